/*
 * Column header control that draws its own background, centered text and a sort triangle, and
 * raises Sorted when clicked. A click flips the stored direction, repaints, and then notifies
 * subscribers with the control's Name and the new direction. Hover and leave toggle a flag that
 * switches the background between BackColor and a gradient, each followed by an immediate repaint.
 * iHeaderSortEventArgs carries that name and direction to handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace GartaRia.CusTable.tb1
{
    public class iHeaderCell : UserControl
    {
        #region 字段，属性
        /// <summary>
        /// 排序箭头方向
        /// </summary>
        public iCellSortArrow SortArrow;

        /// <summary>
        /// 获得或设置文本内容
        /// </summary>
        private string text = string.Empty;

        /// <summary>
        /// 定义或设置文本内容
        /// </summary>
        public override string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// 鼠标悬浮颜色
        /// </summary>
        protected Color MouseOverColor = Color.SkyBlue;

        /// <summary>
        /// 是否允许排序
        /// </summary>
        public bool IsAllowSort = true;
        #endregion

        #region 鼠标操作事件
        /// <summary>
        /// 鼠标是否悬浮在单元格上
        /// </summary>
        private bool IsMouseOver = false;
        #endregion

        #region
        public event EventHandler<iHeaderSortEventArgs> Sorted;
        #endregion

        public iHeaderCell()
        {
            this.Dock = DockStyle.Fill;
            this.AutoSize = true;
            // User painting with AllPaintingInWmPaint and double buffering draws the background
            // and foreground together off-screen. ResizeRedraw repaints the whole control on
            // resize, so the centered text and arrow are recomputed.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            this.MouseHover += new EventHandler(iHeaderCell_MouseHover);
            this.MouseLeave += new EventHandler(iHeaderCell_MouseLeave);
            this.MouseClick += new MouseEventHandler(iHeaderCell_MouseClick);
        }

        public iHeaderCell(string text,Font font,Color backColor,Color foreColor)
            : this()
        {
            // Unlike the five-argument constructor, this one leaves Name empty, so Sorted reports
            // an empty name unless Name is set later.
            this.Init(text, font, backColor, foreColor);
        }

        public iHeaderCell(string text,string name, Font font, Color backColor, Color foreColor)
            : this()
        {
            this.Text = text;
            this.Name = name;
            this.Font = font;
            this.BackColor = backColor;
            this.ForeColor = foreColor;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="text"></param>
        /// <param name="font"></param>
        /// <param name="backColor"></param>
        /// <param name="foreColor"></param>
        public void Init(string text, Font font, Color backColor, Color foreColor)
        {
            this.Text = text;
            this.Font = font;
            this.BackColor = backColor;
            this.ForeColor = foreColor;
        }

        void iHeaderCell_MouseClick(object sender, MouseEventArgs e)
        {
            if (IsAllowSort)
            {
                // Starting from ASC, clicks alternate DESC, ASC, DESC and so on; any value other
                // than ASC becomes ASC.
                if (SortArrow == iCellSortArrow.ASC)
                {
                    SortArrow = iCellSortArrow.DESC;
                }
                else
                {
                    SortArrow = iCellSortArrow.ASC;
                }
                // Refresh repaints synchronously before subscribers run, so the new arrow is
                // already visible while handlers work.
                this.Refresh();
                OnSort();
            }
        }

        void iHeaderCell_MouseLeave(object sender, EventArgs e)
        {
            IsMouseOver = false;
            this.Refresh();
        }

        void iHeaderCell_MouseHover(object sender, EventArgs e)
        {
            IsMouseOver = true;
            this.Refresh();
        }

        protected void OnSort()
        {
            // Raising is skipped when no handler is attached. The args carry Name rather than
            // Text, so handlers identify the column by its control name.
            if(Sorted!=null)
            {
                Sorted.Invoke(this,new iHeaderSortEventArgs(this.Name,this.SortArrow));
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        { 
            // The base fill runs first, then this paints over it with either BackColor or, while
            // hovered, the gradient.
            base.OnPaintBackground(e);
            Graphics g = e.Graphics;
            Rectangle rect = e.ClipRectangle;
            Brush brush = new SolidBrush(this.BackColor);
            if (IsMouseOver)
            {
                brush.Dispose();
                // While hovered, a vertical gradient from white to MouseOverColor replaces the
                // plain BackColor fill; it spans the whole control, so a partial repaint matches.
                brush = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, Color.White, MouseOverColor, 90, true);
            }
            // Only the clip rectangle is filled, so invalidating part of the control redraws just
            // that part.
            g.FillRectangle(brush, rect);
            brush.Dispose();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The client rectangle, not the clip, places the text and arrow, so a partial repaint
            // draws them where a whole one does; the offset below is zero without a border.
            Rectangle rect = this.ClientRectangle;
            Rectangle rectangle = new Rectangle(rect.Location.X + (rect.Width - this.Width), rect.Location.Y + (rect.Height - this.Height), rect.Width, rect.Height);
            Graphics g = e.Graphics;
            SizeF size = g.MeasureString(text, this.Font);
            // Centers the measured string in the control; GetPreferredSize holds the arithmetic.
            PointF point = GetPreferredSize(size, rectangle);
            using (Brush brush = new SolidBrush(this.ForeColor))
            {
                g.DrawString(text, this.Font, brush, point);
            }
            // Drawn after the text, so where the two overlap the arrow lies on top.
            DrawSortArrow(g, size, rectangle, point);
        }

        /// <summary>
        /// 绘制排序箭头
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="size">文字的字体尺寸</param>
        /// <param name="rect">分配到的矩形区域</param>
        /// <param name="point">文字的显示点</param>
        protected void DrawSortArrow(Graphics g, SizeF size, Rectangle rect, PointF point)
        {
            // Pixel sizes: a triangle 10 wide and 6 tall, whose right corner sits 5 inside the
            // rectangle's right edge.
            float arrow_width = 10;

            float arrow_height = 6;

            float padding_right = 5;

            PointF[] points = new PointF[3];
            switch (this.SortArrow)
            {
                case iCellSortArrow.ASC:
                    // ASC points up, with the apex at the top center and the base along the
                    // bottom. For a 100 by 30 rectangle at 0,0 the points are apex (90, 12) and
                    // base corners (85, 18) and (95, 18).
                    points[0] =
                        new PointF(rect.Location.X + rect.Width - padding_right - arrow_width / 2, (rect.Height - arrow_height) / 2);
                    points[1] =
                        new PointF(rect.Location.X + rect.Width - padding_right - arrow_width, (rect.Height + arrow_height) / 2);
                    points[2] =
                        new PointF(rect.Location.X + rect.Width - padding_right, (rect.Height + arrow_height) / 2);
                    break;
                case iCellSortArrow.DESC:
                    // DESC mirrors ASC vertically: for the same rectangle the apex is at (90, 18),
                    // below a base that lies at y 12.
                    points[0] =
                        new PointF(rect.Location.X + rect.Width - padding_right - arrow_width / 2, (rect.Height + arrow_height) / 2);
                    points[1] =
                        new PointF(rect.Location.X + rect.Width - padding_right - arrow_width, (rect.Height - arrow_height) / 2);
                    points[2] =
                        new PointF(rect.Location.X + rect.Width - padding_right, (rect.Height - arrow_height) / 2);
                    break;
                default:
                    break;
            }
            if (points.Length > 0)
            {
                g.FillPolygon(Brushes.SlateGray, points);
            }
        }

        /// <summary>
        /// 获得字体显示点
        /// </summary>
        /// <param name="size"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        protected PointF GetPreferredSize(SizeF size, Rectangle rect)
        {
            PointF pt = new PointF();
            // Centers using this control's Width and Height, offset by rect's location. For
            // example, a 100 by 30 control with 40 by 14 text at offset 0 gives the point (30, 8).
            pt.X = rect.Location.X + (this.Width - size.Width) / 2;
            pt.Y = rect.Location.Y + (this.Height - size.Height) / 2;
            return pt;
        }
    }

    /// <summary>
    /// 排序的事件参数
    /// </summary>
    public class iHeaderSortEventArgs : EventArgs
    {
        /// <summary>
        /// Captures the header's Name and direction at click time. Every handler receives this one
        /// instance, and its properties are settable, so a handler can change what later handlers
        /// see.
        /// </summary>
        public iHeaderSortEventArgs(string name, iCellSortArrow sortArrow)
        {
            this.Name = name;
            this.SortArrow = sortArrow;
        }

        #region 字段，属性
        public string Name { get; set; }
        public iCellSortArrow SortArrow { get; set; }
        #endregion
    }
}

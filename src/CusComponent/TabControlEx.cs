/*
 * Paints a TabControl's headers itself with fixed 44×55 headers. It fills the whole control with
 * TabBackColor, draws BackImage behind the selected header, then draws each page's caption near
 * the header bottom and its ImageList icon above it. Four integer properties shift the drawing.
 * TextPointXoffset and TextPointYoffset move the caption. TabImagePosX and TabImagePosY pin the
 * icon at a set offset inside the header instead of centring it. The setters only store values, so
 * a change shows on the next paint.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GartaRia.CusComponent
{
    /// <summary>
    /// 重写winformTabControl控件
    /// </summary>
    public class TabControlEx : TabControl
    {
        /// <summary>
        /// Drawn stretched over the selected header's rectangle; exposed in the designer through
        /// BackImage.
        /// </summary>
        private Image backImage = GartaRia.Properties.Resources.select_background;//tab页面的背景图片，显示被选中的页面；
        /// <summary>
        /// Fills the entire control at the start of every paint, before any header is drawn.
        /// </summary>
        private Color tabBackColor = Color.AliceBlue;//tab页面背景色

        /// <summary>
        /// 页面被选中的背景图片
        /// </summary>
        [Browsable(true)]
        public Image BackImage
        {
            get
            {
                return backImage;
            }
            set
            {
                backImage = value;
            }
        }

        /// <summary>
        /// tabcontrol 背景色
        /// </summary>
        [Browsable(true)]
        public Color TabBackColor
        {
            get
            {
                return tabBackColor;
            }
            set
            {
                tabBackColor = value;
            }
        }
        /// <summary>
        /// Subtracted from the caption's Y in both text passes, so a positive value raises the
        /// caption.
        /// </summary>
        private int textPointYoffset;//字体的偏移量
        /// <summary>
        /// 字体向上偏移量
        /// </summary>
        [Browsable(true)]
        public int TextPointYoffset
        {
            get
            {
                return textPointYoffset;
            }
            set
            {
                textPointYoffset = value;
            }
        }
        /// <summary>
        /// Zero means centre the icon horizontally; any other value is added to the header's left
        /// edge, as handled by the four-way branch in OnPaint.
        /// </summary>
        private int tabImagePosX;//页面上图片的横坐标偏移值
        /// <summary>
        /// Tabpage图片横坐标偏移值
        /// </summary>
        [Browsable(true)]
        public int TabImagePosX
        {
            get
            {
                return tabImagePosX;
            }
            set
            {
                tabImagePosX = value;
            }
        }

        /// <summary>
        /// Zero means use Padding.Y or centre vertically, depending on TabImagePosX; any other
        /// value is added to the header's top edge.
        /// </summary>
        private int tabImagePosY;//页面上图片的纵坐标偏移值
        /// <summary>
        /// Tab页面图片纵坐标偏移值
        /// </summary>
        [Browsable(true)]
        public int TabImagePosY
        {
            get
            {
                return tabImagePosY;
            }
            set
            {
                tabImagePosY = value;
            }
        }

        /// <summary>
        /// Added only to the darker second text pass; the light first pass stays centred, so a
        /// non-zero value pulls the two copies apart horizontally.
        /// </summary>
        private int textPointXoffset;//文字横向偏移量
        /// <summary>
        /// 文字横向偏移量
        /// </summary>
        [Browsable(true)]
        public int TextPointXoffset
        {
            get
            {
                return textPointXoffset;
            }
            set
            {
                textPointXoffset = value;
            }
        }

        /// <summary>
        /// 初始化实例
        /// </summary>
        public TabControlEx()
        {
            // Fixed mode makes every header use ItemSize, so all tabs are 44 wide and 55 high.
            this.SizeMode = TabSizeMode.Fixed;//选项卡头使用固定的宽度和高度；若要设置尺寸的模式是固定则尺寸必须为正；
            this.ItemSize = new Size(44, 55);//选项卡宽度44*55

            //控件风格
            SetStyle(ControlStyles.OptimizedDoubleBuffer
                            | ControlStyles.SupportsTransparentBackColor
                            | ControlStyles.ResizeRedraw
                            | ControlStyles.UserPaint
                            | ControlStyles.AllPaintingInWmPaint, true);
            UpdateStyles();

        }

        /// <summary>
        /// 重写OnPaint事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            //绘制背景颜色
            using (Brush brush = new SolidBrush(TabBackColor))
            {
                // The fill covers the whole control area, not just the header strip.
                e.Graphics.FillRectangle(brush, new Rectangle(0, 0, this.Width, this.Height));
            }
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            //计算绘制位置信息
            for (int i = 0; i < this.TabCount; i++)
            {
                //DrawImageItem背景颜色显示范围
                if (this.SelectedIndex == i)
                {
                    e.Graphics.DrawImage(this.backImage, GetTabRect(i));
                }
                Rectangle rect = GetTabRect(i);
                PointF pt = new PointF();
                SizeF textSize =
                    TextRenderer.MeasureText(TabPages[i].Text, Font);

                pt.X = rect.X + (rect.Width - textSize.Width) / 2;
                // The caption sits Padding.Y above the header bottom and is then shifted up by
                // textPointYoffset in both passes.
                pt.Y = rect.Bottom - textSize.Height - Padding.Y;
                e.Graphics.DrawString(TabPages[i].Text,
                                      this.Font,
                                      SystemBrushes.ControlLightLight,
                                      pt.X,
                                      pt.Y - textPointYoffset);
                pt.Y -= 1;
                // The dark pass of every caption uses the selected tab's ForeColor, not the
                // ForeColor of its own page.
                using (Brush brush = new SolidBrush(this.SelectedTab.ForeColor))
                {
                    e.Graphics.DrawString(TabPages[i].Text,
                                           this.Font,
                                           brush,
                                           pt.X + textPointXoffset,
                                           pt.Y - textPointYoffset);
                }


                //绘制图标
                if (this.ImageList != null)
                {
                    int imgIndex = this.TabPages[i].ImageIndex;
                    string imgKey = this.TabPages[i].ImageKey;
                    // Starts as a blank 32×32 bitmap, which is drawn when the page sets neither
                    // ImageIndex nor ImageKey; a non-empty ImageKey overrides ImageIndex.
                    Image img = new Bitmap(32, 32);
                    if (imgIndex > -1)
                    {
                        img.Dispose();
                        img = this.ImageList.Images[imgIndex];
                    }
                    if (imgKey != null && imgKey != "")
                    {
                        img.Dispose();
                        img = this.ImageList.Images[imgKey];
                    }

                    //若设置了Tabpage图片横、纵坐标偏移量则以设置的坐标值制图
                    if (tabImagePosX != 0 && tabImagePosY == 0)
                    {
                        // With only X set, the icon sits tabImagePosX from the left edge and is
                        // centred vertically. For example, a 55 px header with a 32 px icon gives
                        // a top of rect.Top + 11, from integer division of 23 by 2.
                        e.Graphics.DrawImage(img,
                                         rect.X + tabImagePosX, rect.Top + (rect.Height - img.Height) / 2);
                    }
                    else if(tabImagePosX == 0 && tabImagePosY != 0)
                    {
                        // With only Y set, the icon is centred horizontally and placed
                        // tabImagePosY below the header top.
                        e.Graphics.DrawImage(img,
                                         rect.X + (rect.Width - img.Width) / 2, rect.Top + tabImagePosY);
                    }
                    else if (tabImagePosX != 0 && tabImagePosY != 0)
                    {
                        // With both offsets set, the icon is placed at them directly, with no
                        // centring.
                        e.Graphics.DrawImage(img,
                                         rect.X + tabImagePosX, rect.Top + tabImagePosY);
                    }
                    else
                    {
                        // With neither offset set, the icon is centred horizontally, Padding.Y
                        // below the top. With the 44 px width and a 32 px icon, X is rect.X + 6.
                        e.Graphics.DrawImage(img,
                                         rect.X + (rect.Width - img.Width) / 2, rect.Top + Padding.Y);
                    }
                    img.Dispose();

                }

            }
        }
        #region 控件初始化
        /// <summary>
        /// 初始化引用计数组件
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}

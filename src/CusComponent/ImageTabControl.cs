/*
 * Draws the headers of a TabControl in one of three styles picked by TabType: an ImageList icon
 * above a centred caption, an icon alone, or a caption alone. The TabType setter turns on user
 * painting with fixed-size headers for the two image styles, and OnPaint calls one drawing method
 * per style on each repaint. Each drawing method first paints the shared backImage over the
 * selected tab's header. It then draws each caption twice, a light copy and a ControlText copy one
 * pixel higher. The image styles also grow ItemSize while painting whenever the measured content
 * plus Padding does not fit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace GartaRia.CusComponent
{
    /// <summary>
    /// 自定义标签控件,使其显示一定的颜色风格.
    /// </summary>
    public class ImageTabControl : TabControl
    {
        /// <summary>
        /// 标签类型枚举
        /// </summary>
        public enum TabTypeEnum
        {
            /// <summary>
            /// 图片和文本
            /// </summary>
            ImageText,
            /// <summary>
            /// 文本
            /// </summary>
            Text,
            /// <summary>
            /// 图片
            /// </summary>
            Image
        }

        /// <summary>
        /// Stretched over the selected tab's header rectangle by every drawing method; loaded from
        /// the project resources in the constructor.
        /// </summary>
        private Image backImage;
        /// <summary>
        /// 默认尺寸
        /// </summary>
        private Size defaultItemSize;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 默认尺寸模式
        /// </summary>
        private TabSizeMode defaultSizeMode;

        /// <summary>
        /// Backing field for TabType, read by OnPaint on every repaint to choose the drawing
        /// method.
        /// </summary>
        private TabTypeEnum _tabType;
        /// <summary>
        /// 图片选项卡控件构造函数
        /// </summary>
        public ImageTabControl()
        {
            // ItemSize and SizeMode are captured before TabType is set below, so they hold the
            // base control's values, which Text mode later restores.
            this.defaultItemSize = ItemSize;
            this.defaultSizeMode = SizeMode;
            // Goes through the setter, which switches on user painting and fixed header size
            // because ImageText is not Text.
            TabType = TabTypeEnum.ImageText;
            this.backImage = GartaRia.Properties.Resources.select_background;

        }


        /// <summary>
        /// Gets or sets a value indicating the tab's type.
        /// </summary>
        public TabTypeEnum TabType
        {
            get { return _tabType; }
            set
            {
                _tabType = value;
                // For ImageText and Image the control paints itself with double buffering, and
                // headers take the fixed ItemSize that the drawing methods grow.
                if (this.TabType != TabTypeEnum.Text)
                {
                    //控件风格
                    SetStyle(ControlStyles.OptimizedDoubleBuffer
                        | ControlStyles.SupportsTransparentBackColor
                        | ControlStyles.ResizeRedraw
                        | ControlStyles.UserPaint
                        | ControlStyles.AllPaintingInWmPaint, true);
                    UpdateStyles();
                    SizeMode = TabSizeMode.Fixed;
                }
                else
                {
                    // Text mode restores the size mode captured in the constructor; the style bits
                    // set for the image modes are left on.
                    SizeMode = this.defaultSizeMode;
                    // Text mode gives the captured default back to ItemSize, so header sizes grown
                    // by earlier painting return to the base control's.
                    ItemSize = this.defaultItemSize;
                }
            }
        }


        /// <summary>
        /// 重写OnPaint消息
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            //调用基类的OnPaint,如果就一句base.Onpaint(e);是没有任何效果的。
            base.OnPaint(e);
            // Runs after base.OnPaint; each TabType value maps to exactly one drawing method.
            if (this.TabType == TabTypeEnum.ImageText)
            {
                this.DrawImageTextItem(e);
            }
            else if (this.TabType == TabTypeEnum.Image)
            {
                this.DrawImageItem(e);
            }
            else if (this.TabType == TabTypeEnum.Text)
            {
                this.DrawTextItem(e);
            }
        }


        /// <summary>
        /// 绘制图像和标签选项卡的方法
        /// </summary>
        /// <param name="e"></param>
        protected virtual void DrawImageTextItem(PaintEventArgs e)
        {
            // Forces the ImageList to 32×32 on every ImageText paint, and the height check below
            // relies on that size.
            if (this.ImageList != null)
            {
                ImageList.ImageSize = new Size(32, 32);
            }
            // The hint is set before any text in this paint call is drawn, so the text is
            // anti-aliased.
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            for (int i = 0; i < this.TabCount; i++)
            {
                // The selected header gets backImage first, so its caption and icon land on top of
                // it.
                if (this.SelectedIndex == i)
                {
                    e.Graphics.DrawImage(this.backImage, GetTabRect(i));
                }
                // This rectangle is taken before any resize below, so a grown ItemSize only shows
                // on a later paint.
                Rectangle rect = GetTabRect(i);
                PointF pt = new PointF();
                SizeF textSize =
                    TextRenderer.MeasureText(TabPages[i].Text, Font);

                //图片应该有32*32，不满足则重定义标签和图像大小
                if (ItemSize.Width < textSize.Width + this.Padding.X * 2)
                {
                    // Widens every header so this caption fits with Padding.X on both sides. For
                    // example, a 60 px caption with Padding.X 6 needs 72, so a width of 58 becomes
                    // 72. ItemSize only ever grows here.
                    ItemSize = new Size(Convert.ToInt32(textSize.Width) + Padding.X * 2, ItemSize.Height);
                }
                if (this.ImageList != null && ItemSize.Height < textSize.Height + ImageList.ImageSize.Height + Padding.Y * 2)
                {
                    // The height must hold the caption, the icon and Padding.Y above and below.
                    // With 15 px text, 32 px icons and Padding.Y 3 that is 15 + 32 + 6 = 53.
                    ItemSize = new Size(ItemSize.Width, Convert.ToInt32(textSize.Height) + ImageList.ImageSize.Height + this.Padding.Y * 2);
                };
                // The caption is centred horizontally and sits Padding.Y above the header's bottom
                // edge, which leaves the top for the icon.
                pt.X = rect.X + (rect.Width - textSize.Width) / 2;
                pt.Y = rect.Bottom - textSize.Height - Padding.Y;
                e.Graphics.DrawString(TabPages[i].Text,
                                      this.Font,
                                      SystemBrushes.ControlLightLight,
                                      pt.X,
                                      pt.Y);
                // The darker second copy, one pixel higher, leaves the light copy showing as a
                // highlight beneath it.
                pt.Y -= 1;
                e.Graphics.DrawString(TabPages[i].Text,
                                      this.Font,
                                      SystemBrushes.ControlText,
                                      pt.X,
                                      pt.Y);
                //图标
                if (this.ImageList != null)
                {
                    int imgIndex = TabPages[i].ImageIndex;
                    string imgKey = TabPages[i].ImageKey;
                    // Starts as a blank 1×1 bitmap, which is what gets drawn when the page sets
                    // neither ImageIndex nor ImageKey.
                    Image img = new Bitmap(1, 1);
                    if (imgIndex >= 0)
                    {
                        img.Dispose();
                        img = ImageList.Images[imgIndex];
                    }
                    // A non-empty ImageKey is checked after ImageIndex, so when both are set the
                    // key wins.
                    if (imgKey != null && imgKey != "")
                    {
                        img.Dispose();
                        img = ImageList.Images[imgKey];
                    }

                    // The icon is centred horizontally and placed Padding.Y below the header's
                    // top.
                    e.Graphics.DrawImage(img,
                                         rect.X + (rect.Width - img.Width) / 2, rect.Top + Padding.Y);
                    img.Dispose();
                }

            }
        }

        /// <summary>
        /// 绘制图像选项卡
        /// </summary>
        /// <param name="e"></param>
        protected virtual void DrawImageItem(PaintEventArgs e)
        {
            for (int i = 0; i < TabPages.Count; i++)
            {
                if (i == SelectedIndex)
                {
                    e.Graphics.DrawImage(backImage, GetTabRect(i));
                }
                // RectangleF, so the centring arithmetic below is done in floats.
                RectangleF rect = GetTabRect(i);

                //绘制图像
                if (this.ImageList != null)
                {
                    int imgIndex = TabPages[i].ImageIndex;
                    string imgKey = TabPages[i].ImageKey;
                    Image img = new Bitmap(1, 1);
                    if (imgIndex >= 0)
                    {
                        img.Dispose();
                        img = ImageList.Images[imgIndex];
                    }
                    if (imgKey != null && imgKey != "")
                    {
                        img.Dispose();
                        img = ImageList.Images[imgKey];
                    }
                    // The header grows to fit one ImageList image plus Padding on each side. For
                    // example, 32×32 images with Padding (6,3) need at least 44 wide and 38 high.
                    // These checks use ImageList.ImageSize, not the size of the image actually
                    // drawn.
                    if (ItemSize.Height < ImageList.ImageSize.Height + Padding.Y * 2)
                    {
                        ItemSize = new Size(ItemSize.Width, ImageList.ImageSize.Height + Padding.Y * 2);
                    }
                    if (ItemSize.Width < ImageList.ImageSize.Width + Padding.X * 2)
                    {
                        ItemSize = new Size(ImageList.ImageSize.Width + Padding.X * 2, ItemSize.Height);
                    }
                    // The icon is centred across the header, Padding.Y below its top; no caption
                    // is drawn in this mode.
                    e.Graphics.DrawImage(img,
                                         rect.X + (rect.Width - img.Width) / 2,
                                         rect.Y + Padding.Y);
                    img.Dispose();
                }
            }
        }

        /// <summary>
        /// 绘制文本选项卡
        /// </summary>
        /// <param name="e"></param>
        protected virtual void DrawTextItem(PaintEventArgs e)
        {
            // Text mode never changes ItemSize; the caption is centred both ways inside the header
            // rectangle.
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
                // Vertical centring here differs from ImageText, which anchors the caption to the
                // header's bottom.
                pt.Y = rect.Y + (rect.Height - textSize.Height) / 2;

                e.Graphics.DrawString(TabPages[i].Text,
                                      this.Font,
                                      SystemBrushes.ControlLightLight,
                                      pt.X,
                                      pt.Y);
                pt.Y -= 1;
                e.Graphics.DrawString(TabPages[i].Text,
                                      this.Font,
                                      SystemBrushes.ControlText,
                                      pt.X,
                                      pt.Y);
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

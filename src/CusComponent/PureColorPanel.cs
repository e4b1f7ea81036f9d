/*
 * Panel that paints its whole client area in one fixed color, ignoring BackColor, and owns a
 * component container that it creates at construction and releases on disposal.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace GartaRia.CusComponent
{
    /// <summary>
    /// 纯色背景处理
    /// </summary>
    public class PureColorPanel : Panel
    {
        private IContainer components;

        public PureColorPanel()
        {
            InitializeComponent();
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rect = new Rectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height);
            // The color is fixed at RGB 171, 204, 245, and the brush is released after every
            // paint.
            using (Brush brush = new SolidBrush(Color.FromArgb(171, 204, 245)))
            {
                e.Graphics.FillRectangle(brush, rect);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, not on the finalizer path
            // where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

    }
}

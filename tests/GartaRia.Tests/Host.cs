/*
 * Shared test helpers: Host shows a control on a 500 by 300 form, snapshots it with DrawToBitmap
 * and builds solid icon lists keyed by colour name. The assembly attribute runs the tests one at a
 * time.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

// Controls want one thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GartaRia.Tests
{
    static class Host
    {
        /// <summary>The blank placeholder that src/Resources/select_background.png holds.</summary>
        public static readonly Color SelectBackground = Color.FromArgb(255, 224, 160);

        /// <summary>Shows the control on a form, the way a program hosts it.</summary>
        public static Form Show(Control control)
        {
            var form = new Form { ClientSize = new Size(500, 300) };
            form.Controls.Add(control);
            // Showing the form creates the handles and lays out the control, which GetTabRect and
            // rendering need.
            form.Show();
            return form;
        }

        public static Bitmap Render(Control control)
        {
            var bitmap = new Bitmap(control.Width, control.Height);
            // DrawToBitmap draws the control at its full size, into a bitmap of that size, from
            // its top-left corner.
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap;
        }

        public static ImageList Icons(params Color[] colors)
        {
            var list = new ImageList { ImageSize = new Size(16, 16) };
            foreach (Color color in colors)
            {
                var icon = new Bitmap(16, 16);
                // Clear fills all 16 by 16 pixels, so the corner pixels the placement tests read
                // hold the colour.
                using (Graphics g = Graphics.FromImage(icon)) g.Clear(color);
                // The key is the colour's name, such as "Blue", which the ImageKey tests use.
                list.Images.Add(color.Name, icon);
            }
            return list;
        }
    }
}

/*
 * Shows each custom control on a form, renders it to a bitmap and checks its sizes and pixel
 * colours. The ImageTabControl tests check how the header size follows the text and the icon in
 * the default and Image modes, and that switching to Text mode restores the plain layout. The
 * TabControlEx tests check the strip fill, the selected header's background or back image, and
 * where icons land for given offsets. The PureColorPanel test checks its fixed colour. Each test
 * shows the control through Host.Show inside a using block, so the form is disposed afterwards,
 * and reads pixels from Host.Render.
 */
using System.Drawing;
using System.Windows.Forms;
using GartaRia.CusComponent;
using Xunit;

namespace GartaRia.Tests
{
    public class ImageTabControlTests
    {
        [Fact]
        public void SelectedHeaderShowsBackgroundAndIconsAboveText()
        {
            var tabs = new ImageTabControl { Size = new Size(400, 200), ImageList = Host.Icons(Color.Red, Color.Blue) };
            tabs.TabPages.Add("a rather long title");
            tabs.TabPages.Add("two");
            tabs.TabPages[0].ImageIndex = 0;
            tabs.TabPages[1].ImageIndex = 0;
            // This page has both an index (Red) and a key (Blue); the pixel check below expects
            // Blue, so the key takes precedence over the index.
            tabs.TabPages[1].ImageKey = "Blue";
            using (Host.Show(tabs))
            {
                // The size checks that follow expect the header size as it stands after a first
                // paint.
                Host.Render(tabs);
                Size text = TextRenderer.MeasureText("a rather long title", tabs.Font);
                Assert.Equal(new Size(32, 32), tabs.ImageList.ImageSize);
                // Width comes from the longest title plus padding on both sides, and height adds a
                // 32 pixel icon; with the default padding of 6 by 3 and a title measuring 110 by
                // 15, the expected size is 122 by 53.
                Assert.Equal(new Size(text.Width + tabs.Padding.X * 2, text.Height + 32 + tabs.Padding.Y * 2), tabs.ItemSize);

                Bitmap bitmap = Host.Render(tabs);
                Rectangle first = tabs.GetTabRect(0), second = tabs.GetTabRect(1);
                // A point 3 pixels inside each header tells the selected header's background from
                // the other's.
                Assert.Equal(Host.SelectBackground.ToArgb(), bitmap.GetPixel(first.X + 3, first.Y + 3).ToArgb());
                Assert.NotEqual(Host.SelectBackground.ToArgb(), bitmap.GetPixel(second.X + 3, second.Y + 3).ToArgb());
                // Padding.Y plus 16 is the middle of a 32 pixel icon that starts one padding below
                // the header's top.
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(first.X + first.Width / 2, first.Y + tabs.Padding.Y + 16).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(second.X + second.Width / 2, second.Y + tabs.Padding.Y + 16).ToArgb());
            }
        }

        [Fact]
        public void ImageModeGrowsHeadersToFitTheIconOnly()
        {
            var tabs = new ImageTabControl { Size = new Size(400, 200), ImageList = Host.Icons(Color.Red) };
            tabs.TabType = ImageTabControl.TabTypeEnum.Image;
            tabs.TabPages.Add("a rather long title");
            using (Host.Show(tabs))
            {
                Host.Render(tabs);
                Assert.Equal(new Size(16, 16), tabs.ImageList.ImageSize);
                // In Image mode the text height is left out; with the default padding of 3 this is
                // 22.
                Assert.Equal(16 + tabs.Padding.Y * 2, tabs.ItemSize.Height);
            }
        }

        [Fact]
        public void TextModeKeepsTheControlSizeAndRestoresTheHeaderLayout()
        {
            // The default ItemSize of a plain TabControl is captured before anything changes it.
            Size captured = new TabControl().ItemSize;
            var tabs = new ImageTabControl { Size = new Size(400, 200) };
            tabs.TabPages.Add("one");
            tabs.TabPages.Add("two");
            tabs.TabPages.Add("three");
            using (Host.Show(tabs))
            {
                Host.Render(tabs);
                // The switch happens after a render, so it has to undo a layout that has already
                // been applied.
                tabs.TabType = ImageTabControl.TabTypeEnum.Text;
                Assert.Equal(new Size(400, 200), tabs.Size);
                Assert.Equal(TabSizeMode.Normal, tabs.SizeMode);
                Assert.Equal(captured, tabs.ItemSize);
            }
        }
    }

    public class TabControlExTests
    {
        [Fact]
        public void FillsTabBackColorAndDrawsBackImageUnderTheSelectedHeader()
        {
            var tabs = new TabControlEx { Size = new Size(400, 200), TabBackColor = Color.LightGreen };
            tabs.TabPages.Add("one");
            tabs.TabPages.Add("two");
            using (Host.Show(tabs))
            {
                Rectangle header = tabs.GetTabRect(0);
                // The expected header size for TabControlEx with no icons.
                Assert.Equal(new Size(44, 55), tabs.ItemSize);
                Bitmap bitmap = Host.Render(tabs);
                // A point 5 pixels in from the right edge, past the two headers, lies in the strip
                // that TabBackColor fills.
                Assert.Equal(Color.LightGreen.ToArgb(), bitmap.GetPixel(tabs.Width - 5, 5).ToArgb());
                Assert.Equal(Host.SelectBackground.ToArgb(), bitmap.GetPixel(header.X + 3, header.Y + 3).ToArgb());

                var image = new Bitmap(8, 8);
                using (Graphics g = Graphics.FromImage(image)) g.Clear(Color.Navy);
                tabs.BackImage = image;
                bitmap = Host.Render(tabs);
                // The back image replaces the placeholder background at the selected header's
                // centre.
                Assert.Equal(Color.Navy.ToArgb(), bitmap.GetPixel(header.X + header.Width / 2, header.Y + header.Height / 2).ToArgb());
            }
        }

        [Theory]
        [InlineData(0, 0)]
        [InlineData(2, 0)]
        [InlineData(0, 30)]
        [InlineData(2, 30)]
        public void PlacesIconsByTabImagePos(int posX, int posY)
        {
            var tabs = new TabControlEx { Size = new Size(400, 200), ImageList = Host.Icons(Color.Red), TabImagePosX = posX, TabImagePosY = posY };
            // An empty title leaves only the icon to be drawn.
            tabs.TabPages.Add("");
            tabs.TabPages[0].ImageIndex = 0;
            using (Host.Show(tabs))
            {
                Rectangle header = tabs.GetTabRect(0);
                // An offset left at zero centres the icon on that axis; with both at zero it sits one padding below the top.
                int iconX = posX != 0 ? posX : (header.Width - 16) / 2;
                // For example, posX 0 and posY 0 give iconY equal to Padding.Y, 3 by default; posX
                // 2 and posY 0 centre vertically, which gives 19 for a 55 pixel high header.
                int iconY = posY != 0 ? posY : posX != 0 ? (header.Height - 16) / 2 : tabs.Padding.Y;
                Bitmap bitmap = Host.Render(tabs);
                // The first two checks hit the icon's top-left and bottom-right pixels, and the
                // next two hit the pixels just outside them, which pins the 16 by 16 icon to the
                // exact spot.
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(header.X + iconX, header.Y + iconY).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(header.X + iconX + 15, header.Y + iconY + 15).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(header.X + iconX - 1, header.Y + iconY - 1).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(header.X + iconX + 16, header.Y + iconY + 16).ToArgb());
            }
        }
    }

    public class PureColorPanelTests
    {
        [Fact]
        public void PaintsFixedLightBlueWhateverItsBackColor()
        {
            // The red BackColor is set to show that painting ignores it.
            var panel = new PureColorPanel { Size = new Size(50, 40), BackColor = Color.Red };
            using (Host.Show(panel))
            {
                Assert.Equal(Color.FromArgb(171, 204, 245).ToArgb(), Host.Render(panel).GetPixel(25, 20).ToArgb());
            }
        }
    }
}

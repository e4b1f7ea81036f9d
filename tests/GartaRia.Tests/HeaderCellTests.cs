/*
 * Drives iHeaderCell through a subclass that can call its protected mouse and paint methods
 * directly. The tests check that clicks flip the sort order and raise Sorted unless sorting is
 * disabled, that the arrow points by order, that hovering draws a gradient which leaving removes,
 * and that repainting part of the cell matches a full repaint. The last test checks that a
 * column's handler, once added to its header cell's event, receives the sort. No test needs real
 * mouse input.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GartaRia.CusTable.tb1;
using Xunit;

namespace GartaRia.Tests
{
    public class HeaderCellTests
    {
        /// <summary>Reaches the handlers that iHeaderCell wires to its own mouse events.</summary>
        class PointedHeaderCell : iHeaderCell
        {
            /// <summary>
            /// Gainsboro is the idle back colour that the leave check expects at the cell's bottom.
            /// </summary>
            public PointedHeaderCell(string text, string name)
                : base(text, name, SystemFonts.DefaultFont, Color.Gainsboro, Color.Black)
            {
            }

            /// <summary>
            /// Calling OnMouseClick raises MouseClick, so the handlers that the base class attached
            /// to its own events run without real input; the point 5,5 lies inside the cell.
            /// </summary>
            public void Click() { OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)); }
            public void Hover() { OnMouseHover(System.EventArgs.Empty); }
            public void Leave() { OnMouseLeave(System.EventArgs.Empty); }

            /// <summary>Paints only the clip, as a repaint of an uncovered part of the cell does.</summary>
            public Bitmap PaintPart(Rectangle clip)
            {
                // Pixels outside the clip stay transparent in the new bitmap.
                var bitmap = new Bitmap(Width, Height);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // Clipping both the Graphics and the event's rectangle mimics a partial
                    // invalidation, and the background is painted before the foreground, as
                    // Windows Forms does.
                    g.SetClip(clip);
                    var e = new PaintEventArgs(g, clip);
                    OnPaintBackground(e);
                    OnPaint(e);
                }
                return bitmap;
            }
        }

        [Fact]
        public void ClicksFlipTheOrderAndRaiseSorted()
        {
            var cell = new PointedHeaderCell("Name", "colName");
            var raised = new List<string>();
            cell.Sorted += (sender, e) => raised.Add(e.Name + " " + e.SortArrow);
            cell.Click();
            cell.Click();
            cell.Click();
            // The first click moves the arrow from NONE to ASC, and each later click flips it.
            Assert.Equal(new[] { "colName ASC", "colName DESC", "colName ASC" }, raised);
            Assert.Equal(iCellSortArrow.ASC, cell.SortArrow);

            cell.IsAllowSort = false;
            // With sorting off, a click raises nothing and leaves the arrow as it was.
            cell.Click();
            Assert.Equal(3, raised.Count);
            Assert.Equal(iCellSortArrow.ASC, cell.SortArrow);
        }

        [Fact]
        public void DrawsArrowForTheOrderAndGradientWhileHovered()
        {
            // Fixed size and no docking keep the pixel coordinates stable, and empty text keeps
            // the title from overlapping the arrow.
            var cell = new PointedHeaderCell("", "colName") { Dock = DockStyle.None, Size = new Size(100, 30) };
            using (Host.Show(cell))
            {
                // The arrow's tip and base are 6 pixels apart around the middle, 10 pixels from the right edge.
                var nearTop = new Point(87, 13);
                // The two points sit 2 pixels on either side of the middle row, 15, so each lands
                // in the wide base of one arrow direction and outside the narrow tip of the other.
                var nearBottom = new Point(87, 17);
                Bitmap none = Host.Render(cell);
                cell.Click();
                Bitmap up = Host.Render(cell);
                cell.Click();
                Bitmap down = Host.Render(cell);
                int gray = Color.SlateGray.ToArgb();
                Assert.NotEqual(gray, none.GetPixel(nearTop.X, nearTop.Y).ToArgb());
                Assert.NotEqual(gray, none.GetPixel(nearBottom.X, nearBottom.Y).ToArgb());
                Assert.NotEqual(gray, up.GetPixel(nearTop.X, nearTop.Y).ToArgb());
                // ASC fills the lower point and not the upper one, so its base is at the bottom
                // and its tip points up; DESC is the reverse, and NONE draws neither.
                Assert.Equal(gray, up.GetPixel(nearBottom.X, nearBottom.Y).ToArgb());
                Assert.Equal(gray, down.GetPixel(nearTop.X, nearTop.Y).ToArgb());
                Assert.NotEqual(gray, down.GetPixel(nearBottom.X, nearBottom.Y).ToArgb());

                cell.Hover();
                Bitmap hovered = Host.Render(cell);
                // The hover gradient runs from near white at the top row to a clearly blue bottom
                // row.
                Assert.True(hovered.GetPixel(5, 0).GetBrightness() > 0.95f);
                Color bottom = hovered.GetPixel(5, 29);
                Assert.True(bottom.B - bottom.R > 80, bottom.ToString());
                cell.Leave();
                Assert.Equal(Color.Gainsboro.ToArgb(), Host.Render(cell).GetPixel(5, 29).ToArgb());

                // A repaint of part of the cell draws that part as a whole repaint does.
                cell.Text = "Name";
                // Text and hover are both on, so a partial repaint has to reproduce the title and
                // the gradient exactly as a full repaint does.
                cell.Hover();
                Bitmap whole = cell.PaintPart(new Rectangle(0, 0, 100, 30));
                // The clip covers x 40 to 99 and y 0 to 14, and every pixel in it is compared with
                // the full repaint.
                Bitmap part = cell.PaintPart(new Rectangle(40, 0, 60, 15));
                for (int x = 40; x < 100; x++)
                    for (int y = 0; y < 15; y++)
                        Assert.Equal(whole.GetPixel(x, y).ToArgb(), part.GetPixel(x, y).ToArgb());
            }
        }

        [Fact]
        public void ColumnHandsItsSortedHandlerToItsHeaderCell()
        {
            var column = new iColumn
            {
                HeaderCell = new PointedHeaderCell("Name", "colName"),
                Cell = new iCellStyle(iCellContentType.CONTAINER, ContentAlignment.MiddleLeft, SystemFonts.DefaultFont, Color.Black)
            };
            // Stays null if the event never reaches the column's handler, and the first assert
            // then throws.
            iHeaderSortEventArgs sorted = null;
            column.Sorted = (sender, e) => sorted = e;
            // Without this line the click raises the cell's event but the column's handler never
            // runs.
            column.HeaderCell.Sorted += column.Sorted;
            ((PointedHeaderCell)column.HeaderCell).Click();
            Assert.Equal("colName", sorted.Name);
            Assert.Equal(iCellSortArrow.ASC, sorted.SortArrow);
        }
    }
}

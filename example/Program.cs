/*
 * Builds a demo window that shows each control of the library with icons drawn at run time. The
 * constructor places one ImageTabControl per value of its tab type enum in a row, then a
 * TabControlEx, a PureColorPanel and two column header cells. Every tab control gets its own icon
 * list from Icons and the same three pages from AddPages, so lookup by index, by key and with no
 * icon can be compared across controls. Column connects a header cell's sort clicks to a console
 * line.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GartaRia.CusComponent;
using GartaRia.CusTable.tb1;

namespace GartaRia.Example
{
    /// <summary>
    /// One form that hosts each control of the library.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Must run before any control is created, or the controls draw without themed styles.
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }
    }

    class ExampleForm : Form
    {
        public ExampleForm()
        {
            Text = "GartaRia controls";
            ClientSize = new Size(900, 500);

            // One ImageTabControl for each TabType, side by side.
            int x = 10;
            // Each step of x is the 280 width plus a 15 pixel gap, so a third control starts at
            // 600 and ends at 880, inside the 900 wide client area.
            foreach (ImageTabControl.TabTypeEnum type in Enum.GetValues(typeof(ImageTabControl.TabTypeEnum)))
            {
                // A fresh icon list per control keeps any change one control makes to its list,
                // such as the 32 pixel icon size the tests see, away from the others.
                var tabs = new ImageTabControl { TabType = type, ImageList = Icons(), Location = new Point(x, 10), Size = new Size(280, 200) };
                AddPages(tabs, type.ToString());
                Controls.Add(tabs);
                x += 295;
            }

            // Going by the placement the tests check, a zero TabImagePosX with TabImagePosY 8
            // centres the icon across the header and puts its top 8 pixels below the header's top.
            var tabControlEx = new TabControlEx { ImageList = Icons(), TextPointYoffset = 2, TabImagePosY = 8, Location = new Point(10, 230), Size = new Size(430, 200) };
            AddPages(tabControlEx, "TabControlEx");
            Controls.Add(tabControlEx);

            // The tests expect this panel to paint one fixed light blue, so no BackColor is set.
            Controls.Add(new PureColorPanel { Location = new Point(460, 230), Size = new Size(430, 200) });

            // Only the header cell goes on the form; the column just holds it. Price passes false,
            // so clicking it raises no Sorted event and its arrow stays unchanged.
            Controls.Add(Column("Name", "colName", true, new Point(10, 450)).HeaderCell);
            Controls.Add(Column("Price", "colPrice", false, new Point(220, 450)).HeaderCell);
        }

        /// <summary>
        /// Three round icons drawn in code, keyed by their colour's name.
        /// </summary>
        static ImageList Icons()
        {
            // The size is set before images are added, so every icon is stored at 16 by 16.
            var icons = new ImageList { ImageSize = new Size(16, 16) };
            foreach (Color color in new[] { Color.Tomato, Color.SeaGreen, Color.RoyalBlue })
            {
                // A new Bitmap starts transparent, so the corners outside the circle stay clear.
                var icon = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(icon))
                {
                    g.FillEllipse(new SolidBrush(color), 1, 1, 14, 14);
                }
                // The key is the colour's name, such as "SeaGreen", which AddPages uses for the
                // second page.
                icons.Images.Add(color.Name, icon);
            }
            return icons;
        }

        /// <summary>
        /// The first page picks its icon by ImageIndex, the second by ImageKey, the third has none.
        /// </summary>
        static void AddPages(TabControl tabs, string caption)
        {
            tabs.TabPages.Add("Index");
            tabs.TabPages.Add("Key");
            tabs.TabPages.Add("None");
            // Index 0 is the first icon added, Tomato.
            tabs.TabPages[0].ImageIndex = 0;
            tabs.TabPages[1].ImageKey = "SeaGreen";
            // Only the first page carries the caption label.
            tabs.TabPages[0].Controls.Add(new Label { Text = caption, Location = new Point(10, 10), AutoSize = true });
        }

        /// <summary>
        /// A column whose header cell hands its Sorted event on to the column's handler.
        /// </summary>
        static iColumn Column(string text, string name, bool allowSort, Point location)
        {
            // Dock is set to None so the given Location and Size take effect; a docked control
            // ignores them.
            var column = new iColumn
            {
                HeaderCell = new iHeaderCell(text, name, SystemFonts.DefaultFont, Color.WhiteSmoke, Color.Black)
                {
                    IsAllowSort = allowSort,
                    Dock = DockStyle.None,
                    Location = location,
                    Size = new Size(200, 30)
                },
                Cell = new iCellStyle(iCellContentType.CONTAINER, ContentAlignment.MiddleLeft, SystemFonts.DefaultFont, Color.Black)
            };
            column.Sorted = (sender, e) => Console.WriteLine("sorted " + e.Name + " " + e.SortArrow);
            // This += is what connects the two; it adds the delegate as it stands now, so
            // assigning column.Sorted again afterwards would not reach the header cell.
            column.HeaderCell.Sorted += column.Sorted;
            return column;
        }
    }
}

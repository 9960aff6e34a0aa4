/*
 * Drives a real Form1 through its private fields and handlers, read and called by name through
 * Reflect, so renaming them in Form1 breaks these tests. Each test gets a new form and reloads the
 * settings, and the assembly runs its tests one at a time because Settings.Default is shared by
 * every form. Painting goes into an off-screen bitmap and mouse handlers get made-up events.
 * Coordinates assume the interface sits at (4,16) on the canvas and is 502 by 303, so an element
 * at (x,y) in it appears at canvas (4 + x, 16 + y).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RuneScape_Interface_Maker.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RuneScape_Interface_Maker.Tests
{
    public class MainWindowTests : IDisposable
    {
        readonly Form1 form = new Form1();
        readonly Interface design;
        readonly PropertyGrid grid;

        public MainWindowTests()
        {
            design = Reflect.Get<Interface>(form, "intControl");
            grid = Reflect.Get<PropertyGrid>(form, "propertyGrid");
            // Reload drops any setting that a previous test changed without saving, since most
            // tests set Settings.Default directly and never call Save.
            Settings.Default.Reload();
        }

        public void Dispose()
        {
            form.Dispose();
            Settings.Default.Reload();
        }

        /// <summary>
        /// Selects the toolbox row and raises the item panel's double click, which reaches Form1 as
        /// ItemDoubleClicked with that index; Form1 then selects the new element, so the grid's
        /// object is that element.
        /// </summary>
        RSControl Add(int toolboxIndex)
        {
            ToolboxControl toolbox = Reflect.Get<ToolboxControl>(form, "toolbox");
            toolbox.SelectedIndex = toolboxIndex;
            Reflect.Call(Reflect.Get<DBPanel>(toolbox, "panel2"), "OnDoubleClick", EventArgs.Empty);
            return (RSControl)grid.SelectedObject;
        }

        void Mouse(string handler, int x, int y)
        {
            Reflect.Call(form, handler, form, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        Bitmap Paint()
        {
            // A new bitmap starts fully transparent and canvas_Paint fills no background, so any
            // pixel the drawing leaves alone keeps alpha 0.
            Bitmap b = new Bitmap(520, 330);
            using (Graphics g = Graphics.FromImage(b))
            {
                Reflect.Call(form, "canvas_Paint", form, new PaintEventArgs(g, new Rectangle(0, 0, 520, 330)));
            }
            return b;
        }

        static bool IsColor(Color c, Color wanted)
        {
            return Math.Abs(c.R - wanted.R) < 40 && Math.Abs(c.G - wanted.G) < 40 && Math.Abs(c.B - wanted.B) < 40 && c.A > 200;
        }

        [Fact]
        public void StartShowsToolboxAndSelectedInterfaceOnACheckeredCanvas()
        {
            ToolBoxItem[] items = Reflect.Get<ToolboxControl>(form, "toolbox").Items;
            Assert.Equal(new[] { "Label", "Clickable Label", "Image", "Button", "Text Button", "Item Group", "Model", "Character", "Panel" },
                Array.ConvertAll(items, i => i.Name));
            Assert.Same(design, grid.SelectedObject);
            Assert.Equal(new Size(502, 303), design.Size);

            Settings.Default.checkerbg = true;
            Bitmap on = Paint();
            // (6,18) is (2,2) inside the interface, in the white first square; (14,18) is (10,2),
            // in the second column, which is light gray.
            Assert.Equal(Color.White.ToArgb(), on.GetPixel(6, 18).ToArgb());
            Assert.Equal(Color.LightGray.ToArgb(), on.GetPixel(14, 18).ToArgb());
            Settings.Default.checkerbg = false;
            Assert.Equal(0, Paint().GetPixel(6, 18).A);
        }

        [Fact]
        public void DoubleClickingEachToolboxItemAddsThatElementDrawnAndSelected()
        {
            Settings.Default.autoImageSize = true;
            Type[] types = { typeof(RSLabel), typeof(RSClickLabel), typeof(RSImage), typeof(RSButton), typeof(RSTextButton), typeof(RSItem), typeof(RSModel), typeof(RSChar), typeof(RSPanel) };
            for (int i = 0; i < types.Length; i++)
            {
                RSControl c = Add(i);
                Assert.IsType(types[i], c);
                Assert.Same(design, c.Owner);
                Assert.NotEqual(Size.Empty, c.Size);
            }
            // Index 3 is the Button; under Auto Image Size it takes the size of its built-in
            // sprite.
            Assert.Equal(Resources.Button.Size, design.Controls[3].Size);

            design.Controls.Clear();
            RSLabel label = (RSLabel)Add(0);
            label.TextColor = Color.Blue;
            label.Location = new Point(100, 100);
            RSTextButton button = (RSTextButton)Add(4);
            button.TextColor = Color.Blue;
            button.TextLocation = new Point(30, 15);
            Bitmap b = Paint();
            // The label moved to (100,100) draws at canvas (104,116), and the text button's text
            // starts 30 and 15 pixels into the button.
            Assert.True(IsColor(b.GetPixel(4 + 1, 16 + 1), Color.FromArgb(192, 192, 192)), "the button's image");
            Assert.True(Blue(b, 104, 116, label.Size), "the label's text in its colour");
            Assert.True(Blue(b, 4 + 30, 16 + 15, label.Size), "the button's text at its text location");
            Assert.False(Blue(b, 4, 16, new Size(30, 15)), "nothing of it before its text location");
            // The text button was added last, so it is selected and the left edge of the red frame
            // runs down x = 4.
            Assert.Equal(Color.Red.ToArgb(), b.GetPixel(4, 16 + 5).ToArgb());

            // From here each Add nests inside the element that the previous Add selected: the
            // panel inside the text button, the label inside the panel.
            Settings.Default.controlGetParent = true;
            RSControl panel = Add(8);
            RSControl child = Add(0);
            Assert.Same(panel, child.Owner);
        }

        static bool Blue(Bitmap b, int left, int top, Size size)
        {
            bool found = false;
            for (int x = left; x < left + size.Width; x++)
                for (int y = top; y < top + size.Height; y++)
                    found |= IsColor(b.GetPixel(x, y), Color.Blue);
            return found;
        }

        [Fact]
        public void ClickSelectsTopmostElementPanelChildrenIncludedElseTheInterface()
        {
            RSControl panel = Add(8);
            // The panel sits at (10,10) and the image inside it at (5,5), so the image starts at
            // canvas (19,31) and the first press, at (20,32), hits it before its owner.
            panel.Location = new Point(10, 10);
            Settings.Default.controlGetParent = true;
            RSControl image = Add(2);
            image.Location = new Point(5, 5);
            Settings.Default.controlGetParent = false;
            RSControl covered = Add(0);
            covered.Location = new Point(300, 200);
            RSControl top = Add(0);
            // Two labels share one spot; the one added later is on top and is the one picked.
            top.Location = new Point(300, 200);

            Mouse("canvas_MouseDown", 4 + 10 + 5 + 1, 16 + 10 + 5 + 1);
            Assert.Same(image, grid.SelectedObject);
            Mouse("canvas_MouseDown", 4 + 10 + 100, 16 + 10 + 100);
            Assert.Same(panel, grid.SelectedObject);
            Mouse("canvas_MouseDown", 4 + 301, 16 + 201);
            Assert.Same(top, grid.SelectedObject);
            Mouse("canvas_MouseDown", 4 + 400, 16 + 20);
            Assert.Same(design, grid.SelectedObject);
        }

        [Fact]
        public void DragMovesSelectedElementAndFixLocationKeepsItInsideItsOwner()
        {
            Settings.Default.fixLocation = false;
            RSControl image = Add(2);
            // Pressing 5 pixels into the image's corner gives a drag offset of (5,5), and moving
            // to (109,71) gives (109 - 5 - 4, 71 - 5 - 16) = (100,50).
            Mouse("canvas_MouseDown", 4 + 5, 16 + 5);
            Mouse("canvas_MouseMove", 4 + 105, 16 + 55);
            Mouse("canvas_MouseUp", 4 + 105, 16 + 55);
            Assert.Equal(new Point(100, 50), image.Location);

            Mouse("canvas_MouseDown", 4 + 105, 16 + 55);
            Mouse("canvas_MouseMove", 4 + 1000, 16 + 1000);
            // Without Fix Location nothing bounds the move: (1004,1016) gives (995,995).
            Assert.Equal(new Point(995, 995), image.Location);
            Settings.Default.fixLocation = true;
            Mouse("canvas_MouseMove", 4 + 1000, 16 + 1000);
            // With the option on, the 32 by 32 image is held at the far edge, 502 - 32 and 303 -
            // 32, and a move past the top left corner holds it at 0.
            Assert.Equal(new Point(502 - 32, 303 - 32), image.Location);
            Mouse("canvas_MouseMove", -50, -50);
            Assert.Equal(new Point(0, 0), image.Location);
        }

        [Fact]
        public void GridEditOfImageLocationResizesWithAutoImageSizeAndRefusesUnreadableFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "designer-test-50x40.png");
            new Bitmap(50, 40).Save(file, System.Drawing.Imaging.ImageFormat.Png);
            form.Show();
            RSPanel image = (RSPanel)Add(8);
            PropertyDescriptor location = TypeDescriptor.GetProperties(image)["ImageLocation"];
            // Climbs from the grid's selected item to its root, then searches down for the
            // ImageLocation row, whose item is passed with the change event.
            GridItem item = grid.SelectedGridItem;
            while (item.Parent != null)
                item = item.Parent;
            item = Find(item, "ImageLocation");

            Settings.Default.autoImageSize = true;
            location.SetValue(image, file);
            // The value is set through its descriptor and the grid's change event is then raised
            // by hand, so Form1's handler runs as it would after an edit in the grid.
            Reflect.Call(grid, "OnPropertyValueChanged", new PropertyValueChangedEventArgs(item, "None"));
            Assert.Equal(new Size(50, 40), image.Size);

            Settings.Default.autoImageSize = false;
            location.SetValue(image, "Resources.Item");
            Reflect.Call(grid, "OnPropertyValueChanged", new PropertyValueChangedEventArgs(item, file));
            // With Auto Image Size off the handler does not refit, and a built-in name keeps the
            // size, so it stays 50 by 40.
            Assert.Equal(new Size(50, 40), image.Size);

            string bad = Path.Combine(Path.GetTempPath(), "designer-test-bad.png");
            File.WriteAllText(bad, "not an image");
            Image before = image.Image;
            // An unreadable file throws from the setter and leaves both the image and its name as
            // they were.
            Assert.ThrowsAny<Exception>(() => location.SetValue(image, bad));
            Assert.Same(before, image.Image);
            Assert.Equal("Resources.Item", image.ImageLocation);

            RSImage fresh = (RSImage)Add(2);
            // Auto Image Size is off, so a new image element keeps its empty size, and "None" must
            // still be accepted for it.
            Assert.Equal(Size.Empty, fresh.Size);
            TypeDescriptor.GetProperties(fresh)["ImageLocation"].SetValue(fresh, "None");
            Assert.Equal("None", fresh.ImageLocation);
        }

        /// <summary>
        /// A depth-first search of the grid tree by label, returning null when no item has that
        /// label.
        /// </summary>
        static GridItem Find(GridItem item, string label)
        {
            if (item.Label == label)
                return item;
            foreach (GridItem child in item.GridItems)
            {
                GridItem found = Find(child, label);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void DeleteRemovesSelectedElementButNeverTheInterface()
        {
            RSControl panel = Add(8);
            Settings.Default.controlGetParent = true;
            RSControl child = Add(0);
            // The child was selected by its Add, so the first delete removes it from the panel and
            // selects the interface; the second, with the interface selected, removes nothing.
            Reflect.Call(form, "mnuDelete_Click", form, EventArgs.Empty);
            Assert.Empty(panel.Controls);
            Assert.Same(design, grid.SelectedObject);
            Reflect.Call(form, "mnuDelete_Click", form, EventArgs.Empty);
            Assert.Single(design.Controls);
        }

        [Fact]
        public void OptionMenuItemsToggleTheirSettingAndSaveIt()
        {
            string[] names = { "autoImageSize", "controlGetParent", "checkerbg", "fixLocation" };
            string[] items = { "mnuAutoImageSize", "mnuControlGetParent", "mnuCheckerbg", "mnuFixLocation" };
            for (int i = 0; i < names.Length; i++)
            {
                bool before = (bool)Settings.Default[names[i]];
                ToolStripMenuItem item = Reflect.Get<ToolStripMenuItem>(form, items[i]);
                Assert.Equal(before, item.Checked);
                // CheckOnClick flips the item before Form1's handler saves every item, so the
                // flipped value survives Reload; the second click flips it back and saves the
                // original.
                item.PerformClick();
                Settings.Default.Reload();
                Assert.Equal(!before, (bool)Settings.Default[names[i]]);
                item.PerformClick();
            }
        }

        [Fact]
        public void ToolboxMouseDownSelectsItemAndDoubleClickSendsItsIndex()
        {
            ToolboxControl toolbox = new ToolboxControl();
            toolbox.Items = new[] { new ToolBoxItem("A", form.Icon), new ToolBoxItem("B", form.Icon), new ToolBoxItem("C", form.Icon) };
            int changed = 0, clicked = -1;
            toolbox.SelectedIndexChanged += (s, e) => changed++;
            toolbox.ItemDoubleClicked += (s, e) => clicked = ((ItemDoubleClickedEventArgs)e).Index;
            DBPanel items = Reflect.Get<DBPanel>(toolbox, "panel2");
            // y = 2 * 21 + 5 = 47 falls in the third row when rows are 21 pixels high, as this
            // test takes them to be, so the press selects index 2 and the double click sends it.
            Reflect.Call(items, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 10, 2 * 21 + 5, 0));
            Reflect.Call(items, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 2 * 21 + 5, 0));
            Reflect.Call(items, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal(2, toolbox.SelectedIndex);
            Assert.Equal(1, changed);
            Assert.Equal(2, clicked);
        }
    }
}

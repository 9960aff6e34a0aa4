/*
 * Runs the designer window. A toolbox double-click creates an element of the matching type inside
 * the interface or inside the selected element. The canvas draws the whole element tree with a red
 * frame round the selection, and presses and drags on it select and move elements. The selected
 * field is shared by painting, dragging, deletion and the property grid, and it is changed only
 * through select, which also points the grid at it and repaints. Each Location is relative to its
 * owner, so origin, drawControl and hitTest add owner locations down the tree to work in canvas
 * pixels.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using RuneScape_Interface_Maker.Properties;

namespace RuneScape_Interface_Maker
{
    /// <summary>
    /// The main window: the toolbox, the canvas that shows the interface and the property grid
    /// of the selected element.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Indexed by (int)FontStyles: Small, Normal, Bold and Fancy.
        /// </summary>
        public static Font[] fonts = new Font[] {
            new Font("Arial", 7F),
            new Font("Arial", 8.25F),
            new Font("Arial", 8.25F, FontStyle.Bold),
            new Font("Georgia", 9.75F, FontStyle.Italic)
        };

        /// <summary>
        /// The toolbox items, in the order of the element types that they create.
        /// </summary>
        static readonly string[] elementNames = { "Label", "Clickable Label", "Image", "Button", "Text Button", "Item Group", "Model", "Character", "Panel" };
        /// <summary>
        /// Parallel to elementNames: the toolbox index sent with ItemDoubleClicked picks the type
        /// here, so both arrays need the same order and length.
        /// </summary>
        static readonly Type[] elementTypes = { typeof(RSLabel), typeof(RSClickLabel), typeof(RSImage), typeof(RSButton), typeof(RSTextButton), typeof(RSItem), typeof(RSModel), typeof(RSChar), typeof(RSPanel) };

        /// <summary>
        /// The root element; delete refuses it and select falls back to it, so it is always there
        /// to own new elements and to be drawn.
        /// </summary>
        Interface intControl = new Interface();
        /// <summary>
        /// Not null once the constructor has run, since every path that changes it passes a
        /// created, hit or root element to select.
        /// </summary>
        RSControl selected;
        bool dragging = false;
        /// <summary>
        /// Where the mouse pressed, measured from the dragged element's canvas origin, so the
        /// element keeps the same spot under the cursor instead of jumping its corner there.
        /// </summary>
        Point dragOffset;

        public Form1()
        {
            InitializeComponent();
            ToolBoxItem[] items = new ToolBoxItem[elementNames.Length];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = new ToolBoxItem(elementNames[i], this.Icon);
            }
            toolbox.Items = items;
            // Setting Checked in code raises no Click, so mnuOption_Click does not run and nothing
            // is saved while the menu takes the stored values.
            mnuAutoImageSize.Checked = Settings.Default.autoImageSize;
            mnuControlGetParent.Checked = Settings.Default.controlGetParent;
            mnuCheckerbg.Checked = Settings.Default.checkerbg;
            mnuFixLocation.Checked = Settings.Default.fixLocation;
            select(intControl);
        }

        private void select(RSControl c)
        {
            selected = c;
            propertyGrid.SelectedObject = c;
            canvas.Invalidate();
        }

        /// <summary>
        /// A new element goes into the interface, or into the selected element while "control
        /// gets parent" is on.
        /// </summary>
        private void toolbox_ItemDoubleClicked(object sender, EventArgs e)
        {
            // The event's index goes straight into elementTypes, so the new element's type follows
            // the toolbox order; Activator needs each type to have a public parameterless
            // constructor.
            RSControl c = (RSControl)Activator.CreateInstance(elementTypes[((ItemDoubleClickedEventArgs)e).Index]);
            // With the option on, the new element goes inside whatever is selected, which may be
            // the interface itself.
            RSControl owner = Settings.Default.controlGetParent ? selected : intControl;
            owner.CreateControl(c);
            fitSize(c, Settings.Default.autoImageSize);
            select(c);
        }

        /// <summary>
        /// Gives c the size of the image that it shows when toImage is set and it shows one, else
        /// assigns its own size, which the types that follow their text or image measure again.
        /// </summary>
        private static void fitSize(RSControl c, bool toImage)
        {
            Image img = null;
            foreach (DrawingObject d in c.DrawingObjects)
            {
                // IsAssignableFrom rather than equality, because DrawingType can be a subclass:
                // RSButton reports img.GetType(), which for a bitmap is Bitmap.
                if (typeof(Image).IsAssignableFrom(d.DrawingType))
                {
                    img = (Image)d.DrawingValue;
                    break;
                }
            }
            // Only the first image found counts. For example, a new RSButton under Auto Image Size
            // takes the size of its built-in button sprite.
            c.Size = toImage && img != null ? img.Size : c.Size;
        }

        /// <summary>
        /// The location of c on the canvas: each Location is within its owner.
        /// </summary>
        private static Point origin(RSControl c)
        {
            // Starts from c's location inside its owner and adds each owner's location up to the
            // root, the root's own included. A child at (5,5) in a panel at (10,10) in an
            // interface at (4,16) lands at (19,31).
            Point p = c.Location;
            for (RSControl o = c.Owner; o != null; o = o.Owner)
            {
                p.Offset(o.Location);
            }
            return p;
        }

        private void canvas_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (Settings.Default.checkerbg)
            {
                // Squares of 8 pixels tile only the interface's area, shifted by its location; the
                // top left square is white and colours alternate by column plus row parity.
                // Math.Min cuts the last column and row short: with width 502 the column at x =
                // 496 is 6 pixels wide.
                for (int y = 0; y < intControl.Size.Height; y += 8)
                {
                    for (int x = 0; x < intControl.Size.Width; x += 8)
                    {
                        Brush b = (x / 8 + y / 8) % 2 == 0 ? Brushes.White : Brushes.LightGray;
                        g.FillRectangle(b, intControl.Location.X + x, intControl.Location.Y + y, Math.Min(8, intControl.Size.Width - x), Math.Min(8, intControl.Size.Height - y));
                    }
                }
            }
            drawControl(g, intControl, Point.Empty);
            Point p = origin(selected);
            g.DrawRectangle(Pens.Red, p.X, p.Y, selected.Size.Width, selected.Size.Height);
        }

        /// <summary>
        /// Draws the images of c, then its text over them, then its children.
        /// </summary>
        private void drawControl(Graphics g, RSControl c, Point ownerOrigin)
        {
            Point p = new Point(ownerOrigin.X + c.Location.X, ownerOrigin.Y + c.Location.Y);
            DrawingObject[] objects = c.DrawingObjects;
            // Images are drawn in a first pass and text in a second, so text stays visible over an
            // image whatever order DrawingObjects lists them in.
            foreach (DrawingObject d in objects)
            {
                if (typeof(Image).IsAssignableFrom(d.DrawingType))
                {
                    Image img = (Image)d.DrawingValue;
                    g.DrawImage(img, p.X, p.Y, img.Width, img.Height);
                }
            }
            foreach (DrawingObject d in objects)
            {
                if (d.DrawingType == typeof(string))
                {
                    Font font = fonts[(int)RSLabel.FontStyles.Normal];
                    Color color = Color.Black;
                    Point at = p;
                    if (c is RSLabel)
                    {
                        font = fonts[(int)((RSLabel)c).Font];
                        color = ((RSLabel)c).TextColor;
                    }
                    else if (c is RSClickLabel)
                    {
                        font = fonts[(int)((RSClickLabel)c).Font];
                        color = ((RSClickLabel)c).TextColor;
                    }
                    else if (c is RSTextButton)
                    {
                        font = fonts[(int)((RSTextButton)c).Font];
                        color = ((RSTextButton)c).TextColor;
                        at.Offset(((RSTextButton)c).TextLocation);
                    }
                    TextRenderer.DrawText(g, (string)d.DrawingValue, font, at, color);
                }
            }
            // Children are drawn after their owner and in list order, so later elements cover
            // earlier ones; hitTest searches in the reverse order to match.
            foreach (RSControl child in c.Controls)
            {
                drawControl(g, child, p);
            }
        }

        /// <summary>
        /// The topmost element under point, the children of an element before the element itself,
        /// or null.
        /// </summary>
        private static RSControl hitTest(RSControl owner, Point ownerOrigin, Point point)
        {
            // Walking the list backwards finds the element drawn last, the one on top, first, so
            // of two elements at the same spot the one added later wins.
            for (int i = owner.Controls.Count - 1; i >= 0; i--)
            {
                RSControl c = owner.Controls[i];
                Point p = new Point(ownerOrigin.X + c.Location.X, ownerOrigin.Y + c.Location.Y);
                // Children are searched before c's own rectangle, so a child wins over its owner,
                // and a child lying outside its owner's bounds is still found.
                RSControl child = hitTest(c, p, point);
                if (child != null)
                    return child;
                if (new Rectangle(p, c.Size).Contains(point))
                    return c;
            }
            return null;
        }

        private void canvas_MouseDown(object sender, MouseEventArgs e)
        {
            RSControl c = hitTest(intControl, intControl.Location, e.Location);
            // Any button selects, but only the left button on a hit element starts a drag, so the
            // interface itself is never dragged. For example, an element at canvas (4,16) pressed
            // at (9,21) gets a dragOffset of (5,5).
            select(c == null ? intControl : c);
            if (c != null && e.Button == MouseButtons.Left)
            {
                Point p = origin(c);
                dragOffset = new Point(e.X - p.X, e.Y - p.Y);
                dragging = true;
            }
        }

        /// <summary>
        /// Moves the dragged element; while "fix location" is on it stays inside its owner.
        /// </summary>
        private void canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (!dragging)
                return;
            // The selection has an owner here because a drag only starts on an element that
            // hitTest found, never on the root. Continuing the example, a move to (109,71) in an
            // interface at (4,16) gives 109 - 5 - 4 = 100 and 71 - 5 - 16 = 50.
            Point o = origin(selected.Owner);
            int x = e.X - dragOffset.X - o.X;
            int y = e.Y - dragOffset.Y - o.Y;
            if (Settings.Default.fixLocation)
            {
                // The lower bound is applied last, so an element larger than its owner is pinned
                // to 0 rather than given a negative position.
                x = Math.Max(0, Math.Min(x, selected.Owner.Size.Width - selected.Size.Width));
                y = Math.Max(0, Math.Min(y, selected.Owner.Size.Height - selected.Size.Height));
            }
            selected.Location = new Point(x, y);
            canvas.Invalidate();
        }

        private void canvas_MouseUp(object sender, MouseEventArgs e)
        {
            if (dragging)
                propertyGrid.Refresh();
            dragging = false;
        }

        private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Editing the image location refits the element to its image under Auto Image Size;
            // other edits keep the size.
            if (e.ChangedItem.PropertyDescriptor.Name == "ImageLocation" && Settings.Default.autoImageSize)
                fitSize(selected, true);
            propertyGrid.Refresh();
            canvas.Invalidate();
        }

        private void mnuGenerate_Click(object sender, EventArgs e)
        {
            new frmGenerate(intControl).ShowDialog(this);
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            if (selected == intControl)
                return;
            selected.Owner.Controls.Remove(selected);
            // The removed element was the selection, so the root is selected to keep selected
            // pointing into the drawn tree.
            select(intControl);
        }

        private void mnuOption_Click(object sender, EventArgs e)
        {
            // All four items share this handler, and CheckOnClick has already flipped the clicked
            // item's Checked before Click, so copying every item saves the clicked one's new state
            // and leaves the others as they were.
            Settings.Default.autoImageSize = mnuAutoImageSize.Checked;
            Settings.Default.controlGetParent = mnuControlGetParent.Checked;
            Settings.Default.checkerbg = mnuCheckerbg.Checked;
            Settings.Default.fixLocation = mnuFixLocation.Checked;
            Settings.Default.Save();
            canvas.Invalidate();
        }

        private void mnuCheckUpdates_Click(object sender, EventArgs e)
        {
            try
            {
                // A false result means no newer version and ends the command. Only WebException is
                // caught, so any other failure of the check propagates.
                if (!UpdateHandler.checkUpdate())
                {
                    MessageBox.Show("You have the latest version (" + UpdateHandler.version + ").", "Check for Updates");
                    return;
                }
            }
            catch (WebException)
            {
                MessageBox.Show("The update server could not be reached.", "Check for Updates");
                return;
            }
            if (MessageBox.Show("A newer version is available. Download it?", "Check for Updates", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            SaveFileDialog sf = new SaveFileDialog();
            sf.Filter = "RAR archive (*.rar)|*.rar";
            if (sf.ShowDialog() != DialogResult.OK)
                return;
            if (UpdateHandler.downloadLatest(sf.FileName))
                MessageBox.Show("The new version was saved to " + sf.FileName + ".", "Check for Updates");
            else
                MessageBox.Show("The download failed.", "Check for Updates");
        }
    }
}

/*
 * A vertical toolbox list. A header strip shows the caption, drawn on a gradient when the control
 * has focus. A list area paints one 21-pixel row per item with icon and name and highlights the
 * hovered and selected rows. Mouse movement over the list updates the hover index and repaints
 * only the affected rows directly. A click sets the selection and raises SelectedIndexChanged, and
 * a double-click raises ItemDoubleClicked with the selected index. Setting Items, Caption or
 * SelectedIndex invalidates the matching panel so the next paint shows the change.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace RuneScape_Interface_Maker
{
    
    [DefaultEvent("SelectedIndexChanged")]
    public class ToolboxControl : UserControl
    {
        /// <summary>
        /// The header strip is docked at the top and is 21 pixels tall; panel2 fills the rest and
        /// holds the item rows.
        /// </summary>
        private DBPanel panel1;
        private DBPanel panel2;
        private ToolBoxItem[] items;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The outline and fill colors mark a hovered row. selectedColor marks the selected row,
        /// selectedHoverColor a row that is both hovered and selected, and the two gradient colors
        /// are the focused header's top and bottom.
        /// </summary>
        Color outlineColor = Color.FromArgb(49, 106, 207);
        Color fillColor = Color.FromArgb(193, 210, 238);
        Color selectedColor = Color.FromArgb(225, 230, 232);
        Color selectedHoverColor = Color.FromArgb(152, 181, 226);
        Color gradient1 = Color.FromArgb(59, 128, 237);
        Color gradient2 = Color.FromArgb(49, 106, 207);

        String caption = "Toolbox";
        protected Font f = new Font("Tunga", 8.0f);
        /// <summary>
        /// -1 means no row is under the pointer. The value can exceed the last item's index when
        /// the pointer is below the list.
        /// </summary>
        protected int hoverIndex = -1;
        /// <summary>
        /// Starts at 0 even when there are no items.
        /// </summary>
        protected int selectedIndex = 0;

        /// <summary>
        /// Where the last left or right click in the list happened, in panel2 coordinates. It
        /// starts off-screen at (-10, -10).
        /// </summary>
        protected Point dcPoint = new Point(-10, -10);

        public ToolboxControl()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new DBPanel();
            this.panel2 = new DBPanel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(158, 21);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            this.panel1.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseDown += new MouseEventHandler(this.panel1_MouseDown);
            // 
            // panel2
            // 
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 21);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(158, 356);
            this.panel2.TabIndex = 1;
            this.panel2.DoubleClick += new EventHandler(this.panel2_DoubleClick);
            this.panel2.MouseLeave += new EventHandler(this.panel2_MouseLeave);
            this.panel2.Paint += new PaintEventHandler(this.panel2_Paint);
            this.panel2.MouseMove += new MouseEventHandler(this.panel2_MouseMove);
            this.panel2.MouseDown += new MouseEventHandler(this.panel2_MouseDown);
            // 
            // ToolboxControl
            // 
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ToolboxControl";
            this.Padding = new Padding(0, 0, 1, 1);
            this.Size = new Size(159, 378);
            this.Paint += new PaintEventHandler(this.ToolboxControl_Paint);
            this.ResumeLayout(false);
        }

        public ToolBoxItem[] Items
        {
            get { return this.items; }
            set
            {
                this.items = value;
                this.panel2.Invalidate();
            }
        }

        public String Caption
        {
            get { return this.caption; }
            set
            {
                this.caption = value;
                this.panel1.Invalidate();
            }
        }

        public int SelectedIndex
        {
            get { return this.selectedIndex; }
            // Sets the selection without a range check and raises no event; SelectedIndexChanged
            // comes only from clicks.
            set
            {
                this.selectedIndex = value;
                this.panel2.Invalidate();
            }
        }

        private void ToolboxControl_Paint(object sender, PaintEventArgs e)
        {
            // Draws the outer border and the header border, then invalidates both child panels so
            // they repaint over the parent.
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, this.Width - 1, this.Height - 1);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, this.Width - 1, 18);
            this.panel1.Invalidate();
            this.panel2.Invalidate();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, this.Width - 1, this.Height - 1);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, this.Width - 1, 18);
            
            Brush c = Brushes.Black;

            // Focused refers to the whole toolbox. The mouse-down handlers call Focus and
            // invalidate this header so it switches to the gradient with white text.
            if (!this.Focused)
            {
                e.Graphics.FillRectangle(SystemBrushes.ActiveBorder, 1, 1, this.Width - 2, 17);
                
            }
            else
            {
                LinearGradientBrush b = new LinearGradientBrush(new Rectangle(1, 1, Width - 2, 17),
                    gradient1, gradient2, LinearGradientMode.Vertical);
                e.Graphics.FillRectangle(b, 1, 1, this.Width - 2, 17);
                // The gradient brush is disposed right after use, since a new one is created on
                // each paint.
                b.Dispose();
                c = Brushes.White;
            }
            e.Graphics.DrawString(this.caption, this.f, c, 3, 2);
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, 0, this.Height);
            if (this.items != null)
            {
                if (this.items.Length > 0)
                {
                    // Row i starts at y = 1 + i*21. For row 2 the outline is at y 43, the fill at
                    // 44, the icon at 45 and the text at 47.
                    int i = 0;
                    foreach (ToolBoxItem tb in this.items)
                    {
                        // The hover style wins over the selected style. A row that is both hovered
                        // and selected uses selectedHoverColor inside the same outline.
                        if (this.hoverIndex == i)
                        {
                            e.Graphics.FillRectangle(new SolidBrush(this.hoverIndex != this.selectedIndex ? this.fillColor :  this.selectedHoverColor), 4, 2 + i * 21, this.Width - 11, 19);
                            e.Graphics.DrawRectangle(new Pen(this.outlineColor), 3, 1 + i * 21, this.Width - 10, 20);
                        }
                        else if (this.selectedIndex == i)
                        {
                            e.Graphics.FillRectangle(new SolidBrush(this.selectedColor), 4, 2 + i * 21, this.Width - 11, 20);
                            e.Graphics.DrawRectangle(new Pen(this.outlineColor), 3, 1 + i * 21, this.Width - 10, 20);
                        }
                        e.Graphics.DrawString(tb.Name, this.f, Brushes.Black, 28, 5 + i * 21);
                        e.Graphics.DrawIcon(tb.Icon, new Rectangle(7, 3 + i * 21, 16, 16));
                        i ++;
                    }
                }
                else
                {
                    // Both an empty array and a null array show "No items.".
                    e.Graphics.DrawString("No items.", this.f, Brushes.Black, 4, 2);
                }
            }
            else
            {
                e.Graphics.DrawString("No items.", this.f, Brushes.Black, 4, 2);
            }
        

        }

        private void panel2_MouseMove(object sender, MouseEventArgs e)
        {
            // Hover tracking stops while any button is held.
            if (e.Button != MouseButtons.None)
                return;
            //Based off of the mouse location determine the hover index
            int previous = this.hoverIndex;
            // Integer division maps y 1 to 21 onto row 0 and y 22 onto row 1. Since division
            // truncates toward zero, y 0 also gives row 0. The index is updated even when an early
            // return below skips the repaint.
            this.hoverIndex = (e.Y - 1) / 21;
            
            //Redraw previous and current items 
            if (previous == hoverIndex)
                return;
            if (this.items == null)
                return;
            // Moving between positions below the list, or from off-list to below it, needs no
            // repaint.
            if (previous > this.items.Length && hoverIndex >= this.items.Length)
                return;
            if (previous < 0 && hoverIndex >= this.items.Length)
            {
                return;
            }

            this.redrawItems(previous);
        }

        /// <summary>
        /// Draws straight onto panel2 through CreateGraphics instead of invalidating. Only the
        /// newly hovered row and the row just left are touched. Each band is first cleared to the
        /// background and then redrawn, so no stale highlight remains.
        /// </summary>
        private void redrawItems(int previous)
        {

            Graphics graf = this.panel2.CreateGraphics();
            if (this.items != null)
            {
                if (this.items.Length > 0)
                {
                    
                    int i = 0;
                    foreach (ToolBoxItem tb in this.items)
                    {
                        
                        if (this.hoverIndex == i)
                        {

                            graf.FillRectangle(new SolidBrush(this.panel2.BackColor), 3, 1 + i * 21, this.Width - 9, 21);
                            graf.FillRectangle(new SolidBrush(this.hoverIndex != this.selectedIndex ? this.fillColor : this.selectedHoverColor), 4, 2 + i * 21, this.Width - 11, 19);
                            graf.DrawRectangle(new Pen(this.outlineColor), 3, 1 + i * 21, this.Width - 10, 20);
                            graf.DrawIcon(tb.Icon, new Rectangle(7, 3 + i * 21, 16, 16));
                            graf.DrawString(tb.Name, this.f, Brushes.Black, 28, 5 + i * 21);
                        }

                        // The row just left is the selected one, so it is repainted in the
                        // selected style rather than cleared to plain.
                        if (this.selectedIndex == previous && this.selectedIndex == i)
                        {

                            graf.FillRectangle(new SolidBrush(this.selectedColor), 4, 2 + i * 21, this.Width - 11, 19);
                            graf.DrawRectangle(new Pen(this.outlineColor), 3, 1 + i * 21, this.Width - 10, 20);
                            graf.DrawIcon(tb.Icon, new Rectangle(7, 3 + i * 21, 16, 16));
                            graf.DrawString(tb.Name, this.f, Brushes.Black, 28, 5 + i * 21);
                        }

                        else if (previous == i && previous < hoverIndex)
                        {
                            graf.FillRectangle(new SolidBrush(this.panel2.BackColor), 3, 1 + i * 21, this.Width - 9, 21);
                            graf.DrawIcon(tb.Icon, new Rectangle(7, 3 + i * 21, 16, 16));
                            graf.DrawString(tb.Name, this.f, Brushes.Black, 28, 5 + i * 21);
                        }
                        else if (previous == i && previous > hoverIndex)
                        {
                            graf.FillRectangle(new SolidBrush(this.panel2.BackColor), 3, 1 + i * 21, this.Width - 9, 21);
                            graf.DrawRectangle(new Pen(this.outlineColor), 3, 1 + hoverIndex * 21, this.Width - 10, 20);
                            graf.DrawIcon(tb.Icon, new Rectangle(7, 3 + i * 21, 16, 16));
                            graf.DrawString(tb.Name, this.f, Brushes.Black, 28, 5 + i * 21);
                        }
                        i++;
                    }
                }
                else
                {
                    graf.DrawString("No items.", this.f, Brushes.Black, 4, 2);
                }
            }
            else
            {
                graf.DrawString("No items.", this.f, Brushes.Black, 4, 2);
            }
            // The Graphics from CreateGraphics is disposed here, once the redraw is finished.
            graf.Dispose();
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.None)
                return;
            // Only resets the index; no repaint is requested here.
            this.hoverIndex = -1;
        }

        private void panel2_MouseLeave(object sender, EventArgs e)
        {
            // A repaint is needed only when the pointer left from a real row, to remove that row's
            // highlight. Otherwise the index is just reset.
            if (this.items == null || hoverIndex >= this.items.Length || hoverIndex < 0)
            {
                this.hoverIndex = -1;
            }
            else
            {
                this.hoverIndex = -1;
                this.panel2.Invalidate();
            }
            
        }

        private EventHandler selectedIndexChanged;

        public event EventHandler SelectedIndexChanged
        {
            add
            {
                this.selectedIndexChanged = this.selectedIndexChanged + value;
            }
            remove
            {
                this.selectedIndexChanged = this.selectedIndexChanged - value;
            }
        }
        
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            // Any button focuses the toolbox and refreshes the header. Only left and right clicks
            // go on to change the selection.
            this.Focus();
            panel1.Invalidate();
            if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
                return;
            if (this.items == null)
                return;
            // The clicked row is the hover index left by the last mouse move. Clicks below the
            // last item change nothing.
            if (this.hoverIndex >= this.items.Length)
                return;
            this.dcPoint = new Point(e.X, e.Y);
            this.selectedIndex = this.hoverIndex;
            this.panel2.Invalidate();

            // Raised on every accepted click, including a click on the row that is already
            // selected.
            if (this.selectedIndexChanged != null)
                this.selectedIndexChanged(this, new EventArgs());
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            this.Focus();
            panel1.Invalidate();
        }

        private EventHandler itemDoubleClicked;

        public event EventHandler ItemDoubleClicked
        {
            add
            {
                this.itemDoubleClicked = this.itemDoubleClicked + value;
            }
            remove
            {
                this.itemDoubleClicked = this.itemDoubleClicked - value;
            }
        }

        private void panel2_DoubleClick(object sender, EventArgs e)
        {
            // Fires only with subscribers and a pointer not below the list. It passes
            // selectedIndex, which the preceding mouse-down has already set to the clicked row.
            if (this.itemDoubleClicked != null && this.items != null && this.hoverIndex < this.items.Length)
                this.itemDoubleClicked(this, new ItemDoubleClickedEventArgs(this.selectedIndex));
        }
        
    }
}

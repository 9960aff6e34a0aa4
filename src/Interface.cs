/*
 * Models the top-level interface control: a 502 by 303 canvas at (4,16) whose background picture
 * is chosen by name or path through ImageLocation and passed to the drawing code as one
 * DrawingObjects entry. ImageLocation is the only place that replaces the picture, since Image is
 * read-only and hidden from the property grid. The generation wizard later matches the same
 * ImageLocation strings when it copies pictures out.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace RuneScape_Interface_Maker
{
    [Serializable()]
    public class Interface : RSControl, ICloneable
    {
        private Size size = new System.Drawing.Size(502, 303);
        /// <summary>
        /// The blank default bitmap matches the default size, but later Size changes do not resize
        /// it.
        /// </summary>
        private Image img = new Bitmap(502,303);
        private Point location = new Point(4, 16);
        private string imageLocation = "";

        public Interface() {
           
        }

        /// <summary>
        /// Copy constructor. The children are cloned one by one, but the same image object is
        /// shared, together with its imageLocation.
        /// </summary>
        public Interface(Interface from)
        {
            size = from.size;
            img = from.img;
            imageLocation = from.imageLocation;
            foreach (RSControl r in from.Controls)
            {
                CreateControl((RSControl)r.Clone());
            }
            location = from.location;
        }

        public override string ControlType
        {
            get { return "Interface"; }
        }

        [Category("Layout")]
        [Description("The size of the item. This is automatically set.")]
        public override Size Size
        {
            get { return size; }
            // Assigning Size leaves the current image as it is; a blank image picks up the new
            // size only when ImageLocation is next set to "None" or "".
            set {
                size = value;
            }
        }

        public override Point Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }

        [Category("Display")]
        [Browsable(false)]
        [Description("The main image of the interface.")]
        public Image Image
        {
            get { return img; }
        }

        [Category("Display")]
        [Browsable(true)]
        [Description("The location of the image.")]
        public string ImageLocation
        {
            get
            {
                return imageLocation;
            }
            set
            {
                // Each built-in name selects a resource. No branch here changes size, so a file
                // image keeps the interface's current size.
                if (value == "Resources.Button")
                {
                    img = Properties.Resources.Button;
                }
                else if (value == "Resources.Item") {
                    img = Properties.Resources.itemspr;
                }
                else if (value == "None" || value == "")
                {
                    // "None" and the empty string both give a blank bitmap of the current size,
                    // for example 502 by 303 with the defaults.
                    img = new Bitmap(size.Width, size.Height);
                }
                else {
                    // Any other text is taken as a file path; Image.FromFile throws if the file
                    // cannot be read, before img or imageLocation is changed.
                    img = Image.FromFile(value);
                }
                // Stored only after the image was set, so the name matches the image just chosen.
                imageLocation = value;
            }
        }

        public override DrawingObject[] DrawingObjects
        {
            get
            {
                DrawingObject d = new DrawingObject();
                // The single entry carries the image itself; its DrawingType is the concrete image
                // class, such as Bitmap.
                d.DrawingType = img.GetType();
                d.DrawingValue = img;
                return new DrawingObject[] { d };
            }
        }
    }
}

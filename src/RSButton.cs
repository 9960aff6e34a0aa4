/*
 * A button element for the designer. It keeps a location, a size, a tooltip and a single image,
 * which is loaded by name from the built-in resources or from a file. That image is the only
 * drawing object it reports.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace RuneScape_Interface_Maker
{
    /// <summary>
    /// A clickable image element with a tooltip. It starts with the built-in button sprite.
    /// </summary>
    [Serializable]
    public class RSButton : RSControl
    {
        /// <summary>
        /// Starts empty; within this class only loading an image file sets it, and Form1 assigns it
        /// when it fits the element to its image.
        /// </summary>
        private Size size = new Size(0, 0);
        private Point location = new Point(0, 0);
        private string tooltip = "Button";
        private Image img = Properties.Resources.Button;
        /// <summary>
        /// The starting name matches the starting image, so the grid shows the sprite's name.
        /// </summary>
        private string imageLocation = "Resources.Button";

        public override string ControlType
        {
            get { return "Button"; }
        }

        [Category("Layout"), Description("The size of the button. This is automatically set.")]
        public override Size Size
        {
            get { return size; }
            set { size = value; }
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

        [Category("Display"), Description("Sets the tooltip text of the button.")]
        public string ToolTipText
        {
            get
            {
                return tooltip;
            }
            set
            {
                tooltip = value;
            }
        }

        [Browsable(false), Category("Display"), Description("The main image of the button.")]
        public Image Image
        {
            get { return img; }
        }

        [Category("Display"), Description("The location of the image."), Browsable(true)]
        public string ImageLocation
        {
            get
            {
                return imageLocation;
            }
            // As in RSImage: the built-in names and "None" keep the size, a file sets it, and a
            // file that can't be read throws before anything is changed.
            set
            {
                if (value == "Resources.Button")
                {
                    img = Properties.Resources.Button;
                }
                else if (value == "Resources.Item")
                {
                    img = Properties.Resources.itemspr;
                }
                else if (value == "None")
                {
                    // A blank bitmap at least 1 by 1, since Bitmap rejects a zero width or height;
                    // a 0 by 0 button gets a 1 by 1 image.
                    img = new Bitmap(Math.Max(size.Width, 1), Math.Max(size.Height, 1));
                }
                else
                {
                    Image im = Image.FromFile(value);
                    img = im;
                    size = new Size(im.Width, im.Height);
                }
                imageLocation = value;
            }
        }

        public override DrawingObject[] DrawingObjects
        {
            get
            {
                // A new DrawingObject is built on each read and holds the current image.
                DrawingObject d = new DrawingObject();
                d.DrawingValue = img;
                // GetType gives the runtime class, such as Bitmap, which is why Form1 matches
                // DrawingType with IsAssignableFrom.
                d.DrawingType = img.GetType();
                return new DrawingObject[] { d };
            }
        }
    }
}

/*
 * Models an image placed inside an interface, whose picture is chosen by name or file path through
 * ImageLocation and passed to the drawing code as one DrawingObjects entry. It starts with the
 * built-in item resource and a 0 by 0 size. The generation wizard later matches the same
 * ImageLocation strings to copy the picture into the client folder.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace RuneScape_Interface_Maker
{
    [Serializable()]
    public class RSImage : RSControl
    {
        /// <summary>
        /// Stays 0 by 0 with the default item resource until a file is loaded or Size is assigned
        /// directly.
        /// </summary>
        private Size size = new System.Drawing.Size(0, 0);
        private Point location = new Point(0, 0);
        private Image img = Properties.Resources.itemspr;
        private string imageLocation = "Resources.Item";

        public RSImage() { }

        public override string ControlType
        {
            get { return "Image"; }
        }

        [Category("Layout")]
        [Description("The size of the image. This is automatically set.")]
        public override Size Size
        {
            get { return size; }
            // Assigning Size leaves the image unscaled; it only changes the size used for a later
            // "None" bitmap.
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

        [Category("Display")]
        [Description("The main image of the interface.")]
        [Browsable(false)]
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
            // Each built-in name selects a resource image, and "None" gives an empty bitmap of the
            // current size, at least 1 by 1. Anything else is loaded as a file path, and
            // Image.FromFile throws if it cannot be read. Only a file resizes the control; built-in
            // images keep the current size.
            set
            {
                if (value == "Resources.Button")
                {
                    img = Properties.Resources.Button;
                }
                else if (value == "Resources.Item") {
                    img = Properties.Resources.itemspr;
                }
                else if (value == "None")
                {
                    // Math.Max is needed because the default size is 0 by 0 and a Bitmap needs
                    // positive dimensions, so a fresh control gets a 1 by 1 bitmap here.
                    img = new Bitmap(Math.Max(size.Width, 1), Math.Max(size.Height, 1));
                }
                else {
                    img = Image.FromFile(value);
                    // For example, a 40 by 25 file sets size to 40 by 25.
                    size = new Size(img.Width, img.Height);
                }
                // Reached only if loading succeeded, so a failed path leaves the previous image
                // and name in place.
                imageLocation = value;
            }
        }

        public override DrawingObject[] DrawingObjects
        {
            get
            {
                DrawingObject d = new DrawingObject();
                // One entry holding the image itself, which the wizard also reads through Image
                // when copying.
                d.DrawingValue = img;
                d.DrawingType = img.GetType();
                return new DrawingObject[] { d };
            }
        }
    }
}

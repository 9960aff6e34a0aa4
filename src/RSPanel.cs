/*
 * A panel item whose image is chosen by a location string. Two built-in names pick bundled
 * resources, "None" gives a blank bitmap, and any other string is loaded as a file path. The
 * current image is the panel's only drawing object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using RuneScape_Interface_Maker.Properties;

namespace RuneScape_Interface_Maker
{
    [Serializable]
    public class RSPanel : RSControl
    {
        Size size = new Size(150, 150);
        /// <summary>
        /// The blank 150x150 image matches the default size, just as "None" does below.
        /// </summary>
        Image img = new Bitmap(150, 150);
        string imageLocation = "None";
        int scrollMax = 0;
        Point location = new Point(0, 0);

        public override string ControlType
        {
            get { return "Panel"; }
        }

        /// <summary>
        /// Changing the size does not resize the current image. Only setting ImageLocation to
        /// "None" afterwards makes a blank bitmap at the new size.
        /// </summary>
        [Category("Layout")]
        [Description("The size of the character model. This is automatically set.")]
        public override Size Size
        {
            get
            {
                return this.size;
            }
            set
            {
                this.size = value;
            }
        }

        [Category("Display")]
        [Browsable(false)]
        [Description("The main image of the panel.")]
        public Image Image
        {
            get
            {
                return this.img;
            }
        }

        [Category("Display")]
        [Browsable(true)]
        [Description("The location of the image.")]
        public string ImageLocation
        {
            get
            {
                return this.imageLocation;
            }
            set
            {
                // The image is replaced before the string is stored. If Image.FromFile throws, for
                // example because the file is missing or not an image, both the image and
                // ImageLocation keep their previous values.
                if (value == "Resources.Button")
                {
                    this.img = Resources.Button;
                }
                else if (value == "Resources.Item")
                {
                    this.img = Resources.itemspr;
                }
                else if (value == "None")
                {
                    // Sized to the current size: after Size is set to 200x80, "None" gives a
                    // 200x80 blank bitmap.
                    this.img = new Bitmap(this.size.Width, this.size.Height);
                }
                else
                {
                    this.img = Image.FromFile(value);
                }
                this.imageLocation = value;
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [Description("The max scroll value.")]
        public int ScrollMax
        {
            get
            {
                return this.scrollMax;
            }
            set
            {
                // The value is only stored; no range check is made here.
                this.scrollMax = value;
            }
        }

        public override Point Location
        {
            get
            {
                return this.location;
            }
            set
            {
                this.location = value;
            }
        }

        public override DrawingObject[] DrawingObjects
        {
            get
            {
                DrawingObject d = new DrawingObject();
                d.DrawingValue = this.img;
                // The type is that of whichever image is current.
                d.DrawingType = this.img.GetType();
                return new DrawingObject[] { d };
            }
        }
    }
}

/*
 * Describes a text button made of a background image and a caption drawn at TextLocation.
 * ImageLocation chooses the image, either one of two named built-in resources or a file path. That
 * choice is the only thing that sets the image and, through it, the pixel Size. Size starts at 0
 * by 0 even though the default image is the Button resource, and stays there until ImageLocation
 * or Size is assigned. Drawing yields the caption first and the image second.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace RuneScape_Interface_Maker
{
    [Serializable]
    public class RSTextButton : RSControl
    {
        public override string ControlType
        {
            get { return "TextButton"; }
        }

        [Category("Layout"), Description("The size of the control. This is automatically set.")]
        public override Size Size
        {
            get
            {
                return size;
            }
            set
            {
                // Ignores the incoming value and copies the current image's size, so assigning it
                // can only resync Size with the image.
                size = img.Size;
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

        [Category("Layout"), Description("The location of the text.")]
        public Point TextLocation
        {
            get
            {
                return textlocation;
            }
            set
            {
                textlocation = value;
            }
        }

        [Category("Display"), Description("The color of the text.")]
        public Color TextColor
        {
            get
            {
                return color;
            }
            set
            {
                color = value;
            }
        }

        [Category("Display"), Description("Sets the text of the label.")]
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }

        [Category("Display"), Description("The font of the item.")]
        public FontStyles Font
        {
            get
            {
                return f;
            }
            set
            {
                f = value;
            }
        }

        [Category("Display"), Description("Sets the tooltip text of the textbutton.")]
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

        /// <summary>
        /// Read-only and hidden from the browser; the image changes only by assigning
        /// ImageLocation.
        /// </summary>
        [Browsable(false), Category("Display"), Description("The main image of the interface.")]
        public Image Image 
        {
            get
            {
                return img;
            }
        }

        [Category("Display"), Description("The location of the image."), Browsable(true)]
        public string ImageLocation
        {
            get
            {
                return imageLocation;
            }
            set
            {
                // The two literal keys select embedded resources; any other string is treated as a
                // file path.
                if (value == "Resources.Button")
                {
                    img = Properties.Resources.Button; 
                }
                else if (value == "Resources.Item")
                {
                    img = Properties.Resources.itemspr; 
                }
                else
                {
                    // Image.FromFile throws if the path is missing or is not a valid image.
                    // Because that happens before imageLocation and size are assigned, a failed
                    // load leaves the previous image, path and size in place.
                    img = Image.FromFile(value);
                    size = new Size(img.Width, img.Height);
                }
                imageLocation = value;
                size = img.Size;
            }
        }

        /// <summary>
        /// A separate nested enum from the label's FontStyles, with the same members. Here Font is
        /// only stored and does not affect Size.
        /// </summary>
        public enum FontStyles { Small, Normal, Bold, Fancy }

        private Size size = new Size(0, 0);
        private Point location = new Point(0, 0);
        /// <summary>
        /// Default caption offset; it is not adjusted when the image or the text changes.
        /// </summary>
        private Point textlocation = new Point(21,11);
        private Color color = Color.Orange;
        private string text = "Label";
        private FontStyles f = FontStyles.Normal;
        private string tooltip = "TextButton";
        private Image img = Properties.Resources.Button;
        private string imageLocation = "Resources.Button";

        public override DrawingObject[] DrawingObjects
        {
            get
            {
                DrawingObject obj = new DrawingObject();
                obj.DrawingValue = text;
                obj.DrawingType = text.GetType();

                DrawingObject objb = new DrawingObject();
                objb.DrawingValue = img;
                objb.DrawingType = img.GetType();

                return new DrawingObject[] { obj, objb };
            }
        }
    }
}

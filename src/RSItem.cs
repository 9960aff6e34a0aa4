/*
 * Describes an item group control whose drawing is a fixed bitmap and whose Width and Height count
 * item slots rather than pixels. Size and Location are plain stored values. Size starts at 32 by
 * 32 and is hidden from the property browser, so it changes only through code.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace RuneScape_Interface_Maker
{
    [Serializable]
    public class RSItem : RSControl
    {
        public override string ControlType
        {
            get { return "ItemGroup"; }
        }

        [Category("Layout"), Description("The size of the item group. This is automatically set."), Browsable(false)]
        public override Size Size
        {
            get
            {
                return size;
            }
            set
            {
                // Unlike the label and the text button, the value is stored as given, with no
                // measuring.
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

        /// <summary>
        /// Counted in item slots, not pixels.
        /// </summary>
        [Category("Display"), Description("The width of the group in items.")]
        public int Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }

        [Category("Display"), Description("The height of the group in items.")]
        public int Height
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
            }
        }

        private Size size = new Size(32, 32);
        private Point location = new Point(0, 0);
        private int width = 0;
        private int height = 0;

        public override DrawingObject[] DrawingObjects
        {
            get
            {
                DrawingObject dobj = new DrawingObject();
                // DrawingType is taken from the resource's runtime type, so it matches whatever
                // object the resource returns. The same baxe image is returned whatever Width and
                // Height hold.
                dobj.DrawingType = Properties.Resources.baxe.GetType();
                dobj.DrawingValue = Properties.Resources.baxe;
                return new DrawingObject[] { dobj };
            }
        }
    }
}

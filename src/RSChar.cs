/*
 * A character item for the designer. It holds a location and a size and hands one bitmap resource
 * to the drawing code as its only drawing object, with magenta made transparent.
 */
using System;
using System.Drawing;
using RuneScape_Interface_Maker.Properties;
using System.ComponentModel;

namespace RuneScape_Interface_Maker
{
    [Serializable]
    public class RSChar : RSControl
    {
        /// <summary>
        /// By default the size equals the resource bitmap's pixel dimensions, but the setter can
        /// still replace it.
        /// </summary>
        Size size = new Size(Resources.man.Width, Resources.man.Height);
        Bitmap image = Resources.man;
        Point location = new Point(0, 0);

        public RSChar()
        {
            // Makes magenta pixels of the held bitmap transparent, so those areas don't show when
            // the bitmap is drawn.
            this.image.MakeTransparent(Color.Magenta);
        }

        public override string ControlType
        {
            get { return "Character"; }
        }

        [Category("Layout")]
        [Browsable(false)]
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
                // The drawing object carries this item's bitmap and is tagged with the bitmap's
                // runtime type.
                d.DrawingType = Resources.man.GetType();
                d.DrawingValue = this.image;
                return new DrawingObject[] { d };
            }
        }
    }
}

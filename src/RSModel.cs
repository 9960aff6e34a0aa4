/*
 * A model item for the designer. It stores a model number, a zoom and two rotation values for
 * editing, and always draws one fixed resource image whatever those values are.
 */
using System;
using System.Drawing;
using RuneScape_Interface_Maker.Properties;
using System.ComponentModel;

namespace RuneScape_Interface_Maker
{
    [Serializable]
    public class RSModel : RSControl
    {

        /// <summary>
        /// Default 32x32. The size is hidden from the property grid, but code can still set it.
        /// </summary>
        Size size = new Size(32, 32);
        Point location = new Point(0, 0);
        /// <summary>
        /// Model number, zoom and both rotations start at 0. Their setters accept any int, negative
        /// ones included, and check nothing.
        /// </summary>
        int model = 0;
        int zoom = 0;
        int rot1 = 0;
        int rot2 = 0;

        public override string ControlType
        {
            get { return "Model"; }
        }

        /// <summary>
        /// Browsable(false) keeps this property out of the property grid, as its description says
        /// it is set automatically.
        /// </summary>
        [Category("Layout")]
        [Browsable(false)]
        [Description("The size of the model. This is automatically set.")]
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

        [Category("Display")]
        [Description("The model to be displayed.")]
        public int ModelID
        {
            get
            {
                return this.model;
            }
            set
            {
                this.model = value;
            }
        }

        [Category("Display")]
        [Description("The zoom of the model.")]
        public int Zoom
        {
            get
            {
                return this.zoom;
            }
            set
            {
                this.zoom = value;
            }
        }

        [Category("Display")]
        [Description("The first rotation of the model.")]
        public int Rotation1
        {
            get
            {
                return this.rot1;
            }
            set
            {
                this.rot1 = value;
            }
        }

        [Category("Display")]
        [Description("The second rotation of the model.")]
        public int Rotation2
        {
            get
            {
                return this.rot2;
            }
            set
            {
                this.rot2 = value;
            }
        }

        public override DrawingObject[] DrawingObjects
        {
            get
            {
                DrawingObject d = new DrawingObject();
                // The drawing uses only the resource image; ModelID, Zoom, Rotation1 and Rotation2
                // don't affect it.
                d.DrawingType = Resources.spb.GetType();
                d.DrawingValue = Resources.spb;
                return new DrawingObject[] { d };
            }
        }
    }
}

/*
 * Models a text label whose size is never chosen freely but measured from its text and font style
 * with TextRenderer.MeasureText. The FontStyles value doubles as an index into Form1.fonts. Text,
 * Font and the Size setter each re-measure, so size follows whichever of them changed last.
 * DrawingObjects passes only the text string.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace RuneScape_Interface_Maker
{
    [Serializable()]
    public class RSLabel : RSControl
    {
        /// <summary>
        /// Stays 0 by 0 until Text, Font or Size is first assigned, since nothing measures the
        /// default text at construction.
        /// </summary>
        private Size size = new Size(0, 0);
        private Point location = new Point(0, 0);
        private Color color = Color.Orange;
        private string text = "Label";
        private FontStyles f = FontStyles.Normal;

        [Category("Layout")]
        [Description("The size of the label. This is automatically set.")]
        public override Size Size
        {
            get {
                return size;
            }
            set
            {
                // The assigned value is ignored; setting Size to anything re-measures the current
                // text in the current font.
                size = TextRenderer.MeasureText(text, Form1.fonts[(int)Font]);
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
        [Description("The color of the text.")]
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

        [Category("Display")]
        [Description("Sets the text of the label.")]
        public string Text
        {
            get { return text; }
            set { 
                text = value;
                size = TextRenderer.MeasureText(text, Form1.fonts[(int)Font]);
            }
        }

        [Category("Display")]
        [Description("The font of the item.")]
        public FontStyles Font
        {
            get { return f; }
            set { 
                f = value;
                // Measures with the new style; the cast relies on the enum order, so Bold, which
                // is 2, selects Form1.fonts[2].
                size = TextRenderer.MeasureText(text, Form1.fonts[(int)value]);
            }
        }

        /// <summary>
        /// Order matters: each member's position, from Small at 0 to Fancy at 3, is the index used
        /// into Form1.fonts.
        /// </summary>
        public enum FontStyles
        {
            Small,
            Normal,
            Bold,
            Fancy
        }

        public override string ControlType
        {
            get { return "Label"; }
        }

        public override DrawingObject[] DrawingObjects
        {
            get
            {
                DrawingObject d = new DrawingObject();
                // Only the text goes into the entry; TextColor and Font are not part of it.
                d.DrawingValue = text;
                d.DrawingType = text.GetType();
                return new DrawingObject[] { d };
            }
        }
    }
}

/*
 * Describes a clickable text label in the interface designer whose pixel size always follows its
 * text and font. Setting Text, Font or Size remeasures the stored text with TextRenderer, using
 * the font that Form1.fonts holds at the index of the FontStyles value. Size is therefore derived
 * and never taken from the caller. Until one of those setters runs, Size stays at its initial 0 by
 * 0. Drawing hands over a single object carrying the text string.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace RuneScape_Interface_Maker
{
    [Serializable]
    public class RSClickLabel : RSControl
    {
        public override string ControlType
        {
            get { return "ClickableLabel"; }
        }

        [Category("Layout"), Description("The size of the label. This is automatically set.")]
        public override Size Size
        {
            get
            {
                return size;
            }
            set
            {
                // The incoming value is ignored, so assigning any size just remeasures the text,
                // and an edit in the property grid snaps back to the measured size.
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
                // Measures the new value with the current font. Font's setter does the same with
                // the new font, so the size matches whichever of the two changed last.
                size = TextRenderer.MeasureText(value, Form1.fonts[(int)Font]);
            }
        }

        [Category("Display"), Description("Sets the tooltip text of the label.")]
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
                size = TextRenderer.MeasureText(text, Form1.fonts[(int)value]);
            }
        }

        /// <summary>
        /// The numeric value of each member indexes Form1.fonts, so the member order matters:
        /// Normal, the default, selects index 1 and Fancy selects index 3.
        /// </summary>
        public enum FontStyles { Small, Normal, Bold, Fancy }

        private Size size = new Size(0, 0);
        private Point location = new Point(0, 0);
        private Color color = Color.Orange;
        private string text = "Label";
        private string tooltip = "Label";
        private FontStyles f = FontStyles.Normal;

        public override DrawingObject[] DrawingObjects
        {
            get
            {
                DrawingObject obj = new DrawingObject();
                obj.DrawingValue = text;
                // DrawingType is the runtime type of the value, here System.String.
                obj.DrawingType = text.GetType();

                return new DrawingObject[] { obj };
            }
        }
    }
}

/*
 * Pairs a value to draw with its runtime type, as the controls' DrawingObjects properties return
 * it.
 */
using System;
using System.Windows.Forms;

namespace RuneScape_Interface_Maker
{
    public class DrawingObject
    {
        public Type DrawingType;
        public object DrawingValue;
    }
}

using System;
using System.Drawing;

namespace RuneScape_Interface_Maker
{
    /// <summary>
    /// One entry of a ToolboxControl: the name shown and the 16 by 16 icon beside it.
    /// </summary>
    public class ToolBoxItem
    {
        private String name;
        private Icon icon;

        public ToolBoxItem(String name, Icon icon)
        {
            this.name = name;
            this.icon = icon;
        }

        public String Name
        {
            get { return this.name; }
        }

        public Icon Icon
        {
            get { return this.icon; }
        }
    }
}

using System;

namespace RuneScape_Interface_Maker
{
    /// <summary>
    /// Sent with ToolboxControl.ItemDoubleClicked: the index in Items of the item double-clicked.
    /// </summary>
    public class ItemDoubleClickedEventArgs : EventArgs
    {
        private int index;

        public ItemDoubleClickedEventArgs(int index)
        {
            this.index = index;
        }

        public int Index
        {
            get { return this.index; }
        }
    }
}

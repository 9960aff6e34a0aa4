/*
 * Abstract base of the designer's items. Each subclass supplies its location, size, type name and
 * drawing objects. The base keeps a tree of child items, each linked back to its owner, plus an
 * array of context-menu option strings, and Clone copies the whole subtree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;

namespace RuneScape_Interface_Maker
{
    [global::System.Serializable]
    public abstract class RSControl : ICloneable
    {
        List<RSControl> controls = new List<RSControl>();
        RSControl owner;
        /// <summary>
        /// Stays null until Options is set.
        /// </summary>
        string[] options;

        [Category("Layout")]
        [Description("The location of the item.")]
        public abstract Point Location { get; set; }

        public abstract Size Size { get; set; }

        [Category("Layout")]
        [Description("The name of the item. This is read-only.")]
        public abstract string ControlType { get; }

        [Category("Display")]
        [Description("The properties of the item when it comes to drawing.")]
        public abstract DrawingObject[] DrawingObjects { get; }


        public object Clone()
        {
            // MemberwiseClone would share the child list, so the copy gets a new list. Each child
            // is cloned recursively and attached through CreateControl, which points the child's
            // owner at the copy. The copy keeps the original's owner and shares its options array.
            RSControl c = (RSControl)this.MemberwiseClone();
            c.controls = new List<RSControl>();
            foreach (RSControl r in this.controls)
                c.CreateControl((RSControl)r.Clone());
            return c;
        }

        [Category("Layout")]
        [Description("The children controls whose owner is this.")]
        public List<RSControl> Controls
        {
            get { return this.controls; }
        }

        [Category("Layout")]
        [Description("The owner of the item. This is read-only.")]
        public RSControl Owner
        {
            get { return this.owner; }
        }

        /// <summary>
        /// The only place owner is set: the child is appended and its owner becomes this item.
        /// </summary>
        public void CreateControl(RSControl r)
        {
            this.Controls.Add(r);
            r.owner = this;
        }

        [Category("Layout")]
        [Description("The context menu options.")]
        public string[] Options
        {
            get
            {
                return this.options;
            }
            set
            {
                this.options = value;
            }
        }
    }
}

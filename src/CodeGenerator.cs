/*
 * Builds the Java source of one static method from a designed interface. generateCode walks the
 * element tree depth first, hands out ids from a shared counter and appends one helper call per
 * element to the code buffer. The child lists are collected in a separate buffer and appended
 * after all element calls, so each element is defined before an owner lists it. Each child list is
 * setChildren followed by one setChild per child with its x and y. The fields name, nextId and
 * childLists are reset by each generateCode call and read by the private helpers, so those helpers
 * only work during generation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace RuneScape_Interface_Maker
{
    /// <summary>
    /// Turns a design into one Java method for the client's interface class. Each element gets
    /// one call of a helper method shown on the wizard's page 5; the owners then list their
    /// children.
    /// </summary>
    public class CodeGenerator
    {
        /// <summary>
        /// Holds the text built by the last generateCode call and stays empty until then.
        /// </summary>
        public string generatedCode = "";

        private string name;
        /// <summary>
        /// The next free id: each element takes one, and a TextButton takes three.
        /// </summary>
        private int nextId;
        private StringBuilder childLists;

        /// <summary>
        /// The interface is given id; its image (when it has one) and then every element, depth
        /// first, take the ids that follow.
        /// </summary>
        public void generateCode(string name, int id, Interface i)
        {
            this.name = name;
            // With id 100 and an image, the interface is 100, its image is 101 and the first
            // element is 102.
            this.nextId = id + 1;
            this.childLists = new StringBuilder();
            StringBuilder code = new StringBuilder();
            code.AppendLine("public static void " + name + "(TextDrawingArea[] tda) {");
            // A Panel fills the last argument with its ScrollMax, and the interface passes 0
            // there.
            code.AppendLine(call("addLayer", id, i.Size.Width, i.Size.Height, 0));
            List<string> first = new List<string>();
            string image = sprite(i.ImageLocation);
            if (image != "null")
            {
                int imageId = nextId++;
                code.AppendLine(call("addSprite", imageId, image));
                // The image becomes the interface's first child, placed at 0, 0, ahead of the
                // elements.
                first.Add(imageId + ", 0, 0");
            }
            addChildren(code, id, i, first);
            code.Append(childLists.ToString());
            code.AppendLine("}");
            generatedCode = code.ToString();
        }

        /// <summary>
        /// The file name that the wizard gives a copied image: the part after the last folder.
        /// </summary>
        public static string getImageName(string loc)
        {
            // LastIndexOfAny gives -1 when there is no separator, so the whole string is returned.
            // For example, "C:\a\b.png" gives "b.png".
            return loc.Substring(loc.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
        }

        /// <summary>
        /// The children list may arrive already holding the interface image. Each entry is an "id,
        /// x, y" string.
        /// </summary>
        private void addChildren(StringBuilder code, int ownerId, RSControl owner, List<string> children)
        {
            foreach (RSControl c in owner.Controls)
            {
                // addElement recurses into c's own children before the next sibling is seen, so a
                // panel's descendants take ids before its following siblings.
                children.Add(addElement(code, c) + ", " + c.Location.X + ", " + c.Location.Y);
            }
            // An owner with no children gets no setChildren call.
            if (children.Count == 0)
                return;
            StringBuilder list = new StringBuilder();
            list.AppendLine(call("setChildren", ownerId, children.Count));
            for (int index = 0; index < children.Count; index++)
            {
                list.AppendLine(call("setChild", ownerId, index, children[index]));
            }
            // The list is appended after the recursion has run, so a nested owner's list comes
            // before its parent's.
            childLists.Append(list.ToString());
        }

        private int addElement(StringBuilder code, RSControl c)
        {
            // An unknown ControlType emits no call, but it still uses up an id and its children
            // are still processed.
            int id = nextId++;
            switch (c.ControlType)
            {
                case "Label":
                    RSLabel l = (RSLabel)c;
                    code.AppendLine(call("addText", id, text(l.Text), "tda", (int)l.Font, color(l.TextColor)));
                    break;
                case "ClickableLabel":
                    RSClickLabel cl = (RSClickLabel)c;
                    code.AppendLine(call("addClickableText", id, text(cl.Text), text(cl.ToolTipText), "tda", (int)cl.Font, color(cl.TextColor), cl.Size.Width, cl.Size.Height));
                    break;
                case "Image":
                    code.AppendLine(call("addSprite", id, sprite(((RSImage)c).ImageLocation)));
                    break;
                case "Button":
                    RSButton b = (RSButton)c;
                    code.AppendLine(call("addButton", id, sprite(b.ImageLocation), text(b.ToolTipText)));
                    break;
                case "TextButton":
                    RSTextButton tb = (RSTextButton)c;
                    code.AppendLine(call("addTextButton", id, sprite(tb.ImageLocation), text(tb.ToolTipText), text(tb.Text), "tda", (int)tb.Font, color(tb.TextColor), tb.TextLocation.X, tb.TextLocation.Y));
                    // addTextButton also uses the next two ids for its button and its text.
                    nextId += 2;
                    break;
                case "ItemGroup":
                    RSItem it = (RSItem)c;
                    code.AppendLine(call("addItemGroup", id, it.Width, it.Height, options(it.Options)));
                    break;
                case "Model":
                    RSModel m = (RSModel)c;
                    code.AppendLine(call("addModel", id, m.ModelID, m.Zoom, m.Rotation1, m.Rotation2, m.Size.Width, m.Size.Height));
                    break;
                case "Character":
                    code.AppendLine(call("addCharacter", id, c.Size.Width, c.Size.Height));
                    break;
                case "Panel":
                    code.AppendLine(call("addLayer", id, c.Size.Width, c.Size.Height, ((RSPanel)c).ScrollMax));
                    break;
            }
            addChildren(code, id, c, new List<string>());
            return id;
        }

        private static string call(string method, params object[] args)
        {
            // The arguments are joined by their string forms. For example, call("addLayer", 5, 10,
            // 20, 0) gives "    addLayer(5, 10, 20, 0);".
            return "    " + method + "(" + string.Join(", ", args) + ");";
        }

        private static string text(string s)
        {
            // Backslashes are escaped before quotes so that the backslashes added for quotes are
            // not doubled. For example, a"b becomes "a\"b".
            return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        private static string color(Color c)
        {
            // The mask drops the alpha byte, so Color.Red gives 0xFF0000.
            return "0x" + (c.ToArgb() & 0xFFFFFF).ToString("X6");
        }

        private static string options(string[] o)
        {
            // Null options become the Java null literal rather than an empty array.
            if (o == null)
                return "null";
            List<string> items = new List<string>();
            foreach (string s in o)
            {
                items.Add(text(s));
            }
            return "new String[] { " + string.Join(", ", items.ToArray()) + " }";
        }

        /// <summary>
        /// The helper call that loads an image from "Interface Images/name/", named as the wizard
        /// copies it, or null for None and an empty location.
        /// </summary>
        private string sprite(string loc)
        {
            string file;
            // For example, name "bank" and location "C:\x\bg.png" give loadSprite("bank/bg.png").
            if (loc == "Resources.Button")
                file = "DefaultButton.PNG";
            else if (loc == "Resources.Item")
                file = "DefaultItem.PNG";
            else if (loc == "None" || loc == "")
                return "null";
            else
                file = getImageName(loc);
            return "loadSprite(" + text(name + "/" + file) + ")";
        }
    }
}

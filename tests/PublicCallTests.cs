/*
 * Tests three public entry points against fixed inputs: ClassScanner.HasMethod on Java-like source
 * text, ClassScanner.readClass on a temporary file, and the Interface copy constructor. The two
 * source constants differ in line endings and in holding one method or two overloads, so matching
 * is tried both ways. The copy test checks that the copy's children are new objects owned by the
 * copy at every level of nesting.
 */
using System.Drawing;
using System.IO;
using Xunit;

namespace RuneScape_Interface_Maker.Tests
{
    public class PublicCallTests
    {
        /// <summary>
        /// Uses CRLF line endings, so the match must get past a carriage return before each
        /// newline.
        /// </summary>
        const string OneMethod = "public class A {\r\n    public static void addText(int id, String text) {\r\n    }\r\n}\r\n";
        /// <summary>
        /// Uses LF only and puts the two-parameter overload second, so a match must look past the
        /// first addText it meets.
        /// </summary>
        const string Overloads = "public class A {\n    public static void addText(String text) {\n    }\n\n    public static void addText(int id, String text) {\n    }\n}\n";

        [Fact]
        public void HasMethodMatchesTypeNameAndParameterTypesIncludingALaterOverload()
        {
            // The name, the return type and the parameter types in order must all agree. The last
            // case shows that an empty array matches "()" even without a class around the method.
            Assert.True(ClassScanner.HasMethod(OneMethod, "addText", "void", new[] { "int", "String" }));
            Assert.True(ClassScanner.HasMethod(Overloads, "addText", "void", new[] { "String" }));
            Assert.True(ClassScanner.HasMethod(Overloads, "addText", "void", new[] { "int", "String" }));
            Assert.True(ClassScanner.HasMethod("void reset() {\n}\n", "reset", "void", new string[0]));

            // Each of these differs from a declared method in one way only: swapped order, one
            // parameter too few or too many, a wrong type, a wrong return type or a wrong name.
            Assert.False(ClassScanner.HasMethod(OneMethod, "addText", "void", new[] { "String", "int" }));
            Assert.False(ClassScanner.HasMethod(OneMethod, "addText", "void", new[] { "int" }));
            Assert.False(ClassScanner.HasMethod(OneMethod, "addText", "void", new[] { "int", "String", "int" }));
            Assert.False(ClassScanner.HasMethod(Overloads, "addText", "void", new[] { "int", "int" }));
            Assert.False(ClassScanner.HasMethod(OneMethod, "addText", "int", new[] { "int", "String" }));
            Assert.False(ClassScanner.HasMethod(OneMethod, "addSprite", "void", new[] { "int", "String" }));
        }

        [Fact]
        public void ReadClassGivesTheFilesText()
        {
            // GetTempFileName creates an empty file and WriteAllText overwrites it, so equality
            // with the CRLF constant means readClass returns the text with its line endings
            // unchanged.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, OneMethod);
            Assert.Equal(OneMethod, ClassScanner.readClass(file));
        }

        [Fact]
        public void CopiedInterfaceKeepsSizeImageImageLocationLocationAndChildren()
        {
            Interface from = new Interface();
            from.ImageLocation = "Resources.Button";
            from.Size = new Size(300, 200);
            from.Location = new Point(7, 9);
            RSLabel label = new RSLabel { Text = "Hi" };
            from.CreateControl(label);
            RSPanel panel = new RSPanel();
            from.CreateControl(panel);
            panel.CreateControl(new RSLabel());

            Interface copy = new Interface(from);
            Assert.Equal("Resources.Button", copy.ImageLocation);
            // Assert.Same requires the copy to share the source's Image object, not an equal image
            // loaded again.
            Assert.Same(from.Image, copy.Image);
            Assert.Equal(new Size(300, 200), copy.Size);
            Assert.Equal(new Point(7, 9), copy.Location);
            // Only direct children are counted; the panel's own label stays inside the panel's
            // copy.
            Assert.Equal(2, copy.Controls.Count);
            RSLabel child = Assert.IsType<RSLabel>(copy.Controls[0]);
            Assert.NotSame(label, child);
            Assert.Equal("Hi", child.Text);
            // The copied label carries its text but its Owner is the copy, not the source
            // interface.
            Assert.Same(copy, child.Owner);

            RSPanel panelCopy = Assert.IsType<RSPanel>(copy.Controls[1]);
            // Ownership is remapped at the nested level too: the panel copy's single child points
            // back to the panel copy.
            Assert.Same(panelCopy, Assert.Single(panelCopy.Controls).Owner);
            // Adding to the panel copy leaves the source panel with one child, so the two panels
            // do not share a child list.
            panelCopy.CreateControl(new RSLabel());
            Assert.Single(panel.Controls);
        }
    }
}

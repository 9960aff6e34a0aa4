/*
 * Drives the generation wizard through its private button handlers and controls via Reflect, and
 * checks CodeGenerator's output line by line. The tests cover the page order and when Next is
 * enabled, the exact method generated for a design holding every element kind, and the match
 * between the helper methods shown in the wizard and the calls the generator emits. They also
 * cover the sprite files copied into the chosen folder and the separator drawn by LineCut. Each
 * test that writes files gets its own uniquely named temporary folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace RuneScape_Interface_Maker.Tests
{
    public class WizardTests
    {
        static string TempFolder()
        {
            // The "N" format gives 32 hex digits without dashes, so each call gets a new folder
            // name; the folders are not removed afterwards.
            string folder = Path.Combine(Path.GetTempPath(), "designer-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        static void Next(frmGenerate wizard)
        {
            // Calls the Next handler directly with the wizard as sender, standing in for a button
            // click.
            Reflect.Call(wizard, "bNext_Click", wizard, EventArgs.Empty);
        }

        static T Control<T>(frmGenerate wizard, string name)
        {
            return Reflect.Get<T>(wizard, name);
        }

        [Fact]
        public void PagesMoveWithNextAndPreviousNeedNameAndFolderAndFinishCloses()
        {
            frmGenerate wizard = new frmGenerate(new Interface());
            wizard.Show();
            Button next = Control<Button>(wizard, "bNext");
            // On the first page there is nowhere to go back to, so Previous is off.
            Assert.False(Control<Button>(wizard, "bPrevious").Enabled);
            Next(wizard);
            // Next stays disabled on the name page until a name is typed. Setting the text alone
            // turns it back on, with no other call needed.
            Assert.False(next.Enabled);
            Control<TextBox>(wizard, "txtIntName").Text = "shop";
            Assert.True(next.Enabled);
            Next(wizard);
            // The code page shows a method named after the entered name, taking the text drawing
            // areas.
            Assert.StartsWith("public static void shop(TextDrawingArea[] tda) {", Control<TextBox>(wizard, "txtCode").Text);
            // Previous returns to the page captioned "General"; the two Next calls after it pass
            // the code page again and reach the page showing the call line.
            Reflect.Call(wizard, "bPrevious_Click", wizard, EventArgs.Empty);
            Assert.Equal("General", Control<Label>(wizard, "lCaption").Text);
            Next(wizard);
            Next(wizard);
            Assert.Equal("shop(aclass30_sub2_sub1_sub4);", Control<TextBox>(wizard, "txtCall").Text);
            Next(wizard);
            // On the folder page Next is disabled again until a folder path is entered.
            Assert.False(next.Enabled);
            Control<TextBox>(wizard, "txtFolder").Text = TempFolder();
            Assert.True(next.Enabled);
            Next(wizard);
            Assert.Contains("public static void addLayer(", Control<TextBox>(wizard, "txtMethods").Text);
            Next(wizard);
            Assert.Equal("Finish", next.Text);
            Next(wizard);
            // After Finish the form is either disposed or hidden; the test accepts both.
            Assert.True(wizard.IsDisposed || !wizard.Visible);
        }

        [Fact]
        public void GeneratedMethodHoldsEveryElementsValuesWithDepthFirstIdsAndChildLists()
        {
            // The tree is a panel holding one label, then direct children of each element kind.
            // The interface background and the default sprites come from built-in resources.
            Interface design = new Interface();
            design.ImageLocation = "Resources.Button";
            RSPanel panel = new RSPanel { Location = new Point(10, 20), ScrollMax = 400, Size = new Size(120, 90) };
            design.CreateControl(panel);
            RSLabel label = new RSLabel { Text = "Say \"hi\"", Font = RSLabel.FontStyles.Bold, TextColor = Color.FromArgb(0x12, 0x34, 0x56), Location = new Point(3, 4) };
            panel.CreateControl(label);
            RSClickLabel click = new RSClickLabel { Text = "Go", ToolTipText = "Go there", Font = RSClickLabel.FontStyles.Fancy, TextColor = Color.Red };
            design.CreateControl(click);
            RSImage image = new RSImage { Size = new Size(32, 32) };
            image.ImageLocation = "None";
            design.CreateControl(image);
            RSButton button = new RSButton { ToolTipText = "Press" };
            design.CreateControl(button);
            RSTextButton textButton = new RSTextButton { ToolTipText = "Buy", Text = "Buy", Font = RSTextButton.FontStyles.Small, TextColor = Color.White, TextLocation = new Point(7, 8) };
            design.CreateControl(textButton);
            RSItem items = new RSItem { Width = 4, Height = 7, Options = new[] { "Use", "Drop" } };
            design.CreateControl(items);
            design.CreateControl(new RSModel { ModelID = 2201, Zoom = 900, Rotation1 = 150, Rotation2 = 30, Size = new Size(60, 70), Location = new Point(300, 200) });
            design.CreateControl(new RSChar());
            RSImage item = new RSImage();
            design.CreateControl(item);

            CodeGenerator c = new CodeGenerator();
            // Ids start at 5000 for the interface's own layer and are handed out depth first:
            // background sprite 5001, panel 5002, the panel's label 5003, then the rest in order.
            // The expected list skips 5008 and 5009 between the text button and the item group.
            c.generateCode("shop", 5000, design);
            // Quotes in text are escaped, colours become 0xRRGGBB (red 0x12, green 0x34, blue 0x56
            // gives 0x123456), and fonts become indexes (Small 0, Bold 2, Fancy 3). Default images
            // point to the DefaultButton or DefaultItem file under the interface name, and "None"
            // gives null. Nested child lists come before the root's, whose first child is the
            // background at 0,0.
            string[] expected = {
                "public static void shop(TextDrawingArea[] tda) {",
                "    addLayer(5000, 502, 303, 0);",
                "    addSprite(5001, loadSprite(\"shop/DefaultButton.PNG\"));",
                "    addLayer(5002, 120, 90, 400);",
                "    addText(5003, \"Say \\\"hi\\\"\", tda, 2, 0x123456);",
                "    addClickableText(5004, \"Go\", \"Go there\", tda, 3, 0xFF0000, " + click.Size.Width + ", " + click.Size.Height + ");",
                "    addSprite(5005, null);",
                "    addButton(5006, loadSprite(\"shop/DefaultButton.PNG\"), \"Press\");",
                "    addTextButton(5007, loadSprite(\"shop/DefaultButton.PNG\"), \"Buy\", \"Buy\", tda, 0, 0xFFFFFF, 7, 8);",
                "    addItemGroup(5010, 4, 7, new String[] { \"Use\", \"Drop\" });",
                "    addModel(5011, 2201, 900, 150, 30, 60, 70);",
                "    addCharacter(5012, 40, 90);",
                "    addSprite(5013, loadSprite(\"shop/DefaultItem.PNG\"));",
                "    setChildren(5002, 1);",
                "    setChild(5002, 0, 5003, 3, 4);",
                "    setChildren(5000, 10);",
                "    setChild(5000, 0, 5001, 0, 0);",
                "    setChild(5000, 1, 5002, 10, 20);",
                "    setChild(5000, 2, 5004, 0, 0);",
                "    setChild(5000, 3, 5005, 0, 0);",
                "    setChild(5000, 4, 5006, 0, 0);",
                "    setChild(5000, 5, 5007, 0, 0);",
                "    setChild(5000, 6, 5010, 0, 0);",
                "    setChild(5000, 7, 5011, 300, 200);",
                "    setChild(5000, 8, 5012, 0, 0);",
                "    setChild(5000, 9, 5013, 0, 0);",
                "}" };
            // Removing carriage returns and the trailing newline lets the comparison ignore the
            // line-ending style.
            Assert.Equal(expected, c.generatedCode.Replace("\r", "").TrimEnd('\n').Split('\n'));

            // With no background image, no sprite line is written, so id 11 goes straight to the
            // panel's layer.
            design.ImageLocation = "None";
            c.generateCode("bank", 10, design);
            Assert.StartsWith("public static void bank(TextDrawingArea[] tda) {" + Environment.NewLine + "    addLayer(10, 502, 303, 0);" + Environment.NewLine + "    addLayer(11, ", c.generatedCode);
            // The name after the last separator is returned for both backslash and forward-slash
            // paths.
            Assert.Equal("sprite.png", CodeGenerator.getImageName(@"C:\art\sprite.png"));
            Assert.Equal("sprite.png", CodeGenerator.getImageName("/art/sprite.png"));
        }

        [Fact]
        public void HelperMethodsOnPage5AreExactlyTheOnesTheGeneratedCodeCalls()
        {
            // Each row gives a helper's name, return type and parameter types as the generated
            // calls need them.
            object[][] helpers = {
                new object[] { "loadSprite", "Sprite", new[] { "String" } },
                new object[] { "addLayer", "void", new[] { "int", "int", "int", "int" } },
                new object[] { "setChildren", "void", new[] { "int", "int" } },
                new object[] { "setChild", "void", new[] { "int", "int", "int", "int", "int" } },
                new object[] { "addText", "void", new[] { "int", "String", "TextDrawingArea[]", "int", "int" } },
                new object[] { "addClickableText", "void", new[] { "int", "String", "String", "TextDrawingArea[]", "int", "int", "int", "int" } },
                new object[] { "addSprite", "void", new[] { "int", "Sprite" } },
                new object[] { "addButton", "void", new[] { "int", "Sprite", "String" } },
                new object[] { "addTextButton", "void", new[] { "int", "Sprite", "String", "String", "TextDrawingArea[]", "int", "int", "int", "int" } },
                new object[] { "addItemGroup", "void", new[] { "int", "int", "int", "String[]" } },
                new object[] { "addModel", "void", new[] { "int", "int", "int", "int", "int", "int", "int" } },
                new object[] { "addCharacter", "void", new[] { "int", "int", "int" } } };
            // Reads the helper source that the wizard's methods page shows, taken from the form's
            // resources.
            string methods = new ComponentResourceManager(typeof(frmGenerate)).GetString("txtMethods.Text");
            foreach (object[] h in helpers)
                Assert.True(ClassScanner.HasMethod(methods, (string)h[0], (string)h[1], (string[])h[2]), (string)h[0]);
            // Counting every public static declaration makes sure the page holds exactly these
            // twelve helpers and no more.
            Assert.Equal(helpers.Length, Regex.Matches(methods, @"public static \S+ (\w+)\(").Count);

            Interface design = new Interface();
            design.ImageLocation = "Resources.Item";
            RSPanel panel = new RSPanel();
            design.CreateControl(panel);
            // One element of each kind inside a panel, plus an image background, makes the
            // generator use every helper at least once.
            foreach (RSControl c in new RSControl[] { new RSLabel(), new RSClickLabel(), new RSImage(), new RSButton(), new RSTextButton(), new RSItem(), new RSModel(), new RSChar() })
                panel.CreateControl(c);
            CodeGenerator g = new CodeGenerator();
            g.generateCode("all", 1, design);
            SortedSet<string> called = new SortedSet<string>();
            // Collects each identifier followed by "(", which includes the generated method's own
            // name; removing "all" leaves only helper calls for the set comparison.
            foreach (Match m in Regex.Matches(g.generatedCode, @"(\w+)\("))
                called.Add(m.Groups[1].Value);
            called.Remove("all");
            Assert.Equal(new SortedSet<string>(Array.ConvertAll(helpers, h => (string)h[0])), called);
        }

        [Fact]
        public void ArrivingAtPage5CopiesTheSpritesOfTheInterfaceAndEveryElementUnderIt()
        {
            string source = TempFolder();
            string back = Path.Combine(source, "back.png");
            string sprite = Path.Combine(source, "sprite.png");
            // A background of 502 by 303 and a 20 by 10 sprite, both saved as real PNG files.
            new Bitmap(502, 303).Save(back, System.Drawing.Imaging.ImageFormat.Png);
            new Bitmap(20, 10).Save(sprite, System.Drawing.Imaging.ImageFormat.Png);
            Interface design = new Interface();
            design.ImageLocation = back;
            RSPanel panel = new RSPanel();
            design.CreateControl(panel);
            panel.CreateControl(new RSImage { ImageLocation = sprite });
            panel.CreateControl(new RSButton());
            design.CreateControl(new RSTextButton());
            design.CreateControl(new RSImage());
            RSImage none = new RSImage { Size = new Size(5, 5) };
            none.ImageLocation = "None";
            design.CreateControl(none);

            string client = TempFolder();
            frmGenerate wizard = new frmGenerate(design);
            wizard.Show();
            Control<TextBox>(wizard, "txtIntName").Text = "shop";
            Control<TextBox>(wizard, "txtFolder").Text = client;
            // Five Next calls go from the first page to the methods page, where the sprites are
            // copied.
            for (int i = 0; i < 5; i++)
                Next(wizard);
            wizard.Close();

            string images = Path.Combine(client, "Interface Images", "shop");
            string[] files = Array.ConvertAll(Directory.GetFiles(images), f => Path.GetFileName(f));
            Array.Sort(files, StringComparer.Ordinal);
            // DefaultButton.PNG appears once though both a button and a text button use it. The
            // default image gives DefaultItem.PNG, and the two files picked by path keep their
            // names. The "None" image adds no file. Ordinal sorting puts uppercase names first.
            Assert.Equal(new[] { "DefaultButton.PNG", "DefaultItem.PNG", "back.png", "sprite.png" }, files);
            // Nothing is written next to the images folder in the chosen folder.
            Assert.Single(Directory.GetFileSystemEntries(client));
            using (Image copied = Image.FromFile(Path.Combine(images, "DefaultButton.PNG")))
                Assert.Equal(Properties.Resources.Button.Size, copied.Size);
            Assert.Equal(File.ReadAllBytes(sprite), File.ReadAllBytes(Path.Combine(images, "sprite.png")));
        }

        [Fact]
        public void LineCutDrawsItsSeparatorAcrossTheMiddle()
        {
            // OnPaint is called directly on a 401 by 10 bitmap, so the middle pixel (200, 5) must
            // be ControlDark. Row 2 keeps the new bitmap's transparent fill, alpha 0.
            LineCut line = new LineCut { LineStyle = LineCut.LineStyles.Horizontal, Size = new Size(401, 10) };
            Bitmap b = new Bitmap(401, 10);
            using (Graphics g = Graphics.FromImage(b))
                Reflect.Call(line, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, 401, 10)));
            Assert.Equal(SystemColors.ControlDark.ToArgb(), b.GetPixel(200, 5).ToArgb());
            Assert.Equal(0, b.GetPixel(200, 2).A);
        }
    }
}

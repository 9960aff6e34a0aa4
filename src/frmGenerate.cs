/*
 * Drives a seven-page wizard, steps 0 to 6, that turns an Interface into generated code and copies
 * its images into a chosen client folder. The step field is the only page state: Next and Previous
 * move it by one, and setStep rebuilds the page, showing at most one of the five step panels and
 * setting the captions and buttons. Code is generated when step 2 is entered, from the name and ID
 * given in step 1. Images are copied when Next leaves step 4, into "Interface Images" under the
 * interface name, with built-in resources saved under fixed names and files copied under
 * CodeGenerator.getImageName.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace RuneScape_Interface_Maker
{
    public partial class frmGenerate : Form
    {
        /// <summary>
        /// Current page, from 0 to 6; changed only by bNext_Click and bPrevious_Click, which
        /// setStep keeps in range by disabling Previous at 0 and turning Next into Finish at 6.
        /// </summary>
        int step = 0;
        /// <summary>
        /// The interface that both the generated code and the copied images are taken from.
        /// </summary>
        Interface intControl;

        public frmGenerate(Interface i)
        {
            InitializeComponent();
            intControl = i;
        }

        private void frmGenerate_Load(object sender, EventArgs e)
        {
            setStep(0);
        }

        /// <summary>
        /// Button states are set first: every step below 6 re-enables Next with the text "Next",
        /// which is why bNext_Click disables it again afterwards when the page's input is missing.
        /// </summary>
        private void setStep(int i)
        {
            if (i > 0)
                bPrevious.Enabled = true;
            if (i < 6)
            {
                bNext.Enabled = true;
                bNext.Text = "Next";
            }
            if (i == 0)
            {
                bPrevious.Enabled = false;
                bNext.Enabled = true;
            }
            if (i == 6)
            {
                bPrevious.Enabled = true;
                bNext.Enabled = true;
                bNext.Text = "Finish";
            }
            // Hiding all panels before the switch keeps the previous page's panel from staying
            // visible after moving back or forward.
            pStep1.Visible = false;
            pStep2.Visible = false;
            pStep3.Visible = false;
            pStep4.Visible = false;
            pStep5.Visible = false;
            switch (i)
            {
                case 0:
                    setTexts("Introduction", "Getting started.", "This is the wizard where your interface code will be generated. You will follow 4 simple steps and be done. Click next to continue.");
                    break;
                case 1:
                    setTexts("General", "Setting the basics for the interface.", "Fill out the information below. It is required to continue.");
                    pStep1.Visible = true;
                    break;
                case 2:
                    setTexts("Code", "The most important part.", "Copy and paste this method into your interface class.");
                    // Regenerated each time step 2 is entered, so going back and changing the name
                    // or ID refreshes the code.
                    CodeGenerator c = new CodeGenerator();
                    c.generateCode(txtIntName.Text, (int)nIntID.Value, intControl);
                    txtCode.Text = c.generatedCode;
                    pStep2.Visible = true;
                    break;
                case 3:
                    setTexts("Method Call", "Calling the method.", "Add the line below in your interface class underneath \"aClass44 = aClass44;\".");
                    // Built from the step 1 name; for example, the name myInt gives
                    // "myInt(aclass30_sub2_sub1_sub4);".
                    txtCall.Text = txtIntName.Text + "(aclass30_sub2_sub1_sub4);";
                    pStep3.Visible = true;
                    break;
                case 4:
                    setTexts("Client Folder", "Used for image copying.", "Locate your client folder below. Make sure it's the base folder where your interface class is located. Clicking Next will copy the used sprites properly.");
                    pStep4.Visible = true;
                    break;
                case 5:
                    setTexts("Interface Methods", "The methods called for the interface.", "Be sure to copy the methods below if you haven't already done so previously. These were last updated on build 1.0.2. You have " + UpdateHandler.version + ".");
                    pStep5.Visible = true;
                    break;
                case 6:
                    setTexts("Finished", "Finishing the generation.", "You are done with the generation process. Click Finish to exit this wizard.");
                    break;
            }
        }

        private void setTexts(string caption, string description, string steps)
        {
            lCaption.Text = caption;
            lDescription.Text = description;
            lStep.Text = steps;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Finish is recognised by the button text, which setStep sets only on step 6.
        /// </summary>
        private void bNext_Click(object sender, EventArgs e)
        {
            if (bNext.Text == "Finish")
                Close();
            else
            {
                step++;
                setStep(step);
                // Re-checked after setStep, because setStep enables Next on every step below 6;
                // the TextChanged handlers then keep Next in step with the input.
                if (step == 1 && txtIntName.Text == "")
                    bNext.Enabled = false;
                if (step == 4 && txtFolder.Text == "")
                    bNext.Enabled = false;
                // Runs on the move from step 4 to 5, so it runs again each time the user goes back
                // past step 4 and forward.
                if (step == 5)
                {
                    //Copy files
                    if (!Directory.Exists(Path.Combine(txtFolder.Text, "Interface Images", txtIntName.Text)))
                        Directory.CreateDirectory(Path.Combine(txtFolder.Text, "Interface Images", txtIntName.Text));
                    // The interface's own background goes first, because copySprite handles only
                    // the descendants of the control it is given, never that control itself.
                    copyImageNoLoop(intControl);
                    copySprite(intControl);
                }
            }
        }

        private void bPrevious_Click(object sender, EventArgs e)
        {
            step--;
            setStep(step);
        }

        private void txtIntName_TextChanged(object sender, EventArgs e)
        {
            if (txtIntName.Text == "")
                bNext.Enabled = false;
            else
                bNext.Enabled = true;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fb = new FolderBrowserDialog();
            if (fb.ShowDialog() != DialogResult.OK)
                return;
            txtFolder.Text = fb.SelectedPath;
            // Reached only after OK; setting txtFolder.Text also fires txtFolder_TextChanged,
            // which applies the same check.
            if (txtFolder.Text == "")
                bNext.Enabled = false;
            else
                bNext.Enabled = true;
        }

        private void txtFolder_TextChanged(object sender, EventArgs e)
        {
            if (txtFolder.Text == "")
                bNext.Enabled = false;
            else
                bNext.Enabled = true;
        }
        /// <summary>
        /// Copies the image of one control without visiting its children; types with no image, such
        /// as labels, match no case and are skipped.
        /// </summary>
        private void copyImageNoLoop(RSControl c)
        {
            switch (c.ControlType)
            {
                case "Image":
                    copyImage(((RSImage)c).ImageLocation, ((RSImage)c).Image);
                    break;
                case "Button":
                    copyImage(((RSButton)c).ImageLocation, ((RSButton)c).Image);
                    break;
                case "Interface":
                    copyImage(((Interface)c).ImageLocation, ((Interface)c).Image);
                    break;
                case "TextButton":
                    copyImage(((RSTextButton)c).ImageLocation, ((RSTextButton)c).Image);
                    break;

            }
        }
        /// <summary>
        /// Depth first: each child's image is copied before its own children are visited through
        /// the recursive call.
        /// </summary>
        public void copySprite(RSControl r)
        {
            foreach (RSControl c in r.Controls)
            {
                switch (c.ControlType)
                {
                    case "Image":
                        copyImage(((RSImage)c).ImageLocation, ((RSImage)c).Image);
                        break;
                    case "Button":
                        copyImage(((RSButton)c).ImageLocation, ((RSButton)c).Image);
                        break;
                    case "Interface":
                        copyImage(((Interface)c).ImageLocation, ((Interface)c).Image);
                        break;
                    case "TextButton":
                        copyImage(((RSTextButton)c).ImageLocation, ((RSTextButton)c).Image);
                        break;

                }

                copySprite(c);
            }
        }
        private void copyImage(string loc, Image i)
        {
            // Controls without a picture are skipped; Interface uses both "None" and "" for that.
            if (loc == "None" || loc == "")
                return;

            // Built-in resources have no source file, so the in-memory image is saved under a
            // fixed name, and every control using the same resource writes to the same file.
            if (loc == "Resources.Button")
            {
                i.Save(Path.Combine(txtFolder.Text, "Interface Images", txtIntName.Text, "DefaultButton.PNG"));
            }
            else if (loc == "Resources.Item")
            {
                i.Save(Path.Combine(txtFolder.Text, "Interface Images", txtIntName.Text, "DefaultItem.PNG"));
            }


            else
            {
                try
                {
                    // Copies the original file, overwriting any earlier copy with the same name.
                    File.Copy(loc, Path.Combine(txtFolder.Text, "Interface Images", txtIntName.Text, CodeGenerator.getImageName(loc)), true);
                }
                catch (Exception)
                {
                    // If the copy throws, the loaded image is saved under the same name instead,
                    // so the folder still receives a picture.
                    i.Save(Path.Combine(txtFolder.Text, "Interface Images", txtIntName.Text, CodeGenerator.getImageName(loc)));
                }
            }
        }

    }
}

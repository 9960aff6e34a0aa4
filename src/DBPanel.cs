/*
 * A Panel that paints only in user code into an optimized double buffer; the toolbox uses it for
 * its header and its item list.
 */
using System.Windows.Forms;

namespace RuneScape_Interface_Maker
{
    public class DBPanel : Panel
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        public DBPanel()
        {

            InitializeComponent();
            // UpdateStyles applies these styles to the control that has already been created.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DBPanel
            // 
            this.Name = "DBPanel";
            this.ResumeLayout(false);

        }
    }
}

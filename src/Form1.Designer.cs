namespace RuneScape_Interface_Maker
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuGenerate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAutoImageSize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuControlGetParent = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCheckerbg = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFixLocation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCheckUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbox = new ToolboxControl();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.canvas = new DBPanel();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGenerate,
            this.mnuDelete,
            this.mnuOptions,
            this.mnuCheckUpdates});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(940, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // mnuGenerate
            // 
            this.mnuGenerate.Name = "mnuGenerate";
            this.mnuGenerate.Text = "Generate Code...";
            this.mnuGenerate.Click += new System.EventHandler(this.mnuGenerate_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Text = "Delete";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // mnuOptions
            // 
            this.mnuOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAutoImageSize,
            this.mnuControlGetParent,
            this.mnuCheckerbg,
            this.mnuFixLocation});
            this.mnuOptions.Name = "mnuOptions";
            this.mnuOptions.Text = "Options";
            // 
            // mnuAutoImageSize
            // 
            this.mnuAutoImageSize.CheckOnClick = true;
            this.mnuAutoImageSize.Name = "mnuAutoImageSize";
            this.mnuAutoImageSize.Text = "Auto Image Size";
            this.mnuAutoImageSize.Click += new System.EventHandler(this.mnuOption_Click);
            // 
            // mnuControlGetParent
            // 
            this.mnuControlGetParent.CheckOnClick = true;
            this.mnuControlGetParent.Name = "mnuControlGetParent";
            this.mnuControlGetParent.Text = "Control Gets Parent";
            this.mnuControlGetParent.Click += new System.EventHandler(this.mnuOption_Click);
            // 
            // mnuCheckerbg
            // 
            this.mnuCheckerbg.CheckOnClick = true;
            this.mnuCheckerbg.Name = "mnuCheckerbg";
            this.mnuCheckerbg.Text = "Checkered Background";
            this.mnuCheckerbg.Click += new System.EventHandler(this.mnuOption_Click);
            // 
            // mnuFixLocation
            // 
            this.mnuFixLocation.CheckOnClick = true;
            this.mnuFixLocation.Name = "mnuFixLocation";
            this.mnuFixLocation.Text = "Fix Location";
            this.mnuFixLocation.Click += new System.EventHandler(this.mnuOption_Click);
            // 
            // mnuCheckUpdates
            // 
            this.mnuCheckUpdates.Name = "mnuCheckUpdates";
            this.mnuCheckUpdates.Text = "Check for Updates...";
            this.mnuCheckUpdates.Click += new System.EventHandler(this.mnuCheckUpdates_Click);
            // 
            // toolbox
            // 
            this.toolbox.Caption = "Toolbox";
            this.toolbox.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolbox.Location = new System.Drawing.Point(0, 24);
            this.toolbox.Name = "toolbox";
            this.toolbox.Size = new System.Drawing.Size(159, 346);
            this.toolbox.TabIndex = 1;
            this.toolbox.ItemDoubleClicked += new System.EventHandler(this.toolbox_ItemDoubleClicked);
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Right;
            this.propertyGrid.Location = new System.Drawing.Point(690, 24);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(250, 346);
            this.propertyGrid.TabIndex = 3;
            this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);
            // 
            // canvas
            // 
            this.canvas.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.canvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.canvas.Location = new System.Drawing.Point(159, 24);
            this.canvas.Name = "canvas";
            this.canvas.Size = new System.Drawing.Size(531, 346);
            this.canvas.TabIndex = 2;
            this.canvas.Paint += new System.Windows.Forms.PaintEventHandler(this.canvas_Paint);
            this.canvas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.canvas_MouseDown);
            this.canvas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.canvas_MouseMove);
            this.canvas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.canvas_MouseUp);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(940, 370);
            this.Controls.Add(this.canvas);
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(this.toolbox);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Interface Designer";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuGenerate;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private System.Windows.Forms.ToolStripMenuItem mnuOptions;
        private System.Windows.Forms.ToolStripMenuItem mnuAutoImageSize;
        private System.Windows.Forms.ToolStripMenuItem mnuControlGetParent;
        private System.Windows.Forms.ToolStripMenuItem mnuCheckerbg;
        private System.Windows.Forms.ToolStripMenuItem mnuFixLocation;
        private System.Windows.Forms.ToolStripMenuItem mnuCheckUpdates;
        private ToolboxControl toolbox;
        private System.Windows.Forms.PropertyGrid propertyGrid;
        private DBPanel canvas;
    }
}

namespace RuneScape_Interface_Maker
{
    partial class frmGenerate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGenerate));
            this.button1 = new System.Windows.Forms.Button();
            this.bNext = new System.Windows.Forms.Button();
            this.bPrevious = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lDescription = new System.Windows.Forms.Label();
            this.lCaption = new System.Windows.Forms.Label();
            this.lStep = new System.Windows.Forms.Label();
            this.pStep1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nIntID = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.txtIntName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pStep2 = new System.Windows.Forms.Panel();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.pStep3 = new System.Windows.Forms.Panel();
            this.txtCall = new System.Windows.Forms.TextBox();
            this.pStep4 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.pStep5 = new System.Windows.Forms.Panel();
            this.txtMethods = new System.Windows.Forms.TextBox();
            this.lineCut2 = new LineCut();
            this.lineCut1 = new LineCut();
            this.panel1.SuspendLayout();
            this.pStep1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nIntID)).BeginInit();
            this.pStep2.SuspendLayout();
            this.pStep3.SuspendLayout();
            this.pStep4.SuspendLayout();
            this.pStep5.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(306, 294);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(83, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // bNext
            // 
            this.bNext.Location = new System.Drawing.Point(217, 294);
            this.bNext.Name = "bNext";
            this.bNext.Size = new System.Drawing.Size(83, 23);
            this.bNext.TabIndex = 2;
            this.bNext.Text = "Next";
            this.bNext.UseVisualStyleBackColor = true;
            this.bNext.Click += new System.EventHandler(this.bNext_Click);
            // 
            // bPrevious
            // 
            this.bPrevious.Enabled = false;
            this.bPrevious.Location = new System.Drawing.Point(134, 294);
            this.bPrevious.Name = "bPrevious";
            this.bPrevious.Size = new System.Drawing.Size(83, 23);
            this.bPrevious.TabIndex = 3;
            this.bPrevious.Text = "Previous";
            this.bPrevious.UseVisualStyleBackColor = true;
            this.bPrevious.Click += new System.EventHandler(this.bPrevious_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lDescription);
            this.panel1.Controls.Add(this.lCaption);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(401, 63);
            this.panel1.TabIndex = 5;
            // 
            // lDescription
            // 
            this.lDescription.AutoSize = true;
            this.lDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDescription.Location = new System.Drawing.Point(27, 31);
            this.lDescription.Name = "lDescription";
            this.lDescription.Size = new System.Drawing.Size(60, 13);
            this.lDescription.TabIndex = 1;
            this.lDescription.Text = "Description";
            // 
            // lCaption
            // 
            this.lCaption.AutoSize = true;
            this.lCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCaption.Location = new System.Drawing.Point(12, 9);
            this.lCaption.Name = "lCaption";
            this.lCaption.Size = new System.Drawing.Size(50, 13);
            this.lCaption.TabIndex = 0;
            this.lCaption.Text = "Caption";
            // 
            // lStep
            // 
            this.lStep.Location = new System.Drawing.Point(12, 77);
            this.lStep.Name = "lStep";
            this.lStep.Size = new System.Drawing.Size(377, 51);
            this.lStep.TabIndex = 6;
            this.lStep.Text = "Steps";
            // 
            // pStep1
            // 
            this.pStep1.Controls.Add(this.label4);
            this.pStep1.Controls.Add(this.label3);
            this.pStep1.Controls.Add(this.nIntID);
            this.pStep1.Controls.Add(this.label2);
            this.pStep1.Controls.Add(this.txtIntName);
            this.pStep1.Controls.Add(this.label1);
            this.pStep1.Location = new System.Drawing.Point(15, 131);
            this.pStep1.Name = "pStep1";
            this.pStep1.Size = new System.Drawing.Size(374, 147);
            this.pStep1.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(98, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(137, 42);
            this.label4.TabIndex = 5;
            this.label4.Text = "This is the number you will use to show your interface in-game.";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(98, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(137, 42);
            this.label3.TabIndex = 4;
            this.label3.Text = "This is the name of the method that will be generated and later called.";
            // 
            // nIntID
            // 
            this.nIntID.Location = new System.Drawing.Point(101, 77);
            this.nIntID.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.nIntID.Name = "nIntID";
            this.nIntID.Size = new System.Drawing.Size(134, 20);
            this.nIntID.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label2.Location = new System.Drawing.Point(12, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Interface ID:";
            // 
            // txtIntName
            // 
            this.txtIntName.Location = new System.Drawing.Point(101, 9);
            this.txtIntName.Name = "txtIntName";
            this.txtIntName.Size = new System.Drawing.Size(134, 20);
            this.txtIntName.TabIndex = 1;
            this.txtIntName.TextChanged += new System.EventHandler(this.txtIntName_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Interface Name:";
            // 
            // pStep2
            // 
            this.pStep2.Controls.Add(this.txtCode);
            this.pStep2.Location = new System.Drawing.Point(15, 131);
            this.pStep2.Name = "pStep2";
            this.pStep2.Size = new System.Drawing.Size(374, 147);
            this.pStep2.TabIndex = 8;
            this.pStep2.Visible = false;
            // 
            // txtCode
            // 
            this.txtCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCode.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCode.Location = new System.Drawing.Point(0, 0);
            this.txtCode.Multiline = true;
            this.txtCode.Name = "txtCode";
            this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtCode.Size = new System.Drawing.Size(374, 147);
            this.txtCode.TabIndex = 0;
            this.txtCode.WordWrap = false;
            // 
            // pStep3
            // 
            this.pStep3.Controls.Add(this.txtCall);
            this.pStep3.Location = new System.Drawing.Point(15, 131);
            this.pStep3.Name = "pStep3";
            this.pStep3.Size = new System.Drawing.Size(374, 147);
            this.pStep3.TabIndex = 9;
            // 
            // txtCall
            // 
            this.txtCall.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCall.Location = new System.Drawing.Point(3, 0);
            this.txtCall.Name = "txtCall";
            this.txtCall.Size = new System.Drawing.Size(368, 22);
            this.txtCall.TabIndex = 0;
            // 
            // pStep4
            // 
            this.pStep4.Controls.Add(this.button2);
            this.pStep4.Controls.Add(this.txtFolder);
            this.pStep4.Location = new System.Drawing.Point(15, 131);
            this.pStep4.Name = "pStep4";
            this.pStep4.Size = new System.Drawing.Size(374, 147);
            this.pStep4.TabIndex = 10;
            this.pStep4.Visible = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(291, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "...";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // txtFolder
            // 
            this.txtFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtFolder.Location = new System.Drawing.Point(3, 1);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.ReadOnly = true;
            this.txtFolder.Size = new System.Drawing.Size(282, 20);
            this.txtFolder.TabIndex = 0;
            this.txtFolder.TextChanged += new System.EventHandler(this.txtFolder_TextChanged);
            // 
            // pStep5
            // 
            this.pStep5.Controls.Add(this.txtMethods);
            this.pStep5.Location = new System.Drawing.Point(15, 131);
            this.pStep5.Name = "pStep5";
            this.pStep5.Size = new System.Drawing.Size(374, 147);
            this.pStep5.TabIndex = 11;
            // 
            // txtMethods
            // 
            this.txtMethods.BackColor = System.Drawing.SystemColors.Window;
            this.txtMethods.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMethods.Location = new System.Drawing.Point(0, 0);
            this.txtMethods.Multiline = true;
            this.txtMethods.Name = "txtMethods";
            this.txtMethods.ReadOnly = true;
            this.txtMethods.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMethods.Size = new System.Drawing.Size(374, 147);
            this.txtMethods.TabIndex = 0;
            this.txtMethods.Text = resources.GetString("txtMethods.Text");
            this.txtMethods.WordWrap = false;
            // 
            // lineCut2
            // 
            this.lineCut2.LineStyle = LineCut.LineStyles.Horizontal;
            this.lineCut2.Location = new System.Drawing.Point(0, 64);
            this.lineCut2.Name = "lineCut2";
            this.lineCut2.Size = new System.Drawing.Size(401, 10);
            this.lineCut2.TabIndex = 4;
            // 
            // lineCut1
            // 
            this.lineCut1.LineStyle = LineCut.LineStyles.Horizontal;
            this.lineCut1.Location = new System.Drawing.Point(0, 284);
            this.lineCut1.Name = "lineCut1";
            this.lineCut1.Size = new System.Drawing.Size(401, 10);
            this.lineCut1.TabIndex = 0;
            // 
            // frmGenerate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 326);
            this.Controls.Add(this.pStep5);
            this.Controls.Add(this.pStep2);
            this.Controls.Add(this.pStep1);
            this.Controls.Add(this.lStep);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lineCut2);
            this.Controls.Add(this.bPrevious);
            this.Controls.Add(this.bNext);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lineCut1);
            this.Controls.Add(this.pStep4);
            this.Controls.Add(this.pStep3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGenerate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Code Generation Wizard";
            this.Load += new System.EventHandler(this.frmGenerate_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pStep1.ResumeLayout(false);
            this.pStep1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nIntID)).EndInit();
            this.pStep2.ResumeLayout(false);
            this.pStep2.PerformLayout();
            this.pStep3.ResumeLayout(false);
            this.pStep3.PerformLayout();
            this.pStep4.ResumeLayout(false);
            this.pStep4.PerformLayout();
            this.pStep5.ResumeLayout(false);
            this.pStep5.PerformLayout();
            this.ResumeLayout(false);

        }

        private LineCut lineCut1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button bNext;
        private System.Windows.Forms.Button bPrevious;
        private LineCut lineCut2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lDescription;
        private System.Windows.Forms.Label lCaption;
        private System.Windows.Forms.Label lStep;
        private System.Windows.Forms.Panel pStep1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nIntID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtIntName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pStep2;
        public System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Panel pStep3;
        private System.Windows.Forms.TextBox txtCall;
        private System.Windows.Forms.Panel pStep4;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Panel pStep5;
        private System.Windows.Forms.TextBox txtMethods;
    }
}

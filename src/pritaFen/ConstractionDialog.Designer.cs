namespace pritaFen
{
    partial class ConstractionDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConstractionDialog));
            this.btnPositive = new System.Windows.Forms.Button();
            this.panelSelect = new System.Windows.Forms.Panel();
            this.btnNegative = new System.Windows.Forms.Button();
            this.panelSingle1 = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.labelMessage1 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.panelSelect.SuspendLayout();
            this.panelSingle1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPositive
            // 
            resources.ApplyResources(this.btnPositive, "btnPositive");
            this.btnPositive.Name = "btnPositive";
            this.btnPositive.UseVisualStyleBackColor = true;
            this.btnPositive.Click += new System.EventHandler(this.btn_Click);
            // 
            // panelSelect
            // 
            resources.ApplyResources(this.panelSelect, "panelSelect");
            this.panelSelect.Controls.Add(this.btnNegative);
            this.panelSelect.Controls.Add(this.btnPositive);
            this.panelSelect.Name = "panelSelect";
            // 
            // btnNegative
            // 
            resources.ApplyResources(this.btnNegative, "btnNegative");
            this.btnNegative.Name = "btnNegative";
            this.btnNegative.UseVisualStyleBackColor = true;
            this.btnNegative.Click += new System.EventHandler(this.btn_Click);
            // 
            // panelSingle1
            // 
            resources.ApplyResources(this.panelSingle1, "panelSingle1");
            this.panelSingle1.Controls.Add(this.btnOk);
            this.panelSingle1.Name = "panelSingle1";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btn_Click);
            // 
            // labelMessage1
            // 
            resources.ApplyResources(this.labelMessage1, "labelMessage1");
            this.labelMessage1.Name = "labelMessage1";
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // ConstractionDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelSingle1);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.labelMessage1);
            this.Controls.Add(this.panelSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConstractionDialog";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.panelSelect.ResumeLayout(false);
            this.panelSingle1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnPositive;
        private System.Windows.Forms.Panel panelSelect;
        private System.Windows.Forms.Button btnNegative;
        private System.Windows.Forms.Panel panelSingle1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label labelMessage1;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}

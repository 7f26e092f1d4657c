namespace pritaFen
{
    partial class WebPhonebookMessages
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebPhonebookMessages));
            this.linkLabelWebPhonebook = new System.Windows.Forms.LinkLabel();
            this.lbWebPhonebook = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // linkLabelWebPhonebook
            this.linkLabelWebPhonebook.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.linkLabelWebPhonebook, "linkLabelWebPhonebook");
            this.linkLabelWebPhonebook.Name = "linkLabelWebPhonebook";
            this.linkLabelWebPhonebook.TabStop = true;
            this.linkLabelWebPhonebook.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // lbWebPhonebook
            this.lbWebPhonebook.BackColor = System.Drawing.Color.Transparent;
            this.lbWebPhonebook.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbWebPhonebook, "lbWebPhonebook");
            this.lbWebPhonebook.Name = "lbWebPhonebook";
            // WebPhonebookMessages
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            this.Controls.Add(this.lbWebPhonebook);
            this.Controls.Add(this.linkLabelWebPhonebook);
            this.DoubleBuffered = true;
            this.Name = "WebPhonebookMessages";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.LinkLabel linkLabelWebPhonebook;
        private System.Windows.Forms.Label lbWebPhonebook;
    }
}

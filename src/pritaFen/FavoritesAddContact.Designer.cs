namespace pritaFen
{
    partial class FavoritesAddContact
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
            this.SuspendLayout();
            // FavoritesAddContact
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DoubleBuffered = true;
            this.Name = "FavoritesAddContact";
            this.Size = new System.Drawing.Size(320, 490);
            this.VisibleChanged += new System.EventHandler(this.FavoritesAddContact_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}

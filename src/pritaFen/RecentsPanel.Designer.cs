namespace pritaFen
{
	partial class RecentsPanel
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
			this.panelList = new System.Windows.Forms.FlowLayoutPanel();
			this.SuspendLayout();
			// 
			// panelList
			// 
			this.panelList.AutoSize = true;
			this.panelList.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
			this.panelList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelList.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.panelList.Location = new System.Drawing.Point(0, 0);
			this.panelList.Name = "panelList";
			this.panelList.Size = new System.Drawing.Size(320, 430);
			this.panelList.TabIndex = 0;
			// 
			// RecentsPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.Controls.Add(this.panelList);
			this.Name = "RecentsPanel";
			this.Size = new System.Drawing.Size(320, 430);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelList_Layout);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.FlowLayoutPanel panelList;
	}
}

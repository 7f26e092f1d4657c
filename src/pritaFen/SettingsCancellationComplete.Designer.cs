using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using pritaFen.Properties;

namespace pritaFen
{
	public class SettingsCancellationComplete : UserControl
	{
		private IContainer components;

		private Panel panel1;

		private Panel panel2;

		private Label label1;

		private Label label2;

		private Button btnClose;

		public SettingsCancellationComplete()
		{
			InitializeComponent();
		}

		private void BtnClose_Click(object sender, EventArgs e)
		{
			Hide();
		}

		private void BtnClose_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				((Button)sender).BackgroundImage = Resources.settings_btn_menu_2_on;
			}
		}

		private void BtnClose_MouseUp(object sender, MouseEventArgs e)
		{
			((Button)sender).BackgroundImage = Resources.settings_btn_menu_2;
		}

		private void BtnClose_Paint(object sender, PaintEventArgs e)
		{
			Button button = (Button)sender;
			e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);
			StringFormat stringFormat = new StringFormat();
			stringFormat.Alignment = StringAlignment.Center;
			stringFormat.LineAlignment = StringAlignment.Center;
			Brush brush = new SolidBrush(button.ForeColor);
			Font font = new Font("MS UI Gothic", 14f, GraphicsUnit.Pixel);
			e.Graphics.DrawString(button.Text, font, brush, button.ClientRectangle, stringFormat);
			brush.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsCancellationComplete));
			panel1 = new System.Windows.Forms.Panel();
			btnClose = new System.Windows.Forms.Button();
			label2 = new System.Windows.Forms.Label();
			panel2 = new System.Windows.Forms.Panel();
			label1 = new System.Windows.Forms.Label();
			panel1.SuspendLayout();
			panel2.SuspendLayout();
			SuspendLayout();
			resources.ApplyResources(panel1, "panel1");
			panel1.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
			panel1.Controls.Add(btnClose);
			panel1.Controls.Add(label2);
			panel1.Name = "panel1";
			resources.ApplyResources(btnClose, "btnClose");
			btnClose.BackColor = System.Drawing.Color.Transparent;
			btnClose.BackgroundImage = global::pritaFen.Properties.Resources.settings_btn_menu_2;
			btnClose.FlatAppearance.BorderSize = 0;
			btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			btnClose.ForeColor = System.Drawing.Color.White;
			btnClose.Name = "btnClose";
			btnClose.TabStop = false;
			btnClose.UseVisualStyleBackColor = false;
			btnClose.Click += new System.EventHandler(BtnClose_Click);
			btnClose.Paint += new System.Windows.Forms.PaintEventHandler(BtnClose_Paint);
			btnClose.MouseDown += new System.Windows.Forms.MouseEventHandler(BtnClose_MouseDown);
			btnClose.MouseUp += new System.Windows.Forms.MouseEventHandler(BtnClose_MouseUp);
			resources.ApplyResources(label2, "label2");
			label2.BackColor = System.Drawing.Color.Transparent;
			label2.Name = "label2";
			resources.ApplyResources(panel2, "panel2");
			panel2.BackgroundImage = global::pritaFen.Properties.Resources.header_background;
			panel2.Controls.Add(label1);
			panel2.Name = "panel2";
			resources.ApplyResources(label1, "label1");
			label1.BackColor = System.Drawing.Color.Transparent;
			label1.ForeColor = System.Drawing.Color.White;
			label1.Name = "label1";
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			Controls.Add(panel2);
			Controls.Add(panel1);
			Name = "SettingsCancellationComplete";
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			ResumeLayout(false);
		}
	}
}

/*
 * Shows the phone's own number on a settings page and stores it in configuration. Each time
 * visibility changes, MainForm.strMyNumber is passed through DataCommon.PhoneTransformNumber into
 * a 64-character buffer, and the first prefixLength characters are dropped. For example, a
 * 12-character transformed result shows its last 7 characters. That shortened text is displayed
 * and saved under SettingKeys.TEL_NUMBER. The settings button requires the parent to be a Settings
 * control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LogArchive;
using System.Text;
using pritaFen.Properties;

namespace pritaFen
{
	public class SettingsMyNumber : UserControl
	{
		public SettingsMyNumber()
		{
			this.InitializeComponent();
		}

		private void ClickButton(object sender, EventArgs e)
		{
			if (((Button)sender).Name == "btnSettings")
			{
				((Settings)this.Parent).showSettings();
			}
		}

		private void ClickButtonDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			((Button)sender).BackgroundImage = Resources.header_btn_common_on;
		}

		private void ClickButtonUp(object sender, MouseEventArgs e)
		{
			((Button)sender).BackgroundImage = Resources.header_btn_common;
		}

		private void PaintButton(object sender, PaintEventArgs e)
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

		/// <summary>
		/// An empty number, a failed transform, or a result shorter than the prefix leaves the
		/// label unchanged and saves nothing.
		/// </summary>
		private void OnVisibleChangedEvent(object sender, EventArgs e)
		{
			if (MainForm.strMyNumber.Length == 0)
			{
				return;
			}
			StringBuilder stringBuilder = new StringBuilder(64);
			DataCommon.DC_RESULT dc_RESULT = DataCommon.getInstance().PhoneTransformNumber(MainForm.strMyNumber, stringBuilder, stringBuilder.Capacity);
			if (dc_RESULT != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				return;
			}
			if (stringBuilder.Length < this.prefixLength)
			{
				return;
			}
			string text = stringBuilder.ToString().Substring(this.prefixLength, stringBuilder.Length - this.prefixLength);
			this.lblMyNumber.Text = text;
			// The label is updated before the save, so a failed save is only logged.
			dc_RESULT = DataCommon.getInstance().ConfigSetValue(SettingKeys.TEL_NUMBER, text);
			if (dc_RESULT != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("Invalid Config Value for TEL_NUMVER");
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SettingsMyNumber));
			this.btnSettings = new Button();
			this.panel1 = new Panel();
			this.lblMyNumber = new Label();
			this.label3 = new Label();
			this.panel2 = new Panel();
			this.label1 = new Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			base.SuspendLayout();
			this.btnSettings.BackColor = Color.Transparent;
			this.btnSettings.BackgroundImage = Resources.header_btn_common;
			componentResourceManager.ApplyResources(this.btnSettings, "btnSettings");
			this.btnSettings.FlatAppearance.BorderSize = 0;
			this.btnSettings.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnSettings.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnSettings.ForeColor = Color.White;
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.TabStop = false;
			this.btnSettings.UseVisualStyleBackColor = false;
			this.btnSettings.Click += new EventHandler(this.ClickButton);
			this.btnSettings.Paint += new PaintEventHandler(this.PaintButton);
			this.btnSettings.MouseDown += new MouseEventHandler(this.ClickButtonDown);
			this.btnSettings.MouseUp += new MouseEventHandler(this.ClickButtonUp);
			this.panel1.BackgroundImage = Resources.app_bacground_blue;
			componentResourceManager.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.lblMyNumber);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Name = "panel1";
			this.lblMyNumber.BackColor = SystemColors.HighlightText;
			componentResourceManager.ApplyResources(this.lblMyNumber, "lblMyNumber");
			this.lblMyNumber.Name = "lblMyNumber";
			this.label3.BackColor = SystemColors.HighlightText;
			componentResourceManager.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			this.panel2.BackgroundImage = Resources.header_background;
			this.panel2.Controls.Add(this.btnSettings);
			this.panel2.Controls.Add(this.label1);
			componentResourceManager.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			componentResourceManager.ApplyResources(this.label1, "label1");
			this.label1.BackColor = Color.Transparent;
			this.label1.ForeColor = Color.White;
			this.label1.Name = "label1";
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.None;
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.panel2);
			base.Name = "SettingsMyNumber";
			base.VisibleChanged += new EventHandler(this.OnVisibleChangedEvent);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			base.ResumeLayout(false);
		}

		private IContainer components;

		private Button btnSettings;

		private Panel panel1;

		private Panel panel2;

		private Label label1;

		private Label lblMyNumber;

		private Label label3;

		/// <summary>
		/// The number of leading characters removed from the transformed number before display.
		/// </summary>
		private readonly int prefixLength = 5;
	}
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using pritaFen.Properties;

namespace pritaFen
{
	public class SettingsCancelContractConfirm : UserControl
	{
		public delegate void OnCancelServiceCompletedDelegate();

		public delegate void OnMoveToReloginDelegate();

		public delegate void OnMoveToSettingsDelegate();

		private SettingsCancellationServices cancellationServices;

		private OnCancelServiceCompletedDelegate onCancelServiceCompleted;

		private OnMoveToSettingsDelegate onMoveToSettings;

		private OnMoveToReloginDelegate onMoveToRelogin;

		private IContainer components;

		private Panel panel11;

		private Button btnBack;

		private Label label1;

		private Panel panel1;

		private Button btnNext;

		private CheckBox cbAgree;

		private TextBox tbConditionDescription;

		public SettingsCancelContractConfirm(OnCancelServiceCompletedDelegate onCancelServiceCompletedDelegate, OnMoveToReloginDelegate onMoveToReloginDelegate, OnMoveToSettingsDelegate onMoveToSettingsDelegate)
		{
			InitializeComponent();
			onCancelServiceCompleted = onCancelServiceCompletedDelegate;
			onMoveToRelogin = onMoveToReloginDelegate;
			onMoveToSettings = onMoveToSettingsDelegate;
			btnNext.Hide();
			cancellationServices = new SettingsCancellationServices(HandleCancelServiceCompleted, HandleMoveToRelogin, HandleMoveToSettings);
			Controls.Add(cancellationServices);
			cancellationServices.BringToFront();
			cancellationServices.Hide();
		}

		private void HandleMoveToRelogin()
		{
			Hide();
			if (onMoveToRelogin != null)
			{
				onMoveToRelogin();
			}
		}

		private void HandleMoveToSettings()
		{
			Hide();
			if (onMoveToSettings != null)
			{
				onMoveToSettings();
			}
		}

		private void HandleCancelServiceCompleted()
		{
			Hide();
			if (onCancelServiceCompleted != null)
			{
				onCancelServiceCompleted();
			}
		}

		private void Button_Click(object sender, EventArgs e)
		{
			string text = ((Button)sender).Name;
			if (text == "btnBack")
			{
				((SettingsManagement)Parent).showManagement();
			}
			else if (text == "btnNext")
			{
				cancellationServices.Show();
			}
		}

		private void CbAgree_CheckedChanged(object sender, EventArgs e)
		{
			if (((CheckBox)sender).Checked)
			{
				btnNext.Show();
			}
			else
			{
				btnNext.Hide();
			}
		}

		private void Button_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Button button = (Button)sender;
				string text = button.Name;
				if (text == "btnNext")
				{
					button.BackgroundImage = Resources.settings_btn_menu_2_on;
				}
				else
				{
					button.BackgroundImage = Resources.header_btn_common_on;
				}
			}
		}

		private void Button_MouseUp(object sender, MouseEventArgs e)
		{
			Button button = (Button)sender;
			string text = button.Name;
			if (text == "btnNext")
			{
				button.BackgroundImage = Resources.settings_btn_menu_2;
			}
			else
			{
				button.BackgroundImage = Resources.header_btn_common;
			}
		}

		private void Button_Paint(object sender, PaintEventArgs e)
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

		private void SettingsCancelContractConfirm_VisibleChanged(object sender, EventArgs e)
		{
			cbAgree.Checked = false;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsCancelContractConfirm));
			panel11 = new System.Windows.Forms.Panel();
			btnBack = new System.Windows.Forms.Button();
			label1 = new System.Windows.Forms.Label();
			panel1 = new System.Windows.Forms.Panel();
			tbConditionDescription = new System.Windows.Forms.TextBox();
			btnNext = new System.Windows.Forms.Button();
			cbAgree = new System.Windows.Forms.CheckBox();
			panel11.SuspendLayout();
			panel1.SuspendLayout();
			SuspendLayout();
			resources.ApplyResources(panel11, "panel11");
			panel11.BackgroundImage = global::pritaFen.Properties.Resources.header_background;
			panel11.Controls.Add(btnBack);
			panel11.Controls.Add(label1);
			panel11.Name = "panel11";
			resources.ApplyResources(btnBack, "btnBack");
			btnBack.BackColor = System.Drawing.Color.Transparent;
			btnBack.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
			btnBack.FlatAppearance.BorderSize = 0;
			btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			btnBack.ForeColor = System.Drawing.Color.White;
			btnBack.Name = "btnBack";
			btnBack.TabStop = false;
			btnBack.UseVisualStyleBackColor = false;
			btnBack.Click += new System.EventHandler(Button_Click);
			btnBack.Paint += new System.Windows.Forms.PaintEventHandler(Button_Paint);
			btnBack.MouseDown += new System.Windows.Forms.MouseEventHandler(Button_MouseDown);
			btnBack.MouseUp += new System.Windows.Forms.MouseEventHandler(Button_MouseUp);
			resources.ApplyResources(label1, "label1");
			label1.BackColor = System.Drawing.Color.Transparent;
			label1.ForeColor = System.Drawing.Color.White;
			label1.Name = "label1";
			resources.ApplyResources(panel1, "panel1");
			panel1.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
			panel1.Controls.Add(tbConditionDescription);
			panel1.Controls.Add(btnNext);
			panel1.Controls.Add(cbAgree);
			panel1.Name = "panel1";
			resources.ApplyResources(tbConditionDescription, "tbConditionDescription");
			tbConditionDescription.BackColor = System.Drawing.Color.FromArgb(182, 210, 245);
			tbConditionDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
			tbConditionDescription.Name = "tbConditionDescription";
			tbConditionDescription.ReadOnly = true;
			resources.ApplyResources(btnNext, "btnNext");
			btnNext.BackColor = System.Drawing.Color.Transparent;
			btnNext.BackgroundImage = global::pritaFen.Properties.Resources.settings_btn_menu_2;
			btnNext.FlatAppearance.BorderSize = 0;
			btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			btnNext.ForeColor = System.Drawing.Color.White;
			btnNext.Name = "btnNext";
			btnNext.TabStop = false;
			btnNext.UseVisualStyleBackColor = false;
			btnNext.Click += new System.EventHandler(Button_Click);
			btnNext.Paint += new System.Windows.Forms.PaintEventHandler(Button_Paint);
			btnNext.MouseDown += new System.Windows.Forms.MouseEventHandler(Button_MouseDown);
			btnNext.MouseUp += new System.Windows.Forms.MouseEventHandler(Button_MouseUp);
			resources.ApplyResources(cbAgree, "cbAgree");
			cbAgree.BackColor = System.Drawing.Color.Transparent;
			cbAgree.Name = "cbAgree";
			cbAgree.UseVisualStyleBackColor = false;
			cbAgree.CheckedChanged += new System.EventHandler(CbAgree_CheckedChanged);
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			Controls.Add(panel11);
			Controls.Add(panel1);
			Name = "SettingsCancelContractConfirm";
			VisibleChanged += new System.EventHandler(SettingsCancelContractConfirm_VisibleChanged);
			panel11.ResumeLayout(false);
			panel11.PerformLayout();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			ResumeLayout(false);
		}
	}
}

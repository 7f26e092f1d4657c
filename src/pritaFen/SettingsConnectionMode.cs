/*
 * Lets the user choose Internet or VPN connection and enter the VPN server address, both stored in
 * config. Each time the screen becomes visible it reloads the stored values. Done saves both
 * values and calls ccVpnStart; either button then returns to the parent Settings screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LogArchive;
using pritaFen.Properties;

namespace pritaFen
{
	/// <summary>
	/// 接続モード設定（インターネット経由 / VPN経由のPBXサーバ）。保存後に登録をやり直す。
	/// </summary>
	public class SettingsConnectionMode : UserControl
	{
		/// <summary>SERVER_MODE の値：インターネット経由</summary>
		public const string SERVER_MODE_INTERNET = "0";
		/// <summary>SERVER_MODE の値：VPN経由（PBX_VPN_SERVER_ADDRESS へ登録）</summary>
		public const string SERVER_MODE_VPN = "1";

		public SettingsConnectionMode()
		{
			this.InitializeComponent();
		}

		private void ClickButton(object sender, EventArgs e)
		{
			// Only Done saves. The Settings button drops any edits, since the next show reloads
			// from config.
			if (((Button)sender).Name == "btnDone")
			{
				// The address is saved even when Internet is chosen.
				DataCommon.getInstance().ConfigSetValue(SettingKeys.SERVER_MODE, this.rbVpn.Checked ? SERVER_MODE_VPN : SERVER_MODE_INTERNET);
				DataCommon.getInstance().ConfigSetValue(SettingKeys.PBX_VPN_SERVER_ADDRESS, this.tbVpnServer.Text);
				fa.Program.GetMainForm().ccVpnStart();
			}
			((Settings)this.Parent).showSettings();
		}

		/// <summary>
		/// 表示の度に保存値を読み直す
		/// </summary>
		private void OnVisibleChangedEvent(object sender, EventArgs e)
		{
			if (!this.Visible)
			{
				return;
			}
			// Each capacity is passed to ConfigGetValue as the buffer size.
			StringBuilder mode = new StringBuilder(8);
			StringBuilder server = new StringBuilder(256);
			DataCommon.getInstance().ConfigGetValue(SettingKeys.SERVER_MODE, mode, mode.Capacity);
			DataCommon.getInstance().ConfigGetValue(SettingKeys.PBX_VPN_SERVER_ADDRESS, server, server.Capacity);
			// Any stored mode other than "1", including empty, selects Internet.
			this.rbVpn.Checked = mode.ToString() == SERVER_MODE_VPN;
			// Set explicitly, because unchecking rbVpn does not check the other button.
			this.rbInternet.Checked = !this.rbVpn.Checked;
			this.tbVpnServer.Text = server.ToString();
		}

		private void InitializeComponent()
		{
			this.panel2 = new Panel();
			this.btnSettings = new Button();
			this.btnDone = new Button();
			this.label1 = new Label();
			this.panel1 = new Panel();
			this.rbInternet = new RadioButton();
			this.rbVpn = new RadioButton();
			this.label2 = new Label();
			this.tbVpnServer = new TextBox();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.panel2.BackgroundImage = Resources.header_background;
			this.panel2.Controls.Add(this.btnSettings);
			this.panel2.Controls.Add(this.btnDone);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Location = new Point(0, 0);
			this.panel2.Size = new Size(320, 44);
			this.panel2.Name = "panel2";
			foreach (Button button in new Button[] { this.btnSettings, this.btnDone })
			{
				button.BackColor = Color.Transparent;
				button.BackgroundImage = Resources.header_btn_common;
				button.BackgroundImageLayout = ImageLayout.Stretch;
				button.FlatStyle = FlatStyle.Flat;
				button.FlatAppearance.BorderSize = 0;
				button.ForeColor = Color.White;
				button.Size = new Size(70, 32);
				button.TabStop = false;
				button.Click += new EventHandler(this.ClickButton);
			}
			this.btnSettings.Location = new Point(6, 6);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Text = "Settings";
			this.btnDone.Location = new Point(244, 6);
			this.btnDone.Name = "btnDone";
			this.btnDone.Text = "Done";
			this.label1.BackColor = Color.Transparent;
			this.label1.ForeColor = Color.White;
			this.label1.Location = new Point(80, 6);
			this.label1.Size = new Size(160, 32);
			this.label1.TextAlign = ContentAlignment.MiddleCenter;
			this.label1.Name = "label1";
			this.label1.Text = "Connection mode";
			this.panel1.BackgroundImage = Resources.app_bacground_blue;
			this.panel1.Controls.Add(this.rbInternet);
			this.panel1.Controls.Add(this.rbVpn);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.tbVpnServer);
			this.panel1.Location = new Point(0, 44);
			this.panel1.Size = new Size(320, 446);
			this.panel1.Name = "panel1";
			this.rbInternet.BackColor = SystemColors.HighlightText;
			this.rbInternet.Location = new Point(10, 10);
			this.rbInternet.Size = new Size(300, 30);
			this.rbInternet.Name = "rbInternet";
			this.rbInternet.Text = "Internet";
			this.rbVpn.BackColor = SystemColors.HighlightText;
			this.rbVpn.Location = new Point(10, 45);
			this.rbVpn.Size = new Size(300, 30);
			this.rbVpn.Name = "rbVpn";
			this.rbVpn.Text = "VPN";
			this.label2.BackColor = SystemColors.HighlightText;
			this.label2.Location = new Point(10, 85);
			this.label2.Size = new Size(300, 24);
			this.label2.Name = "label2";
			this.label2.Text = "VPN server address";
			this.tbVpnServer.Location = new Point(10, 112);
			this.tbVpnServer.Size = new Size(300, 24);
			this.tbVpnServer.Name = "tbVpnServer";
			base.AutoScaleMode = AutoScaleMode.None;
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.panel2);
			base.Size = new Size(320, 490);
			base.Name = "SettingsConnectionMode";
			base.VisibleChanged += new EventHandler(this.OnVisibleChangedEvent);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			base.ResumeLayout(false);
		}

		private Panel panel2;
		private Button btnSettings;
		private Button btnDone;
		private Label label1;
		private Panel panel1;
		private RadioButton rbInternet;
		private RadioButton rbVpn;
		private Label label2;
		private TextBox tbVpnServer;
	}
}

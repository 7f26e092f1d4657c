/*
 * A fixed 320×490 screen with a header (back button and title) over a WebBrowser. Each call to
 * ShowOptions has the Default OnsiteKasukonController load the option settings page into that
 * browser.
 */
namespace pritaFen
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using LogArchive;
    using pritaFen.Properties;

    /// <summary>
    /// オプション設定画面。かすこんのオプション設定ページを wbKasukon に表示する。
    /// </summary>
    public class SettingsOption : UserControl
    {
        public SettingsOption()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// オプション設定ページを読み込む（表示の度）
        /// </summary>
        public void ShowOptions()
        {
            OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).SettingOption(this.wbKasukon);
        }

        /// <summary>
        /// The back button assumes the parent is a SettingsManagement. The cast throws
        /// InvalidCastException under any other parent.
        /// </summary>
        private void ClickButton(object sender, EventArgs e)
        {
            ((SettingsManagement)this.Parent).showManagement();
        }

        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.btnSettings = new Button();
            this.label1 = new Label();
            this.wbKasukon = new WebBrowser();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            this.panel2.BackgroundImage = Resources.header_background;
            this.panel2.Controls.Add(this.btnSettings);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(320, 44);
            this.btnSettings.BackColor = Color.Transparent;
            this.btnSettings.BackgroundImage = Resources.header_btn_common;
            this.btnSettings.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatStyle = FlatStyle.Flat;
            this.btnSettings.ForeColor = Color.White;
            this.btnSettings.Location = new Point(5, 7);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new Size(60, 30);
            this.btnSettings.TabStop = false;
            this.btnSettings.Text = Localizer.getString("ONSITE_BACK");
            this.btnSettings.Click += new EventHandler(this.ClickButton);
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(70, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(180, 30);
            this.label1.Text = Localizer.getString("ONSITE_OPTION_TITLE");
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.wbKasukon.Location = new Point(0, 44);
            this.wbKasukon.Name = "wbKasukon";
            this.wbKasukon.Size = new Size(320, 446);
            base.AutoScaleMode = AutoScaleMode.None;
            base.Controls.Add(this.wbKasukon);
            base.Controls.Add(this.panel2);
            base.Name = "SettingsOption";
            base.Size = new Size(320, 490);
            this.panel2.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private Panel panel2;
        private Button btnSettings;
        private Label label1;
        private WebBrowser wbKasukon;
    }
}

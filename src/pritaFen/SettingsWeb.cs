/*
 * A page that hosts an embedded WebBrowser with back, forward and reload buttons, plus a header
 * button. The page's behaviour depends on its parent's Name. Under "Settings", the header button
 * reopens the Settings menu and the title is blank. Under "SettingsInternationalPhone", the header
 * button hides the page and the title is localized. ParentChanged sets the header texts when the
 * page is attached, and setUri loads a page into the browser.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using pritaFen.Properties;
using LogArchive;

namespace pritaFen
{
    public class SettingsWeb : UserControl
    {
        private IContainer components = null;
        private Button btnSettings;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Button btnReload;
        private Button btnForward;
        private Button btnBack;
        private WebBrowser browser;
        private Label lbTitle;

        public SettingsWeb()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The parent is identified by Name, not by type. The cast to Settings happens only after
        /// the name matches. Under any other parent name, btnSettings does nothing.
        /// </summary>
        void btn_Click(object sender, EventArgs e)
        {
            string name = ((Button)sender).Name;
            switch (name)
            {


                case "btnSettings":
                    if (this.Parent.Name == "Settings")
                    {
                        Settings settingmenu = (Settings)this.Parent;
                        (settingmenu).showSettings();
                    }
                    else if (this.Parent.Name == "SettingsInternationalPhone")
                    {
                        // Hiding keeps the page and its browser history, so the parent can show it
                        // again later.
                        this.Hide();
                    }

                    break;

                case "btnBack":                   
                    // GoBack, GoForward and Refresh act on the browser's own history and current
                    // page.
                    browser.GoBack();
                    break;
                case "btnForward":
                    browser.GoForward();
                    break;
                case "btnReload":
                    browser.Refresh();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Hands the string straight to WebBrowser.Navigate. The back and forward buttons then walk
        /// through the history built by these navigations.
        /// </summary>
        public void setUri(string uri)
        {
            browser.Navigate(uri);
        }

        /// <summary>
        /// Runs whenever the page is attached to a parent. Both the header button text and the
        /// title come from Localizer keys, and only the "SettingsInternationalPhone" parent gets a
        /// title.
        /// </summary>
        private void SettingsWeb_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent.Name == "Settings")
            {
                btnSettings.Text = Localizer.getString("STR_S11_1_1");
                lbTitle.Text = "";
            }
            else if (this.Parent.Name == "SettingsInternationalPhone")
            {
                btnSettings.Text = Localizer.getString("STR_S7_8_11");
                lbTitle.Text = Localizer.getString("STR_S7_8_21");
            }
        }


        void btn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            Button btn = ((Button)sender);
            string name = btn.Name;
            switch (name)
            {

                case "btnSettings":
                    btn.BackgroundImage = pritaFen.Properties.Resources.header_btn_common_on;
                    break;

                case "btnReload":
                    btn.BackgroundImage = pritaFen.Properties.Resources.settings_btn_reload;
                    break;
                case "btnBack":
                    btn.BackgroundImage = pritaFen.Properties.Resources.back_button;
                    break;
                case "btnForward":
                    btn.BackgroundImage = pritaFen.Properties.Resources.forward_button;
                    break;


                default:
                    break;
            }


        }

        void btn_MouseUp(object sender, MouseEventArgs e)
        {
            Button btn = ((Button)sender);
            string name = btn.Name;
            switch (name)
            {
                case "btnSettings":
                    btn.BackgroundImage = pritaFen.Properties.Resources.header_btn_common;
                    break;
                case "btnReload":
                    btn.BackgroundImage = pritaFen.Properties.Resources.settings_btn_reload;
                    break;
                case "btnBack":
                    btn.BackgroundImage = pritaFen.Properties.Resources.back_button;
                    break;
                case "btnForward":
                    btn.BackgroundImage = pritaFen.Properties.Resources.forward_button;
                    break;

                default:
                    break;
            }


        }



        void litBtn_Paint(object sender, PaintEventArgs e)
        {
            Button btn = ((Button)sender);
            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);


            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            Brush fontBrush = new SolidBrush(btn.ForeColor);
            Font drawFont = new Font("MS UI Gothic", 14, GraphicsUnit.Pixel);

            e.Graphics.DrawString(btn.Text, drawFont, fontBrush, btn.ClientRectangle, sf);
            fontBrush.Dispose();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four buttons share btn_Click, which dispatches on the Name strings set here.
        /// ParentChanged is subscribed last, so the header texts are set only when a parent is
        /// assigned after construction.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsWeb));
            this.btnSettings = new Button();
            this.panel1 = new Panel();
            this.browser = new WebBrowser();
            this.panel2 = new Panel();
            this.lbTitle = new Label();
            this.panel3 = new Panel();
            this.btnReload = new Button();
            this.btnForward = new Button();
            this.btnBack = new Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.BackColor = Color.Transparent;
            this.btnSettings.BackgroundImage = pritaFen.Properties.Resources.header_btn_common;
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSettings.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSettings.ForeColor = Color.White;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.TabStop = false;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new EventHandler(this.btn_Click);

            this.panel1.Controls.Add(this.browser);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";

            resources.ApplyResources(this.browser, "browser");
            this.browser.Name = "browser";

            this.panel2.BackgroundImage = pritaFen.Properties.Resources.header_background;
            this.panel2.Controls.Add(this.lbTitle);
            this.panel2.Controls.Add(this.btnSettings);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";

            resources.ApplyResources(this.lbTitle, "lbTitle");
            this.lbTitle.BackColor = Color.Transparent;
            this.lbTitle.ForeColor = Color.White;
            this.lbTitle.Name = "lbTitle";

            this.panel3.BackColor = SystemColors.ControlDark;
            this.panel3.Controls.Add(this.btnReload);
            this.panel3.Controls.Add(this.btnForward);
            this.panel3.Controls.Add(this.btnBack);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";

            this.btnReload.BackColor = Color.Transparent;
            this.btnReload.BackgroundImage = pritaFen.Properties.Resources.settings_btn_reload;
            resources.ApplyResources(this.btnReload, "btnReload");
            this.btnReload.FlatAppearance.BorderSize = 0;
            this.btnReload.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnReload.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnReload.Name = "btnReload";
            this.btnReload.TabStop = false;
            this.btnReload.UseVisualStyleBackColor = false;
            this.btnReload.Click += new EventHandler(this.btn_Click);

            this.btnForward.BackColor = Color.Transparent;
            this.btnForward.BackgroundImage = pritaFen.Properties.Resources.forward_button;
            resources.ApplyResources(this.btnForward, "btnForward");
            this.btnForward.FlatAppearance.BorderSize = 0;
            this.btnForward.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnForward.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnForward.Name = "btnForward";
            this.btnForward.TabStop = false;
            this.btnForward.UseVisualStyleBackColor = false;
            this.btnForward.Click += new EventHandler(this.btn_Click);

            this.btnBack.BackColor = Color.Transparent;
            this.btnBack.BackgroundImage = pritaFen.Properties.Resources.back_button;
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnBack.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnBack.Name = "btnBack";
            this.btnBack.TabStop = false;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new EventHandler(this.btn_Click);

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "SettingsWeb";
            this.ParentChanged += new EventHandler(this.SettingsWeb_ParentChanged);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

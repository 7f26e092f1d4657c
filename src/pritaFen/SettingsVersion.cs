/*
 * A settings page that shows the application's version in a rounded panel, with a header button
 * back to the Settings menu. In debug mode, a non-empty MainForm.strVersionNo is shown as is.
 * Otherwise the assembly version is shown with its fourth part removed.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LogArchive;

namespace pritaFen
{
    public class SettingsVersion : UserControl
    {
        private IContainer components = null;
        private Button btnSettings;
        private Panel panel1;
        private Panel panel2;
        private Label label1;
        private RoundedPanel customPanel;
        private Label label4;
        private Label label3;
        private Label labelVersion;
        private Label label2;
        private PictureBox pictureBox1;

        /// <summary>
        /// InitializeComponent must run first so that labelVersion exists before its text is set.
        /// </summary>
        public SettingsVersion()
        {
            InitializeComponent();
            Assembly appAssembly = Assembly.GetExecutingAssembly();
            AssemblyName appName = appAssembly.GetName();
            // The debug string is used only when MainForm.mDebug is set and the string is
            // non-empty. An empty string falls back to the assembly version.
            if (MainForm.mDebug && MainForm.strVersionNo.Length > 0)
            {
                labelVersion.Text = MainForm.strVersionNo;
            }
            else
            {
                labelVersion.Text = convertStrVer(appName.Version.ToString());
            }
        }
        private string convertStrVer(string ver)
        {
            string strVersion = "";
            string[] values = ver.Split('.');
            if (values.Length == 4)
            {
                int indx = ver.LastIndexOf('.');
                strVersion = ver.Substring(0, indx);
                return strVersion;
            }
            else
            {
                return ver;
            }

        }
        /// <summary>
        /// This page's parent must be a Settings instance, or the cast throws.
        /// </summary>
        void btn_Click(object sender, EventArgs e)
        {
            string name = ((Button)sender).Name;
            switch (name)
            {


                case "btnSettings":
                    Settings settingmenu = (Settings)this.Parent;
                    (settingmenu).showSettings();
                    break;

                default:
                    break;
            }
        }


        /// <summary>
        /// Only btnSettings uses this handler, so no switch on Name is needed.
        /// </summary>
        void btn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            Button btn = ((Button)sender);
            btn.BackgroundImage = pritaFen.Properties.Resources.header_btn_common_on;

        }

        void btn_MouseUp(object sender, MouseEventArgs e)
        {
            Button btn = ((Button)sender);
            btn.BackgroundImage = pritaFen.Properties.Resources.header_btn_common;


        }



        /// <summary>
        /// Paints the background image stretched over the client area, then the text centred in a
        /// 14-pixel font.
        /// </summary>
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
        /// The pictureBox BeginInit/EndInit calls bracket its setup so that property changes apply
        /// together.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsVersion));
            this.btnSettings = new Button();
            this.panel1 = new Panel();
            this.customPanel = new RoundedPanel();
            this.label4 = new Label();
            this.label3 = new Label();
            this.labelVersion = new Label();
            this.label2 = new Label();
            this.pictureBox1 = new PictureBox();
            this.panel2 = new Panel();
            this.label1 = new Label();
            this.panel1.SuspendLayout();
            this.customPanel.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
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
            this.btnSettings.Paint += new PaintEventHandler(this.litBtn_Paint);
            this.btnSettings.MouseDown += new MouseEventHandler(this.btn_MouseDown);
            this.btnSettings.MouseUp += new MouseEventHandler(this.btn_MouseUp);

            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = pritaFen.Properties.Resources.app_bacground_blue;
            this.panel1.Controls.Add(this.customPanel);
            this.panel1.Name = "panel1";

            resources.ApplyResources(this.customPanel, "customPanel");
            this.customPanel.BackColor = Color.White;
            this.customPanel.Controls.Add(this.label4);
            this.customPanel.Controls.Add(this.label3);
            this.customPanel.Controls.Add(this.labelVersion);
            this.customPanel.Controls.Add(this.label2);
            this.customPanel.Controls.Add(this.pictureBox1);
            this.customPanel.Name = "customPanel";

            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";

            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";

            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.Name = "labelVersion";

            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";

            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = pritaFen.Properties.Resources.icon1;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;

            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = pritaFen.Properties.Resources.header_background;
            this.panel2.Controls.Add(this.btnSettings);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Name = "panel2";

            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Name = "label1";

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "SettingsVersion";
            this.panel1.ResumeLayout(false);
            this.customPanel.ResumeLayout(false);
            this.customPanel.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Builds the first-start menu: a header panel with a settings button and a title label, and a body
 * panel with a welcome picture and test-call, initialise, help and sign-up buttons. Three buttons
 * call into the Settings object given to the constructor, and the other two open web pages.
 * Pressing and releasing swaps each button's background image by Name, and buttonPaint draws that
 * image with centred text on top.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
    /// <summary>
    /// Welcome menu shown on first start; every button shares one click, press, release and paint
    /// handler and is told apart by its Name.
    /// </summary>
    public class SettingsWelcomeMenu : UserControl
    {
        private static readonly string HELP_URI = @"http://help.service.example/apl/index1.html";
        private static readonly string SUBSCRIBE_URI = @"https://welcome.service.example/web/top.do";

        /// <summary>
        /// Set once by the constructor with no null check, so a null here makes the settings,
        /// initialise and test-call buttons throw when clicked.
        /// </summary>
        private Settings settings = null;

        private System.ComponentModel.IContainer components = null;
        private Panel panel2;
        private Panel panel1;
        private Label label1;
        private Button btnSettings;
        private PictureBox pictureBox1;
        private Button btnTestCall;
        private Button btnInitialize;
        private Button btnSubscribe;
        private Button btnAbout;

        /// <summary>
        /// 初期起動時メニュー画面コンストラクタ
        /// </summary>
        public SettingsWelcomeMenu(Settings settings)
        {
            InitializeComponent();
            // Stored after InitializeComponent; the click handlers read it only on user clicks,
            // which come after construction.
            this.settings = settings;
        }

        /// <summary>
        /// ボタンクリック時の処理
        /// </summary>
        private void onButtonClick(object sender, EventArgs e)
        {
            // Dispatch is by control Name, so renaming a button in the designer silently drops its
            // action.
            string name = ((Button)sender).Name;
            if (name == "btnSettings")
            {
                // Each of these three branches passes control to the Settings screen.
                settings.showSettings();
            }
            else if (name == "btnInitialize")
            {
                settings.showDefault();
            }
            else if (name == "btnTestCall")
            {
                settings.showTestCall();
            }
            else if (name == "btnAbout")
            {
                // The URL opens in the default browser.
                CustomMethod.OpenUrl(HELP_URI);
            }
            else if (name == "btnSubscribe")
            {
                CustomMethod.OpenUrl(SUBSCRIBE_URI);
            }
        }

        /// <summary>
        /// ボタンマウスダウン時の処理
        /// </summary>
        private void onButtonMouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button swaps in the pressed image; the release handler has no such
            // check and always restores the normal image.
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }

            Button button;
            button = (Button)sender;
            string name = button.Name;

            if (name == "btnSettings")
            {
                // The settings button sits in the header, so it uses the header image pair instead
                // of a menu pair.
                button.BackgroundImage = Properties.Resources.header_btn_common_on;
            }
            else if (name == "btnTestCall")
            {
                button.BackgroundImage = Properties.Resources.settings_btn_menu_3_on;
            }
            else
            {
                // Every button not named here, including the help and sign-up buttons, gets the
                // generic pressed image.
                button.BackgroundImage = Properties.Resources.settings_btn_menu_1_on;
            }
        }

        /// <summary>
        /// ボタンマウスアップ時の処理
        /// </summary>
        private void onButtonMouseUp(object sender, MouseEventArgs e)
        {
            Button button;
            button = (Button)sender;

            string name = button.Name;
            if (name == "btnSettings")
            {
                // Each branch must mirror onButtonMouseDown so a release restores the same
                // button's normal image.
                button.BackgroundImage = Properties.Resources.header_btn_common;
            }
            else if (name == "btnTestCall")
            {
                button.BackgroundImage = Properties.Resources.settings_btn_menu_3;
            }
            else
            {
                // Restores the normal image to match the pressed image set on mouse down.
                button.BackgroundImage = Properties.Resources.settings_btn_menu_1;
            }
        }

        /// <summary>
        /// ボタン描画
        /// </summary>
        private void buttonPaint(object sender, PaintEventArgs e)
        {
            Button sourceButton = (Button)sender;

            // The button paints itself from BackgroundImage, so each button needs one set before
            // it is first painted.
            e.Graphics.DrawImage(sourceButton.BackgroundImage, sourceButton.ClientRectangle);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            // The brush takes the button's ForeColor, so the test-call button draws grey text and
            // the others white.
            Brush brush = new SolidBrush(sourceButton.ForeColor);

            // Text is drawn in a fixed 14-pixel font, not the button's own Font.
            Font font = new Font("MS UI Gothic", 14, GraphicsUnit.Pixel);

            e.Graphics.DrawString(sourceButton.Text, font, brush, sourceButton.ClientRectangle, sf);

            brush.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only when called from Dispose and when it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel2 is the header with the settings button and label; panel1 holds the other buttons
        /// and the welcome picture. Each button is wired to the same four handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsWelcomeMenu));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSubscribe = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnTestCall = new System.Windows.Forms.Button();
            this.btnInitialize = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSettings = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnSubscribe);
            this.panel1.Controls.Add(this.btnAbout);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.btnTestCall);
            this.panel1.Controls.Add(this.btnInitialize);
            this.panel1.Name = "panel1";
            // 
            // btnSubscribe
            // 
            this.btnSubscribe.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnSubscribe, "btnSubscribe");
            this.btnSubscribe.FlatAppearance.BorderSize = 0;
            this.btnSubscribe.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSubscribe.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSubscribe.ForeColor = System.Drawing.Color.White;
            this.btnSubscribe.Name = "btnSubscribe";
            this.btnSubscribe.TabStop = false;
            this.btnSubscribe.UseVisualStyleBackColor = false;
            this.btnSubscribe.Click += new System.EventHandler(this.onButtonClick);
            this.btnSubscribe.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonPaint);
            this.btnSubscribe.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onButtonMouseDown);
            this.btnSubscribe.MouseUp += new System.Windows.Forms.MouseEventHandler(this.onButtonMouseUp);
            // 
            // btnAbout
            // 
            this.btnAbout.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnAbout, "btnAbout");
            this.btnAbout.FlatAppearance.BorderSize = 0;
            this.btnAbout.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAbout.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAbout.ForeColor = System.Drawing.Color.White;
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.TabStop = false;
            this.btnAbout.UseVisualStyleBackColor = false;
            this.btnAbout.Click += new System.EventHandler(this.onButtonClick);
            this.btnAbout.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonPaint);
            this.btnAbout.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onButtonMouseDown);
            this.btnAbout.MouseUp += new System.Windows.Forms.MouseEventHandler(this.onButtonMouseUp);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = Properties.Resources.signup_pb_welcome;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // btnTestCall
            // 
            this.btnTestCall.BackColor = System.Drawing.Color.Transparent;
            this.btnTestCall.BackgroundImage = Properties.Resources.settings_btn_menu_3;
            resources.ApplyResources(this.btnTestCall, "btnTestCall");
            this.btnTestCall.FlatAppearance.BorderSize = 0;
            this.btnTestCall.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTestCall.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTestCall.ForeColor = System.Drawing.Color.Gray;
            this.btnTestCall.Name = "btnTestCall";
            this.btnTestCall.TabStop = false;
            this.btnTestCall.UseVisualStyleBackColor = false;
            this.btnTestCall.Click += new System.EventHandler(this.onButtonClick);
            this.btnTestCall.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonPaint);
            this.btnTestCall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onButtonMouseDown);
            this.btnTestCall.MouseUp += new System.Windows.Forms.MouseEventHandler(this.onButtonMouseUp);
            // 
            // btnInitialize
            // 
            this.btnInitialize.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnInitialize, "btnInitialize");
            this.btnInitialize.FlatAppearance.BorderSize = 0;
            this.btnInitialize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnInitialize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnInitialize.ForeColor = System.Drawing.Color.White;
            this.btnInitialize.Name = "btnInitialize";
            this.btnInitialize.TabStop = false;
            this.btnInitialize.UseVisualStyleBackColor = false;
            this.btnInitialize.Click += new System.EventHandler(this.onButtonClick);
            this.btnInitialize.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonPaint);
            this.btnInitialize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onButtonMouseDown);
            this.btnInitialize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.onButtonMouseUp);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = Properties.Resources.header_background;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.btnSettings);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Name = "panel2";
            // 
            // btnSettings
            // 
            this.btnSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnSettings.BackgroundImage = Properties.Resources.header_btn_common;
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.ForeColor = System.Drawing.Color.White;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.TabStop = false;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.onButtonClick);
            this.btnSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonPaint);
            this.btnSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onButtonMouseDown);
            this.btnSettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.onButtonMouseUp);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // SettingsWelcomeMenu
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "SettingsWelcomeMenu";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

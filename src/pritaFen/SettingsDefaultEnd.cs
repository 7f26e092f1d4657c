/*
 * Shows the setup-complete screen. OK hides it and reports that setup has finished.
 */
namespace pritaFen
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using LogArchive;
    using pritaFen.Properties;

    /// <summary>
    /// 初期設定完了画面。OKで完了を通知する。
    /// </summary>
    public class SettingsDefaultEnd : UserControl
    {
        public delegate void OnInitializeFinishedDelegate();

        private OnInitializeFinishedDelegate m_OnInitializeFinished;

        public SettingsDefaultEnd(OnInitializeFinishedDelegate onInitializeFinished)
        {
            this.InitializeComponent();
            this.m_OnInitializeFinished = onInitializeFinished;
        }

        private void ClickButton(object sender, EventArgs e)
        {
            // The screen is hidden before the callback runs. A null callback just leaves it
            // hidden.
            this.Hide();
            if (this.m_OnInitializeFinished != null)
            {
                this.m_OnInitializeFinished();
            }
        }

        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.label2 = new Label();
            this.btnOk = new Button();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.panel2.BackgroundImage = Resources.header_background;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(320, 44);
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(70, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(180, 30);
            this.label1.Text = Localizer.getString("ONSITE_END_TITLE");
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.panel1.BackgroundImage = Resources.app_bacground_blue;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Location = new Point(0, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(320, 446);
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Image = Resources.setup_pb_finish;
            this.pictureBox1.Location = new Point(15, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(290, 220);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(15, 250);
            this.label2.Name = "label2";
            this.label2.Size = new Size(290, 120);
            this.label2.Text = Localizer.getString("ONSITE_END_MESSAGE");
            this.btnOk.BackColor = Color.Transparent;
            this.btnOk.BackgroundImage = Resources.startup_btn_blue;
            this.btnOk.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatStyle = FlatStyle.Flat;
            this.btnOk.ForeColor = Color.White;
            this.btnOk.Location = new Point(20, 380);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(280, 44);
            this.btnOk.TabStop = false;
            this.btnOk.Text = Localizer.getString("STR_C_OK");
            this.btnOk.Click += new EventHandler(this.ClickButton);
            base.AutoScaleMode = AutoScaleMode.None;
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.panel2);
            base.Name = "SettingsDefaultEnd";
            base.Size = new Size(320, 490);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private Panel panel2;
        private Label label1;
        private Panel panel1;
        private PictureBox pictureBox1;
        private Label label2;
        private Button btnOk;
    }
}

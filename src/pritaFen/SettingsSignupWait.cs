/*
 * Polls the server until phone-number authentication completes. On Load it either checks at once
 * or starts timer1. Each tick stops the timer and sends one ConfirmAuthenticationStatus request
 * with the stored number and password. The reply, handled on the UI thread, reports success,
 * leaves on any error, or restarts the timer, so at most one request is pending. Callbacks from
 * SetDelegate are read only when a reply or the back button needs them, and a null one is skipped.
 */
namespace pritaFen
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using LogArchive;
    using pritaFen.Properties;

    /// <summary>
    /// 電話番号認証の完了待ち画面。CONFIRM_AUTHENTICATION_STATE_INTERVAL 秒ごとに認証状態を確認し、
    /// 認証済になれば成功を、エラーなら元の画面への移動を通知する。
    /// </summary>
    public class SettingsSignupWait : UserControl
    {
        private string m_tel;
        private string m_password;
        private bool m_second;
        /// <summary>
        /// Set only by MoveToSettings and never cleared. Once it is true, every later reply is
        /// dropped.
        /// </summary>
        private bool m_closed;
        private SettingsSignup.SettingsSignup_OnConfirmAuthenticationStatusSuccess m_OnSuccess;
        private SettingsSignup.OnMoveToSettingsDelegate m_OnMoveToSettings;

        /// <summary>
        /// 2回目（認証要求済み）の場合は、表示と同時に確認する
        /// </summary>
        public SettingsSignupWait(string strTelNumber, string strPassword, bool isSecondTime)
        {
            this.InitializeComponent();
            this.m_tel = strTelNumber;
            this.m_password = strPassword;
            this.m_second = isSecondTime;
        }

        public void SetDelegate(SettingsSignup.SettingsSignup_OnConfirmAuthenticationStatusSuccess onSuccess, SettingsSignup.OnMoveToSettingsDelegate onMoveToSettings)
        {
            this.m_OnSuccess = onSuccess;
            this.m_OnMoveToSettings = onMoveToSettings;
        }

        private void OnLoad(object sender, EventArgs e)
        {
            if (this.m_second)
            {
                this.ConfirmAuthenticationStatus();
            }
            else
            {
                // The first time, the first check waits one full timer interval instead of running
                // at once.
                this.timer1.Start();
            }
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            // Stopping before the request keeps ticks from piling up while it is pending. Only a
            // not-yet-authenticated reply starts the timer again.
            this.timer1.Stop();
            this.ConfirmAuthenticationStatus();
        }

        private void ConfirmAuthenticationStatus()
        {
            OnsiteKasukonMessageParser.ConfirmAuthenticationStatusRequest request = new OnsiteKasukonMessageParser.ConfirmAuthenticationStatusRequest();
            request.no050 = this.m_tel;
            request.pw050 = this.m_password;
            OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).ConfirmAuthenticationStatus(request, this.OnConfirmAuthenticationStatus);
        }

        /// <summary>
        /// 認証状態確認結果（通信スレッド）
        /// </summary>
        private void OnConfirmAuthenticationStatus(OnsiteKasukonMessageParser.ConfirmAuthenticationStatusResponse response)
        {
            // The reply arrives on the communication thread, so handling is queued onto the
            // control's UI thread before it touches the timer or visibility.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                // 戻るで閉じた後の応答は捨てる（別のタブを開いている間の応答は捨てない）
                if (this.m_closed)
                {
                    return;
                }
                // Success needs all three: HTTP error code 0, the success result code, and status
                // "1". For example, status "0" with no errors falls through to the retry branch.
                if (response.nHTTTErrorCode == 0 && response.resCd == OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS && response.status == "1")
                {
                    this.Hide();
                    if (this.m_OnSuccess != null)
                    {
                        this.m_OnSuccess();
                    }
                }
                else if (response.nHTTTErrorCode != 0 || response.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
                {
                    // Any HTTP or result-code error ends polling without retry and returns to the
                    // settings screen.
                    this.MoveToSettings();
                }
                else
                {
                    // 未認証：次の間隔で再確認
                    this.timer1.Start();
                }
            }));
        }

        private void ClickButton(object sender, EventArgs e)
        {
            this.timer1.Stop();
            this.MoveToSettings();
        }

        private void MoveToSettings()
        {
            this.m_closed = true;
            this.Hide();
            if (this.m_OnMoveToSettings != null)
            {
                this.m_OnMoveToSettings();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // timer1 was created with components, so disposing components here disposes the
                // timer too.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.timer1 = new Timer(this.components);
            this.panel2 = new Panel();
            this.btnSettings = new Button();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.label2 = new Label();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.timer1.Interval = OnsiteKasukonController.CONFIRM_AUTHENTICATION_STATE_INTERVAL * 1000;
            this.timer1.Tick += new EventHandler(this.OnTimerTick);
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
            this.label1.Text = Localizer.getString("ONSITE_SIGNUP_WAIT_TITLE");
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.panel1.BackgroundImage = Resources.app_bacground_blue;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new Point(0, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(320, 446);
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Image = Resources.signup_anim_wait;
            this.pictureBox1.Location = new Point(15, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(290, 220);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(15, 250);
            this.label2.Name = "label2";
            this.label2.Size = new Size(290, 150);
            this.label2.Text = Localizer.getString("ONSITE_SIGNUP_WAIT_MESSAGE");
            base.AutoScaleMode = AutoScaleMode.None;
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.panel2);
            base.Name = "SettingsSignupWait";
            base.Size = new Size(320, 490);
            base.Load += new EventHandler(this.OnLoad);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private IContainer components;
        private Timer timer1;
        private Panel panel2;
        private Button btnSettings;
        private Label label1;
        private Panel panel1;
        private PictureBox pictureBox1;
        private Label label2;
    }
}

/*
 * Shows the setup cautions, then on Next stacks the procedures the user state still needs. Each
 * child calls back to move on, until SettingsDefaultStart runs. MoveNext advances m_userState
 * before it creates the child, so the child's callback lands in the next branch. For example,
 * TEMP_PASSWORD_APPLIED_COMPLETED goes to phone authentication, then issuing the real password,
 * then setup start. REAL_PASSWORD_APPLIED_COMPLETED goes to authentication, then setup start. Any
 * other state goes straight to setup start. The tel, password and callbacks come from
 * SetUserPassword, which must be called before Next.
 */
namespace pritaFen
{
    using System;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using LogArchive;
    using pritaFen.Properties;

    /// <summary>
    /// 初期設定の注意事項画面。「次へ」でユーザ状態に応じた手続き（電話番号認証・本パスワード発行）を重ね、
    /// 最後に初期設定（SettingsDefaultStart）を開始する。
    /// </summary>
    public class SettingsDefaultCaution : UserControl
    {
        /// <summary>
        /// Passed to each child. The password is replaced after the real password is issued.
        /// </summary>
        private string m_tel = "";
        private string m_password = "";
        /// <summary>
        /// Advanced by MoveNext before each child is created, so returning callbacks pick the next
        /// step.
        /// </summary>
        private int m_userState;
        /// <summary>
        /// Passed through to SettingsDefaultStart at the last step.
        /// </summary>
        private SettingsDefault.OnInitializeFinishedDelegate m_OnInitializeFinished;
        private SettingsDefault.OnMoveToSettingsDelegate m_OnMoveToSettings;

        public SettingsDefaultCaution()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 初期表示画面の応答（050番号・パスワード・ユーザ状態）と完了時の通知先を受け取る
        /// </summary>
        public void SetUserPassword(string tel, string pw, int userAppState, SettingsDefault.OnInitializeFinishedDelegate fin, SettingsDefault.OnMoveToSettingsDelegate mv)
        {
            this.m_tel = tel;
            this.m_password = pw;
            this.m_userState = userAppState;
            this.m_OnInitializeFinished = fin;
            this.m_OnMoveToSettings = mv;
        }

        /// <summary>
        /// Every button other than btnSettings, that is btnNext, advances.
        /// </summary>
        private void ClickButton(object sender, EventArgs e)
        {
            if (((Button)sender).Name == "btnSettings")
            {
                this.MoveToSettings();
            }
            else
            {
                this.MoveNext();
            }
        }

        /// <summary>
        /// ユーザ状態に応じた次の画面を重ねる。各手続きが済むと状態を進めて、ここに戻る。
        /// </summary>
        private void MoveNext()
        {
            UserControl next;
            if (this.m_userState == OnsiteKasukonMessageParser.USER_STATE_REAL_PASSWORD_APPLIED_COMPLETED
                || this.m_userState == OnsiteKasukonMessageParser.USER_STATE_TEMP_PASSWORD_APPLIED_COMPLETED)
            {
                // 申込完了（未認証）：電話番号認証
                this.m_userState = (this.m_userState == OnsiteKasukonMessageParser.USER_STATE_REAL_PASSWORD_APPLIED_COMPLETED)
                    ? OnsiteKasukonMessageParser.USER_STATE_REAL_PASSWORD_AUTHENTICATION_COMPLETED
                    : OnsiteKasukonMessageParser.USER_STATE_TEMP_PASSWORD_AUTHENTICATION_COMPLETED;
                // The signup child calls MoveNext on success, which now sees the advanced state.
                SettingsSignup signup = new SettingsSignup(this.m_tel, this.m_password);
                signup.SetDelegate(this.MoveNext, this.MoveToSettings);
                next = signup;
            }
            else if (this.m_userState == OnsiteKasukonMessageParser.USER_STATE_TEMP_PASSWORD_AUTHENTICATION_COMPLETED)
            {
                // 仮パスワード：本パスワード発行（番号と仮パスワードはコンフィグから読まれる）
                this.m_userState = OnsiteKasukonMessageParser.USER_STATE_REAL_PASSWORD_AUTHENTICATION_COMPLETED;
                DataCommon.getInstance().ConfigSetValue(SettingKeys.ONSITE_MYNUMBER, this.m_tel);
                DataCommon.getInstance().ConfigSetValue(SettingKeys.ONSITE_PASSWORD, this.m_password);
                // On success it calls OnIssueRealPasswordSuccess rather than MoveNext, so the new
                // password can be reloaded first.
                next = new SettingsIssueRealPassword(this.OnIssueRealPasswordSuccess, this.MoveToSettings);
            }
            else
            {
                // Both callbacks are rewrapped as SettingsDefaultStart's own delegate types.
                next = new SettingsDefaultStart(this.m_tel, this.m_password,
                    new SettingsDefaultStart.OnInitializeFinishedDelegate(this.m_OnInitializeFinished),
                    new SettingsDefaultStart.OnMoveToSettings(this.m_OnMoveToSettings));
            }
            // Children are added to this control and brought to the front over the caution screen.
            // Nothing here removes earlier ones.
            this.Controls.Add(next);
            next.Show();
            next.BringToFront();
        }

        /// <summary>
        /// 本パスワード発行後は、コンフィグに保存された本パスワードで続ける
        /// </summary>
        private void OnIssueRealPasswordSuccess(OnsiteKasukonMessageParser.LoginManagementMenuResponse result)
        {
            // The response argument is not used; the password is read back from config with a
            // 32-character buffer.
            StringBuilder password = new StringBuilder(32);
            DataCommon.getInstance().ConfigGetValue(SettingKeys.ONSITE_PASSWORD, password, password.Capacity);
            this.m_password = password.ToString();
            this.MoveNext();
        }

        /// <summary>
        /// Shared as the back handler for every child, so leaving from any step hides this whole
        /// stack.
        /// </summary>
        private void MoveToSettings()
        {
            this.Hide();
            if (this.m_OnMoveToSettings != null)
            {
                this.m_OnMoveToSettings();
            }
        }

        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.btnSettings = new Button();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.btnNext = new Button();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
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
            this.label1.Text = Localizer.getString("ONSITE_CAUTION_TITLE");
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.panel1.BackgroundImage = Resources.app_bacground_blue;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Location = new Point(0, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(320, 446);
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(15, 15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(290, 350);
            this.label2.Text = Localizer.getString("ONSITE_CAUTION_MESSAGE");
            this.btnNext.BackColor = Color.Transparent;
            this.btnNext.BackgroundImage = Resources.startup_btn_blue;
            this.btnNext.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.ForeColor = Color.White;
            this.btnNext.Location = new Point(20, 380);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(280, 44);
            this.btnNext.TabStop = false;
            this.btnNext.Text = Localizer.getString("ONSITE_NEXT");
            this.btnNext.Click += new EventHandler(this.ClickButton);
            base.AutoScaleMode = AutoScaleMode.None;
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.panel2);
            base.Name = "SettingsDefaultCaution";
            base.Size = new Size(320, 490);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private Panel panel2;
        private Button btnSettings;
        private Label label1;
        private Panel panel1;
        private Label label2;
        private Button btnNext;
    }
}

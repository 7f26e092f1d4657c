/*
 * Runs the first-time setup exchange behind a waiting screen with an animation. When the control
 * loads, it sends an initialize request with the given number and password. A successful reply is
 * saved to configuration and to shared MainForm fields, and then a user status confirmation is
 * sent. If either request fails, the control hides itself and calls the move-to-settings callback.
 * Otherwise the status reply decides between reporting failure after a dialog and showing
 * SettingsDefaultEnd, whose completion hides this control and reports success.
 */
namespace pritaFen
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Text;
    using System.Windows.Forms;
    using pritaFen.Properties;
    using LogArchive;

    public class SettingsDefaultStart : UserControl
    {
        /// <summary>
        /// Password sent in both requests; after a successful initialize it is also stored as the
        /// on-site password in configuration and in MainForm.
        /// </summary>
        private string m_password = "";

        /// <summary>
        /// Number sent as no050 in the initialize request only; the confirmation request uses the
        /// number returned by the server instead.
        /// </summary>
        private string m_tel = "";
        // 初期化処理完了デリゲート宣言
        private OnInitializeFinishedDelegate m_OnInitializeFinishedDelegate;
        // 設定画面に移動デリゲート宣言
        private OnMoveToSettings m_OnMoveToSettings;

        /// <summary>
        /// Receives true after the end screen completes, and false when the status reply has
        /// cancelUm "3".
        /// </summary>
        public delegate void OnInitializeFinishedDelegate(bool bSuccess);
        /// <summary>
        /// Invoked, after this control is hidden, when either request fails by HTTP error code or
        /// by response code.
        /// </summary>
        public delegate void OnMoveToSettings();

        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ(設定画面部品初期表示初期化時)
        /// </summary>
        /// <remarks>初期設定を起動します。</remarks>
        public SettingsDefaultStart(string strTelNumber, string strPassword ,
            OnInitializeFinishedDelegate onInitializeFinishedDelegate,
            OnMoveToSettings onMoveToSettings)
        {
            // Load fires only when the control is first shown, so storing the fields after
            // InitializeComponent still happens before SettingsDefaultStart_Load reads them.
            this.InitializeComponent();
            this.m_OnInitializeFinishedDelegate = onInitializeFinishedDelegate;
            this.m_OnMoveToSettings = onMoveToSettings;
            this.m_password = strPassword;
            this.m_tel = strTelNumber;
        }

        /// <summary>
        /// dispose方法
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初期化結果応答操作(表示スレッド)
        /// </summary>
        private void OnInitializeResponse(OnsiteKasukonMessageParser.InitializeResponse initializeResponse)
        {
            // A nonzero HTTP error code or any response code other than success counts as failure,
            // and nothing is saved to configuration in that case.
            if(initializeResponse.nHTTTErrorCode != 0 ||
                initializeResponse.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
            {
                MethodInvoker d = delegate {
                    this.Hide();
                    // 電話番号,パスワードが認証に失敗したため、設定画面に遷移する。
                    if (this.m_OnMoveToSettings != null)
                    {
                        this.m_OnMoveToSettings();
                    }
                };
                // BeginInvoke queues the hide and the callback on the control's thread and returns
                // without waiting for them.
                this.BeginInvoke(d);
                return;
            }
            DataCommon.getInstance().ConfigSetValue(SettingKeys.SIP_ID, initializeResponse.sipID);
            DataCommon.getInstance().ConfigSetValue(SettingKeys.SIP_PASSWORD, initializeResponse.sipPwd);
            DataCommon.getInstance().ConfigSetValue(SettingKeys.TRANSFER_GATEWAY_ADDRESS, initializeResponse.tranGwAd);
            DataCommon.getInstance().ConfigSetValue(SettingKeys.TRANSFER_GATEWAY_PAY_PORT_NUMBER, initializeResponse.payTranGwPNm);
            DataCommon.getInstance().ConfigSetValue(SettingKeys.TRANSFER_GATEWAY_FREE_PORT_NUMBER, initializeResponse.freeTranGwPNm);
            DataCommon.getInstance().ConfigSetValue(SettingKeys.NIC_NAME, initializeResponse.nicNm);
            DataCommon.getInstance().ConfigSetValue(SettingKeys.PING_INTERVAL, initializeResponse.pingTm);
            DataCommon.getInstance().ConfigSetValue(SettingKeys.PONG_INTERVAL, initializeResponse.pongTm);
            DataCommon.getInstance().ConfigSetValue(SettingKeys.CALL_TICKET_EXPIRATION_DATE, initializeResponse.ticketEx);
            DataCommon.getInstance().ConfigSetValue(SettingKeys.FRIEND_INTRODUCTION_CODE, initializeResponse.frdCd);
            DataCommon.getInstance().ConfigSetValue(SettingKeys.CHARGE_PLAN, initializeResponse.chargPlan);
            DataCommon.getInstance().ConfigSetValue(SettingKeys.TEL_NUMBER, initializeResponse.rNo050);
            DataCommon.getInstance().ConfigSetValue(SettingKeys.AUTHENTICATION_ID, initializeResponse.rDistingId);

            // Marking INITIALIZED_STATUS "1" makes the next load send earlyStFlg "0".
            DataCommon.getInstance().ConfigSetValue(SettingKeys.INITIALIZED_STATUS, "1");
            DataCommon.getInstance().ConfigSetValue(SettingKeys.ONSITE_MYNUMBER, initializeResponse.rNo050);
            DataCommon.getInstance().ConfigSetValue(SettingKeys.ONSITE_PASSWORD, m_password);
            DataCommon.getInstance().ConfigSetValue(SettingKeys.PASSWORD_OMISSION, "0");
            DataCommon.getInstance().ConfigSetValue(SettingKeys.APL_INIT, "1");
            // The shared MainForm fields must be set first, because the confirmation request below
            // reads its no050 and pw050 from them.
            MainForm.bInitialized = true;
            MainForm.strMyNumber = initializeResponse.rNo050;
            MainForm.strOnsitePassword = m_password;

            OnsiteKasukonMessageParser.ConfirmUserStatusRequest request = new OnsiteKasukonMessageParser.ConfirmUserStatusRequest();
            request.no050 = MainForm.strMyNumber;
            request.pw050 = MainForm.strOnsitePassword;
            request.timing = OnsiteKasukonMessageParser.ConfirmUserStatusRequestTiming.INITIALIZED_FINISHED;
            // Uses the IF25 controller instance rather than Default, and continues in
            // OnConfirmUserStatus.
            OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.IF25).ConfirmUserStatus(request, OnConfirmUserStatus);
        }

        /// <summary>
        /// 利用者状態確認結果応答操作(表示スレッド)
        /// </summary>
        private void OnConfirmUserStatus(OnsiteKasukonMessageParser.ConfirmUserStatusResponse confirmUserStatusResponse)
        {
            if (confirmUserStatusResponse.nHTTTErrorCode != 0 ||
                confirmUserStatusResponse.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
            {
                MethodInvoker d = delegate {
                    this.Hide();
                    // 電話番号,パスワードが認証に失敗したため、設定画面に遷移する。
                    if (this.m_OnMoveToSettings != null)
                    {
                        this.m_OnMoveToSettings();
                    }
                };
                // Invoke waits until the hide and the callback have run on the control's thread.
                this.Invoke(d);
                return;
            }
            DataCommon.getInstance().ConfigSetValue(SettingKeys.INSERT_FRIEND_INTRO_CODE_IN_MAIL, confirmUserStatusResponse.frdCdMailInFlg);
            string strErrorMessage = Localizer.getString("N0000_Contract_Canceled_IF3_25_Initialize_Finished");

            // There are three outcomes by cancelUm: "3" shows the canceled-contract message and
            // reports failure; "1" or "4" continue to the end screen; any other value leaves the
            // control as it is.
            if (confirmUserStatusResponse.cancelUm == "3")
            {
                MethodInvoker d = delegate {
                    CommonDialog dialog = new CommonDialog(Localizer.getString("APPLICATION_NAME"),
                        strErrorMessage,
                        Localizer.getString("STR_C_OK"));
                    dialog.Owner = (Form)fa.Program.GetMainForm();
                    // ShowDialog blocks until the user closes the dialog, so the failure callback
                    // runs only after acknowledgement; this control is not hidden on this path.
                    dialog.ShowDialog();
                    if (this.m_OnInitializeFinishedDelegate != null)
                    {
                        this.m_OnInitializeFinishedDelegate(false);
                    }
                };
                this.Invoke(d);
                return;
            }
            if (confirmUserStatusResponse.cancelUm == "1" || confirmUserStatusResponse.cancelUm == "4")
            {
                // Periodic status checks on the main form begin before the end screen appears.
                fa.Program.GetMainForm().ConfirmUserStatePeriodicAfterInitialized();
                MethodInvoker d = delegate {
                    // The end screen is added as a child of this control and brought to the front
                    // over the panels; it calls OnInitializeFinished when done.
                    SettingsDefaultEnd settingsDefaultEnd = new SettingsDefaultEnd(OnInitializeFinished);
                    this.Controls.Add(settingsDefaultEnd);
                    settingsDefaultEnd.Show();
                    settingsDefaultEnd.BringToFront();
                };
                this.Invoke(d);
            }
        }

        /// <summary>
        /// 初期設定完了
        /// </summary>
        private void OnInitializeFinished()
        {
            // Hides this control before reporting success, so the receiver sees it already hidden.
            this.Hide();
            if (this.m_OnInitializeFinishedDelegate != null)
            {
                this.m_OnInitializeFinishedDelegate(true);
            }
        }

        /// <summary>
        /// 初期表示
        /// </summary>
        private void SettingsDefaultStart_Load(object sender, EventArgs e)
        {
            OnsiteKasukonMessageParser.InitializeRequest request = new OnsiteKasukonMessageParser.InitializeRequest();
            request.no050 = this.m_tel;
            request.pw050 = m_password;
            StringBuilder sb = new StringBuilder(2);
            // Reads INITIALIZED_STATUS into the builder, passing its capacity as the buffer size.
            DataCommon.getInstance().ConfigGetValue(SettingKeys.INITIALIZED_STATUS, sb, sb.Capacity);
            // For example, nothing stored yet or a stored "0" sends earlyStFlg "1", while a stored
            // "1" from an earlier success sends "0".
            if (string.IsNullOrEmpty(sb.ToString()) || sb.ToString() == "0"){
                request.earlyStFlg = "1";
            } else {
                request.earlyStFlg = "0";
            }
            OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).Initialize(request, OnInitializeResponse);
            // bControlLogin is set as soon as the request is sent, not when its reply arrives.
            MainForm.bControlLogin = true;
        }

        /// <summary>
        /// Builds the header and animation panels from resources and hooks Load, which starts the
        /// initialize request.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsDefaultStart));
            this.panel1 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.label4 = new Label();
            this.panel2 = new Panel();
            this.label1 = new Label();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Name = "panel1";
            this.pictureBox1.BackColor = Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = Resources.setup_anim_start;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.label4.BackColor = Color.Transparent;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.panel2.BackgroundImage = Resources.header_background;
            this.panel2.Controls.Add(this.label1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Name = "label1";
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.DoubleBuffered = true;
            this.Name = "SettingsDefaultStart";
            this.Load += new EventHandler(this.SettingsDefaultStart_Load);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            base.ResumeLayout(false);
        }


        private IContainer components;
        private Panel panel1;
        private Panel panel2;
        private PictureBox pictureBox1;
        private Label label1;
        private Label label4;
    }
}

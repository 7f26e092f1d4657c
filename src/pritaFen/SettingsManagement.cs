/*
 * Runs the account management menu, which hosts eight child screens created once in the
 * constructor and stacked above the menu panels. The show methods make one child visible and hide
 * the other seven, so at most one child covers the menu at a time; showManagement hides them all
 * to reveal the menu. SetLoginResult stores the login response that later show calls pass to the
 * children, so it must be called before those screens are opened. Children leave the management
 * screen through three callbacks. Each callback hides this control and then forwards to the
 * delegate its owner supplied.
 */
namespace pritaFen
{
    public class SettingsManagement : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// サービス退会になった時の処理をする為のデリゲート
        /// </summary>
        public delegate void OnCancelServiceCompletedDelegate();

        /// <summary>
        /// 再度、ログインをするように遷移する為のデリゲート
        /// </summary>
        public delegate void OnMoveToReloginDelegate();

        /// <summary>
        /// 通常のサービスメニューに遷移する為のデリゲート
        /// </summary>
        public delegate void OnMoveToSettingsDelegate();

        /// <summary>
        /// 個人情報画面
        /// </summary>
        private SettingsPersonalInformation formPersonalInformation;

        /// <summary>
        /// パスワード変更画面
        /// </summary>
        private SettingsChangePassword formChangePassword;

        /// <summary>
        /// お支払い方法変更画面
        /// </summary>
        private SettingsChangePayment formChangePayment;

        /// <summary>
        /// ご請求画面
        /// </summary>
        private SettingsBilling formBilling;

        /// <summary>
        /// ご利用明細画面
        /// </summary>
        private SettingsDetailedTelephoneBill formDetailedTelephoneBill;

        /// <summary>
        /// オプション画面
        /// </summary>
        private SettingsOption formOption;

        /// <summary>
        /// 国際電話サービス画面
        /// </summary>
        private SettingsInternationalPhone formInternationalPhone;

        /// <summary>
        /// 解約画面
        /// </summary>
        private SettingsCancelContractConfirm formCancellationSercives;

        /// <summary>
        /// ログイン時に取得した管理画面メニュー情報のレスポンス
        /// </summary>
        private OnsiteKasukonMessageParser.LoginManagementMenuResponse loginMenuResponse;

        /// <summary>
        /// サービス退会になった時の処理をする為のイベント
        /// </summary>
        private SettingsManagement.OnCancelServiceCompletedDelegate onCancelServiceCompletedDelegate;

        /// <summary>
        /// 再度、ログインをするように遷移する為のイベント
        /// </summary>
        private SettingsManagement.OnMoveToReloginDelegate onMoveToReloginDelegate;

        /// <summary>
        /// 通常のサービスメニューに遷移する為のイベント
        /// </summary>
        private SettingsManagement.OnMoveToSettingsDelegate onMoveToSettingsDelegate;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// btnClick and the mouse handlers route by these controls' Name strings, including the
        /// spelling "btmPersonalInformation", so Name and comparison must stay in step.
        /// </summary>
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnCancellationServices;
        /// <summary>
        /// SetLoginResult disables this button when the login response reports no option service.
        /// </summary>
        private System.Windows.Forms.Button btnInternationalPhone;
        private System.Windows.Forms.Button btmPersonalInformation;
        private System.Windows.Forms.Button btnOptionSettings;
        private System.Windows.Forms.Button btnDetailedTelephoneBill;
        private System.Windows.Forms.Button btnBilling;
        private System.Windows.Forms.Button btnChangePayment;
        private System.Windows.Forms.Button btnChangePassword;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingsManagement(SettingsManagement.OnCancelServiceCompletedDelegate onCancelServiceCompletedDelegate, SettingsManagement.OnMoveToReloginDelegate onMoveToReloginDelegate, SettingsManagement.OnMoveToSettingsDelegate onMoveToSettingsDelegate)
        {
            // Must run first, because the menu panels it creates need to exist before the children
            // are added and raised above them.
            InitializeComponent();

            // Any of the three delegates may be null; the cb callbacks check before invoking.
            this.onCancelServiceCompletedDelegate = onCancelServiceCompletedDelegate;
            this.onMoveToReloginDelegate          = onMoveToReloginDelegate;
            this.onMoveToSettingsDelegate         = onMoveToSettingsDelegate;

            // Each child is added and raised in turn, so later children sit above earlier ones and
            // all of them sit above the menu panels.
            this.formPersonalInformation = new SettingsPersonalInformation(cbMoveToRelogin, cbMoveToSettings);
            this.Controls.Add(this.formPersonalInformation);
            this.formPersonalInformation.BringToFront();

            this.formChangePassword = new SettingsChangePassword(cbMoveToRelogin, cbMoveToSettings);
            this.Controls.Add(this.formChangePassword);
            this.formChangePassword.BringToFront();

            // The children receive different callbacks: payment change gets only relogin, the bill
            // detail, option and international phone screens get none, and the cancellation screen
            // is the only one that also gets cbCancelService.
            this.formChangePayment = new SettingsChangePayment(cbMoveToRelogin);
            this.Controls.Add(this.formChangePayment);
            this.formChangePayment.BringToFront();

            this.formBilling = new SettingsBilling(cbMoveToRelogin, cbMoveToSettings);
            this.Controls.Add(this.formBilling);
            this.formBilling.BringToFront();

            this.formDetailedTelephoneBill = new SettingsDetailedTelephoneBill();
            this.Controls.Add(this.formDetailedTelephoneBill);
            this.formDetailedTelephoneBill.BringToFront();

            this.formOption = new SettingsOption();
            this.Controls.Add(this.formOption);
            this.formOption.BringToFront();

            // Adding it here makes this control its Parent, which its back button relies on when
            // it casts Parent to SettingsManagement.
            this.formInternationalPhone = new SettingsInternationalPhone();
            this.Controls.Add(this.formInternationalPhone);
            this.formInternationalPhone.BringToFront();

            this.formCancellationSercives = new SettingsCancelContractConfirm(cbCancelService, cbMoveToRelogin, cbMoveToSettings);
            this.Controls.Add(this.formCancellationSercives);
            this.formCancellationSercives.BringToFront();

            // Hides every child right after creation, so the menu is what first shows.
            showManagement();
        }

        #region イベントハンドラ

        /// <summary>
        /// 通常のサービスメニューに遷移するイベントハンドラ
        /// </summary>
        private void cbMoveToSettings()
        {
            // Hiding first means this control disappears even when no delegate was supplied.
            this.Hide();
            if (null != this.onMoveToSettingsDelegate)
            {
                this.onMoveToSettingsDelegate();
            }
        }

        /// <summary>
        /// 再ログインの為、遷移するイベントハンドラ
        /// </summary>
        private void cbMoveToRelogin()
        {
            // Same pattern as cbMoveToSettings, but it forwards to the relogin delegate.
            this.Hide();
            if (null != this.onMoveToReloginDelegate)
            {
                this.onMoveToReloginDelegate();
            }
        }

        /// <summary>
        /// サービス退会になった時の処理をするイベントハンドラ
        /// </summary>
        private void cbCancelService()
        {
            // Handed only to the cancellation screen, so only that screen can trigger the
            // cancel-completed path.
            this.Hide();
            if (null != this.onCancelServiceCompletedDelegate)
            {
                this.onCancelServiceCompletedDelegate();
            }
        }

        /// <summary>
        /// ボタンイベントのイベントハンドラ
        /// </summary>
        private void btnClick(object sender, System.EventArgs e)
        {
            // The cast assumes only Buttons are wired to btnClick, as InitializeComponent does for
            // all nine buttons; an unmatched name does nothing.
            string btnName = ((System.Windows.Forms.Button)sender).Name;
            if ("btnSettings" == btnName)
            {
                ((Settings)this.Parent).showSettings();
                // The Parent cast just above throws an InvalidCastException unless this control
                // sits directly inside a Settings; after that screen is shown,
                // MainForm.bControlLogin is cleared.
                MainForm.bControlLogin = false;
            }
            else if ("btmPersonalInformation" == btnName)
            {
                showPersonalInformation();
            }
            else if ("btnChangePassword" == btnName)
            {
                showChangePassword();
            }
            else if ("btnChangePayment" == btnName)
            {
                showChangePayment();
            }
            else if ("btnBilling" == btnName)
            {
                showBilling();
            }
            else if ("btnDetailedTelephoneBill" == btnName)
            {
                showDetailedTelephoneBill();
            }
            else if ("btnOptionSettings" == btnName)
            {
                showOption();
            }
            else if ("btnInternationalPhone" == btnName)
            {
                showInternationalPhone();
            }
            else if ("btnCancellationServices" == btnName)
            {
                showCancellationServices();
            }
        }

        /// <summary>
        /// ボタン押下時（マウスを押した時に色を反転させる）
        /// </summary>
        private void btn_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Menu buttons use the menu_1 image set and the header button uses the header set;
            // only the left button triggers the pressed image.
            if (System.Windows.Forms.MouseButtons.Left != e.Button)
            {
                return;
            }

            System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
            string btnName = button.Name;
            if ("btnSettings" == btnName)
            {
                button.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common_on;
            }
            else
            {
                button.BackgroundImage = global::pritaFen.Properties.Resources.settings_btn_menu_1_on;
            }
        }

        /// <summary>
        /// ボタン押下しマウスを離した時
        /// </summary>
        private void btn_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Runs for any mouse button and always restores the normal image for the button's
            // group.
            System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
            string btnName = button.Name;
            if ("btnSettings" == btnName)
            {
                button.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
            }
            else
            {
                button.BackgroundImage = global::pritaFen.Properties.Resources.settings_btn_menu_1;
            }
        }

        /// <summary>
        /// ボタンのPaintイベント（文字列を中央寄せにする為に、自前で描画する）
        /// </summary>
        private void btn_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // DrawImage uses whatever BackgroundImage the button currently holds, so the swaps in
            // MouseDown and MouseUp appear here on repaint.
            System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
            System.Drawing.Graphics g = e.Graphics;

            // ボタンの背景色領域の描画
            g.DrawImage(button.BackgroundImage, button.ClientRectangle);

            // 文字列の中央寄せ
            System.Drawing.StringFormat stringFormatCenter = new System.Drawing.StringFormat();
            stringFormatCenter.Alignment     = System.Drawing.StringAlignment.Center;
            stringFormatCenter.LineAlignment = System.Drawing.StringAlignment.Center;

            // 文字列の描画オブジェクトの作成
            System.Drawing.Brush brushString = new System.Drawing.SolidBrush(button.ForeColor);
            // 文字列のフォントの作成
            System.Drawing.Font fontString = new System.Drawing.Font("MS UI Gothic", 14, System.Drawing.GraphicsUnit.Pixel);
            // 文字列の描画
            g.DrawString(button.Text, fontString, brushString, button.ClientRectangle, stringFormatCenter);

            brushString.Dispose();
        }

        #endregion


        #region パブリック関数

        /// <summary>
        /// 管理画面メインを表示
        /// </summary>
        public void showManagement()
        {
            // Hiding all eight children uncovers panel1 and panel2, because the children were
            // raised above them in the constructor.
            formPersonalInformation.Hide();
            formChangePassword.Hide();
            formChangePayment.Hide();
            formBilling.Hide();
            formDetailedTelephoneBill.Hide();
            formOption.Hide();
            formInternationalPhone.Hide();
            formCancellationSercives.Hide();
        }

        /// <summary>
        ///個人情報画面を表示
        /// </summary>
        public void showPersonalInformation()
        {
            // Showing the target before hiding the rest leaves no moment with the menu uncovered
            // between screens.
            this.formPersonalInformation.Show();

            this.formChangePassword.Hide();
            this.formChangePayment.Hide();
            this.formBilling.Hide();
            this.formDetailedTelephoneBill.Hide();
            this.formOption.Hide();
            this.formInternationalPhone.Hide();
            this.formCancellationSercives.Hide();

            // Passes the response stored by SetLoginResult, which is still null if that method has
            // not yet been called.
            this.formPersonalInformation.ShowUserInformation(loginMenuResponse);
        }

        /// <summary>
        /// パスワード変更画面を表示
        /// </summary>
        public void showChangePassword()
        {
            this.formChangePassword.Show();

            this.formPersonalInformation.Hide();
            this.formChangePayment.Hide();
            this.formBilling.Hide();
            this.formDetailedTelephoneBill.Hide();
            this.formOption.Hide();
            this.formInternationalPhone.Hide();
            this.formCancellationSercives.Hide();
        }


        /// <summary>
        ///お支払い方法変更画面を表示
        /// </summary>
        public void showChangePayment()
        {
            this.formChangePayment.Show();

            this.formPersonalInformation.Hide();
            this.formChangePassword.Hide();
            this.formBilling.Hide();
            this.formDetailedTelephoneBill.Hide();
            this.formOption.Hide();
            this.formInternationalPhone.Hide();
            this.formCancellationSercives.Hide();
            // Payment data is refreshed from the stored login response each time this screen
            // opens.
            this.formChangePayment.SetPaymentInfo(loginMenuResponse);
        }

        /// <summary>
        ///ご請求を表示
        /// </summary>
        public void showBilling()
        {
            this.formBilling.Show();

            this.formPersonalInformation.Hide();
            this.formChangePassword.Hide();
            this.formChangePayment.Hide();
            this.formDetailedTelephoneBill.Hide();
            this.formOption.Hide();
            this.formInternationalPhone.Hide();
            this.formCancellationSercives.Hide();
            // Billing is refreshed from the same stored response, so it reflects the last
            // SetLoginResult call rather than live data.
            this.formBilling.ShowBillingInformation(loginMenuResponse);
        }


        /// <summary>
        ///ご利用明細を表示
        /// </summary>
        public void showDetailedTelephoneBill()
        {
            this.formDetailedTelephoneBill.Show();

            this.formPersonalInformation.Hide();
            this.formChangePassword.Hide();
            this.formChangePayment.Hide();
            this.formBilling.Hide();
            this.formOption.Hide();
            this.formInternationalPhone.Hide();
            this.formCancellationSercives.Hide();
            // Unlike most screens, this one takes no login response and loads its call records
            // itself each time it opens.
            this.formDetailedTelephoneBill.DisplayCallRecord();
        }


        /// <summary>
        ///オプションを表示
        /// </summary>
        public void showOption()
        {
            this.formOption.Show();

            this.formPersonalInformation.Hide();
            this.formChangePassword.Hide();
            this.formChangePayment.Hide();
            this.formBilling.Hide();
            this.formDetailedTelephoneBill.Hide();
            this.formInternationalPhone.Hide();
            this.formCancellationSercives.Hide();
            // Options are rebuilt on each open, without the login response.
            this.formOption.ShowOptions();
        }


        /// <summary>
        ///国際電話を表示
        /// </summary>
        public void showInternationalPhone()
        {
            this.formInternationalPhone.Show();

            this.formPersonalInformation.Hide();
            this.formChangePassword.Hide();
            this.formChangePayment.Hide();
            this.formBilling.Hide();
            this.formDetailedTelephoneBill.Hide();
            this.formOption.Hide();
            this.formCancellationSercives.Hide();

            // 国際電話画面の場合のみ、利用状況を出す。
            if (0 != System.Convert.ToInt32(this.loginMenuResponse.optServNm))
            {
                // Only the first entry of additionalServiceInfo is read, and an empty array would
                // throw IndexOutOfRangeException. With optServNm 0 the label keeps its earlier
                // text, but SetLoginResult has disabled the button in that case.
                string usageStatus = this.loginMenuResponse.additionalServiceInfo[0].contractUm;
                // For example, contractUm "0" passes true and selects STR_S7_8_5, while "1" or any
                // other value passes false and selects STR_S7_8_6.
                this.formInternationalPhone.SetUsageStatus(("0" == usageStatus) ? true : false);
            }
        }


        /// <summary>
        ///解約を表示
        /// </summary>
        public void showCancellationServices()
        {
            this.formCancellationSercives.Show();

            this.formPersonalInformation.Hide();
            this.formChangePassword.Hide();
            this.formChangePayment.Hide();
            this.formBilling.Hide();
            this.formDetailedTelephoneBill.Hide();
            this.formOption.Hide();
            this.formInternationalPhone.Hide();
        }


        /// <summary>
        /// ログインレスポンスを入れて、子タブにもらったログインレスポンス情報を反映させる
        /// </summary>
        public void SetLoginResult(OnsiteKasukonMessageParser.LoginManagementMenuResponse result)
        {
            // Stores the reference that every later show method reads; a null result throws at the
            // optServNm access just below.
            loginMenuResponse = result;

            // オプションサービスがない時は、国際電話ボタンを無効化
            if (0 == System.Convert.ToInt32(result.optServNm))
            {
                // No code in this class re-enables the button, so once disabled it stays disabled
                // for this instance even if a later response reports option services.
                this.btnInternationalPhone.Enabled = false;
            }
        }
        #endregion


        #region プロテクト関数

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The eight child screens are members of Controls, so base.Dispose disposes them;
            // components only holds designer-created components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsManagement));
            btnSettings = new System.Windows.Forms.Button();
            btnCancellationServices = new System.Windows.Forms.Button();
            btnInternationalPhone = new System.Windows.Forms.Button();
            btmPersonalInformation = new System.Windows.Forms.Button();
            btnOptionSettings = new System.Windows.Forms.Button();
            btnDetailedTelephoneBill = new System.Windows.Forms.Button();
            btnBilling = new System.Windows.Forms.Button();
            btnChangePayment = new System.Windows.Forms.Button();
            btnChangePassword = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // btnSettings
            // 
            resources.ApplyResources(btnSettings, "btnSettings");
            btnSettings.BackColor = System.Drawing.Color.Transparent;
            btnSettings.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
            btnSettings.FlatAppearance.BorderSize = 0;
            btnSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btnSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btnSettings.Name = "btnSettings";
            btnSettings.TabStop = false;
            btnSettings.UseVisualStyleBackColor = false;
            btnSettings.Click += btnClick;
            btnSettings.MouseDown += btn_MouseDown;
            btnSettings.MouseUp += btn_MouseUp;
            btnSettings.Paint += btn_Paint;
            // 
            // btnCancellationServices
            // 
            resources.ApplyResources(btnCancellationServices, "btnCancellationServices");
            btnCancellationServices.BackColor = System.Drawing.Color.Transparent;
            btnCancellationServices.FlatAppearance.BorderSize = 0;
            btnCancellationServices.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btnCancellationServices.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btnCancellationServices.ForeColor = System.Drawing.Color.White;
            btnCancellationServices.Name = "btnCancellationServices";
            btnCancellationServices.TabStop = false;
            btnCancellationServices.UseVisualStyleBackColor = false;
            btnCancellationServices.Click += btnClick;
            btnCancellationServices.MouseDown += btn_MouseDown;
            btnCancellationServices.MouseUp += btn_MouseUp;
            btnCancellationServices.Paint += btn_Paint;
            // 
            // btnInternationalPhone
            // 
            resources.ApplyResources(btnInternationalPhone, "btnInternationalPhone");
            btnInternationalPhone.BackColor = System.Drawing.Color.Transparent;
            btnInternationalPhone.FlatAppearance.BorderSize = 0;
            btnInternationalPhone.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btnInternationalPhone.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btnInternationalPhone.ForeColor = System.Drawing.Color.White;
            btnInternationalPhone.Name = "btnInternationalPhone";
            btnInternationalPhone.TabStop = false;
            btnInternationalPhone.UseVisualStyleBackColor = false;
            btnInternationalPhone.Click += btnClick;
            btnInternationalPhone.MouseDown += btn_MouseDown;
            btnInternationalPhone.MouseUp += btn_MouseUp;
            btnInternationalPhone.Paint += btn_Paint;
            // 
            // btmPersonalInformation
            // 
            resources.ApplyResources(btmPersonalInformation, "btmPersonalInformation");
            btmPersonalInformation.BackColor = System.Drawing.Color.Transparent;
            btmPersonalInformation.FlatAppearance.BorderSize = 0;
            btmPersonalInformation.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btmPersonalInformation.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btmPersonalInformation.ForeColor = System.Drawing.Color.White;
            btmPersonalInformation.Name = "btmPersonalInformation";
            btmPersonalInformation.TabStop = false;
            btmPersonalInformation.UseVisualStyleBackColor = false;
            btmPersonalInformation.Click += btnClick;
            btmPersonalInformation.MouseDown += btn_MouseDown;
            btmPersonalInformation.MouseUp += btn_MouseUp;
            btmPersonalInformation.Paint += btn_Paint;
            // 
            // btnOptionSettings
            // 
            resources.ApplyResources(btnOptionSettings, "btnOptionSettings");
            btnOptionSettings.BackColor = System.Drawing.Color.Transparent;
            btnOptionSettings.FlatAppearance.BorderSize = 0;
            btnOptionSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btnOptionSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btnOptionSettings.ForeColor = System.Drawing.Color.White;
            btnOptionSettings.Name = "btnOptionSettings";
            btnOptionSettings.TabStop = false;
            btnOptionSettings.UseVisualStyleBackColor = false;
            btnOptionSettings.Click += btnClick;
            btnOptionSettings.MouseDown += btn_MouseDown;
            btnOptionSettings.MouseUp += btn_MouseUp;
            btnOptionSettings.Paint += btn_Paint;
            // 
            // btnDetailedTelephoneBill
            // 
            resources.ApplyResources(btnDetailedTelephoneBill, "btnDetailedTelephoneBill");
            btnDetailedTelephoneBill.BackColor = System.Drawing.Color.Transparent;
            btnDetailedTelephoneBill.FlatAppearance.BorderSize = 0;
            btnDetailedTelephoneBill.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btnDetailedTelephoneBill.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btnDetailedTelephoneBill.ForeColor = System.Drawing.Color.White;
            btnDetailedTelephoneBill.Name = "btnDetailedTelephoneBill";
            btnDetailedTelephoneBill.TabStop = false;
            btnDetailedTelephoneBill.UseVisualStyleBackColor = false;
            btnDetailedTelephoneBill.Click += btnClick;
            btnDetailedTelephoneBill.MouseDown += btn_MouseDown;
            btnDetailedTelephoneBill.MouseUp += btn_MouseUp;
            btnDetailedTelephoneBill.Paint += btn_Paint;
            // 
            // btnBilling
            // 
            resources.ApplyResources(btnBilling, "btnBilling");
            btnBilling.BackColor = System.Drawing.Color.Transparent;
            btnBilling.FlatAppearance.BorderSize = 0;
            btnBilling.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btnBilling.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btnBilling.ForeColor = System.Drawing.Color.White;
            btnBilling.Name = "btnBilling";
            btnBilling.TabStop = false;
            btnBilling.UseVisualStyleBackColor = false;
            btnBilling.Click += btnClick;
            btnBilling.MouseDown += btn_MouseDown;
            btnBilling.MouseUp += btn_MouseUp;
            btnBilling.Paint += btn_Paint;
            // 
            // btnChangePayment
            // 
            resources.ApplyResources(btnChangePayment, "btnChangePayment");
            btnChangePayment.BackColor = System.Drawing.Color.Transparent;
            btnChangePayment.FlatAppearance.BorderSize = 0;
            btnChangePayment.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btnChangePayment.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btnChangePayment.ForeColor = System.Drawing.Color.White;
            btnChangePayment.Name = "btnChangePayment";
            btnChangePayment.TabStop = false;
            btnChangePayment.UseVisualStyleBackColor = false;
            btnChangePayment.Click += btnClick;
            btnChangePayment.MouseDown += btn_MouseDown;
            btnChangePayment.MouseUp += btn_MouseUp;
            btnChangePayment.Paint += btn_Paint;
            // 
            // btnChangePassword
            // 
            resources.ApplyResources(btnChangePassword, "btnChangePassword");
            btnChangePassword.BackColor = System.Drawing.Color.Transparent;
            btnChangePassword.FlatAppearance.BorderSize = 0;
            btnChangePassword.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btnChangePassword.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btnChangePassword.ForeColor = System.Drawing.Color.White;
            btnChangePassword.Name = "btnChangePassword";
            btnChangePassword.TabStop = false;
            btnChangePassword.UseVisualStyleBackColor = false;
            btnChangePassword.Click += btnClick;
            btnChangePassword.MouseDown += btn_MouseDown;
            btnChangePassword.MouseUp += btn_MouseUp;
            btnChangePassword.Paint += btn_Paint;
            // 
            // panel1
            // 
            resources.ApplyResources(panel1, "panel1");
            panel1.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            panel1.Controls.Add(label5);
            panel1.Controls.Add(btnCancellationServices);
            panel1.Controls.Add(btnInternationalPhone);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(btmPersonalInformation);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(btnOptionSettings);
            panel1.Controls.Add(btnDetailedTelephoneBill);
            panel1.Controls.Add(btnBilling);
            panel1.Controls.Add(btnChangePayment);
            panel1.Controls.Add(btnChangePassword);
            panel1.Name = "panel1";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.BackColor = System.Drawing.Color.Transparent;
            label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.Name = "label3";
            // 
            // panel2
            // 
            resources.ApplyResources(panel2, "panel2");
            panel2.BackgroundImage = global::pritaFen.Properties.Resources.header_background;
            panel2.Controls.Add(btnSettings);
            panel2.Controls.Add(label1);
            panel2.ForeColor = System.Drawing.Color.White;
            panel2.Name = "panel2";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Name = "label1";
            // 
            // SettingsManagement
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(panel2);
            Controls.Add(panel1);
            Name = "SettingsManagement";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

    }
}

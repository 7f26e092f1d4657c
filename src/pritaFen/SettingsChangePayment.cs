/*
 * Shows the current payment method and sends new credit card details to the server. The server
 * reply comes back on another thread and is marshalled to the UI. A success marks the stored login
 * response as credit and redraws the screen. E4000 hides the screen and hands control to the
 * relogin callback.
 */
namespace pritaFen
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using LogArchive;
    using pritaFen.Properties;

    /// <summary>
    /// お支払い方法変更画面。現在の支払い方法を表示し、クレジットカード情報を登録する。
    /// </summary>
    public class SettingsChangePayment : UserControl
    {
        /// <summary>
        /// May be null; it is checked before it is invoked.
        /// </summary>
        private OnMoveToReloginDelegate m_OnMoveToRelogin;
        /// <summary>
        /// Kept after SetPaymentInfo, because a success reply writes the new payment method back
        /// into this same object.
        /// </summary>
        private OnsiteKasukonMessageParser.LoginManagementMenuResponse m_LoginResult;

        public SettingsChangePayment(OnMoveToReloginDelegate onMoveToRelogin)
        {
            this.InitializeComponent();
            this.m_OnMoveToRelogin = onMoveToRelogin;
        }

        /// <summary>
        /// ログイン応答の支払い方法を表示する
        /// </summary>
        public void SetPaymentInfo(OnsiteKasukonMessageParser.LoginManagementMenuResponse result)
        {
            // SetPaymentInfo must run before any update reply arrives, or the success branch would
            // dereference null.
            this.m_LoginResult = result;
            // Only "02" shows the credit label. Every other value, including null, shows the bank
            // label.
            this.lbPayMeans.Text = Localizer.getString(result.payMeans == "02" ? "ONSITE_PAYMENT_CREDIT" : "ONSITE_PAYMENT_BANK");
            // The card fields are cleared on each call, including the redraw after a successful
            // update.
            this.tbCardName.Text = "";
            this.tbCardNumber.Text = "";
            this.tbCardExpiry.Text = "";
        }

        private void ClickButton(object sender, EventArgs e)
        {
            // Both buttons share this handler and are told apart by Name. The back path casts
            // Parent, so the control must sit inside a SettingsManagement.
            if (((Button)sender).Name == "btnSettings")
            {
                ((SettingsManagement)this.Parent).showManagement();
                return;
            }
            // Disabled until the reply handler runs, which re-enables it for every reply, so only
            // one request is in flight.
            this.btnUpdate.Enabled = false;
            OnsiteKasukonMessageParser.UpdateCreditCardInfoRequest request = new OnsiteKasukonMessageParser.UpdateCreditCardInfoRequest();
            request.creditNm = this.tbCardName.Text;
            request.secuCd = this.tbCardNumber.Text;
            request.creditEx = this.tbCardExpiry.Text;
            OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).UpdateCreditCardInfo(request, this.OnUpdateCreditCardInfo);
        }

        /// <summary>
        /// クレジットカード情報変更結果（通信スレッド）。E4000 は再ログインへ。
        /// </summary>
        private void OnUpdateCreditCardInfo(OnsiteKasukonMessageParser.UpdateCreditCardInfoResponse response)
        {
            // `Invoke` blocks the communication thread until the UI delegate finishes.
            this.Invoke(new MethodInvoker(() =>
            {
                this.btnUpdate.Enabled = true;
                // On an HTTP failure the button is re-enabled and no dialog is shown here.
                if (response.nHTTTErrorCode != 0)
                {
                    return;
                }
                // Codes other than E4000 and success only re-enable the button.
                if (response.resCd == "E4000")
                {
                    this.Hide();
                    if (this.m_OnMoveToRelogin != null)
                    {
                        this.m_OnMoveToRelogin();
                    }
                }
                else if (response.resCd == OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
                {
                    this.m_LoginResult.payMeans = "02";
                    this.SetPaymentInfo(this.m_LoginResult);
                    CommonDialog dialog = new CommonDialog(Localizer.getString("APPLICATION_NAME"), Localizer.getString("ONSITE_PAYMENT_UPDATED"), Localizer.getString("STR_C_OK"));
                    // The owner keeps the modal dialog above the main form.
                    dialog.Owner = fa.Program.GetMainForm();
                    dialog.ShowDialog();
                }
            }));
        }

        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.btnSettings = new Button();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.lbPayMeans = new Label();
            this.label2 = new Label();
            this.tbCardName = new TextBox();
            this.label3 = new Label();
            this.tbCardNumber = new TextBox();
            this.label4 = new Label();
            this.tbCardExpiry = new TextBox();
            this.btnUpdate = new Button();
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
            this.label1.Text = Localizer.getString("ONSITE_PAYMENT_TITLE");
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.panel1.BackgroundImage = Resources.app_bacground_blue;
            this.panel1.Controls.Add(this.lbPayMeans);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.tbCardName);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.tbCardNumber);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.tbCardExpiry);
            this.panel1.Controls.Add(this.btnUpdate);
            this.panel1.Location = new Point(0, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(320, 446);
            this.lbPayMeans.BackColor = Color.Transparent;
            this.lbPayMeans.Location = new Point(15, 15);
            this.lbPayMeans.Name = "lbPayMeans";
            this.lbPayMeans.Size = new Size(290, 24);
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(15, 55);
            this.label2.Name = "label2";
            this.label2.Size = new Size(290, 20);
            this.label2.Text = Localizer.getString("ONSITE_PAYMENT_CARD_NAME");
            this.tbCardName.Location = new Point(15, 78);
            this.tbCardName.Name = "tbCardName";
            this.tbCardName.Size = new Size(290, 24);
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(15, 115);
            this.label3.Name = "label3";
            this.label3.Size = new Size(290, 20);
            this.label3.Text = Localizer.getString("ONSITE_PAYMENT_CARD_NUMBER");
            this.tbCardNumber.Location = new Point(15, 138);
            this.tbCardNumber.Name = "tbCardNumber";
            this.tbCardNumber.Size = new Size(290, 24);
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new Point(15, 175);
            this.label4.Name = "label4";
            this.label4.Size = new Size(290, 20);
            this.label4.Text = Localizer.getString("ONSITE_PAYMENT_CARD_EXPIRY");
            this.tbCardExpiry.Location = new Point(15, 198);
            this.tbCardExpiry.Name = "tbCardExpiry";
            this.tbCardExpiry.Size = new Size(290, 24);
            this.btnUpdate.BackColor = Color.Transparent;
            this.btnUpdate.BackgroundImage = Resources.startup_btn_green;
            this.btnUpdate.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnUpdate.FlatAppearance.BorderSize = 0;
            this.btnUpdate.FlatStyle = FlatStyle.Flat;
            this.btnUpdate.Location = new Point(20, 250);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(280, 44);
            this.btnUpdate.TabStop = false;
            this.btnUpdate.Text = Localizer.getString("ONSITE_PAYMENT_UPDATE");
            this.btnUpdate.Click += new EventHandler(this.ClickButton);
            base.AutoScaleMode = AutoScaleMode.None;
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.panel2);
            base.Name = "SettingsChangePayment";
            base.Size = new Size(320, 490);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }

        private Panel panel2;
        private Button btnSettings;
        private Label label1;
        private Panel panel1;
        private Label lbPayMeans;
        private Label label2;
        private TextBox tbCardName;
        private Label label3;
        private TextBox tbCardNumber;
        private Label label4;
        private TextBox tbCardExpiry;
        private Button btnUpdate;
    }
}

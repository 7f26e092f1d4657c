/*
 * Shows the international phone settings screen: a header bar with a back button, and a panel with
 * a usage status label and a request button. Clicks are routed by each button's Name. The back
 * button asks the parent SettingsManagement to hide its child screens. The request button places a
 * new SettingsWeb, pointed at the service URL, on top of this control. Both buttons share handlers
 * that swap their background image on mouse down and up, and a Paint handler that draws the
 * current image and centered text. The parent calls SetUsageStatus to fill the usage label.
 */
namespace pritaFen
{
    public class SettingsInternationalPhone : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 国際電話サイトのURL
        /// </summary>
        private static readonly string URL_INTERNATIONAL_PHONE = "https://info.example/international/";

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The handlers below tell the buttons apart by their Name strings, which
        /// InitializeComponent sets to the field names, so renaming a button in the designer also
        /// requires changing those string comparisons.
        /// </summary>
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbDescription;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnRequest;
        /// <summary>
        /// Its text is replaced by SetUsageStatus whenever the parent opens this screen with an
        /// option service present; otherwise it keeps whatever text the resources gave it.
        /// </summary>
        private System.Windows.Forms.Label lbUsageStatus;
        private System.Windows.Forms.Label lbSettingStatus;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingsInternationalPhone()
        {
            // Builds every child control and wires the shared handlers; the fields are null until
            // this runs.
            InitializeComponent();
        }

        #region イベント

        /// <summary>
        /// 設定ボタンが押された時
        /// </summary>
        private void btn_Click(object sender, System.EventArgs e)
        {
            // The cast assumes only Button controls are wired to this handler, which
            // InitializeComponent guarantees for the two buttons here.
            string btnName = ((System.Windows.Forms.Button)sender).Name;
            if ("btnSettings" == btnName)
            {
                ((SettingsManagement)Parent).showManagement();
            }
            else if ("btnRequest" == btnName)
            {
                // A fresh SettingsWeb is created and added to this control's Controls on every
                // click, then raised above the existing panels so it covers them.
                SettingsWeb formSettingsWeb = new SettingsWeb();
                formSettingsWeb.setUri(URL_INTERNATIONAL_PHONE);
                this.Controls.Add(formSettingsWeb);
                formSettingsWeb.Show();
                formSettingsWeb.BringToFront();
            }
        }

        /// <summary>
        /// ボタン押下時（マウスを押した時に色を反転させる）
        /// </summary>
        private void btn_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the left button switches to the pressed image, but MouseUp restores the normal
            // image for any button, so a right click leaves the image unchanged.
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
                button.BackgroundImage = global::pritaFen.Properties.Resources.settings_btn_menu_2_on;
            }
        }

        /// <summary>
        /// ボタン押下しマウスを離した時
        /// </summary>
        private void btn_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
            string btnName = button.Name;
            if ("btnSettings" == btnName)
            {
                button.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
            }
            else
            {
                button.BackgroundImage = global::pritaFen.Properties.Resources.settings_btn_menu_2;
            }
        }

        /// <summary>
        /// ボタンのPaintイベント（文字列を中央寄せにする為に、自前で描画する）
        /// </summary>
        private void btn_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Paint draws the BackgroundImage that MouseDown and MouseUp swap, so the pressed look
            // appears on the next repaint.
            System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
            System.Drawing.Graphics g = e.Graphics;

            // ボタンの背景色領域の描画
            g.DrawImage(button.BackgroundImage, button.ClientRectangle);

            // 文字列の中央寄せ
            System.Drawing.StringFormat stringFormatCenter = new System.Drawing.StringFormat();
            // Centering both ways places the text in the middle of the client rectangle, for
            // example in the middle of a 200 by 40 pixel button whatever the text width.
            stringFormatCenter.Alignment = System.Drawing.StringAlignment.Center;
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
        /// 本サービスを使用登録するのか表示する
        /// </summary>
        /// <param name="bUsageStatus">利用状態（true:使う、false:使わない）</param>
        public void SetUsageStatus(bool bUsageStatus)
        {
            // true selects the localized string STR_S7_8_5 and false selects STR_S7_8_6.
            if (true == bUsageStatus)
            {
                this.lbUsageStatus.Text = LogArchive.Localizer.getString("STR_S7_8_5");
            }
            else
            {
                this.lbUsageStatus.Text = LogArchive.Localizer.getString("STR_S7_8_6");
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
            // components holds designer-created components that need disposal; the child controls
            // are disposed by the base class along with its Controls collection.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsInternationalPhone));
            btnSettings = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            panel3 = new System.Windows.Forms.Panel();
            btnRequest = new System.Windows.Forms.Button();
            lbUsageStatus = new System.Windows.Forms.Label();
            lbSettingStatus = new System.Windows.Forms.Label();
            lbDescription = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            panel3.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // btnSettings
            // 
            btnSettings.BackColor = System.Drawing.Color.Transparent;
            btnSettings.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
            resources.ApplyResources(btnSettings, "btnSettings");
            btnSettings.FlatAppearance.BorderSize = 0;
            btnSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btnSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btnSettings.ForeColor = System.Drawing.Color.White;
            btnSettings.Name = "btnSettings";
            btnSettings.TabStop = false;
            btnSettings.UseVisualStyleBackColor = false;
            btnSettings.Click += btn_Click;
            btnSettings.MouseDown += btn_MouseDown;
            btnSettings.MouseUp += btn_MouseUp;
            btnSettings.Paint += btn_Paint;
            // 
            // panel1
            // 
            panel1.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            resources.ApplyResources(panel1, "panel1");
            panel1.Controls.Add(panel3);
            panel1.Controls.Add(lbDescription);
            panel1.Name = "panel1";
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.SystemColors.Window;
            panel3.Controls.Add(btnRequest);
            panel3.Controls.Add(lbUsageStatus);
            panel3.Controls.Add(lbSettingStatus);
            resources.ApplyResources(panel3, "panel3");
            panel3.Name = "panel3";
            // 
            // btnRequest
            // 
            btnRequest.BackColor = System.Drawing.Color.Transparent;
            btnRequest.BackgroundImage = global::pritaFen.Properties.Resources.settings_btn_menu_2;
            resources.ApplyResources(btnRequest, "btnRequest");
            btnRequest.FlatAppearance.BorderSize = 0;
            btnRequest.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btnRequest.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btnRequest.ForeColor = System.Drawing.Color.White;
            btnRequest.Name = "btnRequest";
            btnRequest.TabStop = false;
            btnRequest.UseVisualStyleBackColor = false;
            btnRequest.Click += btn_Click;
            btnRequest.MouseDown += btn_MouseDown;
            btnRequest.MouseUp += btn_MouseUp;
            btnRequest.Paint += btn_Paint;
            // 
            // lbUsageStatus
            // 
            resources.ApplyResources(lbUsageStatus, "lbUsageStatus");
            lbUsageStatus.Name = "lbUsageStatus";
            // 
            // lbSettingStatus
            // 
            resources.ApplyResources(lbSettingStatus, "lbSettingStatus");
            lbSettingStatus.Name = "lbSettingStatus";
            // 
            // lbDescription
            // 
            lbDescription.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lbDescription, "lbDescription");
            lbDescription.Name = "lbDescription";
            // 
            // panel2
            // 
            panel2.BackgroundImage = global::pritaFen.Properties.Resources.header_background;
            panel2.Controls.Add(btnSettings);
            panel2.Controls.Add(label1);
            resources.ApplyResources(panel2, "panel2");
            panel2.Name = "panel2";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.ForeColor = System.Drawing.Color.White;
            label1.Name = "label1";
            // 
            // SettingsInternationalPhone
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(panel1);
            Controls.Add(panel2);
            Name = "SettingsInternationalPhone";
            panel1.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

    }
}

/*
 * Shows the call details page inside an embedded web browser, under a header with a settings
 * button. The page appears only when DisplayCallRecord is called, which hands the browser to the
 * shared controller to fill. The settings button is painted by hand from its background image, and
 * the mouse handlers swap that image for the pressed image and back. A click on it returns to the
 * management view of the parent SettingsManagement.
 */
namespace pritaFen
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using pritaFen.Properties;

    public class SettingsDetailedTelephoneBill : UserControl
    {
        public SettingsDetailedTelephoneBill()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 通話明細参照結果応答表示処理
        /// </summary>
        public void DisplayCallRecord()
        {
            // The Default controller instance loads the call record content into wbKasukon; the
            // caller decides when this happens.
            OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).DisplayCallRecord(this.wbKasukon);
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
        /// 設定ボタンﾊﾝﾄﾞﾗ処理
        ///  
        /// [引数]
        /// sender          ｺﾝﾄﾛｰﾙ
        /// e               ｲﾍﾞﾝﾄ引数
        /// </summary>
        private void OnButtonClick(object sender, EventArgs e)
        {
            string name = ((Button)sender).Name;
            if (name == "btnSettings")
            {
                // The cast requires the parent to be a SettingsManagement; any other parent throws
                // InvalidCastException.
                SettingsManagement sm = (SettingsManagement)this.Parent;
                sm.showManagement();
            }
        }

        /// <summary>
        /// ボタン修正待ち受け
        /// </summary>
        private void OnButtonMouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press shows the pressed image, but MouseUp restores the normal image for
            // any mouse button.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Button btn = (Button)sender;
            btn.BackgroundImage = Resources.header_btn_common_on;
        }

        /// <summary>
        /// ボタン修正待ち受け
        /// </summary>
        private void OnButtonMouseUp(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = Resources.header_btn_common;
        }

        /// <summary>
        /// ボタンの描画
        /// </summary>
        private void OnPaintButton(object sender, PaintEventArgs e)
        {
            Button button = (Button)sender;
            // Replaces the standard look: the current background image is stretched over the
            // client area, and the text is centered in a fixed 14-pixel font using the button's
            // ForeColor.
            e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            Brush brush = new SolidBrush(button.ForeColor);
            Font font = new Font("MS UI Gothic", 14 , GraphicsUnit.Pixel);
            e.Graphics.DrawString(button.Text, font, brush,button.ClientRectangle, sf);
            brush.Dispose();
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDetailedTelephoneBill));
            this.btnSettings = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.wbKasukon = new System.Windows.Forms.WebBrowser();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnSettings.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.ForeColor = System.Drawing.Color.White;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.TabStop = false;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.OnButtonClick);
            this.btnSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaintButton);
            this.btnSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnSettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);

            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = global::pritaFen.Properties.Resources.header_background;
            this.panel2.Controls.Add(this.btnSettings);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Name = "panel2";
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";

            resources.ApplyResources(this.wbKasukon, "wbKasukon");
            this.wbKasukon.Name = "wbKasukon";

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.wbKasukon);
            this.Controls.Add(this.panel2);
            this.Name = "SettingsDetailedTelephoneBill";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private IContainer components;
        private Button btnSettings;
        private Panel panel2;
        private Label label1;
        private WebBrowser wbKasukon;
    }
}

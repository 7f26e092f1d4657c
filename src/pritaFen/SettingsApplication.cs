/*
 * Presents application settings stored through SettingsRegistry: a caller ID choice, three toggle
 * switches for keypad DTMF, amount display and startup, and a label naming the mobile plan. The
 * constructor reads each stored value into the matching static flag on MainForm, seeds the control
 * with it, and only then wires the toggle handlers. After that, each handler flips the stored
 * value and mirrors it into MainForm. The plan label is built from the registry plan code, and
 * setLabelText lets other threads refresh it through Invoke.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
    /// <summary>
    /// 設定のアプリケーション画面
    /// </summary>
    public partial class SettingsApplication : UserControl
    {
        /// <summary>
        /// プラン表示更新用のデリゲート
        /// </summary>
        public delegate void setLabelTextDelegate();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingsApplication()
        {
            InitializeComponent();

            MainForm.bCallId = SettingsRegistry.getCallerId();
            cbCallerId.Items.Add(LogArchive.Localizer.getString("STR_S6_2_4"));
            cbCallerId.Items.Add(LogArchive.Localizer.getString("STR_S6_2_8"));
            // Index 0 means off and index 1 means on, the same mapping
            // cbCallerId_SelectedIndexChanged uses.
            int tid = 0;
            if (MainForm.bCallId)
            {
                tid = 1;
            }
            // The designer has already wired the change handler, so this raises
            // cbCallerId_SelectedIndexChanged, which writes the loaded value back to the registry
            // unchanged.
            cbCallerId.SelectedIndex = tid;
            cbCallerId.DropDownStyle = ComboBoxStyle.DropDownList;

            MainForm.bKeypadDtmf = SettingsRegistry.getKeypadDtmf();
            toggleKeypadDtmf.initialize("", "", MainForm.bKeypadDtmf);
            // Subscribed after initialize, so no Changed event raised while the switch is seeded
            // reaches the handler.
            toggleKeypadDtmf.Changed += toggleKeypadDtmf_Changed;

            // 呼出金額の初期値
            MainForm.bAmount = false;
            // The field always starts false here and is written back, so the handler's flip of the
            // stored value follows the switch.
            SettingsRegistry.setAmount(MainForm.bAmount);
            toggleAmount.initialize("", "", MainForm.bAmount);
            toggleAmount.Changed += toggleAmount_Changed;

            MainForm.bStartup = SettingsRegistry.getStartup();
            toggleStartup.initialize("", "", MainForm.bStartup);
            toggleStartup.Changed += toggleStartup_Changed;

            string sText = "";
            // 通信カード契約情報読み込み
            int plan = SettingsRegistry.getMobilePlan();
            // プラン
            sText = DataCommon.getCarrierString(plan) + ", ";
            // The label reads as the carrier, a comma, then the plan name, both looked up from the
            // one plan code.
            sText += DataCommon.getMobilePlanString(plan);

            lbPlan.Text = sText;
        }

        /// <summary>
        /// 発信者番号通知の選択切り替えイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbCallerId_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any index other than 0 counts as on; the list holds two entries.
            if (cbCallerId.SelectedIndex != 0)
            {
                MainForm.bCallId = true;
            }
            else
            {
                MainForm.bCallId = false;
            }
            SettingsRegistry.setCallerId(MainForm.bCallId);
        }

        /// <summary>
        /// キーパッドDTMFのToggle切り替えイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toggleKeypadDtmf_Changed(object sender, EventArgs e)
        {
            // Flips the stored value instead of reading the switch, so the two stay matched only
            // because the constructor seeded the switch from that same stored value.
            MainForm.bKeypadDtmf = !SettingsRegistry.getKeypadDtmf();
            SettingsRegistry.setKeypadDtmf(MainForm.bKeypadDtmf);
        }

        /// <summary>
        /// 呼出し金額のToggle切り替えイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toggleAmount_Changed(object sender, EventArgs e)
        {
            // Same flip-and-store pattern as the DTMF handler, relying on the constructor having
            // written false before seeding the switch.
            MainForm.bAmount = !SettingsRegistry.getAmount();
            SettingsRegistry.setAmount(MainForm.bAmount);
        }

        /// <summary>
        /// PC起動と同時表示のToggle切り替えイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toggleStartup_Changed(object sender, EventArgs e)
        {
            // Same flip-and-store pattern, matched to the switch seeded from getStartup in the
            // constructor.
            MainForm.bStartup = !SettingsRegistry.getStartup();
            SettingsRegistry.setStartup(MainForm.bStartup);
        }

        /// <summary>
        /// 通信契約選択画面のジャンプボタンが押した時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPlanSelect_Click(object sender, EventArgs e)
        {
            ((Settings)Parent).showCarrierPlan();
        }

        /// <summary>
        /// ジャンプボタンを押した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSettings_Click(object sender, EventArgs e)
        {
            String name = ((Button)sender).Name;
            if (name == "btnSettings")
            {
                ((Settings)Parent).showSettings();
            }
        }

        /// <summary>
        /// ボタンをおさえた時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ButtonMouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press shows the pressed image; ButtonMouseUp restores the common image
            // on release of any button.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            var button = (Button)sender;

            // Always uses the header image pair, since btnSettings is the only button wired to
            // these handlers.
            button.BackgroundImage = Properties.Resources.header_btn_common_on;
        }

        /// <summary>
        /// ボタンをはなした時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ButtonMouseUp(object sender, MouseEventArgs e)
        {
            var button = (Button)sender;

            button.BackgroundImage = Properties.Resources.header_btn_common;
        }

        /// <summary>
        /// ボタンの上に文字をのせる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ButtonPaint(object sender, PaintEventArgs e)
        {
            var button = (Button)sender;

            e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);

            var format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            Brush brush = new SolidBrush(button.ForeColor);
            Font font = new Font("MS UI Gothic", 14, GraphicsUnit.Pixel);
            e.Graphics.DrawString(button.Text, font, brush, button.ClientRectangle, format);
            brush.Dispose();
        }

        /// <summary>
        /// プラン表示の更新
        /// </summary>
        public void setLabelText()
        {
            // When called from a non-UI thread, it calls itself again through Invoke on the
            // control's thread, and that second call takes the else branch.
            if (this.InvokeRequired)
            {
                setLabelTextDelegate d = new setLabelTextDelegate(setLabelText);
                this.Invoke(d);
            }
            else
            {
                string sText = "";
                // 通信カード契約情報読み込み
                int plan = SettingsRegistry.getMobilePlan();
                // プラン
                sText = DataCommon.getCarrierString(plan);

                // Unlike the constructor, this sets the label to the carrier string alone, without
                // the plan name.
                lbPlan.Text = sText;
                // Refresh repaints the label at once instead of waiting for the message loop.
                lbPlan.Refresh();
            }
        }
    }
}

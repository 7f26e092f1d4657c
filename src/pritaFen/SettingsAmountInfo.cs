/*
 * Shows per-month call totals on a settings screen. Three radio tabs pick the current month or one
 * of the two months before it, and each pick fetches the count, talk time, limit and cumulative
 * charge from DataCommon.BillGetCumulativeChecks and formats them into labels. The constructor
 * labels the tabs from today's month, checks the first tab and loads its data. VisibleChanged
 * relabels the tabs and reloads whichever tab index was last stored in the static tab field, which
 * every instance shares. The header and link buttons are painted by hand, and MouseDown and
 * MouseUp swap their backgrounds between the on and off images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
    /// <summary>
    /// 設定の通話料金(無料通信)画面
    /// </summary>
    public partial class SettingsAmountInfo : UserControl
    {
        /// <summary>
        /// 選択中のラジオボタン①
        /// </summary>
        static uint tab;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingsAmountInfo()
        {
            InitializeComponent();

            // Runs before the tab is checked, so the tab texts are already set when the first load
            // happens.
            setRadioMonth();

            // 当月に設定
            rBtn1.Checked = true;
            rBtn1.TabStop = false;

            // Setting Checked above already raises rBtn1_CheckedChanged, which sets the on image
            // and calls updateView(0), so this call loads tab 0 a second time.
            updateView(0);
        }

        /// <summary>
        /// ラジオボタンに当月から遡った月を設定する
        /// </summary>
        void setRadioMonth()
        {
            // Reads the clock once, so the tab texts follow the month at the moment of the call;
            // VisibleChanged calls this again, so the texts move on if the month changes while the
            // control exists.
            DateTime date = DateTime.Now;
            int month = date.Month;
            switch (month)
            {
                // The key suffix is month + 9, so months 1 to 12 use suffixes 10 to 21. rBtn1 gets
                // the current month's key and rBtn2 and rBtn3 get the two keys before it, wrapping
                // below 10 back to 21; January gives 10, 21, 20.
                case 1:
                    rBtn1.Text = LogArchive.Localizer.getString("STR_S6_3_10");
                    rBtn2.Text = LogArchive.Localizer.getString("STR_S6_3_21");
                    rBtn3.Text = LogArchive.Localizer.getString("STR_S6_3_20");
                    break;
                case 2:
                    rBtn1.Text = LogArchive.Localizer.getString("STR_S6_3_11");
                    rBtn2.Text = LogArchive.Localizer.getString("STR_S6_3_10");
                    rBtn3.Text = LogArchive.Localizer.getString("STR_S6_3_21");
                    break;
                case 3:
                    rBtn1.Text = LogArchive.Localizer.getString("STR_S6_3_12");
                    rBtn2.Text = LogArchive.Localizer.getString("STR_S6_3_11");
                    rBtn3.Text = LogArchive.Localizer.getString("STR_S6_3_10");
                    break;
                case 4:
                    rBtn1.Text = LogArchive.Localizer.getString("STR_S6_3_13");
                    rBtn2.Text = LogArchive.Localizer.getString("STR_S6_3_12");
                    rBtn3.Text = LogArchive.Localizer.getString("STR_S6_3_11");
                    break;
                case 5:
                    rBtn1.Text = LogArchive.Localizer.getString("STR_S6_3_14");
                    rBtn2.Text = LogArchive.Localizer.getString("STR_S6_3_13");
                    rBtn3.Text = LogArchive.Localizer.getString("STR_S6_3_12");
                    break;
                case 6:
                    rBtn1.Text = LogArchive.Localizer.getString("STR_S6_3_15");
                    rBtn2.Text = LogArchive.Localizer.getString("STR_S6_3_14");
                    rBtn3.Text = LogArchive.Localizer.getString("STR_S6_3_13");
                    break;
                case 7:
                    rBtn1.Text = LogArchive.Localizer.getString("STR_S6_3_16");
                    rBtn2.Text = LogArchive.Localizer.getString("STR_S6_3_15");
                    rBtn3.Text = LogArchive.Localizer.getString("STR_S6_3_14");
                    break;
                case 8:
                    rBtn1.Text = LogArchive.Localizer.getString("STR_S6_3_17");
                    rBtn2.Text = LogArchive.Localizer.getString("STR_S6_3_16");
                    rBtn3.Text = LogArchive.Localizer.getString("STR_S6_3_15");
                    break;
                case 9:
                    rBtn1.Text = LogArchive.Localizer.getString("STR_S6_3_18");
                    rBtn2.Text = LogArchive.Localizer.getString("STR_S6_3_17");
                    rBtn3.Text = LogArchive.Localizer.getString("STR_S6_3_16");
                    break;
                case 10:
                    rBtn1.Text = LogArchive.Localizer.getString("STR_S6_3_19");
                    rBtn2.Text = LogArchive.Localizer.getString("STR_S6_3_18");
                    rBtn3.Text = LogArchive.Localizer.getString("STR_S6_3_17");
                    break;
                case 11:
                    rBtn1.Text = LogArchive.Localizer.getString("STR_S6_3_20");
                    rBtn2.Text = LogArchive.Localizer.getString("STR_S6_3_19");
                    rBtn3.Text = LogArchive.Localizer.getString("STR_S6_3_18");
                    break;
                case 12:
                    rBtn1.Text = LogArchive.Localizer.getString("STR_S6_3_21");
                    rBtn2.Text = LogArchive.Localizer.getString("STR_S6_3_20");
                    rBtn3.Text = LogArchive.Localizer.getString("STR_S6_3_19");
                    break;
            }
        }

        /// <summary>
        /// 画面表示情報の取得（ビルリングサーバへのアクセス）
        /// </summary>
        /// <param name="t"></param>
        void updateView(uint t)
        {
            // 契約情報読み込み
            SettingsRegistry.getMobilePlan();

            DataCommon.DC_RESULT result;
            uint count = 0;
            uint time = 0;
            uint charged = 0;
            uint limit = 0;
            // Stored before the fetch, so VisibleChanged reloads this same tab even when the fetch
            // fails.
            tab = t;

            // An index above 6 skips the fetch and shows all zeros; the tab handlers only pass 0,
            // 1 and 2.
            if (t <= 6)
            {
                result = DataCommon.BillGetCumulativeChecks(t, ref count, ref time, ref charged, ref limit);
                // On failure the code is logged and the display still goes ahead, showing whatever
                // the ref arguments hold, which start at zero.
                if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("BillGetCumulativeChecks(ini) ret = " + (int)result);
                }
            }

            // 画面表示更新
            try
            {
                lblCount.Text = String.Format(LogArchive.Localizer.getString("STR_S6_3_4"), count);
                TimeSpan ts = new TimeSpan(0, 0, (int)time);
                // Under one day this gives "hh:mm:ss", so 3725 s becomes "01:02:05". From one day
                // up it gives "d.hh:mm:ss", so the hours are taken from TotalHours: 26 h shows as
                // "26".
                String strT = ts.ToString();
                // Both the "hh:mm:ss" and the "d.hh:mm:ss" forms keep minutes and seconds at split
                // indices 1 and 2, because the day part is joined by a dot, not a colon.
                String[] arrT = strT.Split(':');
                lblCalls.Text = String.Format(LogArchive.Localizer.getString("STR_S6_3_6"), ((int)ts.TotalHours).ToString("00"), arrT[1], arrT[2]);
                // Limit and cumulative charge are divided by 10 with integer division, which drops
                // the remainder: 1234 becomes 123.
                lblCharged.Text = String.Format(LogArchive.Localizer.getString("STR_S6_3_8"), (limit / 10));
                lblRuikei.Text = (charged / 10) + LogArchive.Localizer.getString("STR_S6_3_22");
            }
            catch (Exception ex)
            {
                // If formatting throws, labels already set keep their new text and the rest keep
                // their old text.
                Log.AplExLog("ViewAmountMonth : ", ex);
                return;
            }
        }

        /// <summary>
        /// ジャンプボタンを押した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSettings_Click(object sender, EventArgs e)
        {
            // The name check lets only the header button navigate; the cast of Parent requires
            // this control to sit inside a Settings container.
            String name = ((Button)sender).Name;
            if (name == "btnSettings")
            {
                ((Settings)Parent).showSettings();
            }
        }

       /// <summary>
       /// お得情報のリンクボタンを押した時の処理
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void btnOtokuLink_Click(object sender, EventArgs e)
        {
            // Opens a fixed address through CustomMethod.OpenUrl and changes nothing on this
            // screen.
            CustomMethod.OpenUrl("http://www.offers.example/profit/index.html");
        }

        /// <summary>
        /// ラジオボタンを押した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rBtn1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the tab losing its check as well as for the one gaining it,
            // so this also resets the old tab to the off image and runs updateView for it.
            RadioButton rBtn = (RadioButton)sender;
            setImg(rBtn);
            updateView(0);
        }

        /// <summary>
        /// ラジオボタンを押した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rBtn2_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rBtn = (RadioButton)sender;
            setImg(rBtn);
            // Index 1 loads the month before the current one, matching the text setRadioMonth
            // gives rBtn2.
            updateView(1);
        }

        /// <summary>
        /// ラジオボタンを押した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rBtn3_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rBtn = (RadioButton)sender;
            setImg(rBtn);
            // Index 2 loads two months back, matching the text setRadioMonth gives rBtn3.
            updateView(2);
        }

        /// <summary>
        /// ラジオボタンの更新
        /// </summary>
        /// <param name="rBtn"></param>
        private void setImg(RadioButton rBtn)
        {
            // The image follows Checked at the time of the event, so when a switch raises the
            // event for both tabs, only the checked tab is left with the on image.
            if (rBtn.Checked)
            {
                // オン時
                rBtn.BackgroundImage = Properties.Resources.settings_tab_common_on;
            }
            else
            {
                // オフ時
                rBtn.BackgroundImage = Properties.Resources.settings_tab_common;
            }
        }

        /// <summary>
        /// ボタンの画像をオンにする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ButtonMouseDown(object sender, MouseEventArgs e)
        {
            // Right and middle presses keep the off image; ButtonMouseUp has no such check and
            // resets on release of any button.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            var button = (Button)sender;
            String name = button.Name;
            // The link button has its own image pair; every other button wired here uses the
            // common header images.
            if (name == "btnOtokuLink")
            {
                button.BackgroundImage = Properties.Resources.settings_btn_menu_2_on;
            }
            else
            {
                button.BackgroundImage = Properties.Resources.header_btn_common_on;
            }
        }

        /// <summary>
        /// ボタンの画像をオフにする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ButtonMouseUp(object sender, MouseEventArgs e)
        {
            var button = (Button)sender;
            String name = button.Name;
            if (name == "btnOtokuLink")
            {
                button.BackgroundImage = Properties.Resources.settings_btn_menu_2;
            }
            else
            {
                button.BackgroundImage = Properties.Resources.header_btn_common;
            }
        }

        /// <summary>
        /// ボタンに文字をのせる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ButtonPaint(object sender, PaintEventArgs e)
        {
            var button = (Button)sender;

            // The background is stretched over the whole client area before the text is drawn, so
            // an image set by MouseDown or MouseUp appears on the next repaint.
            e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);

            var format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            Brush brush = new SolidBrush(button.ForeColor);
            // The text uses a fixed 14-pixel font, whatever the button's Font property holds.
            Font font = new Font("MS UI Gothic", 14, GraphicsUnit.Pixel);
            e.Graphics.DrawString(button.Text, font, brush, button.ClientRectangle, format);
            brush.Dispose();
        }

        /// <summary>
        /// 表示切り替えイベント(画面表示情報の更新)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingsAmountInfo_VisibleChanged(object sender, EventArgs e)
        {
            // リソースから言語表示切り替え
            setRadioMonth();

            // Reuses the static tab from the last updateView, so the control reappears on the tab
            // chosen before, with fresh data.
            updateView(tab);
        }
    }
}

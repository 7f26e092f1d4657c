/*
 * Shows a post-call dialog in one of two modes, chosen by the constructor's bAlert flag: an alert
 * panel, or a call-info panel with duration, two charges, their difference, a monthly figure and
 * the plan name. The two group boxes are separate panels, and the constructor shows one, hides the
 * other and brings the shown one to the front. Both close buttons share owner-drawn handlers that
 * swap background images on press and release. Both link labels share one click handler. Charges
 * arrive in tenths and are printed with one decimal place.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using pritaFen;

namespace pritaFen
{
    /// <summary>
    /// 通話完了時に誘導をする用のフォーム
    /// 発展型：通話完了時にバナー、フォーム等で誘導する機能
    /// </summary>
    public partial class CallBillingShow : Form
    {

        /// <summary>
        /// Consturctor
        /// </summary>
        /// <param name="i_nDurationTime"></param>
        /// <param name="TalkYen"></param>
        /// <param name="CarrierYen"></param>
        public CallBillingShow(int i_nDurationTime, uint TalkYen, uint CarrierYen, bool bAlert)
        {
            InitializeComponent();
            // Replaces the FixedDialog border set by the designer and removes both window-size
            // boxes, so the dialog keeps the size laid out in resources.
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            try
            {

                // Only one panel ends up visible, and the hidden panel's button and link are
                // disabled.
                if (bAlert)
                {
                    try
                    {
                        btnClose.Enabled = false;
                        linkLabel.Enabled = false;
                        gbCallInfo.Hide();
                        gbAlert.Show();
                        gbAlert.BringToFront();
                    }
                    catch (InvalidOperationException EX)
                    {
                        Log.Error(EX.Message);
                    }
                }
                else
                {

                    // The duration is in seconds, so 3725 is shown as "01:02:05".
                    TimeSpan total1 = new TimeSpan(0, 0, (int)i_nDurationTime);
                    lblCallTime.Text = total1.ToString();

                    //通常Ver
                    lbl050Bill.Text = "" + (TalkYen / 10) + "." + (TalkYen % 10) + LogArchive.Localizer.getString("STR_S7_10B_19");
                    // Both charges are in tenths: integer division gives the whole part and the
                    // remainder gives the single decimal, so 1234 shows as "123.4" followed by the
                    // localized unit text.
                    lblCarrierBill.Text = "" + (CarrierYen / 10) + "." + (CarrierYen % 10) + LogArchive.Localizer.getString("STR_S7_10B_19");

                    UInt32 udwPaidDeduction;

                    // The difference between the two charges uses the same tenths unit and is
                    // formatted the same way, inside parentheses.
                    udwPaidDeduction = CarrierYen - TalkYen;
                    lblSagaku.Text = "(" + (udwPaidDeduction / 10) + "." + (udwPaidDeduction % 10) + LogArchive.Localizer.getString("STR_S1_4_6") + ")";

                    // 月間総額を取得
                    UInt32 dw3GCallSec = 0;
                    UInt32 dw3GNCallSec = 0;
                    UInt32 dw050CallSec = 0;
                    UInt32 dwWiFiCallSec = 0;
                    // The four counters are filled by reference, and only the third is displayed.
                    // It is divided by 10 with the remainder dropped, so 1234 shows as "123". On
                    // failure the label reads "Error" and the result code is logged.
                    DataCommon.DC_RESULT dcRet = DataCommon.BillGetCumulativeChecks(0, ref dw3GCallSec, ref dw3GNCallSec, ref dw050CallSec, ref dwWiFiCallSec);
                    if (dcRet == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        lblMonthBill.Text = "" + (dw050CallSec / 10) + LogArchive.Localizer.getString("STR_S1_4_8");
                    }
                    else
                    {
                        lblMonthBill.Text = "Error" + LogArchive.Localizer.getString("STR_S1_4_8");
                        Log.Error("DataCommon.BillGetCumulativeChecks() ret =" + dcRet);
                    }

                    String strPlanName = "";
                    // The plan name comes from the stored setting, and both plan labels receive
                    // identical text.
                    int nSelectedMobilePlan = SettingsRegistry.getMobilePlan();
                    strPlanName = DataCommon.getMobilePlanString(nSelectedMobilePlan);

                    //通常Ver
                    if (MainForm.getLanguage())
                    {
                        // When getLanguage returns true, the localized text comes first and is
                        // followed by a space and the plan name. Otherwise the plan name comes
                        // first with no separator.
                        lblCarrierPlan1.Text = LogArchive.Localizer.getString("STR_S1_4_5") + " " + strPlanName;
                        lblCarrierPlan2.Text = LogArchive.Localizer.getString("STR_S1_4_5") + " " + strPlanName;
                    }
                    else
                    {
                        lblCarrierPlan1.Text = strPlanName + LogArchive.Localizer.getString("STR_S1_4_5");
                        lblCarrierPlan2.Text = strPlanName + LogArchive.Localizer.getString("STR_S1_4_5");
                    }

                    try
                    {
                        btnClose1.Enabled = false;
                        linkLabel1.Enabled = false;
                        gbAlert.Hide();
                        gbCallInfo.Show();
                        gbCallInfo.BringToFront();
                    }
                    catch (InvalidOperationException EX)
                    {
                        Log.Error(EX.Message);
                    }
                }
            }
            catch (InvalidOperationException EX)
            {
                // Only InvalidOperationException is caught here, so the constructor completes with
                // whatever labels were already set.
                Log.Error(EX.Message);
            }
        }

        #region Button関連
        /// <summary>
        /// Shared by both close buttons. Only a left press swaps in the pressed image, while
        /// MouseUp restores the normal image whichever button is released.
        /// </summary>
        private void btnClose_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            ((Button)sender).BackgroundImage = pritaFen.Properties.Resources.menu_btn_black_on;
        }

        private void btnClose_MouseUp(object sender, MouseEventArgs e)
        {
            ((Button)sender).BackgroundImage = pritaFen.Properties.Resources.menu_btn_black;
        }

        private void btnClose_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws the current background image stretched over the client area, then centers
                // the button text over it in a 14-pixel font in the button's ForeColor.
                e.Graphics.DrawImage(((Button)sender).BackgroundImage, ((Button)sender).ClientRectangle);

                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                System.Drawing.Brush brush = new System.Drawing.SolidBrush(((Button)sender).ForeColor);
                System.Drawing.Font font = new System.Drawing.Font("MS UI Gothic", 14, GraphicsUnit.Pixel);
                e.Graphics.DrawString(((Button)sender).Text, font, brush, ((Button)sender).ClientRectangle, sf);
                brush.Dispose();
            }
            catch (Exception ex)
            {
                Log.AplExLog("CallBillingShow", ex);
            }
        }

        /// <summary>
        /// Both close buttons are wired here and close the form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        /// <summary>
        /// Both link labels are wired to this handler and open the same fixed address.
        /// </summary>
        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CustomMethod.OpenUrl("http://www.service.example/profit/");
        }

    }
}

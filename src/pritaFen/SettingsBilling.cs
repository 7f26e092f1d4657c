/*
 * Shows billing details for one of three months: the base month taken from a login-menu response
 * and the two months before it. ShowBillingInformation stores the response, derives the month
 * numbers, labels the three radio tabs and checks the current-month tab. Checking a tab runs
 * OnChangeRadioButtonCheckedChanged, which computes a yyyyMM string, disables the buttons and
 * sends a DisplayBillingInfoRequest with OnResult as the callback. OnResult then either hands
 * control back through one of the two owner delegates or fills the summary labels and the list
 * view on the UI thread. ShowBillingInformation must run before any tab click can send a request.
 */
using LogArchive;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using pritaFen.Properties;

namespace pritaFen
{
    public partial class SettingsBilling : UserControl
    {
        /// <summary>
        /// Callbacks supplied by the owner; OnResult calls one of them after hiding this control
        /// when the response carries certain error codes.
        /// </summary>
        public delegate void OnMoveToReloginDelegate();
        public delegate void OnMoveToSettingsDelegate();
        /// <summary>
        /// Base month parsed from demdBaseYM; the previous-month request strings take their year
        /// from it.
        /// </summary>
        private DateTime currentDate;
        /// <summary>
        /// Number of the month before the base month, from 0 to 11; 0 stands for December of the
        /// previous year.
        /// </summary>
        private int currentMonth;
        /// <summary>
        /// One less than currentMonth, from -1 to 10; zero or below wraps into the previous year
        /// when the request string is built.
        /// </summary>
        private int prevPrevMonth;
        /// <summary>
        /// Stays null until a response with a non-zero base month arrives, and while null the tab
        /// handler sends no request.
        /// </summary>
        private OnsiteKasukonMessageParser.LoginManagementMenuResponse loginManagementMenuResponse;
        private OnMoveToReloginDelegate onMoveToReloginDelegate;
        private OnMoveToSettingsDelegate onMoveToSettingsDelegate;
        /// <summary>
        /// Compared with demdBaseYM, not with an amount; a match shows the zero-amount message and
        /// sends no request.
        /// </summary>
        private static readonly string ZERO_BILLING_AMOUNT = "000000";

        /// <summary>
        /// Summary panel and list stay hidden until OnResult has data to show.
        /// </summary>
        public SettingsBilling(OnMoveToReloginDelegate onMoveToReloginDelegate, OnMoveToSettingsDelegate onMoveToSettingsDelegate)
        {
            this.InitializeComponent();
            this.pnBillingSummary.Hide();
            this.lvBillingDetails.Hide();
            this.onMoveToReloginDelegate = onMoveToReloginDelegate;
            this.onMoveToSettingsDelegate = onMoveToSettingsDelegate;
        }

        /// <summary>
        /// Only btnSettings is wired here; the parent must be a SettingsManagement, or the cast
        /// throws.
        /// </summary>
        private void OnClickButton(object sender, EventArgs e)
        {
            string name = ((Button)sender).Name;
            if (name == "btnSettings") /* Go back to Settings */
            {
                ((SettingsManagement)this.Parent).showManagement();
                this.EnableButtonsAndCursor();
            }
        }

        /// <summary>
        /// Returns early on the zero marker without storing the response, so any response stored by
        /// an earlier call is kept.
        /// </summary>
        public void ShowBillingInformation(OnsiteKasukonMessageParser.LoginManagementMenuResponse loginManagementMenuResponse)
        {
            this.EnableButtonsAndCursor();
            if (loginManagementMenuResponse.demdBaseYM == ZERO_BILLING_AMOUNT)
            {
                ShowZeroAmountMessage();
                return;
            }
            this.loginManagementMenuResponse = loginManagementMenuResponse;
            // ParseExact throws FormatException for anything that is not exactly yyyyMM.
            this.currentDate = DateTime.ParseExact(loginManagementMenuResponse.demdBaseYM, "yyyyMM", CultureInfo.InvariantCulture, DateTimeStyles.None);
            // Each case takes three consecutive string keys in falling order, wrapping from 10
            // back to 21; January takes 10, 21, 20 and March takes 12, 11, 10.
            switch (this.currentDate.Month)
            {
                case 1:
                    this.btnCurrentMonth.Text = LogArchive.Localizer.getString("STR_S6_3_10");
                    this.btnPreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_21");
                    this.btnPrePreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_20");
                    break;
                case 2:
                    this.btnCurrentMonth.Text = LogArchive.Localizer.getString("STR_S6_3_11");
                    this.btnPreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_10");
                    this.btnPrePreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_21");
                    break;
                case 3:
                    this.btnCurrentMonth.Text = LogArchive.Localizer.getString("STR_S6_3_12");
                    this.btnPreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_11");
                    this.btnPrePreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_10");
                    break;
                case 4:
                    this.btnCurrentMonth.Text = LogArchive.Localizer.getString("STR_S6_3_13");
                    this.btnPreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_12");
                    this.btnPrePreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_11");
                    break;
                case 5:
                    this.btnCurrentMonth.Text = LogArchive.Localizer.getString("STR_S6_3_14");
                    this.btnPreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_13");
                    this.btnPrePreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_12");
                    break;
                case 6:
                    this.btnCurrentMonth.Text = LogArchive.Localizer.getString("STR_S6_3_15");
                    this.btnPreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_14");
                    this.btnPrePreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_13");
                    break;
                case 7:
                    this.btnCurrentMonth.Text = LogArchive.Localizer.getString("STR_S6_3_16");
                    this.btnPreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_15");
                    this.btnPrePreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_14");
                    break;
                case 8:
                    this.btnCurrentMonth.Text = LogArchive.Localizer.getString("STR_S6_3_17");
                    this.btnPreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_16");
                    this.btnPrePreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_15");
                    break;
                case 9:
                    this.btnCurrentMonth.Text = LogArchive.Localizer.getString("STR_S6_3_18");
                    this.btnPreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_17");
                    this.btnPrePreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_16");
                    break;
                case 10:
                    this.btnCurrentMonth.Text = LogArchive.Localizer.getString("STR_S6_3_19");
                    this.btnPreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_18");
                    this.btnPrePreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_17");
                    break;
                case 11:
                    this.btnCurrentMonth.Text = LogArchive.Localizer.getString("STR_S6_3_20");
                    this.btnPreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_19");
                    this.btnPrePreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_18");
                    break;
                case 12:
                    this.btnCurrentMonth.Text = LogArchive.Localizer.getString("STR_S6_3_21");
                    this.btnPreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_20");
                    this.btnPrePreMonth.Text = LogArchive.Localizer.getString("STR_S6_3_19");
                    break;
            }
            // For example, a base month of July gives currentMonth 6 and prevPrevMonth 5.
            this.currentMonth = Convert.ToInt32(this.currentDate.Month) - 1;
            this.prevPrevMonth = this.currentMonth - 1;
            // Unchecking first makes CheckedChanged fire again even if this tab was already
            // checked, so a new request goes out for the new response.
            if (btnCurrentMonth.Checked) btnCurrentMonth.Checked = false;
            btnCurrentMonth.Checked = true;
        }

        /// <summary>
        /// Sets only the status text and hides the two data controls; tbDescription keeps whatever
        /// visibility it had.
        /// </summary>
        private void ShowZeroAmountMessage()
        {
            this.lbBillingStatus.Text = LogArchive.Localizer.getString("STR_S7_10B_15");
            this.pnBillingSummary.Hide();
            this.lvBillingDetails.Hide();
        }

        /// <summary>
        /// Used together with resCd "E3018": these error codes send the user back to Settings
        /// instead of to relogin.
        /// </summary>
        private Boolean IsCommonResponseErrorExceptGeneralOnsiteError(String errCd)
        {
            switch (errCd)
            {
                case "E0501":
                case "E0502":
                case "E0503":
                case "E0511":
                case "E0512":
                case "E0513":
                case "E0514":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Callback for DisplayBillingInfo. UI changes go through Invoke so they happen on the
        /// control's thread.
        /// </summary>
        private void OnResult(OnsiteKasukonMessageParser.DisplayBillingInfoResponse result)
        {
            // On a transport error only the buttons are re-enabled; the data controls stay hidden,
            // as the tab handler left them.
            if (result.nHTTTErrorCode != 0)
            {
                EnableButtonsAndCursor();
                return;
            }

            // errCd "E0516" is excluded here even when resCd is not success; the code below treats
            // it as a zero-amount month.
            if (result.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS && result.errCd != "E0516")
            {
                this.EnableButtonsAndCursor();
                // Two characters of capacity hold the flag; an empty value or "0" counts as not
                // changed.
                StringBuilder is_password_modefied = new StringBuilder(2);
                DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.PASSWORD_CHANGED, is_password_modefied, is_password_modefied.Capacity);
                bool password_modefied = !(string.IsNullOrEmpty(is_password_modefied.ToString()) || is_password_modefied.ToString() == "0");
                // When the password-changed flag is set, E4000 resets both password settings to
                // "0" before the switch to relogin.
                if (result.resCd == "E4000")
                {
                    if (password_modefied)
                    {
                        DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.PASSWORD_OMISSION, "0");
                        DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.PASSWORD_CHANGED, "0");
                    }
                }
                // E4000, or E3018 with E0515, leads to relogin; other common codes lead to
                // Settings; any other error just leaves the status label empty.
                if (result.resCd == "E4000"
                        || (result.resCd == "E3018" && result.errCd == "E0515"))
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        Hide();
                        if (onMoveToReloginDelegate != null)
                        {
                            onMoveToReloginDelegate();
                        }
                    });
                }
                else
                {
                    if (OnsiteKasukonErrorMessage.IsCommonOnsiteResponseCode(result.resCd) ||
                            (result.resCd == "E3018" && IsCommonResponseErrorExceptGeneralOnsiteError(result.errCd)))
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            Hide();
                            if (onMoveToSettingsDelegate != null)
                            {
                                onMoveToSettingsDelegate();
                            }
                        });
                    }
                }
                return;
            }
            
            // Invoke needs a created window handle, so the result is applied only when one exists.
            if (this.InvokeRequired || this.IsHandleCreated)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    // A zero detail count is handled the same way as errCd "E0516".
                    if (result.errCd == "E0516" || result.demdCnt == "0")
                    {
                        ShowZeroAmountMessage();
                        this.EnableButtonsAndCursor();
                        return;
                    }
                    this.pnBillingSummary.Show();
                    this.lvBillingDetails.Show();
                    this.tbDescription.Show();
                    StringBuilder strPhoneNumber = new StringBuilder(64);
                    // If the number cannot be formatted, the status label keeps the empty text set
                    // when the tab changed.
                    DataCommon.DC_RESULT myNumberResult = DataCommon.getInstance().PhoneTransformNumber(MainForm.strMyNumber, strPhoneNumber, strPhoneNumber.Capacity);
                    if (myNumberResult == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    { 
                        lbBillingStatus.Text = strPhoneNumber.ToString() + " " + LogArchive.Localizer.getString("STR_S7_10A_15");
                    }
                    // BeginUpdate and EndUpdate hold back redrawing while the rows are replaced.
                    lvBillingDetails.BeginUpdate();
                    lvBillingDetails.Items.Clear();
                    lbBillingIDValue.Text = result.demdNo;
                    lbInquiryIDValue.Text = result.chargReferID;
                    // For 202403 the text is "2024", a localized separator, "03" and a localized
                    // suffix.
                    DateTime d = DateTime.ParseExact(result.demdYM, "yyyyMM", CultureInfo.InvariantCulture, DateTimeStyles.None);
                    lbBillingDateValue.Text = d.Year + LogArchive.Localizer.getString("STR_S7_10B_17") + d.Month.ToString("D2") + LogArchive.Localizer.getString("STR_S7_10B_18");
                    lbTotalAmountValue.Text = result.demdTotal + LogArchive.Localizer.getString("STR_S7_10B_19") + LogArchive.Localizer.getString("STR_S7_10B_20");
                    lvBillingDetails.View = View.Details;
                    string[] arr;
                    ListViewItem itm = null;
                    // Update List view
                    List<OnsiteKasukonMessageParser.DisplayBillingInfoResponse.BillingDetailsInfo> item = result.billingDetailsInfos.OrderBy(x => Convert.ToInt32(x.showOrder)).ToList();
                    for (int i = 0; i < Convert.ToInt32(result.demdCnt); i += 1)
                    {
                        arr = new string[] { item[i].demdName, item[i].taxName, item[i].demdSum };
                        itm = new ListViewItem(arr);
                        lvBillingDetails.Items.Add(itm);
                    }
                    lvBillingDetails.EndUpdate();
                    lvBillingDetails.Refresh();
                    this.EnableButtonsAndCursor();
                });
            }
        }

        /// <summary>
        /// Header cells are filled sandy brown, then the default header text is drawn on top.
        /// </summary>
        private void lvBillingDetails_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.SandyBrown, e.Bounds);
            e.DrawText();
        }

        /// <summary>
        /// Left empty, so with OwnerDraw on, every visible cell comes from DrawSubItem.
        /// </summary>
        private void lvBillingDetails_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
        }

        /// <summary>
        /// Draws only the cell text with default flags; no background or selection highlight is
        /// painted.
        /// </summary>
        private void lvBillingDetails_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            TextFormatFlags flags = TextFormatFlags.Default;
            e.DrawText(flags);
        }

        /// <summary>
        /// Runs for the tab being unchecked and for the tab being checked; both reset the display
        /// and swap their tab image, but only the checked one sends a request.
        /// </summary>
        private void OnChangeRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            pnBillingSummary.Hide();
            lvBillingDetails.Hide();
            this.lbBillingStatus.Text = "";

            if (rb.Checked)
            {
                rb.BackgroundImage = global::pritaFen.Properties.Resources.settings_tab_common_on;
            }
            else
            {
                rb.BackgroundImage = global::pritaFen.Properties.Resources.settings_tab_common;
            }
            
            // A null response means ShowBillingInformation has not stored data yet, so there is
            // nothing to request.
            if (rb.Checked == false || loginManagementMenuResponse == null) return;

            // The buttons stay disabled until OnResult, or the Settings button, re-enables them.
            this.DisableButtonsAndCursor();
            OnsiteKasukonMessageParser.DisplayBillingInfoRequest displayInfRequest = new OnsiteKasukonMessageParser.DisplayBillingInfoRequest();
            displayInfRequest.bundleID = loginManagementMenuResponse.chargReferID;
            if (rb.Name == "btnCurrentMonth")
            {
                displayInfRequest.inDemdYM = loginManagementMenuResponse.demdBaseYM;
            }
            else if (rb.Name == "btnPreMonth")
            {
                // 202405 gives currentMonth 4 and "202404"; 202401 gives 0, so the year drops by
                // one and the month is 12, giving "202312".
                displayInfRequest.inDemdYM = this.currentMonth > 0 ? currentDate.Year + this.currentMonth.ToString("D2") : (Convert.ToInt32(currentDate.Year) - 1).ToString() + (12 + this.currentMonth).ToString("D2");
            }
            else if (rb.Name == "btnPrePreMonth")
            {
                // 202403 gives prevPrevMonth 1 and "202401"; 202401 gives -1, so the year drops by
                // one and the month is 11, giving "202311".
                displayInfRequest.inDemdYM = this.prevPrevMonth > 0 ? currentDate.Year + this.prevPrevMonth.ToString("D2") : (Convert.ToInt32(currentDate.Year) - 1).ToString() + (12 + this.prevPrevMonth).ToString("D2") ;
            }
            // OnResult is passed in as the callback and receives the response.
            OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).DisplayBillingInfo(displayInfRequest, this.OnResult);

        }

        /// <summary>
        /// Only the left button shows the pressed image; releasing any button restores the normal
        /// image.
        /// </summary>
        private void OnMouseDownButton(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            Button mb = (Button)sender;
            mb.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common_on;
        }

        private void OnMouseUpButton(object sender, MouseEventArgs e)
        {
            Button mb = (Button)sender;
            mb.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
        }

        /// <summary>
        /// Draws the background image stretched over the button, then the text centred in a
        /// 14-pixel font.
        /// </summary>
        private void OnPaintButton(object sender, PaintEventArgs e)
        {
            Button mb = (Button)sender;
            e.Graphics.DrawImage(mb.BackgroundImage, mb.ClientRectangle);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            Brush brush = new SolidBrush(mb.ForeColor);
            Font font = new Font("MS UI Gothic", 14, GraphicsUnit.Pixel);
            e.Graphics.DrawString(mb.Text, font, brush, mb.ClientRectangle, stringFormat);
            brush.Dispose();
        }
        
        
        /// <summary>
        /// If called off the UI thread, re-invokes itself on the UI thread before touching the four
        /// buttons and the wait cursor.
        /// </summary>
        private void DisableButtonsAndCursor()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    DisableButtonsAndCursor();
                });
                return;
            }
            btnSettings.Enabled = false;
            btnCurrentMonth.Enabled = false;
            btnPreMonth.Enabled = false;
            btnPrePreMonth.Enabled = false;
            this.UseWaitCursor = true;
        }
        
        /// <summary>
        /// Counterpart of DisableButtonsAndCursor with the same thread marshalling; it is called on
        /// every branch of OnResult that updates the screen and also by the Settings button.
        /// </summary>
        private void EnableButtonsAndCursor()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    EnableButtonsAndCursor();
                });
                return;
            }
            btnSettings.Enabled = true;
            btnCurrentMonth.Enabled = true;
            btnPreMonth.Enabled = true;
            btnPrePreMonth.Enabled = true;
            this.UseWaitCursor = false;
        }        
    }
}

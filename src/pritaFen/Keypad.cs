/*
 * Implements a phone dialer control: it builds the dialed string in telnumber from on-screen
 * buttons, the keyboard, pasted text and the public setters, shows a formatted copy with any
 * matching contact name, and places outgoing calls. Each input path edits telnumber, then calls
 * setNumberDisplay to refresh the labels and panel background and setBtnOutgoingImage to choose
 * the call button image. Changing the number label's text also fires setLabelTelNumber, which
 * resizes its font. callOut checks the number through MainForm and DataCommon, hides the main
 * form, marks CallControl busy and opens a CallForm; when that form closes, the main form is shown
 * again and the keypad is cleared. One Forms timer serves the long presses of the 0 key and the
 * backspace key, and a flag per key tells its Tick handler whether that key is still held.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


using WebPhonebookModule;

namespace pritaFen
{
    public class Keypad : UserControl
    {
        /// <summary>
        /// Length cap checked by mousePressed and setText. Numbers starting with "184" or "186" get
        /// this value plus 3, so 35 characters instead of 32.
        /// </summary>
        private const int MAX_KETPAD_TEL_NUMBER = 32;   // MAX dialed number

        /// <summary>
        /// Set when 0 is pressed and cleared when it is released or loses focus.
        /// self_timer_Plus_Tick turns the trailing 0 into '+' only while this is still true.
        /// </summary>
        private bool timerPlusDown;     // [0] key held
        /// <summary>
        /// Same role for backspace: set on press when the number is non-empty and cleared on
        /// release, so the clear-all tick acts only if the key is still down after the interval.
        /// </summary>
        private bool timerZdown;        // [Backspace] key held

        /// <summary>
        /// Contact editor, created on first use by contactAdd and added to this control's Controls.
        /// It stays null until then, which is why the hide paths test for null first.
        /// </summary>
        private ContactsEdit cEdit;

        /// <summary>
        /// Raw dialed string, separate from the formatted text in the number label. An empty value
        /// disables the call button and short-circuits setNumberDisplay and setName.
        /// </summary>
        private string telnumber = "";

        /// <summary>
        /// Shared by both long-press features: each press sets a 1000 ms interval and starts it,
        /// and it is stopped on its first tick and on release.
        /// </summary>
        private System.Windows.Forms.Timer self_timer = new System.Windows.Forms.Timer();

        private FileIO fileIO = new FileIO();

        /// <summary>
        /// Contact id the current number came from, or -1. Manual edits reset it to -1,
        /// setTelNumber(int, string) sets it, and callOut passes it to CallForm and then resets it.
        /// </summary>
        private int contacts_id = -1;

        /// <summary>
        /// Appends a non-zero code in parentheses, for example "text" with 5 gives "text(5)".
        /// Dialog creation and logging are posted to the main form's thread with BeginInvoke, and
        /// an exception while posting is logged rather than thrown.
        /// </summary>
        private void ErrorDialog(string temp, int error)
        {
            System.Windows.Forms.MethodInvoker mi;

            try
            {
                if (error != 0) temp += "(" + error + ")";

                MainForm mf = fa.Program.GetMainForm();
                mi = delegate()
                {
                    CommonDialog CommonDialog = new CommonDialog(LogArchive.Localizer.getString("STR_C_ERR"), temp, "");
                    CommonDialog.Owner = fa.Program.GetMainForm();
                    CommonDialog.Show();
                    Log.Error(temp);
                };
                // BeginInvoke returns at once; the dialog appears and the message is logged later,
                // on the main form's UI thread.
                mf.BeginInvoke(mi);
            }
            catch (System.Exception e) { Log.AplExLog("CallForm ErrorDialog():", e); }
        }


        /*
         * Constractor
         */
        public Keypad()
        {
            // Must run first, because the labels, buttons and text box used below are created
            // there.
            InitializeComponent();
            lbl_numberLabel.Text = telnumber;
            timerPlusDown = false;
            btnCall.Text = LogArchive.Localizer.getString("STR_S1_1_1");

            // add context menu to set clipboard
            ContextMenuStrip context = new ContextMenuStrip();
            // The paste item copies clipboard text into textTmp. Its TextChanged handler setText
            // then merges that text into the number, with the same length cap and conversion as
            // typed input.
            ToolStripMenuItem menuItemPaste = new ToolStripMenuItem();
            menuItemPaste.Text = LogArchive.Localizer.getString("STR_S1_1_5");
            menuItemPaste.Click += delegate
            {
                if (Clipboard.ContainsText() == true) textTmp.Text = Clipboard.GetText();
            };
            context.Items.Add(menuItemPaste);
            // The same menu is attached to both the number label and the panel behind it, so a
            // right-click on either offers paste.
            lbl_numberLabel.ContextMenuStrip = context;
            dialerInput.ContextMenuStrip = context;
            // add context menu to set clipboard

            // set event
            textTmp.TextChanged += new EventHandler(this.setText);

            // Starting status: setup required (orange) before MainForm reports initialization,
            // otherwise unregistered (red) until a later setLabelText call reports registration.
            if (MainForm.bInitialized == false)
            {
                setLabelText(LogArchive.Localizer.getString("STR_S1_12_1"), NOTIFICATIONSTATE_TYPE_SETUP_REQUIRED);
            }
            else
            {
                setLabelText(LogArchive.Localizer.getString("STR_S1_1_3"), NOTIFICATIONSTATE_TYPE_UNREGISTER);
            }
            // Applies the current phonebook mode to the add-contact button when the control is
            // built.
            HideContactEdit();
        }

        /// <summary>
        /// Contact edit を隠す
        /// WebPhonebookと、ローカルアドレスで、機能が違うため、ハンドリング
        /// </summary>
        public void HideContactEdit()
        {
            // A true result from isUseAddressBook takes the local address book branch: the
            // add-contact button is hidden and any open editor is closed. Otherwise the button is
            // shown and an open editor is left as it is.
            if (WebPhonebookModule.WebPhonebookController
                  .GetInstance(WebPhonebookModule.WebPhonebookController.WebPhonebookAction.ACTION_GETNAME)
                  .isUseAddressBook())
            {
                // ローカルアドレス
                btn_Contact.Hide();

                if (cEdit != null && cEdit.Visible == true)
                    cEdit.Hide();
            }
            else
            {
                // Webphonebook
                btn_Contact.Show();
            }
        }

        /// <summary>
        /// Values for setLabelText's flag argument. Any other value keeps the current background
        /// color, but the text and call button are still updated.
        /// </summary>
        const int NOTIFICATIONSTATE_TYPE_REGISTER = 1;
        const int NOTIFICATIONSTATE_TYPE_UNREGISTER = 0;
        const int NOTIFICATIONSTATE_TYPE_SETUP_REQUIRED = 2;

        public delegate void setLacelTextDelegate(string i_str, int flag);


        /// <summary>
        /// If called from another thread, it re-posts itself through BeginInvoke with the same
        /// arguments and returns. The label changes below therefore run on the control's own
        /// thread.
        /// </summary>
        public void setLabelText(string i_str, int flag)
        {
            if (this.InvokeRequired == true)
            {
                setLacelTextDelegate del = setLabelText;
                this.BeginInvoke(del, new object[] { i_str, flag });
                return;
            }

            // Green means registered, red unregistered and orange setup required.
            if (flag == NOTIFICATIONSTATE_TYPE_REGISTER)    /* register */
            {
                lblNotifier.BackColor = System.Drawing.Color.FromArgb(0, 255, 0);
            }
            else if (flag == NOTIFICATIONSTATE_TYPE_UNREGISTER)     /* unregister */
            {
                lblNotifier.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            }
            else if (flag == NOTIFICATIONSTATE_TYPE_SETUP_REQUIRED)
            {
                lblNotifier.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            }
            lblNotifier.Text = i_str;
            // Registration state feeds callbuttonColorIsEnable, so the call button image is
            // recomputed with each status change.
            setBtnOutgoingImage();
            lblNotifier.Refresh();
        }


        /// <summary>
        /// Focuses textTmp so typed characters arrive through setText and Back or Return through
        /// keyDown, and reapplies the phonebook mode to the contact button.
        /// </summary>
        public void setFocus()
        {
            textTmp.Focus();
            HideContactEdit();
        }


        /// <summary>
        /// Refreshes the name label after contact data may have changed, called after the editor's
        /// OK and on visibility changes.
        /// </summary>
        public void setName()
        {
            if (telnumber.Length == 0)
            {
                lbl_nameLabel.Text = "";
                return;
            }

            // If the number is still stored under contacts_id, the label is left as it is.
            // Otherwise the id is dropped and the name is looked up by number alone.
            bool bret = DataCommon.getInstance().findNumberFromContact(contacts_id, telnumber);

            if (bret == false)
            {
                contacts_id = -1;
                string name = DataCommon.getInstance().getNameFromNumber(telnumber);
                // Only a length above 1 counts as a name here, so a one-character result shows as
                // blank.
                if (name.Length > 1)    // not empty.
                {
                    lbl_nameLabel.Text = name;
                }
                else
                {
                    lbl_nameLabel.Text = "";
                }
            }
        }


        /// <summary>
        /// 番号・名前の表示を更新し、フリーダイヤルの場合は背景を切り替える
        /// </summary>
        /// <param name="number">telephone number</param>        
        private void setNumberDisplay(string number)
        {
            // An empty number resets the call button text, both labels and the panel background,
            // and returns before any formatting or lookup.
            if (number.Length == 0)
            {
                btnCall.Text = LogArchive.Localizer.getString("STR_S1_1_1");
                lbl_nameLabel.Text = "";
                lbl_numberLabel.Text = "";
                dialerInput.BackgroundImage = global::pritaFen.Properties.Resources.keypad_pb_background;
                return;				// パラメータなし
            }
            DataCommon dc = DataCommon.getInstance();

            // Capacity is the input length plus 10 and is passed as the output limit; an
            // 11-character number gives 21.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(number.Length + 10);
            DataCommon.DC_RESULT ret = dc.PhoneTransformNumber(number, sb, sb.Capacity);
            // When formatting fails, the number label keeps its previous text and only an error is
            // logged.
            if (ret == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                lbl_numberLabel.Text = sb.ToString();
            }
            else
            {
                Log.Error("setLabelTelNumber:PhoneTransformNumber ret = " + ret);
            }

            //  check the telephone number set.
            if (number.Length != 0)
            {
                // contractsから検索
                if (dc.isAddedContacts(number)) // 登録済み
                {
                    // A name is looked up only for numbers already in contacts; other numbers get
                    // a blank name label.
                    string name = dc.getNameFromNumber(number);

                    if (name.Length > 1)    // not empty.
                    {
                        lbl_nameLabel.Text = name;
                    }
                    else
                    {
                        lbl_nameLabel.Text = "";
                    }
                }
                else    // 未登録
                {
                    lbl_nameLabel.Text = "";
                }
            }
            else
            {
                
                lbl_nameLabel.Text = "";
            }

            // editCallNumberを実施して取得した番号（editCallTelNumber）
            var editCallTelNumber = MainForm.editCallNumber(number);

            // editCallTelNumberが11桁である場合
            if (editCallTelNumber.Length == 11)
            {
                // Reached only when MainForm.editCallNumber yields exactly 11 characters.
                // PhoneIsFree then selects the alternate panel background, and the method returns
                // without resetting the call button text.
                bool bFree = dc.PhoneIsFree(editCallTelNumber);     // フリーダイヤルかどうか
                if (bFree == true)  // フリーダイヤルの場合
                {
                    dialerInput.BackgroundImage = global::pritaFen.Properties.Resources.keypad_pb_background_free;
                }
                else
                {
                    dialerInput.BackgroundImage = global::pritaFen.Properties.Resources.keypad_pb_background;
                }
                return;
            }

            // editCallTelNumberが11桁ではない場合
            btnCall.Text = LogArchive.Localizer.getString("STR_S1_1_1");
            // A converted number of any other length restores the call button text and the normal
            // background.
            dialerInput.BackgroundImage = global::pritaFen.Properties.Resources.keypad_pb_background;
        }
    





        /// <summary>
        /// set telephone number and label telephone numberを表示
        /// </summary>
        public void setTelNumber(string number)
        {
            // Stored after MainForm.editCharacterByte, the same conversion setText applies to
            // typed text. No length cap is applied on this path.
            telnumber = MainForm.editCharacterByte(number);
            setNumberDisplay(telnumber);
            setBtnOutgoingImage();
        }


        /// <summary>
        /// set telephone number and label telephone numberを表示
        /// </summary>
        public void setTelNumber(int contactId, string number)
        {
            // The id is kept so callOut and setName can use it. The name label is then filled from
            // the id, overriding the number-based name setNumberDisplay just wrote.
            contacts_id = contactId;
            telnumber = MainForm.editCharacterByte(number);
            setNumberDisplay(telnumber);
            lbl_nameLabel.Text = DataCommon.getInstance().getNameFromId(contactId);
            setBtnOutgoingImage();
 
            // An open contact editor is closed, because it was filled for the previous number.
            if (cEdit != null && cEdit.Visible == true)
                cEdit.Hide();
        }

        // number 0 long press = '+' (0x002b)
        private void self_timer_Plus_Tick(object sender, System.EventArgs e)
        {
            // Stopped on its first tick, so each long press acts at most once.
            self_timer.Stop();

            if (timerPlusDown == true)
            {
                // Replaces the 0 that mousePressed appended, for example "810" held for a second
                // becomes "81+". The label is set directly, so no formatting, name lookup or
                // background change happens here.
                telnumber = telnumber.Remove(telnumber.Length - 1, 1);
                telnumber += "+";
                lbl_numberLabel.Text = telnumber;
                timerPlusDown = false;
                setBtnOutgoingImage();
            }
        }

        // Backspace long press = clear
        private void self_timer_zClear_Tick(object sender, System.EventArgs e)
        {
            // Stopped on its first tick, like the '+' timer.
            self_timer.Stop();

            if (timerZdown)
            {
                // Clears the number and resets labels and images without calling setNumberDisplay.
                // The release that follows runs mouseReleased's single delete, which does nothing
                // on an empty number and resets contacts_id.
                telnumber = "";
                lbl_numberLabel.Text = telnumber;
                btnCall.Text = LogArchive.Localizer.getString("STR_S1_1_1");
                lbl_nameLabel.Text = "";
                timerZdown = false;

                // setBtnOutgoingImage right after recomputes the image and, with an empty number,
                // also chooses the disabled one.
                btnCall.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_outgoing_disabled;
                dialerInput.BackgroundImage = global::pritaFen.Properties.Resources.keypad_pb_background;
                setBtnOutgoingImage();
            }
        }

        /// <summary>
        /// contactOnClicked
        /// </summary>        
        private void contactOnClicked(object sender, System.EventArgs e)
        {
            // Clicking the number panel or number label gives focus back to textTmp so keyboard
            // input keeps working.
            textTmp.Focus();
        }

        /// <summary>
        /// 番号入力画面__キーが押下された時の処理
        /// </summary>
        private void keyDown(object sender, KeyEventArgs e)
        {
            // Back deletes one character and drops the contact id, and Return tries to place a
            // call. Other keys reach textTmp and arrive through setText.
            if (e.KeyCode == Keys.Back)
            {
                if (telnumber.Length > 0)
                {
                    contacts_id = -1;
                    // deleteCharacter
                    telnumber = telnumber.Remove(telnumber.Length - 1, 1);
                    setNumberDisplay(telnumber);
                    setBtnOutgoingImage();
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                callOut();
            }
        }

        /// <summary>
        /// 発信ボタン・連絡先追加ボタンがクリックされた時の処理
        /// </summary>
        private void buttonOnClicked(object sender, System.EventArgs e)
        {
            // get button id.
            string temp = ((Button)sender).Name;

            // Click is wired only to the call and contact buttons. Their Name strings are
            // "btnCall" and "btnContact", the latter belonging to the field btn_Contact. A call is
            // tried only after initialization, while contactAdd runs regardless.
            if (temp == "btnCall")
            {
                if (MainForm.bInitialized == true)
                {
                    callOut();
                }
            }
            else if (temp == "btnContact")
            {
                contactAdd();
            }
        }

        /// <summary>
        /// call_input_button__ボタンが押下された時の処理
        /// </summary>
        private void mousePressed(object sender, MouseEventArgs e)
        {
            // Presses with other mouse buttons are ignored.
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return; // コントローラキー押下除外

            // get button id.
            string temp = ((Button)sender).Name;

            // Cap taken from the current number: 32, or 35 when it starts with "184" or "186".
            int length = MAX_KETPAD_TEL_NUMBER;                 // default length
            if (telnumber.StartsWith("184") || telnumber.StartsWith("186"))
            {
                length = MAX_KETPAD_TEL_NUMBER + 3;             // 35 digits
            }

            // Backspace button action start
            if (temp == "btnBackspace")
            {
                // A press only shows the pressed image and arms the timer; the single-character
                // delete happens on release in mouseReleased.
                btnBackspace.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_delete_on;
                if (telnumber != "")
                {
                    timerZdown = true;
                    // A one-second hold lets self_timer_zClear_Tick clear the whole number, as
                    // long as timerZdown is still true at that moment.
                    self_timer.Interval = 1000;
                    self_timer.Tick += new EventHandler(self_timer_zClear_Tick);
                    self_timer.Start();
                }
                return;
            }

            // Call button action start
            if (temp == "btnCall")
            {
                // Call and contact presses only switch to pressed images. The call button changes
                // only when it is enabled and the number passes callStatusCheck.
                if (callbuttonColorIsEnable() != false)
                {
                    if (callStatusCheck(telnumber) == true)
                    {
                        btnCall.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_outgoing_on;
                    }
                }
                return;
            }

            // ContactAdd button action start
            if (temp == "btnContact")
            {
                btn_Contact.BackgroundImage = global::pritaFen.Properties.Resources.contacts_btn_add_on;
                return;
            }

            // default length以上は、入力を禁止してください。
            if (telnumber.Length >= length)
            {
                // At the cap, digit and symbol presses are ignored entirely: no tone, no pressed
                // image and no change to the number.
                return;
            }

            // Any key entry detaches the number from a previously chosen contact.
            contacts_id = -1;

            // numbers action
            if (temp == "btnNumber_0")
            {
                // The 0 is appended at once. If the key is still held a second later, the tick
                // handler swaps it for '+'.
                btnNumber_0.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number0_on;
                telnumber += "0";
                // sendSound sends the DTMF tone only when MainForm.bKeypadDtmf is set.
                this.sendSound('0');

                // long press: '+'
                timerPlusDown = true;
                self_timer.Interval = 1000;    // 1s hold
                self_timer.Tick += new EventHandler(self_timer_Plus_Tick);
                self_timer.Start();
            }
            else if (temp == "btnNumber_1")
            {
                btnNumber_1.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number1_on;
                telnumber += "1";
                this.sendSound('1');
            }
            else if (temp == "btnNumber_2")
            {
                btnNumber_2.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number2_on;
                telnumber += "2";
                this.sendSound('2');
            }
            else if (temp == "btnNumber_3")
            {
                btnNumber_3.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number3_on;
                telnumber += "3";
                this.sendSound('3');
            }
            else if (temp == "btnNumber_4")
            {
                btnNumber_4.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number4_on;
                telnumber += "4";
                this.sendSound('4');
            }
            else if (temp == "btnNumber_5")
            {
                btnNumber_5.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number5_on;
                telnumber += "5";
                this.sendSound('5');
            }
            else if (temp == "btnNumber_6")
            {
                btnNumber_6.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number6_on;
                telnumber += "6";
                this.sendSound('6');
            }
            else if (temp == "btnNumber_7")
            {
                btnNumber_7.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number7_on;
                telnumber += "7";
                this.sendSound('7');
            }
            else if (temp == "btnNumber_8")
            {
                btnNumber_8.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number8_on;
                telnumber += "8";
                this.sendSound('8');
            }
            else if (temp == "btnNumber_9")
            {
                btnNumber_9.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number9_on;
                telnumber += "9";
                this.sendSound('9');
            }
            else if (temp == "btnAsterisk")//星
            {
                btnAsterisk.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_asterisk_on;
                telnumber += "*";
                this.sendSound('*');
            }
            else if (temp == "btnSharp")//井
            {
                btnSharp.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_sharp_on;
                telnumber += "#";
                this.sendSound('#');
            }

            // refresh the telephone number
            setNumberDisplay(telnumber);
            // setNumberDisplay above changes the number label text when formatting succeeds, which
            // fires setLabelTelNumber to pick a font size.
            setBtnOutgoingImage();
        }

        /// <summary>
        /// call_input_button__ボタンが離された時の処理
        /// </summary>
        private void mouseReleased(object sender, MouseEventArgs e)
        {
            // get button id.
            string temp = ((Button)sender).Name;

            // numbers action
            if (temp == "btnNumber_0")
            {
                // Releasing 0 cancels a pending '+' conversion by clearing the flag and stopping
                // the shared timer.
                btnNumber_0.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number0;
                timerPlusDown = false;

                // timer stop
                self_timer.Stop();
            }
            else if (temp == "btnNumber_1")
            {
                btnNumber_1.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number1;
            }
            else if (temp == "btnNumber_2")
            {
                btnNumber_2.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number2;
            }
            else if (temp == "btnNumber_3")
            {
                btnNumber_3.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number3;
            }
            else if (temp == "btnNumber_4")
            {
                btnNumber_4.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number4;
            }
            else if (temp == "btnNumber_5")
            {
                btnNumber_5.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number5;
            }
            else if (temp == "btnNumber_6")
            {
                btnNumber_6.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number6;
            }
            else if (temp == "btnNumber_7")
            {
                btnNumber_7.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number7;
            }
            else if (temp == "btnNumber_8")
            {
                btnNumber_8.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number8;
            }
            else if (temp == "btnNumber_9")
            {
                btnNumber_9.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number9;
            }
            else if (temp == "btnAsterisk")
            {
                btnAsterisk.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_asterisk;
            }
            else if (temp == "btnSharp")
            {
                btnSharp.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_sharp;
            }
            //Backspace action
            else if (temp == "btnBackspace")
            {
                // Releasing backspace stops the clear-all timer and deletes one character. After a
                // completed long press the number is already empty, so nothing more is removed.
                btnBackspace.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_delete;
                timerZdown = false;

                // stop timer
                self_timer.Stop();

                if (telnumber != "")
                {
                    // telnumber character of the last -1.
                    telnumber = telnumber.Remove(telnumber.Length - 1);

                    // refresh the telephone number
                    setNumberDisplay(telnumber);
                    setBtnOutgoingImage();
                }
                // Reset even when the number was already empty.
                contacts_id = -1;
            }
            else if (temp == "btnCall")
            {
                // The normal image comes back under the same two conditions that allowed the
                // pressed image.
                if (callbuttonColorIsEnable() != false)
                {
                    if (callStatusCheck(telnumber) == true)
                    {
                        btnCall.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_outgoing;
                    }
                }
            }
            else if (temp == "btnContact")
            {
                btn_Contact.BackgroundImage = global::pritaFen.Properties.Resources.contacts_btn_add;
            }

            // Centre putting cursor in a text box
            textTmp.Focus();
        }

        /// <summary>
        /// Wired to LostFocus of the digit, symbol and backspace buttons, not to Click. A button
        /// that loses focus shows its normal image again, and for 0 the pending '+' conversion is
        /// cancelled as on release.
        /// </summary>
        private void btnClicked(object sender, System.EventArgs e)
        {
            // get button id.
            string temp = ((Button)sender).Name;

            // numbers action
            if (temp == "btnNumber_0")
            {
                btnNumber_0.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number0;
                timerPlusDown = false;

                // timer stop
                self_timer.Stop();
            }
            else if (temp == "btnNumber_1")
            {
                btnNumber_1.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number1;
            }
            else if (temp == "btnNumber_2")
            {
                btnNumber_2.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number2;
            }
            else if (temp == "btnNumber_3")
            {
                btnNumber_3.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number3;
            }
            else if (temp == "btnNumber_4")
            {
                btnNumber_4.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number4;
            }
            else if (temp == "btnNumber_5")
            {
                btnNumber_5.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number5;
            }
            else if (temp == "btnNumber_6")
            {
                btnNumber_6.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number6;
            }
            else if (temp == "btnNumber_7")
            {
                btnNumber_7.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number7;
            }
            else if (temp == "btnNumber_8")
            {
                btnNumber_8.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number8;
            }
            else if (temp == "btnNumber_9")
            {
                btnNumber_9.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number9;
            }
            else if (temp == "btnAsterisk")
            {
                btnAsterisk.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_asterisk;
            }
            else if (temp == "btnSharp")
            {
                btnSharp.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_sharp;
            }
            else if (temp == "btnBackspace")
            {
                btnBackspace.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_delete;
            }
            else if (temp == "btnCall")
            {
                if (callbuttonColorIsEnable() != false)
                {
                    if (callStatusCheck(telnumber) == true)
                    {
                        btnCall.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_outgoing;
                    }
                }
            }
            else if (temp == "btnContact")
            {
                btn_Contact.BackgroundImage = global::pritaFen.Properties.Resources.contacts_btn_add;
            }

            // Centre putting cursor in a text box
            textTmp.Focus();
        }

        /// <summary>
        /// 自作描画(ボタン)
        /// </summary>
        private void button_Paint(object sender, PaintEventArgs e)
        {
            // The background image is stretched to the client area, and the text is centered both
            // ways using the button's own font and fore color.
            Button pBtn = (Button)sender;
            e.Graphics.DrawImage(pBtn.BackgroundImage, pBtn.ClientRectangle);
            StringFormat f = new StringFormat();
            f.Alignment = StringAlignment.Center;     // center
            f.LineAlignment = StringAlignment.Center; // middle

            Brush b = new SolidBrush(pBtn.ForeColor);
            Font fo = new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
            e.Graphics.DrawString(pBtn.Text, pBtn.Font, b, pBtn.ClientRectangle, f);
            b.Dispose();
        }


        /// <summary>
        /// sendSound(Dtmf)
        /// </summary>
        /// <param name="num">num(sendDtmf)</param>
        private void sendSound(char num)
        {
            if (MainForm.bKeypadDtmf)
            {
                CallControl.GetInstance().SendDtmf(num);
            }
        }

        /// <summary>
        /// Using check condition
        /// </summary>
        /// <returns>
        /// if ok, return true
        /// </returns>
        private bool callbuttonColorIsEnable()
        {
            // After initialization, an unregistered state disables the button. Before
            // initialization registration is not checked, so any non-empty number enables it; an
            // empty number disables it in both states.
            if (MainForm.bInitialized == true)
            {
                if (MainForm.bRegistered != true)
                {
                    return false;
                }
            }

            if (telnumber != "")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// check of call enable
        /// </summary>
        /// <param name="telnumber">telnumber</param>
        /// <returns>
        /// call enable, return true
        /// </returns>
        private bool callStatusCheck(string telnumber)
        {
            bool ret = true;
            // Returns false for numbers longer than 5 characters that start with "18418" or
            // "18618" followed by '4' or '6'. For example, "184184" is false, while "18418" and
            // "1841812" are true.
            if (telnumber.Length > 5)
            {
                if (telnumber.StartsWith("18418") || telnumber.StartsWith("18618"))
                {
                    if ((telnumber[5] == '4') || (telnumber[5] == '6'))
                    {
                        ret = false;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// button color change show
        /// </summary>
        private void setBtnOutgoingImage()
        {
            // The enabled image needs both checks to pass; every other combination shows the
            // disabled image.
            if (callbuttonColorIsEnable() != false)
            {
                if (callStatusCheck(telnumber) == true)
                {
                    btnCall.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_outgoing;
                }
                else
                {
                    btnCall.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_outgoing_disabled;
                }
            }
            else
            {
                btnCall.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_outgoing_disabled;
            }
        }

        /// <summary>
        /// count control character
        /// </summary>
        /// <param name="s">string</param>
        /// <param name="c">control character</param>
        /// <returns>count control character</returns>
        private static int Count(string s, char c)
        {
            // Counts by removing every occurrence and comparing lengths, for example
            // "03-1234-5678" with '-' gives 12 − 10 = 2.
            return s.Length - s.Replace(c.ToString(), "").Length;
        }

        /// <summary>
        /// fluctuate font size
        /// </summary>
        private void setLabelTelNumber(object sender, System.EventArgs e)
        {
            // Runs on the number label's TextChanged, including direct assignments from the tick
            // handlers and the closed-form reset. It clears MainForm's callback flag first.
            if (fa.Program.GetMainForm() != null) fa.Program.GetMainForm().callbackFlagClear();

            // the initial values
            int byteCount = telnumber.Length;

            // change numbers to UI character.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(64);
            // The size measure is the formatted length with each '-' counted twice. For example,
            // "03-1234-5678" gives 12 + 2 = 14. If formatting fails, the raw telnumber length is
            // used.
            DataCommon.DC_RESULT ret = DataCommon.getInstance().PhoneTransformNumber(telnumber, sb, sb.Capacity);
            if (ret == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                byteCount = sb.ToString().Length;
                byteCount += Count(sb.ToString(), '-');
            }
            else
            {
                Log.Error("setLabelTelNumber:PhoneTransformNumber ret = " + ret);
            }

            // check total digits
            if (byteCount > 38)
            {
                // Thresholds are checked from the largest down and larger counts get smaller pixel
                // sizes: 14 falls through to 29 px, 20 picks 24 px, and 39 or more picks 12 px.
                lbl_numberLabel.Font = new Font("MS UI Gothic", 12, GraphicsUnit.Pixel);
            }
            else if (byteCount > 32)
            {
                lbl_numberLabel.Font = new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
            }
            else if (byteCount > 28)
            {
                lbl_numberLabel.Font = new Font("MS UI Gothic", 16, GraphicsUnit.Pixel);
            }
            else if (byteCount > 25)
            {
                lbl_numberLabel.Font = new Font("MS UI Gothic", 17, GraphicsUnit.Pixel);
            }
            else if (byteCount > 22)
            {
                lbl_numberLabel.Font = new Font("MS UI Gothic", 20, GraphicsUnit.Pixel);
            }
            else if (byteCount > 21)
            {
                lbl_numberLabel.Font = new Font("MS UI Gothic", 21, GraphicsUnit.Pixel);
            }
            else if (byteCount > 19)
            {
                lbl_numberLabel.Font = new Font("MS UI Gothic", 24, GraphicsUnit.Pixel);
            }
            else if (byteCount > 17)
            {
                lbl_numberLabel.Font = new Font("MS UI Gothic", 25, GraphicsUnit.Pixel);
            }
            else if (byteCount > 16)
            {
                lbl_numberLabel.Font = new Font("MS UI Gothic", 28, GraphicsUnit.Pixel);
            }
            else
            {
                lbl_numberLabel.Font = new Font("MS UI Gothic", 29, GraphicsUnit.Pixel);
            }
        }

        private void callOut()
        {
            // Before initialization, the setup-required text is shown in an error dialog instead
            // of placing a call.
            if (MainForm.bInitialized == false)
            {
                ErrorDialog(LogArchive.Localizer.getString("STR_S1_12_1"), 0);
                return;
            }
                // 入力が空の場合、または未登録の場合はボタンを反応させない。
            if (callbuttonColorIsEnable() == false)
            {
                return;
            }

            // Numbers rejected by callStatusCheck are ignored without a message.
            if (callStatusCheck(telnumber) == false)
            {
                return;
            }

            // editCallNumberを実施して取得した番号（発信番号）
            var editCallTelNumber = MainForm.editCallNumber(telnumber);

            // The number actually dialed is the MainForm.editCallNumber result. A null or empty
            // result, or one rejected by CheckCallNumber, shows the same error text.
            if (editCallTelNumber == null || editCallTelNumber.Length == 0)
            {
                MainForm.ErrorDialog(LogArchive.Localizer.getString("STR_S1_11_1"), 0);
                return;
            }

            // CallTelNumberチェック
            if (MainForm.CheckCallNumber(editCallTelNumber) == false)
            {
                MainForm.ErrorDialog(LogArchive.Localizer.getString("STR_S1_11_1"), 0);
                return;
            }

            // The main form is hidden inside a try block, so a failure there is logged and the
            // call still goes ahead.
            fa.Program.GetMainForm().updateCallback();

            // キーパッド画面を非表示にする
            try
            {
                fa.Program.GetMainForm().Hide();
            }
            catch (System.Exception e) { Log.AplExLog("Keypad.CallOperation();", e); }

            // 発信中フラグをON
            CallControl.GetInstance().SetBusy(1);

            // 相手の番号を表示する
            CallForm cForm = new CallForm(telnumber, CallForm.CallAction.Outgoing, editCallTelNumber, contacts_id);            
            // CallForm gets the raw number, the converted number to dial and the contact id. The
            // id is then reset so it does not carry over to the next call.
            contacts_id = -1;
            // When the call window closes, m2m_Form_FormClosed clears the busy flag, restores the
            // main window and empties the keypad.
            cForm.FormClosed += new FormClosedEventHandler(m2m_Form_FormClosed);
            cForm.setCallInstance(cForm);
            
            cForm.StartPosition = FormStartPosition.Manual;
            // The call window opens where the main form was, and the closed handler moves the main
            // form to wherever the call window ended up.
            cForm.Location = fa.Program.GetMainForm().Location;

            cForm.Show();
        }

        //call the delegate function.
        private void m2m_Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            CallForm cForm = sender as CallForm;
            if (cForm != null)
            {
                // Clears the busy flag that callOut set before opening the call window.
                CallControl.GetInstance().SetBusy(0);

                fa.Program.GetMainForm().StartPosition = FormStartPosition.Manual;
                fa.Program.GetMainForm().Location = cForm.Location;
                fa.Program.GetMainForm().SetCallControlDelegate();
                fa.Program.GetMainForm().TopLevel = true;
                fa.Program.GetMainForm().Show();
                fa.Program.GetMainForm().WindowState = FormWindowState.Minimized;
                fa.Program.GetMainForm().WindowState = FormWindowState.Normal;
                // The number and labels are cleared directly; the number label change fires
                // setLabelTelNumber again, which resets the font size.
                telnumber = "";
                lbl_numberLabel.Text = "";
                lbl_nameLabel.Text = "";

                btnCall.Text = LogArchive.Localizer.getString("STR_S1_1_1");
                btnCall.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_outgoing_disabled;
                dialerInput.BackgroundImage = global::pritaFen.Properties.Resources.keypad_pb_background;
                this.Refresh();
            }
            else
            {
                Log.Error("Keypad - CallForm null");
            }
        }


        /// <summary>
        /// 文字列変換
        /// </summary>
        public void setText(object sender, System.EventArgs e)
        {
            // no input continue
            if (textTmp.Text == "") return;

            // The cap is checked against the number before the new text is added, so a paste may
            // go past it; the combined result is truncated below.
            int length = MAX_KETPAD_TEL_NUMBER;                 // default length
            if (telnumber.StartsWith("184") || telnumber.StartsWith("186"))
            {
                length = MAX_KETPAD_TEL_NUMBER + 3;             // 35 digits
            }

            // default length以上は、入力を禁止してください。
            if (telnumber.Length >= length)
            {
                // Clearing textTmp fires TextChanged again, and that nested call returns at the
                // empty-text check.
                textTmp.Text = "";
                return;
            }

            contacts_id = -1;

            // append result
            string result = telnumber + textTmp.Text;

            // 入力文字のクリア
            textTmp.Text = "";

            // change a string code from inputted string.
            string changeResult = MainForm.editCharacterByte(result);

            // default length以上は、切り捨てます。
            length = MAX_KETPAD_TEL_NUMBER;                     // default length
            // The cap is recomputed on the converted result, because the paste may itself begin
            // with "184" or "186". For example, pasting 40 characters starting with "186" into an
            // empty number keeps the first 35.
            if (changeResult.StartsWith("184") || changeResult.StartsWith("186"))
            {
                length = MAX_KETPAD_TEL_NUMBER + 3;             // 35 digits
            }

            if (changeResult.Length >= length)
            {
                changeResult = changeResult.Substring(0, length);
            }

            // Both pasted and typed text end here, then take the same display and call button
            // refresh as button input.
            telnumber = changeResult;
            setNumberDisplay(telnumber);
            setBtnOutgoingImage();
        }


        /// <summary>
        /// Acts only for a non-empty number not yet in contacts. The editor is created, attached
        /// and wired to OkClicked once, then reused and refilled for each new number.
        /// </summary>
        private void contactAdd()
        {
            btn_Contact.BackgroundImage = global::pritaFen.Properties.Resources.contacts_btn_add;

            if (telnumber != "")
            {
                if (DataCommon.getInstance().isAddedContacts(telnumber) != true)
                {
                    // new, adress page
                    if (cEdit == null)
                    {
                        cEdit = new ContactsEdit();
                        this.Controls.Add(cEdit);
                        cEdit.setUseRecents();
                        cEdit.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
                        cEdit.OkClick += new ContactsEdit.ChangeEventHandler(this.OkClicked);
                    }
                    cEdit.setValues(true, -1, -1);
                    cEdit.setNumber(telnumber);
                    cEdit.Show();
                    cEdit.BringToFront();
                }
            }
        }

        /// <summary>
        /// After the editor's OK, the main form's contact, recents and favorites lists are
        /// reloaded, and the name label is refreshed so a new contact's name appears.
        /// </summary>
        private void OkClicked(object sender, EventArgs e)
        {
            fa.Program.GetMainForm().setContacts();
            fa.Program.GetMainForm().setRecents();
            fa.Program.GetMainForm().setFavorites();
            setName();
        }

        /// <summary>
        /// Runs on both showing and hiding, so contact changes made while the keypad was hidden
        /// show when it reappears.
        /// </summary>
        private void keypadView_Changed(object sender, EventArgs e)
        {
            setName();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout comes from the resource file. Every button gets Paint, MouseDown and MouseUp; the
        /// digit, symbol and backspace buttons also get LostFocus, and only call and contact get
        /// Click. The Name strings set here are what the handlers compare, so renaming a control
        /// breaks its branch.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Keypad));
            this.dialerInput = new System.Windows.Forms.Panel();
            this.lbl_nameLabel = new System.Windows.Forms.Label();
            this.lbl_numberLabel = new System.Windows.Forms.Label();
            this.btn_Contact = new System.Windows.Forms.Button();
            this.dialerDisplay = new System.Windows.Forms.Panel();
            this.lblNotifier = new System.Windows.Forms.Label();
            this.btnNumber_2 = new System.Windows.Forms.Button();
            this.btnBackspace = new System.Windows.Forms.Button();
            this.btnCall = new System.Windows.Forms.Button();
            this.btnNumber_1 = new System.Windows.Forms.Button();
            this.btnSharp = new System.Windows.Forms.Button();
            this.btnNumber_0 = new System.Windows.Forms.Button();
            this.btnNumber_4 = new System.Windows.Forms.Button();
            this.btnNumber_9 = new System.Windows.Forms.Button();
            this.btnNumber_3 = new System.Windows.Forms.Button();
            this.btnNumber_8 = new System.Windows.Forms.Button();
            this.btnNumber_7 = new System.Windows.Forms.Button();
            this.btnNumber_6 = new System.Windows.Forms.Button();
            this.btnNumber_5 = new System.Windows.Forms.Button();
            this.btnAsterisk = new System.Windows.Forms.Button();
            this.textTmp = new System.Windows.Forms.TextBox();
            this.dialerInput.SuspendLayout();
            this.dialerDisplay.SuspendLayout();
            this.SuspendLayout();
            // 
            // dialerInput
            // 
            resources.ApplyResources(this.dialerInput, "dialerInput");
            this.dialerInput.BackgroundImage = global::pritaFen.Properties.Resources.keypad_pb_background;
            this.dialerInput.Controls.Add(this.lbl_nameLabel);
            this.dialerInput.Controls.Add(this.lbl_numberLabel);
            this.dialerInput.Controls.Add(this.btn_Contact);
            this.dialerInput.Name = "dialerInput";
            this.dialerInput.Click += new System.EventHandler(this.contactOnClicked);
            // 
            // lbl_nameLabel
            // 
            resources.ApplyResources(this.lbl_nameLabel, "lblName");
            this.lbl_nameLabel.AutoEllipsis = true;
            this.lbl_nameLabel.BackColor = System.Drawing.Color.Transparent;
            this.lbl_nameLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbl_nameLabel.Name = "lblName";
            // 
            // lbl_numberLabel
            // 
            resources.ApplyResources(this.lbl_numberLabel, "lblTelNumber");
            this.lbl_numberLabel.BackColor = System.Drawing.Color.Transparent;
            this.lbl_numberLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lbl_numberLabel.Name = "lblTelNumber";
            this.lbl_numberLabel.TextChanged += new System.EventHandler(this.setLabelTelNumber);
            this.lbl_numberLabel.Click += new System.EventHandler(this.contactOnClicked);
            // 
            // btn_Contact
            // 
            resources.ApplyResources(this.btn_Contact, "btnContact");
            this.btn_Contact.BackColor = System.Drawing.Color.Transparent;
            this.btn_Contact.BackgroundImage = global::pritaFen.Properties.Resources.contacts_btn_add;
            this.btn_Contact.FlatAppearance.BorderSize = 0;
            this.btn_Contact.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_Contact.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_Contact.Name = "btnContact";
            this.btn_Contact.TabStop = false;
            this.btn_Contact.UseVisualStyleBackColor = false;
            this.btn_Contact.Click += new System.EventHandler(this.buttonOnClicked);
            this.btn_Contact.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btn_Contact.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mousePressed);
            this.btn_Contact.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mouseReleased);
            // 
            // dialerDisplay
            // 
            resources.ApplyResources(this.dialerDisplay, "dialerDisplay");
            this.dialerDisplay.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_black;
            this.dialerDisplay.Controls.Add(this.lblNotifier);
            this.dialerDisplay.Controls.Add(this.btnNumber_2);
            this.dialerDisplay.Controls.Add(this.btnBackspace);
            this.dialerDisplay.Controls.Add(this.btnCall);
            this.dialerDisplay.Controls.Add(this.btnNumber_1);
            this.dialerDisplay.Controls.Add(this.btnSharp);
            this.dialerDisplay.Controls.Add(this.btnNumber_0);
            this.dialerDisplay.Controls.Add(this.btnNumber_4);
            this.dialerDisplay.Controls.Add(this.btnNumber_9);
            this.dialerDisplay.Controls.Add(this.btnNumber_3);
            this.dialerDisplay.Controls.Add(this.btnNumber_8);
            this.dialerDisplay.Controls.Add(this.btnNumber_7);
            this.dialerDisplay.Controls.Add(this.btnNumber_6);
            this.dialerDisplay.Controls.Add(this.btnNumber_5);
            this.dialerDisplay.Controls.Add(this.btnAsterisk);
            this.dialerDisplay.Name = "dialerDisplay";
            // 
            // lblNotifier
            // 
            resources.ApplyResources(this.lblNotifier, "lblNotifier");
            this.lblNotifier.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.lblNotifier.ForeColor = System.Drawing.Color.Black;
            this.lblNotifier.Name = "lblNotifier";
            // 
            // btnNumber_2
            // 
            resources.ApplyResources(this.btnNumber_2, "btnNumber_2");
            this.btnNumber_2.BackColor = System.Drawing.Color.Transparent;
            this.btnNumber_2.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number2;
            this.btnNumber_2.FlatAppearance.BorderSize = 0;
            this.btnNumber_2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNumber_2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNumber_2.Name = "btnNumber_2";
            this.btnNumber_2.TabStop = false;
            this.btnNumber_2.UseVisualStyleBackColor = false;
            this.btnNumber_2.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnNumber_2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mousePressed);
            this.btnNumber_2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mouseReleased);
            this.btnNumber_2.LostFocus += new System.EventHandler(this.btnClicked);
            // 
            // btnBackspace
            // 
            resources.ApplyResources(this.btnBackspace, "btnBackspace");
            this.btnBackspace.BackColor = System.Drawing.Color.Transparent;
            this.btnBackspace.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_delete;
            this.btnBackspace.FlatAppearance.BorderSize = 0;
            this.btnBackspace.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBackspace.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBackspace.Name = "btnBackspace";
            this.btnBackspace.TabStop = false;
            this.btnBackspace.UseVisualStyleBackColor = false;
            this.btnBackspace.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnBackspace.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mousePressed);
            this.btnBackspace.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mouseReleased);
            this.btnBackspace.LostFocus += new System.EventHandler(this.btnClicked);
            // 
            // btnCall
            // 
            resources.ApplyResources(this.btnCall, "btnCall");
            this.btnCall.BackColor = System.Drawing.Color.Transparent;
            this.btnCall.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_outgoing_disabled;
            this.btnCall.FlatAppearance.BorderSize = 0;
            this.btnCall.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCall.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCall.ForeColor = System.Drawing.Color.White;
            this.btnCall.Name = "btnCall";
            this.btnCall.TabStop = false;
            this.btnCall.UseVisualStyleBackColor = false;
            this.btnCall.Click += new System.EventHandler(this.buttonOnClicked);
            this.btnCall.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnCall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mousePressed);
            this.btnCall.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mouseReleased);
            // 
            // btnNumber_1
            // 
            resources.ApplyResources(this.btnNumber_1, "btnNumber_1");
            this.btnNumber_1.BackColor = System.Drawing.Color.Transparent;
            this.btnNumber_1.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number1;
            this.btnNumber_1.FlatAppearance.BorderSize = 0;
            this.btnNumber_1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNumber_1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNumber_1.Name = "btnNumber_1";
            this.btnNumber_1.TabStop = false;
            this.btnNumber_1.UseVisualStyleBackColor = false;
            this.btnNumber_1.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnNumber_1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mousePressed);
            this.btnNumber_1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mouseReleased);
            this.btnNumber_1.LostFocus += new System.EventHandler(this.btnClicked);
            // 
            // btnSharp
            // 
            resources.ApplyResources(this.btnSharp, "btnSharp");
            this.btnSharp.BackColor = System.Drawing.Color.Transparent;
            this.btnSharp.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_sharp;
            this.btnSharp.FlatAppearance.BorderSize = 0;
            this.btnSharp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSharp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSharp.Name = "btnSharp";
            this.btnSharp.TabStop = false;
            this.btnSharp.UseVisualStyleBackColor = false;
            this.btnSharp.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnSharp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mousePressed);
            this.btnSharp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mouseReleased);
            this.btnSharp.LostFocus += new System.EventHandler(this.btnClicked);
            // 
            // btnNumber_0
            // 
            resources.ApplyResources(this.btnNumber_0, "btnNumber_0");
            this.btnNumber_0.BackColor = System.Drawing.Color.Transparent;
            this.btnNumber_0.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number0;
            this.btnNumber_0.FlatAppearance.BorderSize = 0;
            this.btnNumber_0.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNumber_0.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNumber_0.Name = "btnNumber_0";
            this.btnNumber_0.TabStop = false;
            this.btnNumber_0.UseVisualStyleBackColor = false;
            this.btnNumber_0.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnNumber_0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mousePressed);
            this.btnNumber_0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mouseReleased);
            this.btnNumber_0.LostFocus += new System.EventHandler(this.btnClicked);
            // 
            // btnNumber_4
            // 
            resources.ApplyResources(this.btnNumber_4, "btnNumber_4");
            this.btnNumber_4.BackColor = System.Drawing.Color.Transparent;
            this.btnNumber_4.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number4;
            this.btnNumber_4.FlatAppearance.BorderSize = 0;
            this.btnNumber_4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNumber_4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNumber_4.Name = "btnNumber_4";
            this.btnNumber_4.TabStop = false;
            this.btnNumber_4.UseVisualStyleBackColor = false;
            this.btnNumber_4.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnNumber_4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mousePressed);
            this.btnNumber_4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mouseReleased);
            this.btnNumber_4.LostFocus += new System.EventHandler(this.btnClicked);
            // 
            // btnNumber_9
            // 
            resources.ApplyResources(this.btnNumber_9, "btnNumber_9");
            this.btnNumber_9.BackColor = System.Drawing.Color.Transparent;
            this.btnNumber_9.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number9;
            this.btnNumber_9.FlatAppearance.BorderSize = 0;
            this.btnNumber_9.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNumber_9.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNumber_9.Name = "btnNumber_9";
            this.btnNumber_9.TabStop = false;
            this.btnNumber_9.UseVisualStyleBackColor = false;
            this.btnNumber_9.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnNumber_9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mousePressed);
            this.btnNumber_9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mouseReleased);
            this.btnNumber_9.LostFocus += new System.EventHandler(this.btnClicked);
            // 
            // btnNumber_3
            // 
            resources.ApplyResources(this.btnNumber_3, "btnNumber_3");
            this.btnNumber_3.BackColor = System.Drawing.Color.Transparent;
            this.btnNumber_3.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number3;
            this.btnNumber_3.FlatAppearance.BorderSize = 0;
            this.btnNumber_3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNumber_3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNumber_3.Name = "btnNumber_3";
            this.btnNumber_3.TabStop = false;
            this.btnNumber_3.UseVisualStyleBackColor = false;
            this.btnNumber_3.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnNumber_3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mousePressed);
            this.btnNumber_3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mouseReleased);
            this.btnNumber_3.LostFocus += new System.EventHandler(this.btnClicked);
            // 
            // btnNumber_8
            // 
            resources.ApplyResources(this.btnNumber_8, "btnNumber_8");
            this.btnNumber_8.BackColor = System.Drawing.Color.Transparent;
            this.btnNumber_8.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number8;
            this.btnNumber_8.FlatAppearance.BorderSize = 0;
            this.btnNumber_8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNumber_8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNumber_8.Name = "btnNumber_8";
            this.btnNumber_8.TabStop = false;
            this.btnNumber_8.UseVisualStyleBackColor = false;
            this.btnNumber_8.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnNumber_8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mousePressed);
            this.btnNumber_8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mouseReleased);
            this.btnNumber_8.LostFocus += new System.EventHandler(this.btnClicked);
            // 
            // btnNumber_7
            // 
            resources.ApplyResources(this.btnNumber_7, "btnNumber_7");
            this.btnNumber_7.BackColor = System.Drawing.Color.Transparent;
            this.btnNumber_7.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number7;
            this.btnNumber_7.FlatAppearance.BorderSize = 0;
            this.btnNumber_7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNumber_7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNumber_7.Name = "btnNumber_7";
            this.btnNumber_7.TabStop = false;
            this.btnNumber_7.UseVisualStyleBackColor = false;
            this.btnNumber_7.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnNumber_7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mousePressed);
            this.btnNumber_7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mouseReleased);
            this.btnNumber_7.LostFocus += new System.EventHandler(this.btnClicked);
            // 
            // btnNumber_6
            // 
            resources.ApplyResources(this.btnNumber_6, "btnNumber_6");
            this.btnNumber_6.BackColor = System.Drawing.Color.Transparent;
            this.btnNumber_6.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number6;
            this.btnNumber_6.FlatAppearance.BorderSize = 0;
            this.btnNumber_6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNumber_6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNumber_6.Name = "btnNumber_6";
            this.btnNumber_6.TabStop = false;
            this.btnNumber_6.UseVisualStyleBackColor = false;
            this.btnNumber_6.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnNumber_6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mousePressed);
            this.btnNumber_6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mouseReleased);
            this.btnNumber_6.LostFocus += new System.EventHandler(this.btnClicked);
            // 
            // btnNumber_5
            // 
            resources.ApplyResources(this.btnNumber_5, "btnNumber_5");
            this.btnNumber_5.BackColor = System.Drawing.Color.Transparent;
            this.btnNumber_5.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_number5;
            this.btnNumber_5.FlatAppearance.BorderSize = 0;
            this.btnNumber_5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNumber_5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNumber_5.Name = "btnNumber_5";
            this.btnNumber_5.TabStop = false;
            this.btnNumber_5.UseVisualStyleBackColor = false;
            this.btnNumber_5.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnNumber_5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mousePressed);
            this.btnNumber_5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mouseReleased);
            this.btnNumber_5.LostFocus += new System.EventHandler(this.btnClicked);
            // 
            // btnAsterisk
            // 
            resources.ApplyResources(this.btnAsterisk, "btnAsterisk");
            this.btnAsterisk.BackColor = System.Drawing.Color.Transparent;
            this.btnAsterisk.BackgroundImage = global::pritaFen.Properties.Resources.keypad_btn_asterisk;
            this.btnAsterisk.FlatAppearance.BorderSize = 0;
            this.btnAsterisk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAsterisk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAsterisk.Name = "btnAsterisk";
            this.btnAsterisk.TabStop = false;
            this.btnAsterisk.UseVisualStyleBackColor = false;
            this.btnAsterisk.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnAsterisk.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mousePressed);
            this.btnAsterisk.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mouseReleased);
            this.btnAsterisk.LostFocus += new System.EventHandler(this.btnClicked);
            // 
            // textTmp
            // 
            resources.ApplyResources(this.textTmp, "textTmp");
            this.textTmp.Name = "textTmp";
            this.textTmp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // Keypad
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.dialerInput);
            this.Controls.Add(this.dialerDisplay);
            this.Controls.Add(this.textTmp);
            this.Name = "Keypad";
            this.VisibleChanged += new System.EventHandler(this.keypadView_Changed);
            this.dialerInput.ResumeLayout(false);
            this.dialerDisplay.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel dialerDisplay;
        private System.Windows.Forms.Button btnNumber_2;
        private System.Windows.Forms.Button btnBackspace;
        private System.Windows.Forms.Button btnCall;
        private System.Windows.Forms.Button btnNumber_1;
        private System.Windows.Forms.Button btnSharp;
        private System.Windows.Forms.Button btnNumber_0;
        private System.Windows.Forms.Button btnNumber_4;
        private System.Windows.Forms.Button btnNumber_9;
        private System.Windows.Forms.Button btnNumber_3;
        private System.Windows.Forms.Button btnNumber_8;
        private System.Windows.Forms.Button btnNumber_7;
        private System.Windows.Forms.Button btnNumber_6;
        private System.Windows.Forms.Button btnNumber_5;
        private System.Windows.Forms.Button btnAsterisk;
        private System.Windows.Forms.Panel dialerInput;
        /// <summary>
        /// Its TextChanged drives setLabelTelNumber, so assigning its Text also resizes its font.
        /// </summary>
        private System.Windows.Forms.Label lbl_numberLabel;
        private System.Windows.Forms.Button btn_Contact;
        /// <summary>
        /// Receives typed and pasted text, which setText merges into telnumber before clearing the
        /// box. Its KeyDown handles Back and Return.
        /// </summary>
        private System.Windows.Forms.TextBox textTmp;
        private System.Windows.Forms.Label lblNotifier;
        private System.Windows.Forms.Label lbl_nameLabel;
    }
}

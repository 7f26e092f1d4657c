/*
 * Settings screen that turns log sending on or off and, while sending is on, lets the user pack
 * the log into a zip file to mail or delete it. The toggle handler keeps MainForm.bSendLog, the
 * registry and Log in step and starts or stops the main form's log timer. Showing the control
 * again reloads the toggle from MainForm.bSendLog. The three buttons share one click handler that
 * branches on each button's Name, and one paint handler that draws the background image with
 * centred text. Sending builds the zip, opens a mailto message through the default mailer and
 * selects the zip in Explorer.
 */
namespace pritaFen
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Resources;
    using System.Windows.Forms;
    using pritaFen.Properties;
    using LogArchive;

    public class SettingsSendLog : UserControl
    {
        /// <summary>
        /// Kept in a field, unlike the other dialogs here, so that DisposeDialog can release the
        /// last send-confirmation dialog later.
        /// </summary>
        private CommonDialog _commonDialog;
        private IContainer components;
        /// <summary>
        /// Number of leading characters that showMail drops from MainForm.strMyNumber before
        /// putting it in the mail body.
        /// </summary>
        private readonly int CHAR_DELETE_LENGTH = 5;
        private Panel panel2;
        /// <summary>
        /// Its Name is set to "btnSettings" in InitializeComponent, and that is the name the shared
        /// mouse and click handlers test for.
        /// </summary>
        private Button pageMenu7;
        private Label label1;
        private Panel panel1;
        private Button btnSend;
        private Button btnDelete;
        private ToggleSwitch toggleSendLog;
        private Label label2;

        public SettingsSendLog()
        {
            this.InitializeComponent();
            // トグル初期セット
            this.toggleSendLog.initialize("", "" ,MainForm.bSendLog);
            this.toggleSendLog.Changed += new ToggleSwitch.ChangeEventHandler(this.toggleSendLog_Changed);
        }

        /// <summary>
        /// ボタン制御
        /// </summary>
        /// <param name="on">有効/無効</param>
        public void settingButtonControl(bool on)
        {
            // Enables or disables the send and delete buttons and swaps their image to match,
            // because MenuButton_Paint draws BackgroundImage itself and the image is the only
            // visible sign of the state.
            if (on)
            {
                this.btnDelete.Enabled = true;
                this.btnSend.Enabled = true;
                this.btnDelete.BackgroundImage = Resources.settings_btn_menu_1;
                this.btnSend.BackgroundImage = Resources.settings_btn_menu_1;
            }
            else
            {
                this.btnDelete.Enabled = false;
                this.btnSend.Enabled = false;
                this.btnDelete.BackgroundImage = Resources.menu_btn_gray;
                this.btnSend.BackgroundImage = Resources.menu_btn_gray;
            }
        }

        /// <summary>
        /// ログ送信トグル
        /// </summary>
        /// <param name="sender">送り</param>
        /// <param name="e">Event引数</param>
        private void toggleSendLog_Changed(object sender, EventArgs e)
        {
            ToggleSwitch toggle = (ToggleSwitch)sender;
            // The new state is read before the dialog opens, so the No path can put the switch
            // back to the opposite of what the user chose.
            bool _tempSet = toggle.getChecked();

            // Only switching on asks for confirmation; switching off takes effect at once.
            if (_tempSet)
            {
                // ログOn
                CommonDialog dialog = new CommonDialog(LogArchive.Localizer.getString("STR_S6_12_2"), LogArchive.Localizer.getString("STR_S6_12_13"), LogArchive.Localizer.getString("STR_C_YES"), LogArchive.Localizer.getString("STR_C_NO"));
                dialog.Owner = (Form)fa.Program.GetMainForm();
                dialog.ShowDialog();

                if (dialog.DialogResult == DialogResult.Yes)
                {
                    // Outside debug mode the existing log is deleted first, so the new recording
                    // starts from an empty log.
                    if (!MainForm.mDebug)
                    {
                        Log.deleteLog();
                    }
                    MainForm.bSendLog = toggle.getChecked();
                    SettingsRegistry.setSendLog(MainForm.bSendLog);
                    // The start time is kept in memory and also stored in the registry as text.
                    MainForm.dtSendLog = DateTime.Now;
                    SettingsRegistry.setSendLogTime(MainForm.dtSendLog.ToString());
                    Log.setSendLog(MainForm.bSendLog);
                    // Starting a recording is what enables the send and delete buttons again after
                    // a delete has greyed them out.
                    this.settingButtonControl(true);
                    fa.Program.GetMainForm().startLogTimer();
                }
                else
                {
                    // The user said No, so the switch returns to off and nothing is stored.
                    toggle.setChecked(!_tempSet);
                }
            }
            else
            {
                // Switching off stores the flag and stops the timer but leaves the send and delete
                // buttons as they are, so a log that was already recorded can still be sent or
                // deleted.
                MainForm.bSendLog = toggle.getChecked();
                SettingsRegistry.setSendLog(MainForm.bSendLog);
                Log.setSendLog(MainForm.bSendLog);
                fa.Program.GetMainForm().stopLogTimer();
            }
        }

        /// <summary>
        /// 表示状態が変わった時に発生するイベント
        /// </summary>
        /// <param name="sender">送り</param>
        /// <param name="e">Event引数</param>
        private void SettingsSendLog_VisibleChanged(object sender, EventArgs e)
        {
            // Resyncs the switch each time the screen is shown, because MainForm.bSendLog can
            // change while it is hidden.
            if (this.Visible)
            {
                this.toggleSendLog.setChecked(MainForm.bSendLog);
            }
        }

        /// <summary>
        /// ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">送り</param>
        /// <param name="e">Event引数</param>
        private void MenuButton_Click(object sender, EventArgs e)
        {
            try
            {
                // One handler serves all three buttons, so each branch matches a Name set in
                // InitializeComponent and not the field name.
                string btnName = ((Button)sender).Name;
                // The header button goes back to the settings screen, and the parent is assumed to
                // be a Settings control.
                if (btnName == "btnSettings")
                {
                    ((Settings)this.Parent).showSettings();
                    ((Settings)this.Parent).IsShowLogScreen = false;
                }
                else if (btnName == "btnSend")
                {

                    // Stored in _commonDialog instead of a local so that DisposeDialog can dispose
                    // it.
                    this._commonDialog = new CommonDialog(LogArchive.Localizer.getString("STR_S6_12_2"), LogArchive.Localizer.getString("STR_S6_12_14"), LogArchive.Localizer.getString("STR_C_YES"), LogArchive.Localizer.getString("STR_C_NO"));
                    this._commonDialog.Owner = (Form)fa.Program.GetMainForm();
                    this._commonDialog.ShowDialog();

                    if (this._commonDialog.DialogResult == DialogResult.Yes)
                    {
                        // ログ取り終わり
                        Log.putLogFile();
                        // ログファイル作成
                        string file = Log.CreateLogZipFile();
                        // Keeps the part after the last backslash. For "C:\logs\a.zip" LastIndexOf
                        // gives 7, so Substring(8) is "a.zip". For an empty path LastIndexOf gives
                        // -1, so Substring(0) is also empty and the length check below reports the
                        // error.
                        string filename = file.Substring(file.LastIndexOf("\\") + 1);

                        // メール起動
                        if (0 < file.Length)
                        {
                            this.showMail(filename);
                            // The "/select," argument makes Explorer open the zip's folder with
                            // the zip selected, so the user can attach it to the mail just opened.
                            Process.Start("EXPLORER.EXE", "/select," + file);
                        }
                        else
                        {
                            // An empty path from CreateLogZipFile means no zip was made, so
                            // neither the mailer nor Explorer is opened.
                            MainForm.ErrorDialog(LogArchive.Localizer.getString("STR_S6_12_22"), 0);
                        }
                    }
                }
                else if (btnName == "btnDelete")
                {
                    // Deleting also asks for confirmation and, once done, greys out both buttons
                    // until logging is switched on again.
                    CommonDialog dialog = new CommonDialog(LogArchive.Localizer.getString("STR_S6_12_2"), LogArchive.Localizer.getString("STR_S6_12_12"), LogArchive.Localizer.getString("STR_C_YES"), LogArchive.Localizer.getString("STR_C_NO"));
                    dialog.Owner = (Form)fa.Program.GetMainForm();
                    dialog.ShowDialog();

                    if (dialog.DialogResult == DialogResult.Yes)
                    {
                        // ログ削除
                        Log.deleteLog();
                        this.settingButtonControl(false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the three branches ends here and is shown with a fixed prefix
                // before its message.
                MainForm.ErrorDialog("ログ送信：" + ex.Message, 0);
            }
        }

        /// <summary>
        /// 共通ダイアログ廃棄
        /// </summary>
        public void DisposeDialog()
        {
            // Only the send dialog is tracked; the others are local and are not disposed here.
            if (this._commonDialog != null)
            {
                this._commonDialog.Dispose();
            }
        }

        /// <summary>
        /// メール送信画面を開く
        /// </summary>
        /// <param name="filepath">添付ファイルパス</param>
        public void showMail(string filepath)
        {
            try
            {
                // 作成日時
                DateTime dateTime = System.DateTime.Now;
                // 既定のメーラーのパス取得
                string mailPath = SettingsRegistry.GetDefaultMailerPath();

                // An empty mailer path shows an error dialog and opens no mail.
                if (mailPath.Length == 0)
                {
                    CommonDialog frm;
                    frm = new CommonDialog(LogArchive.Localizer.getString("STR_C_ERR"), LogArchive.Localizer.getString("STR_S6_1_11"), "");
                    frm.Owner = (Form)fa.Program.GetMainForm();
                    frm.ShowDialog();
                }
                else
                {
                    string tempNumber = string.Empty;
                    if (0 < MainForm.strMyNumber.Length)
                    {
                        // Removes the first CHAR_DELETE_LENGTH characters. A 12-character value
                        // keeps its last 7 characters; an empty value leaves tempNumber empty.
                        tempNumber = MainForm.strMyNumber.ToString().Substring(this.CHAR_DELETE_LENGTH, (MainForm.strMyNumber.Length - this.CHAR_DELETE_LENGTH));
                    }

                    // メール起動
                    string map = "mailto:"
                                    + MainForm.strLogMailAddress + "?"
                                    + "subject="
                                    + LogArchive.Localizer.getString("STR_S6_12_SUB") + "&"
                                    + "body="
                                    + LogArchive.Localizer.getString("STR_S6_12_MBODY1") + "%0D%0A"
                                    + "%0D%0A"
                                    + LogArchive.Localizer.getString("STR_S6_12_MBODY6") + "%0D%0A"
                                    + LogArchive.Localizer.getString("STR_S6_12_MBODY7") + "%0D%0A"
                                    + LogArchive.Localizer.getString("STR_S6_12_MBODY2") + tempNumber + "%0D%0A"
                                    + LogArchive.Localizer.getString("STR_S6_12_MBODY3") + dateTime.ToString("yyyy/MM/dd HH:mm:ss") + "%0D%0A"
                                    + "%0D%0A"
                                    + LogArchive.Localizer.getString("STR_S6_12_MBODY4") + "%0D%0A"
                                    + filepath + "%0D%0A"
                                    + LogArchive.Localizer.getString("STR_S6_12_MBODY5") + "%0D%0A";

                    // Line breaks are written as %0D%0A because the body travels inside a mailto
                    // URI; the text from LogArchive.Localizer.getString and the file name are appended without
                    // encoding.
                    Process.Start(map);
                }
            }
            catch (Exception ex)
            {
                // Failures while building the mail or starting the mailer are only logged, with no
                // dialog shown.
                Log.AplExLog("showMail", ex);
            }
        }

        /// <summary>
        /// ボタンが押された時に発生するイベント
        /// </summary>
        /// <param name="sender">送り</param>
        /// <param name="e">Event引数</param>
        private void MenuButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press changes the image, so other buttons do not look pressed.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            Button btn = (Button)sender;
            string btnName = btn.Name;
            // Only the header button has a pressed image; the send and delete images are set by
            // settingButtonControl.
            if (btnName == "btnSettings")
            {
                btn.BackgroundImage = Resources.header_btn_common_on;
            }
        }

        /// <summary>
        /// ボタンから指が離された時に発生するイベント
        /// </summary>
        /// <param name="sender">送り</param>
        /// <param name="e">Event引数</param>
        private void MenuButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Restores the header button's normal image. It does not check which mouse button was
            // released, which is harmless because it only resets the image.
            Button btn = (Button)sender;
            string btnName = btn.Name;
            if (btnName == "btnSettings")
            {
                btn.BackgroundImage = Resources.header_btn_common;
            }
        }

        /// <summary>
        /// ヘッダボタンの表画の変更イベント
        /// </summary>
        /// <param name="sender">送り</param>
        /// <param name="e">Event引数</param>
        private void MenuButton_Paint(object sender, PaintEventArgs e)
        {
            Button btn = (Button)sender;
            // The background image is stretched over the whole client area, then the text is drawn
            // centred on top of it.
            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            Brush fontBrush = new SolidBrush(btn.ForeColor);
            Font drawFont = new Font("MS UI Gothic", 14, GraphicsUnit.Pixel);
            e.Graphics.DrawString(btn.Text, drawFont, fontBrush, btn.ClientRectangle, sf);

            // Only the brush is disposed here.
            fontBrush.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true; base.Dispose always runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the header panel and the content panel and wires all three buttons to the same
        /// handlers. Layout is suspended while controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsSendLog));
            this.panel2 = new Panel();
            this.pageMenu7 = new Button();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.toggleSendLog = new ToggleSwitch();
            this.label2 = new Label();
            this.btnSend = new Button();
            this.btnDelete = new Button();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = Resources.header_background;
            this.panel2.Controls.Add(this.pageMenu7);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Name = "panel2";
            resources.ApplyResources(this.pageMenu7, "btnSettings");
            this.pageMenu7.BackColor = Color.Transparent;
            this.pageMenu7.BackgroundImage = Resources.header_btn_common;
            this.pageMenu7.FlatAppearance.BorderSize = 0;
            this.pageMenu7.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.pageMenu7.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.pageMenu7.ForeColor = Color.White;
            this.pageMenu7.Name = "btnSettings";
            this.pageMenu7.TabStop = false;
            this.pageMenu7.UseVisualStyleBackColor = false;
            this.pageMenu7.Click += new EventHandler(this.MenuButton_Click);
            this.pageMenu7.Paint += new PaintEventHandler(this.MenuButton_Paint);
            this.pageMenu7.MouseDown += new MouseEventHandler(this.MenuButton_MouseDown);
            this.pageMenu7.MouseUp += new MouseEventHandler(this.MenuButton_MouseUp);
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Name = "label1";
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = Resources.app_bacground_blue;
            this.panel1.Controls.Add(this.toggleSendLog);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnSend);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Name = "panel1";
            resources.ApplyResources(this.toggleSendLog, "toggleSendLog");
            this.toggleSendLog.Name = "toggleSendLog";
            this.toggleSendLog.TabStop = false;
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = Color.Transparent;
            this.label2.Name = "label2";
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.BackColor = Color.Transparent;
            this.btnSend.FlatAppearance.BorderColor = Color.LightGray;
            this.btnSend.FlatAppearance.BorderSize = 0;
            this.btnSend.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSend.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSend.ForeColor = Color.White;
            this.btnSend.Name = "btnSend";
            this.btnSend.TabStop = false;
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new EventHandler(this.MenuButton_Click);
            this.btnSend.Paint += new PaintEventHandler(this.MenuButton_Paint);
            this.btnSend.MouseDown += new MouseEventHandler(this.MenuButton_MouseDown);
            this.btnSend.MouseUp += new MouseEventHandler(this.MenuButton_MouseUp);
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.BackColor = Color.Transparent;
            this.btnDelete.FlatAppearance.BorderColor = Color.LightGray;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnDelete.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnDelete.ForeColor = Color.White;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.TabStop = false;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.MenuButton_Click);
            this.btnDelete.Paint += new PaintEventHandler(this.MenuButton_Paint);
            this.btnDelete.MouseDown += new MouseEventHandler(this.MenuButton_MouseDown);
            this.btnDelete.MouseUp += new MouseEventHandler(this.MenuButton_MouseUp);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.panel2);
            base.Name = "SettingsSendLog";
            base.VisibleChanged += new EventHandler(this.SettingsSendLog_VisibleChanged);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}

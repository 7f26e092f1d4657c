/*
 * Shows a borderless, always-on-top popup for an incoming call and returns DialogResult.OK for
 * accept or Cancel for reject. The constructor picks the caller text: a fixed label for special
 * caller IDs, a name and picture from the local contact book, or a formatted number. If the web
 * phonebook is in use and the number is not a saved contact, it sets m_bTimerFlag, and
 * HandleCreated then starts a web lookup whose picture callback is GetContactImage. Accept stays
 * disabled until m_L2ATimer fires, or is enabled at once when no delay is set, and ringing starts
 * at that same point. SetContactInfo writes a found name to the labels, to the static
 * MainForm.strCurrentIncomingName and to a visible CallForm.
 */
namespace pritaFen
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;
    using WebPhonebookModule;

    public class IncomingPopup : Form
    {

        /// <summary>
        /// One-shot delay that enables Accept and starts ringing. It is only created when
        /// MainForm.nL2aTimer is positive.
        /// </summary>
        private System.Timers.Timer m_L2ATimer;
        /// <summary>
        /// Raw number sent to the web phonebook lookup in IncomingPopup_HandleCreated.
        /// </summary>
        private string timerNumber;
        /// <summary>
        /// Set by the constructor when a web lookup is needed. Read once the window handle exists.
        /// </summary>
        private bool m_bTimerFlag;
        /// <summary>
        /// Cursor position inside pbTitlebar at the left-button press. Drag moves are measured from
        /// it.
        /// </summary>
        private Point m_MouseDownPoint;
        private IContainer components;
        private Button btnAccept;
        private Button btnReject;
        private Label lblCallInfo;
        private PictureBox pbPicture;
        private Panel panel1;
        private Panel panel2;
        private PictureBox pictureBox1;
        private Panel panel3;
        private PictureBox pbTitlebar;
        private Label lblCallInfo2;
        public string strTelNum = "";
        private FileIO m_FileIO = new FileIO();

        public IncomingPopup(string i_strTelNum)
        {
            InitializeComponent();

            // Clears the shared caller name so a later reader does not see the previous call's
            // name before this call's lookup finishes.
            MainForm.strCurrentIncomingName = "";

            HandleCreated += IncomingPopup_HandleCreated;

            // Accept starts disabled with its pressed-look image. It is enabled either by the
            // no-delay branch at the end of the constructor or by L2ATimer_Elapsed.
            btnAccept.Enabled = false;
            if (MainForm.getLanguage())
            {
                btnAccept.BackgroundImage = Properties.Resources.incoming_btn_accept_on_eng;
                btnReject.BackgroundImage = Properties.Resources.incoming_btn_reject_eng;
            }
            else
            {
                btnAccept.BackgroundImage = Properties.Resources.incoming_btn_accept_on;
                btnReject.BackgroundImage = Properties.Resources.incoming_btn_reject;
            }

            fa.Program.GetMainForm().setFocus();

            TopMost = true;

            MaximizeBox = false;

            String number = i_strTelNum;
            // Contact handle. ContactCreate fills it by ref, and the find, picture and delete
            // calls then use it.
            IntPtr zero = IntPtr.Zero;
            DataCommon instance = DataCommon.getInstance();
            DataCommon.DC_RESULT result = DataCommon.DC_RESULT.DC_RESULT_UNSUPPORTED;

            // These exact caller-ID strings get a localized label and skip every contact lookup
            // and number formatting step.
            if (string.Compare(i_strTelNum, "Anonymous") == 0)
            {
                lblCallInfo.Text = LogArchive.Localizer.getString("STR_S1_14_4");
            }
            else if (string.Compare(i_strTelNum, "Coin line/payphone") == 0)
            {
                lblCallInfo.Text = LogArchive.Localizer.getString("STR_S1_14_5");
            }
            else if (string.Compare(i_strTelNum, "Interaction with other service") == 0)
            {
                lblCallInfo.Text = LogArchive.Localizer.getString("STR_S1_14_6");
            }
            else if (string.Compare(i_strTelNum, "Unavailable") == 0)
            {
                lblCallInfo.Text = LogArchive.Localizer.getString("STR_S1_14_7");
            }
            else
            {
                // When the address book is not in use, the local contact book is always searched.
                // Otherwise it is only searched for numbers that isAddedContacts reports.
                if (!WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_GETNAME).isUseAddressBook())
                {
                    number = instance.getNameFromNumber(i_strTelNum);

                    // Create, find, read picture and delete run in that order on the same handle.
                    // A failing step is only logged and the later steps still run, so the default
                    // user picture is shown whenever no picture comes back.
                    result = instance.ContactCreate(ref zero);
                    if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        Log.Error("ContactCreate error " + result);
                    }

                    result = instance.ContactBookFindContactByPhoneNumber(i_strTelNum, zero);
                    if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        Log.Error("ContactBookFindContactByPhoneNumber error " + result);
                    }

                    Bitmap image = instance.ContactGetPicture(zero);
                    if (image == null)
                    {
                        image = (Bitmap) Properties.Resources.contacts_pb_user;
                    }
                    pbPicture.BackgroundImage = image;

                    result = instance.ContactDelete(zero);
                    if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        Log.Error("ContactDelete error " + result);
                    }
                }
                else
                {
                    if (instance.isAddedContacts(i_strTelNum))
                    {
                        number = instance.getNameFromNumber(i_strTelNum);

                        result = instance.ContactCreate(ref zero);
                        if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                        {
                            Log.Error("ContactCreate error " + result);
                        }

                        result = instance.ContactBookFindContactByPhoneNumber(i_strTelNum, zero);
                        if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                        {
                            Log.Error("ContactBookFindContactByPhoneNumber error " + result);
                        }
                        Bitmap image = instance.ContactGetPicture(zero);
                        if (image == null)
                        {
                            image = (Bitmap) Properties.Resources.contacts_pb_user;
                        }
                        pbPicture.BackgroundImage = image;

                        result = instance.ContactDelete(zero);
                        if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                        {
                            Log.Error("ContactDelete error " + result);
                        }
                    }
                    else
                    {
                        // In this path number is still the raw caller number. The block below
                        // therefore shows it unformatted until the web lookup may replace it.
                        lblCallInfo2.Text = number;
                        timerNumber = i_strTelNum;
                        m_bTimerFlag = true;
                    }
                }

                // An empty result from getNameFromNumber means there is no name, so the number is
                // formatted for display instead. The language flag decides which label holds the
                // name and which holds the localized caption.
                if (number.Length != 0)
                {
                    if (MainForm.getLanguage())
                    {
                        lblCallInfo.Text = LogArchive.Localizer.getString("STR_S1_14_1");
                        lblCallInfo2.Text = number;
                    }
                    else
                    {
                        lblCallInfo.Text = number;
                        lblCallInfo2.Text = LogArchive.Localizer.getString("STR_S1_14_1");
                    }
                }
                else
                {
                    string s = i_strTelNum;
                    // Turns international forms into dialable ones. "+81312345678" becomes
                    // "0312345678", and "+4412345" becomes "0104412345". Other numbers pass
                    // through unchanged.
                    if (i_strTelNum.StartsWith("+81"))
                    {
                        s = "0" + i_strTelNum.Substring(3);
                    }
                    else if (i_strTelNum.StartsWith("+"))
                    {
                        if (i_strTelNum.Length >= 1)
                        {
                            s = "010" + i_strTelNum.Substring(1);
                        }
                        else
                        {
                            s = "010";
                        }
                    }

                    DataCommon.DC_RESULT result1;
                    StringBuilder sb = new StringBuilder(64);
                    // Formats into a 64-character buffer. If formatting fails, the pre-formatted
                    // string s is shown instead.
                    result1 = DataCommon.getInstance().PhoneTransformNumber(s, sb, sb.Capacity);
                    string text;
                    if (result1 == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        text = sb.ToString();
                    }
                    else
                    {
                        Log.Error("setNumName():PhoneTransformNumber Error. ret = " + result1);
                        text = s;
                    }

                    if (MainForm.getLanguage())
                    {
                        lblCallInfo.Text = LogArchive.Localizer.getString("STR_S1_14_1");
                        lblCallInfo2.Text = text;
                    }
                    else
                    {
                        lblCallInfo.Text = text;
                        lblCallInfo2.Text = LogArchive.Localizer.getString("STR_S1_14_1");
                    }
                }
            }

            // nL2aTimer is the delay in milliseconds. With AutoReset false, Elapsed fires only
            // once.
            if (MainForm.nL2aTimer > 0)
            {
                this.m_L2ATimer = new System.Timers.Timer();
                this.m_L2ATimer.Enabled = true;
                this.m_L2ATimer.AutoReset = false;                
                this.m_L2ATimer.Interval = (double)MainForm.nL2aTimer;
                this.m_L2ATimer.Elapsed += new ElapsedEventHandler(L2ATimer_Elapsed);
                this.m_L2ATimer.Start();
            }
            else
            {
                // With no delay, Accept is usable at once and ringing starts right away, the same
                // as in L2ATimer_Elapsed.
                this.btnAccept.Enabled = true;
                if (MainForm.getLanguage())
                {
                    btnAccept.BackgroundImage = Properties.Resources.incoming_btn_accept_eng;
                }
                else
                    btnAccept.BackgroundImage = Properties.Resources.incoming_btn_accept;

                SoundElements.GetInstance().Play(SoundElements.Sound.RINGING, true);
            }
        }

        /// <summary>
        /// Runs once the window handle exists. It first closes any open web-address response dialog
        /// on the main form. If a web lookup was flagged, it reads the ID, password and link
        /// settings. A read that fails leaves that value as an empty string. It then points the
        /// lookup at the link and asks for the contact, sending name results to
        /// MainForm.ProcessResult and pictures to GetContactImage.
        /// </summary>
        private void IncomingPopup_HandleCreated(object sender, EventArgs e)
        {
            if (fa.Program.GetMainForm().WebAddressResponsedlg != null)
            {
                fa.Program.GetMainForm().WebAddressResponsedlg.Close();
                fa.Program.GetMainForm().WebAddressResponsedlg = null;
            }

            if (this.m_bTimerFlag)
            {
                string server = "";
                string passwd = "";
                string url = "";
                StringBuilder strBuilder = new StringBuilder(255);
                StringBuilder strBuilder2 = new StringBuilder(255);
                StringBuilder strBuilder3 = new StringBuilder(1024);
                StringBuilder strBuilder5 = new StringBuilder(32);
                MainForm.strCurrentIncomingName = "";

                DataCommon.DC_RESULT result = DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL;
                result = DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.APP_WEBPB_ID, strBuilder, strBuilder.Capacity);
                if (result == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    server = strBuilder.ToString();
                }

                result = DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.APP_WEBPB_PASS, strBuilder2, strBuilder2.Capacity);
                if (result == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    passwd = strBuilder2.ToString();
                }

                result = DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.APP_WEBPB_WEBLINK, strBuilder3, strBuilder3.Capacity);

                if (result == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    url = strBuilder3.ToString();
                }

                WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_GETNAME).SetUrl(url, null, null, null);
                WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_GETNAME).GetContactInfo(timerNumber, server, passwd, new WebPhonebookController.GetInfo(fa.Program.GetMainForm().ProcessResult), new WebPhonebookController.GetImage(GetContactImage));
            }
            
        }

        /// <summary>
        /// Handles the web phonebook picture. The image is only used when result is 0, the bytes
        /// are not null, and the decoded format is JPEG, PNG or BMP. It is scaled to the size of
        /// pbPicture. It is set as Image, drawn over the default background picture, and only if
        /// the popup is still visible; Invoke applies it on the UI thread.
        /// </summary>
        public void GetContactImage(byte[] byteImage, int result)
        {
            if (result == 0)
            {
                if (byteImage == null)
                {
                    return;
                }
                Image e = this.getImage(byteImage);
                if (ImageFormat.Jpeg.Equals(e.RawFormat) || ImageFormat.Png.Equals(e.RawFormat) || ImageFormat.Bmp.Equals(e.RawFormat))
                {                        
                    Bitmap bmp = new Bitmap(pbPicture.Width, pbPicture.Height);
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.DrawImage(e, 0, 0, pbPicture.Width, pbPicture.Height);
                    }
                    
                    if (this.Visible)
                    {
                        pbPicture.Invoke(new Action(() => pbPicture.Image = bmp));
                        Log.Debug("Get image done!");
                    }
                   
                }
            }
        }

        private Image getImage(byte[] b)
        {
            Image img = null;
            // Image.FromStream needs its stream to stay open for the life of the image. Here the
            // stream is left open for as long as the image is in use.
            MemoryStream ms = new MemoryStream(b);
            img = Image.FromStream(ms);
            return img;
        }
        
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so the button changes are
        /// queued to the UI thread with BeginInvoke. Ringing is started from the timer thread
        /// itself.
        /// </summary>
        private void L2ATimer_Elapsed(object obj, ElapsedEventArgs ms)
        {
            this.BeginInvoke(new MethodInvoker(() =>
            {
                btnAccept.Enabled = true;
                if (MainForm.getLanguage())
                {
                    btnAccept.BackgroundImage = Properties.Resources.incoming_btn_accept_eng;
                }
                else
                        btnAccept.BackgroundImage = Properties.Resources.incoming_btn_accept;
                }));
            SoundElements.GetInstance().Play(SoundElements.Sound.RINGING, true);
        }

        /// <summary>
        /// Clears the main form's incoming flag, closes any web-address response dialog and closes
        /// with Cancel. The web lookup is only interrupted when nWhenStopGetWPBImage is 0; for any
        /// other value it keeps running after a reject.
        /// </summary>
        private void btnReject_Click(object obj, EventArgs e)
        {
            fa.Program.GetMainForm().bIncomingFlag = false;

            if (fa.Program.GetMainForm().WebAddressResponsedlg != null)
            {
                fa.Program.GetMainForm().WebAddressResponsedlg.Close();
                fa.Program.GetMainForm().WebAddressResponsedlg = null;
            }

            DialogResult = DialogResult.Cancel;
            Close();

            if (MainForm.nWhenStopGetWPBImage == 0)
            {
                WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_GETNAME).Interrupt();
            }
        }
        /// <summary>
        /// Interrupts the web lookup only when nWhenStopGetWPBImage is 1, so a picture or name may
        /// still arrive during the call. It then closes with OK.
        /// </summary>
        private void btnAccept_Click(object obj, EventArgs e)
        {
            if (MainForm.nWhenStopGetWPBImage == 1)
            {
                WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_GETNAME).Interrupt();
            }

            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Only a left press shows the pressed "_on" image. The switch goes by control name, so any
        /// button other than btnAccept gets the reject images.
        /// </summary>
        private void button_MouseDown(object obj, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Button button = (Button)obj;
            switch (button.Name)
            {
                case "btnAccept":
                    if (MainForm.getLanguage())
                    {
                        button.BackgroundImage = Properties.Resources.incoming_btn_accept_on_eng;
                        break;
                    }
                    button.BackgroundImage = Properties.Resources.incoming_btn_accept_on;
                    break;
                default:
                    if (MainForm.getLanguage())
                    {
                        button.BackgroundImage = Properties.Resources.incoming_btn_reject_on_eng;
                        break;
                    }
                    button.BackgroundImage = Properties.Resources.incoming_btn_reject_on;
                    break;
            }
        }

        /// <summary>
        /// Puts back the normal image for any mouse button, chosen by the same name rule as
        /// button_MouseDown.
        /// </summary>
        private void button_MouseUp(object obj, MouseEventArgs e)
        {
            Button button = (Button)obj;
            switch (button.Name)
            {
                case "btnAccept":
                    if (MainForm.getLanguage())
                    {
                        button.BackgroundImage = Properties.Resources.incoming_btn_accept_eng;
                        break;
                    }
                    button.BackgroundImage = Properties.Resources.incoming_btn_accept;
                    break;
                default:
                    {
                        if (MainForm.getLanguage())
                        {
                            button.BackgroundImage = Properties.Resources.incoming_btn_reject_eng;
                            break;
                        }
                        button.BackgroundImage = Properties.Resources.incoming_btn_reject;
                        break;
                    }
            }
        }

        /// <summary>
        /// Custom paint for both buttons. The current BackgroundImage is stretched over the client
        /// area, then Text is centered in ForeColor with a fixed 14.5-pixel font, so changing
        /// BackgroundImage changes the look.
        /// </summary>
        private void button_Paint(object obj, PaintEventArgs e)
        {
            Button button = (Button)obj;
            e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);
            StringFormat stringForma = new StringFormat();
            stringForma.Alignment = StringAlignment.Center;
            stringForma.LineAlignment = StringAlignment.Center;
            Brush brush = new SolidBrush(button.ForeColor);
            Font font = new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
            e.Graphics.DrawString(button.Text, font, brush, button.ClientRectangle, stringForma);
            brush.Dispose();
        }
        /// <summary>
        /// The popup has no border, so pbTitlebar acts as its drag handle.
        /// </summary>
        private void pbTitlebar_MouseDown(object obj, MouseEventArgs e)            
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                m_MouseDownPoint = new Point(e.X, e.Y);
            }
        }
        /// <summary>
        /// The form follows the cursor by the distance from the press point. Pressing at (10,5) and
        /// moving to (14,8) shifts the form by +4 and +3. Because the form moves with the cursor,
        /// the next move is again measured from the same point.
        /// </summary>
        private void pbTitlebar_MouseMove(object obj, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                Left = Left + (e.X - m_MouseDownPoint.X);
                Top = Top + (e.Y - m_MouseDownPoint.Y);
            }
        }       

        /// <summary>
        /// Adds the 0x2000000 extended window style to every system whose name is not exactly
        /// "WindowsXP".
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                if (OSInformation.GetOSName() != "WindowsXP")
                {
                    param.ExStyle |= 0x2000000;
                }
                return param;
            }
        }

        /// <summary>
        /// Stops and disposes the delay timer so Elapsed cannot fire after the popup has closed.
        /// </summary>
        private void IncomingPopup_FormClosing(object obj, FormClosingEventArgs e)
        {
            if (this.m_L2ATimer != null)
            {
                this.m_L2ATimer.Stop();
                this.m_L2ATimer.Dispose();
            }
        }

        /// <summary>
        /// Acts only when result is 0 and a name was found. The labels are updated through Invoke
        /// only while the popup is visible. The shared name is stored and a visible CallForm is
        /// updated either way, so the name still reaches the call screen after the popup is gone.
        /// </summary>
        internal void SetContactInfo(WebPhonebookParser.SearchInfoResponse contactInfo, int result)
        {           
                if (result == 0 && contactInfo.name != null)
                {
                    if (Visible)
                    {
                        lblCallInfo.Invoke(new Action(() =>
                        {
                            if (MainForm.getLanguage())
                            {
                                lblCallInfo.Text = LogArchive.Localizer.getString("STR_S1_14_1");
                                lblCallInfo2.Text = contactInfo.name;
                            }
                            else
                            {
                                lblCallInfo.Text = contactInfo.name;
                                lblCallInfo2.Text = LogArchive.Localizer.getString("STR_S1_14_1");
                            }
                        })); 
                    }
                    MainForm.strCurrentIncomingName = contactInfo.name;
                    CallForm callForm = CallForm.getCallInstance();
                    if (callForm != null)
                    {
                        if (callForm.Visible)
                        {
                            callForm.UpdateIncomingName(contactInfo.name);
                        }
                    }
                }                
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the layout from the form's resources. It also wires the Click, Paint, MouseDown
        /// and MouseUp handlers of both buttons, the title-bar drag handlers and the FormClosing
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IncomingPopup));

            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCallInfo2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblCallInfo = new System.Windows.Forms.Label();
            this.btnReject = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pbPicture = new System.Windows.Forms.PictureBox();
            this.btnAccept = new System.Windows.Forms.Button();
            this.pbTitlebar = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitlebar)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::pritaFen.Properties.Resources.incoming_dlg_background;
            this.panel1.Controls.Add(this.lblCallInfo2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.lblCallInfo);
            this.panel1.Controls.Add(this.btnReject);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.btnAccept);
            this.panel1.Controls.Add(this.pbTitlebar);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lblCallInfo2
            // 
            this.lblCallInfo2.AutoEllipsis = true;
            this.lblCallInfo2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblCallInfo2, "lblCallInfo2");
            this.lblCallInfo2.Name = "lblCallInfo2";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::pritaFen.Properties.Resources.icon1;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // lblCallInfo
            // 
            this.lblCallInfo.AutoEllipsis = true;
            this.lblCallInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblCallInfo, "lblCallInfo");
            this.lblCallInfo.Name = "lblCallInfo";
            // 
            // btnReject
            // 
            this.btnReject.BackColor = System.Drawing.Color.Transparent;
            this.btnReject.BackgroundImage = global::pritaFen.Properties.Resources.incoming_btn_reject;
            resources.ApplyResources(this.btnReject, "btnReject");
            this.btnReject.FlatAppearance.BorderSize = 0;
            this.btnReject.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnReject.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnReject.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnReject.Name = "btnReject";
            this.btnReject.TabStop = false;
            this.btnReject.UseVisualStyleBackColor = false;
            this.btnReject.Click += new System.EventHandler(this.btnReject_Click);
            this.btnReject.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnReject.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btnReject.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::pritaFen.Properties.Resources.incoming_dlg_picture;
            this.panel2.Controls.Add(this.pbPicture);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // pbPicture
            // 
            this.pbPicture.BackgroundImage = global::pritaFen.Properties.Resources.contacts_pb_user;
            resources.ApplyResources(this.pbPicture, "pbPicture");
            this.pbPicture.ErrorImage = global::pritaFen.Properties.Resources.app_bacground_black;
            this.pbPicture.InitialImage = global::pritaFen.Properties.Resources.app_bacground_black;
            this.pbPicture.Name = "pbPicture";
            this.pbPicture.TabStop = false;
            // 
            // btnAccept
            // 
            this.btnAccept.BackColor = System.Drawing.Color.Transparent;
            this.btnAccept.BackgroundImage = global::pritaFen.Properties.Resources.incoming_btn_accept_on;
            resources.ApplyResources(this.btnAccept, "btnAccept");
            this.btnAccept.FlatAppearance.BorderSize = 0;
            this.btnAccept.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAccept.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAccept.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.TabStop = false;
            this.btnAccept.UseVisualStyleBackColor = false;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            this.btnAccept.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnAccept.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btnAccept.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // pbTitlebar
            // 
            this.pbTitlebar.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbTitlebar, "pbTitlebar");
            this.pbTitlebar.Name = "pbTitlebar";
            this.pbTitlebar.TabStop = false;
            this.pbTitlebar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbTitlebar_MouseDown);
            this.pbTitlebar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbTitlebar_MouseMove);
            // 
            // $this
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IncomingPopup";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IncomingPopup_FormClosing);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitlebar)).EndInit();
            this.ResumeLayout(false);

        }

    }
}

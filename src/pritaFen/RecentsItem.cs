/*
 * Shows one row of a recent-calls list as a WinForms user control. The constructor fills the
 * labels and the picture from the call data, calls setDeleteView(false) for the normal layout,
 * then calls setType to add missed-call or returned-call decoration. The owner can switch the row
 * to delete mode with setDeleteView(true). In that mode the select button toggles a per-row check,
 * and the check shows a delete button. Clicks on the detail button, the delete button and the row
 * body raise DetailClick, DeleteClick and ItemClick, with the row as sender.
 */
namespace pritaFen
{
    using static pritaFen.DataCommon;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Threading;
    using System.Windows.Forms;

    public class RecentsItem : UserControl
    {
        /// <summary>
        /// Position of the row in its list, kept apart from id so the owner can renumber rows with
        /// setIndex.
        /// </summary>
        private int index;
        private string date;
        private string name;
        private string number;
        private DC_RECENTS_TYPE type;
        private DC_RECENTS_DIR dir;
        /// <summary>
        /// Callback flag passed to setType, where 0 means a missed call not yet returned and any
        /// other value means returned.
        /// </summary>
        private int callback;
        /// <summary>
        /// True while the row is marked in delete mode; buttonDelete.Visible is always set to match
        /// it.
        /// </summary>
        private bool check;
        private ChangeEventHandler detailClick;
        private ChangeEventHandler deleteClick;
        private ChangeEventHandler itemClick;
        private IContainer components;
        private Button buttonSelect;
        private Button buttonDetail;
        private PictureBox pbPicture;
        private Label labelName;
        private Label labelType;
        private Label labelTime;
        private Button buttonDelete;
        private PictureBox pbCallback;
        private PictureBox pbClock;
        private Label labelDuration;
        private Panel panel1;
        /// <summary>
        /// Starts at -1, but the constructor always replaces it.
        /// </summary>
        private int id = -1;

        /// <summary>
        /// Each accessor swaps in the combined delegate with Interlocked.CompareExchange and
        /// retries if another thread changed the field between the read and the swap, so concurrent
        /// subscribers are not lost.
        /// </summary>
        public event ChangeEventHandler DetailClick
        {
            add
            {
                ChangeEventHandler handler = this.detailClick;
                ChangeEventHandler a;
                do
                {
                    a = handler;
                    ChangeEventHandler value2 = (ChangeEventHandler)Delegate.Combine(a, value);
                    handler = Interlocked.CompareExchange<ChangeEventHandler>(ref this.detailClick, value2, a);
                }
                while (handler != a);
            }
            remove
            {
                ChangeEventHandler handler = this.detailClick;
                ChangeEventHandler a;
                do
                {
                    a = handler;
                    ChangeEventHandler value2 = (ChangeEventHandler)Delegate.Remove(a, value);
                    handler = Interlocked.CompareExchange<ChangeEventHandler>(ref this.detailClick, value2, a);
                }
                while (handler != a);
            }
        }

        public event ChangeEventHandler DeleteClick
        {
            add
            {
                ChangeEventHandler handler = this.deleteClick;
                ChangeEventHandler a;
                do
                {
                    a = handler;
                    ChangeEventHandler value2 = (ChangeEventHandler)Delegate.Combine(a, value);
                    handler = Interlocked.CompareExchange<ChangeEventHandler>(ref this.deleteClick, value2, a);
                }
                while (handler != a);
            }
            remove
            {
                ChangeEventHandler handler = this.deleteClick;
                ChangeEventHandler a;
                do
                {
                    a = handler;
                    ChangeEventHandler value2 = (ChangeEventHandler)Delegate.Remove(a, value);
                    handler = Interlocked.CompareExchange<ChangeEventHandler>(ref this.deleteClick, value2, a);
                }
                while (handler != a);
            }
        }

        public event ChangeEventHandler ItemClick
        {
            add
            {
                ChangeEventHandler handler = this.itemClick;
                ChangeEventHandler a;
                do
                {
                    a = handler;
                    ChangeEventHandler value2 = (ChangeEventHandler)Delegate.Combine(a, value);
                    handler = Interlocked.CompareExchange<ChangeEventHandler>(ref this.itemClick, value2, a);
                }
                while (handler != a);
            }
            remove
            {
                ChangeEventHandler handler = this.itemClick;
                ChangeEventHandler a;
                do
                {
                    a = handler;
                    ChangeEventHandler value2 = (ChangeEventHandler)Delegate.Remove(a, value);
                    handler = Interlocked.CompareExchange<ChangeEventHandler>(ref this.itemClick, value2, a);
                }
                while (handler != a);
            }
        }

        /// <summary>
        /// Raises DetailClick with this row as sender; it does nothing when there are no
        /// subscribers.
        /// </summary>
        protected void OnDetailClick(EventArgs e)
        {
            if (this.detailClick != null)
            {
                this.detailClick(this, e);
            }
        }

        protected void OnDeleteClick(EventArgs e)
        {
            if (this.deleteClick != null)
            {
                this.deleteClick(this, e);
            }
        }

        protected void OnItemClick(EventArgs e)
        {
            if (this.itemClick != null)
            {
                this.itemClick(this, e);
            }
        }

        /// <summary>
        /// The order matters: setDeleteView(false) resets the label colours, then setType runs
        /// after it so a missed call's red text is not overwritten.
        /// </summary>
        public RecentsItem(int index, int id, string name, string phoneNumber, string label, string date, string time, DC_RECENTS_TYPE recentsType, int callback, string duration, Image picture, DC_RECENTS_DIR dir)
        {
            this.InitializeComponent();
            this.check = false;
            this.buttonDelete.Visible = this.check;
            this.index = index;
            this.id = id;
            this.number = phoneNumber;
            this.name = name;
            // A null or empty name falls back to showing the phone number, but getName still
            // returns the stored name.
            if ((name != null) && (name != ""))
            {
                this.labelName.Text = name;
            }
            else
            {
                this.labelName.Text = phoneNumber;
            }
            this.labelType.Text = label;
            // label must not be null, because setContactTypeFontSize reads its Length.
            this.setContactTypeFontSize(label);
            this.date = date;
            this.labelTime.Text = time;
            this.dir = dir;
            this.callback = callback;
            this.labelDuration.Text = duration;
            Image image = Properties.Resources.contacts_pb_user;
            if (picture != null)
            {
                image = picture;
            }
            this.pbPicture.Image = image;
            this.setDeleteView(false);
            this.setType(recentsType, callback, duration);
            // When MainForm.getLanguage() returns true, the _eng variant of the delete image is
            // used; the mouse handlers make the same choice.
            if (MainForm.getLanguage())
            {
                this.buttonDelete.BackgroundImage = Properties.Resources.list_btn_delete_eng;
            }
            else
            {
                this.buttonDelete.BackgroundImage = Properties.Resources.list_btn_delete;
            }
        }

        /// <summary>
        /// In delete mode the picture and labels move right to make room for the select button at
        /// the left edge. labelTime moves to about the x of buttonDelete, which is why the select
        /// handler hides it while the delete button shows.
        /// </summary>
        public void setDeleteView(bool delete)
        {
            this.buttonSelect.Visible = delete;
            this.buttonDetail.Visible = !delete;
            if (delete)
            {
                this.pbPicture.Left = 0x24;
                this.labelName.Left = 0x55;
                this.labelType.Left = 0x55;
                this.labelTime.Left = 0x104;
            }
            else
            {
                this.pbPicture.Left = 3;
                this.labelName.Left = 0x3a;
                this.labelType.Left = 0x3a;
                this.labelTime.Left = 0xe6;
                // Leaving delete mode always clears the check and hides the delete button.
                this.check = false;
                this.buttonDelete.Visible = this.check;
                // Colours are reset to black and gray unless the row is ABSENT with a callback
                // other than 1, so a missed call keeps its red text.
                if ((this.type != DC_RECENTS_TYPE.DC_RECENTS_TYPE_ABSENT) || (this.callback == 1))
                {
                    this.labelName.ForeColor = Color.Black;
                    this.labelType.ForeColor = Color.Gray;
                }
                this.labelTime.Show();
                this.buttonSelect.BackgroundImage = Properties.Resources.list_btn_select_1;
            }
        }

        /// <summary>
        /// For ABSENT with callBack 0, it shows the missed icon, the clock and the duration, all in
        /// red. For ABSENT with any other callBack, it shows the callback icon, hides the clock and
        /// duration, and uses normal colours. Any other type hides all three and leaves the colours
        /// as they are.
        /// </summary>
        private void setType(DC_RECENTS_TYPE type, int callBack, string duration)
        {
            this.type = type;
            if (type == DC_RECENTS_TYPE.DC_RECENTS_TYPE_ABSENT)
            {
                if (callBack == 0)
                {
                    this.pbCallback.BackgroundImage = Properties.Resources.recents_pb_missed;
                    this.pbCallback.Show();
                    this.pbClock.Show();
                    this.labelDuration.Text = duration;
                    this.labelDuration.Show();
                    this.labelName.ForeColor = Color.Red;
                    this.labelType.ForeColor = Color.Red;
                    this.labelDuration.ForeColor = Color.Red;
                }
                else
                {
                    this.pbCallback.BackgroundImage = Properties.Resources.recents_pb_callback;
                    this.pbCallback.Show();
                    this.pbClock.Hide();
                    this.labelDuration.Hide();
                    this.labelName.ForeColor = Color.Black;
                    this.labelType.ForeColor = Color.Gray;
                    this.labelDuration.ForeColor = Color.Black;
                }
            }
            else
            {
                this.pbCallback.Hide();
                this.pbClock.Hide();
                this.labelDuration.Hide();
            }
        }

        public void setIndex(int index)
        {
            this.index = index;
        }

        public int getIndex()
        {
            return this.index;
        }

        public int getId()
        {
            return this.id;
        }

        public string getName()
        {
            return this.name;
        }

        public string getNumber()
        {
            return this.number;
        }

        public string getDate()
        {
            return this.date;
        }

        /// <summary>
        /// The time and duration getters read the label text, so they return what is currently
        /// displayed.
        /// </summary>
        public string getTime()
        {
            return this.labelTime.Text;
        }

        public string getDuration()
        {
            return this.labelDuration.Text;
        }

        public Image getPicture()
        {
            return this.pbPicture.Image;
        }

        public DC_RECENTS_TYPE getRecentsType()
        {
            return this.type;
        }

        public DC_RECENTS_DIR getDir()
        {
            return this.dir;
        }

        public int getCallback()
        {
            return this.callback;
        }

        /// <summary>
        /// Labels longer than 6 characters get the smaller 9-pixel font so they fit the fixed label
        /// width; for example, a 7-character label gets 9px and a 6-character one gets 13.5px.
        /// </summary>
        private void setContactTypeFontSize(string value)
        {
            if (value.Length > 6)
            {
                this.labelType.Font = new Font("MS UI Gothic", 9f, GraphicsUnit.Pixel);
            }
            else
            {
                this.labelType.Font = new Font("MS UI Gothic", 13.5f, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// Toggles the row's check. When checked, it shows the delete button, turns the text red
        /// and hides the time. When unchecked, it restores black and gray text and then calls
        /// setType again so missed-call red comes back.
        /// </summary>
        private void OnButtonSelectColumn1Click(object sender, EventArgs e)
        {
            this.check = !this.check;
            this.buttonDelete.Visible = this.check;
            if (this.check)
            {
                ((Button)sender).BackgroundImage = Properties.Resources.list_btn_select_2;
                this.labelName.ForeColor = Color.Red;
                this.labelType.ForeColor = Color.Red;
                this.labelTime.Hide();
            }
            else
            {
                ((Button)sender).BackgroundImage = Properties.Resources.list_btn_select_1;
                this.labelName.ForeColor = Color.Black;
                this.labelType.ForeColor = Color.Gray;
                this.labelTime.Show();
                this.setType(this.type, this.callback, this.labelDuration.Text);
            }
        }

        private void OnButtonDetailClick(object sender, EventArgs e)
        {
            this.OnDetailClick(e);
        }

        private void OnButtonDeleteClick(object sender, EventArgs e)
        {
            this.OnDeleteClick(e);
        }

        /// <summary>
        /// Non-mouse EventArgs and left clicks pass the first test. ItemClick is then raised only
        /// when neither the select nor the delete button is visible, so clicks on the row body do
        /// nothing in delete mode.
        /// </summary>
        private void OnRecentsItemClick(object sender, EventArgs e)
        {
            if ((e.GetType() != typeof(MouseEventArgs)) || (((MouseEventArgs)e).Button == MouseButtons.Left))
            {
                if (!this.buttonSelect.Visible && !this.buttonDelete.Visible)
                {
                    this.OnItemClick(e);
                }
            }
        }

        /// <summary>
        /// Shared by the detail and delete buttons, which it tells apart by control Name; a left
        /// press swaps in the pressed image.
        /// </summary>
        private void buttonDetail_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Button button = (Button)sender;
                string name = button.Name;
                if (name == "buttonDetail")
                {
                    button.BackgroundImage = Properties.Resources.list_btn_move_on;
                }
                else if (name == "buttonDelete")
                {
                    if (MainForm.getLanguage())
                    {
                        button.BackgroundImage = Properties.Resources.list_btn_delete_on_eng;
                    }
                    else
                    {
                        button.BackgroundImage = Properties.Resources.list_btn_delete_on;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the unpressed image on release of any mouse button, even if the press was not a
        /// left click.
        /// </summary>
        private void buttonDetail_MouseUp(object sender, MouseEventArgs e)
        {
            Button button = (Button)sender;
            string name = button.Name;
            if (name == "buttonDetail")
            {
                button.BackgroundImage = Properties.Resources.list_btn_move;
            }
            else if (name == "buttonDelete")
            {
                if (MainForm.getLanguage())
                {
                    button.BackgroundImage = Properties.Resources.list_btn_delete_eng;
                }
                else
                {
                    button.BackgroundImage = Properties.Resources.list_btn_delete;
                }
            }
        }

        /// <summary>
        /// Custom paint shared by the three buttons. It stretches the current BackgroundImage over
        /// the client area, so the images swapped by the mouse handlers are what appear. Any button
        /// text is drawn centred in the button's ForeColor.
        /// </summary>
        private void pressButton(object sender, PaintEventArgs e)
        {
            Button button = (Button)sender;
            e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            Brush brush = new SolidBrush(button.ForeColor);
            Font font = new Font("MS UI Gothic", 14f, GraphicsUnit.Pixel);
            e.Graphics.DrawString(button.Text, font, brush, (RectangleF)button.ClientRectangle, format);
            brush.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls. The positions of the picture and the labels set here are
        /// overwritten by setDeleteView in the constructor. Every label, picture box and the
        /// control itself route Click to OnRecentsItemClick, so the whole row body acts as one
        /// click target, apart from the buttons. panel1 is a 1-pixel-high gray strip near the
        /// bottom of the 50-pixel row.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(RecentsItem));
            this.labelName = new Label();
            this.labelType = new Label();
            this.labelTime = new Label();
            this.pbCallback = new PictureBox();
            this.buttonDelete = new Button();
            this.pbPicture = new PictureBox();
            this.buttonDetail = new Button();
            this.buttonSelect = new Button();
            this.pbClock = new PictureBox();
            this.labelDuration = new Label();
            this.panel1 = new Panel();
            ((ISupportInitialize)this.pbCallback).BeginInit();
            ((ISupportInitialize)this.pbPicture).BeginInit();
            ((ISupportInitialize)this.pbClock).BeginInit();
            base.SuspendLayout();
            this.labelName.AutoEllipsis = true;
            this.labelName.Font = new Font("MS UI Gothic", 13.5f, FontStyle.Regular, GraphicsUnit.Pixel, 0x80);
            this.labelName.Location = new Point(0x55, 7);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(0xa8, 0x11);
            this.labelName.TabIndex = 3;
            this.labelName.TextAlign = ContentAlignment.MiddleLeft;
            this.labelName.Click += new EventHandler(this.OnRecentsItemClick);
            this.labelType.Font = new Font("MS UI Gothic", 13.5f, FontStyle.Regular, GraphicsUnit.Pixel, 0x80);
            this.labelType.ForeColor = Color.Gray;
            this.labelType.Location = new Point(0x52, 0x1e);
            this.labelType.Name = "labelType";
            this.labelType.Size = new Size(0x41, 14);
            this.labelType.TabIndex = 4;
            this.labelType.Text = "携帯電話";
            this.labelType.TextAlign = ContentAlignment.BottomLeft;
            this.labelType.Click += new EventHandler(this.OnRecentsItemClick);
            this.labelTime.AutoSize = true;
            this.labelTime.Font = new Font("MS UI Gothic", 13.5f, FontStyle.Regular, GraphicsUnit.Pixel, 0x80);
            this.labelTime.ForeColor = Color.RoyalBlue;
            this.labelTime.Location = new Point(0xde, 0x12);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new Size(0, 14);
            this.labelTime.TabIndex = 5;
            this.labelTime.Click += new EventHandler(this.OnRecentsItemClick);
            this.pbCallback.BackColor = Color.Transparent;
            this.pbCallback.BackgroundImage = Properties.Resources.recents_pb_missed;
            this.pbCallback.Location = new Point(0x95, 0x1b);
            this.pbCallback.Name = "pbCallback";
            this.pbCallback.Size = new Size(20, 20);
            this.pbCallback.TabIndex = 7;
            this.pbCallback.TabStop = false;
            this.pbCallback.Click += new EventHandler(this.OnRecentsItemClick);
            this.buttonDelete.BackgroundImage = Properties.Resources.list_btn_delete;
            this.buttonDelete.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonDelete.FlatAppearance.BorderSize = 0;
            this.buttonDelete.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonDelete.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonDelete.FlatStyle = FlatStyle.Flat;
            this.buttonDelete.Font = new Font("MS UI Gothic", 13.5f, FontStyle.Regular, GraphicsUnit.Pixel, 0x80);
            this.buttonDelete.Location = new Point(0x103, 13);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new Size(40, 0x18);
            this.buttonDelete.TabIndex = 6;
            this.buttonDelete.TabStop = false;
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new EventHandler(this.OnButtonDeleteClick);
            this.buttonDelete.Paint += new PaintEventHandler(this.pressButton);
            this.buttonDelete.MouseDown += new MouseEventHandler(this.buttonDetail_MouseDown);
            this.buttonDelete.MouseUp += new MouseEventHandler(this.buttonDetail_MouseUp);
            this.pbPicture.Cursor = Cursors.Default;
            this.pbPicture.Image = Properties.Resources.contacts_pb_user;
            this.pbPicture.Location = new Point(0x22, 2);
            this.pbPicture.Name = "pbPicture";
            this.pbPicture.Size = new Size(0x2e, 0x2e);
            this.pbPicture.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbPicture.TabIndex = 2;
            this.pbPicture.TabStop = false;
            this.pbPicture.Click += new EventHandler(this.OnRecentsItemClick);
            this.buttonDetail.BackgroundImage = Properties.Resources.list_btn_move;
            this.buttonDetail.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonDetail.FlatAppearance.BorderSize = 0;
            this.buttonDetail.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonDetail.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonDetail.FlatStyle = FlatStyle.Flat;
            this.buttonDetail.Location = new Point(0x10d, 10);
            this.buttonDetail.Name = "buttonDetail";
            this.buttonDetail.Size = new Size(30, 30);
            this.buttonDetail.TabIndex = 1;
            this.buttonDetail.TabStop = false;
            this.buttonDetail.UseVisualStyleBackColor = true;
            this.buttonDetail.Click += new EventHandler(this.OnButtonDetailClick);
            this.buttonDetail.Paint += new PaintEventHandler(this.pressButton);
            this.buttonDetail.MouseDown += new MouseEventHandler(this.buttonDetail_MouseDown);
            this.buttonDetail.MouseUp += new MouseEventHandler(this.buttonDetail_MouseUp);
            this.buttonSelect.BackgroundImage = (Image)manager.GetObject("buttonSelect.BackgroundImage");
            this.buttonSelect.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonSelect.FlatAppearance.BorderSize = 0;
            this.buttonSelect.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonSelect.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonSelect.FlatStyle = FlatStyle.Flat;
            this.buttonSelect.Location = new Point(3, 10);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new Size(30, 30);
            this.buttonSelect.TabIndex = 0;
            this.buttonSelect.TabStop = false;
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new EventHandler(this.OnButtonSelectColumn1Click);
            this.buttonSelect.Paint += new PaintEventHandler(this.pressButton);
            this.pbClock.BackColor = Color.Transparent;
            this.pbClock.BackgroundImage = Properties.Resources.recents_pb_time;
            this.pbClock.Location = new Point(170, 0x1b);
            this.pbClock.Name = "pbClock";
            this.pbClock.Size = new Size(20, 20);
            this.pbClock.TabIndex = 8;
            this.pbClock.TabStop = false;
            this.pbClock.Click += new EventHandler(this.OnRecentsItemClick);
            this.labelDuration.AutoSize = true;
            this.labelDuration.Font = new Font("MS UI Gothic", 13.5f, FontStyle.Regular, GraphicsUnit.Pixel, 0x80);
            this.labelDuration.Location = new Point(190, 30);
            this.labelDuration.Name = "labelDuration";
            this.labelDuration.Size = new Size(0, 14);
            this.labelDuration.TabIndex = 9;
            this.labelDuration.Click += new EventHandler(this.OnRecentsItemClick);
            this.panel1.BackColor = Color.LightGray;
            this.panel1.Location = new Point(0, 0x31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(320, 1);
            this.panel1.TabIndex = 10;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.labelDuration);
            base.Controls.Add(this.pbClock);
            base.Controls.Add(this.pbCallback);
            base.Controls.Add(this.buttonDelete);
            base.Controls.Add(this.labelType);
            base.Controls.Add(this.labelName);
            base.Controls.Add(this.pbPicture);
            base.Controls.Add(this.buttonDetail);
            base.Controls.Add(this.buttonSelect);
            base.Controls.Add(this.labelTime);
            base.Margin = new Padding(0);
            base.Name = "RecentsItem";
            base.Size = new Size(320, 50);
            base.Click += new EventHandler(this.OnRecentsItemClick);
            ((ISupportInitialize)this.pbCallback).EndInit();
            ((ISupportInitialize)this.pbPicture).EndInit();
            ((ISupportInitialize)this.pbClock).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Shared signature for all three events; the sender is this row.
        /// </summary>
        public delegate void ChangeEventHandler(object sender, EventArgs e);
    }
}

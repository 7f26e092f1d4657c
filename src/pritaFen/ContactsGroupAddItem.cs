/*
 * A fixed-size, checkable row that shows a contact's name and picture, with a check mark. A left
 * click or a keyboard click on the row or any of its three visible parts flips the checked state
 * and then raises Changed. setCheck is the one place that turns _checked into the visible state.
 * The owner can also call it directly without raising Changed. The id and index are fixed when the
 * row is built and are only handed back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
    public class ContactsGroupAddItem : UserControl
    {
        public delegate void ChangeEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Changed is raised only by the two click paths. The click's own EventArgs is passed
        /// through, so handlers may receive a MouseEventArgs.
        /// </summary>
        public event ChangeEventHandler Changed;

        private int _id;
        private int _index;
        /// <summary>
        /// getChecked reads this field directly. setCheck also sets the check mark's visibility and
        /// the row and name colours from it.
        /// </summary>
        private bool _checked;

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region

        /// <summary>
        /// Changed is copied nowhere, so a handler removed on another thread between the test and
        /// the call could leave it null.
        /// </summary>
        protected void OnChanged(EventArgs e)
        {
            if (Changed != null)
            {
                Changed(this, e);
            }
        }

        private void check()
        {
            // The checked state is held in _checked, so toggling reads it back from there;
            // setCheck keeps pictureBoxCheck in step with it.
            setCheck(!_checked);
        }

        /// <summary>
        /// The label and both picture boxes share this handler, so a click anywhere on the row
        /// toggles it once.
        /// </summary>
        private void labelName_Click(object sender, EventArgs e)
        {
            // Keyboard or programmatic clicks arrive as plain EventArgs and always toggle; only
            // mouse clicks are filtered, and any button other than the left one is ignored.
            if (e.GetType() == typeof(MouseEventArgs))
            {
                if (((MouseEventArgs)e).Button != MouseButtons.Left) return;
            }

            check();
            // Raised after the toggle, so handlers reading getChecked see the new state.
            OnChanged(e);
        }

        /// <summary>
        /// This handles clicks on the row's own surface, outside its child controls. base.OnClick
        /// is not called, so handlers attached to this control's Click event never run; only
        /// Changed reports the toggle.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (e.GetType() == typeof(MouseEventArgs))
            {
                if (((MouseEventArgs)e).Button != MouseButtons.Left) return;
            }

            check();
            OnChanged(e);
        }

        #endregion

        private Label labelName;
        private PictureBox pictureBoxPicture;
        private PictureBox pictureBoxCheck;
        private Panel panel1;

        public ContactsGroupAddItem(int id, int index)
        {
            // This must come first, because pictureBoxCheck is created here and is hidden just
            // below.
            InitializeComponent();

            // The control itself never uses either value. getId and getIndex return them
            // unchanged.
            _id = id;
            _index = index;

            // Rows start unchecked.
            pictureBoxCheck.Hide();
        }

        public void setName(string name)
        {
            labelName.Text = name;
        }

        public string getName()
        {
            return labelName.Text;
        }

        public void setPicture(Image picture)
        {
            pictureBoxPicture.Image = picture;
        }

        public Image getPicture()
        {
            return pictureBoxPicture.Image;
        }

        /// <summary>
        /// Sets the state without raising Changed; only clicks notify the owner.
        /// </summary>
        public void setCheck(bool check)
        {
            // For example, true shows the mark with a LightGray row and a red name. False restores
            // White and Black, the same colours InitializeComponent sets.
            _checked = check;
            if (check)
            {
                pictureBoxCheck.Show();
                this.BackColor = Color.LightGray;
                labelName.ForeColor = Color.Red;
            }
            else
            {
                pictureBoxCheck.Hide();
                this.BackColor = Color.White;
                labelName.ForeColor = Color.Black;
            }
        }

        public bool getChecked()
        {
            return _checked;
        }

        public int getId()
        {
            return _id;
        }

        public int getIndex()
        {
            return _index;
        }

        /// <summary>
        /// Only visibility changes. The label stays at x=64, so hiding the picture leaves a blank
        /// space on the left.
        /// </summary>
        public void showImage(bool isShow)
        {
            if (isShow)
            {
                pictureBoxPicture.Show();
            }
            else
            {
                pictureBoxPicture.Hide();
            }
        }

        /// <summary>
        /// The row is 320 by 50 pixels. The 1-pixel LightGray panel at y=49 is the separator
        /// between rows. AutoScaleMode None keeps these pixel positions fixed.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.pictureBoxPicture = new System.Windows.Forms.PictureBox();
            this.pictureBoxCheck = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheck)).BeginInit();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoEllipsis = true;
            this.labelName.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.labelName.Location = new System.Drawing.Point(64, 16);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(206, 20);
            this.labelName.TabIndex = 8;
            this.labelName.Text = " ";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelName.Click += new System.EventHandler(this.labelName_Click);
            // 
            // pictureBoxPicture
            // 
            this.pictureBoxPicture.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxPicture.Image = global::pritaFen.Properties.Resources.contacts_pb_user;
            this.pictureBoxPicture.Location = new System.Drawing.Point(3, 2);
            this.pictureBoxPicture.Name = "pbPicture";
            this.pictureBoxPicture.Size = new System.Drawing.Size(46, 46);
            this.pictureBoxPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxPicture.TabIndex = 7;
            this.pictureBoxPicture.TabStop = false;
            this.pictureBoxPicture.Click += new System.EventHandler(this.labelName_Click);
            // 
            // pictureBoxCheck
            // 
            this.pictureBoxCheck.BackgroundImage = global::pritaFen.Properties.Resources.list_pb_check;
            this.pictureBoxCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxCheck.Location = new System.Drawing.Point(276, 16);
            this.pictureBoxCheck.Name = "pictureBoxCheck";
            this.pictureBoxCheck.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxCheck.TabIndex = 9;
            this.pictureBoxCheck.TabStop = false;
            this.pictureBoxCheck.Click += new System.EventHandler(this.labelName_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Location = new System.Drawing.Point(0, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(320, 1);
            this.panel1.TabIndex = 10;
            // 
            // ContactsGroupAddItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBoxCheck);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.pictureBoxPicture);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ContactsGroupAddItem";
            this.Size = new System.Drawing.Size(320, 50);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheck)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

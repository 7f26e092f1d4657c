/*
 * Shows one contact row of fixed height 54: a stretched picture, a name line, a gray type line and
 * an optional free-call icon. The caller fills it through the set methods and stores an id and
 * phone count with it. Left clicks on the row or its picture and labels raise Changed; other mouse
 * buttons are ignored. setWidth re-lays the right-hand parts when the row is resized.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System;

namespace pritaFen
{
    public partial class ContactsItem : UserControl
    {

        int contactId, phoneCount;
        public delegate void ChangeEventHandler(object sender, System.EventArgs e);
        public event ChangeEventHandler Changed;
        protected void OnChanged(System.EventArgs e)
        {
            if (Changed != null)
                Changed(this, e);
        }


        public ContactsItem()
        {
            InitializeComponent();
        }

        public void setWidth(int width)
        {
            Width = width;
            // Keeps the 24-pixel icon plus a 5+1+15 gap from the right edge, so a width of 320
            // places it at 275, as the designer does.
            pictureFree.Left = width - (24 + 5 + 1 + 15);
            labelName.Width = Width - labelName.Left - 15;
            // Ends the type label at the same line as the icon, so width 320 gives 320-54-45 =
            // 221.
            labelType.Width = Width - labelType.Left - (24 + 5 + 1 + 15);
        }

        /// <summary>
        /// Only stored for the caller to read back; neither value is displayed.
        /// </summary>
        public void setInfo(int id, int phoneCount)
        {
            contactId = id;
            this.phoneCount = phoneCount;
        }
        public int getId()
        {
            return contactId;
        }

        public void setName(string name)
        {
            labelName.Text = name;
        }

        public string getName()
        {
            return labelName.Text;
        }

        public void setType(string type)
        {
            labelType.Text = type;
        }

        public string getType()
        {
            return labelType.Text;
        }

        public void setPicture(Image picture)
        {
            pbPicture.Image = picture;
        }

        public Image getPicture()
        {
            return pbPicture.Image;
        }

        public int getPhoneCount()
        {
            return this.phoneCount;
        }
        public void showFree(bool show)
        {
            if (show)
                pictureFree.Show();
            else
                pictureFree.Hide();
        }

        /// <summary>
        /// Wired to the picture and both labels, so clicks on them raise Changed; the divider and
        /// free-call icon are not wired.
        /// </summary>
        private void node_Click(object sender, System.EventArgs e)
        {
            // The exact type check lets non-mouse EventArgs through, so only a non-left mouse
            // click is dropped.
            if (e.GetType() == typeof(MouseEventArgs))
            {
                if (((MouseEventArgs)e).Button != MouseButtons.Left) return;
            }


            OnChanged(e);
        }

        /// <summary>
        /// Applies the same left-button filter to clicks on the row's own background.
        /// </summary>
        protected override void OnClick(System.EventArgs e)
        {
            if (e.GetType() == typeof(MouseEventArgs))
            {
                if (((MouseEventArgs)e).Button != MouseButtons.Left) return;
            }
            OnChanged(e);
        }

        #region Component Designer generated code

        protected override void Dispose(System.Boolean disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pbPicture = new System.Windows.Forms.PictureBox();
            this.labelType = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureFree = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFree)).BeginInit();
            this.SuspendLayout();
            // 
            // pbPicture
            // 
            this.pbPicture.Location = new System.Drawing.Point(0, 2);
            this.pbPicture.Name = "pbPicture";
            this.pbPicture.Size = new System.Drawing.Size(46, 50);
            this.pbPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPicture.TabIndex = 3;
            this.pbPicture.TabStop = false;
            this.pbPicture.Click += new System.EventHandler(this.node_Click);
            // 
            // labelType
            // 
            this.labelType.AutoEllipsis = true;
            this.labelType.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.labelType.ForeColor = System.Drawing.Color.Gray;
            this.labelType.Location = new System.Drawing.Point(54, 31);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(215, 20);
            this.labelType.TabIndex = 6;
            this.labelType.Text = " ";
            this.labelType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelType.Click += new System.EventHandler(this.node_Click);
            // 
            // labelName
            // 
            this.labelName.AutoEllipsis = true;
            this.labelName.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.labelName.ForeColor = System.Drawing.Color.Black;
            this.labelName.Location = new System.Drawing.Point(54, 8);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(215, 15);
            this.labelName.TabIndex = 5;
            this.labelName.Click += new System.EventHandler(this.node_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Location = new System.Drawing.Point(0, 53);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(320, 1);
            this.panel1.TabIndex = 7;
            // 
            // pictureFree
            // 
            this.pictureFree.BackgroundImage = global::pritaFen.Properties.Resources.free_call;
            this.pictureFree.Location = new System.Drawing.Point(275, 31);
            this.pictureFree.Name = "pictureFree";
            this.pictureFree.Size = new System.Drawing.Size(24, 20);
            this.pictureFree.TabIndex = 8;
            this.pictureFree.TabStop = false;
            // 
            // ContactsItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pictureFree);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.pbPicture);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ContactsItem";
            this.Size = new System.Drawing.Size(320, 54);
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFree)).EndInit();
            this.ResumeLayout(false);

        }

        private IContainer components;
        private PictureBox pbPicture;
        private Label labelType;
        private Label labelName;
        private Panel panel1;
        private PictureBox pictureFree;
        #endregion
    }
}

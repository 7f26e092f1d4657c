/*
 * Shows a header strip of buttons above a scrolling ContactsPanel and adapts both to whichever
 * screen hosts it, recognised only by the parent's Name: "Contacts", "FavoritesAddContact" or
 * "CallForm". The public set methods pass list content and sizes straight to the panel. The
 * panel's item clicks come back to contactsPanelClick, which either calls into the parent screen
 * or raises ItemClick with the contact id. onParentChanged lays out the header when the control
 * gets a parent, and setCallFormSize rearranges it for the call screen. The header buttons share
 * one set of handlers: mouse down and up swap background images, and buttonPaint draws that image
 * with centred text.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace pritaFen
{
    /**
     * 連絡先一覧クラス
     * 
     */
    public class ContactsList : UserControl
    {
        /// <summary>
        /// Raised with a contact id when a contact's number still has to be chosen, or on every
        /// click in the call screen.
        /// </summary>
        public delegate void ChangeEventHandler(int id);
        public event ChangeEventHandler ItemClick;
        /// <summary>
        /// Raises ItemClick only when at least one handler is attached; with none, the id is
        /// dropped.
        /// </summary>
        protected void onChanged(int id)
        {
            if (ItemClick != null)
            {
                ItemClick(id);
            }
        }

        /// <summary>
        /// Created only if the designer adds components; Dispose releases it only when it is
        /// non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button btnAdd;
        private Button btnGroup;
        private Button btnIndex;
        private Button btnCancel;
        private Label labelHeader;
        private ContactsPanel contactsPanel;
        /// <summary>
        /// Its Height is subtracted from the heights given to setFavoriteSize and setCallFormSize
        /// to size the list below it.
        /// </summary>
        private PictureBox pbHeader;

        /// <summary>
        /// Contacts list shared by the contacts, favorites and call screens; the header buttons and
        /// click actions change with the parent's Name.
        /// </summary>
        public ContactsList()
        {
            InitializeComponent();
            // The panel's width comes from this control's width after InitializeComponent has
            // applied the resource layout. The click handler is attached next, so every panel item
            // click reaches contactsPanelClick.
            contactsPanel.setWidth(this.Width);
            contactsPanel.ItemClick += contactsPanelClick;
        }

        public void setContactsAll()
        {
            // Group index 0 with true lists every contact.
            contactsPanel.setContacts(0, true);
        }

        public void setContactsGroup(int[] groupList)
        {
            contactsPanel.setContactsFavorites(groupList);
        }

        /// <summary>
        /// Unlike setContactsAll, this passes false with a chosen group index instead of index 0
        /// with true.
        /// </summary>
        public void setContactsFavorites(int groupIndex)
        {
            contactsPanel.setContacts(groupIndex, false);
        }

        public void setSearchContact(string searchWord)
        {
            contactsPanel.setSearchContact(searchWord);
        }

        public void setFavoriteSize(int width, int height)
        {
            contactsPanel.setWidth(width);
            // The header strip takes its height from the given height, so the list gets the rest,
            // e.g. 500 total with a 44 header leaves 456.
            contactsPanel.setHeight(height - pbHeader.Height);
        }
        /// <summary>
        /// The index shift below is relative, so each call moves the index button right again. For
        /// example, with add 60 wide, two calls move it by 120.
        /// </summary>
        public void setCallFormSize(int width, int height)
        {
            contactsPanel.setWidth(width);
            contactsPanel.setHeight(height - pbHeader.Height);
            btnGroup.Hide();
            btnAdd.Hide();
            // With group and add hidden, index moves right by the add width and cancel takes the
            // group slot, filling the gap.
            btnIndex.Left += btnAdd.Width;
            btnCancel.Left = btnGroup.Left;
            btnCancel.Text = LogArchive.Localizer.getString("STR_S11_2_5");
        }

        public void setMynumber(String number)
        {
            contactsPanel.setMyNumber(number);
        }

        /**
         * 連絡先一覧クリック時.
         * 
         */
        private void contactsPanelClick(object sender, EventArgs e)
        {
            // The cast requires the panel to raise its click with the clicked ContactsItem as
            // sender; the id and phone count are read from it.
            ContactsItem item = (ContactsItem)sender;
            // The parent is told apart by Name and then cast, so the Name must match the parent's
            // real type.
            if (this.Parent.Name == "Contacts")
            {
                Contacts parent = (Contacts)this.Parent;
                // Opens the detail view of the clicked contact in the contacts screen.
                parent.showDetail(item.getId(), ContactsEdit.Screen.Contacts);
            }
            else if (this.Parent.Name == "FavoritesAddContact")
            {
                FavoritesAddContact parent = (FavoritesAddContact)this.Parent;
                // A contact with more than one phone number is passed to subscribers to choose
                // one; a single number is added at position 0 at once.
                if (item.getPhoneCount() > 1)
                {
                    onChanged(item.getId());
                }
                else
                {
                    parent.AddFavoriteContact(item.getId(), 0);
                    // The picker closes only on this single-number path; in the multi-number case
                    // it stays open while subscribers choose.
                    parent.Hide();
                }
            }
            else if (this.Parent.Name == "CallForm")
            {
                // On the call screen every click is forwarded, whatever the phone count.
                onChanged(item.getId());
            }
        }

        // ボタンクリック時の処理
        private void onClick(object sender, EventArgs e)
        {
            // All four header buttons share this handler, and their Name picks the action.
            string name = ((Button)sender).Name;
            // Only one of these is set, by parent Name; the add button calls contacts, so it is
            // reachable only under the contacts screen, where add stays visible.
            Contacts contacts = null;
            FavoritesAddContact fac = null;
            if (this.Parent.Name == "Contacts")
            {
                contacts = (Contacts)this.Parent;
            }
            else if (this.Parent.Name == "FavoritesAddContact")
            {
                fac = (FavoritesAddContact)this.Parent;
            }

            if (name == "btnGroup")
            {
                if (this.Parent.Name == "Contacts")
                {
                    contacts.showGroup();
                }
                else if (this.Parent.Name == "FavoritesAddContact")
                {
                    // The favorites picker gets its own group screen instead of the contacts one.
                    fac.ShowContactsGroup();
                }
            }
            else if (name == "btnAdd")
            {
                // 追加
                contacts.showEdit(ContactsEdit.Screen.Contacts, true, -1, -1);
            }
            else if (name == "btnIndex")
            {
                // 索引
                contactsPanel.showIndex();
            }
            else if (name == "btnCancel")
            {
                // キャンセル
                if (this.Parent.Name == "FavoritesAddContact")
                {
                    // Cancel in the picker hides the whole parent screen, not just this list.
                    fac.Hide();
                }
                else if (this.Parent.Name == "CallForm")
                {
                    // On the call screen only this list is hidden; the parent stays visible.
                    this.Hide();
                    // Refresh repaints the area at once after hiding.
                    this.Refresh();
                }
            }
        }

        // 表示状態変更時の処理
        private void onVisibleChanged(object sender, EventArgs e)
        {
            // A hidden list is also disabled, so it takes no input while not shown.
            this.Enabled = this.Visible;
        }

        // 親コントロール変更時の処理
        private void onParentChanged(object sender, EventArgs e)
        {
            // Runs each time the list is moved to a new parent; the header layout is fixed here
            // for that screen.
            if (this.Parent == null)
            {
                // Removal from a parent leaves the last header layout in place.
                return;
            }
            // Nothing is done here for CallForm; setCallFormSize applies that layout.
            if (this.Parent.Name == "Contacts")
            {
                btnCancel.Hide();
            }
            else if (this.Parent.Name == "FavoritesAddContact")
            {
                // Index sits just left of cancel and the header label just left of index, e.g.
                // cancel at 250 and index 60 wide puts index at 190.
                btnIndex.Left = btnCancel.Left - btnIndex.Width;
                labelHeader.Left = btnIndex.Left - labelHeader.Width;
                // The add button is hidden in the picker, so onClick's add branch, which needs the
                // contacts parent, is not reached there.
                btnAdd.Hide();
            }
        }

        // ボタンマウスダウン時の処理
        private void onMouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press swaps in the pressed image, while the release handler restores an
            // image for any button.
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }

            Button button;
            button = (Button)sender;
            string name = button.Name;

            if (name == "btnAdd")
            {
                // The add button has its own image pair; all other header buttons share the common
                // pair.
                button.BackgroundImage = Properties.Resources.header_btn_add_on;
            }
            else
            {
                button.BackgroundImage = Properties.Resources.header_btn_common_on;
            }
        }

        // ボタンマウスアップ時の処理
        private void onMouseUp(object sender, MouseEventArgs e)
        {
            Button button;
            button = (Button)sender;
            string name = button.Name;

            if (name == "btnAdd")
            {
                button.BackgroundImage = Properties.Resources.header_btn_add;
            }
            else if (name == "btnIndex")
            {
                // The index button keeps its pressed look while the index is shown, so it reads as
                // a toggle.
                if (contactsPanel.isShowIndex())
                {
                    button.BackgroundImage = Properties.Resources.header_btn_common_on;
                }
                else
                {
                    button.BackgroundImage = Properties.Resources.header_btn_common;
                }
            }
            else
            {
                button.BackgroundImage = Properties.Resources.header_btn_common;
            }
        }

        // ボタン描画
        private void buttonPaint(object sender, PaintEventArgs e)
        {
            Button sourceButton = (Button)sender;

            System.Drawing.Image bgImage = sourceButton.BackgroundImage;
            Rectangle bgRect = sourceButton.ClientRectangle;

            // Fills the whole client area with the current BackgroundImage, so the images the
            // mouse handlers swap in are what shows the pressed state.
            e.Graphics.DrawImage(bgImage, bgRect);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            Brush brush = new SolidBrush(sourceButton.ForeColor);

            // Fixed 14-pixel font, the same as the welcome menu buttons.
            Font font = new Font("MS UI Gothic", 14, GraphicsUnit.Pixel);

            e.Graphics.DrawString(sourceButton.Text, font, brush, sourceButton.ClientRectangle, sf);

            brush.Dispose();
        }

        // リンククリック
        private void onLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The same fixed page opens whichever link was clicked.
            CustomMethod.OpenUrl("www.google.com");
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
        /// ApplyResources supplies positions, sizes and texts from the resources; onParentChanged
        /// and setCallFormSize later shift them. Each of the four buttons is wired to the same
        /// click, paint, mouse-down and mouse-up handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactsList));
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnGroup = new System.Windows.Forms.Button();
            this.labelHeader = new System.Windows.Forms.Label();
            this.btnIndex = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pbHeader = new System.Windows.Forms.PictureBox();
            this.contactsPanel = new ContactsPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pbHeader)).BeginInit();
            this.pbHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackgroundImage = Properties.Resources.header_btn_add;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.TabStop = false;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.onClick);
            this.btnAdd.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonPaint);
            this.btnAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onMouseDown);
            this.btnAdd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.onMouseUp);
            // 
            // btnGroup
            // 
            this.btnGroup.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnGroup, "btnGroup");
            this.btnGroup.FlatAppearance.BorderSize = 0;
            this.btnGroup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnGroup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnGroup.ForeColor = System.Drawing.Color.White;
            this.btnGroup.Name = "btnGroup";
            this.btnGroup.TabStop = false;
            this.btnGroup.UseVisualStyleBackColor = false;
            this.btnGroup.Click += new System.EventHandler(this.onClick);
            this.btnGroup.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonPaint);
            this.btnGroup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onMouseDown);
            this.btnGroup.MouseUp += new System.Windows.Forms.MouseEventHandler(this.onMouseUp);
            // 
            // labelHeader
            // 
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.ForeColor = System.Drawing.Color.White;
            this.labelHeader.Name = "labelHeader";
            // 
            // btnIndex
            // 
            this.btnIndex.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnIndex, "btnIndex");
            this.btnIndex.FlatAppearance.BorderSize = 0;
            this.btnIndex.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIndex.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnIndex.ForeColor = System.Drawing.Color.White;
            this.btnIndex.Name = "btnIndex";
            this.btnIndex.TabStop = false;
            this.btnIndex.UseVisualStyleBackColor = false;
            this.btnIndex.Click += new System.EventHandler(this.onClick);
            this.btnIndex.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonPaint);
            this.btnIndex.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onMouseDown);
            this.btnIndex.MouseUp += new System.Windows.Forms.MouseEventHandler(this.onMouseUp);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = Properties.Resources.header_btn_common;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabStop = false;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.onClick);
            this.btnCancel.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonPaint);
            this.btnCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onMouseDown);
            this.btnCancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.onMouseUp);
            // 
            // pbHeader
            // 
            this.pbHeader.Controls.Add(this.labelHeader);
            this.pbHeader.Controls.Add(this.btnAdd);
            this.pbHeader.Controls.Add(this.btnIndex);
            this.pbHeader.Controls.Add(this.btnCancel);
            this.pbHeader.Controls.Add(this.btnGroup);
            this.pbHeader.BackgroundImage = Properties.Resources.header_background;
            resources.ApplyResources(this.pbHeader, "pbHeader");
            this.pbHeader.Name = "pbHeader";
            this.pbHeader.TabStop = false;
            // 
            // contactsPanel
            // 
            this.contactsPanel.BackgroundImage = Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this.contactsPanel, "contactsPanel");
            this.contactsPanel.Name = "contactsPanel";
            // 
            // ContactsList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = Properties.Resources.app_bacground_blue;
            this.Controls.Add(this.pbHeader);
            this.Controls.Add(this.contactsPanel);
            this.DoubleBuffered = true;
            this.Name = "ContactsList";
            this.VisibleChanged += new System.EventHandler(this.onVisibleChanged);
            this.ParentChanged += new System.EventHandler(this.onParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pbHeader)).EndInit();
            this.pbHeader.ResumeLayout(false);
            this.pbHeader.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

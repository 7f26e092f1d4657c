/*
 * Shows the contact-book groups as one button each and, when one is chosen, that group's contacts
 * in ContactsPanel, switching views with open. addGroupButton reads every group from DataCommon
 * through one native group handle and fills titles and types by index. Each button's Tag holds
 * that index, so the arrays, the buttons and groupIndex share one order. Header and footer clicks
 * go through buttonClick, which casts Parent to Contacts and hands editing screens to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
    /// <summary>
    /// グループ画面。グループごとのボタン（名前・人数・色）を並べ、押したグループの連絡先を表示する。
    /// グループの追加・編集・色・削除、グループへの連絡先の追加は親の Contacts の画面で行う。
    /// </summary>
    public class ContactsGroup : UserControl
    {
        /// <summary>
        /// 表示中のグループIndex。-1 はグループ一覧
        /// </summary>
        private int groupIndex = -1;
        /// <summary>
        /// 一覧順のグループ名（システムグループは ""）と種別
        /// </summary>
        private string[] titles = new string[0];
        /// <summary>
        /// Runs parallel to titles. open and getName both index it with groupIndex.
        /// </summary>
        private DataCommon.DC_CONTACT_GROUP_TYPE[] types = new DataCommon.DC_CONTACT_GROUP_TYPE[0];

        private Panel pbHeader;
        private Button btnBack;
        private Label labelTitle;
        private Button btnAdd;
        private FlowLayoutPanel panelGroup;
        private ContactsPanel contactsPanel;
        private Panel panelFooter;
        private Button btnEdit;
        private Button btnColor;
        private Button btnDelete;

        public ContactsGroup()
        {
            InitializeComponent();
            contactsPanel.setWidth(this.Width);
            contactsPanel.ItemClick += contactsPanelClick;
            btnEdit.Text = LogArchive.Localizer.getString("STR_S5_1_1");
            btnColor.Text = LogArchive.Localizer.getString("STR_S4_2A_7");
            btnDelete.Text = LogArchive.Localizer.getString("STR_S4_2A_8");
            open(-1);
        }

        /// <summary>
        /// グループを取得して表示する（連絡先の変更後にも呼ばれ、人数と表示中のグループの連絡先を更新する）
        /// </summary>
        public void setGroup()
        {
            addGroupButton();
        }

        /// <summary>
        /// グループのボタンを作り直す。表示中のグループはその連絡先も表示し直す
        /// </summary>
        public void addGroupButton()
        {
            // Disposing a control removes it from its parent's collection, so taking Controls[0]
            // each time empties the panel.
            while (panelGroup.Controls.Count > 0)
            {
                panelGroup.Controls[0].Dispose();
            }
            DataCommon dc = DataCommon.getInstance();
            IntPtr group = IntPtr.Zero;
            DataCommon.DC_RESULT result = dc.ContactGroupCreate(ref group);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactGroupCreate error " + result);
                return;
            }
            // If a read fails partway through, the loop stops, and the remaining entries keep null
            // titles, default types and no button.
            int count = dc.ContactBookGetGroupCount();
            titles = new string[count];
            types = new DataCommon.DC_CONTACT_GROUP_TYPE[count];
            for (int i = 0; i < count; i++)
            {
                result = dc.ContactBookGetGroup(i, group);
                if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("ContactBookGetGroup error " + result);
                    break;
                }
                titles[i] = dc.ContactGroupGetLabel(group);
                types[i] = dc.ContactGroupGetType(group);
                int color = dc.ContactGroupGetColor(group);
                Button button = new Button();
                button.BackColor = Color.White;
                button.Font = new Font("MS UI Gothic", 13.5f, GraphicsUnit.Pixel);
                button.Margin = new Padding(10, 5, 0, 0);
                button.Size = new Size(280, 50);
                button.TabStop = false;
                // The list index that groupClick passes to open.
                button.Tag = i;
                // The label is the group name, a new line, then the member count in brackets, for
                // example "name" over "(3)".
                button.Text = getName(i) + Environment.NewLine + "(" + dc.ContactBookGetContactCountInGroup(group) + ")";
                // 色 0 は色なし
                if (color != 0)
                {
                    button.Image = LogArchive.GradientBuilder.CreateGradation(color, Color.White, button.Width, button.Height);
                }
                button.Click += groupClick;
                panelGroup.Controls.Add(button);
            }
            // The handle is released even after a break. The only early return is when it could
            // not be created.
            result = dc.ContactGroupDelete(group);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactGroupDelete error " + result);
            }
            // Example: with groupIndex 4 and only 4 groups left, the view falls back to the list.
            // Otherwise the same group is reopened so its contacts are reloaded.
            open(groupIndex < count ? groupIndex : -1);
        }

        /// <summary>
        /// index のグループの連絡先を表示する。-1 はグループ一覧に戻る
        /// </summary>
        private void open(int index)
        {
            groupIndex = index;
            bool list = index < 0;
            panelGroup.Visible = list;
            contactsPanel.Visible = !list;
            panelFooter.Visible = !list;
            labelTitle.Text = list ? LogArchive.Localizer.getString("STR_S4_6A_2") : getName(index);
            // In the list, the back button leads out of the group screen. Inside a group, it leads
            // back to the list.
            btnBack.Text = LogArchive.Localizer.getString(list ? "STR_S4_4_1" : "STR_S4_6A_2");
            if (list) return;
            contactsPanel.setContacts(index, false);
            // 名前と人の出入りを変えられるのは作ったグループ、人を移せるのはグループなしだけ。消せるのは作ったグループだけ
            btnEdit.Visible = types[index] == DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_CUSTOM
                || types[index] == DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_STANDALONE;
            btnDelete.Visible = types[index] == DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_CUSTOM;
        }

        private string getName(int index)
        {
            // The all, free and standalone groups show localized names. Any other type shows its
            // stored label.
            switch (types[index])
            {
                case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_ALL:
                    return LogArchive.Localizer.getString("STR_S4_2A_4");
                case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_FREE:
                    return LogArchive.Localizer.getString("STR_S4_2A_5");
                case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_STANDALONE:
                    return LogArchive.Localizer.getString("STR_S4_2A_6");
                default:
                    return titles[index];
            }
        }

        private void groupClick(object sender, EventArgs e)
        {
            open((int)((Button)sender).Tag);
        }

        private void contactsPanelClick(object sender, EventArgs e)
        {
            ((Contacts)this.Parent).showDetail(((ContactsItem)sender).getId(), ContactsEdit.Screen.Group);
        }

        /// <summary>
        /// ボタンの処理。親は Contacts であること
        /// </summary>
        private void buttonClick(object sender, EventArgs e)
        {
            // Dispatches on the control Name, which must match the names set in
            // InitializeComponent.
            string name = ((Button)sender).Name;
            Contacts contacts = (Contacts)this.Parent;
            if (name == "btnBack")
            {
                // From the list, this returns to the Contacts screen; from inside a group, it
                // returns to the group list.
                if (groupIndex < 0)
                    contacts.showContacts();
                else
                    open(-1);
            }
            else if (name == "btnAdd")
            {
                // 一覧ではグループの追加、グループの中ではそのグループへ連絡先の追加
                if (groupIndex < 0)
                    contacts.showGroupAdd();
                else
                    contacts.showEdit(ContactsEdit.Screen.Group, true, -1, groupIndex);
            }
            else if (name == "btnEdit")
            {
                // The standalone group opens a screen that receives every title. Other editable
                // groups get their own title.
                if (types[groupIndex] == DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_STANDALONE)
                    contacts.showGroupNone(titles, groupIndex);
                else
                    contacts.showGroupEdit(titles[groupIndex], groupIndex);
            }
            else if (name == "btnColor")
            {
                contacts.showGroupColor(groupIndex);
            }
            else if (name == "btnDelete")
            {
                // groupIndex is valid here because the delete button is visible only inside a
                // custom group.
                DataCommon.DC_RESULT result = DataCommon.getInstance().ContactBookDeleteGroupByIndex(groupIndex);
                if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("ContactBookDeleteGroupByIndex error " + result);
                }
                // The index is reset before the rebuild so that open(-1) shows the list instead of
                // a shifted index.
                groupIndex = -1;
                addGroupButton();
            }
        }

        /// <summary>
        /// 押している間は Tag の画像名の _on 画像にする
        /// </summary>
        private void buttonMouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button swaps the image.
            if (e.Button != MouseButtons.Left) return;
            Button button = (Button)sender;
            // Tag holds the resource name, so "header_btn_add" becomes "header_btn_add_on".
            // buttonMouseUp restores the plain image.
            button.BackgroundImage = (Image)Properties.Resources.ResourceManager.GetObject(button.Tag + "_on");
        }

        private void buttonMouseUp(object sender, MouseEventArgs e)
        {
            Button button = (Button)sender;
            // The plain image is restored for any mouse button.
            button.BackgroundImage = (Image)Properties.Resources.ResourceManager.GetObject((string)button.Tag);
        }

        /// <summary>
        /// Lays out a 320x490 control with a 44-pixel header. The group list and the contacts panel
        /// plus footer occupy the same area below it, and open keeps only one of them visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbHeader = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.panelGroup = new System.Windows.Forms.FlowLayoutPanel();
            this.contactsPanel = new pritaFen.ContactsPanel();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnColor = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.pbHeader.SuspendLayout();
            this.panelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbHeader
            // 
            this.pbHeader.BackgroundImage = global::pritaFen.Properties.Resources.header_background;
            this.pbHeader.Controls.Add(this.btnBack);
            this.pbHeader.Controls.Add(this.labelTitle);
            this.pbHeader.Controls.Add(this.btnAdd);
            this.pbHeader.Location = new System.Drawing.Point(0, 0);
            this.pbHeader.Name = "pbHeader";
            this.pbHeader.Size = new System.Drawing.Size(320, 44);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
            this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBack.ForeColor = System.Drawing.Color.White;
            this.btnBack.Location = new System.Drawing.Point(5, 7);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(70, 30);
            this.btnBack.TabStop = false;
            this.btnBack.Tag = "header_btn_common";
            this.btnBack.Click += new System.EventHandler(this.buttonClick);
            this.btnBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMouseDown);
            this.btnBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoEllipsis = true;
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Font = new System.Drawing.Font("MS UI Gothic", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(80, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(190, 44);
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_add;
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Location = new System.Drawing.Point(275, 7);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(40, 30);
            this.btnAdd.TabStop = false;
            this.btnAdd.Tag = "header_btn_add";
            this.btnAdd.Click += new System.EventHandler(this.buttonClick);
            this.btnAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMouseDown);
            this.btnAdd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
            // 
            // panelGroup
            // 
            this.panelGroup.AutoScroll = true;
            this.panelGroup.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            this.panelGroup.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelGroup.Location = new System.Drawing.Point(0, 44);
            this.panelGroup.Name = "panelGroup";
            this.panelGroup.Size = new System.Drawing.Size(320, 446);
            this.panelGroup.WrapContents = false;
            // 
            // contactsPanel
            // 
            this.contactsPanel.Location = new System.Drawing.Point(0, 44);
            this.contactsPanel.Name = "contactsPanel";
            this.contactsPanel.Size = new System.Drawing.Size(320, 406);
            // 
            // panelFooter
            // 
            this.panelFooter.BackColor = System.Drawing.Color.Black;
            this.panelFooter.Controls.Add(this.btnEdit);
            this.panelFooter.Controls.Add(this.btnColor);
            this.panelFooter.Controls.Add(this.btnDelete);
            this.panelFooter.Location = new System.Drawing.Point(0, 450);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(320, 40);
            // 
            // btnEdit
            // 
            this.btnEdit.BackgroundImage = global::pritaFen.Properties.Resources.group_btn_footer;
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.ForeColor = System.Drawing.Color.White;
            this.btnEdit.Location = new System.Drawing.Point(5, 5);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(100, 30);
            this.btnEdit.TabStop = false;
            this.btnEdit.Tag = "group_btn_footer";
            this.btnEdit.Click += new System.EventHandler(this.buttonClick);
            this.btnEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMouseDown);
            this.btnEdit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
            // 
            // btnColor
            // 
            this.btnColor.BackgroundImage = global::pritaFen.Properties.Resources.group_btn_footer;
            this.btnColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnColor.FlatAppearance.BorderSize = 0;
            this.btnColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColor.ForeColor = System.Drawing.Color.White;
            this.btnColor.Location = new System.Drawing.Point(110, 5);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(100, 30);
            this.btnColor.TabStop = false;
            this.btnColor.Tag = "group_btn_footer";
            this.btnColor.Click += new System.EventHandler(this.buttonClick);
            this.btnColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMouseDown);
            this.btnColor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImage = global::pritaFen.Properties.Resources.group_btn_footer;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(215, 5);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 30);
            this.btnDelete.TabStop = false;
            this.btnDelete.Tag = "group_btn_footer";
            this.btnDelete.Click += new System.EventHandler(this.buttonClick);
            this.btnDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMouseDown);
            this.btnDelete.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
            // 
            // ContactsGroup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            this.Controls.Add(this.pbHeader);
            this.Controls.Add(this.panelGroup);
            this.Controls.Add(this.contactsPanel);
            this.Controls.Add(this.panelFooter);
            this.Name = "ContactsGroup";
            this.Size = new System.Drawing.Size(320, 490);
            this.pbHeader.ResumeLayout(false);
            this.panelFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Edits contact-group membership in one of three modes, chosen by calling setGroupAdd,
 * setGroupEdit or setGroupNone before use: creating a group, editing an existing one, or assigning
 * contacts to a group picked from a title list. Toggles in the embedded ContactsPanel arrive in
 * click and are kept as pending Join or Leave changes per contact id in _dicList. Nothing reaches
 * the contact book until OK runs saveGroup, which writes the label and replays those changes
 * through DataCommon handles. OkButtonEnable re-evaluates after every toggle and title edit, and
 * OK or cancel hands control back to the parent Contacts through showGroup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace pritaFen
{
    public class ContactsGroupAdd : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Owner whose group buttons are rebuilt at the end of saveGroup.
        /// </summary>
        ContactsGroup _contactsGroup;
        /// <summary>
        /// Custom group titles shown in the picker; setTitle tags the entry at position i with
        /// group index i + 2.
        /// </summary>
        string[] _groupTitle;
        /// <summary>
        /// Pending changes keyed by contact id; each set* call replaces it with an empty
        /// dictionary, and it is null before the first, which OkButtonEnable and isListChecked
        /// guard against.
        /// </summary>
        Dictionary<int, ChangeStatus> _dicList;
        /// <summary>
        /// True only in add mode, where saveGroup inserts a new group instead of updating one.
        /// </summary>
        bool _addFlg;
        /// <summary>
        /// Index of the group being edited, or -1; in picker mode it stays -1 until titleClick sets
        /// it, and updateList treats any value above -1 as edit mode.
        /// </summary>
        int _groupIndex;
        /// <summary>
        /// Group index handed to the contacts panel in picker mode, -1 otherwise; updateList
        /// replaces it with the standalone group's current position.
        /// </summary>
        int _noneIndex;
        /// <summary>
        /// Title at the start of the mode, so OkButtonEnable can tell whether the user has changed
        /// it.
        /// </summary>
        string _title;
        /// <summary>
        /// True while panelGroupTitleList is widened by 17 pixels for its scrollbar, so the next
        /// setTitle narrows it back first.
        /// </summary>
        bool _fChange;
        private IContainer components;
        private Panel panel3;
        private LogArchive.PlaceholderTextBox textTitle;
        private Button btnOk;
        private Button btnCancel;
        private Label labelTitle;
        private Panel panel2;
        private Button btnSelectNone;
        private Button btnDeselect;
        private Button btnSelectAll;
        private Button btnGroupTitle;
        private Panel panelGroupTitle;
        private Panel panelGroupTitleList;
        private Panel panelTitle;
        private Panel panelGroup;
        private Button btnIndex;
        private ContactsPanel contactsPanel;

        /// <summary>
        /// Pending state of one contact relative to the group as loaded; None means the toggles
        /// cancelled out.
        /// </summary>
        enum ChangeStatus
        {
            None,
            Join,
            Leave
        };

        /// <summary>
        /// Both option panels start hidden; a set* call must follow before any list toggle, because
        /// click dereferences _dicList.
        /// </summary>
        public ContactsGroupAdd(ContactsGroup contactsGroup)
        {
            InitializeComponent();
            _contactsGroup = contactsGroup;
            panelGroupTitle.Hide();
            panelGroup.Hide();
            contactsPanel.setWidth(this.Width);
            contactsPanel.setHeight(contactsPanel.Height);
            contactsPanel.ItemClick += click;
            textTitle.initialize(LogArchive.Localizer.getString("STR_S4_7_8"));
        }

        /// <summary>
        /// Add mode: empty title, the contact list with no group (-1), and _title "" so any
        /// non-empty title enables OK.
        /// </summary>
        public void setGroupAdd()
        {
            _dicList = new Dictionary<int, ChangeStatus>();
            labelTitle.Text = LogArchive.Localizer.getString("STR_S4_7_2");
            labelTitle.Font = new Font("MS UI Gothic", 14f, GraphicsUnit.Pixel);
            panelGroup.Hide();
            panelTitle.Show();
            textTitle.SetValue("");
            _title = "";
            btnSelectAll.Show();
            panelGroupTitle.Hide();
            contactsPanel.setContactsGroupAdd(0, -1);
            _addFlg = true;
            _groupIndex = -1;
            _noneIndex = -1;
            btnOk.Show();
            btnIndex.Show();
            OkButtonEnable();
        }

        /// <summary>
        /// Edit mode loads the group's members through groupIndex and remembers the title, so OK
        /// enables only once the title differs or a membership change is pending.
        /// </summary>
        public void setGroupEdit(string title, int groupIndex)
        {
            _dicList = new Dictionary<int, ChangeStatus>();
            labelTitle.Text = LogArchive.Localizer.getString("STR_S4_18A_2");
            labelTitle.Font = new Font("MS UI Gothic", 12f, GraphicsUnit.Pixel);
            panelGroup.Hide();
            panelTitle.Show();
            textTitle.SetValue(title);
            _title = title;
            btnSelectAll.Show();
            panelGroupTitle.Hide();
            contactsPanel.setContactsGroupAdd(0, groupIndex);
            _addFlg = false;
            _groupIndex = groupIndex;
            _noneIndex = -1;
            btnOk.Show();
            btnIndex.Show();
            OkButtonEnable();
        }

        /// <summary>
        /// Picker mode: the title box is hidden, the group button shows a prompt, and "select all"
        /// is hidden.
        /// </summary>
        public void setGroupNone(string[] titles, int noneIndex)
        {
            _dicList = new Dictionary<int, ChangeStatus>();
            labelTitle.Text = LogArchive.Localizer.getString("STR_S4_19_2");
            labelTitle.Font = new Font("MS UI Gothic", 12f, GraphicsUnit.Pixel);
            panelGroup.Show();
            panelTitle.Hide();
            textTitle.SetValue("");
            _title = "";
            btnGroupTitle.Text = LogArchive.Localizer.getString("STR_S4_19_5");
            // Drops the last entry and then the first two, so { a, b, c, d, e } leaves { c, d };
            // setTitle adds 2 back to each position. titles needs at least three entries or
            // RemoveRange throws.
            List<string> list = new List<string>(titles);
            list.RemoveAt(titles.Length - 1);
            list.RemoveRange(0, 2);
            _groupTitle = list.ToArray();
            btnSelectAll.Hide();
            panelGroupTitle.Hide();
            contactsPanel.setContactsGroupAdd(noneIndex, -1);
            // With _groupIndex at -1, saveGroup returns without writing until a title has been
            // picked.
            _addFlg = false;
            _groupIndex = -1;
            _noneIndex = noneIndex;
            btnOk.Show();
            btnIndex.Show();
            OkButtonEnable();
        }

        public void updateList()
        {
            if (_groupIndex > -1)
            {
                contactsPanel.setContactsGroupAdd(0, _groupIndex);
            }
            else if (_noneIndex > -1)
            {
                // Picker mode rereads every group through one temporary group handle, which is
                // released with ContactGroupDelete after the scan.
                DataCommon.DC_RESULT result;
                IntPtr ppGroup = IntPtr.Zero;
                DataCommon dc = DataCommon.getInstance();
                result = dc.ContactGroupCreate(ref ppGroup);
                if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    // DataCommon Error
                    Log.Error("ContactGroupCreate error " + result);
                    // If the handle can't be created, nothing is refreshed.
                    return;
                }
                int cnt = dc.ContactBookGetGroupCount();
                Log.Debug("ContactBookGetGroupCount = \"" + cnt + "\"");
                if (cnt > 0)
                {
                    List<string> list = new List<string>();
                    for (int i = 0; i < cnt; i++)
                    {
                        result = dc.ContactBookGetGroup(i, ppGroup);
                        if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                        {
                            // DataCommon Error
                            Log.Error("ContactBookGetGroup error " + result);
                            // A failed read stops the scan; titles gathered so far still replace
                            // _groupTitle.
                            break;
                        }
                        string label = dc.ContactGroupGetLabel(ppGroup);
                        Log.Debug("ContactGroupGetLabel = \"" + label + "\"");
                        DataCommon.DC_CONTACT_GROUP_TYPE type = dc.ContactGroupGetType(ppGroup);
                        Log.Debug("ContactGroupGetType = \"" + type + "\"");
                        // All-contacts groups are skipped, the standalone group's position becomes
                        // the new _noneIndex, and only custom groups get a title in the picker.
                        switch (type)
                        {
                            case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_ALL:
                                break;
                            case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_STANDALONE:
                                _noneIndex = i;
                                break;
                            case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_CUSTOM:
                                list.Add(label);
                                break;
                        }
                    }
                    // Reached only when cnt > 0; with no groups _groupTitle keeps its previous
                    // value.
                    _groupTitle = list.ToArray();
                }
                result = dc.ContactGroupDelete(ppGroup);
                if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    // DataCommon Error
                    Log.Error("ContactGroupDelete error " + result);
                }

                // setTitle opens the title list unconditionally, so the earlier visibility is
                // saved and, if the list was closed, it is hidden again and the group bar shown.
                bool fOpen = panelGroupTitle.Visible;
                setTitle();
                if (!fOpen)
                {
                    panelGroupTitle.Hide();
                    panelGroup.Show();
                }
                contactsPanel.setContactsGroupAdd(_noneIndex, -1);
            }
            else
            {
                contactsPanel.setContactsGroupAdd(0, -1);
            }
        }

        /// <summary>
        /// Returns true only when the id has a pending entry; check is then true for Join and false
        /// for Leave or None, and false whenever the method returns false.
        /// </summary>
        public bool isListChecked(int id,out bool check)
        {
            bool result = false;
            check = false;
            ChangeStatus state = ChangeStatus.None;
            if (_dicList!=null && _dicList.ContainsKey(id))
            {
                result = true;
                state = _dicList[id];
                if(state==ChangeStatus.Join)check = true;
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the picker: disposes the old buttons, makes one 25-pixel button per non-empty
        /// title at Top = 25 * index (an empty title leaves a 25-pixel gap), then opens the list
        /// and hides OK and the index button until a title is picked or cancel is pressed.
        /// </summary>
        private void setTitle()
        {
            removeAll(panelGroupTitleList);
            panelGroupTitleList.Controls.Clear();
            Button[] buttonTitle = new Button[_groupTitle.Length];
            for (int i = 0; i < _groupTitle.Length; i++)
            {
                if (_groupTitle[i] == "")
                {
                    continue;
                }
                else
                {
                    // Undoes the earlier scrollbar widening before the first button copies the
                    // panel width, so widths don't grow with each rebuild.
                    if (_fChange)
                    {
                        _fChange = false;
                        panelGroupTitleList.Width -= 17;
                    }
                    // Tag holds i + 2, the group index titleClick stores; the first listed title
                    // becomes group 2.
                    buttonTitle[i] = new Button()
                    {
                        Width = panelGroupTitleList.Width,
                        Height = 25,
                        Top = 25 * i,
                        Text = _groupTitle[i],
                        Font = new Font("MS UI Gothic", 13.5f, GraphicsUnit.Pixel),
                        UseVisualStyleBackColor = true,
                        Tag = (i+2),
                        AutoEllipsis = true
                    };
                    buttonTitle[i].Click += titleClick;
                }
            }
            panelGroupTitleList.Controls.AddRange(buttonTitle);
            panelGroupTitle.Show();
            panelGroup.Hide();
            btnOk.Hide();
            btnIndex.Hide();
            // Checked after the buttons are added: if they overflow and a scrollbar shows, the
            // panel grows 17 pixels and _fChange records it.
            if (panelGroupTitleList.VerticalScroll.Visible)
            {
                _fChange = true;
                panelGroupTitleList.Width += 17;
            }
        }

        /// <summary>
        /// Writes the edit to the contact book, returning at once when neither adding nor editing a
        /// chosen group. Each failing DataCommon call is logged and the following steps still run.
        /// </summary>
        void saveGroup()
        {
            if (!_addFlg && _groupIndex == -1)
            {
                return;
            }
            
            DataCommon.DC_RESULT result;
            IntPtr ppGroup = IntPtr.Zero;
            IntPtr ppContact = IntPtr.Zero;
            DataCommon dc = DataCommon.getInstance();
            // One group handle and one contact handle are created up front; the contact handle is
            // reused for every retrieved contact and both are released at the end.
            result = dc.ContactGroupCreate(ref ppGroup);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                // DataCommon Error
                Log.Error("ContactGroupCreate error " + result);
            }
            // Outside add mode the existing group at _groupIndex is loaded into the handle, so the
            // label and update apply to it.
            if (!_addFlg)
            {
                result = dc.ContactBookGetGroup(_groupIndex, ppGroup);
                if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    // DataCommon Error
                    Log.Error("ContactBookGetGroup error " + result);
                }
            }
            result = dc.ContactCreate(ref ppContact);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                // DataCommon Error
                Log.Error("ContactCreate error " + result);
            }

            result = dc.ContactGroupSetLabel(ppGroup, textTitle.Text);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                // DataCommon Error
                Log.Error("ContactGroupSetLabel error " + result);
            }
            // The label is written and the group inserted or updated before any membership change
            // is replayed.
            if (_addFlg)
            {
                result = dc.ContactBookInsertGroup(ppGroup);
                if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    // DataCommon Error
                    Log.Error("ContactBookInsertGroup error " + result);
                }
            }
            else
            {
                result = dc.ContactBookUpdateGroup(ppGroup);
                if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    // DataCommon Error
                    Log.Error("ContactBookUpdateGroup error " + result);
                }
            }

            // Only Join and Leave entries reach the book; None entries, left when a contact was
            // toggled back, are skipped.
            foreach (int id in _dicList.Keys)
            {
                if (_dicList[id] == ChangeStatus.Join)
                {
                    result = dc.ContactBookRetrieveContact(id, ppContact);
                    if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        // DataCommon Error
                        Log.Error("ContactBookRetrieveContact error " + result);
                    }
                    result = dc.ContactJoinGroup(ppContact, ppGroup);
                    if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        // DataCommon Error
                        Log.Error("ContactJoinGroup error " + result);
                    }
                }
                else if (_dicList[id] == ChangeStatus.Leave)
                {
                    result = dc.ContactBookRetrieveContact(id, ppContact);
                    if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        // DataCommon Error
                        Log.Error("ContactBookRetrieveContact error " + result);
                    }
                    result = dc.ContactLeaveGroup(ppContact, ppGroup);
                    if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        // DataCommon Error
                        Log.Error("ContactLeaveGroup error " + result);
                    }
                }
            }
            result = dc.ContactDelete(ppContact);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                // DataCommon Error
                Log.Error("ContactDelete error " + result);
            }
            result = dc.ContactGroupDelete(ppGroup);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                // DataCommon Error
                Log.Error("ContactGroupDelete error " + result);
            }
            // Rebuilds the owner's group buttons so a new or renamed group appears.
            _contactsGroup.addGroupButton();
        }

        /// <summary>
        /// Header and footer buttons share this handler and are told apart by Name. Parent must be
        /// a Contacts control, or the cast throws before any branch runs.
        /// </summary>
        private void buttonClick(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            string name = btn.Name;
            Contacts cs = (Contacts)this.Parent;
            if (name == "btnOk")
            {
                // OK with an empty title does nothing; otherwise the changes are saved and the
                // owner returns to its group view.
                if (textTitle.Text == null || textTitle.Text == "") return;
                saveGroup();
                cs.showGroup();
                return;
            }
            else if (name == "btnCancel")
            {
                // Cancel first closes an open title list and restores the group bar, OK and index
                // buttons; only a cancel with the list closed leaves the screen.
                if (panelGroupTitle.Visible)
                {
                    panelGroupTitle.Hide();
                    panelGroup.Show();
                    btnOk.Show();
                    btnIndex.Show();
                }
                else
                {
                    cs.showGroup();
                }
                return;
            }
            else if (name == "btnIndex")
            {
                // The index toggle is ignored while the title list covers the contacts.
                if (!panelGroupTitle.Visible)
                {
                    contactsPanel.showIndex();
                }
                return;
            }
            else if (name == "btnGroupTitle")
            {
                // Before the title list opens, a shown index is switched off through the same
                // showIndex call and the index button's image is reset.
                if (contactsPanel.isShowIndex())
                {
                    btnIndex.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
                    contactsPanel.showIndex();
                }
                setTitle();
                return;
            }
            else if(name=="btnSelectAll")
            {
                contactsPanel.checkAll();
                return;
            }
            else if (name == "btnSelectNone")
            {
                DataCommon dc = DataCommon.getInstance();
                int cnt = dc.ContactBookGetGroupCount();
                Log.Debug("ContactBookGetGroupCount = \"" + cnt + "\"");
                // Passes the group count minus one, the last group position; with 3 groups that is
                // 2.
                contactsPanel.checkNone(cnt - 1);
                return;
            }
            else if (name == "btnDeselect")
            {
                contactsPanel.checkClear();
                return;
            }
        }

        /// <summary>
        /// Handles a toggle from ContactsPanel, whose sender is the item's status. A contact's
        /// first toggle records Join when checked and Leave when unchecked; reversing it later sets
        /// None rather than removing the entry. Example: a non-member is checked, giving Join;
        /// unchecking gives None; checking again from None gives Join.
        /// </summary>
        void click(object sender, EventArgs e)
        {
            ContactsPanel.ItemStatus s = (ContactsPanel.ItemStatus)sender;
            bool check = s.check;
            ChangeStatus state = ChangeStatus.None;
            if (_dicList.ContainsKey(s.id))
            {
                state = _dicList[s.id];
                switch (state)
                {
                    case ChangeStatus.None:
                        if (check)
                        {
                            _dicList[s.id] = ChangeStatus.Join;
                        }
                        else
                        {
                            _dicList[s.id] = ChangeStatus.Leave;
                        }
                        break;
                    case ChangeStatus.Join:
                        if (!check)
                        {
                            _dicList[s.id] = ChangeStatus.None;
                        }
                        break;
                    case ChangeStatus.Leave:
                        if (check)
                        {
                            _dicList[s.id] = ChangeStatus.None;
                        }
                        break;
                    default:
                        break;

                }
            }
            else
            {
                if (check)
                {
                    _dicList.Add(s.id, ChangeStatus.Join);
                }
                else
                {
                    _dicList.Add(s.id, ChangeStatus.Leave);
                }
            }
            OkButtonEnable();
        }

        /// <summary>
        /// Picking a title copies it into the group button and the title box (which fires
        /// titleChanged), stores the group index from Tag, and returns to the contact list with OK
        /// and the index button shown.
        /// </summary>
        void titleClick(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btnGroupTitle.Text = btn.Text;
            textTitle.Text = btn.Text;
            _groupIndex = (int)btn.Tag;
            panelGroupTitle.Hide();
            panelGroup.Show();
            btnOk.Show();
            btnIndex.Show();
        }

        void titleChanged(object sender, EventArgs e)
        {
            OkButtonEnable();
        }

        /// <summary>
        /// Pressed look, for the left mouse button only: the three footer selection buttons get the
        /// footer-on image, every other button the header-on image.
        /// </summary>
        private void buttonMouseDown(object sender, MouseEventArgs e)
        {
            if(e.Button!=MouseButtons.Left)return;
            Button btn = (Button)sender;
            string name = btn.Name;
            btn.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common_on;
            if (name == "btnSelectAll" || name == "btnSelectNone" || name == "btnDeselect")
            {
                btn.BackgroundImage = global::pritaFen.Properties.Resources.group_btn_footer_on;
                return;
            }

            btn.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common_on;
        }

        /// <summary>
        /// Restores the resting image; the index button keeps its on image while the index is
        /// shown, so it looks like a toggle.
        /// </summary>
        private void buttonMouseUp(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            string name = btn.Name;
            if (name == "btnSelectAll" || name == "btnSelectNone" || name == "btnDeselect")
            {
                btn.BackgroundImage = global::pritaFen.Properties.Resources.group_btn_footer;
                return;
            }
            if (name == "btnIndex")
            {
                if (contactsPanel.isShowIndex())
                {
                    btn.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common_on;
                }
                else
                {
                    btn.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
                }
                return;
            }
            btn.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
        }

        /// <summary>
        /// Custom paint for the flat buttons: stretches BackgroundImage over the client area and
        /// draws Text centred in a fixed 14-pixel font and ForeColor. BackgroundImage must be set,
        /// since DrawImage rejects null.
        /// </summary>
        void buttonPaint(object sender, PaintEventArgs e)
        {
            Button btn = (Button)sender;
            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);
            StringFormat sf = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            Brush brush = new SolidBrush(btn.ForeColor);
            Font font = new Font("MS UI Gothic", 14f, GraphicsUnit.Pixel);
            e.Graphics.DrawString(btn.Text, font, brush, btn.ClientRectangle, sf);
            brush.Dispose();
        }

        /// <summary>
        /// Returns early before any set* call. OK enables when any pending change exists and the
        /// title is non-empty, or, in add or edit mode (found by comparing labelTitle with those
        /// modes' headings), when the title is non-empty and differs from _title. Example: editing
        /// group "A" with no toggles, typing "B" enables OK and going back to "A" disables it. A
        /// disabled OK gets its image dimmed to brightness 50.
        /// </summary>
        void OkButtonEnable()
        {
            if (_dicList == null) return;
            bool ok = false;
            foreach (ChangeStatus s in _dicList.Values)
            {
                if (s != ChangeStatus.None && textTitle.Text != null && textTitle.Text != "")
                {
                    ok = true;
                }
            }
            if (labelTitle.Text == LogArchive.Localizer.getString("STR_S4_18A_2") || labelTitle.Text == LogArchive.Localizer.getString("STR_S4_7_2"))
            {
                if (textTitle.Text != null && textTitle.Text != "" && textTitle.Text != _title)
                {
                    ok = true;
                }
            }
            
            if (ok)
            {
                btnOk.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
            }
            else
            {
                btnOk.BackgroundImage = pritaFen.ImageAdjuster.AdjustBrightness(global::pritaFen.Properties.Resources.header_btn_common, 50);
            }
            btnOk.Enabled = ok;
        }

        /// <summary>
        /// Disposes every child of ctrl depth first, iterating over a copied array so the Controls
        /// collection can change during the loop.
        /// </summary>
        void removeAll(Control ctrl)
        {
            Control[] children = new Control[ctrl.Controls.Count];
            ctrl.Controls.CopyTo(children, 0);
            foreach (Control c in children)
            {
                if (c.Controls.Count > 0)
                {
                    removeAll(c);
                }
                c.Controls.Clear();
                c.Dispose();
            }
            System.GC.Collect();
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
        /// Designer layout: header and footer buttons send Click, Paint and mouse events to the
        /// shared handlers above, and textTitle's TextChanged reaches OkButtonEnable through
        /// titleChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactsGroupAdd));
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnIndex = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnGroupTitle = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSelectNone = new System.Windows.Forms.Button();
            this.btnDeselect = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.panelGroupTitle = new System.Windows.Forms.Panel();
            this.panelGroupTitleList = new System.Windows.Forms.Panel();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.textTitle = new LogArchive.PlaceholderTextBox();
            this.panelGroup = new System.Windows.Forms.Panel();
            this.contactsPanel = new pritaFen.ContactsPanel();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelGroupTitle.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.panelGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackgroundImage = global::pritaFen.Properties.Resources.header_background;
            this.panel3.Controls.Add(this.btnIndex);
            this.panel3.Controls.Add(this.labelTitle);
            this.panel3.Controls.Add(this.btnOk);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Name = "panel3";
            // 
            // btnIndex
            // 
            resources.ApplyResources(this.btnIndex, "btnIndex");
            this.btnIndex.BackColor = System.Drawing.Color.Transparent;
            this.btnIndex.FlatAppearance.BorderSize = 0;
            this.btnIndex.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIndex.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnIndex.ForeColor = System.Drawing.Color.White;
            this.btnIndex.Name = "btnIndex";
            this.btnIndex.TabStop = false;
            this.btnIndex.UseVisualStyleBackColor = false;
            this.btnIndex.Click += new System.EventHandler(this.buttonClick);
            this.btnIndex.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonPaint);
            this.btnIndex.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMouseDown);
            this.btnIndex.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Name = "labelTitle";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Name = "btnOk";
            this.btnOk.TabStop = false;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.buttonClick);
            this.btnOk.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonPaint);
            this.btnOk.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMouseDown);
            this.btnOk.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabStop = false;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.buttonClick);
            this.btnCancel.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonPaint);
            this.btnCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMouseDown);
            this.btnCancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
            // 
            // btnGroupTitle
            // 
            resources.ApplyResources(this.btnGroupTitle, "btnGroupTitle");
            this.btnGroupTitle.AutoEllipsis = true;
            this.btnGroupTitle.BackColor = System.Drawing.Color.Transparent;
            this.btnGroupTitle.FlatAppearance.BorderSize = 0;
            this.btnGroupTitle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnGroupTitle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnGroupTitle.ForeColor = System.Drawing.Color.White;
            this.btnGroupTitle.Name = "btnGroupTitle";
            this.btnGroupTitle.TabStop = false;
            this.btnGroupTitle.UseVisualStyleBackColor = false;
            this.btnGroupTitle.Click += new System.EventHandler(this.buttonClick);
            this.btnGroupTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonPaint);
            this.btnGroupTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMouseDown);
            this.btnGroupTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Controls.Add(this.btnSelectNone);
            this.panel2.Controls.Add(this.btnDeselect);
            this.panel2.Controls.Add(this.btnSelectAll);
            this.panel2.Name = "panel2";
            // 
            // btnSelectNone
            // 
            resources.ApplyResources(this.btnSelectNone, "btnSelectNone");
            this.btnSelectNone.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectNone.FlatAppearance.BorderSize = 0;
            this.btnSelectNone.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSelectNone.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSelectNone.ForeColor = System.Drawing.Color.White;
            this.btnSelectNone.Name = "btnSelectNone";
            this.btnSelectNone.TabStop = false;
            this.btnSelectNone.UseVisualStyleBackColor = false;
            this.btnSelectNone.Click += new System.EventHandler(this.buttonClick);
            this.btnSelectNone.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonPaint);
            this.btnSelectNone.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMouseDown);
            this.btnSelectNone.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
            // 
            // btnDeselect
            // 
            resources.ApplyResources(this.btnDeselect, "btnDeselect");
            this.btnDeselect.BackColor = System.Drawing.Color.Transparent;
            this.btnDeselect.FlatAppearance.BorderSize = 0;
            this.btnDeselect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDeselect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDeselect.ForeColor = System.Drawing.Color.White;
            this.btnDeselect.Name = "btnDeselect";
            this.btnDeselect.TabStop = false;
            this.btnDeselect.UseVisualStyleBackColor = false;
            this.btnDeselect.Click += new System.EventHandler(this.buttonClick);
            this.btnDeselect.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonPaint);
            this.btnDeselect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMouseDown);
            this.btnDeselect.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
            // 
            // btnSelectAll
            // 
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectAll.FlatAppearance.BorderSize = 0;
            this.btnSelectAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSelectAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSelectAll.ForeColor = System.Drawing.Color.White;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.TabStop = false;
            this.btnSelectAll.UseVisualStyleBackColor = false;
            this.btnSelectAll.Click += new System.EventHandler(this.buttonClick);
            this.btnSelectAll.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonPaint);
            this.btnSelectAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMouseDown);
            this.btnSelectAll.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
            // 
            // panelGroupTitle
            // 
            resources.ApplyResources(this.panelGroupTitle, "panelGroupTitle");
            this.panelGroupTitle.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            this.panelGroupTitle.Controls.Add(this.panelGroupTitleList);
            this.panelGroupTitle.Name = "panelGroupTitle";
            // 
            // panelGroupTitleList
            // 
            resources.ApplyResources(this.panelGroupTitleList, "panelGroupTitleList");
            this.panelGroupTitleList.BackColor = System.Drawing.Color.White;
            this.panelGroupTitleList.Name = "panelGroupTitleList";
            // 
            // panelTitle
            // 
            resources.ApplyResources(this.panelTitle, "panelTitle");
            this.panelTitle.Controls.Add(this.textTitle);
            this.panelTitle.Name = "panelTitle";
            // 
            // textTitle
            // 
            resources.ApplyResources(this.textTitle, "textTitle");
            this.textTitle.Name = "textTitle";
            this.textTitle.MaxLength = 512;
            this.textTitle.TextChanged += new System.EventHandler(this.titleChanged);
            // 
            // panelGroup
            // 
            resources.ApplyResources(this.panelGroup, "panelGroup");
            this.panelGroup.BackColor = System.Drawing.Color.Black;
            this.panelGroup.Controls.Add(this.btnGroupTitle);
            this.panelGroup.Name = "panelGroup";
            // 
            // contactsPanel
            // 
            resources.ApplyResources(this.contactsPanel, "contactsPanel");
            this.contactsPanel.Name = "contactsPanel";
            // 
            // ContactsGroupAdd
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelGroupTitle);
            this.Controls.Add(this.panelGroup);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.contactsPanel);
            this.Name = "ContactsGroupAdd";
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelGroupTitle.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.panelGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

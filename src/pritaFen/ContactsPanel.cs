/*
 * Builds the scrollable contact list from the DataCommon address book and shows it in one of three
 * modes: a normal list, a list filtered to contacts in any of several groups, or a list of check
 * rows for adding contacts to a group. Each public set method calls load, which stores the mode in
 * fields, rebuilds DataCommon's current list with setup, and creates one row per contact.
 * setSearchContact and indexClick read those stored fields to rebuild the same view. Every native
 * handle that load, setCheck and indexClick create is deleted before the method returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
    /// <summary>
    /// 連絡先一覧パネル。DataCommon の連絡先を ContactsItem の行で表示する（グループ追加画面ではチェック付きの
    /// ContactsGroupAddItem）。検索バーと、DC_CONTACT_RANGE の範囲へ飛ぶ索引を持つ。
    /// </summary>
    public class ContactsPanel : UserControl
    {
        /// <summary>
        /// グループ追加画面で行のチェックが変わった時、ItemClick の sender として渡す
        /// </summary>
        public class ItemStatus
        {
            /// <summary>
            /// Contact id from ContactGetId; check is the row's state after the change.
            /// </summary>
            public int id;
            public bool check;
        }

        /// <summary>
        /// 行のクリック。sender は ContactsItem、グループ追加表示では ItemStatus
        /// </summary>
        public event EventHandler ItemClick;

        // 索引ボタンの画像名(index_btn_*)と範囲。日本語はかな行、英語はアルファベットの組
        private static readonly string[] INDEX_JP = { "kana_a", "kana_ka", "kana_sa", "kana_ta", "kana_na", "kana_ha", "kana_ma", "kana_ya", "kana_ra", "kana_wa", "abc", "123", "kana_etc" };
        /// <summary>
        /// The constructor pairs element i of the name array with element i of the range array, so
        /// each pair must keep the same length and order (13 for Japanese, 10 for English).
        /// </summary>
        private static readonly DataCommon.DC_CONTACT_RANGE[] RANGE_JP = {
            DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_A, DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_KA,
            DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_SA, DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_TA,
            DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_NA, DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_HA,
            DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_MA, DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_YA,
            DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_RA, DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_WA,
            DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_ALPHABET, DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_NUMBER,
            DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_ETC };
        private static readonly string[] INDEX_EN = { "en_a", "en_d", "en_g", "en_j", "en_m", "en_p", "en_t", "en_z", "123", "en_etc" };
        private static readonly DataCommon.DC_CONTACT_RANGE[] RANGE_EN = {
            DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_AC, DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_DF,
            DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_GI, DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_JL,
            DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_MO, DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_PS,
            DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_TY, DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_Z,
            DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_NUMBER, DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_ETC };

        /// <summary>
        /// 一覧の元のグループIndex
        /// </summary>
        private int mGroup;
        /// <summary>
        /// このどれかのグループに入る連絡先だけを出す（お気に入り追加のグループ選択）。null は絞り込みなし
        /// </summary>
        private int[] mGroups;
        /// <summary>
        /// グループ追加表示ではチェック付きの行にし、このグループIndexの連絡先にチェックを付ける（-1 は付けない）
        /// </summary>
        private bool mGroupAdd;
        /// <summary>
        /// Stays -1 unless setContactsGroupAdd is given a group, which turns off initial checks.
        /// </summary>
        private int mCheckGroup = -1;
        /// <summary>
        /// Starts false to match panelIndex being hidden in InitializeComponent; only showIndex
        /// flips it.
        /// </summary>
        private bool mShowIndex;

        private SearchItem searchItem;
        private FlowLayoutPanel panelList;
        private FlowLayoutPanel panelIndex;

        public ContactsPanel()
        {
            InitializeComponent();
            // The language is read once here, so the index buttons do not change if the language
            // changes after construction.
            bool eng = MainForm.getLanguage();
            string[] names = eng ? INDEX_EN : INDEX_JP;
            DataCommon.DC_CONTACT_RANGE[] ranges = eng ? RANGE_EN : RANGE_JP;
            for (int i = 0; i < names.Length; i++)
            {
                Button button = new Button();
                button.Name = "index_btn_" + names[i];
                // indexClick reads the range back from Tag to find the jump target.
                button.Tag = ranges[i];
                // The resource name equals the button Name; indexMouseDown loads the same name
                // plus "_on" for the pressed image.
                button.BackgroundImage = (Image)Properties.Resources.ResourceManager.GetObject(button.Name);
                button.BackgroundImageLayout = ImageLayout.Stretch;
                button.FlatStyle = FlatStyle.Flat;
                button.FlatAppearance.BorderSize = 0;
                button.Margin = new Padding(0);
                button.Size = new Size(30, 30);
                button.TabStop = false;
                button.Click += indexClick;
                button.MouseDown += indexMouseDown;
                button.MouseUp += indexMouseUp;
                panelIndex.Controls.Add(button);
            }
            // Each button is 30 pixels high, so the Japanese set gives 13 * 30 = 390 (the designer
            // height) and the English set gives 300.
            panelIndex.Height = names.Length * 30;
        }

        public void setWidth(int width)
        {
            Width = width;
            // Existing rows are resized too, because rows get their width only when they are
            // created or here.
            searchItem.setWidth(width);
            foreach (Control c in panelList.Controls)
            {
                setItemWidth(c);
            }
        }

        public void setHeight(int height)
        {
            Height = height;
        }

        /// <summary>
        /// グループの連絡先を表示する。search が true の時だけ検索バーを出す（連絡先タブ）
        /// </summary>
        public void setContacts(int groupIndex, bool search)
        {
            // Clears any previous search text so the new group opens unfiltered.
            searchItem.setValue("");
            searchItem.Visible = search;
            // The index sits below the search bar only while the bar is shown.
            panelIndex.Top = search ? searchItem.Height : 0;
            load(groupIndex, null, false, -1, null);
        }

        /// <summary>
        /// 選んだグループ（Index）のどれかに入る連絡先を表示する
        /// </summary>
        public void setContactsFavorites(int[] groups)
        {
            searchItem.Hide();
            panelIndex.Top = 0;
            load(0, groups, false, -1, null);
        }

        /// <summary>
        /// グループ追加画面: groupIndex の連絡先をチェック付きで表示し、checkGroup の連絡先にチェックを付ける
        /// </summary>
        public void setContactsGroupAdd(int groupIndex, int checkGroup)
        {
            searchItem.Hide();
            panelIndex.Top = 0;
            load(groupIndex, null, true, checkGroup, null);
        }

        /// <summary>
        /// 表示中のグループを検索語で絞り込む（名前・読み・会社名・電話番号）
        /// </summary>
        public void setSearchContact(string word)
        {
            // Reuses the stored mode, groups and check group, so a search narrows the current view
            // instead of switching to a plain list.
            load(mGroup, mGroups, mGroupAdd, mCheckGroup, word);
        }

        /// <summary>
        /// アドレス帳を番号で検索して表示する
        /// </summary>
        public void setMyNumber(string number)
        {
            // Puts the number in the search bar first so the visible text matches the filter that
            // is applied.
            searchItem.setValue(number);
            setSearchContact(number);
        }

        /// <summary>
        /// 索引の表示・非表示を切り替える
        /// </summary>
        public void showIndex()
        {
            mShowIndex = !mShowIndex;
            panelIndex.Visible = mShowIndex;
            // panelList fills the control, so without BringToFront the index could be drawn
            // beneath the list.
            panelIndex.BringToFront();
        }

        public bool isShowIndex()
        {
            return mShowIndex;
        }

        public void checkAll()
        {
            // With -1 no group test is made, so every unchecked row is checked and reported.
            setCheck(true, -1);
        }

        /// <summary>
        /// groupIndex（グループなし）の連絡先にチェックを付ける
        /// </summary>
        public void checkNone(int groupIndex)
        {
            setCheck(true, groupIndex);
        }

        public void checkClear()
        {
            // Unchecks every checked row and reports each one.
            setCheck(false, -1);
        }

        /// <summary>
        /// DataCommon の現在の連絡先一覧から行を作り直す
        /// </summary>
        private void load(int groupIndex, int[] groups, bool groupAdd, int checkGroup, string word)
        {
            // These fields let setSearchContact and indexClick rebuild the same view later.
            mGroup = groupIndex;
            mGroups = groups;
            mGroupAdd = groupAdd;
            mCheckGroup = checkGroup;
            while (panelList.Controls.Count > 0)
            {
                // Dispose removes a control from its parent's collection, so index 0 is always the
                // next old row and the loop ends when the list is empty.
                panelList.Controls[0].Dispose();
            }

            DataCommon dc = DataCommon.getInstance();
            DataCommon.DC_RESULT result;
            IntPtr contact = IntPtr.Zero;
            IntPtr phone = IntPtr.Zero;
            // setup must run before the count and per-index reads below, because it decides which
            // contacts DataCommon's current list holds.
            IntPtr group = setup(groupIndex);
            // A null or empty word means no search, and the check flags are then ignored.
            bool search = !string.IsNullOrEmpty(word);
            if (search)
            {
                result = dc.ContactBookSetContactCheckByString(word);
                if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("ContactBookSetContactCheckByString error " + result);
            }
            // A separate group handle used only to decide the initial check state of group-add
            // rows.
            IntPtr check = checkGroup > -1 ? getGroup(checkGroup) : IntPtr.Zero;
            List<IntPtr> filter = new List<IntPtr>();
            if (groups != null)
            {
                // Each filter group is its own handle and is deleted after the loop.
                foreach (int g in groups) filter.Add(getGroup(g));
            }
            // One contact handle and one phone handle are reused for every index; each read
            // overwrites them.
            result = dc.ContactCreate(ref contact);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("ContactCreate error " + result);
            result = dc.ContactPhoneCreate(ref phone);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("ContactPhoneCreate error " + result);
            // Null when the panel is not hosted by a ContactsGroupAdd; checks then come only from
            // group membership.
            ContactsGroupAdd parent = Parent as ContactsGroupAdd;

            int count = dc.ContactBookGetContactCount();
            for (int i = 0; i < count; i++)
            {
                if (search && dc.ContactBookGetContactCheck(i) != 1) continue;
                result = dc.ContactBookGetContact(i, contact);
                if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("ContactBookGetContact error " + result);
                    continue;
                }
                // A contact passes if it is in any listed group. For example, with groups {1, 3},
                // a contact only in group 3 is shown, and a contact in neither group is skipped.
                if (filter.Count > 0 && !filter.Exists(g => dc.ContactIsInGroup(contact, g) == 1)) continue;

                int id = dc.ContactGetId(contact);
                // 姓名を優先し、どちらも無い時は会社名
                string name = dc.ContactGetFamilyName(contact);
                string given = dc.ContactGetGivenName(contact);
                // If the family name is "" and the given name is "Taro", the result is " Taro".
                // The organization is used only when both are "".
                name = (name != "" || given != "") ? name + " " + given : dc.ContactGetOrganization(contact);
                Image picture = dc.ContactGetPicture(contact);
                if (picture == null) picture = Properties.Resources.contacts_pb_user;

                Control row;
                if (groupAdd)
                {
                    // The second argument is the contact's position in the current list.
                    ContactsGroupAddItem item = new ContactsGroupAddItem(id, i);
                    item.setName(name);
                    item.setPicture(picture);
                    bool isChecked = check != IntPtr.Zero && dc.ContactIsInGroup(contact, check) == 1;
                    // 保存前の変更はグループ追加画面の記録を優先する
                    bool listed;
                    // When the dialog already holds a state for this id, that state wins. For
                    // example, a contact in the check group that the user unchecked stays
                    // unchecked after a search rebuilds the rows.
                    if (parent != null && parent.isListChecked(id, out listed)) isChecked = listed;
                    item.setCheck(isChecked);
                    // Group-add rows report through itemChecked, which wraps the state in
                    // ItemStatus; normal rows go through itemClick.
                    item.Changed += itemChecked;
                    row = item;
                }
                else
                {
                    ContactsItem item = new ContactsItem();
                    // The phone count is passed to the row, and the first phone is read only when
                    // the count is at least 1.
                    int phoneCount = dc.ContactGetPhoneCount(contact);
                    item.setInfo(id, phoneCount);
                    item.setName(name);
                    // 種別は1件目の電話番号のラベル
                    if (phoneCount > 0 && dc.ContactGetPhone(contact, 0, phone) == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        item.setType(Contacts.getLabel(dc.ContactPhoneGetLabel(phone)));
                    }
                    item.setPicture(picture);
                    item.showFree(dc.ContactHasFreePhone(contact));
                    item.Changed += itemClick;
                    row = item;
                }
                // 現在の一覧での位置。索引のジャンプ先を探すのに使う
                row.Tag = i;
                // Rows take no keyboard focus, like the index buttons.
                row.TabStop = false;
                setItemWidth(row);
                panelList.Controls.Add(row);
            }

            // Rows receive only ids, strings and images, so the shared handles are no longer
            // needed after the loop.
            dc.ContactPhoneDelete(phone);
            dc.ContactDelete(contact);
            dc.ContactGroupDelete(group);
            if (check != IntPtr.Zero) dc.ContactGroupDelete(check);
            foreach (IntPtr g in filter) dc.ContactGroupDelete(g);
        }

        /// <summary>
        /// index のグループのハンドルを作る。呼び出し元が ContactGroupDelete する
        /// </summary>
        private IntPtr getGroup(int index)
        {
            // The caller owns the returned handle. Failures are logged, not thrown, so the handle
            // is returned even when a step fails.
            DataCommon dc = DataCommon.getInstance();
            IntPtr group = IntPtr.Zero;
            DataCommon.DC_RESULT result = dc.ContactGroupCreate(ref group);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("ContactGroupCreate error " + result);
            result = dc.ContactBookGetGroup(index, group);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("ContactBookGetGroup error " + result);
            return group;
        }

        /// <summary>
        /// index のグループで DataCommon の現在の連絡先一覧を作る。グループのハンドルを返す
        /// </summary>
        private IntPtr setup(int index)
        {
            // Only the group handle is returned; DataCommon's current list stays as built until
            // another setup call.
            IntPtr group = getGroup(index);
            DataCommon.DC_RESULT result = DataCommon.getInstance().ContactBookSetupContact(group);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("ContactBookSetupContact error " + result);
            return group;
        }

        /// <summary>
        /// チェックが変わる行ごとに ItemClick を上げる。groupIndex > -1 はそのグループの連絡先だけ
        /// </summary>
        private void setCheck(bool check, int groupIndex)
        {
            DataCommon dc = DataCommon.getInstance();
            // With a group index, the test is group membership; with -1, every row qualifies.
            IntPtr group = groupIndex > -1 ? getGroup(groupIndex) : IntPtr.Zero;
            IntPtr contact = IntPtr.Zero;
            // One contact handle is reused to look up each row by id.
            dc.ContactCreate(ref contact);
            foreach (Control c in panelList.Controls)
            {
                ContactsGroupAddItem item = c as ContactsGroupAddItem;
                // Rows already in the target state are skipped, so ItemClick fires only for rows
                // whose check actually changes.
                if (item == null || item.getChecked() == check) continue;
                if (group != IntPtr.Zero)
                {
                    // The lookup uses the row's id, not its list position, so it does not depend
                    // on the current list order.
                    dc.ContactBookRetrieveContact(item.getId(), contact);
                    if (dc.ContactIsInGroup(contact, group) != 1) continue;
                }
                item.setCheck(check);
                // Reports the change the same way as a user toggle, as an ItemStatus.
                itemChecked(item, EventArgs.Empty);
            }
            dc.ContactDelete(contact);
            if (group != IntPtr.Zero) dc.ContactGroupDelete(group);
        }

        private void setItemWidth(Control item)
        {
            // 縦スクロールバーの分を空けて横スクロールを出さない
            int width = Width - SystemInformation.VerticalScrollBarWidth;
            // ContactsItem rows are resized through their setWidth; other rows, such as
            // ContactsGroupAddItem, only have Width set.
            if (item is ContactsItem)
                ((ContactsItem)item).setWidth(width);
            else
                item.Width = width;
        }

        private void itemClick(object sender, EventArgs e)
        {
            // For normal rows the sender is the ContactsItem that raised Changed.
            if (ItemClick != null) ItemClick(sender, e);
        }

        private void itemChecked(object sender, EventArgs e)
        {
            ContactsGroupAddItem item = (ContactsGroupAddItem)sender;
            // Listeners get a new ItemStatus with the id and the state after the change, not the
            // row itself.
            if (ItemClick != null) ItemClick(new ItemStatus() { id = item.getId(), check = item.getChecked() }, e);
        }

        private void searchInput(object sender, EventArgs e)
        {
            // Runs on each Input event from the search bar, so every change rebuilds the list.
            setSearchContact(searchItem.getText());
        }

        /// <summary>
        /// 索引のクリック: 範囲の先頭（無ければその後）の連絡先を一覧の先頭へスクロールする
        /// </summary>
        private void indexClick(object sender, EventArgs e)
        {
            DataCommon dc = DataCommon.getInstance();
            // 他の画面が現在の一覧を作り直していることがあるので、このパネルのグループで作り直してから探す
            IntPtr group = setup(mGroup);
            // The range comes from the Tag set in the constructor.
            int index = dc.ContactBookFindIndex((DataCommon.DC_CONTACT_RANGE)((Button)sender).Tag);
            // Only the position is needed, so the group handle is released at once.
            dc.ContactGroupDelete(group);
            // A negative result means no position was found, and the scroll is left unchanged.
            if (index < 0) return;
            foreach (Control c in panelList.Controls)
            {
                // Row Tags are current-list positions, and a search can skip some of them. For
                // example, with index 7 and rows tagged 2, 5 and 9, the list scrolls to the row
                // tagged 9.
                if ((int)c.Tag >= index)
                {
                    // The AutoScrollPosition getter returns negative offsets, and Top is measured
                    // from the scrolled view. For example, scrolled 200 down (Y = -200), a row at
                    // Top 300 gives 300 + 200 = 500, which is its offset from the list's start.
                    panelList.AutoScrollPosition = new Point(0, c.Top - panelList.AutoScrollPosition.Y);
                    break;
                }
            }
        }

        private void indexMouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button shows the pressed image.
            if (e.Button != MouseButtons.Left) return;
            Button button = (Button)sender;
            button.BackgroundImage = (Image)Properties.Resources.ResourceManager.GetObject(button.Name + "_on");
        }

        private void indexMouseUp(object sender, MouseEventArgs e)
        {
            Button button = (Button)sender;
            // The normal image is restored on any button release.
            button.BackgroundImage = (Image)Properties.Resources.ResourceManager.GetObject(button.Name);
        }

        private void InitializeComponent()
        {
            this.searchItem = new pritaFen.SearchItem();
            this.panelList = new System.Windows.Forms.FlowLayoutPanel();
            this.panelIndex = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // searchItem
            // 
            this.searchItem.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchItem.Name = "searchItem";
            this.searchItem.TabIndex = 0;
            this.searchItem.Visible = false;
            this.searchItem.Input += new pritaFen.SearchItem.ChangeEventHandler(this.searchInput);
            // 
            // panelList
            // 
            this.panelList.AutoScroll = true;
            this.panelList.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            this.panelList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelList.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelList.Name = "panelList";
            this.panelList.TabIndex = 1;
            this.panelList.WrapContents = false;
            // 
            // panelIndex
            // 
            this.panelIndex.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.panelIndex.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelIndex.Location = new System.Drawing.Point(290, 0);
            this.panelIndex.Name = "panelIndex";
            this.panelIndex.Size = new System.Drawing.Size(30, 390);
            this.panelIndex.TabIndex = 2;
            this.panelIndex.Visible = false;
            // 
            // ContactsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelIndex);
            this.Controls.Add(this.panelList);
            this.Controls.Add(this.searchItem);
            this.Name = "ContactsPanel";
            this.Size = new System.Drawing.Size(320, 446);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

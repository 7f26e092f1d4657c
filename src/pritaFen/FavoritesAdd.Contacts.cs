/*
 * A screen for picking a contact to add to the one-touch favorites, built from three overlapping
 * child views: the contact list, the contact detail and the group selector. Clicking a list entry
 * opens its detail, and the detail's favorite action registers the chosen number through
 * DataCommon, refreshes the owning Favorites and hides this screen, while its cancel only hides
 * it. The group selector's OK filters the list, and selectGroupId remembers the chosen group ids
 * so the selector shows them checked the next time it opens.
 */
using System;
using System.Windows.Forms;
using LogArchive;

namespace pritaFen
{
    public partial class FavoritesAddContact : UserControl
    {
        /// <summary>
        /// Contactsリスト
        /// </summary>
        private ContactsList cList;
        /// <summary>
        /// Contacts編集
        /// </summary>
        private ContactsDetail cDetail;
        /// <summary>
        /// Favorites
        /// </summary>
        private Favorites favorites;
        /// <summary>
        /// Contactsグループ設定
        /// </summary>
        private FavoritesSelectGroup cGroup;
        /// <summary>
        /// Contacts選択グループID配列
        /// </summary>
        private int[] selectGroupId;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FavoritesAddContact(Favorites favorites)
        {
            // InitializeComponent runs first, so the designer's background and VisibleChanged
            // hookup exist before the child views are added on top.
            InitializeComponent();

            this.favorites = favorites;

            // 電話帳一覧
            cList = new ContactsList();
            this.Controls.Add(cList);
            // The list starts with the same setContactsFavorites(0) content that VisibleChanged
            // reloads each time this screen is shown.
            cList.setContactsFavorites(0);
            cList.ItemClick += new ContactsList.ChangeEventHandler(cList_ItemHandler);

            // 電話帳詳細
            cDetail = new ContactsDetail(null);
            this.Controls.Add(cDetail);
            cDetail.FavoriteItemClick += new ContactsDetail.ChangeEventHandler(cDetail_FavoriteItemHandler);
            cDetail.Hide();
            cDetail.Cancel += new ContactsDetail.CancelHandler(cDetail_Cancel);

            // Contactsグループ設定画面
            cGroup = new FavoritesSelectGroup();
            this.Controls.Add(cGroup);
            cGroup.OkClick += new FavoritesSelectGroup.ChangeEventHandler(cGroup_OkHandler);
            cGroup.Hide();

            ShowContactList();
        }
        /// <summary>
        /// 電話帳一覧表示
        /// </summary>
        public void ShowContactList()
        {
            cList.Show();
            cList.BringToFront();
            cGroup.Hide();
        }
        /// <summary>
        /// 電話帳グループ一覧表示
        /// </summary>
        public void ShowContactsGroup()
        {
            if (selectGroupId == null)
            {
                // On the first opening no group has been chosen, so an empty array makes the
                // selector start with nothing pre-checked.
                selectGroupId = new int[0];
            }
            cList.Hide();
            cGroup.Show();
            cGroup.setGroupList(selectGroupId);
        }
        /// <summary>
        /// Favorites電話帳追加、およびMFC更新
        /// </summary>
        /// <param name="id">電話帳ID</param>
        /// <param name="phoneIndex">ワンタッチダイアル電話番号位置：0～2</param>
        public void AddFavoriteContact(int id, int phoneIndex)
        {
            DataCommon d = DataCommon.getInstance();
            // ワンタッチダイアルセットアップ前処理を実施しておく
            DataCommon.DC_RESULT ret;
            // Setup and clear failures are only logged and processing continues, so only a failed
            // setOneTouch stops the add.
            ret = d.OneTouchSetup();
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("OneTouchSetup error " + ret);
            }

            // 登録数が30人を超えている場合、処理をおこなわない
            int count = d.OneTouchGetEntryCount();
            // With 29 entries the add goes ahead, but at 30 or more a localized message is shown
            // and nothing is registered. The dialog is modeless, so the method returns
            // immediately.
            if (count >= 30)
            {
                new CommonDialog("", Localizer.getString("STR_S5_1_5"), "")
                {
                    Owner = fa.Program.GetMainForm()
                }.Show();
                // ワンタッチ登録数クリア
                d.OneTouchClear();
                return;
            }

            // ワンタッチ番号情報をクリアする
            ret = d.OneTouchClear();
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("OneTouchClear error " + ret);
            }

            if (d.setOneTouch(id, phoneIndex) != (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL))
            {
                // After this failure, favorites is not refreshed and the detail stays visible,
                // although the calling handler still hides both.
                return;
            }

            favorites.setOneTouch();

            // Hide contact detail on add
            cDetail.Hide();
        }
        /// <summary>
        /// Contactsリストイベントハンドラ
        /// </summary>
        private void cList_ItemHandler(int id)
        {
            cDetail.setDetail(id, ContactsEdit.Screen.Favorites_Add);
            cDetail.Show();
            cDetail.BringToFront();
        }
        /// <summary>
        /// Contactsグループ設定：確定ボタンクリックイベントハンドラ
        /// </summary>
        private void cGroup_OkHandler(object sender, EventArgs e)
        {
            int[] indexList = cGroup.getIndexList();
            selectGroupId = cGroup.getIdList();
            ShowContactList();
            // getIndexList returns positions in ascending order, so indexList[0] == 0 means the
            // selector's first entry was checked. For example, [0, 2] falls back to
            // setContactsFavorites(0), while [2, 3] is passed to setContactsGroup.
            if (indexList.Length == 0 || indexList[0] == 0)
            {
                cList.setContactsFavorites(0);
            }
            else
            {
                cList.setContactsGroup(indexList);
            }
        }
        /// <summary>
        /// ContactDetail: Adds contact to favorites
        /// </summary>
        private void cDetail_FavoriteItemHandler(int contactId, int contactIndex)
        {
            AddFavoriteContact(contactId, contactIndex);
            // This screen is hidden whether or not AddFavoriteContact registered the contact,
            // including when the 30-entry limit was reached.
            base.Hide();
            cDetail.Hide();
        }
        /// <summary>
        /// ContactDetail: Cancels adding
        /// </summary>
        private void cDetail_Cancel(object sender, EventArgs e)
        {
            base.Hide();
            cDetail.Hide();
        }
        /// <summary>
        /// イベントハンドラ
        /// </summary>
        private void FavoritesAddContact_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                // The list is reloaded each time the screen becomes visible, but selectGroupId is
                // kept, so the selector still shows earlier choices checked while the list shows
                // the setContactsFavorites(0) content again.
                cList.setContactsFavorites(0);
            }
        }
    }
}

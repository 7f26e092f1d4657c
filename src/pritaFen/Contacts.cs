/*
 * Hosts the address-book screens (list, groups, group add/edit, group color, contact detail and
 * contact edit) inside one user control and switches between them by showing one child and hiding
 * the rest. The constructor builds each screen once, adds it to this control, and starts on the
 * list. The `screen` field records whether the list or the group screen was shown last, so
 * `hideDetail` can go back to it. `setContacts` reloads the list and groups, then asks the main
 * form to refresh recents and favorites. `getLabel` maps stored phone and email label keys to
 * localized text for display.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WebPhonebookModule;

namespace pritaFen
{
    /// <summary>
    /// アドレス帳コントロール
    /// </summary>
    public partial class Contacts : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Parent form passed in by the caller; it is handed to the detail screen and asked by
        /// setContacts to refresh recents and favorites.
        /// </summary>
        private MainForm mainForm;

        /// <summary>
        /// All six screens are created in the constructor and stay in Controls for the life of this
        /// control; the show methods switch between them by calling Show on one and Hide on the
        /// others.
        /// </summary>
        private ContactsList contactsList;
        private ContactsGroup contactsGroup;
        private ContactsDetail contactsDetail;
        private ContactsEdit contactsEdit;
        private ContactsGroupAdd contactsGroupAdd;
        private ContactsGroupColor contactsGroupColor;

        /// <summary>
        /// 現在表示している画面
        /// </summary>
        private SCREEN screen = SCREEN.contactsList;

        /// <summary>
        /// 表示している画面
        /// </summary>
        private enum SCREEN
        {
            /// <summary>
            /// Only showContacts and showGroup assign this value. The detail, edit, group add and
            /// group color screens leave it unchanged, so hideDetail returns to whichever of these
            /// two was shown last.
            /// </summary>
            contactsList,
            group
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainForm"></param>
        public Contacts(MainForm mainForm)
        {
            //デザイナサポートメソッド
            InitializeComponent();

            //親フォームを取得(本コントロールを追加する際に指定する)
            this.mainForm = mainForm;

            //アドレス帳画面
            this.contactsList = new ContactsList();
            this.Controls.Add(this.contactsList);

            //グループ画面
            this.contactsGroup = new ContactsGroup();
            this.Controls.Add(this.contactsGroup);

            //グループ追加・編集画面
            this.contactsGroupAdd = new ContactsGroupAdd(this.contactsGroup);
            // The group add/edit screen and the group color screen both receive the same
            // ContactsGroup instance that is shown as the group screen.
            this.Controls.Add(this.contactsGroupAdd);

            //グループ色画面
            this.contactsGroupColor = new ContactsGroupColor(this.contactsGroup);
            this.Controls.Add(this.contactsGroupColor);

            //アドレス帳詳細画面
            this.contactsDetail = new ContactsDetail(this.mainForm);
            // The detail screen gets the main form so a tapped phone number can be passed to the
            // keypad.
            this.Controls.Add(this.contactsDetail);

            //アドレス帳編集画面
            this.contactsEdit = new ContactsEdit();
            // When the edit screen raises OkClick, setContacts reloads the list, the groups, the
            // main form's recents and favorites, and the group add list.
            this.contactsEdit.OkClick += new ContactsEdit.ChangeEventHandler(edit_OkClick);
            // Every screen must exist before the showContacts call below, because that method
            // calls Hide on each of them.
            this.Controls.Add(this.contactsEdit);

            //デフォルトではアドレス帳一覧を表示する
            this.showContacts();
        }

        /// <summary>
        /// Webリアドブック起動指示
        /// </summary>
        public void UpdateWebPhonebookStatus()
        {
            // The browser is started only when the WebPhonebookController instance for
            // ACTION_GETNAME reports that the address book is in use.
            if (WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_GETNAME).isUseAddressBook())
            {
                DesignFactory.WebPhonebookBrowser.GetInstance().StartWPBBrowser();
            }
        }


        /// <summary>
        /// Runs on the BackgroundWorker thread, which may not touch the form directly. It takes the
        /// lock on webBrowserForm and posts Show to the UI thread with BeginInvoke. BeginInvoke
        /// returns without waiting, so the lock is released before Show runs.
        /// </summary>
        private void webPhonebookBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            MainForm mainForm = fa.Program.GetMainForm();
            lock (mainForm.webBrowserForm)
            {
                // BackgroundWorkerはFormではないため、アクションをメインスレッドに送る
                Action action = delegate() { mainForm.webBrowserForm.Show(); };
                this.BeginInvoke(action);
            }
        }

        private void webPhonebookBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// The UPLOADING dialog is closed only when the main form is not in the WPB settings
        /// screen.
        /// </summary>
        private void Contacts_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!fa.Program.GetMainForm().IsInSettingsWPB())
            {
                fa.Program.GetMainForm().CloseDialog(MainForm.WPB_DIALOG.UPLOADING, true);
            }
        }

        /// <summary>
        /// アドレス帳を取得して表示する
        /// </summary>
        public void setContacts()
        {
            //アドレス帳一覧を取得する
            this.contactsList.setContactsAll();
            // Reload order: list data, group data, the main form's recents and favorites, then the
            // group add screen's list.
            this.contactsGroup.setGroup();
            //メインフォームに、履歴とお気に入りの更新を指示する
            this.mainForm.setRecents();
            this.mainForm.setFavorites();
            this.contactsGroupAdd.updateList();
        }
        /// <summary>
        /// アドレス帳検索番号を取得して表示する
        /// </summary>
        /// <param name="number"></param>
        public void setMyNumber(string number)
        {
            // The number is passed unchanged to the list screen.
            this.contactsList.setMynumber(number);
        }

        /// <summary>
        /// アドレス帳一覧を表示
        /// </summary>
        public void showContacts()
        {
            // Recorded first, so that a later hideDetail returns to the list.
            this.screen = SCREEN.contactsList;

            this.contactsList.Show();
            this.contactsGroup.Hide();
            this.contactsGroupAdd.Hide();
            this.contactsGroupColor.Hide();
            this.contactsDetail.Hide();
            this.contactsEdit.Hide();
        }

        /// <summary>
        /// グループ一覧を表示
        /// </summary>
        public void showGroup()
        {
            // Recorded first, so that a later hideDetail returns to the group screen.
            this.screen = SCREEN.group;

            this.contactsList.Hide();
            this.contactsGroup.Show();
            this.contactsGroupAdd.Hide();
            this.contactsGroupColor.Hide();
            this.contactsDetail.Hide();
            this.contactsEdit.Hide();
        }

        /// <summary>
        /// グループ追加/編集/なし画面の表示前共通処理
        /// </summary>
        private void _showGroupAdd()
        {
            // Shared visibility step for the add, edit and "none" variants. Each public caller
            // fills the screen with its setter before calling this.
            this.contactsList.Hide();
            this.contactsGroup.Hide();
            this.contactsGroupAdd.Show();
            this.contactsGroupColor.Hide();
            this.contactsDetail.Hide();
            this.contactsEdit.Hide();
        }
        /// <summary>
        /// グループ追加画面を表示
        /// </summary>
        public void showGroupAdd()
        {
            // The screen is set up for adding before it becomes visible.
            this.contactsGroupAdd.setGroupAdd();
            _showGroupAdd();
        }
        /// <summary>
        /// グループ編集画面を表示
        /// </summary>
        /// <param name="groupIndex">編集対象のグループIndex</param>
        public void showGroupEdit(string title,int groupIndex)
        {
            // Loads the title and index of the group being edited, then shows the screen.
            this.contactsGroupAdd.setGroupEdit(title,groupIndex);
            _showGroupAdd();
        }
        /// <summary>
        /// グループなし詳細画面を表示
        /// </summary>
        public void showGroupNone(string[] groupTitle, int noneIndex)
        {
            // Passes the group titles and the "none" index to the screen, then shows it.
            this.contactsGroupAdd.setGroupNone(groupTitle, noneIndex);
            _showGroupAdd();
        }
        /// <summary>
        /// グループ色画面を表示
        /// </summary>
        /// <param name="groupIndex">編集対象のグループIndex</param>
        public void showGroupColor(int groupIndex)
        {
            // Unlike the group add path, the screen is shown first and the group index is set
            // afterwards.
            this.contactsList.Hide();
            this.contactsGroup.Hide();
            this.contactsGroupAdd.Hide();
            this.contactsGroupColor.Show();
            this.contactsDetail.Hide();
            this.contactsEdit.Hide();

            this.contactsGroupColor.setGroupIndex(groupIndex);
        }

        /// <summary>
        /// アドレス帳詳細を表示
        /// </summary>
        public void showDetail()
        {
            // The `screen` field is not changed here, so leaving the detail view goes back to the
            // last list or group screen.
            this.contactsDetail.Show();
            this.contactsList.Hide();
            this.contactsGroup.Hide();
            this.contactsGroupAdd.Hide();
            this.contactsGroupColor.Hide();
            this.contactsEdit.Hide();
        }
        /// <summary>
        /// アドレス帳詳細を表示
        /// </summary>
        /// <param name="id">表示するアドレス帳のid</param>
        public void showDetail(int id,ContactsEdit.Screen screen)
        {
            // Contact data and header buttons are loaded before the detail screen becomes visible.
            this.contactsDetail.setDetail(id, screen);

            this.showDetail();
        }

        /// <summary>
        /// 作成・編集画面を非表示
        /// </summary>
        public void hideDetail()
        {
            // Does nothing while the editor, group add or group color screen is up. Otherwise it
            // returns to the recorded screen: for example, when `screen` is group, showGroup runs;
            // any other value shows the list.
            if (contactsEdit.Visible || contactsGroupAdd.Visible || contactsGroupColor.Visible)
                return;
            if (this.screen == SCREEN.group)
                this.showGroup();
            else
                this.showContacts();
        }

        /// <summary>
        /// アドレス帳作成・編集を表示
        /// </summary>
        public void showEdit()
        {
            // Like showDetail, this leaves the `screen` field unchanged.
            this.contactsEdit.Show();
            this.contactsList.Hide();
            this.contactsGroup.Hide();
            this.contactsGroupAdd.Hide();
            this.contactsGroupColor.Hide();
            this.contactsDetail.Hide();
        }

        /// <summary>
        /// アドレス帳作成・編集を表示
        /// </summary>
        /// <param name="isInsert">新規作成の場合はtrue、編集の場合はfalse</param>
        /// <param name="id">アドレス帳のid。新規作成の場合は無視(0を指定)</param>
        /// <param name="groupIndex">グループ画面からの場合のみ利用。グループIndex</param>
        public void showEdit(ContactsEdit.Screen screen,bool isInsert, int id, int groupIndex)
        {
            // Values are set before the screen mode, and both are set before the editor is shown.
            // The detail screen passes -1 as groupIndex.
            this.contactsEdit.setValues(isInsert, id, groupIndex);
            this.contactsEdit.setScreen(screen);

            this.showEdit();
        }

        /// <summary>
        /// ラベルを表示用の名称に変換する
        /// </summary>
        /// <param name="label"></param>
        /// <returns></returns>
        public static string getLabel(string label)
        {
            // Matching is exact and case-sensitive. For example, "HomeFax" gives STR_S5_3_20, but
            // "homefax", an empty string or null all reach the final else and give STR_S5_3_24.
            // ContactsDetail uses this for both phone and email labels.
            string ret = "";
            if (label == "Mobile")
            {
                ret = LogArchive.Localizer.getString("STR_S5_3_16");
            }
            else if (label == "Home")
            {
                ret = LogArchive.Localizer.getString("STR_S5_3_17");
            }
            else if (label == "Work")
            {
                ret = LogArchive.Localizer.getString("STR_S5_3_18");
            }
            else if (label == "Main")
            {
                ret = LogArchive.Localizer.getString("STR_S5_3_19");
            }
            else if (label == "HomeFax")
            {
                ret = LogArchive.Localizer.getString("STR_S5_3_20");
            }
            else if (label == "WorkFax")
            {
                ret = LogArchive.Localizer.getString("STR_S5_3_21");
            }
            else if (label == "Pager")
            {
                ret = LogArchive.Localizer.getString("STR_S5_3_22");
            }
            else
            {
                ret = LogArchive.Localizer.getString("STR_S5_3_24");
            }
            return ret;
        }

        #region 編集/独自
        /// <summary>
        /// 編集画面→OKボタン押下時
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void edit_OkClick(object s, EventArgs e)
        {
            //アドレス画面を更新する
            this.setContacts();
        }

        #endregion
    }
}

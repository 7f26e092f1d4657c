/*
 * Shows the details of one contact: name, reading, organization, up to three phones and three
 * emails, web URL, address label, birthday, memo and picture. setDetail reads these through native
 * DataCommon handles, which it creates, fills and deletes within the same call. It also sets the
 * header buttons to match the calling screen. Clicking a phone item either raises
 * FavoriteItemClick (in favorites screens) or sends the number to the main form's keypad. The
 * header buttons share one click handler that routes Back, Edit and Cancel through the parent
 * Contacts or Favorites control. They also share custom paint and press handlers. A Layout handler
 * calls ShowScrollBar to hide the horizontal scroll bar.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using WebPhonebookModule;

namespace pritaFen
{
    /// <summary>
    /// アドレス帳詳細コントロール
    /// </summary>
    public partial class ContactsDetail : UserControl
    {
        /// <summary>
        /// 電話帳から発信(uid)を通知するイベント
        /// </summary>
        /// <param name="id"></param>
        public delegate void ChangeEventHandler(int id, int phoneIndex);
        /// <summary>
        /// 電話帳から発信(uid)を通知するイベント
        /// </summary>
        /// <param name="id"></param>
        public event ChangeEventHandler FavoriteItemClick;
        /// <summary>
        /// 電話帳から発信(uid)を通知する
        /// </summary>
        /// <param name="id"></param>
        /// <param name="phoneIndex"></param>
        protected void OnFavoriteItemClick(int id,int phoneIndex)
        {
            // Raised by ContactsDetailItem_click in the Favorites and Favorites_Add screens, with
            // the shown contact id and the phone slot (0–2) parsed from the item's Tag. It has no
            // effect when nothing is subscribed.
            if (FavoriteItemClick != null)
            {
                FavoriteItemClick(id, phoneIndex);
            }
        }

        /// <summary>
        /// キャンセルボタンを押下した場合に呼び出されるイベントハンドラ
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        public delegate void CancelHandler(object s, EventArgs e);
        /// <summary>
        /// キャンセルボタンを押下した場合に通知されるイベントハンドラ
        /// </summary>
        public event CancelHandler Cancel;
        /// <summary>
        /// キャンセルボタンを押下した場合に通知する
        /// </summary>
        /// <param name="e"></param>
        protected void OnCancel(EventArgs e)
        {
            // Raised only by btnCancel, with this control as the sender.
            if (Cancel != null)
            {
                Cancel(this, e);
            }
        }

        /// <summary>
        /// May be null. The phone click handler checks this before sending a number to the keypad.
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// Detail上部の編集画面を切り分けるため
        /// 【Contacts】…カードの電話帳 【Group】…グループ所属から遷移してきた電話帳
        /// 【Conacts】…カードの電話帳編集 【Group】…グループ所属から遷移してきた電話帳編集
        /// 【Favorites】…マイメニューの電話帳
        /// 【Favorites_Add】…マイメニュー登録時の宛先選択
        /// 【CallForm】…副番着信情報取捨選択時の宛先設定
        /// </summary>
        private ContactsEdit.Screen screen = ContactsEdit.Screen.Contacts;
        /// <summary>
        /// 表示している詳細データのid
        /// </summary>
        private int id;

        /// <summary>
        /// スクロールバーの表示・非表示を切り替える
        /// </summary>
        /// <param name="hwnd">スクロールを隠すハンドル (ハンドルを指定)</param>
        /// <param name="wBar">タイプ(水平、垂直、スクロールバーか?"SB_BOTH" (3)で両方)</param>
        /// <param name="bShow">0:表示しない 1:表示する</param>
        /// <returns></returns>
        [DllImport("user32")]
        public static extern int ShowScrollBar(System.IntPtr handle, int wBar, int bShow);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ContactsDetail(MainForm mainForm)
        {
            //デザイナ用
            this.InitializeComponent();

            // Kept for setKeypadTelNumber when a phone item is clicked.
            this.mainForm = mainForm;
        }

        /// <summary>
        /// 表示するアドレス帳詳細を指定
        /// </summary>
        /// <param name="id">表示するアドレス帳のid</param>
        public void setDetail(int id, ContactsEdit.Screen screen)
        {
            // Both values are kept for the click handlers. Pressing btnEdit later overwrites
            // `screen` with a Detail_ value.
            this.id = id;
            this.screen = screen;
            // Header setup depends on the calling screen. For Detail_Conacts or Detail_Group, no
            // branch matches and the buttons keep their current state.
            if (screen == ContactsEdit.Screen.Contacts)
            {//カードの電話帳
                this.btnBack.Text = LogArchive.Localizer.getString("STR_S4_4_1");//戻るボタン文言
                this.btnEdit.Show();
                this.btnCancel.Hide();//キャンセル文言
            }
            else if (screen == ContactsEdit.Screen.Group)
            {//グループ所属時の電話帳
                this.btnBack.Text = LogArchive.Localizer.getString("STR_S4_6A_2");//戻るボタン文言
                this.btnEdit.Show();
                this.btnCancel.Hide();//キャンセル文言
            }
            else if (screen == ContactsEdit.Screen.Favorites)
            {// マイメニューの電話帳
                this.btnBack.Text = LogArchive.Localizer.getString("STR_S5_1_2");//戻るボタン文言
                // Widened to 102 because this back-button text is longer.
                this.btnBack.Width = 102;//長いので
                this.btnEdit.Hide();
                this.btnCancel.Hide();//キャンセル文言
            }
            else if (screen == ContactsEdit.Screen.Favorites_Add)
            {//マイメニュー登録時の宛先選択
                this.btnBack.Text = LogArchive.Localizer.getString("STR_S5_3_1");//戻るボタン文言
                this.btnBack.Width = 102;//長いので
                this.btnEdit.Hide();
                //キャンセルは決定にとって代わる
                this.btnCancel.Show();//キャンセル文言
                // The detail area is cut to end 10 pixels below the bottom of itemPhone3.
                this.pbDetail.Height = this.itemPhone3.Top + this.itemPhone3.Height + 10;
            }
            else if (screen == ContactsEdit.Screen.CallForm)
            {//着信情報への登録時の宛先選択
                this.btnBack.Text = LogArchive.Localizer.getString("STR_S5_3_1");//戻るボタン文言
                this.btnBack.Width = 102;//長いので
                this.btnEdit.Hide();
                this.btnCancel.Hide();//キャンセル文言
                // In this mode the panel is set to a height of 480.
                this.panelList.Height = 480;//タイトル分が無い
            }
            // When getLanguage returns true, the reading label is hidden.
            if (MainForm.getLanguage() == true)
            {
                // 英語の場合はふりがなを表示しない
                this.labelNameKana.Hide();
            }

            // Fixed slots: a contact shows at most three phones and three emails, in the order the
            // API indexes them.
            ContactsDetailItem[] phone = { this.itemPhone1, this.itemPhone2, this.itemPhone3 };
            ContactsDetailItem[] mail = { this.itemMail1, this.itemMail2, this.itemMail3 };

            DataCommon api = DataCommon.getInstance();

            DataCommon.DC_RESULT result;

            //contact作成
            IntPtr contact = IntPtr.Zero;
            IntPtr contactPhone = IntPtr.Zero;
            IntPtr contactEmail = IntPtr.Zero;
            IntPtr contactAddress = IntPtr.Zero;
            // Each native handle goes through create, fill, read and delete within this call. A
            // failed call is only logged, and the code continues with whatever the handle holds.
            result = api.ContactCreate(ref contact);
            if (result!=DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                Log.Error("ContactCreate error " + result);
            //指定されたIDのAddressBookをContactにコピー
            result = api.ContactBookRetrieveContact(id, contact);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                Log.Error("ContactBookRetrieveContact error value = " + id + " " + result);
            //Contactデータの取得
            DataCommon.DC_LANG lang = api.GetLang();
            // The name label puts the value from ContactGetFamilyName first, then the value from
            // ContactGetGivenName, separated by a space.
            string familyName = api.ContactGetGivenName(contact);
            string givenName = api.ContactGetFamilyName(contact);
            Log.Debug("GetLang = \"" + lang + "\"");
            string title = givenName + " " + familyName;
            this.labelName.Text = title;
            string givenNameKana = api.ContactGetGivenNameKana(contact);
            string familyNameKana = api.ContactGetFamilyNameKana(contact);
            Log.Debug("GetLang = \"" + lang + "\"");
            string kana;
            // Japanese puts the family reading before the given reading; any other language
            // reverses the order. For example, family "A" and given "B" give "A B" in JP and "B A"
            // otherwise.
            if (lang == DataCommon.DC_LANG.DC_LANG_JP)
            {
                kana = familyNameKana + " " + givenNameKana;
            }
            else
            {
                kana = givenNameKana + " " + familyNameKana;
            }
            this.labelNameKana.Text = kana;

            string belong = api.ContactGetOrganization(contact);
            this.labelCompany.Text = belong;
            string webUrl = api.ContactGetWebUrl(contact);
            this.itemWeburl.setValue(LogArchive.Localizer.getString("STR_S5_3_10"), webUrl);

            //Address
            result = api.ContactAddressCreate(ref contactAddress);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                Log.Error("ContactAddressCreate error " + result);
            // The contact's address is copied into contactAddress, but only its label is shown in
            // itemAddress.
            result = api.ContactGetAddress(contact, contactAddress);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                Log.Error("ContactGetAddress error " + result);
            string addrtype = api.ContactAddressGetLabel(contactAddress);
            this.itemAddress.setValue(LogArchive.Localizer.getString("STR_S5_3_12"), addrtype);
            string birth = api.ContactGetBirthDay(contact);
            this.itemBirthday.setValue(LogArchive.Localizer.getString("STR_S5_3_13"), birth);
            string memo = api.ContactGetMemo(contact);
            this.itemMemo.setValue(LogArchive.Localizer.getString("STR_S5_3_14"), memo);


            //Phone
            result = api.ContactPhoneCreate(ref contactPhone);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                Log.Error("ContactPhoneCreate error " + result);
            // Slots beyond the count are cleared. For example, with numPhone = 2, slots 0 and 1
            // are filled and slot 2 gets empty strings. Phones past the third are not shown.
            int numPhone = api.ContactGetPhoneCount(contact);
            Log.Debug("ContactGetPhoneCount = \"" + numPhone + "\"");
            for (int i = 0; i < phone.Length; i++)
            {
                if ((i + 1) > numPhone)
                {
                    phone[i].setValue("", "");
                    continue;
                }
                result = api.ContactGetPhone(contact, i, contactPhone);
                if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    Log.Error("ContactGetPhone error " + result);

                // The number is read in its ORIGINAL form, and the stored label key is passed
                // through Contacts.getLabel for display.
                String number = api.ContactPhoneGetNumber(contactPhone,DataCommon.DC_CONTACT_PHONE_NUMBER_TYPE.DC_CONTACT_PHONE_NUMBER_TYPE_ORIGINAL);
                string labels = api.ContactPhoneGetLabel(contactPhone);
                phone[i].setValue(Contacts.getLabel(labels), number);
            }
            result = api.ContactEmailCreate(ref contactEmail);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                Log.Error("ContactEmailCreate error " + result);
            // numPhone is reused to hold the email count for the loop below, which clears and
            // fills slots the same way.
            numPhone = api.ContactGetEmailCount(contact);
            Log.Debug("ContactGetEmailCount = \"" + numPhone + "\"");
            //Email
            for (int i = 0; i < mail.Length; i++)
            {
                if ((i + 1) > numPhone)
                {
                    mail[i].setValue("", "");
                    continue;
                }
                result = api.ContactGetEmail(contact, i, contactEmail);
                if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    Log.Error("ContactGetEmail error " + result);
                String email = api.ContactEmailGetAddress(contactEmail);
                string labels = api.ContactEmailGetLabel(contactEmail);
                mail[i].setValue(Contacts.getLabel(labels), email);
            }

            //画像情報のImageデータを取得
            Bitmap picture = api.ContactGetPicture(contact);
            // Contacts without a picture get the default user image from resources.
            if (picture == null)
            {//デフォルト画像
                picture = pritaFen.Properties.Resources.contacts_pb_user;
            }
            this.pbPicture.BackgroundImage = picture;

            // Sub-handles are deleted before the contact handle they were filled from.
            result = api.ContactPhoneDelete(contactPhone);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                Log.Error("ContactPhoneDelete error " + result);
            result = api.ContactEmailDelete(contactEmail);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                Log.Error("ContactEmailDelete error " + result);
            result = api.ContactAddressDelete(contactAddress);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                Log.Error("ContactAddressDelete error " + result);
            //Contact削除
            result = api.ContactDelete(contact);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                Log.Error("ContactDelete error " + result);

            //スクロール位置を先頭に戻す
            this.panelList.AutoScrollPosition = new System.Drawing.Point(0, 0);
            // The scroll position is reset to the top so each newly shown contact starts at the
            // top.
            this.panelList.AutoScroll = true;
        }


        #region Events

        /// <summary>
        /// detailのItem(電話番号)をクリックしたとき
        /// </summary>
        /// <param name="sender">ContactsDetailItem</param>
        /// <param name="e"></param>
        private void ContactsDetailItem_click(object sender, EventArgs e)
        {
            // Only the three phone items are wired to this handler; their Tag strings "0", "1" and
            // "2" give the phone slot.
            ContactsDetailItem detailItem = (ContactsDetailItem)sender;
            string no = detailItem.getValue();
            // In favorites screens, the event is raised even when the slot's number is empty, and
            // the keypad path is skipped.
            if (this.screen == ContactsEdit.Screen.Favorites || this.screen == ContactsEdit.Screen.Favorites_Add)
            {
                this.OnFavoriteItemClick(this.id, int.Parse(((string)detailItem.Tag)));
                return;
            }
            // ターゲット指定してキーパッドに戻り、値をセットする
            if (this.mainForm == null)
            {
                return;
            }

            // An empty slot (cleared in setDetail) sends nothing to the keypad.
            if (no != "")
            {
                this.mainForm.setKeypadTelNumber(this.id, no);
            }
        }
        /// <summary>
        /// 編集・キャンセルボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Click(object sender, EventArgs e)
        {
            // The three header buttons share this handler and are told apart by their Name.
            string name = ((Button)sender).Name;

            Contacts cont = null;
            Favorites fav = null;
            // The parent's Name decides which cast is made. Any other parent leaves both
            // references null.
            if (this.Parent.Name == "Contacts")
                cont = (Contacts)this.Parent;
            else if (this.Parent.Name == "Favorites")
                fav = (Favorites)this.Parent;

            //重複している処理をシンプル
            if (name == "btnBack")
            {
                if (cont != null)
                {
                    // Back from the Contacts parent returns to the list or the group screen. In
                    // the Favorites screen it does nothing. Outside Contacts, it hides this
                    // control when the parent is Favorites, or when the screen is Favorites_Add or
                    // CallForm.
                    if (screen == ContactsEdit.Screen.Contacts || screen == ContactsEdit.Screen.Detail_Conacts)
                        cont.showContacts();
                    else if (screen == ContactsEdit.Screen.Group || screen == ContactsEdit.Screen.Detail_Group)
                        cont.showGroup();
                    else if (screen == ContactsEdit.Screen.Favorites)
                        return;
                }
                else if (fav != null || this.screen == ContactsEdit.Screen.Favorites_Add || this.screen == ContactsEdit.Screen.CallForm)
                    this.Hide();
            }
            else if (name == "btnEdit")
            {
                if (cont != null)
                {
                    // The screen is promoted to a Detail_ value before opening the editor, and
                    // Back accepts these values too. For example, Contacts becomes Detail_Conacts,
                    // so Back later still returns to the list. Any other screen becomes
                    // Detail_Group.
                    if (screen == ContactsEdit.Screen.Contacts || screen == ContactsEdit.Screen.Detail_Conacts)
                        screen = ContactsEdit.Screen.Detail_Conacts;
                    else
                        screen = ContactsEdit.Screen.Detail_Group;
                    cont.showEdit(screen, false, this.id, -1);
                }
                else if (fav != null)
                {
                    fav.showEdit(screen, false, this.id);
                }
            }
            else if (name == "btnCancel")
            {
                // Cancel is not handled here; it is passed to Cancel subscribers.
                this.OnCancel(e);
            }
        }
        /// <summary>
        /// ボタン押下時のバックグラウンド色の変更(押下中)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_MouseDown(Object sender, MouseEventArgs e)
        {
			// Only the left button shows the pressed image.
			if (e.Button != MouseButtons.Left)
				return;

            Button btn = (Button)sender;

            btn.BackgroundImage = Properties.Resources.header_btn_common_on;
        }

        /// <summary>
        /// ボタン押下時のバックグラウンド色の変更(押下終了)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_MouseUp(Object sender, MouseEventArgs e)
        {
            // The normal image is restored on release of any mouse button.
            Button btn = (Button)sender;

            btn.BackgroundImage = Properties.Resources.header_btn_common;
        }

        /// <summary>
        /// ボタン上にtextを貼り付ける
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Paint(object sender, PaintEventArgs e)
        {
            // The button's own drawing is painted over: the background image is stretched to the
            // client area, then the text is centered on top in the button's fore color.
            Button btn = (Button)sender;
            // Draw Background
            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);

            // Format Text
            StringFormat formatText = new StringFormat();
            formatText.Alignment = StringAlignment.Center;
            formatText.LineAlignment = StringAlignment.Center;

            Brush brush = new SolidBrush(btn.ForeColor);
            // The font size is fixed at 14 pixels, so it does not depend on the control's Font
            // property.
            Font font = new Font("MS UI Gothic", 14, GraphicsUnit.Pixel);

            // Draw Text
            e.Graphics.DrawString(btn.Text, font, brush, btn.ClientRectangle, formatText);
            brush.Dispose();
        }
        /// <summary>
        /// layout変更時のイベント→スクロールバー非表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContactsDetail_Layout(object sender, LayoutEventArgs e)
        {
            //水平スクロールバーを非表示にする
            ContactsDetail.ShowScrollBar(this.panelList.Handle, 0 /*SB_HORZ == 0*/, 0);
        }
        #endregion

        #region 解放処理
        /// <summary>
        /// Disposes the designer's components container when managed resources are being released,
        /// then lets the base class clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

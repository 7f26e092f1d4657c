/*
 * Shows one call-history entry (name or number, date, time, duration, direction, picture) and
 * passes clicks on its three buttons out as the ConnectClick, AddClick and ModifyClick events. The
 * designer wires the Click, Paint, MouseDown and MouseUp events of all three buttons to shared
 * handlers that branch on each button's Name string, so renaming a button changes both event
 * dispatch and image switching. setValue fills the row, counts the contact book entries and
 * decides which buttons stay visible. The getters return what the last setValue call stored.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace pritaFen
{
    public partial class RecentsDetail : UserControl
    {
        //接收ボタン押下時
        public delegate void ChangeEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Connectボタンクリックのデリゲートイベント
        /// </summary>
        public event ChangeEventHandler ConnectClick;
        /// <summary>
        /// Addボタンクリックのデリゲートイベント
        /// </summary>
        public event ChangeEventHandler AddClick;
        /// <summary>
        /// Modifyボタンクリックのデリゲートイベント
        /// </summary>
        public event ChangeEventHandler ModifyClick;

        /// <summary>
        /// id, index, number and dir are written only by setValue and read back by the getters;
        /// before the first setValue call they hold their default values.
        /// </summary>
        private int id;
        private RecentsItem eachRecents;
        private int index;
        private String number;
        private DataCommon.DC_RECENTS_DIR dir;

        //不在着信のため、不在着信情報かのフラグ
        private DataCommon.DC_RECENTS_TYPE recentsType = DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_INCOMING;

        #region << デリゲートメソッド >>
        /// <summary>
        /// Connectボタンがクリックされた時の処理
        /// </summary>
        protected void OnConnectClick(EventArgs e)
        {
            //デリゲートイベントを呼び出し
            if (ConnectClick != null)
            {
                // The control itself is the sender, so a subscriber can cast it back to
                // RecentsDetail and call getNumber, getIndex or getId to learn which row was
                // clicked.
                ConnectClick(this, e);
            }
        }

        /// <summary>
        /// Addボタンがクリックされた時の処理
        /// </summary>
        protected void OnAddClick(EventArgs e)
        {
            //デリゲートイベントを呼び出し
            if (AddClick != null)
            {
                AddClick(this, e);
            }
        }

        /// <summary>
        /// Modifyボタンがクリックされた時の処理
        /// </summary>
        protected void OnModifyClick(EventArgs e)
        {
            //デリゲートイベントを呼び出し
            if (ModifyClick != null)
            {
                ModifyClick(this, e);
            }
        }
        #endregion

        public RecentsDetail()
        {
            InitializeComponent();
            // A true result from MainForm.getLanguage() selects the _eng image; btnGroup_MouseUp
            // makes the same choice, so the released image matches the one set here.
            if (MainForm.getLanguage())
            {
                this.btnConnect.BackgroundImage = global::pritaFen.Properties.Resources.recents_btn_outgoing_eng;
            }
            else
            {
                this.btnConnect.BackgroundImage = global::pritaFen.Properties.Resources.recents_btn_outgoing;
            }
        }

        /// <summary>
        /// プロパティのセット
        /// </summary>
        public void setValue(int id, int index, string name, string number, string date,
                            string time, string duration, Image picture,
                            DataCommon.DC_RECENTS_DIR dir, DataCommon.DC_RECENTS_TYPE recentsType,int callback)
        {
            // bookCount stays 0 if group creation fails, and a count of 0 later hides Modify for
            // entries whose name is null.
            int bookCount = 0;//電話帳検索
            // All three buttons are shown first because Hide persists on the control, whether from
            // an earlier setValue call or from hideAddButton; each call then hides only what the
            // new entry needs.
            btnConnect.Show();
            btnAdd.Show();
            btnModify.Show();
            this.id = id;
            this.dir = dir;
            #region "添付しているベースかの判定"

            IntPtr groupID = IntPtr.Zero;
            DataCommon myDataCommon = DataCommon.getInstance();
            // ContactGroupCreate fills groupID; the group is used only to read the contact count
            // and is deleted again inside this branch.
            DataCommon.DC_RESULT myRet = myDataCommon.ContactGroupCreate(ref groupID);
            if (myRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactGroupCreate error " + myRet);
            }
            else
            {
                // Failures of GetGroup and SetupContact are only logged; the count is still read
                // and the group still deleted, so the delete runs whenever creation succeeded.
                myRet = myDataCommon.ContactBookGetGroup((int)DataCommon.DC_CONTACT_SORT.DC_CONTACT_SORT_NAME_H2A, groupID);
                if (myRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("ContactBookGetGroup error value = " + (int)DataCommon.DC_CONTACT_SORT.DC_CONTACT_SORT_NAME_H2A + " " + myRet);
                }
                myRet = myDataCommon.ContactBookSetupContact(groupID);
                if (myRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("ContactBookSetupContact error " + myRet);
                }
                bookCount = myDataCommon.ContactBookGetContactCount();
                Log.Debug("ContactBookGetContactCount = \"" + bookCount + "\"");
                myRet = myDataCommon.ContactGroupDelete(groupID);
                if (myRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("ContactGroupDelete error " + myRet);
                }
            }
            #endregion
            this.number = number;
            // A non-null name hides Add and Modify, and an empty name falls back to showing the
            // number. A null name shows the number, keeps Add, and keeps Modify only when
            // bookCount is above 0. For example, name null and bookCount 0 leaves Connect and Add
            // visible and Modify hidden.
            if (name != null)
            {
                if (name != "")
                {
                    labelName.Text = name;
                }
                else
                {
                    labelName.Text = number;
                }
                btnAdd.Hide();
                btnModify.Hide();
            }
            else
            {
                labelName.Text = number;
                if (bookCount <= 0)
                {
                    btnModify.Hide();
                }
            }
            labelDate.Text = date;
            labelTime.Text = time;
            //不在着信の情報かの判定
            if(recentsType == DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_ABSENT && callback == 0)
            {
                // An absent-type entry with callback 0 shows the localized STR_S3_6_6 text
                // followed by the duration in parentheses, so a duration of "00:30" becomes that
                // text plus "(00:30)". Any other type or callback value shows the duration
                // unchanged.
                labelDuration.Text = LogArchive.Localizer.getString("STR_S3_6_6") + "(" + duration + ")";
            }
            else
            {
                labelDuration.Text = duration;
            }

            // Only DC_RECENTS_DIR_SEND selects STR_S3_12_7; every other direction gets STR_S3_6_7.
            if ((dir == DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_SEND))
            {
                labelType.Text = LogArchive.Localizer.getString("STR_S3_12_7");
            }
            else
            {
                labelType.Text = LogArchive.Localizer.getString("STR_S3_6_7");
            }

            pbPicture.BackgroundImage = picture;
            this.index = index;
            // The stored type is what getRecentsType later returns; the parameter has already been
            // used for the duration text above.
            this.recentsType = recentsType;
            // When number equals any of the four localized strings STR_S3_1_8 to STR_S3_1_11, all
            // three buttons are hidden, overriding the visibility chosen from name and bookCount.
            if (String.Compare(number, LogArchive.Localizer.getString("STR_S3_1_8")) == 0)
            {
                btnConnect.Hide();
                btnAdd.Hide();
                btnModify.Hide();
            }
            else if (String.Compare(number, LogArchive.Localizer.getString("STR_S3_1_9")) == 0)
            {
                btnConnect.Hide();
                btnAdd.Hide();
                btnModify.Hide();
            }
            else if (String.Compare(number, LogArchive.Localizer.getString("STR_S3_1_10")) == 0)
            {
                btnConnect.Hide();
                btnAdd.Hide();
                btnModify.Hide();
            }
            else if (String.Compare(number, LogArchive.Localizer.getString("STR_S3_1_11")) == 0)
            {
                btnConnect.Hide();
                btnAdd.Hide();
                btnModify.Hide();
            }
        }

        /// <summary>
        /// idのgetter
        /// </summary>
        public int getId()
        {
            return id;
        }

        
        /// <summary>
        /// 名前のsetter
        /// </summary>
        public void setName(String name)
        {
            // Only the label changes; the number stored by setValue stays the same, so getNumber
            // still returns it.
            this.labelName.Text = name;
        }

        /// <summary>
        /// 番号のgetter
        /// </summary>
        public string getNumber()
        {
            return number;
        }

        /// <summary>
        /// indexのgetter
        /// </summary>
        public int getIndex()
        {
            return index;
        }

        /// <summary>
        /// DC_RECENTS_DIRのgetter
        /// </summary>
        public DataCommon.DC_RECENTS_DIR getDir()
        {
            return dir;
        }

        /// <summary>
        /// 画像のsetter
        /// </summary>
        public void setImage(Image image)
        {
            // Sets the same property that setValue sets from its picture argument.
            this.pbPicture.BackgroundImage = image;
        }

        /// <summary>
        /// 追加ボタン非表示のsetter
        /// </summary>
        public void hideAddButton()
        {
            // Modify is hidden as well, so neither contact-book button is visible until the next
            // setValue call shows them again.
            this.btnAdd.Hide();
            this.btnModify.Hide();
        }

        /// <summary>
        /// DC_RECENTS_TYPEのgetter
        /// </summary>
        public DataCommon.DC_RECENTS_TYPE getRecentsType()
        {
            return recentsType;
        }

        //ボタンがクリックされたときの処理
        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Add and Modify are wired to this handler too, so the button's Name picks the event
            // to raise. A sender whose Name matches none of the cases raises no event.
            string bName = ((Button)sender).Name;
            switch (bName)
            {
                case "btnConnect":
                    OnConnectClick(e);
                    break;
                case "btnAdd":
                    OnAddClick(e);
                    break;
                case "btnModify":
                    OnModifyClick(e);
                    break;
            }
        }

        //マウスボタンが押された時の処理
        private void btnGroup_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button swaps in the pressed image, but MouseUp resets the image for
            // any button.
            if (e.Button == MouseButtons.Left)
            {
                Button btn = (Button)sender;
                string bName = btn.Name;
                switch (bName)
                {
                    case "btnConnect":
                        if (MainForm.getLanguage())
                        {
                            btn.BackgroundImage = global::pritaFen.Properties.Resources.recents_btn_outgoing_on_eng;
                        }
                        else
                        {
                            btn.BackgroundImage = global::pritaFen.Properties.Resources.recents_btn_outgoing_on;
                        }
                        break;
                    default:
                        // Add and Modify share the gray menu images; MouseUp restores
                        // menu_btn_gray for them.
                        btn.BackgroundImage = global::pritaFen.Properties.Resources.menu_btn_gray_on;
                        break;
                }
            }
        }

        //マウスボタンが離された時の処理
        private void btnGroup_MouseUp(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            string bName = btn.Name;
            switch (bName)
            {
                case "btnConnect":
                    if (MainForm.getLanguage())
                    {
                        btn.BackgroundImage = global::pritaFen.Properties.Resources.recents_btn_outgoing_eng;
                    }
                    else
                    {
                        btn.BackgroundImage = global::pritaFen.Properties.Resources.recents_btn_outgoing;
                    }
                    break;
                default:
                    btn.BackgroundImage = global::pritaFen.Properties.Resources.menu_btn_gray;
                    break;
            }
        }

        //ボタンのテキストを表示する処理
        private void btnGroup_Paint(object sender, PaintEventArgs e)
        {
            // The button face is drawn entirely here: first the background image stretched over
            // the client area, then the text centered both ways. BackgroundImage must not be null,
            // because DrawImage throws on a null image.
            Button btn = sender as Button;
            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            Brush brush = new SolidBrush(btn.ForeColor);
            string bName = btn.Name;
            Font font;
            switch (bName)
            {
                case "btnConnect":
                case "btnAdd":
                case "btnModify":
                    // All three buttons wired to this handler match these cases and get the
                    // 21-pixel font; the 14-pixel default applies only if the handler is attached
                    // to a button with another name.
                    font = new Font("MS UI Gothic", 21F, GraphicsUnit.Pixel);
                    break;
                default:
                    font = new Font("MS UI Gothic", 14F, GraphicsUnit.Pixel);
                    break;
            }
            e.Graphics.DrawString(btn.Text, font, brush, btn.ClientRectangle, format);
            brush.Dispose();
        }
    }
}

/*
 * Edits one contact on a panel. setValues clears every field and, for an existing contact, copies
 * it out of the DataCommon contact book into private strings, a picture and two three-slot arrays
 * (editPhones, editMails) that mirror the phone and mail rows. Row edits flow back into those
 * arrays through contactsEditValueChanged, after which setContacts recomputes row and panel layout
 * and checkNames enables or disables OK. OK writes the arrays and text boxes back through
 * contactAdd and raises OkClick, Delete goes through contactDel, and labelCalls_Click then picks
 * the next view from the parent's Name and the stored Screen value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using pritaFen.Properties;

namespace pritaFen
{
    public partial class ContactsEdit : UserControl
    {
        /// <summary>
        /// Records which view opened the editor. When the parent is Contacts, labelCalls_Click
        /// switches on it to decide where to return. Only Contacts, Group, Detail_Conacts and
        /// Detail_Group have a branch there, so with any other value a Contacts parent is left as
        /// it is.
        /// </summary>
        public enum Screen
        {
            Contacts       = 0,//連絡先
			Group        = 1,//絞り込み
			Detail_Conacts = 2,//詳細(contacts)
			Detail_Group = 3,//詳細(group)
			Favorites = 4,//Favorites(群集電話機)
			Favorites_Add = 5,//Favorites追加(群集電話機)
			CallForm = 6,//電話
        };

        /// <summary>
        /// Changeイベントタイプ。
        /// </summary>
        public delegate void ChangeEventHandler(Object sender, EventArgs e);

        /// <summary>
        /// Changeイベント。
        /// </summary>
        public event ChangeEventHandler OkClick;

        /// <summary>
        /// Changeイベントを発生させる。
        /// </summary>
        protected void OnOkClick(EventArgs e)
        {
            if (OkClick != null)
            {
                // Raised only from labelCalls_Click, after contactAdd has written the contact, so
                // a handler reading the contact book sees the saved values.
                OkClick(this, e);
            }
        }

        /// <summary>
        /// Set by setScreen and read back by getScreen; labelCalls_Click uses it for navigation and
        /// passes it on to showDetail and setDetail.
        /// </summary>
        private ContactsEdit.Screen _screen;
        /// <summary>
        /// Starts at -1 and is assigned only on the existing-contact path of setValues; the insert
        /// path leaves it at whatever it held before. contactAdd (update mode), contactDel and the
        /// detail navigation all read it.
        /// </summary>
        private int contactID = -1;
        /// <summary>
        /// True selects ContactBookInsertContact in contactAdd and skips loading in setValues;
        /// false makes contactAdd retrieve the stored contact first and then call
        /// ContactBookUpdateContact.
        /// </summary>
        private bool insert;
        /// <summary>
        /// Any value above -1 makes contactAdd look up the group at this index in the contact book
        /// and join the saved contact to it; -1 or less skips the group step.
        /// </summary>
        private int groupIndex;
        /// <summary>
        /// These strings hold a snapshot of the contact. setValues fills them from the contact book
        /// for display, and contactAdd overwrites them from the text boxes before writing them
        /// back, each null turned into an empty string.
        /// </summary>
        private string familyName;
        private string familyNameKana;
        private string givenName;
        private string givenNameKana;
        private string organization;
        private string addressLabel;
        private string url;
        private string birthday;
        private string memo;
        /// <summary>
        /// Null means no custom picture. pbPicture_Click uses null to go straight to the file
        /// dialog instead of showing the picture menu, and contactAdd passes the value unchanged to
        /// ContactSetPicture.
        /// </summary>
        private Bitmap picture;
        /// <summary>
        /// Slot i holds the row whose designer Tag is the string i, so an index parsed from a row's
        /// Tag addresses the same slot here and in editPhones or editMails.
        /// </summary>
        ContactsEditItem[] phones = new ContactsEditItem[3];
        ContactsEditItem[] mails = new ContactsEditItem[3];
        /// <summary>
        /// Each slot is null for an empty row or a pair {type key, value}. The key is the
        /// untranslated label such as "Mobile", not the text shown on the row, and contactAdd
        /// writes it to the store as the label.
        /// </summary>
        string[][] editPhones = new string[3][]; // list element is {label, number}
        string[][] editMails = new string[3][];   // list element is {label, mail}
        /// <summary>
        /// Untranslated type keys. Contacts.getLabel turns them into display text. setValues gives
        /// the three phone rows the first three keys as defaults, setNumber always uses the first,
        /// and ContactsEditDeviceTypeClick lists all eight as choices.
        /// </summary>
        private string[] labelPhones = { "Mobile", "Home", "Work", "Main", "HomeFax", "WorkFax", "Pager", "Other" };
        /// <summary>
        /// One default key per mail row in setValues, and the full choice list shown for mail rows.
        /// </summary>
        private string[] labelMails = { "Home", "Work", "Other" };
        /// <summary>
        /// Set once by setUseRecents and not cleared in this class. While true, setValues leaves
        /// the delete button and the title untouched for existing contacts, and labelCalls_Click
        /// hides this control when the parent is none of the three known views.
        /// </summary>
        private bool notDefineRelated = false;
        /// <summary>
        /// The row whose type button was pressed last; ContactsEditDeviceTypeClick sets it and
        /// contactsEditTypeClick applies the chosen type to it.
        /// </summary>
        private ContactsEditItem setting;

        public ContactsEdit()
        {
            // Placeholders and row descriptions come from Localizer keys, then every row's type
            // button is routed to one shared handler that tells phone and mail rows apart by Name
            // prefix.
            InitializeComponent();
            notDefineRelated = false;
            panelType.Hide();
            panelPictureMenu.Hide();
            textFamilyName.initialize(LogArchive.Localizer.getString("STR_S5_3_4"));
            textFamilyNameKana.initialize(LogArchive.Localizer.getString("STR_S5_3_5"));
            textGivenName.initialize(LogArchive.Localizer.getString("STR_S5_3_6"));
            textGivenNameKana.initialize(LogArchive.Localizer.getString("STR_S5_3_7"));
            textCompany.initialize(LogArchive.Localizer.getString("STR_S5_3_11"));
            editPhone1.setDescription(LogArchive.Localizer.getString("STR_S5_3_8"));
            editPhone2.setDescription(LogArchive.Localizer.getString("STR_S5_3_8"));
            editPhone3.setDescription(LogArchive.Localizer.getString("STR_S5_3_8"));
            editMail1.setDescription(LogArchive.Localizer.getString("STR_S5_3_9"));
            editMail2.setDescription(LogArchive.Localizer.getString("STR_S5_3_9"));
            editMail3.setDescription(LogArchive.Localizer.getString("STR_S5_3_9"));
            textUrl.initialize(LogArchive.Localizer.getString("STR_S5_3_10"));
            textAddress.initialize(LogArchive.Localizer.getString("STR_S5_3_12"));
            textBirthday.initialize(LogArchive.Localizer.getString("STR_S5_3_13"));
            textMemo.initialize(LogArchive.Localizer.getString("STR_S5_3_14"));

            editPhone1.DeviceTypeClick += ContactsEditDeviceTypeClick;
            editPhone2.DeviceTypeClick += ContactsEditDeviceTypeClick;
            editPhone3.DeviceTypeClick += ContactsEditDeviceTypeClick;

            editMail1.DeviceTypeClick += ContactsEditDeviceTypeClick;
            editMail2.DeviceTypeClick += ContactsEditDeviceTypeClick;
            editMail3.DeviceTypeClick += ContactsEditDeviceTypeClick;

            // The row arrays have to be filled before convertPEMP and setContacts below, since
            // both index phones and mails directly.
            phones[0] = editPhone1;
            phones[1] = editPhone2;
            phones[2] = editPhone3;
            mails[0] = editMail1;
            mails[1] = editMail2;
            mails[2] = editMail3;

            // All six slots are still null here, so convertPEMP only clears the value of every
            // row.
            convertPEMP(phones, editPhones);
            convertPEMP(mails, editMails);

            // With every slot empty, setContacts disables rows 1 and 2 of each list and sizes each
            // panel for a single row. Trace: at i = 2 slots 2 and 1 are null, so row 2 goes; at i
            // = 1 slots 1 and 0 are null, so row 1 goes.
            setContacts();
        }

        /// <summary>
        /// CCの設定が画面表示に影響する場合にこのメソッドを呼び出します
        /// </summary>
        public void setUseRecents()
        {
            // setValues checks this flag before showing btnDelete for an existing contact, so
            // after this call the delete button stays hidden through later loads.
            this.notDefineRelated = true;
            this.btnDelete.Hide();
        }


        /// <summary>
        /// 表示状態を反映する。
        /// </summary>
        public bool setNumber(string number)
        {//登録出来なかった場合falseを返す
            // Puts the number into the first empty phone slot with the "Mobile" key and updates
            // that row directly. Example: slots {A, null, null} gives slot 1 and returns true;
            // with all three slots filled nothing is written and false comes back. The layout,
            // scroll position and OK state are refreshed either way.
            bool result = false;
            for (int i = 0; i < editPhones.Length; i++)
            {
                if (editPhones[i] == null)
                {
                    editPhones[i] = new string[] { labelPhones[0], number };

                    string label = Contacts.getLabel(editPhones[i][0]);
                    phones[i].setLabel(label);
                    phones[i].setValue(editPhones[i][1]);
                    result = true;
                    break;
                }
            }
            setContacts();
            panelList.VerticalScroll.Visible = true;
            panelScroll.AutoScrollPosition = new Point(0, 0);
            checkNames();
            return result;
        }

        /// <summary>
        /// 編集画面で入力した値を返します
        /// </summary>
        public string getName()
        {
            DataCommon dc = DataCommon.getInstance();
            dc.GetLang();
            string name = "";
            string tmpfamilyname = textFamilyName.Text;
            string tmpgivenname = textGivenName.Text;
            string tmpcompany = textCompany.Text;

            // Family and given name are joined by one space whenever either is non-empty, so
            // family "Yamada" with an empty given name yields "Yamada " with a trailing space.
            // Only when both are empty does the company text take over, and when that is empty too
            // the result is "".
            if (tmpfamilyname != "" || tmpgivenname != "")
            {
                name = tmpfamilyname + " " + tmpgivenname;
            }
            else if (tmpcompany != "")
            {
                name = tmpcompany;
            }

            return name;
        }

        public Image getImage()
        {
            // This returns the image on display, which is the default user resource when no
            // picture is set, so a caller cannot tell that case apart from a real picture by this
            // value.
            return pbPicture.BackgroundImage;
        }

        public int getId()
        {
            return contactID;
        }

        /// <summary>
        /// 画面の状態を判別して表示状態を調整します
        /// </summary>
        public void setScreen(ContactsEdit.Screen screen)
        {
            // The stored value is what labelCalls_Click later switches on, whatever this method
            // does with the delete button.
            this._screen = screen;
            if (screen != ContactsEdit.Screen.Detail_Conacts ||
                screen != ContactsEdit.Screen.Detail_Group)
            {
                // Whether Delete ends up shown depends on insert, so the result follows the mode
                // set by the most recent setValues call.
                if (this.insert == false)
                {
                    this.btnDelete.Show();
                    return;
                }
            }
            this.btnDelete.Hide();
        }

        public ContactsEdit.Screen getScreen()
        {
            return _screen;
        }

        public void setValues(bool isInsert, int id, int groupIndex)
        {
            // Every text box, the picture, the rows and the cached strings are reset first. This
            // way neither path below keeps values from the contact shown before.
            this.groupIndex = groupIndex;
            textFamilyName.SetValue("");
            textFamilyNameKana.SetValue("");
            textGivenName.SetValue("");
            textGivenNameKana.SetValue("");
            textCompany.SetValue("");
            textUrl.SetValue("");
            textAddress.SetValue("");
            textBirthday.SetValue("");
            textMemo.SetValue("");
            pbPicture.BackgroundImage = Resources.contacts_pb_user;

            // Each row gets the untranslated key of the same index as its type and that key's
            // display text as its label. So phone rows start as Mobile, Home and Work, and mail
            // rows as Home, Work and Other.
            for (int i = 0; i < phones.Length; i++)
            {
                String type = labelPhones[i];
                String label = Contacts.getLabel(labelPhones[i]);
                phones[i].initialize(label, type, "");
            }

            for (int i = 0; i < mails.Length; i++)
            {
                String type = labelMails[i];
                String label = Contacts.getLabel(labelMails[i]);
                mails[i].initialize(label, type, "");
            }

            familyName = "";
            familyNameKana = "";
            givenName = "";
            givenNameKana = "";
            organization = "";
            url = "";
            addressLabel = "";
            birthday = "";
            memo = "";
            picture = null;

            // Null marks a slot as empty. The loading loops below rely on this to allocate a fresh
            // pair for every slot they fill.
            for (int i = 0; i < editPhones.Length; i++)
            {
                editPhones[i] = null;
            }

            for (int i = 0; i < editMails.Length; i++)
            {
                editMails[i] = null;
            }

            // An insert opens with blank fields, no stored handle work, the insert title and the
            // view scrolled to the top. contactID is not touched on this path.
            insert = isInsert;
            if (isInsert == true)
            {
                btnDelete.Hide();
                setContacts();
                lbTitle.Text = LogArchive.Localizer.getString("STR_S4_10_15");

                panelScroll.AutoScrollPosition = new Point(0, 0);

                checkNames();

                return;
            }

            // Unless setUseRecents was called, an existing contact shows Delete and the edit
            // title.
            if (this.notDefineRelated == false)
            {
                btnDelete.Show();
                lbTitle.Text = LogArchive.Localizer.getString("STR_S4_10_2");
            }

            // The rest of the method opens native handles, reads the contact, releases the handles
            // and only then fills the controls. A failing call is only logged and the method goes
            // on with whatever the handle holds.
            contactID = id;
            DataCommon dc = DataCommon.getInstance();
            DataCommon.DC_RESULT result;
            IntPtr detailHandle = System.IntPtr.Zero;
            IntPtr phone = System.IntPtr.Zero;
            IntPtr mail = System.IntPtr.Zero;
            IntPtr address = System.IntPtr.Zero;
            // detailHandle is created empty, then filled by looking up the contact with this id in
            // the contact book.
            result = dc.ContactCreate(ref detailHandle);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactCreate error " + result.ToString());
            }
            result = dc.ContactBookRetrieveContact(id, detailHandle);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactBookGetContact error value = " + id + " " + result.ToString());
            }

            familyName = dc.ContactGetFamilyName(detailHandle);
            familyNameKana = dc.ContactGetFamilyNameKana(detailHandle);
            givenName = dc.ContactGetGivenName(detailHandle);
            givenNameKana = dc.ContactGetGivenNameKana(detailHandle);
            organization = dc.ContactGetOrganization(detailHandle);
            url = dc.ContactGetWebUrl(detailHandle);

            // The address lives in its own handle; only its label is read into the address text
            // box.
            result = dc.ContactAddressCreate(ref address);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactAddressCreate error " + result.ToString());
            }
            result = dc.ContactGetAddress(detailHandle, address);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactGetAddress error " + result.ToString());
            }

            addressLabel = dc.ContactAddressGetLabel(address);
            birthday = dc.ContactGetBirthDay(detailHandle);
            memo = dc.ContactGetMemo(detailHandle);

            // One phone handle is reused for every index: each ContactGetPhone call overwrites it,
            // and the number and label are copied out right away.
            result = dc.ContactPhoneCreate(ref phone);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactPhoneCreate error " + result.ToString());
            }
            int phoneNum = dc.ContactGetPhoneCount(detailHandle);
            Log.Debug("ContactGetPhoneCount = \"" + phoneNum + "\"");
            for (int i = 0; i < phoneNum; i++)
            {
                result = dc.ContactGetPhone(detailHandle, i, phone);
                if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("ContactGetPhone error " + result.ToString());
                }
                // The slots were set to null above, so this allocates a new {label, number} pair
                // for each stored phone; index i of the store lands in slot i.
                if (editPhones[i] == null)
                {
                    editPhones[i] = new string[] { "", "" };
                }
                // The ORIGINAL number type is read here, and this value is what contactAdd later
                // writes back through ContactPhoneSetNumber.
                editPhones[i][1] = dc.ContactPhoneGetNumber(phone, DataCommon.DC_CONTACT_PHONE_NUMBER_TYPE.DC_CONTACT_PHONE_NUMBER_TYPE_ORIGINAL);
                editPhones[i][0] = dc.ContactPhoneGetLabel(phone);
            }

            // Mail entries are loaded the same way as phones, through one reused mail handle, into
            // {label, address} pairs.
            result = dc.ContactEmailCreate(ref mail);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactEmailCreate error " + result.ToString());
            }
            int mailNum = dc.ContactGetEmailCount(detailHandle);
            Log.Debug("ContactGetEmailCount = \"" + mailNum + "\"");
            for (int i = 0; i < mailNum; i++)
            {
                result = dc.ContactGetEmail(detailHandle, i, mail);
                if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("ContactGetEmail error " + result.ToString());
                }
                if (editMails[i] == null)
                {
                    editMails[i] = new string[] { "", "" };
                }
                editMails[i][1] = dc.ContactEmailGetAddress(mail);
                editMails[i][0] = dc.ContactEmailGetLabel(mail);
            }

            // A null result leaves picture null, which later selects the default image and the
            // direct file dialog in pbPicture_Click.
            picture = dc.ContactGetPicture(detailHandle);

            // All four handles were opened above and are freed before the controls are filled,
            // with the contact handle released last, after its sub-handles.
            result = dc.ContactPhoneDelete(phone);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactPhoneDelete error " + result.ToString());
            }
            result = dc.ContactEmailDelete(mail);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactEmailDelete error " + result.ToString());
            }
            result = dc.ContactAddressDelete(address);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactAddressDelete error " + result.ToString());
            }
            result = dc.ContactDelete(detailHandle);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactDelete error " + result.ToString());
            }

            // SetValue on each placeholder text box puts the loaded strings into the fields;
            // convertPEMP then copies the filled slots into the rows and clears the rest.
            textFamilyName.SetValue(familyName);
            textFamilyNameKana.SetValue(familyNameKana);
            textGivenName.SetValue(givenName);
            textGivenNameKana.SetValue(givenNameKana);
            textCompany.SetValue(organization);
            textUrl.SetValue(url);
            textAddress.SetValue(addressLabel);
            textBirthday.SetValue(birthday);
            textMemo.SetValue(memo);
            convertPEMP(phones, editPhones);
            convertPEMP(mails, editMails);

            // Null keeps the default user image on display; otherwise the loaded bitmap is shown
            // as the background.
            if (picture == null)
            {
                pbPicture.BackgroundImage = Resources.contacts_pb_user;
            }
            else
            {
                pbPicture.BackgroundImage = picture;
            }

            // setContacts needs the slots filled first, because how many rows show depends on
            // which slots are non-null.
            setContacts();

            panelScroll.AutoScrollPosition = new Point(0, 0);

            checkNames();
        }

        /// <summary>
        /// Writes the editor state to the contact book, inserting or updating by insert. In update
        /// mode the stored contact and its address are loaded into the handles first, so anything
        /// not set below keeps its stored value. Phones and mails are synced slot by slot, empty
        /// slots are removed afterwards, then the scalar fields, picture and optional group are
        /// written and every handle is freed. Failures are only logged.
        /// </summary>
        private void contactAdd()
        {
            Log.Trace(this.Name + " contactAdd >>");
            int i;
            DataCommon dc = DataCommon.getInstance();
            DataCommon.DC_RESULT result;
            IntPtr group = System.IntPtr.Zero;
            IntPtr contact = System.IntPtr.Zero;
            IntPtr phone = System.IntPtr.Zero;
            IntPtr mail = System.IntPtr.Zero;
            IntPtr address = System.IntPtr.Zero;
            // The text boxes are the source of truth at save time; the cached strings from
            // setValues are replaced here.
            familyName = textFamilyName.Text;
            familyNameKana = textFamilyNameKana.Text;
            givenName = textGivenName.Text;
            givenNameKana = textGivenNameKana.Text;
            organization = textCompany.Text;
            url = textUrl.Text;
            addressLabel = textAddress.Text;
            birthday = textBirthday.Text;
            memo = textMemo.Text;

            result = dc.ContactCreate(ref contact);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactCreate error " + result.ToString());
            }
            result = dc.ContactPhoneCreate(ref phone);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactPhoneCreate error " + result.ToString());
            }
            result = dc.ContactEmailCreate(ref mail);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactEmailCreate error " + result.ToString());
            }
            result = dc.ContactAddressCreate(ref address);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactAddressCreate error " + result.ToString());
            }
            // A new contact starts from an empty handle, so its stored phone and mail counts below
            // are zero and every slot goes through the add branch.
            if (insert == false)
            {
                result = dc.ContactBookRetrieveContact(contactID, contact);
                if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("ContactBookRetrieveContact error value = " + contactID + " " + result.ToString());
                }
                result = dc.ContactGetAddress(contact, address);
                if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("ContactGetAddress error " + result.ToString());
                }
            }

            // 電話の設定
            int phoneNum = dc.ContactGetPhoneCount(contact);
            // Marks slots whose entries are removed after the write pass, once every slot has a
            // position in the store.
            bool[] phoneDelete = Enumerable.Repeat(false, editPhones.Length).ToArray();
            for (i = 0; i < editPhones.Length; i++)
            {
                // A filled slot reuses the single phone handle: label and number are set, then the
                // handle is added or written at index i.
                if (editPhones[i] != null &&
                    editPhones[i][0] != null &&
                    editPhones[i][1] != null)
                {
                    result = dc.ContactPhoneSetLabel(phone, editPhones[i][0]);
                    if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        Log.Error("ContactPhoneSetLabel error phones[i" + i + "][0] :" + result.ToString());
                    }
                    result = dc.ContactPhoneSetNumber(phone, editPhones[i][1]);
                    if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        Log.Error("ContactPhoneSetLabel error phones[i" + i + "][1] :" + result.ToString());
                    }
                    // An index past the stored count is appended, otherwise index i is
                    // overwritten. Example: stored count 1 gives set at i = 0, then add at i = 1
                    // and i = 2. Each pass adds at most one entry, so index i exists by the time
                    // it is reached.
                    if (i + 1 > phoneNum)
                    {
                        result = dc.ContactAddPhone(contact, phone);
                        if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                        {
                            Log.Error("ContactAddPhone error " + result.ToString());
                        }
                    }
                    else
                    {
                        result = dc.ContactSetPhone(contact, i, phone);
                        if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                        {
                            Log.Error("ContactSetPhone error " + result.ToString());
                        }
                    }
                }
                else
                {
                    // An empty slot still takes up its position with a " " label and number so
                    // later indices stay aligned with the slots; it is marked and removed in the
                    // next loop.
                    result = dc.ContactPhoneSetLabel(phone, " ");
                    if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        Log.Error("ContactPhoneSetLabel delete error " + result.ToString());
                    }
                    result = dc.ContactPhoneSetNumber(phone, " ");
                    if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        Log.Error("ContactPhoneSetNumber delete error " + result.ToString());
                    }
                    if (i + 1 > phoneNum)
                    {
                        result = dc.ContactAddPhone(contact, phone);
                        if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                        {
                            Log.Error("ContactAddPhone delete error " + result.ToString());
                        }
                    }
                    else
                    {
                        result = dc.ContactSetPhone(contact, i, phone);
                        if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                        {
                            Log.Error("ContactSetPhone delete error " + result.ToString());
                        }
                    }
                    phoneDelete[i] = true;
                }
            }

            // Each removal shifts later entries down by one, so the count removed so far is
            // subtracted from the slot index. Example: flags {false, true, true} remove index 1,
            // then index 2 - 1 = 1. Slots {A, null, C} over three stored phones end up as {A, C}.
            int sub = 0;
            for (i = 0; i < phoneDelete.Length; i++)
            {
                if (phoneDelete[i])
                {
                    result = dc.ContactRemovePhone(contact, i - sub);
                    if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        Log.Error("ContactRemovePhone error " + result.ToString());
                    }
                    sub++;
                }
            }


            // メールの設定
            int mailNum = dc.ContactGetEmailCount(contact);
            // Mail slots follow the same write-then-remove scheme as phones, using the mail handle
            // and mailNum.
            bool[] mailDelete = Enumerable.Repeat(false, editMails.Length).ToArray();
            for (i = 0; i < editMails.Length; i++)
            {
                if (editMails[i] != null &&
                   editMails[i][0] != null &&
                   editMails[i][1] != null)
                {
                    result = dc.ContactEmailSetLabel(mail, editMails[i][0]);
                    if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        Log.Error("ContactPhoneSetLabel error mails[i" + i + "][0] :" + result.ToString());
                    }
                    result = dc.ContactEmailSetAddress(mail, editMails[i][1]);
                    if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        Log.Error("ContactPhoneSetLabel error mails[i" + i + "][1] :" + result.ToString());
                    }
                    if (i + 1 > mailNum)
                    {
                        result = dc.ContactAddEmail(contact, mail);
                        if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                        {
                            Log.Error("ContactAddPhone error " + result.ToString());
                        }
                    }
                    else
                    {
                        result = dc.ContactSetEmail(contact, i, mail);
                        if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                        {
                            Log.Error("ContactSetEmail error " + result.ToString());
                        }
                    }
                }
                else
                {
                    result = dc.ContactEmailSetLabel(mail, " ");
                    if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        Log.Error("ContactPhoneSetLabel delete error " + result.ToString());
                    }
                    result = dc.ContactEmailSetAddress(mail, " ");
                    if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        Log.Error("ContactPhoneSetNumber delete error = " + result.ToString());
                    }
                    if (i + 1 > mailNum)
                    {
                        result = dc.ContactAddEmail(contact, mail);
                        if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                        {
                            Log.Error("ContactAddPhone delete error " + result.ToString());
                        }
                    }
                    else
                    {
                        result = dc.ContactSetEmail(contact, i, mail);
                        if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                        {
                            Log.Error("ContactSetEmail delete error " + result.ToString());
                        }
                    }
                    mailDelete[i] = true;
                }
            }

            // sub is reset so the mail removals count their own shifts, separate from the phones.
            sub = 0;
            for (i = 0; i < mailDelete.Length; i++)
            {
                if (mailDelete[i])
                {
                    result = dc.ContactRemoveEmail(contact, i - sub);
                    if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                    {
                        Log.Error("ContactRemoveEmail error " + result.ToString());
                    }
                    sub++;
                }
            }

            // Each string is replaced by "" when null before it is passed on; the address label is
            // set on the address handle, which is then attached to the contact.
            result = dc.ContactAddressSetLabel(address, ((addressLabel == null) ? "" : addressLabel));
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactAddressSetLabel error " + result.ToString());
            }
            result = dc.ContactSetAddress(contact, address);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactSetAddress error " + result.ToString());
            }
            result = dc.ContactSetOrganization(contact, ((organization == null) ? "" : organization));
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactSetOrganization error " + result.ToString());
            }
            result = dc.ContactSetFamilyName(contact, ((familyName == null) ? "" : familyName));
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactSetFamilyName error " + result.ToString());
            }
            result = dc.ContactSetFamilyNameKana(contact, ((familyNameKana == null) ? "" : familyNameKana));
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactSetFamilyNameKana error " + result.ToString());
            }
            result = dc.ContactSetGivenName(contact, ((givenName == null) ? "" : givenName));
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactSetGivenName error " + result.ToString());
            }
            result = dc.ContactSetGivenNameKana(contact, ((givenNameKana == null) ? "" : givenNameKana));
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactSetGivenNameKana error " + result.ToString());
            }
            result = dc.ContactSetWebUrl(contact, ((url == null) ? "" : url));
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactSetWebUrl error " + result.ToString());
            }
            result = dc.ContactSetBirthDay(contact, ((birthday == null) ? "" : birthday));
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactSetBirthDay error " + result.ToString());
            }
            result = dc.ContactSetMemo(contact, ((memo == null) ? "" : memo));
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactSetMemo error " + result.ToString());
            }

            // picture is passed as it is, null included, so a deleted or never-set picture reaches
            // the store as null.
            result = dc.ContactSetPicture(contact, picture);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactSetPicture error  " + result.ToString());
            }

            // insert picks between adding a new contact and updating the one retrieved by
            // contactID above.
            if (insert == true)
            {
                result = dc.ContactBookInsertContact(contact);
                if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("ContactBookInsertContact error " + result.ToString());
                }
            }
            else
            {

                result = dc.ContactBookUpdateContact(contact);
                if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("ContactBookUpdateContact error " + result.ToString());
                }
            }

            // A temporary group handle is filled from the group at groupIndex, the contact joins
            // it, and the handle is freed at once. This runs after the insert or update call.
            if (groupIndex > -1)
            {
                result = dc.ContactGroupCreate(ref group);
                if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("ContactGroupCreate error " + result.ToString());
                }
                result = dc.ContactBookGetGroup(groupIndex, group);
                if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("ContactBookGetGroup error " + result.ToString());
                }
                result = dc.ContactJoinGroup(contact, group);
                if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("ContactJoinGroup error " + result.ToString());
                }
                result = dc.ContactGroupDelete(group);
                if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("ContactGroupDelete error " + result.ToString());
                }
            }

            // The four handles opened at the start are freed whether or not the calls above
            // succeeded.
            result = dc.ContactPhoneDelete(phone);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactPhoneDelete error " + result.ToString());
            }
            result = dc.ContactEmailDelete(mail);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactEmailDelete error " + result.ToString());
            }
            result = dc.ContactAddressDelete(address);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactAddressDelete error " + result.ToString());
            }
            result = dc.ContactDelete(contact);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactDelete error " + result.ToString());
            }
            Log.Trace(this.Name + " contactAdd <<");
        }

        private void contactDel()
        {
            // The contact with contactID is loaded into a temporary handle, removed from the
            // contact book, and the handle freed. Failures are only logged.
            DataCommon dc = DataCommon.getInstance();
            DataCommon.DC_RESULT result;
            IntPtr contact = System.IntPtr.Zero;

            result = dc.ContactCreate(ref contact);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactCreate error " + result.ToString());
            }
            result = dc.ContactBookRetrieveContact(contactID, contact);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactBookGetContact error value = " + contactID + " " + result.ToString());
            }
            result = dc.ContactBookDeleteContact(contact);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactBookDeleteContact error " + result.ToString());
            }
            result = dc.ContactDelete(contact);
            if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactDelete error " + result.ToString());
            }
        }

        private void convertPEMP(ContactsEditItem[] pm, string[][] ep)
        {
            // ep.Length drives the loop and pm is indexed in step, so pm must be at least as long.
            // A null slot only clears the row's value and keeps its label and type, which
            // setValues set to the defaults; a filled slot gets its display label, raw key and
            // value.
            for (int i = 0; i < ep.Length; i++)
            {
                if (ep[i] == null)
                {
                    pm[i].setValue("");
                    continue;
                }

                String label = Contacts.getLabel(ep[i][0]);
                pm[i].setLabel(label);
                pm[i].setType(ep[i][0]);
                pm[i].setValue(ep[i][1]);
            }
        }

        /// <summary>
        /// 表示状態を反映する。
        /// </summary>
        private void setContacts()
        {
            // With getLanguage true, the kana boxes are hidden and the given name, company and
            // phone panel move to fixed tops 39, 68 and 97. The phone panel's top then feeds the
            // layout sums below.
            if (MainForm.getLanguage() == true)
            {
                textFamilyNameKana.Hide();
                textGivenNameKana.Hide();
                textGivenName.Top = 39;
                textCompany.Top = 68;
                panelNumber.Top = 97;
            }

            int numHeight;
            int numSize;
            int mailHeight;
            int mailSize;
            int mailTop;
            int otherTop;

            int numberSize = phones.Length;
            bool[] enabled = Enumerable.Repeat(true, phones.Length).ToArray();

            // Trailing empty rows are switched off, keeping one blank row after the last filled
            // one. Example: {A, null, null} drops row 2, since slots 2 and 1 are empty, and stops
            // at i = 1 because slot 0 is filled, leaving two rows. Row 0 is never disabled: the
            // loop stops at i > 0 and the enable loop starts at 1.
            for (int i = phones.Length - 1; i > 0; i--)
            {
                if (editPhones[i] != null ||
                    i - 1 <= -1 ||
                    editPhones[i - 1] != null)
                {
                    break;
                }
                numberSize--;
                enabled[i] = false;
            }
            for (int i = 1; i < phones.Length; i++)
            {
                phones[i].Enabled = enabled[i];
            }
            // The phone panel is sized for numberSize rows of editPhone1's height; with two rows
            // of height h it becomes 2h tall.
            numSize = numberSize * editPhone1.Height;

            int mailSizeTemp = mails.Length;
            bool[] blankMails = Enumerable.Repeat(true, mails.Length).ToArray();

            // Mail rows are trimmed by the same rule as phone rows.
            for (int i = mails.Length - 1; i > 0; i--)
            {
                if (editMails[i] != null ||
                    i - 1 <= -1 ||
                    editMails[i - 1] != null)
                {
                    break;
                }
                mailSizeTemp--;
                blankMails[i] = false;
            }
            for (int i = 1; i < mails.Length; i++)
            {
                mails[i].Enabled = blankMails[i];
            }
            mailSize = mailSizeTemp * editMail1.Height;

            // The panels stack with 5-pixel gaps. Example: phone top 97, row height 30 and two
            // phone rows give mail top 97 + 60 + 5 = 162; one mail row then gives the other panel
            // top 162 + 30 + 5 = 197.
            numHeight = panelNumber.Top + numSize + 5;
            mailHeight = numHeight + mailSize + 5;
            mailTop = numHeight;
            otherTop = mailHeight;

            panelNumber.Height = numSize;
            panelMail.Height = mailSize;
            panelMail.Top = mailTop;
            panelOther.Top = otherTop;
        }

        private void contactsEditTypeClick(Object sender, EventArgs e)
        {
            //選択
            Button sendButton = (Button)sender;
            // The button's Text is the translated label shown on the row, and its Tag is the
            // untranslated key stored as the row's type.
            setting.setLabel(sendButton.Text);
            setting.setType((String)sendButton.Tag);

            // Rows are told apart by Name prefix, and the row's Tag string "0" to "2" is parsed as
            // the slot index.
            if (setting.Name.StartsWith("editPhone"))
            {
                // For an empty row only the control keeps the new type; contactsEditValueChanged
                // reads it back through getType once a value is typed and builds the slot from it.
                if (editPhones[int.Parse((String)setting.Tag)] == null)
                {
                    // 無いままクリックしたら何もしないでok
                }
                else
                {
                    editPhones[int.Parse((String)setting.Tag)][0] = (String)sendButton.Tag;
                }
            }
            else
            {
                if (editMails[int.Parse((String)setting.Tag)] == null)
                {
                    // 無いままクリックしたら何もしないでok
                }
                else
                {
                    editMails[int.Parse((String)setting.Tag)][0] = (String)sendButton.Tag;
                }
            }

            // Closes the type list and brings back OK, which ContactsEditDeviceTypeClick hid.
            panelType.Hide();
            btnOk.Show();
        }

        private void ContactsEditDeviceTypeClick(Object sender, EventArgs e)
        {
            //リスト作成表示
            setting = (ContactsEditItem)sender;
            String name = setting.Name;
            String[] labels;
            if (name.StartsWith("editPhone"))
            {
                labels = labelPhones;
            }
            else
            {
                labels = labelMails;
            }

            // Buttons left from the previous list are removed before the new set is built, so the
            // list matches the row that was clicked.
            panelTypeList.Controls.Clear();
            Button[] buttons = new Button[labels.Length];
            for (int i = 0; i < labels.Length; i++)
            {
                String label = Contacts.getLabel(labels[i]);

                // Buttons are stacked at 35 pixels each, e.g. the third starts at Top 70, and span
                // the list width. Each carries its untranslated key in Tag for
                // contactsEditTypeClick.
                buttons[i] = new Button
                {
                    Width = panelTypeList.Width,
                    Height = 35,
                    Top = 35 * i,
                    Text = label,
                    Font = new System.Drawing.Font("MS UI Gothic", 14F, GraphicsUnit.Pixel),
                    UseVisualStyleBackColor = true,
                    Tag = labels[i],
                };
                buttons[i].Click += contactsEditTypeClick;
            }
            panelTypeList.Controls.AddRange(buttons);
            panelType.Show();
            // OK stays hidden while the list is open; labelCalls_Click checks this to let Cancel
            // close the list instead of leaving the editor.
            btnOk.Hide();
        }

        private void contactsEditValueChanged(Object sender, EventArgs e)
        {
            ContactsEditItem contactSender = (ContactsEditItem)sender;

            String value = contactSender.getValue();
            String name = contactSender.Name;
            String type = contactSender.getType();
            // The designer Tag string gives the slot index; the row's current type and value
            // become the new pair.
            int index = int.Parse((String)contactSender.Tag);

            if (name.StartsWith("editPhone"))
            {
                // An empty value empties the slot, and any other value replaces the pair. Example:
                // typing into phone row 1 fills slot 1, so the setContacts call below lets row 2
                // show up as the next blank row.
                if (value != "")
                {
                    editPhones[index] = new string[2] { type, value };
                }
                else
                {
                    editPhones[index] = null;
                }
            }
            else if (name.StartsWith("editMail"))
            {
                if (value != "")
                {
                    editMails[index] = new string[2] { type, value };
                }
                else
                {
                    editMails[index] = null;
                }
            }
            setContacts();
            checkNames();
        }

        private void labelCalls_Click(object sender, EventArgs e)
        {
            // One handler serves OK, Cancel and Delete, branching on the button's Name; the parent
            // view is found by comparing its Name with three known strings.
            string button = ((Button)sender).Name;

            Contacts parentContents = null;
            ContactsDetail parentDetail = null;
            Favorites parentFavorites = null;
            if (this.Parent.Name == "Contacts")
            {
                parentContents = (Contacts)this.Parent;
            }
            else if (this.Parent.Name == "ContactsDetail")
            {
                parentDetail = (ContactsDetail)this.Parent;
            }
            else if (this.Parent.Name == "Favorites")
            {
                parentFavorites = (Favorites)this.Parent;
            }

            if (button == "btnOk")
            {
                contactAdd();
                OnOkClick(e);
            }
            else if (button == "btnCancel")
            {
                // Hidden OK means the type list is open, so Cancel only closes the list and
                // returns without leaving the editor.
                if (btnOk.Visible == false)
                {
                    btnOk.Show();
                    panelType.Hide();
                    return;
                }
            }
            else if (button == "btnDelete")
            {
                // After the delete, the main form's contacts, recents and favorites lists are
                // refreshed.
                contactDel();
                MainForm mf = fa.Program.GetMainForm();
                mf.setContacts();
                mf.setRecents();
                mf.setFavorites();
            }

            if (parentContents != null)
            {
                switch (_screen)
                {
                    case ContactsEdit.Screen.Contacts:
                        parentContents.showContacts();
                        break;
                    case ContactsEdit.Screen.Group:
                        parentContents.showGroup();
                        break;
                    // After a delete from a detail view there is no contact left to show, so the
                    // list view is shown instead of showDetail.
                    case ContactsEdit.Screen.Detail_Conacts:
                        if (button == "btnDelete")
                        {
                            parentContents.showContacts();
                            break;
                        }
                        parentContents.showDetail(contactID, _screen);
                        break;
                    case ContactsEdit.Screen.Detail_Group:
                        if (button == "btnDelete")
                        {
                            parentContents.showGroup();
                            break;
                        }
                        parentContents.showDetail(contactID, _screen);
                        break;
                }
            }
            else if (parentDetail != null)
            {
                // A detail parent is given the id and screen to redisplay, and the editor hides
                // itself; a Favorites parent, or any parent once setUseRecents was called, only
                // hides the editor.
                parentDetail.setDetail(contactID, _screen);
                this.Hide();
            }
            else if (parentFavorites != null)
            {
                this.Hide();
            }
            else if (this.notDefineRelated == true)
            {
                this.Hide();
            }
        }

        private void labelPicture_Click(object sender, EventArgs e)
        {
            // Select opens the file dialog, Delete falls back to the default image with picture
            // set to null, and Cancel does neither. All three close the menu and bring back the
            // header buttons hidden by pbPicture_Click.
            String name = ((Button)sender).Name;
            if (name == "btnPictureSelect")
            {
                openPicture();
            }

            if (name == "btnPictureDelete")
            {
                pbPicture.BackgroundImage = Resources.contacts_pb_user;
                picture = null;
            }

            btnCancel.Show();
            btnOk.Show();
            panelPictureMenu.Hide();
        }

        private void label_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button swaps in the pressed image. Names not listed, such as btnOk and
            // btnCancel, get the header pressed image.
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }

            Button button = (Button)sender;
            String name = button.Name;
            if (name == "btnDelete")
            {
                button.BackgroundImage = global::pritaFen.Properties.Resources.startup_btn_red_on;
            }
            else if (name == "btnPictureCancel")
            {
                button.BackgroundImage = global::pritaFen.Properties.Resources.menu_btn_black_on;
            }
            else if (name == "btnPictureSelect" ||
                    name == "btnPictureDelete")
            {
                button.BackgroundImage = global::pritaFen.Properties.Resources.menu_btn_gray_on;
            }
            else
            {
                button.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common_on;
            }
        }

        private void label_MouseUp(object sender, MouseEventArgs e)
        {
            // This runs for any mouse button and always sets the matching normal image, which
            // covers the image checkNames sets on btnOk.
            Button button = (Button)sender;
            String name = button.Name;
            if (name == "btnDelete")
            {
                button.BackgroundImage = global::pritaFen.Properties.Resources.startup_btn_red;
            }
            else if (name == "btnPictureCancel")
            {
                button.BackgroundImage = global::pritaFen.Properties.Resources.menu_btn_black;
            }
            else if (name == "btnPictureSelect" ||
                    name == "btnPictureDelete")
            {
                button.BackgroundImage = global::pritaFen.Properties.Resources.menu_btn_gray;
            }
            else
            {
                button.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
            }
        }

        private void button_Paint(object sender, PaintEventArgs e)
        {
            Button button = (Button)sender;
            // Each button is drawn by hand: the background image stretched over the client area,
            // then the text centered in the button's ForeColor with a 14-pixel font.
            e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            Brush brush = new SolidBrush(button.ForeColor);

            System.Drawing.Font font = new System.Drawing.Font("MS UI Gothic", 14f, GraphicsUnit.Pixel);
            e.Graphics.DrawString(button.Text, font, brush, button.ClientRectangle, sf);
            brush.Dispose();
        }

        private void pbPicture_Click(object sender, EventArgs e)
        {
            // A click coming from the mouse arrives as MouseEventArgs and is ignored unless it is
            // the left button; other EventArgs types go on.
            if (e.GetType() == typeof(MouseEventArgs) && ((MouseEventArgs)e).Button != MouseButtons.Left)
            {
                return;
            }

            // With no picture the file dialog opens at once; otherwise the Select/Delete/Cancel
            // menu is shown with OK and Cancel hidden until labelPicture_Click closes it.
            if (picture == null)
            {
                openPicture();
            }
            else
            {
                btnCancel.Hide();
                btnOk.Hide();
                panelPictureMenu.Show();
            }
        }

        private void openPicture()
        {
            // MainForm builds the dialog from these arguments: the image filter list and a
            // localized string.
            OpenFileDialog dialog = fa.Program.GetMainForm().openfileDialog("", @"C:\", "(*.jpg)|*.jpg|(*.jpeg)|*.jpeg|(*.png)|*.png|(*.gif)|*.gif|(*.bmp)|*.bmp", LogArchive.Localizer.getString("STR_S5_3_15"));
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The extension is checked again case-insensitively, so only names ending in one
                // of the five listed extensions are loaded. A cancelled dialog leaves picture as
                // it was.
                if (dialog.FileName.ToLower().EndsWith(".jpg") ||
                    dialog.FileName.ToLower().EndsWith(".jpeg") ||
                    dialog.FileName.ToLower().EndsWith(".png") ||
                    dialog.FileName.ToLower().EndsWith(".gif") ||
                    dialog.FileName.ToLower().EndsWith(".bmp"))
                {
                    picture = createPicture(dialog.FileName);
                    // When loading fails, picture keeps the default image instead of null, so a
                    // later click on pbPicture opens the menu and contactAdd stores that image.
                    if (picture == null)
                    {
                        picture = Resources.contacts_pb_user;
                    }
                    pbPicture.BackgroundImage = picture;
                }
            }
        }

        private Bitmap createPicture(String fileName)
        {
            try
            {
                Bitmap src = new Bitmap(fileName);
                int width = src.Width;
                int height = src.Height;

                double resizeWidth;
                double resizeHeight;
                int pointX;
                int pointY;

                // The shorter side is scaled to 64 and the middle 64 by 64 square is cut out.
                // Example: 200 x 100 becomes 128 x 64 with pointX 64 - 32 = 32; a square image
                // becomes 64 x 64 with offset 0.
                if (width > height)
                {
                    resizeHeight = 64;
                    resizeWidth = width * (64d / height);
                    pointY = 0;
                    pointX = ((int)resizeWidth / 2) - 32;
                }
                else
                {
                    resizeWidth = 64;
                    resizeHeight = height * (64d / width);
                    pointX = 0;
                    pointY = ((int)resizeHeight / 2) - 32;
                }

                Bitmap resize = new Bitmap(src, (int)resizeWidth, (int)resizeHeight);
                Rectangle rect = new Rectangle(pointX, pointY, 64, 64);
                Bitmap cropImage = resize.Clone(rect, resize.PixelFormat);

                // Only the cropped clone is returned; the source and the scaled bitmap are
                // disposed here.
                src.Dispose();
                resize.Dispose();

                return cropImage;
            }
            catch (ArgumentException ae)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + ae.Message);
                return null;
            }
        }

        private void textChange_TextChanged(object sender, EventArgs e)
        {
            // Every text box's TextChanged event comes here, so the OK state follows each
            // keystroke.
            checkNames();
        }

        private void checkNames()
        {
            // OK stays disabled only while every text box and every phone and mail slot is empty.
            // Filled slots hold non-empty values, because contactsEditValueChanged nulls a slot
            // when its value is "".
            if ((textFamilyName.Text == null || textFamilyName.Text.Length == 0) &&
                (textFamilyNameKana.Text == null || textFamilyNameKana.Text.Length == 0) &&
                (textGivenName.Text == null || textGivenName.Text.Length == 0) &&
                (textGivenNameKana.Text == null || textGivenNameKana.Text.Length == 0) &&
                (textCompany.Text == null || textCompany.Text.Length == 0) &&
                (textUrl.Text == null || textUrl.Text.Length == 0) &&
                (textAddress.Text == null || textAddress.Text.Length == 0) &&
                (textBirthday.Text == null || textBirthday.Text.Length == 0) &&
                (textMemo.Text == null || textMemo.Text.Length == 0) &&
                (editPhones[0] == null || editPhones[0][1].Length == 0) &&
                (editPhones[1] == null || editPhones[1][1].Length == 0) &&
                (editPhones[2] == null || editPhones[2][1].Length == 0) &&
                (editMails[0] == null || editMails[0][1].Length == 0) &&
                (editMails[1] == null || editMails[1][1].Length == 0) &&
                (editMails[2] == null || editMails[2][1].Length == 0))
            {
                this.btnOk.Enabled = false;
                // While disabled, OK shows a copy of the header image from
                // ImageAdjuster.AdjustBrightness with argument 50; once enabled it goes back to
                // the plain image.
                this.btnOk.BackgroundImage = pritaFen.ImageAdjuster.AdjustBrightness(Resources.header_btn_common, 50);
            }
            else
            {
                this.btnOk.Enabled = true;
                this.btnOk.BackgroundImage = Resources.header_btn_common;
            }
        }
    }
}

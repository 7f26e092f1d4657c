/*
 * Shows the one-touch favorites list as a header with edit, add, up and down buttons above a flow
 * panel of FavoritesItem rows. setOneTouch rebuilds contactsList and the panel from DataCommon's
 * one-touch entries, and the reorder and delete handlers change the list, the panel and the stored
 * entries together so that the three keep the same order. Each store action runs between
 * OneTouchSetup and OneTouchClear, and a failed call is only logged, never stopped on. Choosing a
 * row starts an outgoing CallForm while MainForm is hidden, and closing that form brings MainForm
 * back in its place.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using pritaFen;
using LogArchive;
using WebPhonebookModule;

namespace pritaFen
{
    public partial class Favorites : UserControl
    {
        /// <summary>
        /// Created on the first detail request and reused afterwards; it stays null until a row
        /// asks for its detail view.
        /// </summary>
        private ContactsDetail contactsDetail = null;
        private ContactsEdit contactsEdit = null;
        private FavoritesAddContact favoritesAddContact = null;
        /// <summary>
        /// Built in the constructor and shown on top of the list whenever the address book is in
        /// use.
        /// </summary>
        private WebPhonebookMessages wp_messages = null;

        private MainForm mainForm = null;
        /// <summary>
        /// Holds the rows in display order; each row's stored index is reset to its position here
        /// after every move or delete, so position i here, child i of contactsContainer and
        /// one-touch entry i refer to the same favorite.
        /// </summary>
        private List<FavoritesItem> contactsList = new List<FavoritesItem>();
        /// <summary>
        /// The row selected in edit mode, drawn Aqua; the up and down buttons act only on it, and
        /// nothing happens while it is null.
        /// </summary>
        private FavoritesItem itemOk = null;
        /// <summary>
        /// Scratch reference, used for the row being built in setOneTouch and as the swap temporary
        /// in the move handlers.
        /// </summary>
        private FavoritesItem itemTmp = null;

        /// <summary>
        /// True while edit mode is on; the edit button flips it, and setOneTouch resets it to
        /// false.
        /// </summary>
        private bool bSettingEdit = false;

        // API SHOW SCROLL BAR
        [DllImport("user32", EntryPoint = "ShowScrollBar")]
        public static extern int ShowScrollBar(IntPtr handle, int wBar, int bShow);

        /// <summary>
        /// Needs a MainForm, which is refreshed after edits and is hidden and restored around
        /// calls.
        /// </summary>
        public Favorites(MainForm formMain)
        {
            InitializeComponent();

            mainForm = formMain;
            // contactsList is still empty here, so this sets btnEdit disabled, but setOneTouch
            // below enables it again without any condition.
            if (contactsList.Count == 0)
            {
                btnEdit.Enabled = false;
            }
            else
            {
                btnEdit.Enabled = true;
            }
            btnUp.Hide();
            btnDown.Hide();
            // ContactsEdit and wp_messages are added before setOneTouch and
            // UpdateWebPhonebookStatus, because both of those touch wp_messages or the shared
            // controls.
            contactsEdit = new ContactsEdit();
            contactsEdit.OkClick += new ContactsEdit.ChangeEventHandler(OnOkClick);
            this.Controls.Add(contactsEdit);

            wp_messages = new WebPhonebookMessages(1);
            this.Controls.Add(wp_messages);
            setOneTouch();

            UpdateWebPhonebookStatus();
        }

        /// <summary>
        /// Sets up the shared ContactsEdit for the given screen and record id and raises it above
        /// the list; setValues always gets false and -1 in the other two places, whatever isInsert
        /// is.
        /// </summary>
        public void showEdit(ContactsEdit.Screen screen, bool isInsert, int id)
        {

            contactsEdit.setScreen(screen);
            contactsEdit.setValues(false, id, -1);
            contactsEdit.Show();
            contactsEdit.BringToFront();
        }

        /// <summary>
        /// While the address book is in use, only the messages panel is raised; otherwise it is
        /// hidden and the detail view is hidden as well, unless the edit view is still open on top.
        /// </summary>
        public void hideDetail()
        {
            if (WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_GETNAME).isUseAddressBook() == true)
            {
                wp_messages.Show();
                wp_messages.BringToFront();
            }
            else
            {
                wp_messages.Hide();
                if(contactsEdit != null && contactsEdit.Visible == true )
                {
                    return;
                }
                if(contactsDetail != null )
                {
                    contactsDetail.Hide();
                }
            }
        }

        /// <summary>
        /// Same address-book test as hideDetail, but it only shows or hides wp_messages and leaves
        /// the detail and edit views alone.
        /// </summary>
        public void UpdateWebPhonebookStatus()
        {
            if (WebPhonebookController.GetInstance(WebPhonebookController.WebPhonebookAction.ACTION_GETNAME).isUseAddressBook() == true)
            {
                wp_messages.Show();
                wp_messages.BringToFront();
            }
            else
            {
                wp_messages.Hide();
            }
        }

        /// <summary>
        /// Rebuilds the whole list from the one-touch store. It disposes the old rows, creates
        /// scratch contact, phone and entry handles, reads each entry into a new FavoritesItem,
        /// frees the handles and leaves the view in non-edit mode.
        /// </summary>
        public void setOneTouch()
        {
            // Clear items
            DeleteControls(contactsContainer);
            // DeleteControls has already disposed every child, which takes it off the panel; this
            // clear and the list clear make sure nothing stale remains.
            contactsContainer.Controls.Clear();
            contactsList.Clear();
            btnEdit.Enabled = true;
            btnUp.Enabled = true;
            btnDown.Enabled = true;

            DataCommon.DC_RESULT ret;

            IntPtr contact = IntPtr.Zero;
            IntPtr channel = IntPtr.Zero;
            IntPtr one = IntPtr.Zero;

            DataCommon dc = DataCommon.getInstance();
            // Each step logs a failure and goes on, so a failed setup still runs the loop with
            // whatever count the store reports.
            ret = dc.OneTouchSetup();
            if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
            {
                Log.Error("OneTouchSetup error " + ret);
            }

            // Create contact object
            ret = dc.ContactCreate(ref contact);
            if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
            {
                Log.Error("ContactCreate error " + ret);
            }

            // Create channel object
            ret = dc.ContactAddressCreate(ref channel);
            if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
            {
                Log.Error("ContactAddressCreate error " + ret);
            }

            // Create one touch object
            ret = dc.OneTouchEntryCreate(ref one);
            if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
            {
                Log.Error("OneTouchEntryCreate error " + ret);
            }

            int count = dc.OneTouchGetEntryCount();
            Log.Debug("OneTouchGetEntryCount = \"" + count + "\"");

            DataCommon.DC_LANG lang = dc.GetLang();
            Log.Debug("GetLang = \"" + lang + "\"");

            System.Drawing.Bitmap picContact = null;

            // One row per entry, in store order, so the row's stored index i equals its list
            // position.
            for (int i = 0; i < count; i++)
            {
                ret = dc.OneTouchGetEntry(i, one);
                if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
                {
                    Log.Error("OneTouchGetEntry error " + ret);
                }

                string strDisplay= "";
                string strNumber = "";
                string strCategory = "";

                // The default picture is set again on each pass and is replaced only when the
                // entry is tied to a contact.
                picContact = Properties.Resources.contacts_pb_user;

                int id = -1;

                // onetouch of contact entry
                ret = dc.OneTouchEntryGetContact(one, contact, channel);
                // Entries tied to a contact get name, number, label, picture and id from it; the
                // others get only the raw one-touch number, an empty name and id -1.
                if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL == ret)
                {
                    // get family name and given name
                    string strGiven = dc.ContactGetGivenName(contact);
                    string strFamily = dc.ContactGetFamilyName(contact);

                    // get organization
                    string strOrganization = dc.ContactGetOrganization(contact);

                    // Family name comes first, joined to the given name with a space: family "A"
                    // with an empty given name gives "A ". The organization is used only when both
                    // names are empty, and strDisplay stays empty when all three are.
                    if ("" != strFamily || "" != strGiven)
                    {
                        strDisplay = strFamily + " " + strGiven;
                    }
                    else if ("" != strOrganization)
                    {
                        strDisplay = strOrganization;
                    }

                    strNumber = dc.ContactPhoneGetNumber(channel, DataCommon.DC_CONTACT_PHONE_NUMBER_TYPE.DC_CONTACT_PHONE_NUMBER_TYPE_ORIGINAL);
                    strCategory = dc.ContactPhoneGetLabel(channel);
                    
                    picContact = dc.ContactGetPicture(contact);
                    
                    id = dc.ContactGetId(contact);
                    Log.Debug("ContactGetId = \"" + id + "\"");
                }
                else
                {
                    // get onetouch number
                    strNumber = dc.OneTouchEntryGetPhoneNumber(one);
                }

                // Rows are always built without the swap button; reordering goes through the
                // header up and down buttons.
                bool enableSwapButton = false;
                itemTmp = new FavoritesItem(strDisplay, Contacts.getLabel(strCategory), strNumber, picContact, enableSwapButton, id, i);
                // Wires the row's call, detail, select and delete callbacks to this control's
                // handlers.
                itemTmp.SetDelegate(OnSelectedContactInfo, OnViewDetailContact, OnClickItem, OnDeleteItem);
                itemTmp.TabStop = false;
                contactsList.Add(itemTmp);
                contactsContainer.Controls.Add(itemTmp);
            }

            // Delete one touch
            ret = dc.OneTouchEntryDelete(one);
            if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
            {
                Log.Error("OneTouchEntryDelete error " + ret);
            }
            // Delete contact
            ret = dc.ContactPhoneDelete(channel);
            if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
            {
                Log.Error("ContactPhoneDelete error " + ret);
            }
            ret = dc.ContactDelete(contact);
            if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
            {
                Log.Error("ContactDelete error " + ret);
            }

            // Clear one touch
            ret = dc.OneTouchClear();
            if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
            {
                Log.Error("OneTouchClear error " + ret);
            }

            // Ends in view mode, the same state the edit button's toggle-off branch leaves, so a
            // rebuild during editing drops back to view mode.
            bSettingEdit = false;
            btnEdit.Text = LogArchive.Localizer.getString("STR_S5_1_1");

            btnUp.Hide();
            btnDown.Hide();
            btnAdd.Show();
            foreach (FavoritesItem itemList in contactsList)
            {
                itemList.SetMode(FavoritesItem.Mode.View);
            }
            // itemOk stays set after the rebuild and may point to a row that was just disposed;
            // only its highlight is reset here.
            if (null != itemOk)
            {
                itemOk.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Runs when the shared ContactsEdit reports OK. It refreshes the main form's contacts,
        /// recents and favorites lists, then reloads the detail view with the edited id and screen.
        /// </summary>
        private void OnOkClick(object sender, EventArgs se)
        {
            ContactsEdit current = (ContactsEdit)sender;
            if (mainForm != null)
            {
                mainForm.setContacts();
                mainForm.setRecents();
                mainForm.setFavorites();
            }
            else
            {
                Log.Warning("ContactsDetail.OnOkClick:mainForm is null");
            }
            contactsDetail.setDetail(current.getId(), current.getScreen());
        }

        /// <summary>
        /// Dispatches on the sender's Name, so the header buttons must keep the names checked
        /// below.
        /// </summary>
        private void changeMode(object s, EventArgs e)
        {
            string tag = ((Button)s).Name;

            if (tag == "btnEdit")   // Edit button
            {
                // Entering edit mode clears the selection and disables up and down until a row is
                // clicked; leaving it puts every row back in view mode and un-highlights the old
                // selection.
                bSettingEdit = !bSettingEdit;    // Toggle edit mode
                if (bSettingEdit) // Edit mode
                {
                    btnEdit.Text = LogArchive.Localizer.getString("STR_S5_4_4");
                    btnUp.Show();
                    btnDown.Show();
                    btnAdd.Hide();

                    foreach (FavoritesItem itemList in contactsList)
                    {
                        itemList.SetMode(FavoritesItem.Mode.Edit);
                    }
                    itemOk = null;
                    btnUp.Enabled = false;
                    btnDown.Enabled = false;
                }
                else
                {
                    btnEdit.Text = LogArchive.Localizer.getString("STR_S5_1_1");
                    btnUp.Hide();
                    btnDown.Hide();
                    btnAdd.Show();
                    foreach (FavoritesItem itemList in contactsList)
                    {
                        itemList.SetMode(FavoritesItem.Mode.View);
                    }
                    if (null != itemOk)
                    {
                        itemOk.BackColor = Color.White;
                    }
                }
            }
            else if (tag == "btnAdd")   // Add button
            {
                // The add screen is created once and later clicks reuse it; it is hidden right
                // after being added and then shown, so the first click and later clicks follow the
                // same Show and BringToFront path.
                if (null == favoritesAddContact)
                {
                    favoritesAddContact = new FavoritesAddContact(this);
                    this.Controls.Add(favoritesAddContact);
                    favoritesAddContact.Hide();
                }
                favoritesAddContact.Show();
                favoritesAddContact.BringToFront();
            }
            else if (tag == "btnUp")   // Move Up
            {
                if (null != itemOk)
                {
                    int index = contactsList.IndexOf(itemOk);
                    // The guard also skips index -1, when the selected row is no longer in the
                    // list.
                    if (index > 0)
                    {
                        // Moving the selected row to index-1 pushes its neighbour to index; the
                        // second call sets that neighbour's position explicitly, so the panel
                        // matches the list swap below.
                        contactsContainer.Controls.SetChildIndex(itemOk, index - 1);
                        contactsContainer.Controls.SetChildIndex(contactsList[index - 1], index);
                        itemTmp = itemOk;
                        contactsList[index] = contactsList[index - 1];
                        contactsList[index - 1] = itemTmp;
                        enableButton();
                        DataCommon dc = DataCommon.getInstance();
                        DataCommon.DC_RESULT ret = dc.OneTouchSetup();
                        if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
                        {
                            Log.Error("OneTouchSetup error " + ret);
                        }
                        // Persists the same swap in the store, from index to index-1, between
                        // setup and clear.
                        ret = dc.OneTouchMoveEntry(index, index - 1);
                        if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
                        {
                            Log.Error("OneTouchMoveEntry error " + ret);
                        }
                        ret = dc.OneTouchClear();
                        if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
                        {
                            Log.Error("OneTouchClear error " + ret);
                        }
                        // Renumbers every row, so each row's stored index matches its new list
                        // position for later deletes.
                        for (int iLoop = 0; iLoop < contactsList.Count; iLoop++)
                        {
                            contactsList[iLoop].setIndex(iLoop);
                        }
                        System.Drawing.Point p = contactsList[index - 1].Location;
                        // A negative Y means the moved row now sits above the visible area; the
                        // panel scrolls so the row's top is at the top. For example, a row of
                        // height 60 moved to position 2 scrolls to 120.
                        if (p.Y < 0)
                        {
                            int countHeight = (index - 1) * contactsList[index - 1].Height;
                            contactsContainer.AutoScrollPosition = new System.Drawing.Point(0, countHeight);
                        }
                    }
                }
            }
            else if (tag == "btnDown")   // Move Down
            {
                if (null != itemOk)
                {
                    int index = contactsList.IndexOf(itemOk);
                    // Valid only for a row that is in the list and not the last one; for example,
                    // with 5 rows, index 4 is skipped.
                    if (-1 < index && index < (contactsList.Count - 1))
                    {
                        contactsContainer.Controls.SetChildIndex(itemOk, index + 1);
                        contactsContainer.Controls.SetChildIndex(contactsList[index + 1], index);
                        itemTmp = itemOk;
                        contactsList[index] = contactsList[index + 1];
                        contactsList[index + 1] = itemTmp;
                        enableButton();
                        DataCommon dc = DataCommon.getInstance();
                        DataCommon.DC_RESULT ret = dc.OneTouchSetup();
                        if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
                        {
                            Log.Error("OneTouchSetup error " + ret);
                        }
                        ret = dc.OneTouchMoveEntry(index, index + 1);
                        if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
                        {
                            Log.Error("OneTouchMoveEntry error " + ret);
                        }
                        ret = dc.OneTouchClear();
                        if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
                        {
                            Log.Error("OneTouchClear error " + ret);
                        }
                        for (int iLoop = 0; iLoop < contactsList.Count; iLoop++)
                        {
                            contactsList[iLoop].setIndex(iLoop);
                        }

                        // Scrolls only when the moved row's bottom falls below the panel. The new
                        // offset puts the row on the bottom edge: with height 60, new position 5
                        // and a 200-pixel panel, 5*60 minus (200-60) gives a scroll of 160.
                        if ((contactsList[index + 1].Location.Y + contactsList[index + 1].Height) > contactsContainer.Height)
                        {
                            int countHeight = (index + 1) * contactsList[index + 1].Height;
                            countHeight = countHeight - (contactsContainer.Height - contactsList[index + 1].Height);
                            contactsContainer.AutoScrollPosition = new System.Drawing.Point(0, countHeight);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false only for numbers longer than five characters that start with "18418" or
        /// "18618" and have '4' or '6' as their sixth character. "1841840" is refused, "184184" is
        /// refused, and "18418" is allowed, because it is not longer than five.
        /// </summary>
        private bool checkEnableNotifyNumber(string number)
        {
            bool bRet = true;
            if (number.Length > 5)
            {
                if ((number.StartsWith("18418") || number.StartsWith("18618"))
                    && (number[5] == '4' || number[5] == '6'))
                {
                    bRet = false;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Places a call from a row. It stops silently when not registered, when the number is
        /// refused by checkEnableNotifyNumber, or when the normalized number is empty, and shows an
        /// error dialog when CheckCallNumber rejects it.
        /// </summary>
        private void OnSelectedContactInfo(string _number, int _channel)
        {

            
            // The byte-edited number is used for the checks and as the CallForm's display number,
            // while the normalized form is what gets dialed.
            string number = MainForm.editCharacterByte(_number);

            if (false == MainForm.bRegistered)
            {
                Log.Trace("OnSelectedContactInfo : Register Check NG");
                 return;
            }

            if( false == checkEnableNotifyNumber(number) )
            {
                Log.Trace("OnSelectedContactInfo : checkEnableNotifyNumber Check NG");
                 return;
            }


            string numberNormalized = MainForm.editCallNumber(number);
            if (numberNormalized == null || numberNormalized.Length == 0)
            {
                 Log.Trace("OnSelectedContactInfo : editCallNumber Check NG");
                 return;
            }
            if (!MainForm.CheckCallNumber(numberNormalized))
            {
                MainForm.ErrorDialog(LogArchive.Localizer.getString("STR_S5_1_4"), 0);
            }
            else
            {
                // The main form is hidden and call control is marked busy until
                // Callform_FormClosed sets it back to 0 and shows the main form again.
                mainForm.Hide();
                CallControl.GetInstance().SetBusy(1);
                CallForm form = new CallForm(number, CallForm.CallAction.Outgoing, numberNormalized, _channel);
                form.FormClosed += new System.Windows.Forms.FormClosedEventHandler(Callform_FormClosed);
                form.setCallInstance(form);
                form.StartPosition = FormStartPosition.Manual;
                // The call form opens where the main form was, and on close the main form moves to
                // wherever the call form ended up.
                form.Location = mainForm.Location;
                form.Show();
            }
           
        }

        private void Callform_FormClosed(Object sender, FormClosedEventArgs e)
        {
            // Restoring depends on the sender being a CallForm; any other sender is only logged
            // and the main form stays hidden.
            CallForm callForm = sender as CallForm;
            if (callForm != null)
            {
                CallControl.GetInstance().SetBusy(0);
                mainForm.SetCallControlDelegate();
                mainForm.TopLevel = true;
                mainForm.Show();
                // Stepping through Minimized to Normal brings the shown main form back in its
                // normal window state after it was hidden.
                mainForm.WindowState = FormWindowState.Minimized;
                mainForm.WindowState = FormWindowState.Normal;

                mainForm.StartPosition = FormStartPosition.Manual;
                mainForm.Location = callForm.Location;

                this.Refresh();
            }
            else
            {
                Log.Error("Favorites - CallForm null");
            }
        }


        /// <summary>
        /// The detail view is created and wired on first use, and it is raised only when created;
        /// later calls only load the id and show it.
        /// </summary>
        private void OnViewDetailContact(int id)
        {
            if (null == contactsDetail)
            {
                contactsDetail = new ContactsDetail(mainForm);
                this.Controls.Add(contactsDetail);
                // Its favorite-click event goes to the (id, channel) overload below, which looks
                // up the number and places the call.
                contactsDetail.FavoriteItemClick += new ContactsDetail.ChangeEventHandler(OnViewDetailContact);
                contactsDetail.BringToFront();
            }
            contactsDetail.setDetail(id, ContactsEdit.Screen.Favorites);
            contactsDetail.Show();
        }

        /// <summary>
        /// Moves the highlight from the old selection to the clicked row and sets the up and down
        /// buttons for its position.
        /// </summary>
        private void OnClickItem(FavoritesItem item)
        {
            if (itemOk != null)
            {
                itemOk.BackColor = System.Drawing.Color.White;
            }
            itemOk = item;
            itemOk.BackColor = System.Drawing.Color.Aqua;
            enableButton();
        }

        /// <summary>
        /// First row (with more than one row) disables up; last row disables down; anything else,
        /// including a lone row, enables both.
        /// </summary>
        private void enableButton()
        {
            if (contactsList.IndexOf(itemOk) == 0 && contactsList.Count != 1)
            {
                btnUp.Enabled = false;
                btnDown.Enabled = true;
            }
            else if (contactsList.IndexOf(itemOk) == (contactsList.Count - 1) && contactsList.Count != 1)
            {
                btnUp.Enabled = true;
                btnDown.Enabled = false;
            }
            else
            {
                btnUp.Enabled = true;
                btnDown.Enabled = true;
            }
        }

        /// <summary>
        /// Deletes a row from the panel, the list and the store. The deleted row's own stored index
        /// is used for the store delete, then the remaining rows are renumbered.
        /// </summary>
        private void OnDeleteItem(FavoritesItem item)
        {

            // Delete item in container and list
            contactsContainer.Controls.Remove(item);

            contactsList.Remove(item);

            DataCommon dc = DataCommon.getInstance();
            DataCommon.DC_RESULT ret = dc.OneTouchSetup();
            if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
            {
                Log.Error("OneTouchSetup error " + ret);
            }
            // getIndex still gives the row's old position here, since the renumbering below
            // touches only the rows left in the list.
            ret = dc.OneTouchDeleteEntryByIndex(item.getIndex());
            if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
            {
                Log.Error("OneTouchDeleteEntryByIndex error " + ret);
            }

            // setIndex
            for (int i = 0; i < contactsList.Count; i++)
            {
                contactsList[i].setIndex(i);
            }

            ret = dc.OneTouchClear();
            if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
            {
                Log.Error("OneTouchClear error " + ret);
            }
            // With no rows left, both move buttons are disabled; otherwise their state is left as
            // it was.
            if (contactsList.Count == 0)
            {
                btnUp.Enabled = false;
                btnDown.Enabled = false;
            }
        }

        /// <summary>
        /// Loads the contact with this id, reads the original number of its phone at position
        /// channel, frees both scratch handles, then passes the number to OnSelectedContactInfo to
        /// place the call.
        /// </summary>
        private void OnViewDetailContact(int id, int channel)
        {
            DataCommon.DC_RESULT ret;
            IntPtr contact = IntPtr.Zero;
            IntPtr achannel = IntPtr.Zero;

            DataCommon dc = DataCommon.getInstance();

            // Create contact object
            ret = dc.ContactCreate(ref contact);
            if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
            {
                Log.Error("ContactCreate error " + ret);
            }
            ret = dc.ContactBookRetrieveContact(id, contact);
            if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
            {
                Log.Error("ContactBookRetrieveContact error value = " + id + " " + ret);
            }
            // Create channel object
            ret = dc.ContactAddressCreate(ref achannel);
            if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
            {
                Log.Error("ContactAddressCreate error " + ret);
            }
            ret = dc.ContactGetPhone(contact, channel, achannel);
            if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
            {
                Log.Error("ContactGetPhone error " + ret);
            }
            string strNumber = dc.ContactPhoneGetNumber(achannel, DataCommon.DC_CONTACT_PHONE_NUMBER_TYPE.DC_CONTACT_PHONE_NUMBER_TYPE_ORIGINAL);
            ret = dc.ContactPhoneDelete(achannel);
            if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
            {
                Log.Error("ContactPhoneDelete error " + ret);
            }
            ret = dc.ContactDelete(contact);
            if (DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL != ret)
            {
                Log.Error("ContactDelete error " + ret);
            }
            OnSelectedContactInfo(strNumber, id);
        }


        /// <summary>
        /// Shows the pressed image only for the left button, while the release handler restores the
        /// image for any button; btnEdit matches no name here and keeps its image.
        /// </summary>
        private void changeButtonBackground(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Button btn = (Button)sender;
            string tag = btn.Name;
            if (tag == "btnSettings")
            {
                btn.BackgroundImage = Properties.Resources.header_btn_common_on;
            }
            else if (tag == "btnUp")
            {
                btn.BackgroundImage = Properties.Resources.header_btn_up_on;
            }
            else if (tag == "btnDown")
            {
                btn.BackgroundImage = Properties.Resources.header_btn_down_on;
            }
            else if (tag == "btnAdd")
            {
                btn.BackgroundImage = Properties.Resources.header_btn_add_on;
            }
        }

        /// <summary>
        /// Mirrors changeButtonBackground: each matched name gets its normal image back on mouse
        /// up.
        /// </summary>
        private void changeButtonBackgroundRecover(object sender, MouseEventArgs e)
        {

            Button btn = (Button)sender;
            string tag = btn.Name;
            if (tag == "btnSettings")
            {
                btn.BackgroundImage = Properties.Resources.header_btn_common;
            }
            else if (tag == "btnUp")
            {
                btn.BackgroundImage = Properties.Resources.header_btn_up;
            }
            else if (tag == "btnDown")
            {
                btn.BackgroundImage = Properties.Resources.header_btn_down;
            }
            else if (tag == "btnAdd")
            {
                btn.BackgroundImage = Properties.Resources.header_btn_add;
            }
        }

        /// <summary>
        /// Draws the button by hand: the background image is stretched over the client area and the
        /// text is centred in the button's fore colour with a fixed 14-pixel font.
        /// </summary>
        private void DrawButton(object sender, PaintEventArgs e)
        {
            Button btn = (Button)sender;

            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);

            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;

            Brush brush = new SolidBrush(btn.ForeColor);
            System.Drawing.Font font = new System.Drawing.Font("MS UI Gothic", 14, GraphicsUnit.Pixel);

            e.Graphics.DrawString(btn.Text, font, brush, btn.ClientRectangle, strFormat);
            brush.Dispose();
        }

        /// <summary>
        /// Disposes every child of ctr depth first. The children are copied to an array first,
        /// because disposing a control takes it off its parent's collection and would change the
        /// collection during the loop.
        /// </summary>
        private void DeleteControls(Control ctr)
        {
            Control[] children = new Control[ctr.Controls.Count];
            ctr.Controls.CopyTo(children, 0);
            foreach (Control childCtr in children)
            {
                if (childCtr.Controls.Count > 0)
                {
                    DeleteControls(childCtr);
                }
                childCtr.Controls.Clear();
                childCtr.Dispose();
            }
            // Forces a collection after the old rows are freed, since each rebuild drops a whole
            // set of rows with their pictures.
            System.GC.Collect();
        }

        /// <summary>
        /// Runs on each layout pass of the list panel; in the Win32 call, bar 0 is the horizontal
        /// bar and show 0 hides it, so only vertical scrolling stays visible.
        /// </summary>
        private void LayotChanged(object sender, LayoutEventArgs e)
        {
            Control ctrl = (Control)sender;
            ShowScrollBar(ctrl.Handle, 0, 0);
        }
    }
}

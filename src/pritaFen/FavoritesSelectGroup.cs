/*
 * A group-picker screen that lists the contact book's groups as checkable items and reports the
 * choice through OkClick. setGroupList rebuilds the items from DataCommon using a temporary group
 * handle and pre-checks the ids it is given. listItem is indexed by each group's position in the
 * contact book, so skipped group types leave null slots. item_Changed ties the first position's
 * item to the others, and the owner reads getIndexList and getIdList after OkClick. The header OK
 * button is painted by hand and swaps between normal and pressed images.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using pritaFen.Properties;
using LogArchive;

namespace pritaFen
{
    public partial class FavoritesSelectGroup : UserControl
    {
        [System.Runtime.InteropServices.DllImport("user32", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int ShowScrollBar(IntPtr handle, int wBar, int bShow);

        public delegate void ChangeEventHandler(object sender, EventArgs e);

        public event ChangeEventHandler OkClick;
        protected void RaiseOkClick(EventArgs e)
        {
            // With no subscribers, the click is ignored.
            if (OkClick != null) OkClick(this, e);
        }

        private ContactsGroupAddItem[] listItem;

        public FavoritesSelectGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// グループリストの表示を行います。
        /// </summary>
        /// <param name="idList"></param>
        public void setGroupList(int[] idList)
        {
            // Old items are removed before anything else, so a failed handle creation below leaves
            // the panel empty.
            this.panelGroupList.Controls.Clear();
            IntPtr h = System.IntPtr.Zero;
            DataCommon d = DataCommon.getInstance();
            DataCommon.DC_RESULT r;
            r = d.ContactGroupCreate(ref h);
            if (r != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactGroupCreate error " + r);
                return;
            }

            int cnt = d.ContactBookGetGroupCount();
            // The array is sized to the total group count rather than the number shown, so each
            // item's slot equals its position i.
            listItem = new ContactsGroupAddItem[cnt];

            Log.Debug("ContactBookGetGroupCount = \"" + cnt + "\"");
            for (int i = 0; i < cnt; i++)
            {
                // Each call loads group i into the shared handle h, which the getters below then
                // read. On an error the loop stops and the later slots stay null.
                r = d.ContactBookGetGroup(i, h);
                if (r != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
                {
                    Log.Error("ContactBookGetGroup error " + r);
                    break;
                }
                string name = d.ContactGroupGetLabel(h);
                Log.Debug("ContactGroupGetLabel = \"" + name + "\"");
                DataCommon.DC_CONTACT_GROUP_TYPE type = d.ContactGroupGetType(h);
                Log.Debug("ContactGroupGetType = \"" + type + "\"");
                int id = d.ContactGroupGetId(h);
                switch (type)
                {
                    // Standalone and free groups are skipped with continue, which leaves
                    // listItem[i] null.
                    case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_STANDALONE:
                        continue;
                    case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_FREE:
                        continue;
                    case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_ALL:
                        // The all-groups entry gets a localized name instead of its stored label.
                        name = Localizer.getString("STR_S4_2A_4");
                        break;
                    default:
                        break;
                }
                ContactsGroupAddItem item = new ContactsGroupAddItem(id, i);
                // Any matching id checks the item, and a duplicate id in idList just checks it
                // again.
                for (int j = 0; j < idList.Length; j++)
                {
                    if (idList[j] == id)
                    {
                        item.setCheck(true);
                    }
                }
                item.setName(name);
                item.showImage(false);
                item.Changed += item_Changed;
                listItem[i] = item;
            }

            this.panelGroupList.Controls.AddRange(listItem);
            // The handle is released after a loop error too, because break still reaches this
            // call; only a failed creation returns before it.
            r = d.ContactGroupDelete(h);
            if (r != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactGroupDelete error " + r);
                return;
            }
        }

        /// <summary>
        /// グループIDのID Listのみを返します。
        /// </summary>
        /// <returns></returns>
        public int[] getIndexList()
        {
            // Returns the positions i in ascending order, skipping null slots and unchecked items.
            // For example, slots [A, null, B] with only B checked give [2].
            List<int> arrayList = new List<int>();
            for (int i = 0; i < listItem.Length; i++)
            {
                if (listItem[i] != null && listItem[i].getChecked())
                {
                    arrayList.Add(listItem[i].getIndex());
                }
            }
            return arrayList.ToArray();
        }

        /// <summary>
        /// グループIDのIDのみを返します。
        /// </summary>
        /// <returns></returns>
        public int[] getIdList()
        {
            // This makes the same walk as getIndexList but collects group ids, so the two arrays
            // line up entry by entry. In the example above, a B with id 17 gives [17].
            List<int> arrayList = new List<int>();
            for (int i = 0; i < listItem.Length; i++)
            {
                if (listItem[i] != null && listItem[i].getChecked())
                {
                    arrayList.Add(listItem[i].getId());
                }
            }
            return arrayList.ToArray();
            
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            RaiseOkClick(e);
        }

        private void item_Changed(object sender, EventArgs e)
        {
            ContactsGroupAddItem item = (ContactsGroupAddItem)sender;
            bool ck = item.getChecked();
            // Checking the first position's item checks every other non-null item, and checking or
            // unchecking any other item clears the first one. Unchecking the first item just sets
            // it unchecked again and leaves the others as they are.
            if (item.getIndex() == 0) //ALL
            {
                if (ck)
                {
                    for (int i = 1; i < listItem.Length; i++)
                    {
                        if(listItem[i] != null)
                        listItem[i].setCheck(true);
                    }
                }
                else
                {
                    listItem[0].setCheck(false);
                }
            }
            else
            {
                listItem[0].setCheck(false);
            }
        }

        private void showScrollBar(object sender, LayoutEventArgs e)
        {
            // wBar 0 (SB_HORZ) with bShow 0 hides the group list's horizontal bar after each
            // layout.
            ShowScrollBar(((Control)sender).Handle, 0, 0);
        }

        private void buttonOk_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button shows the pressed image, while MouseUp restores the normal
            // image for any button.
            if (e.Button != MouseButtons.Left)
                return;
            Button b = (Button)sender;
            b.BackgroundImage = Resources.header_btn_common_on;
        }

        private void buttonOk_MouseUp(object sender, MouseEventArgs e)
        {
            Button b = (Button)sender;
            b.BackgroundImage = Resources.header_btn_common;
            return;
        }

        private void paint_header_button(object sender, PaintEventArgs e)
        {
            Button b = (Button)sender;
            // The background image is stretched over the whole button, and the text is drawn
            // centered on top in a 14-pixel font using the button's ForeColor.
            e.Graphics.DrawImage(b.BackgroundImage, b.ClientRectangle);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            Brush fontColor = new SolidBrush(b.ForeColor);
            Font font = new Font("MS UI Gothic", 14, GraphicsUnit.Pixel);
            e.Graphics.DrawString(b.Text, font, fontColor, b.ClientRectangle, sf);
            fontColor.Dispose();
        }
    }
}

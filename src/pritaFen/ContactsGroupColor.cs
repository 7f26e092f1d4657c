/*
 * Lets the user pick a display color for one contact group from 24 color swatches and preview it
 * on a sample button. The host calls setGroupIndex first, which loads the group's label, contact
 * count and current color into btnSample and clears any earlier pick. Each swatch click stores a
 * packed RGB value in newDefaultGroupColor and redraws the sample as a gradient to white. OK
 * writes that value back through DataCommon, then returns the Contacts host to its group view and
 * has the ContactsGroup rebuild its buttons; Cancel only returns to the group view. Each
 * DataCommon access follows the same sequence: create a temporary group handle, fill it by index,
 * use it and delete it, logging any failed step and carrying on.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace pritaFen
{
    public partial class ContactsGroupColor : UserControl
    {
        /// <summary>
        /// The ContactsGroup given by the creator; after OK its addGroupButton is called. It is a
        /// different object from the Contacts control reached through this.Parent in pushBtn.
        /// </summary>
        private ContactsGroup parent;
        /// <summary>
        /// Picked color packed as 0xRRGGBB, or -1 when no swatch has been clicked since the last
        /// setGroupIndex; setGroupColor writes nothing while it is -1.
        /// </summary>
        private int newDefaultGroupColor;
        /// <summary>
        /// Index of the group being edited, passed to ContactBookGetGroup; it is -1 until
        /// setGroupIndex sets it and goes back to -1 after OK.
        /// </summary>
        private int newGroupIndex;
        /// <summary>
        /// A single ToolTip serves all swatches; it is released only by the finalizer below, not by
        /// Dispose.
        /// </summary>
        private readonly System.Windows.Forms.ToolTip toolTip;

        public ContactsGroupColor(ContactsGroup contactsGroup)
        {
            InitializeComponent();

            parent = contactsGroup;

            newGroupIndex = -1;

            toolTip = new System.Windows.Forms.ToolTip();
            // Each swatch gets a localized tooltip by key. The key suffixes do not follow swatch
            // order (colorIndigo uses 24, colorAqua uses 18), so check each pairing when editing.
            toolTip.SetToolTip(colorLemon, LogArchive.Localizer.getString(@"STR_S4_15_5"));
            toolTip.SetToolTip(colorYellow, LogArchive.Localizer.getString(@"STR_S4_15_6"));
            toolTip.SetToolTip(colorMandarinOrange, LogArchive.Localizer.getString(@"STR_S4_15_7"));
            toolTip.SetToolTip(colorOrange, LogArchive.Localizer.getString(@"STR_S4_15_8"));
            toolTip.SetToolTip(colorBeige, LogArchive.Localizer.getString(@"STR_S4_15_9"));
            toolTip.SetToolTip(colorBrown, LogArchive.Localizer.getString(@"STR_S4_15_10"));
            toolTip.SetToolTip(colorOcher, LogArchive.Localizer.getString(@"STR_S4_15_11"));
            toolTip.SetToolTip(colorDarkBrown, LogArchive.Localizer.getString(@"STR_S4_15_12"));
            toolTip.SetToolTip(colorVermilion, LogArchive.Localizer.getString(@"STR_S4_15_13"));
            toolTip.SetToolTip(colorRed, LogArchive.Localizer.getString(@"STR_S4_15_14"));
            toolTip.SetToolTip(colorPeach, LogArchive.Localizer.getString(@"STR_S4_15_15"));
            toolTip.SetToolTip(colorReddishPurple, LogArchive.Localizer.getString(@"STR_S4_15_16"));
            toolTip.SetToolTip(colorPurple, LogArchive.Localizer.getString(@"STR_S4_15_17"));
            toolTip.SetToolTip(colorIndigo, LogArchive.Localizer.getString(@"STR_S4_15_24"));
            toolTip.SetToolTip(colorYellowGreen, LogArchive.Localizer.getString(@"STR_S4_15_19"));
            toolTip.SetToolTip(colorGreen, LogArchive.Localizer.getString(@"STR_S4_15_20"));
            toolTip.SetToolTip(colorDarkGreen, LogArchive.Localizer.getString(@"STR_S4_15_21"));
            toolTip.SetToolTip(colorWhite, LogArchive.Localizer.getString(@"STR_S4_15_28"));
            toolTip.SetToolTip(colorUltramarine, LogArchive.Localizer.getString(@"STR_S4_15_23"));
            toolTip.SetToolTip(colorAqua, LogArchive.Localizer.getString(@"STR_S4_15_18"));
            toolTip.SetToolTip(colorGray, LogArchive.Localizer.getString(@"STR_S4_15_25"));
            toolTip.SetToolTip(colorRusset, LogArchive.Localizer.getString(@"STR_S4_15_26"));
            toolTip.SetToolTip(colorBlack, LogArchive.Localizer.getString(@"STR_S4_15_27"));
            toolTip.SetToolTip(colorBlue, LogArchive.Localizer.getString(@"STR_S4_15_22"));
        }

        /// <summary>
        /// This is the only place the ToolTip is disposed.
        /// </summary>
        ~ContactsGroupColor()
        {
            if (toolTip != null)
            {
                toolTip.Dispose();
            }
        }

        public void setGroupIndex(int groupIndex)
        {
            DataCommon.DC_RESULT ret;
            IntPtr cgroup = IntPtr.Zero;
            newGroupIndex = groupIndex;
            String groupNameButtonText;
            DataCommon dataCom = DataCommon.getInstance();
            // Clearing the pick here keeps a color chosen during an earlier, cancelled edit from
            // being saved by the next OK.
            newDefaultGroupColor = -1;

            // The handle made here is filled by ContactBookGetGroup and freed by
            // ContactGroupDelete at the end of this method.
            ret = dataCom.ContactGroupCreate(ref cgroup);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactGroupCreate error " + ret);
            }

            ret = dataCom.ContactBookGetGroup(groupIndex, cgroup);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactBookGetGroup error " + ret);
            }

            String labelText = dataCom.ContactGroupGetLabel(cgroup);
            int groupColor = dataCom.ContactGroupGetColor(cgroup);
            DataCommon.DC_CONTACT_GROUP_TYPE type = dataCom.ContactGroupGetType(cgroup);

            // The contact count is read right after this setup call on the same handle, so keep
            // the two calls in this order.
            ret = dataCom.ContactBookSetupContact(cgroup);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactBookSetupContact error " + ret);
            }
            int contactCount = dataCom.ContactBookGetContactCount();

            // Builds the sample text as a name plus the count on a second line. For example, a
            // custom group labelled Work with 3 contacts gives "Work", a newline, then "(3)". Any
            // unlisted type gets the localized text alone, with no count.
            switch (type)
            {
                case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_ALL:
                    groupNameButtonText = LogArchive.Localizer.getString(@"STR_S4_2A_4") + Environment.NewLine + "(" + contactCount + ")";
                    break;
                case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_FREE:
                    groupNameButtonText = LogArchive.Localizer.getString(@"STR_S4_2A_5") + Environment.NewLine + "(" + contactCount + ")";
                    break;
                case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_STANDALONE:
                    groupNameButtonText = LogArchive.Localizer.getString(@"STR_S4_2A_6") + Environment.NewLine + "(" + contactCount + ")";
                    break;
                case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_CUSTOM:
                    groupNameButtonText = labelText + Environment.NewLine + "(" + contactCount + ")";
                    break;
                default:
                    groupNameButtonText = LogArchive.Localizer.getString(@"STR_S4_2A_4");
                    break;
            }

            // A stored color of 0 leaves btnSample without an image. Any other value is drawn as a
            // gradient from that color to white at the button's current size.
            if (groupColor != 0)
            {
                btnSample.Image = LogArchive.GradientBuilder.CreateGradation(groupColor, Color.White, btnSample.Width, btnSample.Height);
            }
            else
            {
                btnSample.Image = null;
            }
            btnSample.Text = groupNameButtonText;

            ret = dataCom.ContactGroupDelete(cgroup);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactGroupDelete error " + ret);
            }
        }

        private void setGroupColor()
        {
            // No swatch was picked, so the stored group stays as it is.
            if (newDefaultGroupColor < 0)
            {
                return;
            }
            DataCommon.DC_RESULT ret;
            IntPtr cgroup = IntPtr.Zero;
            DataCommon dataCom = DataCommon.getInstance();

            ret = dataCom.ContactGroupCreate(ref cgroup);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactGroupCreate error " + ret);
            }

            ret = dataCom.ContactBookGetGroup(newGroupIndex, cgroup);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactBookGetGroup error " + ret);
            }

            // The color is set on the temporary handle first; ContactBookUpdateGroup then writes
            // the handle back to the contact book.
            ret = dataCom.ContactGroupSetColor(cgroup, newDefaultGroupColor);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactGroupSetColor error " + ret);
            }

            ret = dataCom.ContactBookUpdateGroup(cgroup);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactBookUpdateGroup error " + ret);
            }

            ret = dataCom.ContactGroupDelete(cgroup);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Error("ContactGroupDelete error " + ret);
            }
        }

        private void pushBtn(object sender, EventArgs e)
        {
            // One handler serves both btnOk and btnCancel, and tells them apart by control Name.
            String btnName = ((Button)sender).Name;
            // This local hides the parent field. The cast throws InvalidCastException if the
            // control is hosted in anything other than Contacts.
            Contacts parent = (Contacts)this.Parent;
            if (btnName == btnOk.Name)
            {
                // The color is stored before addGroupButton runs, so the rebuilt group buttons can
                // read the new value.
                setGroupColor();
                parent.showGroup();
                this.parent.addGroupButton();
                newGroupIndex = -1;
            }
            else if (btnName == btnCancel.Name)
            {
                // Cancel keeps the pick in newDefaultGroupColor; the next setGroupIndex clears it.
                parent.showGroup();
            }
        }

        private void colorButton(object sender, EventArgs e)
        {
            // Click may arrive with MouseEventArgs at run time. Right and middle clicks are
            // ignored, while other EventArgs types pass through.
            if (e.GetType() == typeof(MouseEventArgs) && ((MouseEventArgs)e).Button != MouseButtons.Left)
            {
                return;
            }
            String btnName = ((PictureBox)sender).Name;
            // Each branch stores its swatch's BackColor from the designer packed as 0xRRGGBB. For
            // example, colorLemon is FromArgb(242, 231, 96), which gives 0xf2e760. Change both
            // places together.
            if (btnName == colorLemon.Name)
            {
                newDefaultGroupColor = 0xf2e760;
            }
            else if (btnName == colorYellow.Name)
            {
                newDefaultGroupColor = 0xf3d425;
            }
            else if (btnName == colorMandarinOrange.Name)
            {
                newDefaultGroupColor = 0xfca63b;
            }
            else if (btnName == colorOrange.Name)
            {
                newDefaultGroupColor = 0xff8944;
            }
            else if (btnName == colorBeige.Name)
            {
                newDefaultGroupColor = 0xfedcbd;
            }
            else if (btnName == colorBrown.Name)
            {
                newDefaultGroupColor = 0x7c5642;
            }
            else if (btnName == colorOcher.Name)
            {
                newDefaultGroupColor = 0xb98744;
            }
            else if (btnName == colorDarkBrown.Name)
            {
                newDefaultGroupColor = 0x57453a;
            }
            else if (btnName == colorVermilion.Name)
            {
                newDefaultGroupColor = 0xe05645;
            }
            else if (btnName == colorRed.Name)
            {
                newDefaultGroupColor = 0xc2383f;
            }
            else if (btnName == colorPeach.Name)
            {
                newDefaultGroupColor = 0xd882a5;
            }
            else if (btnName == colorReddishPurple.Name)
            {
                newDefaultGroupColor = 0xf067a6;
            }
            else if (btnName == colorPurple.Name)
            {
                newDefaultGroupColor = 0x4a3f75;
            }
            else if (btnName == colorAqua.Name)
            {
                newDefaultGroupColor = 0x5ea5c4;
            }
            else if (btnName == colorYellowGreen.Name)
            {
                newDefaultGroupColor = 0x94a639;
            }
            else if (btnName == colorGreen.Name)
            {
                newDefaultGroupColor = 0x008954;
            }
            else if (btnName == colorDarkGreen.Name)
            {
                newDefaultGroupColor = 0x235d50;
            }
            else if (btnName == colorBlue.Name)
            {
                newDefaultGroupColor = 0x436ba1;
            }
            else if (btnName == colorUltramarine.Name)
            {
                newDefaultGroupColor = 0x005394;
            }
            else if (btnName == colorIndigo.Name)
            {
                newDefaultGroupColor = 0x244974;
            }
            else if (btnName == colorGray.Name)
            {
                newDefaultGroupColor = 0x767676;
            }
            else if (btnName == colorRusset.Name)
            {
                newDefaultGroupColor = 0x847461;
            }
            else if (btnName == colorBlack.Name)
            {
                newDefaultGroupColor = 0x3e3e3e;
            }
            else if (btnName == colorWhite.Name)
            {
                newDefaultGroupColor = 0xe1e2e2;
            }

            // Shows the pick right away as the same kind of gradient that setGroupIndex draws for
            // a stored color.
            btnSample.Image = LogArchive.GradientBuilder.CreateGradation(newDefaultGroupColor, Color.White, btnSample.Width, btnSample.Height);
        }

        private void pressBtn(object sender, MouseEventArgs e)
        {
            // Only the left button drives the pressed look, which matches the check in unpressBtn
            // so the press and release effects stay paired.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Button btn = (Button)sender;
            String btnName = btn.Name;
            if (btnName == btnSample.Name)
            {
                // The sample is darkened by 50 on press and brightened by 50 on release, each time
                // replacing its image. With no image, which happens when the color is 0 and no
                // swatch has been picked, nothing changes.
                if (btn.Image != null)
                {
                    btn.Image = pritaFen.ImageAdjuster.AdjustBrightness(btn.Image, -50);
                }
                return;
            }
            // OK and Cancel swap to the pressed background image instead; paintBtn draws that
            // background, which makes the swap visible.
            btn.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common_on;
        }

        private void unpressBtn(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Button btn = (Button)sender;
            String btnName = btn.Name;
            if (btnName == btnSample.Name)
            {
                if (btn.Image != null)
                {
                    btn.Image = pritaFen.ImageAdjuster.AdjustBrightness(btn.Image, 50);
                }
                return;
            }
            // Restores the unpressed background that pressBtn replaced.
            btn.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
        }

        private void paintBtn(object sender, PaintEventArgs e)
        {
            Button btn = (Button)sender;
            // Draws the button's current BackgroundImage stretched to its client area over the
            // default painting.
            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);

            // The text is then centered both ways in a 14-pixel font using the button's ForeColor.
            var sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            Brush brush = new SolidBrush(btn.ForeColor);
            Font font = new Font(@"MS UI Gothic", 14, GraphicsUnit.Pixel);
            e.Graphics.DrawString(btn.Text, font, brush, btn.ClientRectangle, sf);
            brush.Dispose();
        }
    }
}

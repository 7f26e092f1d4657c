using System;
using System.Windows.Forms;
using System.Drawing;
using pritaFen.Properties;
using System.Timers;

namespace pritaFen
{
	public partial class RecentsContactAdd : UserControl
	{
		// Event
		public delegate void ChangeEventHandler(object sender, EventArgs e);
		/// <summary>
		/// Raised after a contact pick (successful or not) and on cancel. Listeners read getName
		/// and getImage to tell the two apart.
		/// </summary>
		public event ChangeEventHandler Changed;

		/// <summary>
		/// Number to add to the chosen contact. It is set by setNumber before the control is shown.
		/// </summary>
		private string		mNumber = null;
		private string		mName	= null;
		private Image		mImage	= null;

		// Function
		// Event
		protected void OnChanged(object sender, EventArgs e)
		{
			if (Changed != null) Changed(sender, e);
		}

		/// <summary>
		/// The contacts panel starts in its not-displayed state and is reset to it again on every
		/// show (see OnVisibleChanged).
		/// </summary>
		public RecentsContactAdd()
		{
			InitializeComponent();
			this.contactsPanel.setWidth(this.Width);
			this.contactsPanel.setContacts(0, false);		// panel is not displayed

			this.contactsPanel.ItemClick += OnItemClick;
		}

		// Function
		// Set the outgoing call number
		//   number : number
		public void setNumber(string number)
		{
			// Name and image are cleared so a cancel or a failed update leaves an empty name
			// rather than the previous contact's.
			mNumber = number;
			mName   = "";
			mImage  = null;
		}

		// Function
		// Get Name
		// return : Name
		public string getName() { return mName; }

		// Function
		// Get Image
		// return : Image
		public Image getImage() { return mImage; }


		// Event
		// Select contact to register
		private void OnItemClick(object sender, EventArgs e)
		{
			Log.Trace(this.Name + " OnItemClick >>");

			// contact clicked
			ContactsItem selectItem = (ContactsItem)sender;

			// in a contact ID
			int id = selectItem.getId();

			// Create contact-related objects
			DataCommon		Dc = DataCommon.getInstance();
			DataCommon.DC_RESULT result;
			IntPtr contact = IntPtr.Zero;			// Contact handle
			IntPtr phone   = IntPtr.Zero;			// Phone handle
			// Both native handles are created up front and released on every exit path below: the
			// early return and the normal end.
			result = Dc.ContactCreate(ref contact);
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("ContactCreate error " + result);
			result = Dc.ContactPhoneCreate(ref phone);
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("ContactPhoneCreate error " + result);

			// make contact object from the contact ID
			result = Dc.ContactBookRetrieveContact(id, contact);
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("ContactBookRetrieveContact error value = " + id + " " + result);

			// Error if three or more telephone numbers are registered
			int count = Dc.ContactGetPhoneCount(contact);		// Have a number of phone number
			// A contact holds at most three numbers, so a contact that already has three cannot
			// take another. The dialog explains this, and nothing is written.
			if (count >= 3)
			{
				CommonDialog cd = new CommonDialog(LogArchive.Localizer.getString("STR_C_ERR"), LogArchive.Localizer.getString("STR_S3_6_8"), "");
				cd.Owner = (Form)fa.Program.GetMainForm();
				cd.ShowDialog();

				// The handles are released before the early return, because the cleanup at the end
				// of the method is skipped on this path.
				result = Dc.ContactPhoneDelete(phone);
				result = Dc.ContactDelete(contact);

				return;
			}

			// Add the current phone number
			result = Dc.ContactPhoneSetLabel(phone, "Mobile");		// set the label
			// New numbers are always stored under the fixed "Mobile" label.
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("ContactPhoneSetLabel error value = "+ "Mobile " + result);
			result = Dc.ContactPhoneSetNumber(phone, mNumber);
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("ContactPhoneSetNumber error value = " + mNumber + " " + result);
			result = Dc.ContactAddPhone(contact, phone);
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("ContactAddPhone error " + result);

			// To update the contact information registration in the PBX
			result = Dc.ContactBookUpdateContact(contact);
			// Name and image are filled only when the book update succeeds. On failure mName stays
			// empty, which is how listeners see that nothing was registered.
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("ContactBookUpdateContact error " + result);
			else
			{
				// Family name, given name, the image file path to prepare for completion
				mName = Dc.ContactGetFamilyName(contact) + " " + Dc.ContactGetGivenName(contact);
				mImage = Dc.ContactGetPicture(contact);
				// A contact without a picture gets the default user image, so getImage never
				// returns null after a successful update.
				if (mImage == null) mImage = Resources.contacts_pb_user;
			}

			// The occurrence of Changed
			OnChanged(this, e);

			// delete objects
			result = Dc.ContactPhoneDelete(phone);
			// Handles are released after Changed fires, so listeners run while the contact object
			// still exists.
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("ContactPhoneDelete error " + result);
			result = Dc.ContactDelete(contact);
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("ContactDelete error " + result);

			// The control hides itself once the pick is handled. The owner is told through
			// Changed, not through visibility.
			this.Hide();

			Log.Trace(this.Name + " OnItemClick <<");
		}

		// Event
		// click the cancel button
		private void OnCancelClick(object sender, EventArgs e)
		{
			// Cancel also fires Changed. Because mName is still empty from setNumber, listeners
			// can tell it apart from a completed pick.
			OnChanged(sender, e);
			this.Hide();
		}

		// Event
		// The view state change
		private void OnVisibleChanged(object sender, EventArgs e)
		{
			// Each time the control becomes visible, the contact list returns to the hidden-panel
			// state from the last use.
			if (this.contactsPanel != null && Visible == true)
			{
				this.contactsPanel.setContacts(0, false);		// panel is not displayed
			}
		}

		// Event
		// click the header button
		private void OnHeaderButtonClick(object sender, EventArgs e)
		{
			// Each event processing branched by tag button
			Button button = (Button)sender;
			// Branching is by control Name, so renaming a button in the designer silently disables
			// its action.
			switch(button.Name)
			{
			//// index
			case "btnIndex":
				this.contactsPanel.showIndex();
				break;
			//// Cancel
			case "btnCancel":
				this.Hide();
				break;
			default:
				break;
			}
		}

		// Event
		// Down the header button
		private void OnHeaderButtonDown(object sender, MouseEventArgs e)
		{
			// detect only the pressed left button
			if(e.Button != MouseButtons.Left)
			{
				return;
			}

			// Changes the background color of the pressed button
			Button	button = (Button)sender;
			// Every header button uses the same pressed image. The named cases only document which
			// buttons reach here.
			switch(button.Name)
			{
			case "btnIndex":
			case "btnCancel":
			default:
				button.BackgroundImage = Resources.header_btn_common_on;
				break;
			}
		}

		// Event
		// Up the header button
		private void OnHeaderButtonUp(object sender, MouseEventArgs e)
		{
			Button	button = (Button)sender;
			switch(button.Name)
			{
			case "btnIndex":
				// The index button stays highlighted while the index is open, so it acts as a
				// toggle indicator instead of a momentary press.
				if(this.contactsPanel.isShowIndex())
				{
					button.BackgroundImage = Resources.header_btn_common_on;
				}
				else
				{
					button.BackgroundImage = Resources.header_btn_common;
				}
				break;
			case "btnCancel":
			default:
				button.BackgroundImage = Resources.header_btn_common;
				break;
			}
		}

		// Event
		// Draw each button
		private void OnCustomButtonPaint(object sender, PaintEventArgs e)
		{
			Button	button = (Button)sender;

			// Draw the background image
			e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);

			// set character rendering format
			StringFormat string_format = new StringFormat();
			// Text is centred both ways inside the button, drawn over its background image.
			string_format.Alignment     = StringAlignment.Center;
			string_format.LineAlignment = StringAlignment.Center;

			// Set the font color
			Brush font_brush = new SolidBrush(button.ForeColor);

			// Set the font
			Font	font = new Font("MS UI Gothic", 14f, GraphicsUnit.Pixel);

			// draw a string
			e.Graphics.DrawString(button.Text, font, font_brush, button.ClientRectangle, string_format);

			// dispose of resources
			font_brush.Dispose();
		}
	}
}

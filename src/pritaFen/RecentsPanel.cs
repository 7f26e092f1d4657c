using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Text;
using pritaFen.Properties;

namespace pritaFen
{
	public partial class RecentsPanel : UserControl
	{
		// Event declaration
		public delegate void ChangeEventHandler(object sender, EventArgs e);
		/// <summary>
		/// DetailClick and ItemDelete are relayed from the items. ItemClick is filtered first (see
		/// OnItemClick).
		/// </summary>
		public event ChangeEventHandler DetailClick;
		public event ChangeEventHandler ItemClick;
		public event ChangeEventHandler ItemDelete;

		// Variable
		private RecentsItem[]	mItems		= null;
		/// <summary>
		/// Date header controls, one per run of entries sharing a displayed date. Set to null when
		/// the list is emptied.
		/// </summary>
		private RecentsDate[]	mDates		= null;
		private DataCommon.DC_RECENTS_DIR	mDir;

		/// <summary>
		/// Used by panelList_Layout to hide the native scroll bar while AutoScroll still scrolls
		/// the content.
		/// </summary>
		[DllImport("user32")]
		public static extern int ShowScrollBar(IntPtr handle, int wBar, int bShow);

		// Function
		// Consists each event
		protected void OnDetailClick(object sender, EventArgs e)
		{
			if (DetailClick != null) DetailClick(sender, e);
		}
		protected void OnItemClick(object sender, EventArgs e)
		{
			// Calls are recorded by the storage period anonymous subscriber display
			RecentsItem Item = (RecentsItem)sender;
			String Number = Item.getNumber();
			// Withheld, payphone, other-service and unavailable callers carry a display string
			// instead of a number, so tapping them opens no detail view. This compares against the
			// same strings setResents substitutes.
			if (Number == LogArchive.Localizer.getString("STR_S3_1_8") || Number ==  LogArchive.Localizer.getString("STR_S3_1_9") || Number == LogArchive.Localizer.getString("STR_S3_1_10") || Number == LogArchive.Localizer.getString("STR_S3_1_11"))
			{
				// If Anonymous subscriber "call record is by storage period" was "tap" unable transition to the screen details
				return;
			}
			if (ItemClick != null) ItemClick(sender, e);
		}
		protected void OnItemDelete(object sender, EventArgs e)
		{
			if (ItemDelete != null) ItemDelete(sender, e);
		}

		// Function
		// Constructor
		public RecentsPanel()
		{
			InitializeComponent();
		}

		// Function
		// Adds a recent calls in the panel
		//   dir : Call-type directory
		public void setResents(DataCommon.DC_RECENTS_DIR dir)
		{
			// The directory is kept so single and bulk deletes re-open the same history.
			mDir = dir;

			DataCommon.DC_RESULT result;
			IntPtr recent_call = IntPtr.Zero;			// Recent calls handle
			IntPtr contact     = IntPtr.Zero;			// Contacts handle

			// Remove all the call history item
			deleteControl(panelList);
			// Old items are unhooked and disposed before the list is rebuilt, so repeated
			// refreshes do not keep handlers or controls alive.
			panelList.Controls.Clear();

			// Create API object
			DataCommon		Dc = DataCommon.getInstance();

			// Specify the directory from which to obtain a call history
			result = Dc.RecentsSetup(dir);
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("RecentsSetup error value = " + mDir + " " + result);

			// Create a recent call object
			result = Dc.RecentCallCreate(ref recent_call);
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("RecentCallCreate error " + result);

			// Create contact object
			result = Dc.ContactCreate(ref contact);
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("ContactCreate error " + result);

			// Get the number of history to obtain
			int recentCount = Dc.RecentsGetCallCount();
			Log.Debug("RecentsGetCallCount = \"" + recentCount + "\"");

			// Get language
			DataCommon.DC_LANG pGetLang = Dc.GetLang();

			// Items create
			mItems = new RecentsItem[recentCount];

			// Date create
			List<RecentsDate> dates		= new List<RecentsDate>();
			int datesCount				= 0;
			string oldDateString		= "";

			// Get the call history
			for (int i=0; i<recentCount; i++)
			{
				// Get the call history
				result = Dc.RecentsGetCall(i, recent_call);
				if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("RecentsGetCall error " + result);

				// Gets the partner's contact
				int			id			= -1;
				string		name		= null;
				Bitmap		image		= null;
				// Default label, used when no matching contact number is found.
				string		label		= LogArchive.Localizer.getString("STR_S3_7_7");;

				// Get the phone number
				string		number		= Dc.RecentCallGetPhoneNumber(recent_call);

				// The service reports withheld callers with fixed English tokens. These are
				// replaced by localized text, and such entries skip contact lookup.
				if (number == "Anonymous")
				{
					// Not notification subscriber (prefix: 184)
					number = LogArchive.Localizer.getString("STR_S3_1_8");;
				}
				else if (number == "Coin line/payphone")
				{
					// Payment subscriber (prefix: 186)
					number = LogArchive.Localizer.getString("STR_S3_1_9");;
				}
				else if (number == "Interaction with other service")
				{
					number = LogArchive.Localizer.getString("STR_S3_1_10");;
				}
				else if (number == "Unavailable")
				{
					number = LogArchive.Localizer.getString("STR_S3_1_11");;
				}
				else
				{
					// Prefix "184", "186" check
					string findNumber = number;
					// Holds the number with a "184" or "186" prefix added, for contacts saved with
					// that caller-ID prefix.
					string number1183;
					string label1183 = "";
				
					// Contact search
					result = Dc.RecentCallGetContact(recent_call, contact);
					if (result == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
					{
						id = Dc.ContactGetId(contact);

						// A contact linked to the call counts only if it still holds this number.
						// Otherwise the search below runs.
						if (Dc.findNumberFromContact(id, number) == false)
						{
							result = DataCommon.DC_RESULT.DC_RESULT_NOT_FOUND;
						}
					}
					// Lookup order is the plain number, its edited form, then its transformed
					// form. The same three are then tried with "184" prepended and with "186"
					// prepended. The first success stops the chain, because each step runs only
					// while result is not success.
					if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
					{
						string				sereachNumber;

						result = Dc.ContactBookFindContactByPhoneNumber(number, contact);
						if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
						{
							// Retry with the number as rewritten by editCallNumber, for contacts
							// stored in that form.
							sereachNumber = MainForm.editCallNumber(number);
							result = Dc.ContactBookFindContactByPhoneNumber(sereachNumber, contact);
						}
						if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
						{
							StringBuilder carrier = new StringBuilder(64);
							// Third form is the number after PhoneTransformNumber, written into a
							// 64-character buffer.
							result = DataCommon.getInstance().PhoneTransformNumber(number, carrier, carrier.Capacity);
							if (result == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
							{
								sereachNumber = carrier.ToString();
								result	= Dc.ContactBookFindContactByPhoneNumber(sereachNumber, contact);
							}
						}

						// The "184" forms are built unconditionally, but they are only searched if
						// every earlier attempt failed.
						number1183 = "184" + number;
						if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
						{
							result = Dc.ContactBookFindContactByPhoneNumber(number1183, contact);
						}
						if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
						{
							sereachNumber = MainForm.editCallNumber(number1183);
							result = Dc.ContactBookFindContactByPhoneNumber(sereachNumber, contact);
						}
						if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
						{
							StringBuilder carrier = new StringBuilder(64);
							result = DataCommon.getInstance().PhoneTransformNumber(number1183, carrier, carrier.Capacity);
							if (result == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
							{
								sereachNumber = carrier.ToString();
								result	= Dc.ContactBookFindContactByPhoneNumber(sereachNumber, contact);
							}
						}

						// Same three forms with "186" prepended.
						number1183 = "186" + number;
						if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
						{
							result = Dc.ContactBookFindContactByPhoneNumber(number1183, contact);
						}
						if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
						{
							sereachNumber = MainForm.editCallNumber(number1183);
							result = Dc.ContactBookFindContactByPhoneNumber(sereachNumber, contact);
						}
						if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
						{
							StringBuilder carrier = new StringBuilder(64);
							result = DataCommon.getInstance().PhoneTransformNumber(number1183, carrier, carrier.Capacity);
							if (result == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
							{
								sereachNumber = carrier.ToString();
								result	= Dc.ContactBookFindContactByPhoneNumber(sereachNumber, contact);
							}
						}
					}
					// DC_RESULT_SUCCESS : contact exists
					if (result == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
					{
						// contact ID
						id = Dc.ContactGetId(contact);

						// Acquires the name
						name = "";
						string family	= Dc.ContactGetFamilyName(contact);
						string given1	= Dc.ContactGetGivenName(contact);
						string org		= Dc.ContactGetOrganization(contact);
						// Family and given name take priority. The organization is used only when
						// both are empty, otherwise the name stays empty.
						if (family != "" || given1 != "")
						{
							Log.Debug("GetLang = \"" + pGetLang + "\"");
							name = family + " " + given1;
						}
						else if (org != "")
						{
							name = org;
						}
						// Acquired to create a default image if there is no image
						image = Dc.ContactGetPicture(contact);
						if (image == null)
						{
							image = Resources.contacts_pb_user;
						}

						// Objects for finding the number
						IntPtr phone = IntPtr.Zero;
						result = Dc.ContactPhoneCreate(ref phone);
						if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("ContactPhoneCreate error " + result);

						// Have a number of registration number
						int count = Dc.ContactGetPhoneCount(contact);

						for (int j = 0; j < count; j++)
						{
							// It retrieves the phone number once
							result = Dc.ContactGetPhone(contact, j, phone);
							if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("ContactGetPhone error " + result);

							// Acquires the type call
							string up = Dc.ContactPhoneGetNumber(phone, DataCommon.DC_CONTACT_PHONE_NUMBER_TYPE.DC_CONTACT_PHONE_NUMBER_TYPE_CALL);

							if (findNumber.StartsWith("184") || findNumber.StartsWith("186"))
							{
								// The prefix is stripped so a call made through a 184 or 186
								// prefix matches the contact's plain number. Comparison uses
								// editCharacterByte on both sides.
								findNumber = findNumber.Substring(3);
							}

							// Check if the same number
							if (MainForm.editCharacterByte(up) == MainForm.editCharacterByte(findNumber))
							{
								// Get the label
								label1183 = Dc.ContactPhoneGetLabel(phone);

								// Gets a list of registered labels
								label = Contacts.getLabel(label1183);

								// End If found
								break;
							}
						}
						// delete objects
						result = Dc.ContactPhoneDelete(phone);
						if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("ContactPhoneDelete error " + result);
					}

				}

				// Acquire the date and time
				string datetime = Dc.RecentCallGetDateTime(recent_call);
				Log.Debug("RecentCallGetDateTime = \"" + datetime + "\"");
				// Expected format is "date time" separated by one space. Any other shape leaves
				// both date and time empty.
				string[] dt = datetime.Split(new char[]{' '});
				string dateString = "";
				string timeString = "";
				if (dt.Length == 2)
				{
					CultureInfo gregorianCi;
					if(MainForm.getLanguage())
					{
						gregorianCi = new CultureInfo("en-US");
					}
					else
					{
						gregorianCi = new CultureInfo("ja-JP");
					}
					// The date is parsed with the current culture, then formatted in English or
					// Japanese long-date form depending on the language setting.
					DateTime day = DateTime.Parse(dt[0]);
					dateString = day.ToString("D", gregorianCi);
					// The English long date starts with the weekday and ", ". Everything up to and
					// including that is removed. The Japanese form has no comma and is kept whole.
					int index = dateString.IndexOf(",");
					if (index > -1)
					{
						dateString = dateString.Remove(0,index + 2);
					}
					timeString = dt[1];
				}

				// Only display the first, only if the date has changed
				if (dateString != oldDateString)
				{
					oldDateString = dateString;
					RecentsDate date = new RecentsDate(dateString);
					date.TabStop = false;
					panelList.Controls.Add(date);
					dates.Add(date);
					datesCount++;
				}

				// Get the type
				DataCommon.DC_RECENTS_TYPE type = Dc.RecentCallGetType(recent_call);
				Log.Debug("RecentCallGetType = \"" + type + "\"");

				// Acquires the call time
				int duration = Dc.RecentCallGetDuration(recent_call);
				Log.Debug("RecentCallGetDuration = \"" + duration + "\"");

				// Obtain the presence of the call-back button
				int callbackFlag = Dc.RecentCallGetCallbackFlag(recent_call);
				Log.Debug("RecentCallGetCallbackFlag = \"" + callbackFlag + "\"");

				string numberString = number;
				StringBuilder numberCarrier = new StringBuilder(64);
				// Placeholder texts are shown as-is. Real numbers are shown in transformed form
				// when the transform succeeds, otherwise raw.
				if (number != LogArchive.Localizer.getString("STR_S3_1_8") && number != LogArchive.Localizer.getString("STR_S3_1_9") && number != LogArchive.Localizer.getString("STR_S3_1_10") && number != LogArchive.Localizer.getString("STR_S3_1_11"))
				{
					result = Dc.PhoneTransformNumber(number, numberCarrier, numberCarrier.Capacity);
					if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
					{
						Log.Error("PhoneTransformNumber error " + result);
					}
					else
					{
						numberString = numberCarrier.ToString();
					}
				}

				// To generate a telephone history display panel and registered to the panel Item[]
				mItems[i] = new RecentsItem(i, id, name, numberString, label, dateString, timeString, type, callbackFlag, editCallTime(duration), image, dir);
				// Register the item events
				mItems[i].TabStop = false;
				// The item index equals its position in the stored history and in mItems. Deletion
				// relies on this.
				mItems[i].DeleteClick	+= OnDeleteClick;
				mItems[i].DetailClick	+= OnDetailClick;
				mItems[i].ItemClick		+= OnItemClick;
				panelList.Controls.Add(mItems[i]);

			}

			// Set the current day display object
			mDates = dates.ToArray();

			// delete objects
			result = Dc.RecentCallDelete(recent_call);
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("RecentCallDelete error " + result);
			result = Dc.ContactDelete(contact);
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("ContactDelete error " + result);

			// Clear the obtained history
			result = Dc.RecentsClear();
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("RecentsClear error " + result);

		}

		// Function
		// Acquisition of the number of history
		public int getItemCount()
		{
			// Returns -1 before the first setResents, and 0 after everything is deleted.
			int count = -1;
			if (mItems != null)
			{
				count = mItems.Length;
			}
			return count;
		}

		// Function
		// Processing of switching the history or history delete
		//   view : Delete mode / non-delete mode
		public void setDeleteView(bool view)
		{
			if (mItems != null)
			{
				foreach (RecentsItem item in mItems)
				{
					item.setDeleteView(view);
				}
			}
		}

		// Function
		// Delete all history
		public void deleteRecentsAll()
		{
			// Create API object
			DataCommon		Dc = DataCommon.getInstance();
			DataCommon.DC_RESULT result;
			IntPtr recent_call = IntPtr.Zero;			//  Recent calls handle

			// Specify the directory from which to obtain a call history
			result = Dc.RecentsSetup(mDir);
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("RecentsSetup error value = " + mDir + " " + result);

			// Create a recent call object
			result = Dc.RecentCallCreate(ref recent_call);
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("RecentCallCreate error " + result);

			// Index 0 is deleted once per item, because each deletion shifts the remaining entries
			// down.
			foreach (RecentsItem item in mItems)
			{
				result = Dc.RecentsDeleteCallByIndex(0);
				if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("RecentsDeleteCallByIndex error value = " + item.getIndex() + " " + result);
			}

			// The array is emptied rather than nulled, so getItemCount reports 0 and setDeleteView
			// still works.
			mItems = new RecentsItem[0];
			mDates = null;

			// Remove all the call history item
			deleteControl(panelList);
			panelList.Controls.Clear();

			// delete objects
			result = Dc.RecentCallDelete(recent_call);
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("RecentCallDelete error " + result);

			result = Dc.RecentsClear();
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("RecentsClear error " + result);
		}

		// Event
		// Delete a single Log
		private void OnDeleteClick(object sender, EventArgs e)
		{
			// Create API object
			DataCommon		Dc = DataCommon.getInstance();
			DataCommon.DC_RESULT result;
			IntPtr recent_call = IntPtr.Zero;			// Recent call handle
			// The scroll offset is captured before controls are removed and restored at the end,
			// so the view does not jump to the top.
			int position = -this.AutoScrollPosition.Y;

			// Specify the directory from which to obtain a call history
			result = Dc.RecentsSetup(mDir);
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("RecentsSetup error value = " + mDir + " " + result);

			// Create a recent call object
			result = Dc.RecentCallCreate(ref recent_call);
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("RecentCallCreate error " + result);

			// Get the selected item
			RecentsItem selectItem = (RecentsItem)sender;
			int index = selectItem.getIndex();
			// The stored entry is removed by the item's current index, which matches storage order
			// only because indexes are renumbered after each delete.
			result = Dc.RecentsDeleteCallByIndex(index);
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("RecentsDeleteCallByIndex error value = " + index + " " + result);

			// Remove selected items are also included in the day item
			int deletePosition = panelList.Controls.GetChildIndex(mItems[index]);
			panelList.Controls.Remove(mItems[index]);
			// The preceding date header is removed when the deleted item was the last control, or
			// when the next control is another header, since either way that date has no entries
			// left.
			if (panelList.Controls[deletePosition - 1].GetType() == typeof(RecentsDate) && panelList.Controls.Count == deletePosition)
			{
				panelList.Controls.RemoveAt(deletePosition - 1);
			}
			else if (panelList.Controls[deletePosition - 1].GetType() == typeof(RecentsDate) && panelList.Controls.Count >= deletePosition && panelList.Controls[deletePosition].GetType() == typeof(RecentsDate))
			{
				panelList.Controls.RemoveAt(deletePosition - 1);
			}

			// Item removed from the day array
			List<RecentsItem> items = new List<RecentsItem>(mItems);
			// Removing from the list shifts later items down by one.
			items.RemoveAt(index);

			// Changes the call history array
			mItems = items.ToArray();
			int i;
			for(i = 0; i < mItems.Length; i++)
			{
				// Indexes are renumbered to 0..n-1 to match the storage after the deletion.
				mItems[i].setIndex(i);
			}

			// Is not present call history, the date is to delete the day item
			if (mItems.Length == 0)
			{
				// With no entries left, the remaining header controls are removed too.
				deleteControl(panelList);
				panelList.Controls.Clear();
				mDates = null;
			}

			// delete objects
			result = Dc.RecentCallDelete(recent_call);
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("RecentCallDelete error " + result);

			result = Dc.RecentsClear();
			if (result != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL) Log.Error("RecentsClear error " + result);

			// The scroll offset is restored after the list shrinks. WinForms clamps it if the
			// content is now shorter.
			this.AutoScrollPosition = new System.Drawing.Point(0, position);
			OnItemDelete(this, e);
		}

		// Function
		// Edit the conversation time
		private string editCallTime(int seconds)
		{
			// Divided by 60%
			int ss = seconds % 60;
			// Example: 3725 s gives ss=5, ms=62, mm=2, hh=1, so "01：02：05". 125 s gives "02：05"
			// because hours are omitted when zero.
			int ms = seconds / 60;
			int mm = ms % 60;
			int hh = ms / 60;
			
			// The expression format "%d:%02d:%02d"
			string editTime = "";
			// Fields are joined with a full-width colon.
			if (hh != 0) editTime = String.Format("{0:D2}", hh) + "：";
			editTime = editTime + String.Format("{0:D2}", mm) + "：" + String.Format("{0:D2}", ss);
			return editTime;
		}

		// Function
		// To release all of the items contained in the panel
		private void deleteControl(Control item)
		{
			// Recursive. RecentsItem handlers are removed before disposal, so the panel holds no
			// references to disposed items.
			Control[] children = new Control[item.Controls.Count];
			item.Controls.CopyTo(children, 0);
			foreach (Control c in children)
			{
				if (c.Controls.Count > 0)
				{
					// Remove the event handler
					if (c.GetType() == typeof(RecentsItem))
					{
						((RecentsItem)c).DeleteClick	-= OnDeleteClick;
						((RecentsItem)c).DetailClick	-= OnDetailClick;
						((RecentsItem)c).ItemClick		-= OnItemClick;
					}
					deleteControl(c);
				}
				// Item del
				c.Controls.Clear();
				c.Dispose();
			}

			// A collection is forced after bulk disposal of the item controls.
			GC.Collect();
		}

		// Event
		// Control has changed size of the contents layout
		private void panelList_Layout(object sender, LayoutEventArgs e)
		{
			// Always hide vertical scrollbar (only once created: a handle made before the parent's stays off screen on Mono)
			if (((Control)sender).IsHandleCreated) ShowScrollBar(((Control)sender).Handle, 0, 0);
		}
	}
}

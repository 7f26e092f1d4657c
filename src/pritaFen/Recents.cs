/*
 * Shows the call history as two lists, received and sent, with a header of tab and delete buttons
 * and a detail pane for a single entry. isRecvView chooses which RecentsPanel is visible and which
 * one the header buttons act on; isDeleteMode switches the visible list into its delete view.
 * Selecting a received entry stores its history record id in callbackRecentId, and a later call to
 * updateCallback sets that record's callback flag through DataCommon and reloads the received
 * list. Contact edits made from the detail pane refresh the main form's lists and mark this
 * control for a reload when Back is pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using LogArchive;

namespace pritaFen
{
	public class Recents : UserControl
	{
		/// <summary>
		/// True while the received list is shown; the header actions and the Back label follow it.
		/// </summary>
		private bool isRecvView;

		private bool isDeleteMode;

		/// <summary>
		/// Set by contact_Changed so that Back reloads both lists once, then cleared.
		/// </summary>
		private bool isContactChanged;

		private MainForm mainForm;

		private ContactsEdit contactsEditor;

		private RecentsContactAdd contactAdd;

		private IContainer components;

		private Button btnDelete;

		private Button btnSend;

		private Button btnRecv;

		private Button btnDeleteAll;

		private Panel panel2;

		private RecentsPanel recentsSend;

		private RecentsPanel recentsRecv;

		private Button btnBack;

		private RecentsDetail recentsDetail;

		private Label labelHeaderTitle;

		/// <summary>
		/// History record id of a received call chosen for redial; -1 means none is pending, and
		/// updateCallback returns at once for any negative value.
		/// </summary>
		private int callbackRecentId = -1;

		public Recents(MainForm form)
		{
			this.InitializeComponent();
			this.mainForm = form;
			this.isRecvView = true;
			this.isDeleteMode = false;
			this.isContactChanged = false;
			// Both panels share the same handlers, which read the entry from sender (the clicked
			// RecentsItem), so they never need to know which panel raised the event.
			this.recentsSend.DetailClick += new RecentsPanel.ChangeEventHandler(this.recentsPanel_DetailClick);
			this.recentsSend.ItemClick += new RecentsPanel.ChangeEventHandler(this.recentsPanel_ItemClick);
			this.recentsSend.ItemDelete += new RecentsPanel.ChangeEventHandler(this.recentsPanel_ItemDelete);
			this.recentsRecv.DetailClick += new RecentsPanel.ChangeEventHandler(this.recentsPanel_DetailClick);
			this.recentsRecv.ItemClick += new RecentsPanel.ChangeEventHandler(this.recentsPanel_ItemClick);
			this.recentsRecv.ItemDelete += new RecentsPanel.ChangeEventHandler(this.recentsPanel_ItemDelete);
			this.recentsDetail.ConnectClick += new RecentsDetail.ChangeEventHandler(this.recentsDetail_ConnectClick);
			this.recentsDetail.AddClick += new RecentsDetail.ChangeEventHandler(this.recentsDetail_AddClick);
			this.recentsDetail.ModifyClick += new RecentsDetail.ChangeEventHandler(this.recentsDetail_ModifyClick);
			// Starts on the received list, with its tab drawn as pressed.
			this.recentsSend.Hide();
			this.recentsRecv.Show();
			this.recentsDetail.Hide();
			this.labelHeaderTitle.Hide();
			this.btnBack.Hide();
			this.btnRecv.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common_on;
		}

		/// <summary>
		/// Reloads both lists from DataCommon and refreshes the header buttons; when the detail
		/// pane is hidden, the Delete button gets its normal label back and Delete All is shown.
		/// </summary>
		public void setRecents()
		{
			this.recentsSend.setResents(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_SEND);
			this.recentsRecv.setResents(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV);
			this.updateHeaderButtons();
			if (!this.recentsDetail.Visible)
			{
				this.isDeleteMode = false;
				this.btnDelete.Text = LogArchive.Localizer.getString("STR_S3_1_1");
				this.btnDeleteAll.Show();
			}
		}

		/// <summary>
		/// Returns from the detail pane to the current list. While the contacts editor is open
		/// nothing changes, so the detail stays beneath it. Delete All reappears only outside
		/// delete mode.
		/// </summary>
		public void hideDetail()
		{
			if (this.contactsEditor != null && this.contactsEditor.Visible)
			{
				return;
			}
			this.btnDelete.Show();
			this.btnSend.Show();
			this.btnRecv.Show();
			this.btnBack.Hide();
			if (this.isDeleteMode)
			{
				this.btnDeleteAll.Hide();
			}
			else
			{
				this.btnDeleteAll.Show();
			}
			this.labelHeaderTitle.Hide();
			this.recentsDetail.Hide();
			if (this.isRecvView)
			{
				this.recentsRecv.Show();
				this.recentsSend.Hide();
				return;
			}
			this.recentsRecv.Hide();
			this.recentsSend.Show();
		}

		/// <summary>
		/// Enables Delete and Delete All only when the visible list has at least one item. With an
		/// empty list both are disabled and drawn with the common image at brightness 50, and
		/// delete mode is left, so switching to an empty tab never stays in delete mode.
		/// </summary>
		private void updateHeaderButtons()
		{
			int itemCount;
			if (this.isRecvView)
			{
				itemCount = this.recentsRecv.getItemCount();
			}
			else
			{
				itemCount = this.recentsSend.getItemCount();
			}
			if (itemCount > 0)
			{
				this.btnDelete.Enabled = true;
				this.btnDeleteAll.Enabled = true;
				this.btnDelete.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
				this.btnDeleteAll.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
				return;
			}
			this.btnDelete.Enabled = false;
			this.btnDeleteAll.Enabled = false;
			this.btnDelete.BackgroundImage = pritaFen.ImageAdjuster.AdjustBrightness(global::pritaFen.Properties.Resources.header_btn_common, 50);
			this.btnDeleteAll.BackgroundImage = pritaFen.ImageAdjuster.AdjustBrightness(global::pritaFen.Properties.Resources.header_btn_common, 50);
			this.clearDeleteView();
		}

		/// <summary>
		/// Opens the detail pane for the clicked item and hides both lists and the tab and delete
		/// buttons. The Back label names the list it returns to, picked from isRecvView, and every
		/// field of the item is copied into the pane.
		/// </summary>
		private void recentsPanel_DetailClick(object sender, EventArgs e)
		{
			RecentsItem recentsItem = (RecentsItem)sender;
			this.recentsDetail.Show();
			this.labelHeaderTitle.Show();
			this.recentsSend.Hide();
			this.recentsRecv.Hide();
			this.btnDelete.Hide();
			this.btnDeleteAll.Hide();
			this.btnSend.Hide();
			this.btnRecv.Hide();
			this.btnBack.Show();
			if (this.isRecvView)
			{
				this.btnBack.Text = LogArchive.Localizer.getString("STR_S3_1_3");
			}
			else
			{
				this.btnBack.Text = LogArchive.Localizer.getString("STR_S3_1_2");
			}
			this.recentsDetail.setValue(recentsItem.getId(), recentsItem.getIndex(), recentsItem.getName(), recentsItem.getNumber(), recentsItem.getDate(), recentsItem.getTime(), recentsItem.getDuration(), recentsItem.getPicture(), recentsItem.getDir(), recentsItem.getRecentsType(), recentsItem.getCallback());
		}

		/// <summary>
		/// Puts the item's number on the keypad. Only received entries update callbackRecentId;
		/// clicking a sent entry keeps whatever id was stored before.
		/// </summary>
		private void recentsPanel_ItemClick(object sender, EventArgs e)
		{
			RecentsItem recentsItem = (RecentsItem)sender;
			this.mainForm.setKeypadTelNumber(recentsItem.getId(), recentsItem.getNumber());
			if (recentsItem.getDir() == DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV)
			{
				this.callbackRecentId = this.getRecentCallId(recentsItem.getIndex());
			}
		}

		/// <summary>
		/// Deleting an item may empty the list, so the header buttons are re-evaluated.
		/// </summary>
		private void recentsPanel_ItemDelete(object sender, EventArgs e)
		{
			this.updateHeaderButtons();
		}

		/// <summary>
		/// Same as a list click, but the id, number, direction and index come from the detail pane.
		/// </summary>
		private void recentsDetail_ConnectClick(object sender, EventArgs e)
		{
			this.recentsDetail.getNumber();
			this.mainForm.setKeypadTelNumber(this.recentsDetail.getId(), this.recentsDetail.getNumber());
			if (this.recentsDetail.getDir() == DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV)
			{
				this.callbackRecentId = this.getRecentCallId(this.recentsDetail.getIndex());
			}
		}

		/// <summary>
		/// Looks up the history record id at position index of the received list. It runs a
		/// DataCommon session in order: RecentsSetup, RecentCallCreate, RecentsGetCall,
		/// RecentCallGetId; each failure is logged and skips the later steps, leaving -1.
		/// RecentCallDelete and RecentsClear run on every path, including after a failed setup.
		/// Example: index 2 with all steps succeeding returns the id of the third received entry,
		/// while a failing RecentsGetCall returns -1, which updateCallback ignores.
		/// </summary>
		private int getRecentCallId(int index)
		{
			int recentId = -1;
			IntPtr recentCall = IntPtr.Zero;
			DataCommon dataCommon = DataCommon.getInstance();
			DataCommon.DC_RESULT dcResult = dataCommon.RecentsSetup(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV);
			if (dcResult != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("RecentsSetup error value = " + DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV + " " + dcResult);
			}
			else
			{
				dcResult = dataCommon.RecentCallCreate(ref recentCall);
				if (dcResult != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("RecentCallCreate error " + dcResult);
				}
				else
				{
					dcResult = dataCommon.RecentsGetCall(index, recentCall);
					if (dcResult != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
					{
						Log.Error("RecentsGetCall error " + dcResult);
					}
					else
					{
						recentId = dataCommon.RecentCallGetId(recentCall);
						Log.Debug("RecentCallGetId = \"" + recentId + "\"");
					}
				}
			}
			dcResult = dataCommon.RecentCallDelete(recentCall);
			if (dcResult != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("RecentCallDelete error " + dcResult);
			}
			dcResult = dataCommon.RecentsClear();
			if (dcResult != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("RecentsClear error " + dcResult);
			}
			return recentId;
		}

		/// <summary>
		/// Resets the pending id to the -1 sentinel.
		/// </summary>
		public void callbackFlagClear()
		{
			this.callbackRecentId = -1;
		}

		/// <summary>
		/// Marks the stored received call as called back. It scans the received records from index
		/// 0, comparing each id with callbackRecentId; at the first match it sets the callback flag
		/// to 1 and writes the record back with RecentsUpdateCall. A match or any error ends the
		/// scan. If RecentsSetup fails it returns without teardown and keeps the stored id;
		/// otherwise the call object and list are released, the id is reset to -1 and the received
		/// list is reloaded, even when no record matched.
		/// </summary>
		public void updateCallback()
		{
			if (this.callbackRecentId < 0)
			{
				return;
			}
			IntPtr recentCall = IntPtr.Zero;
			DataCommon dataCommon = DataCommon.getInstance();
			DataCommon.DC_RESULT dcResult = dataCommon.RecentsSetup(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV);
			if (dcResult != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("RecentsSetup error value = " + DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV + " " + dcResult);
				return;
			}
			dcResult = dataCommon.RecentCallCreate(ref recentCall);
			if (dcResult != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("RecentCallCreate error " + dcResult);
			}
			else
			{
				int callCount = dataCommon.RecentsGetCallCount();
				Log.Debug("RecentsGetCallCount = \"" + callCount + "\"");
				for (int i = 0; i < callCount; i++)
				{
					dcResult = dataCommon.RecentsGetCall(i, recentCall);
					if (dcResult != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
					{
						Log.Error("RecentsGetCall error " + dcResult);
						break;
					}
					int recentId = dataCommon.RecentCallGetId(recentCall);
					Log.Debug("RecentCallGetId = \"" + recentId + "\"");
					if (this.callbackRecentId == recentId)
					{
						dcResult = dataCommon.RecentCallSetCallbackFlag(recentCall, 1);
						if (dcResult != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
						{
							Log.Error("RecentCallSetCallbackFlag error " + dcResult);
							break;
						}
						dcResult = dataCommon.RecentsUpdateCall(recentCall);
						if (dcResult != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
						{
							Log.Error("RecentsUpdateCall error " + dcResult);
							break;
						}
						break;
					}
				}
			}
			dcResult = dataCommon.RecentCallDelete(recentCall);
			if (dcResult != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("RecentCallDelete error " + dcResult);
			}
			dcResult = dataCommon.RecentsClear();
			if (dcResult != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("RecentsClear error " + dcResult);
			}
			this.callbackFlagClear();
			this.recentsRecv.setResents(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV);
		}

		/// <summary>
		/// Leaves delete mode on both lists, restoring the Delete label and Delete All; does
		/// nothing when not in delete mode.
		/// </summary>
		private void clearDeleteView()
		{
			if (this.isDeleteMode)
			{
				this.isDeleteMode = false;
				this.btnDelete.Text = LogArchive.Localizer.getString("STR_S3_1_1");
				this.btnDeleteAll.Show();
				this.recentsRecv.setDeleteView(this.isDeleteMode);
				this.recentsSend.setDeleteView(this.isDeleteMode);
			}
		}

		/// <summary>
		/// Opens a contact editor for the detail's number. The ContactsEdit is created and added to
		/// this control once, then reused, and its OK event goes to contact_Changed. The number
		/// passes through MainForm.editCallNumber before it is set, and the current list is shown
		/// beneath the editor.
		/// </summary>
		private void recentsDetail_AddClick(object sender, EventArgs e)
		{
			if (this.contactsEditor == null)
			{
				this.contactsEditor = new ContactsEdit();
				this.contactsEditor.setUseRecents();
				this.contactsEditor.OkClick += new ContactsEdit.ChangeEventHandler(this.contact_Changed);
				base.Controls.Add(this.contactsEditor);
			}
			RecentsDetail recentsDetail = (RecentsDetail)sender;
			this.contactsEditor.setValues(true, -1, -1);
			string number = MainForm.editCallNumber(recentsDetail.getNumber());
			this.contactsEditor.setNumber(number);
			this.contactsEditor.BringToFront();
			this.contactsEditor.Show();
			if (this.isRecvView)
			{
				this.recentsRecv.Show();
				this.recentsSend.Hide();
				return;
			}
			this.recentsRecv.Hide();
			this.recentsSend.Show();
		}

		/// <summary>
		/// Like recentsDetail_AddClick, but uses a lazily created RecentsContactAdd whose Changed
		/// event goes to contact_Changed; it is hidden when first added, so only the Show below
		/// reveals it.
		/// </summary>
		private void recentsDetail_ModifyClick(object sender, EventArgs e)
		{
			if (this.contactAdd == null)
			{
				this.contactAdd = new RecentsContactAdd();
				this.contactAdd.Changed += new RecentsContactAdd.ChangeEventHandler(this.contact_Changed);
				base.Controls.Add(this.contactAdd);
				this.contactAdd.Hide();
			}
			RecentsDetail recentsDetail = (RecentsDetail)sender;
			string number = MainForm.editCallNumber(recentsDetail.getNumber());
			this.contactAdd.setNumber(number);
			this.contactAdd.Show();
			this.contactAdd.BringToFront();
			if (this.isRecvView)
			{
				this.recentsRecv.Show();
				this.recentsSend.Hide();
				return;
			}
			this.recentsRecv.Hide();
			this.recentsSend.Show();
		}

		/// <summary>
		/// Copies the new name and image from whichever editor raised the event into the detail
		/// pane, hides its add button, and asks the main form to reload contacts, recents and
		/// favorites. The exact-type checks match only ContactsEdit and RecentsContactAdd
		/// themselves, not types derived from them.
		/// </summary>
		private void contact_Changed(object sender, EventArgs e)
		{
			if (sender.GetType() == typeof(ContactsEdit))
			{
				ContactsEdit contactsEdit = (ContactsEdit)sender;
				this.recentsDetail.setName(contactsEdit.getName());
				this.recentsDetail.setImage(contactsEdit.getImage());
			}
			else if (sender.GetType() == typeof(RecentsContactAdd))
			{
				RecentsContactAdd recentsContactAdd = (RecentsContactAdd)sender;
				this.recentsDetail.setName(recentsContactAdd.getName());
				this.recentsDetail.setImage(recentsContactAdd.getImage());
			}
			this.recentsDetail.hideAddButton();
			this.mainForm.setContacts();
			this.mainForm.setRecents();
			this.mainForm.setFavorites();
			this.isContactChanged = true;
		}

		/// <summary>
		/// Dispatches on the button's Name for every header button.
		/// </summary>
		private void button_Click(object sender, EventArgs e)
		{
			Button button = (Button)sender;
			string name = button.Name;
			if (name == "btnDelete")
			{
				// Toggling applies only to the visible list; the other list is reset by
				// clearDeleteView when the tabs change.
				this.isDeleteMode = !this.isDeleteMode;
				if (this.isRecvView)
				{
					this.recentsRecv.setDeleteView(this.isDeleteMode);
				}
				else
				{
					this.recentsSend.setDeleteView(this.isDeleteMode);
				}
				if (this.isDeleteMode)
				{
					this.btnDelete.Text = LogArchive.Localizer.getString("STR_S3_3_1");
					this.btnDeleteAll.Hide();
					return;
				}
				this.btnDelete.Text = LogArchive.Localizer.getString("STR_S3_1_1");
				this.btnDeleteAll.Show();
				return;
			}
			else
			{
				if (name == "btnDeleteAll")
				{
					// Nothing happens when the visible list is empty; otherwise a confirmation
					// dialog owned by the main form is shown, and only Yes deletes every entry of
					// the visible list.
					if (this.isRecvView)
					{
						if (this.recentsRecv.getItemCount() < 1)
						{
							return;
						}
						LogArchive.Localizer.getString("STR_S3_1_3");
					}
					else
					{
						if (this.recentsSend.getItemCount() < 1)
						{
							return;
						}
						LogArchive.Localizer.getString("STR_S3_1_2");
					}
					CommonDialog commonDialog = new CommonDialog(LogArchive.Localizer.getString("STR_S3_5_4"), LogArchive.Localizer.getString("STR_S3_11_5"), "", "");
					commonDialog.Owner = fa.Program.GetMainForm();
					commonDialog.ShowDialog();
					if (commonDialog.DialogResult == DialogResult.Yes)
					{
						if (this.isRecvView)
						{
							this.recentsRecv.deleteRecentsAll();
							return;
						}
						this.recentsSend.deleteRecentsAll();
						return;
					}
				}
				else if (name == "btnSend")
				{
					if (!this.isRecvView)
					{
						return;
					}
					// Switching tabs re-evaluates the header buttons for the newly visible list
					// and leaves delete mode.
					this.isRecvView = false;
					this.recentsRecv.Hide();
					this.recentsSend.Show();
					this.updateHeaderButtons();
					this.clearDeleteView();
					return;
				}
				else
				{
					if (name == "btnRecv")
					{
						if (this.isRecvView)
						{
							return;
						}
						this.isRecvView = true;
						this.recentsRecv.Show();
						this.recentsSend.Hide();
						this.updateHeaderButtons();
						this.clearDeleteView();
						return;
					}
					else if (name == "btnBack")
					{
						// A reload after Back happens only if a contact was changed while the
						// detail was open.
						this.hideDetail();
						if (this.isContactChanged)
						{
							this.setRecents();
						}
						this.isContactChanged = false;
						return;
					}
				}
				return;
			}
		}

		/// <summary>
		/// Shows the pressed image on a left click. For the tab buttons this image persists and the
		/// other tab is set back to normal, so the pressed image marks the selected tab.
		/// </summary>
		private void button_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			Button button = (Button)sender;
			string name = button.Name;
			button.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common_on;
			if (name == "btnSend")
			{
				this.btnRecv.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
				return;
			}
			if (name == "btnRecv")
			{
				this.btnSend.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
			}
		}

		/// <summary>
		/// Tab buttons keep their pressed image. Other buttons revert, and updateHeaderButtons then
		/// dims Delete and Delete All again if the list is empty, replacing the normal image just
		/// set.
		/// </summary>
		private void button_MouseUp(object sender, MouseEventArgs e)
		{
			Button button = (Button)sender;
			string name = button.Name;
			if (name == "btnSend" || name == "btnRecv")
			{
				return;
			}
			button.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
			this.updateHeaderButtons();
		}

		/// <summary>
		/// Draws the button's BackgroundImage stretched to its client area, then its text centered
		/// in a 14.5-pixel font with its ForeColor.
		/// </summary>
		private void button_Paint(object sender, PaintEventArgs e)
		{
			Button button = (Button)sender;
			e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);
			StringFormat format = new StringFormat
			{
				Alignment = StringAlignment.Center,
				LineAlignment = StringAlignment.Center
			};
			Brush brush = new SolidBrush(button.ForeColor);
			RectangleF layoutRectangle = button.ClientRectangle;
			Font font = new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
			e.Graphics.DrawString(button.Text, font, brush, layoutRectangle, format);
			brush.Dispose();
		}

		/// <summary>
		/// Delete All is hidden whenever the detail pane is visible and shown whenever it is
		/// hidden.
		/// </summary>
		private void recentsDetail_VisibleChanged(object sender, EventArgs e)
		{
			RecentsDetail recentsDetail = (RecentsDetail)sender;
			if (recentsDetail.Visible)
			{
				this.btnDeleteAll.Hide();
				return;
			}
			this.btnDeleteAll.Show();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// btnDelete, btnDeleteAll, btnSend and btnRecv share the Click, Paint and mouse handlers;
		/// btnBack is wired to Click only, so it keeps default drawing and gets no pressed image.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Recents));
			this.panel2 = new Panel();
			this.labelHeaderTitle = new Label();
			this.btnBack = new Button();
			this.btnDeleteAll = new Button();
			this.btnDelete = new Button();
			this.btnRecv = new Button();
			this.btnSend = new Button();
			this.recentsDetail = new RecentsDetail();
			this.recentsRecv = new RecentsPanel();
			this.recentsSend = new RecentsPanel();
			this.panel2.SuspendLayout();
			base.SuspendLayout();
			this.panel2.BackgroundImage = global::pritaFen.Properties.Resources.header_background;
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Controls.Add(this.labelHeaderTitle);
			this.panel2.Controls.Add(this.btnBack);
			this.panel2.Controls.Add(this.btnDeleteAll);
			this.panel2.Controls.Add(this.btnDelete);
			this.panel2.Controls.Add(this.btnRecv);
			this.panel2.Controls.Add(this.btnSend);
			this.panel2.Name = "panel2";
			resources.ApplyResources(this.labelHeaderTitle, "labelHeaderTitle");
			this.labelHeaderTitle.BackColor = Color.Transparent;
			this.labelHeaderTitle.ForeColor = Color.White;
			this.labelHeaderTitle.Name = "labelHeaderTitle";
			this.btnBack.BackColor = Color.Transparent;
			resources.ApplyResources(this.btnBack, "btnBack");
			this.btnBack.FlatAppearance.BorderSize = 0;
			this.btnBack.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnBack.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnBack.ForeColor = Color.White;
			this.btnBack.Name = "btnBack";
			this.btnBack.TabStop = false;
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new EventHandler(this.button_Click);
			this.btnDeleteAll.BackColor = Color.Transparent;
			resources.ApplyResources(this.btnDeleteAll, "btnDeleteAll");
			this.btnDeleteAll.FlatAppearance.BorderSize = 0;
			this.btnDeleteAll.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnDeleteAll.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnDeleteAll.ForeColor = Color.White;
			this.btnDeleteAll.Name = "btnDeleteAll";
			this.btnDeleteAll.TabStop = false;
			this.btnDeleteAll.UseVisualStyleBackColor = false;
			this.btnDeleteAll.Click += new EventHandler(this.button_Click);
			this.btnDeleteAll.Paint += new PaintEventHandler(this.button_Paint);
			this.btnDeleteAll.MouseDown += new MouseEventHandler(this.button_MouseDown);
			this.btnDeleteAll.MouseUp += new MouseEventHandler(this.button_MouseUp);
			this.btnDelete.BackColor = Color.Transparent;
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.FlatAppearance.BorderSize = 0;
			this.btnDelete.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnDelete.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnDelete.ForeColor = Color.White;
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabStop = false;
			this.btnDelete.UseVisualStyleBackColor = false;
			this.btnDelete.Click += new EventHandler(this.button_Click);
			this.btnDelete.Paint += new PaintEventHandler(this.button_Paint);
			this.btnDelete.MouseDown += new MouseEventHandler(this.button_MouseDown);
			this.btnDelete.MouseUp += new MouseEventHandler(this.button_MouseUp);
			this.btnRecv.BackColor = Color.Transparent;
			resources.ApplyResources(this.btnRecv, "btnRecv");
			this.btnRecv.FlatAppearance.BorderSize = 0;
			this.btnRecv.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnRecv.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnRecv.ForeColor = Color.White;
			this.btnRecv.Name = "btnRecv";
			this.btnRecv.TabStop = false;
			this.btnRecv.UseVisualStyleBackColor = false;
			this.btnRecv.Click += new EventHandler(this.button_Click);
			this.btnRecv.Paint += new PaintEventHandler(this.button_Paint);
			this.btnRecv.MouseDown += new MouseEventHandler(this.button_MouseDown);
			this.btnRecv.MouseUp += new MouseEventHandler(this.button_MouseUp);
			this.btnSend.BackColor = Color.Transparent;
			resources.ApplyResources(this.btnSend, "btnSend");
			this.btnSend.FlatAppearance.BorderSize = 0;
			this.btnSend.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnSend.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnSend.ForeColor = Color.White;
			this.btnSend.Name = "btnSend";
			this.btnSend.TabStop = false;
			this.btnSend.UseVisualStyleBackColor = false;
			this.btnSend.Click += new EventHandler(this.button_Click);
			this.btnSend.Paint += new PaintEventHandler(this.button_Paint);
			this.btnSend.MouseDown += new MouseEventHandler(this.button_MouseDown);
			this.btnSend.MouseUp += new MouseEventHandler(this.button_MouseUp);
			this.recentsDetail.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
			resources.ApplyResources(this.recentsDetail, "recentsDetail");
			this.recentsDetail.Name = "recentsDetail";
			this.recentsDetail.VisibleChanged += new EventHandler(this.recentsDetail_VisibleChanged);
			resources.ApplyResources(this.recentsRecv, "recentsRecv");
			this.recentsRecv.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
			this.recentsRecv.Name = "recentsRecv";
			resources.ApplyResources(this.recentsSend, "recentsSend");
			this.recentsSend.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
			this.recentsSend.Name = "recentsSend";
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.None;
			this.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
			base.Controls.Add(this.recentsDetail);
			base.Controls.Add(this.recentsRecv);
			base.Controls.Add(this.recentsSend);
			base.Controls.Add(this.panel2);
			this.DoubleBuffered = true;
			base.Name = "Recents";
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}

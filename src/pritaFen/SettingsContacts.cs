/*
 * Imports contacts from, or exports them to, a CSV file picked in a file dialog, through the
 * DataCommon singleton, and reports the row count or the failure in a non-modal dialog owned by
 * the main form. All three buttons share one click handler that dispatches on the button's Name.
 * They also share mouse and paint handlers that swap and draw the background image. After a
 * successful import, the MainForm given to the constructor is asked to reload its contacts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
	public partial class SettingsContacts : UserControl
	{
		/// <summary>
		/// Form that receives setContacts() after a successful import.
		/// </summary>
		private MainForm mainForm;

		public SettingsContacts(MainForm mainForm)
		{
			InitializeComponent();
			this.mainForm = mainForm;
		}

		private void ImportContacts()
		{
			// The extension check below is case-sensitive, so a name such as "list.CSV" is ignored
			// silently, with no dialog.
			OpenFileDialog ofd = fa.Program.GetMainForm().openfileDialog("contacts.csv", @"C:\", @"(*.csv)|*.csv", LogArchive.Localizer.getString("STR_S6_11_4"));
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				if (ofd.FileName.EndsWith(".csv"))
				{
					DataCommon data = DataCommon.getInstance();
					int nRet = data.CsvImport(ofd.FileName);
					// A non-negative result is a count placed between two localized strings; for
					// example, 12 gives the prefix, then "12", then the suffix. Negative results
					// are error codes, which are logged. Export uses the same convention.
					if (nRet >= 0)
					{
						ShowDialog(LogArchive.Localizer.getString("STR_S6_11_16") + nRet + LogArchive.Localizer.getString("STR_S6_11_15"));
						mainForm.setContacts();
					}
					else
					{
						ShowDialog(LogArchive.Localizer.getString("STR_S6_11_18"));
						Log.Error("CsvImport error " + nRet);
					}
				}
			}
		}

		private void ExportContacts()
		{
			SaveFileDialog sfd = fa.Program.GetMainForm().savefileDialog("contacts.csv", @"C:\", @"(*.csv)|*.csv", LogArchive.Localizer.getString("STR_S6_11_5"));
			if (sfd.ShowDialog() == DialogResult.OK)
			{
				if (sfd.FileName.EndsWith(".csv"))
				{
					DataCommon data = DataCommon.getInstance();
					int nRet = data.CsvExport(sfd.FileName);
					if (0 <= nRet)
					{
						ShowDialog(LogArchive.Localizer.getString("STR_S6_11_17") + nRet + LogArchive.Localizer.getString("STR_S6_11_15"));
					}
					else
					{
						ShowDialog(LogArchive.Localizer.getString("STR_S6_11_19"));
						Log.Error("CsvExport error " + nRet);
					}
				}
			}
		}

		private void ShowDialog(string message)
		{
			// Off the UI thread, the dialog is created and shown through a blocking Invoke; either
			// way it is shown non-modally.
			if (InvokeRequired)
			{
				this.Invoke((MethodInvoker)delegate ()
				{
					CommonDialog cDialog = new CommonDialog("", message, "");
					cDialog.Owner = fa.Program.GetMainForm();
					cDialog.Show();
				});
			}
			else
			{
				CommonDialog cDialog = new CommonDialog("", message, "");
				cDialog.Owner = fa.Program.GetMainForm();
				cDialog.Show();
			}
		}

		private void btnImport_Click(object sender, EventArgs e)
		{
			// Dispatch is by control Name, so renaming a button in the designer disconnects its
			// action. Parent must be a Settings for the first branch's cast.
			String buttonName = ((Button)sender).Name;

			if (buttonName == "btnSettings")
			{
				((Settings)Parent).showSettings();
			}
			else if (buttonName == "btnImport")
			{
				ImportContacts();
			}
			else if (buttonName == "btnExport")
			{
				ExportContacts();
			}
		}

		private void btn_MouseDown_Handler(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}

			Button b = (Button)sender;
			b.BackgroundImage = Properties.Resources.header_btn_common_on;
		}

		private void btn_MouseUp_Handler(object sender, MouseEventArgs e)
		{
			Button b = (Button)sender;
			b.BackgroundImage = Properties.Resources.header_btn_common;
		}

		private void btn_Paint_Handler(object sender, PaintEventArgs e)
		{
			Button b = (Button)sender;

			// The image is stretched over the whole client area, then the text is drawn centered
			// in a 14-pixel font in the button's ForeColor.
			e.Graphics.DrawImage(b.BackgroundImage, b.ClientRectangle);

			StringFormat stringFormat = new StringFormat();
			stringFormat.Alignment = StringAlignment.Center;
			stringFormat.LineAlignment = StringAlignment.Center;
			Brush brush = new SolidBrush(b.ForeColor);
			Font mincho14pixcel = new System.Drawing.Font("MS UI Gothic", 14f, GraphicsUnit.Pixel);
			e.Graphics.DrawString(b.Text, mincho14pixcel, brush, (RectangleF)b.ClientRectangle, stringFormat);
			brush.Dispose();
		}

		private void GetMessageBox(string strErrorMessage)
		{
			if (this.InvokeRequired)
			{
				// Off the UI thread the call re-posts itself asynchronously and returns at once;
				// on the UI thread it shows a modal error dialog.
				MethodInvoker methodInvoker = delegate { GetMessageBox(strErrorMessage); };
				this.BeginInvoke(methodInvoker);
			}
			else
			{
				CommonDialog cDialog = new CommonDialog(LogArchive.Localizer.getString("STR_C_ERR"), strErrorMessage, "");
				cDialog.Owner = fa.Program.GetMainForm();
				cDialog.ShowDialog();
			}
		}

		private void disableControl()
		{
			// Sets the shared MainForm flag and blocks both file buttons; enableControl undoes
			// exactly these changes.
			MainForm.bControlLogin = true;
			pnBody.UseWaitCursor = true;
			btnImport.Enabled = false;
			btnExport.Enabled = false;
		}

		private void enableControl()
		{
			pnBody.UseWaitCursor = false;
			btnImport.Enabled = true;
			btnExport.Enabled = true;
			MainForm.bControlLogin = false;
		}
	}
}

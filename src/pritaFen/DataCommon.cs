/*
 * Gives the program one shared gateway, reached through getInstance, to the native DataCommon.dll
 * library, which holds contacts, groups, recent calls, one-touch entries, billing checks and
 * configuration values. initialize has to run before the rest: it starts the library, picks a data
 * file under the user's application-data folder, sets its passphrase, opens or migrates the file
 * and sets up the group list; cleanup undoes these steps in reverse. Several higher-level methods
 * create native handles with the Create calls, fill or read them, and release them with the
 * matching Delete calls before returning, with list work placed between Setup and Clear calls.
 * Strings go to the library as NUL-terminated UTF-8 bytes from Z and come back as pointers that
 * getUnicode decodes. Library failures are logged and handed back as DC_RESULT codes or default
 * values rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;

namespace pritaFen
{
	/// <summary>
	/// Holds no native state of its own except datFile. Every DllImport below is static, so all
	/// instances, including the shared one in cc, drive the same loaded library.
	/// </summary>
	public class DataCommon
	{
		/* funcs for program use */
		public void datFileDelete()
		{
			// Runs cleanup first, so the group list and database are closed through the library
			// before the file is removed. datFile is set only by initialize, so on an instance
			// that never ran it the path is empty, File.Exists returns false and nothing is
			// deleted.
			cleanup();
			if(File.Exists(datFile))
			{
				File.Delete(datFile);
				Log.Trace("DataCommon dat File delete");
			}
		}

		/* initialize */
		public DC_RESULT initialize()
		{
			// Order matters here. The library is started and put in PBX mode before any database
			// call, the file path and passphrase are given before DCDatabaseOpen, and the group
			// list is set up only after a successful open. Any failing step logs and returns its
			// DC_RESULT at once, so the later steps are not run.
			DC_RESULT result = DC_RESULT.DC_RESULT_SUCCESSFUL;
			Log.Trace("DCInitialize>>");
			result = DCInitialize();
			if(result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("DCInitialize error " + result);
				return result;
			}
			Log.Trace("DCInitialize<<");
			// The result of DCSetMode is not checked; the mode is fixed to DC_MODE_PBX on every
			// start.
			DCSetMode(DC_MODE.DC_MODE_PBX);
			string appName = AppInfo.GetApplicationName();
			// The folder is ApplicationData\<application name>\dat. Directory.CreateDirectory does
			// nothing when the folder exists and also creates missing parent folders, so this can
			// run on every start.
			string datPlace = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + appName + "\\dat";

			//Create in case you don't have a dat folder
			Directory.CreateDirectory(datPlace);
			
			// Example: with an application name of App the file is
			// <ApplicationData>\App\dat\App.dat, inside the folder just created.
			datFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + appName + "\\dat\\" + appName + ".dat";

			// existsOldFile is read before the size check below, so it stays true even when that
			// check deletes the file. Later it decides whether a failed open is retried through
			// DCDatabaseMigrate.
			bool existsOldFile = File.Exists(datFile);
			if (existsOldFile == true)
			{
				FileInfo fileInfo = new FileInfo(datFile);
				// A file of 100 bytes or less is removed through datFileDelete, which also runs
				// cleanup before deleting; a file of 101 bytes is kept.
				if(fileInfo.Length <= 100)
				{
					datFileDelete();
				}
			}

			// The path is handed over as UTF-8 bytes with a terminating zero, so folder names
			// outside ASCII are sent as their UTF-8 encoding rather than through string
			// marshalling.
			result = DCDatabaseSetFilePath(Z(datFile));
			if(result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("DCDatabaseSetFilePath error " + result);
				return result;
			}

			// The passphrase is read with SettingsRegistry.getDcId. On a run where none is stored,
			// a new Guid is formatted with "N" (32 lowercase hex digits, no hyphens) and saved
			// with setDcId, so later starts reuse the same value.
			String passphrase = SettingsRegistry.getDcId();
			if(passphrase == null)
			{
				Guid guid1 = Guid.NewGuid();
				passphrase = guid1.ToString("N");
				SettingsRegistry.setDcId(passphrase);
			}
			// Unlike the path, this argument is a plain string marshalled with the default Ansi
			// CharSet, not a UTF-8 array from Z; a Guid generated above is pure ASCII either way.
			result = DCDatabaseSetPassphrase(passphrase);
			if(result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("DCDatabaseSetPassphrase error " + result);
				return result;
			}

			// If the first open fails and a data file existed at start, the library is asked to
			// migrate it and the open is tried once more. Without an old file, a failed open ends
			// initialize with that result.
			result = DCDatabaseOpen();
			if(result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				if (existsOldFile == true)
				{
					// A failure of DCDatabaseMigrate or of the second open returns that result;
					// there is no third attempt.
					result = DCDatabaseMigrate();
					if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
					{
						Log.Error("DCDatabaseMigrate error " + result);
						return result;
					}
					//Try again
					result = DCDatabaseOpen();
					if(result != DC_RESULT.DC_RESULT_SUCCESSFUL)
					{
						Log.Error("DCDatabaseOpen after migrated error " + result);
						return result;
					}
				}
				else
				{
					Log.Error("DCDatabaseOpen " + result);
					return result;
				}
			}			

			// Group setup runs last, once the database is open; cleanup clears the group list
			// first, so teardown mirrors this order. On this path the returned result is the
			// SUCCESSFUL value from setup.
			result = DCContactBookSetupGroup();
			if(result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("DCContactBookSetupGroup error " + result);
				return result;
			}
			return result;
		}

		/// <summary>
		/// Tears down in the reverse order of initialize: group list, then database, then the
		/// library. A DC_RESULT_INVALID_STATE from clearing the group list or closing the database
		/// stops the sequence at that step. Any other error is logged and the next step still runs.
		/// Exceptions are caught and logged here instead of reaching the caller.
		/// </summary>
		public void cleanup()
		{
			try
			{
				DC_RESULT result = DCContactBookClearGroup();
				if(result != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("DCContactBookClearGroup error " + result);
					if(result == DC_RESULT.DC_RESULT_INVALID_STATE)
					{
						return;
					}
				}
				result = DCDatabaseClose();
				if(result != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("DCDatabaseClose error " + result);
					if(result == DC_RESULT.DC_RESULT_INVALID_STATE)
					{
						return;
					}
				}
				result = DCCleanup();
				if(result != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("DCCleanup error " + result);
				}
			}
			catch(Exception ex)
			{
				Log.AplExLog("DataCommon cleanup:", ex);
			}
		}

		/// <summary>
		/// Reads the configuration key LogArchive.SettingKeys.INITIALIZED_STATUS through the shared
		/// instance. It returns true only when the text parses to exactly 1; any read that does not
		/// return SUCCESSFUL gives false.
		/// </summary>
		public bool getInitialized()
		{
			DC_RESULT result;

			// The capacity of 32 is passed as the buffer size the library may fill with the
			// value's text.
			StringBuilder value = new StringBuilder(32);

			result = getInstance().ConfigGetValue(LogArchive.SettingKeys.INITIALIZED_STATUS, value, value.Capacity);
			if(result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				return false;
			}
			// int.Parse needs the stored text to be a whole number; empty or non-numeric text
			// throws FormatException, which is not caught here. Example: "1" gives true, while "0"
			// or "2" give false.
			int status = int.Parse(value.ToString());

			if(status != 1)
			{
				return false;	
			}

			return true;
		}

		/// <summary>
		/// Chooses a localized carrier name by the thousand-wide band of DC_CARRIER_PLAN the number
		/// falls in, so carrier base values and plan values give the same answer. Example: 3002
		/// (DC_CARRIER_PLAN_AU_S) is not below 3000 but is below 4000, so it gets STR_S6_9_9. 1001
		/// and anything else under 3000 get STR_S6_9_8, and 5000 or more keeps STR_S6_9_11.
		/// </summary>
		public static string getCarrierString(int plan)
		{
			string planName = LogArchive.Localizer.getString("STR_S6_9_11");
			if(plan < (int)(DataCommon.DC_CARRIER_PLAN.DC_CARRIER_AU))
			{
				planName = LogArchive.Localizer.getString("STR_S6_9_8");
			}
			else if(plan < (int)(DataCommon.DC_CARRIER_PLAN.DC_CARRIER_SOFTBANK))
			{
				planName = LogArchive.Localizer.getString("STR_S6_9_9");
			}
			else if(plan < (int)(DataCommon.DC_CARRIER_PLAN.DC_CARRIER_OTHER))
			{
				planName = LogArchive.Localizer.getString("STR_S6_9_10");
			}
			return planName;
		}

		/// <summary>
		/// First narrows to the same bands as getCarrierString, then matches the exact plan value
		/// inside the band. A value that matches no listed plan keeps the default STR_S6_9_11;
		/// examples are a carrier base such as 2000, 1001, and 5001 (DC_CARRIER_PLAN_OTHER).
		/// Example: 2006 is DC_CARRIER_PLAN_DOCOMO_XI and gets STR_S6_9_17.
		/// </summary>
		public static string getMobilePlanString(int plan)
		{
			string planName = LogArchive.Localizer.getString("STR_S6_9_11");

			if(plan < (int)(DataCommon.DC_CARRIER_PLAN.DC_CARRIER_AU))
			{
				if(plan == (int)(DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_DOCOMO_XI))
				{
					planName = LogArchive.Localizer.getString("STR_S6_9_17");
				}
				else if(plan == (int)(DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_DOCOMO_SSVALUE))
				{
					planName = LogArchive.Localizer.getString("STR_S6_9_12");
				}
				else if(plan == (int)(DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_DOCOMO_SVALUE))
				{
					planName = LogArchive.Localizer.getString("STR_S6_9_13");
				}
				else if(plan == (int)(DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_DOCOMO_MVALUE))
				{
					planName = LogArchive.Localizer.getString("STR_S6_9_14");
				}
				else if(plan == (int)(DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_DOCOMO_LVALUE))
				{
					planName = LogArchive.Localizer.getString("STR_S6_9_15");
				}
				else if(plan == (int)(DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_DOCOMO_LLVALUE))
				{
					planName = LogArchive.Localizer.getString("STR_S6_9_16");
				}
			}
			else if(plan < (int)(DataCommon.DC_CARRIER_PLAN.DC_CARRIER_SOFTBANK))
			{
				// AU plans run from 3001 to 3006 in declaration order. For example, 3003 is
				// DC_CARRIER_PLAN_AU_ZSIMPLE and gets STR_S6_9_20.
				if(plan == (int)(DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_AU_SS))
				{
					planName = LogArchive.Localizer.getString("STR_S6_9_18");
				}
				else if(plan == (int)(DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_AU_S))
				{
					planName = LogArchive.Localizer.getString("STR_S6_9_19");
				}
				else if(plan == (int)(DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_AU_ZSIMPLE))
				{
					planName = LogArchive.Localizer.getString("STR_S6_9_20");
				}
				else if(plan == (int)(DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_AU_MSIMPLE))
				{
					planName = LogArchive.Localizer.getString("STR_S6_9_21");
				}
				else if(plan == (int)(DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_AU_LSIMPLE))
				{
					planName = LogArchive.Localizer.getString("STR_S6_9_22");
				}
				else if(plan == (int)(DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_AU_LLSIMPLE))
				{
					planName = LogArchive.Localizer.getString("STR_S6_9_23");
				}
			}
			else if(plan < (int)(DataCommon.DC_CARRIER_PLAN.DC_CARRIER_OTHER))
			{
				// Only 4001 and 4002 have their own keys in this band; 4000 and 4003 to 4999 keep
				// the default.
				if(plan == (int)(DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_SB_WHITE))
				{
					planName = LogArchive.Localizer.getString("STR_S6_9_25");
				}
				else if(plan == (int)(DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_SB_WWHITE))
				{
					planName = LogArchive.Localizer.getString("STR_S6_9_26");
				}
			}
			return planName;
		}

		/// <summary>
		/// Stores one call in the recent-call list. The list for dir is set up, a new call handle
		/// is filled field by field and optionally linked to a contact, the call is added, and the
		/// list is trimmed to DC_RECENT_CALL_MAX entries. A failing field setter logs, deletes the
		/// handle, clears the list and returns, so the call is added only after every setter has
		/// succeeded. Failures of DCRecentsSetup and DCRecentCallCreate are only logged. Nothing is
		/// returned, so callers see failures only in the log.
		/// </summary>
		public void setRecents(string dateTime,
			DC_RECENTS_DIR dir,
			DC_RECENTS_TYPE type,
			int duration,
			string phoneNumber,
			int callback,
			int id)
		{
			DC_RESULT result;
			// recentCall starts as IntPtr.Zero and receives the new handle through the ref
			// argument of DCRecentCallCreate.
			IntPtr recentCall = System.IntPtr.Zero;
			Log.Debug("setRecents(): dt:" + dateTime + " dir:" + dir
					 + " type:" + type + " duration:" + duration + " cb:" + callback);

			result = DCRecentsSetup(dir);
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
                Log.Error("DCRecentsSetup error value = " + dir + " " + result);
			}
			result = DCRecentCallCreate(ref recentCall);
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("DCRecentCallCreate error " + result);
			}
			// The date-time text is passed through Z unchanged; its format is not checked on this
			// side.
			result = DCRecentCallSetDateTime(recentCall, Z(dateTime));
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
                Log.Error("DCRecentCallSetDateTime error value = " + dateTime + " " + result);
				DCRecentCallDelete(recentCall);
				DCRecentsClear();
				return;
			}

			result = DCRecentCallSetDir(recentCall, dir);
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
                Log.Error("DCRecentCallSetDir error value = " + dir + " " + result);
				DCRecentCallDelete(recentCall);
				DCRecentsClear();
				return;
			}

			result = DCRecentCallSetType(recentCall, type);
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
                Log.Error("DCRecentCallSetType error value = " + type + " " + result);
				DCRecentCallDelete(recentCall);
				DCRecentsClear();
				return;
			}

			result = DCRecentCallSetDuration(recentCall, duration);
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
                Log.Error("DCRecentCallSetDuration error value = " + type + " " + result);
				DCRecentCallDelete(recentCall);
				DCRecentsClear();
				return;
			}

			// Only received calls have their number rewritten; numbers of sent calls are stored as
			// given. phoneNumber must not be null when dir is DC_RECENTS_DIR_RECV, because
			// StartsWith is called on it.
			string tempNumber = phoneNumber;
			if (dir == DC_RECENTS_DIR.DC_RECENTS_DIR_RECV)
			{
				if (phoneNumber.StartsWith("+81"))
				{
					// Example: "+81312345678" becomes "0312345678"; the three characters of the
					// +81 prefix are replaced by a single 0.
					tempNumber = "0" + phoneNumber.Substring(3);
				}
				else if (phoneNumber.StartsWith("+"))
				{
					if (1 <= phoneNumber.Length)
					{
						// Any other + prefix is replaced by 010 in front of the remaining digits.
						// For example, "+4420123456" becomes "0104420123456".
						tempNumber = "010" + phoneNumber.Substring(1);
					}
					else
					{
						tempNumber = "010";
					}
				}
			}
			result = DCRecentCallSetPhoneNumber(recentCall, Z(tempNumber));
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("DCRecentCallSetPhoneNumber error = " + result);
				DCRecentCallDelete(recentCall);
				DCRecentsClear();
				return;
			}

			result = DCRecentCallSetCallbackFlag(recentCall, callback);
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("DCRecentCallSetCallbackFlag error value = " + callback + " " + result);
				DCRecentCallDelete(recentCall);
				DCRecentsClear();
				return;
			}

			// A negative id means no contact link. For id 0 and up, a temporary contact handle is
			// filled from the contact book by id and attached to the call. If the contact is not
			// found, the call is still added without a link. The temporary handle is deleted right
			// after in either case, and errors in this block are only logged.
			if (0 <= id)
			{
				IntPtr contact = System.IntPtr.Zero;
				result = DCContactCreate(ref contact);
				if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("ContactCreate error " + result);
				}
				result = DCContactBookRetrieveContact(id, contact);
				if (result == DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					result = DCRecentCallSetContact(recentCall, contact);
					if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
					{
						Log.Error("DCRecentCallSetContact error = " + result);
					}
				}
				result = DCContactDelete(contact);
				if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("ContactDelete error " + result);
				}
			}

			// A failed add discards the call and clears the list, the same as a failed field
			// setter.
			result = DCRecentsAddCall(recentCall);
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("DCRecentsAddCall error " + result);
				DCRecentCallDelete(recentCall);
				DCRecentsClear();
				return;
			}

			// Maximum 50, remove
			int count = DCRecentsGetCallCount();
			Log.Debug("DCRecentsGetCallCount = \"" + count + "\"");
			// The loop deletes the entry at index 50 count - 50 times, relying on later entries
			// moving down to fill that position. Example: with count 53 it runs for i = 50, 51 and
			// 52, deleting at index 50 three times and leaving 50 entries. With 50 or fewer
			// entries nothing is deleted.
			if(DataCommon.DC_RECENT_CALL_MAX < count)
			{
				for(int i=DataCommon.DC_RECENT_CALL_MAX; i<count; i++)
				{
					// A failed deletion stops the trim and returns after the usual release. The
					// newly added call stays in the list, and more than 50 entries may remain.
					result = DCRecentsDeleteCallByIndex(DataCommon.DC_RECENT_CALL_MAX);
					if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
					{
						Log.Error("DCRecentsDeleteCallByIndex error " + result);
						DCRecentCallDelete(recentCall);
						DCRecentsClear();
						return;
					}
				}
			}

			// On the success path the handle is released and the list cleared, the same two calls
			// the failure paths make. Their errors are only logged, because the call has already
			// been added.
			result = DCRecentCallDelete(recentCall);
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("DCRecentCallDelete error " + result);
			}
			result = DCRecentsClear();
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("DCRecentsClear error " + result);
			}
		}

		/// <summary>
		/// Adds a one-touch entry for phone number phoneIndex of contact id. Nothing is added when
		/// the list already holds DC_ONETOUCH_ENTRY_MAX (30) entries; in that case the SUCCESSFUL
		/// result of DCOneTouchSetup is returned. An existing entry for the same contact and phone
		/// returns DC_RESULT_INVALID_PARAM. Otherwise the result of the failing step or of
		/// DCOneTouchAddEntry is returned. The finally block releases all six handles whichever way
		/// the method returns.
		/// </summary>
		public DC_RESULT setOneTouch(int id, int phoneIndex)
		{
			DC_RESULT result;
			IntPtr contact = System.IntPtr.Zero;
			IntPtr phone = System.IntPtr.Zero;
			IntPtr entry = System.IntPtr.Zero;
			IntPtr addTempContact = System.IntPtr.Zero;
			IntPtr addTempPhone = System.IntPtr.Zero;
			IntPtr addPhone = System.IntPtr.Zero;

			try
			{
				result = DCOneTouchSetup();
				if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("DCOneTouchSetup error " + result);
					return result;
				}

				// The count is read once after setup and used both for the limit check and as the
				// bound of the duplicate scan.
				int count = DCOneTouchGetEntryCount();
				Log.Debug("DCOneTouchGetEntryCount = \"" + count + "\"");
				// Example: with 30 entries the check 30 <= 30 is true and nothing is added; with
				// 29 entries the new one becomes the 30th.
				if(DC_ONETOUCH_ENTRY_MAX <= count)
				{
					DCOneTouchClear();
					return result;
				}

				// contact and phone are the handles that go into the new entry. contact is filled
				// from the contact book by id, and phone from that contact's phone list by
				// phoneIndex.
				result = DCContactCreate(ref contact);
				if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("DCContactCreate error " + result);
					return result;
				}
				result = DCContactBookRetrieveContact(id, contact);
				if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("DCContactBookRetrieveContact error value = " + id + " " + result);
					return result;
				}

				result = DCContactPhoneCreate(ref phone);
				if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("DCContactAddressCreate error " + result);
					return result;
				}
				result = DCContactGetPhone(contact, phoneIndex, phone);
				if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("DCContactGetPhone error " + result);
					return result;
				}

				// The contact id and the phone id taken here form the key for the duplicate check;
				// the number text is not compared.
				int selectId = DCContactGetId(contact);
				int selectPhoneId = DCContactPhoneGetId(phone);
				// Three scratch handles are created once and reused for every existing entry in
				// the scan, not created per entry.
				result = DCContactCreate(ref addTempContact);
				if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("DCContactCreate error " + result);
					return result;
				}
				result = DCContactPhoneCreate(ref addTempPhone);
				if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("DCContactAddressCreate error " + result);
					return result;
				}
				result = DCOneTouchEntryCreate(ref addPhone);
				if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("DCOneTouchEntryCreate error " + result);
					return result;
				}

				for(int i=0; i<count; i++)
				{
					result = DCOneTouchGetEntry(i, addPhone);
					if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
					{
						Log.Error("DCOneTouchGetEntry error " + result);
						return result;
					}
					// Entries for which DCOneTouchEntryGetContact does not succeed are skipped by
					// the duplicate check. An entry that matches both ids stops the method with
					// DC_RESULT_INVALID_PARAM before the new entry handle is created.
					result = DCOneTouchEntryGetContact(addPhone, addTempContact, addTempPhone);
					if (result == DC_RESULT.DC_RESULT_SUCCESSFUL)
					{
						int searchId = DCContactGetId(addTempContact);
						int searchPhoneId = DCContactPhoneGetId(addTempPhone);
						if(selectId == searchId)
						{
							if(selectPhoneId == searchPhoneId)
							{
								result = DC_RESULT.DC_RESULT_INVALID_PARAM;
								return result;
							}
						}
					}
				}

				// The new entry handle is created only after the scan, so any earlier return
				// leaves entry at IntPtr.Zero when the finally block runs.
				result = DCOneTouchEntryCreate(ref entry);
				if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("DCOneTouchEntryCreate error " + result);
					return result;
				}

				result = DCOneTouchEntrySetContact(entry, contact, phone);
				if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("DCOneTouchEntrySetContact error " + result);
					return result;
				}

				result = DCOneTouchAddEntry(entry);
				if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("DCOneTouchAddEntry error " + result);
				}
				return result;
			}
			finally
			{
				// The finally block runs on every return, including the early ones. Handles not
				// yet created are passed here as IntPtr.Zero, and every release error is only
				// logged.
				if (DCOneTouchEntryDelete(addPhone) != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("DCOneTouchEntryDelete error");
				}

				if (DCContactPhoneDelete(addTempPhone) != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("DCContactPhoneDelete error");
				}

				if (DCContactDelete(addTempContact) != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("DCContactDelete error");
				}

				if (DCOneTouchEntryDelete(entry) != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("DCOneTouchEntryDelete error");
				}

				if (DCContactPhoneDelete(phone) != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("DCContactPhoneDelete error");
				}

				if (DCContactDelete(contact) != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("DCContactDelete error");
				}

				// Pairs with the DCOneTouchSetup call at the start of the method.
				if (DCOneTouchClear() != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("DCOneTouchClear error");
				}
			}
		}

		/// <summary>
		/// ライブラリへ渡す文字列を UTF-8 にし、終端の 0 を付ける。
		/// </summary>
		private static byte[] Z(string s)
		{
			// String concatenation treats null as empty, so Z(null) is a one-byte array holding
			// only the terminator. Example: "ab" gives the bytes 0x61 0x62 0x00; characters
			// outside ASCII take two to four bytes each.
			return Encoding.UTF8.GetBytes(s + "\0");
		}

		/// <summary>
		/// Turns a text pointer returned by the library back into a string. DCStringLen gives the
		/// number of bytes; they are copied into a managed array and decoded as UTF-8. A length of
		/// zero or less, or any exception during the copy or decode, yields "". The pointer itself
		/// is not freed here.
		/// </summary>
		private string getUnicode(IntPtr head)
		{
			try
			{
				int len = DCStringLen(head);
				if (0 < len)
				{
					byte[] bytes = new byte[len];
					Marshal.Copy(head, bytes, 0, len);
					return Encoding.UTF8.GetString(bytes);
				}
			}
			catch (Exception e)
			{
				Log.AplExLog("getUnicode", e);
			}
			return "";
		}

		/// <summary>
		/// Looks a number up in the contact book in up to nine forms and stops at the first hit,
		/// because every later step runs only while result is not SUCCESSFUL. It tries the number
		/// as given, as rewritten by MainForm.editCallNumber, and as transformed by
		/// PhoneTransformNumber, then the same three forms with a 184 prefix and again with a 186
		/// prefix. On a match the contact handle holds the contact; otherwise the last failing
		/// result is returned.
		/// </summary>
		private DC_RESULT ContactBookFindContactByPhoneNumber2(string phoneNumber, IntPtr contact)
		{
			DC_RESULT result = ContactBookFindContactByPhoneNumber(phoneNumber, contact);
			string findNumber;
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{

				findNumber = MainForm.editCallNumber(phoneNumber);
				result = ContactBookFindContactByPhoneNumber(findNumber, contact);
			}
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				// The transformation writes into a 64-character buffer. If it fails, result keeps
				// that failure and the search moves on to the prefixed forms without a lookup
				// here.
				StringBuilder transformedNumber = new StringBuilder(64);
				result = getInstance().PhoneTransformNumber(phoneNumber, transformedNumber, transformedNumber.Capacity);
				if (result == DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					findNumber = transformedNumber.ToString();
					result = ContactBookFindContactByPhoneNumber(findNumber, contact);
				}
			}

			// Example: for "0312345678" the prefixed forms are "1840312345678" and
			// "1860312345678". Each is tried raw, edited and transformed, in the same order as the
			// plain number.
			string phoneNumber184 = "184" + phoneNumber;
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				result = ContactBookFindContactByPhoneNumber(phoneNumber184, contact);
			}
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{

				findNumber = MainForm.editCallNumber(phoneNumber184);
				result = ContactBookFindContactByPhoneNumber(findNumber, contact);
			}
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				StringBuilder transformedNumber = new StringBuilder(64);
				result = getInstance().PhoneTransformNumber(phoneNumber184, transformedNumber, transformedNumber.Capacity);
				if (result == DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					findNumber = transformedNumber.ToString();
					result = ContactBookFindContactByPhoneNumber(findNumber, contact);
				}
			}

			string phoneNumber186 = "186" + phoneNumber;
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				result = ContactBookFindContactByPhoneNumber(phoneNumber186, contact);
			}
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{

				findNumber = MainForm.editCallNumber(phoneNumber186);
				result = ContactBookFindContactByPhoneNumber(findNumber, contact);
			}
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				StringBuilder transformedNumber = new StringBuilder(64);
				result = getInstance().PhoneTransformNumber(phoneNumber186, transformedNumber, transformedNumber.Capacity);
				if (result == DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					findNumber = transformedNumber.ToString();
					result = ContactBookFindContactByPhoneNumber(findNumber, contact);
				}
			}
			return result;
		}

		/// <summary>
		/// Answers whether any contact matches the number in one of the forms
		/// ContactBookFindContactByPhoneNumber2 tries. The temporary contact handle is deleted
		/// before returning, and if it cannot be created the answer is false.
		/// </summary>
		public bool isAddedContacts(string number)
		{
			DC_RESULT result;
        	IntPtr contact = System.IntPtr.Zero;
			bool add = false;

			result = ContactCreate(ref contact);
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("DCContactCreate error " + result);
				return add;
			}
			result = ContactBookFindContactByPhoneNumber2(number, contact);
			if (result == DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				add = true;
			}

			result = ContactDelete(contact);
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("DCContactDelete error " + result);
			}

			return add;
		}

		/// <summary>
		/// Builds "family given" from the contact with this id, joined by one space. When both
		/// parts are empty or the contact is not found, it returns "". Example: family name A with
		/// an empty given name gives "A ", keeping the trailing space.
		/// </summary>
		public string getNameFromId(int id)
		{
			IntPtr contact = System.IntPtr.Zero;
			// Creation and the name reads go through the shared instance, while retrieval and
			// deletion call the native functions directly; both routes reach the same static
			// imports.
			DataCommon dataCommon = DataCommon.getInstance();
			DC_RESULT dcResult;
			string name = "";
			dcResult = dataCommon.ContactCreate(ref contact);
			if (dcResult != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("ContactCreate error " + dcResult);
			}
			dcResult = DCContactBookRetrieveContact(id, contact);
			if (dcResult == DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				string familyName = dataCommon.ContactGetFamilyName(contact);
				string givenName = dataCommon.ContactGetGivenName(contact);
				if ((familyName != "") || 
					(givenName != ""))
				{
					name = familyName + " " + givenName;
				}
			}
			dcResult = DCContactDelete(contact);
			if (dcResult != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("ContactDelete error " + dcResult);
			}
			return name;
		}

        /// <summary>
        /// Uses the same name format as getNameFromId, but the contact is found by number through
        /// the forms ContactBookFindContactByPhoneNumber2 tries. A failed handle creation or no
        /// match gives "".
        /// </summary>
        public string getNameFromNumber(string number)
        {
        	DC_RESULT result = DC_RESULT.DC_RESULT_SUCCESSFUL;
        	IntPtr contact = System.IntPtr.Zero;
			string name = "";

			result = ContactCreate(ref contact);
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("DCContactCreate error " + result);
				return name;
			}
			result = ContactBookFindContactByPhoneNumber2(number, contact);
			if (result == DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				DataCommon dataCommon = DataCommon.getInstance();
				dataCommon.GetLang();
				string familyName = ContactGetFamilyName(contact);
				string givenName = ContactGetGivenName(contact);
				if ((familyName != "") || 
					(givenName != ""))
				{
					name = familyName + " " + givenName;
				}
			}

			result = ContactDelete(contact);
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("DCContactDelete error " + result);
			}
			return name;
		}

		/// <summary>
		/// Checks whether contact id has a phone whose call-form number equals number once both
		/// pass through MainForm.editCharacterByte. A leading 184 or 186 is removed from number
		/// first. The scan stops at the first match, and the temporary contact and phone handles
		/// are deleted before returning.
		/// </summary>
		public bool findNumberFromContact(int id, string number)
		{
			bool find = false;
			IntPtr contact = System.IntPtr.Zero;
			IntPtr phone = System.IntPtr.Zero;
			DC_RESULT result;

			result = ContactCreate(ref contact);
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("DCContactCreate error " + result);
			}
			result = ContactPhoneCreate(ref phone);
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("DCContactPhoneCreate error " + result);
			}
			result = ContactBookRetrieveContact(id, contact);
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("DCContactBookFindContact error " + result);
			}

			int count = ContactGetPhoneCount(contact);
			for(int i=0; i<count; i++)
			{
				result = ContactGetPhone(contact, i, phone);
				if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("ContactGetPhone error " + result);
				}
				string getNumber = ContactPhoneGetNumber(phone, DC_CONTACT_PHONE_NUMBER_TYPE.DC_CONTACT_PHONE_NUMBER_TYPE_CALL);
				string transformNumber = number;
				// Example: "1860312345678" is compared as "0312345678". The prefix is stripped
				// from a copy inside the loop, so number itself is unchanged.
				if(transformNumber.StartsWith("184") || transformNumber.StartsWith("186"))
				{
					transformNumber = transformNumber.Substring(3);
				}
				if(MainForm.editCharacterByte(transformNumber) == MainForm.editCharacterByte(getNumber))
				{
					find = true;
					break;
				}
			}

			result = ContactPhoneDelete(phone);
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("DCContactPhoneDelete error " + result);
			}
			result = ContactDelete(contact);
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("DCContactDelete error " + result);
			}
			return find;
		}

        /// <summary>
        /// Deletes the recent calls with the given ids from the combined sent-and-received list.
        /// Each id is looked up with RecentsFindCall right before its deletion, so indexes shifted
        /// by earlier deletions do not matter. A failed setup, creation, deletion or release is
        /// returned in preference to DC_RESULT_NOT_FOUND, which in turn is returned in preference
        /// to SUCCESSFUL.
        /// </summary>
        public DC_RESULT deleteRecents(List<int> ids)
        {
			DataCommon dataCommon = DataCommon.getInstance();
			DC_RESULT finalResult = DC_RESULT.DC_RESULT_SUCCESSFUL;
			DC_RESULT result;
            IntPtr recentCall = System.IntPtr.Zero;
			DC_RECENTS_DIR dir = DC_RECENTS_DIR.DC_RECENTS_DIR_SENDRECV;

			result = dataCommon.RecentsSetup(dir);
			if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
                Log.Error("RecentsSetup error value = " + dir + " " + result);
			}
			else
			{
	            result = dataCommon.RecentCallCreate(ref recentCall);
				if (result != DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("RecentCallCreate error " + result);
				}
				else
				{
					int count = dataCommon.RecentsGetCallCount();
					Log.Debug("RecentsGetCallCount = \"" + count + "\"");
					// ids are walked from last to first. An empty list deletes nothing and returns
					// SUCCESSFUL when the handle and list calls succeed.
					for(int i=ids.Count - 1; 0<=i; i--)
					{
						int index = dataCommon.RecentsFindCall(ids[i]);
						// An id that is not found sets the final result to NOT_FOUND. The loop
						// skips it and goes on to the next id.
						if(index < 0)
						{
							finalResult = DC_RESULT.DC_RESULT_NOT_FOUND;
		                    Log.Error("RecentsFindCall not found value = " + index + " " + result);
							continue;
						}

						result = dataCommon.RecentsDeleteCallByIndex(index);
						if(result != DC_RESULT.DC_RESULT_SUCCESSFUL)
						{
		                    Log.Error("RecentsDeleteCallByIndex error value = " + index + " " + result);
							// A failed deletion ends the loop at once, so ids earlier in the list
							// are left in place.
							break;
						}
					}
				}
			}
            // The call handle is released and the list cleared on every path, including a failed
            // setup where recentCall is still IntPtr.Zero. A failure of either release step
            // replaces result.
            DC_RESULT releaseResult = dataCommon.RecentCallDelete(recentCall);
			if (releaseResult != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				result = releaseResult;
				Log.Error("RecentCallDelete error " + result);
			}

			releaseResult = dataCommon.RecentsClear();
			if (releaseResult != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				result = releaseResult;
				Log.Error("RecentsClear error " + result);
			}
			// Example: for ids [5, 9], where 9 is missing and 5 is deleted, result stays
			// SUCCESSFUL and finalResult is NOT_FOUND, so NOT_FOUND is returned. If clearing the
			// list had also failed, that error would be returned instead.
			if(result != DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				return result;
			}
			return finalResult;
		}

		/* preference+ DataCommon implementation */
		public DC_RESULT SetLang(DC_LANG lang)	{return DCSetLang(lang);}
		/// <summary>
		/// The wrappers from here on pass their arguments to the native function of the same name
		/// with a DC prefix. Text sent as byte arrays is converted with Z, and text results are
		/// read with getUnicode.
		/// </summary>
		public DC_LANG GetLang()				{return DCGetLang();}

		/* config_settings DataCommon implementations */
		public DC_RESULT ConfigGetValue(string key, StringBuilder value, int bufSize)
										{return DCConfigGetValue(key, value, bufSize);}
		/// <summary>
		/// The key and value cross as plain strings with the default Ansi CharSet, not as UTF-8
		/// arrays from Z.
		/// </summary>
		public DC_RESULT ConfigSetValue(string key, string value)
										{return DCConfigSetValue(key, value);}

		/* contact_group DataCommon implementation */
		public int ContactBookGetGroupCount()
											{return DCContactBookGetGroupCount();}
		/// <summary>
		/// Insert, Update and Retrieve take a group handle from ContactGroupCreate. GetGroup and
		/// DeleteGroupByIndex take an index from 0 to ContactBookGetGroupCount() - 1, the range
		/// ContactBookDeleteAllGroup walks.
		/// </summary>
		public DC_RESULT ContactBookInsertGroup(IntPtr group)
											{return DCContactBookInsertGroup(group);}
		public DC_RESULT ContactBookUpdateGroup(IntPtr group)
											{return DCContactBookUpdateGroup(group);}
		public DC_RESULT ContactBookDeleteGroupByIndex(int index)
											{return DCContactBookDeleteGroupByIndex(index);}
		public DC_RESULT ContactBookGetGroup(int index, IntPtr group)
											{return DCContactBookGetGroup(index, group);}
		public int ContactBookGetContactCountInGroup(IntPtr group)
											{return DCContactBookGetContactCountInGroup(group);}
		public DC_RESULT ContactBookRetrieveGroup(int id, IntPtr group)
											{return DCContactBookRetrieveGroup(id, group);}

		/* Contact DataCommon implementation */
		public DC_RESULT ContactBookSetupContact(IntPtr group)
											{return DCContactBookSetupContact(group);}
		/// <summary>
		/// ContactBookSetupContact takes a group handle and ContactBookClearContact takes none.
		/// This is the same Setup and Clear pairing used for the recent-call and one-touch lists.
		/// </summary>
		public DC_RESULT ContactBookClearContact()
											{return DCContactBookClearContact();}
		public int ContactBookGetContactCount()
											{return DCContactBookGetContactCount();}
		public DC_RESULT ContactBookInsertContact(IntPtr contact)
											{return DCContactBookInsertContact(contact);}
		public DC_RESULT ContactBookDeleteContact(IntPtr contact)
											{return DCContactBookDeleteContact(contact);}
		public DC_RESULT ContactBookUpdateContact(IntPtr contact)
											{return DCContactBookUpdateContact(contact);}
		public DC_RESULT ContactBookGetContact(int index, IntPtr contact)
											{return DCContactBookGetContact(index, contact);}
		/// <summary>
		/// ContactBookFindContactByPhoneNumber2 calls this up to nine times per lookup; on success
		/// the passed contact handle holds the match.
		/// </summary>
		public DC_RESULT ContactBookFindContactByPhoneNumber(string phoneNumber, IntPtr contact)
											{return DCContactBookFindContactByPhoneNumber(Z(phoneNumber), contact);}
		public DC_RESULT ContactBookFindContactByEmailAddress(string emailAddress, IntPtr contact)
											{return DCContactBookFindContactByEmailAddress(Z(emailAddress), contact);}
		/// <summary>
		/// All three strings go through Z, so a null name is sent as an empty string.
		/// </summary>
		public DC_RESULT ContactBookFindContactByPhoneNumberAndName(string phoneNumber, string givenName, string familyName, IntPtr contact)
											{return DCContactBookFindContactByPhoneNumberAndName(Z(phoneNumber), Z(givenName), Z(familyName), contact);}
		public int ContactBookFindIndex(DC_CONTACT_RANGE range)
											{return DCContactBookFindIndex(range);}
		public int ContactBookGetIndexHead(DC_CONTACT_RANGE range)
											{return DCContactBookGetIndexHead(range);}
		/// <summary>
		/// Retrieval is by the contact's id, not by its position in the book. findNumberFromContact
		/// uses this wrapper, and the other id-based methods here call the same native function
		/// directly.
		/// </summary>
		public DC_RESULT ContactBookRetrieveContact(int id, IntPtr contact)
											{return DCContactBookRetrieveContact(id, contact);}
		
		/* ContactGroup DataCommon implementation */
		public DC_RESULT ContactGroupCreate(ref IntPtr group)
											{return DCContactGroupCreate(ref group);}
		/// <summary>
		/// Each ContactGroupCreate is paired with a ContactGroupDelete. ContactBookDeleteAllGroup
		/// reuses one handle for the whole loop and releases it once at the end.
		/// </summary>
		public DC_RESULT ContactGroupDelete(IntPtr group)
											{return DCContactGroupDelete(group);}
		public int ContactGroupGetId(IntPtr group)
											{return DCContactGroupGetId(group);}
		public DC_CONTACT_GROUP_TYPE ContactGroupGetType(IntPtr group)
											{return DCContactGroupGetType(group);}
		public DC_RESULT ContactGroupSetLabel(IntPtr group, string label)
											{return DCContactGroupSetLabel(group, Z(label));}
		/// <summary>
		/// Text getters follow this pattern: the library returns a pointer and getUnicode turns it
		/// into a string, so a pointer of zero length comes back as "".
		/// </summary>
		public string ContactGroupGetLabel(IntPtr group)
		{
			IntPtr head = DCContactGroupGetLabel(group);
			return getUnicode(head);
		}
		public DC_RESULT ContactGroupSetColor(IntPtr group, int color)
											{return DCContactGroupSetColor(group, color);}
		public int ContactGroupGetColor(IntPtr group)
											{return DCContactGroupGetColor(group);}
		
		/* Contact DataCommon implementation */
		public DC_RESULT ContactCreate(ref IntPtr contact)
											{return DCContactCreate(ref contact);}
		public DC_RESULT ContactDelete(IntPtr contact)
											{return DCContactDelete(contact);}
		public DC_RESULT ContactClear(IntPtr contact)
											{return DCContactClear(contact);}
		public int ContactGetId(IntPtr contact)
											{return DCContactGetId(contact);}
		public DC_RESULT ContactJoinGroup(IntPtr contact, IntPtr group)
											{return DCContactJoinGroup(contact, group);}
		public DC_RESULT ContactLeaveGroup(IntPtr contact, IntPtr group)
											{return DCContactLeaveGroup(contact, group);}
		public int ContactIsInGroup(IntPtr contact, IntPtr group)
											{return DCContactIsInGroup(contact, group);}
		/// <summary>
		/// getNameFromId and getNameFromNumber read the given and family names through these
		/// getters.
		/// </summary>
		public string ContactGetGivenName(IntPtr contact)
		{
			IntPtr head = DCContactGetGivenName(contact);
			return getUnicode(head);
		}
		public string ContactGetGivenNameKana(IntPtr contact)
		{
			IntPtr head = DCContactGetGivenNameKana(contact);
			return getUnicode(head);
		}
		public DC_RESULT ContactSetGivenName(IntPtr contact, string name)
											{return DCContactSetGivenName(contact, Z(name));}
		public DC_RESULT ContactSetGivenNameKana(IntPtr contact, string kana)
											{return DCContactSetGivenNameKana(contact, Z(kana));}
		public string ContactGetFamilyName(IntPtr contact)
		{
			IntPtr head = DCContactGetFamilyName(contact);
			return getUnicode(head);
		}
		public string ContactGetFamilyNameKana(IntPtr contact)
		{
			IntPtr head = DCContactGetFamilyNameKana(contact);
			return getUnicode(head);
		}
		public DC_RESULT ContactSetFamilyName(IntPtr contact, string name)
											{return DCContactSetFamilyName(contact, Z(name));}
		public DC_RESULT ContactSetFamilyNameKana(IntPtr contact, string kana)
											{return DCContactSetFamilyNameKana(contact, Z(kana));}
		
		/// <summary>
		/// Phone indexes run from 0 to ContactGetPhoneCount(contact) - 1, the range
		/// findNumberFromContact iterates. DC_CONTACT_MAX_PHONE holds 3.
		/// </summary>
		public int ContactGetPhoneCount(IntPtr contact)
											{return DCContactGetPhoneCount(contact);}
		public DC_RESULT ContactAddPhone(IntPtr contact, IntPtr phone)
											{return DCContactAddPhone(contact, phone);}
		public DC_RESULT ContactGetPhone(IntPtr contact, int index, IntPtr phone)
											{return DCContactGetPhone(contact, index, phone);}
		public DC_RESULT ContactSetPhone(IntPtr contact, int index, IntPtr phone)
											{return DCContactSetPhone(contact, index, phone);}
		public DC_RESULT ContactRemovePhone(IntPtr contact, int index)
											{return DCContactRemovePhone(contact, index);}
		public bool ContactHasFreePhone(IntPtr contact)
		{
			int retInt = DCContactHasFreePhone(contact);
			// True only for a native result of exactly 1; 0, 2 or a negative value all give false.
			// By contrast, PhoneIsApproved and PhoneIsFree treat any nonzero value as true.
			if (retInt != 1)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		public int ContactGetEmailCount(IntPtr contact)
											{return DCContactGetEmailCount(contact);}
		public DC_RESULT ContactAddEmail(IntPtr contact, IntPtr email)
											{return DCContactAddEmail(contact, email);}
		public DC_RESULT ContactGetEmail(IntPtr contact, int index, IntPtr email)
											{return DCContactGetEmail(contact, index, email);}
		public DC_RESULT ContactSetEmail(IntPtr contact, int index, IntPtr email)
											{return DCContactSetEmail(contact, index, email);}
		public DC_RESULT ContactRemoveEmail(IntPtr contact, int index)
											{return DCContactRemoveEmail(contact, index);}
		public string ContactGetWebUrl(IntPtr contact)
		{
			IntPtr head = DCContactGetWebUrl(contact);
			return getUnicode(head);
		}
		public DC_RESULT ContactSetWebUrl(IntPtr contact, string webUrl)
											{return DCContactSetWebUrl(contact, Z(webUrl));}
		public string ContactGetOrganization(IntPtr contact)
		{
			IntPtr head = DCContactGetOrganization(contact);
			return getUnicode(head);
		}
		public DC_RESULT ContactSetOrganization(IntPtr contact, string organization)
											{return DCContactSetOrganization(contact, Z(organization));}
		/// <summary>
		/// Address handles from ContactAddressCreate are filled by ContactGetAddress and stored by
		/// ContactSetAddress.
		/// </summary>
		public DC_RESULT ContactGetAddress(IntPtr contact, IntPtr address)
											{return DCContactGetAddress(contact, address);}
		public DC_RESULT ContactSetAddress(IntPtr contact, IntPtr address)
											{return DCContactSetAddress(contact, address);}
		public string ContactGetBirthDay(IntPtr contact)
		{
			IntPtr head = DCContactGetBirthDay(contact);
			return getUnicode(head);
		}
		public DC_RESULT ContactSetBirthDay(IntPtr contact, string birthDay)
											{return DCContactSetBirthDay(contact, Z(birthDay));}
		public string ContactGetMemo(IntPtr contact)
		{
			IntPtr head = DCContactGetMemo(contact);
			return getUnicode(head);
		}
		public DC_RESULT ContactSetMemo(IntPtr contact, string memo)
											{return DCContactSetMemo(contact, Z(memo));}
		public DC_CONTACT_RANGE ContactGetIndexRange(IntPtr contact)
											{return DCContactGetIndexRange(contact);}

		/* Contact DataCommon implementation */
		public int ContactBookGetContactCheck(int index)
											{return DCContactBookGetContactCheck(index);}
		public DC_RESULT ContactBookSetContactCheckByString(string filter)
											{return DCContactBookSetContactCheckByString(Z(filter));}
		
		/* ContactPhoto DataCommon implementation */
		public Bitmap ContactGetPicture(IntPtr contact)
		{
			// The picture pointer and its byte count come from two separate calls. A zero pointer
			// returns null without asking for the length.
			IntPtr src = DCContactGetPicture(contact);
			Bitmap bitmap = null;
			if (src != System.IntPtr.Zero)
			{
				int len = DCContactGetPictureBytes(contact);
				byte[] pBuffer = new byte[len];
				Marshal.Copy(src, pBuffer, 0, len);
				// ImageConverter builds an Image from the copied byte array, and the cast requires
				// that image to be a Bitmap.
				ImageConverter converter = new ImageConverter();
				bitmap = (Bitmap)converter.ConvertFrom(pBuffer);
			}
			return bitmap;
		}
		public DC_RESULT ContactSetPicture(IntPtr contact, Bitmap picture)
		{
			byte[] buf;
			// A null picture is sent as an empty array with length 0. Otherwise the image is
			// encoded as BMP in a memory stream before it is handed over.
			if (picture == null)
			{
				buf = new byte[0];
			}
			else
			{
				MemoryStream stream = new MemoryStream();
				picture.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
				buf = stream.GetBuffer();
				stream.Close();
			}
			return DCContactSetPicture(contact, buf, buf.Length);
		}
		
		/* ContactPhone DataCommon implementation */
		public DC_RESULT ContactPhoneCreate(ref IntPtr contactPhone)
											{return DCContactPhoneCreate(ref contactPhone);}
		public DC_RESULT ContactPhoneDelete(IntPtr contactPhone)
											{return DCContactPhoneDelete(contactPhone);}
		public string ContactPhoneGetLabel(IntPtr contactPhone)
		{
			IntPtr head = DCContactPhoneGetLabel(contactPhone);
			return getUnicode(head);
		}
		public DC_RESULT ContactPhoneSetLabel(IntPtr contactPhone, string label)
											{return DCContactPhoneSetLabel(contactPhone, Z(label));}
		/// <summary>
		/// type selects which stored form of the number comes back; findNumberFromContact asks for
		/// DC_CONTACT_PHONE_NUMBER_TYPE_CALL.
		/// </summary>
		public string ContactPhoneGetNumber(IntPtr contactPhone, DC_CONTACT_PHONE_NUMBER_TYPE type)
		{
			IntPtr head = DCContactPhoneGetNumber(contactPhone, type);
			return getUnicode(head);
		}
		public DC_RESULT ContactPhoneSetNumber(IntPtr contactPhone, string originalNumber)
											{return DCContactPhoneSetNumber(contactPhone, Z(originalNumber));}
		
		/* ContactEmail DataCommon implementation */
		public DC_RESULT ContactEmailCreate(ref IntPtr contactEmail)
											{return DCContactEmailCreate(ref contactEmail);}
		public DC_RESULT ContactEmailDelete(IntPtr contactEmail)
											{return DCContactEmailDelete(contactEmail);}
		public string ContactEmailGetLabel(IntPtr contactEmail)
		{
			IntPtr head = DCContactEmailGetLabel(contactEmail);
			return getUnicode(head);
		}
		public DC_RESULT ContactEmailSetLabel(IntPtr contactEmail, string label)
											{return DCContactEmailSetLabel(contactEmail, Z(label));}
		public string ContactEmailGetAddress(IntPtr contactEmail)
		{
			IntPtr head = DCContactEmailGetAddress(contactEmail);
			return getUnicode(head);
		}
		public DC_RESULT ContactEmailSetAddress(IntPtr contactEmail, string address)
											{return DCContactEmailSetAddress(contactEmail, Z(address));}
	
		/* ContactAddress DataCommon implementation */
		public DC_RESULT ContactAddressCreate(ref IntPtr contactAddress)
											{return DCContactAddressCreate(ref contactAddress);}
		/// <summary>
		/// Address handles created above are released here after ContactGetAddress or
		/// ContactSetAddress has used them.
		/// </summary>
		public DC_RESULT ContactAddressDelete(IntPtr contactAddress)
											{return DCContactAddressDelete(contactAddress);}
		public string ContactAddressGetLabel(IntPtr contactAddress)
		{
			IntPtr head = DCContactAddressGetLabel(contactAddress);
			return getUnicode(head);
		}
		public DC_RESULT ContactAddressSetLabel(IntPtr contactAddress, string label)
											{return DCContactAddressSetLabel(contactAddress, Z(label));}
		public string ContactAddressGetStreet(IntPtr contactAddress)
		{
			IntPtr head = DCContactAddressGetStreet(contactAddress);
			return getUnicode(head);
		}
		public DC_RESULT ContactAddressSetStreet(IntPtr contactAddress, string street)
											{return DCContactAddressSetStreet(contactAddress, Z(street));}
		public string ContactAddressGetCity(IntPtr contactAddress)
		{
			IntPtr head = DCContactAddressGetCity(contactAddress);
			return getUnicode(head);
		}
		public DC_RESULT ContactAddressSetCity(IntPtr contactAddress, string city)
											{return DCContactAddressSetCity(contactAddress, Z(city));}
		public string ContactAddressGetRegion(IntPtr contactAddress)
		{
			IntPtr head = DCContactAddressGetRegion(contactAddress);
			return getUnicode(head);
		}
		public DC_RESULT ContactAddressSetRegion(IntPtr contactAddress, string region)
											{return DCContactAddressSetRegion(contactAddress, Z(region));}
		public string ContactAddressGetPostalCode(IntPtr contactAddress)
		{
			IntPtr head = DCContactAddressGetPostalCode(contactAddress);
			return getUnicode(head);
		}
		public DC_RESULT ContactAddressSetPostalCode(IntPtr contactAddress, string postalCode)
											{return DCContactAddressSetPostalCode(contactAddress, Z(postalCode));}
		public string ContactAddressGetCountry(IntPtr contactAddress)
		{
			IntPtr head = DCContactAddressGetCountry(contactAddress);
			return getUnicode(head);
		}
		public DC_RESULT ContactAddressSetCountry(IntPtr contactAddress, string country)
											{return DCContactAddressSetCountry(contactAddress, Z(country));}

		/* OneTouch DataCommon implementation */
		public DC_RESULT OneTouchSetup()
											{return DCOneTouchSetup();}
		/// <summary>
		/// OneTouchSetup and OneTouchClear enclose work on the one-touch list, as setOneTouch does
		/// with the native calls directly.
		/// </summary>
		public DC_RESULT OneTouchClear()
											{return DCOneTouchClear();}
		public int OneTouchGetEntryCount()
											{return DCOneTouchGetEntryCount();}
		public DC_RESULT OneTouchGetEntry(int index, IntPtr oneTouchEntry)
											{return DCOneTouchGetEntry(index, oneTouchEntry);}
		/// <summary>
		/// Indexes run from 0 to OneTouchGetEntryCount() - 1; setOneTouch adds no entry once the
		/// count reaches DC_ONETOUCH_ENTRY_MAX.
		/// </summary>
		public DC_RESULT OneTouchDeleteEntryByIndex(int index)
											{return DCOneTouchDeleteEntryByIndex(index);}
		public DC_RESULT OneTouchDeleteAllEntries()
											{return DCOneTouchDeleteAllEntries();}
		public DC_RESULT OneTouchMoveEntry(int fromIndex, int toIndex)
											{return DCOneTouchMoveEntry(fromIndex, toIndex);}
		public DC_RESULT OneTouchEntryCreate(ref IntPtr oneTouchEntry)
											{return DCOneTouchEntryCreate(ref oneTouchEntry);}
		public DC_RESULT OneTouchEntryDelete(IntPtr oneTouchEntry)
											{return DCOneTouchEntryDelete(oneTouchEntry);}

		public string OneTouchEntryGetPhoneNumber(IntPtr oneTouchEntry)
		{
			IntPtr head = DCOneTouchEntryGetPhoneNumber(oneTouchEntry);
			return getUnicode(head);
		}
		/// <summary>
		/// Fills the given contact and phone handles from the entry; setOneTouch reads their ids to
		/// find a duplicate.
		/// </summary>
		public DC_RESULT OneTouchEntryGetContact(IntPtr oneTouchEntry, IntPtr contact, IntPtr phone)
											{return DCOneTouchEntryGetContact(oneTouchEntry, contact, phone);}
		
		/* CSV DataCommon implementation */
		public int CsvExport(string filePath)
											{return DCCsvExport(filePath);}
		/// <summary>
		/// The CSV calls return a plain int, not a DC_RESULT, and pass the path as a default Ansi
		/// string rather than UTF-8 bytes from Z.
		/// </summary>
		public int CsvImport(string filePath)
											{return DCCsvImport(filePath);}
		
		/* Number Check DataCommon implementation */
		public DC_RESULT PhoneMakeUserPart(string originalNumber, int beAnonymous, ref int isAnonymous, StringBuilder userPart, uint bufLen)
											{return DCPhoneMakeUserPart(Z(originalNumber), beAnonymous, ref isAnonymous, userPart, bufLen);}
		/// <summary>
		/// Any nonzero native result counts as true, so negative values read as true as well.
		/// </summary>
		public bool PhoneIsApproved(string number)
		{
			int result = DCPhoneIsApproved(Z(number));
			if (result == 0)	return (false);
			else				return (true);
		}
		public bool PhoneIsFree(string number)
		{
			int result = DCPhoneIsFree(Z(number));
			if (result == 0)	return (false);
			else				return (true);
		}
		/// <summary>
		/// BillCheck and BillAccumulateCheck are static and are called without an instance; the
		/// charge comes back through the ref argument amount.
		/// </summary>
		public static DC_RESULT BillCheck(ref uint amount, string normalizedNumber, DC_CARRIER_PLAN carrierPlan, uint durationInSec)
											{return DCBillCheck(ref amount, Z(normalizedNumber), carrierPlan, durationInSec);}
		public static DC_RESULT BillAccumulateCheck(uint total, uint tenTimeYen, uint durationInSec)
											{return DCBillAccumulateCheck(total, tenTimeYen, durationInSec);}
		/// <summary>
		/// Unlike BillGetCumulativeChecks, this wrapper passes monthAgo without the
		/// DC_BILL_EXPIRATION cap.
		/// </summary>
		public DC_RESULT BillDeleteCumulativeCheck(uint monthAgo)
											{return DCBillDeleteCumulativeCheck(monthAgo);}
		public static DC_RESULT BillGetCumulativeChecks(uint monthAgo, ref uint numberOfCall, ref uint durationOfCall, ref uint advantage, ref uint total)
		{
			// Example: monthAgo 9 is lowered to 6 (DC_BILL_EXPIRATION) before the call, while 0 to
			// 6 pass unchanged. The four counters are written back through their ref arguments.
			if (monthAgo > DC_BILL_EXPIRATION)
			{
				monthAgo = DC_BILL_EXPIRATION;
			}
			return DCBillGetCumulativeChecks(monthAgo, ref numberOfCall,
				ref durationOfCall,
				ref advantage,
				ref total);
		}

		
		/* Contact PhoneTransformNumber DataCommon implementation */
		public DC_RESULT PhoneTransformNumber(string originalNumber, StringBuilder transformedNumber, int bufLen)
											{return DCPhoneTransformNumber(Z(originalNumber), transformedNumber, bufLen);}
	
		/* Time Initialize DataCommon implementation */
		public DC_RESULT TimeInitialize(string accessDTime)
										{return DCTimeInitialize(Z(accessDTime));}
		
		/* Recents DataCommon implementation */
		public DC_RESULT RecentsSetup(DC_RECENTS_DIR dir)
											{return DCRecentsSetup(dir);}
		/// <summary>
		/// RecentsSetup and RecentsClear enclose list work; deleteRecents uses these wrappers,
		/// while setRecents calls the native pair directly.
		/// </summary>
		public DC_RESULT RecentsClear()
											{return DCRecentsClear();}
		public int RecentsGetCallCount()
											{return DCRecentsGetCallCount();}
		/// <summary>
		/// Returns the list index of the call with this id, or a negative value when it is absent,
		/// which is how deleteRecents reads it.
		/// </summary>
		public int RecentsFindCall(int id)
											{return DCRecentsFindCall(id);}
		public DC_RESULT RecentsGetCall(int index, IntPtr recentCall)
											{return DCRecentsGetCall(index, recentCall);}
		public DC_RESULT RecentsUpdateCall(IntPtr recentCall)
											{return DCRecentsUpdateCall(recentCall);}
		public DC_RESULT RecentsDeleteCallByIndex(int index)
											{return DCRecentsDeleteCallByIndex(index);}

		/// <summary>
		/// Deletes every group with a non-empty label, using one reusable group handle. Groups
		/// whose label is empty are kept. The results of the group reads and deletions are not
		/// checked.
		/// </summary>
		public void ContactBookDeleteAllGroup()
		{
			DataCommon dataCommon = DataCommon.getInstance();
			IntPtr group = System.IntPtr.Zero;
			DC_RESULT result;

			result = dataCommon.ContactGroupCreate(ref group);
			int i;
			// The group count is read again on every pass of the condition, so it follows the
			// deletions.
			for (i = 0; i < dataCommon.ContactBookGetGroupCount(); i++)
			{
				result = dataCommon.ContactBookGetGroup(i, group);
				string sName = dataCommon.ContactGroupGetLabel(group);

				if (sName.Length > 0)
				{
					DCContactBookDeleteGroup(group);

					// Setting i to -1 makes the loop's i++ restart at index 0 after a deletion.
					// Example: labels "", "X", "Y" delete X, restart, skip "", delete Y, restart,
					// skip "", and end with one group.
					i = -1;
				}
			}
			// The single handle is released once after the loop.
			result = dataCommon.ContactGroupDelete(group);
		}
		public DC_RESULT RecentsDeleteAllCalls()
											{return DCRecentsDeleteAllCalls();}
		
		/* RecentCall DataCommon implementation */
		public DC_RESULT RecentCallCreate(ref IntPtr recentCall)
											{return DCRecentCallCreate(ref recentCall);}
		public DC_RESULT RecentCallDelete(IntPtr recentCall)
											{return DCRecentCallDelete(recentCall);}
		public int RecentCallGetId(IntPtr recentCall)
											{return DCRecentCallGetId(recentCall);}
		/// <summary>
		/// The date-time text stored by setRecents through DCRecentCallSetDateTime is read back
		/// here as decoded UTF-8.
		/// </summary>
		public string RecentCallGetDateTime(IntPtr recentCall)
		{
			IntPtr head = DCRecentCallGetDateTime(recentCall);
			return getUnicode(head);
		}
		public DC_RECENTS_TYPE RecentCallGetType(IntPtr recentCall)
											{return DCRecentCallGetType(recentCall);}
		public int RecentCallGetDuration(IntPtr recentCall)
											{return DCRecentCallGetDuration(recentCall);}
		public string RecentCallGetPhoneNumber(IntPtr recentCall)
		{
			IntPtr head = DCRecentCallGetPhoneNumber(recentCall);
			return getUnicode(head);
		}
		public int RecentCallGetCallbackFlag(IntPtr recentCall)
											{return DCRecentCallGetCallbackFlag(recentCall);}
		public DC_RESULT RecentCallSetCallbackFlag(IntPtr recentCall, int flag)
											{return DCRecentCallSetCallbackFlag(recentCall, flag);}
		public DC_RESULT RecentCallGetContact(IntPtr recentCall, IntPtr contact)
											{return DCRecentCallGetContact(recentCall, contact);}

		/// <summary>
		/// The constructor is public and does nothing, so more instances can be made. They share
		/// the static native functions with cc but have their own datFile, which stays empty until
		/// initialize runs on that instance.
		/// </summary>
		public DataCommon()
		{
		}

		/// <summary>
		/// The shared instance handed out by getInstance, created once when the class is first
		/// used. getInitialized, getNameFromId, deleteRecents, ContactBookDeleteAllGroup and
		/// ContactBookFindContactByPhoneNumber2 reach the library through it.
		/// </summary>
		private static DataCommon cc = new DataCommon();

		/// <summary>
		/// Full path of the database file; initialize sets it and datFileDelete uses it.
		/// </summary>
		private string datFile = "";

		public static DataCommon getInstance()
			{return cc;}
		/// <summary>
		/// Named values for the int color argument of ContactGroupSetColor. Each fits in 24 bits,
		/// and INITIAL is 0.
		/// </summary>
		public const int DC_CONTACT_GROUP_COLOR_INITIAL = 0;
		public const int DC_CONTACT_GROUP_COLOR_LEMON = 0xf2e760;
		public const int DC_CONTACT_GROUP_COLOR_YELLOW = 0xf3d425;
		public const int DC_CONTACT_GROUP_COLOR_MANDARIN_ORANGE = 0xfca63b;
		public const int DC_CONTACT_GROUP_COLOR_ORANGE = 0xff8944;
		public const int DC_CONTACT_GROUP_COLOR_BEIGE = 0xfedcbd;
		public const int DC_CONTACT_GROUP_COLOR_BROWN = 0x7c5642;
		public const int DC_CONTACT_GROUP_COLOR_OCHER = 0xb98744;
		public const int DC_CONTACT_GROUP_COLOR_DARK_BROWN = 0x57453a;
		public const int DC_CONTACT_GROUP_COLOR_VERMILION = 0xe05645;
		public const int DC_CONTACT_GROUP_COLOR_RED = 0xc2383f;
		public const int DC_CONTACT_GROUP_COLOR_PEACH = 0xd882a5;
		public const int DC_CONTACT_GROUP_COLOR_REDDISH_PURPLE = 0xf067a6;
		public const int DC_CONTACT_GROUP_COLOR_PURPLE = 0x4a3f75;
		public const int DC_CONTACT_GROUP_COLOR_AQUA = 0x5ea5c4;
		public const int DC_CONTACT_GROUP_COLOR_YELLOW_GREEN = 0x94a639;
		public const int DC_CONTACT_GROUP_COLOR_GREEN = 0x008954;
		public const int DC_CONTACT_GROUP_COLOR_DARK_GREEN = 0x235d50;
		public const int DC_CONTACT_GROUP_COLOR_BLUE = 0x436ba1;
		public const int DC_CONTACT_GROUP_COLOR_ULTRAMARINE = 0x005394;
		public const int DC_CONTACT_GROUP_COLOR_INDIGO = 0x244974;
		public const int DC_CONTACT_GROUP_COLOR_GRAY = 0x767676;
		public const int DC_CONTACT_GROUP_COLOR_RUSSET = 0x847461;
		public const int DC_CONTACT_GROUP_COLOR_BLACK = 0x3E3E3E;
		public const int DC_CONTACT_GROUP_COLOR_WHITE = 0xe1e2e2;

		/// <summary>
		/// These are static fields rather than constants, so their values can be changed at run
		/// time; both hold 3.
		/// </summary>
		public static int DC_CONTACT_MAX_PHONE = 3;
		public static int DC_CONTACT_MAX_EMAIL = 3;

		public const int DC_ONETOUCHCALL_ENTRY_ID_INVALID = -1;
		public const int DC_RECENTS_CALL_ID_INVALID = -1;

		/// <summary>
		/// setOneTouch adds no entry once the list holds this many.
		/// </summary>
		private const int DC_ONETOUCH_ENTRY_MAX = 30;
		private const int DC_PHONE_NUMBER_LENGTH_MAX = 256;
		/// <summary>
		/// setRecents trims the recent-call list back to this many entries after each add.
		/// </summary>
		private const int DC_RECENT_CALL_MAX = 50;

		/// <summary>
		/// Mirrors the int result codes of the library: 0 is success and every other listed value
		/// is negative. Code in this class compares against DC_RESULT_SUCCESSFUL rather than
		/// testing the sign, so an unlisted value the library returns still counts as a failure.
		/// </summary>
		public enum DC_RESULT : int
		{
			DC_RESULT_SUCCESSFUL			=  0,
			DC_RESULT_PROGRAM_ERROR			= -1,
			DC_RESULT_SYSTEM_ERROR			= -2,
			DC_RESULT_INVALID_PARAM			= -3,
			DC_RESULT_INVALID_STATE			= -4,
			DC_RESULT_UNSUPPORTED			= -5,
			DC_RESULT_INSUFFICIENT_MEMORY	= -6,
			DC_RESULT_INSUFFICIENT_BUFFER	= -7,
			DC_RESULT_NOT_FOUND				= -8,
			DC_RESULT_DATABASE_ERROR		= -100,
			DC_RESULT_FILE_NOT_FOUND		= -21,
			DC_RESULT_FILE_WRITE_ERROR		= -22,
			DC_RESULT_FILE_READ_ERROR		= -23,
			DC_RESULT_FATAL_ERROR			= -65535
		};

		/// <summary>
		/// Carriers sit at multiples of 1000 and their plans follow in the same thousand.
		/// getCarrierString and getMobilePlanString depend on these bands, so a plan placed outside
		/// its carrier's thousand would be named after the wrong carrier.
		/// </summary>
		public enum DC_CARRIER_PLAN : int
		{
			/* 050 plus */
			DC_CARRIER_PLAN_TORVETIAPRITAFEN		= 1001,
			/* docomo */
			DC_CARRIER_DOCOMO					= 2000,
			/// <summary>
			/// Members without an explicit value count up from the carrier base, so
			/// DC_CARRIER_PLAN_DOCOMO_SVALUE is 2001 and DC_CARRIER_PLAN_DOCOMO_XI is 2006.
			/// Inserting a member renumbers the ones after it, which changes the numbers passed to
			/// DCBillCheck.
			/// </summary>
			DC_CARRIER_PLAN_DOCOMO_SVALUE,
			DC_CARRIER_PLAN_DOCOMO_SSVALUE,
			DC_CARRIER_PLAN_DOCOMO_MVALUE,
			DC_CARRIER_PLAN_DOCOMO_LVALUE,
			DC_CARRIER_PLAN_DOCOMO_LLVALUE,
			DC_CARRIER_PLAN_DOCOMO_XI,
			/* au */
			DC_CARRIER_AU						= 3000,
			DC_CARRIER_PLAN_AU_SS,
			DC_CARRIER_PLAN_AU_S,
			DC_CARRIER_PLAN_AU_ZSIMPLE,
			DC_CARRIER_PLAN_AU_MSIMPLE,
			DC_CARRIER_PLAN_AU_LSIMPLE,
			DC_CARRIER_PLAN_AU_LLSIMPLE,
			/* SoftBank */
			DC_CARRIER_SOFTBANK					= 4000,
			DC_CARRIER_PLAN_SB_WHITE,
			DC_CARRIER_PLAN_SB_WWHITE,
			/*others*/
			DC_CARRIER_OTHER					= 5000,
			DC_CARRIER_PLAN_OTHER,
		};

		/// <summary>
		/// Values 0 to 3 as returned by ContactGroupGetType.
		/// </summary>
		public enum DC_CONTACT_GROUP_TYPE : int
		{
			DC_CONTACT_GROUP_TYPE_ALL,
			DC_CONTACT_GROUP_TYPE_STANDALONE,
			DC_CONTACT_GROUP_TYPE_FREE,
			DC_CONTACT_GROUP_TYPE_CUSTOM
		};

		/// <summary>
		/// Values 0 to 2 select which stored form ContactPhoneGetNumber returns.
		/// </summary>
		public enum DC_CONTACT_PHONE_NUMBER_TYPE : int
		{
			DC_CONTACT_PHONE_NUMBER_TYPE_ORIGINAL,
			DC_CONTACT_PHONE_NUMBER_TYPE_NORMALIZED,
			DC_CONTACT_PHONE_NUMBER_TYPE_CALL
		};

		/// <summary>
		/// The single-letter values equal the ASCII codes of A to Z. Each two-letter range is 0x100
		/// plus the code of its first letter, so DC_CONTACT_RANGE_DF is 0x100 + 0x44 = 0x144. The
		/// high byte separates the letter ranges, kana rows (0x2xx), numbers (0x300) and the rest
		/// (0x400), and NONE is -1.
		/// </summary>
		public enum DC_CONTACT_RANGE : int
		{
			DC_CONTACT_RANGE_NONE	= -1,
			DC_CONTACT_RANGE_A		= 0x41,
			DC_CONTACT_RANGE_B		= 0x42,
			DC_CONTACT_RANGE_C		= 0x43,
			DC_CONTACT_RANGE_D		= 0x44,
			DC_CONTACT_RANGE_E		= 0x45,
			DC_CONTACT_RANGE_F		= 0x46,
			DC_CONTACT_RANGE_G		= 0x47,
			DC_CONTACT_RANGE_H		= 0x48,
			DC_CONTACT_RANGE_I		= 0x49,
			DC_CONTACT_RANGE_J		= 0x4A,
			DC_CONTACT_RANGE_K		= 0x4B,
			DC_CONTACT_RANGE_L		= 0x4C,
			DC_CONTACT_RANGE_M		= 0x4D,
			DC_CONTACT_RANGE_N		= 0x4E,
			DC_CONTACT_RANGE_O		= 0x4F,
			DC_CONTACT_RANGE_P		= 0x50,
			DC_CONTACT_RANGE_Q		= 0x51,
			DC_CONTACT_RANGE_R		= 0x52,
			DC_CONTACT_RANGE_S		= 0x53,
			DC_CONTACT_RANGE_T		= 0x54,
			DC_CONTACT_RANGE_U		= 0x55,
			DC_CONTACT_RANGE_V		= 0x56,
			DC_CONTACT_RANGE_W		= 0x57,
			DC_CONTACT_RANGE_X		= 0x58,
			DC_CONTACT_RANGE_Y		= 0x59,
			DC_CONTACT_RANGE_Z		= 0x5A,
			DC_CONTACT_RANGE_AC		= 0x141,
			DC_CONTACT_RANGE_DF		= 0x144,
			DC_CONTACT_RANGE_GI		= 0x147,
			DC_CONTACT_RANGE_JL		= 0x14A,
			DC_CONTACT_RANGE_MO		= 0x14D,
			DC_CONTACT_RANGE_PS		= 0x150,
			DC_CONTACT_RANGE_TY		= 0x154,
			DC_CONTACT_RANGE_ALPHABET		= 0x100,
			/// <summary>
			/// The kana rows count up from 0x201 to 0x20A in declaration order.
			/// </summary>
			DC_CONTACT_RANGE_KANA_A			= 0x201,
			DC_CONTACT_RANGE_KANA_KA		= 0x202,
			DC_CONTACT_RANGE_KANA_SA		= 0x203,
			DC_CONTACT_RANGE_KANA_TA		= 0x204,
			DC_CONTACT_RANGE_KANA_NA		= 0x205,
			DC_CONTACT_RANGE_KANA_HA		= 0x206,
			DC_CONTACT_RANGE_KANA_MA		= 0x207,
			DC_CONTACT_RANGE_KANA_YA		= 0x208,
			DC_CONTACT_RANGE_KANA_RA		= 0x209,
			DC_CONTACT_RANGE_KANA_WA		= 0x20A,
			DC_CONTACT_RANGE_NUMBER			= 0x300,
			DC_CONTACT_RANGE_ETC			= 0x400
		};

		/// <summary>
		/// Upper bound for monthAgo in BillGetCumulativeChecks. It is static and writable, so
		/// changing it at run time changes that cap.
		/// </summary>
		public static uint DC_BILL_EXPIRATION = 6;
		public static bool bDCInvalid = false;
		
		/// <summary>
		/// Implicit values 0 to 6, passed to DCRecentCallSetType and returned by
		/// DCRecentCallGetType.
		/// </summary>
		public enum DC_RECENTS_TYPE : int
		{
			DC_RECENTS_TYPE_TOLD,
			DC_RECENTS_TYPE_BUSY,
			DC_RECENTS_TYPE_CANCEL,
			DC_RECENTS_TYPE_REJECT,
			DC_RECENTS_TYPE_ABSENT,
			DC_RECENTS_TYPE_NOTFOUND,
			DC_RECENTS_TYPE_INCOMING
		};
		
		public enum DC_CONTACT_SORT : int
		{
			DC_CONTACT_SORT_NAME_H2A
		};

		/// <summary>
		/// setRecents rewrites numbers only for DC_RECENTS_DIR_RECV (1), and deleteRecents works on
		/// DC_RECENTS_DIR_SENDRECV (2).
		/// </summary>
		public enum DC_RECENTS_DIR : int
		{
			DC_RECENTS_DIR_SEND,
			DC_RECENTS_DIR_RECV,
			DC_RECENTS_DIR_SENDRECV
		};

		/// <summary>
		/// Values 0 and 1, passed unchanged by SetLang and returned by GetLang.
		/// </summary>
		public enum DC_LANG : int
		{
			DC_LANG_JP,
			DC_LANG_ENG
		};

		/// <summary>
		/// initialize always selects DC_MODE_PBX, which is 2.
		/// </summary>
		public enum DC_MODE : int
		{
			DC_MODE_CON,
			DC_MODE_BIZ,
			DC_MODE_PBX
		};

		/// *****
		/// DataCommon declaration start
		/// *****

		/* preference+ DataCommon declaration */
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCSetLang(DC_LANG lang);

		/// <summary>
		/// DCGetLang returns the DC_LANG value directly instead of a DC_RESULT.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_LANG DCGetLang();
		
		/* initialize/cleanup DataCommon declaration */
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCInitialize();

		/// <summary>
		/// Called by initialize right after a successful DCInitialize.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCSetMode(DC_MODE mode);

		/// <summary>
		/// The last step of cleanup; it runs only when neither earlier step returned
		/// DC_RESULT_INVALID_STATE.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCCleanup();
		
		/* Time initialize DataCommon declaration */
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCTimeInitialize(byte[] accessDTime);

		/* database/config_settings DataCommon declaration */
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCDatabaseSetFilePath(byte[] filePath);
		
		/// <summary>
		/// The passphrase crosses as a plain string with the default Ansi CharSet, unlike the UTF-8
		/// byte array used for the file path.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCDatabaseSetPassphrase(string passphrase);
		
		/// <summary>
		/// initialize calls this once, and a second time after DCDatabaseMigrate when a data file
		/// existed at start.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCDatabaseOpen();
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCDatabaseClose();
		
		/// <summary>
		/// Called only from initialize, after the first open of a file that existed at start has
		/// failed.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCDatabaseMigrate();
		
		/// <summary>
		/// value is an output buffer and bufSize its capacity in characters; both strings use the
		/// default Ansi CharSet.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCConfigGetValue(string key,
														 StringBuilder value,
														 int bufSize);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCConfigSetValue(string key,
														 string value);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCConfigDeleteValue(string key);

		/* ContactGroup DataCommon declaration */
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookSetupGroup();
		
		/// <summary>
		/// Cleared first in cleanup, undoing DCContactBookSetupGroup, which is the last step of
		/// initialize.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookClearGroup();
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCContactBookGetGroupCount();
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookInsertGroup(IntPtr group);
		
		/// <summary>
		/// Takes a filled group handle; ContactBookDeleteAllGroup calls it directly rather than
		/// through a wrapper.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookDeleteGroup(IntPtr group);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookUpdateGroup(IntPtr group);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookDeleteGroupByIndex(int index);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookGetGroup(int index, IntPtr group);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCContactBookFindGroup(int id);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCContactBookGetContactCountInGroup(IntPtr group);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookRetrieveGroup(int id, IntPtr group);
		
		/* Contact DataCommon declaration */
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookSetupContact(IntPtr group);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookClearContact();
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCContactBookGetContactCount();
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookInsertContact(IntPtr contact);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookDeleteContact(IntPtr contact);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookUpdateContact(IntPtr contact);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookGetContact(int index, IntPtr contact);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCContactBookFindContact(int id);
		
		/// <summary>
		/// Text parameters declared as byte[] with LPArray receive the NUL-terminated UTF-8 arrays
		/// from Z, so no string marshalling is applied to them.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookFindContactByPhoneNumber(
				[MarshalAs(UnmanagedType.LPArray)] byte[] phoneNumber, 
				IntPtr contact);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookFindContactByEmailAddress(
				[MarshalAs(UnmanagedType.LPArray)] byte[] emailAddress, 
				IntPtr contact);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookFindContactByPhoneNumberAndName(
				[MarshalAs(UnmanagedType.LPArray)] byte[] phoneNumber, 
				[MarshalAs(UnmanagedType.LPArray)] byte[] givenName,
				[MarshalAs(UnmanagedType.LPArray)] byte[] familyName,
				IntPtr contact);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCContactBookFindIndex(DC_CONTACT_RANGE range);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCContactBookGetIndexHead(DC_CONTACT_RANGE range);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCContactBookGetIndexTail(DC_CONTACT_RANGE range);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookGetIndexRange(DC_CONTACT_RANGE range, ref int indexHead, ref int indexTail);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCContactBookGetContactCheck(int index);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookSetContactCheck(int index, int check);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookSetContactCheckByGroup(IntPtr group, int check);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookSetContactCheckStandAlone(int check);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookSetContactCheckByString(
																			  [MarshalAs(UnmanagedType.LPArray)] byte[] filter);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookSetContactCheckAll(int check);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactBookRetrieveContact(int id, IntPtr contact);
		
		/* ContactPhoto DataCommon declaration */
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCContactGetPictureBytes(IntPtr contact);
		
		/// <summary>
		/// Returns a pointer to the picture bytes or IntPtr.Zero; ContactGetPicture asks for the
		/// length separately with DCContactGetPictureBytes.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr DCContactGetPicture(IntPtr contact);

		/// <summary>
		/// src and srcSize describe the bytes handed over; ContactSetPicture passes an empty array
		/// and 0 for a null picture.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactSetPicture(IntPtr contact, [MarshalAs(UnmanagedType.LPArray)] byte[] src, int srcSize);
		
		/* ContactGroup DataCommon declaration */
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactGroupCreate(ref IntPtr group);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactGroupDelete(IntPtr group);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCContactGroupGetId(IntPtr group);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_CONTACT_GROUP_TYPE DCContactGroupGetType(IntPtr group);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactGroupSetLabel(IntPtr group, 
															   [MarshalAs(UnmanagedType.LPArray)] byte[] label);
		
		/// <summary>
		/// Text getters declared to return IntPtr hand back a pointer that getUnicode measures with
		/// DCStringLen and decodes.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr DCContactGroupGetLabel(IntPtr group);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactGroupSetColor(IntPtr group, int color);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCContactGroupGetColor(IntPtr group);
		
		/* Contact DataCommon declaration */
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactCreate(ref IntPtr contact);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactDelete(IntPtr contact);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactClear(IntPtr contact);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCContactGetId(IntPtr contact);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactJoinGroup(IntPtr contact, IntPtr group);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactLeaveGroup(IntPtr contact, IntPtr group);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCContactIsInGroup(IntPtr contact, IntPtr group);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr DCContactGetGivenName(IntPtr contact);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactSetGivenName(IntPtr contact, 
															  [MarshalAs(UnmanagedType.LPArray)] byte[] givenName);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr DCContactGetGivenNameKana(IntPtr contact);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactSetGivenNameKana(IntPtr contact, 
																  [MarshalAs(UnmanagedType.LPArray)] byte[] givenNameKana);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr DCContactGetFamilyName(IntPtr contact);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactSetFamilyName(IntPtr contact, 
															   [MarshalAs(UnmanagedType.LPArray)] byte[] familyName);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr DCContactGetFamilyNameKana(IntPtr contact);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactSetFamilyNameKana(IntPtr contact, 
																   [MarshalAs(UnmanagedType.LPArray)] byte[] familyNameKana);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCContactGetPhoneCount(IntPtr contact);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactAddPhone(IntPtr contact, IntPtr phone);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactGetPhone(IntPtr contact, int index, IntPtr phone);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactSetPhone(IntPtr contact, int index, IntPtr phone);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactRemovePhone(IntPtr contact, int index);
		
		/// <summary>
		/// Returns an int that ContactHasFreePhone reads as true only when it is 1.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCContactHasFreePhone(IntPtr contact);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCContactGetEmailCount(IntPtr contact);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactAddEmail(IntPtr contact, IntPtr email);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactGetEmail(IntPtr contact, int index, IntPtr email);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactSetEmail(IntPtr contact, int index, IntPtr email);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactRemoveEmail(IntPtr contact, int index);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr DCContactGetWebUrl(IntPtr contact);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactSetWebUrl(IntPtr contact, 
														   [MarshalAs(UnmanagedType.LPArray)] byte[] webUrl);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr DCContactGetOrganization(IntPtr contact);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactSetOrganization(IntPtr contact, 
																 [MarshalAs(UnmanagedType.LPArray)] byte[] organization);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactGetAddress(IntPtr contact, IntPtr address);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactSetAddress(IntPtr contact, IntPtr address);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr DCContactGetBirthDay(IntPtr contact);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactSetBirthDay(IntPtr contact, 
															 [MarshalAs(UnmanagedType.LPArray)] byte[] birthDay);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr DCContactGetMemo(IntPtr contact);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactSetMemo(IntPtr contact, 
														 [MarshalAs(UnmanagedType.LPArray)] byte[] memo);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_CONTACT_RANGE DCContactGetIndexRange(IntPtr contact);
		
		/* ContactPhone DataCommon declaration */
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactPhoneCreate(ref IntPtr contactPhone);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactPhoneDelete(IntPtr contactPhone);
		
		/// <summary>
		/// Gives a phone handle's id; setOneTouch compares these ids, together with contact ids, to
		/// find a duplicate entry.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCContactPhoneGetId(IntPtr group);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr DCContactPhoneGetLabel(IntPtr contactPhone);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactPhoneSetLabel(IntPtr contactPhone, 
															   [MarshalAs(UnmanagedType.LPArray)] byte[] label);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr DCContactPhoneGetNumber(IntPtr contactPhone, DC_CONTACT_PHONE_NUMBER_TYPE type);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactPhoneSetNumber(IntPtr contactPhone, 
																[MarshalAs(UnmanagedType.LPArray)] byte[] originalNumber);
		
		/* ContactEmail DataCommon declaration */
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactEmailCreate(ref IntPtr contactEmail);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactEmailDelete(IntPtr contactEmail);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr DCContactEmailGetLabel(IntPtr contactEmail);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactEmailSetLabel(IntPtr contactEmail, 
															   [MarshalAs(UnmanagedType.LPArray)] byte[] label);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr DCContactEmailGetAddress(IntPtr contactEmail);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactEmailSetAddress(IntPtr contactEmail, 
																 [MarshalAs(UnmanagedType.LPArray)] byte[] address);
		
		/* ContactAddress DataCommon declaration */
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactAddressCreate(ref IntPtr contactAddress);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactAddressDelete(IntPtr contactAddress);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr DCContactAddressGetLabel(IntPtr contactAddress);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactAddressSetLabel(IntPtr contactAddress, 
																 [MarshalAs(UnmanagedType.LPArray)] byte[] label);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr DCContactAddressGetStreet(IntPtr contactAddress);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactAddressSetStreet(IntPtr contactAddress, 
																  [MarshalAs(UnmanagedType.LPArray)] byte[] street);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr DCContactAddressGetCity(IntPtr contactAddress);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactAddressSetCity(IntPtr contactAddress, 
																[MarshalAs(UnmanagedType.LPArray)] byte[] city);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr DCContactAddressGetRegion(IntPtr contactAddress);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactAddressSetRegion(IntPtr contactAddress, 
																  [MarshalAs(UnmanagedType.LPArray)] byte[] region);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr DCContactAddressGetPostalCode(IntPtr contactAddress);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactAddressSetPostalCode(IntPtr contactAddress, 
																	  [MarshalAs(UnmanagedType.LPArray)] byte[] postalCode);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr DCContactAddressGetCountry(IntPtr contactAddress);
		
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCContactAddressSetCountry(IntPtr contactAddress, 
																   [MarshalAs(UnmanagedType.LPArray)] byte[] country);
		
	    /* ONE_TOUCH_DIAL DataCommon declaration */
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCOneTouchSetup();

		/// <summary>
		/// Paired with DCOneTouchSetup. setOneTouch calls it in its finally block and also on its
		/// full-list return.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCOneTouchClear();

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCOneTouchGetEntryCount();

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCOneTouchFindEntry(int entryId);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCOneTouchAddEntry(IntPtr oneTouchEntry);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCOneTouchGetEntry(int index, IntPtr oneTouchEntry);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCOneTouchUpdateEntry(IntPtr oneTouchEntry);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCOneTouchDeleteEntry(IntPtr oneTouchEntry);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCOneTouchDeleteEntryByIndex(int index);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCOneTouchDeleteAllEntries();

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCOneTouchMoveEntry(int fromIndex, int toIndex);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCOneTouchRetrieveEntry(int id, IntPtr oneTouchEntry);

		/// <summary>
		/// setOneTouch creates two entry handles, one for scanning the list and one for the new
		/// entry, and releases both with DCOneTouchEntryDelete.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCOneTouchEntryCreate(ref IntPtr oneTouchEntry);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCOneTouchEntryDelete(IntPtr oneTouchEntry);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCOneTouchEntryGetId(IntPtr oneTouchEntry);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr DCOneTouchEntryGetPhoneNumber(IntPtr oneTouchEntry);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCOneTouchEntrySetPhoneNumber(IntPtr oneTouchEntry, 
																		 [MarshalAs(UnmanagedType.LPArray)] byte[] phoneNumber);

		/// <summary>
		/// Fills the contact and phone handles passed in; setOneTouch creates both beforehand.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCOneTouchEntryGetContact(IntPtr oneTouchEntry, IntPtr contact, IntPtr phone);

		/// <summary>
		/// Attaches the contact and phone to the entry; setOneTouch calls it before
		/// DCOneTouchAddEntry.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCOneTouchEntrySetContact(IntPtr oneTouchEntry, IntPtr contact, IntPtr phone);
		
		/* RECENT_CALL DataCommon declaration */
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCRecentsSetup(DC_RECENTS_DIR dir);

		/// <summary>
		/// Paired with DCRecentsSetup; setRecents calls it on each of its return paths after setup.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCRecentsClear();

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCRecentsGetCallCount();

		/// <summary>
		/// Returns an index for the given id, or a negative value when it is absent, as
		/// deleteRecents checks.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCRecentsFindCall(int entryId);

		/// <summary>
		/// Adds a filled call handle; setRecents still deletes its own handle afterwards.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCRecentsAddCall(IntPtr recentCall);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCRecentsGetCall(int index, IntPtr recentCall);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCRecentsUpdateCall(IntPtr recentCall);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCRecentsDeleteCall(IntPtr recentCall);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCRecentsDeleteCallByIndex(int index);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCRecentsDeleteAllCalls();

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCRecentsRetrieveCall(int id, IntPtr recentCall);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCRecentCallCreate(ref IntPtr recentCall);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCRecentCallDelete(IntPtr recentCall);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCRecentCallGetId(IntPtr recentCall);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr DCRecentCallGetDateTime(IntPtr recentCall);

		/// <summary>
		/// dateTime arrives as a NUL-terminated UTF-8 array from Z.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCRecentCallSetDateTime(IntPtr recentCall, 
																[MarshalAs(UnmanagedType.LPArray)] byte[] dateTime);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RECENTS_DIR DCRecentCallGetDir(IntPtr recentCall);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCRecentCallSetDir(IntPtr recentCall, DC_RECENTS_DIR dir);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RECENTS_TYPE DCRecentCallGetType(IntPtr recentCall);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCRecentCallSetType(IntPtr recentCall, DC_RECENTS_TYPE type);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCRecentCallGetDuration(IntPtr recentCall);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCRecentCallSetDuration(IntPtr recentCall, int duration);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr DCRecentCallGetPhoneNumber(IntPtr recentCall);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCRecentCallSetPhoneNumber(IntPtr recentCall, 
																   [MarshalAs(UnmanagedType.LPArray)] byte[] phoneNumber);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCRecentCallGetCallbackFlag(IntPtr recentCall);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCRecentCallSetCallbackFlag(IntPtr recentCall, int flag);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCRecentCallGetContact(IntPtr recentCall, IntPtr contact);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCRecentCallSetContact(IntPtr recentCall, IntPtr contact);

		/* CSV DataCommon declaration */
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCCsvExport(string filePath);
		
		/// <summary>
		/// Both CSV functions return int and take the path as a default Ansi string.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCCsvImport(string filePath);
		
		/* Number Check DataCommon declaration */
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCPhoneMakeUserPart(
				[MarshalAs(UnmanagedType.LPArray)] byte[] originalNumber, int beAnonymous, ref int isAnonymous, StringBuilder userPart, uint bufLen);

		/// <summary>
		/// Returns an int that PhoneIsApproved reads as true for any nonzero value.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCPhoneIsApproved(
				[MarshalAs(UnmanagedType.LPArray)] byte[] number);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCPhoneIsFree(
				[MarshalAs(UnmanagedType.LPArray)] byte[] number);

		/// <summary>
		/// transformedNumber is an output buffer of bufLen characters;
		/// ContactBookFindContactByPhoneNumber2 passes 64.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCPhoneTransformNumber(
				[MarshalAs(UnmanagedType.LPArray)] byte[] originalNumber, 
				StringBuilder transformedNumber, 
				int bufLen);
		
		/// <summary>
		/// amount is written back through the ref. The number arrives as a UTF-8 array from Z, and
		/// carrierPlan is a DC_CARRIER_PLAN value such as 3002.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCBillCheck(ref uint amount, 
													[MarshalAs(UnmanagedType.LPArray)] byte[] normalizedNumber,
													DC_CARRIER_PLAN carrierPlan, 
													uint durationInSec);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCBillCleanupCumulativeChecks();

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCBillAccumulateCheck(uint total, uint tenTimeYen, uint durationInSec);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCBillAccumulateCheckMonthAgo(uint total, uint tenTimeYen, uint durationInSec, uint monthAgo);

		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCBillDeleteCumulativeCheck(uint monthAgo);

		/// <summary>
		/// The four ref counters are filled by the library; BillGetCumulativeChecks caps monthAgo
		/// before calling.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern DC_RESULT DCBillGetCumulativeChecks(uint monthAgo, ref uint numberOfCall,
			ref uint durationOfCall,
			ref uint advantage,
			ref uint total);

		/// <summary>
		/// getUnicode uses the result as the number of bytes to copy from head and treats 0 or less
		/// as an empty string.
		/// </summary>
		[DllImport("DataCommon.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int DCStringLen(IntPtr head);

	}
}

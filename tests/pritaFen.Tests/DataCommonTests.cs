/*
 * Exercises the DataCommon store through its public calls: settings, recovery from a damaged store
 * file, contacts with phones, groups, recent calls, favorites, CSV import and export, number
 * formatting and dialling rules, and call billing. Each test gets its own temporary directory,
 * whose cfg subdirectory becomes XDG_CONFIG_HOME. The constructor calls cleanup before initialize
 * so the shared singleton starts empty. Contacts, phones, groups, entries and recent calls are
 * handled as IntPtr handles: created, filled or read through the store, and freed by their
 * matching Delete call at the end of each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using pritaFen;
using Xunit;
using static pritaFen.DataCommon;

namespace pritaFen.Tests
{
    /// <summary>The native store is one per process, so every test using it belongs to this collection.</summary>
    [CollectionDefinition("DataCommon", DisableParallelization = true)]
    public class DataCommonCollection { }

    /// <summary>
    /// Runs DataCommon against the native stand-in, each test on a fresh store under a temporary
    /// XDG_CONFIG_HOME (Mono's ApplicationData).
    /// </summary>
    [Collection("DataCommon")]
    public class DataCommonTests : IDisposable
    {
        const DC_RESULT OK = DC_RESULT.DC_RESULT_SUCCESSFUL;
        readonly string tmp = Path.Combine(Path.GetTempPath(), "dc" + Guid.NewGuid().ToString("N"));
        readonly DataCommon dc = DataCommon.getInstance();

        public DataCommonTests()
        {
            Directory.CreateDirectory(tmp);
            // Placing the store under tmp/cfg lets Dispose remove it along with the rest of tmp.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(tmp, "cfg"));
            // Another test in the collection may have left the singleton initialized.
            dc.cleanup();
            Assert.Equal(OK, dc.initialize());
        }

        public void Dispose()
        {
            dc.cleanup();
            Directory.Delete(tmp, true);
        }

        string DatFile()
        {
            string app = AppInfo.GetApplicationName();
            // The store file's path, built from the application name with backslashes. Tests
            // overwrite this file between cleanup and initialize to hand the store a damaged file.
            return Path.Combine(tmp, "cfg") + "\\" + app + "\\dat\\" + app + ".dat";
        }

        /// <summary>
        /// Inserts a contact with the given name Taro and one Mobile phone per number, and returns
        /// its new id.
        /// </summary>
        int AddContact(string family, string kana, params string[] numbers)
        {
            IntPtr c = IntPtr.Zero, p = IntPtr.Zero;
            dc.ContactCreate(ref c);
            dc.ContactPhoneCreate(ref p);
            dc.ContactSetFamilyName(c, family);
            dc.ContactSetFamilyNameKana(c, kana);
            dc.ContactSetGivenName(c, "Taro");
            foreach (string n in numbers)
            {
                // The same phone handle is refilled for each number. The two-number lookup test
                // shows that each ContactAddPhone keeps the values the handle had at that moment.
                dc.ContactPhoneSetLabel(p, "Mobile");
                dc.ContactPhoneSetNumber(p, n);
                dc.ContactAddPhone(c, p);
            }
            Assert.Equal(OK, dc.ContactBookInsertContact(c));
            int id = dc.ContactGetId(c);
            dc.ContactPhoneDelete(p);
            dc.ContactDelete(c);
            return id;
        }

        [Fact]
        public void AConfigValueSurvivesCleanupAndANewInitialize()
        {
            // A fresh store reports not initialized; it reports initialized after
            // INITIALIZED_STATUS is set to "1" and the store is reopened.
            Assert.False(dc.getInitialized());
            Assert.Equal(OK, dc.ConfigSetValue(LogArchive.SettingKeys.INITIALIZED_STATUS, "1"));
            dc.cleanup();
            Assert.Equal(OK, dc.initialize());
            Assert.True(dc.getInitialized());
        }

        [Fact]
        public void InitializeStartsAfreshFromATinyOrForeignStoreFile()
        {
            dc.cleanup();
            // Four bytes is too small to be a store, yet initialize still succeeds and writes a
            // full store of over 100 bytes.
            File.WriteAllText(DatFile(), "tiny");
            Assert.Equal(OK, dc.initialize());
            Assert.True(new FileInfo(DatFile()).Length > 100);

            dc.cleanup();
            // A 200-byte file of 'x' is large enough but is not a store. It is kept as .bak and
            // replaced by a new store with 3 default groups.
            File.WriteAllText(DatFile(), new string('x', 200));
            Assert.Equal(OK, dc.initialize());
            Assert.True(File.Exists(DatFile() + ".bak"));
            Assert.Equal(3, dc.ContactBookGetGroupCount());

            // what is entered into the recovered store is there at the next start
            Assert.Equal(OK, dc.ConfigSetValue(LogArchive.SettingKeys.SIP_ID, "200"));
            dc.cleanup();
            Assert.Equal(OK, dc.initialize());
            StringBuilder sb = new StringBuilder(8);
            // Capacity 8 leaves room for "200".
            Assert.Equal(OK, dc.ConfigGetValue(LogArchive.SettingKeys.SIP_ID, sb, sb.Capacity));
            Assert.Equal("200", sb.ToString());
        }

        [Fact]
        public void ConfigValuesAreCutAtACharacterBoundaryAndMissingKeysLeaveTheBuffer()
        {
            dc.ConfigSetValue("webPB_ID", "あいう");
            // Capacity 4 yields one character of "あいう", not three. So the limit is not a count of
            // UTF-16 characters, and a character that would not fit whole is left out.
            StringBuilder sb = new StringBuilder(4);
            Assert.Equal(OK, dc.ConfigGetValue("webPB_ID", sb, sb.Capacity));
            Assert.Equal("あ", sb.ToString());
            Assert.Equal(DC_RESULT.DC_RESULT_NOT_FOUND, dc.ConfigGetValue("nokey", sb, sb.Capacity));
            // NOT_FOUND leaves the builder as the earlier call filled it.
            Assert.Equal("あ", sb.ToString());
        }

        [Fact]
        public void AContactWithTwoPhonesIsFoundByEitherNumber()
        {
            AddContact("Yamada", "", "090-1234-5678", "03-1234-5678");
            // The plain-digit lookup matches the hyphenated "03-1234-5678", and the result joins
            // family and given name with a space.
            Assert.Equal("Yamada Taro", dc.getNameFromNumber("0312345678"));
            Assert.True(dc.isAddedContacts("09012345678"));
            IntPtr c = IntPtr.Zero;
            dc.ContactCreate(ref c);
            // A non-numeric caller value matches no contact.
            Assert.Equal(DC_RESULT.DC_RESULT_NOT_FOUND, dc.ContactBookFindContactByPhoneNumber("Anonymous", c));
            dc.ContactDelete(c);
        }

        [Fact]
        public void GroupsAreListedInOrderAndCountTheirContacts()
        {
            IntPtr g = IntPtr.Zero, h = IntPtr.Zero, c = IntPtr.Zero;
            dc.ContactGroupCreate(ref g);
            dc.ContactGroupCreate(ref h);
            dc.ContactCreate(ref c);
            dc.ContactGroupSetLabel(g, "Work");
            Assert.Equal(OK, dc.ContactBookInsertGroup(g));
            Assert.Equal(OK, dc.ContactBookRetrieveContact(AddContact("A", "", "0311112222"), c));
            Assert.Equal(OK, dc.ContactJoinGroup(c, g));
            AddContact("B", "", "0120-123-456");

            // Expected group order and how many contacts each shows: all 2, ungrouped 1 (B),
            // custom Work 1 (A), last group 1.
            DC_CONTACT_GROUP_TYPE[] order = { DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_ALL, DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_FREE,
                DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_CUSTOM, DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_STANDALONE };
            int[] counts = { 2, 1, 1, 1 };
            Assert.Equal(4, dc.ContactBookGetGroupCount());
            for (int i = 0; i < 4; i++)
            {
                // h is reused to read each group in turn; after the loop it holds the last one.
                Assert.Equal(OK, dc.ContactBookGetGroup(i, h));
                Assert.Equal(order[i], dc.ContactGroupGetType(h));
                // SetupContact loads that group's contacts, and GetContactCount reports how many
                // were loaded.
                dc.ContactBookSetupContact(h);
                Assert.Equal(counts[i], dc.ContactBookGetContactCount());
            }
            // The group at index 0 cannot be deleted, but the custom group at index 2 can.
            Assert.Equal(DC_RESULT.DC_RESULT_INVALID_PARAM, dc.ContactBookDeleteGroupByIndex(0));
            Assert.Equal(OK, dc.ContactBookDeleteGroupByIndex(2));
            Assert.Equal(3, dc.ContactBookGetGroupCount());
            // Deleting Work also removes A's membership in it.
            Assert.Equal(0, dc.ContactIsInGroup(c, g));
            Assert.Equal(2, dc.ContactBookGetContactCountInGroup(h));
            dc.ContactGroupDelete(g);
            dc.ContactGroupDelete(h);
            dc.ContactDelete(c);
        }

        [Fact]
        public void CallsAreKeptNewestFirstAndTrimmedTo50PerDirection()
        {
            for (int i = 0; i < 52; i++)
            {
                // 52 received calls, 10:00 to 10:51, from +81312345678, plus one older sent call
                // below with duration 65.
                dc.setRecents("2024-05-01 10:" + i.ToString("00"), DC_RECENTS_DIR.DC_RECENTS_DIR_RECV, DC_RECENTS_TYPE.DC_RECENTS_TYPE_ABSENT, 0, "+81312345678", 0, -1);
            }
            dc.setRecents("2024-04-30 09:00", DC_RECENTS_DIR.DC_RECENTS_DIR_SEND, DC_RECENTS_TYPE.DC_RECENTS_TYPE_TOLD, 65, "0312345678", 0, -1);

            IntPtr r = IntPtr.Zero;
            dc.RecentCallCreate(ref r);
            dc.RecentsSetup(DC_RECENTS_DIR.DC_RECENTS_DIR_RECV);
            // Only the newest 50 received calls remain: index 0 is 10:51 and index 49 is 10:02, so
            // 10:00 and 10:01 were dropped.
            Assert.Equal(50, dc.RecentsGetCallCount());
            Assert.Equal(OK, dc.RecentsGetCall(0, r));
            Assert.Equal("2024-05-01 10:51", dc.RecentCallGetDateTime(r));
            // The +81 prefix is stored as a leading 0.
            Assert.Equal("0312345678", dc.RecentCallGetPhoneNumber(r));
            Assert.Equal(OK, dc.RecentsGetCall(49, r));
            Assert.Equal("2024-05-01 10:02", dc.RecentCallGetDateTime(r));
            dc.RecentsSetup(DC_RECENTS_DIR.DC_RECENTS_DIR_SENDRECV);
            // Both directions together give 50 received plus 1 sent, since each direction is
            // trimmed on its own. The sent call is the oldest, so it is last, at index 50.
            Assert.Equal(51, dc.RecentsGetCallCount());
            Assert.Equal(OK, dc.RecentsGetCall(50, r));
            Assert.Equal(65, dc.RecentCallGetDuration(r));
            // A negative index is rejected.
            Assert.Equal(DC_RESULT.DC_RESULT_INVALID_PARAM, dc.RecentsDeleteCallByIndex(-1));
            dc.RecentsClear();
            dc.RecentCallDelete(r);
        }

        [Fact]
        public void RecentsAreDeletedById()
        {
            dc.setRecents("2024-05-01 10:00", DC_RECENTS_DIR.DC_RECENTS_DIR_SEND, DC_RECENTS_TYPE.DC_RECENTS_TYPE_TOLD, 5, "0312345678", 0, -1);
            dc.setRecents("2024-05-01 11:00", DC_RECENTS_DIR.DC_RECENTS_DIR_RECV, DC_RECENTS_TYPE.DC_RECENTS_TYPE_TOLD, 5, "0312345678", 0, -1);
            // The two calls got ids 1 and 2 in insertion order, so deleting id 1 a second time
            // gives NOT_FOUND.
            Assert.Equal(OK, dc.deleteRecents(new List<int> { 1 }));
            Assert.Equal(DC_RESULT.DC_RESULT_NOT_FOUND, dc.deleteRecents(new List<int> { 1 }));
            dc.RecentsSetup(DC_RECENTS_DIR.DC_RECENTS_DIR_SENDRECV);
            Assert.Equal(1, dc.RecentsGetCallCount());
            // Call id 2 is now the only one, at index 0.
            Assert.Equal(0, dc.RecentsFindCall(2));
            // An id that is gone no longer stops the deletion of the others.
            Assert.Equal(DC_RESULT.DC_RESULT_NOT_FOUND, dc.deleteRecents(new List<int> { 2, 1 }));
            dc.RecentsSetup(DC_RECENTS_DIR.DC_RECENTS_DIR_SENDRECV);
            Assert.Equal(0, dc.RecentsGetCallCount());
            dc.RecentsClear();
        }

        [Fact]
        public void TheContactListIsSortedKanaFirstAndCanBeSearchedAndIndexed()
        {
            AddContact("1st", "");
            AddContact("Brown", "");
            // Kana readings sort first, サトウ before やまだ whether written in hiragana or katakana;
            // names without kana follow, letters before digits.
            AddContact("山田", "やまだ");
            AddContact("佐藤", "サトウ", "0311112222");
            IntPtr g = IntPtr.Zero, c = IntPtr.Zero;
            dc.ContactGroupCreate(ref g);
            dc.ContactCreate(ref c);
            // Group 0 is the all-contacts group, so loading it indexes every contact.
            dc.ContactBookGetGroup(0, g);
            dc.ContactBookSetupContact(g);

            string[] order = { "佐藤", "山田", "Brown", "1st" };
            for (int i = 0; i < order.Length; i++)
            {
                Assert.Equal(OK, dc.ContactBookGetContact(i, c));
                Assert.Equal(order[i], dc.ContactGetFamilyName(c));
            }
            // No name falls in the な row, so that range returns 1, the first entry after it (山田);
            // the letter range returns 2 and the number range 3.
            Assert.Equal(1, dc.ContactBookFindIndex(DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_NA));
            Assert.Equal(2, dc.ContactBookFindIndex(DC_CONTACT_RANGE.DC_CONTACT_RANGE_AC));
            Assert.Equal(3, dc.ContactBookFindIndex(DC_CONTACT_RANGE.DC_CONTACT_RANGE_NUMBER));
            // The hiragana search さと ticks only 佐藤, whose reading is written in katakana.
            Assert.Equal(OK, dc.ContactBookSetContactCheckByString("さと"));
            Assert.Equal(new[] { 1, 0, 0, 0 }, new[] { dc.ContactBookGetContactCheck(0), dc.ContactBookGetContactCheck(1), dc.ContactBookGetContactCheck(2), dc.ContactBookGetContactCheck(3) });
            // A digit string is matched against phone numbers: "1111" occurs in 佐藤's 0311112222.
            dc.ContactBookSetContactCheckByString("1111");
            Assert.Equal(1, dc.ContactBookGetContactCheck(0));
            dc.ContactGroupDelete(g);
            dc.ContactDelete(c);
        }

        [Fact]
        public void DialledNumbersLoseTheirPrefixAndSetTheCallerIdChoice()
        {
            StringBuilder sb = new StringBuilder(64);
            int anonymous = 0;
            // The 184 prefix is removed along with the hyphens and sets anonymous to 1, even
            // though 0 was passed.
            Assert.Equal(OK, dc.PhoneMakeUserPart("184-03-1234-5678", 0, ref anonymous, sb, (uint)sb.Capacity));
            Assert.Equal("0312345678", sb.ToString());
            Assert.Equal(1, anonymous);
            // The 186 prefix gives 0 even though 1 was passed, and +81 becomes a leading 0.
            Assert.Equal(OK, dc.PhoneMakeUserPart("186+81312345678", 1, ref anonymous, sb, (uint)sb.Capacity));
            Assert.Equal("0312345678", sb.ToString());
            Assert.Equal(0, anonymous);
            // With no prefix, the passed value 1 is kept.
            Assert.Equal(OK, dc.PhoneMakeUserPart("*0312", 1, ref anonymous, sb, (uint)sb.Capacity));
            Assert.Equal(1, anonymous);
            Assert.Equal(DC_RESULT.DC_RESULT_INVALID_PARAM, dc.PhoneMakeUserPart("abc", 0, ref anonymous, sb, (uint)sb.Capacity));
            // * and # are accepted dial characters, while the short hyphenated number is not
            // approved.
            Assert.True(dc.PhoneIsApproved("*0312#"));
            Assert.False(dc.PhoneIsApproved("03-1234"));
        }

        [Fact]
        public void FavoritesRefuseDuplicatesAndMove()
        {
            int id = AddContact("A", "", "0311112222", "0333334444");
            // The second argument picks the phone by index (0 and 1 are the two numbers), and
            // adding the same phone twice is refused.
            Assert.Equal(OK, dc.setOneTouch(id, 0));
            Assert.Equal(OK, dc.setOneTouch(id, 1));
            Assert.Equal(DC_RESULT.DC_RESULT_INVALID_PARAM, dc.setOneTouch(id, 0));

            IntPtr e = IntPtr.Zero, c = IntPtr.Zero, p = IntPtr.Zero;
            dc.OneTouchEntryCreate(ref e);
            dc.ContactCreate(ref c);
            dc.ContactPhoneCreate(ref p);
            dc.OneTouchSetup();
            Assert.Equal(2, dc.OneTouchGetEntryCount());
            Assert.Equal(OK, dc.OneTouchMoveEntry(1, 0));
            // Setup is repeated after the move so the entry list reflects the new order, with the
            // second phone first.
            dc.OneTouchSetup();
            Assert.Equal(OK, dc.OneTouchGetEntry(0, e));
            Assert.Equal(OK, dc.OneTouchEntryGetContact(e, c, p));
            Assert.Equal("0333334444", dc.ContactPhoneGetNumber(p, DC_CONTACT_PHONE_NUMBER_TYPE.DC_CONTACT_PHONE_NUMBER_TYPE_ORIGINAL));
            dc.OneTouchClear();
            dc.OneTouchEntryDelete(e);
            dc.ContactDelete(c);
            dc.ContactPhoneDelete(p);
        }

        [Fact]
        public void AFavoriteFollowsItsPhoneThroughAnEditAndKeepsTheNumberAfterADelete()
        {
            int id = AddContact("A", "", "0311112222", "0333334444");
            // The favorite points at the second phone, 0333334444.
            dc.setOneTouch(id, 1);
            IntPtr c = IntPtr.Zero, p = IntPtr.Zero, e = IntPtr.Zero;
            dc.ContactCreate(ref c);
            dc.ContactPhoneCreate(ref p);
            dc.OneTouchEntryCreate(ref e);
            dc.ContactBookRetrieveContact(id, c);
            // Removing the first phone moves 0333334444 to index 0, and after the update the
            // favorite still resolves to it.
            dc.ContactRemovePhone(c, 0);
            Assert.Equal(OK, dc.ContactBookUpdateContact(c));

            dc.OneTouchSetup();
            dc.OneTouchGetEntry(0, e);
            Assert.Equal(OK, dc.OneTouchEntryGetContact(e, c, p));
            Assert.Equal("0333334444", dc.ContactPhoneGetNumber(p, DC_CONTACT_PHONE_NUMBER_TYPE.DC_CONTACT_PHONE_NUMBER_TYPE_ORIGINAL));
            Assert.Equal(OK, dc.ContactBookDeleteContact(c));
            // Once the contact is deleted the entry no longer resolves to a contact, but it keeps
            // the number.
            Assert.Equal(DC_RESULT.DC_RESULT_NOT_FOUND, dc.OneTouchEntryGetContact(e, c, p));
            Assert.Equal("0333334444", dc.OneTouchEntryGetPhoneNumber(e));
            dc.OneTouchClear();
            dc.OneTouchEntryDelete(e);
            dc.ContactDelete(c);
            dc.ContactPhoneDelete(p);
        }

        [Fact]
        public void ACsvExportIsReadBackByImport()
        {
            // A family name with a comma and double quotes checks that CSV quoting survives the
            // round trip.
            AddContact("Yamada, \"Jr\"", "", "0312345678", "09011112222");
            string file = Path.Combine(tmp, "contacts.csv");
            Assert.Equal(1, dc.CsvExport(file));
            // Import adds a copy rather than matching the existing contact, so the copy gets id 2.
            Assert.Equal(1, dc.CsvImport(file));
            // CsvImport returns an int, so the result code is cast for the comparison.
            Assert.Equal((int)DC_RESULT.DC_RESULT_FILE_NOT_FOUND, dc.CsvImport(Path.Combine(tmp, "none.csv")));

            IntPtr c = IntPtr.Zero;
            dc.ContactCreate(ref c);
            Assert.Equal(OK, dc.ContactBookRetrieveContact(2, c));
            Assert.Equal("Yamada, \"Jr\"", dc.ContactGetFamilyName(c));
            Assert.Equal(2, dc.ContactGetPhoneCount(c));
            dc.ContactDelete(c);
        }

        [Fact]
        public void NumbersAreHyphenatedAndTollFreeNumbersRecognised()
        {
            StringBuilder sb = new StringBuilder(64);
            string[,] cases = { { "0312345678", "03-1234-5678" }, { "09012345678", "090-1234-5678" },
                { "1840120123456", "184-0120-123-456" }, { "+12025550100", "+12025550100" } };
            for (int i = 0; i < cases.GetLength(0); i++)
            {
                Assert.Equal(OK, dc.PhoneTransformNumber(cases[i, 0], sb, sb.Capacity));
                Assert.Equal(cases[i, 1], sb.ToString());
            }
            StringBuilder small = new StringBuilder(5);
            // A capacity of 5 cannot hold "03-1234-5678".
            Assert.Equal(DC_RESULT.DC_RESULT_INSUFFICIENT_BUFFER, dc.PhoneTransformNumber("0312345678", small, small.Capacity));
            // 0800 is recognised as toll-free; an ordinary 03 number is not.
            Assert.True(dc.PhoneIsFree("0800-123-4567"));
            Assert.False(dc.PhoneIsFree("0312345678"));
        }

        [Fact]
        public void BillingCountsTheCurrentMonth()
        {
            // All four start at 9, so the zeros read later prove the values were written.
            uint n = 9, d = 9, a = 9, t = 9;
            Assert.Equal(OK, DataCommon.BillAccumulateCheck(200, 123, 65));
            Assert.Equal(OK, DataCommon.BillGetCumulativeChecks(0, ref n, ref d, ref a, ref t));
            // After one accumulated call, month 0 reports count 1 and holds the 65 and 123 passed
            // with that call.
            Assert.Equal(new uint[] { 1, 65, 77, 123 }, new[] { n, d, a, t });
            Assert.Equal(OK, DataCommon.BillGetCumulativeChecks(1, ref n, ref d, ref a, ref t));
            // Month 1 holds nothing: the four values sum to 0.
            Assert.Equal(0u, n + d + a + t);
        }

        [Fact]
        public void ACallIsPricedPerStartedHalfMinuteOnItsPlanAndTollFreeCallsCostNothing()
        {
            uint yen = 9;
            Assert.Equal(OK, DataCommon.BillCheck(ref yen, "0312345678", DC_CARRIER_PLAN.DC_CARRIER_PLAN_TORVETIAPRITAFEN, 31));
            // 31 seconds is two started half-minutes, so 80 yen means 40 per half-minute on this
            // plan; on AU_S, exactly 30 seconds is one half-minute at 200.
            Assert.Equal(80u, yen);
            Assert.Equal(OK, DataCommon.BillCheck(ref yen, "0312345678", DC_CARRIER_PLAN.DC_CARRIER_PLAN_AU_S, 30));
            Assert.Equal(200u, yen);
            Assert.Equal(OK, DataCommon.BillCheck(ref yen, "0120123456", DC_CARRIER_PLAN.DC_CARRIER_OTHER, 300));
            // A 0120 number costs nothing, even for 300 seconds.
            Assert.Equal(0u, yen);
            // Plan value 7 is not accepted.
            Assert.Equal(DC_RESULT.DC_RESULT_INVALID_PARAM, DataCommon.BillCheck(ref yen, "0312345678", (DC_CARRIER_PLAN)7, 30));
        }
    }
}

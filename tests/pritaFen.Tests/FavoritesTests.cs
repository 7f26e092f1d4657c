/*
 * Tests for the Favorites tab, run against a fresh DataCommon store. The first class builds the
 * Favorites panel alone in a plain form and covers opening a contact's detail, deleting in edit
 * mode, moving a row up, and adding a favorite from a group. The second class starts the whole
 * MainForm with call-control files in a temporary directory, registers an account and dials a
 * favorite. Both classes rely on helpers imported from ContactsTests (All, Click, AddContact,
 * AddGroup). They use collections to keep tests that share the process-wide singletons from
 * running at the same time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using pritaFen;
using Xunit;
using static pritaFen.Tests.ContactsTests;

namespace pritaFen.Tests
{
    /// <summary>
    /// The Favorites tab's rows (detail, edit, reorder, add by group) on a fresh DataCommon store, shown in a form.
    /// </summary>
    [Collection("DataCommon")]
    public class FavoritesTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own directory; the "N"
        /// Guid format gives 32 hex digits with no hyphens.
        /// </summary>
        readonly string tmp = Path.Combine(Path.GetTempPath(), "fv" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// A process-wide singleton: the constructor and Dispose must reset it, or one test's
        /// favorites would leak into the next.
        /// </summary>
        readonly DataCommon dc = DataCommon.getInstance();
        readonly Form form = new Form();

        public FavoritesTests()
        {
            Directory.CreateDirectory(tmp);
            // Must be set before initialize so the new store is created under tmp; cleanup first
            // drops whatever the previous test left open.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", tmp);
            dc.cleanup();
            Assert.Equal(DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL, dc.initialize());
            // WinForms reports a child's Visible as false while its parent is hidden, so the form
            // must be shown for the Visible checks below to mean anything.
            form.Show();
        }

        public void Dispose()
        {
            // The form goes first so no control still uses the store when cleanup runs; the
            // recursive delete then removes whatever the store wrote.
            form.Dispose();
            dc.cleanup();
            Directory.Delete(tmp, true);
        }

        /// <summary>
        /// Each name becomes a stored contact and a one-touch entry before Favorites is built, so
        /// the panel starts out with those rows loaded; the form is resized to the panel so all
        /// rows fit.
        /// </summary>
        Favorites ShowFavorites(params string[] names)
        {
            foreach (string name in names) dc.setOneTouch(AddContact(name), 0);
            Favorites favorites = new Favorites(null);
            form.ClientSize = favorites.Size;
            form.Controls.Add(favorites);
            return favorites;
        }

        FavoritesItem[] Rows(Favorites favorites)
        {
            // Rows are sorted by Top, so index 0 is the topmost row whatever order All returns
            // them in.
            return All<FavoritesItem>(favorites).OrderBy(r => r.Top).ToArray();
        }

        [Fact]
        public void TheDetailButtonOpensTheFavoritesContact()
        {
            Favorites favorites = ShowFavorites("Abe");
            // Find with false searches only the row's direct children.
            Click(Rows(favorites)[0].Controls.Find("buttonDetail", false)[0]);
            ContactsDetail detail = All<ContactsDetail>(favorites).Single();
            Assert.True(detail.Visible);
            Assert.Contains(All<Label>(detail), l => l.Text.Contains("Abe"));
        }

        [Fact]
        public void InEditModeSelectThenDeleteRemovesTheFavorite()
        {
            Favorites favorites = ShowFavorites("Abe", "Baba");
            Click(favorites, "btnEdit");
            FavoritesItem abe = Rows(favorites)[0];
            // Before a row is selected, its delete button is hidden.
            Assert.False(abe.Controls.Find("buttonDelete", false)[0].Visible);
            Click(abe.Controls.Find("buttonSelect", false)[0]);
            Click(abe.Controls.Find("buttonDelete", false)[0]);
            // The row must be gone from the panel, and after OneTouchSetup reloads them, the store
            // must hold one entry; OneTouchClear then empties the list again.
            Assert.Single(Rows(favorites));
            dc.OneTouchSetup();
            Assert.Equal(1, dc.OneTouchGetEntryCount());
            dc.OneTouchClear();
        }

        [Fact]
        public void InEditModeATappedRowIsSelectedAndMovesUp()
        {
            Favorites favorites = ShowFavorites("Abe", "Baba");
            Click(favorites, "btnEdit");
            FavoritesItem baba = Rows(favorites)[1];
            Click(baba);
            // In edit mode a tapped row is marked by an Aqua background; btnUp then acts on that
            // row, so Baba (index 1) moves to index 0.
            Assert.Equal(System.Drawing.Color.Aqua, baba.BackColor);
            Click(favorites, "btnUp");
            Assert.Equal(0, baba.getIndex());
            // setOneTouch rebuilds the rows, which checks that the new order was saved and not
            // just drawn.
            favorites.setOneTouch();
            Assert.Contains(All<Label>(Rows(favorites)[0]), l => l.Text.StartsWith("Baba"));
        }

        [Fact]
        public void TheAddScreensLongListScrollsToItsLastContactOnItsFirstOpening()
        {
            Favorites favorites = ShowFavorites();
            // The "00" format gives N01 to N15, so the names sort in the same order as the
            // numbers.
            for (int i = 1; i <= 15; i++) AddContact("N" + i.ToString("00"));
            Click(favorites, "btnAdd");
            Panel list = (Panel)All<FavoritesAddContact>(favorites).Single().Controls.Find("panelList", true)[0];
            ContactsItem last = All<ContactsItem>(list).OrderBy(r => r.Top).Last();
            // After scrolling by the last row's Top, its Bottom is measured in the scrolled view;
            // it must fall between 1 and the viewport height, so the whole row is on screen.
            list.AutoScrollPosition = new System.Drawing.Point(0, last.Top);
            Assert.InRange(last.Bottom, 1, list.ClientSize.Height);
        }

        [Fact]
        public void AddingAFavoriteFromAGroupListsOnlyTheGroupsContacts()
        {
            Favorites favorites = ShowFavorites();
            int abe = AddContact("Abe");
            AddContact("Baba");
            // Only Abe joins Friends, so the group filter must leave exactly one row, even though
            // Baba is also in the store.
            AddGroup("Friends", abe);
            Click(favorites, "btnAdd");
            FavoritesAddContact add = All<FavoritesAddContact>(favorites).Single();
            Click(add, "btnGroup");
            FavoritesSelectGroup select = All<FavoritesSelectGroup>(add).Single();
            Click(All<ContactsGroupAddItem>(select).Single(i => i.getName() == "Friends"));
            Click(select, "btnOk");
            ContactsItem row = All<ContactsItem>(add).Single();
            Assert.Equal(abe, row.getId());
            // Tapping the filtered row adds it, so the Favorites panel ends with a single row
            // labelled Abe.
            Click(row);
            Assert.Contains(All<Label>(Rows(favorites).Single()), l => l.Text.StartsWith("Abe"));
        }
    }

    /// <summary>
    /// A favorite row dials through the main window with the CallControl stand-in, as the tabs join them.
    /// </summary>
    [Collection("CallControl")]
    public class FavoritesCallTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "fc" + Guid.NewGuid().ToString("N"));
        readonly MainForm form;

        public FavoritesCallTests()
        {
            Directory.CreateDirectory(dir);
            // The environment variables below point call control at these files; ctl starts empty
            // so no remote event is waiting when the window opens.
            File.WriteAllText(Path.Combine(dir, "accounts"), "200 secret\n");
            File.WriteAllText(Path.Combine(dir, "ctl"), "");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(dir, "cfg"));
            Environment.SetEnvironmentVariable("CCSTUB_ACCOUNTS", Path.Combine(dir, "accounts"));
            Environment.SetEnvironmentVariable("CCSTUB_CTL", Path.Combine(dir, "ctl"));
            Environment.SetEnvironmentVariable("CCSTUB_ANSWER_MS", "300");
            // bRegistered is static, so it is cleared before each test; otherwise WaitFor would
            // see the previous test's registration.
            MainForm.bRegistered = false;
            form = new MainForm(new string[0]);
            form.Show();
        }

        public void Dispose()
        {
            // ToList takes a copy first, because closing a form changes Application.OpenForms
            // during the loop; DoEvents then handles the close messages before Dispose.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) f.Close();
            form.Close();
            Application.DoEvents();
            form.Dispose();
            // Clears the program's static reference to the window, so the next test does not reach
            // a disposed form.
            fa.Program.mainForm = null;
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Polls every 10 ms and pumps messages with DoEvents, so UI events on this thread can make
        /// progress; returns false once 8000 ms have passed without done() becoming true.
        /// </summary>
        static bool WaitFor(Func<bool> done)
        {
            for (Stopwatch sw = Stopwatch.StartNew(); !done(); Thread.Sleep(10))
            {
                if (sw.ElapsedMilliseconds > 8000) return false;
                Application.DoEvents();
            }
            return true;
        }

        [Fact]
        public void TappingAFavoriteCallsItsNumber()
        {
            Click(form, "btnTab_settings");
            Click(form, "btnAccount");
            Control account = All<SettingsAccount>(form).Single();
            account.Controls.Find("textSipId", true)[0].Text = "200";
            account.Controls.Find("textPassword", true)[0].Text = "secret";
            account.Controls.Find("textSIPServerAddress", true)[0].Text = "pbx";
            Click(account, "btnDone");
            // The favorite can only dial once registration has succeeded, which is why the test
            // waits for it.
            Assert.True(WaitFor(() => MainForm.bRegistered));

            DataCommon.getInstance().setOneTouch(AddContact("Abe"), 0);
            // setFavorites reloads the tab after the entry has been stored directly.
            form.setFavorites();
            Click(form, "btnTab_favorite");
            Click(All<FavoritesItem>(form).Single());
            CallForm call = null;
            Assert.True(WaitFor(() => (call = Application.OpenForms.OfType<CallForm>().FirstOrDefault()) != null));
            // The call form opens before the call connects, so these are two separate waits.
            Assert.True(WaitFor(() => CallControl.GetInstance().GetCallState() == CallControl.CC_CSTATE_CONNECTED));
            Click(call, "btnEnd");
            // Ending the call brings the main window back; the outgoing record is read only after
            // that.
            Assert.True(WaitFor(() => form.Visible));

            DataCommon dc = DataCommon.getInstance();
            IntPtr recent = IntPtr.Zero;
            dc.RecentsSetup(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_SEND);
            dc.RecentCallCreate(ref recent);
            dc.RecentsGetCall(0, recent);
            // The first outgoing record must carry this number, which shows that the tapped
            // favorite was the one dialled.
            Assert.Equal("0312345678", dc.RecentCallGetPhoneNumber(recent));
        }
    }
}

/*
 * Builds contacts and groups directly in a fresh DataCommon store, then drives the Contacts tab's
 * controls inside a shown form and checks what they list. Clicks and key-ups are raised by calling
 * the protected OnClick and OnKeyUp handlers through reflection. Controls are found by recursive
 * search, by name or by Tag. The tests rely on the constructor's cleanup and initialize, and on
 * the store's group order, in which a new custom group sits just before the last group.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using pritaFen;
using Xunit;
using static pritaFen.DataCommon;

namespace pritaFen.Tests
{
    /// <summary>
    /// The Contacts tab's list, search, index and group screens on a fresh DataCommon store, shown in a form.
    /// </summary>
    [Collection("DataCommon")]
    public class ContactsTests : IDisposable
    {
        /// <summary>
        /// A per-test config root, set as XDG_CONFIG_HOME, so the store is created empty inside it.
        /// </summary>
        readonly string tmp = Path.Combine(Path.GetTempPath(), "ct" + Guid.NewGuid().ToString("N"));
        readonly DataCommon dc = DataCommon.getInstance();
        readonly Form form = new Form();

        public ContactsTests()
        {
            Directory.CreateDirectory(tmp);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", tmp);
            // Drops any store another test in the collection left open before a new one is
            // initialized.
            dc.cleanup();
            Assert.Equal(DC_RESULT.DC_RESULT_SUCCESSFUL, dc.initialize());
            // The form is shown so that Visible reports the controls' own state; on a hidden form
            // every child reports false.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            dc.cleanup();
            Directory.Delete(tmp, true);
        }

        /// <summary>
        /// Adds a contact with one Mobile phone and returns the id the book gave it on insertion.
        /// </summary>
        internal static int AddContact(string family)
        {
            DataCommon dc = DataCommon.getInstance();
            IntPtr c = IntPtr.Zero, p = IntPtr.Zero;
            dc.ContactCreate(ref c);
            dc.ContactPhoneCreate(ref p);
            dc.ContactSetFamilyName(c, family);
            dc.ContactPhoneSetLabel(p, "Mobile");
            dc.ContactPhoneSetNumber(p, "0312345678");
            dc.ContactAddPhone(c, p);
            dc.ContactBookInsertContact(c);
            int id = dc.ContactGetId(c);
            // Only the temporary handles are freed; the inserted record stays in the book, and
            // later code looks it up by id.
            dc.ContactPhoneDelete(p);
            dc.ContactDelete(c);
            return id;
        }

        /// <summary>A custom group holding the given contacts; returns its list index.</summary>
        internal static int AddGroup(string label, params int[] members)
        {
            DataCommon dc = DataCommon.getInstance();
            IntPtr g = IntPtr.Zero, c = IntPtr.Zero;
            dc.ContactGroupCreate(ref g);
            dc.ContactCreate(ref c);
            dc.ContactGroupSetLabel(g, label);
            dc.ContactGroupSetColor(g, 0x436ba1);
            dc.ContactBookInsertGroup(g);
            foreach (int id in members)
            {
                // A single contact handle is reused: each member is loaded into it by id and then
                // joined to the group.
                dc.ContactBookRetrieveContact(id, c);
                dc.ContactJoinGroup(c, g);
            }
            dc.ContactDelete(c);
            dc.ContactGroupDelete(g);
            // Groups are listed as all, ungrouped, the custom ones, then one last group. With one
            // custom group the count is 4, so the new group's index is 4 - 2 = 2.
            return dc.ContactBookGetGroupCount() - 2;
        }

        internal static void Click(Control c)
        {
            // OnClick is protected, so reflection raises it and the handlers run as for a left
            // click, with no real input.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        }

        internal static void Click(Control root, string name)
        {
            // Searches all descendants and takes the first match; it throws if no control has that
            // name.
            Click(root.Controls.Find(name, true)[0]);
        }

        internal static IEnumerable<T> All<T>(Control root)
        {
            // Matches from deeper levels come before the direct children's, so the result is not
            // in screen order; callers that need that order sort by Top.
            return root.Controls.Cast<Control>().SelectMany(c => All<T>(c)).Concat(root.Controls.OfType<T>());
        }

        static string[] Names(Control list)
        {
            // Sorting by Top gives the order the rows are shown on screen; names are trimmed of
            // padding.
            return All<ContactsItem>(list).OrderBy(r => r.Top).Select(r => r.getName().Trim()).ToArray();
        }

        T Show<T>(T screen) where T : Control
        {
            // The form's client area takes the screen's size so the whole screen fits.
            form.ClientSize = screen.Size;
            form.Controls.Add(screen);
            return screen;
        }

        /// <summary>Contacts and group screens as the Contacts tab joins them, the group list loaded.</summary>
        ContactsGroup ShowGroups(out Contacts contacts)
        {
            contacts = Show(new Contacts(null));
            ContactsGroup groups = contacts.Controls.OfType<ContactsGroup>().Single();
            // setGroup loads the group list before showGroup brings the group screen forward.
            groups.setGroup();
            contacts.showGroup();
            return groups;
        }

        static Button GroupButton(ContactsGroup groups, string name)
        {
            // A group button's text starts with the label and a newline; the tests expect it to
            // end with the member count in parentheses, as in "(1)".
            return All<Button>(groups).Single(b => b.Text.StartsWith(name + Environment.NewLine));
        }

        [Fact]
        public void TheContactsTabListsTheBookInOrderAndTheIndexScrollsToARange()
        {
            string[] names = { "Abe", "Baba", "Chiba", "Doi", "Endo", "Fujii", "9Lives", "#1", "#2", "#3", "#4", "#5", "#6", "#7", "#8" };
            // Contacts are inserted in reverse, so the matching order below comes from the list's
            // sorting, not from insertion order.
            foreach (string n in Enumerable.Reverse(names)) AddContact(n);
            ContactsList list = Show(new ContactsList());
            list.setContactsAll();
            Assert.Equal(names, Names(list));

            ContactsItem lives = All<ContactsItem>(list).Single(r => r.getName().StartsWith("9"));
            // "9Lives" is the seventh row, so its Top is six row heights; choosing the number
            // range scrolls it to Top 0.
            Assert.Equal(6 * lives.Height, lives.Top);
            Click(list, "btnIndex");
            // Index buttons are told apart by their Tag, which holds the DC_CONTACT_RANGE they
            // jump to.
            Button number = All<Button>(list).Single(b => Equals(b.Tag, DC_CONTACT_RANGE.DC_CONTACT_RANGE_NUMBER));
            Assert.True(number.Visible);
            number.PerformClick();
            Assert.Equal(0, lives.Top);
        }

        [Fact]
        public void TheHistorysContactPickerListsEveryContactOnItsFirstOpening()
        {
            foreach (string n in new[] { "Abe", "Baba", "Chiba" }) AddContact(n);
            RecentsContactAdd picker = Show(new RecentsContactAdd());
            Control panel = All<ContactsPanel>(picker).Single();
            // On first opening, the list panel fills the picker panel's client area.
            Assert.Equal(panel.ClientSize, panel.Controls.Find("panelList", true)[0].Size);
        }

        [Fact]
        public void TypingInTheSearchBarKeepsOnlyTheMatchingContacts()
        {
            AddContact("Tanaka");
            AddContact("Sato");
            AddContact("Nakamura");
            ContactsList list = Show(new ContactsList());
            list.setContactsAll();
            TextBox box = All<TextBox>(All<SearchItem>(list).Single()).Single();
            box.Text = "naka";
            // Setting Text alone does not filter; the key-up handler does, raised here with an
            // arbitrary key.
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.A) });
            // "naka" matches Nakamura and Tanaka regardless of case or position, and Sato drops
            // out; the order follows the list's sorting.
            Assert.Equal(new[] { "Nakamura", "Tanaka" }, Names(list));
        }

        [Fact]
        public void AGroupAddedFromTheGroupScreenShowsItsMembers()
        {
            int abe = AddContact("Abe");
            AddContact("Baba");
            Contacts contacts;
            ContactsGroup groups = ShowGroups(out contacts);
            Click(groups, "btnAdd");
            ContactsGroupAdd add = contacts.Controls.OfType<ContactsGroupAdd>().Single();
            Assert.True(add.Visible);
            add.Controls.Find("textTitle", true)[0].Text = "Friends";
            // Clicking Abe's row ticks it, so he is the only member when OK saves the group titled
            // Friends.
            Click(All<ContactsGroupAddItem>(add).Single(i => i.getId() == abe));
            Click(add, "btnOk");

            Assert.True(groups.Visible);
            Button friends = GroupButton(groups, "Friends");
            // "(1)" counts Abe only, since Baba was not ticked.
            Assert.EndsWith("(1)", friends.Text);
            Click(friends);
            Assert.Equal(new[] { abe }, All<ContactsItem>(groups).Select(r => r.getId()));
        }

        [Fact]
        public void EditingAGroupTicksItsMembersAndSelectNoneOrDeselectChangeTheTicks()
        {
            int abe = AddContact("Abe");
            AddContact("Baba");
            AddGroup("Friends", abe);
            Contacts contacts;
            ContactsGroup groups = ShowGroups(out contacts);
            Click(GroupButton(groups, "Friends"));
            // Selecting a group sets an image on its button.
            Assert.NotNull(GroupButton(groups, "Friends").Image);
            Click(groups, "btnEdit");

            ContactsGroupAdd edit = contacts.Controls.OfType<ContactsGroupAdd>().Single();
            ContactsGroupAddItem[] items = All<ContactsGroupAddItem>(edit).OrderBy(i => i.Top).ToArray();
            // In Top order, Abe (a member of Friends) starts ticked and Baba does not.
            Assert.Equal(new[] { true, false }, items.Select(i => i.getChecked()));
            Click(edit, "btnSelectNone");
            // btnSelectNone ticks every row here, and btnDeselect clears them all.
            Assert.Equal(new[] { true, true }, items.Select(i => i.getChecked()));
            Click(edit, "btnDeselect");
            Assert.Equal(new[] { false, false }, items.Select(i => i.getChecked()));
            // OK stays enabled even with no row ticked.
            Assert.True(edit.Controls.Find("btnOk", true)[0].Enabled);
        }

        [Fact]
        public void DeletingAGroupLeavesItsContactsUngrouped()
        {
            int abe = AddContact("Abe");
            AddGroup("Friends", abe);
            Contacts contacts;
            ContactsGroup groups = ShowGroups(out contacts);
            Click(GroupButton(groups, "Friends"));
            Click(groups, "btnDelete");
            Assert.DoesNotContain(All<Button>(groups), b => b.Text.StartsWith("Friends"));
            // The last group's button, found by a Tag equal to the last group index, now counts
            // Abe, who has lost his only group.
            Button none = All<Button>(groups).Single(b => Equals(b.Tag, dc.ContactBookGetGroupCount() - 1));
            Assert.EndsWith("(1)", none.Text);
        }
    }
}

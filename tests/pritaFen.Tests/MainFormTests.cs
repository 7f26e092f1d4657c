/*
 * Drives the running main window through registration, outgoing calls, incoming calls (accepted,
 * rejected or abandoned) and the hand-over from a second start over IPC. Each test starts MainForm
 * on its own temporary directory. Remote events are written as lines to the control file, and the
 * test polls the UI with WaitFor, which pumps messages while it waits. Results are checked in the
 * status label, in static flags on MainForm, and in the recents store read back through
 * DataCommon. Dispose closes every form and clears static state so the next test starts clean.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Threading;
using System.Windows.Forms;
using pritaFen;
using Xunit;

namespace pritaFen.Tests
{
    /// <summary>
    /// Drives the main window with the DataCommon and CallControl stand-ins, on a fresh store under a
    /// temporary XDG_CONFIG_HOME. The stand-in's control file plays the remote party.
    /// </summary>
    [Collection("CallControl")]
    public class MainFormTests : IDisposable
    {
        private const string Num = "0312345678";
        private readonly string dir = Path.Combine(Path.GetTempPath(), "mf" + Guid.NewGuid().ToString("N"));
        private readonly MainForm form;

        public MainFormTests()
        {
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "accounts"), "200 secret\n");
            File.WriteAllText(Path.Combine(dir, "ctl"), "");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(dir, "cfg"));
            Environment.SetEnvironmentVariable("CCSTUB_ACCOUNTS", Path.Combine(dir, "accounts"));
            Environment.SetEnvironmentVariable("CCSTUB_CTL", Path.Combine(dir, "ctl"));
            Environment.SetEnvironmentVariable("CCSTUB_ANSWER_MS", "300");
            MainForm.bRegistered = false;
            form = new MainForm(new string[0]);
            form.Show();
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) f.Close();
            form.Close();
            Application.DoEvents();
            form.Dispose();
            fa.Program.mainForm = null;
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// The same polling as in the favorites tests, with a timeout that can be set; the
        /// condition is checked before the clock, so a condition that is already true returns at
        /// once.
        /// </summary>
        private static bool WaitFor(Func<bool> done, int ms = 8000)
        {
            for (Stopwatch sw = Stopwatch.StartNew(); !done(); Thread.Sleep(10))
            {
                if (sw.ElapsedMilliseconds > ms) return false;
                Application.DoEvents();
            }
            return true;
        }

        private static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all descendants and takes the first match; it throws if nothing is found or
            // the control has a different type.
            return (T)root.Controls.Find(name, true)[0];
        }

        /// <summary>A mouse click (PerformClick skips the tab strip's non-selectable buttons).</summary>
        private static void Click(Control root, string name)
        {
            // OnClick is protected, so it is called through reflection; MouseEventArgs is passed
            // because it derives from EventArgs.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<Control>(root, name), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        }

        private static T Open<T>() where T : Form
        {
            T found = null;
            // Waits until a form of type T is open and returns the first one found.
            Assert.True(WaitFor(() => (found = Application.OpenForms.OfType<T>().FirstOrDefault()) != null));
            return found;
        }

        /// <summary>Settings tab → Account, fill in the SIP account and press Done.</summary>
        private void StoreAccount(string password)
        {
            Click(form, "btnTab_settings");
            Click(form, "btnAccount");
            // Finds the account panel among the Settings page's direct children, not anywhere in
            // the form.
            SettingsAccount account = form.Controls.Find("Settings", false)[0].Controls.OfType<SettingsAccount>().Single();
            Find<TextBox>(account, "textSipId").Text = "200";
            Find<TextBox>(account, "textPassword").Text = password;
            Find<TextBox>(account, "textSIPServerAddress").Text = "pbx";
            Click(account, "btnDone");
            // Goes back to the keypad tab so the tests start from the dial screen.
            Click(form, "btnTab_keypad");
        }

        private void Registered()
        {
            StoreAccount("secret");
            Assert.True(WaitFor(() => MainForm.bRegistered));
        }

        private void Control(string line)
        {
            // Appends a line to the control file; each line is one remote event such as an
            // incoming call or a hang-up.
            File.AppendAllText(Path.Combine(dir, "ctl"), line + "\n");
        }

        private static IntPtr LastRecent(DataCommon.DC_RECENTS_DIR dir)
        {
            DataCommon dc = DataCommon.getInstance();
            IntPtr call = IntPtr.Zero;
            dc.RecentsSetup(dir);
            dc.RecentCallCreate(ref call);
            // Exactly one record must exist in that direction; the handle is filled from index 0
            // and returned for the caller to read.
            Assert.Equal(1, dc.RecentsGetCallCount());
            dc.RecentsGetCall(0, call);
            return call;
        }

        [Fact]
        public void StartShowsTheFiveTabsWithTheKeypadAskingForSetup()
        {
            Assert.False(form.bCrash);
            string[] pages = { "Keypad", "Recents", "Contacts", "Favorites", "Settings" };
            Assert.All(pages, name => Assert.Single(form.Controls.Find(name, false)));
            Assert.True(Find<Control>(form, "Keypad").Visible);
            Assert.False(Find<Control>(form, "Settings").Visible);
            // Before any account is set, the status label shows the localized setup prompt.
            Assert.Equal(LogArchive.Localizer.getString("STR_S1_12_1"), Find<Label>(form, "lblNotifier").Text);
        }

        [Fact]
        public void StoringTheAccountRegistersAndTheStatusStripShowsIt()
        {
            Registered();
            // Once registered, the label shows the SIP id.
            Assert.True(WaitFor(() => Find<Label>(form, "lblNotifier").Text == "200"));
            Assert.True(MainForm.bInitialized);
        }

        [Fact]
        public void AnAccountTheServerRefusesStaysUnregistered()
        {
            // The accounts file lists only 200 with "secret", so this password is refused.
            StoreAccount("wrong");
            string unregistered = LogArchive.Localizer.getString("STR_S1_1_3");
            Assert.True(WaitFor(() => Find<Label>(form, "lblNotifier").Text == unregistered));
            Assert.False(MainForm.bRegistered);
        }

        [Fact]
        public void ADialledNumberConnectsAndLandsInTheHistory()
        {
            Registered();
            Find<TextBox>(form, "textTmp").Text = Num;
            Click(form, "btnCall");
            CallForm call = Open<CallForm>();
            // While the call form is shown, the main window is hidden; it comes back after End.
            Assert.False(form.Visible);
            Assert.True(WaitFor(() => CallControl.GetInstance().GetCallState() == CallControl.CC_CSTATE_CONNECTED));
            Click(call, "btnEnd");
            Assert.True(WaitFor(() => form.Visible));
            Assert.Equal(Num, DataCommon.getInstance().RecentCallGetPhoneNumber(LastRecent(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_SEND)));
        }

        [Fact]
        public void AnIncomingCallShowsThePopupAndAcceptAnswersIt()
        {
            Registered();
            Control("incoming " + Num);
            IncomingPopup popup = Open<IncomingPopup>();
            // bIncoming is true while the popup is open and false once the call has been answered.
            Assert.True(form.bIncoming);
            Click(popup, "btnAccept");
            Open<CallForm>();
            Assert.True(WaitFor(() => CallControl.GetInstance().GetCallState() == CallControl.CC_CSTATE_CONNECTED));
            Assert.False(form.bIncoming);
        }

        [Fact]
        public void RejectingAnIncomingCallEndsItAndRecordsTheRejection()
        {
            Registered();
            Control("incoming " + Num);
            Click(Open<IncomingPopup>(), "btnReject");
            Assert.True(WaitFor(() => CallControl.GetInstance().GetCallState() == CallControl.CC_CSTATE_IDLE));
            // A rejected call is stored as a received record of type REJECT.
            Assert.Equal(DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_REJECT, DataCommon.getInstance().RecentCallGetType(LastRecent(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV)));
        }

        [Fact]
        public void ACallerWhoGivesUpWhileRingingLeavesAMissedCall()
        {
            Registered();
            Control("incoming " + Num);
            Open<IncomingPopup>();
            // The remote party hangs up before any answer, so the popup closes by itself and the
            // call is stored as ABSENT.
            Control("remote-hangup");
            Assert.True(WaitFor(() => !Application.OpenForms.OfType<IncomingPopup>().Any()));
            Assert.Equal(DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_ABSENT, DataCommon.getInstance().RecentCallGetType(LastRecent(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV)));
        }

        [Fact]
        public void ASecondStartHandsItsArgumentsToTheRunningWindow()
        {
            IDictionary props = new Hashtable();
            // A unique port name keeps concurrent or repeated runs from clashing over the same IPC
            // endpoint.
            props["portName"] = "mftest" + Guid.NewGuid().ToString("N");
            // The IPC channel Program.Main registers (System.Runtime.Remoting is not referenced by the tests).
            IChannel channel = (IChannel)Activator.CreateInstance(Type.GetType("System.Runtime.Remoting.Channels.Ipc.IpcChannel, System.Runtime.Remoting, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"), props, null, null);
            ChannelServices.RegisterChannel(channel, false);
            try
            {
                // The window is published under the URI "MainForm" and minimized, so restoring it
                // to Normal shows that the hand-over reached it.
                RemotingServices.Marshal(form, "MainForm");
                form.WindowState = FormWindowState.Minimized;
                IRemoteObject remote = (IRemoteObject)RemotingServices.Connect(typeof(IRemoteObject), "ipc://" + props["portName"] + "/MainForm");
                // The call comes on another thread, as from the second process.
                System.Threading.Tasks.Task handOver = System.Threading.Tasks.Task.Run(() => remote.StartupNextInstance(new object[] { new[] { Log.getLogSendPassword().ToString() } }));
                // The hand-over must finish and also restore the window; either one alone fails
                // the wait.
                Assert.True(WaitFor(() => handOver.IsCompleted && form.WindowState == FormWindowState.Normal));
                Click(form, "btnTab_settings");
                // The argument passed was the log-send password, which makes the send-log button
                // visible on the settings tab.
                Assert.True(Find<Button>(form, "btnSendLog").Visible);
            }
            finally
            {
                // Runs even on failure, so the next test can register a channel without a
                // conflict.
                RemotingServices.Disconnect(form);
                ChannelServices.UnregisterChannel(channel);
            }
        }
    }
}

/*
 * Drives the account screens of a running MainForm's Settings panel end to end against an
 * in-process OnsiteServer, with a fresh server, config directory and UI thread for each test
 * instance. The constructor starts the server, then runs MainForm on its own STA thread whose
 * message loop also owns a hidden pump control; every UI access from the test thread goes through
 * Ui, which invokes on that control. Tests find controls by name, type into them, click buttons
 * and then poll with Until until the expected screen or state appears. A 100 ms timer on the UI
 * thread closes every open CommonDialog and records its message text, so modal dialogs never block
 * a test. Dispose closes the form, stops the server, deletes the temp directory and fails the test
 * if the UI thread raised an unhandled exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using OnsiteStandIn;
using pritaFen;
using Xunit;

namespace pritaFen.Tests
{
    /// <summary>
    /// The account screens inside Settings (on a running MainForm), against the Onsite stand-in
    /// started in-process. Dialogs are answered and their texts collected.
    /// </summary>
    [Collection("DataCommon")]
    public class OnsiteTests : IDisposable
    {
        const string Number = "05012345678";
        const string Password = "pass1234";
        /// <summary>
        /// Unique per instance, so parallel or leftover runs never share configuration; deleted
        /// again in Dispose.
        /// </summary>
        readonly string tmp = Path.Combine(Path.GetTempPath(), "onsite" + Guid.NewGuid().ToString("N"));
        readonly OnsiteServer server = new OnsiteServer();
        readonly OnsiteAccount account;
        /// <summary>
        /// Message texts of the dialogs closed so far, in the order they were closed; tests count
        /// them to know a dialog appeared.
        /// </summary>
        readonly List<string> dialogs = new List<string>();
        readonly Thread ui;
        Control pump;
        MainForm main;
        Settings settings;
        /// <summary>
        /// Stays null until Settings reports the end of initial setup through its callback, then
        /// holds the reported result.
        /// </summary>
        bool? initialized;
        /// <summary>
        /// Set by the second Settings callback, which the cancel-contract flow reaches on
        /// completion.
        /// </summary>
        bool cancelled;
        Exception uiError;

        public OnsiteTests()
        {
            Directory.CreateDirectory(tmp);
            // Set before MainForm is built so that configuration kept under the XDG config
            // location is written into tmp.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(tmp, "cfg"));
            account = server.AddAccount(Number, Password, "user@example.org");
            server.Start();
            ManualResetEvent ready = new ManualResetEvent(false);
            ui = new Thread(() =>
            {
                // Keeps only the first unhandled UI exception; later ones are dropped by the ?? so
                // the root cause is reported.
                Application.ThreadException += (s, e) => uiError = uiError ?? e.Exception;
                // Created on the UI thread so Invoke on it runs delegates there; CreateControl
                // gives it the handle that Invoke needs.
                pump = new Control();
                pump.CreateControl();
                main = new MainForm(new string[0]);
                settings = new Settings(main, b => initialized = b, () => cancelled = true);
                main.Controls.Add(settings);
                settings.BringToFront();
                // A Forms timer ticks on the UI thread, also while a dialog's modal loop is
                // running, which is what lets it close those dialogs.
                System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 };
                answer.Tick += (s, e) => AnswerDialogs();
                answer.Start();
                // The constructor waits for this so no test touches the form before it is on
                // screen.
                main.Shown += (s, e) => ready.Set();
                Application.Run(main);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ready.WaitOne(60000));
            OnsiteKasukonController.GetInstance().SetOnsiteKasukonParams(server.BaseUrl, server.BaseUrl);
            MainForm.strMyNumber = Number;
        }

        public void Dispose()
        {
            // a close that lands in a dialog's modal loop does not end the main loop
            Ui(() => main.Close());
            // If the close did not end Application.Run within 5 seconds, ExitThread ends the loop
            // from inside whatever modal loop is running.
            if (!ui.Join(5000))
            {
                Ui(() => Application.ExitThread());
                ui.Join();
            }
            // Clears a static reference so the next test's MainForm does not see this one.
            fa.Program.mainForm = null;
            server.Stop();
            Directory.Delete(tmp, true);
            // Checked last, so a recorded UI exception fails the test only after the server and
            // directory are cleaned up.
            Assert.Null(uiError);
        }

        void AnswerDialogs()
        {
            // ToList copies the open forms first, because closing a dialog changes
            // Application.OpenForms during the loop. A dialog without a labelMessage control
            // throws here, which lands in uiError and fails the test in Dispose.
            foreach (CommonDialog dialog in Application.OpenForms.OfType<CommonDialog>().ToList())
            {
                // Locked because tests also read the list.
                lock (dialogs) dialogs.Add(dialog.Controls.Find("labelMessage", true)[0].Text);
                dialog.Close();
            }
        }

        /// <summary>
        /// Invoke blocks the test thread until the delegate has run on the UI thread; its object
        /// result is cast back to T.
        /// </summary>
        T Ui<T>(Func<T> f) { return (T)pump.Invoke(f); }
        void Ui(Action a) { pump.Invoke(a); }

        static IEnumerable<Control> All(Control c)
        {
            // Depth-first, each parent before its children, so later entries are deeper or later
            // siblings; Shown relies on this to take the innermost match.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        /// <summary>Waits until a screen of this type is shown, and returns the innermost one.</summary>
        C Shown<C>() where C : Control
        {
            C screen = null;
            // Re-evaluated on every poll, so the screen is searched anew each time; with a visible
            // screen nested inside another of the same type, LastOrDefault returns the nested one.
            Until(() => (screen = All(settings).OfType<C>().LastOrDefault(c => c.Visible)) != null);
            return screen;
        }

        void Until(Func<bool> condition)
        {
            // At most 300 polls 100 ms apart, about 30 seconds; the condition runs on the UI
            // thread each time.
            for (int i = 0; i < 300 && !Ui(condition); i++) Thread.Sleep(100);
            // Evaluated once more so that a timeout fails here with a false assertion rather than
            // returning silently.
            Assert.True(Ui(condition));
        }

        /// <summary>The shown control of that name (inner screens reuse names).</summary>
        Control Find(Control screen, string name) { return Ui(() => screen.Controls.Find(name, true).OrderByDescending(c => c.Visible).First()); }
        /// <summary>
        /// Setting Text raises the control's own change handlers just as typing would.
        /// </summary>
        void Type(Control screen, string name, string text) { Ui(() => Find(screen, name).Text = text); }
        void Click(Control screen, string name) { Ui(() => ((Button)Find(screen, name)).PerformClick()); }

        string Config(string key)
        {
            // The builder's capacity is passed as the buffer size, so the stored value is read
            // into a 64-character buffer.
            StringBuilder value = new StringBuilder(64);
            DataCommon.getInstance().ConfigGetValue(key, value, value.Capacity);
            return value.ToString();
        }

        /// <summary>
        /// Welcome menu, initialize, then the number and password are entered and submitted; the
        /// setup screen is returned so tests can check its error marks.
        /// </summary>
        SettingsDefault StartSetup(string number, string password)
        {
            Ui(() => settings.showWelcomeMenu());
            Click(Shown<SettingsWelcomeMenu>(), "btnInitialize");
            SettingsDefault setup = Shown<SettingsDefault>();
            Type(setup, "tbTelNumber", number);
            Type(setup, "tbPassword", password);
            Click(setup, "btnSettingStart");
            return setup;
        }

        /// <summary>Caution → start → end screen, then OK.</summary>
        void FinishSetup()
        {
            Click(Shown<SettingsDefaultCaution>(), "btnNext");
            Click(Shown<SettingsDefaultEnd>(), "btnOk");
            // Waits for the setup callback, whose value tells success or failure.
            Until(() => initialized != null);
        }

        SettingsManagement Login(string password)
        {
            // The login button lives on the Settings panel itself, so it is searched from there.
            Click(settings, "btnManagementLogin");
            SettingsManagementLogin login = Shown<SettingsManagementLogin>();
            Type(login, "tbPassword", password);
            Click(login, "btnLogin");
            return Shown<SettingsManagement>();
        }

        [Fact]
        public void InitialSetupFromTheWelcomeMenuStoresTheSipAccount()
        {
            // Full setup with the standard credentials; the SIP credentials the server issued and
            // the Onsite password must end up in configuration.
            StartSetup(Number, Password);
            FinishSetup();
            Assert.True(initialized);
            Assert.Equal(account.SipId, Config(LogArchive.SettingKeys.SIP_ID));
            Assert.Equal(account.SipPassword, Config(LogArchive.SettingKeys.SIP_PASSWORD));
            Assert.Equal(Password, Config(LogArchive.SettingKeys.ONSITE_PASSWORD));
            Assert.True(MainForm.bInitialized);
        }

        [Fact]
        public void InitialSetupInputErrorsAreMarkedOnTheScreen()
        {
            // checked locally: a number without the 050 prefix never reaches the server
            SettingsDefault setup = StartSetup("09012345678", Password);
            // The field label turns red and the validation text shows without any server round
            // trip.
            Assert.True(Ui(() => Find(setup, "lbValidationError").Visible && Find(setup, "lbTelNumberField").ForeColor == System.Drawing.Color.Red));
            // checked by the server: a wrong password comes back as E1033
            Type(setup, "tbTelNumber", Number);
            Type(setup, "tbPassword", "wrong9999");
            Click(setup, "btnSettingStart");
            Until(() => Find(setup, "lbPasswordField").ForeColor == System.Drawing.Color.Red);
            // The caution screen must stay hidden, since setup may not go on after a rejected
            // password.
            Assert.True(Ui(() => Find(setup, "lbValidationError").Visible && !All(setup).OfType<SettingsDefaultCaution>().Single().Visible));
            Assert.Empty(dialogs);
        }

        [Fact]
        public void SignUpConfirmsTheNumberWithThePasscodeBeforeSetup()
        {
            account.Passcode = "4321";
            StartSetup(Number, Password);
            Click(Shown<SettingsDefaultCaution>(), "btnNext");
            SettingsSignup signup = Shown<SettingsSignup>();
            Type(signup, "tbPassCode", "1111");
            Click(signup, "btnStart");
            // A wrong passcode marks its field red and leaves the signup screen open for another
            // try.
            Until(() => Find(signup, "lbPasscodeField").ForeColor == System.Drawing.Color.Red);
            Type(signup, "tbPassCode", "4321");
            Click(signup, "btnStart");
            Shown<SettingsSignupWait>();
            Click(Shown<SettingsDefaultEnd>(), "btnOk");
            Until(() => initialized == true);
            Assert.True(account.NumberConfirmed);
        }

        [Fact]
        public void ForgotPasswordMailsATemporaryPassword()
        {
            Ui(() => settings.showDefault());
            Click(Shown<SettingsDefault>(), "btnForgotPassword");
            SettingsIssueTemporaryPassword issue = Shown<SettingsIssueTemporaryPassword>();
            Type(issue, "tbTelNumber", Number);
            Type(issue, "tbMailAddress", "user@example.org");
            Click(issue, "btnIssue");
            Until(() => dialogs.Count == 1);
            Assert.NotNull(account.TempPassword);
        }

        [Fact]
        public void TemporaryPasswordSetupAsksForARealPasswordFirst()
        {
            // Setting up with the temporary password must lead to the real-password screen before
            // the end screen.
            account.TempPassword = "temp0000";
            StartSetup(Number, "temp0000");
            Click(Shown<SettingsDefaultCaution>(), "btnNext");
            SettingsIssueRealPassword real = Shown<SettingsIssueRealPassword>();
            Type(real, "tbRealPassword", "real5678");
            Type(real, "tbRepeatRealPassword", "real5678");
            Click(real, "btnRegister");
            Click(Shown<SettingsDefaultEnd>(), "btnOk");
            Until(() => initialized == true);
            Assert.Equal("real5678", account.Password);
            Assert.Equal("real5678", Config(LogArchive.SettingKeys.ONSITE_PASSWORD));
        }

        [Fact]
        public void ManagementLoginOpensTheMenuWithTheAccount()
        {
            // With an INTL option entry on the account, the menu enables its international-phone
            // button.
            account.Options.Add(new[] { "INTL", "0" });
            SettingsManagement menu = Login(Password);
            Assert.True(Ui(() => Find(menu, "btnInternationalPhone").Enabled));
            Assert.False(Ui(() => All(settings).OfType<SettingsManagementLogin>().Single().Visible));
        }

        [Fact]
        public void AnAnswerWithNoContentIsReportedAndTheNextLoginGoesThrough()
        {
            // Binding to port 0 lets the system pick a free port, which is released again for the
            // HttpListener to take.
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            System.Net.HttpListener empty = new System.Net.HttpListener();
            empty.Prefixes.Add(url + "/");
            empty.Start();
            // Answers exactly one request with 204 and no body; later requests to this listener
            // get no answer.
            ThreadPool.QueueUserWorkItem(_ => { System.Net.HttpListenerContext c = empty.GetContext(); c.Response.StatusCode = 204; c.Response.Close(); });
            OnsiteKasukonController.GetInstance().SetOnsiteKasukonParams(url, url);
            Click(settings, "btnManagementLogin");
            SettingsManagementLogin login = Shown<SettingsManagementLogin>();
            Type(login, "tbPassword", Password);
            Click(login, "btnLogin");
            // The empty answer must be reported in one dialog and the login button enabled again
            // for a retry.
            Until(() => dialogs.Count == 1 && Find(login, "btnLogin").Enabled);
            empty.Close();
            OnsiteKasukonController.GetInstance().SetOnsiteKasukonParams(server.BaseUrl, server.BaseUrl);
            Click(login, "btnLogin");
            Shown<SettingsManagement>();
        }

        [Fact]
        public void ChangePasswordUpdatesTheServerAndTheStoredPassword()
        {
            SettingsManagement menu = Login(Password);
            Click(menu, "btnChangePassword");
            SettingsChangePassword change = Shown<SettingsChangePassword>();
            Type(change, "tbOldPassword", Password);
            Type(change, "tbNewPassword", "next2468");
            Type(change, "tbRepeatNewPassword", "next2468");
            Click(change, "btnChangePassword");
            Until(() => !change.Visible);
            Assert.Equal("next2468", account.Password);
            Assert.Equal("next2468", Config(LogArchive.SettingKeys.ONSITE_PASSWORD));
        }

        [Fact]
        public void PersonalInformationIsUpdatedWithASearchedAddress()
        {
            SettingsManagement menu = Login(Password);
            Click(menu, "btmPersonalInformation");
            SettingsPersonalInformation info = Shown<SettingsPersonalInformation>();
            server.Addresses["1000001"].Add(new[] { "14", "東京都千代田区丸の内" });
            server.Addresses["1500001"] = new List<string[]> { new[] { "21", "東京都渋谷区神宮前" }, new[] { "22", "東京都渋谷区渋谷" } };
            Type(info, "tbPostalCode", "1000001");
            Click(info, "btnSearchAddress");
            SettingsAddressItem item = Shown<SettingsAddressItem>();
            // OnClick is protected, so it is called through reflection to pick the address item as
            // a click would.
            Ui(() => typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(item, new object[] { EventArgs.Empty }));
            // a second search left with Back keeps the address picked from the first
            Type(info, "tbPostalCode", "1500001");
            Click(info, "btnSearchAddress");
            // Back leaves the second result list without picking, so the first address must stay
            // in the form.
            Click(Shown<SettingsSearchAddressResult>(), "btnBack");
            Type(info, "tbBranch", "1-1");
            Type(info, "tbTelNumber", "09011112222");
            Type(info, "tbMailAddress", "new@example.org");
            Click(info, "btnUpdate");
            Until(() => dialogs.Count == 1);
            Assert.Equal("14", account.AdCd);
            Assert.Equal("東京都千代田区丸の内", account.Address);
            // The branch typed as ASCII "1-1" reaches the server in full-width form.
            Assert.Equal("１－１", account.Banchi);
            Assert.Equal("new@example.org", account.MailAd);
        }

        [Fact]
        public void AContactNumberStoredWithALeadingNineIsShownWithoutIt()
        {
            // The first round logs in with an ordinary contact number, then Settings buttons
            // return through the menu to the panel.
            account.ContactNm = "09011112222";
            Click(Login(Password), "btmPersonalInformation");
            Click(Shown<SettingsPersonalInformation>(), "btnSettings");
            Click(Shown<SettingsManagement>(), "btnSettings");
            account.ContactNm = "90311112222";
            Click(Login(Password), "btmPersonalInformation");
            // Stored as "90311112222", the number is shown with the leading nine dropped.
            Assert.Equal("0311112222", Ui(() => Find(Shown<SettingsPersonalInformation>(), "tbTelNumber").Text));
        }

        [Fact]
        public void BillingShowsTheChargesTheServerHolds()
        {
            // One charge on the server must give one row in the billing list.
            account.Charges.Add(new OnsiteCharge { Month = "202405", Name = "Calls", Sum = 120 });
            SettingsManagement menu = Login(Password);
            Click(menu, "btnBilling");
            SettingsBilling billing = Shown<SettingsBilling>();
            Until(() => Find(billing, "lvBillingDetails").Visible);
            Assert.Equal(1, Ui(() => ((ListView)Find(billing, "lvBillingDetails")).Items.Count));
        }

        [Fact]
        public void ChangePaymentRegistersACreditCard()
        {
            SettingsManagement menu = Login(Password);
            Click(menu, "btnChangePayment");
            SettingsChangePayment payment = Shown<SettingsChangePayment>();
            Type(payment, "tbCardName", "TARO YAMADA");
            Type(payment, "tbCardNumber", "4111111111111111");
            Type(payment, "tbCardExpiry", "1230");
            Click(payment, "btnUpdate");
            Until(() => dialogs.Count == 1);
            // After registering the card the payment means and card number are stored on the
            // account.
            Assert.Equal("02", account.PayMeans);
            Assert.Equal("4111111111111111", account.CreditNumber);
        }

        [Fact]
        public void CancelContractReachesItsCompletionScreen()
        {
            SettingsManagement menu = Login(Password);
            Click(menu, "btnCancellationServices");
            SettingsCancelContractConfirm confirm = Shown<SettingsCancelContractConfirm>();
            Ui(() => ((CheckBox)Find(confirm, "cbAgree")).Checked = true);
            Click(confirm, "btnNext");
            Click(Shown<SettingsCancellationServices>(), "btnCancelContract");
            Click(Shown<SettingsCancellationComplete>(), "btnClose");
            Until(() => cancelled);
            Assert.True(account.Cancelled);
        }

        [Fact]
        public void ACancelledContractCanNotBeSetUpAgain()
        {
            account.Cancelled = true;
            SettingsDefault setup = StartSetup(Number, Password);
            Until(() => !setup.Visible);
            Assert.Null(initialized);
            Assert.Equal("", Config(LogArchive.SettingKeys.SIP_ID));
        }

        [Fact]
        public void AContractCancelledSinceTheLastStartIsNoticedByTheStartUpCheck()
        {
            StartSetup(Number, Password);
            FinishSetup();
            account.Cancelled = true;
            // startConfirmUserState is private, so reflection calls it with true as a restart
            // would.
            Ui(() => typeof(MainForm).GetMethod("startConfirmUserState", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(main, new object[] { true }));
            Until(() => !MainForm.bInitialized);
            // The last dialog must carry the localized cancellation notice, and the stored status
            // goes back to "0".
            Assert.Equal(LogArchive.Localizer.getString("N0000_Contract_Canceled_IF3_25_Initialize_Finished"), dialogs.Last());
            Assert.Equal("0", Config(LogArchive.SettingKeys.INITIALIZED_STATUS));
        }

        [Fact]
        public void AnExpiredSessionLeadsBackToTheLogin()
        {
            // A zero timeout expires the session at once; the 50 ms sleep makes sure time has
            // passed before the next request.
            server.SessionTimeout = TimeSpan.Zero;
            SettingsManagement menu = Login(Password);
            Thread.Sleep(50);
            Click(menu, "btnChangePayment");
            SettingsChangePayment payment = Shown<SettingsChangePayment>();
            Click(payment, "btnUpdate");
            Shown<SettingsManagementLogin>();
            // The payment means is unchanged because the expired session sent the user back to the
            // login.
            Assert.Equal("01", account.PayMeans);
        }

        [Fact]
        public void CarrierPlanIsChosenFromTheApplicationSettings()
        {
            Ui(() => settings.showApplication());
            Click(Shown<SettingsApplication>(), "btnPlanSelect");
            SettingsCarrierPlan plan = Shown<SettingsCarrierPlan>();
            Ui(() => ((ComboBox)Find(plan, "cb_Carrier")).SelectedIndex = 1);
            Click(plan, "btnOk");
            Shown<SettingsApplication>();
            // Picking the second carrier must store a plan value whose thousands part is 3.
            Assert.Equal(3, SettingsRegistry.getMobilePlan() / 1000);
        }

        [Fact]
        public void AfterARestartOneClickOnTheChargeSwitchTurnsTheChargePopupOn()
        {
            // The stored setting is already on before the screen is built, as after a restart; one
            // click must then turn it on in MainForm.
            SettingsRegistry.setAmount(true);
            Ui(() => ContactsTests.Click(new SettingsApplication().Controls.Find("toggleAmount", true)[0]));
            Assert.True(MainForm.bAmount);
        }

        [Fact]
        public void AmountInfoOpensFromTheSettingsMenu()
        {
            // 26 × 3600 + 61 = 93661 seconds, shown as 26:01:01, so hours are not wrapped at 24.
            DataCommon.BillAccumulateCheck(0, 0, 26 * 3600 + 61);
            Click(settings, "btnAmountInfo");
            Assert.Equal("26:01:01", Ui(() => Find(Shown<SettingsAmountInfo>(), "lblCalls").Text));
        }

        [Fact]
        public void VersionCheckReadsTheVersionFile()
        {
            server.AppVersion = "4.1.0";
            MainForm.strVersionCheckUrl = server.BaseUrl + "/pbx/download/upload.xml";
            OnsiteKasukonMessageParser.CheckVersionResponse result = new OnsiteKasukonMessageParser.CheckVersionResponse();
            OnsiteKasukonController.GetInstance().CheckVersion(result);
            Assert.Equal("4.1.0", result.strVersion);
            Assert.Equal(server.BaseUrl + "/pbx/download/setup.exe", result.strDownloadURL);
        }
    }
}

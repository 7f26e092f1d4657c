/*
 * Tests the web phonebook controller over HTTP against an in-process PhonebookServer seeded from
 * phonebook-seed.xml. Each call is asynchronous and reports through callbacks; the tests turn
 * these into TaskCompletionSource results and wait up to 15 seconds. They cover login results and
 * their error keys, looking up a caller's name and picture, and uploading a finished call, which
 * is then removed from the local store. The class fixture shares one server across all tests,
 * while DataCommon is re-initialized under a new temporary XDG_CONFIG_HOME for each test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;
using LogArchive;
using WebPhonebookModule;
using WebPhonebookServer;
using Xunit;
using static WebPhonebookModule.WebPhonebookController;

namespace pritaFen.Tests
{
    /// <summary>
    /// The controller against the server stand-in started in-process, with DataCommon on a fresh
    /// store under a temporary XDG_CONFIG_HOME as in DataCommonTests.
    /// </summary>
    [Collection("DataCommon")]
    public class WebPhonebookTests : IClassFixture<WebPhonebookTests.Server>, IDisposable
    {
        public class Server : IDisposable
        {
            /// <summary>
            /// IClassFixture creates one Server for the whole class, so every test talks to the
            /// same running phonebook.
            /// </summary>
            public readonly PhonebookServer Book = new PhonebookServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "phonebook-seed.xml"));
            /// <summary>
            /// Built from the port reported after Start(0), so the URL matches wherever the server
            /// is listening.
            /// </summary>
            public string Url => "http://127.0.0.1:" + Book.Port + "/wpb/";

            public Server() => Book.Start(0);

            public void Dispose() => Book.Stop();
        }

        /// <summary>
        /// Tests expect nothing to answer here, and map the failure to WPB_E9814.
        /// </summary>
        private const string UNREACHABLE = "http://127.0.0.1:1/wpb/";
        private readonly Server server;
        private readonly string tmp = Path.Combine(Path.GetTempPath(), "wpb" + Guid.NewGuid().ToString("N"));

        public WebPhonebookTests(Server server)
        {
            this.server = server;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", tmp);
            Assert.Equal(DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL, DataCommon.getInstance().initialize());
        }

        public void Dispose()
        {
            // The store is closed before its directory is deleted recursively.
            DataCommon.getInstance().cleanup();
            Directory.Delete(tmp, true);
        }

        private static T Wait<T>(TaskCompletionSource<T> done)
        {
            // Fails the test instead of hanging if the callback never fires within 15 s.
            Assert.True(done.Task.Wait(15000));
            return done.Task.Result;
        }

        private static int Login(string url, string password)
        {
            WebPhonebookController c = GetInstance(WebPhonebookAction.ACTION_LOGIN);
            c.SetUrl(url, null, null, null);
            var done = new TaskCompletionSource<int>();
            // The password is percent-escaped before it is passed; the callback's integer result
            // is returned, and 0 means success.
            c.Login("wpbuser", Uri.EscapeDataString(password), (response, result) => done.SetResult(result));
            return Wait(done);
        }

        [Fact]
        public void LoginWithTheSeededAccountSucceeds()
        {
            Assert.Equal(0, Login(server.Url, "wpbpass01"));
        }

        [Theory]
        [InlineData(null, "wrong", "WPB_E9001")]
        [InlineData(UNREACHABLE, "wpbpass01", "WPB_E9814")]
        [InlineData("http://", "wpbpass01", "WPB_E9810")]
        [InlineData("", "wpbpass01", "WPB_E9810")]
        public void FailedLoginMapsToItsMessageKey(string url, string password, string key)
        {
            int result = Login(url ?? server.Url, password);
            Assert.Equal(key, GetInstance(WebPhonebookAction.ACTION_LOGIN).getWPBErrorCode(result));
        }

        private static (WebPhonebookParser.SearchInfoResponse, byte[]) Lookup(string url, string number)
        {
            WebPhonebookController c = GetInstance(WebPhonebookAction.ACTION_GETNAME);
            c.SetUrl(url, null, null, null);
            var info = new TaskCompletionSource<WebPhonebookParser.SearchInfoResponse>();
            var image = new TaskCompletionSource<byte[]>();
            // Two callbacks fire, one for the text details and one for the picture; a nonzero
            // result gives null details, and both are awaited before returning.
            c.GetContactInfo(number, "wpbuser", "wpbpass01", (r, result) => info.SetResult(result == 0 ? r : null), (img, result) => image.SetResult(img));
            return (Wait(info), Wait(image));
        }

        [Fact]
        public void IncomingNumberInTheBookGivesItsNameAndPicture()
        {
            // IncomingPopup passes the stored address, which has no trailing slash.
            var (info, image) = Lookup(server.Url.TrimEnd('/'), "+81312345678");
            Assert.Equal("Taro Yamada", info.name);
            using (Image picture = Image.FromStream(new MemoryStream(image)))
            {
                Assert.Equal(ImageFormat.Png, picture.RawFormat);
            }
        }

        [Fact]
        public void IncomingNumberNotInTheBookGivesNoNameAndNoPicture()
        {
            // A number missing from the seed gives a null name and a null image, not an error.
            var (info, image) = Lookup(server.Url, "0399999999");
            Assert.Null(info.name);
            Assert.Null(image);
        }

        [Fact]
        public void FinishedCallIsUploadedAndThenRemovedLocally()
        {
            DataCommon dc = DataCommon.getInstance();
            dc.ConfigSetValue(SettingKeys.APP_WEBPB_ID, "wpbuser");
            dc.ConfigSetValue(SettingKeys.APP_WEBPB_PASS, "wpbpass01");
            // One received call record of type TOLD with duration 42; the server must later list
            // that duration.
            dc.setRecents(DateTime.Now.ToString("yyyy-MM-dd HH:mm"), DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV, DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_TOLD, 42, "0451234567", 0, -1);
            WebPhonebookController c = GetInstance(WebPhonebookAction.ACTION_UPLOAD_RECENT);
            c.SetUrl(server.Url, null, null, null);
            var states = new List<UploadRecentState>();
            var done = new TaskCompletionSource<bool>();
            // Each state reached is recorded; an error ends the wait with false, and the final
            // true allows retries.
            c.UploadRecentsRequest(s => { states.Add(s); if (s == UploadRecentState.COMPLETE) done.SetResult(true); }, (code, retrying) => done.SetResult(false), true);

            Assert.True(Wait(done));
            // The upload must go through all four states in this order.
            Assert.Equal(new[] { UploadRecentState.READY, UploadRecentState.UPLOADING, UploadRecentState.DELETING, UploadRecentState.COMPLETE }, states.ToArray());
            // The received record shows up in the server history with Dir 1.
            Assert.Contains(server.Book.History("wpbuser"), r => r.PhoneNumber == "0451234567" && r.Duration == 42 && r.Dir == 1);
            dc.RecentsSetup(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_SENDRECV);
            // With both directions selected, a count of 0 shows the record was deleted locally
            // after the upload; RecentsClear then empties the store.
            Assert.Equal(0, dc.RecentsGetCallCount());
            dc.RecentsClear();
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void FailedUploadSaysWhetherItWillRetry(bool canRetry)
        {
            WebPhonebookController c = GetInstance(WebPhonebookAction.ACTION_UPLOAD_RECENT);
            c.SetUrl(UNREACHABLE, null, null, null);
            var error = new TaskCompletionSource<(int, bool)>();
            c.UploadRecentsRequest(s => { }, (code, retrying) => error.SetResult((code, retrying)), canRetry);
            // The error callback's retry flag must match canRetry; CancelRetryUpload stops any
            // retry that is pending before the asserts run.
            var (result, isRetrying) = Wait(error);
            c.CancelRetryUpload();

            Assert.Equal(canRetry, isRetrying);
            Assert.Equal("WPB_E9814", c.getWPBErrorCode(result));
            // Even after a failure, the upload state ends at COMPLETE.
            Assert.Equal(UploadRecentState.COMPLETE, c.GetCurrentUploadRecentState());
        }
    }
}

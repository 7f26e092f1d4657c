/*
 * Drives the single CallControl engine through registration, outgoing and incoming calls, hold,
 * DTMF, sound devices, recording and teardown. Each callback becomes a text line on a blocking
 * queue, and the tests read those lines in order. Every test gets a temporary directory with an
 * accounts file and a control file, whose paths reach the engine through CCSTUB_ environment
 * variables. Appending a line to the control file makes the far end act. Dispose terminates the
 * engine, so each test that needs it calls Initialize itself. A second class checks that the web
 * phonebook browser opens the stored link's login page.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using System.Threading;
using pritaFen;
using Xunit;

namespace pritaFen.Tests
{
    /// <summary>The engine is one per process, so every test using it belongs to this collection.</summary>
    [CollectionDefinition("CallControl", DisableParallelization = true)]
    public class CallControlCollection { }

    [Collection("CallControl")]
    public class CallControlTests : IDisposable
    {
        /// <summary>
        /// The number dialled in most call tests; every call event line echoes it back.
        /// </summary>
        private const string Num = "0312345678";
        /// <summary>
        /// GetInstance returns the same engine to every test instance, which is why the collection
        /// above turns off parallel runs.
        /// </summary>
        private readonly CallControl cc = CallControl.GetInstance();
        /// <summary>
        /// The callbacks fill this from the engine's side and Next drains it, so the order of lines
        /// is the order in which events were reported.
        /// </summary>
        private readonly BlockingCollection<string> events = new BlockingCollection<string>();
        /// <summary>
        /// A fresh GUID-named directory per test instance keeps one test's control lines from
        /// reaching another test.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "cctest" + Guid.NewGuid().ToString("N"));

        public CallControlTests()
        {
            Directory.CreateDirectory(dir);
            // The only account in the file is user 200 with password secret, which Register uses
            // and the wrong-password test does not match.
            File.WriteAllText(Path.Combine(dir, "accounts"), "200 secret\n");
            File.WriteAllText(Path.Combine(dir, "ctl"), "");
            // The engine reads these variables, so they are set before a test calls Initialize or
            // Start; one test overrides the answer delay before it calls Register.
            Environment.SetEnvironmentVariable("CCSTUB_ACCOUNTS", Path.Combine(dir, "accounts"));
            Environment.SetEnvironmentVariable("CCSTUB_CTL", Path.Combine(dir, "ctl"));
            // With 1500 the far end answers by itself after that many milliseconds. The
            // busy/answer test sets -1 and then answers only when "answer" is written to the
            // control file.
            Environment.SetEnvironmentVariable("CCSTUB_ANSWER_MS", "1500");
            // Binds the shared engine's callbacks to this instance's queue. Registration lines
            // read "reg state p1 p2" and call lines read "call state number p1 p2". Test-call and
            // recording errors get their own prefixes, and log lines are dropped.
            cc.SetDelegate((s, p1, p2) => events.Add("reg " + s + " " + p1 + " " + p2),
                (s, n, p1, p2) => events.Add("call " + s + " " + n + " " + p1 + " " + p2),
                e => events.Add("testerr " + e), e => events.Add("recerr " + e), l => { });
        }

        public void Dispose()
        {
            // Terminate runs before the directory is removed because the engine was pointed at
            // files inside it; it also leaves the engine uninitialized for the next test.
            cc.Terminate();
            Directory.Delete(dir, true);
        }

        private string Next()
        {
            string e;
            // Waits up to 3 seconds and returns "none" on timeout, so a missing event fails
            // Assert.Equal with a readable value instead of blocking the run.
            return events.TryTake(out e, 3000) ? e : "none";
        }

        private void Control(string line)
        {
            // The trailing newline keeps several commands appended in one test on separate lines.
            File.AppendAllText(Path.Combine(dir, "ctl"), line + "\n");
        }

        private void Register()
        {
            Assert.Equal(0, cc.Initialize());
            Assert.Equal(0, cc.Start("127.0.0.1", 5060, "200", "secret", CallControl.CC_CODEC_G711));
            // Start reports two registration events in order: state 1 with zeros, then, for an
            // accepted account, state 2 with 1 and 3600.
            Assert.Equal("reg 1 0 0", Next());
            Assert.Equal("reg 2 1 3600", Next());
        }

        [Fact]
        public void StartRegistersAnAccountTheServerHolds()
        {
            Register();
            Assert.Equal(CallControl.CC_RSTATE_REGISTERED, cc.GetRegistrationState());
            Assert.Equal(CallControl.CC_CSTATE_IDLE, cc.GetCallState());
        }

        [Fact]
        public void UnknownAccountFailsAuthAndCallsAreRefusedUntilRegistered()
        {
            // The previous test's Dispose terminated the engine, so here it starts uninitialized
            // and refuses the call.
            Assert.Equal(CallControl.CCERR_NOT_INITIALIZED, cc.Call(Num, 0));
            Assert.Equal(0, cc.Initialize());
            // Codec value 3 is not accepted, and Start rejects it before any registration event.
            Assert.Equal(CallControl.CCERR_INVALID_PARAM, cc.Start("127.0.0.1", 5060, "200", "secret", 3));
            // A wrong password still returns 0 from Start; the failure shows only in the second
            // event, which carries 3 where an accepted account gets 1 and 3600.
            Assert.Equal(0, cc.Start("127.0.0.1", 5060, "200", "wrong", CallControl.CC_CODEC_G729A));
            Assert.Equal("reg 1 0 0", Next());
            Assert.Equal("reg 2 3 0", Next());
            // After failed authentication the engine is initialized but not registered, so the
            // call gets CCERR_INVALID_STATE rather than NOT_INITIALIZED.
            Assert.Equal(CallControl.CCERR_INVALID_STATE, cc.Call(Num, 0));
        }

        [Fact]
        public void CallGoesThroughCallingAndRingingToConnectedEchoingTheNumber()
        {
            Register();
            Assert.Equal(0, cc.Call(Num, CallControl.CC_CALL_PRIVACY_NONE));
            // With the 1500 ms answer delay the events arrive as states 1, 2 and 5, after which
            // GetCallState reports CONNECTED.
            Assert.Equal("call 1 " + Num + " 0 0", Next());
            Assert.Equal("call 2 " + Num + " 0 0", Next());
            Assert.Equal("call 5 " + Num + " 0 0", Next());
            Assert.Equal(CallControl.CC_CSTATE_CONNECTED, cc.GetCallState());
        }

        [Fact]
        public void HangupReportsDisconnectedBeforeReturningAndNothingMoreOfThatCall()
        {
            Register();
            Assert.Equal(0, cc.Call(Num, 0));
            Assert.Equal(0, cc.Hangup());
            // TryTake without a timeout succeeds only if the event is already queued, so the
            // disconnect (state 6, p1 2) must be delivered before Hangup returns.
            Assert.True(events.TryTake(out string e));
            Assert.Equal("call 6 " + Num + " 2 0", e);
            Assert.Equal(CallControl.CCERR_INVALID_STATE, cc.Hangup());
            // Two seconds is longer than the 1500 ms automatic answer, so a late answer for the
            // hung-up call would show up here.
            Assert.False(events.TryTake(out _, 2000));
        }

        [Fact]
        public void FarEndIsBusyOrAnswersAndHangsUpFromTheControlChannel()
        {
            // Set before Register, where Start reads it; -1 stops the far end from answering by
            // itself.
            Environment.SetEnvironmentVariable("CCSTUB_ANSWER_MS", "-1");
            Register();
            cc.Call(Num, 0);
            Assert.Equal("call 1 " + Num + " 0 0", Next());
            Control("busy");
            // "busy" ends the call with state 6 and parameters 1 and 486, and a new Call follows
            // straight after.
            Assert.Equal("call 6 " + Num + " 1 486", Next());
            cc.Call(Num, 0);
            Assert.Equal("call 1 " + Num + " 0 0", Next());
            Assert.Equal("call 2 " + Num + " 0 0", Next());
            Control("answer");
            Assert.Equal("call 5 " + Num + " 0 0", Next());
            Control("remote-hangup");
            // A remote hangup gives the same state 6 with p1 2 as a local Hangup and returns the
            // engine to IDLE.
            Assert.Equal("call 6 " + Num + " 2 0", Next());
            Assert.Equal(CallControl.CC_CSTATE_IDLE, cc.GetCallState());
        }

        [Fact]
        public void IncomingFromTheControlChannelRingsUnlessBusyAndConnectAnswersIt()
        {
            Register();
            // While busy, the incoming number is reported with state 7 instead of the ringing
            // state 3 seen below.
            cc.SetBusy(1);
            Control("incoming 09011112222");
            Assert.Equal("call 7 09011112222 0 0", Next());
            cc.SetBusy(0);
            Control("incoming " + Num);
            // When not busy, the incoming call reports state 3 with p1 1, and the engine stays in
            // CC_CSTATE_INCOMING until Connect answers it with state 5.
            Assert.Equal("call 3 " + Num + " 1 0", Next());
            Assert.Equal(CallControl.CC_CSTATE_INCOMING, cc.GetCallState());
            Assert.Equal(0, cc.Connect());
            Assert.Equal("call 5 " + Num + " 0 0", Next());
        }

        [Fact]
        public void HoldRetrieveAndDtmfNeedAConnectedCall()
        {
            Register();
            // Hold with no call is refused; once a call is connected, null is accepted as the
            // argument.
            Assert.Equal(CallControl.CCERR_INVALID_STATE, cc.Hold(null));
            cc.Call(Num, 0);
            // These two reads drain the state 1 and 2 events so the next read gets the connected
            // one.
            Next();
            Next();
            Assert.Equal("call 5 " + Num + " 0 0", Next());
            Assert.Equal(0, cc.SendDtmf('#'));
            // '#' is an accepted DTMF digit and 'x' is not.
            Assert.Equal(CallControl.CCERR_INVALID_PARAM, cc.SendDtmf('x'));
            Assert.Equal(CallControl.CCERR_INVALID_STATE, cc.Retrieve());
            Assert.Equal(0, cc.Hold(null));
            // DTMF is refused while the call is held, and Retrieve works only from the held state.
            Assert.Equal(CallControl.CCERR_INVALID_STATE, cc.SendDtmf('1'));
            Assert.Equal(0, cc.Retrieve());
        }

        [Fact]
        public void OneSpeakerAndOneMicrophoneKeepTheirVolume()
        {
            Assert.Equal(0, cc.Initialize());
            StringBuilder name = new StringBuilder(128);
            // The engine exposes a single microphone, so index 0 is valid and index 1 is out of
            // range.
            Assert.Equal(1, cc.GetSoundDeviceCount(CallControl.CC_DEVTYPE_MIC));
            Assert.Equal(0, cc.GetSoundDeviceName(CallControl.CC_DEVTYPE_MIC, 0, name, name.Capacity - 1));
            Assert.Equal(CallControl.CCERR_INVALID_PARAM, cc.GetSoundDeviceName(CallControl.CC_DEVTYPE_MIC, 1, name, name.Capacity - 1));
            Assert.Equal(0, cc.SetPropertyString(CallControl.CCPROP_SOUNDDEVICE_IN, name.ToString()));
            Assert.Equal(0, cc.SetVolume(CallControl.CC_DEVTYPE_SPEAKER, name.ToString(), 70));
            // Volume 101 is past the accepted range, and an unknown device name is rejected; the
            // 70 set above is what GetVolume reads back.
            Assert.Equal(CallControl.CCERR_INVALID_PARAM, cc.SetVolume(CallControl.CC_DEVTYPE_SPEAKER, name.ToString(), 101));
            Assert.Equal(CallControl.CCERR_INVALID_PARAM, cc.SetVolume(CallControl.CC_DEVTYPE_SPEAKER, "Other", 20));
            Assert.Equal(70, cc.GetVolume(CallControl.CC_DEVTYPE_SPEAKER, name.ToString()));
        }

        [Fact]
        public void RecordingWritesAWavThatTheTestCallPlaysAndAnErrorStopsTheTestCall()
        {
            string wav = Path.Combine(dir, "temporary.wav");
            Assert.Equal(0, cc.Initialize());
            // The wav file does not exist yet, so a test call on it is refused.
            Assert.Equal(CallControl.CCERR_INVALID_PARAM, cc.StartTestCall("127.0.0.1", 5061, wav, "DefaultDevice"));
            Assert.Equal(0, cc.StartRecording(wav, "DefaultDevice"));
            Thread.Sleep(100);
            Assert.Equal(0, cc.StopRecording());
            // A PCM WAV header alone is 44 bytes, so a larger file shows that samples were written
            // during the 100 ms.
            Assert.True(new FileInfo(wav).Length > 44);
            Assert.Equal(0, cc.StartTestCall("127.0.0.1", 5061, wav, "DefaultDevice"));
            // This control line makes the running test call fail with code 6, which arrives
            // through the test-call error callback.
            Control("testcall-error 6");
            Assert.Equal("testerr 6", Next());
            // The error already ended the test call, so stopping it finds no call.
            Assert.Equal(CallControl.CCERR_INVALID_STATE, cc.StopTestCall());
        }

        [Fact]
        public void NothingIsReportedAfterTerminate()
        {
            Assert.Equal(0, cc.Initialize());
            cc.Start("127.0.0.1", 5060, "200", "secret", CallControl.CC_CODEC_G711);
            cc.Terminate();
            // Start above would otherwise queue registration events; none arriving within a second
            // shows Terminate cut them off.
            Assert.False(events.TryTake(out _, 1000));
            Assert.Equal(CallControl.CCERR_NOT_INITIALIZED, cc.Start("127.0.0.1", 5060, "200", "secret", CallControl.CC_CODEC_G711));
        }
    }

    /// <summary>
    /// Joins the DataCommon collection because it initializes the shared store.
    /// </summary>
    [Collection("DataCommon")]
    public class WebPhonebookBrowserTests
    {
        [Fact]
        public void StartOpensTheLoginPageOfTheStoredLinkInAShownBrowser()
        {
            string tmp = Path.Combine(Path.GetTempPath(), "wpb" + Guid.NewGuid().ToString("N"));
            // Points the store's config at a new directory. The directory is not created here, so
            // the Directory.Delete in finally relies on initialize or the config write having made
            // it.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", tmp);
            DataCommon.getInstance().initialize();
            try
            {
                // The link is stored without a trailing slash, and the browser appends "/login.do"
                // to it.
                DataCommon.getInstance().ConfigSetValue(LogArchive.SettingKeys.APP_WEBPB_WEBLINK, "http://127.0.0.1:8080/wpb");
                DesignFactory.WebPhonebookBrowser browser = new DesignFactory.WebPhonebookBrowser();
                browser.StartWPBBrowser();
                Assert.Equal("http://127.0.0.1:8080/wpb/login.do", browser.objIE.LocationName);
                Assert.True(browser.objIE.Visible);
            }
            finally
            {
                // Runs even when an assertion fails, so the next DataCommon test does not inherit
                // this store.
                DataCommon.getInstance().cleanup();
                Directory.Delete(tmp, true);
            }
        }
    }
}

using System;
using System.Text;
using System.Runtime.InteropServices;
namespace pritaFen
{
	// Summary:
	//     Defines CallControl API and members for the CallControl class.
	//
	// Remarks:
	//     pritaFen.CallControl class supports the method of following groups.
	//     
	//     Registration control:
	//     You can execute the operation of the registration by the method of Start,Stop.
	//     .
	//     
	//     Call control:
	//     You can control the call by the method of Call,Connect,Hangup,Reject and Hold.
	//     If you want to put a busy status, you specify the argument "1" to SetBusy.
	//     When disable the busy status, specify the argument "0" to SetBusy.
	//     
	//     DTMF transmission control:
	//     The Desk Pro supports DTMF inband transmission(RTP payload) only.
	//     SendDtmf works only when sending DTMF.
	//     
	//     Playback control:
	//     You can control the output sound of the Desk Pro Client by SetVolume property.
	//     
	//     Microphone control:
	//     You can control the microphone input sound by SetMicMute property.
	//     
	//     Test call control:
	//     When you execute the test call function,
	//     you specify the IP address of forwarding destination and the wav file to play back.
	//     The function has following features:
	//     [1] play back of sound to the speaker
	//     [2] forward of the audio input from the microphone to test-call server
	//     [3] forwards of RTP from test-call server to Desk Pro client
	//     
	//     Input sound recording control:
	//     You can record the sound input from the microphone into WAV file.
	//     
	//     Received sound recording control:
	//     You can also record the sound from test-call server to WAV file.
	//     You can use this function only after establish the call
	//     or during test-call function working.
	//     
	//     Device information acquisition control:
	//     The CallControl instance can acquire the number of installed input/output sound devices
	//     and respective names. You can select the input/output sound devices.
	//     
	//     Transmition Control:
	//     For network around deployment in our product is "FW behind NAT router
	//     and UDP session monitoring", SetDummyEnable(0),
	//     StartPresendRtp and StopPresendRtp methods called in order.
	//     Above scenario is our customer's embedded typed called.Please refer to our design document
	//     (like IPPhone/callcontrol/CallControlAPI_IP Phone_20110930.doc)
	//     on reference of those methods.
	//     
	//     
	public class CallControl
	{
		// Summary:
		//     Codec type. Is used to specify the argument of Start().A value of the codec method of the VoIP calling to use.
		public const int CC_CODEC_G711 = 1;

		// Summary:
		//     Codec type. Is used to specify the argument of Start().A value of the codec method of the VoIP calling to use.
		public const int CC_CODEC_G729A = 2;

		// Summary:
		//     Privacy type. Is used to specify the argument of Call().A value that provides the privacy mode of a call.
		public const int CC_CALL_PRIVACY_NONE = 0;

		// Summary:
		//     Privacy type. Is used to specify the argument of Call().A value that provides the privacy mode of a call.
		public const int CC_CALL_PRIVACY_ANONYMOUS = 1;

		// Summary:
		//     Value to be used for selecting the transport protocol for SIP.A transport protocol on the signaling.
		public const int CC_SIP_TRANSPORT_TLS = 0;

		// Summary:
		//     Value to be used for selecting the transport protocol for SIP.A transport protocol on the signaling.
		public const int CC_SIP_TRANSPORT_TCP = 1;

		// Summary:
		//     Value to be used for selecting the transport protocol for SIP.A transport protocol on the signaling.
		public const int CC_SIP_TRANSPORT_UDP = 2;

		// Summary:
		//     Value to be used for selecting the transport protocol for media(RTP).A transport protocol on the media (voice).
		public const int CC_RTP_TRANSPORT_SRTP = 0;

		// Summary:
		//     Value to be used for selecting the transport protocol for media(RTP).A transport protocol on the media (voice).
		public const int CC_RTP_TRANSPORT_RTP = 1;

		// Summary:
		//     Value to be used for selecting the encryption method in RTP encryption mode.A type of a cipher suite of SRTP.This is only valid if an option specified for the argument of i_nSipTransport of Start() is strong encryption (CC_SIP_TRANSPORT_TLS).
		public const int CC_CRYPTO_AES_CM_128_HMAC_SHA1_80 = 0;

		// Summary:
		//     Value to be used for selecting the encryption method in RTP encryption mode.A type of a cipher suite of SRTP.This is only valid if an option specified for the argument of i_nSipTransport of Start() is strong encryption (CC_SIP_TRANSPORT_TLS).
		public const int CC_CRYPTO_AES_CM_128_HMAC_SHA1_32 = 1;

		// Summary:
		//     IPv4Address
		public const int CC_PF_IP4 = 0;

		// Summary:
		//     IPv6Address
		public const int CC_PF_IP6 = 1;

		// Summary:
		//     Defines DTMF transmit/receive mode.
		public const int SFAE_DTMF_INBAND = 1;

		// Summary:
		//     Defines DTMF transmit/receive mode.
		public const int SFAE_DTMF_OUTBAND = 2;

		// Summary:
		//     Method executed successfully.
		public const int CCERR_SUCCESS = 0;

		// Summary:
		//     Unknown error.
		public const int CCERR_UNKNOWN = 1;

		// Summary:
		//     The SIP user agent is in invalid state.
		public const int CCERR_INVALID_STATE = 2;

		// Summary:
		//     Parameter is invalid. Please refer "ErrorCode List" chapter for detail.
		public const int CCERR_INVALID_PARAM = 3;

		// Summary:
		//     CallControl is not initialized.
		public const int CCERR_NOT_INITIALIZED = 4;

		// Summary:
		//     Initialization of sound driver has failed.
		public const int CCERR_SOUND = 5;

		// Summary:
		//     Network driver error(failure in socket() or bind(), etc).
		public const int CCERR_NETWORK = 6;

		// Summary:
		//     The file cannot be opened during recording.
		public const int CCERR_FILE_WRITE = 7;

		// Summary:
		//     Domain name cannot be resolved.
		public const int CCERR_UNKNWON_NAME = 8;

		// Summary:
		//     Internal error(memory, OS resource, etc).
		public const int CCERR_INTERNAL = 9;

		// Summary:
		//     It is not support the function.
		public const int CCERR_NOT_IMPLEMENTED = 10;

		// Summary:
		//     CallControl is already initialized.
		public const int CCERR_INITIALIZED = 11;

		// Summary:
		//     Media negotiation failed.
		public const int CCERR_MEDIA_NEGO = 12;

		// Summary:
		//     Stop call due to lack of system resources (CPU threshold over).
		public const int CCERR_INSUFFICIENT_RESOURCE = 13;

		// Summary:
		//     Device type. Is used to specify the argument of SetVolume/GetVolume/GetSoundDeviceCount/GetSoundDeviceName.A value which specifies the type of a device.
		public const int CC_DEVTYPE_SPEAKER = 0;

		// Summary:
		//     Device type. Is used to specify the argument of SetVolume/GetVolume/GetSoundDeviceCount/GetSoundDeviceName.A value which specifies the type of a device.
		public const int CC_DEVTYPE_MIC = 1;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_MYNUMBER(1).
		public const int CCPROP_MYNUMBER = 1;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_DYMMY_RTP_ADDRESS(2).
		public const int CCPROP_DYMMY_RTP_ADDRESS = 2;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_DYMMY_RTP_PORT(3).
		public const int CCPROP_DYMMY_RTP_PORT = 3;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_LOG_DIRECTORY(4).
		public const int CCPROP_LOG_DIRECTORY = 4;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_SOUNDDEVICE_OUT(5).
		public const int CCPROP_SOUNDDEVICE_OUT = 5;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_SOUNDDEVICE_IN(6).
		public const int CCPROP_SOUNDDEVICE_IN = 6;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_ECHOCANCELER_PARAM(7).
		public const int CCPROP_ECHOCANCELER_PARAM = 7;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_SIPDOMAIN(8).
		public const int CCPROP_SIPDOMAIN = 8;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_TIMER_P(10).
		public const int CCPROP_TIMER_P = 10;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_TIMER_Q(11).
		public const int CCPROP_TIMER_Q = 11;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_TIMER_N(12).
		public const int CCPROP_TIMER_N = 12;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_TIMER_X21(13).
		public const int CCPROP_TIMER_X21 = 13;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_TIMER_X22(14).
		public const int CCPROP_TIMER_X22 = 14;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_NO_CERT_CHECK(15).
		public const int CCPROP_NO_CERT_CHECK = 15;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_LOG_LEVEL(16).
		public const int CCPROP_LOG_LEVEL = 16;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_LOG_ENABLE(17).
		public const int CCPROP_LOG_ENABLE = 17;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_RTP_INTERVAL(18).
		public const int CCPROP_RTP_INTERVAL = 18;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_DUMMY_RTP_ENABLE(19).
		public const int CCPROP_DUMMY_RTP_ENABLE = 19;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_DUMMY_RTP_INTERVAL(20).
		public const int CCPROP_DUMMY_RTP_INTERVAL = 20;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_SIP_TRANSPORT_TYPE(21).
		public const int CCPROP_SIP_TRANSPORT_TYPE = 21;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_RTP_TRANSPORT_TYPE(22).
		public const int CCPROP_RTP_TRANSPORT_TYPE = 22;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_SIP_LOCAL_PORT(23).
		public const int CCPROP_SIP_LOCAL_PORT = 23;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_PINGPONG_ENABLE(24).
		public const int CCPROP_PINGPONG_ENABLE = 24;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_NTTGIJILIB_PARAM(25).
		public const int CCPROP_NTTGIJILIB_PARAM = 25;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_TIMER_R(26).
		public const int CCPROP_TIMER_R = 26;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_TIMER_S(27).
		public const int CCPROP_TIMER_S = 27;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_TIMER_WBASE(28).
		public const int CCPROP_TIMER_WBASE = 28;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_TIMER_WMAX(29).
		public const int CCPROP_TIMER_WMAX = 29;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_TIMER_U(30).
		public const int CCPROP_TIMER_U = 30;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_TIMER_V(31).
		public const int CCPROP_TIMER_V = 31;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_SRTP_CRYPTO_TYPE(32).
		public const int CCPROP_SRTP_CRYPTO_TYPE = 32;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_HOLD_WAV_FILE(33).
		public const int CCPROP_HOLD_WAV_FILE = 33;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_SESSION_REFRESH_BY_REINVITE_ENABLE(34).
		public const int CCPROP_SESSION_REFRESH_BY_REINVITE_ENABLE = 34;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_OPTIONS_ALLOW(35).
		public const int CCPROP_OPTIONS_ALLOW = 35;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_OPTIONS_RECV_TIMEOUT(36).
		public const int CCPROP_OPTIONS_RECV_TIMEOUT = 36;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_DTMF_MODE(37).
		public const int CCPROP_DTMF_MODE = 37;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_100REL(38).
		public const int CCPROP_100REL_SUPPORT = 38;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_USER_AGENT(39).
		public const int CCPROP_USER_AGENT = 39;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_SRTP_SUPPORT_LIFETIME(40).
		public const int CCPROP_SRTP_SUPPORT_LIFETIME = 40;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_TOS_DSCP_VALUE(41).
		public const int CCPROP_TOS_DSCP_VALUE = 41;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_TOS_SETTING_ENABLE(42).
		public const int CCPROP_TOS_SETTING_ENABLE = 42;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_TOS_LOG_ENABLE(43).
		public const int CCPROP_TOS_LOG_ENABLE = 43;

		// Summary:
		//     Value to be used for specifying the argument in SetProperty/GetProperty.A value that shows the property CCPROP_TOS_LOG_DIRECTORY(44).
		public const int CCPROP_TOS_LOG_DIRECTORY = 44;

		// Summary:
		//     Each call state value to be passed as a 1st argument when a call state callback is called.Call from the other party disconnected.
		public const int EVENT_CALL_UNKNOWN = 0;

		// Summary:
		//     Each call state value to be passed as a 1st argument when a call state callback is called.Calling out request.
		public const int EVENT_CALL_CALLING = 1;

		// Summary:
		//     Each call state value to be passed as a 1st argument when a call state callback is called.Ringing incoming request.
		public const int EVENT_CALL_RINGING = 2;

		// Summary:
		//     Each call state value to be passed as a 1st argument when a call state callback is called.Have received incoming signaling.
		public const int EVENT_CALL_INCOMING = 3;

		// Summary:
		//     Each call state value to be passed as a 1st argument when a call state callback is called.Have received send/receive audio of the remote party (early media).
		public const int EVENT_CALL_EARLYMEDIA = 4;

		// Summary:
		//     Each call state value to be passed as a 1st argument when a call state callback is called.Connected.
		public const int EVENT_CALL_CONNECTED = 5;

		// Summary:
		//     Each call state value to be passed as a 1st argument when a call state callback is called.Have disconnected.
		public const int EVENT_CALL_DISCONNECTED = 6;

		// Summary:
		//     Each call state value to be passed as a 1st argument when a call state callback is called.Notice of reject message is not supported.
		public const int EVENT_CALL_REJECTED = 7;

		// Summary:
		//     Each response value to be passed as a 2nd argument when a call state callback is called.Response event.
		public const int CCEVS_CALL_RESPONSE = 1;

		// Summary:
		//     Each response value to be passed as a 2nd argument when a call state callback is called.Request event.
		public const int CCEVS_CALL_REQUEST = 2;

		// Summary:
		//     Each response value to be passed as a 2nd argument when a call state callback is called.Event end.
		public const int CCEVS_CALL_EVENT = 3;

		// Summary:
		//     Each response value to be passed as a 2nd argument when a call state callback is called.Network error generation.
		public const int CCEVS_CALL_NETWORK_ERROR = 4;

		// Summary:
		//     Each response value to be passed as a 2nd argument when a call state callback is called.Internal error generation.
		public const int CCEVS_CALL_INTERNAL_ERROR = 5;

		// Summary:
		//     Each response value to be passed as a 2nd argument when a call state callback is called.Sound device error generation.
		public const int CCEVS_CALL_SOUND_ERROR = 6;

		// Summary:
		//     Each response value to be passed as a 2nd argument when a call state callback is called.Media error generation.
		public const int CCEVS_CALL_MEDIA_ERROR = 7;

		// Summary:
		//     Each response value to be passed as a 2nd argument when a call state callback is called.Authentication failure.
		public const int CCEVS_CALL_AUTH_FAILED = 8;

		// Summary:
		//     Each register event value to be passed as a 1st argument when a call state callback is called.No operation is performed within the module.
		public const int CCEV_REG_UNKNOWN = 0;

		// Summary:
		//     Each register event value to be passed as a 1st argument when a call state callback is called.Registering始.
		public const int CCEV_REG_REGISTERING = 1;

		// Summary:
		//     Each register event value to be passed as a 1st argument when a call state callback is called.Registration has been completed.
		public const int CCEV_REG_REGISTER_COMPLETE = 2;

		// Summary:
		//     Each register event value to be passed as a 1st argument when a call state callback is called.Registration has expired.
		public const int CCEV_REG_EXPIRED = 3;

		// Summary:
		//     Each register event value to be passed as a 1st argument when a call state callback is called.Domain name resolution requesting始.
		public const int CCEV_REG_NAME_RESOLVE = 4;

		// Summary:
		//     Each register event value to be passed as a 1st argument when a call state callback is called.Domain name resolution has finished.
		public const int CCEV_REG_NAME_RESOLVE_END = 5;

		// Summary:
		//     Each register event value to be passed as a 1st argument when a call state callback is called.TCP or TLS session disconnected established.
		public const int CCEV_REG_DISCONNECTED = 6;

		// Summary:
		//     Each response value to be passed as a 2nd argument when a call schedule callback is called.Successful end.
		public const int CCEVS_REG_SUCCESS = 0;

		// Summary:
		//     Each response value to be passed as a 2nd argument when a call schedule callback is called.Registered.
		public const int CCEVS_REG_REGISTERED = 1;

		// Summary:
		//     Each response value to be passed as a 2nd argument when a call schedule callback is called.Not registered.
		public const int CCEVS_REG_UNREGISTERED = 2;

		// Summary:
		//     Each response value to be passed as a 2nd argument when a call schedule callback is called.Authentication error.
		public const int CCEVS_REG_AUTH_ERROR = 3;

		// Summary:
		//     Each response value to be passed as a 2nd argument when a call schedule callback is called.Network error occurrence.
		public const int CCEVS_REG_NETWORK_ERROR = 4;

		// Summary:
		//     Each response value to be passed as a 2nd argument when a call schedule callback is called.Internal error occurrence.
		public const int CCEVS_REG_INTERNAL_ERROR = 5;

		// Summary:
		//     Each response value to be passed as a 2nd argument when a call schedule callback is called.Registration operation is performed.
		public const int CCEVS_REG_NO_OPERATION = 6;

		// Summary:
		//     Value to be used in GetCallState. A return value of GetCallState.
		public const int CC_CSTATE_NOT_READY = 0;

		// Summary:
		//     Value to be used in GetCallState. A return value of GetCallState.
		public const int CC_CSTATE_IDLE = 1;

		// Summary:
		//     Value to be used in GetCallState. A return value of GetCallState.
		public const int CC_CSTATE_INCOMING = 2;

		// Summary:
		//     Value to be used in GetCallState. A return value of GetCallState.
		public const int CC_CSTATE_OUTGOING = 3;

		// Summary:
		//     Value to be used in GetCallState. A return value of GetCallState.
		public const int CC_CSTATE_CONNECTED = 4;

		// Summary:
		//     Value to be used in GetRegistrationState. A return value of GetRegistrationState.
		public const int CC_RSTATE_NOT_REGISTERED = 0;

		// Summary:
		//     Value to be used in GetRegistrationState. A return value of GetRegistrationState.
		public const int CC_RSTATE_REGISTERED = 1;

		// Summary:
		//     Log level value for internal log of CallControl module. A log is not output.
		public const int CCLOG_LEVEL_NONE = 0;

		// Summary:
		//     Log level value for internal log of CallControl module. Output only posted error.
		public const int CCLOG_LEVEL_ERROR = 1;

		// Summary:
		//     Log level value for internal log of CallControl module. Output standard log.
		public const int CCLOG_LEVEL_DEBUG = 2;

		// Summary:
		//     parameter of AddressOfRecords(including distribution of the case where neither are satisfying) for easy identification name of the other parties.
		public const int CCNT_OTHERS = 0;

		// Summary:
		//     parameter of AddressOfRecords(including distribution of the case where neither are satisfying) for easy identification name of the other parties.
		public const int CCNT_ASSERTEDID = 1;

		// Summary:
		//     parameter of AddressOfRecords(including distribution of the case where neither are satisfying) for easy identification name of the other parties.
		public const int CCNT_FROM_DISP = 2;

		// Summary:
		//     parameter of AddressOfRecords(including distribution of the case where neither are satisfying) for easy identification name of the other parties.
		public const int CCNT_FROM_USER = 3;

		// Summary:
		//     Keeps the PFChangeRegisterStateDelegate passed to the native module alive.
		private PFChangeRegisterStateDelegate nativeRegisterState;

		// Summary:
		//     Keeps the PFChangeCallStateDelegate passed to the native module alive.
		private PFChangeCallStateDelegate nativeCallState;

		// Summary:
		//     Keeps the PFTestCallErrorDelegate passed to the native module alive.
		private PFTestCallErrorDelegate nativeTestCallError;

		// Summary:
		//     Keeps the PFTestRecordingErrorDelegate passed to the native module alive.
		private PFTestRecordingErrorDelegate nativeTestRecordingError;

		// Summary:
		//     Keeps the PFDebugLogDelegate passed to the native module alive.
		private PFDebugLogDelegate nativeDebugLog;

		// Summary:
		//     Holds the static instance of the CallControl class.
		private static CallControl instance = new CallControl();

		// Summary:
		//     Contains the delegate of the PFChangeRegisterState callback method.
		private CallControl.PFChangeRegisterStateDelegate PFChangeRegisterState;

		// Summary:
		//     Contains the delegate of the PFChangeCallState callback method.
		private CallControl.PFChangeCallStateDelegate PFChangeCallState;

		// Summary:
		//     Contains the delegate of the PFTestCallError callback method.
		private CallControl.PFTestCallErrorDelegate PFTestCallError;

		// Summary:
		//     Contains the delegate of the PFTestRecordingError callback method.
		private CallControl.PFTestRecordingErrorDelegate PFTestRecordingError;

		// Summary:
		//     Contains the delegate of the PFDebugLog callback method.
		private CallControl.PFDebugLogDelegate PFDebugLog;
		/// <summary>
		/// Every import uses Cdecl to match how CallControlLib.dll exports its functions. With the
		/// wrong convention the stack is unbalanced after each call. No CharSet is given, so on
		/// .NET Framework string arguments are marshaled as null-terminated ANSI strings.
		/// </summary>
		[DllImport("CallControlLib.dll", EntryPoint="CCInitialize", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCInitialize([MarshalAs(UnmanagedType.FunctionPtr)] CallControl.PFChangeRegisterStateDelegate pfOnReg, [MarshalAs(UnmanagedType.FunctionPtr)] CallControl.PFChangeCallStateDelegate pfOnCall, [MarshalAs(UnmanagedType.FunctionPtr)] CallControl.PFTestCallErrorDelegate pfOnTest, [MarshalAs(UnmanagedType.FunctionPtr)] CallControl.PFTestRecordingErrorDelegate pfOnRecording, [MarshalAs(UnmanagedType.FunctionPtr)] CallControl.PFDebugLogDelegate pfOnDebugLog);
		/// <summary>
		/// CCTerminate returns nothing, so Terminate cannot report failure.
		/// </summary>
		[DllImport("CallControlLib.dll", EntryPoint="CCTerminate", CallingConvention=CallingConvention.Cdecl)]
		private static extern void CCTerminate();
		/// <summary>
		/// The port is a ushort, so it is limited to 0 through 65535 before it reaches native code.
		/// </summary>
		[DllImport("CallControlLib.dll", EntryPoint="CCStart", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCStart(string pszSipServerAddress, ushort usSipServerPort, string pszAuthUser, string pszAuthPassword, int nSupportCodec);
		[DllImport("CallControlLib.dll", EntryPoint="CCStop", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCStop();
		[DllImport("CallControlLib.dll", EntryPoint="CCCall", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCCall(string pszNumber, int nPrivacyType);
		[DllImport("CallControlLib.dll", EntryPoint="CCConnect", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCConnect();
		[DllImport("CallControlLib.dll", EntryPoint="CCHangup", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCHangup();
		[DllImport("CallControlLib.dll", EntryPoint="CCReject", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCReject(int nRejectCode);
		[DllImport("CallControlLib.dll", EntryPoint="CCHold", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCHold(string pszWavFile);
		/// <summary>
		/// The EntryPoint string must match the exported symbol exactly as the DLL spells it. The
		/// managed name can differ, but changing the EntryPoint text breaks the binding at the
		/// first call with EntryPointNotFoundException.
		/// </summary>
		[DllImport("CallControlLib.dll", EntryPoint="CCRetreive", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCRetrieve();
		/// <summary>
		/// A char parameter with the default ANSI marshaling is passed as a single byte. Only
		/// characters representable in the ANSI code page, such as 0-9, #, * and A-D, reach native
		/// code unchanged.
		/// </summary>
		[DllImport("CallControlLib.dll", EntryPoint="CCSendDtmf", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCSendDtmf(char cKey);
		[DllImport("CallControlLib.dll", EntryPoint="CCSetPropertyInt", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCSetPropertyInt(int nPropName, int nValue);
		[DllImport("CallControlLib.dll", EntryPoint="CCSetPropertyString", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCSetPropertyString(int nPropName, string pszValue);
		[DllImport("CallControlLib.dll", EntryPoint="CCGetRegistrationState", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCGetRegistrationState();
		[DllImport("CallControlLib.dll", EntryPoint="CCGetCallState", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCGetCallState();
		[DllImport("CallControlLib.dll", EntryPoint="CCSetBusy", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCSetBusy(int i_fBusy);
		[DllImport("CallControlLib.dll", EntryPoint="CCSetVolume", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCSetVolume(int i_nDevType, string i_pszDeviceName, int i_nValue);
		[DllImport("CallControlLib.dll", EntryPoint="CCGetVolume", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCGetVolume(int i_nDevType, string i_pszDeviceName);
		[DllImport("CallControlLib.dll", EntryPoint="CCGetSoundDeviceCount", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCGetSoundDeviceCount(int i_nDevType);
		/// <summary>
		/// The StringBuilder is filled by native code. Its capacity must be at least
		/// i_nMaxDeviceName, or native code can write past the managed buffer.
		/// </summary>
		[DllImport("CallControlLib.dll", EntryPoint="CCGetSoundDeviceName", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCGetSoundDeviceName(int i_nDevType, int i_nIndex, StringBuilder o_pszDeviceName, int i_nMaxDeviceName);
		[DllImport("CallControlLib.dll", EntryPoint="CCStartRecording", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCStartRecording(string i_pszRecordFile, string i_pszDeviceName);
		[DllImport("CallControlLib.dll", EntryPoint="CCStopRecording", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCStopRecording();
		[DllImport("CallControlLib.dll", EntryPoint="CCStartCallRecording", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCStartCallRecording(string i_pszRecordFile);
		[DllImport("CallControlLib.dll", EntryPoint="CCStopCallRecording", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCStopCallRecording();
		[DllImport("CallControlLib.dll", EntryPoint="CCStartTestCall", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCStartTestCall(string i_pszSipServerAddress, ushort i_usSipServerPort, string i_pszWavFile, string i_pszOutDeviceName);
		[DllImport("CallControlLib.dll", EntryPoint="CCStopTestCall", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCStopTestCall();
		[DllImport("CallControlLib.dll", EntryPoint="CCSetMicMute", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCSetMicMute(int i_fMute);
		[DllImport("CallControlLib.dll", EntryPoint="CCStartPresendRtp", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCStartPresendRtp();
		[DllImport("CallControlLib.dll", EntryPoint="CCStopPresendRtp", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCStopPresendRtp();
		[DllImport("CallControlLib.dll", EntryPoint="CCPreSleep", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCPreSleep();
		[DllImport("CallControlLib.dll", EntryPoint="CCPostSleep", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCPostSleep();
		/// <summary>
		/// The StringBuilder must have capacity for i_nMaxLocalAddress characters including the
		/// terminator. For example, an IPv4 address needs at least 16.
		/// </summary>
		[DllImport("CallControlLib.dll", EntryPoint="CCGetLastTransportLocalAddress", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCGetLastTransportLocalAddress(StringBuilder o_pszLocalAddress, int i_nMaxLocalAddress);
		[DllImport("CallControlLib.dll", EntryPoint="CCNetworkDisconnected", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCNetworkDisconnected();
		/// <summary>
		/// The StringBuilder must have capacity for i_nMaxRemoteAddress characters including the
		/// terminator. Size it to at least the length passed.
		/// </summary>
		[DllImport("CallControlLib.dll", EntryPoint="CCGetTransportRemoteAddress", CallingConvention=CallingConvention.Cdecl)]
		private static extern int CCGetTransportRemoteAddress(StringBuilder o_pszRemoteAddress, int i_nMaxRemoteAddress);

		// Summary:
		//     Defines the PFChangeCallStateDelegate delegate type.
		//
		// Parameters:
		//   i_pszNumber:
		//     Parameter information of the CC_CALLSTATE_CONNECTED event.
		//     It contains address string of remote party.
		public delegate void PFChangeCallStateDelegate(int i_nState, string i_pszNumber, int i_nParam1, int i_nParam2);
		
		// Summary:
		//     Defines the PFChangeRegisterStateDelegate delegate type.
		//
		// Parameters:
		//   i_nState:
		//     "i_nState" parameter is Registration status event.
		//     For details on the event, please refer to the definition of the return value for CCPROP_RSTATE_*.
		//     i_nParam1:
		//     "i_nParam1" parameter is the response received from the extension during Registration.
		//     For the response, please refer to the definition of the return value for CCPROP_RESPONSE_*.
		//     i_nParam2:
		//     "i_nParam2" parameter is the response received at the registration period.
		//     For the response, please refer to the definition of the return value for CCPROP_RESPONSE_*.
		public delegate void PFChangeRegisterStateDelegate(int i_nState, int i_nParam1, int i_nParam2);

		// Summary:
		//     Defines the PFDebugLogDelegate delegate type.
		//
		// Parameters:
		//   i_pszLog:
		//     "i_pszLog" parameter is information of the error that has occurred.
		public delegate void PFDebugLogDelegate(string i_pszLog);
		
		// Summary:
		//     Defines the PFTestCallErrorDelegate delegate type.
		//
		// Parameters:
		//   i_nErrorInfo:
		//     "i_nErrorInfo" parameter is error information if the error occurs due to a Call Control.
		public delegate void PFTestCallErrorDelegate(int i_nErrorInfo);
		
		// Summary:
		//     Defines the PFTestRecordingErrorDelegate delegate type.
		//
		// Parameters:
		//   i_nErrorInfo:
		//     "i_nErrorInfo" parameter is error information if the error occurs during recording.
		public delegate void PFTestRecordingErrorDelegate(int i_nErrorInfo);
		
		// Summary:
		//     Get a singleton object.
		//
		// Returns:
		//     Returns the singleton instance.
		public static CallControl GetInstance()
		{
			// The instance is created by the static field initializer, and the private constructor
			// does nothing. No native call happens until Initialize, so calling GetInstance is
			// cheap and has no side effects on the module.
			return instance;
		}
		
		// Summary:
		//     SetDelegate sets callback function for calling.
		//
		// Parameters:
		//   cbOnCallState:
		//     "cbOnCallState" parameter is a callback method.
		//     The callback is invoked when the call status is changed.
		//
		//   cbOnTestCallError:
		//     "cbOnTestCallError" parameter is a callback method.
		//     The callback is invoked when the test call error is generated.
		//
		//   cbOnRecordingError:
		//     "cbOnRecordingError" parameter is a callback method.
		//     The callback is invoked when the recording error is generated.
		//
		//   cbOnDebugLog:
		//     "cbOnDebugLog" parameter is a callback method.
		//     It returns internal debug log in DLL to caller app.
		//     It depends on log level (also call back is called when log viewer disabled).
		//
		//   cbOnRegistered:
		//     "cbOnRegistered" parameter is a callback method.
		//     The callback is invoked when the register event is received.
		public void SetDelegate(CallControl.PFChangeRegisterStateDelegate cbOnRegistered, CallControl.PFChangeCallStateDelegate cbOnCallState, CallControl.PFTestCallErrorDelegate cbOnTestCallError, CallControl.PFTestRecordingErrorDelegate cbOnRecordingError, CallControl.PFDebugLogDelegate cbOnDebugLog)
		{
			// cbOnCallState is dereferenced for the trace text, so a null call-state handler
			// throws NullReferenceException here before any field is assigned. The other four
			// handlers may be null at this point. However, the matching On* forwarder throws when
			// native code fires that event.
			Log.Trace("[" + System.Threading.Thread.CurrentThread.ManagedThreadId + "] " + "SetDelegate >>>" + cbOnCallState.ToString());
			// These assignments only take effect when native code calls back. Setting them after
			// Initialize is valid, because the forwarders read the fields at call time.
			this.PFChangeRegisterState = cbOnRegistered;
			this.PFChangeCallState = cbOnCallState;
			this.PFTestCallError = cbOnTestCallError;
			this.PFTestRecordingError = cbOnRecordingError;
			this.PFDebugLog = cbOnDebugLog;
			Log.Trace("[" + System.Threading.Thread.CurrentThread.ManagedThreadId + "] " + "SetDelegate <<<");
		}
		
		// Summary:
		//     Initialize the call control module.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//
		// Remarks:
		//     Please call SetDelegate() at first.
		//     This function was designed to be called in a single thread.
		//     
		public int Initialize()
		{
			// The native module keeps only raw function pointers, which do not keep a managed
			// delegate alive. Storing each wrapper in an instance field of the static singleton
			// keeps it reachable for as long as the process runs. If these were locals, the
			// garbage collector could free a delegate while native code still calls through its
			// pointer. Calling Initialize again reuses the existing wrappers, so pointers the
			// native module already holds stay valid.
			this.nativeRegisterState = this.nativeRegisterState ?? new CallControl.PFChangeRegisterStateDelegate(this.OnRegisterState);
			// This wraps OnCallState rather than the application's delegate, so the pointer handed
			// to native code never changes when SetDelegate is called again. OnCallState reads the
			// PFChangeCallState field each time it runs, so it always forwards to the most recent
			// handler.
			this.nativeCallState = this.nativeCallState ?? new CallControl.PFChangeCallStateDelegate(this.OnCallState);
			// This wraps OnTestCallError. OnTestCallError forwards to PFTestCallError, which must
			// be non-null before any test call starts.
			this.nativeTestCallError = this.nativeTestCallError ?? new CallControl.PFTestCallErrorDelegate(this.OnTestCallError);
			// This wraps OnRecordingError. OnRecordingError forwards to PFTestRecordingError,
			// which must be non-null before any recording starts.
			this.nativeTestRecordingError = this.nativeTestRecordingError ?? new CallControl.PFTestRecordingErrorDelegate(this.OnRecordingError);
			// This wraps OnDebugLog. Log lines can arrive as soon as CCInitialize runs, so
			// PFDebugLog must already be set when this method is called.
			this.nativeDebugLog = this.nativeDebugLog ?? new CallControl.PFDebugLogDelegate(this.OnDebugLog);
			Log.Trace("CCInitialize>>");
			// All five pointers are passed in one call, and the return value is one of the CCERR_*
			// codes. CCERR_INITIALIZED (11) means the module was already initialized. The caller
			// gets the code back unchanged and no exception is thrown.
			int result = CallControl.CCInitialize(this.nativeRegisterState, this.nativeCallState, this.nativeTestCallError, this.nativeTestRecordingError, this.nativeDebugLog);
			Log.Trace("CCInitialize<<");
			return result;
		}
		
		// Summary:
		//     Terminate the call control module.
		//
		// Remarks:
		//     After calling the CCTerminate function, you cannot be using your CallControl DLL.
		public void Terminate()
		{
			// After this call the native module may still hold the callback pointers. The delegate
			// fields are not cleared, so those pointers stay valid for the life of the process.
			CallControl.CCTerminate();
		}
		
		// Summary:
		//     Start to register.
		//
		// Parameters:
		//   i_pszSipServerAddress:
		//     "i_pszSipServerAddress" parameter is the address of SIP server.
		//     Is specified in IPv4 format or domain name format.
		//
		//   i_usSipServerPort:
		//     "i_usSipServerPort" parameter is the port number of SIP server.
		//     For TLS and TCP it is usually 5060. For UDP it is usually 5061.
		//
		//   i_pszAuthUser:
		//     "i_pszAuthUser" parameter is the authentication user.
		//     It is usually used as an extension number.
		//
		//   i_pszAuthPassword:
		//     "i_pszAuthPassword" parameter is the authenticate password.
		//     It is usually used as SIP terminal password.
		//
		//   i_nSupportCodec:
		//     "i_nCodec" parameter is the codec, G711 and G729A are supported.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//
		// Remarks:
		//     Initializes the object internally for calling the method.
		//     This function was designed to be called in a single thread.
		//     
		public int Start(string i_pszSipServerAddress, ushort i_usSipServerPort, string i_pszAuthUser, string i_pszAuthPassword, int i_nSupportCodec)
		{
			// The arguments are passed through unchanged. The codec must be CC_CODEC_G711 (1) or
			// CC_CODEC_G729A (2), and any other value is checked only by native code. The result
			// is a CCERR_* code, and registration progress arrives later through OnRegisterState.
			return CallControl.CCStart(i_pszSipServerAddress, i_usSipServerPort, i_pszAuthUser, i_pszAuthPassword, i_nSupportCodec);
		}
		
		// Summary:
		//     Stop to register.
		//
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//
		// Remarks:
		//     This function was designed to be called in a single thread.
		//     
		public int Stop()
		{
			// Unregistration completes asynchronously. Its outcome is reported through the
			// register callback, not through this return value.
			return CallControl.CCStop();
		}
		
		// Summary:
		//     Call out.
		//
		// Parameters:
		//   i_pszNumber:
		//     "i_pszNumber" parameter is the other party telephone number.
		//
		//   i_nPrivacyType:
		//     "i_nPrivacyType" parameter is the privacy call mode for the call.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//
		// Remarks:
		//     Use as a 2nd argument of the callback function, callback is called only when the result of the function was 0.
		//     
		public int Call(string i_pszNumber, int i_nPrivacyType)
		{
			// A 0 result only means the request was accepted. Progress is reported through
			// OnCallState, starting with EVENT_CALL_CALLING (1). The privacy type is
			// CC_CALL_PRIVACY_NONE (0) or CC_CALL_PRIVACY_ANONYMOUS (1).
			return CallControl.CCCall(i_pszNumber, i_nPrivacyType);
		}
		
		// Summary:
		//     Accepts calling out. Use only in the case of Secretary proxy mode.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//     
		public int Connect()
		{
			// This is meaningful while GetCallState reports CC_CSTATE_INCOMING (2). In other
			// states the native module returns an error code such as CCERR_INVALID_STATE (2).
			return CallControl.CCConnect();
		}
		
		// Summary:
		//     Completed calling.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//
		// Remarks:
		//     You do not specify the termination reason in this function, as required.
		//     
		public int Hangup()
		{
			// The outcome is delivered as EVENT_CALL_DISCONNECTED (6) through OnCallState.
			return CallControl.CCHangup();
		}
		
		// Summary:
		//     Ring refused. Use only in the case of Secretary proxy mode.
		//
		// Parameters:
		//   i_nRejectCode:
		//     "i_nRejectCode" parameter is rejection code.
		//
		// Returns:
		//     Returns 0 if method succeeds.
		//     
		public int Reject(int i_nRejectCode)
		{
			// The reject code is passed to native code unchecked.
			return CallControl.CCReject(i_nRejectCode);
		}
		
		// Summary:
		//     Put the call on Hold.
		//
		// Parameters:
		//   i_pszWavFile:
		//     "i_pszWavFile" parameter is the Hold Music of wav format file name specified in UTF8.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//     
		public int Hold(string i_pszWavFile)
		{
			// The file name is marshaled as an ANSI string. A path containing characters outside
			// the current code page may not reach native code as written.
			return CallControl.CCHold(i_pszWavFile);
		}
		
		// Summary:
		//     Take out the call from Hold.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//     
		public int Retrieve()
		{
			// This leaves hold through the CCRetreive export.
			return CallControl.CCRetrieve();
		}
		
		// Summary:
		//     Send the DTMF.
		//     
		// 
		//     you can send the 16 type of DTMF(0123456789#*ABCD).
		//
		// Parameters:
		//   cKey:
		//     "cKey" parameter is DTMF tone.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//     
		public int SendDtmf(char cKey)
		{
			// DTMF is sent in-band as RTP payload, so it only has an effect while media is
			// flowing.
			return CallControl.CCSendDtmf(cKey);
		}
		
		// Summary:
		//     SetPropertyInt sets integer type property.
		//
		// Parameters:
		//   i_nPropName:
		//     Property name.
		//
		//   i_nValue:
		//     Property value.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		public int SetPropertyInt(int i_nPropName, int i_nValue)
		{
			// Property ids are the CCPROP_* constants. A string-valued property passed here, or an
			// int-valued one passed to SetPropertyString, is rejected only by native code.
			return CallControl.CCSetPropertyInt(i_nPropName, i_nValue);
		}
		
		// Summary:
		//     SetPropertyString sets string type property.
		//
		// Parameters:
		//   i_nPropName:
		//     Property name.
		//
		//   i_pszValue:
		//     Property value.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		public int SetPropertyString(int i_nPropName, string i_pszValue)
		{
			// The value is marshaled as ANSI. This matters for properties holding paths, such as
			// CCPROP_LOG_DIRECTORY (4) and CCPROP_HOLD_WAV_FILE (33).
			return CallControl.CCSetPropertyString(i_nPropName, i_pszValue);
		}
		
		// Summary:
		//     Getting the register status.
		//
		// Returns:
		//     Returns RegistrationState value as shown in Table 5.6.2-1.
		public int GetRegistrationState()
		{
			// The return value is CC_RSTATE_NOT_REGISTERED (0) or CC_RSTATE_REGISTERED (1), not a
			// CCERR_* code.
			return CallControl.CCGetRegistrationState();
		}
		
		// Summary:
		//     Getting the call status.
		//
		// Returns:
		//     Returns CallState value as shown in Table 5.6.2-2.
		public int GetCallState()
		{
			// The return value is a CC_CSTATE_* value from 0 to 4, not a CCERR_* code. 0 means not
			// ready, for example before Start.
			return CallControl.CCGetCallState();
		}
		
		// Summary:
		//     Configure setting of busy.
		//     
		// 
		//     While in bussy, rings of the other party to the self is FALSE. Setting of self from the other party each has no effect but information event notification.
		//
		// Parameters:
		//   i_fBusy:
		//     "i_bBusy" parameter is choice "1" specified as the busy, or "0" is released busy.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		public int SetBusy(int i_fBusy)
		{
			// 1 sets busy and 0 clears it. Other values are passed through as given.
			return CallControl.CCSetBusy(i_fBusy);
		}
		
		// Summary:
		//     SetVolume sets the volume.
		//     
		// 
		//     Setting range of volume is from 0 to 100(%).
		//
		// Parameters:
		//   i_nDevType:
		//     "i_nDevType" parameter specifies the device type whether it is output or input.
		//     The definition of device type is as follows.
		//     please refer "Device type" chapter for detail.
		//     
		// 
		//     i_pszDeviceName:
		//     "i_pszDeviceName" parameter specifies the device name.
		//
		//   i_nValue:
		//     "i_nValue" parameter specifies the volume value as a range of numeric 0 to 100(%).
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//     
		public int SetVolume(int i_nDevType, string i_pszDeviceName, int i_nValue)
		{
			// The volume is a percentage from 0 to 100. The device name should be one returned by
			// GetSoundDeviceName for the same device type.
			return CallControl.CCSetVolume(i_nDevType, i_pszDeviceName, i_nValue);
		}
		
		// Summary:
		//     GetVolume returns the volume.
		//     
		// 
		//     Display range of volume is from 0 to 100(%).
		//
		// Parameters:
		//   i_nDevType:
		//     "i_nDevType" parameter specifies the device type whether it is output or input.
		//     The definition of device type is as follows.
		//     please refer "Device type" chapter for detail.
		//     
		// 
		//     i_pszDeviceName:
		//     "i_pszDeviceName" parameter specifies the device name.
		//
		// Returns:
		//     Returns the volume value.
		//     
		public int GetVolume(int i_nDevType, string i_pszDeviceName)
		{
			// This returns the volume itself, not a CCERR_* code, so 0 means silence rather than
			// success.
			return CallControl.CCGetVolume(i_nDevType, i_pszDeviceName);
		}
		
		// Summary:
		//     GetSoundDeviceCount returns the count of sound devices.
		//
		// Parameters:
		//   i_nDevType:
		//     "i_nDevType" parameter specifies the device type whether it is output or input.
		//     0: output, 1: input
		//
		// Returns:
		//     Returns the count of sound devices.
		//     
		public int GetSoundDeviceCount(int i_nDevType)
		{
			// This returns a count, not a CCERR_* code. Valid indexes for GetSoundDeviceName are 0
			// to count-1, and 0 devices means no index is valid.
			return CallControl.CCGetSoundDeviceCount(i_nDevType);
		}
		
		// Summary:
		//     GetSoundDeviceName returns the name of sound device.
		//
		// Parameters:
		//   i_nDevType:
		//     "i_nDevType" parameter specifies the device type whether it is output or input.
		//     0: output, 1: input
		//
		//   i_nIndex:
		//     "i_nIndex" parameter specifies the idex.
		//
		//   i_nMaxDeviceName:
		//     "i_nMaxDeviceName" parameter is buffer size.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//     
		public int GetSoundDeviceName(int i_nDevType, int i_nIndex, StringBuilder o_pszDeviceName, int i_nMaxDeviceName)
		{
			// The index must be below GetSoundDeviceCount for the same device type.
			return CallControl.CCGetSoundDeviceName(i_nDevType, i_nIndex, o_pszDeviceName, i_nMaxDeviceName);
		}
		
		// Summary:
		//     Sound input of the specified sound device is recorded in the WAV file.
		//
		// Parameters:
		//   i_pszRecordFile:
		//     "i_pszRecordFile" parameter is a WAV file name, it is assumed to be specified in the UTF8.
		//
		//   i_pszDeviceName:
		//     "i_pszDeviceName" parameter specifies the device name.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//     
		public int StartRecording(string i_pszRecordFile, string i_pszDeviceName)
		{
			// Errors that occur while recording arrive later through OnRecordingError.
			return CallControl.CCStartRecording(i_pszRecordFile, i_pszDeviceName);
		}
		
		// Summary:
		//     Finish recording of sound input.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//     
		public int StopRecording()
		{
			return CallControl.CCStopRecording();
		}
		
		// Summary:
		//     The sound obtained from the device specified by StartRecording and the sound of the other party of the call are recorded in the WAV file as a mix.
		//
		// Parameters:
		//   i_pszRecordFile:
		//     "i_pszRecordFile" parameter is a WAV file name, it is assumed to be specified in the UTF8.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//     
		public int StartCallRecording(string i_pszRecordFile)
		{
			// This is only meaningful once a call is connected or a test call is running.
			return CallControl.CCStartCallRecording(i_pszRecordFile);
		}
		
		// Summary:
		//     Finish recording of sound input and sound output to the telephone.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//     
		public int StopCallRecording()
		{
			return CallControl.CCStopCallRecording();
		}
		
		// Summary:
		//     Executes test call.
		//
		// Parameters:
		//   i_pszSipServerAddress:
		//     "i_pszSipServerAddress" parameter is the address of SIP server.
		//     Is specified in IPv4 format or domain name format.
		//
		//   i_usSipServerPort:
		//     "i_usSipServerPort" parameter is the port number of SIP server.
		//     For TLS and TCP it is usually 5060. For UDP it is usually 5061.
		//
		//   i_pszWavFile:
		//     "i_pszGreetingWavFile" parameter is WAV file name of the test call media,it is assumed to be specified in the UTF8.
		//
		//   i_pszOutDeviceName:
		//     "i_pszOutDeviceName" parameter specifies the device name.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//     
		public int StartTestCall(string i_pszSipServerAddress, ushort i_usSipServerPort, string i_pszWavFile, string i_pszOutDeviceName)
		{
			// The test call uses its own server address and port, not the one given to Start. Its
			// errors arrive through OnTestCallError.
			return CallControl.CCStartTestCall(i_pszSipServerAddress, i_usSipServerPort, i_pszWavFile, i_pszOutDeviceName);
		}
		
		// Summary:
		//     Terminates a test call.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//     
		public int StopTestCall()
		{
			return CallControl.CCStopTestCall();
		}
		
		// Summary:
		//     You can mute the microphone if your device supports the mute function.
		//
		// Parameters:
		//   i_fMute:
		//     Choice of mute TRUE.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//     
		public int SetMicMute(int i_fMute)
		{
			// 1 mutes and 0 unmutes.
			return CallControl.CCSetMicMute(i_fMute);
		}
		
		// Summary:
		//     Start to send the pre-send RTP. Please refer "Transmition control" chapter for detail.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//
		// Remarks:
		//     There is it designed to be called in a single thread.
		//     
		public int StartPresendRtp()
		{
			// In the NAT scenario, call SetPropertyInt with CCPROP_DUMMY_RTP_ENABLE (19) set to 0
			// first, then StartPresendRtp, then StopPresendRtp.
			return CallControl.CCStartPresendRtp();
		}
		
		// Summary:
		//     Stop to send the pre-send RTP. Please refer "Transmition control" chapter for detail.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//
		// Remarks:
		//     There is it designed to be called in a single thread.
		//     
		public int StopPresendRtp()
		{
			// This must follow StartPresendRtp.
			return CallControl.CCStopPresendRtp();
		}
		
		// Summary:
		//     Transit without transmition of SIP/RTP for suspend/hibernation.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//
		// Remarks:
		//     There is it designed to be called in a single thread.
		//     
		public int PreSleep()
		{
			// Call this before the system suspends, so that no SIP or RTP is sent while the system
			// is asleep.
			return CallControl.CCPreSleep();
		}
		
		// Summary:
		//     Transit into sleep-transition state from suspend/hibernation state.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//
		// Remarks:
		//     There is it designed to be called in a single thread.
		//     
		public int PostSleep()
		{
			// Call this after resume, as the counterpart of PreSleep.
			return CallControl.CCPostSleep();
		}
		
		// Summary:
		//     Get LAN IP address local host is used by SIP transport.
		//
		// Parameters:
		//   o_pszLocalAddress:
		//     Local host address.
		//
		//   i_nMaxLocalAddress:
		//     Max length of o_pszLocalAddress including NULL terminator.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//     
		public int GetLastTransportLocalAddress(StringBuilder o_pszLocalAddress, int i_nMaxLocalAddress)
		{
			return CallControl.CCGetLastTransportLocalAddress(o_pszLocalAddress, i_nMaxLocalAddress);
		}
		
		// Summary:
		//     To post that network connection lost for fast exit by suspend/hibernation.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//
		public int NetworkDisconnected()
		{
			// This tells the module the link is gone, so it can exit quickly instead of waiting on
			// network timeouts.
			return CallControl.CCNetworkDisconnected();
		}
		
		// Summary:
		//     Get SIP server IP address. To be used for firewerk/router configuration.
		//
		// Parameters:
		//   o_pszRemoteAddress:
		//     Remote host address(IP address of SIP server).
		//
		//   i_nMaxRemoteAddress:
		//     Max length of o_pszRemoteAddress including NULL terminator.
		//
		// Returns:
		//     Returns 0 if method succeeded.
		//     
		public int GetTransportRemoteAddress(StringBuilder o_pszRemoteAddress, int i_nMaxRemoteAddress)
		{
			return CallControl.CCGetTransportRemoteAddress(o_pszRemoteAddress, i_nMaxRemoteAddress);
		}
		
		// Summary:
		//     Handles the PFChangeRegisterState callback method.
		//
		// Parameters:
		//   nState:
		//     "nState" parameter is Registration status event.
		//     For details on the event, please refer to the definition of the return value for CCPROP_RSTATE_*.
		//
		//   nParam1:
		//     "nParam1" parameter is the response received from the extension during Registration.
		//     For the response, please refer to the definition of the return value for CCPROP_RESPONSE_*.
		//
		//   nParam2:
		//     "nParam2" parameter is the register period during Registration(second).
		private void OnRegisterState(int nState, int nParam1, int nParam2)
		{
			// This runs on whatever thread the native module calls from, not necessarily the UI
			// thread. A Windows Forms handler must marshal to its control's thread itself. If
			// PFChangeRegisterState is null, the NullReferenceException is raised inside a native
			// callback.
			this.PFChangeRegisterState(nState, nParam1, nParam2);
		}
		
		// Summary:
		//     Handles the PFChangeCallState callback method.
		//
		// Parameters:
		//   nState:
		//     "nState" parameter is the call status event.
		//     For details on the event, please refer to the definition of the return value for CC_CSTATE_*.
		//
		//   pszNumber:
		//     "pszNumber" parameter is the other party telephone number.
		//     For details on the event, please refer to the definition of the return value for CC_CSTATE_INCOMING / CC_CSTATE_OUTGOING / CC_CSTATE_BUSYING / CC_CSTATE_REJECTED.
		private void OnCallState(int nState, string pszNumber, int nParam1, int nParam2)
		{
			// The same text goes to the console and to the trace log. The trace copy adds the
			// managed thread id, so callbacks can be matched to the native thread that raised
			// them.
			Console.WriteLine("CallControl - onCallStateChanged State = " + nState + " Param1 = " + nParam1 + " Param2 = " + nParam2 + "\n");
			Log.Trace("[" + System.Threading.Thread.CurrentThread.ManagedThreadId + "] " + "CallControl - onCallStateChanged State = " + nState + " Param1 = " + nParam1 + " Param2 = " + nParam2 + "\n");
			// The application handler runs synchronously on the native callback thread. The native
			// module does not continue until it returns, so long work here delays the call-control
			// thread.
			this.PFChangeCallState(nState, pszNumber, nParam1, nParam2);
			// This closing trace line is only written if the handler returns normally. A missing
			// "<<<" line in the log means the handler threw.
			Log.Trace("[" + System.Threading.Thread.CurrentThread.ManagedThreadId + "] " + "CallControl - onCallStateChanged<<< \n");
		}
		
		// Summary:
		//     Handles the PFTestCallError callback method.
		//
		// Parameters:
		//   nErrorInfo:
		//     "nErrorInfo" parameter is error information if the error occurs due to a test call.
		private void OnTestCallError(int nErrorInfo)
		{
			Console.WriteLine("CallControl - onTestCallError = " + nErrorInfo + "\n");
			// This forwards on the native thread without a null check, so PFTestCallError must be
			// set before StartTestCall.
			this.PFTestCallError(nErrorInfo);
		}
		
		// Summary:
		//     Handles the PFTestRecordingError callback method.
		//
		// Parameters:
		//   nErrorInfo:
		//     "nErrorInfo" parameter is error information if the error occurs during recording.
		private void OnRecordingError(int nErrorInfo)
		{
			Console.WriteLine("CallControl - onRecordingError = " + nErrorInfo + "\n");
			// This forwards on the native thread without a null check, so PFTestRecordingError
			// must be set before StartRecording or StartCallRecording.
			this.PFTestRecordingError(nErrorInfo);
		}
		
		// Summary:
		//     Handles the PFDebugLog callback method.
		//
		// Parameters:
		//   pszLog:
		//     "pszLog" parameter is information of the error that has occurred.
		private void OnDebugLog(string pszLog)
		{
			// The volume of calls depends on the CCPROP_LOG_LEVEL property. With CCLOG_LEVEL_DEBUG
			// (2), this handler may run often, so it should not block.
			this.PFDebugLog(pszLog);
		}
		
		// Summary:
		//     Private default constructor.
		private CallControl()
		{
		}
	}
}

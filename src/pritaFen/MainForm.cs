// SKELETON: generated from the callers' signatures; to be replaced by the real class.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
    public partial class MainForm : Form, IRemoteObject
    {
        public MainForm(string[] args){}
        public void StartupNextInstance(params object[] p){}
        public enum WPB_DIALOG { LOGIN, UPLOADING, UPLOAD_ERROR }
        public enum ErrorCode { ERR_FILE_NOTFOUND, ERR_FILE_INVALID }
        public static bool CheckCallNumber(string n){ throw new NotImplementedException(); }
        public static void ErrorDialog(string msg, int err){}
        public static bool bAmount;
        public static bool bCallId;
        public static bool bControlLogin;
        public static bool bInitialized;
        public static bool bKeypadDtmf;
        public static bool bRegistered;
        public static bool bRingtone;
        public static bool bSendLog;
        public static bool bShowingCallForm;
        public static bool bShowingWebAddressBook;
        public static bool bStartup;
        public static bool isWPBLogin;
        public static bool mDebug;
        public static DateTime dtIncomingTime;
        public static DateTime dtSendLog;
        public static string editCallNumber(string n){ throw new NotImplementedException(); }
        public static string editCharacterByte(string n){ throw new NotImplementedException(); }
        public static bool getLanguage(){ throw new NotImplementedException(); }
        public static int nL1aTimer;
        public static int nL2aTimer;
        public static int nPrivacy;
        public static int nTestPlaytimer;
        public static int nTestRecordtimer;
        public static int nWhenStopGetWPBImage;
        public static void setRegisterState(int s, int p1, int p2){}
        public static string strCurrentIncomingName;
        public static string strLogMailAddress;
        public static string strMyNumber;
        public static string strOnsitePassword;
        public static string strTestcallServerAddress;
        public static string strVersionCheckUrl;
        public static string strVersionNo;
        public static ushort usTestcallServerPort;
        public bool bCrash;
        public bool bIncoming;
        public bool bIncomingFlag;
        public void AddRecentTab(){}
        public void RemoveRecentTab(){}
        public void CloseDialog(WPB_DIALOG d, bool force){}
        public void ConfirmUserStatePeriodicAfterInitialized(){}
        public bool IsInSettingsWPB(){ throw new NotImplementedException(); }
        public void SetCallControlDelegate(){}
        public void SettingWPBUpdateUploadState(bool b){}
        public void UpdateProgressDialog(int progress){}
        public Form UploadRecentdlg;
        public Form WebAddressResponsedlg;
        public void callbackFlagClear(){}
        public void ccVpnStart(){}
        public void incomingReject(string number){}
        public OpenFileDialog openfileDialog(string fileName, string initDir, string filter, string title){ throw new NotImplementedException(); }
        public SaveFileDialog savefileDialog(string fileName, string initDir, string filter, string title){ throw new NotImplementedException(); }
        public void setContacts(){}
        public void setFavorites(){}
        public void setRecents(){}
        public void setFocus(){}
        public void setKeypadTelNumber(int id, string number){}
        public void setRejectRecents(bool b){}
        public void showDialog(WPB_DIALOG d, string title, string msg){}
        public void showTabControl(bool b){}
        public void startLogTimer(){}
        public void stopLogTimer(){}
        public void updateCallback(){}
        public WebBrowserForm webBrowserForm;
        public void ProcessResult(WebPhonebookModule.WebPhonebookParser.SearchInfoResponse r, int result){}
    }
}

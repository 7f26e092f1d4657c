// SKELETON: generated from the callers' signatures; to be replaced by the real class.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WebPhonebookModule
{
    public class WebPhonebookController
    {
        public static WebPhonebookController GetInstance(WebPhonebookAction a){ throw new NotImplementedException(); }
        public bool isUseAddressBook(){ throw new NotImplementedException(); }
        public bool getCheckSSL(){ throw new NotImplementedException(); }
        public void Interrupt(){}
        public void CancelRetryUpload(){}
        public int GetProgress(){ throw new NotImplementedException(); }
        public UploadRecentState GetCurrentUploadRecentState(){ throw new NotImplementedException(); }
        public void UploadRecentsRequest(OnUploadRecent a, OnErrorUploadRecent b, bool c){}
        public void Login(string user, string pass, AuthenticationStatusResponse cb){}
        public string getWPBErrorCode(int code){ throw new NotImplementedException(); }
        public void GetUrl(out string url, out string user, out string pass, out string battOn){ url=user=pass=battOn=null; }
        public void SetUrl(string url, string user, string pass, string battOn){}
        public delegate void GetInfo(WebPhonebookParser.SearchInfoResponse r, int result);
        public delegate void GetImage(byte[] img, int result);
        public void GetContactInfo(string number, string server, string pass, GetInfo a, GetImage b){}
        public enum WebPhonebookAction { ACTION_LOGIN, ACTION_GETNAME, ACTION_UPLOAD_RECENT }
        public enum UploadRecentState { READY, UPLOADING, DELETING, COMPLETE }
        public delegate void AuthenticationStatusResponse(WebPhonebookParser.AuthenticationStatusResponse response, int result);
        public delegate void OnUploadRecent(UploadRecentState state);
        public delegate void OnErrorUploadRecent(int errorCode, bool isRetrying);
    }
}

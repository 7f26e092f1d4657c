/*
 * Plain data objects that describe requests to the web phonebook. The base class carries login
 * credentials and an action, and each subclass sets that action in its constructor and adds what
 * its request needs. A login carries an authentication status response, and an upload of recent
 * entries carries the entries plus success and error callbacks.
 */
using pritaFen;
using LogArchive;

namespace WebPhonebookModule
{
    public class RequestItem
    {
        public string LoginId { get; set; }
        public string Password { get; set; }
        public WebPhonebookController.WebPhonebookAction RequestAction { get; set; }

        /// <summary>
        /// RequestAction is left at the enum's default value here, only the subclass constructors
        /// assign a specific action, and its public setter lets it be changed afterwards.
        /// </summary>
        public RequestItem(string loginId, string password)
        {
            LoginId = loginId;
            Password = password;
        }
    }

    public class LoginRequestItem : RequestItem
    {
        public WebPhonebookController.AuthenticationStatusResponse AuthenStatusResponse { get; set; }
        public LoginRequestItem(string loginId, string password, WebPhonebookController.AuthenticationStatusResponse authenStatus) : base(loginId, password)
        {
            RequestAction = WebPhonebookController.WebPhonebookAction.ACTION_LOGIN;
            AuthenStatusResponse = authenStatus;
        }
    }

    public class UploadRecentRequestItem : RequestItem
    {
        public RecentRequestItems RecentRequestItem = null;
        public WebPhonebookController.OnUploadRecent OnUploadRecent { get; set; }
        public WebPhonebookController.OnErrorUploadRecent OnErrorUploadRecent { get; set; }
        public UploadRecentRequestItem(string loginId, string password, RecentRequestItems recentRequestItems, 
            WebPhonebookController.OnUploadRecent onUploadRecent, WebPhonebookController.OnErrorUploadRecent onErrorUploadRecent) : base(loginId, password)
        {
            RequestAction = WebPhonebookController.WebPhonebookAction.ACTION_UPLOAD_RECENT;
            OnUploadRecent = onUploadRecent;
            OnErrorUploadRecent = onErrorUploadRecent;
            RecentRequestItem = recentRequestItems;
        }
    }
}

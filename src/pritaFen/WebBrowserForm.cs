/*
 * Hosts an embedded browser showing a web phone book and logs in to it without user input.
 * OpenOrUpdate reads the login ID, password and base link from configuration, then either opens
 * the login page or reloads the current page. When a page finishes loading, documentCompleted
 * fills in and submits the login form once. When the top page loads, it marks the session as
 * logged in through the static MainForm.isWPBLogin. The static bAutoLogin flag is shared between
 * these two methods to keep the form from being submitted more than once.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;

namespace pritaFen
{
	public class WebBrowserForm : Form
	{
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private WebBrowser wb_WebPhoneBook;
        /// <summary>
        /// Each capacity is also passed to ConfigGetValue as the largest size it may fill.
        /// </summary>
        private StringBuilder loginId = new StringBuilder(255);
        private StringBuilder password = new StringBuilder(255);
        private StringBuilder webLink = new StringBuilder(1024);
        /// <summary>
        /// Compared with Url.AbsolutePath, so these hold only the path part, with no host or query.
        /// </summary>
        private static readonly string TOP_PAGE_URL = "/wpb/top.do";
        private static readonly string LOGIN_PAGE_URL = "/wpb/login.do";
        /// <summary>
        /// Static, so it is shared by every instance; OpenOrUpdate sets it and the first submit
        /// clears it.
        /// </summary>
        public static bool bAutoLogin = true;

        public WebBrowserForm()
        {
            this.InitializeComponent();
            this.OpenOrUpdate(false);
            this.wb_WebPhoneBook.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.documentCompleted);
        }

        /// <summary>
        /// Any failure here is swallowed by the empty catch, including a null Url or a missing form
        /// element.
        /// </summary>
        private void documentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                String strUrl = wb_WebPhoneBook.Url.AbsolutePath;
                if (strUrl == LOGIN_PAGE_URL)
                {
                    if (bAutoLogin)
                    {
                        wb_WebPhoneBook.Document.GetElementById("loginId").SetAttribute("Value", this.loginId.ToString());
                        wb_WebPhoneBook.Document.GetElementById("password").SetAttribute("Value", this.password.ToString());
                        wb_WebPhoneBook.Document.GetElementById("loginForm").InvokeMember("submit");
                        // Cleared after one submit, so if a failed login shows the login page
                        // again, the same credentials are not sent again.
                        bAutoLogin = false;
                    }
                }
                else if (strUrl == TOP_PAGE_URL)
                {
                    bAutoLogin = false;
                    // Reaching the top page is what the next OpenOrUpdate call uses to skip the
                    // login page.
                    MainForm.isWPBLogin = true;
                }
            }
            catch
            {
            }
        }

        public void OpenOrUpdate(Boolean isRefresh)
        {
            DataCommon.DC_RESULT rc = DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.APP_WEBPB_ID, loginId, loginId.Capacity);
            // A failed read is only logged, and the code carries on with whatever the builder
            // holds.
            if (rc != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Debug("WebBrowserForm -- ConfigGetValue -- Get username error");
            }

            rc = DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.APP_WEBPB_PASS, password, password.Capacity);
            if (rc != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Debug("WebBrowserForm -- ConfigGetValue -- Get password error");
            }

            rc = DataCommon.getInstance().ConfigGetValue(LogArchive.SettingKeys.APP_WEBPB_WEBLINK, webLink, webLink.Capacity);
            if (rc != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
            {
                Log.Debug("WebBrowserForm -- ConfigGetValue -- Get weblink error");
            }
          
            // Re-arms auto-login so the next load of the login page submits again.
            bAutoLogin = true;
            String strLink = webLink.ToString();
            if (!MainForm.isWPBLogin)
            {
                // The login page is built by adding "/login.do" to the configured base link.
                wb_WebPhoneBook.Navigate(strLink + "/login.do");
                return;
            }

            // Reloads in place only when logged in and not on the login page; in any other case it
            // goes back to the base link.
            if (isRefresh && wb_WebPhoneBook.Url.AbsolutePath != LOGIN_PAGE_URL)
            {
                wb_WebPhoneBook.Refresh();
            }
            else
            {
                wb_WebPhoneBook.Navigate(strLink);
            }
        }


        /// <summary>
        /// Passes the dialog request on to the main form, which shows it.
        /// </summary>
        private void showDialog(MainForm.WPB_DIALOG i, String v1, String v2)
        {
            fa.Program.GetMainForm().showDialog(i, v1, v2);
        }

        private void UpdateProgressDialog(int value)
        {
            fa.Program.GetMainForm().UpdateProgressDialog(value);
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager c_reSource = new System.ComponentModel.ComponentResourceManager(typeof(WebBrowserForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.wb_WebPhoneBook = new System.Windows.Forms.WebBrowser();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.wb_WebPhoneBook, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1008, 621);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // wb_WebPhoneBook
            // 
            this.wb_WebPhoneBook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wb_WebPhoneBook.Location = new System.Drawing.Point(3, 3);
            this.wb_WebPhoneBook.MinimumSize = new System.Drawing.Size(20, 20);
            this.wb_WebPhoneBook.Name = "wb_WebPhoneBook";
            this.wb_WebPhoneBook.Size = new System.Drawing.Size(1002, 615);
            this.wb_WebPhoneBook.TabIndex = 0;
            // 
            // WebBrowserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 621);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(c_reSource.GetObject("$this.Icon")));
            this.Name = "WebBrowserForm";
            this.Text = "Web電話帳";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

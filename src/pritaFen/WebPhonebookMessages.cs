/*
 * A message panel whose content depends on mode. Mode 4 puts a localized text into the link, modes
 * 1 and 2 hide the link and show the label with a localized text instead, and any other value
 * keeps the designer's resources. Clicking the link opens its LinkData as a URL through
 * CustomMethod.OpenUrl.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using pritaFen.Properties;
using LogArchive;

namespace pritaFen
{
    public partial class WebPhonebookMessages : UserControl
    {
        public WebPhonebookMessages(int mode)
        {
            InitializeComponent();
            switch (mode)
            {
                case 4:
                    linkLabelWebPhonebook.Text = Localizer.getString("STR_WEBPB_MESSAGE_TAB_RECENTS");
                    break;
                case 1:
                    linkLabelWebPhonebook.Visible = false;
                    lbWebPhonebook.Text = Localizer.getString("STR_WEBPB_MESSAGE_TAB_FAVORITES");
                    lbWebPhonebook.Visible = true;
                    break;
                case 2:
                    linkLabelWebPhonebook.Visible = false;
                    lbWebPhonebook.Text = Localizer.getString("STR_WEBPB_MESSAGE_TAB_CONTACTS");
                    lbWebPhonebook.Visible = true;
                    break;
                default:
                    break;
            }

        }
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Nothing happens when the clicked link carries no data or an empty string.
            if ((e.Link.LinkData != null) && !String.IsNullOrEmpty((string)e.Link.LinkData))
            {
                CustomMethod.OpenUrl(e.Link.LinkData as string);
            }
        }
    }
}

/*
 * Shows a fixed, topmost dialog in one of two layouts chosen by the constructor: a Yes/No pair in
 * panelSelect or a single OK button in panelSingle1, with an optional link that opens a URL.
 * Arguments that are null or empty leave the designer's resource text in place. m_one, fixed at
 * construction, decides whether the title-bar close button just closes the form or reports Cancel.
 * btn_Click maps each button to its result by control name.
 */
using System;
using System.Windows.Forms;

namespace pritaFen
{
    public partial class ConstractionDialog : Form
    {
        private String m_url = "";
        private bool m_one = false;
        public ConstractionDialog(string title, string message, string positive, string negative)
        {
            InitializeComponent();
            m_one = false;
            this.panelSingle1.Hide();
            this.panelSelect.Show();
            if (title != null && title != "")
            {
                Text = title;
            }
            if (message != null && message != "")
            {
                labelMessage1.Text = message;
            }
            if (positive != null && positive != "")
            {
                btnPositive.Text = positive;
            }
            if (negative != null && negative != "")
            {
                btnNegative.Text = negative;
            }
        }

        /// <summary>
        /// This overload shows the single-button panel but leaves m_one false, so closing from the
        /// title bar sets Cancel; the link text and URL are stored only when Linkmessage is
        /// non-empty.
        /// </summary>
        public ConstractionDialog(string title, string message, string Linkmessage, string LinkUrl, string positive, string negative)
        {
            InitializeComponent();
            m_one = false;
            this.panelSingle1.Show();
            this.panelSelect.Hide();
            if (title != null && title != "")
            {
                Text = title;
            }
            if (message != null && message != "")
            {
                labelMessage1.Text = message;
            }
            if (positive != null && positive != "")
            {
                btnPositive.Text = positive;
            }
            if (negative != null && negative != "")
            {
                btnNegative.Text = negative;
            }
            if (Linkmessage != null && Linkmessage != "")
            {
                this.linkLabel1.Visible = true;
                this.linkLabel1.Text = Linkmessage;
                m_url = LinkUrl;
            }
        }

        public ConstractionDialog(string title, string message, string ok)
        {
            InitializeComponent();
            
            m_one = true;
            if (title != null && title != "")
            {
                Text = title;
            }
            if (message != null && message != "")
            {
                labelMessage1.Text = message;
            }
            if (ok != null && ok != "")
            {
                btnOk.Text = ok;
            }
            this.panelSelect.Hide();
            this.panelSingle1.Show();
        }

        /// <summary>
        /// Assigning DialogResult closes a modal form and makes ShowDialog return Yes or No, while
        /// btnOk calls Close, which leaves a modal form's result as Cancel.
        /// </summary>
        private void btn_Click(object sender,EventArgs e)
        {
            System.Windows.Forms.Button btn = (Button)sender;
            string name = btn.Name;
            if (name == "btnOk")
            {
                Close();
            }
            if (name == "btnPositive")
            {
                DialogResult = System.Windows.Forms.DialogResult.Yes;
            }
            if(name == "btnNegative")
            {
                DialogResult = System.Windows.Forms.DialogResult.No;
            }
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == 274) // WM_SYSCOMMAND
            {
                // The low four bits of wParam are used internally by the system and are masked
                // off: 0xF063 & 0xFFF0 gives 0xF060, the close command, which Alt+F4 also sends.
                // Returning without calling the base skips the default close handling.
                if ((m.WParam.ToInt64() & 0xFFF0) == 0xF060) ////close button clicked?
                {
                    if (m_one)
                    {
                        this.Close();
                    }
                    else
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    }
                    return;
                }
            }

            base.WndProc(ref m);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The browser opens only when a URL was stored by the link overload.
            if (m_url != "")
            {
                CustomMethod.OpenUrl(m_url);
            }
        }
    }
}

/*
 * Shows a fixed-size, topmost message box in one of two layouts: a two-button choice (panelSelect)
 * or a single acknowledge button (panelSingle), with an optional clickable link. Each constructor
 * picks the layout and overrides only the texts passed as non-empty, so null or "" keeps the
 * resource default. The choice buttons and the title-bar close report the answer through
 * DialogResult, while the single button only closes the form.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;

namespace pritaFen
{
    public class CommonDialog : Form
    {
        /// <summary>
        /// True in single-button mode; WndProc reads it to choose between a plain Close and
        /// reporting Cancel.
        /// </summary>
        bool _ok;
        private IContainer components;
        private Button btnPositive;
        private Panel panelSelect;
        private Button btnNegative;
        private Panel panelSingle;
        private Button btnOk;
        private Label labelMessage;
        private LinkLabel linkLabel;
        /// <summary>
        /// Set only when the link constructor gets non-empty link text; the click handler opens
        /// nothing while it is still "".
        /// </summary>
        private string _linkUrl = "";

        public CommonDialog(string title, string message, string positive, string negative)
        {
            InitializeComponent();
            _ok = false;
            panelSingle.Hide();
            panelSelect.Show();
            if (title != null && title != "") this.Text = title;
            if (message != null && message != "") labelMessage.Text = message;
            if (positive != null && positive != "") btnPositive.Text = positive;
            if (negative != null && negative != "") btnNegative.Text = negative;
        }

        public CommonDialog(string title, string message, string Linkmessage, string LinkUrl, string positive, string negative)
        {
            InitializeComponent();
            _ok = false;
            panelSingle.Hide();
            panelSelect.Show();
            if (title != null && title != "") this.Text = title;
            if (message != null && message != "") labelMessage.Text = message;
            if (positive != null && positive != "") btnPositive.Text = positive;
            if (negative != null && negative != "") btnNegative.Text = negative;
            // The link label keeps its designer visibility unless link text is supplied, and
            // LinkUrl is stored only in that case.
            if (Linkmessage != null && Linkmessage != "")
            {
                linkLabel.Visible = true;
                linkLabel.Text = Linkmessage;
                _linkUrl = LinkUrl;
            }
        }

        public CommonDialog(string title, string message, string ok)
        {
            InitializeComponent();
            _ok = true;
            if (title != null && title != "") this.Text = title;
            if (message != null && message != "") labelMessage.Text = message;
            if (ok != null && ok != "") btnOk.Text = ok;
            panelSelect.Hide();
            panelSingle.Show();
        }

        /// <summary>
        /// All three buttons share this handler and are told apart by Name, so each designer Name
        /// must match these strings. Setting DialogResult on a modal form closes it and hands the
        /// value back to ShowDialog.
        /// </summary>
        private void buttonClick(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            string name = btn.Name;
            if (name == "btnOk")
            {
                Close();
                return;
            }
            else if (name == "btnPositive")
            {
                this.DialogResult = DialogResult.Yes;
                return;
            }
            else if (name == "btnNegative")
            {
                this.DialogResult = DialogResult.No;
                return;
            }
        }

        /// <summary>
        /// Catches the window's close system command (WParam masked as that message requires)
        /// before the default handler runs: single-button mode just closes, choice mode reports
        /// DialogResult.Cancel, and every other message falls through to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x112)
            {
                if ((m.WParam.ToInt64() & 0xFFF0) == 0xF060)
                {
                    if (this._ok)
                    {
                        Close();
                    }
                    else
                    {
                        this.DialogResult = DialogResult.Cancel;
                    }
                    return;
                }
            }
            base.WndProc(ref m);
        }

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_linkUrl != "")
            {
                CustomMethod.OpenUrl(_linkUrl);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonDialog));
            this.btnPositive = new System.Windows.Forms.Button();
            this.panelSelect = new System.Windows.Forms.Panel();
            this.btnNegative = new System.Windows.Forms.Button();
            this.panelSingle = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.labelMessage = new System.Windows.Forms.Label();
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.panelSelect.SuspendLayout();
            this.panelSingle.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPositive
            // 
            resources.ApplyResources(this.btnPositive, "btnPositive");
            this.btnPositive.Name = "btnPositive";
            this.btnPositive.UseVisualStyleBackColor = true;
            this.btnPositive.Click += new System.EventHandler(this.buttonClick);
            // 
            // panelSelect
            // 
            this.panelSelect.Controls.Add(this.btnNegative);
            this.panelSelect.Controls.Add(this.btnPositive);
            resources.ApplyResources(this.panelSelect, "panelSelect");
            this.panelSelect.Name = "panelSelect";
            // 
            // btnNegative
            // 
            resources.ApplyResources(this.btnNegative, "btnNegative");
            this.btnNegative.Name = "btnNegative";
            this.btnNegative.UseVisualStyleBackColor = true;
            this.btnNegative.Click += new System.EventHandler(this.buttonClick);
            // 
            // panelSingle
            // 
            this.panelSingle.Controls.Add(this.btnOk);
            resources.ApplyResources(this.panelSingle, "panelSingle");
            this.panelSingle.Name = "panelSingle";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.buttonClick);
            // 
            // labelMessage
            // 
            resources.ApplyResources(this.labelMessage, "labelMessage");
            this.labelMessage.Name = "labelMessage";
            // 
            // linkLabel
            // 
            resources.ApplyResources(this.linkLabel, "linkLabel");
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.TabStop = true;
            this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // CommonDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelSingle);
            this.Controls.Add(this.linkLabel);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.panelSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommonDialog";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.panelSelect.ResumeLayout(false);
            this.panelSingle.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

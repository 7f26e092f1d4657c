/*
 * A TextBox that shows a gray placeholder while it is empty and unfocused, and reports an empty
 * Text while that placeholder is displayed. fFormat records whether base.Text currently holds the
 * placeholder; OnEnter clears the placeholder and OnLeave restores it when nothing was typed. Each
 * internal write to base.Text saves and restores Modified, and inSet suppresses the
 * ModifiedChanged event that the restore would raise. initialize must run first to supply the
 * placeholder text.
 */
using System;
using System.Windows.Forms;

namespace LogArchive
{
    class PlaceholderTextBox : TextBox
    {
        private bool fFormat = false;
        private bool inSet = false;
        private string strFormat = null;
        public void initialize(string text)
        {
            fFormat = true;
            strFormat = text;
            internalSet(strFormat);
        }
        /// <summary>
        /// Function to use configuration setting.
        /// </summary>
        /// <param name="value"></param>
        public void SetValue(string value)
        {
            // Empty input goes through the Text setter and so shows the placeholder, while any
            // other value is written directly and shown in black.
            if (value == string.Empty)
            {
                this.Text = value;
                return;
            }
            bool modified = this.Modified;
            base.Text = value;
            inSet = true;
            this.Modified = modified;
            inSet = false;
            this.ForeColor = System.Drawing.Color.Black;
            this.fFormat = false;
        }
        private void internalSet(string str)
        {
            bool modified = this.Modified;
            base.Text = str;
            inSet = true;
            this.Modified = modified;
            inSet = false;
            // Only an empty value is drawn black and any non-empty value is drawn gray, including
            // a real value passed through the Text setter, so SetValue is the path that shows a
            // real value in black.
            if (base.Text == string.Empty)
            {
                this.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                this.ForeColor = System.Drawing.Color.Gray;
            }
        }
        protected override void OnEnter(EventArgs e)
        {
            if (fFormat)
            {
                fFormat = false;
                base.Text = string.Empty;
                this.internalSet(string.Empty);
            }
            base.OnEnter(e);
        }
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (base.Text == string.Empty)
            {
                fFormat = true;
                this.internalSet(strFormat);
            }
            else
            {
                fFormat = false;
            }
        }
        public override string Text
        {
            get
            {
                // For example, after initialize("Search") base.Text is "Search", but Text returns
                // "" until the user types something.
                if (fFormat)
                {
                    return "";
                }
                else
                {
                    return base.Text;
                }
            }
            set
            {
                if (value == string.Empty)
                {
                    fFormat = true;
                    // Before initialize, strFormat is null, and TextBox stores a null Text as
                    // empty, so the box ends up blank and black.
                    this.internalSet(strFormat);
                }
                else
                {
                    fFormat = false;
                    this.internalSet(value);
                }
            }
        }
        protected override void OnModifiedChanged(EventArgs e)
        {
            if (inSet)
            {
                return;
            }
            base.OnModifiedChanged(e);
        }
    }
}

/*
 * A click-to-flip on/off control. The check field holds the state, and updateView shows it as the
 * on or off background image with the matching caption. Clicks on the control and on the label
 * that fills it go to one handler. That handler ignores clicks while disabled, flips the state and
 * then raises Changed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
    /// <summary>
    /// ON/OFF切り替えスイッチ
    /// </summary>
    public class ToggleSwitch : UserControl
    {
        public delegate void ChangeEventHandler(object sender, EventArgs e);

        /// <summary>
        /// クリックで状態が切り替わった時に発生する（setChecked では発生しない）
        /// </summary>
        public event ChangeEventHandler Changed;

        private bool check;
        private string onText = "";
        private string offText = "";
        private Label label;

        public ToggleSwitch()
        {
            this.label = new Label();
            this.label.Dock = DockStyle.Fill;
            this.label.TextAlign = ContentAlignment.MiddleCenter;
            this.label.BackColor = Color.Transparent;
            // The label fills the whole control and would take every click, so its Click is wired
            // to the same handler as the control's own.
            this.label.Click += new EventHandler(this.ToggleSwitch_Click);
            this.Controls.Add(this.label);
            this.BackColor = Color.Transparent;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Click += new EventHandler(this.ToggleSwitch_Click);
            // Draws the off image with empty text until initialize supplies the captions.
            this.updateView();
        }

        /// <summary>
        /// 表示文字と初期状態の設定
        /// </summary>
        public void initialize(string onText, string offText, bool check)
        {
            this.onText = onText;
            this.offText = offText;
            this.setChecked(check);
        }

        public bool getChecked()
        {
            return this.check;
        }

        public void setChecked(bool b)
        {
            this.check = b;
            this.updateView();
        }

        private void updateView()
        {
            this.BackgroundImage = this.check ? Properties.Resources.settings_btn_toggle_on : Properties.Resources.settings_btn_toggle_off;
            this.label.Text = this.check ? this.onText : this.offText;
        }

        private void ToggleSwitch_Click(object sender, EventArgs e)
        {
            if (!this.Enabled)
            {
                return;
            }
            // The state flips before Changed fires, so handlers read the new value through
            // getChecked. The e passed on is the original click's arguments.
            this.setChecked(!this.check);
            if (this.Changed != null)
            {
                this.Changed(this, e);
            }
        }
    }
}

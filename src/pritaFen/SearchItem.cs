/*
 * Provides a search bar: a magnifier icon beside a PlaceholderTextBox whose placeholder comes from
 * Localizer. Every key release in the text box raises Input, and listeners read the current text
 * through getText. Entering the control places the caret at the end of the text.
 */
namespace pritaFen
{
    using LogArchive;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Threading;
    using System.Windows.Forms;

    public class SearchItem : UserControl
    {
        private ChangeEventHandler inputEvent;
        private IContainer components;
        private PlaceholderTextBox textBox;
        private PictureBox pictureIcon;

        /// <summary>
        /// Same CompareExchange retry loop as the other controls' events, so concurrent add and
        /// remove calls do not drop handlers.
        /// </summary>
        public event ChangeEventHandler Input
        {
            add
            {
                ChangeEventHandler handler = this.inputEvent;
                ChangeEventHandler a;
                do
                {
                    a = handler;
                    ChangeEventHandler value2 = (ChangeEventHandler)Delegate.Combine(a, value);
                    handler = Interlocked.CompareExchange<ChangeEventHandler>(ref this.inputEvent, value2, a);
                }
                while (handler != a);
            }
            remove
            {
                ChangeEventHandler handler = this.inputEvent;
                ChangeEventHandler a;
                do
                {
                    a = handler;
                    ChangeEventHandler value2 = (ChangeEventHandler)Delegate.Remove(a, value);
                    handler = Interlocked.CompareExchange<ChangeEventHandler>(ref this.inputEvent, value2, a);
                }
                while (handler != a);
            }
        }

        /// <summary>
        /// Forwards the sender it receives, so Input subscribers get the text box rather than this
        /// control as sender.
        /// </summary>
        protected void OnInput(object sender, EventArgs e)
        {
            if (this.inputEvent != null)
            {
                this.inputEvent(sender, e);
            }
        }

        public SearchItem()
        {
            this.InitializeComponent();
            this.textBox.initialize(Localizer.getString("STR_S4_1_6"));
        }

        public string getText()
        {
            return this.textBox.Text;
        }

        /// <summary>
        /// Leaves room for the icon on the left plus the same width again. For example, with the
        /// 22-pixel icon, a width of 320 gives a text box width of 320 - 44 = 276.
        /// </summary>
        public void setWidth(int width)
        {
            base.Width = width;
            this.textBox.Width = width - (this.pictureIcon.Width * 2);
        }

        public void setValue(string value)
        {
            this.textBox.SetValue(value);
        }

        /// <summary>
        /// Fires on every key release, including keys that do not change the text, so Input can
        /// repeat for the same text; the KeyEventArgs is passed on as plain EventArgs.
        /// </summary>
        private void OnTextBoxKeyUp(object iSender, System.Windows.Forms.KeyEventArgs iE)
        {
            this.OnInput(iSender, (EventArgs)iE);
        }

        /// <summary>
        /// Moves the caret to the end with a zero-length selection instead of selecting the
        /// existing text.
        /// </summary>
        private void OnSearchItemEnter(object iSender, EventArgs iE)
        {
            this.textBox.Select(this.textBox.TextLength, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureIcon = new PictureBox();
            this.textBox = new PlaceholderTextBox();
            ((ISupportInitialize)this.pictureIcon).BeginInit();
            base.SuspendLayout();
            this.pictureIcon.BackgroundImage = Properties.Resources.search_pb_glass;
            this.pictureIcon.BackgroundImageLayout = ImageLayout.None;
            this.pictureIcon.Location = new Point(5, 5);
            this.pictureIcon.Margin = new Padding(0);
            this.pictureIcon.Name = "pictureIcon";
            this.pictureIcon.Size = new Size(0x16, 20);
            this.pictureIcon.TabIndex = 1;
            this.pictureIcon.TabStop = false;
            this.textBox.Font = new Font("MS UI Gothic", 13.5f, FontStyle.Regular, GraphicsUnit.Pixel, 0x80);
            this.textBox.Location = new Point(0x18, 4);
            this.textBox.Name = "textBox";
            this.textBox.Size = new Size(0x112, 0x15);
            this.textBox.TabIndex = 0;
            this.textBox.KeyUp += new KeyEventHandler(this.OnTextBoxKeyUp);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.InactiveCaption;
            base.Controls.Add(this.pictureIcon);
            base.Controls.Add(this.textBox);
            base.Margin = new Padding(0);
            base.Name = "SearchItem";
            base.Size = new Size(320, 0x1d);
            base.Enter += new EventHandler(this.OnSearchItemEnter);
            ((ISupportInitialize)this.pictureIcon).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public delegate void ChangeEventHandler(object sender, EventArgs e);
    }
}

/*
 * A selectable row that shows an address next to a check box. Clicks on the label, the check box
 * or the row background all go to one handler. That handler keeps the check state in step and
 * raises SelectEvent with this item as sender. UnSelect clears the check without raising the
 * event.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace pritaFen
{
	public class SettingsAddressItem : UserControl
	{
        private System.EventHandler _SelectEvent;
        private System.ComponentModel.IContainer components = null;
        private Label lbAddress;
        private CheckBox cbSelect;

        public event System.EventHandler SelectEvent { 
            add
            {
                // Subscribers are kept in one combined delegate, so EventClick makes a single call
                // that reaches every handler.
                this._SelectEvent = System.Delegate.Combine(this._SelectEvent, value) as EventHandler;
            } 
            remove
            {
                this._SelectEvent = System.Delegate.Remove(this._SelectEvent, value) as EventHandler;
            }
        }

        public SettingsAddressItem(string address, bool bSelected = false)
        {
            InitializeComponent();

            this.lbAddress.Text = address;
            this.cbSelect.Checked = bSelected;
        }

        public void UnSelect()
        {
            this.cbSelect.Checked = false;
        }


        private void EventClick(Object _sender, EventArgs e)
        {
            // マウスイベント
            if(e.GetType() == typeof(MouseEventArgs))
            {
                MouseEventArgs evMouse = (MouseEventArgs)e;
                if(evMouse.Button != MouseButtons.Left)
                {
                    return;
                }
            }

            // With no subscriber, a label or background click leaves the check box unchanged.
            if (_SelectEvent != null)
            {
                // A click on the check box has already toggled it. Only label and background
                // clicks flip it here, so the state changes once per click.
                if(_sender is CheckBox) { }else
                {
                    this.cbSelect.Checked = !this.cbSelect.Checked;
                }
                this._SelectEvent(this, e);
            }
        }

        ///  <summary> 
        ///  使用されているリソースに後処理を実行します。
        ///  </summary>
        ///  <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            this.lbAddress = new Label();
            this.cbSelect = new CheckBox();
            this.SuspendLayout();
            // 
            // lbAddress
            // 
            this.lbAddress.Font = new Font("MS UI Gothic", 13.5f, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
            this.lbAddress.Location = new Point(3, 0);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new Size(249, 44);
            this.lbAddress.TabIndex = 0;
            this.lbAddress.TextAlign = ContentAlignment.MiddleLeft;
            this.lbAddress.Click += new EventHandler(this.EventClick);
            // 
            // cbSelect
            // 
            this.cbSelect.AutoSize = true;
            this.cbSelect.Location = new Point(258, 17);
            this.cbSelect.Name = "cbSelect";
            this.cbSelect.Size = new Size(15, 14);
            this.cbSelect.TabIndex = 1;
            this.cbSelect.UseVisualStyleBackColor = true;
            this.cbSelect.Click += new EventHandler(this.EventClick);
            // 
            // SettingsAddressItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Window;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.cbSelect);
            this.Controls.Add(this.lbAddress);
            this.Margin = new Padding(2);
            this.Name = "SettingsAddressItem";
            this.Size = new Size(283, 42);
            this.Click += new EventHandler(this.EventClick);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

	}
}

/*
 * A 320 by 17 pixel header row that shows a date string in one label and stores an index and a
 * contact range that callers set and read back.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
	public class RecentsDate : UserControl
	{
		private int index;

		private DataCommon.DC_CONTACT_RANGE range;

		private IContainer components;

		private Label labelDate;

		/// <summary>
		/// The label text is set after InitializeComponent, since that method creates the label.
		/// </summary>
		public RecentsDate(string date)
		{
			this.InitializeComponent();
			this.labelDate.Text = date;
		}

		public void setIndex(int index)
		{
			this.index = index;
		}

		public int getIndex()
		{
			return this.index;
		}

		public void setRange(DataCommon.DC_CONTACT_RANGE range)
		{
			this.range = range;
		}

		public DataCommon.DC_CONTACT_RANGE getRange()
		{
			return this.range;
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
			this.labelDate = new Label();
			base.SuspendLayout();
			this.labelDate.AutoSize = true;
			this.labelDate.ForeColor = Color.Snow;
			this.labelDate.Location = new Point(2, 2);
			this.labelDate.Name = "labelDate";
			this.labelDate.Size = new Size(0, 14);
			this.labelDate.TabIndex = 0;
			base.AutoScaleDimensions = new SizeF(7f, 13f);
			base.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = SystemColors.ButtonShadow;
			base.Controls.Add(this.labelDate);
			this.Font = new Font("MS UI Gothic", 13.5f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
			this.Margin = new Padding(0);
			base.Name = "RecentsDate";
			base.Size = new Size(320, 17);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}

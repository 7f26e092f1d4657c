/*
 * A rounded white panel that shows a type/value pair of labels and turns a click on either label,
 * or on the panel itself, into a single PanelClick event. setValue fills both labels and sizes the
 * type label's font, and getType and getValue read the label texts back. Whenever the size changes
 * outside the designer, the visible region is clipped to rounded corners.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace pritaFen {
  public partial class ContactsDetailItem : UserControl {

    public event ChangeEventHandler PanelClick;

    public delegate void ChangeEventHandler(object sender, EventArgs e);

    protected void OnPanelClick(EventArgs e) {
      // Copying to a local keeps the null check and the call on the same subscriber list.
      ChangeEventHandler handler = PanelClick;
      if (handler != null) handler(this, e);
    }

    public ContactsDetailItem() {
      InitializeComponent();
    }

    public void setValue(string type, string value) {
      labelType.Text = type;
      labelValue.Text = value;
      adjustFontSize(type);
    }

    public string getType(){
      return labelType.Text;
    }

    public string getValue() {
      return labelValue.Text;
    }

    private void adjustFontSize(string type) {
      // A null type throws here; "Telephone" (9 characters) gets the 9px font, while "Email" (5)
      // keeps 13.5px.
      if (type.Length > 6) {
        labelType.Font = new System.Drawing.Font("MS UI Gothic", 9F, GraphicsUnit.Pixel);
      } else {
        labelType.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, GraphicsUnit.Pixel);
      }
    }

    protected override void OnSizeChanged(EventArgs e) {
      // Skipped in the designer, so the control stays rectangular there.
      if (DesignMode == false) {
        Rectangle bounds = this.ClientRectangle;
        int radiusWidth = 20;
        int radiusHeight = 20;

        using (GraphicsPath path = new GraphicsPath()) {
          path.StartFigure();
          // Corners are added clockwise from the top right, and each 20x20 arc box gives a 10px
          // corner radius.
          path.AddArc(bounds.Right - radiusWidth, bounds.Top, radiusWidth, radiusHeight, 270, 90);
          path.AddArc(bounds.Right - radiusWidth, bounds.Bottom - radiusHeight, radiusWidth, radiusHeight, 0, 90);
          path.AddArc(bounds.Left, bounds.Bottom - radiusHeight, radiusWidth, radiusHeight, 90, 90);
          path.AddArc(bounds.Left, bounds.Top, radiusWidth, radiusHeight, 180, 90);
          path.CloseFigure();
          this.Region = new Region(path);
        }
      }
      base.OnSizeChanged(e);
    }

    private void Label_Click(object sender, EventArgs e) {
       this.OnPanelClick(e);
    }

  }
}

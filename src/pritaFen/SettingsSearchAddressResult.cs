/*
 * Shows each address from a postal-code search response as a SettingsAddressItem in a scrolling
 * flow panel. Picking one hides the screen and reports its position to the callback given at
 * construction. The back button only hides the screen and never calls it.
 */
namespace pritaFen
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using LogArchive;
    using pritaFen.Properties;

    /// <summary>
    /// 郵便番号検索結果の住所選択画面。選んだ行の番号を通知して閉じる。
    /// </summary>
    public class SettingsSearchAddressResult : UserControl
    {
        public delegate void OnAddressSelected(int index);

        private OnAddressSelected m_OnAddressSelected;

        public SettingsSearchAddressResult(OnsiteKasukonMessageParser.SearchAddressResponse result, OnAddressSelected onAddressSelected)
        {
            this.InitializeComponent();
            this.m_OnAddressSelected = onAddressSelected;
            foreach (OnsiteKasukonMessageParser.SearchAddressResponse.AddressInfo info in result.addressInfos)
            {
                SettingsAddressItem item = new SettingsAddressItem(info.address);
                item.SelectEvent += new EventHandler(this.OnSelect);
                this.flpAddress.Controls.Add(item);
            }
        }

        private void OnSelect(object sender, EventArgs e)
        {
            this.Hide();
            if (this.m_OnAddressSelected != null)
            {
                // IndexOf gives the item's zero-based position in flpAddress. This matches
                // result.addressInfos because items are added in that order and nothing else goes
                // into that panel, so the caller can index the response list with it.
                this.m_OnAddressSelected(this.flpAddress.Controls.IndexOf((Control)sender));
            }
        }

        private void ClickButton(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.btnBack = new Button();
            this.label1 = new Label();
            this.flpAddress = new FlowLayoutPanel();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            this.panel2.BackgroundImage = Resources.header_background;
            this.panel2.Controls.Add(this.btnBack);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(320, 44);
            this.btnBack.BackColor = Color.Transparent;
            this.btnBack.BackgroundImage = Resources.header_btn_common;
            this.btnBack.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatStyle = FlatStyle.Flat;
            this.btnBack.ForeColor = Color.White;
            this.btnBack.Location = new Point(5, 7);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(60, 30);
            this.btnBack.TabStop = false;
            this.btnBack.Text = Localizer.getString("ONSITE_BACK");
            this.btnBack.Click += new EventHandler(this.ClickButton);
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(70, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(180, 30);
            this.label1.Text = Localizer.getString("ONSITE_ADDRESS_TITLE");
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.flpAddress.AutoScroll = true;
            this.flpAddress.BackgroundImage = Resources.app_bacground_blue;
            this.flpAddress.Location = new Point(0, 44);
            this.flpAddress.Name = "flpAddress";
            this.flpAddress.Padding = new Padding(15, 10, 0, 0);
            this.flpAddress.Size = new Size(320, 446);
            base.AutoScaleMode = AutoScaleMode.None;
            base.Controls.Add(this.flpAddress);
            base.Controls.Add(this.panel2);
            base.Name = "SettingsSearchAddressResult";
            base.Size = new Size(320, 490);
            this.panel2.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private Panel panel2;
        private Button btnBack;
        private Label label1;
        private FlowLayoutPanel flpAddress;
    }
}

/*
 * Explains the non-recommended device notice. Both buttons hide the screen; only Next asks the
 * parent to show the caution step.
 */
namespace pritaFen
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using LogArchive;
    using pritaFen.Properties;

    /// <summary>
    /// 非推奨端末（W0000）の案内画面。「次へ」で初期設定の注意事項へ進み、戻るで入力画面に戻る。
    /// </summary>
    public class SettingsDefaultOutside : UserControl
    {
        public SettingsDefaultOutside()
        {
            this.InitializeComponent();
        }

        private void ClickButton(object sender, EventArgs e)
        {
            // Back only hides, revealing whatever lies beneath. Next casts Parent, so the parent
            // must be SettingsDefault.
            this.Hide();
            if (((Button)sender).Name == "btnNext")
            {
                ((SettingsDefault)this.Parent).moveToCaution();
            }
        }

        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.btnBack = new Button();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.btnNext = new Button();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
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
            this.label1.Text = Localizer.getString("ONSITE_OUTSIDE_TITLE");
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.panel1.BackgroundImage = Resources.app_bacground_blue;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Location = new Point(0, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(320, 446);
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(15, 15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(290, 350);
            this.label2.Text = Localizer.getString("ONSITE_OUTSIDE_MESSAGE");
            this.btnNext.BackColor = Color.Transparent;
            this.btnNext.BackgroundImage = Resources.startup_btn_blue;
            this.btnNext.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.ForeColor = Color.White;
            this.btnNext.Location = new Point(20, 380);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(280, 44);
            this.btnNext.TabStop = false;
            this.btnNext.Text = Localizer.getString("ONSITE_NEXT");
            this.btnNext.Click += new EventHandler(this.ClickButton);
            base.AutoScaleMode = AutoScaleMode.None;
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.panel2);
            base.Name = "SettingsDefaultOutside";
            base.Size = new Size(320, 490);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private Panel panel2;
        private Button btnBack;
        private Label label1;
        private Panel panel1;
        private Label label2;
        private Button btnNext;
    }
}

/*
 * A settings page with two buttons: a header button that returns to the Settings menu, and a
 * button that starts a test call. Clicking the test call button hides the hosting form, marks
 * CallControl busy, and opens a CallForm in test-call mode at the same screen position. When that
 * CallForm closes, Frm_FormClosed clears the busy flag, resets the main form's call-control
 * delegate, and shows the hosting form again where the call window was. Both buttons share the
 * mouse and paint handlers, which tell them apart by control Name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LogArchive;

namespace pritaFen
{
    public class SettingsTestCall : UserControl
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;
        private Button btnSettings;
        private Panel panel1;
        private Panel panel2;
        private Label label1;
        private Label label2;
        private NoFocusButton TestCall;

        public SettingsTestCall()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The switch is on the control's Name. The cast requires this control's direct parent to
        /// be a Settings instance; any other parent throws InvalidCastException.
        /// </summary>
        void btn_Click(object sender, EventArgs e)
        {
            string name = ((Button)sender).Name;
            switch (name)
            {


                case "btnSettings":
                    Settings settingmenu = (Settings)this.Parent;
                    (settingmenu).showSettings();
                    break;

                default:
                    break;
            }
        }


        /// <summary>
        /// Only a left press swaps in the pressed image. btnSettings gets the header image and
        /// every other sender (here TestCall) gets the menu image. MouseUp restores the normal
        /// image for any mouse button.
        /// </summary>
        void btn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            Button btn = ((Button)sender);
            string name = btn.Name;
            switch (name)
            {

                case "btnSettings":
                    btn.BackgroundImage = pritaFen.Properties.Resources.header_btn_common_on;
                    break;

                default:
                    btn.BackgroundImage = pritaFen.Properties.Resources.settings_btn_menu_1_on;
                    break;
            }


        }

        void btn_MouseUp(object sender, MouseEventArgs e)
        {
            Button btn = ((Button)sender);
            string name = btn.Name;
            switch (name)
            {
                case "btnSettings":
                    btn.BackgroundImage = pritaFen.Properties.Resources.header_btn_common;
                    break;

                default:
                    btn.BackgroundImage = pritaFen.Properties.Resources.settings_btn_menu_1;
                    break;
            }


        }



        /// <summary>
        /// Draws the current BackgroundImage stretched over the whole client area, then draws the
        /// text over it, centred both ways, in a fixed 14-pixel font and the button's ForeColor.
        /// </summary>
        void litBtn_Paint(object sender, PaintEventArgs e)
        {
            Button btn = ((Button)sender);
            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);


            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            Brush fontBrush = new SolidBrush(btn.ForeColor);
            Font drawFont = new Font("MS UI Gothic", 14, GraphicsUnit.Pixel);

            e.Graphics.DrawString(btn.Text, drawFont, fontBrush, btn.ClientRectangle, sf);
            fontBrush.Dispose();

        }

        /// <summary>
        /// The order matters: the host is hidden and the busy flag (1) is set before the call
        /// window opens. The new form's Location is copied from the host form, so the call appears
        /// in the same place.
        /// </summary>
        void btnTestCall_Click(object sender, EventArgs e)
        {
            Form parentForm = this.FindForm();
            parentForm.Hide();
            //set busy - begin call
            CallControl.GetInstance().SetBusy(1);

            CallForm frm = new CallForm("", CallForm.CallAction.Testcall, "", -1);
            frm.FormClosed += Frm_FormClosed;
            frm.Owner = null;
            frm.setCallInstance(frm);
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = this.FindForm().Location;
            frm.Show();
        }

        /// <summary>
        /// Undoes btnTestCall_Click once the call window closes. The busy flag is cleared (0)
        /// before the host form is shown again.
        /// </summary>
        private void Frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            CallForm frmCall = sender as CallForm;
            if(frmCall != null)
            {
                CallControl.GetInstance().SetBusy(0);
                fa.Program.GetMainForm().SetCallControlDelegate();
                Form parentForm = this.FindForm();
                parentForm.TopLevel = true;
                parentForm.Show();
                // Setting Minimized and then Normal leaves the re-shown form in the normal window
                // state.
                parentForm.WindowState = FormWindowState.Minimized;
                parentForm.WindowState = FormWindowState.Normal;
                parentForm.StartPosition = FormStartPosition.Manual;
                Point location = frmCall.Location;
                // The position is copied when either coordinate is non-negative. For example,
                // (-10, 50) is copied because Y is 0 or more, while (-5, -5) is not.
                if (location.X >= 0 || frmCall.Location.Y >= 0)
                {
                    parentForm.Location = frmCall.Location;
                }
            }
            else
            {
                Log.Error("SettingsTestCall - CallForm null");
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

        /// <summary>
        /// Layout comes from the resource file. The Name strings set here must match the case
        /// labels in the shared handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsTestCall));
            this.btnSettings = new Button();
            this.panel1 = new Panel();
            this.TestCall = new NoFocusButton();
            this.label2 = new Label();
            this.panel2 = new Panel();
            this.label1 = new Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();

            this.btnSettings.BackColor = Color.Transparent;
            this.btnSettings.BackgroundImage = pritaFen.Properties.Resources.header_btn_common;
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSettings.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSettings.ForeColor = Color.White;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.TabStop = false;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new EventHandler(this.btn_Click);
            this.btnSettings.Paint += new PaintEventHandler(this.litBtn_Paint);
            this.btnSettings.MouseDown += new MouseEventHandler(this.btn_MouseDown);
            this.btnSettings.MouseUp += new MouseEventHandler(this.btn_MouseUp);

            this.panel1.BackgroundImage = pritaFen.Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.TestCall);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Name = "panel1";

            this.TestCall.BackColor = Color.Transparent;
            this.TestCall.BackgroundImage = pritaFen.Properties.Resources.settings_btn_menu_1;
            resources.ApplyResources(this.TestCall, "TestCall");
            this.TestCall.FlatAppearance.BorderSize = 0;
            this.TestCall.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.TestCall.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.TestCall.ForeColor = Color.White;
            this.TestCall.Name = "TestCall";
            this.TestCall.TabStop = false;
            this.TestCall.UseVisualStyleBackColor = false;
            this.TestCall.Click += new EventHandler(this.btnTestCall_Click);
            this.TestCall.Paint += new PaintEventHandler(this.litBtn_Paint);
            this.TestCall.MouseDown += new MouseEventHandler(this.btn_MouseDown);
            this.TestCall.MouseUp += new MouseEventHandler(this.btn_MouseUp);

            this.label2.BackColor = Color.Transparent;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";

            this.panel2.BackgroundImage = pritaFen.Properties.Resources.header_background;
            this.panel2.Controls.Add(this.btnSettings);
            this.panel2.Controls.Add(this.label1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";

            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Name = "label1";

            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.DoubleBuffered = true;
            this.Name = "SettingsTestCall";
            resources.ApplyResources(this, "$this");
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

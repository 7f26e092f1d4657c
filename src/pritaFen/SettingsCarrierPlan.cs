/*
 * Lets the user pick a carrier and one of its plans, and stores the choice through
 * SettingsRegistry as a single integer plan code. The code's band selects the carrier: below 3000,
 * below 4000, below 5000, or otherwise the fourth entry. carrierIndexChanged rebuilds the plan
 * list for that band. The constructor and every visibility change read the stored code back and
 * select the matching carrier and plan strings from DataCommon. On OK, the carrier base plus the
 * plan position becomes a code, which is saved before control returns to the parent Settings view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LogArchive;

namespace pritaFen
{
    /// <summary>
    /// the purpose of this class is to implement mobile plan,
    /// after user selecting plan,the settings will be saved in registry.
    /// </summary>
    public class SettingsCarrierPlan : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnOk;
        private Panel panel2;
        private Label label1;
        private Button btnSettings;
        private Panel panel4;
        private Label label6;
        private ComboBox cb_Plan;
        private Label label5;
        private ComboBox cb_Carrier;
        private Label label4;
        private Label label3;
        private Panel panel1;

        /// <summary>
        /// settingcarrierplan
        /// </summary>
        public SettingsCarrierPlan()
        {
            InitializeComponent();

            // The positions 0 to 3 of these entries are what getCarrier maps to 2000, 3000, 4000
            // and 5000, so this order must stay in step with it.
            this.cb_Carrier.BeginUpdate();
            this.cb_Carrier.Items.Add(LogArchive.Localizer.getString("STR_S6_9_8"));
            this.cb_Carrier.Items.Add(LogArchive.Localizer.getString("STR_S6_9_9"));
            this.cb_Carrier.Items.Add(LogArchive.Localizer.getString("STR_S6_9_10"));
            this.cb_Carrier.Items.Add(LogArchive.Localizer.getString("STR_S6_9_11"));
            this.cb_Carrier.EndUpdate();

            int plan = SettingsRegistry.getMobilePlan();

            // Selecting the carrier can fire cb_Carrier_SelectedIndexChanged, which rebuilds the
            // plan list from the carrier base; the explicit call below rebuilds it again from the
            // stored code.
            this.cb_Carrier.SelectedItem = DataCommon.getCarrierString(plan);

            this.cb_Carrier.DropDownStyle = ComboBoxStyle.DropDownList;
            carrierIndexChanged(plan);


            // This must follow the rebuild, because the plan string can only be selected once the
            // list holding it exists.
            this.cb_Plan.SelectedItem = DataCommon.getMobilePlanString(plan);

            this.cb_Plan.DropDownStyle = ComboBoxStyle.DropDownList;
        }        
        /// <summary>
        /// Refills cb_Plan for the band of the given code or carrier base and selects its first
        /// entry. For example, 3000 or 3002 give the second six-entry list, 4000 gives two entries,
        /// and 5000 or more gives one; any value under 3000, including 0, gets the first six-entry
        /// list.
        /// </summary>
        private void carrierIndexChanged(int plan)
        {
            this.cb_Plan.SelectedItem = "";
            this.cb_Plan.Items.Clear();
            if (plan < 3000)
            {
                //docomo
                this.cb_Plan.Items.Add(LogArchive.Localizer.getString("STR_S6_9_17"));
                this.cb_Plan.Items.Add(LogArchive.Localizer.getString("STR_S6_9_12"));
                this.cb_Plan.Items.Add(LogArchive.Localizer.getString("STR_S6_9_13"));
                this.cb_Plan.Items.Add(LogArchive.Localizer.getString("STR_S6_9_14"));
                this.cb_Plan.Items.Add(LogArchive.Localizer.getString("STR_S6_9_15"));
                this.cb_Plan.Items.Add(LogArchive.Localizer.getString("STR_S6_9_16"));
                this.cb_Plan.SelectedIndex = 0;
            }
            else if (plan < 4000)
            {
                //au
                this.cb_Plan.Items.Add(LogArchive.Localizer.getString("STR_S6_9_20"));
                this.cb_Plan.Items.Add(LogArchive.Localizer.getString("STR_S6_9_18"));
                this.cb_Plan.Items.Add(LogArchive.Localizer.getString("STR_S6_9_19"));
                this.cb_Plan.Items.Add(LogArchive.Localizer.getString("STR_S6_9_21"));
                this.cb_Plan.Items.Add(LogArchive.Localizer.getString("STR_S6_9_22"));
                this.cb_Plan.Items.Add(LogArchive.Localizer.getString("STR_S6_9_23"));
                this.cb_Plan.SelectedIndex = 0;
            }
            else if (plan < 5000)
            {
                //softbank
                this.cb_Plan.Items.Add(LogArchive.Localizer.getString("STR_S6_9_25"));
                this.cb_Plan.Items.Add(LogArchive.Localizer.getString("STR_S6_9_26"));
                this.cb_Plan.SelectedIndex = 0;
            }
            else
            {
                this.cb_Plan.Items.Add(LogArchive.Localizer.getString("STR_S6_9_11"));
                this.cb_Plan.SelectedIndex = 0;
            }
        }
        
        //back to setting discription page
        private void btnSettings_Click(object sender, EventArgs e)
        {
            ((Settings)Parent).showApplication();
        }

        // save option settings to registry  
        private void btnOk_Click(object sender, EventArgs e)
        {            
            // Turns carrier base plus plan position into a stored code. Position 0 under the first
            // carrier gives 2000 + 0 + 1 = 2001, which the chain below rewrites to 2006; position
            // 1 under the second carrier gives 3002, rewritten to 3001. Codes in the 4000 and 5000
            // bands are stored as computed, e.g. 4002 for the second entry of the third carrier.
            int a = getCarrier();
            int index = this.cb_Plan.SelectedIndex;
            a = a + index + 1;
            if (a == 2001)
            {
                a = 2006;
            }
            else if (a == 2002)
            {
                a = 2002;
            }
            else if (a == 2003)
            {
                a = 2001;
            }
            else if (a == 2004)
            {
                a = 2003;
            }
            else if (a == 2005)
            {
                a = 2004;
            }
            else if (a == 2006)
            {
                a = 2005;
            }
            else if (a == 3001)
            {
                a = 3003;
            }
            else if (a == 3002)
            {
                a = 3001;
            }
            else if (a == 3003)
            {
                a = 3002;
            }       
            // The code is saved before returning; the parent must be a Settings control, or the
            // cast throws.
            SettingsRegistry.setMobilePlan(a);
            ((Settings)Parent).showApplication();
        }
        /// <summary>
        /// Only the base (2000, 3000, ...) is passed, so a carrier change always resets the plan
        /// list to its first entry; nothing is stored until OK.
        /// </summary>
        private void cb_Carrier_SelectedIndexChanged(object sender, EventArgs e)
        {
            int value = getCarrier();
            carrierIndexChanged(value);
        }
        /// <summary>
        /// Indexes 0, 1 and 2 map to 2000, 3000 and 4000; any other index, including 3 and -1 when
        /// nothing is selected, maps to 5000.
        /// </summary>
        private int getCarrier()
        {
            int index = this.cb_Carrier.SelectedIndex;
            int carrier = 0;
            if (index == 0)
            {
                carrier = 2000;
            }
            else if (index == 1)
            {
                carrier = 3000;
            }
            else if (index == 2)
            {
                carrier = 4000;
            }
            else
            {
                carrier = 5000;
            }
            return carrier;
        }
        /// <summary>
        /// Only a left press swaps in the pressed image; btnOk has its own image pair, and any
        /// other button, here btnSettings, uses the header pair.
        /// </summary>
        private void Button_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Button setting = (Button)sender;
            String name = setting.Name;
            switch (name)
            {
                case "btnOk":
                    setting.BackgroundImage = global::pritaFen.Properties.Resources.settings_btn_menu_2_on;
                    break;
                default:
                    setting.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common_on;        
                    break;
            }
        }
        private void Button_MouseUp(object sender, MouseEventArgs e)
        {
            Button setting = (Button)sender;
            String name = setting.Name;
            switch (name)
            {
                case "btnOk":
                    setting.BackgroundImage = global::pritaFen.Properties.Resources.settings_btn_menu_2;
                    break;
                default:
                    setting.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;                    
                    break;
            }           
        }
        /// <summary>
        /// Stretches the current background image over the whole button, then centers the text in
        /// the fore color, so the mouse down and up image swaps become visible.
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Button btn = (Button)sender;
            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            Brush textColor = new SolidBrush(btn.ForeColor);
            Font font = new Font("MS UI Gothic", 14, GraphicsUnit.Pixel);
            e.Graphics.DrawString(btn.Text, font, textColor
                    , btn.ClientRectangle, sf);
            textColor.Dispose();
        }

        /// <summary>
        /// This fires on both showing and hiding, so any unsaved carrier or plan choice is replaced
        /// by the stored code each time.
        /// </summary>
        private void SettingsCarrierPlan_VisibleChanged(object sender, EventArgs e)
        {
            int mobilePlan = SettingsRegistry.getMobilePlan();
            this.cb_Carrier.SelectedItem = DataCommon.getCarrierString(mobilePlan);
            carrierIndexChanged(mobilePlan);
            this.cb_Plan.SelectedItem = DataCommon.getMobilePlanString(mobilePlan);            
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
        /// Positions, sizes and texts come from the resource file through ApplyResources; the event
        /// handlers used above are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsCarrierPlan));
            this.panel2 = new Panel();
            this.btnSettings = new Button();
            this.label1 = new Label();
            this.panel4 = new Panel();
            this.label6 = new Label();
            this.btnOk = new Button();
            this.cb_Plan = new ComboBox();
            this.label5 = new Label();
            this.cb_Carrier = new ComboBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.panel1 = new Panel();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::pritaFen.Properties.Resources.header_background;
            this.panel2.Controls.Add(this.btnSettings);
            this.panel2.Controls.Add(this.label1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btnSettings
            // 
            this.btnSettings.BackColor = Color.Transparent;
            this.btnSettings.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSettings.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSettings.ForeColor = Color.White;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.TabStop = false;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new EventHandler(this.btnSettings_Click);
            this.btnSettings.Paint += new PaintEventHandler(this.Button_Paint);
            this.btnSettings.MouseDown += new MouseEventHandler(this.Button_MouseDown);
            this.btnSettings.MouseUp += new MouseEventHandler(this.Button_MouseUp);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Name = "label1";
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.btnOk);
            this.panel4.Controls.Add(this.cb_Plan);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.cb_Carrier);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Name = "panel4";
            // 
            // label6
            // 
            this.label6.BackColor = Color.Transparent;
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = Color.Black;
            this.label6.Name = "label6";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = Color.Transparent;
            this.btnOk.BackgroundImage = global::pritaFen.Properties.Resources.settings_btn_menu_2;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnOk.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnOk.ForeColor = Color.White;
            this.btnOk.Name = "btnOk";
            this.btnOk.TabStop = false;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnOk.Paint += new PaintEventHandler(this.Button_Paint);
            this.btnOk.MouseDown += new MouseEventHandler(this.Button_MouseDown);
            this.btnOk.MouseUp += new MouseEventHandler(this.Button_MouseUp);
            // 
            // cb_Plan
            // 
            resources.ApplyResources(this.cb_Plan, "cb_Plan");
            this.cb_Plan.FormattingEnabled = true;
            this.cb_Plan.Name = "cb_Plan";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = Color.Transparent;
            this.label5.ForeColor = Color.Black;
            this.label5.Name = "label5";
            // 
            // cb_Carrier
            // 
            resources.ApplyResources(this.cb_Carrier, "cb_Carrier");
            this.cb_Carrier.FormattingEnabled = true;
            this.cb_Carrier.Name = "cb_Carrier";
            this.cb_Carrier.SelectedIndexChanged += new EventHandler(this.cb_Carrier_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = Color.Transparent;
            this.label4.ForeColor = Color.Black;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            this.label3.BackColor = Color.White;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = Color.Black;
            this.label3.Name = "label3";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Name = "panel1";
            // 
            // SettingsCarrierPlan
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "SettingsCarrierPlan";
            this.VisibleChanged += new EventHandler(this.SettingsCarrierPlan_VisibleChanged);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

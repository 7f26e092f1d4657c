using System;
using System.Windows.Forms;

namespace pritaFen
{
    partial class SettingsApplication
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsApplication));
            this.btnSettings = new System.Windows.Forms.Button();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panelMiddle = new System.Windows.Forms.Panel();
            this.cbCallerId = new System.Windows.Forms.ComboBox();
            this.toggleKeypadDtmf = new pritaFen.ToggleSwitch();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.toggleStartup = new pritaFen.ToggleSwitch();
            this.btnPlanSelect = new System.Windows.Forms.Button();
            this.lbPlan = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.toggleAmount = new pritaFen.ToggleSwitch();
            this.panelHeader.SuspendLayout();
            this.panelMiddle.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSettings
            // 
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnSettings.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.ForeColor = System.Drawing.Color.White;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.TabStop = false;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            this.btnSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.ButtonPaint);
            this.btnSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonMouseDown);
            this.btnSettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonMouseUp);
            // 
            // panelHeader
            // 
            resources.ApplyResources(this.panelHeader, "panel2");
            this.panelHeader.BackgroundImage = global::pritaFen.Properties.Resources.header_background;
            this.panelHeader.Controls.Add(this.btnSettings);
            this.panelHeader.Controls.Add(this.labelTitle);
            this.panelHeader.Name = "panel2";
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "label1");
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Name = "label1";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panelMiddle
            // 
            resources.ApplyResources(this.panelMiddle, "panel1");
            this.panelMiddle.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            this.panelMiddle.Controls.Add(this.cbCallerId);
            this.panelMiddle.Controls.Add(this.toggleKeypadDtmf);
            this.panelMiddle.Controls.Add(this.label5);
            this.panelMiddle.Controls.Add(this.label4);
            this.panelMiddle.Controls.Add(this.toggleStartup);
            this.panelMiddle.Controls.Add(this.btnPlanSelect);
            this.panelMiddle.Controls.Add(this.lbPlan);
            this.panelMiddle.Controls.Add(this.label3);
            this.panelMiddle.Controls.Add(this.toggleAmount);
            this.panelMiddle.Controls.Add(this.label7);
            this.panelMiddle.Controls.Add(this.label2);
            this.panelMiddle.Name = "panel1";
            // 
            // cbCallerId
            // 
            resources.ApplyResources(this.cbCallerId, "cbCallerId");
            this.cbCallerId.FormattingEnabled = true;
            this.cbCallerId.Name = "cbCallerId";
            this.cbCallerId.TabStop = false;
            this.cbCallerId.SelectedIndexChanged += new System.EventHandler(this.cbCallerId_SelectedIndexChanged);
            // 
            // toggleKeypadDtmf
            // 
            resources.ApplyResources(this.toggleKeypadDtmf, "toggleKeypadDtmf");
            this.toggleKeypadDtmf.Name = "toggleKeypadDtmf";
            this.toggleKeypadDtmf.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // toggleStartup
            // 
            resources.ApplyResources(this.toggleStartup, "toggleStartup");
            this.toggleStartup.Name = "toggleStartup";
            this.toggleStartup.TabStop = false;
            // 
            // btnPlanSelect
            // 
            this.btnPlanSelect.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.btnPlanSelect, "btnPlanSelect");
            this.btnPlanSelect.ForeColor = System.Drawing.Color.White;
            this.btnPlanSelect.Name = "btnPlanSelect";
            this.btnPlanSelect.TabStop = false;
            this.btnPlanSelect.UseVisualStyleBackColor = false;
            this.btnPlanSelect.Click += new System.EventHandler(this.btnPlanSelect_Click);
            // 
            // lbPlan
            // 
            this.lbPlan.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lbPlan, "lbPlan");
            this.lbPlan.Name = "lbPlan";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // toggleAmount
            // 
            resources.ApplyResources(this.toggleAmount, "toggleAmount");
            this.toggleAmount.Name = "toggleAmount";
            this.toggleAmount.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Name = "label7";
            // 
            // SettingsApplication
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            this.Controls.Add(this.panelMiddle);
            this.Controls.Add(this.panelHeader);
            this.DoubleBuffered = true;
            this.Name = "SettingsApplication";
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelMiddle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelMiddle;
        private ToggleSwitch toggleStartup;
        private System.Windows.Forms.Button btnPlanSelect;
        private System.Windows.Forms.Label lbPlan;
        private System.Windows.Forms.Label label3;
        private ToggleSwitch toggleAmount;
        private Label label7;
        private Label label5;
        private Label label4;
        private ToggleSwitch toggleKeypadDtmf;
        private ComboBox cbCallerId;
    }
}

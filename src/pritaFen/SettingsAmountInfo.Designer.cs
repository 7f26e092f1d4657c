using System;

namespace pritaFen
{
    partial class SettingsAmountInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsAmountInfo));
            this.btnSettings = new System.Windows.Forms.Button();
            this.panelRight = new System.Windows.Forms.Panel();
            this.lblUpperLimit = new System.Windows.Forms.Label();
            this.btnOtokuLink = new System.Windows.Forms.Button();
            this.lblRuikei = new System.Windows.Forms.Label();
            this.lblGetugakulabel = new System.Windows.Forms.Label();
            this.lblCharged = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblCalls = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rBtn3 = new System.Windows.Forms.RadioButton();
            this.rBtn2 = new System.Windows.Forms.RadioButton();
            this.rBtn1 = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panelRight.SuspendLayout();
            this.panelHeader.SuspendLayout();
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
            // panelRight
            // 
            resources.ApplyResources(this.panelRight, "panel1");
            this.panelRight.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            this.panelRight.Controls.Add(this.lblUpperLimit);
            this.panelRight.Controls.Add(this.btnOtokuLink);
            this.panelRight.Controls.Add(this.lblRuikei);
            this.panelRight.Controls.Add(this.lblGetugakulabel);
            this.panelRight.Controls.Add(this.lblCharged);
            this.panelRight.Controls.Add(this.label6);
            this.panelRight.Controls.Add(this.lblCalls);
            this.panelRight.Controls.Add(this.label4);
            this.panelRight.Controls.Add(this.lblCount);
            this.panelRight.Controls.Add(this.label2);
            this.panelRight.Controls.Add(this.rBtn3);
            this.panelRight.Controls.Add(this.rBtn2);
            this.panelRight.Controls.Add(this.rBtn1);
            this.panelRight.Controls.Add(this.label7);
            this.panelRight.Name = "panel1";
            // 
            // lblUpperLimit
            // 
            resources.ApplyResources(this.lblUpperLimit, "label8");
            this.lblUpperLimit.BackColor = System.Drawing.Color.Transparent;
            this.lblUpperLimit.Name = "label8";
            // 
            // btnOtokuLink
            // 
            resources.ApplyResources(this.btnOtokuLink, "btnOtokuLink");
            this.btnOtokuLink.BackColor = System.Drawing.Color.White;
            this.btnOtokuLink.BackgroundImage = global::pritaFen.Properties.Resources.settings_btn_menu_2;
            this.btnOtokuLink.FlatAppearance.BorderSize = 0;
            this.btnOtokuLink.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOtokuLink.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOtokuLink.ForeColor = System.Drawing.Color.White;
            this.btnOtokuLink.Name = "btnOtokuLink";
            this.btnOtokuLink.TabStop = false;
            this.btnOtokuLink.UseVisualStyleBackColor = false;
            this.btnOtokuLink.Click += new System.EventHandler(this.btnOtokuLink_Click);
            this.btnOtokuLink.Paint += new System.Windows.Forms.PaintEventHandler(this.ButtonPaint);
            this.btnOtokuLink.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonMouseDown);
            this.btnOtokuLink.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonMouseUp);
            // 
            // lblRuikei
            // 
            resources.ApplyResources(this.lblRuikei, "lblRuikei");
            this.lblRuikei.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblRuikei.Name = "lblRuikei";
            // 
            // lblGetugakulabel
            // 
            resources.ApplyResources(this.lblGetugakulabel, "lblGetugakulabel");
            this.lblGetugakulabel.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblGetugakulabel.Name = "lblGetugakulabel";
            // 
            // lblCharged
            // 
            resources.ApplyResources(this.lblCharged, "lblCharged");
            this.lblCharged.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblCharged.Name = "lblCharged";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.SystemColors.HighlightText;
            this.label6.Name = "label6";
            // 
            // lblCalls
            // 
            resources.ApplyResources(this.lblCalls, "lblCalls");
            this.lblCalls.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblCalls.Name = "lblCalls";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.SystemColors.HighlightText;
            this.label4.Name = "label4";
            // 
            // lblCount
            // 
            resources.ApplyResources(this.lblCount, "lblCount");
            this.lblCount.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblCount.Name = "lblCount";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.SystemColors.HighlightText;
            this.label2.Name = "label2";
            // 
            // rBtn3
            // 
            resources.ApplyResources(this.rBtn3, "rBtn3");
            this.rBtn3.BackColor = System.Drawing.Color.Transparent;
            this.rBtn3.FlatAppearance.BorderSize = 0;
            this.rBtn3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.rBtn3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.rBtn3.ForeColor = System.Drawing.Color.White;
            this.rBtn3.Name = "rBtn3";
            this.rBtn3.UseVisualStyleBackColor = false;
            this.rBtn3.CheckedChanged += new System.EventHandler(this.rBtn3_CheckedChanged);
            // 
            // rBtn2
            // 
            resources.ApplyResources(this.rBtn2, "rBtn2");
            this.rBtn2.BackColor = System.Drawing.Color.Transparent;
            this.rBtn2.FlatAppearance.BorderSize = 0;
            this.rBtn2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.rBtn2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.rBtn2.ForeColor = System.Drawing.Color.White;
            this.rBtn2.Name = "rBtn2";
            this.rBtn2.UseVisualStyleBackColor = false;
            this.rBtn2.CheckedChanged += new System.EventHandler(this.rBtn2_CheckedChanged);
            // 
            // rBtn1
            // 
            resources.ApplyResources(this.rBtn1, "rBtn1");
            this.rBtn1.BackColor = System.Drawing.Color.Transparent;
            this.rBtn1.FlatAppearance.BorderSize = 0;
            this.rBtn1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.rBtn1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.rBtn1.ForeColor = System.Drawing.Color.White;
            this.rBtn1.Name = "rBtn1";
            this.rBtn1.UseVisualStyleBackColor = false;
            this.rBtn1.CheckedChanged += new System.EventHandler(this.rBtn1_CheckedChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Name = "label7";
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
            // SettingsAmountInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelHeader);
            this.Name = "SettingsAmountInfo";
            this.VisibleChanged += new System.EventHandler(this.SettingsAmountInfo_VisibleChanged);
            this.panelRight.ResumeLayout(false);
            this.panelRight.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label lblUpperLimit;
        private System.Windows.Forms.Label lblCharged;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblCalls;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rBtn3;
        private System.Windows.Forms.RadioButton rBtn2;
        private System.Windows.Forms.RadioButton rBtn1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnOtokuLink;
        private System.Windows.Forms.Label lblRuikei;
        private System.Windows.Forms.Label lblGetugakulabel;
    }
}

namespace pritaFen
{
    partial class Favorites
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Favorites));
            this.pnlFavoritesHeader = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.contactsContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFavoritesHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFavoritesHeader
            // 
            this.pnlFavoritesHeader.BackgroundImage = global::pritaFen.Properties.Resources.header_background;
            this.pnlFavoritesHeader.Controls.Add(this.label1);
            this.pnlFavoritesHeader.Controls.Add(this.btnDown);
            this.pnlFavoritesHeader.Controls.Add(this.btnUp);
            this.pnlFavoritesHeader.Controls.Add(this.btnAdd);
            this.pnlFavoritesHeader.Controls.Add(this.btnEdit);
            resources.ApplyResources(this.pnlFavoritesHeader, "pnlFavoritesHeader");
            this.pnlFavoritesHeader.Name = "pnlFavoritesHeader";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_down;
            this.btnDown.FlatAppearance.BorderSize = 0;
            this.btnDown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            this.btnDown.TabStop = false;
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new System.EventHandler(this.changeMode);
            this.btnDown.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawButton);
            this.btnDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.changeButtonBackground);
            this.btnDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.changeButtonBackgroundRecover);
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_up;
            this.btnUp.FlatAppearance.BorderSize = 0;
            this.btnUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Name = "btnUp";
            this.btnUp.TabStop = false;
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.changeMode);
            this.btnUp.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawButton);
            this.btnUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.changeButtonBackground);
            this.btnUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.changeButtonBackgroundRecover);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_add;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.TabStop = false;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.changeMode);
            this.btnAdd.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawButton);
            this.btnAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.changeButtonBackground);
            this.btnAdd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.changeButtonBackgroundRecover);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.BackgroundImage = global::pritaFen.Properties.Resources.header_btn_common;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.ForeColor = System.Drawing.Color.White;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.TabStop = false;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.changeMode);
            this.btnEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawButton);
            this.btnEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.changeButtonBackground);
            this.btnEdit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.changeButtonBackgroundRecover);
            // 
            // contactsContainer
            // 
            this.contactsContainer.AllowDrop = true;
            resources.ApplyResources(this.contactsContainer, "pnlContactsList");
            this.contactsContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.contactsContainer.Name = "pnlContactsList";
            this.contactsContainer.Layout += new System.Windows.Forms.LayoutEventHandler(this.LayotChanged);
            // 
            // Favorites
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.contactsContainer);
            this.Controls.Add(this.pnlFavoritesHeader);
            this.DoubleBuffered = true;
            this.Name = "Favorites";
            this.pnlFavoritesHeader.ResumeLayout(false);
            this.pnlFavoritesHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlFavoritesHeader;
        private System.Windows.Forms.FlowLayoutPanel contactsContainer;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnEdit;
    }
}

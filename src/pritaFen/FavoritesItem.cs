/*
 * Shows one favorite entry and sends its taps to the four callbacks given to SetDelegate.
 * SetDelegate must be called before the row can be clicked, because each handler calls its
 * delegate directly. In View mode a tap passes the number and id to the selection callback. In
 * Edit mode a tap passes the row to the click callback, and a select button reveals a delete
 * button that passes the row to the delete callback. The index field is changed only through
 * setIndex.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
    /// <summary>
    /// お気に入りの1行（320x50）。表示モードでは行のタップで発信し、詳細ボタンで連絡先の詳細を開く。
    /// 編集モードでは行のタップで並べ替えの選択、選択ボタンで削除ボタンを出し、削除ボタンで削除する。
    /// </summary>
    public class FavoritesItem : UserControl
    {
        public enum Mode { View, Edit }
        public delegate void SelectedContactInfoHandler(string number, int id);
        public delegate void ViewDetailHandler(int id);
        public delegate void ItemHandler(FavoritesItem item);

        private SelectedContactInfoHandler selectedContactInfo;
        private ViewDetailHandler viewDetail;
        private ItemHandler clickItem;
        private ItemHandler deleteItem;
        private string number;
        /// <summary>
        /// 連絡先のid。番号だけの登録は -1
        /// </summary>
        private int id;
        /// <summary>
        /// お気に入りの登録位置（OneTouch の Index）
        /// </summary>
        private int index;
        private Mode mode;

        private Button buttonSelect;
        private PictureBox pbPicture;
        private Label labelName;
        private Label labelType;
        private Button buttonDetail;
        private Button buttonDelete;
        private Panel panel1;

        /// <summary>
        /// enableSwap は行の中の並べ替え用（呼び出し元は常に false で、並べ替えは Favorites の▲▼で行う）
        /// </summary>
        public FavoritesItem(string display, string label, string number, Image pic, bool enableSwap, int id, int index)
        {
            InitializeComponent();
            this.number = number;
            this.id = id;
            this.index = index;
            // 名前の無い登録は番号を名前の欄に出す
            labelName.Text = display != "" ? display : number;
            // Two spaces separate the phone label from the number on the second line.
            labelType.Text = label + "  " + number;
            pbPicture.Image = pic != null ? pic : Properties.Resources.contacts_pb_user;
            if (MainForm.getLanguage())
            {
                buttonDelete.BackgroundImage = Properties.Resources.list_btn_delete_eng;
            }
            SetMode(Mode.View);
        }

        public void SetDelegate(SelectedContactInfoHandler selectedContactInfo, ViewDetailHandler viewDetail, ItemHandler clickItem, ItemHandler deleteItem)
        {
            this.selectedContactInfo = selectedContactInfo;
            this.viewDetail = viewDetail;
            this.clickItem = clickItem;
            this.deleteItem = deleteItem;
        }

        /// <summary>
        /// モードを切り替える。どちらのモードに入っても削除の選択は外す
        /// </summary>
        public void SetMode(Mode mode)
        {
            this.mode = mode;
            bool edit = mode == Mode.Edit;
            buttonSelect.Visible = edit;
            // Resetting the select image here keeps it consistent with the delete button that is
            // hidden below.
            buttonSelect.BackgroundImage = Properties.Resources.list_btn_select_1;
            buttonDelete.Visible = false;
            // 詳細は連絡先の登録だけ
            buttonDetail.Visible = !edit && id > -1;
            // 編集モードは選択ボタンの分だけ右へずらす
            pbPicture.Left = edit ? 0x24 : 3;
            labelName.Left = edit ? 0x55 : 0x3a;
            labelType.Left = labelName.Left;
        }

        public int getIndex()
        {
            return index;
        }

        public void setIndex(int index)
        {
            this.index = index;
        }

        private void itemClick(object sender, EventArgs e)
        {
            // Only MouseEventArgs is tested. Right and middle clicks are ignored, while a click
            // with other event args still proceeds.
            if (e.GetType() == typeof(MouseEventArgs) && ((MouseEventArgs)e).Button != MouseButtons.Left) return;
            if (mode == Mode.View)
            {
                // In View mode an entry that holds only a number passes id -1.
                selectedContactInfo(number, id);
            }
            else
            {
                clickItem(this);
            }
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            // Each press toggles the delete button and switches the select image between its two
            // states.
            buttonDelete.Visible = !buttonDelete.Visible;
            buttonSelect.BackgroundImage = buttonDelete.Visible ? Properties.Resources.list_btn_select_2 : Properties.Resources.list_btn_select_1;
        }

        private void buttonDetail_Click(object sender, EventArgs e)
        {
            viewDetail(id);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            deleteItem(this);
        }

        private void InitializeComponent()
        {
            this.buttonSelect = new System.Windows.Forms.Button();
            this.pbPicture = new System.Windows.Forms.PictureBox();
            this.labelName = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.buttonDetail = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonSelect
            // 
            this.buttonSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonSelect.FlatAppearance.BorderSize = 0;
            this.buttonSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSelect.Location = new System.Drawing.Point(3, 10);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(30, 30);
            this.buttonSelect.TabStop = false;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // pbPicture
            // 
            this.pbPicture.Location = new System.Drawing.Point(3, 2);
            this.pbPicture.Name = "pbPicture";
            this.pbPicture.Size = new System.Drawing.Size(46, 46);
            this.pbPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPicture.TabStop = false;
            this.pbPicture.Click += new System.EventHandler(this.itemClick);
            // 
            // labelName
            // 
            this.labelName.AutoEllipsis = true;
            this.labelName.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.labelName.Location = new System.Drawing.Point(58, 7);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(170, 17);
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelName.Click += new System.EventHandler(this.itemClick);
            // 
            // labelType
            // 
            this.labelType.AutoEllipsis = true;
            this.labelType.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.labelType.ForeColor = System.Drawing.Color.Gray;
            this.labelType.Location = new System.Drawing.Point(58, 28);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(170, 17);
            this.labelType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelType.Click += new System.EventHandler(this.itemClick);
            // 
            // buttonDetail
            // 
            this.buttonDetail.BackgroundImage = global::pritaFen.Properties.Resources.list_btn_move;
            this.buttonDetail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonDetail.FlatAppearance.BorderSize = 0;
            this.buttonDetail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDetail.Location = new System.Drawing.Point(269, 10);
            this.buttonDetail.Name = "buttonDetail";
            this.buttonDetail.Size = new System.Drawing.Size(30, 30);
            this.buttonDetail.TabStop = false;
            this.buttonDetail.Click += new System.EventHandler(this.buttonDetail_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.BackgroundImage = global::pritaFen.Properties.Resources.list_btn_delete;
            this.buttonDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonDelete.FlatAppearance.BorderSize = 0;
            this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDelete.Location = new System.Drawing.Point(259, 13);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(40, 24);
            this.buttonDelete.TabStop = false;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Location = new System.Drawing.Point(0, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(320, 1);
            // 
            // FavoritesItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonDetail);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.pbPicture);
            this.Controls.Add(this.buttonSelect);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FavoritesItem";
            this.Size = new System.Drawing.Size(320, 50);
            this.Click += new System.EventHandler(this.itemClick);
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

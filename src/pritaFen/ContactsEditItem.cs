/*
 * Edits one address-book item as a row with a name label, a value text box, a select toggle button
 * and a delete button. The select button is shown only while the value is non-empty. Pressing it
 * swaps its image and shows or hides the delete button, and pressing delete clears the value and
 * hides both buttons. Key releases in the text box and the delete action raise ValueChanged, while
 * a left click on the label raises DeviceTypeClick. The type string is only stored and returned
 * here, never used to check input.
 */
namespace pritaFen
{
    /// <summary>
    /// 指定した項目を持ったアドレス帳編集用のユーザーコントロール
    /// </summary>
    public class ContactsEditItem : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 値の入力規則
        /// </summary>
        private string type;

        private System.ComponentModel.IContainer components = null;
        private LogArchive.PlaceholderTextBox textBoxValue;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.Button buttonSelect;
        private System.Windows.Forms.Button buttonDelete;

        /// <summary>
        /// 編集された時に発生するイベント
        /// </summary>
        public event ChangeEventHandler ValueChanged;

        /// <summary>
        /// 項目名ラベル押下時に発生するイベント
        /// </summary>
        public event ChangeEventHandler DeviceTypeClick;

        /// <summary>
        /// イベント発生時に呼出されるメソッド
        /// </summary>
        /// <param name="e">イベント付属情報(なし)</param>
        protected void OnValueChanged(System.EventArgs e)
        {
            // With no subscribers the event field is null, and invoking it directly would throw a
            // NullReferenceException.
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        /// <summary>
        /// イベント発生時に呼出されるメソッド
        /// </summary>
        /// <param name="e">イベント付属情報(なし)</param>
        protected void OnDeviceTypeClick(System.EventArgs e)
        {
            if (DeviceTypeClick != null)
            {
                DeviceTypeClick(this, e);
            }
        }

        /// <summary>
        /// Both buttons start hidden until a value is set. The delete image depends on
        /// MainForm.getLanguage(): true picks the _eng resource.
        /// </summary>
        public ContactsEditItem()
        {
            InitializeComponent();

            buttonSelect.Hide();
            buttonDelete.Hide();

            if (MainForm.getLanguage())
            {
                buttonDelete.BackgroundImage = Properties.Resources.list_btn_delete_eng;
            }
            else
            {
                buttonDelete.BackgroundImage = Properties.Resources.list_btn_delete;
            }

        }

        /// <summary>
        /// コントロールを初期化する
        /// </summary>
        /// <param name="label">この項目が表す情報の説明ラベルに表示する文字列</param>
        /// <param name="type">値の入力規則</param>
        /// <param name="value">値の初期値</param>
        public void initialize(string label, string type, string value)
        {
            // label must not be null, because adjustLabelFont reads its Length.
            this.labelType.Text = label;
            this.textBoxValue.Text = value;
            this.type = type;

            adjustLabelFont(label);

            // The delete button is always closed after initialize, so a row that is initialized
            // again does not keep an open delete state.
            buttonDelete.Hide();

            // ボタンの表示を制御
            if (value != "")
            {
                // A null value also counts as non-empty here, since only the empty string fails
                // the check above.
                buttonSelect.Show();
            }
            else
            {
                buttonSelect.Hide();
                buttonDelete.Hide();
            }
        }

        /// <summary>
        /// 項目内容記入欄に表示する説明文を設定する
        /// </summary>
        /// <param name="description">説明</param>
        public void setDescription(string description)
        {
            // Passes the description to the text box's own initialize rather than setting the
            // text.
            textBoxValue.initialize(description);
        }

        /// <summary>
        /// 項目内容記入欄の横にあるボタンを表示するか否かを設定
        /// </summary>
        /// <param name="b">表示する場合true、そうでない場合false</param>
        public void setButtonVisible(bool b)
        {
            // Changes only the select button's visibility; the delete button keeps its current
            // state.
            this.buttonSelect.Visible = b;
        }

        /// <summary>
        /// 項目内容を設定する
        /// </summary>
        /// <param name="value">項目内容</param>
        public void setValue(string value)
        {
            // ボタンの表示を制御
            if (value == "")
            {
                this.buttonSelect.Hide();
            }
            else
            {
                // Resets the select image to its first image, the one used while the delete button
                // is closed.
                this.buttonSelect.BackgroundImage = Properties.Resources.list_btn_select_1;
                this.buttonSelect.Show();
            }

            // The value goes through the text box's SetValue rather than Text, and ValueChanged is
            // not raised here.
            this.textBoxValue.SetValue(value);
        }

        /// <summary>
        /// 項目内容を取得
        /// </summary>
        /// <returns>項目内容</returns>
        public string getValue()
        {
            return this.textBoxValue.Text;
        }

        /// <summary>
        /// 項目名を設定
        /// </summary>
        /// <param name="label">項目名</param>
        public void setLabel(string label)
        {
            this.labelType.Text = label;

            // ラベルの文字数によってフォントサイズを調整
            adjustLabelFont(label);

        }

        /// <summary>
        /// 値の入力制限を設定
        /// </summary>
        /// <param name="type">入力制限を表す文字列</param>
        public void setType(string type)
        {
            this.type = type;
        }

        /// <summary>
        /// 値の入力制限を取得
        /// </summary>
        /// <returns>入力制限を表す文字列</returns>
        public string getType()
        {
            return this.type;
        }

        /// <summary>
        /// テキストボックスの表示を更新
        /// </summary>
        private void updateTextBoxView(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Raised on every key release, even for keys that leave the text unchanged, such as
            // the arrow keys.
            OnValueChanged(e);

            // The handler is wired only to textBoxValue's KeyUp event.
            System.Windows.Forms.TextBox senderTextBox = (System.Windows.Forms.TextBox)sender;

            // ボタンの表示を制御
            if (senderTextBox != null && senderTextBox.Text != null && senderTextBox.Text == "")
            {
                // Empty text hides both buttons. Non-empty text only shows select and leaves
                // delete as it was.
                buttonSelect.Hide();
                buttonDelete.Hide();
            }
            else
            {
                buttonSelect.Show();
            }

        }

        /// <summary>
        /// ラベルの文字数に応じてフォントサイズを調整
        /// </summary>
        /// <param name="label">ラベル表示する文字列</param>
        private void adjustLabelFont(string label)
        {
            // Length counts UTF-16 characters. For example, a 4-character label gets the 14px font
            // and "Mobile phone" (12 characters) gets 10px. The first call replaces the 13.5px
            // designer font.
            if (label.Length > 6)
            {
                labelType.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.GraphicsUnit.Pixel);
            }
            else
            {
                labelType.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// ボタンが押下された時の処理
        /// </summary>
        private void buttonClick(object sender, System.EventArgs e)
        {
            // Dispatch uses the buttons' Name values set in InitializeComponent ("btnSelect",
            // "btnDelete"), not the field names. Changing either Name makes a click on that button
            // do nothing.
            string senderName = ((System.Windows.Forms.Button)sender).Name;

            switch (senderName)
            {
                // 選択ボタンを押下した場合
                case ("btnSelect"):
                    // 削除ボタンの表示状態によって、処理を場合分けする
                    if (this.buttonDelete.Visible)
                    {
                        // 両ボタンの表示状態を変更
                        this.buttonSelect.BackgroundImage = Properties.Resources.list_btn_select_1;
                        // The select button works as a toggle: with delete open it closes it and
                        // shows image 1; otherwise it shows image 2 and opens delete.
                        this.buttonDelete.Hide();
                    }
                    else
                    {
                        buttonSelect.BackgroundImage = Properties.Resources.list_btn_select_2;

                        this.buttonDelete.Show();

                    }
                    break;

                // 削除ボタンを押下した場合
                case ("btnDelete"):
                    // テキストボックスの表示制御
                    this.textBoxValue.Text = "";

                    // ボタンの表示制御
                    this.buttonSelect.BackgroundImage = Properties.Resources.list_btn_select_1;
                    // Setting Text in code fires no KeyUp, so this branch hides the buttons itself
                    // and raises ValueChanged explicitly.
                    this.buttonSelect.Hide();
                    this.buttonDelete.Hide();


                    // 連絡先情報が編集された事を通知
                    OnValueChanged(e);

                    break;
            }
        }

        /// <summary>
        /// Only a MouseEventArgs with a non-left button is ignored. Click arguments of any other
        /// exact type pass through and raise the event.
        /// </summary>
        private void labelType_Click(object sender, System.EventArgs e)
        {
            // 左クリックだった場合のみ処理
            if ((e.GetType() == typeof(System.Windows.Forms.MouseEventArgs)) &&
                ((System.Windows.Forms.MouseEventArgs)e).Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }

            OnDeviceTypeClick(e);
        }

        /// <summary>
        /// Shows the pressed image only for the left button. Other buttons leave the image
        /// unchanged.
        /// </summary>
        private void buttonDelete_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }

            System.Windows.Forms.Button targetButton = (System.Windows.Forms.Button)sender;

            if (MainForm.getLanguage())
            {
                targetButton.BackgroundImage = Properties.Resources.list_btn_delete_on_eng;
            }
            else
            {
                targetButton.BackgroundImage = Properties.Resources.list_btn_delete_on;
            }
        }

        /// <summary>
        /// Restores the normal image on release of any mouse button, choosing the language variant
        /// the same way as the constructor.
        /// </summary>
        private void buttonDelete_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Windows.Forms.Button targetButton = (System.Windows.Forms.Button)sender;

            if (MainForm.getLanguage())
            {
                targetButton.BackgroundImage = Properties.Resources.list_btn_delete_eng;
            }
            else
            {
                targetButton.BackgroundImage = Properties.Resources.list_btn_delete;
            }
        }

        private void button_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Windows.Forms.Button targetButton = (System.Windows.Forms.Button)sender;
            // Draws the background image stretched over the whole client area, then the button
            // text centred in a 14px font on top of it.
            e.Graphics.DrawImage(targetButton.BackgroundImage, targetButton.ClientRectangle);

            //文字を描画する
            System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
            sf.Alignment = System.Drawing.StringAlignment.Center;
            sf.LineAlignment = System.Drawing.StringAlignment.Center;

            System.Drawing.Brush fontBrush = new System.Drawing.SolidBrush(targetButton.ForeColor);
            System.Drawing.Font font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.GraphicsUnit.Pixel);
            e.Graphics.DrawString(
                    targetButton.Text,
                    font,
                    fontBrush,
                    targetButton.ClientRectangle,
                    sf
                );
            fontBrush.Dispose();
        }

        /// <summary>
        /// The components container is released only on an explicit dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// Lays out a 320x30 row and wires the handlers: both buttons' Click go to buttonClick and
        /// their Paint to button_Paint. The text box accepts at most 256 characters. buttonDelete
        /// is added first, so it sits on top. At x=254 it covers the right end of the text box,
        /// which spans x=107 to 297.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelType = new System.Windows.Forms.Label();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.textBoxValue = new LogArchive.PlaceholderTextBox();
            this.SuspendLayout();

            // labelType
            this.labelType.AutoEllipsis = true;
            this.labelType.BackColor = System.Drawing.Color.Transparent;
            this.labelType.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.labelType.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelType.Location = new System.Drawing.Point(32, 8);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(72, 17);
            this.labelType.TabIndex = 1;
            this.labelType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelType.Click += new System.EventHandler(this.labelType_Click);

            // buttonSelect
            this.buttonSelect.BackColor = System.Drawing.Color.Transparent;
            this.buttonSelect.BackgroundImage = Properties.Resources.list_btn_select_1;
            this.buttonSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonSelect.FlatAppearance.BorderSize = 0;
            this.buttonSelect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSelect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSelect.Location = new System.Drawing.Point(1, 0);
            this.buttonSelect.Name = "btnSelect";
            this.buttonSelect.Size = new System.Drawing.Size(30, 30);
            this.buttonSelect.TabIndex = 2;
            this.buttonSelect.TabStop = false;
            this.buttonSelect.UseVisualStyleBackColor = false;
            this.buttonSelect.Click += new System.EventHandler(this.buttonClick);
            this.buttonSelect.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);

            // buttonDelete
            this.buttonDelete.BackColor = System.Drawing.Color.Transparent;
            this.buttonDelete.BackgroundImage = Properties.Resources.list_btn_delete;
            this.buttonDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonDelete.FlatAppearance.BorderSize = 0;
            this.buttonDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDelete.Location = new System.Drawing.Point(254, 3);
            this.buttonDelete.Name = "btnDelete";
            this.buttonDelete.Size = new System.Drawing.Size(40, 24);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.TabStop = false;
            this.buttonDelete.UseVisualStyleBackColor = false;
            this.buttonDelete.Click += new System.EventHandler(this.buttonClick);
            this.buttonDelete.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.buttonDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonDelete_MouseDown);
            this.buttonDelete.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonDelete_MouseUp);

            // textBoxValue
            this.textBoxValue.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.textBoxValue.Location = new System.Drawing.Point(107, 5);
            this.textBoxValue.MaxLength = 256;
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new System.Drawing.Size(190, 21);
            this.textBoxValue.TabIndex = 0;
            this.textBoxValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.updateTextBoxView);

            // ContactsEditItem
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::pritaFen.Properties.Resources.app_bacground_blue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.textBoxValue);
            this.DoubleBuffered = true;
            this.Name = "ContactsEditItem";
            this.Size = new System.Drawing.Size(320, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region デリゲート
        /// <summary>
        /// コントロールの値が変化したときに呼ばれるイベントハンドラ
        /// </summary>
        public delegate void ChangeEventHandler(object sender, System.EventArgs e);
        #endregion
    }
}

/*
 * Implements a small drop-down for picking a mark: a one-item display list and a picture button,
 * plus a hidden seven-item choice list shown beside them when opened. A mouse-down on the button
 * or on the display list toggles the choice list, growing or shrinking the control, after first
 * closing every other instance. All instances register themselves in one shared static list by the
 * index passed to the constructor. Clicking a different mark copies it into the display list,
 * closes the choice list and raises SelectedIndexChanged. Setting SelectedIndex from code updates
 * the same state without raising the event. The instance with index 17 opens upward rather than
 * downward.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Com.Solvaza.Common;

namespace Com.Solvaza.RunHorse
{
    #region 印コンボボックス

    /// <summary>
    /// 印コンボボックス
    /// 
    /// 印を付ける
    /// </summary>
    public class MarkTateComboBox : UserControl
    {
        #region フィールド

        /// <summary>
        /// SelectedIndex値
        /// </summary>
        private int _iSelectedIndex;

        /// <summary>
        /// 印コンボボックスのIDX情報
        /// </summary>
        private int _iIndex;

        /// <summary>
        /// Shared by every instance: each constructor stores itself here, picDisplay_MouseDown
        /// walks it to close the others' open lists, and index 17 reaches slots 15 and 16 through
        /// it.
        /// </summary>
        private static ArrayList _alMarkTateConbobox;

        /// <summary>
        /// コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 印選択
        /// </summary>
        private System.Windows.Forms.ListBox lstItem;

        /// <summary>
        /// 印表示
        /// </summary>
        private System.Windows.Forms.ListBox lstDisplay;

        /// <summary>
        /// 印ドロップリストボタン
        /// </summary>
        private System.Windows.Forms.PictureBox picDisplay;
        #endregion

        #region イベント

        /// <summary>
        /// 選択印変更イベント
        /// </summary>
        public event EventHandler SelectedIndexChanged;
        #endregion

        #region プロパティ

        /// <summary>
        /// 印UserControlSelectedIndex 値取得
        /// </summary>
        public int SelectedIndex
        {
            // Setting the value closes this control's open choice list, then syncs both lists. The
            // value must be a valid index into the seven choices (0 to 6), or the list indexers
            // throw. SelectedIndexChanged is not raised here; only a mouse click on a new mark
            // raises it.
            get { return _iSelectedIndex; }
            set
            {
                // 前ComboBoxを消す
                LeaveComboBoxProc();

                _iSelectedIndex = value;

                lstItem.SelectedIndex = value;
                lstDisplay.Items.Clear();
                lstDisplay.Items.Add(lstItem.Items[_iSelectedIndex].ToString());
            }
        }
        #endregion

        #region 印UserControl新建関数

        /// <summary>
        /// 印UserControl新建関数
        /// </summary>
        /// <param name="idx">印コンボボックスのIDX情報</param>
        public MarkTateComboBox(int idx)
        {
            // 印UserControlの初期化
            InitializeComponent();

            // 印コンボボックスのIDX情報
            this._iIndex = idx ;

            // 「印選択」： 非表示
            this.lstItem.Visible = false;

            // 印UserControlの大きさの初期化
            this.Size = new System.Drawing.Size(this.Size.Width - lstItem.Size.Width + 1, this.lstDisplay.Height);

            // 印UserControl情報初期化
            if (_alMarkTateConbobox == null)
            {
                // Created lazily by the first instance and never cleared, so it outlives any one
                // form.
                _alMarkTateConbobox = new ArrayList();
            }
            // A new idx is appended at the next free position rather than at idx. The list
            // position equals idx only if controls are first built with consecutive indices 0, 1,
            // 2 and so on.
            if (_alMarkTateConbobox.Count <= idx)
            {
                _alMarkTateConbobox.Add(this);
            }
            else
            {
                // An idx that is already present replaces the earlier control in that slot, so the
                // list keeps the newest control for each index.
                _alMarkTateConbobox[idx] = null;
                _alMarkTateConbobox[idx] = this;
            }
        }
        #endregion

        #region 印選択を閉める処理
        /// <summary>
        /// 印選択焦点が失い，印コンボボックスを閉める
        /// </summary>
        private void LeaveComboBoxProc()
        {
            // 印選択開く中の場合
            if (this.lstItem.Visible == true)
            {
                // 印選択非表示
                this.lstItem.Visible = false;

                // 印UserControlの大きさを「印選択非表示」場合のサイズとする
                this.Size = new System.Drawing.Size(this.lstDisplay.Width, this.lstDisplay.Height);

                // 該当印UserControlの位置が XPXA 印UserControlであれば以下の処理を実行
                if (_iIndex == 17)
                {
                    // 印コンボボックスの差分
                    int iDiffIndex = this.lstItem.Height - this.lstDisplay.Height;

                    // 該当印UserControlの新了設定
                    this.Location = new System.Drawing.Point(this.Location.X, this.Location.Y + iDiffIndex);

                    // 印選択を新了設定
                    this.lstDisplay.Location = new System.Drawing.Point(this.lstDisplay.Location.X, 0);

                    // 当印ドロップリスト場所を設定
                    this.picDisplay.Location = new System.Drawing.Point(this.picDisplay.Location.X, this.picDisplay.Location.Y - iDiffIndex);

                    // 画面の一番前に移動する（前の画面を覆って、前側を表示する）
                    this.BringToFront();
                }
            }
            // Clears the highlight in the display list even when the choice list was already
            // closed.
            this.lstDisplay.SelectedIndex = -1;
        }
        #endregion

        #region 印ドロップリストＳｌｉｄｅの処理（EVENT）

        /// <summary>
        /// 印ドロップリストＳｌｉｄｅが見せる・印ドロップリスト「Slide」を閉める
        /// </summary>
        private void picDisplay_MouseDown(object sender, MouseEventArgs e)
        {
            // 見せる印UserControl以外は、「印選択非表示」
            for (int i = 0; i < _alMarkTateConbobox.Count; i++)
            {
                // Equals here compares control references, so every registered control except this
                // one is asked to close its choice list first. This keeps at most one choice list
                // open across the shared list.
                if ((_alMarkTateConbobox[i].Equals(this) == false))
                {
                    ((MarkTateComboBox)_alMarkTateConbobox[i]).LeaveComboBoxProc();
                }
            }

            // 印コンボボックスＳｌｉｄｅを見せる
            if (this.lstItem.Visible == true)
            {
                // 印選択黙認表示
                this.lstItem.Visible = false;

                // 印UserControlの大きさを「印選択非表示」場合のサイズとする
                this.Size = new System.Drawing.Size(this.lstDisplay.Width, this.lstDisplay.Height);

                // 該当印UserControlの位置が XPXA 印UserControlであれば以下の処理を実行
                if (this._iIndex == 17)
                {
                    // 印コンボボックスの差分
                    int iDiffIndex = this.lstItem.Height - this.lstDisplay.Height;

                    // 該当印UserControlの新了設定
                    this.Location = new System.Drawing.Point(this.Location.X, this.Location.Y + iDiffIndex);

                    // 印選択を新了設定
                    this.lstDisplay.Location = new System.Drawing.Point(this.lstDisplay.Location.X, 0);

                    // 当印ドロップリスト場所を設定
                    this.picDisplay.Location = new System.Drawing.Point(this.picDisplay.Location.X, this.picDisplay.Location.Y - iDiffIndex);

                    // 画面の一番前に移動する（前の画面を覆って、前側を表示する）
                    this.BringToFront();
                }

                // 当印コンボボックスにLostFocus可能
                this.lstDisplay.Focus();

                // Focus and Select move focus to the display list, so the later Leave handlers
                // fire when the user clicks elsewhere.
                this.lstDisplay.Select();

                // 選択データ がある場合は以下の処理を実行
                if (this.lstDisplay.Items.Count > 0)
                {
                    // SelectedIndexを0に設定
                    this.lstDisplay.SelectedIndex = 0;
                }
            }
            else
            {
                // 印選択見せる
                this.lstItem.Visible = true;

                // 印UserControlの大きさを「印選択見せる」場合のサイズとする
                this.Size = new System.Drawing.Size(this.lstDisplay.Width + lstItem.Size.Width, this.lstItem.Height);

                // 該当印UserControlの位置が XPXA 印UserControlであれば以下の処理を実行
                if (this._iIndex == 17)
                {
                    // 印コンボボックスの差分
                    int iDiffIndex = this.lstItem.Height - this.lstDisplay.Height;

                    // 該当印UserControlの新了設定
                    this.Location = new System.Drawing.Point(this.Location.X, this.Location.Y - iDiffIndex);

                    // 印選択を新了設定
                    this.lstDisplay.Location = new System.Drawing.Point(this.lstDisplay.Location.X, iDiffIndex);

                    // 印ドロップリストＳｌｉｄｅ場所を設定
                    this.picDisplay.Location = new System.Drawing.Point(this.picDisplay.Location.X, this.picDisplay.Location.Y + iDiffIndex);

                    // 画面の一番前に移動する（前の画面を覆って、前側を表示する）
                    this.BringToFront();
                    // 「選択UserControl：位置情報初期化」
                    ((MarkTateComboBox)_alMarkTateConbobox[15]).BringToFront();

                    // 「選択UserControl：位置情報初期化」
                    ((MarkTateComboBox)_alMarkTateConbobox[16]).BringToFront();
                }
                // 当印コンボボックスにLostFocus可能
                this.lstItem.Focus();

                // Focusing the choice list means its Leave event closes it again when focus goes
                // outside this control. The list's highlight is then reset to the stored
                // selection, so a canceled open shows the current mark.
                this.lstItem.Select();
                // 入力印設定
                this.lstItem.SelectedIndex = this._iSelectedIndex;
            }
        }
        #endregion

        #region 印選択咋日処理（EVENT）

        /// <summary>
        /// 焦点が失い，印ドロップリストの選択を解除する
        /// </summary>
        private void picDisplay_LostFocus(object sender, System.EventArgs e)
        {
            // Wired to this control's own Leave event; it only removes the display-list highlight
            // and does not close an open choice list.
            this.lstDisplay.SelectedIndex = -1;
        }
        #endregion

        #region 印リストBOX焦点が失い「印選択非表示」

       
        /// <summary>
        /// 印リストBOX焦点が失い，選択を解除する
        /// </summary>
        private void lstDisplay_LostFocus(object sender, System.EventArgs e)
        {
            // Wired to the display list's Leave event, not LostFocus; clears the highlight that
            // picDisplay_MouseDown or lstItem_Click set to item 0.
            this.lstDisplay.SelectedIndex = -1;
        }
        #endregion

        #region 印選択LEAVE処理

        /// <summary>
        /// 焦点が失い，前処理の「印選択非表示」
        /// </summary>
        private void lstItem_Leave(object sender, System.EventArgs e)
        {
            // When focus moved from the choice list to the display list inside this same control,
            // the list is left open. The MouseDown on the display list that caused the move then
            // does the toggling itself.
            if (ActiveControl != null && ActiveControl.Equals(this.lstDisplay))
            {
                // Returning here keeps LeaveComboBoxProc from closing the list before
                // picDisplay_MouseDown runs; otherwise that click would reopen it.
                return;
            }
 
            // Focus went outside this control, so the choice list is closed.
            LeaveComboBoxProc();
        }
        #endregion

        #region 印選択CLICK処理

        /// <summary>
        /// Acts only when the clicked mark differs from the stored one. Clicking the current mark
        /// again changes nothing, and the choice list stays open.
        /// </summary>
        private void lstItem_Click(object sender, System.EventArgs e)
        {
            // For example, with mark 2 stored, clicking item 4 stores 4, shows that text in the
            // display list, closes the choice list and raises the event once.
            if (this._iSelectedIndex != this.lstItem.SelectedIndex)
            {
                // 現選択印を入力印 設定
                this._iSelectedIndex =
                this.lstItem.SelectedIndex;

                // 印ドロップリストの前入力して、クリア
                this.lstDisplay.Items.Clear();

                // 印ドロップリストを選択印に設定
                this.lstDisplay.Items.Add(this.lstItem.Items[this.lstItem.SelectedIndex].ToString());

                // 印選択を「選択非表示」に設定
                this.LeaveComboBoxProc();

                // 印ドロップリストを一番上まで
                this.lstDisplay.SelectedIndex = 0;

                // 印選択フォーカス対象
                this.lstDisplay.Select();

                // lstDisplay編集可能
                this.lstDisplay.Focus();

                //　フラグを設定(合図)
                if (SelectedIndexChanged != null)
                {
                    // The sender is this control, and the click's EventArgs are passed through
                    // unchanged.
                    SelectedIndexChanged( this, e);
                }
            }
        }
        #endregion

        #region 印UserControl使用不能 or 可能 処理

        /// <summary>
        /// 印UserControl使用不能・使用可能 設定
        /// 
        /// 灰色で表示/白色で表示
        /// </summary>
        private void MarkTateComboBox_EnabledChanged(object sender, EventArgs e)
        {
            // 印UserControl使用不能 場合
            if (!this.Enabled)
            {
                // 印ドロップリスト色を「光灰色」 設置
                this.lstDisplay.BackColor = Color.LightGray;
            }
            // 印UserControl使用可能 場合
            else
            {
                // 印ドロップリスト色を「白色」 設置
                this.lstDisplay.BackColor = Color.White;
            }
        }
        #endregion

        #region 選択印入力処理

        /// <summary>
        /// 選択印入力
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">KeyEventArgs</param>
        private void lstItem_KeyDown(object sender, KeyEventArgs e)
        {
            // 入力可能文字の高速入力禁止
            e.SuppressKeyPress = true;
        } 
        #endregion

        #region コンポーネント

        /// <summary>
        /// 使用中のリソースを解放する
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container's components, then lets the base class dispose the
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarkTateComboBox));
            this.lstItem = new System.Windows.Forms.ListBox();
            this.lstDisplay = new System.Windows.Forms.ListBox();
            this.picDisplay = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picDisplay)).BeginInit();
            this.SuspendLayout();
            // 
            // lstItem
            // 
            this.lstItem.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lstItem.FormattingEnabled = true;
            this.lstItem.ItemHeight = 12;
            this.lstItem.Items.AddRange(new object[] {
            "",
            "◎",
            "○",
            "▲",
            "×",
            "☆",
            "△"});
            this.lstItem.Location = new System.Drawing.Point(19, 0);
            this.lstItem.Name = "lstItem";
            this.lstItem.Size = new System.Drawing.Size(60, 64);
            this.lstItem.TabIndex = 2;
            this.lstItem.Leave += new System.EventHandler(this.lstItem_Leave);
            this.lstItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstItem_KeyDown);
            this.lstItem.Click += new System.EventHandler(this.lstItem_Click);
            // 
            // lstDisplay
            // 
            this.lstDisplay.BackColor = System.Drawing.Color.White;
            this.lstDisplay.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lstDisplay.FormattingEnabled = true;
            this.lstDisplay.IntegralHeight = false;
            this.lstDisplay.ItemHeight = 12;
            this.lstDisplay.Location = new System.Drawing.Point(0, 0);
            this.lstDisplay.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.lstDisplay.Name = "lstDisplay";
            this.lstDisplay.Size = new System.Drawing.Size(20, 33);
            this.lstDisplay.TabIndex = 4;
            this.lstDisplay.Leave += new System.EventHandler(this.lstDisplay_LostFocus);
            this.lstDisplay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picDisplay_MouseDown);
            // 
            // picDisplay
            // 
            this.picDisplay.Image = ((System.Drawing.Image)(resources.GetObject("picDisplay.Image")));
            this.picDisplay.Location = new System.Drawing.Point(1, 18);
            this.picDisplay.Name = "picDisplay";
            this.picDisplay.Size = new System.Drawing.Size(17, 12);
            this.picDisplay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picDisplay.TabIndex = 5;
            this.picDisplay.TabStop = false;
            this.picDisplay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picDisplay_MouseDown);
            // 
            // MarkTateComboBox
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picDisplay);
            this.Controls.Add(this.lstDisplay);
            this.Controls.Add(this.lstItem);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "MarkTateComboBox";
            this.Size = new System.Drawing.Size(79, 82);
            this.Leave += new System.EventHandler(this.picDisplay_LostFocus);
            this.EnabledChanged += new System.EventHandler(this.MarkTateComboBox_EnabledChanged);
            ((System.ComponentModel.ISupportInitialize)(this.picDisplay)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
    #endregion
}

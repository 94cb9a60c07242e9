/* このファイルはUTF-8で記述されています */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Imaging;
using Com.Solvaza.Common;

namespace Com.Solvaza.Common
{
    public class CommentEditForm : BaseSolvaza
    {
        private string srcText;
        /// <summary>
        /// Read by the caller after the form closes. It starts as the input text and changes only
        /// in checkHorseButton03_Click, so closing by any other route returns the original text.
        /// </summary>
        public string editedComment;
        /// <summary>
        /// Row height applied in InitForm, replacing the designer's ItemHeight of 12.
        /// </summary>
        private static int ROWTEMP_HEIGHT = 14;

        public CommentEditForm(string text)
        {
            // Must come first, because InitForm reads the list and text box that this call
            // creates.
            InitializeComponent();
            String[] TitleBarButtonNames = { "コメント編集", "ヘルプ" };
            
            // タイトルバー設定
            Initialize(TitleBarButtonNames, false, "コメント編集", ClassConst.TopWindowID, false, false);

            // 画面リサイズ不可
            canResize = false;

            // 初期表示
            srcText = text;
            editedComment = text;
            
            // Runs after srcText is set, because it copies that field into the text box.
            InitForm();
        }

        /// <summary>
        /// 画面を初期表示します。
        /// </summary>
        private void InitForm()
        {
            checkHorseCommentList.Font = ClassConst.FontMSP8;
            checkHorseCommentList.ItemHeight = ROWTEMP_HEIGHT;
            checkHorseTextBox.ForeColor = ClassConst.BlackBrush.Color;

            // コメントリスト
            checkHorseCommentList.Items.Clear();
            // The list is cleared first, then each entry of SetUp.data.CheckHorseCommentList is
            // added in order; an empty source leaves the box empty.
            for (int i = 0; i < SetUp.data.CheckHorseCommentList.Count; i++)
            {
                checkHorseCommentList.Items.Add(SetUp.data.CheckHorseCommentList[i]);
            }
            
            this.checkHorseTextBox.Text = srcText;
        }


        /// <summary>
        /// Picking a stored comment replaces the whole text box contents, discarding anything typed
        /// there.
        /// </summary>
        private void checkHorseCommentList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // checkHorseCommentListの選択コメントをcheckHorseTextBoxに持ってくる
            checkHorseTextBox.Text = checkHorseCommentList.SelectedItem.ToString();
        }

        /// <summary>
        /// Needed because DrawMode is OwnerDrawFixed. Index -1 means there is no item to paint, so
        /// nothing is drawn.
        /// </summary>
        private void checkHorseCommentList_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1)
            {
                return;
            }

            Graphics g = e.Graphics;

            // Unselected rows get a white background and selected ones CMN.selectedColor; the text
            // is drawn with the shared dark BlackBrush in both cases.
            if ((e.State & DrawItemState.Selected) != DrawItemState.Selected)
            {
                g.FillRectangle(ClassConst.WhiteBrush, e.Bounds);
            }
            else
            {
                g.FillRectangle(new SolidBrush(CMN.selectedColor), e.Bounds);
            }

            string sTrimMessage = ((ListBox)sender).Items[e.Index].ToString();

            g.DrawString(sTrimMessage, e.Font, ClassConst.BlackBrush, e.Bounds);
        }

        /// <summary>
        /// チェック馬保存ボタンクリック時イベント
        /// </summary>
        private void checkHorseButton03_Click(object sender, EventArgs e)
        {
            // Trailing whitespace is stripped, and an empty result becomes one space: "  " trims
            // to "" and is stored as " ", so editedComment is never empty after saving.
            string targetComment = checkHorseTextBox.Text.TrimEnd();
            // OK時には、テキスト値を設定
            this.editedComment = (string.IsNullOrEmpty(targetComment)) ? " " : targetComment;
            this.Close();
        }

        //-------------------------------------------------------------
        #region 継承メソッドの実装
        //-------------------------------------------------------------
        /// <summary>
        /// 画面サイズを引数に指定した値に変更します。
        /// </summary>
        /// <param name="size">変更するサイズ</param>
        public override void ChangeWindowSize(Size size)
        {
        }

        /// <summary>
        /// デフォルトの画面サイズに変更します。
        /// 何もしない。
        /// </summary>
        public override void ReSetWindowSize()
        {
        }

        //-------------------------------------------------------------
        #endregion
        //-------------------------------------------------------------

        #region Windows フォーム デザイナで生成されたコード

        private System.ComponentModel.IContainer components = null;
        private ListBox checkHorseCommentList;
        private Button checkHorseButton03;
        private TextBox checkHorseTextBox;
        private Label lblTitle;
        private Label label1;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            this.checkHorseCommentList = new System.Windows.Forms.ListBox();
            this.checkHorseButton03 = new System.Windows.Forms.Button();
            this.checkHorseTextBox = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // minLabel
            // 
            this.minLabel.Location = new System.Drawing.Point(349, 4);
            // 
            // maxLabel
            // 
            this.maxLabel.Location = new System.Drawing.Point(368, 4);
            // 
            // closeLabel
            // 
            this.closeLabel.Location = new System.Drawing.Point(387, 4);
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackgroundImage = TorrelinResource.bg_b410_bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 298);
            this.bottomPanel.Size = new System.Drawing.Size(410, 8);
            // 
            // leftPanel
            // 
            this.leftPanel.Location = new System.Drawing.Point(0, 28);
            this.leftPanel.Size = new System.Drawing.Size(4, 270);
            // 
            // rightPanel
            // 
            this.rightPanel.Location = new System.Drawing.Point(406, 28);
            this.rightPanel.Size = new System.Drawing.Size(4, 270);
            // 
            // checkHorseCommentList
            // 
            this.checkHorseCommentList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.checkHorseCommentList.FormattingEnabled = true;
            this.checkHorseCommentList.ItemHeight = 12;
            this.checkHorseCommentList.Location = new System.Drawing.Point(11, 50);
            this.checkHorseCommentList.Name = "checkHorseCommentList";
            this.checkHorseCommentList.Size = new System.Drawing.Size(188, 244);
            this.checkHorseCommentList.TabIndex = 9;
            this.checkHorseCommentList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.checkHorseCommentList_DrawItem);
            this.checkHorseCommentList.SelectedIndexChanged += new System.EventHandler(this.checkHorseCommentList_SelectedIndexChanged);
            // 
            // checkHorseButton03
            // 
            this.checkHorseButton03.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkHorseButton03.Location = new System.Drawing.Point(259, 203);
            this.checkHorseButton03.Name = "checkHorseButton03";
            this.checkHorseButton03.Size = new System.Drawing.Size(89, 19);
            this.checkHorseButton03.TabIndex = 13;
            this.checkHorseButton03.Text = "登録";
            this.checkHorseButton03.UseVisualStyleBackColor = true;
            this.checkHorseButton03.Click += new System.EventHandler(this.checkHorseButton03_Click);
            // 
            // checkHorseTextBox
            // 
            this.checkHorseTextBox.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkHorseTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.checkHorseTextBox.Location = new System.Drawing.Point(205, 67);
            this.checkHorseTextBox.MaxLength = 100;
            this.checkHorseTextBox.Multiline = true;
            this.checkHorseTextBox.Name = "checkHorseTextBox";
            this.checkHorseTextBox.Size = new System.Drawing.Size(193, 130);
            this.checkHorseTextBox.TabIndex = 12;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(10, 33);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(387, 14);
            this.lblTitle.TabIndex = 14;
            this.lblTitle.Text = "各馬につけるコメント文を自由に入力できます。";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(204, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(195, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "コメント編集（100文字まで）";
            // 
            // CommentEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(184, 184, 191);
            this.BackgroundImage = TorrelinResource.bg_b410_head;
            this.ClientSize = new System.Drawing.Size(410, 306);
            this.Controls.Add(this.checkHorseCommentList);
            this.Controls.Add(this.checkHorseTextBox);
            this.Controls.Add(this.checkHorseButton03);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.label1);
            this.Name = "CommentEditForm";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.bottomPanel, 0);
            this.Controls.SetChildIndex(this.minLabel, 0);
            this.Controls.SetChildIndex(this.maxLabel, 0);
            this.Controls.SetChildIndex(this.closeLabel, 0);
            this.Controls.SetChildIndex(this.rightPanel, 0);
            this.Controls.SetChildIndex(this.checkHorseButton03, 0);
            this.Controls.SetChildIndex(this.checkHorseTextBox, 0);
            this.Controls.SetChildIndex(this.leftPanel, 0);
            this.Controls.SetChildIndex(this.checkHorseCommentList, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

/*
 * Settings panel with two radio buttons that choose which training time, labelled 中間タイム or 直前タイム
 * in OnPaint, is shown first when the training times are opened. The constructor builds the
 * buttons, selects the one matching the shared data.isMiddleTime and then clears IsChangeValue,
 * because setting Checked raises CheckedChanged into Control_Updated. Any later user change sets
 * the flag again. SetSetUpTraining stores the first button's state into data.isMiddleTime and
 * clears the flag.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel;

using Com.Solvaza.Common;
using static Com.Solvaza.Common.SetUp;

namespace Com.Solvaza.SetUp
{
    /// <summary>
    /// 調教タブの「表示設定」
    /// </summary>
    public class SetUpTraining : UserControl
    {
        /// <summary>
        /// 表示設定が変更されたかどうか
        /// </summary>
        private bool isChangeValue = false;
        /// <summary>
        /// True after a user change to either radio button; the constructor and SetSetUpTraining
        /// reset it.
        /// </summary>
        public bool IsChangeValue
        {
            get { return isChangeValue; }
            set { isChangeValue = value; }
        }

        /// <summary>
        /// 調教タブの「表示設定」の値設定
        /// </summary>
        public void SetSetUpTraining()
        {
            // Only the first button is read, because the two buttons share a parent and auto-check
            // each other. Selecting the second button is therefore stored as isMiddleTime false.
            data.isMiddleTime = trainingRadioButton01.Checked;

            // 表示設定の値変更フラグを初期化
            IsChangeValue = false;
        }

        #region 初期化処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SetUpTraining()
        {
            //初期化
            InitializeComponent();

            // 貼り付け
            InitializeControl();

            // 値設定
            InitializeValue();

            // 表示設定の値変更フラグを初期化
            IsChangeValue = false;

        }

        /// <summary>
        /// IComponent の Dispose メソッドのオーバーライド
        /// </summary>
        /// <param name="disposing">破棄するかどうか。(Disposeメソッドはtrue)</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Draw《描画処理》
        /// </summary>
        /// <param name="graphics"></param>
        protected override void OnPaint(PaintEventArgs graphics)
        {
            Graphics g = graphics.Graphics;
            // Text is drawn without antialiasing, snapped to the pixel grid.
            g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;


            //--------------------------------------
            // 文字描画
            //--------------------------------------
            // 説明
            g.DrawString(
                "調教タイムを開いたときに最初に表示する項目を決定します。",
                ClassConst.FontMSP9,
                ClassConst.BlackBrush,
                trainingMemo
                );

            // 中間タイムの名称を表示
            g.DrawString(
                "中間タイム",
                ClassConst.FontMSP9,
                ClassConst.BlackBrush,
                trainingLabelPoint1
                );

            // 直前タイムの名称を表示
            g.DrawString(
                "直前タイム",
                ClassConst.FontMSP9,
                ClassConst.BlackBrush,
                trainingLabelPoint2
                );
        }

        /// <summary>
        /// InitializeControl
        /// </summary>
        /// <summary>
        /// コントロールの貼り付け
        /// </summary>
        private void InitializeControl()
        {
            // 背景色
            this.BackColor = ClassConst.BaseBrush.Color;

        }

        /// <summary>
        /// 値の初期化
        /// </summary>
        private void InitializeValue()
        {

            // Both buttons are cleared, and then exactly one is checked: the first when
            // isMiddleTime is true, otherwise the second. A false or default value therefore still
            // leaves an option selected.
            trainingRadioButton01.Checked = false;
            trainingRadioButton02.Checked = false;

            if ( data.isMiddleTime )
            {
                trainingRadioButton01.Checked = true;
                // Returning here keeps the second button from being checked, which through
                // auto-check would clear the first.
                return;
            }

            trainingRadioButton02.Checked = true;

        }

        /// <summary>
        /// ラジオボタンの更新時に呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_Updated(object sender, EventArgs e)
        {
            // 更新されたのでフラグをtrueに
            IsChangeValue = true;
        }

        #endregion

        #region 自動生成

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.trainingRadioButton01 = new System.Windows.Forms.RadioButton();
            this.trainingRadioButton02 = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // trainingRadioButton01
            // 
            this.trainingRadioButton01.AutoSize = true;
            this.trainingRadioButton01.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.trainingRadioButton01.Location = new System.Drawing.Point(3, 22);
            this.trainingRadioButton01.Name = "trainingRadioButton01";
            this.trainingRadioButton01.Size = new System.Drawing.Size(14, 13);
            this.trainingRadioButton01.TabIndex = 3;
            this.trainingRadioButton01.TabStop = true;
            this.trainingRadioButton01.UseVisualStyleBackColor = true;
            this.trainingRadioButton01.CheckedChanged += new System.EventHandler(this.Control_Updated);
            // 
            // trainingRadioButton02
            // 
            this.trainingRadioButton02.AutoSize = true;
            this.trainingRadioButton02.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.trainingRadioButton02.Location = new System.Drawing.Point(3, 42);
            this.trainingRadioButton02.Name = "trainingRadioButton02";
            this.trainingRadioButton02.Size = new System.Drawing.Size(14, 13);
            this.trainingRadioButton02.TabIndex = 4;
            this.trainingRadioButton02.TabStop = true;
            this.trainingRadioButton02.UseVisualStyleBackColor = true;
            this.trainingRadioButton02.CheckedChanged += new System.EventHandler(this.Control_Updated);
            // 
            // SetUpTraining
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.trainingRadioButton02);
            this.Controls.Add(this.trainingRadioButton01);
            this.Name = "SetUpTraining";
            this.Size = new System.Drawing.Size(399, 297);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region 「調教」の矩形エリア・文字開始位置座標・色
        // 説明文
        private Point trainingMemo = new Point(3, 3);

        // 中間タイムの文言
        private Point trainingLabelPoint1 = new Point(20, 20);

        // 直前タイムの文言
        private Point trainingLabelPoint2 = new Point(20, 40);

        #endregion

        #region メンバ変数
        /// <summary>
        /// Button 01 at x 3, y 22 stands for isMiddleTime true, and button 02 at x 3, y 42 stands
        /// for false. Their painted labels start at x 20, just to the right of each button.
        /// </summary>
        private RadioButton trainingRadioButton01;
        private RadioButton trainingRadioButton02;

        #endregion

        #endregion

    }
}

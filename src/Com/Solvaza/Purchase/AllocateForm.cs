/*
 * Shows a fixed-size dialog where the user enters an amount on an InputNumber keypad, picks one of
 * three allocation radio buttons and clicks the confirm label, which hands the mode and amount to
 * whatever the owner put in SetJoken. The constructor builds the keypad, loads the confirm
 * button's three images and wires the mouse handlers; the second constructor also shows a
 * combination count. OnPaint draws the instruction text and hides the radio buttons when
 * isOddsRelease is false. It also draws a link whose rectangle LINK_AREA the form's mouse handlers
 * hit-test to switch the cursor and open an AlertWindow. A SetJoken result of CANCEL closes the
 * dialog; any other result keeps it open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Com.Solvaza.Purchase.Properties;
using Com.Solvaza.Common;
using Com.Solvaza.TorrelinInterface;

namespace Com.Solvaza.Purchase
{
    /// <summary>
    /// 買い目自動割り当てフォームクラス
    /// </summary>
    public partial class AllocateForm : BaseSolvaza, BaseInterface
    {
        #region デリゲート
        /// <summary>
        /// Invoked by the confirm click with the checked allocation mode and the amount from
        /// InputNumber.GetKingaku; the returned int is compared with DialogMessage, where CANCEL
        /// (0) closes this form.
        /// </summary>
        public delegate int SetJokenDelegate(PurchaseWindow.AllocateType aType, int kingaku);
        #endregion

        #region メンバー変数
        private InputNumber inputNumber;
        /// <summary>
        /// Holds the confirm button's images at indices 0 to 2 in the order SetResourse loads them;
        /// the enter handler shows index 1 and the leave handler index 0.
        /// </summary>
        private Image[] setKaimeImages = new Image[3];
        /// <summary>
        /// Client-area rectangle of the painted link text; the move and click handlers count a
        /// point as inside for X 217 to 317 and Y 156 to 172 with edges included.
        /// </summary>
        private Rectangle LINK_AREA = new Rectangle(217, 156, 100, 16);

        //ダイアログメッセージの種類
        public enum DialogMessage
        {
            /// <summary>
            /// Values 0 to 14 line up with the 15 entries of dlgMsg, so entry n holds the text for
            /// value n; CANCEL is also the SetJoken result that closes this form.
            /// </summary>
            CANCEL = 0,
            NOMONEY1 = 1,
            NOMONEY2 = 2,
            SELECTRC = 3,
            SELECTDL = 4,
            NOSENDDT = 5,
            OVERFIFTY = 6,
            SELECTSD = 7,
            NOADDDT = 8,
            RESETCANCEL = 9,
            ERRORADDDT = 10,
            ALLCLEAR = 11,
            INVALIDINETID = 12,
            CANNOTALLOCATE = 13,
            CANNOTALLOCATE2 = 14,
            INITIAL = -1
        }
        //ダイアログメッセージ
        private string[] dlgMsg = new string[] {
            "セットが解除されます",
            "金額未入力のデータが存在します",
            "金額を入力してください",
            "再計算する買い目を選択してください",
            "削除する買い目を選択してください",
            "送信可能なデータがありません",
            "送信対象が255件を超えています",
            "送信対象データを選択して下さい",
            "追加可能なデータがありません",
            "削除するとセットが解除されますがよろしいですか",
            "収支の追加に失敗しました",
            "未送信の買い目が全て削除されますがよろしいですか",
            "INET-IDをご確認ください",
            "選択した買い目の中にオッズ0.0倍が含まれているため、\n「同じ払戻金額になるよう配分」は出来ません。ご了承下さい。",
            "選択した買い目の中にオッズ0.0倍が含まれているため、\n「同じ利益になるように配分」は出来ません。ご了承下さい。"
        };
        /// <summary>
        /// Set once by the constructor and read on every paint to decide whether the mode radio
        /// buttons are visible.
        /// </summary>
        private bool isOddsRelease;
        /// <summary>
        /// Set by the confirm click when SetJoken did not return CANCEL, then read and cleared by
        /// the button's MouseUp handler to pick the image shown afterwards.
        /// </summary>
        private bool isClicked;
        #endregion

        #region デリゲートフィールド
        /// <summary>
        /// Must be assigned before the confirm button is clicked, because the click handler invokes
        /// it without a null check.
        /// </summary>
        public SetJokenDelegate SetJoken;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AllocateForm(bool isOddsRelease)
        {
            // Runs first so the designer-created controls, including setKaimeImageList and the
            // radio buttons, exist before SetResourse and the handler wiring below use them.
            InitializeComponent();

            this.StartPosition = FormStartPosition.CenterParent;
            this.Visible = false;
            this.isOddsRelease = isOddsRelease;

            //リソース設定
            SetResourse();
            //ウインドウタイトル設定
            string[] windowTitle = { "選択中の買い目を再計算" };
            this.Initialize(windowTitle, false, windowTitle[0], 0, false, false);
            this.canResize = false;

            //数字ボタンコントローラ
            inputNumber = new InputNumber();
            // Places the keypad at (5, 90) in client coordinates, below the instruction text and
            // left of the radio buttons that start at X 128.
            inputNumber.Location = new Point(5, 90);
            this.Controls.Add(inputNumber);

            // Only this radio button gets a Tag; the click handler chooses the mode from the
            // Checked properties, not from Tag.
            allocateOnly.Tag = PurchaseWindow.AllocateType.Only;

            //マウスイベント
            this.MouseMove += new MouseEventHandler(AllocateFormMouseMovedEventHandler);
            this.MouseClick += new MouseEventHandler(AllocateFormMouseClickedEventHandler);
            setKaimeButton.MouseEnter += new EventHandler(ButtonMouseEnteredEventHandler);
            setKaimeButton.MouseLeave += new EventHandler(ButtonMouseLeftEventHandler);
            setKaimeButton.MouseUp += new MouseEventHandler(ButtonMouseUpEventHandler);
            setKaimeButton.MouseDown += new MouseEventHandler(ButtonMouseDownEventHandler);
            // Only this handler submits; the four handlers above just swap the button image.
            setKaimeButton.Click += new EventHandler(SetKaimeClickedEventHandler);
        }

        /// <summary>
        /// Appends the three images to the designer's image list, so list indices 0 to 2 follow the
        /// assignment order below, and starts the button on index 0.
        /// </summary>
        private void SetResourse()
        {
            setKaimeImages[0] = Resources.button_kaime_1;
            setKaimeImages[1] = Resources.button_kaime_2;
            setKaimeImages[2] = Resources.button_kaime_3;
            this.setKaimeImageList.Images.AddRange(setKaimeImages);
            this.setKaimeButton.ImageIndex = 0;
        }

        public AllocateForm(int kumi, bool isoddsRelease) : this(isoddsRelease)
        {
            // The "#,###" format adds thousands separators, so 1234 shows as 1,234, while 0 gives
            // an empty label because the format has no mandatory digit.
            this.kumiCount.Text = kumi.ToString("#,###");
        }

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Base painting runs first so the text and lines below are drawn over the form
            // background.
            base.OnPaint(e);
            Graphics g = e.Graphics;

            //金額
            g.DrawString("資金を入力してから自動配分を選択して、買い目確定",
                ClassConst.FontMSP9, ClassConst.BlackBrush, new PointF(11, 27));
            g.DrawString("ボタンを押してください。", ClassConst.FontMSP9,
                ClassConst.BlackBrush, new PointF(11, 41));
            g.DrawString("資金の自動配分", ClassConst.FontMSP9,
                ClassConst.BlackBrush, new PointF(128, 67));
            g.DrawString("金額入力", ClassConst.FontMSP9,
                ClassConst.BlackBrush, new PointF(9, 68));

            // Radio button visibility is reapplied on each paint from isOddsRelease; before odds
            // release the red notice drawn at Y 87 and 102 takes their place.
            if (isOddsRelease == true)
            {
                allocateOnly.Visible = true;
                allocateByProfit.Visible = true;
                allocateByPayback.Visible = true;
            }
            else
            {
                g.DrawString("オッズ発表前につき、", ClassConst.FontMSP9,
                    ClassConst.RedBrush, new PointF(128, 87));
                g.DrawString("　　　　　資金配分はできません。", ClassConst.FontMSP9,
                    ClassConst.RedBrush, new PointF(128, 102));
                allocateOnly.Visible = false;
                allocateByProfit.Visible = false;
                allocateByPayback.Visible = false;
            }

            //組数
            g.DrawString("組数：", ClassConst.FontMSP9,
                ClassConst.BlackBrush, new PointF(178, 183));

            //リンクのテキスト
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            // Centring inside LINK_AREA keeps the drawn text within the rectangle the mouse
            // handlers treat as clickable.
            g.DrawString("重要な注意事項", ClassConst.FontMSP9,
                ClassConst.LinkTextBrush, LINK_AREA, sf);

            //区切り線
            Brush leftLineBrush = new SolidBrush(Color.FromArgb(131, 131, 136));
            Brush rightLineBrush = new SolidBrush(Color.FromArgb(218, 218, 220));
            // A darker line at Y 60 and a lighter one at Y 61 together form one two-tone separator
            // under the instructions.
            g.DrawLine(new Pen(leftLineBrush), new Point(11, 60), new Point(313, 60));
            g.DrawLine(new Pen(rightLineBrush), new Point(11, 61), new Point(313, 61));
        }

        /// <summary>
        /// ボタンマウスオーバーイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonMouseEnteredEventHandler(object sender, EventArgs e)
        {
            Label button = sender as Label;
            if (button == null) { return; }

            button.ImageIndex = 1;
        }

        /// <summary>
        /// ボタンマウスリーブイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonMouseLeftEventHandler(object sender, EventArgs e)
        {
            Label button = sender as Label;
            if (button == null) { return; }

            button.ImageIndex = 0;
        }

        /// <summary>
        /// ボタンマウスアップイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonMouseUpEventHandler(object sender, MouseEventArgs e)
        {
            Label button = sender as Label;
            if (button == null) { return; }

            // True only after a click whose SetJoken result was not CANCEL; then the normal image
            // 0 is restored, otherwise the hover image 1 is shown because the pointer is still
            // over the button, and the flag is cleared either way.
            if (this.isClicked == true)
            {
                button.ImageIndex = 0;
            }
            else
            {
                button.ImageIndex = 1;
            }
            this.isClicked = false;
        }

        /// <summary>
        /// ボタンマウスダウンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonMouseDownEventHandler(object sender, MouseEventArgs e)
        {
            Label button = sender as Label;
            if (button == null) { return; }

            button.ImageIndex = 3;
        }

        /// <summary>
        /// ボタンクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonClickedEventHandler(object sender, EventArgs e)
        {
            Label button = sender as Label;
            if (button == null) { return; }

            button.ImageIndex = 3;
        }

        /// <summary>
        /// 買い目確定クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetKaimeClickedEventHandler(object sender, EventArgs e)
        {
            int result = 0;
            // If neither this nor the next radio button is checked, including when none is, the
            // ByProfit branch runs.
            if (this.allocateOnly.Checked == true)
            {
                // The amount is the keypad text times 100, so typing 25 passes 2500 and an empty
                // field passes 0.
                result = this.SetJoken(PurchaseWindow.AllocateType.Only, inputNumber.GetKingaku());
            }
            else if (this.allocateByPayback.Checked == true)
            {
                result = this.SetJoken(PurchaseWindow.AllocateType.ByPayback, inputNumber.GetKingaku());
            }
            else
            {
                result = this.SetJoken(PurchaseWindow.AllocateType.ByProfit, inputNumber.GetKingaku());
            }

            // CANCEL is 0, so a delegate returning 0 closes the dialog; any other code leaves it
            // open and marks the click for the MouseUp image choice.
            if (result == (int)DialogMessage.CANCEL)
            {
                this.Close();
            }
            else
            {
                this.isClicked = true;
            }
        }

        /// <summary>
        /// マウスムーブイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AllocateFormMouseMovedEventHandler(object sender, MouseEventArgs e)
        {
            // Inclusive bounds against LINK_AREA, so the pixel column at X 317 and row at Y 172
            // also count as on the link.
            if (e.Location.X >= LINK_AREA.X && e.Location.Y >= LINK_AREA.Y &&
                e.Location.X <= LINK_AREA.X + LINK_AREA.Width && e.Location.Y <= LINK_AREA.Y + LINK_AREA.Height)
            {
                Cursor.Current = CMN.curHand;
            }
            else
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// マウスクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AllocateFormMouseClickedEventHandler(object sender, MouseEventArgs e)
        {
            if (e.Location.X >= LINK_AREA.X && e.Location.Y >= LINK_AREA.Y &&
                e.Location.X <= LINK_AREA.X + LINK_AREA.Width && e.Location.Y <= LINK_AREA.Y + LINK_AREA.Height)
            {
                // Shown modally with this form as owner, so the allocation dialog is blocked until
                // the alert closes; 5 is passed to AlertWindow as is.
                Form warn = new AlertWindow(5);
                warn.StartPosition = FormStartPosition.CenterParent;
                warn.ShowDialog(this);
            }
        }

        /// <summary>
        /// Required by BaseInterface; this dialog takes nothing from the data.
        /// </summary>
        public void SetData(IBaseDataClass Data){}
        /// <summary>
        /// 自らCloseを行う
        /// </summary>
        public void OwnClose()
        {
            // Lets code holding only a BaseInterface reference close the dialog.
            this.Close();
        }

        /// <summary>
        /// ウインドウサイズ変更（サイズ固定のため処理なし）
        /// </summary>
        /// <param name="size"></param>
        public override void ChangeWindowSize(Size size)
        {
        }
    }
}

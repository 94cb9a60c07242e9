/*
 * Draws an on-screen keypad of image buttons for digits 0 to 9 and a clear key, under a small
 * amount text box, and gives the owner the amount scaled by 100 through GetKingaku. Each button
 * has a rectangle in buttonSize and a state in buttonStates, indexed by the Number constants. The
 * mouse handlers hit-test the pointer against those rectangles, change states and invalidate only
 * the affected rectangle, and OnPaint draws each button with the image set matching its state. A
 * pressed digit is appended to the text box and the clear key empties it, while keyboard input
 * goes through the KeyPress filter; both paths refuse a leading zero and more than four digits.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Com.Solvaza.Common;
using Com.Solvaza.Common.Const;
using System.Windows.Forms;
using Com.Solvaza.Purchase.Properties;

namespace Com.Solvaza.Purchase
{
    /// <summary>
    /// 数字ボタン群
    /// </summary>
    public partial class InputNumber : UserControl 
    {
        /// <summary>
        /// Each button holds one of these at a time; OnPaint picks the normal, over or push image
        /// array from it.
        /// </summary>
        public enum ButtonStatesType
        {
            normal = 1,
            push = 2,
            over = 4
        }

        /// <summary>
        /// Holds the entered digits in units of 100; GetKingaku multiplies the parsed value by 100.
        /// </summary>
        private TextBox kingaku;

        /// <summary>
        /// All per-button arrays have NUM_TENKEYCLEAR + 1 slots sharing one index, and the loops
        /// run to normalButtonImages.Length, so the clear key must be the highest Number constant
        /// for every button to be reached.
        /// </summary>
        private Image[] normalButtonImages = new Image[Number.NUM_TENKEYCLEAR + 1];
        private Image[] overButtonImages = new Image[Number.NUM_TENKEYCLEAR + 1];
        private Image[] pushButtonImages = new Image[Number.NUM_TENKEYCLEAR + 1];
        private Rectangle[] buttonSize = new Rectangle[Number.NUM_TENKEYCLEAR + 1];
        private ButtonStatesType[] buttonStates = new ButtonStatesType[Number.NUM_TENKEYCLEAR + 1];
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InputNumber()
        {
            InitializeComponent();
            //描画設定
            this.SetStyle(ControlStyles.UserPaint, true);
            // With UserPaint and AllPaintingInWmPaint the control paints itself, background
            // included, during WM_PAINT, which keeps single-rectangle invalidations from flashing.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // Suffix _1 images fill the normal array, _2 the over array and _3 the push array, one
            // per Number index.
            normalButtonImages[Number.NUM_0] = TorrelinResource.button_0_1;
            normalButtonImages[Number.NUM_1] = TorrelinResource.button_1_1;
            normalButtonImages[Number.NUM_2] = TorrelinResource.button_2_1;
            normalButtonImages[Number.NUM_3] = TorrelinResource.button_3_1;
            normalButtonImages[Number.NUM_4] = TorrelinResource.button_4_1;
            normalButtonImages[Number.NUM_5] = TorrelinResource.button_5_1;
            normalButtonImages[Number.NUM_6] = TorrelinResource.button_6_1;
            normalButtonImages[Number.NUM_7] = TorrelinResource.button_7_1;
            normalButtonImages[Number.NUM_8] = TorrelinResource.button_8_1;
            normalButtonImages[Number.NUM_9] = TorrelinResource.button_9_1;
            normalButtonImages[Number.NUM_TENKEYCLEAR] = TorrelinResource.button_tenkeyclear_1;

            overButtonImages[Number.NUM_0] = TorrelinResource.button_0_2;
            overButtonImages[Number.NUM_1] = TorrelinResource.button_1_2;
            overButtonImages[Number.NUM_2] = TorrelinResource.button_2_2;
            overButtonImages[Number.NUM_3] = TorrelinResource.button_3_2;
            overButtonImages[Number.NUM_4] = TorrelinResource.button_4_2;
            overButtonImages[Number.NUM_5] = TorrelinResource.button_5_2;
            overButtonImages[Number.NUM_6] = TorrelinResource.button_6_2;
            overButtonImages[Number.NUM_7] = TorrelinResource.button_7_2;
            overButtonImages[Number.NUM_8] = TorrelinResource.button_8_2;
            overButtonImages[Number.NUM_9] = TorrelinResource.button_9_2;
            overButtonImages[Number.NUM_TENKEYCLEAR] = TorrelinResource.button_tenkeyclear_2;

            pushButtonImages[Number.NUM_0] = TorrelinResource.button_0_3;
            pushButtonImages[Number.NUM_1] = TorrelinResource.button_1_3;
            pushButtonImages[Number.NUM_2] = TorrelinResource.button_2_3;
            pushButtonImages[Number.NUM_3] = TorrelinResource.button_3_3;
            pushButtonImages[Number.NUM_4] = TorrelinResource.button_4_3;
            pushButtonImages[Number.NUM_5] = TorrelinResource.button_5_3;
            pushButtonImages[Number.NUM_6] = TorrelinResource.button_6_3;
            pushButtonImages[Number.NUM_7] = TorrelinResource.button_7_3;
            pushButtonImages[Number.NUM_8] = TorrelinResource.button_8_3;
            pushButtonImages[Number.NUM_9] = TorrelinResource.button_9_3;
            pushButtonImages[Number.NUM_TENKEYCLEAR] = TorrelinResource.button_tenkeyclear_3;

            this.kingaku = new TextBox();
            // IME is turned off and the default right-click menu replaced with an empty one, so
            // composed text and menu paste do not go around the KeyPress filter.
            this.kingaku.ImeMode = ImeMode.Disable;
            this.kingaku.ContextMenu = new ContextMenu();
            this.kingaku.AutoSize = false;
            this.kingaku.BorderStyle = BorderStyle.FixedSingle;
            this.kingaku.Font = new Font("Century", 10F, FontStyle.Regular);
            this.kingaku.ForeColor = ClassConst.BlackBrush.Color;
            this.kingaku.Location = new Point(6, 0);
            // Keyboard input stops at four digits, at most 9999, which GetKingaku turns into
            // 999900; the buttons check the same limit themselves.
            this.kingaku.MaxLength = 4;
            this.kingaku.TextAlign = HorizontalAlignment.Right;
            this.kingaku.Size = new Size(53, 20);
            this.Controls.Add(this.kingaku);

            // Rows follow a keypad: 7-8-9 at Y 41, 4-5-6 at 69, 1-2-3 at 97 and 0 plus clear at
            // 125, each button starting at the previous one's Right so widths come from the image
            // sizes.
            buttonSize[Number.NUM_7] = new Rectangle(new Point(5, 41), normalButtonImages[Number.NUM_7].Size);
            buttonSize[Number.NUM_8] = new Rectangle(new Point(buttonSize[Number.NUM_7].Right, buttonSize[Number.NUM_7].Y), normalButtonImages[Number.NUM_8].Size);
            buttonSize[Number.NUM_9] = new Rectangle(new Point(buttonSize[Number.NUM_8].Right, buttonSize[Number.NUM_8].Y), normalButtonImages[Number.NUM_9].Size);

            buttonSize[Number.NUM_4] = new Rectangle(new Point(5, 69), normalButtonImages[Number.NUM_4].Size);
            buttonSize[Number.NUM_5] = new Rectangle(new Point(buttonSize[Number.NUM_4].Right, buttonSize[Number.NUM_4].Y), normalButtonImages[Number.NUM_5].Size);
            buttonSize[Number.NUM_6] = new Rectangle(new Point(buttonSize[Number.NUM_5].Right, buttonSize[Number.NUM_5].Y), normalButtonImages[Number.NUM_6].Size);

            buttonSize[Number.NUM_1] = new Rectangle(new Point(5, 97), normalButtonImages[Number.NUM_1].Size);
            buttonSize[Number.NUM_2] = new Rectangle(new Point(buttonSize[Number.NUM_1].Right, buttonSize[Number.NUM_1].Y), normalButtonImages[Number.NUM_2].Size);
            buttonSize[Number.NUM_3] = new Rectangle(new Point(buttonSize[Number.NUM_2].Right, buttonSize[Number.NUM_2].Y), normalButtonImages[Number.NUM_3].Size);

            buttonSize[Number.NUM_0] = new Rectangle(new Point(5, 125), normalButtonImages[Number.NUM_0].Size);
            // The clear key starts one pixel right of the 0 key instead of touching it.
            buttonSize[Number.NUM_TENKEYCLEAR] = new Rectangle(new Point(buttonSize[Number.NUM_0].Right + 1, buttonSize[Number.NUM_0].Y), normalButtonImages[Number.NUM_TENKEYCLEAR].Size);

            // Every button starts normal so the first paint uses the _1 images.
            for (int i = 0; i < normalButtonImages.Length; i++)
            {
                buttonStates[i] = ButtonStatesType.normal;
            }

            //マウスイベント
            this.MouseDown += new MouseEventHandler(NumberButtons_MouseDown);
            // Leaving the control only clears hover; pushed buttons are reset by MouseUp or
            // MouseMove.
            this.MouseLeave += new EventHandler(NumberButtons_MouseLeave);
            this.MouseUp += new MouseEventHandler(NumberButtons_MouseUp);
            this.MouseMove += new MouseEventHandler(NumberButtons_MouseMove);
            //入力チェック
            this.kingaku.KeyPress += new KeyPressEventHandler(kingaku_KeyPress);
            
            //背景設定
            Bitmap bgOrg = new Bitmap(Resources.BGI);
            // Cuts the part of the BGI background at this control's current Location and Size,
            // which here are still the designer values (900, 15) and 104 by 182, because the owner
            // sets Location only after construction.
            Bitmap bgNew = bgOrg.Clone(new Rectangle(this.Location, this.Size), PixelFormat.Undefined);
            this.BackgroundImage = bgNew;
            // Only the cut piece is kept as BackgroundImage; the full source bitmap is disposed
            // here.
            bgOrg.Dispose();
        }

        /// <summary>
        /// テキストボックスのKeyPressイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kingaku_KeyPress(object sender, KeyPressEventArgs e)
        {
            //「0～9」「BackSpace」以外のキーが押された場合はキャンセル
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)Keys.Back)
            {
                // Setting Handled drops the character, so only digits and Backspace reach the box.
                e.Handled = true;
                return;
            }
            //最初が0の場合はキャンセル
            if (this.kingaku.Text.Length == 0 && e.KeyChar == '0')
            {
                // A 0 is refused only while the box is empty, so typing 0 then 5 leaves just 5,
                // while zeros after a first digit are kept.
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// 入力された金額を返す
        /// </summary>
        /// <returns>入力値の100倍の金額</returns>
        public int GetKingaku()
        {
            int money = 0;
            // TryParse leaves money at 0 when the box is empty, so the result is 0; text 25
            // returns 2500.
            Int32.TryParse(this.kingaku.Text, out money);
            return money * 100;
        }

        /// <summary>
        /// 入力された金額をクリアする
        /// </summary>
        public void ClearKingaku()
        {
            this.kingaku.Clear();
        }

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);

            // Each button is drawn from the array matching its state, using the rectangle computed
            // in the constructor.
            for (int i = 0; i < normalButtonImages.Length; i++) {
                if (buttonStates[i] == ButtonStatesType.normal) {
                    e.Graphics.DrawImage(normalButtonImages[i], buttonSize[i]);
                } else if (buttonStates[i] == ButtonStatesType.over) {
                    e.Graphics.DrawImage(overButtonImages[i], buttonSize[i]);
                } else if (buttonStates[i] == ButtonStatesType.push) {
                    e.Graphics.DrawImage(pushButtonImages[i], buttonSize[i]);
                }
            }
        }

        /// <summary>
        /// マウスアウト時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void NumberButtons_MouseLeave(object sender, EventArgs e) {
            // A button showing its hover image returns to normal; a pushed button keeps its push
            // image until MouseUp or MouseMove changes it.
            for (int i = 0; i < normalButtonImages.Length; i++) {
                if (buttonStates[i] == ButtonStatesType.over) {
                    buttonStates[i] = ButtonStatesType.normal;
                    this.Invalidate(buttonSize[i]);
                }
            }
        }

        /// <summary>
        /// マウスアップ時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void NumberButtons_MouseUp(object sender, MouseEventArgs e) {
            for (int i = 0; i < normalButtonImages.Length; i++) {
                // Strict bounds mean a point exactly on a button's edge counts as outside, so the
                // shared edge between adjacent buttons belongs to neither.
                if (e.X > buttonSize[i].Left && e.X < buttonSize[i].Right && e.Y > buttonSize[i].Top && e.Y < buttonSize[i].Bottom) {
                    // Releasing over a button shows it as hovered and returns at once, so the
                    // reset loop below runs only when the release lands outside every button.
                    buttonStates[i] = ButtonStatesType.over;
                    this.Invalidate(buttonSize[i]);
                    return;
                }
            }

            for (int i = 0; i < normalButtonImages.Length; i++) {
                if (buttonStates[i] == ButtonStatesType.push) {
                    buttonStates[i] = ButtonStatesType.normal;
                    this.Invalidate(buttonSize[i]);
                }
            }
        }

        /// <summary>
        /// マウスダウン時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void NumberButtons_MouseDown(object sender, MouseEventArgs e) {
            for (int i = 0; i < normalButtonImages.Length; i++) {
                if (e.X > buttonSize[i].Left && e.X < buttonSize[i].Right && e.Y > buttonSize[i].Top && e.Y < buttonSize[i].Bottom) {
                    // The push image is set before the digit checks, so a refused press still
                    // shows as pressed.
                    buttonStates[i] = ButtonStatesType.push;
                    this.Invalidate(buttonSize[i], true);
                    // Indices below NUM_TENKEYCLEAR are digit keys and the index itself is the
                    // appended digit, so NUM_0 to NUM_9 must equal 0 to 9.
                    if (i < Number.NUM_TENKEYCLEAR)
                    {
                        //最大桁数のチェック
                        if (this.kingaku.Text.Length > 3 || 
                            (this.kingaku.Text.Length == 0 && i == Number.NUM_0))
                        {
                            // Refuses a fifth digit, matching MaxLength, and a leading zero; break
                            // also ends the scan, which skips nothing since the rectangles do not
                            // overlap.
                            break;
                        }
                        this.kingaku.Text += i.ToString();
                        // Moves the caret to the end so keyboard typing continues after the
                        // appended digit.
                        this.kingaku.SelectionStart = this.kingaku.Text.Length;
                    }
                    else
                    {
                        // The clear key empties the whole amount, not just the last digit.
                        this.kingaku.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// マウスムーブ時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void NumberButtons_MouseMove(object sender, MouseEventArgs e) {
            for (int i = 0; i < normalButtonImages.Length; i++) {
                if (e.X > buttonSize[i].Left && e.X < buttonSize[i].Right && e.Y > buttonSize[i].Top && e.Y < buttonSize[i].Bottom) {
                    // Only a normal button becomes over; a pushed button under the pointer keeps
                    // its push image while the mouse moves.
                    if (buttonStates[i] == ButtonStatesType.normal) {
                        buttonStates[i] = ButtonStatesType.over;
                        this.Invalidate(buttonSize[i]);
                    }
                } else {
                    // Any button not under the pointer, whether hovered or pushed, goes back to
                    // normal, so dragging off a pressed button drops its pressed look.
                    if (buttonStates[i] != ButtonStatesType.normal) {
                        buttonStates[i] = ButtonStatesType.normal;
                        this.Invalidate(buttonSize[i]);
                    }
                }
            }
        }
    }
}

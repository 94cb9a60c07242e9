/*
 * Paints one runner's name block into a bitmap that the object owns, using either a vertical or a
 * horizontal layout chosen by the constructor flag. The constructor creates the bitmap and a
 * Graphics bound to it, and both are reused on every call. Each draw first fills the whole bitmap
 * white, then draws marks, pedigree names, the horse name, sex and blinker at fixed offsets. The
 * caller reads the result through DispBitmap. Mark icons and the bar come from the
 * RunStyleRenderer base helpers, which receive the shared Graphics by ref.
 */
using System.Drawing;
using Com.Solvaza.Common;
using Com.Solvaza.RunHorse;

namespace Licensing.Ui
{
    ///<summary>
    ///馬名・調教師コントロールのクラスです。
    ///</summary>
    class HorseNameBitmap : RunStyleRenderer
    {
        #region Field

        /// <summary>
        /// Sized once in the constructor and then overwritten in place by every draw call.
        /// </summary>
        private Bitmap bitmap;                   // 表示用ビットマップ

        /// <summary>
        /// Stays bound to the bitmap for the object's lifetime and is passed by ref to the
        /// base-class helpers.
        /// </summary>
        private Graphics graphics;               // グラフィックオブジェクト

        /// <summary>
        /// Carries DirectionVertical, so text drawn with it runs top to bottom as a column.
        /// </summary>
        private StringFormat stringFormatUp;     // 文字列フォーマット

        /// <summary>
        /// Keeps the default flags, so short strings such as sex and BL stay horizontal inside the
        /// vertical layout.
        /// </summary>
        private StringFormat stringFormatDown;   // 文字列フォーマット

        /// <summary>
        /// Set only in the constructor, so a given instance always draws the same layout.
        /// </summary>
        private bool isVertical;                 // コントロールの向き
        #endregion

        #region Property

        /// <summary>表示用ビットマッププロパティです</summary>
        public Bitmap DispBitmap
        {
            // Hands back the field itself, so the caller sees whatever the latest draw call
            // painted.
            get { return this.bitmap; }
        }

        #endregion

        #region Constructor

        /// <summary>コンストラクタです</summary>
        /// <param name="isVertical">向き(True:縦 False:横)</param>
        /// <param name="iWidth">横幅</param>
        /// <param name="iHeight">高さ</param>
        public HorseNameBitmap(bool isVertical, int iWidth, int iHeight) : base(isVertical)
        {
            // ビットマップ生成
            this.isVertical = isVertical;
            // The vertical layout uses absolute y positions of 136, 146 and 148, so the bitmap
            // must be tall enough for them to be visible.
            this.bitmap = new Bitmap(iWidth, iHeight);
            this.graphics = Graphics.FromImage(this.bitmap);
            this.stringFormatUp = new StringFormat();
            this.stringFormatDown = new StringFormat() ;
            this.stringFormatUp.FormatFlags = StringFormatFlags.DirectionVertical;
        }
        #endregion

        /// <summary>
        /// 馬名のビットマップを描画します。
        /// </summary>
        /// <param name="stRunHorse">表示対象の出走馬データ</param>
        public void DrawHorseNameBitmap(Com.Solvaza.DataClass.RunHorseDataClass.StHorse stRunHorse)
        {
            // The branch depends on the constructor flag, not on the runner data.
            if (this.isVertical)
            {
                // 馬名の描画
                this.DrawVerticalBitmap(stRunHorse);
            }
            else
            {
                // 馬名の描画
                this.DrawHorizonBitmap(stRunHorse);
            }
        }

        #region Private Method

        /// <summary>
        /// 縦表示用の馬名のビットマップ描画メソッドです。
        /// </summary>
        /// <param name="stRunHorse">表示対象の出走馬データ</param>
        private void DrawVerticalBitmap(Com.Solvaza.DataClass.RunHorseDataClass.StHorse stRunHorse)
        {
            //ブラシ生成
            SolidBrush borderBrush = new SolidBrush(Color.FromArgb(51, 51, 51));
            // Its colour is replaced further down by the per-horse colour before the name is
            // drawn.
            SolidBrush blackBrush = new SolidBrush(Color.FromArgb(51, 51, 51));
            SolidBrush eumBrush = new SolidBrush(Color.FromArgb(153, 153, 153));

            // 背景描画
            this.graphics.FillRectangle(ClassConst.WhiteBrush, 0, 0, this.bitmap.Width, this.bitmap.Height);

            // Marks are drawn after the white fill and before the text, so the text lands on top
            // of them.
            this.DrawImageIndices(stRunHorse.iHorseMKCD, ref this.graphics);

            // Anti-aliasing is switched on only for this method's text and is reset to
            // SystemDefault at the end, so the shared Graphics is not left changed.
            this.graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            // The columns run left to right: this name at x 3, the horse name at Width/4+5, and
            // the sire name at Width-17. All three start at y 15.
            this.graphics.DrawString(stRunHorse.strHorseMName, ClassConst.FontMS8, eumBrush, 3, 10 + 5, this.stringFormatUp);
            this.DrawBar(stRunHorse.iHorseAshiCD, ref this.graphics);

            blackBrush.Color = CMN.GetCheckHorseColor(stRunHorse.strHorseKetto);

            // 馬名描画
            this.graphics.DrawString(stRunHorse.strHorseName, ClassConst.FontMS10B, blackBrush, 5 + this.bitmap.Width / 4, 10 + 5, this.stringFormatUp);
            // 父馬名描画
            this.graphics.DrawString(stRunHorse.strHorseFName, ClassConst.FontMS8, eumBrush, this.bitmap.Width - 17, 10 + 5, this.stringFormatUp);

            // The first character is drawn vertically at y 136, and the next one or two are drawn
            // upright at y 148. A length-3 string draws characters 1 and 2 together, and any other
            // length above 1 draws only character 1. A one-character string draws nothing.
            if (!string.IsNullOrEmpty(stRunHorse.strHorseSex))
            {
                // 性別
                if (stRunHorse.strHorseSex.Length > 1)
                {
                    this.graphics.DrawString(stRunHorse.strHorseSex[0].ToString(), ClassConst.FontMS8, borderBrush, this.bitmap.Width - 17, 136, this.stringFormatUp);
                    if (stRunHorse.strHorseSex.Length == 3)
                    {
                        this.graphics.DrawString(stRunHorse.strHorseSex[1] + "" + stRunHorse.strHorseSex[2], ClassConst.FontMS8, borderBrush, this.bitmap.Width - 18, 148, this.stringFormatDown);
                    }
                    else
                    {
                        this.graphics.DrawString(stRunHorse.strHorseSex[1].ToString(), ClassConst.FontMS8, borderBrush, this.bitmap.Width - 15, 148, this.stringFormatDown);
                    }
                }
            }

            // ブリンカー

            if (stRunHorse.iBLCD == 1)
            {
                string strData = "BL";
                // Drawn upright below the name column at Width/3+2. With a width of 60 that is x
                // 22.
                this.graphics.DrawString(strData, ClassConst.FontMS9, borderBrush, this.bitmap.Width / 3 + 2, 146, this.stringFormatDown);
            }
            this.graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;

            // Only the brushes handed on are released here.
            blackBrush.Dispose();
            borderBrush.Dispose();
        }

        /// <summary>
        /// 横表示用の馬名のビットマップ描画メソッドです。
        /// </summary>
        /// <param name="stRunHorse">表示対象の出走馬データ</param>
        private void DrawHorizonBitmap(Com.Solvaza.DataClass.RunHorseDataClass.StHorse stRunHorse)
        {
            //ブラシ生成
            StringFormat sf = new StringFormat();
            // Right alignment is used only for the sex string, inside the 25×9 box at x 87, so the
            // string sits flush against that box's right edge.
            sf.Alignment = StringAlignment.Far;

            SolidBrush blackBrush = new SolidBrush(Color.FromArgb(51, 51, 51));
            SolidBrush borderBrush = new SolidBrush(Color.FromArgb(51, 51, 51));
            SolidBrush eumBrush = new SolidBrush(Color.FromArgb(153, 153, 153));


            // 背景描画
            this.graphics.FillRectangle(ClassConst.WhiteBrush, 0, 0, this.bitmap.Width, this.bitmap.Height);

            // 父馬名描画
            this.graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            // There are three fixed rows: the sire name at y 1, the horse name at y 10, and the
            // other pedigree name at Height/3*2. That last value divides first, so a height of 32
            // gives 10*2 = 20.
            this.graphics.DrawString(stRunHorse.strHorseFName, ClassConst.FontMSP7, eumBrush, 2, 1, this.stringFormatDown);
            blackBrush.Color = CMN.GetCheckHorseColor(stRunHorse.strHorseKetto);

            // 馬名描画
            this.graphics.DrawString(stRunHorse.strHorseName, ClassConst.FontMSP8B, blackBrush, 2, 10, this.stringFormatDown);
            // 母親馬名描画
            this.graphics.DrawString(stRunHorse.strHorseMName, ClassConst.FontMSP7, eumBrush, 2, this.bitmap.Height / 3 * 2, this.stringFormatDown);
            // 性別
            this.graphics.DrawString(stRunHorse.strHorseSex, ClassConst.FontMSP7, borderBrush, new Rectangle(87, 2, 25, 9), sf);

            // ブリンカー
            if (stRunHorse.iBLCD == 1)
            {
                string strData = "Ｂ";
                // Shares the bottom row's y with the pedigree name, placed at x 100 so the two do
                // not overlap.
                this.graphics.DrawString(strData, ClassConst.FontMSP7, borderBrush, 100, this.bitmap.Height / 3 * 2, this.stringFormatDown);
            }

            // Restores the hint so that later users of this Graphics are unaffected.
            this.graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;

            blackBrush.Dispose();
            borderBrush.Dispose();
        }
        #endregion
    }
}

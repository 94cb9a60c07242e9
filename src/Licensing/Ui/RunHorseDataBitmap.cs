/*
 * Draws single runner fields (weight, burden, odds, jockey and trainer) into a bitmap that the
 * object owns, with separate vertical and horizontal methods. It also forwards mark drawing to the
 * RunStyleRenderer base helpers. None of these methods clears the bitmap, so each call paints over
 * what is already there. All drawing shares one StringFormat that each public draw method
 * reconfigures, and the private weight helpers rely on that setup. TodayJockeyChangeFlg must be
 * set before a jockey string is drawn, because a value of 1 turns the jockey text red. Several
 * positions move down by 1 or 2 pixels when the OS version reports 6.2 or later.
 */
using System;
using System.Drawing;
using Com.Solvaza.Common;
using Com.Solvaza.RunHorse;

namespace Licensing.Ui
{
    ///<summary>
    ///インフォメーション・斤量・調教師・騎手コントロールのクラスです。
    ///</summary>
    class RunHorseDataBitmap : RunStyleRenderer
    {
        #region Field

        private Bitmap bitmap;            // 表示用ビットマップ

        private Graphics graphics;        // グラフィックオブジェクト

        /// <summary>
        /// Default small font, used for jockey, trainer and the "計不" weight text.
        /// </summary>
        private Font font;                // フォント

        /// <summary>
        /// Shared and mutated: the vertical method sets Alignment and FormatFlags, and the
        /// horizontal method sets Alignment and LineAlignment. Whatever a previous call set stays
        /// in effect for the next call.
        /// </summary>
        private StringFormat format;      // 文字列フォーマット

        private bool _isVertical;         // コントロールの向き

        /// <summary>
        /// Holds a reference to the shared ClassConst brush and is not created by this object.
        /// </summary>
        private SolidBrush blackBrush;    // 文字色 黒色

        private SolidBrush redBrush;      // 文字色 赤色

        /// <summary>
        /// A value of 1 draws the jockey in red, and any other value draws it in black.
        /// </summary>
        private int todayJockeyChangeFlg; // 本日騎手変更フラグ
        #endregion

        #region Property
        /// <summary>表示用ビットマッププロパティです</summary>
        public Bitmap DispBitmap
        {
            get { return this.bitmap; }
        }

        /// <summary>
        /// 本日騎手乗替フラグプロパティです
        /// </summary>
        public int TodayJockeyChangeFlg
        {
            get { return this.todayJockeyChangeFlg; }
            set { this.todayJockeyChangeFlg = value; }
        }
        #endregion

        #region Constructor
        /// <summary>コンストラクタです</summary>
        /// <param name="isVertical">向き(True:縦 False:横)</param>
        /// <param name="iWidth">横幅</param>
        /// <param name="iHeight">高さ</param>
        public RunHorseDataBitmap(bool isVertical, int iWidth, int iHeight) : base(isVertical) 
        {
            // ビットマップ生成
            _isVertical = isVertical;
            this.bitmap = new Bitmap(iWidth, iHeight);
            this.graphics = Graphics.FromImage(bitmap);
           
			// Set once here and never changed by the methods below.
			this.graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

            //描画ツール
            this.format = new StringFormat();

            this.blackBrush = ClassConst.BlackBrush;
            this.redBrush = ClassConst.RedBrush;
            this.font = ClassConst.FontMSP7;
         }
        #endregion

        #region Public Method
        /// <summary>
        /// 縦表示用の文字列を描画するメソッドです。
        /// </summary>
        /// <param name="strData">表示データ</param>
        /// <param name="kindData">表示対象の項目</param>
        public void DrawVerticalString(string strData, RunHorseConst.DataKind kindData)
        {
            //文字列の配置
            this.format.Alignment = StringAlignment.Center;
            // Keeps each value on a single line inside the full-bitmap rectangle.
            this.format.FormatFlags = StringFormatFlags.NoWrap;

            // Any kind not listed falls through without drawing anything.
            switch (kindData)
            {
                // 斤量
                case RunHorseConst.DataKind.Kinryo:
                    this.graphics.DrawString(strData, ClassConst.FontMSP8, this.blackBrush, new RectangleF(0, 0, bitmap.Width, bitmap.Height), this.format);
                    break;

                // オッズ
                case RunHorseConst.DataKind.Odds:
                    float fOdds;
                    // Odds text that does not parse draws nothing at all.
                    if (float.TryParse(strData, out fOdds))
                    {
                        // For example, "9.9" is drawn red, while "10.0" and "0" are drawn black. A
                        // negative value would also be drawn red.
                        if ((fOdds < 10) && (fOdds != 0))
                        {
                            this.graphics.DrawString(strData, ClassConst.FontMSP8, this.redBrush, new RectangleF(0, 0, bitmap.Width, bitmap.Height), this.format);
                        }
                        else
                        {
                            this.graphics.DrawString(strData, ClassConst.FontMSP8, this.blackBrush, new RectangleF(0, 0, bitmap.Width, bitmap.Height), this.format);
                        }
                    }
                    break;
                // 馬体重
                case RunHorseConst.DataKind.Weight:
                    // Text starting with "計不" is drawn as it stands. Anything else goes to
                    // DrawWight, which can colour the difference part separately.
                    if (strData.StartsWith("計不"))
                    {
                        this.graphics.DrawString(strData, this.font, this.blackBrush, new RectangleF(0, 0, bitmap.Width, bitmap.Height), this.format);
                    }
                    else
                    {
                        DrawWight(this.graphics, strData);
                    }
                    break;
                // 騎手
                case RunHorseConst.DataKind.Jockey:
                    if (this.todayJockeyChangeFlg == 1)
                    {
                        // On OS version 6.2 or later the text rectangle starts 1 pixel lower, and
                        // otherwise it starts at y 0.
                        if ((Environment.OSVersion.Version.Major > 6) ||
                              Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor >= 2)
                        {
                            this.graphics.DrawString(strData, this.font, ClassConst.RedBrush, new RectangleF(0, 1, bitmap.Width, bitmap.Height), this.format);
                        }
                        else
                        {
                            this.graphics.DrawString(strData, this.font, ClassConst.RedBrush, new RectangleF(0, 0, bitmap.Width, bitmap.Height), this.format);
                        }
                    }
                    else
                    {
                        if ((Environment.OSVersion.Version.Major > 6) ||
                               Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor >= 2)
                        {
                            this.graphics.DrawString(strData, this.font, this.blackBrush, new RectangleF(0, 1, bitmap.Width, bitmap.Height), this.format);
                        }
                        else
                        {
                            this.graphics.DrawString(strData, this.font, this.blackBrush, new RectangleF(0, 0, bitmap.Width, bitmap.Height), this.format);
                        }
                    }
                    break;
                // 調教師乗替
                case RunHorseConst.DataKind.Trainer:
                    // The trainer text drops 2 pixels on OS version 6.2 or later.
                    if ((Environment.OSVersion.Version.Major > 6) ||
                        Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor >= 2)
                    {
                        this.graphics.DrawString(strData, this.font, this.blackBrush, new RectangleF(0,  2, bitmap.Width, bitmap.Height), this.format);
                    }
                    else
                    {
                        this.graphics.DrawString(strData, this.font, this.blackBrush, new RectangleF(0,  0, bitmap.Width, bitmap.Height), this.format);
                    }
                    break;
            }
        }

        /// <summary>
        /// 横表示用の文字列を描画するメソッドです。
        /// </summary>
        /// <param name="strData">表示対象テキスト</param>
        /// <param name="dataKind">表示対象の項目</param>
        public void DrawHorizonString(string[] strData, RunHorseConst.DataKind dataKind)
        {
            //文字列の配置
            this.format.Alignment = StringAlignment.Near;
            this.format.LineAlignment = StringAlignment.Center;
            // Rows are drawn at y = i*14, each with a rectangle half the bitmap's height, so row 0
            // starts at 0 and row 1 at 14.
            float x = 1;
            float y = 14;

            // There is one font per row, so strData holds at most two lines.
            Font[] fonts = new Font[2] { this.font, this.font };
            // The odds branch may replace this brush with red, and the replacement then applies to
            // every row drawn with it.
            SolidBrush borderBrush = this.blackBrush;

            switch (dataKind)
            {
                // 斤量
                case RunHorseConst.DataKind.Kinryo:
                    break;

                // 騎手
                case RunHorseConst.DataKind.Jockey:
                    // For a jockey, the second row uses the larger font, and both rows are centred
                    // from x 0.
                    fonts[1] = ClassConst.FontMSP8;
                    this.format.Alignment = StringAlignment.Center;
                    x = 0;
                    break;

                // オッズ
                case RunHorseConst.DataKind.Odds:
                    fonts[0] = ClassConst.FontMSP8;
                    this.format.Alignment = StringAlignment.Center;

                    float fOdds;
                    // Only the first row is parsed, and it decides the colour of all rows.
                    if (float.TryParse(strData[0], out fOdds))
                    {
                        if ((fOdds < 10) && (fOdds != 0))
                        {
                            borderBrush = this.redBrush;
                        }
                    }
                    x = 0;
                    break;

                // 馬体重
                case RunHorseConst.DataKind.Weight:
                    // Here the match is exact equality, whereas the vertical method uses
                    // StartsWith.
                    fonts[0] = strData[0].Equals("計不") ? this.font : ClassConst.FontMSP8;
                    fonts[1] = ClassConst.FontMSP8;
                    break;
            }

            // 文字列描画
            for (int i = 0; i < strData.Length; i++)
            {
                // An empty row is skipped, but the next row keeps its own i*14 position.
                if (strData[i].Length > 0)
                {
                    if (dataKind.Equals(RunHorseConst.DataKind.Weight) && i == 1)
                    {
                        // The second weight row is the difference in parentheses, which
                        // DrawWightSmall handles with its own fixed position.
                        this.DrawWightSmall(this.graphics, strData[i]);
                    }
                    else if (dataKind.Equals(RunHorseConst.DataKind.Jockey) && i == 0 && 
                        this.todayJockeyChangeFlg == 1)
                    {
                        // Only the first jockey row turns red when the change flag is 1.
                        this.graphics.DrawString(strData[i], fonts[i], ClassConst.RedBrush, new RectangleF(x, i * y, bitmap.Width, bitmap.Height / 2), this.format);
                    }
                    else
                    {
                        this.graphics.DrawString(strData[i], fonts[i], borderBrush, new RectangleF(x, i * y, bitmap.Width, bitmap.Height / 2), this.format);
                    }
                }
            }
        }
        #endregion

        #region NewGrobalMethod

        /// <summary>
        /// 本日騎手乗替フラグ印を描画するメソッドです。
        /// </summary>
        public void DrawJockeyChangeMark()
        {
            // Each mark method passes the shared Graphics by ref to the matching base helper, so
            // marks land on the same bitmap as the text.
            DrawMarkBox(ref this.graphics);
        }

        /// <summary>
        /// 騎手印を描画するメソッドです。
        /// </summary>
        /// <param name="mark">騎手印</param>
        public void DrawJockeyMark(string mark)
        {
            DrawText(mark, ref this.graphics);
        }

        /// <summary>
        /// 脚色印を描画するメソッドです。
        /// </summary>
        /// <param name="iCD">印コード</param>
        public void DrawAshiMark(int iCD)
        {
            DrawBar(iCD, ref this.graphics);
        }

        /// <summary>
        /// 所属印を描画するメソッドです。
        /// </summary>
        /// <param name="strBelong">所属</param>
        public void DrawBelongMark(string strBelong)
        {
            DrawLabel(strBelong, ref this.graphics);
        }

        /// <summary>
        /// 馬印を描画するメソッドです。
        /// </summary>
        /// <param name="iCD">印コード</param>
        public void DrawHorseMark(int[] iCD)
        {
            DrawImageIndices(iCD, ref this.graphics);
        }


        /// <summary>
        /// 馬体重文字列を描画します
        /// </summary>
        /// <param name="graphics">グラフィックオブジェクト</param>
        /// <param name="strData">文字列データ</param>
        private void DrawWight(Graphics graphics, string strData)
        {
            string strNumeral;
            string strNumeralDiff;
            int iNumeralDiff;
            // Splits on the full-width parenthesis. For example, "480（+12）" gives "480" and
            // "+12）".
            string[] strNumerals = strData.Split('（');

            if (strNumerals.Length > 1)
            {
                strNumeral = strNumerals[0];
                // Drops the closing parenthesis, so "+12）" becomes "+12". A string that does not
                // parse leaves the difference at 0 and takes the plain path.
                strNumeralDiff = strNumerals[1].Substring(0, strNumerals[1].Length - 1);
                int.TryParse(strNumeralDiff, out iNumeralDiff);

                // 比較差が10kg以上の場合

                if (Math.Abs(iNumeralDiff) >= 10)
                {
                    // Measures the whole string so the three pieces can be centred together as one
                    // unit: x = Width/2 − fullWidth/2.
                    SizeF size1 = graphics.MeasureString(strData, ClassConst.FontMSP8);
                    PointF point1;
                    if ((Environment.OSVersion.Version.Major > 6) ||
                         Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor >= 2)
                    {
                        point1 = new PointF(this.bitmap.Width / 2 - size1.Width / 2, 2);
                    }
                    else
                    {
                        point1 = new PointF(this.bitmap.Width / 2 - size1.Width / 2, 0);
                    }

                    // Each following piece starts at the previous measured width minus 3, which
                    // trims the padding MeasureString adds. point2 is measured from point1.
                    size1 = graphics.MeasureString(strNumeral + "（", ClassConst.FontMSP8);
                    PointF point2;
                    if ((Environment.OSVersion.Version.Major > 6) ||
                         Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor >= 2)
                    {
                        point2 = new PointF(point1.X + size1.Width - 3, 1);
                    }
                    else
                    {
                        point2 = new PointF(point1.X + size1.Width - 3, 0);
                    }


                    // point3, where the closing parenthesis goes, sits after the difference's
                    // measured width.
                    size1 = graphics.MeasureString(strNumeralDiff, ClassConst.FontMSP8);
                    PointF point3;
                    if ((Environment.OSVersion.Version.Major > 6) ||
                         Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor >= 2)
                    {
                        point3 = new PointF(point2.X + size1.Width - 3, 2);
                    }
                    else
                    {
                        point3 = new PointF(point2.X + size1.Width - 3, 0);
                    }
                    // For a difference of 10 kg or more, the number and both parentheses are drawn
                    // in black and only the difference is drawn in red.
                    graphics.DrawString(strNumeral + "（", ClassConst.FontMSP8, this.blackBrush, point1);
                    graphics.DrawString(strNumeralDiff, ClassConst.FontMSP8, ClassConst.RedBrush, point2);
                    graphics.DrawString("）", ClassConst.FontMSP8, this.blackBrush, point3);
                }
                else
                {
                    // For example, "480（-4）" has |−4| < 10, so it is drawn in one centred call
                    // using the Center alignment set by DrawVerticalString.
                    if ((Environment.OSVersion.Version.Major > 6) ||
                        Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor >= 2)
                    {
                        graphics.DrawString(strData, ClassConst.FontMSP8, this.blackBrush, new RectangleF(0, 2, bitmap.Width, bitmap.Height), this.format);
                    }
                    else
                    {
                        graphics.DrawString(strData, ClassConst.FontMSP8, this.blackBrush, new RectangleF(0, 0, bitmap.Width, bitmap.Height), this.format);
                    }
                }
            }
            else
            {
                // Without a "（" there is no difference to colour, so the whole string is drawn
                // once.
                if ((Environment.OSVersion.Version.Major > 6) ||
                    Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor >= 2)
                {
                    graphics.DrawString(strData, ClassConst.FontMSP8, this.blackBrush, new RectangleF(0, 2, bitmap.Width, bitmap.Height), this.format);
                }
                else
                {
                    graphics.DrawString(strData, ClassConst.FontMSP8, this.blackBrush, new RectangleF(0, 0, bitmap.Width, bitmap.Height), this.format);
                }
            }
        }

        /// <summary>
        /// 馬体重文字列(小)を描画します
        /// </summary>
        /// <param name="graphics">グラフィックオブジェクト</param>
        /// <param name="strData">文字列データ</param>
        private void DrawWightSmall(Graphics graphics, string strData)
        {
            int iNumeralDiff;
            int posiX = 1;
            // Matches the horizontal row spacing, so this text sits on row 1.
            int posiY = 14;

            // 比較差が10kg以上の場合
            if (strData.StartsWith("（"))
            {
                // Strips the first and last characters, so "（-12）" becomes "-12".
                string strNumeralDiff = strData.Substring(1, strData.Length - 2);
                int.TryParse(strNumeralDiff, out iNumeralDiff);
                if (Math.Abs(iNumeralDiff) >= 10)
                {
                    PointF pointParenLeft = new PointF(posiX, posiY);
                    SizeF size1 = graphics.MeasureString("（", ClassConst.FontMSP8);
                    PointF pointNumeral = new PointF(size1.Width - 3, posiY);
                    size1 = graphics.MeasureString(strNumeralDiff, ClassConst.FontMSP8);
                    PointF pointParenRight = new PointF(pointNumeral.X + size1.Width - 3, posiY);
                    graphics.DrawString("（", ClassConst.FontMSP8, this.blackBrush, pointParenLeft);
                    graphics.DrawString(strNumeralDiff, ClassConst.FontMSP8, ClassConst.RedBrush, pointNumeral);
                    graphics.DrawString("）", ClassConst.FontMSP8, this.blackBrush, pointParenRight);
                    return;
                }
            }
            // Reached for text without a leading "（" or with a difference under 10. It uses the
            // alignment that DrawHorizonString left in the shared format.
            graphics.DrawString(strData, ClassConst.FontMSP8, this.blackBrush, new RectangleF(posiX, posiY, bitmap.Width, bitmap.Height / 2), this.format);
        }

        #endregion
    }
}

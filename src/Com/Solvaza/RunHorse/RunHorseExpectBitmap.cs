/*
 * Paints each journalist's predicted mark for every horse into one bitmap: a grid with one column
 * or row per horse number and one cell per displayed journalist. The constructor creates the
 * bitmap, its Graphics, centered text format, border pen and brush, and DrawExpect picks the
 * vertical or horizontal layout. Both layouts share one order. Draw the horse's grid line, find
 * the first entry whose HorseKey equals the 1-based horse number, and then, for each of the first
 * GetDispExpectCount journalists of the list selected by CMN.GmemKisyaGroup, draw that
 * journalist's mark if present. "＠" is rewritten to "◎" and drawn in red.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Com.Solvaza.DataClass;
using Com.Solvaza.Common;

namespace Com.Solvaza.RunHorse
{
    #region 出走表「情報」の情報描画クラス

    /// <summary>
    /// 出走表「情報」の情報描画クラス
    /// </summary>
    public class RunHorseExpectBitmap
    {
        #region フィールド

        /// <summary>
        /// 出走表「情報」のBitmap対象， イコールビットマップ
        /// </summary>
        private Bitmap _bmpExpect;

        /// <summary>
        /// 出走表「情報」のイコールBitmap設定情報
        /// </summary>
        Graphics _g;

        /// <summary>
        /// 中の情報中央位置
        /// </summary>
        private StringFormat _format;

        /// <summary>
        /// 横縦設定情報
        /// </summary>
        private Boolean _isVertical;

        /// <summary>
        /// Brush情報 
        /// </summary>
        private SolidBrush _brush;

        /// <summary>
        /// 描画情報
        /// </summary>
        private Pen _borderPen;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isVertical">縦横表示</param>
        /// <param name="bitmapSize">生成Bitmapサイズ</param>
        public RunHorseExpectBitmap(Boolean isVertical, Size bitmapSize)
        {
            // 縦横設定情報を反映する
            this._isVertical = isVertical;

            // Bitmapを作成する
            this._bmpExpect = new Bitmap(bitmapSize.Width, bitmapSize.Height);

            // Graphicを生成する
            this._g = System.Drawing.Graphics.FromImage(this._bmpExpect);

            // 真ん中位置を初期化する
            this._format = new System.Drawing.StringFormat();
            // Centering both ways places each mark in the middle of the rectangle passed to
            // DrawString.
            this._format.Alignment = StringAlignment.Center;
            // Centering both ways places each mark in the middle of the rectangle passed to
            // DrawString.
            this._format.LineAlignment = StringAlignment.Center;

            // 描画情報を初期化する
            this._borderPen = new System.Drawing.Pen(ClassConst.RunHorseBorderColor);

            // 色を初期化する（黒）
            this._brush = ClassConst.BlackBrush;
        }
        #endregion

        #region 情報描画
        /// <summary>
        /// 情報描画
        /// </summary>
        /// <returns>出走表平の情報bitmap</returns>
        public Bitmap DrawExpect(List<Com.Solvaza.DataClass.RunHorseDataClass.StKisya> stKisya)
        {
            // Each call draws onto the same bitmap and Graphics without clearing them, so the
            // result holds everything drawn by earlier calls.
            if (this._isVertical)
            {
                DrawTateRunHorseExpect(stKisya);
            }
            else
            {
                DrawYokoRunHorseExpect(stKisya);
            }

            // Returns the bitmap held by this instance, not a copy.
            return this._bmpExpect;
        }
        #endregion

        #region 出走表「情報」の縦の情報描画

        /// <summary>
        /// 出走表「情報」の縦の情報描画
        /// </summary>
        /// <param name="stKisya">記者ごとの予想情報</param>
        private void DrawTateRunHorseExpect(List<Com.Solvaza.DataClass.RunHorseDataClass.StKisya> stKisya)
        {
            // Holds the entry for the horse of the current column.
            Com.Solvaza.DataClass.RunHorseDataClass.StKisya stDrawKisya;

            // Holds the number of entries in the list being searched.
            int KisyaListCount;
            // Holds the 1-based horse number of the current column.
            int HorseKeyno;
            // 表示する記者数
            int iCount = Common.CMN.GetDispExpectCount();

            // 縦の罫線を描く
            for (int i = 0; i < RunHorseConst.HorseGridWidth_Tate / RunHorseConst.CellWidth_Tate; i++)
            {
                // 縦罫線
                _g.DrawLine(this._borderPen, this._bmpExpect.Width - (i + 1) * RunHorseConst.CellWidth_Tate, 0, this._bmpExpect.Width - (i + 1) * RunHorseConst.CellWidth_Tate, iCount * RunHorseConst.ComboBoxHeight_Tate);
                // Reset for each column so a previous horse's entry is never reused. If nothing
                // matches, the HorseKey test below decides whether the column is skipped.
                stDrawKisya = new RunHorseDataClass.StKisya();
                // Columns run right to left. 957 / 53 gives 18 columns in integer division, and
                // column i spans x = Width - (i+1)*53 to Width - i*53. Its vertical line is drawn
                // first, down to iCount * 15.
                KisyaListCount = (stKisya).Count;
                // Horse numbers are compared as strings, so column i=2 looks for HorseKey "3".
                // Only the first matching entry is used.
                HorseKeyno = i + 1;

                // Horse numbers are compared as strings, so column i=2 looks for HorseKey "3".
                // Only the first matching entry is used.
                for (int chkIndex = 0; chkIndex < KisyaListCount; chkIndex++)
                {
                    // Horse numbers are compared as strings, so column i=2 looks for HorseKey "3".
                    // Only the first matching entry is used.
                    if (stKisya[chkIndex].HorseKey.Equals(HorseKeyno.ToString()))
                    {
                        // The search stops at the first entry that matches.
                        stDrawKisya = stKisya[chkIndex];
                        // The search stops at the first entry that matches.
                        break;
                    }
                }

                // A horse with no entry keeps its grid line but gets no marks.
                if (string.IsNullOrEmpty(stDrawKisya.HorseKey))
                {
                    // Skips to the next column.
                    continue;
                }


                // Row j is the j-th journalist of the selected group's list, so that list needs at
                // least iCount entries.
                for (int j = 0; j < iCount; j++)
                {
                    // Reset before each cell so a red "◎" in the previous cell doesn't make this
                    // one red.
                    this._brush = ClassConst.BlackBrush;

                    // The group decides which configured journalist list gives the ID for row j. A
                    // group not listed draws nothing.
                    switch (CMN.GmemKisyaGroup)
                    {
                        // The East list gives the ID for row j.
                        case Common.ClassConst.KisyaGroupType.East:
                            // A journalist with no mark for this horse leaves the cell empty.
                            if (!stDrawKisya.KisyaInfo.ContainsKey(Common.SetUp.data.KisyaListEast[j].KisyaID))
                            {
                                // Inside the switch, continue goes on to the next journalist.
                                continue;
                            }
                            else
                            {
                                // "＠" is stored back as "◎" and drawn with the red brush, so it
                                // looks like a red double circle.
                                if (stDrawKisya.KisyaInfo[Common.SetUp.data.KisyaListEast[j].KisyaID].Equals("＠"))
                                {
                                    // The red brush is set for this cell only.
                                    this._brush = ClassConst.RedBrush;
                                    // The stored value is replaced with "◎" before drawing.
                                    stDrawKisya.KisyaInfo[Common.SetUp.data.KisyaListEast[j].KisyaID] = "◎";
                                }

                                // Cell for row j and column i: x = Width - (i+1)*53, y = j*15 + 2,
                                // size 53 by 15. For j=1 and i=0 that is y = 17.
                                _g.DrawString(
                                    stDrawKisya.KisyaInfo[Common.SetUp.data.KisyaListEast[j].KisyaID],
                                    ClassConst.FontMS9,
                                    this._brush,
                                    new Rectangle(
                                        this._bmpExpect.Width - (i + 1) * RunHorseConst.CellWidth_Tate,
                                        j * RunHorseConst.ComboBoxHeight_Tate + 2,
                                        RunHorseConst.CellWidth_Tate,
                                        RunHorseConst.ComboBoxHeight_Tate),
                                    this._format);
                            }
                            // Here continue and break both move on to the next journalist, since
                            // nothing follows the switch.
                            continue;

                        // The West list gives the ID for row j.
                        case Common.ClassConst.KisyaGroupType.West:
                            // A journalist with no mark for this horse leaves the cell empty.
                            if (!stDrawKisya.KisyaInfo.ContainsKey(Common.SetUp.data.KisyaListWest[j].KisyaID))
                            {
                                // Inside the switch, continue goes on to the next journalist.
                                continue;
                            }
                            else
                            {
                                // "＠" is stored back as "◎" and drawn with the red brush, so it
                                // looks like a red double circle.
                                if (stDrawKisya.KisyaInfo[Common.SetUp.data.KisyaListWest[j].KisyaID].Equals("＠"))
                                {
                                    // The red brush is set for this cell only.
                                    this._brush = ClassConst.RedBrush;
                                    // The stored value is replaced with "◎" before drawing.
                                    stDrawKisya.KisyaInfo[Common.SetUp.data.KisyaListWest[j].KisyaID] = "◎";
                                }

                                // Same cell rectangle as the East case.
                                _g.DrawString(
                                    stDrawKisya.KisyaInfo[Common.SetUp.data.KisyaListWest[j].KisyaID],
                                    ClassConst.FontMS9,
                                    this._brush,
                                    new Rectangle(
                                        this._bmpExpect.Width - (i + 1) * RunHorseConst.CellWidth_Tate,
                                        j * RunHorseConst.ComboBoxHeight_Tate + 2,
                                        RunHorseConst.CellWidth_Tate,
                                        RunHorseConst.ComboBoxHeight_Tate),
                                    this._format);
                            }
                            // Here continue and break both move on to the next journalist, since
                            // nothing follows the switch.
                            continue;
                        // The Local list gives the ID for row j.
                        case Common.ClassConst.KisyaGroupType.Local:
                            //以下処理を実行
                            if (!stDrawKisya.KisyaInfo.ContainsKey(Common.SetUp.data.KisyaListLocal[j].KisyaID))
                            {
                                // Inside the switch, continue goes on to the next journalist.
                                continue;
                            }
                            else
                            {
                                // "＠" is stored back as "◎" and drawn with the red brush, so it
                                // looks like a red double circle.
                                if (stDrawKisya.KisyaInfo[Common.SetUp.data.KisyaListLocal[j].KisyaID].Equals("＠"))
                                {
                                    // The red brush is set for this cell only.
                                    this._brush = ClassConst.RedBrush;
                                    // The stored value is replaced with "◎" before drawing.
                                    stDrawKisya.KisyaInfo[Common.SetUp.data.KisyaListLocal[j].KisyaID] = "◎";
                                }

                                // Same cell rectangle as the East case.
                                _g.DrawString(
                                    stDrawKisya.KisyaInfo[Common.SetUp.data.KisyaListLocal[j].KisyaID],
                                    ClassConst.FontMS9,
                                    this._brush,
                                    new Rectangle(
                                        this._bmpExpect.Width - (i + 1) * RunHorseConst.CellWidth_Tate,
                                        j * RunHorseConst.ComboBoxHeight_Tate + 2,
                                        RunHorseConst.CellWidth_Tate,
                                        RunHorseConst.ComboBoxHeight_Tate),
                                    this._format);
                            }
                            // Here continue and break both move on to the next journalist, since
                            // nothing follows the switch.
                            break;
                        // An unknown group draws nothing for this journalist.
                        default:
                            // Leaves the switch for the next journalist.
                            break;
                    }
                }
            }
            // 横の罫線を描く
            for (int i = 0; i < iCount; i++)
            {
                // 横罫線
                _g.DrawLine(this._borderPen, 0, RunHorseConst.ComboBoxHeight_Tate * (i + 1), RunHorseConst.ExpectPanelWidth_Tate, RunHorseConst.ComboBoxHeight_Tate * (i + 1));
            }
        }

        /// <summary>
        /// 出走表「情報」の横の情報描画
        /// </summary>
        /// <param name="stKisya">記者ごとの予想情報</param>
        private void DrawYokoRunHorseExpect(List<Com.Solvaza.DataClass.RunHorseDataClass.StKisya> stKisya)
        {
            // Horizontal layout: one row per horse and one 18-pixel column per journalist.
            Com.Solvaza.DataClass.RunHorseDataClass.StKisya stDrawKisya;

            // Holds the number of entries in the list being searched.
            int KisyaListCount;
            // Holds the 1-based horse number of the current row.
            int HorseKeyno;
            // 表示する記者数
            int iCount = Common.CMN.GetDispExpectCount();

            // 横の罫線を描く
            for (int i = 0; i < RunHorseConst.HorseGridHeight_Yoko / RunHorseConst.CellHeight_Yoko; i++)
            {
                //(横軸)新罫線
                _g.DrawLine(this._borderPen, 0, RunHorseConst.CellHeight_Yoko * (i + 1), this._bmpExpect.Width, RunHorseConst.CellHeight_Yoko * (i + 1));

                // Rows run top to bottom. 578 / 32 gives 18 rows, and row i's bottom line at y =
                // 32*(i+1) spans the whole bitmap width.
                stDrawKisya = new RunHorseDataClass.StKisya();
                // Counts the entries to search for this row.
                KisyaListCount = (stKisya).Count;
                // Horse row i looks for HorseKey "i+1" as a string. The first match wins.
                HorseKeyno = i + 1;

                // Horse row i looks for HorseKey "i+1" as a string. The first match wins.
                for (int chkIndex = 0; chkIndex < KisyaListCount; chkIndex++)
                {
                    // Horse row i looks for HorseKey "i+1" as a string. The first match wins.
                    if (stKisya[chkIndex].HorseKey.Equals(HorseKeyno.ToString()))
                    {
                        // The search stops at the first entry that matches.
                        stDrawKisya = stKisya[chkIndex];
                        // The search stops at the first entry that matches.
                        break;
                    }
                }

                // A horse with no entry keeps its line but gets no marks.
                if (string.IsNullOrEmpty(stDrawKisya.HorseKey))
                {
                    // Skips to the next row.
                    continue;
                }

                // Column j uses the j-th journalist of the selected group's list.
                for (int j = 0; j < iCount; j++)
                {
                    // Reset before each cell so a red "◎" in the previous cell doesn't make this
                    // one red.
                    this._brush = ClassConst.BlackBrush;

                    // The group decides which configured journalist list gives the ID for column
                    // j. A group not listed draws nothing.
                    switch (CMN.GmemKisyaGroup)
                    {
                        // The East list gives the ID for column j.
                        case Common.ClassConst.KisyaGroupType.East:
                            // A journalist with no mark for this horse leaves the cell empty.
                            if (!stDrawKisya.KisyaInfo.ContainsKey(Common.SetUp.data.KisyaListEast[j].KisyaID))
                            {
                                // Inside the switch, continue goes on to the next journalist.
                                continue;
                            }
                            else
                            {
                                // "＠" is stored back as "◎" and drawn with the red brush.
                                if (stDrawKisya.KisyaInfo[Common.SetUp.data.KisyaListEast[j].KisyaID].Equals("＠"))
                                {
                                    // The red brush is set for this cell only.
                                    this._brush = ClassConst.RedBrush;
                                    // The stored value is replaced with "◎" before drawing.
                                    stDrawKisya.KisyaInfo[Common.SetUp.data.KisyaListEast[j].KisyaID] = "◎";
                                }

                                // Cell for column j and row i: x = j*18 + 1, y = 32*i + 2, size 18
                                // by 32. For j=2 and i=1 that is (37, 34).
                                _g.DrawString(
                                    stDrawKisya.KisyaInfo[Common.SetUp.data.KisyaListEast[j].KisyaID],
                                    ClassConst.FontMS9,
                                    this._brush,
                                    new Rectangle(
                                        j * 18 + 1,
                                        RunHorseConst.CellHeight_Yoko * i + 2,
                                        18,
                                        32),
                                    this._format);
                            }
                            // Here continue and break both move on to the next journalist, since
                            // nothing follows the switch.
                            continue;

                        // The West list gives the ID for column j.
                        case Common.ClassConst.KisyaGroupType.West:
                            // A journalist with no mark for this horse leaves the cell empty.
                            if (!stDrawKisya.KisyaInfo.ContainsKey(Common.SetUp.data.KisyaListWest[j].KisyaID))
                            {
                                // Inside the switch, continue goes on to the next journalist.
                                continue;
                            }
                            else
                            {
                                // "＠" is stored back as "◎" and drawn with the red brush.
                                if (stDrawKisya.KisyaInfo[Common.SetUp.data.KisyaListWest[j].KisyaID].Equals("＠"))
                                {
                                    // The red brush is set for this cell only.
                                    this._brush = ClassConst.RedBrush;
                                    // The stored value is replaced with "◎" before drawing.
                                    stDrawKisya.KisyaInfo[Common.SetUp.data.KisyaListWest[j].KisyaID] = "◎";
                                }
                                // Same cell rectangle as the East case.
                                _g.DrawString(
                                    stDrawKisya.KisyaInfo[Common.SetUp.data.KisyaListWest[j].KisyaID],
                                    ClassConst.FontMS9,
                                    this._brush,
                                    new Rectangle(
                                        j * 18 + 1,
                                        RunHorseConst.CellHeight_Yoko * i + 2,
                                        18,
                                        32),
                                    this._format);
                            }
                            // Here continue and break both move on to the next journalist, since
                            // nothing follows the switch.
                            continue;
                        // The Local list gives the ID for column j.
                        case Common.ClassConst.KisyaGroupType.Local:
                            // A journalist with no mark for this horse leaves the cell empty.
                            if (!stDrawKisya.KisyaInfo.ContainsKey(Common.SetUp.data.KisyaListLocal[j].KisyaID))
                            {
                                // Inside the switch, continue goes on to the next journalist.
                                continue;
                            }
                            else
                            {
                                // "＠" is stored back as "◎" and drawn with the red brush.
                                if (stDrawKisya.KisyaInfo[Common.SetUp.data.KisyaListLocal[j].KisyaID].Equals("＠"))
                                {
                                    // The red brush is set for this cell only.
                                    this._brush = ClassConst.RedBrush;
                                    // The stored value is replaced with "◎" before drawing.
                                    stDrawKisya.KisyaInfo[Common.SetUp.data.KisyaListLocal[j].KisyaID] = "◎";
                                }

                                // Same cell rectangle as the East case.
                                _g.DrawString(
                                    stDrawKisya.KisyaInfo[Common.SetUp.data.KisyaListLocal[j].KisyaID],
                                    ClassConst.FontMS9,
                                    this._brush,
                                    new Rectangle(
                                        j * 18 + 1,
                                        RunHorseConst.CellHeight_Yoko * i + 2,
                                        18,
                                        32),
                                    this._format);
                            }
                            // Here continue and break both move on to the next journalist, since
                            // nothing follows the switch.
                            break;
                        // An unknown group draws nothing for this journalist.
                        default:
                            // Leaves the switch for the next journalist.
                            break;
                    }
                }
            }
            // 縦の罫線を描く
            for (int i = 0; i < iCount; i++)
            {
                // Column separators at x = 0, 18, 36 and so on, one per displayed journalist, each
                // running down 577 pixels.
                _g.DrawLine(this._borderPen, i * 18, 0, i * 18, RunHorseConst.ExpectPanelHeight_Yoko);
            }
            // Top border. Row lines above only cover the bottom edge of each row.
            _g.DrawLine(this._borderPen, 0, 0, this._bmpExpect.Width, 0);
        }
        #endregion
    }
    #endregion
}

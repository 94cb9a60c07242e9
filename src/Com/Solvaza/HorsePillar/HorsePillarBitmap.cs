/*
 * Paints one HorsePillarDataClass.StHorseSenseki record into a Bitmap that the class owns and that
 * callers read through dispBitmap. DrawHorsePillar clears the image and turns the record into a
 * fixed array of display strings for its layout type: twelve slots for the vertical form, five for
 * the horizontal. It then passes that array to the matching draw routine, which places each slot
 * by its index. DrawCross, DrawImagedata and DrawMark1 add the dash-joined sequence and the corner
 * marker. All routines share the one Graphics, brush and StringFormats made in the constructor,
 * and the orientation is fixed per instance.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using Com.Solvaza.Common;
using Com.Solvaza.DataClass;

namespace Com.Solvaza.HorsePillar
{
	public class HorsePillarBitmap
	{
		/// <summary>
		/// Fixed-size canvas created once and painted over in place, so each draw must fill the
		/// background first or leftovers from the previous record stay visible.
		/// </summary>
		private Bitmap m_dispBitmap;
		/// <summary>
		/// Single Graphics bound to m_dispBitmap and shared by every drawing method; any state
		/// changed on it, such as SmoothingMode in DrawMark1, must be set back or it carries into
		/// later draws.
		/// </summary>
		private Graphics m_dispGraphics;
		/// <summary>
		/// Centred both ways; used only for the vertical title strip.
		/// </summary>
		private StringFormat m_stringLeft;
		/// <summary>
		/// The constructor sets no alignment on this one, so it keeps the default near alignment
		/// and text drawn with it starts at the given point.
		/// </summary>
		private StringFormat m_stringRight;
		private StringFormat m_stringCenter;
		/// <summary>
		/// Set once; it picks the vertical or horizontal builder, draw routine, title layout and
		/// marker position, and the row pitch in DrawCross.
		/// </summary>
		private bool m_isVertical;
		/// <summary>
		/// Dark grey used both for ordinary text and for the filled bands that carry white text.
		/// </summary>
		private SolidBrush m_brushClass;

		public Bitmap dispBitmap
		{
			get{return m_dispBitmap;}
		}

		public HorsePillarBitmap( bool isVertical, int iWidth, int iHeight )
		{
			m_isVertical = isVertical;
			m_dispBitmap = new Bitmap(iWidth, iHeight);
			m_dispGraphics = Graphics.FromImage(m_dispBitmap);
			// Draws text as one-bit, grid-fitted glyphs, so the small fonts stay crisp with no
			// anti-aliased edges.
			m_dispGraphics.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
			m_stringLeft = new StringFormat();
			m_stringRight = new StringFormat();
			m_stringCenter = new StringFormat();
			m_stringLeft.LineAlignment = StringAlignment.Center;
			m_stringLeft.Alignment = StringAlignment.Center;

			m_stringCenter.Alignment = StringAlignment.Center;
			m_stringCenter.LineAlignment = StringAlignment.Center;
			m_brushClass = new SolidBrush(Color.FromArgb(51, 51, 51));
		}

		public void Dispose()
		{
			// After this, the bitmap returned by dispBitmap must no longer be used.
			m_dispBitmap.Dispose();
			m_dispGraphics.Dispose();
			m_stringLeft.Dispose();
			m_stringRight.Dispose();
			m_stringCenter.Dispose();
		}

		public void DrawHorsePillar(HorsePillarDataClass.StHorseSenseki data, Color color)
		{
			// Cleared first because the same bitmap is reused from one record to the next.
			DrawInitImage(color);
			string[] strData = null;
			if (m_isVertical)
			{
				// Each builder fills only the slots its layout uses, and the draw routine for the
				// same layout reads slots by fixed index, so the two switch statements must be
				// changed together.
				strData = SetVerticalData(ref data);
				DrawVertical(strData, data.typeLayout);
			}
			else
			{
				strData = SetHorizontalData(ref data);
				DrawHorizontal(strData, data.typeLayout);
			}

			//着順のみ
			if (data.typeLayout == CMN.LayoutType.Nomal || data.typeLayout == CMN.LayoutType.Kyuyou)
			{
				// The corner text here comes from the first entry of strJyuniList; the return
				// skips the branch below, so at most one corner item is drawn.
				if (data.ijyoCD == CMN.IjyoCD.Nomal)
				{
					// Keeps two characters when the text is longer than two, else one: '123' gives
					// '12', and '5x' gives '5'. The first entry must hold at least one character.
					if (data.strJyuniList[0].Length > 2)
					{
						DrawImagedata(data.strJyuniList[0].Substring(0, 2), data.strBabaState);
					}
					else
					{
						DrawImagedata(data.strJyuniList[0].Substring(0, 1), data.strBabaState);
					}
					return;
				}
			}
			// Reached for Torikesi, or for Nomal and Kyuyou when ijyoCD is not normal. The
			// CMN.GetIjyoString text is drawn with an empty mark code, so no marker shape is drawn
			// and the text stays dark grey.
			if (data.typeLayout == CMN.LayoutType.Nomal || data.typeLayout == CMN.LayoutType.Torikesi || data.typeLayout == CMN.LayoutType.Kyuyou)
			{
				if (data.ijyoCD != CMN.IjyoCD.Nomal)
				{
					string strIjyo = CMN.GetIjyoString(data.ijyoCD, 1);
					DrawImagedata(strIjyo, "");
				}
			}
		}

		#region 縦書きデータ設定

		/// <summary>
		/// Builds the twelve vertical slots; a slot's index is its row in DrawVertical, which puts
		/// row i at y = 1 + 11*i. Slots a layout does not set stay null.
		/// </summary>
		private string[] SetVerticalData(ref HorsePillarDataClass.StHorseSenseki data)
		{
			string[] strData = new string[12];
			string strDate = "";
			string strPlace = "";
			string strJockey = "";
			// The length check guards Substring(3). The first three characters are dropped, 月
			// becomes '.' and 日 is removed, so a remainder of '5月3日' becomes '5.3'.
			if (!string.IsNullOrEmpty(data.strRaceDate) && data.strRaceDate.Length > 3)
			{	//月日を取り出し[.]追加
				strDate = data.strRaceDate.Substring(3).Replace("月", ".");
				strDate = strDate.Replace("日", "");
			}
			if (!string.IsNullOrEmpty(data.strPlace))
			{	//"大井"の場合は1文字にする
				// The result of CMN.SetLimitString with 1 is replaced by 名 when strPlace is
				// exactly 中京.
				strPlace = CMN.SetLimitString(data.strPlace, 1);
				if (data.strPlace.Equals("中京"))
				{
					strPlace = "名";
				}
			}
			switch (data.typeLayout)
			{
				case CMN.LayoutType.Nomal:
					strData[0] = strPlace + strDate;
					strData[1] = data.strRaceRName;
					strData[2] = data.strGrade;
					// Only an iHandicap of 1 appends H to the grade row.
					if (data.iHandicap == 1)
					{
						strData[2] += "H";
					}
					// strCourseKyori loses its 'm', so '1600m' follows strBaba as '1600'.
					strData[3] = data.strBaba + data.strCourseKyori.Replace("m", "");
					// strRaceTime drops ':' and '.', so '1:34.5' becomes '1345', followed by
					// strDiffTime. An empty strRaceTime leaves the whole row empty, strDiffTime
					// included.
					strData[4] = string.IsNullOrEmpty(data.strRaceTime) ? "" : data.strRaceTime.Replace(":", "").Replace(".", "") + data.strDiffTime;
					// '.0' is removed before any other '.', so '55.0' gives '55' and '52.5' gives
					// '525'. The strJockey text is appended after it.
					strData[5] = string.IsNullOrEmpty(data.strFutan) ? "" : data.strFutan.Replace(".0", "").Replace(".", "");
					strJockey = "";
					if(!string.IsNullOrEmpty(data.strJockey))
						strJockey = CMN.SetLimitString(data.strJockey, 3);
					strData[5] += strJockey;
					strData[6] = data.strNinki.Replace("人気", "人") + data.strHorseWeight.Replace("kg", "");
					strData[7] = data.strPace.Replace("ペース", "") + " " + data.strAgariSecond;
					strData[8] = data.strPosition + data.strDiffSH;
					strData[9] = data.strPassRanking;
					// Slots 9 and 10 are not drawn as rows; DrawVertical passes them to DrawCross
					// as the sequence and its flag list.
					strData[10] = data.strFuriFlag;
					// Slot 11 is drawn on row 3, right after the slot 3 text, not on a row of its
					// own.
					strData[11] = data.strRyakuClassJyoken2;
					break;
				case CMN.LayoutType.Kyuyou:
					strData[0] = strPlace + strDate;
					strData[1] = data.strRaceRName;
					strData[2] = data.strGrade;
					if(data.iHandicap == 1)
					{
						strData[2] += "H";
					}
					strData[3] = data.strBaba + data.strCourseKyori.Replace("m", "");
					strData[4] = string.IsNullOrEmpty(data.strRaceTime) ? "" : data.strRaceTime.Replace(":", "").Replace(".", "") + data.strDiffTime;
					strData[5] = string.IsNullOrEmpty(data.strFutan) ? "" : data.strFutan.Replace(".0", "").Replace(".", "");
					strJockey = "";
					if(!string.IsNullOrEmpty(data.strJockey))
						strJockey = CMN.SetLimitString(data.strJockey, 3);
					strData[5] += strJockey;
					strData[6] = data.strNinki.Replace("人気", "人") + data.strHorseWeight.Replace("kg", "");
					strData[7] = data.strPace.Replace("ペース", "") + " " + data.strAgariSecond;
					// Rows 8 and 9 become the white-on-dark band in DrawVertical. Slot 10 stays
					// null because this layout draws no sequence.
					strData[8] = "休養";
					strData[9] = data.strKyuyouKikan;
					strData[11] = data.strRyakuClassJyoken2;
					break;
				case CMN.LayoutType.Houboku:
					// Rows 0 and 1 go on a dark band; the other set slots fill rows 3 and 6 to 9.
					strData[0] = "休養";
					strData[1] = data.strKyuyouKikan;
					strData[3] = data.strKyuyouRiyu;
					strData[6] = "鉄砲";
					strData[7] = data.strKyuyouFirst;
					strData[8] = "２走目";
					strData[9] = data.strKyuyouSecond;
					break;
				case CMN.LayoutType.Torikesi:
					strData[0] = strPlace + strDate;
					strData[1] = data.strRaceRName;
					strData[2] = data.strGrade;
					if (data.iHandicap == 1)
					{
						strData[2] += "H";
					}
					strData[3] = data.strBaba + data.strCourseKyori.Replace("m", "");
					// Unlike Nomal, strRaceTime is shown unchanged, with a placeholder when it is
					// empty.
					if (string.IsNullOrEmpty(data.strRaceTime))
					{
						strData[4] = "－－－";
					}
					else
					{
						strData[4] = data.strRaceTime;
					}
					// Row 8 is drawn in a rectangle two rows tall so this text can wrap.
					strData[8] = data.strIjyoRiyu;
					strData[11] = data.strRyakuClassJyoken2;
					break;
				case CMN.LayoutType.SinbaBirthday:
					// Label and value pairs sit at even and odd slots; DrawVertical skips any pair
					// whose value is empty.
					strData[0] = "生年月日";
					strData[1] = data.strSinbaBirthDay;
					strData[2] = "仕上り";
					strData[3] = data.strSinbaState;
					strData[4] = "スタート";
					strData[5] = data.strSinbaStart;
					strData[6] = "初戦";
					strData[7] = data.strSinbaFirst;
					break;
				case CMN.LayoutType.SinbaSeiseki:
					strData[1] = data.strChokyosiName;
					strData[2] = "新馬成績";
					strData[4] = data.strChokyosiS1Year;
					strData[5] = data.strChokyosiS1;
					strData[6] = data.strChokyosiS2Year;
					strData[7] = data.strChokyosiS2;
					strData[8] = data.strChokyosiS3Year;
					strData[9] = data.strChokyosiS3;
					break;
				case CMN.LayoutType.LocalSeiseki:
					// Row positions depend on whether strLocalS2 is empty: two groups at rows 2-3
					// and 6-7, or three groups at rows 2-3, 5-6 and 8-9.
					strData[0] = "地方成績";
					strData[3] = data.strLocalS;
					if(string.IsNullOrEmpty(data.strLocalS2))
					{
						strData[2] = data.strLocalTitle1;
						strData[6] = data.strLocalChuouTitle;
						strData[7] = data.strLocalChuouS;
					}
					else
					{
						strData[2] = data.strLocalTitle1;
						strData[5] = data.strLocalTitle2;
						strData[6] = data.strLocalS2;
						strData[8] = data.strLocalChuouTitle;
						strData[9] = data.strLocalChuouS;
					}
					break;
				case CMN.LayoutType.SinbaKyodai:
					// Two groups of three slots; DrawVertical draws each group as one vertical
					// column.
					strData[0] = data.strKyodaiKankei1;
					strData[1] = data.strKyodaiName1;
					strData[2] = data.strKyodaiS1;
					strData[3] = data.strKyodaiKankei2;
					strData[4] = data.strKyodaiName2;
					strData[5] = data.strKyodaiS2;
					break;
				case CMN.LayoutType.SuiteiBaTaijyu:
					strData[0] = "推定馬体重";
					strData[1] = data.strHorseWeight.Replace("kg", "");
					break;
			}
			return strData;
		}
		#endregion 縦書きデータ設定

		#region 縦書き描画
		/// <summary>
		/// Draws the vertical form: most rows are stacked 11 pixels apart, and filled dark bands
		/// with white bold text mark heading rows.
		/// </summary>
		private void DrawVertical(string[] strData, CMN.LayoutType type)
		{
			int interval = 11;	//行間
			SizeF size;
			StringFormat format = new StringFormat();
			// Used only by SinbaKyodai and SuiteiBaTaijyu, which write text top to bottom as a
			// column.
			format.FormatFlags = StringFormatFlags.DirectionVertical;
			switch(type)
			{
				case CMN.LayoutType.Nomal:
					// Draws rows 0 to 8 (12 minus 3); rows 9 and 10 go to DrawCross, and row 11
					// goes beside row 3.
					for(int i=0; i<strData.Length-3; i++)
					{
						m_dispGraphics.DrawString(strData[i], ClassConst.FontMSP7, m_brushClass, 0f, 1 + i * interval, m_stringRight);
					}
					// Slot 11 starts 5 pixels before the end of the measured width of row 3, on
					// the same line.
					size = m_dispGraphics.MeasureString(strData[3], ClassConst.FontMSP7);
					m_dispGraphics.DrawString(strData[11], ClassConst.FontMSP7, m_brushClass, size.Width - 5f, 1 + 3 * interval, m_stringRight);
					// With start 9, DrawCross uses y = 1 + 11*9 = 100, which matches the row
					// formula.
					DrawCross(9, strData[10], strData[9], 0);
					break;
				case CMN.LayoutType.Torikesi:
					// Draws rows 0 to 9; row 8 gets a rectangle two rows tall and nearly full
					// width so long text can wrap.
					for (int i = 0; i < strData.Length - 2; i++)
					{
						if (i == 8)
						{
							m_dispGraphics.DrawString(strData[i], ClassConst.FontMSP7, m_brushClass, new Rectangle(1, 1 + i * interval, m_dispBitmap.Width - 2, interval * 2), m_stringRight);
						}
						else
						{
							m_dispGraphics.DrawString(strData[i], ClassConst.FontMSP7, m_brushClass, 0f, 1 + i * interval, m_stringRight);
						}
					}
					size = m_dispGraphics.MeasureString(strData[3], ClassConst.FontMSP7);
					m_dispGraphics.DrawString(strData[11], ClassConst.FontMSP7, m_brushClass, size.Width - 5f, 1 + 3 * interval, m_stringRight);
					break;
				case CMN.LayoutType.Kyuyou:
					// Draws rows 0 to 7 only; rows 8 and 9 go into the band below.
					for (int i = 0; i < strData.Length - 4; i++)
					{
						m_dispGraphics.DrawString(strData[i], ClassConst.FontMSP7, m_brushClass, 0f, 1 + i * interval, m_stringRight);
					}
					size = m_dispGraphics.MeasureString(strData[3], ClassConst.FontMSP7);
					m_dispGraphics.DrawString(strData[11], ClassConst.FontMSP7, m_brushClass, size.Width - 5f, 1 + 3 * interval, m_stringRight);

					//最終戦の反転の黒色
					m_dispGraphics.FillRectangle(m_brushClass, 0, 3 + interval * 8 - 2, m_dispBitmap.Width, (interval + 2) * 2);
					// The band starts at y = 3 + 88 - 2 = 89 and is 26 pixels tall, covering rows
					// 8 and 9. Each white line sits in a 13-pixel rectangle, at y = 90 and y =
					// 101.
					m_dispGraphics.DrawString(strData[8], ClassConst.FontMSP7B, Brushes.White, new Rectangle(0, 2 + interval * 8, m_dispBitmap.Width, interval + 2), m_stringCenter);
					m_dispGraphics.DrawString(strData[9], ClassConst.FontMSP7B, Brushes.White, new Rectangle(0, 2 + interval * 9, m_dispBitmap.Width, interval + 2), m_stringCenter);
					break;
				case CMN.LayoutType.Houboku:
					// Top band from y = 1, 26 pixels tall, behind rows 0 and 1.
					m_dispGraphics.FillRectangle(m_brushClass, 0, 3 - 2, m_dispBitmap.Width, (interval + 2) * 2);
					m_dispGraphics.DrawString(strData[0], ClassConst.FontMSP7B, Brushes.White, new Rectangle(0, 2, m_dispBitmap.Width, 13), m_stringCenter);
					m_dispGraphics.DrawString(strData[1], ClassConst.FontMSP7B, Brushes.White, new Rectangle(0, 2 + interval, m_dispBitmap.Width, 13), m_stringCenter);
					// Rows 2 to 9 start 3 pixels lower than usual, at y = 3 + 11*i.
					for (int i = 2; i < strData.Length - 2; i++)
					{
						// Rows 7 and 9 use an 8-pixel-high rectangle that reaches one pixel past
						// each side, and row 3 spans two rows so it can wrap.
						if (i == 7|| i == 9)
						{
							m_dispGraphics.DrawString(strData[i], ClassConst.FontMSP7, m_brushClass, new Rectangle(-1, 3 + interval * i, m_dispBitmap.Width + 2, 8), m_stringCenter);
						}
						else if (i == 3)
						{
							m_dispGraphics.DrawString(strData[i], ClassConst.FontMSP7, m_brushClass, new Rectangle(0, 3 + interval * i, m_dispBitmap.Width, interval*2), m_stringCenter);
						}
						else
						{
							m_dispGraphics.DrawString(strData[i], ClassConst.FontMSP7, m_brushClass, new Rectangle(0, 3 + interval * i, m_dispBitmap.Width, interval), m_stringCenter);
						}
					}
					break;
				case CMN.LayoutType.SinbaBirthday:
					// Steps i = 0, 2, 4, 6 (i < 12 - 4), one pair per step, on a 14-pixel pitch
					// per slot. For i = 2 the band is at y = 30, the label at y = 29 and the value
					// at y = 44.
					for (int i = 0; i < strData.Length - 4; i+=2)
					{
						//項目の反転の黒色
						if (!string.IsNullOrEmpty(strData[i + 1]))
						{
							m_dispGraphics.FillRectangle(m_brushClass, 0, 2 + (interval + 3) * i, m_dispBitmap.Width, interval + 2);
							m_dispGraphics.DrawString(strData[i], ClassConst.FontMSP7B, Brushes.White, new Rectangle(0, 1 + (interval + 3) * i, m_dispBitmap.Width, interval + 3), m_stringCenter);
							m_dispGraphics.DrawString(strData[i + 1], ClassConst.FontMSP7, m_brushClass, new Rectangle(0, 2 + (interval + 3) * (i + 1), m_dispBitmap.Width, interval + 3), m_stringCenter);
						}
					}
					break;
				case CMN.LayoutType.SinbaSeiseki:
					// Draws rows 0 to 9; rows 5, 7 and 9 hold the record values and use the
					// narrow, slightly wider rectangle.
					for (int i = 0; i < strData.Length - 2; i++)
					{
						if (i == 5 || i == 7 || i == 9)
						{
							m_dispGraphics.DrawString(strData[i], ClassConst.FontMSP7, m_brushClass, new Rectangle(-1, 3 + interval * i, m_dispBitmap.Width + 2, 8), m_stringCenter);
						}
						else
						{
							m_dispGraphics.DrawString(strData[i], ClassConst.FontMSP7, m_brushClass, new Rectangle(0, 3 + interval * i, m_dispBitmap.Width, interval), m_stringCenter);
						}
					}
					break;
				case CMN.LayoutType.LocalSeiseki:
					m_dispGraphics.FillRectangle(m_brushClass, 0, 2, m_dispBitmap.Width, interval + 2);
					m_dispGraphics.DrawString(strData[0], ClassConst.FontMSP7B, Brushes.White, new Rectangle(0, 2, m_dispBitmap.Width, interval + 2), m_stringCenter);
					// Draws rows 2 to 9. The test on slot 5 picks which rows get the narrow
					// rectangle: rows 3 and 7 when it is empty, else rows 3, 6 and 9.
					for (int i = 2; i < strData.Length - 2; i++)
					{
						if (string.IsNullOrEmpty(strData[5]))
						{
							if (i == 3 || i == 7)
							{
								m_dispGraphics.DrawString(strData[i], ClassConst.FontMSP7, m_brushClass, new Rectangle(-1, 3 + interval * i, m_dispBitmap.Width + 2, 8), m_stringCenter);
							}
							else
							{
								m_dispGraphics.DrawString(strData[i], ClassConst.FontMSP7, m_brushClass, new Rectangle(0, 3 + interval * i, m_dispBitmap.Width, interval), m_stringCenter);
							}
						}
						else
						{
							if (i == 3 || i == 6 || i == 9)
							{
								m_dispGraphics.DrawString(strData[i], ClassConst.FontMSP7, m_brushClass, new Rectangle(-1, 3 + interval * i, m_dispBitmap.Width + 2, 8), m_stringCenter);
							}
							else
							{
								m_dispGraphics.DrawString(strData[i], ClassConst.FontMSP7, m_brushClass, new Rectangle(0, 3 + interval * i, m_dispBitmap.Width, interval), m_stringCenter);
							}
						}
					}
					break;
				case CMN.LayoutType.SinbaKyodai:
					// Two vertical columns drawn from the top: the first group at x = 37, the
					// second at x = 13.
					m_dispGraphics.DrawString(strData[0] + " " + strData[1], ClassConst.FontMSP7, m_brushClass, 37, 0, format);
					if (!string.IsNullOrEmpty(strData[2]))
					{
						// A numeric value is drawn in three pieces: a vertical '（' at y = 85, the
						// number drawn horizontally at y = 89 and moved 2 pixels left per digit
						// ('12' lands at x = 27), then a vertical '勝）' at y = 98. Other text is
						// drawn in brackets as one vertical string.
						if (CMN.vrIsNumeric(strData[2]))
						{
							m_dispGraphics.DrawString("（", ClassConst.FontMSP7, m_brushClass, 27, 85, format);
							m_dispGraphics.DrawString(strData[2], ClassConst.FontMSP7, m_brushClass, 31 - strData[2].Length * 2, 89);
							m_dispGraphics.DrawString("勝）", ClassConst.FontMSP7, m_brushClass, 27, 98, format);
						}
						else
						{
							m_dispGraphics.DrawString("（" + strData[2] + "）", ClassConst.FontMSP7, m_brushClass, 27, 85, format);
						}
					}

					m_dispGraphics.DrawString(strData[3] + " " + strData[4], ClassConst.FontMSP7, m_brushClass, 13, 0, format);
					if (!string.IsNullOrEmpty(strData[5]))
					{
						if (CMN.vrIsNumeric(strData[5]))
						{
							m_dispGraphics.DrawString("（", ClassConst.FontMSP7, m_brushClass, 3, 85, format);
							m_dispGraphics.DrawString(strData[5], ClassConst.FontMSP7, m_brushClass, 7 - strData[5].Length * 2, 89);
							m_dispGraphics.DrawString("勝）", ClassConst.FontMSP7, m_brushClass, 3, 98, format);
						}
						else
						{
							m_dispGraphics.DrawString("（" + strData[5] + "）", ClassConst.FontMSP7, m_brushClass, 3, 85, format);
						}
					}
					break;
				case CMN.LayoutType.SuiteiBaTaijyu:
					// Centred vertical format for the value, which is placed in the lower half of
					// the bitmap.
					StringFormat stringFormat = new StringFormat();
					stringFormat.Alignment = StringAlignment.Center;
					stringFormat.LineAlignment = StringAlignment.Center;
					stringFormat.FormatFlags = StringFormatFlags.DirectionVertical;
					if (!string.IsNullOrEmpty(strData[1]))
					{
						// The slot text goes through CMN.vrStoW before '㌔' is appended; the label
						// is drawn in the x = 37 column.
						string strWeight = CMN.vrStoW(strData[1]);
						m_dispGraphics.DrawString(strData[0], ClassConst.FontMSP7, m_brushClass, 37, 0, format);
						m_dispGraphics.DrawString(strWeight + "㌔", ClassConst.FontMSP8B, m_brushClass, new Rectangle(0, m_dispBitmap.Height / 2, m_dispBitmap.Width, m_dispBitmap.Height / 2), stringFormat);
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Draws a dash-joined sequence on one line, starting at x on row start. strCross is split
		/// on '-' and strCrossIndex on '.'. Flag 0 adds a leading 遅, and flag n+1 colours item n of
		/// the padded array red. The pitch is 11 with a 1-pixel offset in vertical mode and 9 with
		/// none in horizontal mode, matching the row formulas of the two draw routines.
		/// </summary>
		private void DrawCross(int start, string strCrossIndex, string strCross, int x)
		{
			int i;
			int bunbo = 0;
			int startpos = x;
			int dummy = 0;
			string[] strArrayCross;
			char[] charCross = { '-', '.' };
			SolidBrush brush;
			if (m_isVertical)
			{
				bunbo = 11;
				dummy = 1;
			}
			else
			{
				bunbo = 9;
				dummy = 0;
			}
			strArrayCross = strCross.Split(charCross[0]);
			string[] arrayCrossIndex = strCrossIndex.Split(charCross[1]);
			// One or two items move to slots 1 and 2 of a three-slot array. Slot 0 stays null, so
			// the loop indents 6 pixels first: '3-4' becomes [null, '3', '4'] and '5' becomes
			// [null, '5', null].
			if (strArrayCross.Length <= 2)
			{
				string[] strDum1 = new string[3];
				strDum1[1] = strArrayCross[0];
				if (strArrayCross.Length == 2)
				{
					strDum1[2] = strArrayCross[1];
				}
				strArrayCross = strDum1;
			}
			SizeF size;
			string strPrev = "";
			// A first flag of '1' draws 遅 and makes it the previous text, so the first item is
			// pushed right by its width minus 3.
			if (arrayCrossIndex.Length != 0 && arrayCrossIndex[0].Equals("1"))
			{
				m_dispGraphics.DrawString("遅", ClassConst.FontMSP7, m_brushClass, x, dummy + bunbo * start, m_stringRight);
				strPrev = "遅";
			}
			// An empty item adds 6 pixels. A drawn item is first moved past the previous text by
			// that text's measured width minus 3, then past itself the same way.
			for (i = 0; i < strArrayCross.Length; i++)
			{
				if (string.IsNullOrEmpty(strArrayCross[i]))
				{
					startpos += 6;
				}
				else
				{
					// Flags are read one place later than items because flag 0 belongs to the 遅
					// marker.
					if (arrayCrossIndex.Length > i + 1 && arrayCrossIndex[i + 1].Equals("1"))
					{
						brush = ClassConst.RedBrush;
					}
					else
					{
						brush = ClassConst.BlackBrush;
					}
					size = m_dispGraphics.MeasureString(strPrev, ClassConst.FontMSP7);
					if (size.Width > 0)
					{
						startpos += (int)size.Width - 3;
					}
					m_dispGraphics.DrawString(strArrayCross[i], ClassConst.FontMSP7, brush, startpos, dummy + bunbo * start, m_stringRight);
					strPrev = strArrayCross[i];
					size = m_dispGraphics.MeasureString(strPrev, ClassConst.FontMSP7);
					startpos = startpos + (int)size.Width - 3;
					// A dash is drawn only between two non-empty items, yet strPrev becomes '-' in
					// both cases, so the next drawn item is also shifted by the dash width minus
					// 3.
					if (i != strArrayCross.Length - 1)
					{
						if(!string.IsNullOrEmpty(strArrayCross[i+1]))
							m_dispGraphics.DrawString("-", ClassConst.FontMSP7, m_brushClass, startpos, dummy + bunbo * start, m_stringRight);
					}
					strPrev = "-";
				}
			}
		}
		#endregion 縦書き描画

		#region 横書きデータ設定

		/// <summary>
		/// Builds the five horizontal slots. Slots 0 to 2 are text lines, and some layouts pack
		/// comma-separated cells that DrawHorizontal splits into columns. Slots 3 and 4 carry the
		/// Nomal sequence and flags, or the text for the dark box on the right.
		/// </summary>
		private string[] SetHorizontalData(ref HorsePillarDataClass.StHorseSenseki data)
		{
			string[] strData = new string[5];
			string strDate = "";
			string strPlace ="";
			string strEquip = "";
			if (!string.IsNullOrEmpty(data.strRaceDate) && data.strRaceDate.Length > 3)
			{
				strDate = data.strRaceDate.Substring(3).Replace("月", ".");
				strDate = strDate.Replace("日", "");
			}
			if (!string.IsNullOrEmpty(data.strPlace))
			{	//"大井"の場合は1文字にする
				strPlace = CMN.SetLimitString(data.strPlace, 1);
				if (data.strPlace.Equals("中京"))
				{
					strPlace = "名";
				}
			}
			switch (data.typeLayout)
			{
				case CMN.LayoutType.Nomal:
					// strGrade goes through CMN.SetLimitByte with 8 before any H is appended.
					strData[0] = strPlace + strDate +" " + data.strRaceRName + " " + CMN.SetLimitByte(data.strGrade, 8);
					if (data.iHandicap == 1)
					{
						strData[0] += "H";
					}
					strData[1] = data.strBaba + data.strCourseKyori.Replace("m", "") + data.strRyakuClassJyoken2;
					if (!string.IsNullOrEmpty(data.strRaceTime))
					{
						strData[1] += " " + data.strRaceTime.Replace(":", "").Replace(".", "") + data.strDiffTime;
					}
					if (!string.IsNullOrEmpty(data.strJockey))
					{
						strData[1] += " " + CMN.SetLimitString(data.strJockey, 3);
					}
					// A line under 20 characters gets one space before the strFutan text; a longer
					// one gets none.
					if (strData[1].Length < 20)
					{
						strData[1] += " ";
					}
					if (!string.IsNullOrEmpty(data.strFutan))
					{
						strData[1] += data.strFutan.Replace(".0", "").Replace(".", "");
					}
					// strPace loses 'ペース', and strNinki turns '人気' into '人', so '3人気' ends the
					// line as '3人'.
					strData[2] = data.strPace.Replace("ペース", "") + data.strAgariSecond + data.strDiffSH +  " " + data.strPosition + " " + data.strHorseWeight.Replace("kg", "") + " ";
					strData[2] += data.strNinki.Replace("人気", "人");
					strData[3] = data.strPassRanking;
					strData[4] = data.strFuriFlag;
					break;
				case CMN.LayoutType.Kyuyou:
					strData[0] = strPlace + strDate +" " + data.strRaceRName + " " + CMN.SetLimitByte(data.strGrade, 8);
					if (data.iHandicap == 1)
					{
						strData[0] += "H";
					}
					strData[1] = data.strBaba + data.strCourseKyori.Replace("m", "") + data.strRyakuClassJyoken2;
					if (!string.IsNullOrEmpty(data.strRaceTime))
					{
						strData[1] += " " + data.strRaceTime.Replace(":", "").Replace(".", "") + data.strDiffTime;
					}
					if (!string.IsNullOrEmpty(data.strJockey))
					{
						strData[1] += " " + CMN.SetLimitString(data.strJockey, 3);
					}
					if (strData[1].Length < 20)
					{
						strData[1] += " ";
					}
					if (!string.IsNullOrEmpty(data.strFutan))
					{
						strData[1] += data.strFutan.Replace(".0", "").Replace(".", "");
					}
					// Same as Nomal but without strPosition; slot 3 becomes strKyuyouKikan plus 休
					// for the dark box.
					strData[2] = data.strPace.Replace("ペース", "") + data.strAgariSecond + data.strDiffSH +  " " + data.strHorseWeight.Replace("kg", "") + " ";
					strData[2] += data.strNinki.Replace("人気", "人");
					strData[3] = data.strKyuyouKikan + "休";
					break;
				case CMN.LayoutType.Houboku:
					// Two comma cells per slot, headings in slot 0 and values in slot 1, drawn as
					// left and right halves.
					strData[0] = "鉄砲,２走目";
					strData[1] = data.strKyuyouFirst + "," + data.strKyuyouSecond;
					strData[2] = data.strKyuyouKikan + "休";
					strData[3] = data.strKyuyouRiyu;
					break;
				case CMN.LayoutType.Torikesi:
					strData[0] = strPlace + strDate + " " + data.strRaceRName + " " + CMN.SetLimitByte(data.strGrade, 8);
					if (data.iHandicap == 1)
					{
						strData[0] += "H";
					}
					if (string.IsNullOrEmpty(data.strRaceTime))
					{
						strData[1] = "－－－";
					}
					else
					{
						strData[1] = data.strRaceTime;
					}
					strData[2] = data.strIjyoRiyu;
					strData[3] = "";
					break;
				case CMN.LayoutType.SinbaBirthday:
					// Four headings and four values joined by commas; DrawHorizontal relies on
					// both lists having four cells.
					strData[0] = "生年月日,仕上り,スタート,初戦";
					strData[1] = data.strSinbaBirthDay + "," + data.strSinbaState + "," + data.strSinbaStart + "," + data.strSinbaFirst;
					strData[2] = "";
					strData[3] = "";
					break;
				case CMN.LayoutType.SinbaSeiseki:
					strData[0] = data.strChokyosiName + "  新馬成績";
					strData[1] = data.strChokyosiS1Year + "," + data.strChokyosiS2Year + "," + data.strChokyosiS3Year;
					strData[2] = data.strChokyosiS1 + "," + data.strChokyosiS2 + "," + data.strChokyosiS3;
					strData[3] = "";
					break;
				case CMN.LayoutType.LocalSeiseki:
					strData[0] = "地方成績";
					// Two or three cells per slot, depending on strLocalS2; DrawHorizontal divides
					// the width by the cell count.
					if(string.IsNullOrEmpty(data.strLocalS2))
					{
						strData[1] = data.strLocalTitle1 + "," + data.strLocalChuouTitle;
						strData[2] = data.strLocalS + "," + data.strLocalChuouS;
					}
					else
					{
						strData[1] = data.strLocalTitle1 + "," + data.strLocalTitle2 + "," + data.strLocalChuouTitle;
						strData[2] = data.strLocalS + "," + data.strLocalS2 + "," + data.strLocalChuouS;
					}
					strData[3] = "";
					break;
				case CMN.LayoutType.SinbaKyodai:
					// A numeric value gets 勝 inside the brackets, other text gets only the
					// brackets, and an empty value gets no bracket at all.
					if (!string.IsNullOrEmpty(data.strKyodaiS1))
					{
						if (CMN.vrIsNumeric(data.strKyodaiS1))
						{
							strEquip = "（" + data.strKyodaiS1 + "勝）";
						}
						else
						{
							strEquip = "（" + data.strKyodaiS1 + "）";
						}
					}
					strData[0] = data.strKyodaiKankei1 + " " + data.strKyodaiName1 + " " + strEquip;

					// Reset so the first group's bracket text is not reused when strKyodaiS2 is
					// empty.
					strEquip = "";
					if (!string.IsNullOrEmpty(data.strKyodaiS2))
					{
						if(CMN.vrIsNumeric(data.strKyodaiS2))
						{
							strEquip = "（" + data.strKyodaiS2 + "勝）";
						}
						else
						{
							strEquip = "（" + data.strKyodaiS2 + "）";
						}
					}
					strData[1] = data.strKyodaiKankei2 + " " + data.strKyodaiName2 + " " + strEquip;
					strData[2] = "";
					strData[3] = "";
					break;
				case CMN.LayoutType.SuiteiBaTaijyu:
					strData[0] = "推定馬体重";
					strData[1] = data.strHorseWeight.Replace("kg", "");
					break;
			}
			return strData;
		}
		
		#endregion 横書きデータ設定

		#region 横書き描画

		/// <summary>
		/// Draws the horizontal form. Most layouts use a 9-pixel line pitch; cell columns and the
		/// dark box on the right are placed from the bitmap size.
		/// </summary>
		private void DrawHorizontal(string[] strData, CMN.LayoutType type)
		{
			Pen pen = new Pen(m_brushClass);
			switch (type)
			{
				case CMN.LayoutType.Nomal:
					for (int i = 0; i < strData.Length - 2; i++)
					{
						m_dispGraphics.DrawString(strData[i], ClassConst.FontMSP7, m_brushClass, 0f, i * 9);
					}
					SizeF size1 = m_dispGraphics.MeasureString(strData[2], ClassConst.FontMSP7);
					DrawCross(2, strData[4], strData[3], (int)size1.Width);
					break;
				case CMN.LayoutType.Torikesi:
					for (int i = 0; i < strData.Length - 2; i++)
					{
						m_dispGraphics.DrawString(strData[i], ClassConst.FontMSP7, m_brushClass, 0f, i * 9);
					}
					break;
				case CMN.LayoutType.Kyuyou:
					for (int i = 0; i < strData.Length - 2; i++)
					{
						m_dispGraphics.DrawString(strData[i], ClassConst.FontMSP7, m_brushClass, 0f, i * 9);
					}
					//レース印用黒色の四角
					m_dispGraphics.FillRectangle(m_brushClass, new Rectangle(m_dispBitmap.Width - 53, 19, 51, m_dispBitmap.Height / 3));
					// The white text rectangle is 55 wide from Width - 55, slightly wider than the
					// 51-wide box at Width - 53. Both start at y = 19 and are one third of the
					// height tall.
					m_dispGraphics.DrawString(strData[3], ClassConst.FontMSP7, Brushes.White, new Rectangle(m_dispBitmap.Width - 55, 19, 55, m_dispBitmap.Height / 3), m_stringCenter);
					break;
				case CMN.LayoutType.Houboku:
					// Only slots 0 and 1 (i < 5 - 3) are drawn here; each is split on commas into
					// two half-width cells, 8 pixels apart.
					for (int i = 0; i < strData.Length - 3; i++)
					{
						string[] dum1 = strData[i].Split(',');
						for (int j = 0; j < dum1.Length; j++)
						{
							m_dispGraphics.DrawString(dum1[j], ClassConst.FontMSP7, m_brushClass, new Rectangle(j * (m_dispBitmap.Width / 2) + 1, i * 8 + 2, m_dispBitmap.Width / 2, (m_dispBitmap.Height - 4) / 3), m_stringCenter);
						}
					}
					// Slot 3 goes in the left half of the third line at y = 20, and slot 2 goes in
					// the dark box on the right.
					m_dispGraphics.DrawString(strData[3],ClassConst.FontMSP7,m_brushClass, new Rectangle(1, 20, m_dispBitmap.Width / 2, (m_dispBitmap.Height - 4) / 3), m_stringCenter);

					//レース印用黒色の四角
					m_dispGraphics.FillRectangle(m_brushClass, new Rectangle(m_dispBitmap.Width - 53, 19, 51, m_dispBitmap.Height / 3));
					m_dispGraphics.DrawString(strData[2], ClassConst.FontMSP7, Brushes.White, new Rectangle(m_dispBitmap.Width - 55, 19, 55, m_dispBitmap.Height / 3), m_stringCenter);
					break;
				case CMN.LayoutType.SinbaBirthday:
					string[] strPillarData = strData[0].Split(',');
					string[] strPillarData2 = strData[1].Split(',');
					//１行目:項目名行
					Rectangle[] rect = new Rectangle[4];
					// Column widths come from a quarter of the inner width. For Width 102, dum =
					// 25 gives columns at x = 1 (width 35), 35 (width 22), 57 (width 26) and 83
					// (width 19).
					int dum = (m_dispBitmap.Width - 2) / 4;
					rect[0] = new Rectangle(1, 0, dum + 10, m_dispBitmap.Height / 2);
					rect[1] = new Rectangle(rect[0].Width, 0, dum - 3, m_dispBitmap.Height / 2);
					rect[2] = new Rectangle(rect[1].X + rect[1].Width, 0, dum +1 , m_dispBitmap.Height / 2);
					rect[3] = new Rectangle(rect[2].X + rect[2].Width, 0, m_dispBitmap.Width - ( rect[2].X + rect[2].Width), m_dispBitmap.Height / 2);

					for (int j = 0; j < strPillarData.Length; j++)
					{
						// A column whose value is empty is skipped whole, heading included.
						if (!string.IsNullOrEmpty(strPillarData2[j]))
						{
							//各データ
							m_dispGraphics.FillRectangle(m_brushClass, rect[j]);
							m_dispGraphics.DrawString(strPillarData[j], ClassConst.FontMSP7, Brushes.White, rect[j], m_stringCenter);
							// The same rectangle moves to the lower half for the value, and every
							// column after the first gets a separator at its left edge.
							rect[j].Y = m_dispBitmap.Height / 2;
							m_dispGraphics.DrawString(strPillarData2[j], ClassConst.FontMSP7, m_brushClass, rect[j], m_stringCenter);
							if (j != 0)
							{
								m_dispGraphics.DrawLine(pen, rect[j].X, m_dispBitmap.Height / 2, rect[j].X, m_dispBitmap.Height - 2);
							}
						}
					}
					break;
				case CMN.LayoutType.SinbaSeiseki:
					for (int i = 0; i < strData.Length - 2; i++)
					{
						if (i == 0)
						{
							m_dispGraphics.DrawString(strData[i], ClassConst.FontMSP7, m_brushClass, 10, i * 10);
						}
						else
						{
							//その他のデータ
							string[] strPillarData3 = strData[i].Split(',');
							for (int j = 0; j < strPillarData3.Length; j++)
							{
								m_dispGraphics.DrawString(strPillarData3[j], ClassConst.FontMSP7, m_brushClass, new Rectangle(j * (m_dispBitmap.Width / 3), i * 10, m_dispBitmap.Width / 3, m_dispBitmap.Height / 3), m_stringCenter);
							}
						}
					}
					break;
				case CMN.LayoutType.LocalSeiseki:
					//１行目:項目名行
					m_dispGraphics.FillRectangle(m_brushClass, new Rectangle(0, 1, m_dispBitmap.Width, m_dispBitmap.Height / 3));
					m_dispGraphics.DrawString(strData[0],ClassConst.FontMSP7, Brushes.White, new Rectangle(0, 1, m_dispBitmap.Width, m_dispBitmap.Height / 3), m_stringCenter);
					for (int i = 1; i < strData.Length - 2; i++)
					{
						//各データ
						string[] strPillarData4 = strData[i].Split(',');
						for (int j = 0; j < strPillarData4.Length; j++)
						{
							m_dispGraphics.DrawString(strPillarData4[j], ClassConst.FontMSP7, m_brushClass, new Rectangle(j * (m_dispBitmap.Width / strPillarData4.Length), i * 10, m_dispBitmap.Width / strPillarData4.Length, m_dispBitmap.Height / 3), m_stringCenter);
						}
					}
					break;
				case CMN.LayoutType.SinbaKyodai:
					m_dispGraphics.DrawString(strData[0], ClassConst.FontMSP7, m_brushClass, 1, 2);
					m_dispGraphics.DrawString(strData[1], ClassConst.FontMSP7, m_brushClass, 1, m_dispBitmap.Height / 2);
					break;
				case CMN.LayoutType.SuiteiBaTaijyu:
					//１行目:項目名行
					if (!string.IsNullOrEmpty(strData[1]))
					{
						// The label goes at (23, 2) and the value at three quarters of the width
						// minus 23, from mid height; nothing is drawn when slot 1 is empty.
						string strDum1 = CMN.vrStoW(strData[1]);
						m_dispGraphics.DrawString(strData[0], ClassConst.FontMSP7, m_brushClass, 23, 2);
						m_dispGraphics.DrawString(strDum1 + "㌔", ClassConst.FontMSP7, m_brushClass, m_dispBitmap.Width * 3 / 4 - 23, m_dispBitmap.Height / 2);
					}
					break;
				default:
					break;
			}
		}

		#endregion 横書き描画

		/// <summary>
		/// Both title forms fill the whole bitmap in light grey first, so they replace any earlier
		/// content.
		/// </summary>
		public void DrawPillarTitle(string strData)
		{
			if(m_isVertical)
				DrawPillarTitleV(strData);
			else
				DrawPillarTitleH(strData);
		}

		/// <summary>
		/// Also called first by DrawHorsePillar; the temporary brush is released after the fill.
		/// </summary>
		public void DrawInitImage(Color color)
		{
			//背景色を初期化
			Brush brush = new SolidBrush(color);
			m_dispGraphics.FillRectangle(brush, 0, 0, m_dispBitmap.Width, m_dispBitmap.Height);
			brush.Dispose();
		}

		private void DrawPillarTitleV(string strTitle)
		{
			m_dispGraphics.FillRectangle(Brushes.LightGray, 0, 0, m_dispBitmap.Width, m_dispBitmap.Height);
			// The title is confined to a 14-pixel-wide strip at x = 13, full height, and centred
			// both ways.
			m_dispGraphics.DrawString(strTitle, ClassConst.FontMSP10B, m_brushClass, new Rectangle(13, 0, 14, m_dispBitmap.Height), m_stringLeft);
		}
		private void DrawPillarTitleH(string strTitle)
		{
			m_dispGraphics.FillRectangle(Brushes.LightGray, 0, 0, m_dispBitmap.Width, m_dispBitmap.Height);
			m_dispGraphics.DrawString(strTitle, ClassConst.FontMSP10B, m_brushClass, new Rectangle(0, 0, m_dispBitmap.Width, m_dispBitmap.Height), m_stringCenter);
		}

		/// <summary>
		/// Draws short text in a corner, optionally over a marker: at x = 35 in vertical mode,
		/// otherwise about 20 pixels from the right edge. The working brush is a copy, so
		/// recolouring it with DrawMark1's result never changes m_brushClass.
		/// </summary>
		public void DrawImagedata(string strJyuni, string strBabaState)
		{
			SolidBrush brush = new SolidBrush(m_brushClass.Color);
			if (m_isVertical)
			{
				if (!string.IsNullOrEmpty(strBabaState) && strBabaState.Length > 0)
				{
					brush.Color = DrawMark1(new Rectangle(35, 5, 14, 15), strBabaState);
				}
				// The text rectangle moves 1 pixel left per character, so '12' starts at x = 33.
				m_dispGraphics.DrawString(strJyuni, ClassConst.FontMS9B, brush, new RectangleF(35 - strJyuni.Length, 6, 18, 15), m_stringCenter);
			}
			else
			{
				if (!string.IsNullOrEmpty(strBabaState))
				{
					brush.Color = DrawMark1(new Rectangle(m_dispBitmap.Width - 20, 2, 15, 15), strBabaState);
				}

				m_dispGraphics.DrawString(strJyuni, ClassConst.FontMS9B, brush, new RectangleF(m_dispBitmap.Width - 21, 3, 18, 16), m_stringCenter);
			}
			brush.Dispose();
		}

		/// <summary>
		/// Draws the marker shape for codes '1' to '4' and returns the text colour to use on it:
		/// dark grey on the white shapes, white on the filled dark ones. Any other code draws
		/// nothing and keeps dark grey.
		/// </summary>
		private Color DrawMark1(Rectangle rect, string strData)
		{
			Color color;
			Pen pen = new Pen(m_brushClass);
			switch (strData)
			{
				case "1":		//白丸
					// Anti-aliasing is on only for the circles and is set back to Default
					// afterwards, so later rectangles and text on the shared Graphics are
					// unaffected.
					m_dispGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
					m_dispGraphics.FillEllipse(ClassConst.WhiteBrush, rect);
					m_dispGraphics.DrawEllipse(pen, rect);
					color = m_brushClass.Color;
					m_dispGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
					break;
				case "2":		//白四角
					m_dispGraphics.FillRectangle(ClassConst.WhiteBrush, rect);
					m_dispGraphics.DrawRectangle(pen, rect);
					color = m_brushClass.Color;
					break;
				case "3":		//黒丸
					m_dispGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
					m_dispGraphics.FillEllipse(m_brushClass, rect);
					color = Color.White;
					m_dispGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
					break;
				case "4":		//黒四角
					m_dispGraphics.FillRectangle(m_brushClass, rect);
					color = Color.White;
					break;
				default:
					color = m_brushClass.Color;
					break;
			}
			return color;
		}
	}
}

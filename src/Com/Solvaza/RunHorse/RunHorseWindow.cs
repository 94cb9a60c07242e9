/*
 * Draws the fixed header of a runner table and the frame-number strip beside it, and hosts the
 * table in a control that picks a vertical or horizontal layout. RunHorseTitleBitmap keeps one
 * bitmap that SetBimapSize allocates and DrawTitle repaints and returns, so SetBimapSize must run
 * first, and SetDispExpectCountFlg must run before DrawTitle for the extra grid lines to appear.
 * WakuPanelFactory turns a dictionary of comma-separated numbers per frame key into a Panel whose
 * background image holds coloured, labelled cells, or a bare grid when there is no data.
 * RunHorseWindow sizes itself from the display type and license, then forwards each SetData call
 * to whichever child it created. The title bitmap and the window read the race state and display
 * type from CMN on each call rather than caching them.
 */
namespace Com.Solvaza.RunHorse
{
	using System;
	using System.Collections.Generic;

	using System.Resources;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Text;
	using System.ComponentModel;

	using Com.Solvaza.Common;
	using Com.Solvaza.TorrelinInterface;

	// 出走馬表示見出しビットマップクラス
	#region RunHorseTitleBitmap
	public class RunHorseTitleBitmap
	{
		/// <summary>
		/// Owned by this instance and reused: DrawTitle paints into it and returns this same
		/// object, and SetBimapSize disposes it before allocating a new one, so a bitmap handed out
		/// earlier becomes unusable after a resize.
		/// </summary>
		private Bitmap bmpTitle;
		/// <summary>
		/// Despite its name this format sets DirectionVertical, so text runs top to bottom;
		/// DrawTitleYoko later also centres it, and that change stays on the instance for
		/// DrawKisyaName.
		/// </summary>
		private StringFormat strFormatHorizon;
		/// <summary>
		/// Centres text both ways inside a rectangle in normal left-to-right direction; used for
		/// most single-line labels.
		/// </summary>
		private StringFormat strFormatVertical;
		private Pen pen;
		/// <summary>
		/// Fixed at construction; chooses between DrawTitleTate and DrawTitleYoko and between row
		/// and column geometry in the name-drawing methods.
		/// </summary>
		private bool isVertical;
		private SolidBrush bs;
		// 2012'3/31 START
		private int _iChangeWindowSize;
		/// <summary>
		/// Number of extra rows or columns to rule; stays 0, which suppresses those lines, until
		/// SetDispExpectCountFlg is called.
		/// </summary>
		private int cTeians;
		// 2012'3/31 END

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public RunHorseTitleBitmap(bool isVertical)
		{
			this.isVertical = isVertical;

			this.strFormatHorizon = new StringFormat();
			this.strFormatVertical = new StringFormat();

			// This flag is what makes the Horizon format draw vertical text.
			this.strFormatHorizon.FormatFlags = StringFormatFlags.DirectionVertical;
			this.strFormatVertical.Alignment = StringAlignment.Center;
			this.strFormatVertical.LineAlignment = StringAlignment.Center;

			// The pen is created per instance, while the brush on the next line is a shared
			// ClassConst object not owned here.
			this.pen = new Pen(ClassConst.RunHorseBorderColor);
			this.bs = ClassConst.BlackBrush;

		}

		/// <summary>
		/// ビットマップのサイズをセットする
		/// </summary>
		/// <param name="iWidth"></param>
		/// <param name="iHeight"></param>
		public void SetBimapSize(int iWidth, int iHeight)
		{
			// Releases the old GDI bitmap before replacing it; on the first call bmpTitle is still
			// null.
			if (bmpTitle != null)
			{
				bmpTitle.Dispose();
			}

			bmpTitle = new Bitmap(iWidth, iHeight);

		}

		/// <summary>
		/// 表示する予定騎手数を更新するフラグ
		/// </summary>
		/// <param name="flg"></param>
		public void SetDispExpectCountFlg(bool flg)
		{
			// false gives a fixed count of 8; true takes the count from CMN.GetDispExpectCount,
			// and a result of 0 means no extra lines are drawn.
			if (flg == false)
			{
				this.cTeians = 8;
			}
			else
			{
				this.cTeians = CMN.GetDispExpectCount();
			}			
		}

		/// <summary>
		/// 見出し部分を描画する
		/// </summary>
		/// <param name="iChangeWindowSize">メインウインドウのサイズ変更サイズ</param>
		/// <returns></returns>
		public Bitmap DrawTitle(int iChangeWindowSize)
		{
			// Stored in a field because DrawTitleYoko reads it instead of taking it as a
			// parameter.
			this._iChangeWindowSize = iChangeWindowSize;

			// Both branches draw into bmpTitle, so SetBimapSize must have been called, as
			// Graphics.FromImage throws on a null image; only the Graphics is disposed afterwards,
			// the bitmap stays with this instance.
			Graphics g;
			//表示対象が縦の場合
			if (isVertical == true)
			{
				//描画クラスを作成
				g = System.Drawing.Graphics.FromImage(bmpTitle);
				//描画用メソッドを呼ぶ
				DrawTitleTate(ref g);
			}
			else
			{
				//描画クラスを作成
				g = System.Drawing.Graphics.FromImage(bmpTitle);
				//描画用メソッドを呼ぶ
				DrawTitleYoko(ref g);
			}

			//リソースを解放
			g.Dispose();
			//値を返す
			return bmpTitle;

		}

		/// <summary>
		/// 見出し部分を描画する(縦)【2008コード走査】
		/// </summary>
		/// <param name="g">描画クラス</param>
		private void DrawTitleTate(ref Graphics g)
		{
			//文字位置定義用
			Rectangle rect = new Rectangle(0, 1, bmpTitle.Width, 15);

			//枠線を書く
			g.DrawLine(pen, bmpTitle.Width - 1, 0, bmpTitle.Width - 1, bmpTitle.Height);
			// Left and right borders; the right one sits at Width - 1 because a line at Width
			// would fall outside the bitmap.
			g.DrawLine(pen, 0, 0, 0, bmpTitle.Height);
			//枠と書く
			g.DrawRectangle(pen, bmpTitle.Width / 5, 2, 12, 12);
			//文字表示文言
			string str = "枠    馬";
			//文字を書く
			g.DrawString(str, ClassConst.FontMSP8, bs, rect, this.strFormatVertical);

			//線を書く
			g.DrawLine(pen, 0, 17, bmpTitle.Width, 17);

			// On OS version 6.2 or later this label's row starts one pixel lower. Example: version
			// 6.1 gives rect.Y 17, while 6.2 or 10.0 gives 18.
			str = "馬記号";
			// 2012'5/15 WINDOWS8 START
			if ((System.Environment.OSVersion.Version.Major > 6) ||
				(System.Environment.OSVersion.Version.Major == 6 && System.Environment.OSVersion.Version.Minor >= 2))
			{
				// Windows8以降の場合は、フォントのサイズ変更により+1
				rect.Y = 18;
			}
			else
			{
				// Windows8以前の場合は、定義どおり。
				rect.Y = 17;
			}
			// 2012'5/15 WINDOWS8 END
			//文字を書く
			g.DrawString(str, ClassConst.FontMSP8, bs, rect, this.strFormatVertical);

			// Drawn at a point with the DirectionVertical format, so no centring applies; the
			// empty lines keep the two labels apart.
			str = "母\r\n\r\n\r\n父";
			g.DrawString(str, ClassConst.FontMSP8, bs, 4, 33, this.strFormatHorizon);

			str = "脚質\r\n\r\n\r\n性齢";
			// Same two-label form further down, at y 152, above the row ruled at 178.
			g.DrawString(str, ClassConst.FontMSP8, bs, 4, 152, this.strFormatHorizon);

			str = "馬名";
			// Placed one third of the way across the bitmap width, so it moves with the size given
			// to SetBimapSize.
			g.DrawString(str, ClassConst.FontMSP9, bs,bmpTitle.Width / 3 , 33, this.strFormatHorizon);


			str = "Ｂ";
			// From here rect keeps the full bitmap width and a 15-pixel height and only its Y
			// changes; each label's Y equals the separator drawn just before it, e.g. 178 for the
			// row between the lines at 178 and 193.
			rect.Y = 162;
			g.DrawString(str, ClassConst.FontMSP7, bs, rect, this.strFormatVertical);


			g.DrawLine(pen, 0, 178, bmpTitle.Width, 178);

			str = "斤量";
			rect.Y = 178;
			g.DrawString(str, ClassConst.FontMSP8, bs, rect, this.strFormatVertical);

			g.DrawLine(pen, 0, 193, bmpTitle.Width, 193);

			// 2008/09/12 最終登録騎手を表示する
			if (CMN.GetRaceState(CMN.GmemRaceId) == ClassConst.RaceStateType.SpecialRegistration)
			{
				// The race state is read from CMN on every draw, so redrawing after the race
				// changes picks the other label; the horizontal layout makes the same choice.
				str = "前走騎手";
			}
			else
			{
				str = "騎手";
			}
			rect.Y = 193;
			g.DrawString(str, ClassConst.FontMSP8, bs, rect, this.strFormatVertical);


			g.DrawLine(pen, 0, 208, bmpTitle.Width, 208);


			str = "調教師";
			rect.Y = 208;

			g.DrawString(str, ClassConst.FontMSP8, bs, rect, this.strFormatVertical);

			g.DrawLine(pen, 0, 223, bmpTitle.Width, 223);

			str = "馬体重";
			rect.Y = 223;

			g.DrawString(str, ClassConst.FontMSP8, bs, rect, this.strFormatVertical);

			g.DrawLine(pen, 0, 238, bmpTitle.Width, 238);

			str = "単勝ｵｯｽﾞ";
			rect.Y = 238;


			g.DrawString(str, ClassConst.FontMSP8, bs, rect, this.strFormatVertical);

			g.DrawLine(pen, 0, 253, bmpTitle.Width, 253);

			str = "予想印";
			// Starts two pixels below the line at 253, unlike the other rows, leaving a 17-pixel
			// band down to the line at 272.
			rect.Y = 255;

			g.DrawString(str, ClassConst.FontMSP8, bs, rect, this.strFormatVertical);


			g.DrawLine(pen, 0, 272, bmpTitle.Width, 272);


			//3.6.3.0対応
			if (this.cTeians != 0 && CMN.GmemCurrentMainDisplayType == DisplayType.HorsePillar)
			{
				// Rules the rows below 272 in 15-pixel steps using rect.Height, which is 15 here;
				// starting at 1 skips the row whose top is the line at 272. Example: cTeians 8
				// draws 7 lines at y 288, 303, ... 378.
				for (int i = 1; i < this.cTeians; i++)
				{
					g.DrawLine(pen, 0, 272 + 1 + i * rect.Height, bmpTitle.Width, 272 + 1 + i * rect.Height);
				}
			}
		

		}

		/// <summary>
		/// 見出し部分を描画する(横)
		/// </summary>
		/// <param name="g">描画クラス</param>
		private void DrawTitleYoko(ref Graphics g)
		{
			// This centres the shared format for good on this instance; DrawKisyaName's horizontal
			// branch relies on it, so calling that before DrawTitle leaves names uncentred.
			strFormatHorizon.LineAlignment = StringAlignment.Center;
			strFormatHorizon.Alignment = StringAlignment.Center;

			//文字位置定義用
			Rectangle rect = new Rectangle(19, 1, 18, bmpTitle.Height);
			//画面幅分の線を書く
			g.DrawLine(pen, 0, 0, bmpTitle.Width, 0);

			// Outer frame: the top line plus left and right edges, the right one at Width - 1 to
			// stay inside the bitmap.
			g.DrawLine(pen, bmpTitle.Width - 1, 0, bmpTitle.Width - 1, bmpTitle.Height);
			g.DrawLine(pen, 0, 0, 0, bmpTitle.Height);

			string str = "馬";

			// The first column spans x 0 to 18, labelled in its top half with the frame box in its
			// bottom 15 pixels.
			g.DrawString(str, ClassConst.FontMSP7, bs, new Rectangle(1, 0, 18, bmpTitle.Height / 2), this.strFormatVertical);

			str = "枠";
			g.DrawString(str, ClassConst.FontMSP7, bs, new Rectangle(4, bmpTitle.Height - 15, 13, 13), this.strFormatVertical);
			//枠と書く
			g.DrawRectangle(pen, 3, bmpTitle.Height - 15, 12, 12);
			//線を書く
			g.DrawLine(pen, 18, 0, 18, bmpTitle.Height);

			// rect starts as the 18-pixel column between the lines at 18 and 37.
			str = "印";
			g.DrawString(str, ClassConst.FontMSP7, bs, rect, this.strFormatVertical);

			//線を書く
			g.DrawLine(pen, 37, 0, 37, bmpTitle.Height);

			//3.6.3.0対応
			//特殊開催の場合のみ描画する
			if (this.cTeians != 0 && CMN.GmemCurrentMainDisplayType == DisplayType.HorsePillar)
			{
				// Column lines at 54 + i * 18 while rect.Width is still 18; rect.Width becomes 35
				// further down, so this loop must stay before that change. Example: cTeians 8
				// gives lines at 54, 72, ... 180.
				for (int i = 0; i < this.cTeians; i++)
				{
					g.DrawLine(pen, 54 + i * rect.Width, 0, 54 + i * rect.Width, bmpTitle.Height);
				}
			}

			str = "馬記号";

			// 2009/09/11 画面幅変更対応
			rect.X = 37 + _iChangeWindowSize;
			// 2009/09/11 画面幅変更対応
			rect.Width = 35;
			// Everything from the sign column on adds _iChangeWindowSize, while the extra column
			// lines above do not; e.g. an offset of 100 moves the separator at 71 to 171 and the
			// rider label to x 287.
			g.DrawString(str, ClassConst.FontMSP7, bs, rect, this.strFormatHorizon);

			// 2009/09/11 画面幅変更対応
			g.DrawLine(pen, 71 + _iChangeWindowSize, 0, 71 + _iChangeWindowSize, bmpTitle.Height);

			// 2009/09/11 画面幅変更対応
			str = "父                               性齢";
			//外部から変更できるようにした
			g.DrawString(str, ClassConst.FontMSP7, bs, 74 + _iChangeWindowSize, 1);

			// 2009/09/11 画面幅変更対応
			str = "母                                  Ｂ";
			//外部から変更できるようにした
			g.DrawString(str, ClassConst.FontMSP7, bs, 74 + _iChangeWindowSize, 2 * (bmpTitle.Height / 3));

			// Drawn at a point a third of the way down, between the two text lines placed at the
			// top and at two thirds of the height.
			str = "馬名";
			//外部から変更できるようにした
			g.DrawString(str, ClassConst.FontMSP8, bs, 73 + _iChangeWindowSize, bmpTitle.Height / 3);

			// 2009/09/11 画面幅変更対応
			g.DrawLine(pen, 186 + _iChangeWindowSize, 0, 186 + _iChangeWindowSize, bmpTitle.Height);

			// 2009/09/11 画面幅変更対応
			if (CMN.GetRaceState(CMN.GmemRaceId) == ClassConst.RaceStateType.SpecialRegistration)
			{
				// Same race-state choice as in the vertical layout.
				str = "前走騎手";
			}
			else
			{
				str = "騎手";
			}
			// 2009/09/11 画面幅変更対応
			rect.X = 187 + _iChangeWindowSize;
			// Each label rect starts one pixel right of a separator and reaches one pixel past the
			// next, e.g. X 187 with width 50 ends at 237 against the line at 236.
			rect.Width = 50;
			g.DrawString(str, ClassConst.FontMSP7, bs, rect, this.strFormatVertical);

			// 2009/09/11 画面幅変更対応
			g.DrawLine(pen, 236 + _iChangeWindowSize, 0, 236 + _iChangeWindowSize, bmpTitle.Height);

			str = "調教師";
			// 2009/09/11 画面幅変更対応
			rect.X = 237 + _iChangeWindowSize;
			rect.Width = 40;

			g.DrawString(str, ClassConst.FontMSP7, bs, rect, this.strFormatVertical);

			// 2009/09/11 画面幅変更対応
			g.DrawLine(pen, 276 + _iChangeWindowSize, 0, 276 + _iChangeWindowSize, bmpTitle.Height);

			str = "馬体重";
			// 2009/09/11 画面幅変更対応
			rect.X = 277 + _iChangeWindowSize;
			rect.Width = 38;
			g.DrawString(str, ClassConst.FontMSP7, bs, rect, this.strFormatVertical);

			// 2009/09/11 画面幅変更対応
			g.DrawLine(pen, 314 + _iChangeWindowSize, 0, 314 + _iChangeWindowSize, bmpTitle.Height);

			// Two text lines share one 45-pixel cell to the right of the separator at 314 plus the
			// offset.
			str = "単勝\r\n 脚質";

			// 2009/09/11 画面幅変更対応
			rect.X = 315 + _iChangeWindowSize;
			rect.Width = 45;
			g.DrawString(str, ClassConst.FontMSP7, bs, rect, this.strFormatVertical);

		}

		/// <summary>
		/// 騎手名を書く
		/// </summary>
		/// <param name="g"></param>
		public void DrawKisyaNameSpecial(Graphics g)
		{

			//3.6.3.0対応
			// 一旦すべて特殊に準拠し実装する

			const int GethoListCount = 8;
			
			// 判定バッファ
			const string ORIGIN_SP = "";

			Rectangle rect;
			

			string displayBuffer;
			
			// 一旦特殊に準拠し作成する
			//////////////////////////////////////////////////////////////////////////
			List<string> list = new List<string>(GethoListCount);

			// All eight entries are the same constant, so every row or column draws the same text
			// after SetLimitByte limits it to 6 bytes.
			list.Add(ORIGIN_SP);
			list.Add(ORIGIN_SP);
			list.Add(ORIGIN_SP);
			list.Add(ORIGIN_SP);
			list.Add(ORIGIN_SP);
			list.Add(ORIGIN_SP);
			list.Add(ORIGIN_SP);
			list.Add(ORIGIN_SP);

			//////////////////////////////////////////////////////////////////////////

			// 縦の場合
			if (this.isVertical == true)
			{
				for (int i = 0; i < GethoListCount; i++)
				{

					// Rows start at y 273, the first row under the line at 272 in DrawTitleTate,
					// and step by 15 to match its grid; drawing goes to the caller's Graphics but
					// sizes come from bmpTitle, so SetBimapSize must have run.
					rect = new Rectangle(0, 273 + i * 15, bmpTitle.Width, 15);

					// ６バイト分まで表示する
					displayBuffer = CMN.SetLimitByte(list[i], 6);

					g.DrawString(displayBuffer, ClassConst.FontMSP8, this.bs, rect, this.strFormatVertical);

				}
			}
			else
			{
				for (int i = 0; i < GethoListCount; i++)
				{
					// Columns start at x 36 and step by 18; the extra unary plus leaves i * 18
					// unchanged.
					rect = new Rectangle(36 + +i * 18, 1, 18, bmpTitle.Height);

					// ６バイト分まで表示する
					displayBuffer = CMN.SetLimitByte(list[i], 6);

					g.DrawString(displayBuffer, ClassConst.FontMSP8, this.bs, rect, this.strFormatVertical);

				}
			}
		}

		//【3.6.3.0対応】行を並べた時に騎手の名前を描く
		public void DrawKisyaName(Graphics g)
		{

			// The count is read fresh here, not taken from cTeians, so it can differ from the
			// number of lines DrawTitle ruled when SetDispExpectCountFlg was given false.
			int j = CMN.GetDispExpectCount();

			string displayBuffer;

			Rectangle rect;

			//縦の場合
			if (this.isVertical == true)
			{

				for (int i = 0; i < j; i++)
				{

					rect = new Rectangle(0, 273 + i * 15, bmpTitle.Width, 15);

					// For each slot i, scans all of CMN.KisyaList for entries whose KisyaID equals
					// the i-th ID in the group list chosen by GmemKisyaGroup; each match is drawn
					// in the slot, so duplicates overdraw and no match leaves it blank, and the
					// work is slots times list size.
					for (int cnt = 0; cnt < CMN.KisyaList.Count; cnt++)
					{

						// 6バイト分を有効表示
						displayBuffer = CMN.SetLimitByte(CMN.KisyaList[cnt].RyakuName, 6);

						// Any group value other than the three cases draws nothing; the chosen
						// group list must hold at least j entries because it is indexed by i.
						switch (CMN.GmemKisyaGroup)
						{

							case ClassConst.KisyaGroupType.East:

								if (CMN.KisyaList[cnt].KisyaID.Equals(Common.SetUp.data.KisyaListEast[i].KisyaID) == true)
								{
									g.DrawString(displayBuffer, ClassConst.FontMSP8, this.bs, rect, this.strFormatVertical);
								}

								break;

							case ClassConst.KisyaGroupType.West:

								if (CMN.KisyaList[cnt].KisyaID.Equals(Common.SetUp.data.KisyaListWest[i].KisyaID) == true)
								{
									g.DrawString(displayBuffer, ClassConst.FontMSP8, this.bs, rect, this.strFormatVertical);
								}
								break;

							case ClassConst.KisyaGroupType.Local:

								if (CMN.KisyaList[cnt].KisyaID.Equals(Common.SetUp.data.KisyaListLocal[i].KisyaID) == true)
								{
									g.DrawString(displayBuffer, ClassConst.FontMSP8, this.bs, rect, this.strFormatVertical);
								}
								break;


						}

					}

				}

			}
			else
			{

				//横の場合
				for (int i = 0; i < j; i++)
				{

					// Same column geometry as DrawKisyaNameSpecial; text uses strFormatHorizon, so
					// it runs top to bottom.
					rect = new Rectangle(36 + i * 18, 1, 18, bmpTitle.Height);

					for (int cnt = 0; cnt < CMN.KisyaList.Count; cnt++)
					{

						// 6バイト分を有効表示
						displayBuffer = CMN.SetLimitByte(CMN.KisyaList[cnt].RyakuName, 6);

						switch (CMN.GmemKisyaGroup)
						{

							case ClassConst.KisyaGroupType.East:

								if (CMN.KisyaList[cnt].KisyaID.Equals(Common.SetUp.data.KisyaListEast[i].KisyaID) == true)
								{

									// A name starting with SP has that prefix drawn separately at
									// the column's top-left in the smaller font; Replace then
									// swaps every SP in the name, not only the leading one, for
									// three spaces. Example: SPAB draws SP at (37 + i * 18, 1) and
									// "   AB" in the column.
									if (displayBuffer.StartsWith("SP"))
									{
										g.DrawString("SP", ClassConst.FontMSP7, this.bs, 37 + (i * 18), 1);
										displayBuffer = displayBuffer.Replace("SP", "   ");
									}

									g.DrawString(displayBuffer, ClassConst.FontMSP7, this.bs, rect, this.strFormatHorizon);
								}
								break;

							case ClassConst.KisyaGroupType.West:

								if (CMN.KisyaList[cnt].KisyaID.Equals(Common.SetUp.data.KisyaListWest[i].KisyaID) == true)
								{
									if (displayBuffer.StartsWith("SP"))
									{
										g.DrawString("SP", ClassConst.FontMSP7, this.bs, 37 + (i * 18), 1);
										displayBuffer = displayBuffer.Replace("SP", "   ");
									}
									g.DrawString(displayBuffer, ClassConst.FontMSP7, this.bs, rect, this.strFormatHorizon);
								}
								break;

							case ClassConst.KisyaGroupType.Local:

								if (CMN.KisyaList[cnt].KisyaID.Equals(Common.SetUp.data.KisyaListLocal[i].KisyaID) == true)
								{
									if (displayBuffer.StartsWith("SP"))
									{
										g.DrawString("SP", ClassConst.FontMSP7, this.bs, 37 + (i * 18), 1);
										displayBuffer = displayBuffer.Replace("SP", "   ");
									}
									g.DrawString(displayBuffer, ClassConst.FontMSP7, this.bs, rect, this.strFormatHorizon);
								}
								break;


						}
					}
				}
			}
		}
	}
	#endregion
}

namespace Licensing.Ui
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Drawing;

	using Com.Solvaza.Common;

	// 2011/11/23 枠番表示作成 START
	#region WakuPanelFactory
	/// <summary>
	/// WakuPanelFactory
	/// </summary>
	/// <remarks>
	/// 枠番の表示用にColorを判定するプロパティを作成しました。
	/// </remarks>
	internal class WakuPanelFactory
	{
		#region properties
		/// <summary>縦表示フラグ</summary>
		private bool isVertical;

		/// <summary>描画オブジェクト（文字列表示設定）</summary>
		private StringFormat sf;

		/// <summary>描画オブジェクト（ペン）</summary>
		private Pen pen;

		/// <summary>描画オブジェクト（文字ブラシ表示）</summary>
		private SolidBrush fontBrush;

		/// <summary>描画オブジェクト（塗りつぶしブラシ格納）</summary>
		private SolidBrush colWhite = new SolidBrush(Color.FromArgb(255, 255, 255));
		/// <summary>
		/// Despite the name this brush fills light grey (204, 204, 204); the eight brushes are
		/// picked in this field order by GetWakuColor.
		/// </summary>
		private SolidBrush colBlack = new SolidBrush(Color.FromArgb(204, 204, 204));
		private SolidBrush col1 = new SolidBrush(Color.FromArgb(255, 160, 160));
		private SolidBrush col2 = new SolidBrush(Color.FromArgb(153, 204, 255));
		private SolidBrush col3 = new SolidBrush(Color.FromArgb(255, 255, 153));
		private SolidBrush col4 = new SolidBrush(Color.FromArgb(187, 255, 187));
		private SolidBrush col5 = new SolidBrush(Color.FromArgb(255, 221, 153));
		private SolidBrush col6 = new SolidBrush(Color.FromArgb(255, 218, 218));
		#endregion

		#region public methods

		/// <summary>
        /// コンストラクタ
        /// </summary>
		/// <param name="isVertical">縦表示フラグ</param>
        public WakuPanelFactory(bool isVertical)
        {
			//縦表示フラグを格納
			this.isVertical = isVertical;

			//表示のセンター指定設定オブジェクトを作成
            this.sf = new StringFormat();
            // Centred both ways; used for the cell numbers and the frame key badges.
            this.sf.Alignment = StringAlignment.Center;
            this.sf.LineAlignment = StringAlignment.Center;

			//線画描画オブジェクトを作成
			this.pen = new Pen(ClassConst.RunHorseBorderColor);

			//文字色用ブラシを作成
			this.fontBrush = ClassConst.BlackBrush;

        }

		/// <summary>
		/// 枠番をパネルの色を返します。
		/// </summary>
		/// <param name="key">枠番の色の判定キー</param>
		/// <returns>塗りつぶしブラシ</returns>
		private SolidBrush GetWakuColor(int key)
		{
			//列挙体を作成
			SolidBrush[] brushTbl = { 
				      this.colWhite
					, this.colBlack
					, this.col1
					, this.col2
					, this.col3
					, this.col4
					, this.col5
					, this.col6
				};
			// key is 1-based: 1 gives colWhite, 2 the grey brush, 3 to 8 col1 to col6, and a key
			// outside 1 to 8 throws IndexOutOfRangeException; callers pass a dictionary position
			// plus one, so colour follows key order, not key text.
			return brushTbl[key-1];
		}


		/// <summary>
		/// 枠番
		/// </summary>
		/// <param name="iHorseCount">出走馬数-1</param>
		/// <param name="dicTorrelinWaku">枠番色情報</param>
		/// <returns>Panel</returns>
		public Panel CreateWakuPanel(int iHorseCount, Dictionary<string, string> dicTorrelinWaku)
		{
			//Panelインスタンスを作成
			Panel panel = new Panel();

			// 縦は、枠名、枠番、そして全出走馬数のコントロール全体分で決まる
			if (this.isVertical == true)
			{
				//サイズを取得する。指定枠番でも共用するため
				panel.Size = new Size(955, 17);

				//枠番詳細データがない場合、もしくは空行を出力する必要がある場合
				if (
					 ( dicTorrelinWaku == null || dicTorrelinWaku.Count == 0 )
					||
					 ( iHorseCount == 0 )
					)
				{
					// 枠番のセットを出力
					this.CreateWakuPanel(ref panel);
				}
				else
				{
					// 枠色判定データセットを出力
					this.CreateWakuPanelTate(iHorseCount, dicTorrelinWaku, ref panel);
				}
			}
			else
			{
				//サイズを取得する。
				panel.Size = new Size(18, 580);

				//枠番詳細データがない場合、もしくは空行を出力する必要がある場合
				if (
					 ( dicTorrelinWaku == null || dicTorrelinWaku.Count == 0 )
					||
					 ( iHorseCount == 0 )
					)
				{
					// 枠番のセットを出力
					this.CreateWakuPanel(ref panel);
				}
				else
				{
					// 枠色判定データを出力
					this.CreateWakuPanelYoko(iHorseCount, dicTorrelinWaku, ref panel);
				}
			}

			//結果を返します。
			return panel;
		}

        #endregion

        #region private methods
		/// <summary>
		/// 枠名表示用ウインドウ作成
		/// </summary>
		/// <param name="panel">出力結果</param>
		private void CreateWakuPanel(ref Panel panel)
		{

			//描画クラスを作成
			Graphics g;

			//指定キーでビットマップを作る
			Bitmap bitMap = new Bitmap(panel.Width, panel.Height);

			//描画クラスを作成
			g = System.Drawing.Graphics.FromImage(bitMap);

			//描画領域を白でクリアする
			g.Clear(Color.White);

			//点位置定義用
			Point pPoint1;
			// The two points form one separator: a 17-pixel vertical line in the vertical layout,
			// an 18-pixel horizontal line otherwise.
			Point pPoint2;

			//表示対象が縦の場合
			if (this.isVertical == true)
			{
				//点の位置を設定
				pPoint1 = new Point(0, 0);
				pPoint2 = new Point(0, 17);
			}
			else
			{
				pPoint1 = new Point(0, 0);
				pPoint2 = new Point(18, 0);
			}

			//１９頭分描く
			for (int i = 0; i < 19; i++)
			{

				//点を書く
				g.DrawLine(this.pen, pPoint1, pPoint2);

				//表示対象が縦の場合
				if (this.isVertical == true)
				{
					//点の位置を設定
					pPoint1.X += 53;
					// Nineteen separators 53 pixels apart cover x 0 to 954, the last pixel column
					// of the 955-wide panel, leaving 18 empty cells.
					pPoint2.X += 53;
				}
				else
				{
					//点の位置を設定
					pPoint1.Y += 32;
					// In the horizontal layout separators step 32 pixels, from y 0 to 576 within
					// the 580-pixel panel.
					pPoint2.Y += 32;
				}

			}

			//Panelに描いたビットマップを張り付ける
			panel.BackgroundImage = bitMap;
		}

		/// <summary>
		/// 枠名表示用ウインドウ作成（縦：2012色番表示対応）（縦）
		/// </summary>
		/// <param name="iHorseCount"></param>
		/// <param name="dicTorrelinWaku"></param>
		/// <param name="panel">出力結果</param>
		private void CreateWakuPanelTate(int iHorseCount, Dictionary<string, string> dicTorrelinWaku, ref Panel panel)
		{
			//描画クラスを作成
			Graphics g;

			//指定キーでビットマップを作る
			Bitmap bitMap = new Bitmap(955, 17);

			//描画クラスを作成
			g = System.Drawing.Graphics.FromImage(bitMap);

			//描画領域を白でクリアする
			g.Clear(Color.White);

			// X is the running width used up from the right edge; starting at 1 makes the first
			// group end at x 954. Y is reused as a group's width, not a vertical coordinate.
			int X = 1;
			int Y = 1;
			int descX;

			string[] workLine;

			int itemNo;
			int item_in_no;
			string[] dic_key;

			//キーを求める
			itemNo = dicTorrelinWaku.Keys.Count;
			dic_key = new string[itemNo];
			// Keys are copied so they can be addressed by position, and that position picks the
			// colour.
			dicTorrelinWaku.Keys.CopyTo(dic_key, 0);

			//項目数分処理を繰り返す
			for (item_in_no = 0; item_in_no < itemNo; item_in_no++)
			{

				workLine = null;

				// データがnullでない場合
				if ( string.IsNullOrEmpty(dicTorrelinWaku[dic_key[item_in_no]]) == false )
				{
					// Values are comma-separated numbers, one 53-pixel cell each; a null or empty
					// value is skipped but still uses up its colour position.
					workLine = dicTorrelinWaku[dic_key[item_in_no]].Split(',');

					Y = 53 * workLine.Length;
					X = X + (53 * workLine.Length);
					// Groups are laid out right to left. Example: a first value "1,2" gives width
					// Y 106, X 107 and descX 848, filling x 848 to 953.
					descX = 955 - X;

					g.FillRectangle(this.GetWakuColor(item_in_no + 1), descX, 0, Y, 17);
					//区切りの点を描く
					g.DrawLine(this.pen, descX, 0, descX, 17);

					// 枠色表示対応のため追記 --->
				    for (int k = 0; k < workLine.Length; k++)
				    {
					    Rectangle rect = new Rectangle(descX + (k * (Y / workLine.Length)), 1, (Y / workLine.Length), 16);

						// 数値を表示
						g.DrawString(workLine[workLine.Length - (k + 1)], ClassConst.FontMSP8, this.fontBrush, rect, this.sf);

						// With three numbers a 14-pixel key badge sits on the boundary of each
						// neighbouring pair, two badges in all; with any other count the badge is
						// centred on a full-group-width span starting at each cell but the second,
						// so one or two numbers give a single centred badge.
						if (workLine.Length == 3)
						{
							// 連複枠対応
							if (k != 2)
							{
								Rectangle rect2 = new Rectangle(rect.X, 1, rect.Width * 2, 17);
								// The white square is filled first so the key text stays readable
								// over the group colour, then outlined after the text.
								g.FillRectangle(ClassConst.WhiteBrush, new Rectangle(rect2.X + (rect2.Width / 2) - (14 / 2), 1, 14, 14));
								g.DrawString(dic_key[item_in_no], ClassConst.FontMSP10B, this.fontBrush, rect2, this.sf);
								g.DrawRectangle(this.pen, new Rectangle(rect2.X + (rect2.Width / 2) - (14 / 2), 1, 14, 14));
							}
						}
						else
						{
							// 連単枠対応
							if (k != 1)
							{
								Rectangle rect2 = new Rectangle(rect.X, 1, Y, 17);
								g.FillRectangle(ClassConst.WhiteBrush, new Rectangle(rect2.X + (rect2.Width / 2) - (14 / 2), 1, 14, 14));
								g.DrawString(dic_key[item_in_no], ClassConst.FontMSP10B, this.fontBrush, rect2, this.sf);
								g.DrawRectangle(this.pen, new Rectangle(rect2.X + (rect2.Width / 2) - (14 / 2), 1, 14, 14));
								
								
							}
						}
					}
					// 枠色表示対応のため追記 <---

				}

			}

			//１８マスに満ていない場合
			if (iHorseCount < 18)
			{
				//満たない分のマス分の長さを求める
				for (int i = 0; i < 18 - iHorseCount; i++)
				{
					// Pads to 18 cells with bare separators continuing left. Example: groups
					// totalling 16 cells leave X at 849, and with iHorseCount 16 two more lines
					// fall at x 53 and 0.
					X = X + 53;

					//座標位置を定義
					descX = 955 - X;

					//区切りの点を描く
					g.DrawLine(this.pen, descX, 0, descX, 17);

				}

			}

			//Panelに描いたビットマップを張り付ける
			panel.BackgroundImage = bitMap;
		}

		/// <summary>
		/// 枠名表示用ウインドウ作成（横）
		/// </summary>
		/// <param name="iHorseCount"></param>
		/// <param name="dicTorrelinWaku"></param>
		/// <param name="panel">出力を格納する値</param>
		private void CreateWakuPanelYoko(int iHorseCount, Dictionary<string, string> dicTorrelinWaku, ref Panel panel)
		{
			//描画クラスを作成
			Graphics g;

			//指定キーでビットマップを作る
			Bitmap bitMap = new Bitmap(18, 580);

			//描画クラスを作成
			g = System.Drawing.Graphics.FromImage(bitMap);

			//描画領域を白でクリアする
			g.Clear(Color.White);

			// Running top edge of the next group, advanced only for non-empty values.
			int descY = 0;

			string[] workLine;

			int itemNo;
			int item_in;
			string[] dic_key;

			// 各枠内で必要な高さ
			int cellHeight=0;

			//キーを求める
			itemNo = dicTorrelinWaku.Keys.Count;
			dic_key = new string[itemNo];
			dicTorrelinWaku.Keys.CopyTo(dic_key, 0);

			//項目数分処理を繰り返す
			for( item_in = 0; item_in < itemNo; item_in ++)
			{

				workLine = null;

				// データがnullでない場合
				if ( string.IsNullOrEmpty(dicTorrelinWaku[dic_key[item_in]]) == false )
				{
					workLine = dicTorrelinWaku[dic_key[item_in]].Split(',');

					// Each number gets a 32-pixel cell, matching the step of the empty grid.
					cellHeight = (32 * workLine.Length);

					// The fill starts one pixel in and is one pixel short so the left border and
					// the line below stay visible. Example: "1,2" fills y 1 to 63 and its bottom
					// line is drawn at 64.
					g.FillRectangle(this.GetWakuColor(item_in + 1), 1, descY + 1, 17, cellHeight - 1);

					//枠色表示対応のため追記 --->
					for (int k = 0; k < workLine.Length; k++)
					{
						Rectangle rect = new Rectangle(1, descY + (k * (cellHeight / workLine.Length))
							, 17, cellHeight / workLine.Length);

						// 数値を表示
						g.DrawString(workLine[k], ClassConst.FontMSP8, this.fontBrush, rect, this.sf);

						if (workLine.Length == 3)
						{
							// 連複枠対応
							if (k != 2)
							{
								// For three numbers each badge is centred on a two-cell span, so
								// it sits on the boundary between cell k and k + 1.
								Rectangle rect2 = new Rectangle(0, rect.Y, 18, rect.Height * 2);
								g.FillRectangle(ClassConst.WhiteBrush, new Rectangle(3, rect2.Y + (rect2.Height / 2) - (12 / 2), 12, 12));
								g.DrawString(dic_key[item_in], ClassConst.FontMSP9B, this.fontBrush, rect2, this.sf);
								g.DrawRectangle(this.pen, new Rectangle(3, rect2.Y + (rect2.Height / 2) - (12 / 2), 12, 12));
							}
						}
						else
						{
							// 連単枠対応
							if (k != 1)
							{
								// For other counts the span is the whole group height from cell k;
								// for "1,2" rect2 is 64 high and the 12-pixel badge sits at y 26.
								Rectangle rect2 = new Rectangle(0, rect.Y, 18, cellHeight);
								g.FillRectangle(ClassConst.WhiteBrush, new Rectangle(3, rect2.Y + (rect2.Height / 2) - (12 / 2), 12, 12));
								g.DrawString(dic_key[item_in], ClassConst.FontMSP9B, this.fontBrush, rect2, this.sf);
								g.DrawRectangle(this.pen, new Rectangle(3, rect2.Y + (rect2.Height / 2) - (12 / 2), 12, 12));
							}
						}
					}
					// 枠色表示対応のため追記 <---

					// y座標位置を求める
					descY = descY + (32 * workLine.Length);

					//下線描画
					g.DrawLine(this.pen, 0, descY, 18, descY);
				
				}

			}

			//１８マスに満ていない場合
			if (iHorseCount < 18)
			{

				//満たない分のマス分の長さを求める
				for (int i = 0; i < 18 - iHorseCount; i++)
				{
					// Padding as in the vertical strip, one line every 32 pixels per missing cell.
					descY += 32;
					//区切りの点を描く
					g.DrawLine(this.pen, 0, descY, 18, descY);

				}

			}

			//左と上の線を描く
			g.DrawLine(this.pen, 0, 0, 0, 576);
			// Left and top borders are drawn last, over the fills; the left line stops at 576, the
			// bottom of an 18-cell grid.
			g.DrawLine(this.pen, 0, 0, 18, 0);

			//Panelに描いたビットマップを張り付ける
			panel.BackgroundImage = bitMap;
		}
        #endregion
	}
	#endregion
	// 2011/11/23 枠番表示作成 END
}

namespace Com.Solvaza.RunHorse
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.ComponentModel;

	using Com.Solvaza.Common;
	using Com.Solvaza.TorrelinInterface;

	/// <summary>
	/// RunHorseコントロールクラス
	/// </summary>
	public class RunHorseWindow : UserControl, BaseInterface
	{
		//縦出馬表かどうか
		public bool isVertical = CMN.isVertical;

		/// <summary>
		/// Initialize creates only the child matching isVertical and leaves the other null, and
		/// SetData branches on the same field, so isVertical must not change after construction.
		/// </summary>
		private YokoRunHorseWindow yokoClass;
		private TateRunHorseWindow tateClass;
		/// <summary>
		/// Kept for the license check that both Initialize and SetData repeat.
		/// </summary>
		private ITotalControl totalControl;

		/// <summary>コンポーネント</summary>
		private IContainer components;

		/// <summary>馬記号表示用画像リスト</summary>
		private ImageList umakigoImageList;

		/// <summary>脚質表示用画像リスト（縦）</summary>
		private ImageList kyakushitsuImageList;

		/// <summary>
		/// Horizontal counterpart of kyakushitsuImageList, loaded from its own resource stream.
		/// </summary>
		private ImageList yokoKyakushitsuImageList;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="control"></param>
		public RunHorseWindow(ITotalControl control)
		{
			//拡張した出馬表クラスにTotalControlを引き受ける
			totalControl = control;

            // InitializeComponent runs first so the image lists and components container exist
            // before Initialize adds the child; the Opaque style tells Windows Forms not to paint
            // the background.
            InitializeComponent();
            SetStyle(ControlStyles.Opaque, true);

			// Starts hidden; nothing here makes it visible.
			Visible = false;

			Initialize(ref control);
		}

		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <param name="total"></param>
		private void Initialize(ref ITotalControl total)
		{

            // The offset stays 0 unless the main display is HorsePillar; then a false result from
            // CanKisyaYoso selects GetChangeWindowSizeSpecial and a true one GetChangeWindowSize,
            // both given the orientation.
            int workChangeWindowSize = 0;

			// 2013/2/24 スペシャル拡張出走表対応START -->
			if (CMN.GmemCurrentMainDisplayType == DisplayType.HorsePillar)
			{
				// フリー以外の場合
				if (this.totalControl.License.CanKisyaYoso(CMN.GmemSpecialFlg) == false)
				{
					// ウインドウサイズ拡張
					workChangeWindowSize = CMN.GetChangeWindowSizeSpecial(this.isVertical);
				}
				else
				{
					workChangeWindowSize = CMN.GetChangeWindowSize(this.isVertical);
				}
			}
			// 2013/2/24 スペシャル拡張出走表対応END <--

			//縦横使いわけで出馬表コントロールを切り替える
			if (this.isVertical == true)
            {
				// The vertical layout grows in height: with offset 0 the control is 1016 by 273,
				// and the child receives that size.
				this.Size = new Size(955 + 61, 273 + workChangeWindowSize);
				this.Location = new Point(4, 100);

				tateClass = new TateRunHorseWindow(total, this.Size);
				this.Controls.Add(tateClass);
			}
			else
			{
                // The horizontal layout grows in width instead, e.g. an offset of 100 gives 460 by
                // 628.
                this.Size = new Size(360 + workChangeWindowSize, 628);
				this.Location = new Point( 4, 100);
		
				yokoClass = new YokoRunHorseWindow(total, this.Size);
				this.Controls.Add(yokoClass);
            }
		}

		/// <summary>
		/// データを更新する【2008コード走査】
		/// </summary>
		/// <param name="Data"></param>
		public void SetData(IBaseDataClass Data)
		{

			//3.6.3.0対応
			// メインで動的に表示したサイズ変更値を取得する
			int iWorkChangeWindowSize = 0;

			// 2013/2/24 スペシャル拡張出走表対応START -->
			if (CMN.GmemCurrentMainDisplayType == DisplayType.HorsePillar)
			{
				// Same offset rule as Initialize, recomputed on each call so the size follows the
				// current display type and license state.
				if (this.totalControl.License.CanKisyaYoso(CMN.GmemSpecialFlg) == false)
				{
					iWorkChangeWindowSize = CMN.GetChangeWindowSizeSpecial(this.isVertical);
				}
				else
				{
					iWorkChangeWindowSize = CMN.GetChangeWindowSize(this.isVertical);
				}
			}
			// 2013/2/24 スペシャル拡張出走表対応END <--

			//縦横で表示が違うために処理を分ける
			if (this.isVertical == true)
			{
				//サイズを変更する
				this.Size = new Size(955 + 61, 273 + iWorkChangeWindowSize);
				this.Location = new Point(4, 100);
				// The child's layout is reset with the new offset before it receives the data.
				tateClass.ResetWindowLayout(iWorkChangeWindowSize);
				tateClass.SetData(Data);

			}
			else
			{
				//サイズを変更する
                this.Size = new Size(360 + iWorkChangeWindowSize, 628);
				this.Location = new Point(4, 100);
				yokoClass.ResetWindowLayout(iWorkChangeWindowSize);
				yokoClass.SetData(Data);
			}

		}

		/// <summary>
		/// 終了時処理【2008コード走査】
		/// </summary>
		public void OwnClose()
		{
		}

		/// <summary>
		/// Ignored; size is set only by Initialize and SetData.
		/// </summary>
		public void ChangeWindowSize(System.Drawing.Size size)
		{
			// do nothing
		}

		public void ReSetWindowSize()
		{
			// do nothing
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns the three image lists; child controls in Controls are disposed
				// by base.Dispose.
				if (this.components != null) 
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Contorolの宣言 はじめ
        /// <summary>
        /// Each ImageList is created with the components container so Dispose releases it; images
        /// come from resource streams named after the fields, and SetKeyName only attaches names to
        /// existing indexes. SuspendLayout and ResumeLayout(false) batch the property changes
        /// without forcing a layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunHorseWindow));

            this.umakigoImageList = new ImageList(this.components);
            this.kyakushitsuImageList = new ImageList(this.components);
            this.yokoKyakushitsuImageList = new ImageList(this.components);
            this.SuspendLayout();

            // 出馬表内部用：馬記号表示用画像
            this.umakigoImageList.ImageStream = (ImageListStreamer)(resources.GetObject("umakigoImageList.ImageStream"));
            this.umakigoImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.umakigoImageList.Images.SetKeyName(0, "m_chu.gif");
            this.umakigoImageList.Images.SetKeyName(1, "m_chichi.gif");
            this.umakigoImageList.Images.SetKeyName(2, "m_ichi.gif");
            this.umakigoImageList.Images.SetKeyName(3, "m_chi.gif");
            this.umakigoImageList.Images.SetKeyName(4, "m_gai.gif");
            this.umakigoImageList.Images.SetKeyName(5, "m_mochi.gif");
            this.umakigoImageList.Images.SetKeyName(6, "m_syou.gif");
            this.umakigoImageList.Images.SetKeyName(7, "k_chu.gif");
            this.umakigoImageList.Images.SetKeyName(8, "k_chi.gif");
            this.umakigoImageList.Images.SetKeyName(9, "k_gai.gif");

            // 出馬表内部用：ウィンドウ出馬表脚質表示用（縦表示の脚質画像）
            this.kyakushitsuImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("kyakushitsuImageList.ImageStream"));
            this.kyakushitsuImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.kyakushitsuImageList.Images.SetKeyName(0, "nige1.gif");
            this.kyakushitsuImageList.Images.SetKeyName(1, "nige.gif");
            this.kyakushitsuImageList.Images.SetKeyName(2, "senkou.gif");
            this.kyakushitsuImageList.Images.SetKeyName(3, "sashi.gif");
            this.kyakushitsuImageList.Images.SetKeyName(4, "oikomi.gif");
            this.kyakushitsuImageList.Images.SetKeyName(5, "jizai.gif");
            this.yokoKyakushitsuImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("yokoKyakushitsuImageList.ImageStream"));
            this.yokoKyakushitsuImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.yokoKyakushitsuImageList.Images.SetKeyName(0, "yoko_nige1.gif");
            this.yokoKyakushitsuImageList.Images.SetKeyName(1, "yoko_nige.gif");
            this.yokoKyakushitsuImageList.Images.SetKeyName(2, "yoko_senkou.gif");
            this.yokoKyakushitsuImageList.Images.SetKeyName(3, "yoko_sashi.gif");
            this.yokoKyakushitsuImageList.Images.SetKeyName(4, "yoko_oikomi.gif");
            this.yokoKyakushitsuImageList.Images.SetKeyName(5, "yoko_jizai.gif");

            this.BackColor = System.Drawing.Color.White;
            this.Name = "RunHorseWindow";
            this.ResumeLayout(false);
        }

        #endregion
	}
}

/*
 * Shared values for the odds display, used through the class name. It holds several enums for the
 * current selection and for tag kinds. It also holds string constants: the refresh interval, the
 * on-sale flags, inline CSS fragments and cell widths. Point, Size and Rectangle values give the
 * fixed geometry of the Tate and Yoko layouts. Those layout values are public static fields, not
 * constants, so an assignment to any of them is seen by every reader. getOddTagID turns an
 * OddTagIDType into a tag-name string; it depends only on its argument and keeps no state.
 */
using System.Drawing;

#region メインクラス

namespace Com.Solvaza.Odd
{
	/// <summary>
	/// Has no instance members; everything is reached through static members or the nested enums.
	/// </summary>
	public class OddConst
	{

		#region 共通定数・列挙体

		/// <summary>列挙体：[OddButtonType] 現在選択されている弊誌のボタンを示す </summary>
		public enum OddButtonType
		{
			/// <summary>
			/// Zero is the value a new field of this enum holds, so an unassigned OddButtonType
			/// reads as none.
			/// </summary>
			none = 0,
			/// <summary>
			/// Later members count up by one from here: list is 1, popularity is 2, and so on up to
			/// place2_3 at 21.
			/// </summary>
			list,//リストのみ
			popularity,//リスト＋人気（１～３位のみ）
			/// <summary>
			/// tan_huku through sanrentan take the values 3 to 9. Their order is the same as win
			/// through trifecta in OddSikibetuType, which run 1 to 7, so the two enums differ by
			/// two at each step.
			/// </summary>
			tan_huku,//単複
			wakuren,//枠連
			umaren,//馬連
			wide,//ワイド
			umatan,//馬単
			sanrenpuku, //３連複
			sanrentan,//３連単
			/// <summary>
			/// normal is 10, nagasi 11, box 12 and formation 13. The same-named nagasi and box in
			/// OddHousikiType are 3 and 4, so a plain cast between the two enums changes the
			/// member.
			/// </summary>
			normal,//通常
			nagasi,//軸流し
			box,//ボックス
			formation,//フォーメーション
			/// <summary>
			/// first through place2_3 (14 to 21) repeat OddNagasiType's names in the same order at
			/// values 13 higher. For example, third is 16 here and 3 in OddNagasiType.
			/// </summary>
			first,//「１着」固定
			second,//「２着」固定
			third,//「３着」固定
			axisOne,//「１頭目の馬番」固定
			axisTwo,//「２頭目の馬番」固定
			/// <summary>
			/// These three have no inline label; their values are 19, 20 and 21.
			/// </summary>
			place1_2,
			place1_3,
			place2_3
		}

		/// <summary>列挙体：[OddNagasiType] 現在選択されている軸流し方式を示す </summary>
		public enum OddNagasiType
		{
			/// <summary>
			/// As in OddButtonType, none is 0 and is the default of an unassigned field.
			/// </summary>
			none = 0,
			/// <summary>
			/// Members run from first at 1 to place2_3 at 8, each 13 below its namesake in
			/// OddButtonType.
			/// </summary>
			first,//「１着」固定
			second,//「２着」固定
			third,//「３着」固定
			axisOne,//「１頭目の馬番」固定
			axisTwo,//「２頭目の馬番」固定
			place1_2,
			place1_3,
			place2_3
		}

		/// <summary>列挙体：[OddHousikiType] 現在選択されている弊誌のボタンを示す </summary>
		public enum OddHousikiType
		{
			/// <summary>
			/// Zero again marks none and is the default value of the type.
			/// </summary>
			none = 0,
			/// <summary>
			/// list and popularity are 1 and 2 both here and in OddButtonType; from nagasi on, the
			/// values of the two enums no longer line up.
			/// </summary>
			list,//リストのみ
			popularity,//リスト＋人気（１～３位のみ）
			nagasi,//軸流し
			box,//ボックス
			/// <summary>
			/// form is 5, while formation in OddButtonType is 13.
			/// </summary>
			form//　ふぉーめーしょん
		}

		///<summary>列挙体：[OddSikibetuType] Umanetから追加しちゃったやつ</summary>
		public enum OddSikibetuType
		{
			/// <summary>
			/// none is 0; the bet kinds start at 1.
			/// </summary>
			none = 0,
			/// <summary>
			/// win is 1, and each following member is one higher, up to trifecta at 7.
			/// </summary>
			win,			// 単勝
			bracket,		// 枠連
			quinella,		// 馬連
			quiPlace,		// ワイド
			exacta,			// 馬単
			trio,			// 3連複
			trifecta		// 3連単
		}

		#endregion //共通定数・列挙体

		#region 定数

		/// <summary>定数値：更新自動実行の間隔</summary>
		public const int TIMERVALUE = 5 * 60 * 1000;

		/// <summary>定数値：発売中を判定する文字列</summary>
		public const string HATSUBAI_ARI = "1";

		/// <summary>定数値：発売終了を判定する文字列</summary>
		public const string HATSUBAI_NASHI = "0";

		/// <summary>定数値：コンボの登録データの識別名</summary>
		public const string MYCOMB = "Mycomb";

		/// <summary>定数値：○より大きいマークの色を変更する文字列</summary>
		public const string ODDCOLOR = " color : #FF3333;";

		/// <summary>定数値：選択セルを背景色で着色する文字列</summary>
		public const string SELECTCELLCOLOR = " background : #FFB299;";

		/// <summary>定数値：セル幅による人気が"-"(通常)</summary>
		public const string CELLWIDE_1 = "19";

		/// <summary>定数値：セル幅による人気が"-"(複勝時)</summary>
		public const string CELLWIDE_1_1 = "16";

		/// <summary>定数値：セル幅による馬名(通常)</summary>
		public const string CELLWIDE_2 = "52";

		/// <summary>定数値：セル幅による馬名(複勝時)</summary>
		public const string CELLWIDE_2_1 = "48";

		/// <summary>定数値：セル幅によるオッズ(通常)</summary>
		public const string CELLWIDE_3 = "71";

		/// <summary>定数値：セル幅によるオッズ(複勝時)</summary>
		public const string CELLWIDE_3_1 = "64";

		/// <summary>定数値：セル幅による買い目(通常)</summary>
		public const string CELLWIDE_4 = "39";

		/// <summary>定数値：セル幅による-(通常)</summary>
		public const string CELLWIDE_5 = "8";

		/// <summary>定数値：セル幅による買い目(ワイド)</summary>
		public const string CELLWIDE_7 = "119";

		#region Umanetから
		//縦表示Windowサイズ
		/// <summary>定数値：WebBrowser1表示領域のサイズ(席上購入、単独XYZ)</summary>
		public static Size TateWebBrowserSize1 = new Size(852, 326);
		/// <summary>定数値：WebBrowser1表示領域のサイズ(席上購入、単独以外)</summary>
		public static Size TateWebBrowserSize2 = new Size(852, 251);
		/// <summary>定数値：WebBrowser1表示位置(席上購入、単独XYZ)</summary>
		public static Point TateWebBrowserPoint1 = new Point(5, 28);
		/// <summary>定数値：WebBrowser1表示位置(席上購入、単独以外)</summary>
		public static Point TateWebBrowserPoint2 = new Point(5, 103);
		/// <summary>定数値：選択番号表示位置(単独以外)</summary>
		public static Point TateSelectNumberBoxPoint1 = new Point(712, 5);
		/// <summary>定数値：選択番号表示ラベル位置(単独以外)</summary>
		public static Point TateSelectNumberLabelPoint1 = new Point(647, 8);
		/// <summary>定数値：選択番号表示位置(単独Z専用)</summary>
		public static Point TateSelectNumberBoxPoint2 = new Point(788, 81);
		/// <summary>定数値：選択番号表示ラベル位置(単独Z専用)</summary>
		public static Point TateSelectNumberLabelPoint2 = new Point(723, 84);
		/// <summary>定数値：選択番号表示位置(単独XY専用)</summary>
		public static Point TateSelectNumberBoxPoint3 = new Point(788, 56);
		/// <summary>定数値：選択番号表示ラベル位置(単独XY専用)</summary>
		public static Point TateSelectNumberLabelPoint3 = new Point(723, 59);
		/// <summary>定数値：軸馬選択ComboBox表示領域(席上購入、単独XYZ同時選択時)</summary>
		public static Rectangle TateAxisHorseComboArea1 = new Rectangle(53, 5, 148, 20);
		/// <summary>定数値：軸馬選択ComboBox表示領域(単独XY指定時)</summary>
		public static Rectangle TateAxisHorseComboArea2 = new Rectangle(10, 5, 100, 20);
		/// <summary>定数値：軸馬選択ComboBox表示領域(単独Z指定時)</summary>
		public static Rectangle TateAxisHorseComboArea3 = new Rectangle(753, 80, 100, 20);
		/// <summary>定数値：networkからUmanetへの注意表記位置</summary>
		public static Point TateCautionLabelPoint = new Point(944, 293);
		/// <summary>定数値：networkからUmanetへの注意表記範囲</summary>
		public static Rectangle TateCautionLabelArea = new Rectangle(944, 293, 52, 13);

		//横表示Windowサイズ
		/// <summary>定数値：WebBrowser1表示領域のサイズ(席上購入、単独XYZ)</summary>
		public static Size YokoWebBrowserSize1 = new Size(647, 489);
		/// <summary>定数値：WebBrowser1表示領域のサイズ(席上購入、単独以外)</summary>
		public static Size YokoWebBrowserSize2 = new Size(647, 419);
		/// <summary>定数値：WebBrowser1表示位置(席上購入、単独XYZ)</summary>
		public static Point YokoWebBrowserPoint1 = new Point(6, 103);
		/// <summary>定数値：WebBrowser1表示位置(席上購入、単独以外)</summary>
		public static Point YokoWebBrowserPoint2 = new Point(6, 177);
		/// <summary>定数値：選択番号表示位置(席上購入、単独XYZ)</summary>
		public static Point YokoSelectNumberBoxPoint1 = new Point(374, 81);
		/// <summary>定数値：選択番号表示ラベル位置(席上購入、単独XYZ)</summary>
		public static Point YokoSelectNumberLabelPoint1 = new Point(309, 84);
		/// <summary>定数値：選択番号表示位置(単独以外)</summary>
		public static Point YokoSelectNumberBoxPoint2 = new Point(374, 155);
		/// <summary>定数値：選択番号表示ラベル位置(単独以外)</summary>
		public static Point YokoSelectNumberLabelPoint2 = new Point(309, 158);
		/// <summary>定数値：表記更新ボタンの位置(席上購入、単独XYZ)</summary>
		public static Point YokoRenewButtonPoint1 = new Point(446, 81);
		/// <summary>定数値：表記更新ボタンの位置(単独以外)</summary>
		public static Point YokoRenewButtonPoint2 = new Point(446, 155);
		/// <summary>定数値：発余り表記購入ボタンの位置(席上購入、単独XYZ)</summary>
		public static Point YokoPurchaseButtonPoint1 = new Point(519, 61);
		/// <summary>定数値：発余り表記購入ボタンの位置(単独以外)</summary>
		public static Point YokoPurchaseButtonPoint2 = new Point(519, 135);
		/// <summary>定数値：更新ボタンの位置(単独以外)1</summary>
		public static Point YokoTimeLabelPoint1 = new Point(410, 63);
		/// <summary>定数値：更新ボタンの位置(単独以外)2</summary>
		public static Point YokoTimeLabelPoint2 = new Point(410, 137);
		/// <summary>定数値：軸馬選択ComboBox表示領域(席上購入、単独X指定時)</summary>
		public static Rectangle YokoAxisHorseComboArea1 = new Rectangle(55, 81, 148, 20);
		/// <summary>定数値：軸馬選択ComboBox表示領域(単独X指定時)</summary>
		public static Rectangle YokoAxisHorseComboArea2 = new Rectangle(10, 81, 100, 20);
		/// <summary>定数値：軸馬選択ComboBox表示領域(単独YZ指定時)</summary>
		public static Rectangle YokoAxisHorseComboArea3 = new Rectangle(13, 154, 100, 20);
		/// <summary>定数値：現在の投票金額＋現在の点数記入位置1(席上購入、単独XYZ)</summary>
		public static Point YokoBetCountTotalLabel1Point1 = new Point(13, 63);
		/// <summary>定数値：現在の投票金額＋現在の点数記入位置2(席上購入、単独XYZ)</summary>
		public static Point YokoBetCountTotalLabel2Point1 = new Point(13, 84);
		/// <summary>定数値：現在の投票金額＋現在の点数記入位置1(単独以外)</summary>
		public static Point YokoBetCountTotalLabel1Point2 = new Point(13, 137);
		/// <summary>定数値：現在の投票金額＋現在の点数記入位置2(単独以外)</summary>
		public static Point YokoBetCountTotalLabel2Point2 = new Point(13, 158);
		/// <summary>定数値：networkからUmanetへの注意表記位置1</summary>
		public static Point YokoCautionLabelPoint1 = new Point(309, 63);
		/// <summary>定数値：networkからUmanetへの注意表記範囲1</summary>
		public static Rectangle YokoCautionLabelArea1 = new Rectangle(309, 63, 52, 13);
		/// <summary>定数値：networkからUmanetへの注意表記位置2</summary>
		public static Point YokoCautionLabelPoint2 = new Point(309, 137);
		/// <summary>定数値：networkからUmanetへの注意表記範囲2</summary>
		public static Rectangle YokoCautionLabelArea2 = new Rectangle(309, 137, 52, 13);
		#endregion

		#endregion //定数

		/// <summary>
		/// [getOddTagID] シコ名取得用関数
		/// </summary>
		/// <param name="t">目的のTag名</param>
		/// <returns>指定した内容のTag名</returns>
		public static string getOddTagID(OddTagIDType t)
		{
			// Each tag type maps to a fixed literal; note name maps to "torrelin", not "name".
			switch (t)
			{
				// Every member of OddTagIDType has its own case, so these cases cover all ten
				// values.
				case OddTagIDType.ninki:
					return "ninki";
				case OddTagIDType.umaban:
					return "umaban";
				case OddTagIDType.name:
					return "torrelin";
				case OddTagIDType.tan:
					return "tanodds";
				case OddTagIDType.lodds:
					return "lowodds";
				// Unlike the other cases, this returned name starts with a hyphen.
				case OddTagIDType.hyphen:
					return "-odds";
				case OddTagIDType.hodds:
					return "highodds";
				case OddTagIDType.odds:
					return "odds";
				// This is the only case that returns upper-case letters, so a case-sensitive match
				// must use "SPAN" exactly.
				case OddTagIDType.span:
					return "SPAN";
				// The return value is the bare prefix with no index appended.
				case OddTagIDType.comb:
					return "comb";
				// Reached only when an int outside 0 to 9 is cast to the enum, for example
				// (OddTagIDType)10.
				default:
					// Debug.Assert is compiled only when DEBUG is defined. In other builds the
					// method silently returns null, so a caller must handle null.
					System.Diagnostics.Debug.Assert(false); //不正な値
					return null;
			}
		}

		/// <summary>列挙体：[OddTagIDType] 展開を比較に使用する識別名 </summary>
		public enum OddTagIDType
		{
			/// <summary>
			/// OddTagIDType has no none member, so the default value 0 is ninki, and getOddTagID
			/// maps it to "ninki".
			/// </summary>
			ninki,//人気
			umaban,//馬番
			name,//馬名
			tan,//オッズ
			lodds,//低オッズ
			hyphen,//-
			hodds,//高オッズ
			odds,//オッズ
			/// <summary>
			/// span is 8 and comb is 9, the last value that getOddTagID accepts.
			/// </summary>
			span,
			comb // comb0 ～ comb120 を記録する
				 //入力規則：NCOMB＝一括登録の数　（0からNCOMB-1）
		}
	}
}

#endregion //メインクラス

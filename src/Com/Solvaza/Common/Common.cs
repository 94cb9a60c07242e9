/*
 * Holds two XML-serializable settings models, each reached through a static data instance. SetUp
 * carries display flags, lists of stables, color entries for results and times, check-horse stamps
 * and comments, a search result count and three code strings, and its setDefault rebuilds these in
 * place from built-in tables. SokuhoSetUp keeps twelve lists of time/color pairs, six named Miho
 * and six named Ritto, each seeded from one row of the defTime table chosen by a DEFNUM value.
 * loadData reads a file into the static data, falls back to loadDefault when the file is missing
 * or reading fails, and then fills the two 06 lists if they are empty. loadDefault and resetData
 * always write to the static data rather than the calling instance, and they read from the static
 * defData, whose lists must already hold entries (for example after defData.setDefault()).
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Com.Solvaza.Common
{
	#region class SetUp:設定情報
	/// <summary>設定情報</summary>
	[System.Serializable()]
	public class SetUp
	{


		#region field

		/// <summary>デフォルト設定時の検索表示件数</summary>
		private const int DEFAULT_SEARCHCNT = 25;

        /// <summary>厩舎・役員詳細表示フラグ</summary>
		public bool isDisplayKisya;

        /// <summary>時計色分け</summary>
		public bool isColoredTime;

		/// <summary>チェックホースのスタンプID</summary>
		public int currentStampID;

		/// <summary>縦横</summary>
		public bool isVertical = true;

		/// <summary>東の厩舎リスト</summary>
		[XmlArrayItem(typeof(StKisya))]
		public List<StKisya> KisyaListEast = new List<StKisya>(8);

		/// <summary>西の厩舎リスト</summary>
		[XmlArrayItem(typeof(StKisya))]
		public List<StKisya> KisyaListWest = new List<StKisya>(8);

		/// <summary>地方の厩舎リスト</summary>
		[XmlArrayItem(typeof(StKisya))]
		public List<StKisya>KisyaListLocal = new List<StKisya>(8);

		/// <summary>JRA休み明けを表示</summary>
		public bool isDisplayAfterRest = true;

		/// <summary>JRA国名表示</summary>
		public bool isDisplayCoutryResult = true;

		/// <summary>着色表示フラグ</summary>
		public bool isColoredResult = true;

		/// <summary>着の色設定</summary>
		[XmlArrayItem(typeof(StResultColored))]
		public List<StResultColored> ResultColoredList = new List<StResultColored>(3);

		/// <summary>走破時計の色設定</summary>
		[XmlArrayItem(typeof(StResultColored))]
		public List<StResultColored> TimeColoredList = new List<StResultColored>(3);

		/// <summary>チェックホースのスタンプ色</summary>
		public List<StCheckHorseStampColor> CheckHorseStampColorList = new List<StCheckHorseStampColor>(10);

		/// <summary>チェックホースのコメント</summary>
		public List<StCheckHorseComment> CheckHorseCommentList = new List<StCheckHorseComment>(20);

		/// <summary>中日距離表示フラグ</summary>
		public bool isMiddleTime = true;

		/// <summary>検索結果表示件数（互換性のためデフォルトは従来の25件とする）</summary>
		public int searchResultCount = DEFAULT_SEARCHCNT;

		/// <summary>登録IP 騎手コード</summary>
		public string ipID      = "";
		/// <summary>登録IP 調教師コード</summary>
		public string ipMNum    = "";
		/// <summary>登録IP 馬主コード</summary>
		public string ipPNUM    = "";


		#endregion


		#region スタンプ・コメントの初期設定値

		/// <summary>
		/// スタンプの初期設定値 - 文字列テーブル
		/// <para>ID,文字列,色,索引</para>
		/// </summary>
		private static string[,] DEFAULT_STAMP = {
			{"0","注","0","注目している馬"},
			{"1","堅","1","堅い本命馬"},
			{"2","穴","2","狙っている穴馬"},
			{"3","危","3","人気先行の危険な人気馬"},
			{"4","調","4","調教に注目している馬"},
			{"5","重","5","重～不良で狙える馬"},
			{"6","Ｐ","6","ＰＯＧ所有馬、注目馬"},
			{"7","血","7","血統注目馬"},
			{"8","好","8","好きな馬、相性の良い馬"},
			{"9","嫌","9","嫌いな馬、相性の悪い馬"}
		};

		/// <summary>
		/// コメントの初期設定値 - 文字列テーブル
		/// </summary>
		private static string[] DEFAULT_COMMENT = {
			"芝で狙える",
			"ダートで狙える",
			"平坦向き",
			"馬体重が絞れたら狙い",
			"距離短縮で狙える",
			"距離延長で狙える",
			"速い時計向き",
			"遅い時計向き",
			"スローペース向き",
			"ハイペース向き",
			"出遅れ癖あり",
			"揉まれ弱い",
			"輸送が苦手",
			"右回り苦手",
			"左回り苦手",
			"鉄砲駆け",
			"叩き良化",
			"二走ボケ注意",
			"斤量泣きする",
			"いつか穴あける"
		};


		#endregion

        /// <summary>構造体 厩舎設定</summary>
		public struct StKisya
		{
			/// <summary>厩舎ID</summary>
			private string _KisyaID;
			/// <summary>
			/// Public read-write property around _KisyaID; when the struct goes through
			/// XmlSerializer, public read-write properties like this are written and read, while
			/// the private backing fields are not.
			/// </summary>
			public string KisyaID
			{
				set
				{
					this._KisyaID = value;
				}
				get
				{
					return this._KisyaID;
				}
			}

			/// <summary>騎手・調教師名</summary>
			private string _Name;
			/// <summary>
			/// Same pattern for _Name; a struct that was never set holds null here, and ToString
			/// below returns that null as is.
			/// </summary>
			public string Name
			{
				set
				{
					this._Name = value;
				}
				get
				{
					return this._Name;
				}
			}

			/// <summary>
			/// The struct's text form is the name alone, so anywhere it is shown as text only the
			/// name appears and the ID stays hidden.
			/// </summary>
			public override string ToString()
			{
				return this._Name;
			}
		}//構造体の終わり

		/// <summary>構造体 JRA着に関する設定</summary>
		public struct StResultColored
		{
			/// <summary>色</summary>
			private int _color;
			/// <summary>
			/// Color index for one entry; setDefault stores 0, 1 and 2 in the three entries of each
			/// color list, so after a reset the position in the list and the index match.
			/// </summary>
			public int color
			{
				set
				{
					this._color = value;
				}
				get
				{
					return this._color;
				}
			}

			/// <summary>着色するかどうか</summary>
			private bool _isColored;
			/// <summary>
			/// Per-entry on/off switch; setDefault turns it on for all three entries of both color
			/// lists.
			/// </summary>
			public bool isColored
			{
				set
				{
					this._isColored = value;
				}
				get
				{
					return this._isColored;
				}
			}
		}//構造体の終わり

		/// <summary>構造体 JRAチェックホースのスタンプ色に関する設定</summary>
		public struct StCheckHorseStampColor
		{
			/// <summary>チェックホースのスタンプID</summary>
			private int _stampID;
			/// <summary>
			/// Stamp ID parsed from column 0 of the default stamp table.
			/// </summary>
			public int stampID
			{
				set
				{
					this._stampID = value;
				}
				get
				{
					return this._stampID;
				}
			}

			/// <summary>チェックホースのスタンプ文字</summary>
			private string _stampMK;
			public string stampMK
			{
				set
				{
					this._stampMK = value;
				}
				get
				{
					return this._stampMK;
				}
			}

			/// <summary>チェックホースのスタンプ色</summary>
			private int _stampCL;
			/// <summary>
			/// Color index that stampColorCode below maps to a color; the default table uses 0 to
			/// 9.
			/// </summary>
			public int stampCL
			{
				set
				{
					this._stampCL = value;
				}
				get
				{
					return this._stampCL;
				}
			}

			/// <summary>チェックホースのスタンプ説明</summary>
			private string _stampMN;
			/// <summary>
			/// Description text, taken from column 3 of the default stamp table.
			/// </summary>
			public string stampMN
			{
				set
				{
					this._stampMN = value;
				}
				get
				{
					return this._stampMN;
				}
			}

			/// <summary>チェックホースのスタンプ色</summary>
			/// <returns>色CODE</returns>
			public Color stampColorCode
			{
				// Read-only, so XmlSerializer does not write it; the color is worked out from
				// stampCL on every read instead of being stored.
				get
				{
					// White is the result for any stampCL outside 0 to 9, including negative
					// values.
					Color ret = Color.White;
					switch (this._stampCL)
					{
						// Each index maps to the color numbered one higher: stampCL 0 gives
						// checkHorseColor01, and stampCL 9 gives checkHorseColor10.
						case 0: ret = CMN.checkHorseColor01; break;
						case 1: ret = CMN.checkHorseColor02; break;
						case 2: ret = CMN.checkHorseColor03; break;
						case 3: ret = CMN.checkHorseColor04; break;
						case 4: ret = CMN.checkHorseColor05; break;
						case 5: ret = CMN.checkHorseColor06; break;
						case 6: ret = CMN.checkHorseColor07; break;
						case 7: ret = CMN.checkHorseColor08; break;
						case 8: ret = CMN.checkHorseColor09; break;
						case 9: ret = CMN.checkHorseColor10; break;
					}
					return ret;
				}//getの終わり
			}//プロパティの終わり
		}//構造体の終わり

		/// <summary>構造体 JRAチェックホースのコメントに関する設定</summary>
		public struct StCheckHorseComment
		{
			/// <summary>チェックホースのコメント</summary>
			private string _comment;
			/// <summary>
			/// Comment text; ToString returns it, so the struct shows as this text, or null when it
			/// was never set.
			/// </summary>
			public string comment
			{
				set
				{
					this._comment = value;
				}
				get
				{
					return this._comment;
				}
			}

			public override string ToString()
			{
				return this._comment;
			}
		}//構造体の終わり

		/// <summary>インスタンス</summary>
		public static SetUp data = new SetUp();

		#region 公開メソッド

		/// <summary>
		/// 設定値を初期化する
		/// </summary>
		public void setDefault()
		{
			//表示関連
			this.isVertical = true;
			// Restores defaults in place: lists are cleared and refilled rather than replaced, so
			// code that still holds a reference to one of these lists sees the new contents.
			this.isDisplayKisya = false;

			//厩舎
			KisyaListEast.Clear();
			KisyaListWest.Clear();

			//JRA着の色設定
			this.isDisplayAfterRest = true;
			this.isDisplayCoutryResult = true;
			// Both color lists are emptied before the Adds below, so repeated calls leave exactly
			// three entries in each rather than a growing list.
			ResultColoredList.Clear();
			TimeColoredList.Clear();
			// One struct is reused for all six Adds; as a value type, each Add stores a copy, so
			// changing tmpRtnData afterwards does not touch entries already added, and
			// ResultColoredList ends with colors 0, 1, 2 rather than three 2s.
			StResultColored tmpRtnData = new StResultColored();
			tmpRtnData.color = 0;
			tmpRtnData.isColored = true;
			this.ResultColoredList.Add(tmpRtnData);
			this.TimeColoredList.Add(tmpRtnData);
			tmpRtnData.color = 1;
			tmpRtnData.isColored = true;
			this.ResultColoredList.Add(tmpRtnData);
			this.TimeColoredList.Add(tmpRtnData);
			tmpRtnData.color = 2;
			tmpRtnData.isColored = true;
			this.ResultColoredList.Add(tmpRtnData);
			this.TimeColoredList.Add(tmpRtnData);
			

			//チェックホース
			currentStampID = int.Parse(DEFAULT_STAMP[DEFAULT_STAMP.GetLength(0) - 1, 0]);

			// Each row of DEFAULT_STAMP becomes one entry, with column 0 parsed to stampID, column
			// 1 as stampMK, column 2 parsed to stampCL and column 3 as stampMN; row 2 gives ID 2
			// and color 2. The default currentStampID set just before comes from the last row:
			// GetLength(0) is 10, so row 9, ID 9.
			CheckHorseStampColorList.Clear();
			StCheckHorseStampColor tmpStampColor = new StCheckHorseStampColor();
			// int.Parse throws FormatException on a cell that is not a number, so columns 0 and 2
			// must stay digit strings.
			for (int i = 0; i < DEFAULT_STAMP.GetLength(0); i++)
			{
				tmpStampColor.stampID = int.Parse(DEFAULT_STAMP[i, 0]);
				tmpStampColor.stampMK = DEFAULT_STAMP[i, 1];
				tmpStampColor.stampCL = int.Parse(DEFAULT_STAMP[i, 2]);
				tmpStampColor.stampMN = DEFAULT_STAMP[i, 3];
				CheckHorseStampColorList.Add(tmpStampColor);
			}

			// One entry per DEFAULT_COMMENT string in table order, 20 in all; the reused struct
			// works for the same copy-on-Add reason as above.
			CheckHorseCommentList.Clear();
			StCheckHorseComment tmpCheckHorseComment = new StCheckHorseComment();
			for (int i = 0; i < DEFAULT_COMMENT.Length; i++)
			{
				tmpCheckHorseComment.comment = DEFAULT_COMMENT[i];
				CheckHorseCommentList.Add(tmpCheckHorseComment);
			}

			this.isMiddleTime = true;
			// Back to 25 through DEFAULT_SEARCHCNT.
			this.searchResultCount = DEFAULT_SEARCHCNT;

			this.ipID     = "";
			this.ipMNum   = "";
			this.ipPNUM   = "";
		}
		#endregion
	}//SetUpの終わり
	#endregion

	#region  SyousaiTime
	/// <summary>調教時計 色分け設定マネージャー</summary>
	[System.Serializable()]
	public class SokuhoSetUp
	{
		#region 定数宣言

		private const int DEFAULT_SAKAMICHI = 4;
		private const int DEFAULT_COMPCOUNT = 6;
		protected decimal[,] reserveTable = {
				{1.0M, 2, 3}, {4, 5, 6}
		};

		#endregion

		/// <summary>
		/// 調教時計 色ハロン設定のデフォルト値 (行はDEFNUMの順)
		/// </summary>
		private decimal[,] defTime = new decimal[,]
		{
		   {12.0M, 24.0M, 36.5M, 51.0M, 0.0M, 0.0M}
		   ,{12.5M, 37.0M, 51.0M, 65.0M, 80.0M, 0.0M}
		   ,{12.5M, 38.0M, 52.0M, 67.0M, 82.5M, 0.0M}
		   ,{12.0M, 35.5M, 47.0M, 61.0M, 76.0M, 0.0M}
		   ,{12.5M, 38.0M, 52.0M, 67.0M, 83.0M, 0.0M}
		   ,{12.7M, 25.0M, 38.5M, 52.5M, 0.0M, 0.0M}
		   ,{11.8M, 37.0M, 49.0M, 64.5M, 79.0M, 0.0M}
		   ,{12.5M, 38.0M, 51.0M, 66.0M, 81.0M, 0.0M}
		   ,{12.5M, 38.5M, 51.0M, 66.5M, 82.0M, 0.0M}
		   ,{11.8M, 37.0M, 49.0M, 63.5M, 78.0M, 0.0M}
		   ,{12.0M, 37.0M, 50.0M, 65.0M, 80.0M, 0.0M}
		   ,{12.5M, 38.5M, 51.0M, 66.5M, 82.0M, 0.0M}
		};

		#region xmlフィールド - 調教時計 色ハロン設定

		/// <summary>美浦 色ハロン設定 1</summary>
		[XmlArrayItem(typeof(StTimeColorList))]
		public List<StTimeColorList> MihoList01 = new List<StTimeColorList>(4);

		/// <summary>美浦 色ハロン設定 2</summary>
		[XmlArrayItem(typeof(StTimeColorList))]
		public List<StTimeColorList> MihoList02 = new List<StTimeColorList>(6);

		/// <summary>美浦 色ハロン設定 3</summary>
		[XmlArrayItem(typeof(StTimeColorList))]
		public List<StTimeColorList> MihoList03 = new List<StTimeColorList>(6);

		/// <summary>美浦 色ハロン設定 4</summary>
		[XmlArrayItem(typeof(StTimeColorList))]
		public List<StTimeColorList> MihoList04 = new List<StTimeColorList>(6);

		/// <summary>美浦 色ハロン設定 5</summary>
		[XmlArrayItem(typeof(StTimeColorList))]
		public List<StTimeColorList> MihoList05 = new List<StTimeColorList>(6);

		/// <summary>美浦 色ハロン設定 6</summary>
		[XmlArrayItem(typeof(StTimeColorList))]
		public List<StTimeColorList> MihoList06 = new List<StTimeColorList>(6);

		/// <summary>栗東 色ハロン設定 1</summary>
		[XmlArrayItem(typeof(StTimeColorList))]
		public List<StTimeColorList> RittoList01 = new List<StTimeColorList>(4);

		/// <summary>栗東 色ハロン設定 2</summary>
		[XmlArrayItem(typeof(StTimeColorList))]
		public List<StTimeColorList> RittoList02 = new List<StTimeColorList>(6);

		/// <summary>栗東 色ハロン設定 3</summary>
		[XmlArrayItem(typeof(StTimeColorList))]
		public List<StTimeColorList> RittoList03 = new List<StTimeColorList>(6);

		/// <summary>栗東 色ハロン設定 4</summary>
		[XmlArrayItem(typeof(StTimeColorList))]
		public List<StTimeColorList> RittoList04 = new List<StTimeColorList>(6);

		/// <summary>栗東 色ハロン設定 5</summary>
		[XmlArrayItem(typeof(StTimeColorList))]
		public List<StTimeColorList> RittoList05 = new List<StTimeColorList>(6);

		/// <summary>栗東 色ハロン設定 6</summary>
		[XmlArrayItem(typeof(StTimeColorList))]
		public List<StTimeColorList> RittoList06 = new List<StTimeColorList>(6);

		#endregion

		#region インスタンス

		/// <summary>現在の色ハロン設定値</summary>
		public static SokuhoSetUp data = new SokuhoSetUp();

		/// <summary>既定の設定値</summary>
		public static SokuhoSetUp defData = new SokuhoSetUp();

		#endregion

		#region 公開構造体

		/// <summary>ハロン設定構造体</summary>
		public struct StTimeColorList
		{
			/// <summary>ハロン値</summary>
			private decimal _halonTime;
			/// <summary>
			/// Time value for one slot; setDefault stores 0.0, and the defaults from defTime store
			/// 0.0 in the sixth slot.
			/// </summary>
			public decimal HalonTime
			{
				set { this._halonTime = value; }
				get { return this._halonTime; }
			}

			/// <summary>ハロン値に対応する色</summary>
			private int _colorID;
			/// <summary>
			/// Color index for the slot; setDefault, loadDefault and the fill in loadData all store
			/// 0.
			/// </summary>
			public int ColorID
			{
				set { this._colorID = value; }
				get { return this._colorID; }
			}
		}//構造体の終わり

		#endregion

		#region 定数リスト

		/// <summary>
		/// 基準コース番号リスト
		/// <para>(デフォルト時計テーブルの行番号として使用)
		/// </para>
		/// </summary>
		protected enum DEFNUM : int
		{
			/// <summary>
			/// Each value is a row index into defTime. M_ members feed the Miho lists and R_
			/// members the Ritto lists in list order, except that M_PO (10) and R_DP (11) feed the
			/// 06 lists; changing a value changes which default row a list gets.
			/// </summary>
			M_HN = 0,
			M_SW = 1,
			M_SD = 2,
			M_SS = 3,
			M_NC = 4,
			R_HN = 5,
			R_BD = 6,
			R_CW = 7,
			R_DW = 8,
			R_ES = 9,
			M_PO = 10,
			R_DP = 11
		}//enumの終わり

		#endregion

		#region 公開メソッド

		/// <summary>設定リストを初期化する</summary>
		public void setDefault()
		{
			// Unlike loadDefault, this works on this instance: it clears all twelve lists and
			// refills each with Capacity copies of a zero-time, color-0 entry, which gives 4
			// entries for the 01 lists and 6 for the rest on a fresh instance.
			MihoList01.Clear();
			MihoList02.Clear();
			MihoList03.Clear();
			MihoList04.Clear();
			MihoList05.Clear();
			MihoList06.Clear();

			RittoList01.Clear();
			RittoList02.Clear();
			RittoList03.Clear();
			RittoList04.Clear();
			RittoList05.Clear();
			RittoList06.Clear();

			StTimeColorList tmpData = new StTimeColorList();
			tmpData.HalonTime = 0.0M;
			tmpData.ColorID = 0;
			// The loop bound is Capacity, not a constant; Clear keeps the capacity, so a list that
			// had grown past its first size would be refilled to that larger size.
			for (int i = 0; i < this.MihoList01.Capacity; i++)
			{
				MihoList01.Add(tmpData);
			}
			for (int i = 0; i < this.MihoList02.Capacity; i++)
			{
				MihoList02.Add(tmpData);
			}
			for (int i = 0; i < this.MihoList03.Capacity; i++)
			{
				MihoList03.Add(tmpData);
			}
			for (int i = 0; i < this.MihoList04.Capacity; i++)
			{
				MihoList04.Add(tmpData);
			}
			for (int i = 0; i < this.MihoList05.Capacity; i++)
			{
				MihoList05.Add(tmpData);
			}
			for (int i = 0; i < this.MihoList06.Capacity; i++)
			{
				MihoList06.Add(tmpData);
			}
			for (int i = 0; i < this.RittoList01.Capacity; i++)
			{
				RittoList01.Add(tmpData);
			}
			for (int i = 0; i < this.RittoList02.Capacity; i++)
			{
				RittoList02.Add(tmpData);
			}
			for (int i = 0; i < this.RittoList03.Capacity; i++)
			{
				RittoList03.Add(tmpData);
			}
			for (int i = 0; i < this.RittoList04.Capacity; i++)
			{
				RittoList04.Add(tmpData);
			}
			for (int i = 0; i < this.RittoList05.Capacity; i++)
			{
				RittoList05.Add(tmpData);
			}
			for (int i = 0; i < this.RittoList06.Capacity; i++)
			{
				RittoList06.Add(tmpData);
			}
		}//publicメソッドの終わり

		/// <summary>
		/// 設定情報を読み込む
		/// </summary>
		/// <param name="path"></param>
		public void loadData(string path)
		{
			// Any exception inside, whether from opening, parsing or the fill below, lands in the
			// catch, which restores defaults instead of passing the exception on.
			try
			{
				if (File.Exists(path))
				{
					// DTD processing is prohibited and no resolver is set, so the file cannot pull
					// in a DTD, external entities or other documents while it is read.
					XmlSerializer xs = new XmlSerializer(typeof(SokuhoSetUp));
					XmlReaderSettings settings = new XmlReaderSettings();
					settings.DtdProcessing = DtdProcessing.Prohibit;
					settings.XmlResolver = null;
					using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
					using (XmlReader reader = XmlReader.Create(fs, settings))
					{
						// Replaces the static data object as a whole; references to the old
						// instance or to its lists that were taken before this call keep the old
						// values.
						data = (SokuhoSetUp)xs.Deserialize(reader);
					}
				}
				else
				{
					// Missing file: defaults go into the current static data and fill MihoList06
					// and RittoList06, so the two checks below find 6 entries and do nothing.
					loadDefault();
				};

				//後から追加されたリストが空なら既定値で補う
				if (data.MihoList06.Count == 0)
				{
					// An empty MihoList06 is replaced by a new list with capacity 6, because the
					// loop bound is Capacity, and filled from defTime row M_PO: times 12.0, 37.0,
					// 50.0, 65.0, 80.0, 0.0, all with color 0.
					data.MihoList06.Clear();
					data.MihoList06 = new List<StTimeColorList>(6);
					StTimeColorList tmpData = new StTimeColorList();
					tmpData.ColorID = 0;
					for (int i = 0; i < data.MihoList06.Capacity; i++)
					{
						tmpData.HalonTime = this.defTime[(int)DEFNUM.M_PO, i];
						data.MihoList06.Add(tmpData);
					}
				}
				if (data.RittoList06.Count == 0)
				{
					// Same for RittoList06 with row R_DP: 12.5, 38.5, 51.0, 66.5, 82.0, 0.0.
					data.RittoList06.Clear();
					data.RittoList06 = new List<StTimeColorList>(6);
					StTimeColorList tmpData = new StTimeColorList();
					tmpData.ColorID = 0;
					for (int i = 0; i < data.RittoList06.Capacity; i++)
					{
						tmpData.HalonTime = this.defTime[(int)DEFNUM.R_DP, i];
						data.RittoList06.Add(tmpData);
					}
				}
			}
			catch
			{
				// loadDefault runs against whatever data holds at this point, so if the failure
				// came after the file was read, it overwrites the lists of the newly loaded
				// object.
				loadDefault();
			}//catchの終わり
		}//publicメソッドの終わり



		/// <summary>
		/// 設定情報を初期化
		/// </summary>
		public void resetData()
		{
			// Resets the static data, not this instance, whichever object this is called on.
			this.loadDefault();
		}

		#endregion

		#region 内部メソッド

		/// <summary>色ハロン設定をデフォルトデータに再設定</summary>
		private void loadDefault()
		{
			// Writes only to the static data. The old lists are emptied and then replaced by new
			// ones sized 4 or 6, so the Capacity bounds below are exact even if lists read from a
			// file had other capacities.
			data.MihoList01.Clear();
			data.MihoList02.Clear();
			data.MihoList03.Clear();
			data.MihoList04.Clear();
			data.MihoList05.Clear();
			data.MihoList06.Clear();
			data.RittoList01.Clear();
			data.RittoList02.Clear();
			data.RittoList03.Clear();
			data.RittoList04.Clear();
			data.RittoList05.Clear();
			data.RittoList06.Clear();

			data.MihoList01 = new List<StTimeColorList>(4);
			data.MihoList02 = new List<StTimeColorList>(6);
			data.MihoList03 = new List<StTimeColorList>(6);
			data.MihoList04 = new List<StTimeColorList>(6);
			data.MihoList05 = new List<StTimeColorList>(6);
			data.MihoList06 = new List<StTimeColorList>(6);
			data.RittoList01 = new List<StTimeColorList>(4);
			data.RittoList02 = new List<StTimeColorList>(6);
			data.RittoList03 = new List<StTimeColorList>(6);
			data.RittoList04 = new List<StTimeColorList>(6);
			data.RittoList05 = new List<StTimeColorList>(6);
			data.RittoList06 = new List<StTimeColorList>(6);

			// Each loop reads defData's entry at the same index and then overwrites both fields,
			// so only defData's entry counts matter: its lists must hold at least 4 or 6 entries,
			// or the indexer throws ArgumentOutOfRangeException.
			StTimeColorList tmpData = new StTimeColorList();
			//(既定データから再参照)
			for (int i = 0; i < data.MihoList01.Capacity; i++)
			{
				// Example: MihoList01 gets times 12.0, 24.0, 36.5, 51.0 from row M_HN; the 4-entry
				// lists use only the first four columns of their row.
				tmpData = defData.MihoList01[i];
				tmpData.ColorID = 0;
				tmpData.HalonTime = this.defTime[(int)DEFNUM.M_HN, i];
				data.MihoList01.Add(tmpData);
			}
			//(既定データから再参照)
			for (int i = 0; i < data.MihoList02.Capacity; i++)
			{
				tmpData = defData.MihoList02[i];
				tmpData.ColorID = 0;
				tmpData.HalonTime = this.defTime[(int)DEFNUM.M_SW, i];
				data.MihoList02.Add(tmpData);
			}
			//(既定データから再参照)
			for (int i = 0; i < data.MihoList03.Capacity; i++)
			{
				tmpData = defData.MihoList03[i];
				tmpData.ColorID = 0;
				tmpData.HalonTime = this.defTime[(int)DEFNUM.M_SD, i];
				data.MihoList03.Add(tmpData);
			}
			//(既定データから再参照)
			for (int i = 0; i < data.MihoList04.Capacity; i++)
			{
				tmpData = defData.MihoList04[i];
				tmpData.ColorID = 0;
				tmpData.HalonTime = this.defTime[(int)DEFNUM.M_SS, i];
				data.MihoList04.Add(tmpData);
			}
			//(既定データから再参照)
			for (int i = 0; i < data.MihoList05.Capacity; i++)
			{
				tmpData = defData.MihoList05[i];
				tmpData.ColorID = 0;
				tmpData.HalonTime = this.defTime[(int)DEFNUM.M_NC, i];
				data.MihoList05.Add(tmpData);
			}
			//(既定データから再参照)
			for (int i = 0; i < data.MihoList06.Capacity; i++)
			{
				tmpData = defData.MihoList06[i];
				tmpData.ColorID = 0;
				tmpData.HalonTime = this.defTime[(int)DEFNUM.M_PO, i];
				data.MihoList06.Add(tmpData);
			}

			//(既定データから再参照)
			for (int i = 0; i < data.RittoList01.Capacity; i++)
			{
				// RittoList01 likewise takes four values from row R_HN: 12.7, 25.0, 38.5, 52.5.
				tmpData = defData.RittoList01[i];
				tmpData.ColorID = 0;
				tmpData.HalonTime = this.defTime[(int)DEFNUM.R_HN, i];
				data.RittoList01.Add(tmpData);
			}
			//(既定データから再参照)
			for (int i = 0; i < data.RittoList02.Capacity; i++)
			{
				tmpData = defData.RittoList02[i];
				tmpData.ColorID = 0;
				tmpData.HalonTime = this.defTime[(int)DEFNUM.R_BD, i];
				data.RittoList02.Add(tmpData);
			}
			//(既定データから再参照)
			for (int i = 0; i < data.RittoList03.Capacity; i++)
			{
				tmpData = defData.RittoList03[i];
				tmpData.ColorID = 0;
				tmpData.HalonTime = this.defTime[(int)DEFNUM.R_CW, i];
				data.RittoList03.Add(tmpData);
			}
			//(既定データから再参照)
			for (int i = 0; i < data.RittoList04.Capacity; i++)
			{
				tmpData = defData.RittoList04[i];
				tmpData.ColorID = 0;
				tmpData.HalonTime = this.defTime[(int)DEFNUM.R_DW, i];
				data.RittoList04.Add(tmpData);
			}
			//(既定データから再参照)
			for (int i = 0; i < data.RittoList05.Capacity; i++)
			{
				tmpData = defData.RittoList05[i];
				tmpData.ColorID = 0;
				tmpData.HalonTime = this.defTime[(int)DEFNUM.R_ES, i];
				data.RittoList05.Add(tmpData);
			}
			//(既定データから再参照)
			for (int i = 0; i < data.RittoList06.Capacity; i++)
			{
				// The last column of every defTime row is 0.0, so the sixth entry of each 6-entry
				// list starts with time 0.0.
				tmpData = defData.RittoList06[i];
				tmpData.ColorID = 0;
				tmpData.HalonTime = this.defTime[(int)DEFNUM.R_DP, i];
				data.RittoList06.Add(tmpData);
			}
		}//内部メソッドの終わり

		#endregion
	}//設定終わり
	#endregion
}//名前空間の終わり

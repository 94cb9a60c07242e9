/*
 * Turns one bet of any bet type into a serializable row for the bet list. Each constructor first
 * copies the shared values through Init, then builds the column-width combination text in
 * _colUmakumi, and for most bet types takes the source's Child list. The combination's separator
 * and digit grouping depend on the bet type and method code. The Col* properties turn the stored
 * numbers into display text, showing "---" for odds, payback and profit when the method is not
 * Normal, and "N組" for Box or Formation combinations. The child count drives both the +/- marker
 * in ColKensu and the total worked out by SetKingaku.
 */
using System.Collections.Generic;
using System.Text;

namespace Com.Solvaza.Purchase.Bet
{
    /// <summary>
    /// 賭式データクラスです。
    /// </summary>
    [System.Serializable()]
    public class BetData
    {
        /// <summary>
        /// 賭式データクラスです。
        /// </summary>
        public BetData()
        {
        }

        /// <summary>
        /// 賭式データクラスです。
        /// </summary>
        /// <param name="param"></param>
        public BetData(BetDataTansyo param)
            : this()
        {
            // Init never touches _colUmakumi, so each constructor fills it after Init. For a win
            // bet the combination is shown exactly as the source holds it, and _child stays the
            // empty default list.
            this.Init(param);
            this._colUmakumi = param.Umakumi;
        }
        /// <summary>
        /// 賭式データクラスです。
        /// </summary>
        /// <param name="param"></param>
        public BetData(BetDataFukusyo param)
            : this()
        {
            // Same as the win constructor: the combination is shown unchanged and no children are
            // taken.
            this.Init(param);
            this._colUmakumi = param.Umakumi;
        }
        /// <summary>
        /// 賭式データクラスです。
        /// </summary>
        /// <param name="param"></param>
        public BetData(BetDataWakuren param)
            : this()
        {
            this.Init(param);
            string temp;
            temp = param.Umakumi;
            int umaban1;
            int umaban2;
            // Bracket numbers arrive packed with no separator. Two characters are read as one
            // digit each, so "36" becomes "3－6". Three characters take the first two as one number
            // and show the third as-is, so "101" gives "10－1". Any other length leaves _colUmakumi
            // as the empty default.
            if (temp.Length == 2)
            {
                // TryParse puts 0 in the out value when the text is not a number, so a non-digit
                // position is shown as 0.
                int.TryParse(temp.Substring(0, 1), out umaban1);
                int.TryParse(temp.Substring(1, 1), out umaban2);
                this._colUmakumi = string.Format("{0}－{1}", umaban1, umaban2);
            }
            else if (temp.Length == 3)
            {
                int.TryParse(temp.Substring(0, 2), out umaban1);
                this._colUmakumi = string.Format("{0}－{1}", umaban1, temp.Substring(2, 1));
            }
            // Takes the source's Child list in place of the empty default. Its count later decides
            // the expand marker in ColKensu and the total in SetKingaku.
            this._child = param.Child;
        }
        /// <summary>
        /// 賭式データクラスです。
        /// </summary>
        /// <param name="param"></param>
        public BetData(BetDataUmaren param)
            : this()
        {
            this.Init(param);
            // Horse numbers are two digits each, so a four-character value such as "0305" shows as
            // "03－05". Values of any other length keep the empty default.
            if (param.Umakumi.Length == 4)
            {
                this._colUmakumi = string.Format("{0}－{1}", param.Umakumi.Substring(0, 2), param.Umakumi.Substring(2, 2));
            }
            this._child = param.Child;
        }
        /// <summary>
        /// 賭式データクラスです。
        /// </summary>
        /// <param name="param"></param>
        public BetData(BetDataWide param)
            : this()
        {
            this.Init(param);
            // Uses the same two-digit split and dash as the Umaren constructor.
            if (param.Umakumi.Length == 4)
            {
                this._colUmakumi = string.Format("{0}－{1}", param.Umakumi.Substring(0, 2), param.Umakumi.Substring(2, 2));
            }
            this._child = param.Child;
        }
        /// <summary>
        /// 賭式データクラスです。
        /// </summary>
        /// <param name="param"></param>
        public BetData(BetDataUmatan param)
            : this()
        {
            this.Init(param);
            if (param.Umakumi.Length == 4)
            {
                // The arrow marks order, so "0305" becomes "03→05".
                this._colUmakumi = string.Format("{0}→{1}", param.Umakumi.Substring(0, 2), param.Umakumi.Substring(2, 2));
            }
            // Multi1 overwrites the arrow form with the dash form. This branch calls Substring
            // without the length check above, so Umakumi must have at least four characters.
            if (param.HousikiCode == PurchaseCode.Housiki.Multi1)
            {
                this._colUmakumi = string.Format("{0}－{1}", param.Umakumi.Substring(0, 2), param.Umakumi.Substring(2, 2));
            }
            this._child = param.Child;
        }
        /// <summary>
        /// 賭式データクラスです。
        /// </summary>
        /// <param name="param"></param>
        public BetData(BetDataSanren param)
            : this()
        {
            this.Init(param);
            // A six-character value such as "010203" becomes "01－02－03". Any other length leaves
            // the empty default.
            if (param.Umakumi.Length == 6)
            {
                this._colUmakumi = string.Format("{0}－{1}－{2}", param.Umakumi.Substring(0, 2), param.Umakumi.Substring(2, 2), param.Umakumi.Substring(4, 2));
            }
            this._child = param.Child;
        }
        /// <summary>
        /// 賭式データクラスです。
        /// </summary>
        /// <param name="param"></param>
        public BetData(BetDataSantan param)
            : this()
        {
            this.Init(param);
            if (param.Umakumi.Length == 6)
            {
                // A six-character value is shown with arrows, so "010203" becomes "01→02→03".
                this._colUmakumi = string.Format("{0}→{1}→{2}", param.Umakumi.Substring(0, 2), param.Umakumi.Substring(2, 2), param.Umakumi.Substring(4, 2));
            }
            // Any of the four multi codes replaces the arrows with dashes. Substring runs here
            // without a length check, so Umakumi needs six characters.
            if (param.HousikiCode == PurchaseCode.Housiki.Multi1 || param.HousikiCode == PurchaseCode.Housiki.Multi12 ||
                param.HousikiCode == PurchaseCode.Housiki.Multi13 || param.HousikiCode == PurchaseCode.Housiki.Multi23)
            {
                this._colUmakumi = string.Format("{0}－{1}－{2}", param.Umakumi.Substring(0, 2), param.Umakumi.Substring(2, 2), param.Umakumi.Substring(4, 2));
            }
            this._child = param.Child;
        }
        #region 変数
        /// <summary>
        /// [保護] 式別コード
        /// </summary>
        protected PurchaseCode.Sikibetu _sikibetuCode;
        /// <summary>
        /// [保護] 方式コード
        /// </summary>
        protected PurchaseCode.Housiki _housikiCode;
        /// <summary>
        /// [保護] 買い目の枚数
        /// </summary>
        protected int _maisu;
        /// <summary>
        /// [保護] １点あたりの金額
        /// </summary>
        protected int _kingaku;
        /// <summary>
        /// 総購入金額
        /// </summary>
        protected int _goukei;
        /// <summary>
        /// 当たった場合の払戻し額
        /// </summary>
        protected long _payback;
        /// <summary>
        /// 組数(ボックスのみ)
        /// </summary>
        protected int _kumisu;
        /// <summary>
        /// は、IPAT購入済みかどうか
        /// </summary>
        protected bool _isIPAT = false;
        /// <summary>
        /// 勝ち負け金 (payback - goukei)
        /// </summary>
        protected long _pl;
        /// <summary>
        /// 子供の場合の自分の番号
        /// </summary>
        protected int _childNumber;
        /// <summary>
        /// 選択状態（買い目一覧表示用）
        /// </summary>
        protected bool _isSelected;
        /// <summary>
        /// 展開状態（買い目一覧表示用）
        /// </summary>
        protected bool _isOpened;
        /// <summary>
        /// 削除可能かどうか
        /// </summary>
        protected bool _deletable;
        /// <summary>
        /// ユーザーが追加した購入かどうか
        /// IPAT購入後に手動で追加された購入かどうか
        /// IPAT購入自動では、取り込まれない。
        /// </summary>
        protected bool _isUserAdded;

        /// <summary>
        /// 買い目情報を表示するカラム 枚数部分の文字列
        /// </summary>
        protected string _kensu = "";

        /// <summary>
        /// 買い目情報を表示するカラム 場コード部分の文字列
        /// </summary>
        protected string _jyo = "";

        /// <summary>
        /// 買い目情報を表示するカラム 年部分の文字列
        /// </summary>
        protected string _nen = "";

        /// <summary>
        /// 買い目情報を表示するカラム 開催回数部分の文字列
        /// </summary>
        protected string _kaiji = "";

        /// <summary>
        /// 買い目情報を表示するカラム　何日目部分の文字列
        /// </summary>
        protected string _nichiji = "";

        /// <summary>
        /// 買い目情報を表示するカラム 曜日部分の文字列
        /// </summary>
        protected string _youbi = "";

        /// <summary>
        /// 買い目情報を表示するカラム レースの順番部分の文字列
        /// </summary>
        protected string _raceNum = "";

        /// <summary>
        /// 買い目情報を表示するカラム 式別部分の文字列
        /// </summary>
        protected string _sikibetu = "";

        /// <summary>
        /// [保護] 買い目情報を表示するカラム 方式部分の文字列
        /// </summary>
        protected string _housiki = "";

        /// <summary>
        /// 買い目情報を表示するカラム 買い目情報部分の文字列
        /// </summary>
        protected string _umakumi = "";

        /// <summary>
        /// 買い目情報を表示するカラム　カラムの幅を制限した買い目情報の文字列
        /// </summary>
        protected string _colUmakumi = "";

        /// <summary>
        /// 買い目情報を表示するカラム オッズ情報部分の文字列
        /// </summary>
        protected string _odds = "";

        /// <summary>
        /// 子をなすBetDataEachクラスのリスト。1頭軸の場合は子がいる。
        /// </summary>
        protected List<BetData> _child = new List<BetData>();

        /// <summary>
        /// 買い目に選択された馬番のリストを格納した馬番配列
        /// </summary>
        protected List<string>[] _umawaku = new List<string>[3];

        /// <summary>
        /// 取消済みの馬番を「01,02,03」のように結合待ちした文字列
        /// </summary>
        protected string _umabanTorikeshi = "";

        /// <summary>
        /// 改行区切りの改行ナシ買い目情報
        /// </summary>
        protected string _detailString = "";
        #endregion

        #region プロパティ
        /// <summary>
        /// get___:場コード部分の文字列
        /// </summary>
        public string Jyo { get { return this._jyo; } }
        /// <summary>
        /// get___:曜日部分の文字列
        /// </summary>
        public string Youbi { get { return this._youbi; } }
        /// <summary>
        /// レースの順番部分の文字列
        /// </summary>
        public string RaceNum { get { return this._raceNum; } }
        /// <summary>
        /// get___:式別部分の文字列
        /// </summary>
        public PurchaseCode.Sikibetu SikibetuCode { get { return this._sikibetuCode; } }
        /// <summary>
        /// get___:方式部分の文字列
        /// </summary>
        public PurchaseCode.Housiki HousikiCode { get { return this._housikiCode; } }
        /// <summary>
        /// 買い目情報部分の文字列
        /// </summary>
        public string Umakumi { get { return this._umakumi; } }
        /// <summary>
        /// カラムの幅を制限した買い目情報の文字列
        /// </summary>
        public string ColUmakumi
        {
            get
            {
                // Box and Formation rows show a combination count instead of horses, so _kumisu 10
                // gives "10組". Every other method shows the text built by the constructor.
                if (_housikiCode == PurchaseCode.Housiki.Box || _housikiCode == PurchaseCode.Housiki.Formation)
                {
                    return _kumisu + "組";
                }
                return _colUmakumi;
            }
        }
        /// <summary>
        /// get___:１点あたりの金額
        /// </summary>
        public int Kingaku { get { return this._kingaku; } }
        /// <summary>
        /// get___:総購入金額
        /// </summary>
        public int Goukei { get { return this._goukei; } }
        /// <summary>
        /// get,set払戻し金
        /// </summary>
        public long Payback { get { return this._payback; } set { _payback = value; } }
        /// <summary>
        /// get___: 子をなすBetDataEachクラスのリスト。1頭軸の場合は子がいる。
        /// </summary>
        public List<BetData> Child { get { return this._child; } }
        /// <summary>
        /// get___: 買い目に選択された馬番のリストを格納した馬番配列
        /// </summary>
        public List<string>[] Umawaku { get { return this._umawaku; } }
        /// <summary>
        /// get,set___: IPAT購入済みかどうかのフラグ
        /// </summary>
        public bool IsIPAT { get { return this._isIPAT; } set { this._isIPAT = value; } }
        /// <summary>
        /// get,set 勝ち負け金 (payback - goukei)
        /// </summary>
        public long PL { get { return this._pl; } set { this._pl = value; } }
        /// <summary>
        /// has props:detailString
        /// </summary>
        public string DetailString { get { return this.DetailData; } }
        /// <summary>
        /// 改行区切りの改行ナシ買い目情報
        /// </summary>
        public string DetailData
        {
            get
            {
                // Adds a single line terminator after the stored detail text. DetailString returns
                // this same value.
                StringBuilder det = new StringBuilder();
                det.AppendLine(this._detailString);
                return det.ToString();
            }
        }
        /// <summary>
        /// get,set 自分の番号
        /// </summary>
        public int ChildNumber { get { return _childNumber; } set { _childNumber = value; } }

        /// <summary>
        /// get,set 選択状態（買い目一覧表示用）
        /// </summary>
        public bool IsSelected { get { return _isSelected; } set { _isSelected = value; } }

        /// <summary>
        /// get,set 展開状態（買い目一覧表示用）
        /// </summary>
        public bool IsOpened
        {
            get { return _isOpened; }
            set
            {
                _isOpened = value;
                // Besides storing the flag, flips any '+' in _kensu to '-' when opening and any
                // '-' to '+' when closing, so a marker already inside the stored text tracks the
                // state.
                if (_isOpened)
                {
                    _kensu = _kensu.Replace("+", "-");
                }
                else
                {
                    _kensu = _kensu.Replace("-", "+");
                }
            }
        }
        /// <summary>
        /// get,set 削除可能かどうか
        /// </summary>
        public bool Deletable { get { return _deletable; } set { _deletable = value; } }

        /// <summary>
        /// get___: ユーザーが追加した購入かどうか
        /// IPAT購入後に手動で追加された購入かどうか
        /// IPAT購入自動では、取り込まれない。
        /// </summary>
        public bool IsUserAdded { get { return _isUserAdded; } set { _isUserAdded = value; } }        
        #region Cols
        /// <summary>
        /// 買い目情報のカラム 枚数
        /// </summary>
        public string ColKensu
        {
            get
            {
                string kensu=null;
                // The purchased state outranks user-added: a row with both flags shows "済". A
                // user-added row shows "追", and any other row shows the stored count text.
                if (_isIPAT)
                {
                    kensu = "済";
                } 
                else if (_isUserAdded)
                {
                    kensu = "追";
                }
                else
                {
                    kensu = _kensu;
                }


                // Only rows with children get a marker: '-' when expanded and '+' when collapsed.
                // For example, a collapsed row with count text "3" shows "3+".
                if (_child.Count != 0)
                {
                    if (_isOpened)
                    {
                        kensu += "-";
                    }
                    else
                    {
                        kensu += "+";
                    }
                }
                return kensu;
            }
            // The setter stores the raw text. The status letters and the marker are applied only
            // when the value is read.
            set { this._kensu = value; }
        }
        /// <summary>
        /// 買い目情報のカラム 式別
        /// </summary>
        public string ColSikibetu
        {
            get { return this._sikibetu; }
        }
        /// <summary>
        /// 買い目情報のカラム 方式
        /// </summary>
        public string ColHousiki
        {
            get { return this._housiki; }
        }
        /// <summary>
        /// 買い目情報のカラム オッズ
        /// </summary>
        public string ColOdds
        {
            get
            {
                // Odds are shown only for Normal bets, because a combined bet has no single odds
                // value.
                if (this._housikiCode != PurchaseCode.Housiki.Normal) return "---";
                return this._odds;
            }
            set { this._odds = value; }
        }
        /// <summary>
        /// 買い目情報のカラム
        /// 合計金額
        /// </summary>
        public string ColGoukei
        {
            get
            {
                // If the per-point amount differs from the total, the per-point amount is shown
                // with 各, so 100 and 1000 give "各100円". If they are equal, the total is shown,
                // such as "1,000円".
                if (this._kingaku != this._goukei)
                    return this._kingaku.ToString("各#,##0円");
                else
                    return this._goukei.ToString("#,##0円");
            }
        }
        /// <summary>
        /// 買い目情報のカラム 払戻し金
        /// </summary>
        public string ColPayback
        {
            get
            {
                //方式が普通以外の場合、払戻金は表示しません(金額が「---」と表示されます)
                if (this._housikiCode != PurchaseCode.Housiki.Normal) return "---";
                // A payback of 12340 is shown as "12,340円".
                return this._payback.ToString("#,##0円");
            }
        }
        /// <summary>
        /// 買い目情報のカラム 組数
        /// </summary>
        public int ColKumisu
        {
            get { return this._kumisu; }
        }
        /// <summary>
        /// 買い目情報のカラム 差額(PL)
        /// </summary>
        public string ColPL
        {
            get
            {
                if (this._housikiCode != PurchaseCode.Housiki.Normal) return "---";
                // A positive value gets an explicit plus, so 1500 gives "+1,500円". Zero shows
                // "±0円". A negative value takes its minus from the format, so -200 gives "-200円".
                if (this._pl > 0)
                    return this._pl.ToString("+#,##0円");
                else if (this._pl == 0)
                    return "±0円";
                else
                    return this._pl.ToString("#,##0円");
            }
        }
        #endregion
        #endregion

        #region メソッド
        /// <summary>
        /// 金額情報を新規に計算し直した文字列
        /// </summary>
        public string KingakuString
        {
            get
            {
                string value;
                // Normal shows only the total, such as "1,000円". Other methods show the per-point
                // amount and the total, such as "各100円(合計：1,000円)". Both forms end with "\n".
                if (_housikiCode == PurchaseCode.Housiki.Normal)
                {
                    value = string.Format("{0:#,##0}円\n", _goukei);
                }
                else
                {
                    value = string.Format("各{0:#,##0}円(合計：{1:#,##0}円)\n", _kingaku, _goukei);
                }
                return value;
            }
        }
        /// <summary>
        /// 買い目情報から表示用の値を取り込む
        /// </summary>
        /// <param name="param"></param>
        private void Init(BetBase param)
        {
            // Copies the values every bet type shares. The per-type column text and the child list
            // are left for the calling constructor.
            this._detailString = param.DetailData;
            this._goukei = param.Goukei;
            this._housikiCode = param.HousikiCode;
            this._housiki = param.Housiki;
            this._kensu = param.Kensu;
            this._kingaku = param.Kingaku;
            this._kumisu = param.Kumisu;
            this._pl = param.PL;
            this._sikibetuCode = param.SikibetuCode;
            this._sikibetu = param.Sikibetu;
            this._umakumi = param.Umakumi;
            // Replaces the default three-slot array, whose slots are null until something fills
            // them.
            this._umawaku = param.Umawaku;
        }
        /// <summary>
        /// 持っている買い目すべてに1点の購入金額を設定する
        /// </summary>
        /// <param name="value"></param>
        public void SetKingaku(int value)
        {
            this._kingaku = value;
            // With children, the total counts one point per child, so 100 with 5 children gives
            // 500. Without children, the total equals the per-point amount. The children's own
            // amounts are not changed here.
            if (this.Child.Count > 0)
            {
                this._goukei = value * this.Child.Count;
            }
            else
            {
                this._goukei = this._kingaku;
            }
            // Profit is worked out again from the current Payback, so Payback 0 with a total of
            // 500 gives -500. Set Payback before calling if the profit matters.
            this._pl = this._payback - this._goukei;
        }
        #endregion
    }
}

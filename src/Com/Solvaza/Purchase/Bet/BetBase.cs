/*
 * Holds one purchase entry (count, race fields, combination, amounts) and derives display names
 * and profit from it. The single-combination constructor stores one combination string with the
 * Normal housiki. The multi-selection constructor stores a three-slot selection array and the
 * caller's housiki code. Both finish in Init, which fixes the per-combination amount, ticket
 * count, combination count and total. Aggregate entries collect their expanded single combinations
 * through AddChild, and DetailData asks the derived class for the bet text via kaimeString.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Com.Solvaza.Purchase;
using static Com.Solvaza.Common.ClassConst;

namespace Com.Solvaza.Purchase.Bet
{
    /// <summary>
    /// 購入データベースクラス
    /// </summary>
    public abstract class BetBase
    {
        #region [フィールド]

        /// <summary>
        /// 件数
        /// </summary>
        protected string _kensu = "";

        /// <summary>
        /// 競馬場コード
        /// </summary>
        protected string _jyo = "";

        /// <summary>
        /// 年
        /// </summary>
        protected string _nen = "";

        /// <summary>
        /// 開催回
        /// </summary>
        protected string _kaiji = "";

        /// <summary>
        /// 日次
        /// </summary>
        protected string _nichiji = "";

        /// <summary>
        /// 開催日
        /// </summary>
        protected string _youbi = "";

        /// <summary>
        /// レース番号
        /// </summary>
        protected string _raceNum = "";

        /// <summary>
        /// 馬番組み合わせ
        /// </summary>
        protected string _umakumi = "";

        /// <summary>
        /// オッズ
        /// </summary>
        protected string _odds = "";

        /// <summary>
        /// 組数
        /// </summary>
        protected int _kumisu = 1;

        /// <summary>
        /// 式別
        /// </summary>
        protected PurchaseCode.Sikibetu _sikibetuCode;

        /// <summary>
        /// 方式
        /// </summary>
        protected PurchaseCode.Housiki _housikiCode;

        /// <summary>
        /// 枚数
        /// </summary>
        protected int _maisu;

        /// <summary>
        /// 購入金額
        /// </summary>
        protected int _kingaku;

        /// <summary>
        /// 合計金額
        /// </summary>
        protected int _goukei;

        /// <summary>
        /// 払戻金額
        /// </summary>
        protected int _payback;

        /// <summary>
        /// 子データのリスト
        /// </summary>
        protected List<BetData> _child = new List<BetData>();

        /// <summary>
        /// 馬番、枠番、組み合わせのリスト
        /// </summary>
        protected List<string>[] _umawaku = new List<string>[3];

        /// <summary>
        /// 馬番取消用
        /// </summary>
        protected string _umabanTorikeshi = "";

        /// <summary>
        /// 使用ＩＰＡＴ
        /// </summary>
        protected bool _isIPAT;

        #endregion
        #region [プロパティ]

        /// <summary>
        /// 件数
        /// </summary>
        public virtual string Kensu
        {
            // The count is kept as text. Both constructors fill it with number.ToString(), so 3
            // becomes "3". It is virtual so a derived entry can present it differently.
            get { return _kensu; }
            set { _kensu = value; }
        }

        /// <summary>
        /// 競馬場
        /// </summary>
        public string Jyo
        {
            // The location and race fields are read-only here, and no code in this class assigns
            // them. They keep their empty-string start values unless a derived class sets the
            // protected fields.
            get { return _jyo; }
        }

        /// <summary>
        /// 開催日
        /// </summary>
        public string Youbi
        {
            get { return _youbi; }
        }

        /// <summary>
        /// レース番号
        /// </summary>
        public string RaceNum
        {
            get { return _raceNum; }
        }

        /// <summary>
        /// 式別
        /// </summary>
        public PurchaseCode.Sikibetu SikibetuCode
        {
            // The code is returned as stored; the Sikibetu property turns it into a display name
            // through GetSikibetuString.
            get { return _sikibetuCode; }
        }

        /// <summary>
        /// 方式
        /// </summary>
        public PurchaseCode.Housiki HousikiCode
        {
            get { return _housikiCode; }
        }

        /// <summary>
        /// 馬番組み合わせ
        /// </summary>
        public virtual string Umakumi
        {
            // For the single form this is the combination string passed in. The multi-selection
            // form leaves it empty and keeps its selections in Umawaku instead.
            get { return _umakumi; }
        }

        /// <summary>
        /// オッズ
        /// </summary>
        public virtual string Odds
        {
            // Odds are text, start empty, and may be replaced from outside after construction.
            get { return _odds; }
            set { _odds = value; }
        }

        /// <summary>
        /// 購入金額
        /// </summary>
        public int Kingaku
        {
            // This is the amount for one combination, as passed to Init; Goukei is this amount
            // times Kumisu.
            get { return _kingaku; }
        }

        /// <summary>
        /// 合計金額
        /// </summary>
        public int Goukei
        {
            get
            {
                // Set only by Init, as the per-combination amount times Kumisu; there is no
                // setter.
                return _goukei;
            }
        }

        /// <summary>
        /// 払戻金額
        /// </summary>
        public int Payback
        {
            get
            {
                // The payout stays 0 until the setter is used, so PL for a fresh entry is minus
                // the total.
                return _payback;
            }
            set
            {
                _payback = value;
            }
        }

        /// <summary>
        /// 組数
        /// </summary>
        public int Kumisu
        {
            // Starts at 1 and is replaced by Init; the single constructor always passes 1.
            get { return _kumisu; }
        }

        /// <summary>
        /// 子データのリスト
        /// </summary>
        public List<BetData> Child
        {
            get
            {
                // Returns the list object itself, so anything a caller adds through it also lands
                // in this entry.
                return _child;
            }
        }

        /// <summary>
        /// 馬番、枠番、組み合わせのリスト
        /// </summary>
        public List<string>[] Umawaku
        {
            // The array has three slots. The single constructor leaves all three null. The
            // multi-selection constructor replaces the array with the caller's array reference, so
            // later edits by the caller show here.
            get { return _umawaku; }
        }

        /// <summary>
        /// 式別名
        /// </summary>
        public string Sikibetu
        {
            get
            {
                return GetSikibetuString();
            }
        }

        /// <summary>
        /// 方式名
        /// </summary>
        public string Housiki
        {
            get
            {
                return GetHousikiString();
            }
        }

        /// <summary>
        /// 収支
        /// </summary>
        public int PL
        {
            get
            {
                // Example: a total of 1800 with a payout of 2000 gives 200; with the payout still
                // 0 the result is -1800.
                return _payback - _goukei;
            }
        }

        /// <summary>
        /// 買い目データ
        /// </summary>
        public string DetailData
        {
            get
            {
                // A fresh builder on each read keeps repeated reads from stacking text; the
                // derived class appends its lines through the ref parameter.
                StringBuilder sb = new StringBuilder();
                kaimeString(ref sb);
                return sb.ToString();
            }
        }
        #endregion
        #region [コンストラクタ]

        /// <summary>
        /// 単式
        /// </summary>
        /// <param name="number">件数</param>
        /// <param name="umaban">馬番もしくは枠番</param>
        /// <param name="kingaku">購入金額</param>
        public BetBase(int number, string umaban, int kingaku)
        {
            try
            {
                // Single form: Normal housiki and a combination count of 1, so Goukei ends up
                // equal to the amount.
                this._kensu = number.ToString();
                this._housikiCode = PurchaseCode.Housiki.Normal;
                this._umakumi = umaban;
                Init(kingaku, 1);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// フォーメーション、ボックス、全流し
        /// </summary>
        /// <param name="number">件数</param>
        /// <param name="umaban">馬番または枠番</param>
        /// <param name="kingaku">購入金額</param>
        /// <param name="kumisu">組数</param>
        /// <param name="housikiCode">方式コード</param>
        public BetBase(int number, List<string>[] umaban, int kingaku, int kumisu, PurchaseCode.Housiki housikiCode)
        {
            try
            {
                this._housikiCode = housikiCode;

                this._kensu = number.ToString();
                this._umawaku = umaban;
                // Init runs last so Goukei uses the kumisu passed in; for example, 100 over 10
                // combinations gives 1000.
                Init(kingaku, kumisu);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region [メソッド]

        /// <summary>
        /// 各項目の初期化処理
        /// </summary>
        /// <param name="kingaku">購入金額</param>
        /// <param name="kumisu">組数</param>
        protected void Init(int kingaku, int kumisu)
        {
            // Example: kingaku 300 and kumisu 6 give maisu 3 and goukei 1800. Maisu uses integer
            // division, so 250 gives 2 and any amount under 100 gives 0.
            _kumisu = kumisu;
            _maisu = kingaku / 100;
            _kingaku = kingaku;
            this._goukei = kingaku * _kumisu;
        }

        /// <summary>
        /// 子データを追加
        /// </summary>
        /// <param name="data">買い目データ</param>
        /// <returns>要素数</returns>
        public int AddChild(BetData data)
        {
            // Returns the list size after the add, so the first child yields 1. The same data can
            // be added twice, since nothing is checked.
            _child.Add(data);
            return _child.Count;
        }

        /// <summary>
        /// 式別名を取得
        /// </summary>
        /// <returns>式別名</returns>
        protected string GetSikibetuString()
        {
            // Any code without a case here yields an empty name.
            switch (_sikibetuCode)
            {
                case PurchaseCode.Sikibetu.Tansyo:
                    return "単勝";

                case PurchaseCode.Sikibetu.Fukusyo:
                    return "複勝";

                case PurchaseCode.Sikibetu.Wakuren:
                    return "枠連";

                case PurchaseCode.Sikibetu.Umaren:
                    return "馬連";

                case PurchaseCode.Sikibetu.Wide:
                    return "ワイド";

                case PurchaseCode.Sikibetu.Umatan:
                    return "馬単";

                case PurchaseCode.Sikibetu.Sanren:
                    return "3連複";

                case PurchaseCode.Sikibetu.Santan:
                    return "3連単";

                default:
                    return "";
            }
        }

        /// <summary>
        /// 方式名を取得
        /// </summary>
        /// <returns>方式名</returns>
        protected string GetHousikiString()
        {
            switch (_housikiCode)
            {
                case PurchaseCode.Housiki.Normal:
                    // Normal, the single form, shows as a dash pair.
                    return "--";

                case PurchaseCode.Housiki.Formation:
                    return "フォーメーション";

                case PurchaseCode.Housiki.Box:
                    return "ボックス";

                case PurchaseCode.Housiki.Nagasi1:
                    // Only Umatan and Santan get the finishing-position label 1着ながし; every other
                    // type, such as Umaren or Wide, gets the axis label 1軸ながし. Nagasi2 below
                    // follows the same split.
                    if ((_sikibetuCode == PurchaseCode.Sikibetu.Umatan) || (_sikibetuCode == PurchaseCode.Sikibetu.Santan))
                    {
                        return "1着ながし";
                    }
                    else
                    {
                        return "1軸ながし";
                    }

                case PurchaseCode.Housiki.Nagasi2:
                    if ((_sikibetuCode == PurchaseCode.Sikibetu.Umatan) || (_sikibetuCode == PurchaseCode.Sikibetu.Santan))
                    {
                        return "2着ながし";
                    }
                    else
                    {
                        return "2軸ながし";
                    }

                case PurchaseCode.Housiki.Nagasi3:
                    // Nagasi3 and the two-position codes have one label whatever the type.
                    return "3着ながし";

                case PurchaseCode.Housiki.Nagasi12:
                    return "1,2着ながし";

                case PurchaseCode.Housiki.Nagasi13:
                    return "1,3着ながし";

                case PurchaseCode.Housiki.Nagasi23:
                    return "2,3着ながし";

                case PurchaseCode.Housiki.Multi1:
                    return "1軸マルチ";

                // All three two-axis multi codes share 2軸マルチ, so the name alone cannot tell them
                // apart; only Multi1 gives 1軸マルチ.
                case PurchaseCode.Housiki.Multi12:
                case PurchaseCode.Housiki.Multi13:
                case PurchaseCode.Housiki.Multi23:
                    return "2軸マルチ";

                default: return "";
            }
        }

        /// <summary>
        /// 買い目データの文字列を取得
        /// </summary>
        /// <param name="sb">string builder</param>
        protected abstract void kaimeString(ref StringBuilder sb);
        #endregion
    }
}

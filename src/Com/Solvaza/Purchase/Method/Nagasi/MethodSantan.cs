/*
 * Holds the six 3連単 ながし methods, one per fixed position or position pair: 1着, 2着, 3着, 1・2着, 1・3着
 * and 2・3着. Every constructor sets a label, its Nagasi housiki code, its nagasi type and _canMulti
 * = true. GetBetData picks the parent's housiki code from isMulti: the class's own Nagasi code
 * when false, a Multi code when true. It then adds one BetDataSantan child per precomputed
 * ordering and returns a one-element list. The one-position classes use Multi1, and the pair
 * classes use Multi12, Multi13 or Multi23 to match.
 */
using System.Collections.Generic;

using Com.Solvaza.Purchase.Method;
using Com.Solvaza.Purchase.Bet;
using static Com.Solvaza.Common.ClassConst;

namespace Com.Solvaza.Purchase.Method.Nagasi
{
    /// <summary>
    /// ながし（３連単１着ながし）のメソッド
    /// </summary>
    public class MethodSantanNagasi1 : MethodNagasi, IBetMethod
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodSantanNagasi1()
        {
            // This label is the method's own text; the entry's display name comes separately from
            // GetHousikiString.
            _methodString = "１着ながし";
            _housikiCode = PurchaseCode.Housiki.Nagasi1;
            _nagasiType = NagasiType.first;
            // Every 3連単 ながし class sets this to true. The 馬連, ワイド, 馬単 and 枠連 ながし classes set it to
            // false.
            _canMulti = true;
        }

        /// <summary>
        /// 購入データを取得する
        /// </summary>
        /// <param name="kensu">件数</param>
        /// <param name="umaban">馬番の選択状態のリスト</param>
        /// <param name="kingaku">金額</param>
        /// <param name="umakumi">馬番の組み合わせのリスト</param>
        /// <param name="kumisu">組数</param>
        /// <param name="isMulti">マルチのチェック</param>
        /// <returns>購入データのリスト</returns>
        public List<BetData> GetBetData(int kensu, List<string>[] umaban, int kingaku, List<string> umakumi, int kumisu, bool isMulti)
        {
            BetDataSantan parent;
            // With multi, the parent is tagged Multi1, which GetHousikiString shows as 1軸マルチ.
            // Without multi, Nagasi1 keeps the 着 or 軸 label chosen by sikibetu.
            if (isMulti)
            {
                parent = new BetDataSantan(kensu, umaban, kingaku, kumisu, PurchaseCode.Housiki.Multi1);
            }
            else
            {
                parent = new BetDataSantan(kensu, umaban, kingaku, kumisu, this._housikiCode);
            }
            // The children are the same in both branches and only the parent's housiki code
            // changes. Any extra orderings that multi needs must already be in umakumi, since
            // nothing here adds them.
            foreach (string kumi in umakumi)
            {
                // Children take the count and amount but no housiki code, so multi has no effect
                // on them.
                BetDataSantan child = new BetDataSantan(kensu, kumi, kingaku);
                parent.AddChild(new BetData(child));
            }
            return new List<BetData>() { new BetData(parent) };
        }
    }

    /// <summary>
    /// ながし（３連単３着ながし）のメソッド
    /// </summary>
    public class MethodSantanNagasi3 : MethodNagasi, IBetMethod
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodSantanNagasi3()
        {
            // Nagasi3 has the single label 3着ながし whatever the sikibetu.
            _methodString = "３着ながし";
            _housikiCode = PurchaseCode.Housiki.Nagasi3;
            _nagasiType = NagasiType.third;
            _canMulti = true;
        }

        /// <summary>
        /// 購入データを取得する
        /// </summary>
        /// <param name="kensu">件数</param>
        /// <param name="umaban">馬番の選択状態のリスト</param>
        /// <param name="kingaku">金額</param>
        /// <param name="umakumi">馬番の組み合わせのリスト</param>
        /// <param name="kumisu">組数</param>
        /// <param name="isMulti">マルチのチェック</param>
        /// <returns>購入データのリスト</returns>
        public List<BetData> GetBetData(int kensu, List<string>[] umaban, int kingaku, List<string> umakumi, int kumisu, bool isMulti)
        {
            BetDataSantan parent;
            // This is a single fixed position, like 1着 above, so multi maps to Multi1 here too.
            if (isMulti)
            {
                parent = new BetDataSantan(kensu, umaban, kingaku, kumisu, PurchaseCode.Housiki.Multi1);
            }
            else
            {
                parent = new BetDataSantan(kensu, umaban, kingaku, kumisu, this._housikiCode);
            }
            foreach (string kumi in umakumi)
            {
                // An empty umakumi still returns one parent with no children.
                BetDataSantan child = new BetDataSantan(kensu, kumi, kingaku);
                parent.AddChild(new BetData(child));
            }
            return new List<BetData>() { new BetData(parent) };
        }
    }

    /// <summary>
    /// ながし（３連単１・２着ながし）のメソッド
    /// </summary>
    public class MethodSantanNagasi12 : MethodNagasi, IBetMethod
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodSantanNagasi12()
        {
            _methodString = "１，２着ながし";
            _housikiCode = PurchaseCode.Housiki.Nagasi12;
            // place1_2 fixes two positions, so multi maps to a two-axis code below.
            _nagasiType = NagasiType.place1_2;
            _canMulti = true;
        }

        /// <summary>
        /// 購入データを取得する
        /// </summary>
        /// <param name="kensu">件数</param>
        /// <param name="umaban">馬番の選択状態のリスト</param>
        /// <param name="kingaku">金額</param>
        /// <param name="umakumi">馬番の組み合わせのリスト</param>
        /// <param name="kumisu">組数</param>
        /// <param name="isMulti">マルチのチェック</param>
        /// <returns>購入データのリスト</returns>
        public List<BetData> GetBetData(int kensu, List<string>[] umaban, int kingaku, List<string> umakumi, int kumisu, bool isMulti)
        {
            BetDataSantan parent;
            // Multi12 is shown as 2軸マルチ, the same label as Multi13 and Multi23.
            if (isMulti)
            {
                parent = new BetDataSantan(kensu, umaban, kingaku, kumisu, PurchaseCode.Housiki.Multi12);
            }
            else
            {
                parent = new BetDataSantan(kensu, umaban, kingaku, kumisu, this._housikiCode);
            }
            foreach (string kumi in umakumi)
            {
                BetDataSantan child = new BetDataSantan(kensu, kumi, kingaku);
                parent.AddChild(new BetData(child));
            }
            return new List<BetData>() { new BetData(parent) };
        }
    }

    /// <summary>
    /// ながし（３連単１・３着ながし）のメソッド
    /// </summary>
    public class MethodSantanNagasi13 : MethodNagasi, IBetMethod
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodSantanNagasi13()
        {
            _methodString = "１，３着ながし";
            _housikiCode = PurchaseCode.Housiki.Nagasi13;
            // In this 1・3着 variant, only the codes Nagasi13 and Multi13 separate it from its
            // neighbours.
            _nagasiType = NagasiType.place1_3;
            _canMulti = true;
        }

        /// <summary>
        /// 購入データを取得する
        /// </summary>
        /// <param name="kensu">件数</param>
        /// <param name="umaban">馬番の選択状態のリスト</param>
        /// <param name="kingaku">金額</param>
        /// <param name="umakumi">馬番の組み合わせのリスト</param>
        /// <param name="kumisu">組数</param>
        /// <param name="isMulti">マルチのチェック</param>
        /// <returns>購入データのリスト</returns>
        public List<BetData> GetBetData(int kensu, List<string>[] umaban, int kingaku, List<string> umakumi, int kumisu, bool isMulti)
        {
            BetDataSantan parent;
            // Multi13 keeps the fixed pair 1 and 3 in the parent's code, even though its label
            // matches the other two-axis codes.
            if (isMulti)
            {
                parent = new BetDataSantan(kensu, umaban, kingaku, kumisu, PurchaseCode.Housiki.Multi13);
            }
            else
            {
                parent = new BetDataSantan(kensu, umaban, kingaku, kumisu, this._housikiCode);
            }
            foreach (string kumi in umakumi)
            {
                // Each child is one complete ordering from umakumi, so a list of 6 strings gives 6
                // children.
                BetDataSantan child = new BetDataSantan(kensu, kumi, kingaku);
                parent.AddChild(new BetData(child));
            }
            return new List<BetData>() { new BetData(parent) };
        }
    }

    /// <summary>
    /// ながし（３連単２・３着ながし）のメソッド
    /// </summary>
    public class MethodSantanNagasi23 : MethodNagasi, IBetMethod
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodSantanNagasi23()
        {
            // 2・3着 variant: Nagasi23 with place2_3, and Multi23 when multi is chosen below.
            _methodString = "２，３着ながし";
            _housikiCode = PurchaseCode.Housiki.Nagasi23;
            _nagasiType = NagasiType.place2_3;
            _canMulti = true;
        }

        /// <summary>
        /// 購入データを取得する
        /// </summary>
        /// <param name="kensu">件数</param>
        /// <param name="umaban">馬番の選択状態のリスト</param>
        /// <param name="kingaku">金額</param>
        /// <param name="umakumi">馬番の組み合わせのリスト</param>
        /// <param name="kumisu">組数</param>
        /// <param name="isMulti">マルチのチェック</param>
        /// <returns>購入データのリスト</returns>
        public List<BetData> GetBetData(int kensu, List<string>[] umaban, int kingaku, List<string> umakumi, int kumisu, bool isMulti)
        {
            BetDataSantan parent;
            // Multi23 covers the 2・3着 pair; the non-multi branch keeps Nagasi23, labelled 2,3着ながし.
            if (isMulti)
            {
                parent = new BetDataSantan(kensu, umaban, kingaku, kumisu, PurchaseCode.Housiki.Multi23);
            }
            else
            {
                parent = new BetDataSantan(kensu, umaban, kingaku, kumisu, this._housikiCode);
            }
            foreach (string kumi in umakumi)
            {
                BetDataSantan child = new BetDataSantan(kensu, kumi, kingaku);
                parent.AddChild(new BetData(child));
            }
            // One BetData built from the parent, as in every class here.
            return new List<BetData>() { new BetData(parent) };
        }
    }

    /// <summary>
    /// ながし（３連単２着ながし）のメソッド
    /// </summary>
    public class MethodSantanNagasi2 : MethodNagasi, IBetMethod
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodSantanNagasi2()
        {
            _methodString = "２着ながし";
            _housikiCode = PurchaseCode.Housiki.Nagasi2;
            // GetHousikiString shows Nagasi2 as 2着ながし only when the parent's sikibetu is Umatan or
            // Santan, and as 2軸ながし otherwise.
            _nagasiType = NagasiType.second;
            _canMulti = true;
        }

        /// <summary>
        /// 購入データを取得する
        /// </summary>
        /// <param name="kensu">件数</param>
        /// <param name="umaban">馬番の選択状態のリスト</param>
        /// <param name="kingaku">金額</param>
        /// <param name="umakumi">馬番の組み合わせのリスト</param>
        /// <param name="kumisu">組数</param>
        /// <param name="isMulti">マルチのチェック</param>
        /// <returns>購入データのリスト</returns>
        public List<BetData> GetBetData(int kensu, List<string>[] umaban, int kingaku, List<string> umakumi, int kumisu, bool isMulti)
        {
            BetDataSantan parent;
            // As in the other one-position classes, multi switches the parent to Multi1, shown as
            // 1軸マルチ.
            if (isMulti)
            {
                parent = new BetDataSantan(kensu, umaban, kingaku, kumisu, PurchaseCode.Housiki.Multi1);
            }
            else
            {
                parent = new BetDataSantan(kensu, umaban, kingaku, kumisu, this._housikiCode);
            }
            foreach (string kumi in umakumi)
            {
                BetDataSantan child = new BetDataSantan(kensu, kumi, kingaku);
                parent.AddChild(new BetData(child));
            }
            return new List<BetData>() { new BetData(parent) };
        }
    }
}

/*
 * Holds a two-horse bet in finishing order, shown with an arrow. The string constructor splits a
 * four-character value into first- and second-place slots. The list constructor builds a
 * combination with "**" for the open position for the nagashi and multi methods. kaimeString
 * writes the heading line and a body whose layout depends on the method code.
 */
using System.Collections.Generic;
using System.Text;

namespace Com.Solvaza.Purchase.Bet
{
    public class BetDataUmatan : BetBase
    {
        public BetDataUmatan(int number, string umaban, int kingaku)
            : base(number, umaban, kingaku)
        {
            this._sikibetuCode = PurchaseCode.Sikibetu.Umatan;
            this._umawaku = new List<string>[3];
            this._umawaku[0] = new List<string>();
            this._umawaku[1] = new List<string>();
            this._umawaku[2] = new List<string>();
            // umaban must have at least four characters: "0305" gives "03" first and "05" second.
            this._umawaku[0].Add(umaban.Substring(0, 2));
            this._umawaku[1].Add(umaban.Substring(2, 2));
        }
        /// <summary>
        /// 買い目情報です
        /// </summary>
        /// <param name="number">レースの桁番号</param>
        /// <param name="umaban">馬番の配列２次元。中身の配列は、1着、2着の情報です</param>
        /// <param name="kingaku">１点あたりの賭け金</param>
        /// <param name="kumisu">組数。方式が指定してある場合は0が指定されています。</param>
        /// <param name="housikiCode">方式パラメータ</param>
        public BetDataUmatan(int number, List<string>[] umaban, int kingaku, int kumisu, PurchaseCode.Housiki housikiCode)
            : base(number, umaban, kingaku, kumisu, housikiCode)
        {
            this._sikibetuCode = PurchaseCode.Sikibetu.Umatan;
            // Nagasi1 and Multi1 put the axis first, so "05" gives "05**". Nagasi2 puts it second,
            // giving "**05". All three take the axis from slot 0.
            switch (housikiCode)
            {
                case PurchaseCode.Housiki.Nagasi1:
                    this._umakumi = string.Format("{0}**", umaban[0][0]);
                    break;
                case PurchaseCode.Housiki.Nagasi2:
                    this._umakumi = string.Format("**{0}", umaban[0][0]);
                    break;
                case PurchaseCode.Housiki.Multi1:
                    this._umakumi = string.Format("{0}**", umaban[0][0]);
                    break;
            }
        }
        /// <summary>
        /// 買い目詳細情報文字列の生成メソッドです。
        /// </summary>
        /// <param name="sb"></param>
        protected override void kaimeString(ref StringBuilder sb)
        {
            switch (this._housikiCode)
            {
                case PurchaseCode.Housiki.Normal:
                    sb.AppendLine(GetSikibetuString());
                    // Splits after two characters, so "0305" prints as "03→05".
                    sb.AppendFormat("{0}→{1}", this._umakumi.Substring(0, 2), this._umakumi.Substring(2));
                    break;

                case PurchaseCode.Housiki.Box:
                    sb.AppendLine(GetSikibetuString() + GetHousikiString());
                    foreach (string umaban in this._umawaku[0])
                    {
                        sb.AppendFormat("{0}, ", umaban);
                    }
                    sb.Remove(sb.Length - 2, 2);
                    break;

                case PurchaseCode.Housiki.Nagasi1:
                    sb.AppendLine(GetSikibetuString() + GetHousikiString());
                    // The axis is the first entry of slot 0, and the opponents are slot 1. The
                    // final comma is trimmed.
                    sb.AppendFormat("1着 ：{0}\n", this._umawaku[0][0]);
                    sb.Append("相手：");
                    foreach (string umaban in this._umawaku[1])
                    {
                        sb.AppendFormat("{0},", umaban);
                    }
                    sb.Remove(sb.Length - 1, 1);
                    break;

                case PurchaseCode.Housiki.Nagasi2:
                    sb.AppendLine(GetSikibetuString() + GetHousikiString());
                    // Labelled second place, but the axis is still read from slot 0 and the
                    // opponents from slot 1, matching the constructor.
                    sb.AppendFormat("2着 ：{0}\n", this._umawaku[0][0]);
                    sb.Append("相手：");
                    foreach (string umaban in this._umawaku[1])
                    {
                        sb.AppendFormat("{0},", umaban);
                    }
                    sb.Remove(sb.Length - 1, 1);
                    break;

                case PurchaseCode.Housiki.Formation:
                    sb.AppendLine(GetSikibetuString() + GetHousikiString());
                    sb.Append("1着 ：");
                    foreach (string umaban in this._umawaku[0])
                    {
                        sb.AppendFormat("{0},", umaban);
                    }
                    sb.Remove(sb.Length - 1, 1);
                    sb.AppendLine();

                    sb.Append("2着 ：");
                    foreach (string umaban in this._umawaku[1])
                    {
                        sb.AppendFormat("{0},", umaban);
                    }
                    sb.Remove(sb.Length - 1, 1);
                    break;

                case PurchaseCode.Housiki.Multi1:
                    sb.AppendLine(GetSikibetuString() + GetHousikiString());
                    // Same slot layout as Nagasi1, with the axis in slot 0 and the opponents in
                    // slot 1. Only the label differs.
                    sb.AppendFormat("軸  ：{0}\n", this._umawaku[0][0]);
                    sb.Append("相手：");
                    foreach (string umaban in this._umawaku[1])
                    {
                        sb.AppendFormat("{0},", umaban);
                    }
                    sb.Remove(sb.Length - 1, 1);
                    break;
            }
        }
    }
}

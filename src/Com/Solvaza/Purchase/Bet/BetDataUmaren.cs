/*
 * Holds a two-horse bet shown with a dash. The string constructor splits a four-character value
 * into two two-digit horse numbers in slots 0 and 1, and the list constructor passes per-position
 * lists to the base. kaimeString writes the heading line and a body for the Normal, Box, Nagasi1
 * or Formation method.
 */
using System.Collections.Generic;
using System.Text;

namespace Com.Solvaza.Purchase.Bet
{
    public class BetDataUmaren : BetBase
    {
        public BetDataUmaren(int number,string umaban,int kingaku)
            : base(number, umaban, kingaku)
        {
            this._sikibetuCode = PurchaseCode.Sikibetu.Umaren;
            this._umawaku = new List<string>[3];
            this._umawaku[0] = new List<string>();
            this._umawaku[1] = new List<string>();
            this._umawaku[2] = new List<string>();
            // umaban must have at least four characters: "0305" gives "03" in slot 0 and "05" in
            // slot 1. Slot 2 stays empty.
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
        public BetDataUmaren(int number, List<string>[] umaban, int kingaku, int kumisu, PurchaseCode.Housiki housikiCode)
            : base(number, umaban, kingaku, kumisu, housikiCode)
        {
            this._sikibetuCode = PurchaseCode.Sikibetu.Umaren;
            // Only Nagasi1 sets a combination here: axis "05" gives "05**", with "**" for the open
            // partner.
            if (housikiCode == PurchaseCode.Housiki.Nagasi1)
            {
                this._umakumi = string.Format("{0}**", umaban[0][0]);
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
                    // Splits after the first two characters and prints the rest, so "0305" becomes
                    // "03－05".
                    sb.AppendFormat("{0}－{1}", this._umakumi.Substring(0, 2), this._umakumi.Substring(2));
                    break;

                case PurchaseCode.Housiki.Box:
                    sb.AppendLine(GetSikibetuString() + GetHousikiString());
                    foreach (string umaban in this._umawaku[0])
                    {
                        sb.AppendFormat("{0}, ", umaban);
                    }
                    // Drops the final ", ". With an empty list it would cut the last two
                    // characters already written instead.
                    sb.Remove(sb.Length - 2, 2);
                    break;

                case PurchaseCode.Housiki.Nagasi1:
                    sb.AppendLine(GetSikibetuString() + GetHousikiString());
                    // The axis is the first entry of slot 0, and the opponents are slot 1 joined
                    // by commas.
                    sb.AppendFormat("軸馬：{0}\n", this._umawaku[0][0]);
                    sb.Append("相手：");
                    foreach (string umaban in this._umawaku[1])
                    {
                        sb.AppendFormat("{0},", umaban);
                    }
                    sb.Remove(sb.Length - 1, 1);
                    break;

                case PurchaseCode.Housiki.Formation:
                    sb.AppendLine(GetSikibetuString() + GetHousikiString());
                    // Prints slot 0 and slot 1 on separate lines, trimming the trailing comma of
                    // each.
                    sb.Append("馬1：");
                    foreach (string umaban in this._umawaku[0])
                    {
                        sb.AppendFormat("{0},", umaban);
                    }
                    sb.Remove(sb.Length - 1, 1);
                    sb.AppendLine();

                    sb.Append("馬2：");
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

/*
 * Holds a three-horse bet in finishing order, shown with arrows. The string constructor splits a
 * six-character value into one two-digit horse per slot. The list constructor builds a
 * six-character combination in which "**" marks each open position. kaimeString writes the heading
 * line, then lists axis and opponent horses. Which slot holds the axes and which holds the
 * opponents differs by method code, as noted at each case.
 */
using System.Collections.Generic;
using System.Text;

namespace Com.Solvaza.Purchase.Bet
{
    public class BetDataSantan : BetBase
    {
        public BetDataSantan(int number, string umaban, int kingaku)
            : base(number, umaban, kingaku)
        {
            this._sikibetuCode = PurchaseCode.Sikibetu.Santan;
            this._umawaku = new List<string>[3];
            this._umawaku[0] = new List<string>();
            this._umawaku[1] = new List<string>();
            this._umawaku[2] = new List<string>();
            // umaban must have at least six characters: "010203" gives slots "01", "02" and "03".
            this._umawaku[0].Add(umaban.Substring(0, 2));
            this._umawaku[1].Add(umaban.Substring(2, 2));
            this._umawaku[2].Add(umaban.Substring(4, 2));
        }
        /// <summary>
        /// 買い目情報です
        /// </summary>
        /// <param name="number">レースの桁番号</param>
        /// <param name="umaban">馬番の配列３次元。中身の配列は、1着、2着、3着の情報です</param>
        /// <param name="kingaku">１点あたりの賭け金</param>
        /// <param name="kumisu">組数。方式が指定してある場合は0が指定されています。</param>
        /// <param name="housikiCode">方式パラメータ</param>
        public BetDataSantan(int number, List<string>[] umaban, int kingaku, int kumisu, PurchaseCode.Housiki housikiCode)
            : base(number, umaban, kingaku, kumisu, housikiCode)
        {
            this._sikibetuCode = PurchaseCode.Sikibetu.Santan;
            switch (housikiCode)
            {
                // Nagasi1, 2 and 3 each take the single axis from slot 0 and place it in the
                // first, middle or last pair. Axis "05" gives "05****", "**05**" or "****05".
                case PurchaseCode.Housiki.Nagasi1:
                    this._umakumi = string.Format("{0}****", umaban[0][0]);
                    break;
                case PurchaseCode.Housiki.Nagasi2:
                    this._umakumi = string.Format("**{0}**", umaban[0][0]);
                    break;
                case PurchaseCode.Housiki.Nagasi3:
                    this._umakumi = string.Format("****{0}", umaban[0][0]);
                    break;
                case PurchaseCode.Housiki.Nagasi12:
                    // Two-axis nagashi places the axes at their positions: Nagasi13 with "05" and
                    // "09" gives "05**09".
                    this._umakumi = string.Format("{0}{1}**", umaban[0][0], umaban[1][0]);
                    break;
                case PurchaseCode.Housiki.Nagasi13:
                    this._umakumi = string.Format("{0}**{1}", umaban[0][0], umaban[2][0]);
                    break;
                case PurchaseCode.Housiki.Nagasi23:
                    this._umakumi = string.Format("**{0}{1}", umaban[1][0], umaban[2][0]);
                    break;
                // Every multi variant puts its axes at the front followed by asterisks, whichever
                // slots hold them. Multi13 with "05" in slot 0 and "09" in slot 2 gives "0509**".
                case PurchaseCode.Housiki.Multi1:
                    this._umakumi = string.Format("{0}****", umaban[0][0]);
                    break;
                case PurchaseCode.Housiki.Multi12:
                    this._umakumi = string.Format("{0}{1}**", umaban[0][0], umaban[1][0]);
                    break;
                case PurchaseCode.Housiki.Multi13:
                    this._umakumi = string.Format("{0}{1}**", umaban[0][0], umaban[2][0]);
                    break;
                case PurchaseCode.Housiki.Multi23:
                    this._umakumi = string.Format("{0}{1}**", umaban[1][0], umaban[2][0]);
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
                    // Expects six characters: "010203" prints as "01→02→03".
                    sb.AppendFormat("{0}→{1}→{2}", this._umakumi.Substring(0, 2), this._umakumi.Substring(2, 2), this._umakumi.Substring(4, 2));
                    break;

                case PurchaseCode.Housiki.Box:
                    sb.AppendLine(GetSikibetuString() + GetHousikiString());
                    foreach (string umaban in this._umawaku[0])
                    {
                        sb.AppendFormat("{0}, ", umaban);
                    }
                    // Drops the final ", " separator. With an empty list it would cut the last two
                    // characters already written instead.
                    sb.Remove(sb.Length - 2, 2);
                    break;

                case PurchaseCode.Housiki.Nagasi1:
                    sb.AppendLine(GetSikibetuString() + GetHousikiString());
                    // The single axis is the first entry of slot 0, and the opponents are slot 1.
                    sb.AppendFormat("1着：{0}\n", this._umawaku[0][0]);
                    sb.Append("相手：");
                    foreach (string umaban in this._umawaku[1])
                    {
                        sb.AppendFormat("{0},", umaban);
                    }
                    sb.Remove(sb.Length - 1, 1);
                    break;

                case PurchaseCode.Housiki.Nagasi2:
                    sb.AppendLine(GetSikibetuString() + GetHousikiString());
                    // Although this case is labelled second place, the axis is still read from
                    // slot 0 and the opponents from slot 1, as the constructor stored them.
                    sb.AppendFormat("2着：{0}\n", this._umawaku[0][0]);
                    sb.Append("相手：");
                    foreach (string umaban in this._umawaku[1])
                    {
                        sb.AppendFormat("{0},", umaban);
                    }
                    sb.Remove(sb.Length - 1, 1);
                    break;

                case PurchaseCode.Housiki.Nagasi3:
                    sb.AppendLine(GetSikibetuString() + GetHousikiString());
                    sb.AppendFormat("3着：{0}\n", this._umawaku[0][0]);
                    sb.Append("相手：");
                    foreach (string umaban in this._umawaku[1])
                    {
                        sb.AppendFormat("{0},", umaban);
                    }
                    sb.Remove(sb.Length - 1, 1);
                    break;

                case PurchaseCode.Housiki.Nagasi12:
                    sb.AppendLine(GetSikibetuString() + GetHousikiString());
                    // Axes come from slots 0 and 1, so the opponents are read from slot 2.
                    sb.AppendFormat("1着：{0}\n", this._umawaku[0][0]);
                    sb.AppendFormat("2着：{0}\n", this._umawaku[1][0]);
                    sb.Append("相手：");
                    foreach (string umaban in this._umawaku[2])
                    {
                        sb.AppendFormat("{0},", umaban);
                    }
                    sb.Remove(sb.Length - 1, 1);
                    break;

                case PurchaseCode.Housiki.Nagasi13:
                    sb.AppendLine(GetSikibetuString() + GetHousikiString());
                    // Axes come from slots 0 and 2, so the opponents are read from slot 1.
                    sb.AppendFormat("1着：{0}\n", this._umawaku[0][0]);
                    sb.AppendFormat("3着：{0}\n", this._umawaku[2][0]);
                    sb.Append("相手：");
                    foreach (string umaban in this._umawaku[1])
                    {
                        sb.AppendFormat("{0},", umaban);
                    }
                    sb.Remove(sb.Length - 1, 1);
                    break;

                case PurchaseCode.Housiki.Nagasi23:
                    sb.AppendLine(GetSikibetuString() + GetHousikiString());
                    // Axes come from slots 1 and 2, so the opponents are read from slot 0.
                    sb.AppendFormat("2着：{0}\n", this._umawaku[1][0]);
                    sb.AppendFormat("3着：{0}\n", this._umawaku[2][0]);
                    sb.Append("相手：");
                    foreach (string umaban in this._umawaku[0])
                    {
                        sb.AppendFormat("{0},", umaban);
                    }
                    sb.Remove(sb.Length - 1, 1);
                    break;

                case PurchaseCode.Housiki.Formation:
                    sb.AppendLine(GetSikibetuString() + GetHousikiString());

                    sb.Append("1着 :");
                    for (int i = 0; i < this._umawaku[0].Count; i++)
                    {
                        // When a slot has ten or more horses, the comma after the ninth is removed
                        // and the rest continue on a new line indented four spaces. Twelve horses
                        // give nine on the first line and three on the second.
                        if (i == 9 && this._umawaku[0].Count != 9)
                        {
                            sb.Remove(sb.Length - 1, 1);
                            sb.Append("\n    "); // 4スペース
                        }
                        sb.AppendFormat("{0},", this._umawaku[0][i]);
                    }
                    sb.Remove(sb.Length - 1, 1);
                    sb.AppendLine();

                    sb.Append("2着 :");
                    for (int i = 0; i < this._umawaku[1].Count; i++)
                    {
                        if (i == 9 && this._umawaku[1].Count != 9)
                        {
                            sb.Remove(sb.Length - 1, 1);
                            sb.Append("\n    "); // 4スペース
                        }
                        sb.AppendFormat("{0},", this._umawaku[1][i]);
                    }
                    sb.Remove(sb.Length - 1, 1);
                    sb.AppendLine();

                    sb.Append("3着 :");
                    for (int i = 0; i < this._umawaku[2].Count; i++)
                    {
                        if (i == 9 && this._umawaku[2].Count != 9)
                        {
                            sb.Remove(sb.Length - 1, 1);
                            sb.Append("\n    "); // 4スペース
                        }
                        sb.AppendFormat("{0},", this._umawaku[2][i]);
                    }
                    sb.Remove(sb.Length - 1, 1);
                    break;

                case PurchaseCode.Housiki.Multi1:
                    sb.AppendLine(GetSikibetuString() + GetHousikiString());
                    // Single-axis multi: the axis is slot 0 and the opponents are slot 1.
                    sb.AppendFormat("軸 ：{0}\n", this._umawaku[0][0]);
                    sb.Append("相手：");
                    foreach (string umaban in this._umawaku[1])
                    {
                        sb.AppendFormat("{0},", umaban);
                    }
                    sb.Remove(sb.Length - 1, 1);
                    break;

                case PurchaseCode.Housiki.Multi12:
                    sb.AppendLine(GetSikibetuString() + GetHousikiString());
                    // Axes from slots 0 and 1, with the opponents from slot 2.
                    sb.AppendFormat("軸1 ：{0}\n", this._umawaku[0][0]);
                    sb.AppendFormat("軸2 ：{0}\n", this._umawaku[1][0]);
                    sb.Append("相手：");
                    foreach (string umaban in this._umawaku[2])
                    {
                        sb.AppendFormat("{0},", umaban);
                    }
                    sb.Remove(sb.Length - 1, 1);
                    break;

                case PurchaseCode.Housiki.Multi13:
                    sb.AppendLine(GetSikibetuString() + GetHousikiString());
                    // Axes from slots 0 and 2, with the opponents from slot 1.
                    sb.AppendFormat("軸1 ：{0}\n", this._umawaku[0][0]);
                    sb.AppendFormat("軸2 ：{0}\n", this._umawaku[2][0]);
                    sb.Append("相手：");
                    foreach (string umaban in this._umawaku[1])
                    {
                        sb.AppendFormat("{0},", umaban);
                    }
                    sb.Remove(sb.Length - 1, 1);
                    break;

                case PurchaseCode.Housiki.Multi23:
                    sb.AppendLine(GetSikibetuString() + GetHousikiString());
                    // Axes from slots 1 and 2, with the opponents from slot 0.
                    sb.AppendFormat("軸1 ：{0}\n", this._umawaku[1][0]);
                    sb.AppendFormat("軸2 ：{0}\n", this._umawaku[2][0]);
                    sb.Append("相手：");
                    foreach (string umaban in this._umawaku[0])
                    {
                        sb.AppendFormat("{0},", umaban);
                    }
                    sb.Remove(sb.Length - 1, 1);
                    break;
            }
        }
    }
}

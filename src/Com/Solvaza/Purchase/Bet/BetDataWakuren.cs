/*
 * Holds a wakuren (frame-pair) bet and renders its picks as text. The single-ticket constructor
 * splits a two-character frame string into the first two pick lists. The multi-combination
 * constructor hands lists, count and method to BetBase and, for a one-axis nagasi, also sets
 * _umakumi. kaimeString writes the bet-type heading, then the picks laid out per _housikiCode,
 * using fields inherited from BetBase.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Com.Solvaza.Purchase.Bet
{
    public class BetDataWakuren : BetBase
    {
        /// <summary>
        /// Builds a single two-frame ticket from a string whose first two characters are the
        /// frames, e.g. "36" gives first list {"3"} and second list {"6"}; the third list stays
        /// empty.
        /// </summary>
        public BetDataWakuren(int number, string wakuban, int kingaku) : base(number, wakuban, kingaku)
        {
            _sikibetuCode = PurchaseCode.Sikibetu.Wakuren;

            _umawaku = new List<string>[3];
            _umawaku[0] = new List<string>();
            _umawaku[1] = new List<string>();
            _umawaku[2] = new List<string>();
            _umawaku[0].Add(wakuban.Substring(0, 1));
            _umawaku[1].Add(wakuban.Substring(1, 1));
        }

        public BetDataWakuren(int number, List<string>[] wakuban, int kingaku,
                              int kumisu, PurchaseCode.Housiki housikiCode)
            : base(number, wakuban, kingaku, kumisu, housikiCode)
        {
            _sikibetuCode = PurchaseCode.Sikibetu.Wakuren;

            // Only a one-axis nagasi sets _umakumi here, as the axis frame followed by "*", e.g.
            // axis "2" gives "2*".
            if (housikiCode == PurchaseCode.Housiki.Nagasi1)
            {
                _umakumi = string.Format("{0}*", wakuban[0][0]);
            }
        }

        #region メソッド
        /// <summary>
        /// Frame numbers are parsed to int before printing, so a leading zero is dropped ("03"
        /// prints 3) and a non-numeric entry prints as 0.
        /// </summary>
        protected override void kaimeString(ref StringBuilder sb)
        {
            int tmpNum = 0;
            switch (_housikiCode)
            {
                case PurchaseCode.Housiki.Normal:
                    sb.AppendLine(this.GetSikibetuString());
                    // Normal reads the first two characters of _umakumi as the two frames, e.g.
                    // "36" prints "3－6".
                    int.TryParse(this._umakumi.Substring(0, 1), out int num1);
                    int.TryParse(this._umakumi.Substring(1, 1), out int num2);
                    sb.AppendFormat("{0}－{1}", num1, num2);
                    break;
                case PurchaseCode.Housiki.Box:
                    sb.AppendLine(this.GetSikibetuString() + this.GetHousikiString());
                    foreach (string num in _umawaku[0])
                    {
                        int.TryParse(num, out tmpNum);
                        sb.AppendFormat("{0}, ", tmpNum);
                    }
                    sb.Remove(sb.Length - 2, 2);
                    break;
                case PurchaseCode.Housiki.Nagasi1:
                    sb.AppendLine(this.GetSikibetuString() + this.GetHousikiString());
                    // The axis is the first entry of the first list; the partners come from the
                    // second list.
                    int.TryParse(_umawaku[0][0], out tmpNum);
                    sb.AppendFormat("軸枠：{0}\n", tmpNum);
                    sb.Append("相手：");
                    foreach (string num in _umawaku[1])
                    {
                        int.TryParse(num, out tmpNum);
                        sb.AppendFormat("{0}, ", tmpNum);
                    }
                    sb.Remove(sb.Length - 2, 2);
                    break;
                case PurchaseCode.Housiki.Formation:
                    sb.AppendLine(this.GetSikibetuString() + GetHousikiString());
                    sb.Append("枠1 ：");
                    foreach (string num in _umawaku[0])
                    {
                        int.TryParse(num, out tmpNum);
                        sb.AppendFormat("{0}, ", tmpNum);
                    }
                    sb.Remove(sb.Length - 2, 2); //不要な「, 」を削る
                    sb.AppendLine();
                    sb.Append("枠2 ：");
                    foreach (string num in _umawaku[1])
                    {
                        int.TryParse(num, out tmpNum);
                        sb.AppendFormat("{0}, ", tmpNum);
                    }
                    sb.Remove(sb.Length - 2, 2); //不要な「, 」を削る
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}

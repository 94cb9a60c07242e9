/*
 * Holds a wide bet and renders its picks as text. The single-ticket constructor splits a
 * four-digit horse string into the first two pick lists. The multi-combination constructor defers
 * to BetBase and, for a one-axis nagasi, also sets _umakumi. kaimeString appends the bet-type
 * heading, then the picks for the current method, using fields inherited from BetBase.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Com.Solvaza.Purchase.Bet
{
    /// <summary>
    /// ワイド用の馬券データクラス
    /// </summary>
    public class BetDataWide : BetBase
    {
        /// <summary>
        /// Single ticket from a four-character string, two digits per horse, e.g. "0312" gives
        /// first list {"03"} and second list {"12"}; the third list stays empty.
        /// </summary>
        public BetDataWide(int number, string umaban, int kingaku) : base(number, umaban, kingaku)
        {
            _sikibetuCode = PurchaseCode.Sikibetu.Wide;
            _umawaku = new List<string>[3];
            _umawaku[0] = new List<string>();
            _umawaku[1] = new List<string>();
            _umawaku[2] = new List<string>();
            _umawaku[0].Add(umaban.Substring(0, 2));
            _umawaku[1].Add(umaban.Substring(2, 2));
        }

        public BetDataWide(int number, List<string>[] umaban, int kingaku,
                              int kumisu, PurchaseCode.Housiki housikiCode)
            : base(number, umaban, kingaku, kumisu, housikiCode)
        {
            _sikibetuCode = PurchaseCode.Sikibetu.Wide;

            // One-axis nagasi sets _umakumi to the axis horse plus "**", filling the two-digit
            // width of a partner horse number.
            if (housikiCode == PurchaseCode.Housiki.Nagasi1)
            {
                _umakumi = string.Format("{0}**", umaban[0][0]);
            }
        }
 
        #region メソッド
        /// <summary>
        /// Entries are printed as stored, without parsing to int, so a horse number such as "03"
        /// keeps its leading zero.
        /// </summary>
        protected override void kaimeString(ref StringBuilder sb)
        {
            switch (this._housikiCode)
            {
                case PurchaseCode.Housiki.Normal:
                    sb.AppendLine(this.GetSikibetuString());
                    // Normal splits _umakumi after two characters, e.g. "0312" prints "03－12";
                    // Substring(2) takes everything after the first horse.
                    sb.AppendFormat("{0}－{1}", this._umakumi.Substring(0, 2), this._umakumi.Substring(2));
                    break;
                case PurchaseCode.Housiki.Box:
                    sb.AppendLine(this.GetSikibetuString() + this.GetHousikiString());
                    foreach (string num in _umawaku[0])
                    {
                        sb.AppendFormat("{0}, ", num);
                    }
                    sb.Remove(sb.Length - 2, 2); //不要な「, 」を削る
                    break;
                case PurchaseCode.Housiki.Nagasi1:
                    sb.AppendLine(this.GetSikibetuString() + this.GetHousikiString());
                    sb.AppendFormat("軸馬：{0}\n", _umawaku[0][0]);
                    sb.Append("相手：");
                    // Nagasi and formation join entries with "," and no space, so only one
                    // trailing character is removed after each loop.
                    foreach (string num in _umawaku[1])
                    {
                        sb.AppendFormat("{0},", num);
                    }
                    sb.Remove(sb.Length - 1, 1); //不要な「, 」を削る
                    break;
                case PurchaseCode.Housiki.Formation:
                    sb.AppendLine(this.GetSikibetuString() + GetHousikiString());
                    sb.Append("馬1：");
                    foreach (string num in _umawaku[0])
                    {
                        sb.AppendFormat("{0},", num);
                    }
                    sb.Remove(sb.Length - 1, 1); //不要な「, 」を削る
                    sb.AppendLine();
                    sb.Append("馬2：");
                    foreach (string num in _umawaku[1])
                    {
                        sb.AppendFormat("{0},", num);
                    }
                    sb.Remove(sb.Length - 1, 1); //不要な「, 」を削る
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}

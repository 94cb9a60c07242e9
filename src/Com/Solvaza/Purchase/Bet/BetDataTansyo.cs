/*
 * Holds a win bet on one horse. The base constructor receives the race number, horse number and
 * amount. This class then sets the bet-type code and puts the horse number as the only entry of
 * slot 0, leaving the other two slots empty. Its detail text is the bet-type heading followed by
 * the combination string, unchanged.
 */
using System.Collections.Generic;
using System.Text;

namespace Com.Solvaza.Purchase.Bet
{
    /// <summary>
    /// 単勝のための買い目情報を保持するクラス
    /// </summary>
    public class BetDataTansyo : BetBase
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="number">レースの桁番号</param>
        /// <param name="umaban">選ばれた馬番</param>
        /// <param name="kingaku">選ばれた購入金額</param>
        public BetDataTansyo(int number, string umaban, int kingaku)            
            : base(number, umaban, kingaku)
        {
            this._sikibetuCode = PurchaseCode.Sikibetu.Tansyo;
            this._umawaku = new List<string>[3];
            this._umawaku[0] = new List<string>();
            this._umawaku[1] = new List<string>();
            this._umawaku[2] = new List<string>();
            this._umawaku[0].Add(umaban);
        }

        /// <summary>
        /// 買い目詳細情報文字列の生成メソッドです。
        /// </summary>
        /// <param name="sb"></param>
        protected override void kaimeString(ref StringBuilder sb)
        {
            sb.AppendLine(GetSikibetuString());
            sb.AppendFormat("{0}", this._umakumi);
        }

    }
}

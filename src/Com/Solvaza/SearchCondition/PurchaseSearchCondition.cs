/*
 * Carries a race ID and an optional list of CommonKaimeData. Only the race ID reaches the query
 * text; the list is exposed through Kaime for whatever code reads the condition.
 */
using System.Collections.Generic;
using Com.Solvaza.Common;

namespace Com.Solvaza.SearchCondition {
    public class PurchaseSearchCondition : SearchCondition {
        private List<CommonKaimeData> _kaime;

        /// <summary>
        /// 取得
        /// </summary>
        public List<CommonKaimeData> Kaime {
            get {
                return _kaime;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        ///<param name="id">レースＩＤ</param>
        public PurchaseSearchCondition(string id) {
            RaceID = id;
            // Kaime is null for this form, so readers must check for null before enumerating it.
            _kaime = null;
        }

        public PurchaseSearchCondition(string id, List<CommonKaimeData> kaime) {
            RaceID = id;
            _kaime = kaime;
        }

        /// <summary>
        /// 検索条件の保存 
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dest">コピー先</param>
        public void SaveCondition(PurchaseSearchCondition src, PurchaseSearchCondition dest) {
            dest.RaceID = src.RaceID;
            // Shares the same list object instead of copying it, so later changes to the list are
            // seen through both instances.
            dest._kaime = src._kaime;
        }

        /// <summary>
        /// 検索条件の取得
        /// </summary>
        /// <returns>検索条件</returns>
        public override string getCondition() {
            return string.Format("RaceId={0}", RaceID);
        }
    }
}

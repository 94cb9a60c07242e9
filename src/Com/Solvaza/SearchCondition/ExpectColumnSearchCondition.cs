/*
 * Holds a race ID, a KisyaID and a month, and turns them into query text whose shape depends on a
 * display type. The constructor chosen sets that type: the one- and two-argument forms give Nomal
 * with empty strings for the missing parts, and the three-argument form gives BackNo. getCondition
 * reads the fields at call time, so changes made later through the properties show up in the text.
 */
using System;

namespace Com.Solvaza.SearchCondition {
    public class ExpectColumnSearchCondition : SearchCondition {
        public enum Type {
            Nomal = 0,
            BackNo = 1
        }

        private string _kisyaID;
        private string _month;
        private Type _typeID;

        /// <summary>
        /// 取得・設定  
        /// </summary>
        public Type DispTypeID {
            get { return _typeID; }
            set { _typeID = value; }
        }

        /// <summary>
        /// 取得・設定  
        /// </summary>
        public string KisyaID {
            get {
                return _kisyaID;
            }
            set {
                _kisyaID = value;
            }
        }

        /// <summary>
        /// 取得・設定  
        /// </summary>
        public string Month {
            get {
                return _month;
            }
            set {
                _month = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="raceID">レースＩＤ</param>
        public ExpectColumnSearchCondition(string raceID) {
            RaceID = raceID;
            _kisyaID = "";
            _month = "";
            _typeID = Type.Nomal;
        }

        public ExpectColumnSearchCondition(string raceID, string kisyaID) {
            RaceID = raceID;
            _kisyaID = kisyaID;
            _month = "";
            _typeID = Type.Nomal;
        }

        public ExpectColumnSearchCondition(string raceID, string kisyaID, string month) {
            RaceID = raceID;
            _kisyaID = kisyaID;
            _month = month;
            // Passing a month is what switches the result to include Month; the type can still be
            // changed afterwards through DispTypeID.
            _typeID = Type.BackNo;
        }

        /// <summary>
        /// 検索条件の保存 
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dest">コピー先</param>
        public void SaveCondition(ExpectColumnSearchCondition src, ExpectColumnSearchCondition dest) {
            // Writes straight into dest's private fields, which is allowed because both are the
            // same class; all four values are copied so dest yields the same text as src.
            dest._kisyaID = src._kisyaID;
            dest.RaceID = src.RaceID;
            dest._month = src._month;
            dest._typeID = src._typeID;
        }

        /// <summary>
        /// 検索条件の取得
        /// </summary>
        /// <returns>検索条件</returns>
        public override string getCondition() {
            // Only Nomal leaves Month out and any other value adds it, e.g. RaceID "R", KisyaID
            // "K" and month "M" give "RaceId=R&KisyaId=K&Month=M".
            if (_typeID == Type.Nomal) {
                return string.Format("RaceId={0}&KisyaId={1}", RaceID, _kisyaID);
            } else {
                return string.Format("RaceId={0}&KisyaId={1}&Month={2}", RaceID, _kisyaID, _month);
            }
        }
    }
}

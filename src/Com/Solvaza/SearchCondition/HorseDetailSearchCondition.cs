/*
 * Carries a horse ID, a display type, a free-form Jyoken string and a SelectedIndex, and turns
 * them into query text. Only the Training type adds anything beyond the horse ID: the Jyoken text
 * when it has content, otherwise a Mask chosen by the shared setting
 * Common.SetUp.data.isMiddleTime. SaveCondition copies every field, including RaceID and
 * SelectedIndex, although getCondition reads neither of them.
 */
using System;
using Com.Solvaza.Common;

namespace Com.Solvaza.SearchCondition {
    public class HorseDetailSearchCondition : SearchCondition {
        public enum Type {
            Nomal = 0,
            Detail = 1,
            Training = 2,
        };

        private string _horseID;
        private string _jyoken;
        private int _selectedIndex;
        private Type _typeID;

        /// <summary>
        /// 取得・設定
        /// </summary>
        public Type typeID {
            get {
                return _typeID;
            }
            set {
                _typeID = value;
            }
        }

        /// <summary>
        /// 取得・設定
        /// </summary>
        public string HorseID {
            get {
                return _horseID;
            }
            set {
                _horseID = value;
            }
        }

        /// <summary>
        /// 取得・設定
        /// </summary>
        public string Jyoken {
            get {
                return _jyoken;
            }
            set {
                _jyoken = value;
            }
        }

        /// <summary>
        /// 取得・設定
        /// </summary>
        public int SelectedIndex {
            get {
                return _selectedIndex;
            }
            set {
                _selectedIndex = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="horseID">馬ＩＤ</param>
        public HorseDetailSearchCondition(string horseID) {
            // The one-argument form fixes the type at Nomal; Jyoken stays null and SelectedIndex
            // stays zero until they are set.
            _typeID = Type.Nomal;
            _horseID = horseID;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="type">表示区分</param>
        /// <param name="horseID">馬ＩＤ</param> 
        public HorseDetailSearchCondition(Type type, string horseID) {
            _typeID = type;
            _horseID = horseID;
        }

        /// <summary>
        /// 検索条件の保存 
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dest">コピー先</param>
        public void SaveCondition(HorseDetailSearchCondition src, HorseDetailSearchCondition dest) {
            dest.RaceID = src.RaceID;
            dest._typeID = src._typeID;
            dest._horseID = src._horseID;
            dest._jyoken = src._jyoken;
            dest._selectedIndex = src._selectedIndex;
        }

        /// <summary>
        /// 検索条件の取得
        /// </summary>
        /// <returns>検索条件</returns>
        public override string getCondition() {
            string jyoken = string.Format("HorseId={0}", HorseID);
            // Nomal and Detail both return only the horse part, e.g. "HorseId=H1".
            if (this.typeID == Type.Training) {
                // A non-empty Jyoken is appended after an ampersand exactly as given and takes the
                // place of the Mask; null or empty falls through to the Mask chosen by the
                // setting.
                if (!string.IsNullOrEmpty(Jyoken)) {
                    jyoken += "&" + Jyoken;
                }else {
                    // The setting is read on each call, so changing it alters the text without
                    // building a new condition.
                    if (Common.SetUp.data.isMiddleTime) {
                        jyoken += "&Mask=01100";
                    } else {
                        jyoken += "&Mask=10100";
                    }
                }
            }
            return jyoken;
        }
    }
}

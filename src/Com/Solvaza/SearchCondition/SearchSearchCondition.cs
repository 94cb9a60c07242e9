/*
 * Builds query text for the search targets named by PageInfoType. Each constructor fixes the type
 * and composes the whole Jyoken text up front, starting with "Target=" followed by the enum member
 * name, and only SaveCondition can change these afterwards. getCondition returns that text and
 * adds a DispCount from the shared setting when the type is SearchHorse.
 */
using System;
using Com.Solvaza.Common;

namespace Com.Solvaza.SearchCondition {
    public class SearchSearchCondition : SearchCondition {

        private string _jyoken;
        private PageInfoType _type;

        public PageInfoType Type {
            get {
                return _type;
            }
        }

        public string Jyoken {
            get {
                return _jyoken;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SearchSearchCondition() {
            _type = PageInfoType.SearchHorse;
            // ToString yields the member name, so this gives "Target=SearchHorse".
            _jyoken = string.Format("Target={0}", PageInfoType.SearchHorse.ToString());
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="type">表示タイプ</param>
        public SearchSearchCondition(PageInfoType type) {
            _type = type;
            _jyoken = string.Format("Target={0}", _type.ToString());
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="jyoken">条件</param>
        /// <param name="type">表示タイプ</param>
        public SearchSearchCondition(PageInfoType type, string jyoken) {
            _type = type;
            // The ampersand goes in before the caller's text, so "A=1" with SearchJockeyKana gives
            // "Target=SearchJockeyKana&A=1"; an empty string leaves a trailing ampersand.
            _jyoken = string.Format("Target={0}&", _type.ToString());
            _jyoken = _jyoken + jyoken;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary> 
        /// <param name="jyoken">条件</param>
        /// <param name="index">１ページ数</param>
        public SearchSearchCondition(string jyoken, string index) {
            _type = PageInfoType.SearchHorse;
            _jyoken = string.Format("Target={0}", _type.ToString());
            // This form fixes the type at SearchHorse; jyoken "A=1" with index "2" gives
            // "Target=SearchHorse&A=1&Index=2".
            _jyoken = _jyoken + string.Format("&{0}&Index={1}", jyoken, index);
        }

        /// <summary>
        /// 検索条件の保存 
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dest">コピー先</param>
        public void SaveCondition(SearchSearchCondition src, SearchSearchCondition dest) {
            // Only the type and the text are copied; dest keeps its own RaceID.
            dest._type = src._type;
            dest._jyoken = src._jyoken;
        }


        /// <summary>
        /// 検索条件の取得
        /// </summary>
        /// <returns>検索条件</returns>
        public override string getCondition() {
            string jyoken = _jyoken;
            if (_type == PageInfoType.SearchHorse) {
                // The count is read on each call and goes after any Index, e.g.
                // "...&Index=2&DispCount=50" with a setting of 50; other types return the stored
                // text unchanged.
                string cnt = string.Format("&DispCount={0}", Common.SetUp.data.searchResultCount);
                jyoken += cnt;
            }
            return jyoken;
        }

        /// <summary>
        /// 表示タイプ
        /// </summary>
        public enum PageInfoType {
            SearchHorse = 0,  // 血統検索
            SearchJockeyLeading=1, // 騎手リーディング検索
            SearchJockeyKana=2, // 騎手カナ検索
            SearchTrainerLeading=3, // 調教師リーディング検索
            SearchTrainerKana=4, // 調教師カナ検索
        }
    }
}

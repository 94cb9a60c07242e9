/*
 * Adds the real-time open fields to the base licence fields and names the cache file that a
 * response is stored under. GetEncryptString(dataPath) starts from the base table, then adds
 * Ltype, Aflag, DType, Time and the search condition as Param, each URL-encoded by AddPost.
 */
using System.Collections;

namespace VallenexShare
{
    /// <summary>
    /// リアルタイムデータのオープン（NKRTOpen）の送信内容
    /// </summary>
    internal class RealtimeOpenRequest : ServiceKeyRequest
    {
        public string Ltype { get; set; } = "";         // ライセンス種別
        public string Aflag { get; set; } = "";         // アクセスフラグ
        public string DType { get; set; } = "";         // dataspec
        public string Time { get; set; } = "";          // キー文字列

        /// <summary>
        /// キャッシュファイル名（dataspec＋キー文字列＋.nkr）
        /// </summary>
        public string ReadFileName()
        {
            // Example: DType 0B12 with Time 20200101 gives 0B1220200101.nkr.
            return DType + Time + ".nkr";
        }

        /** <summary>POSTする項目の作成。</summary>
         * <param name="dataPath">検索条件（送信キー文字列）</param>
         * <returns>項目名と値</returns>
         */
        public virtual Hashtable GetEncryptString(string dataPath)
        {
            Hashtable post = GetEncryptString();
            AddPost(post, "Ltype", Ltype);
            AddPost(post, "Aflag", Aflag);
            AddPost(post, "DType", DType);
            AddPost(post, "Time", Time);
            AddPost(post, "Param", dataPath);
            return post;
        }
    }
}

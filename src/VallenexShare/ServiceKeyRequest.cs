/*
 * Builds the POST field table for the service key request; subclasses add their own fields through
 * AddPost.
 */
using System.Collections;
using System.Text;
using System.Web;

namespace VallenexShare
{
    /// <summary>
    /// サービスキー登録（NKSetServiceKey）の送信内容
    /// </summary>
    internal class ServiceKeyRequest
    {
        public string Kind { get; set; } = "";          // 処理種別
        public string License { get; set; } = "";       // ライセンスキー
        public string UKey { get; set; } = "";          // PC固有コード

        /** <summary>POSTする項目の作成。値はUTF-8でURLエンコードする。</summary>
         * <returns>項目名と値</returns>
         */
        public Hashtable GetEncryptString()
        {
            Hashtable post = new Hashtable();
            AddPost(post, "Kind", Kind);
            AddPost(post, "License", License);
            AddPost(post, "UKey", UKey);
            return post;
        }

        protected static void AddPost(Hashtable post, string key, string value)
        {
            // Assigning by key replaces any earlier value of the same name. Every value is
            // URL-encoded as UTF-8, so a space becomes '+'.
            post[key] = HttpUtility.UrlEncode(value, Encoding.UTF8);
        }
    }
}

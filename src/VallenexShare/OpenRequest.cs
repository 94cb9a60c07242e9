/*
 * Adds the Option mode to the real-time open request's POST fields, so the stored-data open sends
 * every base field plus Option.
 */
using System.Collections;

namespace VallenexShare
{
    /// <summary>
    /// 蓄積データのオープン（NKOpen）の送信内容
    /// </summary>
    internal class OpenRequest : RealtimeOpenRequest
    {
        public string Option { get; set; } = "";        // モード指定

        public override Hashtable GetEncryptString(string dataPath)
        {
            Hashtable post = base.GetEncryptString(dataPath);
            AddPost(post, "Option", Option);
            return post;
        }
    }
}

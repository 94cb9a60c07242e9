/*
 * Holds one real-time response, whose Data element carries one file's payload. It hands out its
 * cache file name only once, so a read loop stops after a single pass.
 */
using System.Text;

namespace VallenexShare
{
    /// <summary>
    /// リアルタイムデータのオープンのレスポンス。データ（Data要素のBase64文字列）は1ファイル分。
    /// </summary>
    internal class RealtimeResponse : ServiceKeyResponse
    {
        private string fileName;                        // 未読のキャッシュファイル名

        public RealtimeResponse(string fileName)
        {
            this.fileName = fileName;
        }

        /// <summary>
        /// 受信データ（Base64文字列のバイト列）
        /// </summary>
        public byte[] GetData()
        {
            // Returns the ASCII bytes of the Base64 text without decoding them; a missing Data
            // element gives an empty array.
            return Encoding.ASCII.GetBytes(Field("Data"));
        }

        /// <summary>
        /// 受信データの破棄
        /// </summary>
        public void ResClear()
        {
            Root = null;
        }

        /// <summary>
        /// 読込むファイル名。1回目はキャッシュファイル名、以降は空文字（読込終了）。
        /// </summary>
        public string ReadFileName()
        {
            string name = fileName;
            fileName = "";
            return name;
        }
    }
}

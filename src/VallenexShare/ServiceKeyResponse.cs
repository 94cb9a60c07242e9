/*
 * Loads a response XML and reads named child elements of its root as text. An empty string is
 * returned when nothing is loaded or the element is absent. Subclasses extend SetDecryptString to
 * read more after the base load, and Close drops the loaded document.
 */
using System.IO;
using System.Xml;

namespace VallenexShare
{
    /// <summary>
    /// サービスキー登録のレスポンス。各レスポンスの共通項目（Rscd, Ltype, Interval, Time, Version）を読む。
    /// </summary>
    internal class ServiceKeyResponse
    {
        protected XmlElement Root = null;               // レスポンスXMLのルート要素

        public string Rscd { get { return Field("Rscd"); } }            // レスポンスコード
        public string Ltype { get { return Field("Ltype"); } }          // ライセンス種別
        public string Time { get { return Field("Time"); } }            // サーバー時刻
        public string Version { get { return Field("Version"); } }      // DLL最新バージョン
        public int Interval                                             // キャッシュ有効日数
        {
            get
            {
                int interval;
                // A missing or non-numeric value gives 0: '7' gives 7, and 'x' gives 0.
                return int.TryParse(Field("Interval"), out interval) ? interval : 0;
            }
        }

        /** <summary>レスポンス（XML）の読込。不正なXMLは XmlException になる。</summary>
         * <param name="buff">レスポンス本文</param>
         */
        public virtual void SetDecryptString(byte[] buff)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(new MemoryStream(buff));
            Root = doc.DocumentElement;
        }

        public void Close()
        {
            Root = null;
        }

        /// <summary>
        /// 子要素の文字列（ない場合は空文字）
        /// </summary>
        protected string Field(string name)
        {
            // Only direct children of the root are searched, and the first element with the given
            // name is used.
            XmlNode node = (Root == null) ? null : Root[name];
            return (node == null) ? "" : node.InnerText;
        }
    }
}

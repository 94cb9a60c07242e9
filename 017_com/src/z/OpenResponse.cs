using System.Collections.Generic;
using System.Xml;

namespace z
{
    /// <summary>
    /// 蓄積データのオープンのレスポンス。File要素（name, size, path 属性）がファイル一覧。
    /// </summary>
    internal class OpenResponse : ServiceKeyResponse
    {
        private List<XmlElement> files = new List<XmlElement>();     // ファイル一覧
        private List<bool> dlFlags = new List<bool>();              // ダウンロード対象フラグ
        private int fileCursor = 0;                                 // ReadFileName の位置
        private int dlCursor = 0;                                   // ReadDLName の位置

        public int AllCount { get { return files.Count; } }                 // 対象ファイル数
        public string AllSize { get { return Field("AllSize"); } }          // 総サイズ（byte）
        public string LastTimeStamp { get { return Field("LastTimeStamp"); } }  // 最終タイムスタンプ

        public override void SetDecryptString(byte[] buff)
        {
            base.SetDecryptString(buff);
            files.Clear();
            dlFlags.Clear();
            foreach (XmlElement file in Root.GetElementsByTagName("File"))
            {
                files.Add(file);
                dlFlags.Add(false);
            }
            ResetCounter();
        }

        /// <summary>
        /// 次のファイル名（一覧の終わりでは空文字）
        /// </summary>
        public string ReadFileName()
        {
            if (fileCursor >= files.Count)
            {
                return "";
            }
            return files[fileCursor++].GetAttribute("name");
        }

        /// <summary>
        /// 直前に ReadFileName で読んだファイルのサイズ
        /// </summary>
        public string ReadFileSize()
        {
            return files[fileCursor - 1].GetAttribute("size");
        }

        /// <summary>
        /// 直前に ReadFileName で読んだファイルをダウンロード対象にする
        /// </summary>
        public void SetDLFlg()
        {
            dlFlags[fileCursor - 1] = true;
        }

        /// <summary>
        /// 次のダウンロード対象のサーバー上のパス。続く ReadFileName は同じファイルの名前を返す。
        /// </summary>
        public string ReadDLName()
        {
            while (dlCursor < files.Count && !dlFlags[dlCursor])
            {
                dlCursor++;
            }
            if (dlCursor >= files.Count)
            {
                return "";
            }
            fileCursor = dlCursor;
            return files[dlCursor++].GetAttribute("path");
        }

        public void ResetCounter()
        {
            fileCursor = 0;
            dlCursor = 0;
        }
    }
}

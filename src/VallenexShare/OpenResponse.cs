/*
 * Parses the stored-data open response and walks its File elements with two cursors. ReadFileName
 * moves through the list. ReadFileSize and SetDLFlg both refer to the file that ReadFileName last
 * returned, so each must follow a ReadFileName call. ReadDLName walks the marked files and moves
 * the name cursor onto each one, so the next ReadFileName returns that same file's name and then
 * continues from there.
 */
using System.Collections.Generic;
using System.Xml;

namespace VallenexShare
{
    /// <summary>
    /// 蓄積データのオープンのレスポンス。File要素（name, size, path 属性）がファイル一覧。
    /// </summary>
    internal class OpenResponse : ServiceKeyResponse
    {
        private XmlNodeList files;                                  // ファイル一覧
        /// <summary>
        /// Holds positions in the list, not names; a file marked twice appears here twice.
        /// </summary>
        private List<int> dlFiles = new List<int>();                // ダウンロード対象（一覧の位置）
        private int fileCursor = 0;                                 // ReadFileName の位置
        private int dlCursor = 0;                                   // ReadDLName の位置

        public int AllCount { get { return files.Count; } }                 // 対象ファイル数
        public string AllSize { get { return Field("AllSize"); } }          // 総サイズ（byte）
        public string LastTimeStamp { get { return Field("LastTimeStamp"); } }  // 最終タイムスタンプ

        /// <summary>
        /// Each load rebuilds the file list and clears the marks and both cursors, so nothing from
        /// an earlier response is kept.
        /// </summary>
        public override void SetDecryptString(byte[] buff)
        {
            base.SetDecryptString(buff);
            files = Root.GetElementsByTagName("File");
            dlFiles.Clear();
            ResetCounter();
        }

        /// <summary>
        /// 次のファイル名（一覧の終わりでは空文字）
        /// </summary>
        public string ReadFileName()
        {
            return (fileCursor < files.Count) ? FileAttribute(fileCursor++, "name") : "";
        }

        /// <summary>
        /// 直前に ReadFileName で読んだファイルのサイズ
        /// </summary>
        public string ReadFileSize()
        {
            return FileAttribute(fileCursor - 1, "size");
        }

        /// <summary>
        /// 直前に ReadFileName で読んだファイルをダウンロード対象にする
        /// </summary>
        public void SetDLFlg()
        {
            dlFiles.Add(fileCursor - 1);
        }

        /// <summary>
        /// 次のダウンロード対象のサーバー上のパス。続く ReadFileName は同じファイルの名前を返す。
        /// </summary>
        public string ReadDLName()
        {
            if (dlCursor >= dlFiles.Count)
            {
                return "";
            }
            // Example: with marks at positions 2 and 5, the first call sets the name cursor to 2
            // and returns file 2's path. ReadFileName then returns file 2's name and leaves the
            // cursor at 3.
            fileCursor = dlFiles[dlCursor++];
            return FileAttribute(fileCursor, "path");
        }

        public void ResetCounter()
        {
            fileCursor = 0;
            dlCursor = 0;
        }

        private string FileAttribute(int index, string name)
        {
            return ((XmlElement)files[index]).GetAttribute(name);
        }
    }
}

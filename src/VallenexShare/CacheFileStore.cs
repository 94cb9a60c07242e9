/*
 * Stores and reads cache files under a folder fixed once in the constructor: <save path>\cache, or
 * <save path>\cache\temp when the save mode is 0. Callers either write bytes that are already
 * compressed with SaveFile, or let SaveCompressFile GZIP them first. ReadFile always
 * GZIP-decompresses, so every file it reads must have been written in GZIP form. GetFileValidation
 * measures freshness from the file's last write time, so rewriting a file starts its validity
 * period again.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace VallenexShare
{
    /// <summary>
    /// キャッシュファイル（保存先\cache\*.nkr、保存モード0は保存先\cache\temp\）の操作クラス。
    /// ファイルはGZIP圧縮した暗号化データ。
    /// </summary>
    internal class CacheFileStore
    {
        /// <summary>
        /// Set only in the constructor and never changed, so every operation of one instance uses
        /// the same folder.
        /// </summary>
        private string folder;                          // キャッシュ保存ディレクトリ

        /** <summary>コンストラクタ。</summary>
         * <param name="savePath">保存先</param>
         * <param name="saveFlag">保存モード（1 保存、0 一時保存）</param>
         * <param name="option">モード指定（保存先は変わらない）</param>
         */
        public CacheFileStore(string savePath, int saveFlag, int option)
        {
            folder = Path.Combine(savePath, "cache");
            // Any value other than 0, including 1, keeps the cache folder itself; the option
            // argument is not used at all.
            if (saveFlag == 0)
            {
                folder = Path.Combine(folder, "temp");
            }
        }

        public bool Exists(string name)
        {
            return File.Exists(Path.Combine(folder, name));
        }

        /** <summary>有効期間内かどうか。</summary>
         * <param name="name">ファイル名</param>
         * <param name="validDays">有効日数</param>
         * <returns>true 存在し、更新から有効日数以内</returns>
         */
        public bool GetFileValidation(string name, int validDays)
        {
            string path = Path.Combine(folder, name);
            // Example: with validDays 7, a file last written 6 days ago is valid and one written 8
            // days ago is not; with validDays 0 or less, an existing file counts as valid only if
            // its write time is in the future.
            return File.Exists(path) && File.GetLastWriteTime(path).AddDays(validDays) > DateTime.Now;
        }

        /** <summary>圧縮済みのデータをそのまま保存。</summary>
         */
        public bool SaveFile(string name, byte[] data)
        {
            try
            {
                // Creates the folder on the first save. Any exception from creating the folder or
                // writing the file is caught and reported as false.
                Directory.CreateDirectory(folder);
                File.WriteAllBytes(Path.Combine(folder, name), data);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /** <summary>データを圧縮して保存。</summary>
         */
        public bool SaveCompressFile(string name, byte[] data)
        {
            MemoryStream compressed = new MemoryStream();
            // The GZip stream must be disposed before ToArray, so that its final compressed block
            // and footer are flushed into the memory stream.
            using (GZipStream gzip = new GZipStream(compressed, CompressionMode.Compress))
            {
                gzip.Write(data, 0, data.Length);
            }
            return SaveFile(name, compressed.ToArray());
        }

        /** <summary>ファイルの読込（展開後のデータ）。ファイルがなければ FileNotFoundException。</summary>
         */
        public byte[] ReadFile(string name)
        {
            // Throws if the file is missing or is not valid GZIP data; unlike SaveFile, nothing is
            // caught here.
            using (FileStream file = File.OpenRead(Path.Combine(folder, name)))
            using (GZipStream gzip = new GZipStream(file, CompressionMode.Decompress))
            {
                MemoryStream data = new MemoryStream();
                gzip.CopyTo(data);
                return data.ToArray();
            }
        }

        public void Remove(string name)
        {
            File.Delete(Path.Combine(folder, name));
        }
    }
}

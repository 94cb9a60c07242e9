/*
 * Reads and writes the user's licence values in the uid_pass subkey through RegistryAccessor, and
 * gathers machine identifiers from which a PC-specific code is hashed. On Windows, the OS product
 * ID and install date come from the local machine's CurrentVersion key, and the serial comes from
 * the system drive's volume. Elsewhere the machine ID file stands in: its text is the product ID,
 * its last write time the install date and its first 8 characters the serial. Both
 * CreateOriginalCode overloads join three values with '|' and hash them. SetRegOriginalCode stores
 * the result together with the running product's name.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace VallenexShare
{
    /// <summary>
    /// ライセンス情報（uid_pass）とPC固有情報の取得・設定クラス
    /// </summary>
    internal class LicenseRegistry
    {
        private const string Section = "uid_pass";                 // 利用者情報のサブキー
        private const string WindowsKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";
        private const string MachineIdFile = "/etc/machine-id";     // Windows以外ではOSのプロダクトID・インストール日時の代わりに使う

        private RegistryAccessor registry;

        public LicenseRegistry(RegistryAccessor registry)
        {
            this.registry = registry;
        }

        #region レジストリ（uid_pass）
        public string GetRegLicenseKey() { return registry.GetRegStr(Section, "servicekey"); }
        public bool SetRegLicenseKey(string key) { return registry.SetRegStr(Section, "servicekey", key); }
        public string GetRegSaveFlag() { return registry.GetRegStr(Section, "saveflag"); }
        public string GetRegSavePath() { return registry.GetRegStr(Section, "savepath"); }
        // ライセンス種別はサーバーの応答（Ltype）からのみ得る：利用者が書き換えられるレジストリ値は読まない
        public string GetRegLicenseType() { return ""; }
        public string GetRegRegistDate() { return registry.GetRegStr(Section, "installdate"); }
        public string GetRegOriginalCode() { return registry.GetRegStr(Section, "ukey"); }
        public string GetRegProductName() { return registry.GetRegStr(Section, "productname"); }

        /** <summary>PC固有コードと、それを作成した製品名の保存。</summary>
         * <param name="code">PC固有コード</param>
         * <returns>true 成功</returns>
         */
        public bool SetRegOriginalCode(string code)
        {
            // Because && stops at the first failure, the product name is written only after the
            // code was saved. A false result can therefore leave ukey written while productname is
            // unchanged.
            return registry.SetRegStr(Section, "ukey", code) && registry.SetRegStr(Section, "productname", GetProductName());
        }
        #endregion

        #region PC固有情報
        /// <summary>
        /// 実行中の製品名
        /// </summary>
        public string GetProductName()
        {
            // ProductName is taken from the version resource of the assembly that contains this
            // class, not from the entry executable; a missing name becomes an empty string.
            return FileVersionInfo.GetVersionInfo(typeof(LicenseRegistry).Assembly.Location).ProductName ?? "";
        }

        /// <summary>
        /// OSのプロダクトID（Windows以外はマシンID）
        /// </summary>
        public string GetProductID()
        {
            // The 'as string' cast turns a missing key, a missing value or a non-string value into
            // null, and null lets the machine ID fallback run.
            string id = GetWindowsValue("ProductId") as string;
            if (string.IsNullOrEmpty(id) && File.Exists(MachineIdFile))
            {
                id = File.ReadAllText(MachineIdFile).Trim();
            }
            // Empty string when neither source gives a value.
            return id ?? "";
        }

        /// <summary>
        /// OSのインストール日時（1970/01/01からの秒。Windows以外はマシンIDの作成日時）
        /// </summary>
        public int GetInstallDate()
        {
            object date = GetWindowsValue("InstallDate");
            // The registry value is used only when it is a DWORD, which GetValue returns as a
            // boxed int; any other type, or no value, falls back to the machine ID file.
            if (!(date is int) && File.Exists(MachineIdFile))
            {
                // Seconds since 1970-01-01 UTC. For example, a write time of 1970-01-02 00:00 UTC
                // gives 86400. The cast to int drops the fraction.
                date = (int)(File.GetLastWriteTimeUtc(MachineIdFile) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            }
            // 0 when neither source yields an int.
            return (date is int) ? (int)date : 0;
        }

        /// <summary>
        /// システムドライブのボリュームシリアル番号（Windows以外はマシンIDの先頭8桁）
        /// </summary>
        public string GetHddSerialNumber()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                uint serial, maxLength, flags;
                bool ok = GetVolumeInformation(Path.GetPathRoot(Environment.SystemDirectory), null, 0, out serial, out maxLength, out flags, null, 0);
                // Formatted as 8 uppercase hex digits, so serial 0x1A2B3C gives 001A2B3C; an empty
                // string when the call fails.
                return ok ? serial.ToString("X8") : "";
            }
            string id = GetProductID();
            // Takes the first 8 characters of GetProductID's result in upper case; a value shorter
            // than 8 characters gives an empty string.
            return (id.Length < 8) ? "" : id.Substring(0, 8).ToUpperInvariant();
        }

        /** <summary>ライセンスキー・登録日付・HDDシリアルからPC固有コードを作成。</summary>
         */
        public string CreateOriginalCode(string key, string registDate, string hddSerial)
        {
            // Example: key ABC, date 20200101 and serial 001A2B3C hash the text
            // ABC|20200101|001A2B3C.
            return HashCode(key + "|" + registDate + "|" + hddSerial);
        }

        /** <summary>プロダクトID・インストール日時・HDDシリアルからPC固有コードを作成。</summary>
         */
        public string CreateOriginalCode(string productId, int installDate, string hddSerial)
        {
            // The install date is hashed in decimal form, so 0 (no date found) still adds "0" to
            // the hashed text.
            return HashCode(productId + "|" + installDate.ToString() + "|" + hddSerial);
        }
        #endregion

        /// <summary>
        /// SHA-256の16進表記（大文字）
        /// </summary>
        private static string HashCode(string source)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(source));
                // BitConverter gives text like AB-01-…; removing the dashes leaves 64 uppercase
                // hex characters for the 32-byte hash.
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }

        private static object GetWindowsValue(string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(WindowsKey))
            {
                // Null when the key or the value is absent; otherwise the value keeps its registry
                // type, which the callers check.
                return (key == null) ? null : key.GetValue(name);
            }
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern bool GetVolumeInformation(string rootPath, StringBuilder volumeName, int volumeNameSize,
            out uint serialNumber, out uint maxComponentLength, out uint fileSystemFlags, StringBuilder fileSystemName, int fileSystemNameSize);
    }
}

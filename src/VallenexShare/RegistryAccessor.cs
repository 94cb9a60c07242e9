/*
 * Gets and sets string values in subkeys of the product's key under HKEY_CURRENT_USER, with
 * section naming the subkey. A read returns an empty string for a missing key or value instead of
 * throwing. A write creates the subkey when needed and reports any failure as false.
 */
using Microsoft.Win32;

namespace VallenexShare
{
    /// <summary>
    /// HKEY_CURRENT_USER\Software\Solvaza 以下のレジストリ操作クラス
    /// </summary>
    internal class RegistryAccessor
    {
        private const string RootKey = @"Software\Solvaza\";    // 製品のレジストリキー

        /** <summary>文字列値の取得。</summary>
         * <param name="section">サブキー名</param>
         * <param name="name">値の名前</param>
         * <returns>値（キー・値がない場合は空文字）</returns>
         */
        public string GetRegStr(string section, string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RootKey + section))
            {
                object value = (key == null) ? null : key.GetValue(name);
                // Values that are not strings are returned through ToString, so a DWORD of 5 reads
                // as "5".
                return (value == null) ? "" : value.ToString();
            }
        }

        /** <summary>文字列値の設定。サブキーがなければ作成する。</summary>
         * <param name="section">サブキー名</param>
         * <param name="name">値の名前</param>
         * <param name="value">値</param>
         * <returns>true 成功</returns>
         */
        public bool SetRegStr(string section, string name, string value)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RootKey + section))
                {
                    // A string argument is stored as REG_SZ, even when it holds only digits.
                    key.SetValue(name, value);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}

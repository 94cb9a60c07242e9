/*
 * Loads settings by passing the received buffer unchanged to CMN.SettingLoad. The class keeps no
 * fields, so whatever the load produces is held outside it.
 */
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.Common;

namespace Com.Solvaza.DataClass
{
    public class SetUpDataClass:IBaseDataClass
    {
        #region 変数
        #endregion

        #region プロパティー

        #endregion

        /// <summary>
        /// データ展開メソッド
        /// </summary>
        /// <param name="Databuff"></param>
        public void SetDataClass(string Databuff)
        {
            CMN.SettingLoad(Databuff);
        }
    }
}

using System;
using System.Windows.Forms;

namespace Com.Solvaza.Common.Forms
{
    /// <summary>
    /// ナビゲーション用の切替ボタン
    /// </summary>
    public class CustomNaviBotton : RadioButton
    {
    }
}

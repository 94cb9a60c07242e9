using System;
using System.Windows.Forms;

namespace Com.Solvaza.Common.Forms
{
    /// <summary>
    /// 画面共通のグリッド
    /// </summary>
    public class CustomGrid : DataGridView
    {
    }
}

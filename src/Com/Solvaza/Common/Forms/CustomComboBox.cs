using System;
using System.Windows.Forms;

namespace Com.Solvaza.Common.Forms
{
    /// <summary>
    /// 画面共通のコンボボックス
    /// </summary>
    public class CustomComboBox : ComboBox
    {
    }
}

using System;
using System.Windows.Forms;

namespace Com.Solvaza.Common.Forms
{
    /// <summary>
    /// 画面共通のボタン
    /// </summary>
    public class CustomButton : Button
    {
    }
}

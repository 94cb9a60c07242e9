using System;
using System.Windows.Forms;

namespace Com.Solvaza.Common
{
    /// <summary>
    /// コース案内の警告ウインドウ
    /// </summary>
    public class AlertCourseWindow : BaseAlertCourseWindow
    {
        public override void InitContents(int AlertPage)
        {
        }
    }

    /// <summary>
    /// コース案内の警告ウインドウ（別レイアウト）
    /// </summary>
    public class AlertCourseWindow2 : BaseAlertCourseWindow
    {
        public override void InitContents(int AlertPage)
        {
        }
    }
}

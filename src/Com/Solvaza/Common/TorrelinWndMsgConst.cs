/*
 * Win32 message and hit-test values. Answering WM_NCHITTEST with HTCAPTION instead of HTCLIENT
 * makes a point inside the window drag it like a title bar.
 */
namespace Com.Solvaza.Common
{
    /// <summary>
    /// WndProcで判定するWin32メッセージとヒットテストの定数
    /// </summary>
    public static class TorrelinWndMsgConst
    {
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int WM_NCLBUTTONDBLCLK = 0xA3;
        public const int WM_NCHITTEST = 0x84;
        public const int HTCLIENT = 1;
        public const int HTCAPTION = 2;
    }
}

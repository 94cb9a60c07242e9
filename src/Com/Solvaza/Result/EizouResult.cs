/*
 * A WebBrowser subclass that raises WebClick when a mouse button is pressed inside the page. It
 * does this by reading WM_PARENTNOTIFY messages in WndProc, turning the notifying message into a
 * MouseButtons value and the lParam into client coordinates. Every message still reaches the base
 * WebBrowser handling.
 */
using System;
using System.Windows.Forms;

namespace Com.Solvaza.Result
{
    /// <summary>
    /// レース映像表示用ブラウザ
    /// </summary>
    /// <remarks>
    /// WebBrowser は自身の MouseClick を発生させないため、ブラウザ内のクリックを
    /// 親通知(WM_PARENTNOTIFY)から拾い、WebClick として通知します。
    /// </remarks>
    public class EizouResult : WebBrowser
    {
        private const int WM_PARENTNOTIFY = 0x0210;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_MBUTTONDOWN = 0x0207;

        /// <summary>
        /// ブラウザ内がクリックされたときに発生します。
        /// </summary>
        public event MouseEventHandler WebClick;

        /// <summary>
        /// ウィンドウメッセージ処理
        /// </summary>
        /// <param name="m">メッセージ</param>
        protected override void WndProc(ref Message m)
        {
            // Messages are decoded only while WebClick has subscribers.
            if (m.Msg == WM_PARENTNOTIFY && WebClick != null)
            {
                MouseButtons button = MouseButtons.None;
                // The low word of wParam names the event that caused the notification. Anything
                // other than the three button-down codes leaves None and raises nothing.
                switch (m.WParam.ToInt32() & 0xFFFF)
                {
                    case WM_LBUTTONDOWN: button = MouseButtons.Left; break;
                    case WM_RBUTTONDOWN: button = MouseButtons.Right; break;
                    case WM_MBUTTONDOWN: button = MouseButtons.Middle; break;
                }
                if (button != MouseButtons.None)
                {
                    // lParam の下位がX座標、上位がY座標(クライアント座標)
                    int lp = m.LParam.ToInt32();
                    // The casts to short keep negative coordinates negative. For example, an
                    // lParam of 0x00640032 gives x = 50 and y = 100.
                    WebClick(this, new MouseEventArgs(button, 1, (short)(lp & 0xFFFF), (short)((lp >> 16) & 0xFFFF), 0));
                }
            }
            // The base call always runs, so the browser still handles the message itself.
            base.WndProc(ref m);
        }
    }
}

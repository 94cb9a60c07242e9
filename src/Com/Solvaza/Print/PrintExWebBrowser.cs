/*
 * Captures what the WebBrowser control shows, in two stages. First, OleDraw paints the control's
 * ActiveX instance into a temporary bitmap the same size as the control. Then that bitmap is
 * scaled into the caller's bitmap.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace Com.Solvaza.Print {
    /// <summary>WebBrowserコントロールで表示しているWebページを
    /// Graphicsオブジェクトに描画して取得するクラス</summary>
    public class PrintExWebBrowser : WebBrowser {
        /// <summary>
        /// Drawing aspect values for OleDraw. Only CONTENT is used here.
        /// </summary>
        public enum DVASPECT {
            CONTENT = 1,
            THUMBNAIL = 2,
            ICON = 4,
            DOCPRINT = 8
        };


        [DllImport("OLE32.DLL")]
        private extern static int OleDraw(IntPtr pUnknown, DVASPECT dwAspect,
            IntPtr hdcDraw, ref Rectangle lprcBounds);

        /// <summary>WebBrowsrをGraphicsオブジェクトに描画する</summary>
        /// <param name="img">描画先のBitmapオブジェクト</param>
        public void DrawToBitmap(Bitmap img) {
            // Starting at null or zero lets the finally block release only what was actually
            // obtained if an earlier step throws.
            Bitmap b = null;
            Graphics gBrowserSource = null;
            IntPtr iu = IntPtr.Zero;
            IntPtr hdc = IntPtr.Zero;

            try {
                //WebBrowserオブジェクトと同じ大きさの
                //Bitmapオブジェクトを作る
                b = new Bitmap(this.Width, this.Height);
                //GraphicsオブジェクトのデバイスコンテキストにWebBrowserを描画する
                //WebBrowserのActiveXインスタンスのインターフェイスを取得する
                iu = Marshal.GetIUnknownForObject(ActiveXInstance);
                //WebBrowserの描画先（Bitmap）にデバイスコンテキストを取得する
                gBrowserSource = Graphics.FromImage(b);
                // While the HDC is held, the Graphics cannot be drawn on. It must be released
                // before Dispose.
                hdc = gBrowserSource.GetHdc();
                //WebBrowserを指定したデバイスコンテキストに描画する
                Rectangle r = new Rectangle(0, 0, b.Width, b.Height);
                OleDraw(iu, PrintExWebBrowser.DVASPECT.CONTENT, hdc, ref r);
            } finally {
                // The HDC is released first, then the Graphics is disposed, in that order.
                if (!hdc.Equals(IntPtr.Zero)) {
                    gBrowserSource.ReleaseHdc(hdc);
                }
                if (gBrowserSource != null) {
                    gBrowserSource.Dispose();
                }
                // GetIUnknownForObject adds a COM reference, and Release balances it.
                if (!iu.Equals(IntPtr.Zero)) {
                    //WebBrowserのActiveXインスタンスのRelease
                    Marshal.Release(iu);
                }
            }

            Graphics g = null;
            try {
                // The capture is stretched to fill img exactly. For example, an 800×600 control
                // drawn into a 400×300 img halves each axis. If the aspect ratios differ, the
                // image is distorted.
                g = Graphics.FromImage(img);
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;

                //WebBrowserを描画したBitmapをGraphicsに描画する
                g.DrawImage(b, 0, 0, img.Width, img.Height);
            } finally {
                if (g != null) {
                    g.Dispose();
                }
            }
        }
    }
}

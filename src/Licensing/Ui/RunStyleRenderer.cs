/*
 * Base class whose protected helpers paint small parts of one horse cell onto a Graphics: up to
 * four mark icons, a text line, a black box with "替", a running-style bar image, and a short label
 * in a black box. The vertical or horizontal mode set in the protected constructor picks every
 * position. On OS version 6.2 or later, several vertical positions move one pixel down. The single
 * ImageList is reloaded from RunHorseWindow's resources on each image call, with the mark stream
 * for DrawImageIndices and the mode's bar stream for DrawBar, so the image indices refer to
 * whichever stream was just loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Com.Solvaza.DataClass;
using Com.Solvaza.DAO;
using Com.Solvaza.Common;
using Com.Solvaza.SearchCondition;

namespace Licensing.Ui
{
    class RunStyleRenderer
    {
        /// <summary>
        /// 縦表示区分
        /// </summary>
        private bool _isVertical;

        /// <summary>
        /// 書式：横
        /// </summary>
        private StringFormat _formatHorizontal;

        /// <summary>
        /// 書式：縦
        /// </summary>
        private StringFormat _formatVertical;

        /// <summary>
        /// 黒ブラシ
        /// </summary>
        private SolidBrush _blackBrush;

        /// <summary>
        /// コンポーネントコンテナ
        /// </summary>
        private IContainer _components;

        /// <summary>
        /// イメージリスト
        /// </summary>
        private ImageList _imageList;

        /// <summary>
        /// 脚質イメージリストのリソースキー
        /// </summary>
        private string _barImageListKey;

        /// <summary>
        /// コンポーネントリソースマネージャ
        /// </summary>
        private ComponentResourceManager _resources;

        /// <summary>
        /// 馬記号イメージリストのリソースキー
        /// </summary>
        private string _markImageListKey = "umakigoImageList.ImageStream";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="a">true = 縦表示 ／ false = 横表示</param>
        protected RunStyleRenderer(bool a)
        {
            // 縦横表示区分を設定
            this._isVertical = a;

            // 「黒：ソリッドブラシ」色を設定
            this._blackBrush = Com.Solvaza.Common.ClassConst.BlackBrush;

            // 「書式：横」を生成
            this._formatHorizontal = new StringFormat();

            // 「書式：縦」を生成
            this._formatVertical = new StringFormat();
            // The vertical format is created but not used by any helper here. DrawMarkBox and
            // DrawLabel pass the horizontal one.
            this._formatVertical.FormatFlags = StringFormatFlags.DirectionVertical;

            // 「コンポーネントコンテナ」を生成
            this._components = new Container();

            // 「コンポーネントリソースマネージャ」を生成
            this._resources = new System.ComponentModel.ComponentResourceManager(typeof(Com.Solvaza.RunHorse.RunHorseWindow));

            // 「イメージリスト」を生成
            this._imageList = new System.Windows.Forms.ImageList(this._components);

            // 縦表示であれば当処理を実行
            if (this._isVertical == true)
            {
                // 縦用脚質イメージリストのキーを設定
                this._barImageListKey = "kyakushitsuImageList.ImageStream";
            }
            // それ以外は以下の処理を実行
            else
            {
                // 横用脚質イメージリストのキーを設定
                this._barImageListKey = "yokoKyakushitsuImageList.ImageStream";
            }
        }


        /// <summary>
        /// 馬記号イメージ描画（最大４個）
        /// </summary>
        /// <param name="TateNumbers">イメージ番号一覧</param>
        /// <param name="g">Graphic</param>
        protected void DrawImageIndices(int[] TateNumbers, ref Graphics g)
        {
            // A null or empty array draws nothing.
            if (TateNumbers == null || TateNumbers.Length < 1)
                return;

            Rectangle[] rects = new Rectangle[TateNumbers.Length];

            // Reloads the mark images each call because DrawBar may have loaded the bar images
            // into the same ImageList.
            this._imageList.ImageStream = (ImageListStreamer)this._resources.GetObject(this._markImageListKey);

            // Vertical mode lays all icons in one row at y = 2. Each icon is 12 by 12.
            if (this._isVertical == true)
            {
                for (int i = 0; i < TateNumbers.Length; i++)
                {
                    // With one icon, or more than four, every icon stays at x = 20.
                    rects[i] = new Rectangle(20, 2, 12, 12);
                    // イメージ数 = 2 の場合
                    if (TateNumbers.Length == 2)
                    {
                        // Two icons go at x = 10 and 30.
                        rects[i].X = 10 + 20 * i;
                    }
                    // イメージ数 = 3 の場合
                    else if (TateNumbers.Length == 3)
                    {
                        // Three icons go at x = 5, 20 and 35.
                        rects[i].X = 5 + 15 * i;
                    }
                    // イメージ数 = 4 の場合
                    else if (TateNumbers.Length == 4)
                    {
                        // Four icons go at x = 2, 14, 26 and 38.
                        rects[i].X = 2 + 12 * i;
                    }
                }
            }
            else
            {
                // Horizontal mode fills a two-by-two grid: even j at y = 2 and odd j at y = 16.
                for (int j = 0; j < TateNumbers.Length; j++)
                {
                    rects[j] = new Rectangle(3, 2, 12, 12);
                    // ((j % 2 + 1) - 1) is just j % 2, so the rows sit 14 pixels apart.
                    rects[j].Y = rects[j].Y + ((j % 2 + 1) - 1) * 14;
                    if (j >= 2)
                    {
                        // The third and later icons move 15 pixels right, to x = 18, giving
                        // positions (3,2), (3,16), (18,2) and (18,16).
                        rects[j].X = rects[j].X + 15;
                    }
                }
            }
            for (int k = 0; k < TateNumbers.Length; k++)
            {
                // Each number indexes the mark image list just loaded, and must be within its
                // image count.
                g.DrawImage(this._imageList.Images[TateNumbers[k]], rects[k]);
            }
        }


        /// <summary>
        /// 文字列描画
        /// </summary>
        /// <param name="a">Text</param>
        /// <param name="g">Graphic</param>
        protected void DrawText(String a, ref Graphics g)
        {
            Point point1;

            if (_isVertical == true)
            {
                // Vertical text starts at (1,2) on OS version 6.2 or later and at (1,1) before it.
                if ((System.Environment.OSVersion.Version.Major > 6) || ((System.Environment.OSVersion.Version.Major == 6)
                     && (System.Environment.OSVersion.Version.Minor >= 2)))
                {
                    point1 = new Point(1, 2);
                }
                else
                {
                    point1 = new Point(1, 1);
                }
            }
            else
            {
                // Horizontal text starts 17 pixels down from the top.
                point1 = new Point(0, 17);
            }
            // The hint stays set only for this string. The Graphics is left at
            // SingleBitPerPixelGridFit for later drawing.
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            g.DrawString(a, Com.Solvaza.Common.ClassConst.FontMSP8, _blackBrush, point1.X, point1.Y);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
        }

        /// <summary>
        /// 替描画
        /// </summary>
        /// <param name="g">Graphic</param>
        protected void DrawMarkBox(ref Graphics g)
        {
            Point point1;
            Rectangle rectangle1;

            if (this._isVertical == true)
            {
                if ((System.Environment.OSVersion.Version.Major > 6) || ((System.Environment.OSVersion.Version.Major == 6) && (System.Environment.OSVersion.Version.Minor >= 2)))
                {
                    // On OS version 6.2 or later, the vertical box and its text sit one pixel
                    // lower.
                    rectangle1 = new Rectangle(2, 3, 11, 10);
                    point1 = new Point(1, 1);
                }
                else
                {
                    rectangle1 = new Rectangle(2, 2, 11, 10);
                    point1 = new Point(1, 0);
                }
            }
            else
            {
                rectangle1 = new Rectangle(2, 3, 11, 11);
                point1 = new Point(1, 2);
            }
            // アンチエイリアス
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            // An 11 by 10 or 11 by 11 black square, with the "替" character drawn over it in white.
            g.FillRectangle(_blackBrush, rectangle1);
            // アンチエイリアスやめる
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

            g.DrawString("替", ClassConst.FontMSP7, Brushes.White, (float)point1.X, (float)point1.Y, _formatHorizontal);
        }

        /// <summary>
        /// 脚質イメージ描画
        /// </summary>
        /// <param name="iNumber">イメージ番号</param>
        /// <param name="g">Graphic</param>
        protected void DrawBar(int iNumber, ref Graphics g)
        {
            // A negative number means no bar and draws nothing.
            if (iNumber < 0)
                return;

            // Loads the vertical or horizontal bar images chosen in the constructor, replacing any
            // mark images loaded earlier.
            this._imageList.ImageStream = (ImageListStreamer)this._resources.GetObject(this._barImageListKey);

            Rectangle rectangle1;

            if (this._isVertical == true)
            {
                // Vertical bars are 9 by 37 at (5,120); horizontal ones are 37 by 9 at (3,17).
                rectangle1 = new Rectangle(5, 120, 9, 37);
            }
            else
            {
                rectangle1 = new Rectangle(3, 17, 37, 9);
            }
            g.DrawImage(this._imageList.Images[iNumber], rectangle1);
        }

        /// <summary>
        /// ラベル文字列描画
        /// </summary>
        /// <param name="a">Text</param>
        /// <param name="g">Graphic</param>
        protected void DrawLabel(String a, ref Graphics g)
        {
            Point point1;
            Rectangle rectangle1;

            if (this._isVertical == true)
            {

                if ((System.Environment.OSVersion.Version.Major > 6) || ((System.Environment.OSVersion.Version.Major == 6) && (System.Environment.OSVersion.Version.Minor >= 2)))
                {
                    rectangle1 = new Rectangle(2, 4, 11, 10);
                    point1 = new Point(1, 2);
                }
                else
                {
                    rectangle1 = new Rectangle(2, 2, 11, 10);
                    point1 = new Point(1, 0);
                }
            }
            else
            {
                rectangle1 = new Rectangle(4, 3, 11, 11);
                point1 = new Point(3, 2);
            }
            // An empty label draws neither box nor text, even though the positions were already
            // chosen.
            if (a.Length == 0)
                return;

            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            g.FillRectangle(_blackBrush, rectangle1);
            // アンチエイリアスやめる
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // White text on the black box. Unlike DrawMarkBox, the hint is left at SystemDefault
            // afterwards.
            g.DrawString(a, Com.Solvaza.Common.ClassConst.FontMSP7, Com.Solvaza.Common.ClassConst.WhiteBrush, (float)point1.X, (float)point1.Y, this._formatHorizontal);
        }
    }
}

/*
 * Overlays a half-transparent gray band on a given Graphics, for one horse slot addressed by
 * index, optionally with the text CMN.GetIjyoString returns for an IjyoCD drawn in
 * half-transparent red. The constructor fixes the orientation, slot size and font: in vertical
 * mode slots are columns of the given width with top-to-bottom text, and in horizontal mode slots
 * are rows of the given height. Each draw method returns the rectangle it filled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.Solvaza.Common;

namespace Licensing.Ui
{
    class IjyoInfoDrawer
    {
        /// <summary>
        /// 縦横表示区分
        /// </summary>
        private Boolean _isVertical;

        /// <summary>
        /// 異常表示の横幅サイズ
        /// </summary>
        private int _iIjyoWidth;

        /// <summary>
        /// 異常表示の縦幅サイズ
        /// </summary>
        private int _iIjyoHeight;

        /// <summary>
        /// フォント
        /// </summary>
        private Font _fnt;

        /// <summary>
        /// 灰色ブラシ
        /// </summary>
        private SolidBrush _brGray;

        /// <summary>
        /// 赤色ブラシ
        /// </summary>
        private SolidBrush _brRed;

        /// <summary>
        /// 文字列書式（縦）
        /// </summary>
        private StringFormat _strFormatV;

        /// <summary>
        /// 文字列書式（横）
        /// </summary>
        private StringFormat _strFormatH;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isVertical">True：縦(下に縦表現) or False横(右から横表現)</param>
        /// <param name="iIjyoWidth">異常表示の横幅サイズ</param>
        /// <param name="iIjyoHeight">異常表示の縦幅サイズ</param>
        public IjyoInfoDrawer(Boolean isVertical, int iIjyoWidth, int iIjyoHeight)
        {
            // 縦横表示区分
            this._isVertical = isVertical;

            // 異常表示の横サイズ幅
            this._iIjyoWidth = iIjyoWidth;

            // 異常表示の縦サイズ幅
            this._iIjyoHeight = iIjyoHeight;

            // 灰色情報
            this._brGray = new SolidBrush(Color.FromArgb(128, Color.LightGray));

            // 赤色情報
            this._brRed = new SolidBrush(Color.FromArgb(128, Color.Red));

            // 文字列書式（横・縦）
            this._strFormatH = new StringFormat();
            // The vertical format makes DrawString run the text top to bottom in vertical mode.
            this._strFormatV = new StringFormat();
            // The vertical format makes DrawString run the text top to bottom in vertical mode.
            this._strFormatV.FormatFlags = StringFormatFlags.DirectionVertical;

            //「縦表示」Modeの場合
            if (isVertical)
            {
                // Vertical mode uses the 28-point bold font from ClassConst, and horizontal mode
                // the 25-point one.
                this._fnt = ClassConst.FontMS28B;
            }
            else
            {
                // Horizontal mode uses the 25-point bold font from ClassConst.
                this._fnt = ClassConst.FontMS25B;
            }
        }

        #region 異常情報表示

        /// <summary>
        /// 異常情報表示
        /// </summary>
        /// <param name="iIdx">表示IDX</param>
        /// <param name="ijyoCD">異常区分</param>
        /// <param name="g">グラフィック情報</param>
        /// <returns>描画範囲</returns>
        public Rectangle DrawIjyoInfo(int iIdx, CMN.IjyoCD ijyoCD, Graphics g)
        {
            // 描画Object
            Rectangle retRc;

            // 描画文字列
            String drawStr = CMN.GetIjyoString(ijyoCD, 0);

            //「縦表示」Modeの場合
            if (this._isVertical)
            {
                // Slot iIdx is a column starting one pixel right of its left edge and one pixel
                // narrower. With width 53 and iIdx 2 it fills x = 107 to 158, from y = 1 for the
                // full height, and the text starts at x = 108, y = 25.
                retRc = new Rectangle(1 + iIdx * this._iIjyoWidth, 1, this._iIjyoWidth - 1, this._iIjyoHeight);
                g.FillRectangle(this._brGray, retRc);
                g.DrawString(drawStr, this._fnt, this._brRed, iIdx * this._iIjyoWidth + 2, 25, this._strFormatV);
            }
            else
            {
                // Slot iIdx is a row one pixel below its top edge and one pixel shorter. With
                // height 32 and iIdx 3 it fills y = 97 to 127, and the text starts at x = 10, y =
                // 96.
                retRc = new Rectangle(1, 1 + iIdx * this._iIjyoHeight, this._iIjyoWidth - 1, this._iIjyoHeight - 1);
                g.FillRectangle(this._brGray, retRc);
                g.DrawString(drawStr, this._fnt, this._brRed, 10, iIdx * this._iIjyoHeight, this._strFormatH);
            }
            this._brGray.Dispose();
            this._brRed.Dispose();

            // 描画範囲情報を戻す
            return retRc;
        }

        /// <summary>
        /// 異常情報表示（帯のみ）
        /// </summary>
        /// <param name="iIdx">表示IDX</param>
        /// <param name="g">グラフィック情報</param>
        /// <returns>描画範囲</returns>
        public Rectangle DrawIjyoInfo(int iIdx, Graphics g)
        {
            // 描画Object
            Rectangle retRc;

            //「縦表示」Modeの場合
            if (this._isVertical)
            {
                // Band only, with no text. In vertical mode it starts at y = 0 rather than 1 as in
                // the overload above.
                retRc = new Rectangle(1 + iIdx * this._iIjyoWidth, 0, this._iIjyoWidth - 1, this._iIjyoHeight);
                g.FillRectangle(this._brGray, retRc);
            }
            else
            {
                // Same row rectangle as the text overload.
                retRc = new Rectangle(1, 1 + iIdx * this._iIjyoHeight, this._iIjyoWidth - 1, this._iIjyoHeight - 1);
                g.FillRectangle(this._brGray, retRc);
            }
            this._brGray.Dispose();
            this._brRed.Dispose();

            // 描画範囲情報を戻す
            return retRc;
        }

        #endregion
    }
}

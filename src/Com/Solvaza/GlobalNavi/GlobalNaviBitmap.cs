/*
 * Keeps a composite bitmap of the navigation bar, starting as a copy of the background.
 * ChangeImage restores the background under one button and paints that button's state image onto a
 * fresh copy. DispBitmap then returns the new instance, so callers must read it again after each
 * change. Button positions come from the enum value. The senseki button has a fixed rectangle, and
 * its image list depends on CMN.GmemSensekiLargeFlg.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Com.Solvaza.Common;

namespace Com.Solvaza.GlobalNavi
{
    /// <summary>
    /// グローバルナビのボタン画像を背景に描画するクラス
    /// </summary>
    class GlobalNaviBitmap
    {
        /// <summary>
        /// Never drawn on, so it can always restore the background under a button.
        /// </summary>
        private Bitmap maskBitmap;                 // 背景画像
        private Bitmap bitmap;                     // 表示用ビットマップ
        /// <summary>
        /// Indexed by enum value, so it must hold entries 0 to 9 in enum order.
        /// </summary>
        private List<ImageList> imageListList;     // 各ボタンの画像リスト（GlobalNaviTypeの順）
        private ImageList imageSearch;             // 戦績ボタン（大きく表示中）
        private ImageList imageOff;                // 戦績ボタン（通常表示中）

        /// <summary>表示用ビットマップ</summary>
        public Bitmap DispBitmap
        {
            get { return this.bitmap; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="maskimg">背景画像</param>
        /// <param name="imageListList">各ボタンの画像リスト</param>
        /// <param name="imageSearch">戦績ボタンの画像リスト（大）</param>
        /// <param name="imageOff">戦績ボタンの画像リスト（通常）</param>
        public GlobalNaviBitmap(Bitmap maskimg, List<ImageList> imageListList, ImageList imageSearch, ImageList imageOff)
        {
            this.maskBitmap = maskimg;
            // Drawing works on this copy, so maskimg stays untouched.
            this.bitmap = new Bitmap(maskimg);
            this.imageListList = imageListList;
            this.imageSearch = imageSearch;
            this.imageOff = imageOff;
        }

        /// <summary>
        /// ボタンの画像を切り替える
        /// </summary>
        /// <param name="naviType">ボタンの種類</param>
        /// <param name="index">画像の番号（0:通常 1:押下 2:選択 3:ロック）</param>
        public void ChangeImage(GlobalNaviConst.GlobalNaviType naviType, int index)
        {
            Image image;
            Rectangle rect;

            if (naviType == GlobalNaviConst.GlobalNaviType.sensekiImage)
            {
                //戦績ボタンは表示サイズの状態で画像リストを切り替える
                image = (CMN.GmemSensekiLargeFlg ? this.imageSearch : this.imageOff).Images[index];
                rect = new Rectangle(980, 5, 35, 18);
            }
            else if (naviType >= GlobalNaviConst.GlobalNaviType.horsePillarImage && naviType <= GlobalNaviConst.GlobalNaviType.printingImage)
            {
                // An index outside the image list throws from ImageList.
                image = this.imageListList[(int)naviType].Images[index];
                // Buttons step 80 px with a 79 px width. dataImage (1) gives x = 6 + 80 = 86, and
                // printingImage (9) gives x = 726.
                rect = new Rectangle(6 + (int)naviType * 80, 2, 79, 26);
            }
            else
            {
                // none (-1) and any other value outside the handled range leave the bitmap
                // unchanged.
                return;
            }

            // 描き替えた画像は新しいビットマップにする（同じインスタンスを BackgroundImage に設定しても再描画されないため）
            Bitmap next = new Bitmap(this.bitmap);
            using (Graphics g = Graphics.FromImage(next))
            {
                // The background is redrawn first, so transparent parts of the new image do not
                // show the previous state.
                g.DrawImage(this.maskBitmap, rect, rect, GraphicsUnit.Pixel);
                g.DrawImage(image, rect);
            }
            this.bitmap = next;
        }
    }
}

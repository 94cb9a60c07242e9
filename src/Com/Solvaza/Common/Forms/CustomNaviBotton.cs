/*
 * A radio button drawn as an 80 x 24 push button with centred text. Checking one automatically
 * unchecks its radio siblings in the same container.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Com.Solvaza.Common.Forms
{
    /// <summary>
    /// ナビゲーション用の切替ボタン（同じ親の中で一つだけ選択される）
    /// </summary>
    public class CustomNaviBotton : RadioButton
    {
        public CustomNaviBotton()
        {
            this.Appearance = Appearance.Button;
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.Size = new Size(80, 24);
        }
    }
}

/*
 * A button whose focus rectangle can be switched off. ShowFocusCues is true only when
 * ShowFocusImage is set and the base would show cues. Setting the property invalidates the button,
 * so the change is redrawn at once.
 */
using System;
using System.Windows.Forms;

namespace Com.Solvaza.Common.Forms
{
    /// <summary>
    /// 画面共通のボタン
    /// </summary>
    public class CustomButton : Button
    {
        private bool showFocusImage = true;

        /// <summary>
        /// フォーカス枠を表示するか
        /// </summary>
        public bool ShowFocusImage
        {
            get { return this.showFocusImage; }
            set { this.showFocusImage = value; this.Invalidate(); }
        }

        protected override bool ShowFocusCues
        {
            get { return this.showFocusImage && base.ShowFocusCues; }
        }
    }
}

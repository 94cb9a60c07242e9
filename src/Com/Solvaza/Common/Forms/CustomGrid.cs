/*
 * A grid with the same focus-cue switch as the common button, plus the CustumCellMouseClick event.
 * That event fires after normal click handling, and only for clicks on data cells.
 */
using System;
using System.Windows.Forms;

namespace Com.Solvaza.Common.Forms
{
    /// <summary>
    /// 画面共通のグリッド
    /// </summary>
    public class CustomGrid : DataGridView
    {
        private bool showFocusImage = true;

        /// <summary>
        /// セルのクリック（ヘッダ以外）
        /// </summary>
        public event DataGridViewCellMouseEventHandler CustumCellMouseClick;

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

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            // Header clicks carry a row or column index of -1, so they are filtered out. The base
            // handler runs first, so CellMouseClick subscribers see the click before this event
            // does.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && this.CustumCellMouseClick != null)
            {
                this.CustumCellMouseClick(this, e);
            }
        }
    }
}

/*
 * Shows a panel holding one blue notice label that opens a licensing guide. Hovering over the
 * label switches the panel's cursor to a hand, and leaving it restores the default. Clicking loads
 * a page number from the license of the injected ITotalControl into a single reused alert window
 * and shows it modally.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.Common;

namespace Licensing.Ui
{
    internal class LicenseNoticePanel : Panel
    {
        private Label noticeLabel;

        private ITotalControl totalControl;
        /// <summary>
        /// Created once in the constructor and reused by every click, so each click re-initializes
        /// the same window.
        /// </summary>
        private AlertCourseWindow2 alertWindow;

        //コンストラクタ
        public LicenseNoticePanel(ITotalControl ctl)
        {
            totalControl = ctl;
            noticeLabel = new Label();
            noticeLabel.Name = "lblStr";
            noticeLabel.Text = "ライセンスキーが入力されていないため、印の入力ができません。詳しい紹介はこちら。";
            noticeLabel.ForeColor = Color.Blue;
            noticeLabel.Font = new Font("ＭＳ ゴシック", 10F, FontStyle.Regular);

            //文字にマウスが重なったときのイベント
            noticeLabel.MouseEnter += new EventHandler(OnLabelMouseEnter);
            noticeLabel.MouseLeave += new EventHandler(MouseLvDo);

            //文字をクリックしたときのイベント
            noticeLabel.Click += new EventHandler(OnLabelClick);

            this.Controls.Add(noticeLabel);
            alertWindow = new AlertCourseWindow2();
        }

        /// <summary>
        /// Moves only the label inside the panel; the panel's own bounds are left to the caller.
        /// </summary>
        public Point LabelLocation     //位置
        {
            get { return noticeLabel.Location; }
            set { noticeLabel.Location = value; }
        }

        public Size LabelSize          //大きさ
        {
            get { return noticeLabel.Size; }
            set { noticeLabel.Size = value; }
        }

        //マウスが文字に重ねられたときにカーソルの形を変える
        private void OnLabelMouseEnter(object c, EventArgs d)
        {
            this.Cursor = Cursors.Hand;
        }

        //マウスをクリックしたときのイベント(ライセンスの案内ページを表示)
        private void OnLabelClick(object c, EventArgs d)
        {
            // The page number is read and cast to int on each click, not cached at construction.
            alertWindow.InitContents((int)totalControl.License.UserYosoAlertPage);   //案内ページを表示
            alertWindow.StartPosition = FormStartPosition.CenterScreen;
            // Passing this as owner makes the window modal to this panel's form until it closes.
            alertWindow.ShowDialog(this);
        }

        //カーソルのマウスを離したときの処理(元に戻す)
        private void MouseLvDo(object c, EventArgs d)
        {
            this.Cursor = DefaultCursor;
        }
    }
}

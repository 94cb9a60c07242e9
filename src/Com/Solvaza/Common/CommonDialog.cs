/*
 * Wraps MessageBox.Show in static helpers that turn numeric result codes or caller text into
 * dialogs under a fixed application caption. MSG_GetDataErr and MSG_RegServErr choose the wording
 * from the code's value and append the code in parentheses. MSG_Default and MSG_Custom show caller
 * text, and only MSG_Custom returns the button the user chose.
 */
using System.Windows.Forms;

namespace Com.Solvaza.Common
{
    /// <summary>
    /// ダイアログ処理クラス
    /// </summary>
    public class CommonDialog
    {
        
        /// <summary>
        /// データ取得異常
        /// </summary>
        /// <param name="code"></param>
        public static void MSG_GetDataErr(int code)
        {
            string str;

            // Only -302 gets the license-ended text; any other code, for example -500, gets the
            // generic failure text ending in "(-500)".
            if (code == -302)
            {
                str = "お客様のライセンスの有効期間が終了いたしました。\r\n\r\n引き続きご利用される場合は、「ＯＫ」ボタンを押した後、\r\nページ右上にある「購入する」をクリックしてください。";
            }
            else
            {
                str = "データの取得に失敗しました。(" + code + ")";
            }

            MessageBox.Show(str, "競馬新聞デイリー馬三郎", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// サーバ登録失敗
        /// </summary>
        /// <param name="code"></param>
        public static void MSG_RegServErr(int code)
        {
            string str;
            // Codes -300 to -399, such as ERR_LICENSE_ILLEGAL (-301), give the license text, and
            // -402 to -499 give the connection text. The codes -400 and -401, zero, positive
            // values and anything below -499 fall through to the generic text.
            if (code <= -300 && code > -400)
            {
                // ライセンス情報エラー
                str = "サーバへの登録に失敗しました。\r\nライセンスキーが間違っているか、\r\n有効期限が切れている可能性が有り\r\nます。ライセンスキーを確認し\r\n再度登録を行ってください。(" + code + ")";
            }
            else if (code < -401 && code > -500)
            {
                // 通信エラー
                str = "サーバへの登録に失敗しました。\r\nインターネット接続状況を確認し\r\n再度登録を行ってください。\r\n(" + code + ")";
            }
            else
            {
                // その他
                str = "サーバへの登録に失敗しました。\r\n再度登録を行ってください。\r\n(" + code + ")";
            }

            MessageBox.Show(str, "競馬新聞デイリー馬三郎", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 任意のメッセージ表示
        /// </summary>
        /// <param name="msg">メッセージ</param>
        public static void MSG_Default(string msg)
        {
            MessageBox.Show(msg, "競馬新聞デイリー馬三郎");
        }

        /// <summary>
        /// アイコン等も任意のメッセージ表示
        /// </summary>
        /// <param name="msg">メッセージ</param>
        /// <param name="caption">キャプション</param>
        /// <param name="btn">押下可能なボタン</param>
        /// <param name="ico">警告アイコン</param>
        public static DialogResult MSG_Custom(string msg, string caption, MessageBoxButtons btn, MessageBoxIcon ico)
        {
            // A null or empty caption falls back to the fixed application title, so callers can
            // pass "" to use it.
            string str_caption = string.IsNullOrEmpty(caption) ? "競馬新聞デイリー馬三郎" : caption;

            // Returns the DialogResult of whichever button the btn setting let the user press.
            return MessageBox.Show(msg, str_caption, btn, ico);
        }
    }
}

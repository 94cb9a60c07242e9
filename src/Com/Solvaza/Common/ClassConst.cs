/*
 * Holds the application's shared settings as static members of one class. These cover integer IDs
 * for each window, pixel geometry for the title bar and the pane layouts, shared fonts and
 * brushes, enums for race state and bet composition, web addresses and page paths, and the texts
 * shown when start-up or data loading fails. No logic runs here except static initializers, which
 * build the Font and SolidBrush objects and the message that names the system folder when the
 * class is first used. Several layout values are computed from others, so changing a base value
 * such as TitleBar_Height moves every value built on it.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Com.Solvaza.Common
{
    /// <summary>
    /// 定数定義ファイルクラス
    /// </summary>
    public class ClassConst
    {
        /// <summary>
        /// A static field rather than const, so unlike the const members below its value can be
        /// reassigned at run time, and every reader sees the current value.
        /// </summary>
        public static string LICENSE_NOLICENSE = "NOLICENSE001";

        #region 定数定義

        /// <summary>文字型定数：TAB</summary>
        public const char CharTab = '\t';
        /// <summary>ディスプレイ利用制限日</summary>
        public const string DispLimitDateStr = "2007/08/11";

        /// <summary>グローバルナビ　識別ID</summary>
        public const int GlobalNaviID = 0;

        /// <summary>トップ画面　識別ID</summary>
        public const int TopWindowID = 1;

        /// <summary>今週の出馬表画面　識別ID</summary>
        public const int ThisWeekRaceWindowID = 2;

        /// <summary>過去レース画面　識別ID</summary>
        public const int PastRaceWindowID = 3;

        /// <summary>コラム一覧画面　識別ID</summary>
        public const int ColumnListWindowID = 4;

        /// <summary>走者画面　識別ID</summary>
        public const int RunHorseWindowID = 5;

        /// <summary>馬柱画面　識別ID</summary>
        public const int HorsePillarWindowID = 6;

        /// <summary>レース名画面　識別ID</summary>
        public const int RaceNameWindowID = 7;

        /// <summary>オッズ画面　識別ID</summary>
        public const int OddWindowID = 8;

        /// <summary>予想画面　識別ID</summary>
        public const int ExpectWindowID = 9;

        /// <summary>データ情報画面　識別ID</summary>
        public const int DataWindowID = 10;

        /// <summary>調教情報画面　識別ID</summary>
        public const int TrainWindowID = 11;

        /// <summary>コメント画面　識別ID</summary>
        public const int CommentWindowID = 12;

        /// <summary>識別ID合計数</summary>
        public const int DispWindowNumber = 13;

        /// <summary>ライセンス不正利用のエラーコード（キーを消去する）</summary>
        public const int ERR_LICENSE_ILLEGAL = -301;

        /// <summary>Torrelin36アプリのタイトル名</summary>
        public const string APP_TITLE = "競馬新聞デイリー馬三郎";

        /// <summary>タイトルバーの縦幅</summary>
        public const int TitleBar_Height = 26;

        /// <summary>レイアウトパターン2のX座標</summary>
        public const int LayoutPattern2_X = 4;

        /// <summary>レイアウトパターン2のY座標</summary>
        public const int LayoutPattern2_Y = TitleBar_Height;

        /// <summary>レイアウトパターン2の横幅</summary>
        public const int LayoutPattern2Width = 1016;

        /// <summary>レイアウトパターン2の縦幅</summary>
        public const int LayoutPattern2Height = 703;

        /// <summary>
        /// Top band of this layout: it starts under the title bar at Y 26 and is 43 high, so it
        /// ends at Y 69, exactly where GNavi_Y begins.
        /// </summary>
        public const int LayoutPattern3_1_X = 4;
        public const int LayoutPattern3_1_Y = TitleBar_Height;
        public const int LayoutPattern3_1Width = 1016;
        public const int LayoutPattern3_1Height = 43;

        /// <summary>
        /// This strip sits at X 0 rather than the 4 used by the panes, and spans Y 69 to 95 (69 +
        /// 26), leaving 5 pixels before the panes that start at Y 100.
        /// </summary>
        public const int GNavi_X = 0;
        public const int GNavi_Y = 69;
        public const int GNavi_Width = 1016;
        public const int GNavi_Height = 26;

        /// <summary>
        /// Its Y and height feed LayoutPattern3_3_Y, so changing either one moves the pane defined
        /// below it.
        /// </summary>
        public const int LayoutPattern3_2_X = 4;
        public const int LayoutPattern3_2_Y = 100;
        public const int LayoutPattern3_2Width = 1016;
        public const int LayoutPattern3_2Height = 273;

        /// <summary>
        /// A pane at X 4 with width 360 ends at 364, which is LayoutPatternYoko3_3_X. Then 364 +
        /// 656 = 1020 = 4 + 1016, so the two Yoko widths together cover the same span as the
        /// 1016-wide panes.
        /// </summary>
        public const int LayoutPatternYoko3_2Width = 360;
        public const int LayoutPatternYoko3_2Height = 628;

        public const int LayoutPattern3_3_X = 4;
        /// <summary>
        /// Derived: 100 + 273 = 373, so this pane starts directly below the 3_2 pane and, with
        /// height 357, ends at Y 730.
        /// </summary>
        public const int LayoutPattern3_3_Y = LayoutPattern3_2_Y + LayoutPattern3_2Height;
        public const int LayoutPattern3_3Width = 1016;
        public const int LayoutPattern3_3Height = 357;

        public const int LayoutPatternYoko3_3_X = 364;
        public const int LayoutPatternYoko3_3Width = 656;
        /// <summary>
        /// Bound to LayoutPatternYoko3_2Height so both Yoko panes keep equal heights if 628 is
        /// changed.
        /// </summary>
        public const int LayoutPatternYoko3_3Height = LayoutPatternYoko3_2Height;

        /// <summary>
        /// Starts at the same Y 100 as LayoutPattern3_2, and its height of 631 reaches Y 731, one
        /// pixel beyond the stacked 3_2 and 3_3 pair (273 + 357 = 630).
        /// </summary>
        public const int LayoutPattern3_4_X = 4;
        public const int LayoutPattern3_4_Y = 100;
        public const int LayoutPattern3_4Width = 1016;
        public const int LayoutPattern3_4Height = 631;

        /// <summary>
        /// The height is a literal, not computed from the pane values. The width is 1016 + 4 * 2 =
        /// 1024, giving a 4-pixel margin on each side of the 1016-wide content.
        /// </summary>
        public const int Torrelin36App_Height = 738;
        public const int Torrelin36App_Width = LayoutPattern2Width + LayoutPattern2_X * 2;

        /// <summary>
        /// Each Font is created once by the static initializer and shared by every form that
        /// assigns it, so no caller should Dispose one. Names carry the family prefix, the point
        /// size and B for bold.
        /// </summary>
        public static Font FontMSP16B = new Font("ＭＳＰ ゴシック", 16, FontStyle.Bold);
        public static Font FontMSP10B = new Font("ＭＳＰ ゴシック", 10, FontStyle.Bold);
        public static Font FontMSP10 = new Font("ＭＳＰ ゴシック", 10, FontStyle.Regular);
        public static Font FontMSP9B = new Font("ＭＳＰ ゴシック", 9, FontStyle.Bold);
        public static Font FontMSP9 = new Font("ＭＳＰ ゴシック", 9, FontStyle.Regular);
        public static Font FontMSP8B = new Font("ＭＳＰ ゴシック", 8, FontStyle.Bold);
        public static Font FontMSP8 = new Font("ＭＳＰ ゴシック", 8, FontStyle.Regular);
        public static Font FontMSP7B = new Font("ＭＳＰ ゴシック", 7, FontStyle.Bold);
        public static Font FontMSP7 = new Font("ＭＳＰ ゴシック", 7, FontStyle.Regular);

        /// <summary>
        /// A second family built the same way, from 7 to 28 points; all of them are created as soon
        /// as the class is first touched.
        /// </summary>
        public static Font FontMS7 = new Font("ＭＳ ゴシック", 7, FontStyle.Regular);
        public static Font FontMS8 = new Font("ＭＳ ゴシック", 8, FontStyle.Regular);
        public static Font FontMS8B = new Font("ＭＳ ゴシック", 8, FontStyle.Bold);
        public static Font FontMS9 = new Font("ＭＳ ゴシック", 9, FontStyle.Regular);
        public static Font FontMS9B = new Font("ＭＳ ゴシック", 9, FontStyle.Bold);
        public static Font FontMS10 = new Font("ＭＳ ゴシック", 10, FontStyle.Regular);
        public static Font FontMS10B = new Font("ＭＳ ゴシック", 10, FontStyle.Bold);
        public static Font FontMS11 = new Font("ＭＳ ゴシック", 11, FontStyle.Regular);
        public static Font FontMS13 = new Font("ＭＳ ゴシック", 13, FontStyle.Regular);
        public static Font FontMS11B = new Font("ＭＳ ゴシック", 11, FontStyle.Bold);
        public static Font FontMS13B = new Font("ＭＳ ゴシック", 13, FontStyle.Bold);
        public static Font FontMS16B = new Font("ＭＳ ゴシック", 16, FontStyle.Bold);
        public static Font FontMS25B = new Font("ＭＳ ゴシック", 25, FontStyle.Bold);
        public static Font FontMS28B = new Font("ＭＳ ゴシック", 28, FontStyle.Bold);

        /// <summary>文字系表示色：白</summary>
        public static Brush WhiteBrush = Brushes.White;

        /// <summary>出馬表画面の文字系表示色：黒</summary>
        public static SolidBrush BlackBrush = new SolidBrush(Color.FromArgb(51, 51, 51));

        /// <summary>各の枠線：出馬表画面の線上のテキスト色を灰色に指定</summary>
        public static Color RunHorseBorderColor = Color.FromArgb(157, 157, 161);

        /// <summary>出馬表画面の各のカラー：出馬表画面の線上のテキスト色を薄青色に指定</summary>
        public static SolidBrush BaseBrush = new SolidBrush(Color.FromArgb(184, 184, 191));

        /// <summary>出馬表画面のリンクコメント：出馬表画面の線上のテキスト色を青色に指定</summary>
        public static SolidBrush LinkTextBrush = new SolidBrush(Color.FromArgb(0, 51, 204));

        /// <summary>出走登録表画面の見出し：出馬表画面の線上のテキスト色を青色に指定</summary>
        public static SolidBrush SetUpMidashiBrush = new SolidBrush(Color.FromArgb(98, 112, 211));

        /// <summary>出馬表画面の線上のテキスト色を灰色に指定</summary>
        public static SolidBrush SetUpYosoBrush = new SolidBrush(Color.FromArgb(219, 219, 219));

        /// <summary>色付け系警告色</summary>
        public static SolidBrush AlertBrush = new SolidBrush(Color.FromArgb(255, 221, 221));

        /// <summary>開催別一覧表用のカラー</summary>
        public static SolidBrush CourseAlertBrush = new SolidBrush(Color.FromArgb(229, 246, 254));

        /// <summary>ライセンス無効警告色</summary>
        public static SolidBrush RedBrush = new SolidBrush(Color.FromArgb(255, 51, 51));

        /// <summary>レース状態</summary>
        public enum RaceStateType
        {
            /// <summary>
            /// Values rise by ten in the listed order, leaving nine unused numbers between
            /// neighbours; none is -1, below every named state.
            /// </summary>
            SpecialRegistration = 10,
            AssumptionTable = 20,
            RunningRegistrationTable = 30,
            RaceCard_Fix = 40,
            RaceResult_Fix = 50,
            none = -1
        }

        /// <summary>記者の分類</summary>
        public enum KisyaGroupType
        {
            /// <summary>
            /// None here is -1, so default(KisyaGroupType) is 0, which matches no named member; the
            /// purchase-menu enums below use 0 for none instead.
            /// </summary>
            East = 1,
            West = 2,
            Local = 3,
            None = -1,
        }

        #region 購入メニュー

        /// <summary>識別名</summary>
        public enum SikibetuType
        {
            /// <summary>
            /// Numbered 1 to 8 with none at 0, so a field of this type left at its default reads as
            /// none; CommonKaimeData stores one of these.
            /// </summary>
            win = 1,      // 単勝
            show = 2,    // 複勝
            bracket = 3,    // 枠複
            quinella = 4,    // 馬複
            quiPlace = 5,   // ワイド
            exacta = 6,   // 馬単
            trio = 7,   // 3複
            trifecta = 8,   // 3単
            none = 0
        }

        /// <summary>方式</summary>
        public enum HousikiType
        {
            /// <summary>
            /// Four methods numbered 1 to 4, with none again at 0 as the default.
            /// </summary>
            normal = 1,    // 通常
            nagasi = 2,    // 流し
            box = 3,    // ボックス
            form = 4,    // フォーメーション
            none = 0
        }


        /// <summary>乗せ</summary>
        public enum NagasiType
        {
            /// <summary>
            /// Ten placement kinds numbered 1 to 10; none is 0, as in the two enums above.
            /// </summary>
            first = 1,  // 1着
            second = 2,  // 2着
            third = 3,  // 3着
            axisOne = 4,  // 軸一頭
            axisTwo = 5,  // 軸二頭
            place1_2 = 6,  // １列目－２列目
            place1_3 = 7,  // １列目－３列目
            place2_3 = 8,  // ２列目－３列目
            multi1 = 9,  // マルチ（１）
            multi2 = 10,  // マルチ（２）
            none = 0
        }
        #endregion

        //UMAURLの定義
        public static string HELP_LINK_URL = "http://racenews.example/faqwiki/";
        public static string TEKICHU_LINK_URL = "http://racenews.example/?pid=hit&mode=result";
        public static string LICENSE_LINK_URL = "http://racenews.example/?pid=login&mem_tp=charge";
        public static string TOP_INFORMATION_LINK_URL = "http://racenews.example/?pid=news_solvaza";
        public static string SUPPORT_INQ = "https://regist.horsedb.example/?pid=faq_detail&id=1068";
        public static string JOCKEY_DETAIL_LINK_URL = "http://db.horsedb.example/jockey/";
        public static string RUNHORSE_TRAINER_LINK_URL = "http://db.horsedb.example/trainer/";
        /// <summary>
        /// Composite format strings: String.Format needs two arguments here and four for
        /// RESULT_EIZOU_FLASH_URL, or it throws FormatException.
        /// </summary>
        public static string RESULT_EIZOU_URL = "http://racenews.auth.horsedb.example/plugin/movie_init.asx?id={0}&license={1}";
        public static string RESULT_EIZOU_FLASH_URL = "http://racenews.auth.horsedb.example/plugin/movie.php?id={0}&license={1}&key={2}&os={3}";
        public static string IPAT_TOP_URL = "https://www.ipat.jra.go.jp/sp/";
        /// <summary>
        /// A base address with no trailing slash; each const page path below begins with '/', so
        /// joining IPAT_BET_URL + IPAT_BET_INPUT_PAGE gives a well-formed address.
        /// </summary>
        public const string IPAT_BET_URL = "https://www.ipat.jra.go.jp";  // 開発・本番IPAT共用
        public const string IPAT_MAIN_MENU_PAGE = "/sp/pw_732_i.cgi"; // メインメニュー
        public const string IPAT_INFORMATION = "/sp/pw_733_i.cgi";  // インフォメーション
        public const string IPAT_BET_INPUT_PAGE = "/sp/pw_740_i.cgi"; // 「投票入力」ページのパス
        public const string IPAT_BET_BET_PAGE = "/sp/pw_741_i.cgi";  // 「投票」ページのパス
        public const string IPAT_BET_BET_OK_PAGE = "/sp/pw_742_i.cgi"; // 「投票完了」ページのパス
        public const string IPAT_LOGIN_URL = "/sp/"; // ログインページのパス
        public const string IPAT_END = "/sp/tmpl/pw_end_170929.html";  // エラー（異常終了）画面
        /// <summary>
        /// From here on most values hold only a path, with no scheme or host.
        /// </summary>
        public static string IPAT_ERROR_URL = "/apl/pat.html"; // IPAT障害等見合わせURL
        public static string IPAT_ERROR_URL2 = "/apl/paterr.html"; // IPAT障害等見合わせURL
        public static string REG_HOSTNAME_URL = "http://websrv.racenews.example"; //アプリ更新処理URL
        public static string TOP_NOLICENSE_LINK_URL = "/apl/no_license.html";
        public static string TOP_INVALIDLICENSE_LINK_URL = "/apl/invalid_license.html";
        public static string TOP_NEWS_LINK_URL = "/apl/license.html";
        public static string TOP_INFO_URL = "/apl/top_info.html";

        /// <summary>
        /// Ends with an empty RaceId query parameter, so a race identifier must follow it to
        /// complete the query.
        /// </summary>
        public static string RACE_STATE_RSS_URL = "/Torrelin36RSS.php?RaceId=";
        public static string RACE_EXIST_CHECK_URL = "/CheckRace.php";

        public static string YOSO_NOLICENSE_DISP_URL_TATE = "/apl/alert_x.html";
        public static string YOSO_NOLICENSE_DISP_URL_YOKO = "/apl/alert_y.html";

        //お試し画面
        public static string DISP_NOLICENSE_URL = "/apl/course_introduction.html";
        public static string DISP_NOLICENSE_URL2 = "/apl/course_introduction2.html";
        public static string DISP_NOLICENSE_URL3 = "/apl/course_introduction3.html";

        //お試し期間_データ保存日
        //お試し期間_レース情報毎制限日
        //お試し期間_ソフト使用制限日 フリー会員プラン用
        //お試し期間_各特徴画面毎制限日
        //お試し期間_初回起動時
        public static string DISP_TYPE0_LIMIT_URL1 = "/apl/invalid_license.html";
        /// <summary>
        /// Several numbers map to the same page: 11, 12 and 13 all hold date_alert.html, and 7 and
        /// 9 both hold pro_alert.html. The number, not the page, tells the entries apart.
        /// </summary>
        public static string DISP_TYPE0_LIMIT_URL2 = "/apl/check_alert.html";
        public static string DISP_TYPE0_LIMIT_URL3 = "/apl/top_checktab.html";
        public static string DISP_TYPE0_LIMIT_URL4 = "/apl/confirmation_license.html";
        public static string DISP_TYPE0_LIMIT_URL5 = "/apl/movie_alert.html";
        public static string DISP_TYPE0_LIMIT_URL6 = "/apl/iae_alert.html";
        public static string DISP_TYPE0_LIMIT_URL7 = "/apl/pro_alert.html";
        public static string DISP_TYPE0_LIMIT_URL8 = "/apl/training_fast.html";
        public static string DISP_TYPE0_LIMIT_URL9 = "/apl/pro_alert.html";
        public static string DISP_TYPE0_LIMIT_URL10 = "/apl/magazine_alert.html";
        public static string DISP_TYPE0_LIMIT_URL11 = "/apl/date_alert.html";
        public static string DISP_TYPE0_LIMIT_URL12 = "/apl/date_alert.html";
        public static string DISP_TYPE0_LIMIT_URL13 = "/apl/date_alert.html";
        public static string DISP_TYPE0_LIMIT_URL14 = "/apl/comment_after.html";
        public static string DISP_TYPE0_LIMIT_URL15 = "/apl/paddock_alert.html";
        public static string DISP_TYPE0_LIMIT_URL16 = "/apl/invalid_alert_x.html";
        public static string DISP_TYPE0_LIMIT_URL17 = "/apl/invalid_alert_y.html";
        public static string DISP_TYPE0_LIMIT_URL18 = "/apl/speed_alert.html";
        public static string DISP_TYPE0_LIMIT_URL19 = "/apl/yoso_alert.html";

        //お試し期間_ライセンス切れ
        //お試し期間_データ保存日
        //お試し期間_レース情報毎制限日
        //お試し期間_調教特記情報
        //お試し期間_各特徴画面毎制限日
        //お試し期間_動画読み込みボタン
        //お試し期間_パドック気配画面
        //お試し期間_高速調教天国画面
        public static string DISP_TYPE4_LIMIT_URL1 = "/apl/invalid_license.html";
        /// <summary>
        /// 25 entries, again with repeats: 8, 9, 10 and 12 share expectation_alert.html, 3 and 7
        /// share iae_alert.html, and 1 and 21 share invalid_license.html.
        /// </summary>
        public static string DISP_TYPE4_LIMIT_URL2 = "/apl/check_alert.html";
        public static string DISP_TYPE4_LIMIT_URL3 = "/apl/iae_alert.html";
        public static string DISP_TYPE4_LIMIT_URL4 = "/apl/top_checktab.html";
        public static string DISP_TYPE4_LIMIT_URL5 = "/apl/confirmation_license.html";
        public static string DISP_TYPE4_LIMIT_URL6 = "/apl/movie_alert.html";
        public static string DISP_TYPE4_LIMIT_URL7 = "/apl/iae_alert.html";
        public static string DISP_TYPE4_LIMIT_URL8 = "/apl/expectation_alert.html";
        public static string DISP_TYPE4_LIMIT_URL9 = "/apl/expectation_alert.html";
        public static string DISP_TYPE4_LIMIT_URL10 = "/apl/expectation_alert.html";
        public static string DISP_TYPE4_LIMIT_URL11 = "/apl/pro_alert.html";
        public static string DISP_TYPE4_LIMIT_URL12 = "/apl/expectation_alert.html";
        public static string DISP_TYPE4_LIMIT_URL13 = "/apl/training_fast.html";
        public static string DISP_TYPE4_LIMIT_URL14 = "/apl/pro_alert.html";
        public static string DISP_TYPE4_LIMIT_URL15 = "/apl/magazine_alert.html";
        public static string DISP_TYPE4_LIMIT_URL16 = "/apl/date_alert.html";
        public static string DISP_TYPE4_LIMIT_URL17 = "/apl/date_alert.html";
        public static string DISP_TYPE4_LIMIT_URL18 = "/apl/date_alert.html";
        public static string DISP_TYPE4_LIMIT_URL19 = "/apl/comment_after.html";
        public static string DISP_TYPE4_LIMIT_URL20 = "/apl/paddock_alert.html";
        public static string DISP_TYPE4_LIMIT_URL21 = "/apl/invalid_license.html";
        public static string DISP_TYPE4_LIMIT_URL22 = "/apl/nolicense_alert_x.html";
        public static string DISP_TYPE4_LIMIT_URL23 = "/apl/nolicense_alert_y.html";
        public static string DISP_TYPE4_LIMIT_URL24 = "/apl/speed_alert.html";
        public static string DISP_TYPE4_LIMIT_URL25 = "/apl/yoso_alert.html";

        //プラン制限
        //お試しデータ保存期間,レース情報が表示が可能な期間,基本ソフト使用期間,各コラム使用期間
        public static string DISP_TYPE3_LIMIT_URL1 = "/apl/date_alert02.html";
        /// <summary>
        /// All three entries hold the same page path but stay separate fields, so each can be
        /// changed alone.
        /// </summary>
        public static string DISP_TYPE3_LIMIT_URL2 = "/apl/date_alert02.html";
        public static string DISP_TYPE3_LIMIT_URL3 = "/apl/date_alert02.html";

        /// <summary>
        /// 起動エラー時の表示メッセージ
        /// </summary>
        public static string ERRMSG_START = "システム異常のため終了します。\r\nイベントログに詳細な情報がありますので、イベントログと共にサポートへお問い合わせください。";
        /// <summary>
        /// Each ERREVNT_ field pairs with the ERRMSG_ text just above it and gives a short label
        /// for the same error. The ERRMSG_ text is the full display message, with line breaks
        /// written as \r\n.
        /// </summary>
        public static string ERREVNT_START = "システム異常";

        /// <summary>
        /// conime.exe読込エラー時の表示メッセージ
        /// </summary>
        public static string ERRMSG_START_CONIME = "「" + Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.System), "conime.exe") + "」が無いため終了します。\r\n\r\nエラーの内容をサポートへお問い合わせください。";

        /// <summary>ヘッダ情報異常時の表示メッセージ</summary>
        public static string ERRMSG_LOGIN_HEADER = "ヘッダ情報が異常なため終了します。\r\nイベントログに詳細な情報がありますので、イベントログと共にサポートへお問い合わせください。";
        public static string ERREVNT_LOGIN_HEADER = "ヘッダ情報異常";

        /// <summary>チェック馬情報異常時の表示メッセージ</summary>
        public static string ERRMSG_LOGIN_CHECKHORSE = "チェック馬情報が異常なため終了します。\r\nイベントログに詳細な情報がありますので、イベントログと共にサポートへお問い合わせください。";
        public static string ERREVNT_LOGIN_CHECKHORSE = "チェック馬情報異常";

        /// <summary>記者一覧情報異常時の表示メッセージ</summary>
        public static string ERRMSG_LOGIN_KISYA = "記者の一覧情報が異常なため終了します。\r\nイベントログに詳細な情報がありますので、イベントログと共にサポートへお問い合わせください。";
        public static string ERREVNT_LOGIN_KISYA = "記者一覧情報異常";

        /// <summary>設定情報異常時のメッセージ</summary>
        public static string ERRMSG_LOGIN_XML = "設定情報が異常なため終了します。\r\nイベントログに詳細な情報がありますので、イベントログと共にサポートへお問い合わせください。";
        public static string ERREVNT_LOGIN_XML = "設定情報異常";

        /// <summary>スタイルシート異常時の表示メッセージ</summary>
        public static string ERRMSG_LOGIN_CSS = "スタイルシートが異常なため終了します。\r\nイベントログに詳細な情報がありますので、イベントログと共にサポートへお問い合わせください。";
        public static string ERREVNT_LOGIN_CSS = "スタイルシート異常";

        /// <summary>データ異常時の表示メッセージ（ヘッダ情報、スタイルシート以外）</summary>
        public static string ERRMSG_LOGIN_OTHER = "データが異常なため終了します。\r\nイベントログに詳細な情報がありますので、イベントログと共にサポートへお問い合わせください。";
        public static string ERREVNT_LOGIN_OTHER = "データ異常";

        /// <summary>馬券購入ファイル欠損時の表示メッセージ</summary>
        public static string ERRMSG_IPAT_FILE = "馬券購入データファイルが参照できないため失敗しました。\r\nイベントログに詳細な情報がありますので、イベントログと共にサポートへお問い合わせください。";
        public static string ERREVNT_IPAT_FILE = "馬券購入データファイル異常";

        /// <summary>
        /// A bare file name with no folder; where it resolves depends on the directory it is
        /// combined with.
        /// </summary>
        public static string SETTING_LOCALFILE = "setting.dat";

        #endregion
    }
}

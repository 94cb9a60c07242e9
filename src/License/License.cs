/*
 * Turns a license's expiration date and key into the yes/no answers, setting modes, alert
 * identifiers and link URLs that callers query per feature. LicenseBase stores the two values and
 * supplies a default for every question. FullLicense overrides most defaults so they depend on
 * whether ExpirationDate equals DateTime.MinValue or lies before the current time.
 * RestrictedLicense fixes only the title-bar and window-data answers. Answers are recomputed from
 * the fields on each call, so later changes to either value change later answers, and
 * IsInvalidLicenseStatus can clear the key as a side effect.
 */
using System;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.Common;

namespace License
{
    /// <summary>
    /// ノーマルモード
    /// </summary>
    public class FullLicense : LicenseBase
    {
        #region コンストラクタ

        /// <summary>
        /// Passes the date straight to the base; the key is not set here, so it stays null until
        /// LicenseKey is assigned.
        /// </summary>
        public FullLicense(DateTime aExpiretionDate)
            : base(aExpiretionDate)
        {
        }
        #endregion

        #region LicenseClass 関数

        /// <summary>
        /// メインウインドウのタイトルバー制限を返します
        /// </summary>
        /// <returns>制限の有無</returns>
        public override bool IsConstrictiveTitleBar()
        {
            // Always false, so the base rule that restricts the title bar for an empty key or a
            // DateTime.MinValue date never applies to this class.
            return false;
        }


        /// <summary>
        /// メインウィンドウのデータ受信を返します
        /// </summary>
        /// <returns>受信の有無</returns>
        public override bool CanGetTopWindowData()
        {
            // Always true, with no check on the key, so clearing the key through
            // IsInvalidLicenseStatus does not change this answer for this class.
            return true;
        }

        /// <summary>
        /// ライセンス情報不正のステータスコード
        /// </summary>
        /// <param name="aCode">ステータスコード</param>
        /// <returns>結果</returns>
        public override bool IsInvalidLicenseStatus(int aCode)
        {
            // Code -301 clears the stored key before the result is reported; the key becomes an
            // empty string, which the base's IsNullOrEmpty checks treat the same as null.
            if (aCode == -301)
            {
                LicenseKey = "";
            }

            // Unlike the base, -302 is not in this list, so here only -301 and -303 return true;
            // -302, 0 and every other code return false.
            if (aCode == -303 || aCode == -301)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ライセンス情報不正のウインドウ表示を返します
        /// </summary>
        /// <returns></returns>
        public override bool IsDisplayInvalidUserWindow()
        {
            // Always false, whereas the base returns true for a DateTime.MinValue date.
            return false;
        }

        /// <summary>
        /// ユーザ予想の利用制限（ユーザ予想）の結果
        /// </summary>
        /// <returns></returns>
        public override bool IsUseCheckHorse()
        {
            // Compares against the local current time on every call, so the answer can change
            // while the object lives. DateTime.MinValue is earlier than any current time, so that
            // date also yields false here.
            if (ExpirationDate < DateTime.Now)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 出馬データの利用制限（過去五走）の結果
        /// </summary>
        /// <returns></returns>
        public override bool IsRaceLimit()
        {
            // The exact mirror of IsUseCheckHorse: true whenever that method returns false. For
            // example, a date one day in the past gives true here and false there, and a date one
            // day ahead gives the reverse.
            if (ExpirationDate < DateTime.Now)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// セットアップのモード切替制限を返します
        /// </summary>
        /// <returns></returns>
        public override SettingModeEnum IsSettingMode()
        {
            // Only equality with DateTime.MinValue is tested, not expiry, so any real date, past
            // or future, gives Able. For MinValue this class returns FixedUsually while the base
            // returns Unable.
            if (ExpirationDate == DateTime.MinValue)
            {
                //--- 通常モード固定
                return SettingModeEnum.FixedUsually;
            }

            //--- 通常モード／iPAT連携モード変更可能
            return SettingModeEnum.Able;
        }

        /// <summary>
        /// 追切速報、乗り役詳細の表示の許可・不許可を返します
        /// </summary>
        /// <returns></returns>
        public override bool CanChokyoSokuhoDisplay()
        {
            // Like most feature checks below, this tests only equality with DateTime.MinValue and
            // not whether the date has passed, so a real but past date still gets true.
            if (ExpirationDate == DateTime.MinValue)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 馬詳細の表示の許可・不許可を返します
        /// </summary>
        /// <returns>許可・不許可</returns>
        public override bool CanHorseDetailDisplay()
        {
            // False for a DateTime.MinValue date and true for any other date; the base returns
            // false unconditionally.
            if (ExpirationDate == DateTime.MinValue)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 騎手詳細の表示の許可・不許可を返します
        /// </summary>
        /// <returns>許可・不許可</returns>
        public override bool CanJockeyDetailDisplay()
        {
            // For DateTime.MinValue the answer comes from the base, which returns false, so it
            // follows any change to the base rule; every other date gives true.
            if (ExpirationDate == DateTime.MinValue)
            {
                return base.CanJockeyDetailDisplay();
            }
            return true;
        }

        /// <summary>
        /// 調教師詳細の表示の許可・不許可を返します
        /// </summary>
        /// <returns>許可・不許可</returns>
        public override bool CanTrainerDetailDisplay()
        {
            // Same pattern as CanJockeyDetailDisplay: the base answer, false, for
            // DateTime.MinValue and true for any other date.
            if (ExpirationDate == DateTime.MinValue)
            {
                return base.CanTrainerDetailDisplay();
            }
            return true;
        }

        /// <summary>
        /// 乗り役詳細の表示の許可・不許可を返します
        /// </summary>
        /// <returns>許可・不許可</returns>
        public override bool CanSyushiDetailSelect()
        {
            // False for DateTime.MinValue and true otherwise; CanSyushiDisplay is not overridden,
            // so it keeps the base answer of true.
            if (ExpirationDate == DateTime.MinValue)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 追切速報のアラートが出るかを返します
        /// </summary>
        /// <returns>アラートを出す出さない</returns>
        public override bool CanChokyoSokuhoAlart()
        {
            // Always false, whereas the base returns true for any date other than
            // DateTime.MinValue.
            return false;
        }

        /// <summary>
        /// 他メディアの逆指数を表示できるかを返します
        /// </summary>
        /// <returns></returns>
        public override bool CanTrainingFirstDisplay()
        {
            // The base returns true unconditionally; this class narrows it to dates other than
            // DateTime.MinValue. The matching link is TrainingFirstURL.
            if (ExpirationDate == DateTime.MinValue)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// データのタブレットが開けるかを返します
        /// </summary>
        /// <returns></returns>
        public override bool CanYosoDataDisplay()
        {
            // Same rule as CanTrainingFirstDisplay; the link for this feature comes from
            // YosoDataURL.
            if (ExpirationDate == DateTime.MinValue)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// コラムのタブレットが開けるかを返します
        /// </summary>
        /// <returns></returns>
        public override bool CanYosoColumnDisplay()
        {
            // Same rule again, paired with YosoColumnURL.
            if (ExpirationDate == DateTime.MinValue)
            {
                return false;
            }

            return true;
        }

        #region コースページ系
        /// <summary>
        /// アラートの種類を返します
        /// 500,1000 は、AlertCourseWindow2
        /// 2000   は、AlertCourseWindow
        /// </summary>
        /// <returns></returns>
        public override Type RaceMoveAlertPageType()
        {
            // Chooses the window type callers should create: AlertCourseWindow2 only for a
            // DateTime.MinValue date, otherwise AlertCourseWindow, the same as the base default.
            if (ExpirationDate == DateTime.MinValue)
            {
                return typeof(AlertCourseWindow2);
            }

            return typeof(AlertCourseWindow);
        }

        /// <summary>
        /// 500,1000 は、AlertCourseWindow2
        /// 2000   は、AlertCourseWindow
        /// </summary>
        /// <returns></returns>
        public override Type HorsePillarKisyaAlertPageType()
        {
            // Keyed on the same date check as RaceMoveAlertPageType, so the two window choices
            // always switch together.
            if (ExpirationDate == DateTime.MinValue)
            {
                return typeof(AlertCourseWindow2);
            }

            return typeof(AlertCourseWindow);
        }
        #endregion

        /// <summary>
        /// オッズ閲覧制限の有無を返します
        /// 500,1000 は true
        /// 2000   は false
        /// </summary>
        /// <returns></returns>
        public override bool IsOddslimit()
        {
            // Opposite sense to the display checks: true means odds viewing is limited. A
            // DateTime.MinValue date gives true; any other date gives false, which matches the
            // base.
            if (ExpirationDate == DateTime.MinValue)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 印刷ボタンを有効にするか否かを返します
        /// falseになると非活性
        /// </summary>
        /// <returns></returns>
        public override bool IsPrintCheck()
        {
            // False disables the print button. PrintMessage switches on the same DateTime.MinValue
            // condition, so the disabled button and its explanatory text go together.
            if (ExpirationDate == DateTime.MinValue)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 競馬場解説表示の許可・不許可を返します
        /// </summary>
        /// <returns></returns>
        public override bool CanResultCommentDisplay()
        {
            // False for DateTime.MinValue and otherwise true, as in the base; ResultCommentURL
            // supplies the link for this feature.
            if (ExpirationDate == DateTime.MinValue)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 馬詳細アラート表示の許可・不許可を返します
        /// </summary>
        /// <returns></returns>
        public override bool CanHorseDetailAlertDisplay()
        {
            // Only DateTime.MinValue suppresses the alert; any other date returns the base answer,
            // which is true.
            if (ExpirationDate == DateTime.MinValue)
            {
                return false;
            }

            return base.CanHorseDetailAlertDisplay();
        }

        #endregion

        #region 文言、アドレス類

        #region 印刷
        /// <summary>
        /// 印刷制限メッセージ
        /// </summary>
        public override string PrintMessage
        {
            get
            {
                // The class-specific text is used only for DateTime.MinValue; every other date
                // falls back to the base message.
                if (ExpirationDate == DateTime.MinValue)
                {
                    return "ライセンスキーの有効期限が切れているため、1-9Rの印刷ができません。";
                }

                return base.PrintMessage;
            }
        }
        #endregion

        #region トップページ
        /// <summary>
        /// アラートの種類
        /// </summary>
        public override alertPage TopAlert
        {
            get
            {
                // Fixed identifiers like this one depend on neither date nor key. They replace the
                // base's TYPE4 and TYPE0 values with this class's counterparts.
                return alertPage.TOP_RACELIMIT_TYPE0;
            }
        }

        /// <summary>
        /// アラートの種類
        /// </summary>
        public override alertCoursePage TopAlertPage
        {
            get
            {
                return alertCoursePage.TOP_TYPE4;
            }
        }

        /// <summary>
        /// リンク先URL
        /// </summary>
        public override string TopCheckHorseURL
        {
            get
            {
                // Each URL property in this class builds its link by concatenating CMN.HOST_NAME
                // with a path constant, and rebuilds it on every read.
                return CMN.HOST_NAME + ClassConst.DISP_TYPE0_LIMIT_URL3;
            }
        }
        #endregion
        #region マイページ
        /// <summary>
        /// リンク先URL
        /// </summary>
        public override string MyPageCheckHorseURL
        {
            get
            {
                // The base returns an empty string for this link; this class supplies a
                // host-prefixed path instead.
                return CMN.HOST_NAME + ClassConst.DISP_TYPE0_LIMIT_URL2;
            }
        }
        #endregion
        #region 馬柱ページ
        /// <summary>
        /// アラートの種類
        /// </summary>
        public override alertPage CheckHorseAlert
        {
            get
            {
                return alertPage.CHECK_HORSE_TYPE0;
            }
        }
        #endregion
        #region レース移動
        /// <summary>
        /// アラートの種類
        /// </summary>
        public override alertPage RaceMoveAlert
        {
            get
            {
                // DateTime.MinValue selects this class's race-move alert; any other date keeps the
                // base identifier.
                if (ExpirationDate == DateTime.MinValue)
                {
                    return alertPage.MOVE_RACELIMIT_TYPE0;
                }

                return base.RaceMoveAlert;
            }
        }

        /// <summary>
        /// アラートの種類
        /// </summary>
        public override alertCoursePage RaceMoveAlertPage
        {
            get
            {
                // Uses the same date check as RaceMoveAlert, so callers always receive a matching
                // alert and page identifier pair.
                if (ExpirationDate == DateTime.MinValue)
                {
                    return alertCoursePage.RACEMOVE_TYPE0;
                }

                return base.RaceMoveAlertPage;
            }
        }
        #endregion
        /// <summary>
        /// リンク先URL
        /// </summary>
        public override string TopAllURL
        {
            get
            {
                // The base points this link at the TOP_INVALIDLICENSE_LINK_URL path; this class
                // uses its own path under the same host.
                return CMN.HOST_NAME + ClassConst.DISP_TYPE0_LIMIT_URL1;
            }
        }

        #region 乗り役詳細
        /// <summary>
        /// アラートの種類
        /// </summary>
        public override alertPage MyPageSyushiAlert
        {
            get
            {
                // Same pattern as RaceMoveAlert: the class-specific identifier for
                // DateTime.MinValue and the base identifier otherwise.
                if (ExpirationDate == DateTime.MinValue)
                {
                    return alertPage.SYUSHI_RACELIMIT_TYPE0;
                }

                return base.MyPageSyushiAlert;
            }
        }
        #endregion

        #region 読み込み
        /// <summary>
        /// 馬キャッチのアラートの種類
        /// </summary>
        public override alertCoursePage TopTorrelinYosoPage
        {
            get
            {
                // Unconditional, unlike the date-dependent display checks; the base returns
                // TOP_YOSO_TYPE0 here.
                return alertCoursePage.TOP_YOSO_TYPE4;
            }
        }
        /// <summary>
        /// リンク先URL
        /// </summary>
        public override string TrainingFirstURL
        {
            get
            {
                // Link for the feature gated by CanTrainingFirstDisplay; the base returns an empty
                // string.
                return CMN.HOST_NAME + ClassConst.DISP_TYPE0_LIMIT_URL8;
            }
        }

        /// <summary>
        /// データのタブレットのURL
        /// </summary>
        public override string YosoDataURL
        {
            get
            {
                // Link for the feature gated by CanYosoDataDisplay; the base returns an empty
                // string.
                return CMN.HOST_NAME + ClassConst.DISP_TYPE0_LIMIT_URL9;
            }
        }
        /// <summary>
        /// コラムのタブレットのURL
        /// </summary>
        public override string YosoColumnURL
        {
            get
            {
                // Link for the feature gated by CanYosoColumnDisplay; the base returns an empty
                // string.
                return CMN.HOST_NAME + ClassConst.DISP_TYPE0_LIMIT_URL10;
            }
        }
        #endregion

        #region 乗り役詳細
        //追加 ユーザ購入 乗り役詳細
        public override string MyPageSyushiURL
        {
            get
            {
                // Unlike the neighbouring links, this path comes from a DISP_TYPE4 constant rather
                // than a DISP_TYPE0 one.
                return CMN.HOST_NAME + ClassConst.DISP_TYPE4_LIMIT_URL3;
            }
        }

        /// <summary>
        /// 馬詳細リンク
        /// </summary>
        public override string HorseDetailURL
        {
            get
            {
                // The base sends the horse, jockey and trainer detail links to the same
                // TOP_INVALIDLICENSE_LINK_URL path; this class gives each one its own path.
                return CMN.HOST_NAME + ClassConst.DISP_TYPE0_LIMIT_URL11;
            }
        }

        /// <summary>
        /// 騎手詳細リンク
        /// </summary>
        public override string JockeyDetailURL
        {
            get
            {
                return CMN.HOST_NAME + ClassConst.DISP_TYPE0_LIMIT_URL12;
            }
        }

        /// <summary>
        /// 調教師詳細リンク
        /// </summary>
        public override string TrainerDetailURL
        {
            get
            {
                return CMN.HOST_NAME + ClassConst.DISP_TYPE0_LIMIT_URL13;
            }
        }
        #endregion

        #region 競馬場解説リンク
        /// <summary>
        /// 競馬場解説リンク
        /// </summary>
        public override string ResultCommentURL
        {
            get
            {
                // Link for the feature gated by CanResultCommentDisplay; the base returns an empty
                // string.
                return CMN.HOST_NAME + ClassConst.DISP_TYPE0_LIMIT_URL14;
            }
        }
        #endregion

        #region タブレット
        /// <summary>
        /// 前日データリンク
        /// </summary>
        public override string DataPageURL
        {
            get
            {
                // The base returns an empty string; this class supplies a host-prefixed path.
                return CMN.HOST_NAME + ClassConst.DISP_TYPE0_LIMIT_URL15;
            }
        }

        /// <summary>
        /// 前日データアラート（パドック）ID
        /// </summary>
        public override alertCoursePage DataPadockAlertPage
        {
            get
            {
                // Returns the same identifier as the base, so this override does not change the
                // answer.
                return alertCoursePage.DATA_TYPE0;
            }
        }

        /// <summary>
        /// 前日データアラート（スピード指数）ID
        /// </summary>
        public override alertCoursePage DataSpeedAlertPage
        {
            get
            {
                // Also identical to the base value.
                return alertCoursePage.DATA_SPEED_TYPE0;
            }
        }
        #endregion

        #region 騎手予想
        /// <summary>
        /// 騎手予想タテリンク
        /// </summary>
        public override string KisyaYosoTateURL
        {
            get
            {
                // Replaces the base's YOSO_NOLICENSE_DISP_URL_TATE path; the horizontal link below
                // likewise replaces the YOKO one.
                return CMN.HOST_NAME + ClassConst.DISP_TYPE0_LIMIT_URL16;
            }
        }

        /// <summary>
        /// 騎手予想ヨコリンク
        /// </summary>
        public override string KisyaYosoYokoURL
        {
            get
            {
                return CMN.HOST_NAME + ClassConst.DISP_TYPE0_LIMIT_URL17;
            }
        }

        #endregion

        #region 馬タブレット
        /// <summary>
        /// アラートの種類
        /// </summary>
        public override alertPage TopTorrelinYosoAlert
        {
            get
            {
                // Fixed identifier; the base returns TOP_RACELIMIT_TYPE4 here.
                return alertPage.TOP_UMAYOSO_TYPE0;
            }
        }
        #endregion

        #region 厩舎の話
        /// <summary>
        /// アラートの種類
        /// </summary>
        public override alertPage HorseDetailTrainingAlert
        {
            get
            {
                // Fixed identifier; the base returns TOP_RACELIMIT_TYPE4 here.
                return alertPage.HORSE_TRAINING_TYPE0;
            }
        }
        #endregion

        #region 馬柱
        /// <summary>
        /// アラートの種類
        /// </summary>
        public override alertCoursePage HorsePillarAlertPage
        {
            get
            {
                // Fixed identifier; the base returns TOP_YOSO_TYPE0 here.
                return alertCoursePage.HORSEPILLAR_KISYA_TYPE4;
            }
        }

        #endregion

        #region 調教速報
        /// <summary>
        /// アラートの種類
        /// </summary>
        public override alertPage TrainingSokuhoAlert
        {
            get
            {
                // Fixed identifier; the base returns TOP_RACELIMIT_TYPE4 here.
                return alertPage.TRAINING_SOKUHO_TYPE0;
            }
        }
        #endregion

        #region オッズ
        /// <summary>
        /// アラートの種類
        /// </summary>
        public override alertPage OddsLimitAlert
        {
            get
            {
                // Fixed identifier; the base returns TOP_RACELIMIT_TYPE4 here.
                return alertPage.ODDS_TYPE0;
            }
        }
        #endregion

        #region 速報
        /// <summary>
        /// アラートの種類
        /// </summary>
        public override alertCoursePage TrainingSokuhoAlertPage
        {
            get
            {
                // The same page identifier this class returns from TopAlertPage.
                return alertCoursePage.TOP_TYPE4;
            }
        }
        #endregion
        #endregion

    }


    /// <summary>
    /// 縮退モード
    /// </summary>
    public class RestrictedLicense : LicenseBase
    {
        #region コンストラクタ
        /// <summary>
        /// Only the title-bar and window-data answers are overridden. Every other answer, including
        /// the DateTime.MinValue-dependent ones such as IsSettingMode and CanKisyaYoso, comes from
        /// LicenseBase.
        /// </summary>
        public RestrictedLicense(DateTime aExpiretionDate)
            : base(aExpiretionDate)
        {
        }
        #endregion

        #region LicenseClass 関数

        /// <summary>
        /// メインウインドウのタイトルバー制限を返します
        /// </summary>
        /// <returns>制限の有無</returns>
        public override bool IsConstrictiveTitleBar()
        {
            // Always true, regardless of key or date.
            return true;
        }

        /// <summary>
        /// メインウィンドウのデータ受信を返します
        /// </summary>
        /// <returns>受信の有無</returns>
        public override bool CanGetTopWindowData()
        {
            // Always false, so for this class the answer never depends on LicenseKey.
            return false;
        }
        #endregion
    }


    /// <summary>
    /// Holds the shared state and the default answers. Most members are virtual and return
    /// constants, so subclasses override only the answers that differ.
    /// </summary>
    public abstract class LicenseBase : ITorrelin36License
    {
        /// <summary>
        /// Set by the constructor and the ExpirationDate setter; many checks treat
        /// DateTime.MinValue as a special case, tested by equality.
        /// </summary>
        protected DateTime expirationDate;
        /// <summary>
        /// Not set by the constructor, so it is null until LicenseKey is assigned; IsNullOrEmpty
        /// treats null and empty the same.
        /// </summary>
        protected string licenseKey;

        #region コンストラクタ
        public LicenseBase(DateTime aExpiretionDate)
        {
            expirationDate = aExpiretionDate;
        }
        #endregion

        #region LicenseClass 関数

        /// <summary>
        /// メインウインドウのタイトルバー制限を返します
        /// </summary>
        /// <returns>制限の有無</returns>
        public virtual bool IsConstrictiveTitleBar()
        {
            // Restricted when the key is missing or empty, or the date is DateTime.MinValue. For
            // example, a valid key with a MinValue date still gives true.
            if (string.IsNullOrEmpty(licenseKey) || expirationDate == DateTime.MinValue)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// メインウィンドウのデータ受信を返します
        /// </summary>
        /// <returns>受信の有無</returns>
        public virtual bool CanGetTopWindowData()
        {
            // Depends only on the key, not the date. Once code -301 has been passed to
            // IsInvalidLicenseStatus, the key is empty and this returns false.
            if (string.IsNullOrEmpty(licenseKey))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ライセンス情報不正のステータスコード
        /// </summary>
        /// <param name="aCode">ステータスコード</param>
        /// <returns>結果</returns>
        public virtual bool IsInvalidLicenseStatus(int aCode)
        {
            // The key is cleared before the method returns true, so any later base key check, such
            // as CanGetTopWindowData here, sees an empty key.
            if (aCode == -301)
            {
                LicenseKey = "";
            }

            // Three codes count as invalid: -301, -302 and -303. Any other value, including 0 and
            // positive codes, returns false and leaves the key untouched.
            if (aCode == -302 || aCode == -303 || aCode == -301)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ライセンス情報不正のウインドウ表示を返します
        /// </summary>
        /// <returns></returns>
        public virtual bool IsDisplayInvalidUserWindow()
        {
            // Only a DateTime.MinValue date triggers the window; a real date that has already
            // passed does not.
            if (expirationDate == DateTime.MinValue)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ユーザ予想の利用制限（ユーザ予想）の結果
        /// </summary>
        /// <returns></returns>
        public virtual bool IsUseUserYoso()
        {
            // Returns true unconditionally; no subclass here overrides it.
            return true;
        }

        /// <summary>
        /// ユーザ予想の利用制限（ユーザ予想）の結果
        /// </summary>
        /// <returns></returns>
        public virtual bool IsUseCheckHorse()
        {
            // The base answer ignores the date; FullLicense overrides it to compare against the
            // current time.
            return true;
        }

        /// <summary>
        /// 出馬データの利用制限（過去五走）の結果
        /// </summary>
        /// <returns></returns>
        public virtual bool IsRaceLimit()
        {
            // The base never limits; FullLicense overrides it to return true once the date has
            // passed.
            return false;
        }

        public virtual bool CanSettingSendServer()
        {
            // Constant true; no subclass here overrides it.
            return true;
        }
        /// <summary>
        /// IPAT連携のサーバに配信するかを返します
        /// </summary>
        /// <returns></returns>
        public virtual bool CanIPATSendServer()
        {
            // Constant true; no subclass here overrides it.
            return true;
        }
        /// <summary>
        /// セットアップのモード切替制限を返します
        /// </summary>
        /// <returns></returns>
        public virtual SettingModeEnum IsSettingMode()
        {
            // Reads the ExpirationDate property, which returns the same field. A MinValue date
            // makes the mode Unable here; FullLicense returns FixedUsually for that date instead.
            if (ExpirationDate == DateTime.MinValue)
            {
                //--- モード変更不可
                return SettingModeEnum.Unable;
            }

            //--- 通常モード／iPAT連携モード変更可能
            return SettingModeEnum.Able;
        }

        /// <summary>
        /// 騎手予想の閲覧の許可・不許可を返します
        /// </summary>
        /// <returns></returns>
        public virtual bool CanKisyaYoso(int MainRaceFlg)
        {
            // The answer depends only on whether ExpirationDate equals DateTime.MinValue; neither
            // subclass overrides this.
            if (ExpirationDate == DateTime.MinValue)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 追切速報、乗り役詳細の表示の許可・不許可を返します
        /// </summary>
        /// <returns></returns>
        public virtual bool CanChokyoSokuhoDisplay()
        {
            // This false default and those in the next few methods become date-dependent answers
            // in FullLicense, while RestrictedLicense keeps them as they are.
            return false;
        }

        /// <summary>
        /// 馬詳細の表示の許可・不許可を返します
        /// </summary>
        /// <returns>許可・不許可</returns>
        public virtual bool CanHorseDetailDisplay()
        {
            return false;
        }

        /// <summary>
        /// 騎手詳細の表示の許可・不許可を返します
        /// </summary>
        /// <returns>許可・不許可</returns>
        public virtual bool CanJockeyDetailDisplay()
        {
            // FullLicense calls back into this method for a DateTime.MinValue date, so changing
            // this value also changes that class's answer.
            return false;
        }

        /// <summary>
        /// 調教師詳細の表示の許可・不許可を返します
        /// </summary>
        /// <returns>許可・不許可</returns>
        public virtual bool CanTrainerDetailDisplay()
        {
            // FullLicense calls back into this method for a DateTime.MinValue date, as it does for
            // jockey details.
            return false;
        }
        /// <summary>
        /// 乗り役詳細の表示の許可・不許可を返します
        /// </summary>
        /// <returns>許可・不許可</returns>
        public virtual bool CanSyushiDisplay()
        {
            // Constant true; no subclass here overrides it.
            return true;
        }
        /// <summary>
        /// 乗り役詳細の表示の許可・不許可を返します
        /// </summary>
        /// <returns>許可・不許可</returns>
        public virtual bool CanSyushiDetailSelect()
        {
            // FullLicense overrides this to return true for any date other than DateTime.MinValue.
            return false;
        }

        /// <summary>
        /// 追切速報のアラートが出るかを返します
        /// </summary>
        /// <returns>アラートを出すか</returns>
        public virtual bool CanChokyoSokuhoAlart()
        {
            // By default the alert appears for any date except DateTime.MinValue; FullLicense
            // turns it off entirely.
            if (ExpirationDate == DateTime.MinValue)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 競馬場別表示タブの非表示の切替え
        /// </summary>
        /// <returns></returns>
        public virtual bool CanRaceMoveDisplay()
        {
            // Constant false; no subclass here overrides it.
            return false;
        }

        /// <summary>
        /// 他メディアの逆指数を表示できるかを返します
        /// </summary>
        /// <returns></returns>
        public virtual bool CanTrainingFirstDisplay()
        {
            // Constant true here; FullLicense narrows this and the next two checks to dates other
            // than DateTime.MinValue.
            return true;
        }

        /// <summary>
        /// データのタブレットが開けるかを返します
        /// </summary>
        /// <returns></returns>
        public virtual bool CanYosoDataDisplay()
        {
            return true;
        }

        /// <summary>
        /// データのタブレットが開けるかを返します
        /// </summary>
        /// <returns></returns>
        public virtual bool CanYosoColumnDisplay()
        {
            return true;
        }

        #region コースページ系
        /// <summary>
        /// アラートの種類を返します
        /// 500,1000 は、AlertCourseWindow2
        /// 2000   は、AlertCourseWindow
        /// </summary>
        /// <returns></returns>
        public virtual Type RaceMoveAlertPageType()
        {
            // Default window type; FullLicense switches both window-type methods to
            // AlertCourseWindow2 for a DateTime.MinValue date.
            return typeof(AlertCourseWindow);
        }

        /// <summary>
        /// 騎手予想横の表示切替
        /// 500,1000 は、AlertCourseWindow2
        /// 2000   は、AlertCourseWindow
        /// </summary>
        /// <returns></returns>
        public virtual Type HorsePillarKisyaAlertPageType()
        {
            return typeof(AlertCourseWindow);
        }
        #endregion

        /// <summary>
        /// オッズ閲覧制限の有無を返します
        /// 500,1000 は true
        /// 2000   は false
        /// </summary>
        /// <returns></returns>
        public virtual bool IsOddslimit()
        {
            // True would mean limited odds viewing; by default viewing is never limited.
            return false;
        }

        /// <summary>
        /// 印刷ボタンを有効にするか否かを返します
        /// falseになると非活性
        /// </summary>
        /// <returns></returns>
        public virtual bool IsPrintCheck()
        {
            // By default the print button is always enabled; FullLicense disables it for
            // DateTime.MinValue.
            return true;
        }

        /// <summary>
        /// 競馬場解説表示の許可・不許可を返します
        /// </summary>
        /// <returns></returns>
        public virtual bool CanResultCommentDisplay()
        {
            // True by default; FullLicense returns false for DateTime.MinValue.
            return true;
        }

        /// <summary>
        /// メッセージウインドウリンク先を返します
        /// </summary>
        /// <returns></returns>
        public virtual bool IsMessageLink()
        {
            // Constant false; no subclass here overrides it.
            return false;
        }

        #endregion

        #region 文言、アドレス類

        #region 印刷
        /// <summary>
        /// 印刷制限メッセージ
        /// </summary>
        public virtual string PrintMessage
        {
            get
            {
                // Returned whenever a subclass does not replace the text; FullLicense uses it for
                // every date except DateTime.MinValue.
                return "500円コースでは、平場のレースの調教・コメントを印刷できません。";
            }
        }
        #endregion

        /// <summary>
        /// 馬詳細アラート表示の許可・不許可を返します
        /// </summary>
        /// <returns></returns>
        public virtual bool CanHorseDetailAlertDisplay()
        {
            // FullLicense returns this value for any date other than DateTime.MinValue.
            return true;
        }

        #region トップページ
        /// <summary>
        /// アラートの種類
        /// </summary>
        public virtual alertPage TopAlert
        {
            get
            {
                // Default alert identifier, which several other alert properties below also
                // return; subclasses swap in their own values.
                return alertPage.TOP_RACELIMIT_TYPE4;
            }
        }

        /// <summary>
        /// アラートの種類
        /// </summary>
        public virtual alertCoursePage TopAlertPage
        {
            get
            {
                // Default page identifier, which several other page properties below also return.
                return alertCoursePage.TOP_TYPE0;
            }
        }

        /// <summary>
        /// リンク先URL
        /// </summary>
        public virtual string TopCheckHorseURL
        {
            get
            {
                // An empty string is the default for links this class does not provide;
                // FullLicense replaces many of them with host-prefixed paths.
                return "";
            }
        }
        #endregion
        #region マイページ
        /// <summary>
        /// リンク先URL
        /// </summary>
        public virtual string MyPageCheckHorseURL
        {
            get
            {
                return "";
            }
        }
        #endregion
        #region 馬柱ページ
        /// <summary>
        /// アラートの種類
        /// </summary>
        public virtual alertPage CheckHorseAlert
        {
            get
            {
                // Shares the TOP_RACELIMIT_TYPE4 default; FullLicense returns CHECK_HORSE_TYPE0
                // instead.
                return alertPage.TOP_RACELIMIT_TYPE4;
            }
        }
        #endregion

        #region 乗り役詳細
        /// <summary>
        /// リンク先URL
        /// </summary>
        public virtual string MyPageSyushiURL
        {
            get
            {
                // Empty by default; FullLicense supplies a DISP_TYPE4 path.
                return "";
            }
        }
        #endregion

        #region レース移動
        /// <summary>
        /// アラートの種類
        /// </summary>
        public virtual alertPage RaceMoveAlert
        {
            get
            {
                // Shares the TOP_RACELIMIT_TYPE4 default; FullLicense overrides it only for a
                // DateTime.MinValue date.
                return alertPage.TOP_RACELIMIT_TYPE4;
            }
        }

        /// <summary>
        /// アラートの種類
        /// </summary>
        public virtual alertCoursePage RaceMoveAlertPage
        {
            get
            {
                // Shares the TOP_TYPE0 default; FullLicense overrides it only for a
                // DateTime.MinValue date.
                return alertCoursePage.TOP_TYPE0;
            }
        }
        #endregion

        #region ユーザ予想作成
        /// <summary>
        /// アラートの種類
        /// </summary>
        public virtual alertCoursePage UserYosoAlertPage
        {
            get
            {
                // Shares the TOP_TYPE0 default; no subclass here overrides it.
                return alertCoursePage.TOP_TYPE0;
            }
        }
        #endregion
        /// <summary>
        /// リンク先URL
        /// </summary>
        public virtual string TopAllURL
        {
            get
            {
                // Non-empty default links point at the TOP_INVALIDLICENSE_LINK_URL path under
                // CMN.HOST_NAME; TopAllURL and the three detail links share it.
                return CMN.HOST_NAME + ClassConst.TOP_INVALIDLICENSE_LINK_URL;
            }
        }

        #region マイページ
        /// <summary>
        /// アラートの種類
        /// </summary>
        public virtual alertPage MyPageSyushiAlert
        {
            get
            {
                // FullLicense replaces this only for a DateTime.MinValue date; any other date
                // keeps this value.
                return alertPage.TOP_RACELIMIT_TYPE4;
            }
        }

        /// <summary>
        /// アラートの種類
        /// </summary>
        public virtual alertCoursePage MyPageSyushiAlertPage
        {
            get
            {
                return alertCoursePage.TOP_TYPE0;
            }
        }
        #endregion

        #region 購入ウインドウ
        /// <summary>
        /// リンク先URL
        /// </summary>
        public virtual string PurchaseUserYosoURL
        {
            get
            {
                // Empty by default; no subclass here overrides it.
                return "";
            }
        }

        #endregion

        #region 読み込み
        /// <summary>
        /// 馬キャッチのアラートの種類
        /// </summary>
        public virtual alertCoursePage TopTorrelinYosoPage
        {
            get
            {
                // FullLicense returns TOP_YOSO_TYPE4 instead, whatever the date.
                return alertCoursePage.TOP_YOSO_TYPE0;
            }
        }
        /// <summary>
        /// リンク先URL
        /// </summary>
        public virtual string TrainingFirstURL
        {
            get
            {
                // The next three links are empty by default and become host-prefixed paths in
                // FullLicense.
                return "";
            }
        }
        /// <summary>
        /// データのタレントAのURL
        /// </summary>
        public virtual string YosoDataURL
        {
            get
            {
                return "";
            }
        }
        /// <summary>
        /// コラムのタレントAのURL
        /// </summary>
        public virtual string YosoColumnURL
        {
            get
            {
                return "";
            }
        }
        #endregion

        #region 乗り役詳細
        /// <summary>
        /// 馬詳細リンク
        /// </summary>
        public virtual string HorseDetailURL
        {
            get
            {
                return CMN.HOST_NAME + ClassConst.TOP_INVALIDLICENSE_LINK_URL;
            }
        }

        /// <summary>
        /// 騎手詳細リンク
        /// </summary>
        public virtual string JockeyDetailURL
        {
            get
            {
                return CMN.HOST_NAME + ClassConst.TOP_INVALIDLICENSE_LINK_URL;
            }
        }

        /// <summary>
        /// 調教師詳細リンク
        /// </summary>
        public virtual string TrainerDetailURL
        {
            get
            {
                return CMN.HOST_NAME + ClassConst.TOP_INVALIDLICENSE_LINK_URL;
            }
        }
        #endregion

        #region 競馬場解説リンク
        /// <summary>
        /// 競馬場解説リンク
        /// </summary>
        public virtual string ResultCommentURL
        {
            get
            {
                // Empty by default; FullLicense supplies a DISP_TYPE0 path.
                return "";
            }
        }
        #endregion


        /// <summary>
        /// オッズ閲覧制限のアラートの種類
        /// </summary>
        public virtual alertPage OddsLimitAlert
        {
            get
            {
                // FullLicense returns ODDS_TYPE0 instead, whatever the date.
                return alertPage.TOP_RACELIMIT_TYPE4;
            }
        }

        #region 騎手予想
        /// <summary>
        /// 騎手予想タテリンク
        /// </summary>
        public virtual string KisyaYosoTateURL
        {
            get
            {
                // The default vertical and horizontal links use the no-license paths; FullLicense
                // replaces both.
                return CMN.HOST_NAME + ClassConst.YOSO_NOLICENSE_DISP_URL_TATE;
            }
        }

        /// <summary>
        /// 騎手予想ヨコリンク
        /// </summary>
        public virtual string KisyaYosoYokoURL
        {
            get
            {
                return CMN.HOST_NAME + ClassConst.YOSO_NOLICENSE_DISP_URL_YOKO;
            }
        }

        #endregion

        #region タブレット
        /// <summary>
        /// 前日データリンク
        /// </summary>
        public virtual string DataPageURL
        {
            get
            {
                // Empty by default; FullLicense supplies a host-prefixed path.
                return "";
            }
        }

        /// <summary>
        /// 前日データアラート（パドック）ID
        /// </summary>
        public virtual alertCoursePage DataPadockAlertPage
        {
            get
            {
                // FullLicense returns the same identifiers for these two properties, so both
                // classes agree on them.
                return alertCoursePage.DATA_TYPE0;
            }
        }

        /// <summary>
        /// 前日データアラート（スピード指数）ID
        /// </summary>
        public virtual alertCoursePage DataSpeedAlertPage
        {
            get
            {
                return alertCoursePage.DATA_SPEED_TYPE0;
            }
        }

        #endregion

        #region TOPページメッセージ
        /// <summary>
        /// アラートの種類
        /// </summary>
        public virtual alertPage TopUserMessageAlert
        {
            get
            {
                // Constant identifier; no subclass here overrides it.
                return alertPage.TOP_NICKNAME_TYPE4;
            }
        }

        /// <summary>
        /// TOPページメッセージＵＲＬ
        /// </summary>
        public virtual string TopUserMessageURL
        {
            get
            {
                // A fixed full address rather than a path under CMN.HOST_NAME, so it does not
                // follow changes to the host setting; no subclass here overrides it.
                return "http://support.example/faqwiki/index.php?FAQ109%A1%A7%BA%B8%BE%E5%A4%CE%A1%D6%A4%E8%A4%A6%A4%B3%A4%BD%A4%B5%A4%F3%A1%A3%A1%D7%A4%CE%BD%EA%A4%CB%CC%BE%C1%B0%A4%F2%C9%BD%BC%A8%A4%B5%A4%BB%A4%BF%A4%A4%A4%CE%A4%C7%A4%B9%A4%AC";
            }
        }
        #endregion

        #region 購入ウインドウ
        /// <summary>
        /// アラートの種類
        /// </summary>
        public virtual alertPage PurchaseSyushiAlert
        {
            get
            {
                // Constant identifier; no subclass here overrides it.
                return alertPage.SYUSHI_TYPE4;
            }
        }
        #endregion

        #region 馬タブレット
        /// <summary>
        /// アラートの種類
        /// </summary>
        public virtual alertPage TopTorrelinYosoAlert
        {
            get
            {
                // FullLicense returns TOP_UMAYOSO_TYPE0 instead.
                return alertPage.TOP_RACELIMIT_TYPE4;
            }
        }
        #endregion

        #region ユーザー予想
        /// <summary>
        /// アラートの種類
        /// </summary>
        public virtual alertPage TopUserYosoAlert
        {
            get
            {
                // Shares the TOP_RACELIMIT_TYPE4 default; no subclass here overrides it.
                return alertPage.TOP_RACELIMIT_TYPE4;
            }
        }
        #endregion

        #region 厩舎の話
        /// <summary>
        /// アラートの種類
        /// </summary>
        public virtual alertPage HorseDetailTrainingAlert
        {
            get
            {
                // FullLicense returns HORSE_TRAINING_TYPE0 instead.
                return alertPage.TOP_RACELIMIT_TYPE4;
            }
        }
        #endregion

        #region 馬柱
        /// <summary>
        /// アラートの種類
        /// </summary>
        public virtual alertCoursePage HorsePillarAlertPage
        {
            get
            {
                // FullLicense returns HORSEPILLAR_KISYA_TYPE4 instead.
                return alertCoursePage.TOP_YOSO_TYPE0;
            }
        }
        #endregion

        #region 調教速報
        /// <summary>
        /// アラートの種類
        /// </summary>
        public virtual alertPage TrainingSokuhoAlert
        {
            get
            {
                // FullLicense returns TRAINING_SOKUHO_TYPE0 instead.
                return alertPage.TOP_RACELIMIT_TYPE4;
            }
        }
        #endregion

        #region 速報
        /// <summary>
        /// アラートの種類
        /// </summary>
        public virtual alertCoursePage TrainingSokuhoAlertPage
        {
            get
            {
                // FullLicense returns TOP_TYPE4 instead.
                return alertCoursePage.TOP_TYPE0;
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Reads and writes the same field the constructor sets. Some base checks read the field
        /// directly and the others go through this property, so all of them see the same value
        /// after a set.
        /// </summary>
        public DateTime ExpirationDate
        {
            get { return expirationDate; }
            set { expirationDate = value; }
        }

        /// <summary>
        /// ライセンスキー
        /// </summary>
        public string LicenseKey
        {
            // Settable by callers; IsInvalidLicenseStatus also assigns it through this setter when
            // it clears the key.
            get { return licenseKey; }
            set { licenseKey = value; }
        }

    }
}

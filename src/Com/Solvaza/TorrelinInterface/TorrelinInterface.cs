/*
 * Declares the contracts between the parent screen manager, the windows, their data classes, the
 * window creators and the licence rules. Each window implements BaseInterface: the parent passes
 * it a parsed IBaseDataClass through SetData and forwards size changes to it. A window that wants
 * another screen builds an ICreateWindow from a search condition and hands it to
 * ITotalControl.CreateWindow. Windows read ITotalControl.License to decide which features to show
 * and which guide URL to open when a feature is not allowed.
 */
using System;
using System.Drawing;
using Com.Solvaza.Common;

// TotalControl (030 SplashScreen.cs)、LicenseBase (030 License.cs)、各ウィンドウ、各データクラス、
// 各Create*Windowクラスが実装・呼び出すインタフェース
namespace Com.Solvaza.TorrelinInterface
{
    /// <summary>
    /// 画面管理（TotalControlが実装）
    /// </summary>
    public interface ITotalControl
    {
        /// <summary>
        /// TopWindow calls this for a date change and for the race, result and horse pages
        /// requested from its HTML.
        /// </summary>
        void CreateWindow(ICreateWindow cw);
        BaseInterface CreateGlobalNavi();
        BaseInterface CreateThisWeekRaceWindow();
        BaseInterface CreateHorsePillarWindow();
        BaseInterface CreateRaceNameWindow();
        BaseInterface CreateRunHorseWindow();
        BaseInterface CreateColumnListWindow();
        BaseInterface CreateExpectWindow();
        BaseInterface CreateOddWindow();
        BaseInterface CreatePastRaceWindow();
        BaseInterface CreateTopWindow();
        BaseInterface CreateTrainingWindow();
        BaseInterface CreateDataWindow();
        BaseInterface CreateCommentWindow();
        BaseInterface CreateHorseDetailWindow();
        BaseInterface CreateJockeyDetailWindow();
        BaseInterface CreateTrainerDetailWindow();
        BaseInterface CreateMyPageWindow();
        BaseInterface CreateResultWindow();
        BaseInterface CreatePurchaseWindow();
        BaseInterface CreateMyPageAddWindow();
        BaseInterface CreateExpectColumnWindow();
        BaseInterface CreateSetUpWindow();
        BaseInterface CreateSokuhoSetUpWindow();
        BaseInterface CreateSearchWindow();
        BaseInterface CreateTrainingSokuhoWindow();
        BaseInterface CreatePrintWindow();
        void DisposeWindows(bool[] boolarray);
        void ChangeWindowSize(Size size);
        void ReSetWindowSize();
        LargeHorsePillarWindow GetLargePillar();
        void FormSizeReset();
        bool isIPATSendForm();
        bool isAnotherWindowAlive(string key);
        void FormBringToFront(string key);
        /// <summary>
        /// TopWindow reads IsUseCheckHorse, IsRaceLimit, TopAllURL and TopCheckHorseURL from this
        /// object on each SetData, tab switch or race request.
        /// </summary>
        ITorrelin36License License { get; }
        void InstanceLicenseClass();
    }

    /// <summary>
    /// 各画面の共通インタフェース
    /// </summary>
    public interface BaseInterface
    {
        /// <summary>
        /// An implementation may receive null; TopWindow treats null as no licensed data and shows
        /// the licence page.
        /// </summary>
        void SetData(IBaseDataClass Data);
        void OwnClose();
        /// <summary>
        /// In TopWindow the size is a delta whose height is added to the current heights, not an
        /// absolute size.
        /// </summary>
        void ChangeWindowSize(Size size);
        void ReSetWindowSize();
    }

    /// <summary>
    /// 受信データクラスの共通インタフェース
    /// </summary>
    public interface IBaseDataClass
    {
        /// <summary>
        /// Fills the data object from the received string; SetData then takes the filled object.
        /// </summary>
        void SetDataClass(string dataString);
    }

    /// <summary>
    /// 画面生成クラスの共通インタフェース
    /// </summary>
    public interface ICreateWindow
    {
        void DispWindow(ITotalControl control);
        void CreateWindows(ITotalControl control);
    }

    /// <summary>
    /// 設定画面の利用モード
    /// </summary>
    public enum SettingModeEnum
    {
        Able,
        Unable,
        FixedUsually
    }

    /// <summary>
    /// ライセンス毎の利用制限（LicenseBaseが実装）
    /// </summary>
    public interface ITorrelin36License
    {
        bool IsConstrictiveTitleBar();
        bool CanGetTopWindowData();
        bool IsInvalidLicenseStatus(int aCode);
        bool IsUseUserYoso();
        bool IsUseCheckHorse();
        bool IsRaceLimit();
        bool CanSettingSendServer();
        bool CanIPATSendServer();
        bool CanKisyaYoso(int MainRaceFlg);
        bool CanChokyoSokuhoDisplay();
        bool CanHorseDetailDisplay();
        bool CanJockeyDetailDisplay();
        bool CanTrainerDetailDisplay();
        bool CanSyushiDisplay();
        bool CanSyushiDetailSelect();
        bool CanRaceMoveDisplay();
        bool CanTrainingFirstDisplay();
        bool CanYosoDataDisplay();
        bool CanYosoColumnDisplay();
        /// <summary>
        /// LicensePlan1 and LicensePlan3 return AlertCourseWindow2 here.
        /// </summary>
        Type RaceMoveAlertPageType();
        Type HorsePillarKisyaAlertPageType();
        bool IsOddslimit();
        bool IsPrintCheck();
        bool CanResultCommentDisplay();
        string PrintMessage { get; }
        bool CanHorseDetailAlertDisplay();
        /// <summary>
        /// Opened when the selected top tab is marked as limited by the licence.
        /// </summary>
        string TopCheckHorseURL { get; }
        string MyPageCheckHorseURL { get; }
        alertPage CheckHorseAlert { get; }
        string MyPageSyushiURL { get; }
        alertPage RaceMoveAlert { get; }
        alertCoursePage RaceMoveAlertPage { get; }
        alertCoursePage UserYosoAlertPage { get; }
        /// <summary>
        /// Opened when there is no top data, when CanGoNextPage is false, or when a race lies
        /// outside the licence limit.
        /// </summary>
        string TopAllURL { get; }
        string TrainingFirstURL { get; }
        string YosoDataURL { get; }
        string YosoColumnURL { get; }
        string HorseDetailURL { get; }
        string JockeyDetailURL { get; }
        string TrainerDetailURL { get; }
        string ResultCommentURL { get; }
        alertPage OddsLimitAlert { get; }
        string KisyaYosoTateURL { get; }
        string KisyaYosoYokoURL { get; }
        alertCoursePage DataPadockAlertPage { get; }
        alertCoursePage DataSpeedAlertPage { get; }
        alertPage PurchaseSyushiAlert { get; }
        alertPage HorseDetailTrainingAlert { get; }
        alertCoursePage HorsePillarAlertPage { get; }
        alertPage TrainingSokuhoAlert { get; }
        alertCoursePage TrainingSokuhoAlertPage { get; }
    }
}

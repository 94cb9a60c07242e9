/*
 * Loads the training race list and its race-name header on a worker thread while the caller
 * creates the global navigation, race-name and training windows, then fills all three and disposes
 * the other windows. One static instance serves every call, and GetInstance swaps in the new
 * search condition. DispWindow starts GetData, calls CreateWindows, and joins the worker before
 * using any result. A successful fetch also writes the display type, race ID and special flag to
 * shared CMN fields and passes the condition to the previous condition.
 */
using System;
using System.Threading;
using Com.Solvaza.Common;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;
using DataFetch;

namespace Com.Solvaza.CreateWindow
{
    /// <summary>
    /// 調教レース一覧用のウィンドウ生成クラス
    /// </summary>
    public class CreateTrainingWindow :ICreateWindow
    {
        // インスタンス
        private static CreateTrainingWindow _instance;

        // 1回前の検索条件
        private static TrainingSearchCondition _oldSc;

        // 検索条件
        private TrainingSearchCondition _sc;

        // データクラス
        private TrainingDataClass _dataClass;

        // ヘッダー部データクラス
        private RaceNameDataClass _headerDataClass;

        // 現在の調教情報ウィンドウ情報格納
        private BaseInterface InterfaceTrainingWindow;

        // 現在のレース名称ウィンドウ情報格納
        private BaseInterface InterfaceRaceNameWindow;

        // 現在のグローバルナビ情報格納
        private BaseInterface InterfaceGlobalNavi;

        // グローバルナビ情報
        private GlobalNaviDataClass GlobalNaviDataClass;

        // データ取得メソッドの戻り値
        private int _retCode;

        /// <summary>
        /// クラスのインスタンスを返す
        /// </summary>
        /// <param name="sc">検索条件</param>
        /// <returns>調教レース一覧のウィンドウ作成クラスのインスタンス</returns>
        public static CreateTrainingWindow GetInstance(TrainingSearchCondition sc)
        {
            // The previous condition is seeded from the globally stored race ID, not from sc; for
            // example, if CMN.GmemRaceId holds race A and the first call asks for race B, it
            // starts as a race-A condition.
            if (_instance == null)
            {
                // 調教レース一覧のウィンドウ作成クラスのインスタンスを作成
                _instance = new CreateTrainingWindow();
                // 1回前の検索条件を初期化
                _oldSc = new TrainingSearchCondition(CMN.GmemRaceId);
            }

            // 検索条件を格納
            _instance._sc = sc;

            return _instance;
        }
        
        /// <summary>
        /// 前回の調教レース一覧の調教レース検索条件を返す
        /// </summary>
        /// <returns>前回の調教レース一覧の調教レース検索条件</returns>
        public static TrainingSearchCondition GetCurrentCondition()
        {
            // With no field initializer, this is null until the first GetInstance call.
            return _oldSc;
        }

        /// <summary>
        /// 調教レース一覧のデータを取得する
        /// </summary>
        public void GetData()
        {
            //調教レース一覧データAccess
            RaceTrainingDataFetcher TrainingRaceDataAccess;
            // Runs on the worker thread; a single call fills both the header and the list, and its
            // one return code covers both.
            TrainingRaceDataAccess = new RaceTrainingDataFetcher(_sc);

            //ヘッダー部データ初期化
            _headerDataClass = new RaceNameDataClass();
            // データクラス作成
            _dataClass = new TrainingDataClass();

            // 馬リンクDBから調教レース一覧データを取得
            _retCode = TrainingRaceDataAccess.GetData(_headerDataClass, _dataClass);
            // Every shared update below happens only on success, so a failed fetch leaves CMN's
            // race ID, display type and special flag as they were.
            if (_retCode == CMN.DBOK)
            {
                //グローバルナビ情報格納
                GlobalNaviDataClass = new GlobalNaviDataClass();
                // Only the training flag is set here; the navigation data's other members keep
                // their defaults.
                GlobalNaviDataClass.Training = true;
                // 今回の検索条件を格納
                _oldSc.SaveCondition(_sc, _oldSc);

                // 今回起動時に利用するための情報を格納
                CMN.GmemCurrentMainDisplayType = DisplayType.Training;
                //パラメータ格納
                CMN.GmemRaceId = _headerDataClass.StRace.strRaceId;
                // The race ID comes from the fetched header rather than from sc, so CMN holds the
                // ID that the data source returned.
                CMN.GmemSpecialFlg = _dataClass.StSpecial.iSpecial;
            }
        }

        /// <summary>
        /// 調教レース一覧のウィンドウ生成を行う。
        /// </summary>
        /// <param name="control">呼出し元コントロールクラス</param>
        public void DispWindow(ITotalControl control)
        {
            // スレッド作成
            Thread ThreadGetData = new Thread(GetData);
            // The worker is given CMN.MyCulture instead of the default culture, so
            // culture-dependent work during the fetch uses the application setting.
            ThreadGetData.CurrentCulture = CMN.MyCulture;
            // スレッドスタート
            ThreadGetData.Start();

            // ウィンドウ生成
            CreateWindows(control);

            // スレッドの終了待機
            ThreadGetData.Join();

            // ライセンス処理(ライセンス種別が設定されている場合に処理をする)
            if (!string.IsNullOrEmpty(RaceDataGateway.MLicenseType))
            {
                // Runs after Join on both paths, as does the form size reset that follows.
                control.InstanceLicenseClass();
            }

            // フォームサイズを元に戻す
            control.FormSizeReset();

            // 正常
            if (_retCode == CMN.DBOK)
            {
                // 調教レース一覧のウィンドウにデータ引渡し
                this.InterfaceTrainingWindow.SetData(_dataClass);

                // レース名称のウィンドウにデータ引渡し
                this.InterfaceRaceNameWindow.SetData(_headerDataClass);

                // グローバルナビのウィンドウにデータ引渡し
                this.InterfaceGlobalNavi.SetData(GlobalNaviDataClass);

                // 残すウィンドウ以外を破棄
                bool[] isStopProcess = new bool[ClassConst.DispWindowNumber];
                // The new array starts all false, so only these three indices are true; each index
                // must be below DispWindowNumber, or the assignment throws
                // IndexOutOfRangeException.
                isStopProcess[ClassConst.GlobalNaviID] = true;
                isStopProcess[ClassConst.TrainWindowID] = true;
                isStopProcess[ClassConst.RaceNameWindowID] = true;
                // This runs only on success, after the three kept windows already hold their new
                // data; on failure only the error message is shown.
                control.DisposeWindows(isStopProcess);
            }
            else
            {
                // 異常終了メッセージ
                CommonDialog.MSG_GetDataErr(_retCode);
            }
        }

        /// <summary>
        /// 調教レース一覧のウィンドウ生成を行う。
        /// </summary>
        /// <param name="control">呼出し元コントロールクラス</param>
        public void CreateWindows(ITotalControl control)
        {
            // グローバルナビウィンドウ生成
            this.InterfaceGlobalNavi = control.CreateGlobalNavi();

            // レース名称ウィンドウ生成
            this.InterfaceRaceNameWindow = control.CreateRaceNameWindow();

            // 調教レース一覧ウィンドウ生成
            this.InterfaceTrainingWindow = control.CreateTrainingWindow();
        }
    }
}

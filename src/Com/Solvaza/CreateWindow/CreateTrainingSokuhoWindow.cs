/*
 * Runs one training-report fetch for a date and condition on a worker thread while the caller
 * builds the training-report window, then fills that window, or shows the error and closes it. A
 * single static instance serves every call, with GetInstance swapping in the new search condition
 * each time. DispWindow starts GetData, calls CreateWindows, and joins the worker before reading
 * the result. The previous condition is updated only when the fetch returns DBOK, and
 * GetCurrentCondition returns that shared object.
 */
using System.Threading;
using Com.Solvaza.Common;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;
using DataFetch;

namespace Com.Solvaza.CreateWindow
{
    /// <summary>
    /// 調教速報（範囲）用のウィンドウ生成クラス
    /// </summary>
    public class CreateTrainingSokuhoWindow :ICreateWindow
    {
        // インスタンス
        private static CreateTrainingSokuhoWindow _instance;

        // 1回前の検索条件
        private static TrainingSokuhoSearchCondition _oldSc;

        // 検索条件
        private TrainingSokuhoSearchCondition _sc;

        // データクラス
        private TrainingSokuhoDataClass _dataClass;

        // 現在の調教速報（範囲）ウィンドウ情報格納
        private BaseInterface InterfaceTrainingSokuhoWindow;

        // データ取得メソッドの戻り値
        private int _retCode;

        /// <summary>
        /// クラスのインスタンスを返す
        /// </summary>
        /// <param name="sc">検索条件</param>
        /// <returns>調教速報（範囲）のウィンドウ作成クラスのインスタンス</returns>
        public static CreateTrainingSokuhoWindow GetInstance(TrainingSokuhoSearchCondition sc)
        {
            // Only the first call seeds the previous condition, copying Date and Jyoken from this
            // call's condition; later calls change only _sc.
            if (_instance == null)
            {
                // 調教速報（範囲）のウィンドウ作成クラスのインスタンスを作成
                _instance = new CreateTrainingSokuhoWindow();
                // 1回前の検索条件を初期化
                _oldSc = new TrainingSokuhoSearchCondition(sc.Date, sc.Jyoken);
            }

            // 検索条件を格納
            _instance._sc = sc;

            return _instance;
        }

        /// <summary>
        /// 前回の調教速報（範囲）の調教速報検索条件を返す
        /// </summary>
        /// <returns>前回の調教速報（範囲）の調教速報検索条件</returns>
        public static TrainingSokuhoSearchCondition GetCurrentCondition()
        {
            // The field has no initializer, so this returns null until GetInstance has been called
            // once.
            return _oldSc;
        }

        /// <summary>
        /// 調教速報（範囲）のデータを取得する
        /// </summary>
        public void GetData()
        {
            //調教速報（範囲）データAccess
            TrainingSokuhoDataFetcher TrainingSokuhoDataAccess;
            // Executes on the worker thread; _dataClass and _retCode set here are read by
            // DispWindow only after Join returns.
            TrainingSokuhoDataAccess = new TrainingSokuhoDataFetcher(_sc);

            // データクラス作成
            _dataClass = new TrainingSokuhoDataClass();

            // 馬リンクDBから調教速報（範囲）データを取得
            _retCode = TrainingSokuhoDataAccess.GetData(_dataClass);
            // On any other return code the previous condition is left as it was, so a failed
            // search does not replace the last good one.
            if (_retCode == CMN.DBOK)
            {
                // 今回の検索条件を格納
                _oldSc.SaveCondition(_sc, _oldSc);
            }
        }

        /// <summary>
        /// 調教速報（範囲）のウィンドウ生成を行う。
        /// </summary>
        /// <param name="control">呼出し元コントロールクラス</param>
        public void DispWindow(ITotalControl control)
        {
            // スレッド作成
            Thread ThreadGetData = new Thread(GetData);
            // The worker thread runs with CMN.MyCulture rather than the default culture, so
            // culture-dependent work during the fetch follows the application setting.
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
                // Placed after Join, so the license class is set up on both the success and
                // failure paths.
                control.InstanceLicenseClass();
            }

            //正常
            if (_retCode == CMN.DBOK)
            {
                //調教速報（範囲）ウィンドウにデータ引渡し
                InterfaceTrainingSokuhoWindow.SetData(_dataClass);
            }
            else
            {
                //異常終了メッセージ
                CommonDialog.MSG_GetDataErr(_retCode);
                // The window exists already because it was built during the fetch, so on failure
                // it is closed once the error message has been shown.
                InterfaceTrainingSokuhoWindow.OwnClose();
            }
        }

        /// <summary>
        /// 調教速報（範囲）のウィンドウ生成を行う。
        /// </summary>
        /// <param name="control">呼出し元コントロールクラス</param>
        public void CreateWindows(ITotalControl control)
        {
            // 調教速報（範囲）ウィンドウ生成
            this.InterfaceTrainingSokuhoWindow = control.CreateTrainingSokuhoWindow();
        }
    }
}

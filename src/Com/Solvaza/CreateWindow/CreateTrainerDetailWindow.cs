/*
 * Runs one trainer-detail fetch on a worker thread while the caller builds the trainer-detail
 * window, then gives the fetched data to that window, or shows the error and closes the window.
 * One static instance is shared by every call, and each GetInstance call replaces its search
 * condition. DispWindow drives the work: it starts GetData, calls CreateWindows, then waits for
 * the fetch. The static previous condition is passed to SaveCondition only after a fetch succeeds,
 * so GetCurrentCondition reflects the last condition that loaded data.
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
    /// 調教師詳細（全体）用のウィンドウ生成クラス
    /// </summary>
    public class CreateTrainerDetailWindow :ICreateWindow
    {
        // インスタンス
        private static CreateTrainerDetailWindow _instance;

        // 1回前の検索条件
        private static TrainerDetailSearchCondition _oldSc = new TrainerDetailSearchCondition("");

        // 検索条件
        private TrainerDetailSearchCondition _sc;

        // データクラス
        private TrainerDetailDataClass _dataClass;

        // 現在の調教師詳細ウィンドウ情報格納
        private BaseInterface InterfaceTrainerDetailWindow;

        // データ取得メソッドの戻り値
        private int _retCode;

        /// <summary>
        /// クラスのインスタンスを返す
        /// </summary>
        /// <param name="sc">検索条件</param>
        /// <returns>調教師詳細（全体）のウィンドウ作成クラスのインスタンス</returns>
        public static CreateTrainerDetailWindow GetInstance(TrainerDetailSearchCondition sc)
        {
            // The first call creates the instance and replaces the empty-ID condition from the
            // static initializer with one built from this call's trainer ID; later calls keep both
            // and only swap the search condition.
            if (_instance == null)
            {
                // 調教師詳細（全体）のウィンドウ作成クラスのインスタンスを作成
                _instance = new CreateTrainerDetailWindow();
                // 1回前の検索条件を初期化
                _oldSc = new TrainerDetailSearchCondition(sc.TrainerID);
            }

            // 検索条件を格納
            _instance._sc = sc;

            return _instance;
        }

        /// <summary>
        /// 前回の調教師詳細（全体）の検索条件を返す
        /// </summary>
        /// <returns>前回の調教師詳細（全体）の検索条件</returns>
        public static TrainerDetailSearchCondition GetCurrentCondition()
        {
            // Before any GetInstance call this is the empty-ID condition from the field
            // initializer, and before any successful fetch it is the one seeded in GetInstance.
            return _oldSc;
        }

        /// <summary>
        /// 調教師詳細（全体）のデータを取得する
        /// </summary>
        public void GetData()
        {
            //調教師詳細（全体）データAccess
            TrainerDetailDataFetcher TrainerDetailDataAccess;
            // Runs on the worker thread started by DispWindow; it writes _dataClass and _retCode,
            // which DispWindow reads only after Join.
            TrainerDetailDataAccess = new TrainerDetailDataFetcher(_sc);

            // データクラス作成
            _dataClass = new TrainerDetailDataClass();

            // 馬リンクDBから調教師詳細（全体）データを取得
            _retCode = TrainerDetailDataAccess.GetData(_dataClass);
            // A failed fetch leaves the previous condition untouched, so GetCurrentCondition keeps
            // returning the last successful one.
            if (_retCode == CMN.DBOK)
            {
                // 今回の検索条件を格納
                _oldSc.SaveCondition(_sc, _oldSc);
            }
        }

        /// <summary>
        /// 調教師詳細（全体）のウィンドウ生成を行う。
        /// </summary>
        /// <param name="control">呼出し元コントロールクラス</param>
        public void DispWindow(ITotalControl control)
        {
            // スレッド作成
            Thread ThreadGetData = new Thread(GetData);
            // The worker is given the application culture instead of the default one, so
            // culture-dependent work during the fetch uses CMN.MyCulture.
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
                // This runs after Join and before the result check, so it happens whether the
                // fetch succeeded or failed.
                control.InstanceLicenseClass();
            }

            //正常
            if (_retCode == CMN.DBOK)
            {
                //調教師詳細（全体）ウィンドウにデータ引渡し
                InterfaceTrainerDetailWindow.SetData(_dataClass);
            }
            else
            {
                //異常終了メッセージ
                CommonDialog.MSG_GetDataErr(_retCode);
                // The window was already created while the fetch ran, so on failure it is closed
                // after the message because it has no data to show.
                InterfaceTrainerDetailWindow.OwnClose();
            }
        }

        /// <summary>
        /// 調教師詳細（全体）のウィンドウ生成を行う。
        /// </summary>
        /// <param name="control">呼出し元コントロールクラス</param>
        public void CreateWindows(ITotalControl control)
        {
            // 調教師詳細（全体）ウィンドウ生成
            this.InterfaceTrainerDetailWindow = control.CreateTrainerDetailWindow();
        }
    }
}

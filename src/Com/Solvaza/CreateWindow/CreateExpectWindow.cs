/*
 * Builds the expect screen from four windows: global navigation, race name, running horses and the
 * expect view. DispWindow overlaps the fetch on a worker thread with window creation, then joins.
 * On success it fills all four windows and disposes the others by a flag pattern. On failure it
 * shows the error code. A successful fetch stores the condition, switches the main display to
 * Expect, and publishes the race ID and special flag to CMN.
 */
namespace Com.Solvaza.CreateWindow
{
	public class CreateExpectWindow : Com.Solvaza.TorrelinInterface.ICreateWindow
	{
		private static CreateWindow.CreateExpectWindow mInstance;

		private static Com.Solvaza.SearchCondition.ExpectSearchCondition mBeforeCondition;

		private Com.Solvaza.TorrelinInterface.BaseInterface mGlobalNavi;

		private Com.Solvaza.TorrelinInterface.BaseInterface mExpectWindow;

		private Com.Solvaza.TorrelinInterface.BaseInterface mRaceName;

		private Com.Solvaza.TorrelinInterface.BaseInterface mRunHorse;

		private Com.Solvaza.SearchCondition.ExpectSearchCondition mSearchCondition;

		private Com.Solvaza.DataClass.RaceNameDataClass mRaceNameData;

		private Com.Solvaza.DataClass.RunHorseDataClass mRunHorseData;

		private Com.Solvaza.DataClass.ExpectDataClass mExpectData;

		private Com.Solvaza.DataClass.GlobalNaviDataClass mGlobalNaviData;

		private int mResult;

		public static CreateWindow.CreateExpectWindow GetInstance(Com.Solvaza.SearchCondition.ExpectSearchCondition sc)
		{
			if (CreateWindow.CreateExpectWindow.mInstance == null)
			{
				CreateWindow.CreateExpectWindow.mInstance = new CreateWindow.CreateExpectWindow();
				// Seeded from the RaceID of the first request. Later GetInstance calls only
				// replace mSearchCondition.
				CreateWindow.CreateExpectWindow.mBeforeCondition = new Com.Solvaza.SearchCondition.ExpectSearchCondition(sc.RaceID);
			}
			CreateWindow.CreateExpectWindow.mInstance.mSearchCondition = sc;
			return CreateWindow.CreateExpectWindow.mInstance;
		}

		public static Com.Solvaza.SearchCondition.ExpectSearchCondition GetCurrentCondition()
		{
			return CreateWindow.CreateExpectWindow.mBeforeCondition;
		}

		public void GetData()
		{
			DataFetch.ExpectFetcher clientAccess = new DataFetch.ExpectFetcher(this.mSearchCondition);
			this.mRaceNameData = new Com.Solvaza.DataClass.RaceNameDataClass();
			this.mRunHorseData = new Com.Solvaza.DataClass.RunHorseDataClass();
			this.mExpectData = new Com.Solvaza.DataClass.ExpectDataClass();
			this.mResult = clientAccess.GetData(this.mRaceNameData, this.mRunHorseData, this.mExpectData);
			if (this.mResult == 0)
			{
				// The navigation data is built after success with only its Expect flag set by this
				// code.
				this.mGlobalNaviData = new Com.Solvaza.DataClass.GlobalNaviDataClass();
				this.mGlobalNaviData.Expect = true;
				CreateWindow.CreateExpectWindow.mBeforeCondition.SaveCondition(this.mSearchCondition, CreateWindow.CreateExpectWindow.mBeforeCondition);
				Com.Solvaza.Common.CMN.GmemCurrentMainDisplayType = Com.Solvaza.Common.DisplayType.Expect;
				Com.Solvaza.Common.CMN.GmemRaceId = this.mRaceNameData.StRace.strRaceId;
				// The special flag comes from the expect data here, whereas the horse-pillar
				// screen takes it from the running-horse data.
				Com.Solvaza.Common.CMN.GmemSpecialFlg = this.mExpectData.StSpecial.iSpecial;
			}
		}

		public void DispWindow(Com.Solvaza.TorrelinInterface.ITotalControl control)
		{
			System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(this.GetData));
			thread.CurrentCulture = Com.Solvaza.Common.CMN.MyCulture;
			thread.Start();
			this.CreateWindows(control);
			// Join guarantees that the worker thread's writes to mResult and the data fields are
			// complete before they are used.
			thread.Join();
			if (!string.IsNullOrEmpty(DataFetch.RaceDataGateway.MLicenseType))
			{
				control.InstanceLicenseClass();
			}
			control.FormSizeReset();
			switch (this.mResult)
			{
			case 0:
				this.mExpectWindow.SetData(this.mExpectData);
				this.mRaceName.SetData(this.mRaceNameData);
				this.mRunHorse.SetData(this.mRunHorseData);
				this.mGlobalNavi.SetData(this.mGlobalNaviData);
				// Position-based DisposeWindows flags. Here the first, sixth, eighth and tenth are
				// set.
				control.DisposeWindows(new bool[]
				{
					true,
					false,
					false,
					false,
					false,
					true,
					false,
					true,
					false,
					true,
					false,
					false,
					false
				});
				return;
			default:
				Com.Solvaza.Common.CommonDialog.MSG_GetDataErr(this.mResult);
				return;
			}
		}

		public void CreateWindows(Com.Solvaza.TorrelinInterface.ITotalControl control)
		{
			this.mGlobalNavi = control.CreateGlobalNavi();
			this.mRaceName = control.CreateRaceNameWindow();
			this.mRunHorse = control.CreateRunHorseWindow();
			this.mExpectWindow = control.CreateExpectWindow();
		}
	}
}

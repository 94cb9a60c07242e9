/*
 * Builds the race data screen from four windows: global navigation, race name, running horses and
 * the data view. DispWindow fetches all three data sets on a worker thread while the windows are
 * created on the calling thread, then joins. It either fills every window and disposes the others
 * by a flag pattern, or shows the error code. A successful fetch updates the static
 * mBeforeCondition and publishes Data as the main display, along with the fetched race ID.
 */
namespace Com.Solvaza.CreateWindow
{
	public class CreateDataWindow : Com.Solvaza.TorrelinInterface.ICreateWindow
	{
		private static CreateWindow.CreateDataWindow mInstance;

		private static Com.Solvaza.SearchCondition.DataSearchCondition mBeforeCondition;

		private Com.Solvaza.TorrelinInterface.BaseInterface mGlobalNavi;

		private Com.Solvaza.TorrelinInterface.BaseInterface mDataWindow;

		private Com.Solvaza.TorrelinInterface.BaseInterface mRaceName;

		private Com.Solvaza.TorrelinInterface.BaseInterface mRunHorse;

		private Com.Solvaza.SearchCondition.DataSearchCondition mSearchCondition;

		private Com.Solvaza.DataClass.RaceNameDataClass mRaceNameData;

		private Com.Solvaza.DataClass.RunHorseDataClass mRunHorseData;

		private Com.Solvaza.DataClass.DataDataClass mDataData;

		private Com.Solvaza.DataClass.GlobalNaviDataClass mGlobalNaviData;

		private int mResult;

		public static CreateWindow.CreateDataWindow GetInstance(Com.Solvaza.SearchCondition.DataSearchCondition sc)
		{
			if (CreateWindow.CreateDataWindow.mInstance == null)
			{
				CreateWindow.CreateDataWindow.mInstance = new CreateWindow.CreateDataWindow();
				// Unlike the other screens, the first comparison condition is seeded from the
				// shared CMN.GmemRaceId rather than from the incoming condition. It reflects
				// whichever screen last published a race ID.
				CreateWindow.CreateDataWindow.mBeforeCondition = new Com.Solvaza.SearchCondition.DataSearchCondition(Com.Solvaza.Common.CMN.GmemRaceId);
			}
			CreateWindow.CreateDataWindow.mInstance.mSearchCondition = sc;
			return CreateWindow.CreateDataWindow.mInstance;
		}

		public static Com.Solvaza.SearchCondition.DataSearchCondition GetCurrentCondition()
		{
			return CreateWindow.CreateDataWindow.mBeforeCondition;
		}

		public void GetData()
		{
			DataFetch.RaceDataFetcher clientAccess = new DataFetch.RaceDataFetcher(this.mSearchCondition);
			this.mRaceNameData = new Com.Solvaza.DataClass.RaceNameDataClass();
			this.mRunHorseData = new Com.Solvaza.DataClass.RunHorseDataClass();
			this.mDataData = new Com.Solvaza.DataClass.DataDataClass();
			// The fetcher fills race name, running horses and data in one call. Any non-zero
			// return leaves mGlobalNaviData and the shared state untouched.
			this.mResult = clientAccess.GetData(this.mRaceNameData, this.mRunHorseData, this.mDataData);
			if (this.mResult == 0)
			{
				this.mGlobalNaviData = new Com.Solvaza.DataClass.GlobalNaviDataClass();
				this.mGlobalNaviData.Data = true;
				CreateWindow.CreateDataWindow.mBeforeCondition.SaveCondition(this.mSearchCondition, CreateWindow.CreateDataWindow.mBeforeCondition);
				Com.Solvaza.Common.CMN.GmemCurrentMainDisplayType = Com.Solvaza.Common.DisplayType.Data;
				// Publishing the fetched race ID lets later Data builders seed from it through
				// GetInstance.
				Com.Solvaza.Common.CMN.GmemRaceId = this.mRaceNameData.StRace.strRaceId;
			}
		}

		public void DispWindow(Com.Solvaza.TorrelinInterface.ITotalControl control)
		{
			this.SetFormTitle_race(control);
			System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(this.GetData));
			thread.CurrentCulture = Com.Solvaza.Common.CMN.MyCulture;
			thread.Start();
			this.CreateWindows(control);
			// mResult and the fetched objects are read only after Join, because GetData writes
			// them on the worker thread.
			thread.Join();
			if (!string.IsNullOrEmpty(DataFetch.RaceDataGateway.MLicenseType))
			{
				control.InstanceLicenseClass();
			}
			control.FormSizeReset();
			// If the fetch fails, the four newly created windows stay without data and
			// DisposeWindows is skipped.
			switch (this.mResult)
			{
			case 0:
				this.mDataWindow.SetData(this.mDataData);
				this.mRaceName.SetData(this.mRaceNameData);
				this.mRunHorse.SetData(this.mRunHorseData);
				this.mGlobalNavi.SetData(this.mGlobalNaviData);
				// Position-based DisposeWindows flags. Here the first, sixth, eighth and eleventh
				// are set.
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
					false,
					true,
					false,
					false
				});
				return;
			default:
				Com.Solvaza.Common.CommonDialog.MSG_GetDataErr(this.mResult);
				return;
			}
		}

		private void SetFormTitle_race(Com.Solvaza.TorrelinInterface.ITotalControl control)
		{
		}

		public void CreateWindows(Com.Solvaza.TorrelinInterface.ITotalControl control)
		{
			this.mGlobalNavi = control.CreateGlobalNavi();
			this.mRaceName = control.CreateRaceNameWindow();
			this.mRunHorse = control.CreateRunHorseWindow();
			this.mDataWindow = control.CreateDataWindow();
		}
	}
}

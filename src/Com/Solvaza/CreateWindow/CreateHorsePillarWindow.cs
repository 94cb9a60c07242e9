/*
 * Builds the horse-pillar screen from four windows: global navigation, race name, running horses
 * and the pillar view. GetData runs on a worker thread while CreateWindows builds the windows,
 * then DispWindow joins. On success DispWindow fills the windows and chooses one of two dispose
 * patterns, depending on the light-user setting and the fetched special flag and state. A
 * successful fetch stores the condition, switches the main display to HorsePillar, and publishes
 * the race ID, special flag and state to CMN. DispWindow then reads these back from CMN.
 */
namespace Com.Solvaza.CreateWindow
{
	public class CreateHorsePillarWindow : Com.Solvaza.TorrelinInterface.ICreateWindow
	{
		private static CreateWindow.CreateHorsePillarWindow mInstance;

		private static Com.Solvaza.SearchCondition.HorsePillarSearchCondition mBeforeCondition;

		private Com.Solvaza.TorrelinInterface.BaseInterface mGlobalNavi;

		private Com.Solvaza.TorrelinInterface.BaseInterface mHorsePillar;

		private Com.Solvaza.TorrelinInterface.BaseInterface mRaceName;

		private Com.Solvaza.TorrelinInterface.BaseInterface mRunHorse;

		private Com.Solvaza.SearchCondition.HorsePillarSearchCondition mSearchCondition;

		private Com.Solvaza.DataClass.RaceNameDataClass mRaceNameData;

		private Com.Solvaza.DataClass.RunHorseDataClass mRunHorseData;

		private Com.Solvaza.DataClass.HorsePillarDataClass mHorsePillarData;

		private Com.Solvaza.DataClass.GlobalNaviDataClass mGlobalNaviData;

		private int mResult;

		public static CreateWindow.CreateHorsePillarWindow GetInstance(Com.Solvaza.SearchCondition.HorsePillarSearchCondition sc)
		{
			if (CreateWindow.CreateHorsePillarWindow.mInstance == null)
			{
				CreateWindow.CreateHorsePillarWindow.mInstance = new CreateWindow.CreateHorsePillarWindow();
				// Seeded from the first request's RaceID. CreateCurrentWindow may later change the
				// returned condition's PageIndex in place.
				CreateWindow.CreateHorsePillarWindow.mBeforeCondition = new Com.Solvaza.SearchCondition.HorsePillarSearchCondition(sc.RaceID);
			}
			CreateWindow.CreateHorsePillarWindow.mInstance.mSearchCondition = sc;
			return CreateWindow.CreateHorsePillarWindow.mInstance;
		}

		public static Com.Solvaza.SearchCondition.HorsePillarSearchCondition GetCurrentCondition()
		{
			return CreateWindow.CreateHorsePillarWindow.mBeforeCondition;
		}

		public void GetData()
		{
			DataFetch.HorsePillarLoader clientAccess = new DataFetch.HorsePillarLoader(this.mSearchCondition);
			this.mRaceNameData = new Com.Solvaza.DataClass.RaceNameDataClass();
			this.mRunHorseData = new Com.Solvaza.DataClass.RunHorseDataClass();
			this.mHorsePillarData = new Com.Solvaza.DataClass.HorsePillarDataClass();
			// Unlike the other screens, the navigation data is created before the fetch and passed
			// to the loader to fill. The HorsePillar flag is added only on success.
			this.mGlobalNaviData = new Com.Solvaza.DataClass.GlobalNaviDataClass();
			// Any non-zero result leaves the shared CMN values and mBeforeCondition unchanged.
			this.mResult = clientAccess.GetData(this.mGlobalNaviData, this.mRaceNameData, this.mRunHorseData, this.mHorsePillarData);
			if (this.mResult == 0)
			{
				this.mGlobalNaviData.HorsePillar = true;
				CreateWindow.CreateHorsePillarWindow.mBeforeCondition.SaveCondition(this.mSearchCondition, CreateWindow.CreateHorsePillarWindow.mBeforeCondition);
				Com.Solvaza.Common.CMN.GmemCurrentMainDisplayType = Com.Solvaza.Common.DisplayType.HorsePillar;
				Com.Solvaza.Common.CMN.GmemRaceId = this.mRaceNameData.StRace.strRaceId;
				// DispWindow reads GmemSpecialFlg and GmemState back after Join to choose the
				// window layout, so they must be set here before the worker thread ends.
				Com.Solvaza.Common.CMN.GmemSpecialFlg = this.mRunHorseData.StSpecial.iSpecial;
				Com.Solvaza.Common.CMN.GmemState = this.mRunHorseData.StSpecial.sState;
			}
		}

		public void DispWindow(Com.Solvaza.TorrelinInterface.ITotalControl control)
		{
			System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(this.GetData));
			thread.CurrentCulture = Com.Solvaza.Common.CMN.MyCulture;
			thread.Start();
			this.CreateWindows(control);
			// After Join, the CMN values and data fields written by GetData are complete.
			thread.Join();
			if (!string.IsNullOrEmpty(DataFetch.RaceDataGateway.MLicenseType))
			{
				control.InstanceLicenseClass();
			}
			control.FormSizeReset();
			switch (this.mResult)
			{
			case 0:
				this.mHorsePillar.SetData(this.mHorsePillarData);
				this.mRaceName.SetData(this.mRaceNameData);
				// The running-horse window is filled unless all three of these hold: light user,
				// special flag 0 and state "20". For example, a light user with special flag 1
				// still gets the running horses.
				if (!Com.Solvaza.Common.CMN.LightUser || Com.Solvaza.Common.CMN.GmemSpecialFlg != 0 || Com.Solvaza.Common.CMN.GmemState != "20")
				{
					this.mRunHorse.SetData(this.mRunHorseData);
				}
				this.mGlobalNavi.SetData(this.mGlobalNaviData);
				// This is the exact opposite of the condition above, so exactly one of the two
				// dispose patterns is used.
				if (Com.Solvaza.Common.CMN.LightUser && Com.Solvaza.Common.CMN.GmemSpecialFlg == 0 && Com.Solvaza.Common.CMN.GmemState == "20")
				{
					control.DisposeWindows(new bool[]
					{
						true,
						false,
						false,
						false,
						false,
						false,
						true,
						true,
						false,
						false,
						false,
						false,
						false
					});
				}
				else
				{
					// This pattern differs from the light-user one only in the sixth flag. That
					// flag is also set on the Data and Expect screens, which fill a running-horse
					// window.
					control.DisposeWindows(new bool[]
					{
						true,
						false,
						false,
						false,
						false,
						true,
						true,
						true,
						false,
						false,
						false,
						false,
						false
					});
				}
				// The form size is reset a second time here, after DisposeWindows has changed
				// which windows remain.
				control.FormSizeReset();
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
			this.mHorsePillar = control.CreateHorsePillarWindow();
		}
	}
}

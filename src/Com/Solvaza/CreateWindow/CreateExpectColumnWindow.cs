/*
 * Builds the expect-column window, a single window that is filled or closed after its data loads.
 * DispWindow fetches on a worker thread while the window is created, joins, then sets the data or
 * shows the error and closes the window. GetInstance keeps one shared builder. The static
 * mBeforeCondition, returned by GetCurrentCondition, is updated only after a successful fetch. The
 * builder changes neither the current main display nor the form size, so screen refreshes do not
 * target it.
 */
namespace Com.Solvaza.CreateWindow
{
	public class CreateExpectColumnWindow : Com.Solvaza.TorrelinInterface.ICreateWindow
	{
		private static CreateWindow.CreateExpectColumnWindow mInstance;

		private static Com.Solvaza.SearchCondition.ExpectColumnSearchCondition mBeforeCondition;

		private Com.Solvaza.SearchCondition.ExpectColumnSearchCondition mSearchCondition;

		private Com.Solvaza.DataClass.ExpectColumnDataClass mColumnData;

		private Com.Solvaza.TorrelinInterface.BaseInterface mExpectColumnWindow;

		private int mResult;

		public static CreateWindow.CreateExpectColumnWindow GetInstance(Com.Solvaza.SearchCondition.ExpectColumnSearchCondition sc)
		{
			if (CreateWindow.CreateExpectColumnWindow.mInstance == null)
			{
				CreateWindow.CreateExpectColumnWindow.mInstance = new CreateWindow.CreateExpectColumnWindow();
				// The comparison condition is seeded from the first request's RaceID and KisyaID.
				CreateWindow.CreateExpectColumnWindow.mBeforeCondition = new Com.Solvaza.SearchCondition.ExpectColumnSearchCondition(sc.RaceID, sc.KisyaID);
			}
			CreateWindow.CreateExpectColumnWindow.mInstance.mSearchCondition = sc;
			return CreateWindow.CreateExpectColumnWindow.mInstance;
		}

		public static Com.Solvaza.SearchCondition.ExpectColumnSearchCondition GetCurrentCondition()
		{
			return CreateWindow.CreateExpectColumnWindow.mBeforeCondition;
		}

		public void GetData()
		{
			DataFetch.ExpectColumnFetcher clientAccess = new DataFetch.ExpectColumnFetcher(this.mSearchCondition);
			this.mColumnData = new Com.Solvaza.DataClass.ExpectColumnDataClass();
			this.mResult = clientAccess.GetData(this.mColumnData);
			// Only mBeforeCondition is updated on success. CMN.GmemCurrentMainDisplayType is left
			// as it was.
			if (this.mResult == 0)
			{
				CreateWindow.CreateExpectColumnWindow.mBeforeCondition.SaveCondition(this.mSearchCondition, CreateWindow.CreateExpectColumnWindow.mBeforeCondition);
			}
		}

		public void DispWindow(Com.Solvaza.TorrelinInterface.ITotalControl control)
		{
			System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(this.GetData));
			thread.CurrentCulture = Com.Solvaza.Common.CMN.MyCulture;
			thread.Start();
			this.CreateWindows(control);
			thread.Join();
			if (!string.IsNullOrEmpty(DataFetch.RaceDataGateway.MLicenseType))
			{
				control.InstanceLicenseClass();
			}
			// There is no FormSizeReset or DisposeWindows here. The other windows stay as they
			// are.
			switch (this.mResult)
			{
			case 0:
				this.mExpectColumnWindow.SetData(this.mColumnData);
				return;
			default:
				Com.Solvaza.Common.CommonDialog.MSG_GetDataErr(this.mResult);
				// On failure the window created in CreateWindows is closed after the error dialog,
				// so no empty window remains.
				this.mExpectColumnWindow.OwnClose();
				return;
			}
		}

		public void CreateWindows(Com.Solvaza.TorrelinInterface.ITotalControl control)
		{
			this.mExpectColumnWindow = control.CreateExpectColumnWindow();
		}
	}
}

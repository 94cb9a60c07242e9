/*
 * Builds the column-list screen. DispWindow starts GetData on a worker thread and creates the
 * window on the calling thread at the same time, then joins and either fills the window or shows
 * the error code. GetInstance keeps one shared builder and replaces its request condition on each
 * call. A successful fetch passes that condition to SaveCondition on the static mBeforeCondition,
 * which GetCurrentCondition returns, and marks ColumnList as the current main display.
 */
namespace Com.Solvaza.CreateWindow
{
	public class CreateColumnListWindow : Com.Solvaza.TorrelinInterface.ICreateWindow
	{
		private static CreateWindow.CreateColumnListWindow mInstance;

		/// <summary>
		/// Seeded from the RaceID of the first GetInstance call. After that it changes only through
		/// SaveCondition after a successful fetch, so a failed load keeps the previous condition.
		/// </summary>
		private static Com.Solvaza.SearchCondition.ColumnListSearchCondition mBeforeCondition;

		private Com.Solvaza.SearchCondition.ColumnListSearchCondition mSearchCondition;

		private Com.Solvaza.TorrelinInterface.BaseInterface mColumnWindow;

		private Com.Solvaza.DataClass.ColumnListDataClass mColumnData;

		private int mResult;

		public static CreateWindow.CreateColumnListWindow GetInstance(Com.Solvaza.SearchCondition.ColumnListSearchCondition sc)
		{
			if (CreateWindow.CreateColumnListWindow.mInstance == null)
			{
				CreateWindow.CreateColumnListWindow.mInstance = new CreateWindow.CreateColumnListWindow();
				CreateWindow.CreateColumnListWindow.mBeforeCondition = new Com.Solvaza.SearchCondition.ColumnListSearchCondition(sc.RaceID);
			}
			// The singleton is reused, so each call overwrites the condition that the next GetData
			// will fetch with.
			CreateWindow.CreateColumnListWindow.mInstance.mSearchCondition = sc;
			return CreateWindow.CreateColumnListWindow.mInstance;
		}

		public static Com.Solvaza.SearchCondition.ColumnListSearchCondition GetCurrentCondition()
		{
			return CreateWindow.CreateColumnListWindow.mBeforeCondition;
		}

		public void GetData()
		{
			DataFetch.ColumnListFetcher clientAccess = new DataFetch.ColumnListFetcher(this.mSearchCondition);
			this.mColumnData = new Com.Solvaza.DataClass.ColumnListDataClass();
			// A result of 0 means success. Any other value is a failure code that DispWindow
			// passes to the error dialog.
			this.mResult = clientAccess.GetData(this.mColumnData);
			if (this.mResult == 0)
			{
				CreateWindow.CreateColumnListWindow.mBeforeCondition.SaveCondition(this.mSearchCondition, CreateWindow.CreateColumnListWindow.mBeforeCondition);
				Com.Solvaza.Common.CMN.GmemCurrentMainDisplayType = Com.Solvaza.Common.DisplayType.ColumnList;
			}
		}

		public void DispWindow(Com.Solvaza.TorrelinInterface.ITotalControl control)
		{
			System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(this.GetData));
			// The worker thread takes CMN.MyCulture instead of the default thread culture, so
			// culture-sensitive formatting or parsing during the fetch uses the application's
			// culture.
			thread.CurrentCulture = Com.Solvaza.Common.CMN.MyCulture;
			thread.Start();
			this.CreateWindows(control);
			// Join must come before mResult and mColumnData are read, because the worker thread
			// writes them.
			thread.Join();
			if (!string.IsNullOrEmpty(DataFetch.RaceDataGateway.MLicenseType))
			{
				control.InstanceLicenseClass();
			}
			control.FormSizeReset();
			switch (this.mResult)
			{
			case 0:
				this.mColumnWindow.SetData(this.mColumnData);
				// The thirteen flags are read by position in DisposeWindows. This screen sets only
				// the fifth.
				control.DisposeWindows(new bool[]
				{
					false,
					false,
					false,
					false,
					true,
					false,
					false,
					false,
					false,
					false,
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
			this.mColumnWindow = control.CreateColumnListWindow();
		}
	}
}

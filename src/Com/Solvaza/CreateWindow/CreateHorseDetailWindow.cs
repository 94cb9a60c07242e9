/*
 * Loads and shows one horse's detail in its own window. DispWindow fetches on a worker thread
 * while the window is created, joins, then fills the window or shows the error and closes it.
 * GetData keeps the previous detail object when the same horse is requested again, and ClearData
 * forces a fresh one. The static mBeforeCondition records the last successfully loaded horse,
 * which is the value the reuse check compares against.
 */
namespace Com.Solvaza.CreateWindow
{
	public class CreateHorseDetailWindow : Com.Solvaza.TorrelinInterface.ICreateWindow
	{
		private static CreateWindow.CreateHorseDetailWindow mInstance;

		private static Com.Solvaza.SearchCondition.HorseDetailSearchCondition mBeforeCondition;

		private Com.Solvaza.SearchCondition.HorseDetailSearchCondition mSearchCondition;

		private Com.Solvaza.DataClass.HorseDetailDataClass mDetailData;

		private Com.Solvaza.TorrelinInterface.BaseInterface mDetailWindow;

		private int mResult;

		public static CreateWindow.CreateHorseDetailWindow GetInstance(Com.Solvaza.SearchCondition.HorseDetailSearchCondition sc)
		{
			if (CreateWindow.CreateHorseDetailWindow.mInstance == null)
			{
				CreateWindow.CreateHorseDetailWindow.mInstance = new CreateWindow.CreateHorseDetailWindow();
				// The comparison condition is seeded from the first request's typeID and HorseID.
				CreateWindow.CreateHorseDetailWindow.mBeforeCondition = new Com.Solvaza.SearchCondition.HorseDetailSearchCondition(sc.typeID, sc.HorseID);
			}
			CreateWindow.CreateHorseDetailWindow.mInstance.mSearchCondition = sc;
			return CreateWindow.CreateHorseDetailWindow.mInstance;
		}

		public static Com.Solvaza.SearchCondition.HorseDetailSearchCondition GetCurrentCondition()
		{
			return CreateWindow.CreateHorseDetailWindow.mBeforeCondition;
		}

		public void GetData()
		{
			DataFetch.HorseDetailFetcher clientAccess = new DataFetch.HorseDetailFetcher(this.mSearchCondition);
			// The existing detail object is passed to the fetcher again only if it exists and the
			// HorseID matches the last successful load. For example, after horse A loads, another
			// request for A refills the same object, while a request for B gets a new one. If B
			// fails, mBeforeCondition still holds A, so the next B request also gets a new object.
			if (this.mDetailData == null || CreateWindow.CreateHorseDetailWindow.mInstance.mSearchCondition.HorseID != CreateWindow.CreateHorseDetailWindow.mBeforeCondition.HorseID)
			{
				this.mDetailData = new Com.Solvaza.DataClass.HorseDetailDataClass();
			}
			// The result code is set on every call. mBeforeCondition moves to the new horse only
			// on success.
			this.mResult = clientAccess.GetData(this.mDetailData);
			if (this.mResult == 0)
			{
				CreateWindow.CreateHorseDetailWindow.mBeforeCondition.SaveCondition(this.mSearchCondition, CreateWindow.CreateHorseDetailWindow.mBeforeCondition);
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
			switch (this.mResult)
			{
			case 0:
				this.mDetailWindow.SetData(this.mDetailData);
				return;
			default:
				Com.Solvaza.Common.CommonDialog.MSG_GetDataErr(this.mResult);
				// The window is closed on failure, so a failed load leaves no detail window open.
				this.mDetailWindow.OwnClose();
				return;
			}
		}

		public void CreateWindows(Com.Solvaza.TorrelinInterface.ITotalControl control)
		{
			this.mDetailWindow = control.CreateHorseDetailWindow();
		}

		/// <summary>
		/// Setting the field to null makes the next GetData create a new detail object, even for
		/// the same horse.
		/// </summary>
		public void ClearData()
		{
			this.mDetailData = null;
		}
	}
}

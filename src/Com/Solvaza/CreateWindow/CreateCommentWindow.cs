/*
 * Builds the comment screen from three windows: global navigation, race name and the comment
 * popup. DispWindow runs GetData on a worker thread while CreateWindows builds the windows, then
 * joins. On success it fills all three windows. On failure it leaves them empty and shows the
 * error code. A successful fetch stores the condition in the static mBeforeCondition, switches the
 * current main display to Comment, and publishes the race ID and special flag to the shared CMN
 * state.
 */
namespace Com.Solvaza.CreateWindow
{
	public class CreateCommentWindow : Com.Solvaza.TorrelinInterface.ICreateWindow
	{
		private static CreateWindow.CreateCommentWindow mInstance;

		private static Com.Solvaza.SearchCondition.CommentSearchCondition mBeforeCondition;

		private Com.Solvaza.SearchCondition.CommentSearchCondition mSearchCondition;

		private Com.Solvaza.DataClass.CommentDataClass mCommentData;

		private Com.Solvaza.DataClass.RaceNameDataClass mRaceNameData;

		private Com.Solvaza.TorrelinInterface.BaseInterface mGlobalNavi;

		private Com.Solvaza.TorrelinInterface.BaseInterface mRaceName;

		private Com.Solvaza.TorrelinInterface.BaseInterface mCommentPopup;

		private Com.Solvaza.DataClass.GlobalNaviDataClass mGlobalNaviData;

		private int mResult;

		public static CreateWindow.CreateCommentWindow GetInstance(Com.Solvaza.SearchCondition.CommentSearchCondition sc)
		{
			if (CreateWindow.CreateCommentWindow.mInstance == null)
			{
				CreateWindow.CreateCommentWindow.mInstance = new CreateWindow.CreateCommentWindow();
				// The comparison condition is seeded from the RaceID of the first request only.
				// Later requests reuse this object, which SaveCondition updates.
				CreateWindow.CreateCommentWindow.mBeforeCondition = new Com.Solvaza.SearchCondition.CommentSearchCondition(sc.RaceID);
			}
			CreateWindow.CreateCommentWindow.mInstance.mSearchCondition = sc;
			return CreateWindow.CreateCommentWindow.mInstance;
		}

		/// <summary>
		/// The condition of the last successful load, as the other screens return it.
		/// </summary>
		public static Com.Solvaza.SearchCondition.CommentSearchCondition GetCurrentCondition()
		{
			return CreateWindow.CreateCommentWindow.mBeforeCondition;
		}

		public void GetData()
		{
			DataFetch.CommentFetcher clientAccess = new DataFetch.CommentFetcher(this.mSearchCondition);
			this.mRaceNameData = new Com.Solvaza.DataClass.RaceNameDataClass();
			this.mCommentData = new Com.Solvaza.DataClass.CommentDataClass();
			// The fetcher fills both data objects in one call and returns 0 on success.
			this.mResult = clientAccess.GetData(this.mCommentData, this.mRaceNameData);
			if (this.mResult == 0)
			{
				// The navigation data is created only after a successful fetch, with its Comment
				// flag set. After a failure it is not rebuilt and stays as it was.
				this.mGlobalNaviData = new Com.Solvaza.DataClass.GlobalNaviDataClass();
				this.mGlobalNaviData.Comment = true;
				CreateWindow.CreateCommentWindow.mBeforeCondition.SaveCondition(this.mSearchCondition, CreateWindow.CreateCommentWindow.mBeforeCondition);
				Com.Solvaza.Common.CMN.GmemCurrentMainDisplayType = Com.Solvaza.Common.DisplayType.Comment;
				// CreateDataWindow.GetInstance reads GmemRaceId when it seeds its condition, so
				// the comment screen's race carries over to the next screen that reads it.
				Com.Solvaza.Common.CMN.GmemRaceId = this.mRaceNameData.StRace.strRaceId;
				Com.Solvaza.Common.CMN.GmemSpecialFlg = this.mCommentData.StSpecial.iSpecial;
			}
		}

		public void DispWindow(Com.Solvaza.TorrelinInterface.ITotalControl control)
		{
			System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(this.GetData));
			thread.CurrentCulture = Com.Solvaza.Common.CMN.MyCulture;
			thread.Start();
			this.CreateWindows(control);
			// mResult and the data fields are read only after Join, because the worker thread
			// writes them.
			thread.Join();
			if (!string.IsNullOrEmpty(DataFetch.RaceDataGateway.MLicenseType))
			{
				control.InstanceLicenseClass();
			}
			control.FormSizeReset();
			// On a non-zero result, none of the windows receives data and DisposeWindows is not
			// called.
			switch (this.mResult)
			{
			case 0:
				this.mCommentPopup.SetData(this.mCommentData);
				this.mRaceName.SetData(this.mRaceNameData);
				this.mGlobalNavi.SetData(this.mGlobalNaviData);
				// Position-based flags for DisposeWindows. Here the first, eighth and thirteenth
				// are set.
				control.DisposeWindows(new bool[]
				{
					true,
					false,
					false,
					false,
					false,
					false,
					false,
					true,
					false,
					false,
					false,
					false,
					true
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
			this.mCommentPopup = control.CreateCommentWindow();
		}
	}
}

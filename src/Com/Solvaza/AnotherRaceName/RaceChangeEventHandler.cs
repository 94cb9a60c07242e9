//===============================================================
//  RaceChangeEventHandler.cs  レース変更通知のデリゲート群
//===============================================================

namespace Com.Solvaza.AnotherRaceName {
	/// <summary>
	/// レース画面から再開催を呼出すイベントのデリゲート定義
	/// </summary>
	/// <param name="strRaceID"></param>
	public delegate void RaceChangeEventHandler(string strRaceID);
}

namespace Com.Solvaza.Common
{
	/// <summary>自分のページのタイプを表す。</summary>
	public enum MyPageType
	{
		/// <summary>集計</summary>
		Syusi,
		/// <summary>お気に入り</summary>
		Favorite,
	}
}

/*
 * Gives the index of each tab of a summary screen and of each column within every tab. Values
 * count up from 0 in declaration order, so the last member of each enum, TabCount or ColumnCount,
 * equals the number of members before it; SyusiTabIndex.TabCount is 10. Members with the same name
 * sit at different positions in different enums, so each tab's own enum must be used for its
 * columns.
 */
namespace Com.Solvaza.Common
{
	/// <summary>集計画面のタブのインデックス番号を表す</summary>
	public enum SyusiTabIndex
	{
		/// <summary>レース単位</summary>
		Race,
		/// <summary>日単位</summary>
		Daily,
		/// <summary>月単位</summary>
        Monthly,
		/// <summary>開催単位</summary>
        Kaisai,
		/// <summary>登録頭数単位</summary>
        Tohyo,
		/// <summary>クラス単位</summary>
        Class,
		/// <summary>コース単位</summary>
        Course,
        /// <summary>場別</summary>
        Jyo,
		/// <summary>騎手単位</summary>
        Jockey,
		/// <summary>調教師単位</summary>
        Tyokyosi,
		/// <summary>単位数</summary>
        TabCount
	}

	/// <summary>日単位のタブが持つカラムのインデックス番号を表す</summary>
	public enum SyusiTabIndexDaily
	{
		/// <summary>
		/// Six columns: Date is 0, Tekityuritu is 5 and ColumnCount is 6.
		/// </summary>
		Date, Konyugaku, Haraimodosi, Syusi, Kaisyuritu, Tekityuritu, ColumnCount
	}

	/// <summary>レース単位のタブが持つカラムのインデックス番号を表す</summary>
	public enum SyusiTabIndexRace
	{
        /// <summary>
        /// Four leading columns shift the shared ones, so Konyugaku is 4 here instead of 1, and
        /// ColumnCount is 8.
        /// </summary>
        Date, Kaisai, Raceno, Racename, Konyugaku, Haraimodosi, Syusi, Kaisyuritu, ColumnCount
	}

	/// <summary>月単位のタブが持つカラムのインデックス番号を表す</summary>
	public enum SyusiTabIndexMonthly
	{
		/// <summary>
		/// This enum and each one after it end with Ruikei at index 6, giving a ColumnCount of 7.
		/// </summary>
		Date2, Konyugaku, Haraimodosi, Syusi, Kaisyuritu, Tekityuritu, Ruikei, ColumnCount
	}

	/// <summary>開催単位のタブが持つカラムのインデックス番号を表す</summary>
	public enum SyusiTabIndexKaisai
	{
		Kaisai, Konyugaku, Haraimodosi, Syusi, Kaisyuritu, Tekityuritu, Ruikei, ColumnCount
	}

	/// <summary>登録頭数単位のタブが持つカラムのインデックス番号を表す</summary>
	public enum SyusiTabIndexTohyo
	{
		Tohyo, Konyugaku, Haraimodosi, Syusi, Kaisyuritu, Tekityuritu, Ruikei, ColumnCount
	}

	/// <summary>クラス単位のタブが持つカラムのインデックス番号を表す</summary>
	public enum SyusiTabIndexClass
	{
		Class, Konyugaku, Haraimodosi, Syusi, Kaisyuritu, Tekityuritu, Ruikei, ColumnCount
	}

	/// <summary>コース単位のタブが持つカラムのインデックス番号を表す</summary>
	public enum SyusiTabIndexCourse
	{
		Course, Konyugaku, Haraimodosi, Syusi, Kaisyuritu, Tekityuritu, Ruikei, ColumnCount
	}
    /// <summary>場別のタブが持つカラムのインデックス番号を表す</summary>
    public enum SyusiTabIndexJyo
    {
        Jyo, Konyugaku, Haraimodosi, Syusi, Kaisyuritu, Tekityuritu, Ruikei, ColumnCount
    }

	/// <summary>騎手単位のタブが持つカラムのインデックス番号を表す</summary>
	public enum SyusiTabIndexJockey
	{
		Jockey, Konyugaku, Haraimodosi, Syusi, Kaisyuritu, Tekityuritu, Ruikei, ColumnCount
	}

	/// <summary>調教師単位のタブが持つカラムのインデックス番号を表す</summary>
    public enum SyusiTabIndexTyokyosi
	{
		Tyokyosi, Konyugaku, Haraimodosi, Syusi, Kaisyuritu, Tekityuritu, Ruikei, ColumnCount
	}
}

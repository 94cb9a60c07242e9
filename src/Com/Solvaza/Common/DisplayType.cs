namespace Com.Solvaza.Common
{
	/// <summary>画面の種類を表す。</summary>
	public enum DisplayType
	{
        /// <summary>レース</summary>
        TwRace,
        /// <summary>変更点表示</summary>
        TwChange,
		/// <summary>自分のページ</summary>	
		TwFavorite,
        /// <summary>当選金</summary>
        TwPayOut,
        /// <summary>レース詳細　成績</summary>
        DetailResult,
        /// <summary>レース詳細　条件</summary>
        DetailCondition,
        /// <summary>レース詳細　騎手</summary>
        DetailJockey,
        /// <summary>レース詳細　ローテーション</summary>
        DetailRotation,
        /// <summary>レース詳細　コース</summary>
        DetailCourse,
        /// <summary>レース詳細　血統</summary>
        DetailKinhaca,
        /// <summary>レース詳細　クラス</summary>
        DetailClass,
        /// <summary>レース詳細　距離</summary>
        DetailDistance,
        /// <summary>レース詳細　斤量</summary>
        DetailWeight,
        /// <summary>集計　オッズ</summary>						
        Odd,
		/// <summary>トップページ</summary>						
		TopPage,
		/// <summary>馬柱</summary>
		HorsePillar,
        /// <summary>予想</summary>
        Expect,
		/// <summary>予想　コラム</summary>
        ExpectColumn,
		/// <summary>予想　任せたコラム</summary>
        ColumnList,

        /// <summary>見解</summary>
        Comment,
        
        /// <summary>データ</summary>
        Data,
		/// <summary>過去レース成績</summary>
		PastRace,
		/// <summary>今週レース成績</summary>
		ThisWeekRace,
		/// <summary>調教</summary>
		Training,

        /// <summary>表示なし</summary>												
		None = -1,
	}
}

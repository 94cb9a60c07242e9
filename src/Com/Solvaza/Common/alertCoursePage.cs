namespace Com.Solvaza.Common
{
    /// <summary>[コース別]　警告のメッセージを格納する</summary>
    public enum alertCoursePage
    {
        /// <summary>スタンダードコース入会時、トップ、軽量馬をクリックした時</summary>		
        LIGHT_USER = 1,
        /// <summary>メモ帳コース、スタンダードコース未入会時、トップ、軽量馬をクリックした時</summary>		
        NOT_MOTO_USER,
        /// <summary>軽量馬画面にアクセスした時</summary>		
        LIGHT_USER_PAGE,
        /// <summary>Topタブプレミアム未入会時</summary>		
        TOP_TYPE0,
        /// <summary>Topタブプレミアム入会時</summary>		
        TOP_TYPE4,
        /// <summary>レース移動プレミアム未入会時</summary>		
        RACEMOVE_TYPE0,
        /// <summary>レース移動プレミアム入会時</summary>		
        RACEMOVE_TYPE4,
        /// <summary>集計プレミアム未入会時</summary>		
        SYUSHI_TYPE0,

        /// <summary>みんなの予想プレミアム入会時の時</summary>		
        USERYOSO_TYPE4,
        /// <summary>みんなの予想入会時にみんなの予想リンクを見る時</summary>		
        TOP_USER_YOSO,
        /// <summary>トップの馬を見るリンクをクリックした時</summary>		
        TOP_YOSO_TYPE0,
        /// <summary>トップの馬を見るリンクをクリックした時</summary>		
        TOP_YOSO_TYPE4,
        /// <summary>データ画面へアクセスする際</summary>		
        DATA_TYPE0,
        /// <summary>データ画面へアクセスする際</summary>		
        DATA_TYPE4,
        /// <summary>データ画面でスピード指数の見方リンクをクリックする際</summary>		
        DATA_SPEED_TYPE0,
        /// <summary>データ画面でスピード指数の見方リンクをクリックする際</summary>		
        DATA_SPEED_TYPE4,
        /// <summary>馬柱画面で騎手データ（１）・（２）をクリックした時</summary>		
        HORSEPILLAR_KISYA_TYPE0,
        /// <summary>馬柱画面で騎手データ（１）・（２）をクリックした時</summary>		
        HORSEPILLAR_KISYA_TYPE4
    }
}

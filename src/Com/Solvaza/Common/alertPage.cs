namespace Com.Solvaza.Common
{
    /// <summary>[ページ種別]　警告のメッセージを格納する</summary>
    public enum alertPage
    {            
        /// <summary>DELキー押下時</summary>		
        SETUP_DEL,
        /// <summary>インターネット投票画面でのF3/F6/F1/F2押下時</summary>		
        SETUP_IPAT,
        /// <summary>オッズ表示時</summary>		
        ODDS,
        /// <summary>集計でのコース未加入時</summary>		
        CORSE_LIMIT,
        /// <summary>集計でのコース未加入時　クリック時</summary>		
        CORSE_CLICK,
        /// <summary>購入表で買う時</summary>		
        PURCHES_BUY, 
        /// <summary>購入表で買う場合　制限時</summary>		
        PURCHES_LIMIT,
        /// <summary>購入表で買う場合　変更時</summary>		
        PURCHES_CHANGE,
        /// <summary>購入表で買う場合　変更時　クリック</summary>		
        PURCHES_CHANGE_CLICK,
        /// <summary>購入表からi-Patでしか買えないと表示</summary>		
        PURCHES_IPAT_STOP,
        /// <summary>購入表からi-Patでしか買えないと表示　クリック</summary>		
        PURCHES_IPAT_STOP_CLICK,

        /// <summary>タブのTOP表示でプレミアム未加入で見る時</summary>		
        TOP_RACELIMIT_TYPE0,
        /// <summary>タブのTOP表示でプレミアム加入で見る時</summary>		
        TOP_RACELIMIT_TYPE4,
        /// <summary>レース移動でプレミアム未加入で見る時</summary>		
        MOVE_RACELIMIT_TYPE0,
        /// <summary>レース移動でプレミアム加入で見る時</summary>		
        MOVE_RACELIMIT_TYPE4,
        /// <summary>集計でプレミアム未加入で見る時</summary>		
        SYUSHI_RACELIMIT_TYPE0,
        /// <summary>プレミアム加入時に見解登録してる馬を見る時</summary>		
        CHECK_HORSE_TYPE4,
        /// <summary>プレミアム未加入で見解登録してる馬を見る時</summary>		
        CHECK_HORSE_TYPE0,
        /// <summary>"オモシロ見解"に当日夜メッセージを書き"UMAコラム"にレース終了~翌日17時にメッセージを書いた時</summary>		
        TOP_NICKNAME_TYPE4,           
        /// <summary>集計でプレミアム加入で見る時</summary>		
        SYUSHI_TYPE4,

        /// <summary>トップの馬を見るリンクをクリックした時</summary>		
        TOP_UMAYOSO_TYPE4,
        /// <summary>トップの馬を見るリンクをクリックした時</summary>		
        TOP_UMAYOSO_TYPE0,
        /// <summary>トップのみんなの予想リンクをクリックした時</summary>		
        TOP_USERYOSO_TYPE4,
        /// <summary>馬の調教画面を見る時</summary>		
        HORSE_TRAINING_TYPE0,
        /// <summary>馬の調教画面を見る時</summary>		
        HORSE_TRAINING_TYPE4,
        /// <summary>トップのぼくのかんがえたコラムでぼくのかんがえたニックネームを作成していない場合</summary>		
        TOP_NONICKNAME,
        /// <summary>速報最新のリンクを見る時</summary>		
        TRAINING_SOKUHO_TYPE0,
        /// <summary>速報最新のリンクを見る時</summary>		
        TRAINING_SOKUHO_TYPE4,
        /// <summary>最終オッズ表示時</summary>		
        ODDS_TYPE0,
        /// <summary>最終オッズ表示時</summary>		
        ODDS_TYPE4,
    };
}

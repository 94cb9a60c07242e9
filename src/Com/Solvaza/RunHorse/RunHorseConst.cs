namespace Com.Solvaza.RunHorse
{
    /// <summary>
    /// 出走表の定義
    /// </summary>
    public class RunHorseConst
    {
        #region データ生成
        /// <summary>
        /// 騎手・調教師・斤量・体重データの種類
        /// </summary>
        public enum DataKind
        {
            /// <summary>騎手</summary>
            Jockey,

            /// <summary>調教師</summary>
            Trainer,

            /// <summary>斤量</summary>
            Kinryo,

            /// <summary>体重</summary>
            Weight,

            /// <summary>オッズ</summary>
            Odds
        }
        #endregion

        #region 行、列の情報
        /// <summary>
        /// 縦表示設定モードの出馬場横幅
        /// </summary>
        public const int CellWidth_Tate = 53;

        /// <summary>
        /// 縦表示設定モードの各情報を表示するセルの高さ
        /// </summary>
        public const int HorseCellHeight_Tate = 161;

        /// <summary>
        /// 縦表示設定モードのその他の情報を表示するセルの高さ
        /// </summary>
        public const int OthersCellHeight_Tate = 15;

        /// <summary>
        /// 横表示設定モードの馬印セルの横幅
        /// </summary>
        public const int TorrelinKigoCellWidth_Yoko = 35;

        /// <summary>
        /// 横表示設定モードの馬情報セルの横幅
        /// </summary>
        public const int HorseCellWidth_Yoko = 115;

        /// <summary>
        /// 横表示設定モードの騎手情報セルの横幅
        /// </summary>
        public const int JockeyCellWidth_Yoko = 50;

        /// <summary>
        /// 横表示設定モードの調教師情報セルの横幅
        /// </summary>
        public const int TrainerCellWidth_Yoko = 40;

        /// <summary>
        /// 横表示設定モードの斤量・体重情報セルの横幅
        /// </summary>
        public const int WeightCellWidth_Yoko = 38;

        /// <summary>
        /// 横表示設定モードのオッズ情報セルの横幅
        /// </summary>
        public const int OddsCellWidth_Yoko = 45;

        /// <summary>
        /// 横表示設定モードの横行の高さ
        /// </summary>
        public const int CellHeight_Yoko = 32;
        #endregion

        #region コンボボックスのサイズ
        /// <summary>
        /// 縦表示設定モードのコンボボックスの横幅
        /// </summary>
        public const int ComboBoxWidth_Tate = 54;

        /// <summary>
        /// 縦表示設定モードのコンボボックスの高さ
        /// </summary>
        public const int ComboBoxHeight_Tate = 15;
        #endregion

        #region パネルのサイズ
        /// <summary>
        /// 縦表示設定モードのタイトルの横幅
        /// </summary>
        public const int TitleWidth_Tate = 62;

        /// <summary>
        /// 縦表示設定モードの枠の横幅
        /// </summary>
        public const int WakuWidth_Tate = 955;

        /// <summary>
        /// 縦表示設定モードのタイトルから枠までの高さ
        /// </summary>
        public const int WakuHeight_Tate = 17;

        /// <summary>
        /// 縦表示設定モードのコンボボックスパネルの横幅
        /// </summary>
        public const int ComboPanelWidth_Tate = 955;

        /// <summary>
        /// 縦表示設定モードのコンボボックスパネルの高さ
        /// </summary>
        public const int ComboPanelHeight_Tate = 22;

        /// <summary>
        /// 縦表示設定モードの出馬表の横幅
        /// </summary>
        public const int HorseGridWidth_Tate = 957;

        /// <summary>
        /// 縦表示設定モードの出馬表の高さ
        /// </summary>
        public const int HorseGridHeight_Tate = 238;

        /// <summary>
        /// 縦表示設定モードの情報パネルの横幅
        /// </summary>
        public const int ExpectPanelWidth_Tate = 954;

        /// <summary>
        /// 横表示設定モードの枠の横幅
        /// </summary>
        public const int WakuWidth_Yoko = 18;

        /// <summary>
        /// 横表示設定モードの枠の高さ
        /// </summary>
        public const int WakuHeight_Yoko = 580;

        /// <summary>
        /// 横表示設定モードのタイトルの高さ
        /// </summary>
        public const int TitleHeight_Yoko = 34;

        /// <summary>
        /// 横表示設定モードのコンボボックスパネルの横幅
        /// </summary>
        public const int ComboPanelWidth_Yoko = 19;

        /// <summary>
        /// 横表示設定モードのコンボボックスパネルの高さ
        /// </summary>
        public const int ComboPanelHeight_Yoko = 578;

        /// <summary>
        /// 横表示設定モードの情報パネルの高さ
        /// </summary>
        public const int ExpectPanelHeight_Yoko = 577;

        /// <summary>
        /// 横表示設定モードの出馬表の横幅
        /// </summary>
        public const int HorseGridWidth_Yoko = 324;

        /// <summary>
        /// 横表示設定モードの出馬表の高さ
        /// </summary>
        public const int HorseGridHeight_Yoko = 578;
        #endregion

        #region パネル座標
        /// <summary>
        /// 縦表示設定モードのタイトルのX座標
        /// </summary>
        public const int TitleX_Tate = 954;

        /// <summary>
        /// 縦表示設定モードのタイトルのY座標
        /// </summary>
        public const int TitleY_Tate = 0;

        /// <summary>
        /// 縦表示設定モードの枠のX座標
        /// </summary>
        public const int WakuX_Tate = 0;

        /// <summary>
        /// 縦表示設定モードの枠のY座標
        /// </summary>
        public const int WakuY_Tate = 0;

        /// <summary>
        /// 縦表示設定モードの出馬表のX座標
        /// </summary>
        public const int HorseGridX_Tate = 0;

        /// <summary>
        /// 縦表示設定モードの出馬表のY座標
        /// </summary>
        public const int HorseGridY_Tate = 17;

        /// <summary>
        /// 縦表示設定モードのコンボボックスパネルのX座標
        /// </summary>
        public const int ComboPanelX_Tate = 0;

        /// <summary>
        /// 縦表示設定モードのコンボボックスパネルのY座標
        /// </summary>
        public const int ComboPanelY_Tate = 253;

        /// <summary>
        /// 縦表示設定モードの情報パネルのX座標
        /// </summary>
        public const int ExpectPanelX_Tate = 0;

        /// <summary>
        /// 縦表示設定モードの情報パネルのY座標
        /// </summary>
        public const int ExpectPanelY_Tate = 273;

        /// <summary>
        /// 横表示設定モードのタイトルのX座標
        /// </summary>
        public const int TitleX_Yoko = 0;

        /// <summary>
        /// 横表示設定モードのタイトルのY座標
        /// </summary>
        public const int TitleY_Yoko = 0;

        /// <summary>
        /// 横表示設定モードの枠のX座標
        /// </summary>
        public const int WakuX_Yoko = 0;

        /// <summary>
        /// 横表示設定モードの枠のY座標
        /// </summary>
        public const int WakuY_Yoko = 34;

        /// <summary>
        /// 横表示設定モードの出馬表のX座標
        /// </summary>
        public const int HorseGridX_Yoko = 36;

        /// <summary>
        /// 横表示設定モードの出馬表のY座標
        /// </summary>
        public const int HorseGridY_Yoko = 34;

        /// <summary>
        /// 横表示設定モードのコンボボックスパネルのX座標
        /// </summary>
        public const int ComboPanelX_Yoko = 18;

        /// <summary>
        /// 横表示設定モードのコンボボックスパネルのY座標
        /// </summary>
        public const int ComboPanelY_Yoko = 34;

        /// <summary>
        /// 横表示設定モードの情報パネルのX座標
        /// </summary>
        public const int ExpectPanelX_Yoko = 36;

        /// <summary>
        /// 横表示設定モードの情報パネルのY座標
        /// </summary>
        public const int ExpectPanelY_Yoko = 34;
        #endregion
    }
}

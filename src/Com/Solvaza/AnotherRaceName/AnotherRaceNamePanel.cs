/*
 * A panel built on RaceNameWindow that passes each race ID given to its ChangeRaceName override on
 * to the RaceChange delegate. The two-argument constructor runs the designer setup first and then
 * applies a layout type, where Result widens the panel to 920 pixels at its current height.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.RaceName;

namespace Com.Solvaza.AnotherRaceName {
    /// <summary>
    /// 他のレースを選択するオブジェクト
    /// </summary>
    public class AnotherRaceNamePanel : RaceName.RaceNameWindow {
        /// <summary>
        /// Plain delegate field rather than an event, invoked directly by ChangeRaceName, so it
        /// must be assigned before a race change arrives.
        /// </summary>
        public RaceChangeEventHandler RaceChange;

        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンストラクタ(通常設定呼出)
        /// </summary>
        /// <param name="control">ITotalControl</param>
        public AnotherRaceNamePanel(ITotalControl control) : base(control) {
            this.InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control">ITotalControl / type LocalLayoutType</param>
        public AnotherRaceNamePanel(ITotalControl control, LocalLayoutType type)
            : base(control) {
            this.InitializeComponent();
            // Runs after the designer setup so the layout's size is applied last.
            InitializeComponent(type);
        }

        /// <summary>
        /// 設定初期化
        /// </summary>
        private void InitializeComponent(LocalLayoutType type) {
            switch(type) {
                case LocalLayoutType.Nomal :
                    break;
                case LocalLayoutType.Result :
                    this.Size = new Size(920, this.Height) ;
                    break;
            }
        }

        //=======================================================
        // 独自処理
        //=======================================================
        /// <summary>
        /// サブクラスでオーバーライドする必要のあるレース名変更処理
        /// </summary>
        /// <param name="strRaceID">ランダムに選ばれたRaceID</param>
        protected override void ChangeRaceName(string strRaceID) {
			this.RaceChange(strRaceID);
        }

        /// <summary>
        /// 後片付け
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            // Container components are released only on explicit disposal, not when called from a
            // finalizer.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ設定
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        public enum LocalLayoutType {
            Nomal = 0,       // 通常
            Result = 1,  // 結果表示型
            /// <summary>
            /// Has no case in the layout switch, so it keeps the size unchanged, like Nomal.
            /// </summary>
            None = 2
            };
    }
}

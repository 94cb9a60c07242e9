/*
 * A WinForms user control that shows race odds in an embedded web browser and lets the user pick a
 * bet type, a display mode (list, popularity, nagashi, box, formation) and a nagashi position
 * through image radio buttons. Bet-type buttons only record a pending choice in the m_want* fields
 * and ask the linked ITotalControl to create a new odds window. SetData later turns that pending
 * choice into the m_disp* fields, falls back to win/list when the data flags the chosen type as
 * "0", and redraws. Display-mode and nagashi buttons change m_disp* directly and redraw from the
 * odds already held in m_Odd. Unless the licence reports an odds limit, a five-minute timer starts
 * a BackgroundWorker that reloads the odds for CMN.GmemRaceId into m_Odd. Back on the UI thread,
 * the table is rebuilt only if the displayed bet type has not changed in the meantime.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using Com.Solvaza.Common;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.CreateWindow;
using Com.Solvaza.SearchCondition;
using Com.Solvaza.DataClass;
 
namespace Com.Solvaza.Odd
{
	[ComVisible(true),PermissionSet(SecurityAction.Demand,Name="FullTrust")]
	public partial class TateOddWindow : UserControl,BaseInterface
	{
		#region 項目
 
		/// <summary>オッズデータクラス</summary>
		protected OddDataClass	m_Odd;
		/// <summary>連携コントロール</summary>
		private ITotalControl	m_TotalControl;
		/// <summary>
		/// Refresh worker, created only by the ITotalControl constructor when the licence reports
		/// no odds limit; it stays null otherwise.
		/// </summary>
		private BackgroundWorker m_bkDisp;
		/// <summary>
		/// Five-minute refresh timer registered in components; it is null under the same licence
		/// condition as m_bkDisp.
		/// </summary>
		private Timer m_Timer;
		/// <summary>アラートウィンドウ</summary>
		private AlertWindow		m_Alert;
		/// <summary>現在表示されている式別</summary>
		protected ClassConst.SikibetuType	m_dispShikibetu;
		/// <summary>選択されている式別</summary>
		protected ClassConst.SikibetuType	m_wantShikibetu;
		/// <summary>現在表示されている方式</summary>
		protected OddConst.OddHousikiType	m_dispType;
		/// <summary>選択されている方式</summary>
		protected OddConst.OddHousikiType	m_wantType;
		/// <summary>現在表示されているなぎ指定</summary>
		protected ClassConst.NagasiType	m_dispNagasi;
		/// <summary>選択されているなぎ指定</summary>
		protected ClassConst.NagasiType	m_wantNagasi;
		/// <summary>
		/// Set by the constructor from CMN.isVertical: 10 when vertical, 15 otherwise.
		/// </summary>
		protected int				m_YoutoLine;
		/// <summary>
		/// Set by the constructor from CMN.isVertical: 5 when vertical, 3 otherwise.
		/// </summary>
		protected int				m_Items;
		/// <summary>
		/// Set by the constructor from CMN.isVertical: 12 when vertical, 20 otherwise.
		/// </summary>
		protected int				m_ItemLength;
		/// <summary>表示内容リスト</summary>
		protected List<OddDispContents>	m_DispContentsList;
		/// <summary>表示しているページのアドレス</summary>
		protected List<string>			m_dispPages;
		/// <summary>表示した時間のリスト</summary>
		private List<string>			m_dispTimes;
		private bool					m_isTimerStop;
 
		/// <summary>
		/// Container that owns the refresh timer; the constructor replaces it with a new Container
		/// after InitializeComponent has run.
		/// </summary>
		private System.ComponentModel.IContainer components;
 
		///<summary>番号指定 コンボボックス</summary>
		protected ComboBox Cmb_NumberXY;
		/// <summary>流し指定時のオプション チェックボックス</summary>	
		protected CheckBox chk_ChoiceHolder;
		///<summary>一覧表示 ラジオボタン</summary>
		protected OddRadioButton rad_ListHyouji;
		///<summary>人気順表示 ラジオボタン</summary>
		protected OddRadioButton rad_PopularityHyouji;
		///<summary>流し ラジオパネル</summary>
		protected Panel rad_panelNagashi;
		///<summary>1着流し ラジオボタン</summary>
		protected OddRadioButton rad_NagashiOne;
		///<summary>2着流し ラジオボタン</summary>
		protected OddRadioButton rad_NagashiTwo;
		///<summary>3着流し ラジオボタン</summary>
		protected OddRadioButton rad_NagashiThree;
		///<summary>軸1頭流し ラジオボタン</summary>
		protected OddRadioButton rad_NagashiJikuOne;
		///<summary>軸2頭流し ラジオボタン</summary>
		protected OddRadioButton rad_NagashiJikuTwo;
		///<summary>1着・2着流し ラジオボタン</summary>
		protected OddRadioButton rad_NagashiPlace12;
		///<summary>1着・3着流し ラジオボタン</summary>
		protected OddRadioButton rad_NagashiPlace13;
		///<summary>BOX ラジオパネル</summary>
		protected Panel rad_panelBox;
		///<summary>BOX ラジオボタン</summary>
		protected OddRadioButton rad_Box;
		///<summary>フォーメーション ラジオボタン</summary>
		protected OddRadioButton rad_Formation;
		///<summary>流し ラジオボタン</summary>
		protected OddRadioButton rad_Nagashi;
		protected Panel rad_Panel4;
		///<summary>2着・3着流し ラジオボタン</summary>
		protected OddRadioButton rad_NagashiPlace23;
		///<summary>単勝・複勝 ラジオボタン</summary>
		protected OddRadioButton rad_Tan;
		///<summary>制限付き ラジオボタン</summary>
		protected OddRadioButton rad_Fuku;
		///<summary>枠連 ラジオボタン</summary>
		protected OddRadioButton rad_Wakuren;
		///<summary>ワイド ラジオボタン</summary>
		protected OddRadioButton rad_Wide;
		///<summary>馬単 ラジオボタン</summary>
		protected OddRadioButton rad_Umatan;
		///<summary>馬連 ラジオボタン</summary>
		protected OddRadioButton rad_Umaren;
		///<summary>番号選択 ボタン</summary>
		protected NumberButtons nmb_NumberXY;
		///<summary>ラベル</summary>
		protected Label lbl_XY;
		///<summary>ラベル</summary>
		protected Label lbl_Jiku1;
		///<summary>ラベル</summary>
		protected Label lbl_Jiku2;
		///<summary>ラベル</summary>
		protected Label lbl_X;
		///<summary>ラベル</summary>
		protected Label lbl_Y;
		/// <summary>番号X指定 コンボボックス</summary>
		protected ComboBox Cmb_NumberX;
		///<summary>三連複 ラジオボタン</summary>
		protected OddRadioButton rad_SanrenPuku;
		///<summary>三連単 ラジオボタン</summary>
		protected OddRadioButton rad_SanrenTan;
        /// <summary>連勝式の組を選択するボタン</summary>
        protected OddRadioButton rad_Combination;
		///<summary>ラベル</summary>
		protected Label lbl_Notice;
		///<summary>ブラウザ</summary>
		protected OddCustomFrameBrowser		m_Browser;
		/// <summary>文言 ラベル</summary>
		protected Label lbl_Tenmagazine;
		///<summary>選択組数 ラベル</summary>
		protected Label selectNumberLabel;
		///<summary>選択組数 表示ボックス</summary>
		protected Label selectNumberBox;
		///<summary>オッズ発表時刻 ラベル</summary>
		protected Label timeLabel;
		///<summary>投票数合計 ラベル</summary>
		protected Label betCountTotalLabel1;
		///<summary>投票数合計 ラベル</summary>
		protected Label betCountTotalLabel2;
 
		#endregion
 
		#region プロパティ
		 
		/// <summary>現在表示している式別を取得</summary>
		public ClassConst.SikibetuType ShikibetuValue
		{
			// Returns the displayed type, not the pending one. After a bet-type click the choice
			// waits in m_wantShikibetu until SetData applies it, so this value lags until then.
			get{return m_dispShikibetu;}
		}
 
		/// <summary>現在表示している方式を取得</summary>
		public OddConst.OddHousikiType HoushikiValue
		{
			// Display-mode clicks update this value at once, while a bet-type click changes it
			// only through SetData.
			get{return m_dispType;}
		}
 
		/// <summary>現在表示しているなぎ指定を取得</summary>
		public ClassConst.NagasiType NagashiValue
		{
			get{return m_dispNagasi; }
		}
		#endregion
 
		private List<string> m_CombinationWide = new List<string>();
 
		#region コンストラクタ
 
		/// <summary>コンストラクタ - デフォルト</summary>
		public TateOddWindow()
		{
			// Only runs designer initialisation. The linked control, history lists, alert window
			// and timer are left at their defaults, and SetData reads m_Alert and m_TotalControl,
			// which this path does not assign.
			InitializeComponent();
		}
 
		/// <summary>コンストラクタ-引数：連携コントロール情報</summary>
		public TateOddWindow(ITotalControl control)
		{
			// Must be assigned before the alert window and licence checks further down, because
			// both read m_TotalControl.License.
			m_TotalControl = control;
			InitializeComponent();
			// Turns off dropping onto the embedded browser, its context menu and its keyboard
			// shortcuts, so the page cannot be navigated by those means.
			m_Browser.webBrowser.AllowWebBrowserDrop	  = false;
			m_Browser.webBrowser.IsWebBrowserContextMenuEnabled = false;
			m_Browser.webBrowser.WebBrowserShortcutsEnabled	  = false;
 
			// Layout counts depend on the orientation flag: vertical gives 5, 10 and 12, otherwise
			// 3, 15 and 20.
			m_Items			= CMN.isVertical ? 5 : 3;
			m_YoutoLine		= CMN.isVertical ? 10 : 15;
			m_ItemLength	= (CMN.isVertical ? 12 : 20);
 
			// Displayed and pending state both start at win / list / no nagashi with the matching
			// buttons checked, so the two agree before any data arrives.
			m_dispShikibetu	= ClassConst.SikibetuType.win;
			m_wantShikibetu	= ClassConst.SikibetuType.win;
			// All seven bet-type buttons start enabled with their normal images, because no odds
			// data is available yet to narrow them.
			SetShikibetuButtonAllEnable();
			rad_Tan.Checked	= true;
 
			m_dispType		= OddConst.OddHousikiType.list;
			m_wantType		= OddConst.OddHousikiType.list;
			// Win is the displayed type at this point, so this call disables and unchecks nagashi,
			// box and formation.
			SetHousikiButton();
			rad_ListHyouji.Checked = true;
 
			m_dispNagasi	= ClassConst.NagasiType.none;
			m_wantNagasi	= ClassConst.NagasiType.none;
			// All eight nagashi position buttons start disabled. The nagashi option checkbox stays
			// hidden until exacta or trifecta nagashi is chosen.
			SetNagashiButton();
			chk_ChoiceHolder.Visible = false;
 
			this.Size		= new Size(1016,357);
			this.Location	= new Point(0,0);
 
			// Lets the number-button control call back into nmb_NumberXY_ShowMessage; the click
			// handler also calls that method with 0 when CheckHousiki fails.
			nmb_NumberXY.ShowMessage = new NumberButtons.ShowMessageDelegate(nmb_NumberXY_ShowMessage);
 
			m_dispPages	= new List<string>();
			m_dispTimes	= new List<string>();
 
			// Exposes this control to the page's script. WebBrowser.ObjectForScripting requires a
			// COM-visible class, hence the ComVisible attribute on the class.
			m_Browser.webBrowser.ObjectForScripting = this;
			m_Browser.webBrowser.DocumentCompleted  += new WebBrowserDocumentCompletedEventHandler(m_Browser_DocumentCompleted);
			m_Browser.Size  = OddConst.TateWebBrowserSize1;
			ChangeWebbrowserPoint(true);
 
			// Combination selection starts disabled and is disabled again on every SetData.
			rad_Combination.Enabled = false;
            
			components = new Container();
 
			// Limit starts false and is switched on only for licences with an odds limit.
			rad_Fuku.Limit = false;
 
			#region アラートのチェック
			
			// The alert window is built for the licence's alert page number; SetData rebuilds it
			// when that number changes.
			this.m_Alert = new Com.Solvaza.Common.AlertWindow( (int)m_TotalControl.License.OddsLimitAlert );
			
			// Limited licences return here, so neither the worker nor the timer is created and
			// odds are never refreshed on a timer.
			if ( m_TotalControl.License.IsOddslimit() )
			{
				rad_Fuku.Limit = true;
				return;
			}
			
			this.m_bkDisp = new BackgroundWorker();
			this.m_Timer = new Timer( this.components );
			this.m_bkDisp.WorkerReportsProgress		= true;
			this.m_bkDisp.WorkerSupportsCancellation = true;
			
			m_Timer.Interval = 300000;	// 5分
			this.m_bkDisp.DoWork									+= new System.ComponentModel.DoWorkEventHandler( this.m_bkDisp_DoWork );
			this.m_bkDisp.RunWorkerCompleted						+= new System.ComponentModel.RunWorkerCompletedEventHandler( this.m_bkDisp_RunWorkerCompleted );
			this.m_Timer.Tick 										+= new EventHandler( this.m_timer_Tick );
			
			// The timer ticks on the UI thread, so the worker is started there and its
			// RunWorkerCompleted handler runs there as well.
			m_Timer.Start();
			#endregion
		}
 
		#endregion
 
		#region イベント Tick バックグラウンドワーカーを実行
 
		/// <summary>タイマーが走ったとき：
		///  バックグラウンドワーカーを実行</summary>
		private void m_timer_Tick( object sender, EventArgs e )
		{
			// A tick that arrives while a reload is still running is skipped rather than queued;
			// RunWorkerAsync would throw on a busy worker.
			if ( !this.m_bkDisp.IsBusy )
			{
				this.m_bkDisp.RunWorkerAsync();
			}
		}
 
		/// <summary> 
		/// バックグラウンドワーカーのDoWorkイベントハンドラと連携を行う。
		/// キャンセル判断、DB読込を行う。
		/// </summary>
		private void m_bkDisp_DoWork( object sender, DoWorkEventArgs e )
		{		  
			// 取消要求があった場合、中断
			if ( this.m_bkDisp.CancellationPending )
			{
				// A cancelled run leaves m_Odd untouched.
				e.Cancel = true;
				return;
			}
			
			// Runs on a thread-pool thread, so a slow load does not freeze the UI.
			OddDataClass oddData = this.getData();
			
			if ( oddData == null )
			{
				// -1 marks a failed load; m_Odd keeps the previous data.
				e.Result = -1;
				return;
			}
			
			// m_Odd is replaced on the worker thread, but the table is rebuilt only later, on the
			// UI thread, in RunWorkerCompleted.
			this.m_Odd = oddData;
			// Records the bet type displayed when the load finished, so completion can tell
			// whether the user switched types in between.
			e.Result = this.m_dispShikibetu;
		}
 
		/// <summary>バックグラウンド処理の完了時：
		/// オッズ表を表示し直す</summary>
		private void m_bkDisp_RunWorkerCompleted
		  ( object sender, RunWorkerCompletedEventArgs e )
		{
			// 取消要求があった場合、中断
			if ( e.Cancelled )
			{
				return;
			}
 
			// エラーが発生した場合、中断
			if ( e.Error != null )
			{
				return;
			}
			// Reading e.Result is valid here only because the cancelled and error cases have
			// already returned; RunWorkerCompletedEventArgs.Result throws in either of those
			// cases.
			if ( (int)e.Result == -1 )
			{
				return;
			}
			// 直前でCloseボタンを押してWEBブラウザを破棄していた場合、中断
			if ( m_Browser.webBrowser.IsDisposed )
			{
				return;
			}
			// 式別が切り替わっていた場合、中断
			if ( (ClassConst.SikibetuType)e.Result != m_dispShikibetu )
			{
				return;
			}
 
			// Example: a reload started while quinella was displayed finishes after the user
			// switched to exacta; the recorded and current types differ, so the refresh is
			// dropped. When they match, the table is rebuilt from the new m_Odd.
			this.SetOddsTable();
		}
 
		#endregion
 
		#region 描画、設定
 
		/// <summary>注意文言、箱の描画</summary>
		protected override void OnPaint( PaintEventArgs graphics )
		{
			// Draws a caption and three stacked framed boxes on the right side. Each box is a
			// darker 146x80 rectangle with a lighter 144x78 one inset by one pixel, and the boxes
			// sit 79 pixels apart at y=17, 96 and 175.
			Graphics graphic = graphics.Graphics;
			graphic.DrawString("注意事項",  ClassConst.FontMSP9,	ClassConst.LinkTextBrush,	OddConst.TateCautionLabelPoint );
			graphic.DrawRectangle( new Pen(Color.FromArgb( 218, 219, 220 )), 863, 18, 144, 78);
			graphic.DrawRectangle( new Pen(Color.FromArgb( 131, 131, 136 )), 862, 17, 146, 80);
			graphic.DrawRectangle( new Pen(Color.FromArgb( 218, 219, 220 )), 863, 97, 144, 78);
			graphic.DrawRectangle( new Pen(Color.FromArgb( 131, 131, 136 )), 862, 96, 146, 80);
			graphic.DrawRectangle( new Pen(Color.FromArgb( 218, 219, 220 )), 863, 176, 144, 78);
			graphic.DrawRectangle( new Pen(Color.FromArgb( 131, 131, 136 )), 862, 175, 146, 80);
			// The Graphics from PaintEventArgs belongs to the framework and is not disposed here;
			// the pens created above are not disposed.
		}
 
		/// <summary>インターフェースメソッド(親からのデータ受け渡し)
		/// 親から、直前の物とは違うデータを受け取った際に使用
		/// 式別を選びなおせる状態にする（ボタン初期化＝方式も初回時点に設定)
		/// オッズデータを元にwebブラウザ描画</summary>
		public void SetData( IBaseDataClass Data )
		{
			// Throws InvalidCastException unless the parent passes an OddDataClass.
			m_Odd = (OddDataClass)Data;
			// The alert window is rebuilt only when the licence's alert page number differs from
			// the one it was built with.
			if ( m_Alert.DispPage != (int)m_TotalControl.License.OddsLimitAlert )
			{
				m_Alert = new AlertWindow( (int)m_TotalControl.License.OddsLimitAlert );
			}
			// A non-zero pending type means a bet-type button asked for a new window. That choice
			// becomes the displayed state, and the pending fields are reset so later SetData calls
			// keep the current view.
			if ( m_wantShikibetu != 0 )
			{
				m_dispShikibetu	= m_wantShikibetu;
				m_dispType		= m_wantType;
				m_dispNagasi	= m_wantNagasi;
				m_wantShikibetu = 0;
				m_wantType		= OddConst.OddHousikiType.none;
				m_wantNagasi	= 0;
			}
			// 式別選び直し対応
			if ( ( m_dispShikibetu == ClassConst.SikibetuType.bracket	&& m_Odd.AllOddData.Wakuren.Equals("0") )	||
				 ( m_dispShikibetu == ClassConst.SikibetuType.quinella	&& m_Odd.AllOddData.Umaren.Equals("0") )	||
				 ( m_dispShikibetu == ClassConst.SikibetuType.quiPlace		&& m_Odd.AllOddData.Wide.Equals("0") )		||
				 ( m_dispShikibetu == ClassConst.SikibetuType.exacta		&& m_Odd.AllOddData.Umatan.Equals("0") )	||
				 ( m_dispShikibetu == ClassConst.SikibetuType.trio	&& m_Odd.AllOddData.Sanrenfuku.Equals("0") )||
				 ( m_dispShikibetu == ClassConst.SikibetuType.trifecta	&& m_Odd.AllOddData.Sanrentan.Equals("0") ) )
			{
				// When the displayed type's availability flag is "0", the view falls back to
				// win/list with nagashi cleared; for example, displayed exacta with Umatan "0"
				// becomes win. Only the flag of the displayed type is read, and win itself is
				// never checked.
				m_dispShikibetu = ClassConst.SikibetuType.win;
				rad_Tan.Checked = true;
				m_dispType = OddConst.OddHousikiType.list;
				rad_ListHyouji.Checked = true;
				m_dispNagasi = 0;
				SetNagashiButton();
				chk_ChoiceHolder.Visible = false;
			}
			// Page and time history belong to the previous data and are discarded.
			this.m_dispPages.Clear();
			this.m_dispTimes.Clear();
			this.rad_Combination.Enabled = false;
			
			changeWebBrowserFirstDataExists();
			ChangeDispContents();
			// Trio is excluded from the immediate SetTable call; SetOddsTable builds trio tables
			// through SetSanrenpukuTable or SetTable.
			if(m_dispShikibetu != ClassConst.SikibetuType.trio){
				SetTable();
			}
		}
 
		/// <summary>複合ウインドウの終了処理</summary>
		public	void OwnClose(){}
 
		/// <summary>ウィンドウのサイズを変更</summary>
		public void ChangeWindowSize( Size size )
		{
			// Applies a height delta, not an absolute size: a size.Height of 40 grows both control
			// and browser by 40, and a negative value shrinks them. The width is ignored.
			this.Height += size.Height;
			m_Browser.Height += size.Height;
		}
 
		/// <summary>ウィンドウのサイズを初期化</summary>
		public virtual void ReSetWindowSize()
		{
			// List and popularity views use the first browser position and every other mode uses
			// the second. Either way the browser fills the control down to 7 pixels above its
			// bottom edge; for example, a 357-pixel-high control with the browser at y=100 gives a
			// height of 250.
			if ( m_dispType == OddConst.OddHousikiType.list || m_dispType == OddConst.OddHousikiType.popularity )
			{
				m_Browser.Location	= OddConst.TateWebBrowserPoint1;
				int height = this.Size.Height - m_Browser.Location.Y -7;
				m_Browser.Height		= height;
			}
			else
			{
				m_Browser.Location	= OddConst.TateWebBrowserPoint2;
				int height = this.Size.Height - m_Browser.Location.Y -7;
				m_Browser.Height		= height;
			}
		}
 
		#endregion
 
		#region 式別選択
 
		/// <summary>全ての式別を選択できる状態にする</summary>
		private void SetShikibetuButtonAllEnable()
		{
			// Used by the constructor before any odds data exists; every button gets its normal
			// image, with no check against availability flags.
			rad_Tan.Enabled = true;
			rad_Tan.Image = rad_Tan.NormalBackImage;
			rad_Wakuren.Enabled = true;
			rad_Wakuren.Image = rad_Wakuren.NormalBackImage;
			rad_Umaren.Enabled = true;
			rad_Umaren.Image = rad_Umaren.NormalBackImage;
			rad_Wide.Enabled = true;
			rad_Wide.Image = rad_Wide.NormalBackImage;
			rad_Umatan.Enabled = true;
			rad_Umatan.Image = rad_Umatan.NormalBackImage;
			rad_SanrenPuku.Enabled = true;
			rad_SanrenPuku.Image = rad_SanrenPuku.NormalBackImage;
			rad_SanrenTan.Enabled = true;
			rad_SanrenTan.Image = rad_SanrenTan.NormalBackImage;
		}
 
		/// <summary>オッズデータにあわせて選択できる式別を
		/// 選択できるように＆選択不可で表示されるものを制御する</summary>
		protected void SetShikibetuButton()
		{
			// Needs m_Odd to be set. Each button is enabled only when its flag is exactly "1";
			// null or any other value disables it.
			if( m_Odd.AllOddData.Tansyo == null )
				rad_Tan.Enabled = false;
			else if( m_Odd.AllOddData.Tansyo.Equals("1") )
				rad_Tan.Enabled = true;
			else
				rad_Tan.Enabled = false;
 
			if( m_Odd.AllOddData.Fukusyo == null )
				rad_Tan.Enabled = false;
			else if( m_Odd.AllOddData.Fukusyo.Equals("1") )
				rad_Tan.Enabled = true;
			else
				rad_Tan.Enabled = false;
			  
			if( m_Odd.AllOddData.Wakuren == null )
				rad_Wakuren.Enabled = false;
			else if( m_Odd.AllOddData.Wakuren.Equals("1") )
				rad_Wakuren.Enabled = true;
			else
				rad_Wakuren.Enabled = false;
			
			if( m_Odd.AllOddData.Umaren == null )
				rad_Umaren.Enabled = false;
			else if( m_Odd.AllOddData.Umaren.Equals("1") )
				rad_Umaren.Enabled = true;
			else
				rad_Umaren.Enabled = false;
			
			if( m_Odd.AllOddData.Wide == null )
				rad_Wide.Enabled = false;
			else if( m_Odd.AllOddData.Wide.Equals("1") )
				rad_Wide.Enabled = true;
			else
				rad_Wide.Enabled = false;
			
			if( m_Odd.AllOddData.Umatan == null )
				rad_Umatan.Enabled = false;
			else if( m_Odd.AllOddData.Umatan.Equals("1") )
				rad_Umatan.Enabled = true;
			else
				rad_Umatan.Enabled = false;
			
			if( m_Odd.AllOddData.Sanrenfuku == null )
				rad_SanrenPuku.Enabled = false;
			else if( m_Odd.AllOddData.Sanrenfuku.Equals("1") )
				rad_SanrenPuku.Enabled = true;
			else
				rad_SanrenPuku.Enabled = false;
 
			if( m_Odd.AllOddData.Sanrentan == null )
				rad_SanrenTan.Enabled = false;
			else if( m_Odd.AllOddData.Sanrentan.Equals("1") )
				rad_SanrenTan.Enabled = true;
			else
				rad_SanrenTan.Enabled = false;
		}
 
		/// <summary>単勝・複勝が選択されている場合：
		/// 流し、BOX、フォーメーションを選択不可にする</summary>
		protected void SetHousikiButton()
		{
			// Only nagashi, box and formation are affected; list and popularity stay as they are.
			// For win they are also unchecked, so no disabled mode stays selected.
			if ( m_dispShikibetu != ClassConst.SikibetuType.win )
			{
				rad_Nagashi.Enabled			= true;
				rad_Box.Enabled				= true;
				rad_Formation.Enabled		= true;
			}
			else
			{
				rad_Nagashi.Enabled			= false;
				rad_Nagashi.Checked			= false;
				rad_Box.Enabled				= false;
				rad_Box.Checked				= false;
				rad_Formation.Enabled		= false;
				rad_Formation.Checked		= false;
			}
		}
 
		/// <summary>流し指定ボタンを全て表示＋
		/// 選択可能にする</summary>
		private void SetNagashiButtonAllEnable()
		{
			// Enables all eight nagashi position buttons and restores their normal images.
			rad_NagashiOne.Enabled		= true;
			rad_NagashiOne.Image		= rad_NagashiOne.NormalBackImage;
			rad_NagashiTwo.Enabled		= true;
			rad_NagashiTwo.Image		= rad_NagashiTwo.NormalBackImage;
			rad_NagashiThree.Enabled	= true;
			rad_NagashiThree.Image		= rad_NagashiThree.NormalBackImage;
			rad_NagashiJikuOne.Enabled	= true;
			rad_NagashiJikuOne.Image	= rad_NagashiJikuOne.NormalBackImage;
			rad_NagashiJikuTwo.Enabled	= true;
			rad_NagashiJikuTwo.Image	= rad_NagashiJikuTwo.NormalBackImage;
			rad_NagashiPlace12.Enabled	= true;
			rad_NagashiPlace12.Image	= rad_NagashiPlace12.NormalBackImage;
			rad_NagashiPlace13.Enabled	= true;
			rad_NagashiPlace13.Image	= rad_NagashiPlace13.NormalBackImage;
			rad_NagashiPlace23.Enabled	= true;
			rad_NagashiPlace23.Image	= rad_NagashiPlace23.NormalBackImage;
		}
 
		/// <summary>流し指定ボタンを全て
		/// 選択不可にする</summary>
		protected void SetNagashiButton()
		{
			// Besides disabling, every position button is unchecked and given its disabled image.
			// The nagashi branch of HousikiClickHandler calls this first and then re-enables only
			// the buttons valid for the bet type.
			rad_NagashiOne.Image		= rad_NagashiOne.DisableBackImage;
			rad_NagashiOne.Enabled		= false;
			rad_NagashiOne.Checked		= false;
			rad_NagashiTwo.Enabled		= false;
			rad_NagashiTwo.Image		= rad_NagashiTwo.DisableBackImage;
			rad_NagashiTwo.Checked		= false;
			rad_NagashiThree.Enabled	= false;
			rad_NagashiThree.Image		= rad_NagashiThree.DisableBackImage;
			rad_NagashiThree.Checked	= false;
			rad_NagashiJikuOne.Enabled	= false;
			rad_NagashiJikuOne.Image	= rad_NagashiJikuOne.DisableBackImage;
			rad_NagashiJikuOne.Checked	= false;
			rad_NagashiJikuTwo.Enabled	= false;
			rad_NagashiJikuTwo.Image	= rad_NagashiJikuTwo.DisableBackImage;
			rad_NagashiJikuTwo.Checked	= false;
			rad_NagashiPlace12.Enabled	= false;
			rad_NagashiPlace12.Image	= rad_NagashiPlace12.DisableBackImage;
			rad_NagashiPlace12.Checked	= false;
			rad_NagashiPlace13.Enabled	= false;
			rad_NagashiPlace13.Image	= rad_NagashiPlace13.DisableBackImage;
			rad_NagashiPlace13.Checked	= false;
			rad_NagashiPlace23.Enabled	= false;
			rad_NagashiPlace23.Image	= rad_NagashiPlace23.DisableBackImage;
			rad_NagashiPlace23.Checked	= false;
		}
 
		#endregion
 
		/// <summary>オッズ画面を生成し直す</summary>
		private void CreateAJSWindow()
		{
			//　オッズウィンドウを生成
			ICreateWindow createWindow = CreateOddWindow.GetInstance( new OddSearchCondition( CMN.GmemRaceId ) );
			// Builds a window request for the current race CMN.GmemRaceId and hands it to the
			// linked control. The pending m_want* values set by the caller are applied by SetData,
			// not here.
			m_TotalControl.CreateWindow(createWindow);
		}
 
		#region 新別・方式にあったオッズを取得・表示
 
		/// <summary>表示中のレースのオッズを取得</summary>
		private OddDataClass getData()
		{
			// Builds a new query on each call, so a change of CMN.GmemRaceId is picked up by the
			// next refresh.
			OddSearchCondition condition = new OddSearchCondition( CMN.GmemRaceId );
			DataFetch.OddLoader	getobj = new DataFetch.OddLoader( condition );
			RaceNameDataClass raceName		= new RaceNameDataClass();
			RunHorseDataClass runHorse		= new RunHorseDataClass();
			OddDataClass oddData			= new OddDataClass();
 
			// オッズデータを取得する
			int Result = getobj.GetData( raceName, runHorse, oddData );
			
			// Any non-zero loader result counts as a failure and yields null. The race name and
			// runner data filled in alongside are discarded either way.
			if ( Result != 0 )
			{
				oddData = null;
			}
 
			return oddData;
		}
 
		/// <summary>表示に必要な情報を取得して表示に必要な物と結合して表示</summary>
		private void SetOddsTable()
		{
			ChangeDispContents();
			if ( m_dispShikibetu == ClassConst.SikibetuType.trio )
			{
				if(m_dispType == OddConst.OddHousikiType.list)
				{
					// In trio list mode the first two characters of the selected Cmb_NumberXY item
					// are parsed as a number; an item starting with "07" passes 7 to
					// SetSanrenpukuTable.
					string str = ((string)Cmb_NumberXY.SelectedItem).Substring(0,2);
					SetSanrenpukuTable( int.Parse( str ) );
				}
				else
				{
					SetTable();
				}
			}
			else if ( m_dispShikibetu == ClassConst.SikibetuType.trifecta )
			{
				if(m_dispType == OddConst.OddHousikiType.list)
				{
					string str = ((string)Cmb_NumberXY.SelectedItem).Substring(0,2);
					// Trifecta list mode also takes the first character of the selected
					// Cmb_NumberX item, converts it with CMN.vrWtoS and parses the result as the
					// second argument.
					string str2 = ((string)Cmb_NumberX.SelectedItem).Substring(0,1);
					SetSanrentanTable( int.Parse( str ), int.Parse( CMN.vrWtoS( str2 ) ) );
				}
				else
				{
					SetTable();
				}
			}
			else
			{
				SetTable();
			}
			
			// With no document text yet, the initial-page path is taken instead of updating the
			// existing document with ChangeDocument.
			if ( m_Browser.webBrowser.DocumentText == "" )
			{
				changeWebBrowserFirstDataExists();
				return;
			}
 
			ChangeDocument();
		}
 
		/// <summary>オッズの方式から式別の方式を取得</summary>
		protected ClassConst.HousikiType GetHousikiType( OddConst.OddHousikiType type )
		{
			// List and popularity both map to normal; any other unlisted value, including none,
			// maps to none.
			switch ( type )
			{
			case OddConst.OddHousikiType.list:
				return ClassConst.HousikiType.normal;
			case OddConst.OddHousikiType.popularity:
				return ClassConst.HousikiType.normal;
			case OddConst.OddHousikiType.nagasi:
				return ClassConst.HousikiType.nagasi;
			case OddConst.OddHousikiType.box:
				return ClassConst.HousikiType.box;
			case OddConst.OddHousikiType.form:
				return ClassConst.HousikiType.form;
			default:
				return ClassConst.HousikiType.none;
			}
		}
 
		#endregion
 
		#region ボタン押下
 
		/// <summary>式別・方式・流し指定ボタンが押されたとき</summary>
		private void HousikiClickHandler( object sender, MouseEventArgs e )
		{
			// The cast throws InvalidCastException if this handler is wired to anything but an
			// OddRadioButton; ButtonID selects the branch.
			OddRadioButton button = (OddRadioButton)sender;
			if ( button.ButtonID == OddConst.OddButtonType.tan_huku )
			{
				// Bet-type branches only record the pending choice (list mode, no nagashi) and
				// request a new window. m_disp* stays unchanged until SetData applies these
				// values.
				m_wantShikibetu = ClassConst.SikibetuType.win;
				rad_Tan.Checked = true;
				m_wantType = OddConst.OddHousikiType.list;
				rad_ListHyouji.Checked = true;
				m_wantNagasi = ClassConst.NagasiType.none;
				SetNagashiButton();
				CreateAJSWindow();
			}
			else if ( button.ButtonID == OddConst.OddButtonType.wakuren )
			{
				m_wantShikibetu = ClassConst.SikibetuType.bracket;
				rad_Wakuren.Checked = true;
				m_wantType = OddConst.OddHousikiType.list;
				rad_ListHyouji.Checked = true;
				m_wantNagasi = ClassConst.NagasiType.none;
				SetNagashiButton();
				CreateAJSWindow();
			}
			else if ( button.ButtonID == OddConst.OddButtonType.umaren )
			{
				m_wantShikibetu = ClassConst.SikibetuType.quinella;
				rad_Umaren.Checked = true;
				m_wantType = OddConst.OddHousikiType.list;
				rad_ListHyouji.Checked = true;
				m_wantNagasi = ClassConst.NagasiType.none;
				SetNagashiButton();
				CreateAJSWindow();
			}
			else if ( button.ButtonID == OddConst.OddButtonType.wide )
			{
				m_wantShikibetu = ClassConst.SikibetuType.quiPlace;
				rad_Wide.Checked = true;
				m_wantType = OddConst.OddHousikiType.list;
				rad_ListHyouji.Checked = true;
				m_wantNagasi = ClassConst.NagasiType.none;
				SetNagashiButton();
				CreateAJSWindow();
			}
			else if ( button.ButtonID == OddConst.OddButtonType.umatan )
			{
				m_wantShikibetu = ClassConst.SikibetuType.exacta;
				rad_Umatan.Checked = true;
				m_wantType = OddConst.OddHousikiType.list;
				rad_ListHyouji.Checked = true;
				m_wantNagasi = ClassConst.NagasiType.none;
				SetNagashiButton();
				CreateAJSWindow();
			}
			else if ( button.ButtonID == OddConst.OddButtonType.sanrenpuku )
			{
				m_wantShikibetu = ClassConst.SikibetuType.trio;
				rad_SanrenPuku.Checked = true;
				m_wantType = OddConst.OddHousikiType.list;
				rad_ListHyouji.Checked = true;
				m_wantNagasi = ClassConst.NagasiType.none;
				SetNagashiButton();
				CreateAJSWindow();
			}
			else if ( button.ButtonID == OddConst.OddButtonType.sanrentan )
			{
				m_wantShikibetu = ClassConst.SikibetuType.trifecta;
				rad_SanrenTan.Checked = true;
				m_wantType = OddConst.OddHousikiType.list;
				rad_ListHyouji.Checked = true;
				m_wantNagasi = ClassConst.NagasiType.none;
				SetNagashiButton();
				CreateAJSWindow();
			}
			else if ( button.ButtonID == OddConst.OddButtonType.list )
			{
				// Display-mode branches change m_dispType at once and redraw from the odds already
				// in m_Odd. CheckHousiki compares the old and new mode, and a false result shows
				// message 0.
				OddConst.OddHousikiType beforeType = m_dispType;
				m_dispType = OddConst.OddHousikiType.list;
				rad_ListHyouji.Checked = true;
				m_dispNagasi = ClassConst.NagasiType.none;
				SetNagashiButton();
				bool result = CheckHousiki( beforeType, m_dispType );
				ChangeDispContents();
				// Trio and trifecta list and popularity views are not redrawn with SetTable here,
				// only their display contents.
				if ( m_dispShikibetu != ClassConst.SikibetuType.trio && m_dispShikibetu != ClassConst.SikibetuType.trifecta )
				{
					SetTable();
				}
				if ( !result )
				{
					nmb_NumberXY_ShowMessage( 0 );
				}
			}
			else if ( button.ButtonID == OddConst.OddButtonType.popularity )
			{
				OddConst.OddHousikiType beforeType = m_dispType;
				m_dispType = OddConst.OddHousikiType.popularity;
				rad_PopularityHyouji.Checked = true;
				m_dispNagasi = ClassConst.NagasiType.none;
				SetNagashiButton();
				bool result = CheckHousiki( beforeType, m_dispType );
				ChangeDispContents();
				if ( m_dispShikibetu != ClassConst.SikibetuType.trio && m_dispShikibetu != ClassConst.SikibetuType.trifecta )
				{
					SetTable();
				}
				if ( !result )
				{
					nmb_NumberXY_ShowMessage( 0 );
				}
			}
			else if ( button.ButtonID == OddConst.OddButtonType.nagasi )
			{
				OddConst.OddHousikiType beforeType = m_dispType;
				m_dispType = OddConst.OddHousikiType.nagasi;
				rad_Nagashi.Checked = true;
				m_dispNagasi = ClassConst.NagasiType.none;
				SetNagashiButton();
				// Default nagashi depends on bet type. Exacta enables 1st/2nd and selects 1st;
				// trio enables axis one/two and selects axis one; trifecta enables 1st, 2nd, 3rd
				// and the three place pairs and selects 1st. Any other type keeps no nagashi, with
				// every position button disabled.
				if ( m_dispShikibetu == ClassConst.SikibetuType.exacta )
				{
					rad_NagashiOne.Enabled = true;
					rad_NagashiTwo.Enabled = true;
					m_dispNagasi = ClassConst.NagasiType.first;
					rad_NagashiOne.Checked = true;
				}
				else if ( m_dispShikibetu == ClassConst.SikibetuType.trio )
				{
					rad_NagashiJikuOne.Enabled = true;
					rad_NagashiJikuTwo.Enabled = true;
					m_dispNagasi = ClassConst.NagasiType.axisOne;
					rad_NagashiJikuOne.Checked = true;
				}
				else if ( m_dispShikibetu == ClassConst.SikibetuType.trifecta )
				{
					rad_NagashiOne.Enabled = true;
					rad_NagashiTwo.Enabled = true;
					rad_NagashiThree.Enabled = true;
					rad_NagashiPlace12.Enabled = true;
					rad_NagashiPlace13.Enabled = true;
					rad_NagashiPlace23.Enabled = true;
					m_dispNagasi = ClassConst.NagasiType.first;
					rad_NagashiOne.Checked = true;
				}
				// No SetTable call follows for nagashi, box or formation; only the display
				// contents are rebuilt.
				bool result = CheckHousiki( beforeType, m_dispType );
				ChangeDispContents();
				if ( !result )
				{
					nmb_NumberXY_ShowMessage( 0 );
				}
			}
			else if ( button.ButtonID == OddConst.OddButtonType.box )
			{
				OddConst.OddHousikiType beforeType = m_dispType;
				m_dispType = OddConst.OddHousikiType.box;
				rad_Box.Checked = true;
				m_dispNagasi = ClassConst.NagasiType.none;
				SetNagashiButton();
				bool result = CheckHousiki( beforeType, m_dispType );
				ChangeDispContents();
				if ( !result )
				{
					nmb_NumberXY_ShowMessage( 0 );
				}
			}
			else if ( button.ButtonID == OddConst.OddButtonType.formation )
			{
				OddConst.OddHousikiType beforeType = m_dispType;
				m_dispType = OddConst.OddHousikiType.form;
				rad_Formation.Checked = true;
				m_dispNagasi = ClassConst.NagasiType.none;
				SetNagashiButton();
				bool result = CheckHousiki( beforeType, m_dispType );
				ChangeDispContents();
				if ( !result )
				{
					nmb_NumberXY_ShowMessage( 0 );
				}
			}
			else if ( button.ButtonID == OddConst.OddButtonType.first )
			{
				// Position branches keep the current mode, so CheckHousiki receives the same type
				// twice and only the nagashi value differs.
				OddConst.OddHousikiType beforeType = m_dispType;
				m_dispNagasi = ClassConst.NagasiType.first;
				rad_NagashiOne.Checked = true;
				bool result = CheckHousiki( beforeType, m_dispType );
				ChangeDispContents();
				if ( !result )
				{
					nmb_NumberXY_ShowMessage( 0 );
				}
			}
			else if ( button.ButtonID == OddConst.OddButtonType.second )
			{
				OddConst.OddHousikiType beforeType = m_dispType;
				m_dispNagasi = ClassConst.NagasiType.second;
				rad_NagashiTwo.Checked = true;
				bool result = CheckHousiki( beforeType, m_dispType );
				ChangeDispContents();
				if ( !result )
				{
					nmb_NumberXY_ShowMessage( 0 );
				}
			}
			else if ( button.ButtonID == OddConst.OddButtonType.third )
			{
				OddConst.OddHousikiType beforeType = m_dispType;
				m_dispNagasi = ClassConst.NagasiType.third;
				rad_NagashiThree.Checked = true;
				bool result = CheckHousiki( beforeType, m_dispType );
				ChangeDispContents();
				if ( !result )
				{
					nmb_NumberXY_ShowMessage( 0 );
				}
			}
			else if ( button.ButtonID == OddConst.OddButtonType.axisOne )
			{
				OddConst.OddHousikiType beforeType = m_dispType;
				m_dispNagasi = ClassConst.NagasiType.axisOne;
				rad_NagashiJikuOne.Checked = true;
				bool result = CheckHousiki( beforeType, m_dispType );
				ChangeDispContents();
				if ( !result )
				{
					nmb_NumberXY_ShowMessage( 0 );
				}
			}
			else if ( button.ButtonID == OddConst.OddButtonType.axisTwo )
			{
				OddConst.OddHousikiType beforeType = m_dispType;
				m_dispNagasi = ClassConst.NagasiType.axisTwo;
				rad_NagashiJikuTwo.Checked = true;
				bool result = CheckHousiki( beforeType, m_dispType );
				ChangeDispContents();
				if ( !result )
				{
					nmb_NumberXY_ShowMessage( 0 );
				}
			}
			else if ( button.ButtonID == OddConst.OddButtonType.place1_2 )
			{
				OddConst.OddHousikiType beforeType = m_dispType;
				m_dispNagasi = ClassConst.NagasiType.place1_2;
				rad_NagashiPlace12.Checked = true;
				bool result = CheckHousiki( beforeType, m_dispType );
				ChangeDispContents();
				if ( !result )
				{
					nmb_NumberXY_ShowMessage( 0 );
				}
			}
			else if ( button.ButtonID == OddConst.OddButtonType.place1_3 )
			{
				OddConst.OddHousikiType beforeType = m_dispType;
				m_dispNagasi = ClassConst.NagasiType.place1_3;
				rad_NagashiPlace13.Checked = true;
				bool result = CheckHousiki( beforeType, m_dispType );
				ChangeDispContents();
				if ( !result )
				{
					nmb_NumberXY_ShowMessage( 0 );
				}
			}
			else if ( button.ButtonID == OddConst.OddButtonType.place2_3 )
			{
				OddConst.OddHousikiType beforeType = m_dispType;
				m_dispNagasi = ClassConst.NagasiType.place2_3;
				rad_NagashiPlace23.Checked = true;
				bool result = CheckHousiki( beforeType, m_dispType );
				ChangeDispContents();
				if ( !result )
				{
					nmb_NumberXY_ShowMessage( 0 );
				}
			}
 
			// 馬単・三連単の流し指定時のみチェックボックスを表示
			if ( m_dispShikibetu == ClassConst.SikibetuType.exacta || m_dispShikibetu == ClassConst.SikibetuType.trifecta )
			{
				// This test reads the displayed bet type, so after a bet-type click the checkbox
				// follows the type still on screen, not the pending one.
				if ( m_dispType == OddConst.OddHousikiType.nagasi )
				{
					chk_ChoiceHolder.Visible = true;
					return;
				}
				// Leaving nagashi mode also clears the option, so it does not carry over when the
				// checkbox is shown again.
				chk_ChoiceHolder.Checked = false;
				chk_ChoiceHolder.Visible = false;
				return;
			}
			chk_ChoiceHolder.Checked = false;
			chk_ChoiceHolder.Visible = false;
		}
 
		#endregion
	}
}

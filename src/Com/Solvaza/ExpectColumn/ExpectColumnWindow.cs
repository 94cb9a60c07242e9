/*
 * Shows a column page for a chosen race inside a tabbed window, with place and race combo boxes
 * and previous/next buttons for moving between races. SetData fills these controls from an
 * ExpectColumnDataClass and loads the page HTML into twb. When the license check fails or the data
 * is missing, it switches to the plain webBrowser showing an external page instead. Both browsers
 * use this object as ObjectForScripting and the class is ComVisible, so script in the shown HTML
 * can call its public methods to open links, other column windows, a horse detail window or a
 * purchase window. Moving to another race or column never edits this window's data in place. Each
 * move builds a search condition and hands it to totalControlIF.CreateWindow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using Com.Solvaza.Common;
using Com.Solvaza.Common.Forms;
using Com.Solvaza.CreateWindow;
using Com.Solvaza.DataClass;
using Com.Solvaza.ExpectColumn.Properties;
using Com.Solvaza.SearchCondition;
using Com.Solvaza.TorrelinInterface;

namespace Com.Solvaza.ExpectColumn
{
	//PRQA S 0676, 2094

	/// <summary>
	/// 予想コラムウィンドウクラス
	/// </summary>
	/// <remarks>
	/// <pre>
	/// [詳細]
	/// <para> コラム表示画面への表示を行います。</para>
	/// </pre>
	/// </remarks>
	[PermissionSet(SecurityAction.Demand, Name = "FullTrust"), ComVisible(true)]
	public class ExpectColumnWindow : BaseSolvaza, BaseInterface //PRQA S 2109
	{
		/// ITotalControlInterface
		private ITotalControl totalControlIF;
		/// データクラス
		private ExpectColumnDataClass dataClass;
		/// ウィンドウサイズ格納枠
		private Rectangle defaultSize;
		/// ウィンドウサイズ格納枠
		private Rectangle defaultSize2;
		/// 現在選択中のコース場所の添字番号
		private int currentKaisaiIndex;
		/// 現在選択中のレース番号の添字番号
		private int currentRaceNoIndex;
		/// 表示中の記者ID
		private string raceInfoKisyaID;
		/// 表示状態(0：表示状態、1：非表示状態)
		private int specialValue;
		#region コンポーネントデザイナ変数
		/// コンテナ
		private IContainer components;
		/// Web ブラウザコントロール
		private CustomWebBrowser twb;
		/// タブウィンドウコントロール
		private Torrelin36TabWindow u36tWindow;
		/// 競馬場コンボボックス
		private CustomComboBox cmbPlace;
		/// レースコンボボックス
		private CustomComboBox cmbRaceNo;
		/// 的中情報ラベル
		private Label lblTekichuInfo;
		/// 次のレースボタン
		private CustomButton btnNextRace;
		/// 前のレースボタン
		private CustomButton btnPreviousRace;
		/// ブラウザコントロール(共通)
		private WebBrowser webBrowser;
		#endregion

		/// <summary>
		/// コンストラクタ（旧）
		/// </summary>
		/// <param name="control">ITotalInterface</param>
		public ExpectColumnWindow(ITotalControl control)
		{
			// The control reference must be stored before anything else, because SetData and every
			// navigation method later go through totalControlIF to create windows and read license
			// flags.
			totalControlIF = control;
			// Kept hidden until SetData or a DocumentCompleted handler sets Visible, so the window
			// is not shown half-filled.
			Visible = false;
			InitializeComponent();
			string[] tabTitle = new[] { "コラム", "ヘルプ" };

			// The tab titles are passed in order, so tab index 1 is "ヘルプ";
			// ExpectColumnWindow_MouseClick relies on that index to open the help link.
			Initialize(tabTitle, true, "コラム", 1, true, false);
			MouseClick += ExpectColumnWindow_MouseClick;
			// Exposing this object to page script lets HTML call public methods such as
			// DispBrowser, OtherKisyaColumn or DispPurchaseWindow; the ComVisible attribute on the
			// class is what makes this work.
			twb.ObjectForScripting = this;
			webBrowser.ObjectForScripting = this;
			canResize = true;
			beforeHeight = Height;                               // リサイズ処理に使うのでウィンドウサイズ変更前のサイズを保存しておく
			defaultHeight = Height;                              // ウィンドウサイズ初期サイズ
			defaultSidePanelHeight = leftPanel.Height;          // 左右パネル初期サイズ
			defaultBottomPanelLocation = bottomPanel.Location.Y; //メインパネル初期位置

			#region URLラベルのスタイル設定
			// Gives the label a link-like hand cursor; the underline toggled on mouse enter and
			// leave completes the effect.
			lblTekichuInfo.Cursor = CMN.curHand;
			#endregion

			// Centres the tab window horizontally and vertically in the area between the 76-pixel
			// header and the bottom panel. With the designer's 724×678 size, an 8-pixel bottom
			// panel and a 702×580 tab window this gives (11, 83), the designer location.
			u36tWindow.Location = new Point((Width - u36tWindow.Size.Width)/2,
			                                (Height - 76 - bottomPanel.Height -
			                                 u36tWindow.Size.Height)/2 + 76);
			// After resizing the tab window, its insideArea is used for both browsers, so the two
			// browsers share the same bounds and can replace one another by toggling Visible.
			u36tWindow.WindowReSize(Torrelin36TabWindow.SizeType.bg_702_notab);
			twb.Bounds = u36tWindow.insideArea;
			webBrowser.Bounds = u36tWindow.insideArea;
			// These bounds are captured after WindowReSize, so ReSetWindowSize restores the
			// resized layout and not the designer's sizes.
			defaultSize = u36tWindow.Bounds;
			defaultSize2 = twb.Bounds;
			#region Comboの設定
			cmbPlace.ForeColor = Color.FromArgb(51, 51, 51);
			cmbRaceNo.ForeColor = Color.FromArgb(51, 51, 51);
			// Items are emptied here and again in SetData, so repeated SetData calls never append
			// to the lists of an earlier call.
			cmbPlace.Items.Clear();
			cmbRaceNo.Items.Clear();
			// DropDownList stops typed text; selection changes reach the code only through
			// SelectionChangeCommitted.
			cmbPlace.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbRaceNo.DropDownStyle = ComboBoxStyle.DropDownList;
			#endregion
		}

		#region BaseInterface メンバー

		/// <summary>
		/// 各ウィンドウクラスにデータを設定する（旧）
		/// </summary>
		/// <param name="Data">ベースデータクラス</param>
		public void SetData(IBaseDataClass Data)
		{
			// Each call starts from empty combos, twb as the visible browser and no column writer
			// ID. Paths that return early therefore never keep stale state from an earlier call.
			cmbPlace.Items.Clear();
			cmbRaceNo.Items.Clear();

			twb.Visible = true;
			webBrowser.Visible = false;
			raceInfoKisyaID = "";
			// With no data there is nothing to fill; the window is only made visible and the
			// combos stay empty.
			if(Data == null)
			{
				// 表示処理
				Visible = true;
				return;
			}

			// データクラス取得
			dataClass = (ExpectColumnDataClass)Data;

			// If either license condition blocks display, the external YosoColumnURL is shown in
			// webBrowser instead of twb. The method does not return here, so the combos and
			// buttons are still filled below while twb stays hidden.
			if((totalControlIF.License.IsRaceLimit() && !dataClass.RaceLimit.Search(dataClass.StHeader.RaceId)) || //開催年月日がご利用可能期間範囲内に無ければ
			   (!totalControlIF.License.CanYosoColumnDisplay() && !dataClass.StSpecial.sState.Equals("50"))) //外部URLへの遷移可否情報で表示不可であれば
			{
				// AllowNavigation must be true before Navigate because the designer sets it false;
				// webBrowser_DocumentCompleted2 turns it off again once the page has loaded. Any
				// exception from Navigate is swallowed.
				try
				{
					webBrowser.Visible = true;
					twb.Visible = false;
					webBrowser.AllowNavigation = true;
					webBrowser.Navigate(totalControlIF.License.YosoColumnURL);
				}
				catch
				{}
			}

			List<CMN.StKaisai_Ex> KaisaiList = dataClass.StKaisaiList;
			// Stored in a field because webBrowser_DocumentCompleted checks it later, after
			// SetData has returned.
			specialValue = dataClass.StSpecial.iSpecial;

			// 該当のデータが無い場合は、メインウィンドウを大きくし表示する
			if(dataClass.StKaisaiList == null || dataClass.StKaisaiList.Count <= 0 ||
			   dataClass.HtmlList == null || dataClass.HtmlList.Count == 0 || 
               string.IsNullOrEmpty(dataClass.StHeader.RaceId))
			{
				// Light users with specialValue 0 see a fixed no-license page in webBrowser; all
				// other users just get the disabled, empty controls.
				if(CMN.LightUser && specialValue == 0)
				{
					try
					{
						webBrowser.Visible = true;
						twb.Visible = false;
						webBrowser.AllowNavigation = true;
						webBrowser.Navigate((CMN.HOST_NAME + ClassConst.DISP_NOLICENSE_URL3));
					}
					catch
					{}
				}

				// Every navigation control is disabled, since the handlers index into StKaisaiList
				// and RaceList, which are empty or unusable here.
				cmbRaceNo.Enabled = false;
				cmbPlace.Enabled = false;
				btnPreviousRace.Enabled = false;
				btnNextRace.Enabled = false;

				Visible = true;
				return;
			}

			try
			{
				string startRID = "";

				// Characters 4 and 5 (zero-based) of RaceId are taken as the code to match against
				// each entry's JyoCD. If RaceId is shorter than 6 characters, startRID stays empty
				// and matches only an empty JyoCD.
				if(!string.IsNullOrEmpty(dataClass.StHeader.RaceId) && dataClass.StHeader.RaceId.Length >= 6)
				{
					startRID = dataClass.StHeader.RaceId.Substring(4, 2);
				}

				// BeginUpdate/EndUpdate suspend redraw while items are added one by one.
				cmbPlace.BeginUpdate();

				// When no JyoCD matches, currentKaisaiIndex is not reset and keeps its earlier
				// value, which is 0 for a new window. If that value is past the end of the list,
				// the SelectedIndex assignment below throws ArgumentOutOfRangeException.
				for(int i = 0; i < KaisaiList.Count; i ++)
				{
					if(KaisaiList[i].JyoCD.Equals(startRID))
					{
						currentKaisaiIndex = i;
					}

					cmbPlace.Items.Add(KaisaiList[i].JyoName);
				}

				cmbPlace.EndUpdate();
				// Setting SelectedIndex in code does not raise SelectionChangeCommitted, so no new
				// window is requested here.
				cmbPlace.SelectedIndex = currentKaisaiIndex;

				if(!cmbPlace.Enabled)
				{
					cmbPlace.Enabled = true;
				}

				cmbRaceNo.BeginUpdate();

				// Only the races of the selected place are listed. currentRaceNoIndex, like
				// currentKaisaiIndex, keeps its earlier value if no RaceID matches.
				for(int i = 0; i < KaisaiList[currentKaisaiIndex].RaceList.Count; i ++)
				{
					cmbRaceNo.Items.Add(KaisaiList[currentKaisaiIndex].RaceList[i].RaceName);

					if(KaisaiList[currentKaisaiIndex].RaceList[i].RaceID.Equals(dataClass.StHeader.RaceId))
					{
						currentRaceNoIndex = i;
					}
				}

				cmbRaceNo.EndUpdate();
				cmbRaceNo.SelectedIndex = currentRaceNoIndex;

				if(!cmbRaceNo.Enabled)
				{
					cmbRaceNo.Enabled = true;
				}

				// The buttons are enabled only when a neighbour exists. btnPreviousRace_Click and
				// btnNextRace_Click rely on this to keep SelectedIndex-1 and SelectedIndex+1
				// inside RaceList.
				if(KaisaiList[currentKaisaiIndex].RaceList.Count > 1)
				{
					if(cmbRaceNo.SelectedIndex > 0)
					{
						btnPreviousRace.Enabled = true;
					}
					else
					{
						btnPreviousRace.Enabled = false;
					}
					if(cmbRaceNo.SelectedIndex < cmbRaceNo.Items.Count - 1)
					{
						btnNextRace.Enabled = true;
					}
					else
					{
						btnNextRace.Enabled = false;
					}
				}
				else
				{
					btnPreviousRace.Enabled = false;
					btnNextRace.Enabled = false;
				}

				// Cleared first so that, in the non-normal mode, a writer ID with no matching page
				// leaves twb empty rather than showing the previous column.
				twb.CustomDocument = null;
				// In normal mode the first HTML entry is shown. Otherwise the entry whose PageInfo
				// is "Column" plus the writer ID is chosen; for a KisyaId of "123" that is
				// PageInfo "Column123".
				if(CreateExpectColumnWindow.GetCurrentCondition().DispTypeID == ExpectColumnSearchCondition.Type.Nomal)
				{
					twb.CustomDocument = dataClass.HtmlList[0].HtmlText;
					raceInfoKisyaID = dataClass.StHeader.KisyaId;
				}
				else
				{
					for(int i = 0; i < dataClass.HtmlList.Count; i ++)
					{
						if(dataClass.HtmlList[i].PageInfo.Equals("Column" + dataClass.StHeader.KisyaId))
						{
							twb.CustomDocument = dataClass.HtmlList[i].HtmlText;
							raceInfoKisyaID = dataClass.StHeader.KisyaId;
							break;
						}
					}
				}
				// Shown here as well: Mono's WebBrowser never raises DocumentCompleted.
				Visible = true;
			}
				// RaceIDが2011/01/31指定なのに、KaisaiListも同じ日付で構成されていた場合
			catch(ArgumentOutOfRangeException)
			{
				// データなしメッセージOSKダイアログ表示
				Common.CommonDialog.MSG_GetDataErr(-2);
				// Closing right after the dialog means a window that failed to fill is never left
				// open.
				OwnClose();
			}
				// 例外発生
			catch(Exception)
			{
				// 取得エラーOSKダイアログ表示
				Common.CommonDialog.MSG_GetDataErr(-22);
				OwnClose();
			}
		}

		#endregion

		#region リンク先ページ遷移メソッド
		/// <summary>
		/// 外部URL情報表示ウィンドウ遷移イベントハンドラ
		/// </summary>
		/// <param name="url">ページURL（string型）</param>
		public void DispInfomationWindow(string url)
		{
			// Only absolute http or https addresses are passed on; relative paths, file paths and
			// other schemes return without doing anything.
			Uri uri;
			if(!Uri.TryCreate(url, UriKind.Absolute, out uri) ||
			   (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
			{
				return;
			}
			System.Diagnostics.Process.Start(url);
		}

		/// <summary>
		/// 自ウィンドウを閉じる
		/// </summary>
		public void OwnClose()
		{
			// Used by SetData's error paths and also callable from page script.
			Close();
		}
		#endregion

		#region ヘルプタブクリック時のイベントハンドラ
		/// <summary>
		/// ヘルプタブクリック時のイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void ExpectColumnWindow_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				// Acts only when the click selects tab index 1, the "ヘルプ" tab set up in the
				// constructor. Any exception from Process.Start is ignored.
				if(IsSelected && SelectedIndex == 1)
				{
					Process.Start(ClassConst.HELP_LINK_URL);
				}
			}
				// 不当なURLなら表示を行わない
			catch
			{}
		}
		#endregion

		#region メインウィンドウ サイズ変更処理
		/// <summary>
		/// メインウィンドウ サイズ変更処理
		/// </summary>
		/// <param name="size">サイズ変更量</param>
		public override void ChangeWindowSize(Size size)
		{
			// Only heights grow or shrink by the delta. Widths and positions stay the same, and
			// ReSetWindowSize can undo all changes by restoring the saved bounds.
			twb.Height += size.Height;
			webBrowser.Height += size.Height;
			u36tWindow.Height += size.Height;
		}
		#endregion

		#region ウィンドウサイズ復元リセット処理
		/// <summary>
		/// ウィンドウサイズ復元リセット処理
		/// </summary>
		public override void ReSetWindowSize()
		{
			// Both browsers return to the same saved bounds, defaultSize2, which was twb's bounds
			// after the constructor's layout.
			twb.Bounds = defaultSize2;
			webBrowser.Bounds = defaultSize2;
			u36tWindow.Bounds = defaultSize;
		}
		#endregion

		#region Webブラウザのドキュメントロード完了のイベントハンドラ
		/// <summary>
		/// Webブラウザのドキュメントロード完了のイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			// For a light user with specialValue 0, the window is shown and navigation in twb is
			// turned off without checking the page.
			if(CMN.LightUser && specialValue == 0)
			{
				Visible = true;
				twb.AllowNavigation = false;
				return;
			}
			else
			{
				// The cast holds because this handler is attached only to twb, which is a
				// CustomWebBrowser.
				CustomWebBrowser webBrowserCustom = (CustomWebBrowser)sender;

				// Once CheckDisplayPage accepts the page, navigation is locked and
				// SetCheckHorseImage is applied to twb's document. If it rejects the page,
				// navigation stays as it was and only the window is shown.
				if(webBrowserCustom.CheckDisplayPage())
				{
					((WebBrowser)webBrowserCustom).AllowNavigation = false;
                    CMN.SetCheckHorseImage(twb.Document,
                                           CMN.SetCheckHorseType.All); 
				}
			}

			// 表示処理
			Visible = true;
		}

		/// <summary>
		/// Webブラウザ「共通」のドキュメントロード完了のイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void webBrowser_DocumentCompleted2(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			// Turning AllowNavigation off after the load keeps the external page in place; links
			// clicked inside it can no longer move this browser elsewhere.
			Visible = true;

			//画面遷移不可
			webBrowser.AllowNavigation = false;
		}
		#endregion

		#region 競馬場コンボボックス変更時のイベントハンドラ
		/// <summary>
		/// 競馬場コンボボックス変更時のイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void cmbPlace_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Acts only when a different place is chosen. currentKaisaiIndex is not updated here;
			// the window created by ChangeRaceName rebuilds the selection.
			if(cmbPlace.SelectedIndex != currentKaisaiIndex)
			{
				int count = dataClass.StKaisaiList[cmbPlace.SelectedIndex].RaceList.Count;

				string dataRID = dataClass.StHeader.RaceId;
				// Races are matched by the last two characters of their IDs, compared as strings,
				// which orders two-digit values numerically.
				string nowRID = dataRID.Substring(dataRID.Length - 2, 2);
				string startRID = dataClass.StKaisaiList[cmbPlace.SelectedIndex].RaceList[0].RaceID;
				string startDataRID = startRID.Substring(startRID.Length - 2, 2);
				string endRID = dataClass.StKaisaiList[cmbPlace.SelectedIndex].RaceList[count - 1].RaceID;
				string endDataRID = endRID.Substring(endRID.Length - 2, 2);

				// If the current race's suffix is below the new place's first suffix, the first
				// race is chosen; if it is above the last, the last race is chosen. For example,
				// current "11" against races "01".."09" gives count-1.
				if(nowRID.CompareTo(startDataRID) < 0)
				{
					currentRaceNoIndex = 0;
				}
				else if(nowRID.CompareTo(endDataRID) > 0)
				{
					currentRaceNoIndex = count - 1;
				}

				// An exact suffix match overrides the clamping above. If the suffix falls inside
				// the range but is missing from the list, currentRaceNoIndex keeps its earlier
				// value.
				for(int i = 0; i < count; i++)
				{
					string checkRID = dataClass.StKaisaiList[cmbPlace.SelectedIndex].RaceList[i].RaceID;
					checkRID = checkRID.Substring(checkRID.Length - 2, 2);
					if(nowRID.Equals(checkRID))
					{
						currentRaceNoIndex = i;
						break;
					}
				}

				string str = dataClass.StKaisaiList[cmbPlace.SelectedIndex].RaceList[currentRaceNoIndex].RaceID;

				ChangeRaceName(str);
			}
		}
		#endregion

		#region レースコンボボックス変更時のイベントハンドラ
		/// <summary>
		/// レースコンボボックス変更時のイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void cmbRaceNo_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Re-selecting the same race does nothing; otherwise the race at the new index of the
			// current place is requested.
			if(currentRaceNoIndex != cmbRaceNo.SelectedIndex)
			{
				currentRaceNoIndex = cmbRaceNo.SelectedIndex;

				string str = dataClass.StKaisaiList[currentKaisaiIndex].RaceList[currentRaceNoIndex].RaceID;

				ChangeRaceName(str);
			}
		}
		#endregion

		#region 前へボタン処理
		/// <summary>
		/// 前へボタン処理
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void btnPreviousRace_Click(object sender, EventArgs e)
		{
			// No bounds check is done here; SetData enables this button only when SelectedIndex is
			// above 0.
			currentRaceNoIndex = (cmbRaceNo.SelectedIndex) - 1;

			string str = dataClass.StKaisaiList[currentKaisaiIndex].RaceList[currentRaceNoIndex].RaceID;

			ChangeRaceName(str);
		}
		#endregion

		#region 次へボタン処理
		/// <summary>
		/// 次へボタン処理
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void btnNextRace_Click(object sender, EventArgs e)
		{
			// Safe to add 1 only because SetData disables this button on the last race.
			currentRaceNoIndex = (cmbRaceNo.SelectedIndex) + 1;

			string str = dataClass.StKaisaiList[currentKaisaiIndex].RaceList[currentRaceNoIndex].RaceID;

			ChangeRaceName(str);
		}
		#endregion

		#region レース切り替え処理
		/// <summary>
		/// レース切替処理
		/// </summary>
		/// <param name="strRaceID">レースID</param>
		protected virtual void ChangeRaceName(String strRaceID)
		{
			//ウインドウインスタンス生成
			ICreateWindow createWindow = CreateExpectColumnWindow.GetInstance(new ExpectColumnSearchCondition(strRaceID, raceInfoKisyaID));
			//ウインドウを生成
			totalControlIF.CreateWindow(createWindow);

		}
		#endregion

		#region もっと詳しくボタン押下時のイベントハンドラ
		/// <summary>
		/// もっと詳しくボタン押下時のメソッド
		/// </summary>
		/// <param name="KisyaID">騎手ID</param>
		public void DispProfilWindow(string KisyaID)
		{
			// An empty third argument is passed along with the current RaceId and the chosen
			// writer ID.
			string strRaceID = "";

			ICreateWindow createWindow = CreateExpectColumnWindow.GetInstance(new ExpectColumnSearchCondition(dataClass.StHeader.RaceId, KisyaID, strRaceID));

			//ウインドウを生成
			totalControlIF.CreateWindow(createWindow);
		}
		#endregion

		#region ブラウザ起動処理(共通)
		/// <summary>
		/// ブラウザ起動処理(共通)
		/// </summary>
		/// <param name="fileName">URL</param>
		public void DispBrowser(string fileName)
		{
			// Uses the same absolute http/https filter as DispInfomationWindow, then hands the
			// address to CMN.ProcessStartPath instead of Process.Start.
			Uri uri;
			if(!Uri.TryCreate(fileName, UriKind.Absolute, out uri) ||
			   (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
			{
				return;
			}
			CMN.ProcessStartPath(fileName);
		}
		#endregion

		#region 他コラムへの移動
		/// <summary>
		/// 他レースのコラムに移動
		/// </summary>
		/// <param name="RaceID">レースID</param>
		public void OtherRaceColumn(string RaceID)
		{
			// Builds the condition from the given race ID and the writer ID currently displayed.
			ICreateWindow createWindow = CreateExpectColumnWindow.GetInstance(new ExpectColumnSearchCondition(RaceID, raceInfoKisyaID));

			totalControlIF.CreateWindow(createWindow);
		}

		/// <summary>
		/// 他騎手のコラムに移動
		/// </summary>
		/// <param name="KisyaID">騎手ID</param>
		public void OtherKisyaColumn(string KisyaID)
		{
			// Switches the column inside this window without a new request, using the already
			// loaded HtmlList. If no PageInfo equals "Column" plus the ID, both the document and
			// raceInfoKisyaID stay unchanged.
			for(int i = 0; i < dataClass.HtmlList.Count; i++)
			{
				if(dataClass.HtmlList[i].PageInfo.Equals("Column" + KisyaID))
				{
					twb.CustomDocument = dataClass.HtmlList[i].HtmlText;
					raceInfoKisyaID = KisyaID;
					break;
				}
			}
		}
		#endregion

		#region 過去予想を見るボタン押下時のイベントハンドラ
		/// <summary>
		/// 過去予想を見るボタン押下時のイベントハンドラ
		/// </summary>
		/// <param name="Month">月</param>
		public void ChangeColumnBackNumber(string Month)
		{
			// The current condition is reused with only Month replaced, so every other search
			// setting carries over to the new window.
			ExpectColumnSearchCondition condtion = CreateExpectColumnWindow.GetCurrentCondition();
			condtion.Month = Month;

			ICreateWindow createWindow = CreateExpectColumnWindow.GetInstance(condtion);

			//ウインドウを生成
			totalControlIF.CreateWindow(createWindow);
		}
		#endregion

		#region 購入画面を起動
		/// <summary>
		/// 外部へ馬券の指名を送る
		/// </summary>
		/// <param name="housiki">方式コード</param>
		/// <param name="kaime1">1着目の指名番号</param>
		/// <param name="kaime2">2着目の指名番号</param>
		/// <param name="kaime3">3着目の指名番号</param>
		public void DispPurchaseWindow(string housiki, string kaime1, string kaime2, string kaime3)
		{
			// The bet strings from page script are converted first; an unknown housiki code gives
			// an empty list, which is still sent to the purchase window.
			List<CommonKaimeData> opnData = SetCommonKaimeData(housiki, kaime1, kaime2, kaime3);
			ICreateWindow createWindow = CreatePurchaseWindow.GetInstance(new PurchaseSearchCondition(dataClass.StHeader.RaceId, opnData));

			//ウインドウを生成
			totalControlIF.CreateWindow(createWindow);
		}

		#region 馬券情報変換処理(共通)
		/// <summary>
		/// 馬券情報変換処理(共通)
		/// </summary>
		/// <param name="housiki">方式コード</param>
		/// <param name="kaime1">1着目の指名番号</param>
		/// <param name="kaime2">2着目の指名番号</param>
		/// <param name="kaime3">3着目の指名番号</param>
		private List<CommonKaimeData> SetCommonKaimeData(string housiki, string kaime1, string kaime2, string kaime3)
		{
			// Each argument is a comma-separated list of numbers. Each branch below pads every
			// number to two digits, so "3" becomes "03" and later string sorts give numeric order.
			string[] str1 = kaime1.Split(new[] { ',' });
			string[] str2 = kaime2.Split(new[] { ',' });
			string[] str3 = kaime3.Split(new[] { ',' });

			List<CommonKaimeData> kaimeData = new List<CommonKaimeData>();

			ClassConst.SikibetuType syurui;
			ClassConst.HousikiType hosiki;
			ClassConst.NagasiType nagashi;

			// Each case sets the SikibetuType from the code's first two digits or fixes it for the
			// case. It also sets the HousikiType and NagasiType and fills up to three position
			// lists. Slots a case does not use stay null.
			switch (housiki)
			{
				#region 単勝
				case "0101":									// 単勝1着
				case "0201":									// 複勝
					// Only the first number of kaime1 is used; any further comma-separated numbers
					// are ignored.
					if (housiki.Equals("0101"))
					{
						syurui = ClassConst.SikibetuType.win;
					}
					else
					{
						syurui = ClassConst.SikibetuType.show;
					}
					hosiki = ClassConst.HousikiType.normal;
					nagashi = ClassConst.NagasiType.none;

					List<string>[] opnData1 = new List<string>[3];

					str1[0] = str1[0].PadLeft(2, '0');
					opnData1[0] = new List<string>();
					opnData1[0].Add(str1[0]);

					kaimeData.Add(new CommonKaimeData(syurui, hosiki, nagashi, opnData1));
					break;
				#endregion

				#region 基本投票（7マス）
				case "0401":
				case "0501":
				case "0601":
				case "0602":
				case "0603":
				case "0604":
				case "0605":
				case "0606":
				case "0607":
				case "0608":
				case "0609":
				case "0614":
				case "0615":
				case "0616":
				case "0617":
				case "0618":
				case "0619":
				case "0620":
				case "0621":
				case "0622":
				case "0623":
				case "0624":
				case "0625":
				case "0626":
					// A code starting with "04" maps to quiPlace, "05" to quinella, and any other
					// code in this group to exacta.
					if (housiki.StartsWith("04")) syurui = ClassConst.SikibetuType.quiPlace;
					else if (housiki.StartsWith("05")) syurui = ClassConst.SikibetuType.quinella;
					else syurui = ClassConst.SikibetuType.exacta;
					hosiki = ClassConst.HousikiType.normal;
					nagashi = ClassConst.NagasiType.none;

					for (int i = 0; i < str1.Length; i++)
					{
						// Each comma item is a pair joined by '-' or '→'. Items with an empty side
						// are skipped, and an item with no separator makes opnit[1] throw
						// IndexOutOfRangeException.
						var opnit = str1[i].Replace('-', '→').Split(new[] { '→' });

						if (!string.IsNullOrEmpty(opnit[0]) && !string.IsNullOrEmpty(opnit[1]))
						{
							for (int j = 0; j < opnit.Length; j++)
							{
								opnit[j] = opnit[j].PadLeft(2, '0');
							}
							
							List<string>[] opnData = new List<string>[3];

							opnData[0] = new List<string>();
							opnData[1] = new List<string>();

							// For exacta the written order is kept. For the other types the pair
							// is stored smaller number first, so "12-3" becomes "03","12".
							if (syurui == ClassConst.SikibetuType.exacta)
							{
								opnData[0].Add(opnit[0]);
								opnData[1].Add(opnit[1]);
							}
							else
							{
								int a, b;
								int.TryParse(opnit[0], out a);
								int.TryParse(opnit[1], out b);
								if (a < b)
								{
									opnData[0].Add(opnit[0]);
									opnData[1].Add(opnit[1]);
								}
								else
								{
									opnData[0].Add(opnit[1]);
									opnData[1].Add(opnit[0]);
								}
							}
							// A new opnData array is built on each pass; Clone copies the array
							// itself, while the inner lists are the same ones just filled.
							kaimeData.Add(new CommonKaimeData(syurui, hosiki, nagashi, opnData.Clone() as List<string>[]));
						}
					}
					break;
				#endregion

				#region ワイド
				case "0402":									// ワイド
				case "0403":									// ワイド
				case "0502":									// 馬連
				case "0503":									// 馬連
				case "0610":
				case "0611":
				case "0612":
				case "0613":
					if (housiki.StartsWith("04")) syurui = ClassConst.SikibetuType.quiPlace;
					else if (housiki.StartsWith("05")) syurui = ClassConst.SikibetuType.quinella;
					else syurui = ClassConst.SikibetuType.exacta;
					hosiki = ClassConst.HousikiType.nagasi;
					nagashi = ClassConst.NagasiType.none;

					// Only codes starting with "06" get a NagasiType; "0610"/"0612" give first and
					// "0611"/"0613" give second.
					if (housiki.StartsWith("06"))
					{
						if (housiki == "0610" || housiki == "0612") nagashi = ClassConst.NagasiType.first;
						if (housiki == "0611" || housiki == "0613") nagashi = ClassConst.NagasiType.second;
					}

					List<string>[] opnData2 = new List<string>[3];
					opnData2[0] = new List<string>();
					opnData2[1] = new List<string>();

					// kaime1's first number is the single entry in list 0, and all of kaime2 goes
					// to list 1. For kaime2 "12,3,7" the sorted list is "03","07","12".
					str1[0] = str1[0].PadLeft(2, '0');
					opnData2[0].Add(str1[0]);

					for (int j = 0; j < str2.Length; j++)
					{
						str2[j] = str2[j].PadLeft(2, '0');
						opnData2[1].Add(str2[j]);
					}
					opnData2[1].Sort();
					kaimeData.Add(new CommonKaimeData(syurui, hosiki, nagashi, (opnData2)));
					break;
				#endregion

				#region 馬番リスト
				case "0404":
				case "0504":
				case "0627":
				case "0707":
				case "0708":
				case "0822":
				case "0823":
				case "0824":
					// The prefix picks the type: "04" quiPlace, "05" quinella, "06" exacta, "07"
					// trio, and anything else ("08") trifecta. All numbers go, sorted, into list
					// 0.
					if (housiki.StartsWith("04")) syurui = ClassConst.SikibetuType.quiPlace;
					else if (housiki.StartsWith("05")) syurui = ClassConst.SikibetuType.quinella;
					else if (housiki.StartsWith("06")) syurui = ClassConst.SikibetuType.exacta;
					else if (housiki.StartsWith("07")) syurui = ClassConst.SikibetuType.trio;
					else syurui = ClassConst.SikibetuType.trifecta;
					hosiki = ClassConst.HousikiType.box;
					nagashi = ClassConst.NagasiType.none;

					List<string>[] opnData3 = new List<string>[3];
					opnData3[0] = new List<string>();

					for (int j = 0; j < str1.Length; j++)
					{
						str1[j] = str1[j].PadLeft(2, '0');
						opnData3[0].Add(str1[j]);
					}
					opnData3[0].Sort();
					kaimeData.Add(new CommonKaimeData(syurui, hosiki, nagashi, (opnData3)));
					break;
				#endregion

				#region 三連単
				case "0701":
					syurui = ClassConst.SikibetuType.trio;
					hosiki = ClassConst.HousikiType.normal;
					nagashi = ClassConst.NagasiType.none;
					// Each item needs three '-'-separated numbers. The branches store them in
					// ascending order, so "7-2-5" becomes "02","05","07". If any two numbers are
					// equal, no branch matches and all three lists stay empty.
					for (int i = 0; i < str1.Length; i++)
					{
						var opnit = str1[i].Split(new[] { '-' });
						if(!string.IsNullOrEmpty(opnit[0]) &&
						   !string.IsNullOrEmpty(opnit[1]) &&
						   !string.IsNullOrEmpty(opnit[2]))
						{
							for (int j = 0; j < opnit.Length; j++)
							{
								opnit[j] = opnit[j].PadLeft(2, '0');
							}
							List<string>[] opnData = new List<string>[3];
							opnData[0] = new List<string>();
							opnData[1] = new List<string>();
							opnData[2] = new List<string>();

							int a, b, c;
							int.TryParse(opnit[0], out a);
							int.TryParse(opnit[1], out b);
							int.TryParse(opnit[2], out c);

							if (a < b && b < c)
							{
								opnData[0].Add(opnit[0]);
								opnData[1].Add(opnit[1]);
								opnData[2].Add(opnit[2]);
							}
							else if (a < c && c < b)
							{
								opnData[0].Add(opnit[0]);
								opnData[1].Add(opnit[2]);
								opnData[2].Add(opnit[1]);
							}
							else if (b < a && a < c)
							{
								opnData[0].Add(opnit[1]);
								opnData[1].Add(opnit[0]);
								opnData[2].Add(opnit[2]);
							}
							else if (b < c && c < a)
							{
								opnData[0].Add(opnit[1]);
								opnData[1].Add(opnit[2]);
								opnData[2].Add(opnit[0]);
							}
							else if (c < a && a < b)
							{
								opnData[0].Add(opnit[2]);
								opnData[1].Add(opnit[0]);
								opnData[2].Add(opnit[1]);
							}
							else if (c < b && b < a)
							{
								opnData[0].Add(opnit[2]);
								opnData[1].Add(opnit[1]);
								opnData[2].Add(opnit[0]);
							}

							kaimeData.Add(new CommonKaimeData(syurui, hosiki, nagashi, (opnData.Clone() as List<string>[])));
						}
					}
					break;
				#endregion

				#region 三連複
				case "0702":
				case "0703":
				case "0704":
				case "0705":
				case "0706":
				case "0812":
				case "0818":
				case "0819":
				case "0820":
				case "0821":
					if (housiki.StartsWith("07")) syurui = ClassConst.SikibetuType.trio;
					else syurui = ClassConst.SikibetuType.trifecta;
					hosiki = ClassConst.HousikiType.nagasi;
					nagashi = ClassConst.NagasiType.none;
					// Codes starting with "07" default to axisOne, except "0702", which uses
					// axisTwo. For "08" codes, only the listed values set a NagasiType; the rest
					// keep none.
					if (housiki.StartsWith("07"))
					{
						nagashi = ClassConst.NagasiType.axisOne;
						if (housiki == "0702") nagashi = ClassConst.NagasiType.axisTwo;
					}
					else
					{
						if (housiki == "0812") nagashi = ClassConst.NagasiType.first;
						if (housiki == "0818" || housiki == "0819" || housiki == "0820") nagashi = ClassConst.NagasiType.multi1;
						if (housiki == "0821") nagashi = ClassConst.NagasiType.second;
					}
					List<string>[] opnData5 = new List<string>[3];

					opnData5[0] = new List<string>();
					opnData5[1] = new List<string>();
					opnData5[2] = new List<string>();

					// kaime1, kaime2 and kaime3 fill lists 0, 1 and 2 in turn, and each list is
					// sorted on its own.
					for (int j = 0; j < str1.Length; j++)
					{
						str1[j] = str1[j].PadLeft(2, '0');
						opnData5[0].Add(str1[j]);
					}
					for (int j = 0; j < str2.Length; j++)
					{
						str2[j] = str2[j].PadLeft(2, '0');
						opnData5[1].Add(str2[j]);
					}
					for (int j = 0; j < str3.Length; j++)
					{
						str3[j] = str3[j].PadLeft(2, '0');
						opnData5[2].Add(str3[j]);
					}

					opnData5[0].Sort();
					opnData5[1].Sort();
					opnData5[2].Sort();

					kaimeData.Add(new CommonKaimeData(syurui, hosiki, nagashi, (opnData5.Clone() as List<string>[])));
					break;
				#endregion

				#region 三連単
				case "0801":	// 三連単 フォーメーション
				case "0802":
				case "0803":
				case "0804":
				case "0805":
				case "0806":
				case "0807":
				case "0808":
				case "0809":
				case "0810":
				case "0811":
					syurui = ClassConst.SikibetuType.trifecta;
					hosiki = ClassConst.HousikiType.form;  // 9.3.9.1 99:三連単フォーメーション
					nagashi = ClassConst.NagasiType.none;
					List<string>[] opnData6 = new List<string>[3];

					opnData6[0] = new List<string>();
					opnData6[1] = new List<string>();
					opnData6[2] = new List<string>();

					// Unlike the other multi-list cases, these lists are not sorted, so the
					// positions keep the order the page sent.
					for (int j = 0; j < str1.Length; j++)
					{
						str1[j] = str1[j].PadLeft(2, '0');
						opnData6[0].Add(str1[j]);
					}
					for (int j = 0; j < str2.Length; j++)
					{
						str2[j] = str2[j].PadLeft(2, '0');
						opnData6[1].Add(str2[j]);
					}
					for (int j = 0; j < str3.Length; j++)
					{
						str3[j] = str3[j].PadLeft(2, '0');
						opnData6[2].Add(str3[j]);
					}
					kaimeData.Add(new CommonKaimeData(syurui, hosiki, nagashi, opnData6));
					break;
				#endregion

				#region 三連複
				case "0813":	// 三連複フォーメーション
					syurui = ClassConst.SikibetuType.trifecta;
					hosiki = ClassConst.HousikiType.nagasi;
					nagashi = ClassConst.NagasiType.place1_2;
					// Only two lists are filled from kaime1 and kaime2; slot 2 stays null.
					List<string>[] opnData7 = new List<string>[3];

					opnData7[0] = new List<string>();
					opnData7[1] = new List<string>();

					for (int j = 0; j < str1.Length; j++)
					{
						str1[j] = str1[j].PadLeft(2, '0');
						opnData7[0].Add(str1[j]);
					}
					for (int j = 0; j < str2.Length; j++)
					{
						str2[j] = str2[j].PadLeft(2, '0');
						opnData7[1].Add(str2[j]);
					}
					kaimeData.Add(new CommonKaimeData(syurui, hosiki, nagashi, opnData7));
					break;
				#endregion

				#region 三連単2
				case "0814":
				case "0815":
				case "0817":
					syurui = ClassConst.SikibetuType.trifecta;
					hosiki = ClassConst.HousikiType.nagasi;
					nagashi = ClassConst.NagasiType.place1_2;
					List<string>[] opnData8 = new List<string>[3];

					opnData8[0] = new List<string>();
					opnData8[1] = new List<string>();
					opnData8[2] = new List<string>();

					// kaime1 must hold at least two numbers: the first goes to list 0 and the
					// second to list 1, while all of kaime2 fills list 2.
					str1[0] = str1[0].PadLeft(2, '0');
					opnData8[0].Add(str1[0]);
					str1[1] = str1[1].PadLeft(2, '0');
					opnData8[1].Add(str1[1]);


					for (int j = 0; j < str2.Length; j++)
					{
						str2[j] = str2[j].PadLeft(2, '0');
						opnData8[2].Add(str2[j]);
					}
					kaimeData.Add(new CommonKaimeData(syurui, hosiki, nagashi, opnData8));
					break;
				#endregion

				#region 三連単3
				case "0816":
					syurui = ClassConst.SikibetuType.trifecta;
					hosiki = ClassConst.HousikiType.nagasi;
					nagashi = ClassConst.NagasiType.place1_2;
					// kaime1 and kaime2 hold groups split by '|' and are paired by index, so
					// kaime2 needs at least as many groups. For "1,2|3,4" and "5,6|7" this gives
					// [01],[02],[05,06] and [03],[04],[07].
					var opnit2 = kaime1.Split(new[] { '|' });
					var opnit3 = kaime2.Split(new[] { '|' });
					for (int i = 0; i < opnit2.Length; i++)
					{
						str1 = opnit2[i].Split(new[] { ',' });
						str2 = opnit3[i].Split(new[] { ',' });

						List<string>[] opnData9 = new List<string>[3];

						opnData9[0] = new List<string>();
						opnData9[1] = new List<string>();
						opnData9[2] = new List<string>();

						str1[0] = str1[0].PadLeft(2, '0');
						opnData9[0].Add(str1[0]);
						str1[1] = str1[1].PadLeft(2, '0');
						opnData9[1].Add(str1[1]);


						for (int j = 0; j < str2.Length; j++)
						{
							str2[j] = str2[j].PadLeft(2, '0');
							opnData9[2].Add(str2[j]);
						}
						kaimeData.Add(new CommonKaimeData(syurui, hosiki, nagashi, (opnData9.Clone() as List<string>[])));
					}
					break;
				#endregion
			}
			// One CommonKaimeData is returned per bet for the pair, triple and grouped cases, and
			// one per call for the other cases.
			return kaimeData;
		}
		#endregion
		#endregion

		#region 馬柱表示画面を起動
		/// <summary>
		/// 馬柱画面を呼び出す
		/// </summary>
		/// <param name="horseID">馬ID</param>
		public void DispDetailHorseWindow(string horseID)
		{
			//ウインドウインスタンス生成
			ICreateWindow createWindow = CreateHorseDetailWindow.GetInstance(new HorseDetailSearchCondition(horseID));
			//ウインドウを生成
			totalControlIF.CreateWindow(createWindow);
		}
		#endregion

		#region URLラベルマウスオーバー/マウスリーブ時の各イベントハンドラ
		/// <summary>
		/// URLラベルマウスオーバー時のイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void lblTekichuInfo_MouseEnter(object sender, EventArgs e)
		{
			// A new Font is built from the current one with only the style changed; MouseLeave
			// reverses it.
			lblTekichuInfo.Font = new Font(lblTekichuInfo.Font, FontStyle.Underline);
		}

		/// <summary>
		/// ラベルマウスリーブ時のイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void lblTekichuInfo_MouseLeave(object sender, EventArgs e)
		{
			lblTekichuInfo.Font = new Font(lblTekichuInfo.Font, FontStyle.Regular);
		}
		#endregion

		#region URL（的中直前情報ラベル）クリック時のイベントハンドラ
		/// <summary>
		/// 的中直前情報ラベルクリック時のイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント引数</param>
		private void lblTekichuInfo_Click(object sender, EventArgs e)
		{
			try
			{
				// Any failure to start the link is ignored, so a click never raises an error to
				// the user.
				Process.Start(ClassConst.TEKICHU_LINK_URL);
			}
			catch
			{
				// 不当なURLなら表示を行わない
			}
		}
		#endregion

		#region リソースの後処理
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// components is released only during an explicit Dispose; the base class then releases
			// its own resources.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region デザイナ用コード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.twb = new CustomWebBrowser();
			this.webBrowser = new WebBrowser();
			this.u36tWindow = new Torrelin36TabWindow();
			this.cmbPlace = new CustomComboBox();
			this.cmbRaceNo = new CustomComboBox();
			this.lblTekichuInfo = new Label();
			this.btnNextRace = new CustomButton();
			this.btnPreviousRace = new CustomButton();
			this.u36tWindow.SuspendLayout();
			this.SuspendLayout();
			// 
			// minLabel
			// 
			this.minLabel.Location = new System.Drawing.Point(663, 5);
			// 
			// maxLabel
			// 
			this.maxLabel.Location = new System.Drawing.Point(682, 5);
			// 
			// closeLabel
			// 
			this.closeLabel.Location = new System.Drawing.Point(701, 5);
			// 
			// bottomPanel
			// 
			this.bottomPanel.BackgroundImage = Resources.bg_b724_bottom;
			this.bottomPanel.Location = new System.Drawing.Point(0, 670);
			this.bottomPanel.Size = new System.Drawing.Size(724, 8);
			// 
			// leftPanel
			// 
			this.leftPanel.Location = new Point(0, 76);
			this.leftPanel.Size = new Size(4, 594);
			// 
			// rightPanel
			// 
			this.rightPanel.Location = new Point(720, 76);
			this.rightPanel.Size = new Size(4, 594);
			// 
			// webBrowser
			// 
			this.webBrowser.Location = new Point(91, 135);
			this.webBrowser.MinimumSize = new Size(20, 20);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.Size = new Size(367, 198);
			this.webBrowser.TabIndex = 3;
			this.webBrowser.Visible = false;
			this.webBrowser.AllowNavigation = false;
			this.webBrowser.AllowWebBrowserDrop = false;
			this.webBrowser.IsWebBrowserContextMenuEnabled = false;
			this.webBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted2);
			// 
			// twb
			// 
			this.twb.Location = new Point(91, 135);
			this.twb.MinimumSize = new Size(20, 20);
			this.twb.Name = "webBrowser";
			this.twb.Size = new Size(367, 198);
			this.twb.TabIndex = 3;
			this.twb.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
			// 
			// torrelin36TabWindow1
			// 
			this.u36tWindow.BackColor = Color.White;
			this.u36tWindow.BackgroundImageLayout = ImageLayout.None;
			this.u36tWindow.Controls.Add(this.twb);
			this.u36tWindow.Controls.Add(this.webBrowser);
			this.u36tWindow.Location = new Point(11, 83);
			this.u36tWindow.Name = "torrelin36TabWindow1";
			this.u36tWindow.Size = new Size(702, 580);
			this.u36tWindow.TabIndex = 9;
			// 
			// cmbPlace
			// 
			this.cmbPlace.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.cmbPlace.FormattingEnabled = true;
			this.cmbPlace.Location = new System.Drawing.Point(15, 38);
			this.cmbPlace.Name = "cmbPlace";
			this.cmbPlace.Size = new System.Drawing.Size(55, 20);
			this.cmbPlace.TabIndex = 10;
			this.cmbPlace.SelectionChangeCommitted += new EventHandler(this.cmbPlace_SelectionChangeCommitted);
			// 
			// cmbRaceNo
			// 
			this.cmbRaceNo.DropDownHeight = 147;
			this.cmbRaceNo.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.cmbRaceNo.FormattingEnabled = true;
			this.cmbRaceNo.IntegralHeight = false;
			this.cmbRaceNo.Location = new System.Drawing.Point(108, 38);
			this.cmbRaceNo.Name = "cmbRaceNo";
			this.cmbRaceNo.Size = new System.Drawing.Size(266, 20);
			this.cmbRaceNo.TabIndex = 11;
			this.cmbRaceNo.SelectionChangeCommitted += new EventHandler(this.cmbRaceNo_SelectionChangeCommitted);
			// 
			// lblTekichuInfo
			// 
			this.lblTekichuInfo.Font = new Font("ＭＳ Ｐゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.lblTekichuInfo.ForeColor = Color.Blue;
			this.lblTekichuInfo.Image = Resources.arrow_blue;
			this.lblTekichuInfo.ImageAlign = ContentAlignment.MiddleLeft;
			this.lblTekichuInfo.Location = new System.Drawing.Point(645, 41);
			this.lblTekichuInfo.Name = "lblTekichuInfo";
			this.lblTekichuInfo.Size = new System.Drawing.Size(67, 15);
			this.lblTekichuInfo.TabIndex = 14;
			this.lblTekichuInfo.TabStop = true;
			this.lblTekichuInfo.Text = "的中情報";
			this.lblTekichuInfo.TextAlign = ContentAlignment.TopRight;
			this.lblTekichuInfo.MouseLeave += new EventHandler(this.lblTekichuInfo_MouseLeave);
			this.lblTekichuInfo.Click += new EventHandler(this.lblTekichuInfo_Click);
			this.lblTekichuInfo.MouseEnter += new EventHandler(this.lblTekichuInfo_MouseEnter);
			// 
			// btnPreviousRace
			// 
			this.btnPreviousRace.FlatAppearance.BorderColor = Color.White;
			this.btnPreviousRace.FlatAppearance.BorderSize = 0;
			this.btnPreviousRace.FlatAppearance.MouseDownBackColor = Color.White;
			this.btnPreviousRace.FlatAppearance.MouseOverBackColor = Color.White;
			this.btnPreviousRace.FlatStyle = FlatStyle.Flat;
			this.btnPreviousRace.Image = Resources.arrow_left;
			this.btnPreviousRace.Location = new System.Drawing.Point(89, 39);
			this.btnPreviousRace.Name = "btnPreviousRace";
			this.btnPreviousRace.ShowFocusImage = false;
			this.btnPreviousRace.Size = new System.Drawing.Size(17, 17);
			this.btnPreviousRace.TabIndex = 15;
			this.btnPreviousRace.UseVisualStyleBackColor = true;
			this.btnPreviousRace.Click += new EventHandler(this.btnPreviousRace_Click);
			// 
			// btnNextRace
			// 
			this.btnNextRace.FlatAppearance.BorderColor = Color.White;
			this.btnNextRace.FlatAppearance.BorderSize = 0;
			this.btnNextRace.FlatAppearance.MouseDownBackColor = Color.White;
			this.btnNextRace.FlatAppearance.MouseOverBackColor = Color.White;
			this.btnNextRace.FlatStyle = FlatStyle.Flat;
			this.btnNextRace.Image = Resources.arrow_right;
			this.btnNextRace.Location = new System.Drawing.Point(375, 39);
			this.btnNextRace.Name = "btnNextRace";
			this.btnNextRace.ShowFocusImage = false;
			this.btnNextRace.Size = new System.Drawing.Size(17, 17);
			this.btnNextRace.TabIndex = 16;
			this.btnNextRace.UseVisualStyleBackColor = true;
			this.btnNextRace.Click += new EventHandler(this.btnNextRace_Click);
			// 
			// ExpectColumnWindow
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.BackgroundImage = Resources.bg_b724_head;
			this.ClientSize = new System.Drawing.Size(724, 678);
			this.Controls.Add(this.u36tWindow);
			this.Controls.Add(this.cmbPlace);
			this.Controls.Add(this.lblTekichuInfo);
			this.Controls.Add(this.btnPreviousRace);
			this.Controls.Add(this.btnNextRace);
			this.Controls.Add(this.cmbRaceNo);
			this.Name = "ExpectColumnWindow";
			this.Text = "コラム";
			this.Controls.SetChildIndex(this.cmbRaceNo, 0);
			this.Controls.SetChildIndex(this.btnNextRace, 0);
			this.Controls.SetChildIndex(this.btnPreviousRace, 0);
			this.Controls.SetChildIndex(this.lblTekichuInfo, 0);
			this.Controls.SetChildIndex(this.cmbPlace, 0);
			this.Controls.SetChildIndex(this.u36tWindow, 0);
			this.Controls.SetChildIndex(this.bottomPanel, 0);
			this.Controls.SetChildIndex(this.leftPanel, 0);
			this.Controls.SetChildIndex(this.rightPanel, 0);
			this.Controls.SetChildIndex(this.minLabel, 0);
			this.Controls.SetChildIndex(this.maxLabel, 0);
			this.Controls.SetChildIndex(this.closeLabel, 0);
			this.u36tWindow.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

	}
}

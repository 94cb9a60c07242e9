/*
 * Builds and runs the launcher's main window. The constructor seeds default registry settings and
 * sets up the shared TotalControl and pillar window. It then initialises data access from the
 * assembly's file version and registers a no-license key when no service key exists. It builds the
 * menu and sets per-executable browser emulation registry values, forcing an exit when either
 * value had to change. RefreshStartup finishes start-up by deleting stale work files, resolving
 * the license and showing the top window. Menu clicks later route through totalControl to window
 * factories, and closing asks for confirmation before deleting work files again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using Microsoft.Win32;
using DataFetch;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.Common;
using Com.Solvaza.CreateWindow;
using Com.Solvaza.SearchCondition;
using License;

namespace Launcher
{
    /// <summary>
    /// Main form of the launcher. It owns the license object and the current window factory, and it
    /// passes all window creation and resizing to totalControl.
    /// </summary>
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    [ComVisible(true)]
    public class MainForm : BaseSolvaza
    {
        #region -- メンバ変数 -------------------------------------------

        //===============================================================
        // 予想のXMLデータなどの取得に、下記メンバ変数を使用しています。
        // this.totalControl.～ で使用できます。
        // 下記メンバ変数について
        //   下記でインスタンスを作成していますので、使用しない場合等の
        //   実装時に、特に処理を追加する必要はありません。
        //===============================================================

        private ITotalControl totalControl;

        /// <summary>
        /// Added to this form's Controls in the constructor, right after it is created.
        /// </summary>
        public LargeHorsePillarWindow PillarWindow;

        /// <summary>
        /// Set by FormMakeInitialize; the click handler does nothing while it is still null.
        /// </summary>
        private ICreateWindow createWindow;
        /// <summary>
        /// Replaced on each CreateLicense call. CheckLicense calls CreateLicense only when the
        /// service key is non-empty, so otherwise this stays null.
        /// </summary>
        private LicenseBase m_licenseBase;
        /// <summary>
        /// Disposed in Dispose only when non-null.
        /// </summary>
        private IContainer components = null;

        #endregion

        #region -- 初期処理 ---------------------------------------------

        /// <summary>
        /// コンストラクタ
        /// 当クラスのインスタンスが作成されるとき、
        /// 可能かぎり早急に１回だけコールされます。
        /// </summary>
        public MainForm()
        {
            Text = "競馬新聞デイリー馬三郎";
            // Runs before the data-access initialisation below, so the registry keys it creates on
            // a first run already exist by then; any exception inside ends in CMN.forceExit.
            GetFileContents();
            Width = 1024;
            Height = 738;
            // The baseline heights are recorded after Height is fixed at 738, so they describe the
            // default layout.
            canResize = false;
            beforeHeight = Height;
            defaultHeight = Height;
            defaultSidePanelHeight = leftPanel.Height;
            defaultBottomPanelLocation = bottomPanel.Location.Y;
            // TotalControl receives this form and from here on handles window creation and
            // resizing.
            this.totalControl = new Com.Solvaza.TotalControl(this);
            PillarWindow = new LargeHorsePillarWindow();
            this.Controls.Add(PillarWindow);

            int intResult;
            string strReleaseVersionString;
            FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            strReleaseVersionString = string.Concat(versionInfo.FileMajorPart.ToString(), versionInfo.FileMinorPart.ToString(),
                versionInfo.FileBuildPart.ToString(), versionInfo.FilePrivatePart.ToString());
            FetchState
                .InitDorreNix(strReleaseVersionString);

            // A negative result is reported with its code through CMN.forceExit.
            intResult = RaceDataGateway.DACInit();


            if (intResult < 0)
            {
                //強制ログアウト
                CMN.forceExit("ログイン出来ませんでした。(" + intResult + ")");
            }

            // With no stored service key, the no-license constant is registered instead; a
            // negative result also forces an exit.
            if (RaceDataGateway.MServiceKey == "")
            {
                intResult = FetchState
                    .RegisterLicenseKey(ClassConst.LICENSE_NOLICENSE);

                if (intResult < 0)
                {
                    //強制ログアウト
                    CMN.forceExit("ログイン出来ませんでした。(" + intResult + ")");
                }
            }
            // Designer setup runs only after data access has been initialised.
            InitializeComponent();

            // Order matters: a menu entry's position is the SelectedIndex that
            // umasaburoForm_MouseClick switches on (0 to 7).
            string[] menuNames = new string[]
            {
                "ホーム",
                "バックナンバー",
                "コラム",
                "マイページ",
                "検索",
                "設定",
                "的中情報",
                "ヘルプ"
            };
            base.Initialize(menuNames, true, "競馬新聞デイリー馬三郎", 2, true, true);

            #region IE Compatible

            OperatingSystem os = Environment.OSVersion;

            // Only Windows NT with major version 6 or later gets the registry settings below.
            if (os.Platform == PlatformID.Win32NT && os.Version.Major >= 6)
            {
                // IE 8/9/10で設定するキー
                const string subkey = @"Software\Microsoft\Internet Explorer\Main\";
                const string keyName = @"FeatureControl\";

                string keyFullPath = subkey + keyName;

                // The control is created only to read the installed WebBrowser major version.
                WebBrowser wb = new WebBrowser();
                // WebBrowserコントロールのバージョンを取得
                int version = wb.Version.Major;

                // Traced values: version 11 gives 11001 and 9000, 10 gives 10001 and 9000, 9 gives
                // 9999 and 9000, 8 gives 8888 and 8000, and any lower version such as 7 keeps 7000
                // and 70000.
                int ieVersion = version * 1000;     // IE8実行指定用
                int compatVersion = version * 10000;  // 11を実行指定用
                if (version >= 10)
                {
                    ieVersion = ieVersion + 1;  // 10の時は IE10実行を指定
                    compatVersion = 9000;        // 9000は、常にエミュ版IE9として実行するための指定
                }
                else if (version == 9)
                {
                    ieVersion = 9999;           // IE9実行指定用
                    compatVersion = 9000;
                }
                else if (version == 8)
                {
                    ieVersion = 8888;           // IE8実行指定用
                    compatVersion = 8000;
                }

                // 32bit/64bit Windws共に32bitアプリケーションと想定しレジストリを登録
                // IE動作モードをiframeを含めてすべて変更

                // キーの作成（存在してない場合）
                bool flag = false;
                // The value name is the executable's file name, so the setting is per program and
                // per user under HKEY_CURRENT_USER.
                using (RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(keyFullPath + "FEATURE_BROWSER_EMULATION"))
                {
                    // 値がなかったり、指定の値と違った場合、書き換える
                    if (registryKey.GetValue(Path.GetFileName(Application.ExecutablePath)) == null
                        || (int)registryKey.GetValue(Path.GetFileName(Application.ExecutablePath)) != ieVersion)
                    {
                        registryKey.SetValue(Path.GetFileName(Application.ExecutablePath), ieVersion, RegistryValueKind.DWord);

                        registryKey.Close();

                        flag = true;
                    }
                }

                using (RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(keyFullPath + "FEATURE_DOCUMENT_COMPATIBLE_MODE"))
                {
                    // 値がなかったり、指定の値と違った場合、書き換える
                    if (registryKey.GetValue(Path.GetFileName(Application.ExecutablePath)) == null
                        || (int)registryKey.GetValue(Path.GetFileName(Application.ExecutablePath)) != compatVersion)
                    {
                        registryKey.SetValue(Path.GetFileName(Application.ExecutablePath), (int)compatVersion, RegistryValueKind.DWord);

                        registryKey.Close();

                        flag = true;
                    }
                }
                // flag is set when either value was missing or different. Forcing an exit with the
                // restart message means the next launch starts with both values already in place
                // and skips this branch.
                if (flag)
                {
                    CMN.forceExit("新バージョンをリリースいたしました(IPAT連携を改修)\r\n" +
                        "お手数ですがバージョンアップのため、\r\n" +
                        "一度アプリを終了し再起動いただけますよう\r\n" +
                        "お願いいたします。\r\n" +
                        "以下の「ＯＫ」ボタンを押すと馬三郎を終了します");
                }
            }

            #endregion IE Compatible


            //--------------------------
            //マウスクリックのイベントハンドラ
            //--------------------------
            this.MouseClick +=
                new System.Windows.Forms.MouseEventHandler(this.umasaburoForm_MouseClick);

            //-----------------------
            //マウスカーソル
            //-----------------------
            CMN.getHandCursor();


            // Runs last, after the menu, registry checks and click handler are in place.
            this.RefreshStartup();

        }


        /// <summary>
        /// 初期処理を行います。
        /// </summary>
        public void RefreshStartup()
        {
            // Order matters: stale files go first, CheckLicense may force an exit, and only a
            // passing check reaches the top window.
            DeleteWorkFiles();

            CheckLicense();

            FormMakeInitialize();
        }



        /// <summary>
        /// 最初に表示するウィンドウを読み込みます。
        /// </summary>
        private void FormMakeInitialize()
        {
            // Keeping the factory in createWindow also enables the click handler, which returns
            // early while it is null.
            createWindow = CreateTopWindow.GetInstance();
            totalControl.CreateWindow(createWindow);
            Visible = true;
            // Forces an immediate repaint so the form shows at once.
            Refresh();
        }

        /// <summary>
        /// レジストリの初期設定を行います
        /// </summary>
        private void GetFileContents()
        {

            // Defaults are written only when the server_info key is missing. If it exists,
            // uid_pass and the save folder are left as they are, even when absent.
            const string subKey = @"Software\Solvaza";
            const string keyName1 = @"\server_info";
            const string keyName2 = @"\uid_pass";
            // Default save folder, under the user's roaming application data.
            string a_strSavePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Solvaza";
            try
            {

                RegistryKey registryKey;

                //===============
                // サーバ情報
                //===============
                registryKey = Registry.CurrentUser.OpenSubKey(subKey + keyName1);

                if (registryKey == null)
                {
                    registryKey = Registry.CurrentUser.CreateSubKey(subKey + keyName1);

                    registryKey.SetValue("datapath", "/datafile/");
                    registryKey.SetValue("hostname", ClassConst.REG_HOSTNAME_URL);
                    registryKey.SetValue("rootpath", "");
                    registryKey.SetValue("serverpath", "/index.php");
                    registryKey.SetValue("toppage", "/index.php");

                    //===============
                    // ログイン情報
                    //===============
                    RegistryKey loginKey = Registry.CurrentUser.CreateSubKey(subKey + keyName2);

                    // The escaped slashes keep a literal '/' whatever date separator the current
                    // culture uses, e.g. "03/05/24 14:07".
                    loginKey.SetValue("installdate", DateTime.Now.ToString(@"MM\/dd\/yy HH:mm"));
                    loginKey.SetValue("installpath", "");
                    loginKey.SetValue("saveflag", "1");
                    loginKey.SetValue("savepath", a_strSavePath);
                    loginKey.SetValue("servicekey", "");
                    loginKey.SetValue("ukey", "");
                    loginKey.Close();

                    // Creating the folder here gives the savepath value written above a real
                    // directory.
                    if (!Directory.Exists(a_strSavePath))
                    {
                        Directory.CreateDirectory(a_strSavePath);
                    }
                }

                registryKey.Close();
            }
            catch (Exception ex)
            {

                // Any registry or directory failure stops start-up, with the exception message in
                // the text.
                CMN.forceExit("起動できませんでした。(" + ex.Message + ")");
            }
        }

        /// <summary>
        /// 不要になったファイルの自動削除
        /// </summary>
        private void DeleteWorkFiles()
        {
            // Deletes every *.nkr under the save path, at any age and in all subfolders. Only *.b
            // and *.s files directly in the bet folder are age-checked. Called at start-up and on
            // close.
            try
            {
                // 不要な*.nkrの削除
                foreach (string file in Directory.GetFiles(RaceDataGateway.MSavePath,
                    "*.nkr", SearchOption.AllDirectories))
                {
                    // A failure on one file is ignored, so the loop goes on to the rest.
                    try
                    {
                        File.Delete(file);
                    }
                    catch
                    {
                    }
                }

                //=========================================
                // 購入データファイル(*.b)
                // リザルトデータファイル(*.s)
                //=========================================
                string[] ext = new string[]
                {
                    "*.b",
                    "*.s"
                };

                // 30 days in seconds: 60*60*24*30 = 2,592,000, compared with file age in seconds
                // by TimeLimitCheck.
                long predeleteTime = 60 * 60 * 24 * 30; // 30日

                for (int i = 0; i < ext.Length; i++)
                {
                    // Not recursive; a missing bet folder makes GetFiles throw, and the outer
                    // catch then ends the cleanup silently.
                    foreach (string file in Directory.GetFiles(RaceDataGateway.MSavePath
                        + @"\bet", ext[i]))
                    {
                        try
                        {
                            //期間が最低期間を越えていれば削除する。
                            if (!TimeLimitCheck(file, predeleteTime))
                            {
                                File.Delete(file);
                            }

                        }
                        catch
                        {
                        }
                    }

                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns true (keep) by default. It returns false only when the file exists and the
        /// seconds since its last write exceed lastHour. A missing file or any error leaves it
        /// true.
        /// </summary>
        private bool TimeLimitCheck(string FileName, long lastHour)
        {
            bool permission = true;
            try
            {
                if (System.IO.File.Exists(FileName))
                {
                    DateTime now = DateTime.Now;
                    DateTime lastUpDate = System.IO.File.GetLastWriteTime(FileName);
                    TimeSpan ts = now - lastUpDate;

                    // Equal age keeps the file; only a strictly larger age returns false.
                    if (lastHour < ts.TotalSeconds)
                    {
                        permission = false;
                    }
                }
            }
            catch { }
            return permission;
        }


        #endregion

        #region -- オーバーライド ---------------------------------------

        /// <summary>
        /// windowサイズを変更する
        /// </summary>
        /// <param name="size">変更内容（瞬間風速）</param>
        public override void ChangeWindowSize(Size size)
        {
            // Passes the size change straight to totalControl, which lays out the windows.
            this.totalControl.ChangeWindowSize(size);
        }

        /// <summary>
        /// windowサイズを元に戻す
        /// </summary>
        public override void ReSetWindowSize()
        {
            // Passed to totalControl unchanged.
            this.totalControl.ReSetWindowSize();
        }

        #endregion

        #region -- ユーザーイベントの登録 -------------------------------
        /// <summary>
        /// 画面クリックイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">クリックした際のマウスのデータ</param>
        [SuppressMessage("Microsoft.Design", "IDE1006:命名スタイル", Justification = "<保留中>")]
        private void umasaburoForm_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a selected menu entry is acted on; other clicks on the form do nothing.
                if (this.IsSelected)
                {
                    // Under a license whose IsConstrictiveTitleBar is true, only indices 0, 5 and
                    // 7 stay usable.
                    if (m_licenseBase.IsConstrictiveTitleBar() && this.SelectedIndex != 0 && this.SelectedIndex != 5 && this.SelectedIndex != 7)
                    {
                        return;
                    }
                    if (this.createWindow == null)
                    {
                        return;
                    }
                    switch (this.SelectedIndex)
                    {

                        // Topページ
                        case 0:
                            // Cases 0 to 5 each build a factory, with a new search condition where
                            // one is needed, and hand it to totalControl. createWindow itself is
                            // not updated here.
                            ICreateWindow createObject0 =
                                CreateTopWindow.GetInstance();
                            this.totalControl.CreateWindow(createObject0);
                            break;

                        //下段ボタンを押された場合 // Backnumberページ
                        case 1:
                            ICreateWindow createObject1 =
                                CreatePastRaceWindow.GetInstance(
                                new PastRaceSearchCondition());
                            this.totalControl.CreateWindow(createObject1);
                            break;

                        //下段ボタンを押された場合 // Columnページ
                        case 2:

                            ICreateWindow createObject2 =
                                CreateColumnListWindow.GetInstance(
                                new ColumnListSearchCondition());
                            this.totalControl.CreateWindow(createObject2);
                            break;

                        //下段ボタンを押された場合 // MyPageページ
                        case 3:
                            ICreateWindow createObject3 =
                                CreateMyPageWindow.GetInstance(
                                new MyPageSyusiCondition("", "Favorite"));
                            this.totalControl.CreateWindow(createObject3);
                            break;

                        //下段ボタンを押された場合 // SearchList
                        case 4:

                            ICreateWindow createObject4 =
                                CreateSearchWindow.GetInstance(
                                new SearchSearchCondition());
                            this.totalControl.CreateWindow(createObject4);
                            break;

                        //下段ボタンを押された場合 // SetUpList
                        case 5:

                            ICreateWindow createObject5 =
                                CreateSetUpWindow.GetInstance(
                                new SetUpSearchCondition());
                            this.totalControl.CreateWindow(createObject5);
                            break;

                        //的中情報へのリンク
                        case 6:
                            // Process.Start opens the link with the shell's default handler; any
                            // failure lands in the empty catch below.
                            System.Diagnostics.Process.Start(ClassConst.TEKICHU_LINK_URL);
                            break;

                        //下段ボタンを押された場合 // helpページ
                        case 7:
                            System.Diagnostics.Process.Start(ClassConst.HELP_LINK_URL);
                            break;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        public void SetResizable(bool canResize)
        {
            // The stored flag is changed before the size is re-applied.
            this.canResize = canResize;
            
            // Height change relative to the 738-pixel design height, e.g. Height 900 gives (0,
            // 162).
            Size size = new Size(0, this.Height - 738);

            // ReSetWindowSize is called before ChangeWindowSize, so each call passes the height
            // change measured against 738.
            this.totalControl.ReSetWindowSize();
            this.totalControl.ChangeWindowSize(size);

        }
        #endregion

        #region -- ライセンス関連メソッド -------------------------------

        /// <summary>
        /// 終了の確認を行います。
        /// </summary>
        /// <param name="e">イベント変数</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Cancel keeps the window open and skips the cleanup below.
            if (MessageBox.Show("デイリー馬三郎を終了します。よろしいですか。", "デイリー馬三郎",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) ==
                DialogResult.Cancel)
            {

                //×ボタンの処理をキャンセル
                e.Cancel = true;

                return;
            }

            // Cleanup runs only once the user confirms with OK.
            CMN.startProgress = -1;

            this.DeleteWorkFiles();
        }

        /// <summary>
        /// ライセンスを確認する処理
        /// </summary>
        private void CheckLicense()
        {
            // The gateway's service key is copied into CMN.GmemLicenseKey, which CreateLicense
            // then stamps onto the license object.
            CMN.GmemLicenseKey = RaceDataGateway.MServiceKey;

            if (!string.IsNullOrEmpty(CMN.GmemLicenseKey))
            {
                // The fetch result decides the branch below. The license object is built right
                // after, so it exists on both paths.
                bool getSetting = new EditDataFetcher().NKDefaultData();

                this.CreateLicense();

                if (!getSetting)
                {
                    // An error code the license treats as an invalid status does not stop
                    // start-up. Progress is set to 100, the error code is reset to 0, and the
                    // method returns.
                    if (m_licenseBase.IsInvalidLicenseStatus(FetchState.lastErrCD))
                    {
                        CMN.startProgress = 100;

                        //ライセンスキー読み込みエラー
                        if (FetchState.lastErrCD == -301)
                        {
                            // For code -301 the stored key copy is also cleared.
                            CMN.GmemLicenseKey = "";
                        }

                        FetchState.lastErrCD = 0;

                        return;
                    }

                    if (!getSetting)
                    {
                        CMN.startProgress = -1;
                    }
                    // A generic message is used when no earlier step has set one.
                    if (CMN.ErrorMessage.Length <= 0)
                    {
                        CMN.ErrorMessage = "ログイン出来ませんでした。";
                    }

                    //強制ログアウト
                    CMN.forceExit(CMN.ErrorMessage + "(" + FetchState.lastErrCD + ")");
                }
                else
                {

                    // The license is rebuilt after a successful fetch, before its
                    // CanSettingSendServer flag is read.
                    this.CreateLicense();

                    //外部送信を制限しているかどうか
                    if (!this.totalControl.License.CanSettingSendServer() &&
                        File.Exists(Path.Combine(RaceDataGateway.MSavePath, ClassConst.SETTING_LOCALFILE)))
                    {
                        //プロパティファイルを読み込む
                        CMN.SettingLoad(File.ReadAllText(Path.Combine(RaceDataGateway.MSavePath, ClassConst.SETTING_LOCALFILE)));
                    }
                }
            }
            else
            {
                // With no key there is no fetch and no license object; progress is simply set to
                // 100.
                CMN.startProgress = 100;
            }
        }

        /// <summary>
        /// Null until CreateLicense has run.
        /// </summary>
        public LicenseBase CurrentLicense
        {
            get { return this.m_licenseBase; }
        }

        /// <summary>
        /// マスタキーの値によってライセンス種類を判断し、
        /// ライセンスのインスタンスを生成する
        /// </summary>
        public void CreateLicense()
        {
            // Types "0" to "4" map to their license classes; any other value, including null, gets
            // RestrictedLicense. Each one is built with CMN.expirationDate.
            switch (RaceDataGateway.MLicenseType)
            {
                case "0":
                    this.m_licenseBase = new FullLicense(CMN.expirationDate);
                    break;
                case "1":
                    this.m_licenseBase = new LicensePlan1(CMN.expirationDate);
                    break;
                case "2":
                    this.m_licenseBase = new LicensePlan2(CMN.expirationDate);
                    break;
                case "3":
                    this.m_licenseBase = new LicensePlan3(CMN.expirationDate);
                    break;
                case "4":
                    this.m_licenseBase = new LicensePlan4(CMN.expirationDate);
                    break;
                default:
                    this.m_licenseBase = new RestrictedLicense(CMN.expirationDate);
                    break;
            }
            // Set after construction, so it carries whatever key CMN holds at call time.
            this.m_licenseBase.LicenseKey = CMN.GmemLicenseKey;

        }

        #endregion ------------------------------------------------------

        #region -- VisualStudioの「InitializeComponent」-----------------

        /// <summary>
        /// Standard designer disposal: components is disposed only on an explicit dispose, then the
        /// base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets colours on labels inherited from the base class and fixes the client area at
        /// 1024x738. The constructor's Width and Height set the outer size, so the two can differ
        /// by the border.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // minLabel
            // 
            this.minLabel.BackColor = System.Drawing.Color.White;
            // 
            // maxLabel
            // 
            this.maxLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            // 
            // closeLabel
            // 
            this.closeLabel.BackColor = System.Drawing.Color.White;
            // 
            // UmasaburoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 738);
            this.Name = "UmasaburoForm";
            this.Text = "競馬新聞デイリー馬三郎";

            this.ResumeLayout(false);

        }
        #endregion ------------------------------------------------------
    }
}

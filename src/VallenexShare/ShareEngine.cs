/*
 * Runs a process-wide client that fetches data files from a server, caches them on disk and hands
 * their contents back one line at a time. NKInit checks the caller's client string and loads
 * license and save settings from the registry. An open call posts a request built by a request
 * object, parses the reply, counts the listed files that are missing locally and starts a worker
 * thread to download them. NKGets then returns Shift_JIS lines from each cached file in turn, and
 * NKClose tears the session down. Every field is static, so the caller thread and the worker share
 * state, and DownloadState is both a file count and a status code. Initialize must run before
 * anything touches Registry or LicenseStore.
 */
using System;
using System.IO;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using Translation;

namespace VallenexShare
{
    /// <summary>
    /// Has only static members, so a process holds at most one session whatever number of wrapper
    /// objects exist.
    /// </summary>
    class ShareEngine
    {
        // 定数
        protected const int         DataSpecLength          = 0x4  ;     // dataspecのバイト数
        protected const int         FlagOption2             = 0x2  ;     // モード指定値
        protected const int         DefaultTimeoutSeconds   = 0x1E ;     // タイムアウト[秒]
        protected const string      LineTerminator          = "\r\n" ;   // CRLF
        /// <summary>
        /// NKSetServiceKey requires exactly 17 characters, checked by IsServiceKeyFormat.
        /// </summary>
        protected const int         LicenseKeyLength        = 0x11 ;     // サービスキーの桁数
        /// <summary>
        /// RegisterLicenseKey requires exactly 12 characters, checked by IsLicenseKeyFormat.
        /// </summary>
        protected const int         ShortLicenseKeyLength   = 0xC  ;     // ライセンスキーの桁数
        protected const int         MaxServiceKeyLength     = 0x40 ;     // 引数の最大サイズ[byte]
        protected const int         BytesPerKilobyte        = 0x400;     // 1KBのバイト数
        /// <summary>
        /// ExtractTimestamp takes this many characters, 14, from just before the last dot of a file
        /// name.
        /// </summary>
        protected const int         TimestampLength         = 0xE  ;     // タイムスタンプの桁数
        protected const int         ResultOk                = 0    ;     // 処理正常終了

        // 作業領域
        protected static Thread     WorkerThread = null;                 // 作業スレッド
        protected static Hashtable  PostBody;                            // サーバー送信内容

        // エラー戻り値
        protected const int         ErrorUnspecified = -1;
        protected const int         ErrorFailed = -1;
        protected const int         ErrorAborted = -1;                   // 処理失敗
        protected const int         ErrorCancelled = -3;
        protected const int         ErrorInvalidKey = -100;              // 引数不正
        protected const int         ErrorKeyEmpty = -101;                // 第1引数が空
        protected const int         ErrorKeyTooLong = -102;              // 第1引数が64バイト越え
        protected const int         ErrorKeyInvalidChars = -103;         // 第1引数に半角英数記号以外が使用されている
        protected const int         ErrorKeyMismatch = -104;             // PC固有コード生成失敗
        protected const int         ErrorAlreadyRegistered = -105;       // サービスキー設定済み
        protected const int         ErrorInvalidDataSpec = -111;         // dataspec不正
        protected const int         ErrorInvalidDate = -112;             // 日時指定不正
        protected const int         ErrorInvalidDataKey = -114;          // キー文字列不正
        protected const int         ErrorInvalidOption = -115;           // モード指定が異常
        protected const int         ErrorInvalidArgument = -116;
        protected const int         ErrorNotInitialized = -201;          // 初期化なし
        protected const int         ErrorAlreadyOpen = -202;             // オープン処理中
        protected const int         ErrorNoData = -203;                  // ダウンロード未実行
        protected const int         ErrorEnvironment = -211;             // 環境設定不正
        protected const int         ErrorServerBusy = -301;
        protected const int         ErrorServerDenied = -302;
        protected const int         ErrorServiceKeyMissing = -303;       // サービスキーが未設定
        protected const int         ErrorInternal = -401;                // 処理中に例外が発生
        protected const int         ErrorFileEmpty = -402;               // ファイル読込結果が空
        protected const int         ErrorReadFailed = -403;              // ファイル読込失敗
        protected const int         ErrorHttpNotFound = -411;            // サーバーへの接続に失敗(404 Not Found)
        protected const int         ErrorHttpForbidden = -412;           // サーバーへの接続に失敗(403 Forbidden)
        protected const int         ErrorHttpOther = -413;               // サーバーへの接続に失敗(その他のHTTPエラー)
        protected const int         ErrorWebFailed = -421;               // サーバーへの接続に失敗
        protected const int         ErrorXmlInvalid = -431;              // サーバーレスポンスXML解析不正
        protected const int         ErrorRegistryFailed = -501;
        protected const int         ErrorStateLost = -502;               // ダウンロード状態異常
        protected const int         ErrorFileNotFound = -503;            // ファイルが見つからない
        protected const int         ErrorStateCorrupt = -504;
        protected const int         ErrorInvalidResponse = -601;
        protected const int         ErrorInvalidLicenseFormat = -117;    // キー文字列の形式が不正
        protected const int         ErrorServerMaintenance = -305;
        protected const int         ErrorServerUnavailable = -301;

        // 状態値
        protected const int         StateUninitialized = -2;             // クラス初期化なし
        protected const int         StateNone = -1;                      // 処理実行可能なデータがない
        protected const int         StateFailed = -3;                    // スレッド処理に失敗

        // サーバーレスポンスコード
        protected const string      StatusOk = "0000";                   // 処理成功
        protected const string      StatusGeneralError = "1001";
        protected const string      StatusInvalidDataSpec = "1111";
        protected const string      StatusInvalidDate = "1112";
        protected const string      StatusInvalidKey = "1114";
        protected const string      StatusInvalidOption = "1115";
        protected const string      StatusServerBusy = "2301";
        protected const string      StatusServerDenied = "2302";
        protected const string      StatusMaintenance = "3610";
        protected const string      StatusServerUnavailableCode = "3602";
        protected const string      StatusInvalidResponse = "6601";

        /// <summary>
        /// ClearCache appends these to the save path as they are, so a save path C:\data gives
        /// C:\data\cache\ and C:\data\cache\temp\.
        /// </summary>
        protected const string      CacheFolderSuffix = @"\cache\";      // キャッシュ保存ディレクトリ
        protected const string      TempFolderName = @"temp\";           // テンポラリディレクトリ
        protected const string      CacheFilePattern = @"*.nkr";         // キャッシュファイル検索用文字列
        protected const string      RegistrySubKey = "uid_pass";         // 利用者情報のレジストリパス
        protected const string      RegSavePathValue = "savepath";       // 保存先ディレクトリのレジストリ名
        protected const string      RegSaveFlagValue = "saveflag";       // 保存モードのレジストリ名
        protected const string      RegServerInfoSection = "server_info"; // サーバー関連情報レジストリパス
        protected const string      RegHostNameValue = "hostname";       // ホスト名
        protected const string      RegRootPathValue = "rootpath";       // ルートパス
        protected const string      RegDataPathValue = "datapath";       // データファイル置き場パス
        protected const string      RegTopPageValue = "toppage";         // トップページ
        protected const string      OpenKind = "NKOpen";                 // サーバー向けKind名
        protected const string      RealtimeOpenKind = "NKRTOpen";       // サーバー向けKind名
        protected const string      ServiceKeyKind = "NKSetServiceKey";  // サーバー向けKind名

        /// <summary>
        /// Sent as UKey in every request; reloaded from the registry by LoadRegistryState and
        /// overwritten by CreateLicenseCode or CreateMachineCode.
        /// </summary>
        protected static string     OriginalCode = "";                   // PC固有コード
        /// <summary>
        /// Starts at -2 so every session check before NKInit returns -201; the worker reads it as
        /// its loop bound, and NKGets compares DownloadedCount against it.
        /// </summary>
        protected static int        DownloadState = -2;                  // ダウンロード対象数／状態
        /// <summary>
        /// Raised by the worker after each saved file; NKGets refuses to read until it equals
        /// DownloadState.
        /// </summary>
        protected static int        DownloadedCount = 0;                 // ダウンロード済み数
        /// <summary>
        /// Age limit in days passed to GetFileValidation; ApplyServerSettings replaces it with any
        /// positive interval from a response.
        /// </summary>
        protected static int        ValidDays = 90;                      // キャッシュファイルの有効期間
        /// <summary>
        /// Stays -1 until LoadRegistryState runs, which sets 1 when the registry holds no value;
        /// ValidateSessionState returns -211 while it is negative.
        /// </summary>
        protected static int        SaveFlag = -1;                       // 保存モード
        protected static string     SavePath = "";                       // 保存先
        protected static string     LicenseKey = "";                     // サービスキー
        internal static string      LicenseType = "";                    // ライセンス種別
        protected static string     ShareVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileMajorPart.ToString()
                                                 + FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileMinorPart.ToString()
                                                 + FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileBuildPart.ToString()
                                                 + FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FilePrivatePart.ToString();   // DLLバージョン
        /// <summary>
        /// Starts equal to the running version and is replaced by any non-empty Version field in a
        /// server response.
        /// </summary>
        protected static string     ShareLastVersion = ShareVersion;     // DLL最終バージョン
        protected static int        TotalFileSizeKb = 0;                 // 総読込サイズ（kbytes）
        protected static int        CurrentFileSize = 0;                 // 現在参照中ファイルのサイズ
        protected static string     CurrentTimestamp = "";               // 現在参照中ファイルのタイムスタンプ
        protected static string     CurrentFileName = "";                // 現在参照中ファイル名
        /// <summary>
        /// Null means the next NKGets call must open the next file; it is set back to null when a
        /// file has been read to its end.
        /// </summary>
        protected static StreamReader CacheStreamReader = null;          // 現在参照中ファイルの読込ストリーム
        protected static string     UserAgentProduct = "";               // クライアント指定文字列
        protected static int        OpenOption = 0;                      // モード指定
        /// <summary>
        /// Echoed as Aflag in each request and replaced by any non-empty Time field in a response.
        /// </summary>
        internal static string      AccessFlag = "";                     // サーバー指定時刻
        protected static string     ServerHostName = "";                 // ホスト名
        protected static string     ServerRootPath = "";                 // ルートパス
        protected static string     ServerDataPath = "";                 // データファイル置き場パス
        protected static string     ServerTopPage = "";                  // トップページ
        /// <summary>
        /// Created by Initialize; calls that reach it before Initialize throw and come back as the
        /// caller's error code.
        /// </summary>
        protected static RegistryAccessor Registry = null;               // レジストリ操作
        protected static LicenseRegistry LicenseStore = null;            // ライセンス情報操作
        protected static RealtimeResponse RealtimeData = null;           // リアルタイムデータのレスポンス
        /// <summary>
        /// Non-null while a file-list session is open; ValidateSessionState returns -202 until
        /// ShutdownSession clears it.
        /// </summary>
        protected static OpenResponse OpenResult = null;                 // オープン処理のレスポンス

        #region プロパティ
        // ダウンロード情報
        public static string     MSavePath       { get {return SavePath; } }                  // 保存先
        public static string     MServiceKey     { get {return LicenseKey; } }                // サービスキー
        protected static int         SaveFlagState { get { return SaveFlag; } }               // 保存モード
        public static string     MDorreNixVersion { get {return ShareVersion; } }              // DLLバージョン
        public static string     MDorreNixLastVersion { get { return ShareLastVersion; } }     // DLL最終バージョン

        // 読込みファイル情報
        public static int        MTotalReadFileSize   { get { return TotalFileSizeKb; } }     // 総読込サイズ（kbytes）
        public static int        MCurrentReadFileSize { get { return CurrentFileSize; } }     // 現在参照中ファイルのサイズ
        public static string     MCurrentFileTimestamp { get { return CurrentTimestamp; } }   // 現在参照中ファイルのタイムスタンプ
        #endregion


        #region DorreNixクラス関数
        /** <summary>初期化処理。</summary>
         * <param name="sid">クライアント指定文字列</param>
         * <returns>0 正常終了、負値 エラー</returns>
         */
        public static int NKInit(string sid)
        {
            // A null sid throws on its Length and, like a missing LicenseStore, ends in the catch
            // below with -1.
            try
            {
                // 第1引数チェック
                int rtn = ValidateServiceKey(sid);
                // On failure the registry isn't read and DownloadState keeps its value, so a
                // rejected first call leaves the engine uninitialized.
                if (rtn != ShareEngine.ResultOk)
                {
                    return rtn;
                }

                // レジストリからライセンス情報の取得
                LoadRegistryState();

                // 初期化
                DownloadState = -1;
                // Setting -1 marks the engine initialized with nothing open; GetDownloadStatus
                // reports -203 until an open succeeds.
                DownloadedCount = 0;

                return ResultOk;
            }
            catch
            {
                return ErrorAborted;
            }
        }


        /** <summary>サービスキーの設定。</summary>
         * <param name="serviceKey">サービスキー</param>
         * <returns>0 正常終了、負値 エラー</returns>
         */
        public static int NKSetServiceKey(string serviceKey)
        {
            // Registration runs in order: already-set check, format check, local code generation,
            // then the server call, which also stores the key.
            try
            {
                // 設定状態のチェック
                if (HasRegisteredKey())
                {
                    // A key held either in memory or in the registry blocks another registration.
                    return ErrorAlreadyRegistered;
                }

                // サービスキーの整合性チェック
                if (!IsServiceKeyFormat(serviceKey))
                {
                    return ErrorInvalidKey;
                }

                // PC固有コード生成
                if (CreateLicenseCode(serviceKey) != 0)
                {
                    // A failure to build the local code from registration date and disk serial is
                    // reported with the same -100 as a malformed key.
                    return ErrorInvalidKey;
                }

                // PC固有コード・サービスキーの設定
                return SubmitServiceKey(serviceKey);
            }
            catch
            {
                return -1;
            }
        }


        /** <summary>ライセンスキーの設定。</summary>
         * <param name="serviceKey">ライセンスキー</param>
         * <returns>0 正常終了、負値 エラー</returns>
         */
        internal static int RegisterLicenseKey(string serviceKey)
        {
            // Unlike NKSetServiceKey there is no already-registered check, so this path can
            // replace a stored key.
            try
            {
                // ライセンスキーの妥当性確認
                if (!IsLicenseKeyFormat(serviceKey))
                {
                    return ErrorInvalidKey;
                }

                // PC固有コード生成
                if (CreateMachineCode() != 0)
                {
                    // The local code here comes from product ID, install date and volume serial,
                    // not from the key, and failures are logged by CreateMachineCode.
                    return ErrorKeyMismatch;
                }

                // PC固有コード・ライセンスキーの設定
                return SubmitServiceKey(serviceKey);
            }
            catch (Exception e)
            {
                // Logs the full exception text before returning -1.
                EventLog.WriteEntry("Solvaza", e.ToString(), EventLogEntryType.Error);
                return -1;
            }
        }


        /** <summary>保存先の設定。</summary>
         * <param name="savePath">保存先</param>
         * <returns>0 正常終了、負値 エラー</returns>
         */
        public static int NKSetSavePath(string savePath)
        {
            // Only the registry is written; the SavePath field picks up the new value at the next
            // LoadRegistryState, which each open runs first.
            try
            {
                // 第1引数チェック
                if (!Directory.Exists(savePath))
                {
                    // The directory must already exist; a null or empty path makes
                    // Directory.Exists return false and gives -100.
                    return ErrorInvalidKey;
                }

                // レジストリへの保存先ディレクトリ設定
                if (!Registry.SetRegStr(RegistrySubKey, RegSavePathValue, savePath.ToString()))
                {
                    // A failed registry write is reported with the same -100 as a missing
                    // directory.
                    return ErrorInvalidKey;
                }

                return ShareEngine.ResultOk;
            }
            catch
            {
                return ErrorAborted;
            }
        }


        /** <summary>保存モードの設定。</summary>
         * <param name="saveMode">保存モード</param>
         * <returns>0 正常終了、負値 エラー</returns>
         */
        protected static int SetSaveFlag(int saveMode)
        {
            try
            {
                // 第1引数チェック
                if (saveMode != 0 && saveMode != 1)
                {
                    // Only 0 and 1 are accepted; the value is stored as text and parsed back by
                    // LoadRegistryState.
                    return ErrorInvalidKey;
                }

                // レジストリへの保存モード設定
                if (!Registry.SetRegStr(RegistrySubKey, RegSaveFlagValue, saveMode.ToString()))
                {
                    return ErrorInvalidKey;
                }

                return ShareEngine.ResultOk;
            }
            catch
            {
                return -1;
            }
        }


        /** <summary>データのオープン。</summary>
         * <param name="dataSpec">dataspec</param>
         * <param name="time">日時</param>
         * <param name="mode">モード指定</param>
         * <param name="profile">対象ファイル数</param>
         * <param name="resolution">ダウンロード対象ファイル数</param>
         * <param name="timestamp">最終タイムスタンプ</param>
         * <returns>0 正常終了、負値 エラー</returns>
         */
        protected static int OpenCachedData(string dataSpec, string time, int mode, out int profile, out int resolution, out string timestamp)
        {
            // The out values are set before any check so every early return still hands back zero
            // counts and an empty timestamp.
            profile = 0;
            resolution = 0;
            timestamp = "";
            int rtn = 0;

            try
            {
                byte[] buff = null;


                // レジストリからライセンス情報の取得
                LoadRegistryState();

                // dataspecのバイト数確認
                if (dataSpec.Length % 4 != 0)
                {
                    // Accepts any length that is a multiple of 4: 8 characters pass, 6 give -111,
                    // and an empty string passes; null throws and gives -401.
                    return -111;
                }

                // 各種チェック
                if ((rtn = ValidateRealtimeState()) != 0)
                {
                    // Checks session state and compares the generated local code with the stored
                    // one.
                    return rtn;
                }
                int check = ValidateOpenArgs(time, mode);
                if (check < 0)
                {
                    return check;
                }
                // Stored before the request so every CacheFileStore built later, including the
                // worker's, uses the same mode.
                OpenOption = mode;

                // サーバー通信
                PostBody = new OpenRequest() { Kind = OpenKind, License = LicenseKey, UKey = OriginalCode, Ltype = LicenseType, Aflag = AccessFlag, DType = dataSpec, Option = mode.ToString(), Time = time }.GetEncryptString("");
                // SendRequest reads the PostBody field set on the line above, so the two must stay
                // in this order.
                buff = SendRequest();

                // レスポンス内容の取得
                OpenResult = new OpenResponse();
                // A body that can't be parsed throws and is caught as -431 below.
                OpenResult.SetDecryptString(buff);

                // ライセンス種別、有効期間の反映
                string ltype = OpenResult.Ltype;
                int interval = OpenResult.Interval;
                // Settings are applied before the status check, so even an error response can
                // change ValidDays and LicenseType.
                ApplyServerSettings(interval, ltype);
                if (OpenResult.Time.Length > 0)
                {
                    AccessFlag = OpenResult.Time;
                }
                if (OpenResult.Version.Length > 0)
                {
                    ShareLastVersion = OpenResult.Version;
                }

                // レスポンスコードの確認
                rtn = MapServerStatus(OpenResult.Rscd);
                // An error status returns here with OpenResult still set, so a following open gets
                // -202 until NKClose runs.
                if (rtn != ShareEngine.ResultOk)
                {
                    return rtn;
                }

                // 対象ファイル数、ダウンロード対象ファイル数の取得
                profile = OpenResult.AllCount;
                // Each ReadFileName call in the loop is checked against the local cache; a missing
                // file is flagged for download and counted. Five listed files with two already
                // cached give profile 5 and resolution 3.
                CacheFileStore apy1 = new CacheFileStore(SavePath, SaveFlag, OpenOption);       // ローカルファイル取扱用
                for (int i = 0; i < profile; i++)
                {
                    if (!apy1.Exists(OpenResult.ReadFileName()))
                    {
                        OpenResult.SetDLFlg();
                        resolution++;
                    }
                }

                // 総サイズ（kbytes）
                TotalFileSizeKb = int.Parse(OpenResult.AllSize) / 1024;
                // Integer division to kilobytes: an AllSize of 1536 gives 1, and 500 gives 0,
                // which is raised to 1 so the total is never reported as zero. A non-numeric size
                // throws and gives -401.
                if (TotalFileSizeKb == 0)
                {
                    TotalFileSizeKb = 1;
                }

                // タイムスタンプの取得
                timestamp = OpenResult.LastTimeStamp;

                // カウンタ初期化
                OpenResult.ResetCounter();

                // 作業スレッドの起動
                DownloadState = resolution;
                // DownloadState holds the download count before the thread starts, because the
                // worker uses it as its loop bound.
                WorkerThread = new Thread(DownloadCacheFiles);
                WorkerThread.Start();

                // Returns while downloads may still be running; NKGets answers -3 until the worker
                // has saved every flagged file.
                return ShareEngine.ResultOk;
            }
            catch (System.Net.WebException e)
            {
                // Turns the network failure into -411, -412, -413 or -421 and writes it to the
                // event log.
                return MapWebError(e);
            }
            catch (System.Xml.XmlException)
            {
                return ErrorXmlInvalid;
            }
            catch
            {
                // Any other failure, including a null dataSpec or a bad AllSize, ends here.
                return ErrorInternal;
            }
        }


        /** <summary>キー指定によるデータのオープン。</summary>
         * <param name="dataSpec">dataspec</param>
         * <param name="time">日時</param>
         * <param name="mode">モード指定</param>
         * <param name="dataPath">キー文字列</param>
         * <param name="profile">対象ファイル数</param>
         * <param name="resolution">ダウンロード対象ファイル数</param>
         * <param name="timestamp">最終タイムスタンプ</param>
         * <returns>0 正常終了、負値 エラー</returns>
         */
        protected static int OpenCachedDataWithKey(string dataSpec, string time, int mode, string dataPath, out int profile, out int resolution, out string timestamp)
        {
            // Follows the same steps as OpenCachedData; it differs in the keyed checks, in passing
            // dataPath to the request builder, and in logging unexpected errors.
            profile = 0;
            resolution = 0;
            timestamp = "";
            int rtn = 0;

            try
            {
                byte[] buff = null;


                // レジストリからライセンス情報の取得
                LoadRegistryState();

                // dataspecのバイト数確認
                if (dataSpec.Length % 4 != 0)
                {
                    // Same multiple-of-4 rule as in OpenCachedData.
                    return -111;
                }

                // 各種チェック
                if ((rtn = ValidateKeyedOpen(dataPath)) != 0)
                {
                    // Requires a dataPath of at least three characters containing '=' and uses the
                    // product-name check rather than VerifyOriginalCode.
                    return rtn;
                }
                int check = ValidateOpenArgs(time, mode);
                if (check < 0)
                {
                    return check;
                }
                OpenOption = mode;

                // サーバー通信
                PostBody = new OpenRequest() { Kind = OpenKind, License = LicenseKey, UKey = OriginalCode, Ltype = LicenseType, Aflag = AccessFlag, DType = dataSpec, Option = mode.ToString(), Time = time }.GetEncryptString(dataPath);
                buff = SendRequest();

                // レスポンス内容の取得
                OpenResult = new OpenResponse();
                OpenResult.SetDecryptString(buff);
                
                // ライセンス種別、有効期間の反映
                string ltype = OpenResult.Ltype;
                int interval = OpenResult.Interval;
                ApplyServerSettings(interval, ltype);
                if (OpenResult.Time.Length > 0)
                {
                    AccessFlag = OpenResult.Time;
                }
                if (OpenResult.Version.Length > 0)
                {
                    ShareLastVersion = OpenResult.Version;
                }

                // レスポンスコードの確認
                rtn = MapServerStatus(OpenResult.Rscd);
                if (rtn != ShareEngine.ResultOk)
                {
                    return rtn;
                }

                // 対象ファイル数、ダウンロード対象ファイル数の取得
                profile = OpenResult.AllCount;
                // Same missing-file count as in OpenCachedData: each listed file not found locally
                // is flagged and added to resolution.
                CacheFileStore sl = new CacheFileStore(SavePath, SaveFlag, OpenOption);       // ローカルファイル取扱用
                for (int i = 0; i < profile; i++)
                {
                    if (!sl.Exists(OpenResult.ReadFileName()))
                    {
                        OpenResult.SetDLFlg();
                        resolution++;
                    }
                }

                // 総サイズ（kbytes）
                TotalFileSizeKb = int.Parse(OpenResult.AllSize) / 1024;
                // Same rounding as above: any total under 1024 bytes is reported as 1 kilobyte.
                if (TotalFileSizeKb == 0)
                {
                    TotalFileSizeKb = 1;
                }

                // タイムスタンプの取得
                timestamp = OpenResult.LastTimeStamp;

                // カウンタ初期化
                OpenResult.ResetCounter();

                // 作業スレッドの起動
                DownloadState = resolution;
                WorkerThread = new Thread(DownloadCacheFiles);
                WorkerThread.Start();

                return ShareEngine.ResultOk;
            }
            catch (System.Net.WebException e)
            {
                return MapWebError(e);
            }
            catch (System.Xml.XmlException)
            {
                return ErrorXmlInvalid;
            }
            catch (Exception e)
            {
                string source = "Solvaza";
                // Registers the event source on first use before writing; the entry uses category
                // 1 and event ID 2003.
                if (!EventLog.SourceExists(source))
                {
                    EventLog.CreateEventSource(source, "");
                }
                EventLog.WriteEntry(source, e.Message, EventLogEntryType.Error, 0x1, 2003);

                return ErrorInternal;
            }
        }


        /** <summary>PC固有コードの照合。</summary>
         * <returns>0 一致、-1 不一致または取得失敗、-100 PC固有コード生成失敗</returns>
         */
        protected static int VerifyOriginalCode()
        {
            // Rebuilds the local code from the stored key and compares it with the code saved at
            // registration.
            try
            {
                // レジストリからPC固有コードの取得
                string origin = LicenseStore.GetRegOriginalCode();
                if (origin.Length == 0)
                {
                    // Nothing stored in the registry is treated as a mismatch.
                    return -1;
                }

                // ライセンスキーの取得
                string lic = LicenseStore.GetRegLicenseKey();
                if (lic.Length == 0)
                {
                    return -1;
                }

                // ライセンスキーからPC固有コードを生成
                if (CreateLicenseCode(lic) != 0)
                {
                    // Failure to build a code is kept apart from a mismatch with its own value,
                    // -100.
                    return -100;
                }

                // 生成したPC固有コードとレジストリの値との照合
                if (OriginalCode.CompareTo(origin) != 0)
                {
                    // On a mismatch the in-memory code is reset to the stored one, so later
                    // requests still send the registered value.
                    OriginalCode = origin;
                    return -1;
                }

                return 0;
            }
            catch
            {
                return -1;
            }
        }


        /** <summary>製品情報とPC固有コードの照合。</summary>
         * <returns>0 一致、-1 不一致または取得失敗、-100 PC固有コード生成失敗</returns>
         */
        protected static int CheckProductRegistration()
        {
            // Unlike VerifyOriginalCode, a mismatch can be accepted and re-stored when the product
            // name has changed.
            try
            {
                // 製品名の取得
                string PF = LicenseStore.GetRegProductName();
                Console.WriteLine(PF);
                string TargetPF = LicenseStore.GetProductName();
                Console.WriteLine(TargetPF);

                // レジストリからPC固有コードの取得
                string origin = LicenseStore.GetRegOriginalCode();
                // Requires both a stored code and a stored key before comparing.
                if (origin.Length == 0)
                {
                    return -1;
                }

                // ライセンスキーの取得
                if (LicenseStore.GetRegLicenseKey().Length == 0)
                {
                    return -1;
                }

                // PC固有コードの生成
                if (CreateMachineCode() != 0)
                {
                    return -100;
                }

                // PC固有コードの照合
                if (OriginalCode.CompareTo(origin) != 0)
                {
                    // With the same product name a mismatch is a failure; with a different one the
                    // code is rebuilt and written back, and the method returns 0.
                    if (TargetPF.CompareTo(PF) == 0)
                    {
                        OriginalCode = origin;
                        return -1;
                    }
                    if (CreateMachineCode() != 0)
                    {
                        return -1;
                    }
                    // A failed registry write of the rebuilt code counts as a mismatch.
                    if (!LicenseStore.SetRegOriginalCode(OriginalCode))
                    {
                        return -1;
                    }
                }

                return 0;
            }
            catch
            {
                return -1;
            }
        }


        /** <summary>日時、モード指定のチェック。</summary>
         * <param name="time">日時</param>
         * <param name="mode">モード指定</param>
         * <returns>0 正常、-115 モード指定異常、その他 日時不正</returns>
         */
        protected static int ValidateOpenArgs(string time, int mode)
        {
            // Only modes 1, 2 and 4 are accepted; mode 3 returns -115 before the time is looked
            // at.
            if (mode != 1 && mode != 2 && mode != 4)
            {
                return -115;
            }

            int rtn;
            if ((rtn = ValidateTimestamp(time)) != 0)
            {
                return rtn;
            }

            return 0;
        }


        /** <summary>日時のチェック。</summary>
         * <param name="time">日時（yyyyMMddHHmmss）</param>
         * <returns>0 正常、-112 桁数不正、-1 日時不正</returns>
         */
        protected static int ValidateTimestamp(string time)
        {
            try
            { 
                // A wrong length gives -112, while a right-length value that isn't a real date and
                // time gives -1; a null time throws and also gives -1.
                if (time.Length != 14)
                {
                    return -112;
                }
                // 日付、時間の妥当性
                string ttime = time.Substring(0, 4) + "/" + time.Substring(4, 2) + "/" + time.Substring(6, 2) +
                               " " + time.Substring(8, 2) + ":" + time.Substring(10, 2) + ":" + time.Substring(12, 2);
                // The 14 characters are rebuilt as yyyy/MM/dd HH:mm:ss and parsed exactly against
                // the ja-JP general pattern, so an impossible month, day or hour throws.
                CultureInfo ci = new CultureInfo("ja-JP", false);

                DateTime dt = DateTime.ParseExact(ttime, "G", ci);
                return ResultOk;
            }
            catch
            {
                return -1;
            }
        }


        /** <summary>日付のチェック。</summary>
         * <param name="date">日付（yyyyMM または yyyyMMdd で始まる文字列）</param>
         * <returns>0 正常、-1 日付不正</returns>
         */
        protected static int ValidateDate(string date)
        {
            try
            {
                // A six-character yyyyMM value is given day 01 so it can be parsed like yyyyMMdd.
                if (date.Length == 6)
                {
                    date = date + "01";
                }

                // Only the first eight characters are checked, so the extra digits of a 10- or
                // 12-character key are not parsed here; a value that is still shorter than eight
                // characters throws and gives -1.
                DateTime.Parse(date.Substring(0, 4) + "/" + date.Substring(4, 2) + "/" + date.Substring(6, 2));

                return 0;
            }
            catch
            {
                return -1;
            }
        }
        #endregion


        #region 内部関数
        /// <summary>
        /// 作業用スレッド
        /// </summary>
        protected static void DownloadCacheFiles()
        {
            // Runs on WorkerThread after an open; it reads OpenResult, DownloadState and the save
            // settings that the open left in the static fields.
            try
            {
                // ダウンロード済み数カウンター初期化
                DownloadedCount = 0;

                // ダウンロードオブジェクトの作成
                TranslationClient apy1 = new TranslationClient(ServerHostName, ServerRootPath, ServerDataPath, ServerTopPage);
                // Downloads carry the same user agent as requests: the client string, a colon,
                // then the version digits.
                apy1.UserAgent = UserAgentProduct + ":" + ShareVersion;

                // Built with the same save flag and mode as the missing-file check, so files land
                // where that check looked.
                CacheFileStore apy3 = new CacheFileStore(SavePath, SaveFlag, OpenOption);     // ローカルファイル取扱用

                // DownloadState is read on each pass, so if another thread changes it the loop
                // bound changes with it.
                for (int i = 0; i < DownloadState; i++)
                {
                    // Each pass fetches the next flagged download name relative to the client's
                    // data URL.
                    apy1.Open(apy1.DataURL + OpenResult.ReadDLName());
                    byte[] buff = apy1.GetBytes();
                    apy1.Close();
                    // A failed save marks the session as failed, so NKGets reports -502.
                    if (apy3.SaveFile(OpenResult.ReadFileName(), buff))
                    {
                        // The worker rewinds the response cursor before the last file is counted,
                        // so NKGets starts reading from the first file.
                        if (i == DownloadState - 1)
                        {
                            OpenResult.ResetCounter();
                        }
                        // Counted only after the file is saved, so NKGets, which waits until
                        // DownloadedCount equals DownloadState, never reads a half-written file.
                        DownloadedCount++;
                    }
                    else
                    {
                        // Returning stops further downloads; files saved before the failure stay
                        // in the cache.
                        DownloadState = -3;
                        return;
                    }
                }
            }
            catch
            {
                // Network and save exceptions land here and mark the session failed in the same
                // way.
                DownloadState = -3;
            }
        }


        /** <summary>リアルタイムデータのオープン。</summary>
         * <param name="dataSpec">dataspec</param>
         * <param name="key">キー文字列</param>
         * <returns>0 正常終了、負値 エラー</returns>
         */
        public static int NKRTOpen(string dataSpec, string key)
        {
            // Realtime opens fetch a single file synchronously instead of starting the worker
            // thread.
            try
            {
                int rtn = 0;

                // レジストリからライセンス情報の取得
                LoadRegistryState();

                // dataspecのバイト数確認
                if (dataSpec.Length != DataSpecLength)
                {
                    // Here dataSpec must be exactly four characters, stricter than the
                    // multiple-of-4 rule of the list opens.
                    return -111;
                }

                // 各種チェック
                if ((rtn = ValidateRealtimeState()) != 0)
                {
                    return rtn;
                }
                if ((rtn = ValidateDataKey(key)) != 0)
                {
                    // The key must pass the digit, length and date checks in ValidateDataKey.
                    return rtn;
                }

                // An empty dataPath means no key string goes into the request body.
                rtn = OpenRealtimeFile(dataSpec, key, "");
                return rtn;
            }
            catch (System.Net.WebException e)
            {
                return MapWebError(e);
            }
            catch (System.Xml.XmlException)
            {
                return ErrorXmlInvalid;
            }
            catch
            {
                // A null dataSpec or key throws on Length and ends here.
                return ErrorInternal;
            }
        }


        /** <summary>キー文字列のチェック。</summary>
         * <param name="key">キー文字列</param>
         * <returns>0 正常、-114 キー文字列不正、-1 日付不正</returns>
         */
        protected static int ValidateDataKey(string key)
        {
            try
            {
                int rtn;
                // Comparing the Shift_JIS byte count with the character count rejects any
                // double-byte character; a full-width digit takes two bytes.
                int len = GetShiftJisByteCount(key);
                if (key.Length != len)
                {
                    return -114;
                }
                for (int i = 0; i < key.Length; i++)
                {
                    // Only ASCII digits 0 to 9 are accepted.
                    if (GetNumberId(key[i]) == -1)
                    {
                        return -114;
                    }
                }
                // Allowed lengths are 6, 8, 10 and 12 digits.
                if (key.Length != 6 && key.Length != 8 && key.Length != 12 && key.Length != 10)
                {
                    return -114;
                }
                // A key whose leading date is impossible returns -1 from ValidateDate rather than
                // -114.
                if ((rtn = ValidateDate(key)) != 0)
                {
                    return rtn;
                }

                return 0;
            }
            catch
            {
                return -1;
            }
        }


        /** <summary>キー指定によるリアルタイムデータのオープン。</summary>
         * <param name="dataSpec">dataspec</param>
         * <param name="key">キー文字列</param>
         * <param name="dataPath">送信キー文字列</param>
         * <returns>0 正常終了、負値 エラー</returns>
         */
        internal static int RealtimeOpenCore(string dataSpec, string key, string dataPath)
        {
            // Same flow as NKRTOpen, but validation uses the keyed checks on dataPath and the key
            // itself is not checked by ValidateDataKey.
            try
            {
                int rtn = 0;

                // レジストリからライセンス情報の取得
                LoadRegistryState();

                // dataspecのバイト数確認
                if (dataSpec.Length != DataSpecLength)
                {
                    return -111;
                }

                // 各種チェック
                if ((rtn = ValidateKeyedOpen(dataPath)) != 0)
                {
                    return rtn;
                }

                // The key is sent as the request's Time field and dataPath as the request body
                // key.
                rtn = OpenRealtimeFile(dataSpec, key, dataPath);
                return rtn;
            }
            catch (System.Net.WebException e)
            {
                return MapWebError(e);
            }
            catch (System.Xml.XmlException)
            {
                return ErrorXmlInvalid;
            }
            catch (Exception e)
            {
                string source = "Solvaza";
                if (!EventLog.SourceExists(source))
                {
                    EventLog.CreateEventSource(source, "");
                }
                // Same event source as the other handlers, with event ID 2001.
                EventLog.WriteEntry(source, e.Message, EventLogEntryType.Error, 0x1, 2001);

                return ErrorInternal;
            }
        }


        /** <summary>ダウンロード状態の取得。</summary>
         * <returns>0以上 ダウンロード済み数、負値 エラー</returns>
         */
        protected static int GetDownloadStatus()
        {
            // Turns DownloadState into a caller code: -2 gives -201, -1 gives -203, any other
            // negative (the worker's -3) gives -502, otherwise the number of files downloaded so
            // far.
            if (DownloadState == -2)
            {
                return -201;
            }
            if (DownloadState == -1)
            {
                return -203;
            }
            if (DownloadState < 0)
            {
                return ErrorStateLost;
            }

            // With DownloadState 3 and two files saved this returns 2, which NKGets treats as
            // still downloading.
            return DownloadedCount;
        }


        /** <summary>データを1行ずつ読み込む。</summary>
         * <param name="buff">読込データ</param>
         * <param name="size">バッファサイズ</param>
         * <param name="fileName">読込中のファイル名</param>
         * <returns>0以上 読込バイト数（0 全ファイル読込終了）、-1 ファイル終端、-3 ダウンロード中、その他負値 エラー</returns>
         */
        public static int NKGets(out byte[] buff, int size, out string fileName)
        {
            // Each call returns one line; a file's stream stays open across calls in
            // CacheStreamReader until that file is read to its end.
            buff = null;
            fileName = "";

            try
            {
                int rtn;
                // Realtime files are always stored with save flag 1; a list session uses the flag
                // loaded from the registry.
                int saveFlag = 1;

                // ダウンロード状態の確認
                if ((rtn = GetDownloadStatus()) < 0)
                {
                    return rtn;
                }

                if (OpenResult != null)
                {
                    saveFlag = SaveFlag;
                    // rtn holds DownloadedCount here; with three of five files saved the call
                    // returns -3.
                    if (rtn != DownloadState)
                    {
                        return -3;
                    }
                    // A new file name is taken only when no stream is open, so each file is read
                    // to its end before the next one starts.
                    if (CacheStreamReader == null)
                    {
                        CurrentFileName = OpenResult.ReadFileName();
                        if (CurrentFileName.Length == 0)
                        {
                            // An empty name means every file has been read; 0 tells the caller the
                            // session has no more data.
                            return 0;
                        }
                        // A non-numeric size throws and is reported as -403.
                        CurrentFileSize = int.Parse(OpenResult.ReadFileSize());
                        CurrentTimestamp = ExtractTimestamp(CurrentFileName);
                    }
                }

                if (RealtimeData != null)
                {
                    // Realtime data always comes from the flag-1 store used by OpenRealtimeFile,
                    // and size and timestamp are not reported for it.
                    saveFlag = 1;
                    if (CacheStreamReader == null)
                    {
                        CurrentFileName = RealtimeData.ReadFileName();
                        if (CurrentFileName.Length == 0)
                        {
                            return 0;
                        }
                        CurrentFileSize = 0;
                        CurrentTimestamp = "";
                    }
                }

                fileName = CurrentFileName;
                string line;

                // ファイルの読込・復号
                if (CacheStreamReader == null)
                {
                    // The file is read whole, passed through PayloadCipher.Decrypt and PaddingDel,
                    // Base64-decoded from the default encoding, and wrapped in a Shift_JIS reader
                    // over memory.
                    CacheFileStore store = new CacheFileStore(SavePath, saveFlag, OpenOption);
                    byte[] data = store.ReadFile(fileName);
                    if (data.Length == 0)
                    {
                        // An empty cache file gives -402 and leaves no reader open.
                        return -402;
                    }

                    PayloadCipher cipher = new PayloadCipher();
                    byte[] plain = cipher.PaddingDel(cipher.Decrypt(data));
                    byte[] decoded = Convert.FromBase64String(Encoding.Default.GetString(plain));
                    MemoryStream stream = new MemoryStream();
                    stream.Write(decoded, 0, decoded.Length);
                    stream.Seek(0, SeekOrigin.Begin);
                    CacheStreamReader = new StreamReader(stream, Encoding.GetEncoding("Shift_JIS"));
                }

                // 1行読込
                line = CacheStreamReader.ReadLine();
                // End of file closes the stream and returns -1; the next call moves on to the next
                // file name.
                if (line == null)
                {
                    CacheStreamReader.Close();
                    CacheStreamReader = null;
                    return -1;
                }

                // CRLF is added back because ReadLine strips line endings.
                buff = Encoding.GetEncoding("Shift_JIS").GetBytes(line + LineTerminator);
                // A line longer than size is cut and its last byte set to 0: "ABCDE" plus CRLF is
                // 7 bytes, and size 5 gives "ABCD" followed by a zero byte. Size 0 leaves an empty
                // array whose last-byte write throws, giving -403.
                if (buff.Length > size)
                {
                    Array.Resize<byte>(ref buff, size);
                    buff[buff.Length - 1] = 0;
                }

                return buff.Length;
            }
            catch (FileNotFoundException)
            {
                // A cache file that can't be found gives -503.
                return ErrorFileNotFound;
            }
            catch (Exception)
            {
                // Decryption, Base64 and other read errors all return -403.
                return -403;
            }
        }


        /** <summary>ファイル名からタイムスタンプを取り出す。</summary>
         * <param name="name">ファイル名</param>
         * <returns>タイムスタンプ（取得できない場合は空文字）</returns>
         */
        protected static string ExtractTimestamp(string name)
        {
            try
            {
                // A name with four leading characters, 14 more and then ".nkr" has its dot at
                // index 18, so pos is 4 and the 14 characters from there are returned.
                int pos = name.LastIndexOf('.') - TimestampLength;
                // A name with no dot, or fewer than 14 characters before the dot, gives an empty
                // timestamp.
                if (pos < 0)
                {
                    return "";
                }

                name = name.Substring(pos, TimestampLength);
                return name;
            }
            catch
            {
                // A null name throws and also gives an empty timestamp.
                return "";
            }
        }


        /** <summary>読込ストリームを閉じる。</summary>
         */
        protected static void CloseReader()
        {
            if (CacheStreamReader != null)
            {
                CacheStreamReader.Close();
                CacheStreamReader = null;
            }
        }


        /** <summary>作業スレッドの停止と使用中オブジェクトの解放。</summary>
         */
        protected static void ShutdownSession()
        {
            // Stops the worker if it is running, then releases both response objects and any open
            // reader so a new open is no longer blocked by -202.
            try
            {
                if (WorkerThread != null && WorkerThread.IsAlive)
                {
                    WorkerThread.Abort();
                }
                if (OpenResult != null)
                {
                    OpenResult.Close();
                    OpenResult = null;
                }
                if (RealtimeData != null)
                {
                    RealtimeData.Close();
                    RealtimeData = null;
                }
                if (CacheStreamReader != null)
                {
                    CacheStreamReader.Close();
                    CacheStreamReader = null;
                }

                DownloadedCount = 0;
                // An engine that was never initialized stays at -2; any other state returns to
                // idle (-1).
                if (DownloadState != -2)
                {
                    DownloadState = -1;
                }
            }
            catch
            {
            }
            finally
            {
                // The thread reference is cleared even when a cleanup step throws, and those
                // exceptions are dropped by the empty catch.
                WorkerThread = null;
            }
        }


        /** <summary>クローズ処理。</summary>
         * <returns>0 正常終了、-1 エラー</returns>
         */
        public static int NKClose()
        {
            try
            {
                // The session is released before the cache sweep, so RealtimeData is already null
                // when ClearCache runs and the sweep of expired files depends only on SaveFlag
                // being 1.
                ShutdownSession();
                ClearCache();
                return 0;
            }
            catch
            {
                // ClearCache throws when the cache folder is missing, so -1 can come back even
                // though the session was released.
                return -1;
            }
        }


        /** <summary>キャッシュファイルの削除。</summary>
         * <param name="name">ファイル名</param>
         * <returns>0 正常終了、負値 エラー</returns>
         */
        protected static int RemoveCacheFile(string name)
        {
            try
            {
                int saveFlag = 1;
                if (MSavePath.Length == 0)
                {
                    // Without a save path there is nowhere to delete from, so -201 is returned as
                    // if the engine were uninitialized.
                    return -201;
                }

                // Deleting a file resets DownloadState to idle, so any pending download count is
                // lost.
                DownloadState = -1;
                if (RealtimeData != null)
                {
                    // Realtime files live in the flag-1 store; list-session files use the flag
                    // loaded from the registry.
                    saveFlag = 1;
                }
                else
                {
                    saveFlag = SaveFlag;
                }

                CacheFileStore store = new CacheFileStore(SavePath, saveFlag, OpenOption);
                store.Remove(name);

                return 0;
            }
            catch
            {
                // Every failure, including a file that is not there, is reported as -503.
                return ErrorFileNotFound;
            }
        }


        /// <summary>
        /// Shift_JISでのバイト数を取得
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>バイト数</returns>
        protected static int GetShiftJisByteCount(string str)
        {
            // ASCII characters count one byte and full-width ones two, so "AB" gives 2 and a
            // single full-width letter also gives 2; callers compare this with Length to find
            // double-byte characters.
            return Encoding.GetEncoding("Shift_JIS").GetByteCount(str);
        }


        /** <summary>クライアント指定文字列のチェック。</summary>
         * <param name="sid">クライアント指定文字列</param>
         * <returns>0 正常、-101 空、-102 64バイト越え、-103 使用できない文字を含む</returns>
         */
        protected static int ValidateServiceKey(string sid)
        {
            // 第1引数チェック
            if (sid.Length == 0)
            {
                // A null sid throws here, and NKInit turns that into -1.
                return ErrorKeyEmpty;
            }

            // 第1引数チェック
            if (sid.Length > 64)
            {
                // The limit is in characters, but the next check forces one byte per character, so
                // it is also 64 bytes.
                return ErrorKeyTooLong;
            }            

            // 第1引数は半角英数記号のみ可能
            int len = GetShiftJisByteCount(sid);
            if (sid.Length != len)
            {
                return ErrorKeyInvalidChars;
            }
            for (int i = 0; i < sid.Length; i++)
            {
                // Allowed characters are ASCII letters, digits, space, '.', '/' and '_'.
                if (GetAlphabetID(sid[i]) == -1 && GetNumberId(sid[i]) == -1 && sid[i] != ' ' &&
                    sid[i] != '.' && sid[i] != '/' && sid[i] != '_')
                {
                    return ErrorKeyInvalidChars;
                }
            }
            // A leading space is refused; trailing and inner spaces are kept.
            if (sid[0].Equals(' '))
            {
                return ErrorKeyInvalidChars;
            }

            // 第1引数を保持
            UserAgentProduct = sid;
            // The string is kept only when every check passes, and it becomes the first part of
            // each user agent.
            return ResultOk;
        }


        /// <summary>
        /// Must run before any method that reads Registry or LicenseStore; each wrapper constructor
        /// calls it, which replaces both objects and rereads the server settings.
        /// </summary>
        internal static void Initialize()
        {
            Registry = new RegistryAccessor();
            LicenseStore = new LicenseRegistry(Registry);
            LoadServerInfo();
        }


        /// <summary>
        /// Server settings are read only here, so registry changes made later are not seen until
        /// Initialize runs again.
        /// </summary>
        protected static void LoadServerInfo()
        {
            ServerHostName = Registry.GetRegStr(RegServerInfoSection, RegHostNameValue); 
            ServerRootPath = Registry.GetRegStr(RegServerInfoSection, RegRootPathValue);
            ServerDataPath = Registry.GetRegStr(RegServerInfoSection, RegDataPathValue);
            ServerTopPage = Registry.GetRegStr(RegServerInfoSection, RegTopPageValue);
        }


        /** <summary>レジストリ値の読込み</summary>
         */
        protected static int LoadRegistryState()
        {
            // Run at the start of every open, so registry changes to key, save path, save flag,
            // code and license type take effect on the next open.
            LicenseKey = LicenseStore.GetRegLicenseKey();
            if (LicenseStore.GetRegSaveFlag().Length != 0)
            {
                // A non-numeric stored flag throws out of this method into the caller's catch.
                SaveFlag = int.Parse(LicenseStore.GetRegSaveFlag());
            }
            else
            {
                SaveFlag = 1;
            }
            SavePath = LicenseStore.GetRegSavePath();
            OriginalCode = LicenseStore.GetRegOriginalCode();
            LicenseType = LicenseStore.GetRegLicenseType();

            // Always returns 0; failures surface only as exceptions.
            return ResultOk;
        }


        /** <summary>キー指定オープン時の各種事前チェック。</summary>
         * <param name="dataPath">キー文字列</param>
         * <returns>0 正常、-117 キー文字列不正、-211 PC固有コード不一致、その他 状態エラー</returns>
         */
        protected static int ValidateKeyedOpen(string dataPath)
        {
            // A dataPath needs at least three characters and an '=', so "a=b" passes while "ab"
            // and "abc" give -117; null throws.
            if (dataPath.Length < 3)
            {
                return ErrorInvalidLicenseFormat;
            }

            if (!dataPath.Contains("="))
            {
                return ErrorInvalidLicenseFormat;
            }

            // 状態チェック
            int rtn = ValidateSessionState();
            if (rtn != 0)
            {
                return rtn;
            }

            // PC固有コードチェック
            rtn = CheckProductRegistration();
            if (rtn != 0)
            {
                // Any nonzero result from the product check, including -100, is reported as -211.
                return -211;
            }

            return 0;
        }


        /** <summary>オープン時の各種事前チェック。</summary>
         * <returns>0 正常、-211 PC固有コード不一致、その他 状態エラー</returns>
         */
        protected static int ValidateRealtimeState()
        {
            // 状態チェック
            int rtn = ValidateSessionState();
            // Session checks run before the local code comparison, so an uninitialized or busy
            // engine is reported first.
            if (rtn != 0)
            {
                return rtn;
            }

            // PC固有コードチェック
            if (VerifyOriginalCode() == -1)
            {
                // Only a -1 result from VerifyOriginalCode is reported as -211.
                return -211;
            }

            return 0;
        }


        /** <summary>処理状態のチェック。</summary>
         * <returns>0 正常、-201 初期化なし、-202 オープン中、-211 設定不正、-303 サービスキー未設定</returns>
         */
        protected static int ValidateSessionState()
        {
            // 初期化のチェック
            if (DownloadState == -2)
            {
                return -201;
            }

            // オープン中のチェック
            if (RealtimeData != null | OpenResult != null)
            {
                // Either kind of open session blocks another open, so NKClose must run between
                // opens.
                return -202;
            }

            // 保存モード
            if (SaveFlagState < 0)
            {
                // A negative flag means LoadRegistryState never ran.
                return -211;
            }

            // 保存先
            if (MSavePath.Length == 0)
            {
                return -211;
            }

            // サービスキー
            if (MServiceKey.Length == 0)
            {
                // Without a stored service key no request is sent.
                return ErrorServiceKeyMissing;
            }

            return 0;
        }


        /** <summary>リアルタイムデータの取得・保存。</summary>
         * <param name="dataSpec">dataspec</param>
         * <param name="key">キー文字列</param>
         * <param name="dataPath">送信キー文字列</param>
         * <returns>0 正常終了、負値 エラー</returns>
         */
        protected static int OpenRealtimeFile(string dataSpec, string key, string dataPath)
        {
            byte[] buff = null;
            int rtn = 0;

            // The key string is sent in the Time field, and the cache file name is derived from
            // the filled-in request.
            RealtimeOpenRequest request = new RealtimeOpenRequest();
            request.Kind = RealtimeOpenKind;
            request.License = LicenseKey;
            request.UKey = OriginalCode;
            request.Ltype = LicenseType;
            request.Aflag = AccessFlag;
            request.DType = dataSpec;
            request.Time = key;

            string fileName = request.ReadFileName();
            // The response object is set before any server contact, so even a cache hit leaves a
            // session open until NKClose.
            RealtimeData = new RealtimeResponse(fileName);
            OpenOption = 0;

            // キャッシュファイルの有無・有効期間の確認
            CacheFileStore store = new CacheFileStore(SavePath, 1, OpenOption);
            bool exists = store.Exists(fileName);
            bool valid = store.GetFileValidation(fileName, ValidDays);

            // The server is asked only when the file is missing or older than ValidDays; otherwise
            // the cached copy is used.
            if (!exists || !valid)
            {
                // サーバー通信
                PostBody = request.GetEncryptString(dataPath);
                buff = SendRequest();
                // A null reply skips saving and returns 0 without changing DownloadState.
                if (buff != null)
                {
                    RealtimeData.SetDecryptString(buff);
                    ApplyServerSettings(RealtimeData.Interval, RealtimeData.Ltype);
                    if (RealtimeData.Time.Length > 0)
                    {
                        AccessFlag = RealtimeData.Time;
                    }
                    if (RealtimeData.Version.Length > 0)
                    {
                        ShareLastVersion = RealtimeData.Version;
                    }

                    // レスポンスコードの確認
                    if ((rtn = MapServerStatus(RealtimeData.Rscd)) != 0)
                    {
                        // An error status returns with RealtimeData still set, so NKClose is
                        // needed before the next open.
                        return rtn;
                    }

                    // キャッシュファイルの保存
                    byte[] data = Convert.FromBase64String(Encoding.Default.GetString(RealtimeData.GetData()));
                    // The reply's data is Base64-decoded from the default encoding and handed to
                    // SaveCompressFile.
                    if (!store.SaveCompressFile(fileName, data))
                    {
                        rtn = -401;
                        // A failed save returns -401 and leaves nothing counted for download.
                        DownloadState = 0;
                    }
                    else
                    {
                        // One file was fetched and saved.
                        DownloadState = 1;
                    }

                    RealtimeData.ResClear();
                }
            }
            else
            {
                // A cache hit needs no download, so the count is zero.
                DownloadState = 0;
            }

            return rtn;
        }


        /** <summary>サービスキー設定済みかの確認。</summary>
         * <returns>true 設定済み</returns>
         */
        protected static bool HasRegisteredKey()
        {
            // A key set in memory or one found in the registry both count as registered.
            bool registered = false;
            if (LicenseKey.Length > 0)
            {
                registered = true;
            }
            if (LicenseStore.GetRegLicenseKey().Length > 0)
            {
                registered = true;
            }

            return registered;
        }


        /** <summary>サービスキーの形式チェック。</summary>
         * <param name="key">サービスキー</param>
         * <returns>true 正常</returns>
         */
        protected static bool IsServiceKeyFormat(string key)
        {
            bool valid = true;
            // Every check runs with no early exit; a 16-character key fails on length alone, and
            // any non-ASCII letter or digit also fails.
            if (key.Length != LicenseKeyLength)
            {
                valid = false;
            }
            int len = GetShiftJisByteCount(key);
            if (key.Length != len)
            {
                valid = false;
            }
            for (int i = 0; i < key.Length; i++)
            {
                if (GetNumberId(key[i]) == -1 && GetAlphabetID(key[i]) == -1)
                {
                    valid = false;
                }
            }

            return valid;
        }


        /** <summary>ライセンスキーの形式チェック。</summary>
         * <param name="key">ライセンスキー</param>
         * <returns>true 正常</returns>
         */
        protected static bool IsLicenseKeyFormat(string key)
        {
            bool valid = true;
            // Each failed check writes its own event log entry, and the character loop stops at
            // the first bad character so it logs at most once.
            if (key.Length != ShortLicenseKeyLength)
            {
                valid = false;
                EventLog.WriteEntry("Solvaza", "ライセンスキーの長さが17桁ではありません。", EventLogEntryType.Error);
            }
            int len = GetShiftJisByteCount(key);
            if (key.Length != len)
            {
                valid = false;
                EventLog.WriteEntry("Solvaza", "ライセンスキーのバイト数と桁数が同じではありません。", EventLogEntryType.Error);
            }
            for (int i = 0; i < key.Length; i++)
            {
                if (GetNumberId(key[i]) == -1 && GetAlphabetID(key[i]) == -1)
                {
                    valid = false;
                    EventLog.WriteEntry("Solvaza", "使用できない文字が使用されています。", EventLogEntryType.Error);
                    break;
                }
            }

            return valid;
        }


        /// <summary>
        /// Builds the local code from the key, the registration date and the disk serial; either
        /// value missing gives -1.
        /// </summary>
        protected static int CreateLicenseCode(string key)
        {
            // レジストリから登録日付、HDDシリアルを取得
            string regData = LicenseStore.GetRegRegistDate();
            if (regData.Length == 0)
            {
                return -1;
            }
            string hddData = LicenseStore.GetHddSerialNumber();
            if (hddData.Length == 0)
            {
                return -1;
            }

            // ライセンスキー、登録日付、HDDシリアルからPC固有コードを作成
            OriginalCode = LicenseStore.CreateOriginalCode(key, regData, hddData);
            // OriginalCode is overwritten before this check, so a failed build leaves it empty.
            if (OriginalCode.Length == 0)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Builds the local code from product ID, install date and volume serial, writing an event
        /// log entry for each failed input.
        /// </summary>
        protected static int CreateMachineCode()
        {
            // プロダクトIDの取得
            string productId = LicenseStore.GetProductID();
            if (productId.Length == 0)
            {
                EventLog.WriteEntry("Solvaza", "プロダクトキーの取得に失敗しました。", EventLogEntryType.Error);
                return -1;
            }

            // インストール日時の取得
            int installDate = LicenseStore.GetInstallDate();
            // An install date of 0 is treated as a failure to read it.
            if (installDate == 0)
            {
                EventLog.WriteEntry("Solvaza", "インストール日時の取得に失敗しました。", EventLogEntryType.Error);
                return -1;
            }

            // ボリュームシリアル番号の取得
            string hddData = LicenseStore.GetHddSerialNumber();
            if (hddData.Length == 0)
            {
                EventLog.WriteEntry("Solvaza", "ボリュームシリアル番号の取得に失敗しました。", EventLogEntryType.Error);
                return -1;
            }

            // プロダクトID、インストール日時、ボリュームシリアル番号からPC固有コードを作成
            OriginalCode = LicenseStore.CreateOriginalCode(productId, installDate, hddData);
            if (OriginalCode.Length == 0)
            {
                // The entry records the three inputs so a failed build can be traced.
                EventLog.WriteEntry("Solvaza", string.Format("PC固有コードの生成に失敗しました。[{0}][{1:d}][{2}]", productId, installDate, hddData), EventLogEntryType.Error);
                return -1;
            }

            return 0;
        }


        /** <summary>サービスキーのサーバー登録。</summary>
         * <param name="serviceKey">サービスキー</param>
         * <returns>0 正常終了、負値 エラー</returns>
         */
        protected static int SubmitServiceKey(string serviceKey)
        {
            try
            {
                byte[] buff = null;
                int rtn = 0;


                // サーバー通信
                PostBody = new ServiceKeyRequest() { Kind = ServiceKeyKind, License = serviceKey, UKey = OriginalCode }.GetEncryptString();
                // PostBody must be set first because SendRequest reads it.
                buff = SendRequest();

                // レスポンス内容の取得
                ServiceKeyResponse response = new ServiceKeyResponse();
                response.SetDecryptString(buff);

                // ライセンス種別、有効期間の反映
                string ltype = response.Ltype;
                int interval = response.Interval;
                // Settings from the reply are applied before its status is checked.
                ApplyServerSettings(interval, ltype);

                // An error status returns before anything is stored, so the key stays
                // unregistered.
                if ((rtn = MapServerStatus(response.Rscd)) != 0)
                {
                    return rtn;
                }

                // The key is kept in memory only if the registry write succeeded.
                if (LicenseStore.SetRegLicenseKey(serviceKey))
                {
                    LicenseKey = serviceKey;
                }

                // The local code is stored whether or not that write succeeded.
                LicenseStore.SetRegOriginalCode(OriginalCode);

                response.Close();
                response = null;

                return ShareEngine.ResultOk;
            }
            catch (System.Net.WebException e)
            {
                return MapWebError(e);
            }
            catch (System.Xml.XmlException)
            {
                return ErrorXmlInvalid;
            }
            catch (Exception e)
            {
                string source = "Solvaza";
                if (!EventLog.SourceExists(source))
                {
                    EventLog.CreateEventSource(source, "");
                }
                // Same event source as the other handlers, with event ID 2000.
                EventLog.WriteEntry(source, e.Message, EventLogEntryType.Error, 0x1, 2000);

                return ErrorInternal;
            }
        }


        /// <summary>
        /// サーバーレスポンスコードとエラーコードの変換
        /// </summary>
        /// <param name="rscd">サーバーレスポンスコード</param>
        /// <returns>
        /// エラーコード（可変）
        /// </returns>
        protected static int MapServerStatus(String rscd)
        {
            // Matches exact four-character strings: "2301" and "3602" both give -301, and an
            // unknown or null code falls through to -1.
            switch (rscd)
            {
                case StatusOk:            // 処理成功
                    return ResultOk;
                case StatusGeneralError:
                    // "1001" maps to StateNone, the same -1 as an unknown code.
                    return StateNone;
                case StatusInvalidDataSpec:
                    return -111;
                case StatusInvalidOption:
                    return -115;
                case StatusInvalidDate:
                    return -112;
                case StatusInvalidKey:
                    return -114;
                case StatusServerBusy:
                    return ErrorServerUnavailable;
                case StatusServerDenied:
                    return ErrorServerDenied;
                case StatusMaintenance:
                    return ErrorServerMaintenance;
                case StatusServerUnavailableCode:
                    return ErrorServerUnavailable;
                case StatusInvalidResponse:
                    return ErrorInvalidResponse;
            }

            return -1;
        }


        /// <summary>
        /// サーバーへの送信とレスポンスの取得
        /// </summary>
        protected static byte[] SendRequest()
        {
            byte[] buff = null;

            // A new client is built per request from the server settings read by Initialize.
            TranslationClient client = new TranslationClient(ServerHostName, ServerRootPath, ServerDataPath, ServerTopPage);
            client.UserAgent = UserAgentProduct + ":" + ShareVersion;
            // The body comes from the PostBody field, so each caller sets it just before calling
            // here.
            client.AddPost(PostBody);
            client.Open(client.PageURL);
            buff = client.GetBytes();
            client.Close();

            return buff;
        }


        protected static void ApplyServerSettings(int interval, string ltype)
        {
            // A zero or negative interval and an empty license type are ignored; an interval of 30
            // sets ValidDays to 30.
            if (interval > 0)
            {
                ValidDays = interval;
            }
            if (ltype.Length > 0)
            {
                LicenseType = ltype;
            }
        }


        /// <summary>
        /// 有効期間切れキャッシュファイルとテンポラリディレクトリの削除
        /// </summary>
        protected static void ClearCache()
        {
            string path = "";

            // Files older than ValidDays are removed one by one through RemoveCacheFile, which
            // also resets DownloadState to idle.
            if (SaveFlag == 1 || RealtimeData != null)
            {
                path = MSavePath + CacheFolderSuffix;
                // Directory.GetFiles throws when the cache folder is missing, and the exception
                // reaches NKClose.
                foreach (string file in Directory.GetFiles(path, CacheFilePattern))
                {
                    CacheFileStore apy1 = new CacheFileStore(SavePath, 1, OpenOption);
                    if (!apy1.GetFileValidation(Path.GetFileName(Path.GetFileName(file)), ValidDays))
                    {
                        RemoveCacheFile(Path.GetFileName(Path.GetFileName(file)));
                    }
                }
            }

            // The temp folder under the cache is deleted recursively, whatever the save flag.
            path = MSavePath + CacheFolderSuffix + TempFolderName;
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }

            return;
        }


        /// <summary>
        /// ネットワークエラーとエラーコードの変換
        /// </summary>
        protected static int MapWebError(WebException e)
        {
            // Errors other than HTTP protocol errors, such as timeouts or name lookup failures,
            // give -421.
            int rtn = ErrorWebFailed;

            try
            {
                // Protocol errors carry an HTTP response; 404 gives -411, 403 gives -412 and any
                // other status -413.
                if (e.Status == WebExceptionStatus.ProtocolError)
                {
                    if (((HttpWebResponse)e.Response).StatusCode == HttpStatusCode.NotFound)
                    {
                        rtn = ErrorHttpNotFound;
                    }
                    else if (((HttpWebResponse)e.Response).StatusCode == HttpStatusCode.Forbidden)
                    {
                        rtn = ErrorHttpForbidden;
                    }
                    else
                    {
                        rtn = ErrorHttpOther;
                    }
                }

                // The finally block still writes the event log entry, event ID 1000, after this
                // return.
                return rtn;
            }
            finally
            {

                string source = "Solvaza";
                if (!EventLog.SourceExists(source))
                {
                    EventLog.CreateEventSource(source, "");
                }
                EventLog.WriteEntry(source, e.Message, EventLogEntryType.Error, 0x1, 1000);

            }
        }


        /// <summary>
        /// Returns the digit's position in the string, so '0' gives 9; callers only test for -1.
        /// </summary>
        private static int GetNumberId(char code)
        {
            string number = "1234567890";
            return number.IndexOf(code);
        }
        /// <summary>
        /// Only ASCII letters are found; accented and full-width letters return -1.
        /// </summary>
        private static int GetAlphabetID(char code)
        {
            string alphabet = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
            return alphabet.IndexOf(code);
        }
        #endregion
    }
}

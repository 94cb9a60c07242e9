/*
 * Starts the application. On newer Windows it makes sure an event-log source exists, and on one
 * older Windows version it starts a console IME helper. It then fixes the thread culture, takes a
 * named mutex so only one copy runs, handles the network-deployment shortcut and update check,
 * shows the splash screen and runs the main form. CMN.MyCulture must be set before the splash is
 * shown, because the splash thread copies it. Any exception escaping the startup path is written
 * to the event log and ends the process through CMN.forceExit.
 */
using Com.Solvaza.Common;
using System;
using System.Deployment.Application;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Launcher
{
    internal static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // WindowsバージョンよりVista以上であれば、
            // EventLogのエントリが作成されていないか確認する。
            if (System.Environment.OSVersion.Version.Major >= 6) {
                // This stays false when the check itself throws, so a failed check is treated like
                // a missing source and the helper program is started.
                bool entryExist = false;
                // 権限足らずでエントリの存在チェックが出来ない場合があるので、try-catchしておく
                try {
                    if (EventLog.SourceExists("Solvaza")) entryExist = true;
                } catch {
                }
                // エントリがなければ、プロセスを起動する
                try {
                    if (!entryExist) {
                        // WaitForExit blocks startup until the helper finishes. If the helper
                        // cannot be started, only an information box is shown and startup
                        // continues.
                        Process p = Process.Start("Solvaza_EventEntry.exe");
                        p.WaitForExit();
                    }
                } catch {
                    MessageBox.Show("イベントのエントリに失敗しました。\r\n問題が発生した場合にログが記録できない場合がございます。\r\n詳細についてはサポートまでお問い合わせください。", "競馬新聞デイリー馬三郎", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            try
            {
                // 変則でやってみる
                OperatingSystem winver = Environment.OSVersion;
                if (winver.Platform == PlatformID.Win32NT)
                {
                    // This matches version 5.1 under Win32NT. If conime.exe is missing from the
                    // system folder, startup stops with an error message.
                    if (winver.Version.Major == 5 && winver.Version.Minor == 1)
                    {
                        if (File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "conime.exe")))
                        {
                            Process.Start("conime.exe");
                        } else
                        {
                            CMN.forceExit(ClassConst.ERRMSG_START_CONIME);
                            return;
                        }
                    }
                }

                // A clone is changed rather than the live culture: it gets a localized Gregorian
                // calendar and '/' as the date separator. The clone is then applied to this thread
                // and kept in CMN.MyCulture for other threads.
                CMN.MyCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
                GregorianCalendar gr = new GregorianCalendar();
                gr.CalendarType = GregorianCalendarTypes.Localized;
                CMN.MyCulture.DateTimeFormat.Calendar = gr;
                CMN.MyCulture.DateTimeFormat.DateSeparator = "/";
                Thread.CurrentThread.CurrentCulture = CMN.MyCulture;

                    Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // 2重起動のチェック
                Mutex mutex = new Mutex(false, "Solvaza");
                // WaitOne with a timeout of 0 returns at once. False means another process holds
                // the same named mutex, so only a message is shown and Main ends without running
                // the form.
                bool hasHandle = mutex.WaitOne(0, false);
                if (!hasHandle)
                {
                    Com.Solvaza.Common.CommonDialog.MSG_Default("多重起動は出来ません。");
                }
                else
                {
                    // ClickOnce(System.Deployment)が使えない環境では、ネットワーク配置されていないものとして続行する
                    try
                    {
                        // Both calls use ApplicationDeployment. If the deployment assembly cannot
                        // load, the TypeLoadException is caught and startup continues as a local
                        // install.
                        ProcessLink();
                        // 更新確認 (更新があれば、アプリケーション再起動を促して、処理を終了する。）
                        checkForUpdate();
                    }
                    catch (TypeLoadException)
                    {
                    }
                    // スプラッシュ表示
                    SplashForm.ShowSplashScreen();
                    // 初期起動
                    Application.Run(new MainForm());
                }

                // This keeps the mutex reachable until Application.Run has returned, so it is not
                // collected and its name released while the main form is still open.
                GC.KeepAlive(mutex);
            }
            catch (Exception exp)
            {
                // exp.ToString() writes the exception type, message and stack trace to the log.
                CMN.WriteEventLog(ClassConst.ERREVNT_START, exp.ToString());
                CMN.forceExit(ClassConst.ERRMSG_START);
            }
        }

        // インストール時に1回だけ実施する
        private static void checkForUpdate()
        {
            // This runs only for network-deployed installs, and only on the first run after an
            // install or update; otherwise it returns at once.
            if (ApplicationDeployment.IsNetworkDeployed == false) return;

            ApplicationDeployment deployment = ApplicationDeployment.CurrentDeployment;

            if (!deployment.IsFirstRun) return;

            try
            {
                // If the deployment reports a newer version, the process is ended with a message
                // asking the user to restart. Errors during the check are ignored.
                if (deployment.CheckForUpdate())
                {
                    CMN.forceExit("お客様はバージョンアップした馬三郎をご利用頂けます。\r\n以下の「ＯＫ」ボタンを押すと馬三郎を終了します。その後、再起動\r\n頂くことでバージョンアップが始まります。");
                }
            }
            catch { }
        }

        private static void ProcessLink()
        {
            if (ApplicationDeployment.IsNetworkDeployed == false) return;

            // Marker file next to the entry assembly; its presence records that the desktop
            // shortcut was already copied on a later run.
            string shortcutFilePath = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + @"\shortcut.txt";

            //初回起動時であることを確認する
            if (ApplicationDeployment.CurrentDeployment.IsFirstRun)
            {
                //スタートメニューのショートカットをデスクトップにコピーする
                try
                {
                    string deskTopPath = "";

                    deskTopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\競馬新聞デイリー馬三郎.appref-ms";
                    string startMenuPath = "";

                    startMenuPath = Environment.GetFolderPath(Environment.SpecialFolder.Programs) + @"\競馬新聞デイリー馬三郎\競馬新聞デイリー馬三郎.appref-ms";
                    // Copies the start-menu application reference to the desktop, overwriting any
                    // existing copy. If the source is missing, Copy throws and the empty catch
                    // skips it.
                    System.IO.File.Copy(startMenuPath, deskTopPath, true);
                }
                catch { }
            }
            else if (!System.IO.File.Exists(shortcutFilePath))
            {
                // On runs after the first, the copy is made once and then an empty marker file is
                // created (the stream is closed at once) so later runs skip it. The first run
                // writes no marker, so the second run copies again.
                try
                {
                    string deskTopPath = "";

                    deskTopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\競馬新聞デイリー馬三郎.appref-ms";
                    string startMenuPath = "";

                    startMenuPath = Environment.GetFolderPath(Environment.SpecialFolder.Programs) + @"\競馬新聞デイリー馬三郎\競馬新聞デイリー馬三郎.appref-ms";
                    System.IO.File.Copy(startMenuPath, deskTopPath, true);

                    System.IO.File.Create(shortcutFilePath).Close();
                }
                catch { }
            }
        }
    }




}

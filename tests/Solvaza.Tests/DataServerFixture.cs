/*
 * Gives the tests in the DataServer collection one shared client and running server. The
 * constructor picks a free loopback port and launches the stub server executable, through mono
 * when running under Mono. It waits for the server's first output line as the sign that it is
 * listening. It then points the client's registry values at the server and at a new temporary save
 * folder, and runs the client's initialisation. Dispose closes the client, stops the server and
 * deletes the save folder. Passing this process's id to the server lets it end itself if the test
 * run stops without calling Dispose.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using Com.Solvaza.Common;
using DataFetch;
using Microsoft.Win32;
using Xunit;

namespace Solvaza.Tests
{
    [CollectionDefinition("DataServer")]
    public class DataServerCollection : ICollectionFixture<DataServerFixture> { }

    /// <summary>
    /// Starts the data server stand-in (stubs/DataServer) on a free loopback port, writes the registry
    /// values the client reads (server_info/hostname pointing at the stand-in, a temporary save path,
    /// no key yet) and initialises the client as MainForm does: InitDorreNix, DACInit, the no-licence
    /// placeholder registration and the login (NKDefaultData).
    /// </summary>
    public class DataServerFixture : IDisposable
    {
        /// <summary>
        /// Holds the result of the login call made at the end of the constructor, so tests check it
        /// instead of the constructor throwing on a failed login.
        /// </summary>
        public bool LoginOk { get; }
        private readonly Process server;
        private readonly string savePath;

        public DataServerFixture()
        {
            string repo = FindRepo();
            string dir = Environment.GetEnvironmentVariable("SOLVAZA_DATASERVER_DIR");
            // When the environment variable is set and not empty, it names the folder that holds
            // DataServer.exe; otherwise bin/Debug/DataServer under the repository root is used.
            string exe = Path.Combine(string.IsNullOrEmpty(dir) ? Path.Combine(repo, "bin", "Debug", "DataServer") : dir, "DataServer.exe");
            string data = Path.Combine(repo, "stubs", "DataServer", "data");
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            // Port 0 lets the OS pick a free port; the probe is stopped so that the server can
            // bind that port.
            probe.Stop();
            bool mono = Type.GetType("Mono.Runtime") != null;
            // Under Mono, the executable path becomes mono's first argument. The rest is the port,
            // the quoted data folder and this process's id, e.g. 50123 "…/data" 4242.
            string args = string.Format("{0}{1} \"{2}\" {3}", mono ? "\"" + exe + "\" " : "", port, data, Process.GetCurrentProcess().Id);
            server = new Process { StartInfo = new ProcessStartInfo(mono ? "mono" : exe, args) { UseShellExecute = false, RedirectStandardOutput = true } };
            ManualResetEvent listening = new ManualResetEvent(false);
            // Any output line counts as ready; the server's first line is its listening message,
            // which it writes after listener.Start.
            server.OutputDataReceived += (s, e) => listening.Set();
            server.Start();
            server.BeginOutputReadLine();
            // Gives up after 30 seconds, so a server that never prints anything does not hang the
            // test run.
            if (!listening.WaitOne(30000))
            {
                throw new InvalidOperationException("DataServer did not start: " + exe);
            }

            // A unique folder for each fixture, so cache files from earlier runs are never reused.
            savePath = Path.Combine(Path.GetTempPath(), "solvaza-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(savePath);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Solvaza\server_info"))
            {
                key.SetValue("hostname", "http://127.0.0.1:" + port);
                key.SetValue("rootpath", "");
                key.SetValue("toppage", "/index.php");
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Solvaza\uid_pass"))
            {
                key.SetValue("saveflag", "1");
                key.SetValue("savepath", savePath);
                // Cleared so that no key from an earlier run is reused; the registration below
                // runs only when DACInit leaves the service key empty.
                key.SetValue("servicekey", "");
                key.SetValue("ukey", "");
            }

            FileVersionInfo version = FileVersionInfo.GetVersionInfo(typeof(FetchState).Assembly.Location);
            FetchState.InitDorreNix(string.Concat(version.FileMajorPart, version.FileMinorPart, version.FileBuildPart, version.FilePrivatePart));
            int result = RaceDataGateway.DACInit();
            // Registration with the no-licence placeholder runs only after a successful init that
            // found no service key; a negative result from either step aborts the fixture.
            if (result == 0 && RaceDataGateway.MServiceKey == "")
            {
                result = FetchState.RegisterLicenseKey(ClassConst.LICENSE_NOLICENSE);
            }
            if (result < 0)
            {
                throw new InvalidOperationException("client initialisation failed (" + result + ")");
            }
            CMN.GmemLicenseKey = RaceDataGateway.MServiceKey;
            LoginOk = new EditDataFetcher().NKDefaultData();
        }

        public void Dispose()
        {
            FetchState.NKClose();
            // The server may already have ended on its own, so it is killed only while still
            // running. It is then waited on before the folder is removed.
            if (!server.HasExited)
            {
                server.Kill();
                server.WaitForExit();
            }
            Directory.Delete(savePath, true);
        }

        /// <summary>
        /// The folder holding Solvaza.slnx above this source file.
        /// </summary>
        private static string FindRepo([CallerFilePath] string dir = "")
        {
            // Walks up from this source file's compile-time path until it finds a folder holding
            // the solution file. Path.GetDirectoryName returns null past the root, which ends the
            // loop and yields null.
            for (; dir != null; dir = Path.GetDirectoryName(dir))
            {
                if (File.Exists(Path.Combine(dir, "Solvaza.slnx")))
                {
                    return dir;
                }
            }
            return null;
        }
    }
}

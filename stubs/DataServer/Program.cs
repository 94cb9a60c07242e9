// Stands in for the newspaper's data server: the host named by the registry value
// HKCU\Software\Solvaza\server_info\hostname (+ rootpath + toppage) to which
// VallenexShare.ShareEngine POSTs its NKSetServiceKey and NKRTOpen requests.
// It is also the licence authority's stand-in: it refuses every licence key with the
// invalid-key status (2301 → -301), accepts only the no-licence placeholder
// ClassConst.LICENSE_NOLICENSE, and never grants a licence type.
// A GET of one of the host's pages (the race-state RSS /Torrelin36RSS.php?RaceId=… that
// CMN.GetRaceState reads) is answered with a data file of the folder named for the page.
// Usage: DataServer.exe <port> <data dir> [<parent pid>]   (listens on http://127.0.0.1:<port>/;
// with a parent pid it ends when that process has ended)
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Xml.Linq;

namespace DataServer
{
    internal static class Program
    {
        private const string NoLicense = "NOLICENSE001";            // ClassConst.LICENSE_NOLICENSE
        private const string StatusOk = "0000";
        private const string StatusNoData = "1001";                 // → -1（処理実行可能なデータがない）
        private const string StatusInvalidDataSpec = "1111";        // → -111
        private const string StatusInvalidLicense = "2301";         // → -301（ClassConst.ERR_LICENSE_ILLEGAL）
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("VallenexShare-01");  // VallenexShare.PayloadCipher と同じ鍵
        private static string dataDir;

        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: DataServer.exe <port> <data dir> [<parent pid>]");
                return 2;
            }
            dataDir = Path.GetFullPath(args[1]);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
            listener.Start();
            Console.WriteLine("listening on http://127.0.0.1:{0}/ data {1}", args[0], dataDir);
            if (args.Length > 2)
            {
                new Thread(() => WatchParent(int.Parse(args[2]))) { IsBackground = true }.Start();
            }
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            try
            {
                if (context.Request.HttpMethod == "GET")
                {
                    AnswerPage(context);
                    return;
                }
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                Dictionary<string, string> form = ParseForm(body);
                string data = null;
                string file = "";
                string status = Reply(form, ref data, ref file);
                Console.WriteLine("{0} {1} {2} [{3}] -> {4} {5}", Get(form, "Kind"), Get(form, "DType"), Get(form, "Time"), Get(form, "Param"), status, file);

                XElement response = new XElement("Response",
                    new XElement("Rscd", status),
                    new XElement("Time", DateTime.Now.ToString("yyyyMMddHHmmss")),
                    (data == null) ? null : new XElement("Data", data));
                Send(context, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(new XDeclaration("1.0", "utf-8", null) + "\n" + response));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                context.Response.StatusCode = 500;
            }
            finally
            {
                context.Response.Close();
            }
        }

        /// <summary>
        /// A GET of a page of the host: the file of data/&lt;page name&gt;/ that FindFile picks for the
        /// query string, as it is (its XML declaration names its encoding); 404 when there is none.
        /// </summary>
        private static void AnswerPage(HttpListenerContext context)
        {
            Uri url = context.Request.Url;
            string query = Uri.UnescapeDataString(url.Query.TrimStart('?'));
            string file = FindFile(Path.Combine(dataDir, Path.GetFileNameWithoutExtension(url.AbsolutePath)), query);
            Console.WriteLine("GET {0} [{1}] -> {2}", url.AbsolutePath, query, (file == null) ? "404" : Path.GetFileName(file));
            if (file == null)
            {
                context.Response.StatusCode = 404;
                return;
            }
            Send(context, "text/xml", File.ReadAllBytes(file));
        }

        private static void Send(HttpListenerContext context, string contentType, byte[] bytes)
        {
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// The status for the request; for a served NKRTOpen also the payload and the file used.
        /// </summary>
        private static string Reply(Dictionary<string, string> form, ref string data, ref string file)
        {
            if (Get(form, "License") != NoLicense)
            {
                return StatusInvalidLicense;
            }
            switch (Get(form, "Kind"))
            {
                case "NKSetServiceKey":
                    return StatusOk;
                case "NKRTOpen":
                    string spec = Get(form, "DType");
                    if (!Regex.IsMatch(spec, "^[A-Z0-9]{4}$"))
                    {
                        return StatusInvalidDataSpec;
                    }
                    file = FindFile(Path.Combine(dataDir, spec), Get(form, "Param"));
                    if (file == null)
                    {
                        file = "";
                        return StatusNoData;
                    }
                    data = Convert.ToBase64String(Encrypt(Encoding.ASCII.GetBytes(Convert.ToBase64String(File.ReadAllBytes(file)))));
                    file = Path.GetFileName(file);
                    return StatusOk;
            }
            // Stored-file lists (NKOpen) are not kept by this stand-in.
            return StatusNoData;
        }

        /// <summary>
        /// The file whose name's '&amp;'-separated key=value pairs (percent-decoded) all occur in the
        /// condition string; the most pairs wins, all.txt matches any condition; null when none.
        /// </summary>
        private static string FindFile(string folder, string condition)
        {
            if (!Directory.Exists(folder))
            {
                return null;
            }
            HashSet<string> have = new HashSet<string>(condition.Split('&'));
            string best = null;
            int bestCount = -1;
            foreach (string path in Directory.GetFiles(folder, "*.txt").OrderBy(p => p, StringComparer.Ordinal))
            {
                string name = Path.GetFileNameWithoutExtension(path);
                string[] pairs = (name == "all") ? new string[0] : name.Split('&').Select(Uri.UnescapeDataString).ToArray();
                if (pairs.Length > bestCount && pairs.All(have.Contains))
                {
                    best = path;
                    bestCount = pairs.Length;
                }
            }
            return best;
        }

        /// <summary>
        /// IV (16 bytes) + AES-128-CBC of the PKCS#7-padded bytes.
        /// </summary>
        private static byte[] Encrypt(byte[] plain)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                aes.GenerateIV();
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    return aes.IV.Concat(encryptor.TransformFinalBlock(plain, 0, plain.Length)).ToArray();
                }
            }
        }

        private static void WatchParent(int pid)
        {
            try
            {
                while (!Process.GetProcessById(pid).HasExited)
                {
                    Thread.Sleep(1000);
                }
            }
            catch (ArgumentException)
            {
            }
            Environment.Exit(0);
        }

        private static Dictionary<string, string> ParseForm(string body)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (string pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                {
                    form[pair.Substring(0, eq)] = HttpUtility.UrlDecode(pair.Substring(eq + 1), Encoding.UTF8);
                }
            }
            return form;
        }

        private static string Get(Dictionary<string, string> form, string key)
        {
            string value;
            return form.TryGetValue(key, out value) ? value : "";
        }
    }
}

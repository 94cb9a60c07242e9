/*
 * Builds page and data URLs from host, root and path parts, collects form fields, then on Open
 * sends them as a POST, or as a GET when there are no fields. The response is held on the instance
 * until GetStream or GetBytes copies its body into memory. Close releases it and resets the URL,
 * the fields and the gzip flag, so calls go Open, then read, then Close.
 */
using System.IO;
using System.Net;
using System.Text;
using System.Collections;
using System.Web;

namespace Translation
{
	/// <summary>
	/// HTTP/HTTPS通信のクライアント実装クラス
	/// </summary>
	internal class TranslationClient
	{
		private HttpWebRequest request = null;
		private HttpWebResponse response = null;
		private string userAgent = "";
		private string pageUrl = "";
		private string dataUrl = "";
		private bool gzip = false;
		private Hashtable postData = new Hashtable();
		private const string LangPairKey = "langpair";
		private const string LangPairValue = "ja|en";
		private const string LanguageKey = "hl";
		private const string LanguageValue = "en";
		private const string InputEncodingKey = "ie";
		private const string InputEncodingValue = "UTF8";
		private const string PostMethod = "POST";
		private const string FormContentType = "application/x-www-form-urlencoded";
		private long length;

		/// <summary>
		/// アクセス時に送信するUserAgentを指定する
		/// </summary>
		public string UserAgent
		{
			get
			{
				return userAgent;
			}
			set
			{
				userAgent = value;
			}
		}

		/// <summary>
		/// 通信先のページURLを指定する
		/// </summary>
		public string PageURL
		{
			get
			{
				return pageUrl;
			}
			set
			{
				pageUrl = value;
			}
		}

		/// <summary>
		/// データ取得先のURLを指定する
		/// </summary>
		public string DataURL
		{
			get
			{
				return dataUrl;
			}
			set
			{
				dataUrl = value;
			}
		}

		/// <summary>
		/// GZIP通信を行うかどうかを指定する
		/// </summary>
		public bool GZip
		{
			get
			{
				return gzip;
			}
			set
			{
				gzip = value;
			}
		}

		/// <summary>
		/// データの長さ
		/// </summary>
		public long Length
		{
			get
			{
				return length;
			}
		}

		public TranslationClient(string hostName, string rootPath, string dataPath, string pageName)
		{
			pageUrl = (hostName + rootPath) + pageName;
			dataUrl = (hostName + rootPath) + dataPath;
		}

		/// <summary>
		/// POSTヘッダに必要な文字を追加します
		/// </summary>
		/// <param name="key"></param>
		/// <param name="value"></param>
		public void AddPost(string key, string value)
		{
			// Only the value is URL-encoded, as UTF-8, and the key is not; adding a key again
			// overwrites its earlier value.
			Encoding enc = Encoding.UTF8;
			//URLエンコードしてセット
			postData[key] = HttpUtility.UrlEncode(value, enc);
		}

		/// <summary>
		/// POSTヘッダに必要な文字をセットします
		/// </summary>
		/// <param name="postlist"></param>
		public void AddPost(Hashtable postlist)
		{
			// The caller's table is kept by reference, not copied, and its values are sent without
			// encoding. Connect later writes the fixed fields into it, and Close clears it.
			postData = postlist;
		}

		/// <summary>
		/// 指定したURLのデータを開く
		/// </summary>
		/// <param name="url"></param>
		public void Open(string url)
		{
			pageUrl = url;
			// Connect picks POST or GET from whether any fields were added before this call.
			Connect(url);
		}

		/// <summary>
		/// 開いているHTTP接続を閉じて、各パラメータを初期化する
		/// </summary>
		public void Close()
		{
			// Expects a response from an earlier Open.
			response.Close();
			response = null;
			request = null;
			length = 0;
			pageUrl = "";

			// After this, the next Open is a GET unless fields are added again.
			postData.Clear();
			gzip = false;
		}

		/// <summary>
		/// ダウンロードしたバイナリデータのストリームを返す
		/// </summary>
		/// <returns></returns>
		public System.IO.Stream GetStream()
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream();

			// Copies the whole body into memory in 1024-byte chunks.
			using (Stream rs = response.GetResponseStream())
			{
				byte[] buff = new byte[1024];

				int length = 0;
				while ((length = rs.Read(buff, 0, buff.Length)) > 0)
				{
					stream.Write(buff, 0, length);
				}
			}

			// Rewinds so readers start at the first byte and not at the end left by the copy.
			stream.Seek(0, SeekOrigin.Begin);

			return stream;
		}

		/// <summary>
		/// ダウンロードしたバイナリデータのバイト配列を返す
		/// </summary>
		/// <returns></returns>
		public byte[] GetBytes()
		{
			using (Stream stream = GetStream())
			{
				byte[] buff = new byte[stream.Length];
				stream.Read(buff, 0, buff.Length);

				return buff;
			}
		}

		/// <summary>
		/// Webサーバと接続する
		/// </summary>
		/// <param name="url"></param>
		private void Connect(string url)
		{
			string query = "";
			// The fixed fields are added only when the caller set at least one field, so an empty
			// table still yields a plain GET.
			if (postData.Count > 0)
			{
				postData[LangPairKey] = LangPairValue;
				postData[LanguageKey] = LanguageValue;
				postData[InputEncodingKey] = InputEncodingValue;

				foreach (string key in postData.Keys)
				{
					// Order follows the Hashtable, not insertion order, and a trailing "&" is
					// kept; for example q=abc gives something like
					// "q=abc&langpair=ja|en&hl=en&ie=UTF8&", with the fixed values sent unencoded.
					query += string.Format("{0}={1}&", key, postData[key]);
				}
			}

			//引数のurlよりWebサーバと接続する
			request = (HttpWebRequest)WebRequest.Create(url);
			request.UserAgent = userAgent;	//User-Agentを指定する

			//GZipかどうか
			if (gzip)
			{
				request.AutomaticDecompression = DecompressionMethods.Deflate;
				// The flag applies to one connection only and must be set again for the next one.
				gzip = false;
			}

			//PostHeaderが存在する場合にはPOSTする
			if (postData.Count > 0)
			{
				//送信するデータのバイト配列を生成する
				byte[] databyte = Encoding.UTF8.GetBytes(query);

				request.Method = PostMethod;
				request.ContentType = FormContentType;
				// Set to the UTF-8 byte count of the query before the request stream is opened and
				// written.
				request.ContentLength = databyte.Length;

				using (Stream requestStream = request.GetRequestStream())
				{
					requestStream.Write(databyte, 0, databyte.Length);
				}
			}

			//Webサーバから応答を受信する
			response = (HttpWebResponse)request.GetResponse();
			//受信したデータの長さを取得する
			length = response.ContentLength;
		}
	}
}

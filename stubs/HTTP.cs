// Stands in for Basic4ppc's HTTP library (HTTP.WebRequest, HTTP.WebResponse),
// over System.Net.HttpWebRequest with the default proxy (the http_proxy setting under Mono).
using System;
using System.IO;

namespace HTTP
{
	public class WebRequest
	{
		private System.Net.HttpWebRequest req;

		public WebRequest(string url)
		{
			req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
			req.Proxy = System.Net.WebRequest.DefaultWebProxy;
		}

		public string Method
		{
			set { req.Method = value; }
		}

		// milliseconds
		public int TimeOut
		{
			set { req.Timeout = value; }
		}

		public System.Net.WebResponse GetResponse()
		{
			return req.GetResponse();
		}
	}

	public class WebResponse
	{
		private System.Net.WebResponse res;

		public System.Net.WebResponse Value
		{
			set { res = value; }
		}

		public string GetString()
		{
			using (StreamReader sr = new StreamReader(res.GetResponseStream()))
				return sr.ReadToEnd();
		}

		public Stream GetStream()
		{
			return res.GetResponseStream();
		}

		public long ContentLength
		{
			get { return res.ContentLength; }
		}

		// a response that never came has nothing to close
		public void Close()
		{
			if (res != null)
				res.Close();
		}
	}
}

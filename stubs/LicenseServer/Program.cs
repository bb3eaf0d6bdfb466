// Stand-in for the maker's licence server. It answers every activation request (an HTTP POST of the
// form fields product, version, serial and code) with a refusal: no code is ever accepted.
// The answer is one line: "OK", "OK yyyy-MM-dd" (a trial until that date) or "ERROR <message>".
// Usage: mono LicenseServer.exe <port>
using System;
using System.IO;
using System.Net;
using System.Text;

namespace LicenseServer
{
	internal static class Program
	{
		private static void Main(string[] args)
		{
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(String.Format("http://localhost:{0}/", args[0]));
			listener.Start();
			Console.WriteLine("Licence server stand-in listening on port {0}", args[0]);
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				using (StreamReader reader = new StreamReader(context.Request.InputStream))
				{
					Console.WriteLine("{0} {1} {2}", context.Request.HttpMethod, context.Request.Url.AbsolutePath, reader.ReadToEnd());
				}
				byte[] answer = Encoding.UTF8.GetBytes("ERROR The activation code is not valid.\n");
				context.Response.ContentType = "text/plain; charset=utf-8";
				context.Response.ContentLength64 = answer.Length;
				context.Response.OutputStream.Write(answer, 0, answer.Length);
				context.Response.Close();
			}
		}
	}
}

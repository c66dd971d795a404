// Stand-in for the web sites that the program and its library call, since there is no internet
// here. Clients reach it as their HTTP proxy (the http_proxy setting, or WebRequest.DefaultWebProxy),
// so their URLs stay as they are. Usage: mono WebStandIn.exe PORT
//   GET http://www.baidu.com/s?wd=KEY: a UTF-8 result page for KEY; when KEY contains a word listed in
//   blocked.txt (beside the program, one word a line) the page also carries the notice that results
//   were withheld.
//   GET http://ip.qq.com/cgi-bin/myip: a gb2312 page that gives the caller's own address.
//   Anything else: 404.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace WebStandIn
{
	public static class Program
	{
		static void Main(string[] args)
		{
			Start(int.Parse(args[0]));
			Console.WriteLine("WebStandIn: proxy on 127.0.0.1:" + args[0]);
			Thread.Sleep(Timeout.Infinite);
		}

		/// <summary>Starts answering on the port in the background and returns the listener.</summary>
		public static HttpListener Start(int port)
		{
			// A proxy request names another host, so the prefix takes every host name.
			var listener = new HttpListener();
			listener.Prefixes.Add("http://*:" + port + "/");
			listener.Start();
			new Thread(() =>
			{
				while (listener.IsListening)
				{
					try
					{
						var context = listener.GetContext();
						ThreadPool.QueueUserWorkItem(_ => Answer(context));
					}
					catch (Exception) { }
				}
			}) { IsBackground = true }.Start();
			return listener;
		}

		static void Answer(HttpListenerContext context)
		{
			var url = context.Request.Url;
			var response = context.Response;
			try
			{
				if (url.Host == "www.baidu.com" && url.AbsolutePath == "/s")
					Send(response, SearchPage(HttpUtility.ParseQueryString(url.Query, Encoding.UTF8)["wd"] ?? ""), Encoding.UTF8);
				else if (url.Host == "ip.qq.com" && url.AbsolutePath == "/cgi-bin/myip")
					Send(response, "<html><head><meta charset=\"gb2312\"><title>IP查询</title></head><body><p>IP地址查询</p><p>您当前的IP为：<span class=\"red\">"
						+ context.Request.RemoteEndPoint.Address + "</span></p></body></html>", Encoding.GetEncoding("gb2312"));
				else
					response.StatusCode = 404;
			}
			finally
			{
				response.Close();
			}
		}

		static readonly string[] blocked = File.ReadAllLines(Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "blocked.txt"), Encoding.UTF8)
			.Select(w => w.Trim()).Where(w => w.Length > 0).ToArray();

		static string SearchPage(string key)
		{
			var html = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(key) + "_百度搜索</title></head><body>");
			for (int i = 1; i <= 3; i++)
				html.Append("<div class=\"result\"><h3>" + WebUtility.HtmlEncode(key) + " 的结果 " + i + "</h3></div>");
			if (blocked.Any(w => key.Contains(w)))
				html.Append("<p>根据相关法律法规和政策，部分搜索结果未予显示。</p>");
			return html.Append("</body></html>").ToString();
		}

		static void Send(HttpListenerResponse response, string html, Encoding encoding)
		{
			var body = encoding.GetBytes(html);
			response.ContentType = "text/html; charset=" + encoding.WebName;
			response.ContentLength64 = body.Length;
			response.OutputStream.Write(body, 0, body.Length);
		}
	}
}

/*
 * Checks each library utility one behaviour at a time: report routing by event type, queue order
 * and the empty case, and XML and JSON round trips with their failure results. It also covers id
 * order and uniqueness across threads, config save and reload, URL query editing, redirect
 * following, charset-aware GET, public-IP parsing and the dialer's command line. The network tests
 * use LocalServer, either as a direct endpoint or as the default proxy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using Obritix.Platform.Utils.Core.Commons;
using Obritix.Platform.Utils.Core.Config;
using Obritix.Platform.Utils.Core.Log;
using Obritix.Platform.Utils.Core.Model;
using Obritix.Platform.Utils.Core.Serialize;
using Obritix.Platform.Utils.Core.Thread;
using Obritix.Platform.Utils.Net.Http;
using Obritix.Platform.Utils.Net.Util;
using Xunit;

namespace WaituiAssistant.Tests
{
	public class UtilsTests
	{
		/// <summary>
		/// Report and OtherReport are two distinct EventArgs types, showing that listeners are
		/// keyed by report type.
		/// </summary>
		class Report : EventArgs { public int n; }
		class OtherReport : EventArgs { }

		[Fact]
		public void ReportsReachTheirOwnListenersInOrderUntilRemoved()
		{
			var seen = new List<string>();
			AppReportManager.EventDelegate<Report> first = e => seen.Add("a" + e.n);
			AppReportManager.EventDelegate<Report> second = e => seen.Add("b" + e.n);
			AppReportManager.EventDelegate<OtherReport> other = e => seen.Add("other");
			AppReportManager.Instance.AddListener(first);
			AppReportManager.Instance.AddListener(second);
			AppReportManager.Instance.AddListener(other);
			// Sent while all three listeners are registered: both Report listeners run in the
			// order they were added, and the OtherReport listener not at all.
			AppReportManager.Instance.Send(new Report { n = 1 });
			AppReportManager.Instance.RemoveListener(first);
			AppReportManager.Instance.RemoveListener(second);
			AppReportManager.Instance.RemoveListener(other);
			// Sent after removal, so nothing is added and seen stays "a1", "b1".
			AppReportManager.Instance.Send(new Report { n = 2 });

			Assert.Equal(new[] { "a1", "b1" }, seen);
			// Send rejects a null report with ArgumentNullException.
			Assert.Throws<ArgumentNullException>(() => AppReportManager.Instance.Send<Report>(null));
		}

		[Fact]
		public void QueueIsFirstInFirstOutAndSurvivesAnEmptyDequeue()
		{
			IThreadSaftQueue<int> queue = new ThreadSaftQueue<int>();
			// Dequeue on an empty queue throws NullReferenceException, yet the queue stays usable,
			// as the calls after it show.
			Assert.Throws<NullReferenceException>(() => queue.Dequeue());
			queue.Enqueue(1);
			queue.Enqueue(2);
			// Peek returns the head without removing it, since the next Dequeue also returns 1.
			Assert.Equal(1, queue.Peek());
			Assert.Equal(1, queue.Dequeue());
			Assert.Equal(2, queue.Dequeue());
			Assert.Equal(0, queue.Count);
		}

		[Fact]
		public void XmlRoundTripsThroughStringAndFileAndMalformedGivesNew()
		{
			var item = new ComboItem { value = "1", text = "账号----密码" };
			var fromString = XMLSerializer.DeserializeFromXmlString<ComboItem>(XMLSerializer.XmlSerialize(item));
			var file = Path.GetTempFileName();
			XMLSerializer.XmlSerialize(item, file);
			var fromFile = XMLSerializer.XmlDeserialize<ComboItem>(file);
			File.Delete(file);

			Assert.Equal("账号----密码", fromString.text);
			Assert.Equal("1", fromFile.value);
			// Truncated XML does not throw; it yields an object whose value is null.
			Assert.Null(XMLSerializer.DeserializeFromXmlString<ComboItem>("<ComboItem><value>").value);
		}

		[Fact]
		public void JsonRoundTripsAndInvalidGivesDefault()
		{
			var back = JsonSerializer.DeserializeObject<ComboItem>(JsonSerializer.Json(new ComboItem { value = "2", text = "简单替换" }));
			Assert.Equal("简单替换", back.text);
			// Invalid JSON yields null instead of throwing.
			Assert.Null(JsonSerializer.DeserializeObject<ComboItem>("{not json"));
			// Explicit false and 0 replace the field initializers, but the explicit null leaves
			// name at its initializer "默认".
			var flags = JsonSerializer.DeserializeObject<Flags>("{\"on\":false,\"count\":0,\"name\":null}");
			Assert.False(flags.on);
			Assert.Equal(0, flags.count);
			Assert.Equal("默认", flags.name);
		}

		/// <summary>
		/// The initializers differ from the JSON values, so the test can tell which fields were
		/// overwritten.
		/// </summary>
		public class Flags { public bool on = true; public int count = 5; public string name = "默认"; }

		[Fact]
		public void IdsArePositiveIncreasingAndDistinctAcrossThreads()
		{
			// 5000 ids from one thread must be positive and already in ascending order.
			var ids = Enumerable.Range(0, 5000).Select(i => IdWorker.Instance.nextId()).ToList();
			Assert.True(ids[0] > 0);
			Assert.Equal(ids.OrderBy(id => id), ids);
			// Four tasks draw 20000 ids each at the same time, and all 80000 must be distinct.
			var tasks = Enumerable.Range(0, 4).Select(t => System.Threading.Tasks.Task.Run(
				() => Enumerable.Range(0, 20000).Select(i => IdWorker.Instance.nextId()).ToList())).ToArray();
			var shared = tasks.SelectMany(t => t.Result).ToList();
			Assert.Equal(shared.Count, shared.Distinct().Count());
		}

		public class TestConfig : AppConfig<TestConfig>
		{
			public string Name { get; set; }
		}

		[Fact]
		public void SavedConfigIsReadBack()
		{
			// Instance must return the Name passed to the Save just before it.
			new TestConfig { Name = "外推" }.Save();
			Assert.Equal("外推", TestConfig.Instance.Name);
		}

		[Fact]
		public void UrlQueryIsReadAndEdited()
		{
			var url = "http://a.com/s?wd=x&Page=2";
			// Names match without regard to case, so "page" finds "Page=2". An absent name gives
			// an empty string, not null.
			Assert.Equal("2", UrlHelper.GetParaValue(url, "page"));
			Assert.Equal("", UrlHelper.GetParaValue(url, "none"));
			// Removing the first parameter also drops its "&", leaving "?Page=2".
			Assert.Equal("http://a.com/s?Page=2", UrlHelper.RemovePara(url, "wd"));
			// Replacing keeps the original key spelling "Page". Replacing a key that is absent
			// appends "&n=1".
			Assert.Equal("http://a.com/s?wd=x&Page=3", UrlHelper.ReplaceParaValue(url, "page", "3"));
			Assert.Equal("http://a.com/s?wd=x&Page=2&n=1", UrlHelper.ReplaceParaValue(url, "n", "1"));
		}

		[Fact]
		public void RedirectListFollows301And302AndStopsAtOtherStatus()
		{
			// /a answers 301 to /b and /b answers 302 to /c. /c gets the default status, which
			// ends the chain.
			using (var server = new LocalServer(c =>
			{
				var path = c.Request.Url.AbsolutePath;
				if (path == "/a") { c.Response.StatusCode = 301; c.Response.RedirectLocation = c.Request.Url.GetLeftPart(UriPartial.Authority) + "/b"; }
				else if (path == "/b") { c.Response.StatusCode = 302; c.Response.RedirectLocation = c.Request.Url.GetLeftPart(UriPartial.Authority) + "/c"; }
			}))
			{
				// The list starts with the requested URL and adds each redirect target in turn,
				// ending at /c.
				var list = UrlHelper.GetRedirectList(server.Prefix + "a", 5000);
				Assert.Equal(new[] { server.Prefix + "a", server.Prefix + "b", server.Prefix + "c" }, list);
			}
		}

		[Fact]
		public void GetDecodesWithCharsetAndEncodedQueryReachesServer()
		{
			string received = null;
			using (var server = new LocalServer(c =>
			{
				// The server decodes wd as UTF-8 but replies in gb2312, so Get must decode with
				// the Charset it was given.
				received = HttpUtility.ParseQueryString(c.Request.Url.Query, Encoding.UTF8)["wd"];
				var body = Encoding.GetEncoding("gb2312").GetBytes("您当前的IP为");
				c.Response.OutputStream.Write(body, 0, body.Length);
			}))
			{
				// The space and "&" in the key are URL-encoded, so the server reads one wd value
				// instead of splitting it at "&".
				var url = server.Prefix + "s?wd=" + CharSetHelper.UrlEncode("关键词 a&b", Encoding.UTF8);
				var html = new HttpHelper { Charset = Encoding.GetEncoding("gb2312") }.Get(new HttpHeader { Url = url });

				Assert.Equal("您当前的IP为", html);
				Assert.Equal("关键词 a&b", received);
			}
		}

		[Fact]
		public void PublicIpIsReadFromThePage()
		{
			string ip = null;
			LocalServer.ThroughStandIn(() => ip = IpHelper.GetPublicIP());
			Assert.Equal("127.0.0.1", ip);
		}

		[Fact]
		public void DialerSendsRasdialThroughCmdWithoutInjectedQuotes()
		{
			// cmd.exe is the stand-in in stubs/bin, which the test command puts on PATH.
			var output = new AutoDialer().TestConnect("宽带连接", "bob\" & del x", "pw");
			// The double quote inside the user name is dropped, so each value stays one quoted
			// argument, "&" included.
			Assert.Contains("rasdial \"宽带连接\" \"bob & del x\" \"pw\"", output);
			Assert.Contains("Connected to 宽带连接 as bob & del x.", output);
		}
	}
}

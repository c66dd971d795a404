/*
 * Checks one search keyword per task. run reports progress through AppReportManager, fetches the
 * Baidu results page for the key, then reports whether the page contains a fixed notice text.
 */
using System;
using System.Linq;
using System.Text;
using Amib.Threading;
using Obritix.Platform.Utils.Net.Http;
using Obritix.Platform.Utils.Net.Util;
using Obritix.Platform.Utils.Core.Log;

namespace WaituiAssistant
{
	public class BaiduKeyCheckTask
	{
		private bool _stop = false;
		/// <summary>
		/// 停止
		/// </summary>
		public void stop()
		{
			_stop = true;
		}

		private string key { get; set; }
		private int index { get; set; }

		public BaiduKeyCheckTask(int index, string key)
		{
			this.key = key;
			this.index = index;
		}

		public object run(object stat)
		{
			// The stop flag is read only here, so a task already past this check finishes its
			// request.
			if (_stop) return null;
			// Reports carry the task's index so a listener can match them to a row; listeners run
			// on this worker thread.
			AppReportManager.Instance.Send(new KeyCheckLog() { log = "正在查询...", index = index });

			var url = "http://www.baidu.com/s?wd=" + CharSetHelper.UrlEncode(key, Encoding.UTF8);

			var httpHelper = HttpHelper.Default;
			var httpHeader = new HttpHeader();
			httpHeader.Url = url;
			string data = httpHelper.Get(httpHeader);

			// ishidden is true only when the page contains this exact notice text. isdone marks
			// the final report for this key.
			AppReportManager.Instance.Send(new KeyCheckLog() { log = "查询成功", key = key, index = index, isdone = true, ishidden = data.Contains("根据相关法律法规和政策，部分搜索结果未予显示。") });
			return null;
		}
	}

	public class KeyCheckLog : EventArgs
	{
		public string log { get; set; }
		public int index { get; set; }
		public bool ishidden { get; set; }
		public bool isdone { get; set; }
		public string key { get; set; }
	}
}

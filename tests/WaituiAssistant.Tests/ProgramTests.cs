/*
 * Drives Form1 and TaskManager end to end. The convert tab is filled and clicked through controls
 * found by name, and EncodingType is fed temporary files of known bytes. The keyword check runs
 * against a local proxy that answers the search URL.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Obritix.Platform.Utils.Core.Log;
using Xunit;

namespace WaituiAssistant.Tests
{
	public class ProgramTests
	{
		/// <summary>
		/// Each control is found by its designer Name anywhere in the form, and exactly one match
		/// is expected. Empty result lines are dropped before returning.
		/// </summary>
		static string[] Convert(Form1 form, int mode, string oldsplit, string newsplit, params string[] accounts)
		{
			Func<string, Control> find = name => form.Controls.Find(name, true).Single();
			((TextBox)find("txtAccounts")).Lines = accounts;
			find("txtOldSplit").Text = oldsplit;
			find("txtNewSplit").Text = newsplit;
			((ComboBox)find("cmbMode")).SelectedIndex = mode - 1;
			((Button)find("btnConvert")).PerformClick();
			return ((TextBox)find("txtResult")).Lines.Where(l => l.Length > 0).ToArray();
		}

		[Fact]
		public void Form1ConvertsAccountsInEachMode()
		{
			using (var form = new Form1())
			{
				// A button clicks only while its window is shown.
				form.Show();
				// Mode 1: "a----1" gives "a:1", while the empty line and "short" give nothing.
				// "b----2----x" keeps only its first two fields, as "b:2".
				Assert.Equal(new[] { "a:1", "b:2" }, Convert(form, 1, "----", ":", "a----1", "", "short", "b----2----x"));
				// In mode 2 only the first line yields output, "user:pw"; "1----2----3" yields
				// none.
				Assert.Equal(new[] { "user:pw" }, Convert(form, 2, "----", ":", "1----2020----user----pw----", "1----2----3"));
				// Mode 3 replaces every old separator with the new one, so "a----1----x" becomes
				// "a|1|x" and the empty line is dropped.
				Assert.Equal(new[] { "a|1|x" }, Convert(form, 3, "----", "|", "a----1----x", ""));
				form.Close();
			}
		}

		static Encoding Detect(byte[] bytes)
		{
			var file = Path.GetTempFileName();
			File.WriteAllBytes(file, bytes);
			try { return EncodingType.GetType(file); }
			finally { File.Delete(file); }
		}

		[Fact]
		public void EncodingIsDetectedFromTheBytes()
		{
			Assert.Equal(Encoding.UTF8, Detect(Encoding.UTF8.GetBytes("张三----密码")));
			Assert.Equal(Encoding.UTF8, Detect(Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes("张三")).ToArray()));
			Assert.Equal(Encoding.Unicode, Detect(Encoding.Unicode.GetPreamble().Concat(Encoding.Unicode.GetBytes("张三")).ToArray()));
			Assert.Equal(Encoding.BigEndianUnicode, Detect(Encoding.BigEndianUnicode.GetPreamble().Concat(Encoding.BigEndianUnicode.GetBytes("张三")).ToArray()));
			// These bytes carry no BOM, and the test expects them to fall back to
			// Encoding.Default.
			Assert.Equal(Encoding.Default, Detect(new byte[] { 0xD5, 0xC5, 0xC8, 0xFD }));
		}

		[Fact]
		public void KeywordCheckReportsWhetherResultsAreHidden()
		{
			var done = new Dictionary<int, KeyCheckLog>();
			// Only final reports (isdone) are kept, keyed by row index. The lock is there because
			// reports arrive from pool threads.
			AppReportManager.EventDelegate<KeyCheckLog> listener = e => { if (e.isdone) lock (done) done[e.index] = e; };
			AppReportManager.Instance.AddListener(listener);
			try
			{
				// Two keys run on two threads; afterwards the second key is expected to be hidden
				// and the first not.
				LocalServer.ThroughStandIn(() => new TaskManager().run(new List<string> { "天气预报", "屏蔽词测试" }, 2));
			}
			finally
			{
				AppReportManager.Instance.RemoveListener(listener);
			}

			Assert.Equal(2, done.Count);
			Assert.False(done[0].ishidden);
			Assert.Equal("屏蔽词测试", done[1].key);
			Assert.True(done[1].ishidden);
		}
	}
}

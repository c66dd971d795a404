/*
 * Windows form with two tabs: one rewrites account lines into another separator layout through
 * AccountConverter, the other checks keywords with TaskManager on a background thread. Start fills
 * the list view with one waiting row per key. KeyCheckLog reports then update that row by index on
 * the UI thread. The report listener is added on Load and removed on FormClosed, so a closed form
 * stops receiving reports.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Obritix.Platform.Utils.Core.Log;
using Obritix.Platform.Utils.Core.Model;

namespace WaituiAssistant
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// One TaskManager per form, so btnStop_Click stops the same instance that run uses on the
		/// worker thread.
		/// </summary>
		private readonly TaskManager taskManager = new TaskManager();

		public Form1()
		{
			InitializeComponent();
			cmbMode.Items.AddRange(new object[] {
				new ComboItem { value = "1", text = "账号----密码" },
				new ComboItem { value = "2", text = "-----账号-------密码-----" },
				new ComboItem { value = "3", text = "简单替换" } });
			// Selecting the first item means the cast in btnConvert_Click has an item to read from
			// the start.
			cmbMode.SelectedIndex = 0;
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			AppReportManager.Instance.AddListener<KeyCheckLog>(OnKeyCheckLog);
		}

		private void Form1_FormClosed(object sender, FormClosedEventArgs e)
		{
			AppReportManager.Instance.RemoveListener<KeyCheckLog>(OnKeyCheckLog);
		}

		/// <summary>
		/// 导入文本文件，按检测到的编码读取
		/// </summary>
		private void Import(TextBox box)
		{
			using (var dialog = new OpenFileDialog { Filter = "文本文件|*.txt|所有文件|*.*" })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					// The encoding comes from the file's bytes. The tests show UTF-8 without a BOM
					// read as UTF-8, and unmarked other bytes falling back to Encoding.Default.
					box.Lines = File.ReadAllLines(dialog.FileName, EncodingType.GetType(dialog.FileName));
				}
			}
		}

		private void btnImportAccounts_Click(object sender, EventArgs e)
		{
			Import(txtAccounts);
		}

		private void btnImportKeys_Click(object sender, EventArgs e)
		{
			Import(txtKeys);
		}

		private void btnConvert_Click(object sender, EventArgs e)
		{
			// The mode is the ComboItem value parsed as an int: 1, 2 or 3, for the three items
			// added in the constructor.
			var converter = new AccountConverter
			{
				oldAccounts = txtAccounts.Lines.ToList(),
				oldsplit = txtOldSplit.Text,
				newsplit = txtNewSplit.Text,
				mode = int.Parse(((ComboItem)cmbMode.SelectedItem).value)
			};
			txtResult.Lines = converter.Convert().ToArray();
		}

		private void btnStart_Click(object sender, EventArgs e)
		{
			// Blank lines are dropped after trimming, so keys[i] and list row i line up.
			// OnKeyCheckLog relies on this when it indexes rows by e.index.
			var keys = txtKeys.Lines.Select(k => k.Trim()).Where(k => k.Length > 0).ToList();
			lvKeys.Items.Clear();
			for (int i = 0; i < keys.Count; i++)
			{
				lvKeys.Items.Add(new ListViewItem(new[] { (i + 1).ToString(), keys[i], "等待", "" }));
			}
			var threads = (int)numThreads.Value;
			btnStart.Enabled = false;
			lblStatus.Text = "正在检测...";
			// run 会阻塞到全部完成，放到后台线程，窗口保持响应
			new Thread(() =>
			{
				taskManager.run(keys, threads);
				BeginInvoke(new Action(() =>
				{
					btnStart.Enabled = true;
					lblStatus.Text = "检测完成";
				}));
			}) { IsBackground = true }.Start();
		}

		private void btnStop_Click(object sender, EventArgs e)
		{
			taskManager.stop();
		}

		/// <summary>
		/// 报告来自线程池线程，转到界面线程更新对应行
		/// </summary>
		private void OnKeyCheckLog(KeyCheckLog e)
		{
			BeginInvoke(new Action(() =>
			{
				var row = lvKeys.Items[e.index];
				row.SubItems[2].Text = e.log;
				if (e.isdone)
				{
					row.SubItems[3].Text = e.ishidden ? "是" : "否";
				}
			}));
		}
	}
}

namespace WaituiAssistant
{
	partial class Form1
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabConvert = new System.Windows.Forms.TabPage();
			this.txtAccounts = new System.Windows.Forms.TextBox();
			this.txtResult = new System.Windows.Forms.TextBox();
			this.lblOldSplit = new System.Windows.Forms.Label();
			this.txtOldSplit = new System.Windows.Forms.TextBox();
			this.lblNewSplit = new System.Windows.Forms.Label();
			this.txtNewSplit = new System.Windows.Forms.TextBox();
			this.cmbMode = new System.Windows.Forms.ComboBox();
			this.btnImportAccounts = new System.Windows.Forms.Button();
			this.btnConvert = new System.Windows.Forms.Button();
			this.tabCheck = new System.Windows.Forms.TabPage();
			this.txtKeys = new System.Windows.Forms.TextBox();
			this.lvKeys = new System.Windows.Forms.ListView();
			this.colIndex = new System.Windows.Forms.ColumnHeader();
			this.colKey = new System.Windows.Forms.ColumnHeader();
			this.colState = new System.Windows.Forms.ColumnHeader();
			this.colHidden = new System.Windows.Forms.ColumnHeader();
			this.btnImportKeys = new System.Windows.Forms.Button();
			this.lblThreads = new System.Windows.Forms.Label();
			this.numThreads = new System.Windows.Forms.NumericUpDown();
			this.btnStart = new System.Windows.Forms.Button();
			this.btnStop = new System.Windows.Forms.Button();
			this.lblStatus = new System.Windows.Forms.Label();
			this.tabControl.SuspendLayout();
			this.tabConvert.SuspendLayout();
			this.tabCheck.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numThreads)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabConvert);
			this.tabControl.Controls.Add(this.tabCheck);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Name = "tabControl";
			// 
			// tabConvert
			// 
			this.tabConvert.Controls.Add(this.txtAccounts);
			this.tabConvert.Controls.Add(this.txtResult);
			this.tabConvert.Controls.Add(this.lblOldSplit);
			this.tabConvert.Controls.Add(this.txtOldSplit);
			this.tabConvert.Controls.Add(this.lblNewSplit);
			this.tabConvert.Controls.Add(this.txtNewSplit);
			this.tabConvert.Controls.Add(this.cmbMode);
			this.tabConvert.Controls.Add(this.btnImportAccounts);
			this.tabConvert.Controls.Add(this.btnConvert);
			this.tabConvert.Name = "tabConvert";
			this.tabConvert.Text = "账号转换";
			// 
			// txtAccounts
			// 
			this.txtAccounts.AcceptsReturn = true;
			this.txtAccounts.Location = new System.Drawing.Point(8, 8);
			this.txtAccounts.Multiline = true;
			this.txtAccounts.Name = "txtAccounts";
			this.txtAccounts.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtAccounts.Size = new System.Drawing.Size(300, 320);
			this.txtAccounts.WordWrap = false;
			// 
			// txtResult
			// 
			this.txtResult.Location = new System.Drawing.Point(320, 8);
			this.txtResult.Multiline = true;
			this.txtResult.Name = "txtResult";
			this.txtResult.ReadOnly = true;
			this.txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtResult.Size = new System.Drawing.Size(300, 320);
			this.txtResult.WordWrap = false;
			// 
			// lblOldSplit
			// 
			this.lblOldSplit.AutoSize = true;
			this.lblOldSplit.Location = new System.Drawing.Point(8, 343);
			this.lblOldSplit.Name = "lblOldSplit";
			this.lblOldSplit.Text = "原分隔符";
			// 
			// txtOldSplit
			// 
			this.txtOldSplit.Location = new System.Drawing.Point(72, 340);
			this.txtOldSplit.Name = "txtOldSplit";
			this.txtOldSplit.Size = new System.Drawing.Size(80, 21);
			this.txtOldSplit.Text = "----";
			// 
			// lblNewSplit
			// 
			this.lblNewSplit.AutoSize = true;
			this.lblNewSplit.Location = new System.Drawing.Point(164, 343);
			this.lblNewSplit.Name = "lblNewSplit";
			this.lblNewSplit.Text = "新分隔符";
			// 
			// txtNewSplit
			// 
			this.txtNewSplit.Location = new System.Drawing.Point(228, 340);
			this.txtNewSplit.Name = "txtNewSplit";
			this.txtNewSplit.Size = new System.Drawing.Size(80, 21);
			// 
			// cmbMode
			// 
			this.cmbMode.DisplayMember = "text";
			this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMode.Location = new System.Drawing.Point(320, 340);
			this.cmbMode.Name = "cmbMode";
			this.cmbMode.Size = new System.Drawing.Size(220, 20);
			// 
			// btnImportAccounts
			// 
			this.btnImportAccounts.Location = new System.Drawing.Point(8, 372);
			this.btnImportAccounts.Name = "btnImportAccounts";
			this.btnImportAccounts.Size = new System.Drawing.Size(75, 25);
			this.btnImportAccounts.Text = "导入";
			this.btnImportAccounts.Click += new System.EventHandler(this.btnImportAccounts_Click);
			// 
			// btnConvert
			// 
			this.btnConvert.Location = new System.Drawing.Point(545, 338);
			this.btnConvert.Name = "btnConvert";
			this.btnConvert.Size = new System.Drawing.Size(75, 25);
			this.btnConvert.Text = "转换";
			this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
			// 
			// tabCheck
			// 
			this.tabCheck.Controls.Add(this.txtKeys);
			this.tabCheck.Controls.Add(this.lvKeys);
			this.tabCheck.Controls.Add(this.btnImportKeys);
			this.tabCheck.Controls.Add(this.lblThreads);
			this.tabCheck.Controls.Add(this.numThreads);
			this.tabCheck.Controls.Add(this.btnStart);
			this.tabCheck.Controls.Add(this.btnStop);
			this.tabCheck.Controls.Add(this.lblStatus);
			this.tabCheck.Name = "tabCheck";
			this.tabCheck.Text = "关键词检测";
			// 
			// txtKeys
			// 
			this.txtKeys.AcceptsReturn = true;
			this.txtKeys.Location = new System.Drawing.Point(8, 8);
			this.txtKeys.Multiline = true;
			this.txtKeys.Name = "txtKeys";
			this.txtKeys.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtKeys.Size = new System.Drawing.Size(200, 320);
			this.txtKeys.WordWrap = false;
			// 
			// lvKeys
			// 
			this.lvKeys.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colIndex,
			this.colKey,
			this.colState,
			this.colHidden});
			this.lvKeys.FullRowSelect = true;
			this.lvKeys.Location = new System.Drawing.Point(216, 8);
			this.lvKeys.Name = "lvKeys";
			this.lvKeys.Size = new System.Drawing.Size(404, 320);
			this.lvKeys.View = System.Windows.Forms.View.Details;
			this.colIndex.Text = "序号";
			this.colIndex.Width = 50;
			this.colKey.Text = "关键词";
			this.colKey.Width = 160;
			this.colState.Text = "状态";
			this.colState.Width = 100;
			this.colHidden.Text = "是否屏蔽";
			this.colHidden.Width = 80;
			// 
			// btnImportKeys
			// 
			this.btnImportKeys.Location = new System.Drawing.Point(8, 338);
			this.btnImportKeys.Name = "btnImportKeys";
			this.btnImportKeys.Size = new System.Drawing.Size(75, 25);
			this.btnImportKeys.Text = "导入";
			this.btnImportKeys.Click += new System.EventHandler(this.btnImportKeys_Click);
			// 
			// lblThreads
			// 
			this.lblThreads.AutoSize = true;
			this.lblThreads.Location = new System.Drawing.Point(216, 343);
			this.lblThreads.Name = "lblThreads";
			this.lblThreads.Text = "线程数";
			// 
			// numThreads
			// 
			this.numThreads.Location = new System.Drawing.Point(268, 340);
			this.numThreads.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numThreads.Name = "numThreads";
			this.numThreads.Size = new System.Drawing.Size(60, 21);
			this.numThreads.Value = new decimal(new int[] { 5, 0, 0, 0 });
			// 
			// btnStart
			// 
			this.btnStart.Location = new System.Drawing.Point(340, 338);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(75, 25);
			this.btnStart.Text = "开始";
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// btnStop
			// 
			this.btnStop.Location = new System.Drawing.Point(421, 338);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(75, 25);
			this.btnStop.Text = "停止";
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSize = true;
			this.lblStatus.Location = new System.Drawing.Point(505, 343);
			this.lblStatus.Name = "lblStatus";
			// 
			// Form1
			// 
			this.ClientSize = new System.Drawing.Size(640, 430);
			this.Controls.Add(this.tabControl);
			this.Name = "Form1";
			this.Text = "外推助手";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
			this.tabControl.ResumeLayout(false);
			this.tabConvert.ResumeLayout(false);
			this.tabConvert.PerformLayout();
			this.tabCheck.ResumeLayout(false);
			this.tabCheck.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numThreads)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabConvert;
		private System.Windows.Forms.TextBox txtAccounts;
		private System.Windows.Forms.TextBox txtResult;
		private System.Windows.Forms.Label lblOldSplit;
		private System.Windows.Forms.TextBox txtOldSplit;
		private System.Windows.Forms.Label lblNewSplit;
		private System.Windows.Forms.TextBox txtNewSplit;
		private System.Windows.Forms.ComboBox cmbMode;
		private System.Windows.Forms.Button btnImportAccounts;
		private System.Windows.Forms.Button btnConvert;
		private System.Windows.Forms.TabPage tabCheck;
		private System.Windows.Forms.TextBox txtKeys;
		private System.Windows.Forms.ListView lvKeys;
		private System.Windows.Forms.ColumnHeader colIndex;
		private System.Windows.Forms.ColumnHeader colKey;
		private System.Windows.Forms.ColumnHeader colState;
		private System.Windows.Forms.ColumnHeader colHidden;
		private System.Windows.Forms.Button btnImportKeys;
		private System.Windows.Forms.Label lblThreads;
		private System.Windows.Forms.NumericUpDown numThreads;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Label lblStatus;
	}
}

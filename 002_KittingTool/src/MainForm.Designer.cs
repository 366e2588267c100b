namespace KittingTool
{
	partial class MainForm
	{
		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.FiletoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.NewProjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenProjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.RecentProjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.SaveProjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.FolderOpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.KittingRootOpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DownloadOpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.KittingConnectionOpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.KittingMoUpdateOpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ConnectionOpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MoUpdateOpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.LogFolderOpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.EndAppMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SaveLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ClearLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HowToWorkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.VersionStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripMessage = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.toolStripAll = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripComplete = new System.Windows.Forms.ToolStripStatusLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.KittingParamsPage = new System.Windows.Forms.TabPage();
			this.panel6 = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cbConnectWay = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.tbServerIP = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.tbServerAccount = new System.Windows.Forms.TextBox();
			this.tbServerPasswd = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.tbRootPath = new System.Windows.Forms.TextBox();
			this.btnRootPath = new System.Windows.Forms.Button();
			this.label11 = new System.Windows.Forms.Label();
			this.cbIP = new System.Windows.Forms.ComboBox();
			this.tbHTStartIP = new KittingIPEditControl.IPEditControl();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.tbHTEndIP = new KittingIPEditControl.IPEditControl();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbTimeOut = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cbRestore = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cbSyncTime = new System.Windows.Forms.ComboBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cbSecurityWay = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.tbSSID = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.tbPassFrase = new System.Windows.Forms.TextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label14 = new System.Windows.Forms.Label();
			this.tbTitle = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.btnPrintParams = new System.Windows.Forms.Button();
			this.InternalwebBrowser = new System.Windows.Forms.WebBrowser();
			this.KittingDataPage = new System.Windows.Forms.TabPage();
			this.panel3 = new System.Windows.Forms.Panel();
			this.KittingDataGridView = new System.Windows.Forms.DataGridView();
			this.Status = new System.Windows.Forms.DataGridViewImageColumn();
			this.MachineName = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.SerialNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.MAC = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.MachineNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.KittingIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.IP = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.BaseName = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.InitDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.KittingStartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.KittingEndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuKittingStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.KittingUndoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.KittingCutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.KittingCopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.KittingPasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.KittingDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.KittingSelectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.KittingReverseSelectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.KittingSearchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.KittingRenbanMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.KittingDeleteMachineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.KittingCreateInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.KittingDataSet = new System.Data.DataSet();
			this.dataBaseTable = new System.Data.DataTable();
			this.dataBaseCode = new System.Data.DataColumn();
			this.dataBaseName = new System.Data.DataColumn();
			this.dataKittingTable = new System.Data.DataTable();
			this.dataMachineName2 = new System.Data.DataColumn();
			this.dataSerialNo = new System.Data.DataColumn();
			this.dataMachineNum = new System.Data.DataColumn();
			this.dataUserName = new System.Data.DataColumn();
			this.dataKittingIP = new System.Data.DataColumn();
			this.dataIP = new System.Data.DataColumn();
			this.dataDateTime = new System.Data.DataColumn();
			this.dataMAC = new System.Data.DataColumn();
			this.dataKittingStartDate = new System.Data.DataColumn();
			this.dataKittingEndDate = new System.Data.DataColumn();
			this.dataBaseName2 = new System.Data.DataColumn();
			this.dataMachineTable = new System.Data.DataTable();
			this.dataMachineName = new System.Data.DataColumn();
			this.dataMachineInfo = new System.Data.DataColumn();
			this.dataParamTable = new System.Data.DataTable();
			this.dataConnection = new System.Data.DataColumn();
			this.dataTimeout = new System.Data.DataColumn();
			this.dataRestore = new System.Data.DataColumn();
			this.dataSyncTime = new System.Data.DataColumn();
			this.dataDhcp = new System.Data.DataColumn();
			this.dataServerIP = new System.Data.DataColumn();
			this.dataServerAccount = new System.Data.DataColumn();
			this.dataServerPasswd = new System.Data.DataColumn();
			this.dataRootPath = new System.Data.DataColumn();
			this.dataIpStart = new System.Data.DataColumn();
			this.dataIpEnd = new System.Data.DataColumn();
			this.dataSecurity = new System.Data.DataColumn();
			this.dataSSID = new System.Data.DataColumn();
			this.dataPassFrase = new System.Data.DataColumn();
			this.dataTitle = new System.Data.DataColumn();
			this.panel4 = new System.Windows.Forms.Panel();
			this.btnGenerateIni = new System.Windows.Forms.Button();
			this.btnExport = new System.Windows.Forms.Button();
			this.BaseInfoPage = new System.Windows.Forms.TabPage();
			this.StoreDataGridView = new System.Windows.Forms.DataGridView();
			this.bASECODEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bASENAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuBaseStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.BaseUndoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.BaseCutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.BaseCopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.BasePasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.BaseDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.BaseSelectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.BaseReverseSelectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.BaseSearchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.BaseInfoDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MachineInfoPage = new System.Windows.Forms.TabPage();
			this.MachineDataGridView = new System.Windows.Forms.DataGridView();
			this.machineNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.machineInfoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuMachineStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MachineUndoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MachineCutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MachineCopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MachinePasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MachineDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.MachineSelectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MachineReverseSelectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.MachineSearchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.MachineInfoDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.OutsidewebBrowser = new System.Windows.Forms.WebBrowser();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel2 = new System.Windows.Forms.Panel();
			this.LoglistView = new System.Windows.Forms.ListView();
			this.date = new System.Windows.Forms.ColumnHeader();
			this.sn = new System.Windows.Forms.ColumnHeader();
			this.explain = new System.Windows.Forms.ColumnHeader();
			this.imageNotifyList = new System.Windows.Forms.ImageList(this.components);
			this.imageStatusList = new System.Windows.Forms.ImageList(this.components);
			this.KittingConnectionWatcher = new System.IO.FileSystemWatcher();
			this.ConnectionWatcher = new System.IO.FileSystemWatcher();
			this.KittingSetWatcher = new System.IO.FileSystemWatcher();
			this.ProjectfolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveCSVFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
			this.menuStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.KittingParamsPage.SuspendLayout();
			this.panel6.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.KittingDataPage.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.KittingDataGridView)).BeginInit();
			this.contextMenuKittingStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.KittingDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataBaseTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataKittingTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataMachineTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataParamTable)).BeginInit();
			this.panel4.SuspendLayout();
			this.BaseInfoPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.StoreDataGridView)).BeginInit();
			this.contextMenuBaseStrip.SuspendLayout();
			this.MachineInfoPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.MachineDataGridView)).BeginInit();
			this.contextMenuMachineStrip.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.KittingConnectionWatcher)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ConnectionWatcher)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.KittingSetWatcher)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.FiletoolStripMenuItem,
			this.ToolToolStripMenuItem,
			this.HelpToolStripMenuItem});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(1000, 24);
			this.menuStrip.TabIndex = 0;
			this.menuStrip.Text = "menuStrip";
			// 
			// FiletoolStripMenuItem
			// 
			this.FiletoolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.NewProjectMenuItem,
			this.OpenProjectMenuItem,
			this.RecentProjectMenuItem,
			this.toolStripSeparator1,
			this.SaveProjectMenuItem,
			this.toolStripSeparator2,
			this.FolderOpenMenuItem,
			this.toolStripSeparator3,
			this.EndAppMenuItem});
			this.FiletoolStripMenuItem.Name = "FiletoolStripMenuItem";
			this.FiletoolStripMenuItem.Size = new System.Drawing.Size(66, 20);
			this.FiletoolStripMenuItem.Text = "ファイル(&F)";
			// 
			// NewProjectMenuItem
			// 
			this.NewProjectMenuItem.Name = "NewProjectMenuItem";
			this.NewProjectMenuItem.Size = new System.Drawing.Size(260, 22);
			this.NewProjectMenuItem.Text = "新規プロジェクト(&N)...";
			this.NewProjectMenuItem.Click += new System.EventHandler(this.NewProjectlMenuItem_Click);
			// 
			// OpenProjectMenuItem
			// 
			this.OpenProjectMenuItem.Name = "OpenProjectMenuItem";
			this.OpenProjectMenuItem.Size = new System.Drawing.Size(260, 22);
			this.OpenProjectMenuItem.Text = "プロジェクトを開く(&O)...";
			this.OpenProjectMenuItem.Click += new System.EventHandler(this.OpenProjectMenuItem_Click);
			// 
			// RecentProjectMenuItem
			// 
			this.RecentProjectMenuItem.Name = "RecentProjectMenuItem";
			this.RecentProjectMenuItem.Size = new System.Drawing.Size(260, 22);
			this.RecentProjectMenuItem.Text = "最近使ったプロジェクト(&R)";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(257, 6);
			// 
			// SaveProjectMenuItem
			// 
			this.SaveProjectMenuItem.Name = "SaveProjectMenuItem";
			this.SaveProjectMenuItem.Size = new System.Drawing.Size(260, 22);
			this.SaveProjectMenuItem.Text = "プロジェクトの保存(&S)";
			this.SaveProjectMenuItem.Click += new System.EventHandler(this.SaveProjectMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(257, 6);
			// 
			// FolderOpenMenuItem
			// 
			this.FolderOpenMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.KittingRootOpenMenuItem,
			this.DownloadOpenMenuItem,
			this.KittingConnectionOpenMenuItem,
			this.KittingMoUpdateOpenMenuItem,
			this.ConnectionOpenMenuItem,
			this.MoUpdateOpenMenuItem,
			this.LogFolderOpenMenuItem});
			this.FolderOpenMenuItem.Name = "FolderOpenMenuItem";
			this.FolderOpenMenuItem.Size = new System.Drawing.Size(260, 22);
			this.FolderOpenMenuItem.Text = "フォルダーを開く(&D)";
			// 
			// KittingRootOpenMenuItem
			// 
			this.KittingRootOpenMenuItem.Name = "KittingRootOpenMenuItem";
			this.KittingRootOpenMenuItem.Size = new System.Drawing.Size(300, 22);
			this.KittingRootOpenMenuItem.Text = "キッティングPCルートフォルダーを開く";
			this.KittingRootOpenMenuItem.Click += new System.EventHandler(this.KittingRootOpenMenuItem_Click);
			// 
			// DownloadOpenMenuItem
			// 
			this.DownloadOpenMenuItem.Name = "DownloadOpenMenuItem";
			this.DownloadOpenMenuItem.Size = new System.Drawing.Size(300, 22);
			this.DownloadOpenMenuItem.Text = "Downloadフォルダーを開く";
			this.DownloadOpenMenuItem.Click += new System.EventHandler(this.DownloadOpenMenuItem_Click);
			// 
			// KittingConnectionOpenMenuItem
			// 
			this.KittingConnectionOpenMenuItem.Name = "KittingConnectionOpenMenuItem";
			this.KittingConnectionOpenMenuItem.Size = new System.Drawing.Size(300, 22);
			this.KittingConnectionOpenMenuItem.Text = "キッティング用接続設定フォルダーを開く";
			this.KittingConnectionOpenMenuItem.Click += new System.EventHandler(this.KittingConnectionOpenMenuItem_Click);
			// 
			// KittingMoUpdateOpenMenuItem
			// 
			this.KittingMoUpdateOpenMenuItem.Name = "KittingMoUpdateOpenMenuItem";
			this.KittingMoUpdateOpenMenuItem.Size = new System.Drawing.Size(300, 22);
			this.KittingMoUpdateOpenMenuItem.Text = "キッティング用MO初期化フォルダーを開く";
			this.KittingMoUpdateOpenMenuItem.Click += new System.EventHandler(this.KittingMoUpdateOpenMenuItem_Click);
			// 
			// ConnectionOpenMenuItem
			// 
			this.ConnectionOpenMenuItem.Name = "ConnectionOpenMenuItem";
			this.ConnectionOpenMenuItem.Size = new System.Drawing.Size(300, 22);
			this.ConnectionOpenMenuItem.Text = "本環境用接続設定フォルダーを開く";
			this.ConnectionOpenMenuItem.Click += new System.EventHandler(this.ConnectionOpenMenuItem_Click);
			// 
			// MoUpdateOpenMenuItem
			// 
			this.MoUpdateOpenMenuItem.Name = "MoUpdateOpenMenuItem";
			this.MoUpdateOpenMenuItem.Size = new System.Drawing.Size(300, 22);
			this.MoUpdateOpenMenuItem.Text = "本環境用MO初期化フォルダーを開く";
			this.MoUpdateOpenMenuItem.Click += new System.EventHandler(this.MoUpdateOpenMenuItem_Click);
			// 
			// LogFolderOpenMenuItem
			// 
			this.LogFolderOpenMenuItem.Name = "LogFolderOpenMenuItem";
			this.LogFolderOpenMenuItem.Size = new System.Drawing.Size(300, 22);
			this.LogFolderOpenMenuItem.Text = "Logフォルダーを開く";
			this.LogFolderOpenMenuItem.Click += new System.EventHandler(this.LogFolderOpenMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(257, 6);
			// 
			// EndAppMenuItem
			// 
			this.EndAppMenuItem.Name = "EndAppMenuItem";
			this.EndAppMenuItem.Size = new System.Drawing.Size(260, 22);
			this.EndAppMenuItem.Text = "アプリケーションの終了(&X)";
			this.EndAppMenuItem.Click += new System.EventHandler(this.EndAppMenuItem_Click);
			// 
			// ToolToolStripMenuItem
			// 
			this.ToolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.OpenStripMenuItem});
			this.ToolToolStripMenuItem.Name = "ToolToolStripMenuItem";
			this.ToolToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
			this.ToolToolStripMenuItem.Text = "ツール(&T)";
			// 
			// OpenStripMenuItem
			// 
			this.OpenStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.SaveLogMenuItem,
			this.ClearLogMenuItem});
			this.OpenStripMenuItem.Name = "OpenStripMenuItem";
			this.OpenStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.OpenStripMenuItem.Text = "ログ(&L)";
			// 
			// SaveLogMenuItem
			// 
			this.SaveLogMenuItem.Name = "SaveLogMenuItem";
			this.SaveLogMenuItem.Size = new System.Drawing.Size(160, 22);
			this.SaveLogMenuItem.Text = "ログの保存(&S)";
			this.SaveLogMenuItem.Click += new System.EventHandler(this.SaveLogMenuItem_Click);
			// 
			// ClearLogMenuItem
			// 
			this.ClearLogMenuItem.Name = "ClearLogMenuItem";
			this.ClearLogMenuItem.Size = new System.Drawing.Size(160, 22);
			this.ClearLogMenuItem.Text = "ログのクリア(&C)";
			this.ClearLogMenuItem.Click += new System.EventHandler(this.ClearLogMenuItem_Click);
			// 
			// HelpToolStripMenuItem
			// 
			this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.HowToWorkToolStripMenuItem,
			this.VersionStripMenuItem});
			this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
			this.HelpToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
			this.HelpToolStripMenuItem.Text = "ヘルプ(&H)";
			// 
			// HowToWorkToolStripMenuItem
			// 
			this.HowToWorkToolStripMenuItem.Name = "HowToWorkToolStripMenuItem";
			this.HowToWorkToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.HowToWorkToolStripMenuItem.Text = "操作説明(&H)";
			this.HowToWorkToolStripMenuItem.Click += new System.EventHandler(this.HowToWorkToolStripMenuItem_Click);
			// 
			// VersionStripMenuItem
			// 
			this.VersionStripMenuItem.Name = "VersionStripMenuItem";
			this.VersionStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.VersionStripMenuItem.Text = "バージョン情報(&A)...";
			this.VersionStripMenuItem.Click += new System.EventHandler(this.VersionStripMenuItem_Click);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMessage,
			this.toolStripProgressBar,
			this.toolStripAll,
			this.toolStripComplete});
			this.statusStrip.Location = new System.Drawing.Point(0, 678);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(1000, 22);
			this.statusStrip.TabIndex = 4;
			this.statusStrip.Text = "statusStrip";
			// 
			// toolStripMessage
			// 
			this.toolStripMessage.Name = "toolStripMessage";
			this.toolStripMessage.Size = new System.Drawing.Size(600, 17);
			this.toolStripMessage.Spring = true;
			this.toolStripMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolStripMessage.Click += new System.EventHandler(this.toolStripMessage_Click);
			// 
			// toolStripProgressBar
			// 
			this.toolStripProgressBar.Name = "toolStripProgressBar";
			this.toolStripProgressBar.Size = new System.Drawing.Size(150, 16);
			this.toolStripProgressBar.Click += new System.EventHandler(this.toolStripProgressBar_Click);
			// 
			// toolStripAll
			// 
			this.toolStripAll.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.toolStripAll.Name = "toolStripAll";
			this.toolStripAll.Size = new System.Drawing.Size(110, 17);
			this.toolStripAll.Text = "全端末数：---台";
			// 
			// toolStripComplete
			// 
			this.toolStripComplete.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.toolStripComplete.Name = "toolStripComplete";
			this.toolStripComplete.Size = new System.Drawing.Size(110, 17);
			this.toolStripComplete.Text = "完了台数：---台";
			this.toolStripComplete.Click += new System.EventHandler(this.toolStripComplete_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.tabControl);
			this.panel1.Controls.Add(this.OutsidewebBrowser);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 24);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1000, 497);
			this.panel1.TabIndex = 1;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.KittingParamsPage);
			this.tabControl.Controls.Add(this.KittingDataPage);
			this.tabControl.Controls.Add(this.BaseInfoPage);
			this.tabControl.Controls.Add(this.MachineInfoPage);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(1000, 497);
			this.tabControl.TabIndex = 0;
			this.tabControl.Visible = false;
			this.tabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_Selected);
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			this.tabControl.VisibleChanged += new System.EventHandler(this.tabControl_VisibleChanged);
			// 
			// KittingParamsPage
			// 
			this.KittingParamsPage.Controls.Add(this.panel6);
			this.KittingParamsPage.Controls.Add(this.InternalwebBrowser);
			this.KittingParamsPage.Location = new System.Drawing.Point(4, 22);
			this.KittingParamsPage.Name = "KittingParamsPage";
			this.KittingParamsPage.Size = new System.Drawing.Size(992, 471);
			this.KittingParamsPage.TabIndex = 0;
			this.KittingParamsPage.Text = "初期キッティングパラメータ";
			this.KittingParamsPage.UseVisualStyleBackColor = true;
			// 
			// panel6
			// 
			this.panel6.AutoScroll = true;
			this.panel6.Controls.Add(this.groupBox4);
			this.panel6.Controls.Add(this.groupBox3);
			this.panel6.Controls.Add(this.groupBox1);
			this.panel6.Controls.Add(this.groupBox2);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(672, 471);
			this.panel6.TabIndex = 0;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.cbConnectWay);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.tbServerIP);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.tbServerAccount);
			this.groupBox2.Controls.Add(this.tbServerPasswd);
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.tbRootPath);
			this.groupBox2.Controls.Add(this.btnRootPath);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.cbIP);
			this.groupBox2.Controls.Add(this.tbHTStartIP);
			this.groupBox2.Controls.Add(this.pictureBox1);
			this.groupBox2.Controls.Add(this.tbHTEndIP);
			this.groupBox2.Location = new System.Drawing.Point(8, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(650, 190);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "接続設定";
			this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 24);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(110, 20);
			this.label5.TabIndex = 0;
			this.label5.Text = "通信方式";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbConnectWay
			// 
			this.cbConnectWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbConnectWay.Items.AddRange(new object[] {
			"無線LAN(for SHARE)",
			"無線LAN(for FTP)",
			"無線LAN(for LMWIN)",
			"LANクレードル(for SHARE)",
			"LANクレードル(for FTP)",
			"LANクレードル(for LMWIN)",
			"USBクレードル(for LMWIN)"});
			this.cbConnectWay.Location = new System.Drawing.Point(128, 24);
			this.cbConnectWay.Name = "cbConnectWay";
			this.cbConnectWay.Size = new System.Drawing.Size(220, 20);
			this.cbConnectWay.TabIndex = 1;
			this.cbConnectWay.SelectedIndexChanged += new System.EventHandler(this.cbConnectWay_SelectedIndexChanged);
			this.cbConnectWay.Enter += new System.EventHandler(this.cbConnectWay_Enter);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(12, 52);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(110, 20);
			this.label6.TabIndex = 2;
			this.label6.Text = "サーバーIPアドレス";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbServerIP
			// 
			this.tbServerIP.Location = new System.Drawing.Point(128, 52);
			this.tbServerIP.MaxLength = 15;
			this.tbServerIP.Name = "tbServerIP";
			this.tbServerIP.Size = new System.Drawing.Size(140, 19);
			this.tbServerIP.TabIndex = 3;
			this.tbServerIP.Enter += new System.EventHandler(this.tbServerIP_Enter);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(12, 80);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(110, 20);
			this.label10.TabIndex = 4;
			this.label10.Text = "アカウント/パスワード";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbServerAccount
			// 
			this.tbServerAccount.Location = new System.Drawing.Point(128, 80);
			this.tbServerAccount.MaxLength = 16;
			this.tbServerAccount.Name = "tbServerAccount";
			this.tbServerAccount.Size = new System.Drawing.Size(140, 19);
			this.tbServerAccount.TabIndex = 5;
			this.tbServerAccount.Enter += new System.EventHandler(this.tbServerAccount_Enter);
			// 
			// tbServerPasswd
			// 
			this.tbServerPasswd.Location = new System.Drawing.Point(276, 80);
			this.tbServerPasswd.MaxLength = 16;
			this.tbServerPasswd.Name = "tbServerPasswd";
			this.tbServerPasswd.PasswordChar = '*';
			this.tbServerPasswd.Size = new System.Drawing.Size(140, 19);
			this.tbServerPasswd.TabIndex = 6;
			this.tbServerPasswd.Enter += new System.EventHandler(this.tbServerPasswd_Enter);
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(12, 108);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(110, 20);
			this.label12.TabIndex = 7;
			this.label12.Text = "公開フォルダ";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbRootPath
			// 
			this.tbRootPath.Location = new System.Drawing.Point(128, 108);
			this.tbRootPath.Name = "tbRootPath";
			this.tbRootPath.Size = new System.Drawing.Size(400, 19);
			this.tbRootPath.TabIndex = 8;
			this.tbRootPath.Enter += new System.EventHandler(this.tbRootPath_Enter);
			// 
			// btnRootPath
			// 
			this.btnRootPath.Location = new System.Drawing.Point(536, 106);
			this.btnRootPath.Name = "btnRootPath";
			this.btnRootPath.Size = new System.Drawing.Size(75, 23);
			this.btnRootPath.TabIndex = 9;
			this.btnRootPath.Text = "参照...";
			this.btnRootPath.UseVisualStyleBackColor = true;
			this.btnRootPath.Click += new System.EventHandler(this.btnRootPath_Click);
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(12, 140);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(110, 20);
			this.label11.TabIndex = 10;
			this.label11.Text = "端末IPアドレス";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbIP
			// 
			this.cbIP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbIP.Items.AddRange(new object[] {
			"DHCP",
			"固定IP範囲設定"});
			this.cbIP.Location = new System.Drawing.Point(128, 140);
			this.cbIP.Name = "cbIP";
			this.cbIP.Size = new System.Drawing.Size(120, 20);
			this.cbIP.TabIndex = 11;
			this.cbIP.SelectedIndexChanged += new System.EventHandler(this.cbIP_SelectedIndexChanged);
			this.cbIP.Enter += new System.EventHandler(this.cbIP_Enter);
			// 
			// tbHTStartIP
			// 
			this.tbHTStartIP.Location = new System.Drawing.Point(256, 138);
			this.tbHTStartIP.Name = "tbHTStartIP";
			this.tbHTStartIP.Size = new System.Drawing.Size(150, 24);
			this.tbHTStartIP.TabIndex = 12;
			this.tbHTStartIP.Enter += new System.EventHandler(this.tbHTStartIP_Enter);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(412, 142);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(16, 16);
			this.pictureBox1.TabIndex = 13;
			this.pictureBox1.TabStop = false;
			// 
			// tbHTEndIP
			// 
			this.tbHTEndIP.Location = new System.Drawing.Point(434, 138);
			this.tbHTEndIP.Name = "tbHTEndIP";
			this.tbHTEndIP.Size = new System.Drawing.Size(150, 24);
			this.tbHTEndIP.TabIndex = 14;
			this.tbHTEndIP.Enter += new System.EventHandler(this.tbHTEndIP_Enter);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.cbTimeOut);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.cbRestore);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.cbSyncTime);
			this.groupBox1.Location = new System.Drawing.Point(8, 204);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(320, 110);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "動作設定";
			this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(110, 20);
			this.label2.TabIndex = 0;
			this.label2.Text = "タイムアウト(秒)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbTimeOut
			// 
			this.cbTimeOut.Items.AddRange(new object[] {
			"1",
			"5",
			"10",
			"15",
			"30",
			"60"});
			this.cbTimeOut.Location = new System.Drawing.Point(128, 24);
			this.cbTimeOut.Name = "cbTimeOut";
			this.cbTimeOut.Size = new System.Drawing.Size(80, 20);
			this.cbTimeOut.TabIndex = 1;
			this.cbTimeOut.SelectedIndexChanged += new System.EventHandler(this.cbTimeOut_SelectedIndexChanged);
			this.cbTimeOut.Enter += new System.EventHandler(this.cbTimeOut_Enter);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 52);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(110, 20);
			this.label3.TabIndex = 2;
			this.label3.Text = "リストア";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbRestore
			// 
			this.cbRestore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbRestore.Items.AddRange(new object[] {
			"する",
			"しない"});
			this.cbRestore.Location = new System.Drawing.Point(128, 52);
			this.cbRestore.Name = "cbRestore";
			this.cbRestore.Size = new System.Drawing.Size(80, 20);
			this.cbRestore.TabIndex = 3;
			this.cbRestore.Enter += new System.EventHandler(this.cbRestore_Enter);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(110, 20);
			this.label4.TabIndex = 4;
			this.label4.Text = "時刻同期";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSyncTime
			// 
			this.cbSyncTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSyncTime.Items.AddRange(new object[] {
			"する",
			"しない"});
			this.cbSyncTime.Location = new System.Drawing.Point(128, 80);
			this.cbSyncTime.Name = "cbSyncTime";
			this.cbSyncTime.Size = new System.Drawing.Size(80, 20);
			this.cbSyncTime.TabIndex = 5;
			this.cbSyncTime.Enter += new System.EventHandler(this.cbSyncTime_Enter);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.cbSecurityWay);
			this.groupBox3.Controls.Add(this.label9);
			this.groupBox3.Controls.Add(this.tbSSID);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.tbPassFrase);
			this.groupBox3.Location = new System.Drawing.Point(338, 204);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(320, 110);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "無線LAN設定";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(12, 24);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(100, 20);
			this.label7.TabIndex = 0;
			this.label7.Text = "セキュリティ方式";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbSecurityWay
			// 
			this.cbSecurityWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSecurityWay.Items.AddRange(new object[] {
			"なし",
			"WPA+PSK"});
			this.cbSecurityWay.Location = new System.Drawing.Point(118, 24);
			this.cbSecurityWay.Name = "cbSecurityWay";
			this.cbSecurityWay.Size = new System.Drawing.Size(120, 20);
			this.cbSecurityWay.TabIndex = 1;
			this.cbSecurityWay.SelectedIndexChanged += new System.EventHandler(this.cbSecurityWay_SelectedIndexChanged);
			this.cbSecurityWay.Enter += new System.EventHandler(this.cbSecurityWay_Enter);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(12, 52);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(100, 20);
			this.label9.TabIndex = 2;
			this.label9.Text = "SSID";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbSSID
			// 
			this.tbSSID.Location = new System.Drawing.Point(118, 52);
			this.tbSSID.MaxLength = 32;
			this.tbSSID.Name = "tbSSID";
			this.tbSSID.Size = new System.Drawing.Size(190, 19);
			this.tbSSID.TabIndex = 3;
			this.tbSSID.Enter += new System.EventHandler(this.tbSSID_Enter);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(12, 80);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(100, 20);
			this.label8.TabIndex = 4;
			this.label8.Text = "パスフレーズ";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbPassFrase
			// 
			this.tbPassFrase.Location = new System.Drawing.Point(118, 80);
			this.tbPassFrase.MaxLength = 63;
			this.tbPassFrase.Name = "tbPassFrase";
			this.tbPassFrase.PasswordChar = '*';
			this.tbPassFrase.Size = new System.Drawing.Size(190, 19);
			this.tbPassFrase.TabIndex = 5;
			this.tbPassFrase.TextChanged += new System.EventHandler(this.tbPassFrase_TextChanged);
			this.tbPassFrase.Enter += new System.EventHandler(this.tbPassFrase_Enter);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label14);
			this.groupBox4.Controls.Add(this.tbTitle);
			this.groupBox4.Controls.Add(this.label15);
			this.groupBox4.Controls.Add(this.btnPrintParams);
			this.groupBox4.Location = new System.Drawing.Point(8, 320);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(650, 84);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "パラメータ印刷";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(12, 24);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(110, 20);
			this.label14.TabIndex = 0;
			this.label14.Text = "タイトル";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbTitle
			// 
			this.tbTitle.Location = new System.Drawing.Point(128, 24);
			this.tbTitle.Name = "tbTitle";
			this.tbTitle.Size = new System.Drawing.Size(400, 19);
			this.tbTitle.TabIndex = 1;
			this.tbTitle.Enter += new System.EventHandler(this.tbTitle_Enter);
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(12, 52);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(516, 20);
			this.label15.TabIndex = 2;
			this.label15.Text = "携帯端末構築ツールで読み取るパラメータをバーコードで印刷します";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnPrintParams
			// 
			this.btnPrintParams.Location = new System.Drawing.Point(536, 50);
			this.btnPrintParams.Name = "btnPrintParams";
			this.btnPrintParams.Size = new System.Drawing.Size(100, 23);
			this.btnPrintParams.TabIndex = 3;
			this.btnPrintParams.Text = "印刷(&P)...";
			this.btnPrintParams.UseVisualStyleBackColor = true;
			this.btnPrintParams.Click += new System.EventHandler(this.btnPrintParams_Click);
			this.btnPrintParams.Enter += new System.EventHandler(this.btnPrintParams_Enter);
			// 
			// InternalwebBrowser
			// 
			this.InternalwebBrowser.Dock = System.Windows.Forms.DockStyle.Right;
			this.InternalwebBrowser.Location = new System.Drawing.Point(672, 0);
			this.InternalwebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.InternalwebBrowser.Name = "InternalwebBrowser";
			this.InternalwebBrowser.Size = new System.Drawing.Size(320, 471);
			this.InternalwebBrowser.TabIndex = 1;
			// 
			// KittingDataPage
			// 
			this.KittingDataPage.Controls.Add(this.panel3);
			this.KittingDataPage.Controls.Add(this.panel4);
			this.KittingDataPage.Location = new System.Drawing.Point(4, 22);
			this.KittingDataPage.Name = "KittingDataPage";
			this.KittingDataPage.Size = new System.Drawing.Size(992, 471);
			this.KittingDataPage.TabIndex = 1;
			this.KittingDataPage.Text = "キッティング情報設定";
			this.KittingDataPage.UseVisualStyleBackColor = true;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.KittingDataGridView);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(992, 431);
			this.panel3.TabIndex = 0;
			// 
			// KittingDataGridView
			// 
			this.KittingDataGridView.AllowUserToAddRows = false;
			this.KittingDataGridView.AllowUserToDeleteRows = false;
			this.KittingDataGridView.AutoGenerateColumns = false;
			this.KittingDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.KittingDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.KittingDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Status,
			this.MachineName,
			this.SerialNo,
			this.MAC,
			this.MachineNum,
			this.UserName,
			this.KittingIP,
			this.IP,
			this.BaseName,
			this.InitDateTime,
			this.KittingStartDate,
			this.KittingEndDate});
			this.KittingDataGridView.ContextMenuStrip = this.contextMenuKittingStrip;
			this.KittingDataGridView.DataMember = "KittingDataTable";
			this.KittingDataGridView.DataSource = this.KittingDataSet;
			this.KittingDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.KittingDataGridView.Location = new System.Drawing.Point(0, 0);
			this.KittingDataGridView.Name = "KittingDataGridView";
			this.KittingDataGridView.RowHeadersWidth = 50;
			this.KittingDataGridView.RowTemplate.Height = 21;
			this.KittingDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.RowHeaderSelect;
			this.KittingDataGridView.Size = new System.Drawing.Size(992, 431);
			this.KittingDataGridView.TabIndex = 0;
			this.KittingDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.KittingDataGridView_CellContentClick);
			this.KittingDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.KittingDataGridView_CellEndEdit);
			this.KittingDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.KittingDataGridView_CellFormatting);
			this.KittingDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.CommonCellPainting);
			this.KittingDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.KittingDataGridView_DataError);
			this.KittingDataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.CommonRowPostPaint);
			this.KittingDataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.KittingDataGridView_RowsAdded);
			this.KittingDataGridView.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.KittingDataGridView_RowsRemoved);
			this.KittingDataGridView.VisibleChanged += new System.EventHandler(this.KittingDataGridView_VisibleChanged);
			this.KittingDataGridView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.KittingDataGridView_KeyUp);
			// 
			// Status
			// 
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.NullValue = null;
			this.Status.DefaultCellStyle = dataGridViewCellStyle1;
			this.Status.HeaderText = "状態";
			this.Status.Name = "Status";
			this.Status.ReadOnly = true;
			this.Status.Width = 40;
			// 
			// MachineName
			// 
			this.MachineName.DataPropertyName = "MachineName";
			this.MachineName.DataSource = this.dataMachineTable;
			this.MachineName.DisplayMember = "MachineName";
			this.MachineName.HeaderText = "機種名";
			this.MachineName.Name = "MachineName";
			this.MachineName.ValueMember = "MachineName";
			this.MachineName.Width = 110;
			// 
			// SerialNo
			// 
			this.SerialNo.DataPropertyName = "SerialNo";
			this.SerialNo.HeaderText = "シリアル番号";
			this.SerialNo.Name = "SerialNo";
			this.SerialNo.ReadOnly = true;
			this.SerialNo.Width = 100;
			// 
			// MAC
			// 
			this.MAC.DataPropertyName = "MAC";
			this.MAC.HeaderText = "MACアドレス";
			this.MAC.Name = "MAC";
			this.MAC.ReadOnly = true;
			this.MAC.Width = 110;
			// 
			// MachineNum
			// 
			this.MachineNum.DataPropertyName = "MachineNum";
			this.MachineNum.HeaderText = "端末番号";
			this.MachineNum.Name = "MachineNum";
			this.MachineNum.Width = 80;
			// 
			// UserName
			// 
			this.UserName.DataPropertyName = "UserName";
			this.UserName.HeaderText = "管理者";
			this.UserName.Name = "UserName";
			this.UserName.Width = 80;
			// 
			// KittingIP
			// 
			this.KittingIP.DataPropertyName = "KittingIP";
			this.KittingIP.HeaderText = "キッティングIP";
			this.KittingIP.Name = "KittingIP";
			this.KittingIP.Width = 100;
			// 
			// IP
			// 
			this.IP.DataPropertyName = "IP";
			this.IP.HeaderText = "本環境IP";
			this.IP.Name = "IP";
			this.IP.Width = 100;
			// 
			// BaseName
			// 
			this.BaseName.DataPropertyName = "BaseName";
			this.BaseName.DataSource = this.dataBaseTable;
			this.BaseName.DisplayMember = "BASENAME";
			this.BaseName.HeaderText = "拠点名";
			this.BaseName.Name = "BaseName";
			this.BaseName.ValueMember = "BASENAME";
			this.BaseName.Width = 100;
			// 
			// InitDateTime
			// 
			this.InitDateTime.DataPropertyName = "DateTime";
			this.InitDateTime.HeaderText = "検出日時";
			this.InitDateTime.Name = "InitDateTime";
			this.InitDateTime.ReadOnly = true;
			this.InitDateTime.Width = 160;
			// 
			// KittingStartDate
			// 
			this.KittingStartDate.DataPropertyName = "KittingStartDate";
			this.KittingStartDate.HeaderText = "キッティング開始日時";
			this.KittingStartDate.Name = "KittingStartDate";
			this.KittingStartDate.ReadOnly = true;
			this.KittingStartDate.Width = 160;
			// 
			// KittingEndDate
			// 
			this.KittingEndDate.DataPropertyName = "KittingEndDate";
			this.KittingEndDate.HeaderText = "キッティング終了日時";
			this.KittingEndDate.Name = "KittingEndDate";
			this.KittingEndDate.ReadOnly = true;
			this.KittingEndDate.Width = 160;
			// 
			// contextMenuKittingStrip
			// 
			this.contextMenuKittingStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.KittingUndoMenuItem,
			this.toolStripSeparator5,
			this.KittingCutMenuItem,
			this.KittingCopyMenuItem,
			this.KittingPasteMenuItem,
			this.KittingDeleteMenuItem,
			this.toolStripSeparator7,
			this.KittingSelectAllMenuItem,
			this.KittingReverseSelectMenuItem,
			this.KittingSearchMenuItem,
			this.toolStripSeparator6,
			this.KittingRenbanMenuItem,
			this.toolStripSeparator14,
			this.KittingDeleteMachineMenuItem,
			this.KittingCreateInfoToolStripMenuItem});
			this.contextMenuKittingStrip.Name = "contextMenuKittingStrip";
			this.contextMenuKittingStrip.Size = new System.Drawing.Size(200, 286);
			this.contextMenuKittingStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuKittingStrip_Opening);
			// 
			// KittingUndoMenuItem
			// 
			this.KittingUndoMenuItem.Name = "KittingUndoMenuItem";
			this.KittingUndoMenuItem.Size = new System.Drawing.Size(199, 22);
			this.KittingUndoMenuItem.Text = "元に戻す(&U)";
			this.KittingUndoMenuItem.Click += new System.EventHandler(this.KittingUndoMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(196, 6);
			// 
			// KittingCutMenuItem
			// 
			this.KittingCutMenuItem.Name = "KittingCutMenuItem";
			this.KittingCutMenuItem.Size = new System.Drawing.Size(199, 22);
			this.KittingCutMenuItem.Text = "切り取り(&T)";
			this.KittingCutMenuItem.Click += new System.EventHandler(this.KittingCutMenuItem_Click);
			// 
			// KittingCopyMenuItem
			// 
			this.KittingCopyMenuItem.Name = "KittingCopyMenuItem";
			this.KittingCopyMenuItem.Size = new System.Drawing.Size(199, 22);
			this.KittingCopyMenuItem.Text = "コピー(&C)";
			this.KittingCopyMenuItem.Click += new System.EventHandler(this.KittingCopyMenuItem_Click);
			// 
			// KittingPasteMenuItem
			// 
			this.KittingPasteMenuItem.Name = "KittingPasteMenuItem";
			this.KittingPasteMenuItem.Size = new System.Drawing.Size(199, 22);
			this.KittingPasteMenuItem.Text = "貼り付け(&P)";
			this.KittingPasteMenuItem.Click += new System.EventHandler(this.KittingPasteMenuItem_Click);
			// 
			// KittingDeleteMenuItem
			// 
			this.KittingDeleteMenuItem.Name = "KittingDeleteMenuItem";
			this.KittingDeleteMenuItem.Size = new System.Drawing.Size(199, 22);
			this.KittingDeleteMenuItem.Text = "削除(&D)";
			this.KittingDeleteMenuItem.Click += new System.EventHandler(this.KittingDeleteMenuItem_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(196, 6);
			// 
			// KittingSelectAllMenuItem
			// 
			this.KittingSelectAllMenuItem.Name = "KittingSelectAllMenuItem";
			this.KittingSelectAllMenuItem.Size = new System.Drawing.Size(199, 22);
			this.KittingSelectAllMenuItem.Text = "すべて選択(&A)";
			this.KittingSelectAllMenuItem.Click += new System.EventHandler(this.KittingSelectAllMenuItem_Click);
			// 
			// KittingReverseSelectMenuItem
			// 
			this.KittingReverseSelectMenuItem.Name = "KittingReverseSelectMenuItem";
			this.KittingReverseSelectMenuItem.Size = new System.Drawing.Size(199, 22);
			this.KittingReverseSelectMenuItem.Text = "選択の反転(&R)";
			this.KittingReverseSelectMenuItem.Click += new System.EventHandler(this.KittingReverseSelectMenuItem_Click);
			// 
			// KittingSearchMenuItem
			// 
			this.KittingSearchMenuItem.Name = "KittingSearchMenuItem";
			this.KittingSearchMenuItem.Size = new System.Drawing.Size(199, 22);
			this.KittingSearchMenuItem.Text = "検索と置換(&F)...";
			this.KittingSearchMenuItem.Click += new System.EventHandler(this.CommonSearchMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(196, 6);
			// 
			// KittingRenbanMenuItem
			// 
			this.KittingRenbanMenuItem.Name = "KittingRenbanMenuItem";
			this.KittingRenbanMenuItem.Size = new System.Drawing.Size(199, 22);
			this.KittingRenbanMenuItem.Text = "連番(&N)";
			this.KittingRenbanMenuItem.Click += new System.EventHandler(this.KittingRenbanMenuItem_Click);
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new System.Drawing.Size(196, 6);
			// 
			// KittingDeleteMachineMenuItem
			// 
			this.KittingDeleteMachineMenuItem.Name = "KittingDeleteMachineMenuItem";
			this.KittingDeleteMachineMenuItem.Size = new System.Drawing.Size(199, 22);
			this.KittingDeleteMachineMenuItem.Text = "端末の削除(&M)";
			this.KittingDeleteMachineMenuItem.Click += new System.EventHandler(this.KittingDeleteMachineMenuItem_Click);
			// 
			// KittingCreateInfoToolStripMenuItem
			// 
			this.KittingCreateInfoToolStripMenuItem.Name = "KittingCreateInfoToolStripMenuItem";
			this.KittingCreateInfoToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.KittingCreateInfoToolStripMenuItem.Text = "キッティング情報生成(&G)";
			this.KittingCreateInfoToolStripMenuItem.Click += new System.EventHandler(this.KittingCreateInfoToolStripMenuItem_Click);
			// 
			// KittingDataSet
			// 
			this.KittingDataSet.DataSetName = "KittingDataSet";
			this.KittingDataSet.Tables.AddRange(new System.Data.DataTable[] {
			this.dataBaseTable,
			this.dataKittingTable,
			this.dataMachineTable,
			this.dataParamTable});
			// 
			// dataBaseTable
			// 
			this.dataBaseTable.Columns.AddRange(new System.Data.DataColumn[] {
			this.dataBaseCode,
			this.dataBaseName});
			this.dataBaseTable.TableName = "BaseInfoTable";
			// 
			// dataBaseCode
			// 
			this.dataBaseCode.Caption = "拠点コード";
			this.dataBaseCode.ColumnName = "BASECODE";
			// 
			// dataBaseName
			// 
			this.dataBaseName.Caption = "拠点名";
			this.dataBaseName.ColumnName = "BASENAME";
			// 
			// dataKittingTable
			// 
			this.dataKittingTable.Columns.AddRange(new System.Data.DataColumn[] {
			this.dataMachineName2,
			this.dataSerialNo,
			this.dataMachineNum,
			this.dataUserName,
			this.dataKittingIP,
			this.dataIP,
			this.dataDateTime,
			this.dataMAC,
			this.dataKittingStartDate,
			this.dataKittingEndDate,
			this.dataBaseName2});
			this.dataKittingTable.TableName = "KittingDataTable";
			// 
			// dataMachineName2
			// 
			this.dataMachineName2.Caption = "機種名";
			this.dataMachineName2.ColumnName = "MachineName";
			// 
			// dataSerialNo
			// 
			this.dataSerialNo.Caption = "シリアル番号";
			this.dataSerialNo.ColumnName = "SerialNo";
			// 
			// dataMachineNum
			// 
			this.dataMachineNum.Caption = "端末番号";
			this.dataMachineNum.ColumnName = "MachineNum";
			// 
			// dataUserName
			// 
			this.dataUserName.Caption = "管理者";
			this.dataUserName.ColumnName = "UserName";
			// 
			// dataKittingIP
			// 
			this.dataKittingIP.Caption = "キッティングIP";
			this.dataKittingIP.ColumnName = "KittingIP";
			// 
			// dataIP
			// 
			this.dataIP.Caption = "本環境IP";
			this.dataIP.ColumnName = "IP";
			// 
			// dataDateTime
			// 
			this.dataDateTime.Caption = "検出日時";
			this.dataDateTime.ColumnName = "DateTime";
			// 
			// dataMAC
			// 
			this.dataMAC.Caption = "MACアドレス";
			this.dataMAC.ColumnName = "MAC";
			// 
			// dataKittingStartDate
			// 
			this.dataKittingStartDate.Caption = "キッティング開始日時";
			this.dataKittingStartDate.ColumnName = "KittingStartDate";
			// 
			// dataKittingEndDate
			// 
			this.dataKittingEndDate.Caption = "キッティング終了日時";
			this.dataKittingEndDate.ColumnName = "KittingEndDate";
			// 
			// dataBaseName2
			// 
			this.dataBaseName2.Caption = "拠点名";
			this.dataBaseName2.ColumnName = "BaseName";
			// 
			// dataMachineTable
			// 
			this.dataMachineTable.Columns.AddRange(new System.Data.DataColumn[] {
			this.dataMachineName,
			this.dataMachineInfo});
			this.dataMachineTable.TableName = "MachineDataTable";
			// 
			// dataMachineName
			// 
			this.dataMachineName.Caption = "機種名";
			this.dataMachineName.ColumnName = "MachineName";
			// 
			// dataMachineInfo
			// 
			this.dataMachineInfo.Caption = "機種情報";
			this.dataMachineInfo.ColumnName = "MachineInfo";
			// 
			// dataParamTable
			// 
			this.dataParamTable.Columns.AddRange(new System.Data.DataColumn[] {
			this.dataConnection,
			this.dataTimeout,
			this.dataRestore,
			this.dataSyncTime,
			this.dataDhcp,
			this.dataServerIP,
			this.dataServerAccount,
			this.dataServerPasswd,
			this.dataRootPath,
			this.dataIpStart,
			this.dataIpEnd,
			this.dataSecurity,
			this.dataSSID,
			this.dataPassFrase,
			this.dataTitle});
			this.dataParamTable.TableName = "ParamTable";
			// 
			// dataConnection
			// 
			this.dataConnection.ColumnName = "Connection";
			// 
			// dataTimeout
			// 
			this.dataTimeout.ColumnName = "Timeout";
			this.dataTimeout.DataType = typeof(int);
			// 
			// dataRestore
			// 
			this.dataRestore.ColumnName = "Restore";
			this.dataRestore.DataType = typeof(bool);
			// 
			// dataSyncTime
			// 
			this.dataSyncTime.ColumnName = "SyncTime";
			this.dataSyncTime.DataType = typeof(bool);
			// 
			// dataDhcp
			// 
			this.dataDhcp.ColumnName = "DHCP";
			this.dataDhcp.DataType = typeof(bool);
			// 
			// dataServerIP
			// 
			this.dataServerIP.ColumnName = "ServerIP";
			// 
			// dataServerAccount
			// 
			this.dataServerAccount.ColumnName = "ServerAccount";
			// 
			// dataServerPasswd
			// 
			this.dataServerPasswd.ColumnName = "ServerPasswd";
			// 
			// dataRootPath
			// 
			this.dataRootPath.ColumnName = "RootPath";
			// 
			// dataIpStart
			// 
			this.dataIpStart.ColumnName = "IpStart";
			// 
			// dataIpEnd
			// 
			this.dataIpEnd.ColumnName = "IpEnd";
			// 
			// dataSecurity
			// 
			this.dataSecurity.ColumnName = "Security";
			// 
			// dataSSID
			// 
			this.dataSSID.ColumnName = "SSID";
			// 
			// dataPassFrase
			// 
			this.dataPassFrase.ColumnName = "PassFrase";
			// 
			// dataTitle
			// 
			this.dataTitle.ColumnName = "Title";
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.btnGenerateIni);
			this.panel4.Controls.Add(this.btnExport);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(0, 431);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(992, 40);
			this.panel4.TabIndex = 1;
			// 
			// btnGenerateIni
			// 
			this.btnGenerateIni.Location = new System.Drawing.Point(8, 8);
			this.btnGenerateIni.Name = "btnGenerateIni";
			this.btnGenerateIni.Size = new System.Drawing.Size(160, 25);
			this.btnGenerateIni.TabIndex = 0;
			this.btnGenerateIni.Text = "接続設定ファイル生成(&G)";
			this.btnGenerateIni.UseVisualStyleBackColor = true;
			this.btnGenerateIni.Click += new System.EventHandler(this.btnGenerateIni_Click);
			// 
			// btnExport
			// 
			this.btnExport.Location = new System.Drawing.Point(176, 8);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(160, 25);
			this.btnExport.TabIndex = 1;
			this.btnExport.Text = "CSV出力(&E)...";
			this.btnExport.UseVisualStyleBackColor = true;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// BaseInfoPage
			// 
			this.BaseInfoPage.Controls.Add(this.StoreDataGridView);
			this.BaseInfoPage.Location = new System.Drawing.Point(4, 22);
			this.BaseInfoPage.Name = "BaseInfoPage";
			this.BaseInfoPage.Size = new System.Drawing.Size(992, 471);
			this.BaseInfoPage.TabIndex = 2;
			this.BaseInfoPage.Text = "拠点情報";
			this.BaseInfoPage.UseVisualStyleBackColor = true;
			// 
			// StoreDataGridView
			// 
			this.StoreDataGridView.AutoGenerateColumns = false;
			this.StoreDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.StoreDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.StoreDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.bASECODEDataGridViewTextBoxColumn,
			this.bASENAMEDataGridViewTextBoxColumn});
			this.StoreDataGridView.ContextMenuStrip = this.contextMenuBaseStrip;
			this.StoreDataGridView.DataMember = "BaseInfoTable";
			this.StoreDataGridView.DataSource = this.KittingDataSet;
			this.StoreDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.StoreDataGridView.Location = new System.Drawing.Point(0, 0);
			this.StoreDataGridView.Name = "StoreDataGridView";
			this.StoreDataGridView.RowHeadersWidth = 50;
			this.StoreDataGridView.RowTemplate.Height = 21;
			this.StoreDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.RowHeaderSelect;
			this.StoreDataGridView.Size = new System.Drawing.Size(992, 471);
			this.StoreDataGridView.TabIndex = 0;
			this.StoreDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.CommonCellPainting);
			this.StoreDataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.CommonRowPostPaint);
			this.StoreDataGridView.VisibleChanged += new System.EventHandler(this.StoreDataGridView_VisibleChanged);
			// 
			// bASECODEDataGridViewTextBoxColumn
			// 
			this.bASECODEDataGridViewTextBoxColumn.DataPropertyName = "BASECODE";
			this.bASECODEDataGridViewTextBoxColumn.HeaderText = "拠点コード";
			this.bASECODEDataGridViewTextBoxColumn.Name = "bASECODEDataGridViewTextBoxColumn";
			this.bASECODEDataGridViewTextBoxColumn.Width = 150;
			// 
			// bASENAMEDataGridViewTextBoxColumn
			// 
			this.bASENAMEDataGridViewTextBoxColumn.DataPropertyName = "BASENAME";
			this.bASENAMEDataGridViewTextBoxColumn.HeaderText = "拠点名";
			this.bASENAMEDataGridViewTextBoxColumn.Name = "bASENAMEDataGridViewTextBoxColumn";
			this.bASENAMEDataGridViewTextBoxColumn.Width = 300;
			// 
			// contextMenuBaseStrip
			// 
			this.contextMenuBaseStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.BaseUndoMenuItem,
			this.toolStripSeparator4,
			this.BaseCutMenuItem,
			this.BaseCopyMenuItem,
			this.BasePasteMenuItem,
			this.BaseDeleteMenuItem,
			this.toolStripSeparator8,
			this.BaseSelectAllMenuItem,
			this.BaseReverseSelectMenuItem,
			this.toolStripSeparator9,
			this.BaseSearchMenuItem,
			this.toolStripSeparator13,
			this.BaseInfoDeleteMenuItem});
			this.contextMenuBaseStrip.Name = "contextMenuBaseStrip";
			this.contextMenuBaseStrip.Size = new System.Drawing.Size(180, 226);
			this.contextMenuBaseStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuBaseStrip_Opening);
			// 
			// BaseUndoMenuItem
			// 
			this.BaseUndoMenuItem.Name = "BaseUndoMenuItem";
			this.BaseUndoMenuItem.Size = new System.Drawing.Size(179, 22);
			this.BaseUndoMenuItem.Text = "元に戻す(&U)";
			this.BaseUndoMenuItem.Click += new System.EventHandler(this.BaseUndoMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(176, 6);
			// 
			// BaseCutMenuItem
			// 
			this.BaseCutMenuItem.Name = "BaseCutMenuItem";
			this.BaseCutMenuItem.Size = new System.Drawing.Size(179, 22);
			this.BaseCutMenuItem.Text = "切り取り(&T)";
			this.BaseCutMenuItem.Click += new System.EventHandler(this.BaseCutMenuItem_Click);
			// 
			// BaseCopyMenuItem
			// 
			this.BaseCopyMenuItem.Name = "BaseCopyMenuItem";
			this.BaseCopyMenuItem.Size = new System.Drawing.Size(179, 22);
			this.BaseCopyMenuItem.Text = "コピー(&C)";
			this.BaseCopyMenuItem.Click += new System.EventHandler(this.BaseCopyMenuItem_Click);
			// 
			// BasePasteMenuItem
			// 
			this.BasePasteMenuItem.Name = "BasePasteMenuItem";
			this.BasePasteMenuItem.Size = new System.Drawing.Size(179, 22);
			this.BasePasteMenuItem.Text = "貼り付け(&P)";
			this.BasePasteMenuItem.Click += new System.EventHandler(this.BasePasteMenuItem_Click);
			// 
			// BaseDeleteMenuItem
			// 
			this.BaseDeleteMenuItem.Name = "BaseDeleteMenuItem";
			this.BaseDeleteMenuItem.Size = new System.Drawing.Size(179, 22);
			this.BaseDeleteMenuItem.Text = "削除(&D)";
			this.BaseDeleteMenuItem.Click += new System.EventHandler(this.BaseDeleteMenuItem_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(176, 6);
			// 
			// BaseSelectAllMenuItem
			// 
			this.BaseSelectAllMenuItem.Name = "BaseSelectAllMenuItem";
			this.BaseSelectAllMenuItem.Size = new System.Drawing.Size(179, 22);
			this.BaseSelectAllMenuItem.Text = "すべて選択(&A)";
			this.BaseSelectAllMenuItem.Click += new System.EventHandler(this.BaseSelectAllMenuItem_Click);
			// 
			// BaseReverseSelectMenuItem
			// 
			this.BaseReverseSelectMenuItem.Name = "BaseReverseSelectMenuItem";
			this.BaseReverseSelectMenuItem.Size = new System.Drawing.Size(179, 22);
			this.BaseReverseSelectMenuItem.Text = "選択の反転(&R)";
			this.BaseReverseSelectMenuItem.Click += new System.EventHandler(this.BaseReverseSelectMenuItem_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(176, 6);
			// 
			// BaseSearchMenuItem
			// 
			this.BaseSearchMenuItem.Name = "BaseSearchMenuItem";
			this.BaseSearchMenuItem.Size = new System.Drawing.Size(179, 22);
			this.BaseSearchMenuItem.Text = "検索と置換(&F)...";
			this.BaseSearchMenuItem.Click += new System.EventHandler(this.CommonSearchMenuItem_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(176, 6);
			// 
			// BaseInfoDeleteMenuItem
			// 
			this.BaseInfoDeleteMenuItem.Name = "BaseInfoDeleteMenuItem";
			this.BaseInfoDeleteMenuItem.Size = new System.Drawing.Size(179, 22);
			this.BaseInfoDeleteMenuItem.Text = "行の削除(&L)";
			this.BaseInfoDeleteMenuItem.Click += new System.EventHandler(this.BaseInfoDeleteMenuItem_Click);
			// 
			// MachineInfoPage
			// 
			this.MachineInfoPage.Controls.Add(this.MachineDataGridView);
			this.MachineInfoPage.Location = new System.Drawing.Point(4, 22);
			this.MachineInfoPage.Name = "MachineInfoPage";
			this.MachineInfoPage.Size = new System.Drawing.Size(992, 471);
			this.MachineInfoPage.TabIndex = 3;
			this.MachineInfoPage.Text = "機種情報";
			this.MachineInfoPage.UseVisualStyleBackColor = true;
			// 
			// MachineDataGridView
			// 
			this.MachineDataGridView.AutoGenerateColumns = false;
			this.MachineDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.MachineDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.MachineDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.machineNameDataGridViewTextBoxColumn,
			this.machineInfoDataGridViewTextBoxColumn});
			this.MachineDataGridView.ContextMenuStrip = this.contextMenuMachineStrip;
			this.MachineDataGridView.DataMember = "MachineDataTable";
			this.MachineDataGridView.DataSource = this.KittingDataSet;
			this.MachineDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MachineDataGridView.Location = new System.Drawing.Point(0, 0);
			this.MachineDataGridView.Name = "MachineDataGridView";
			this.MachineDataGridView.RowHeadersWidth = 50;
			this.MachineDataGridView.RowTemplate.Height = 21;
			this.MachineDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.RowHeaderSelect;
			this.MachineDataGridView.Size = new System.Drawing.Size(992, 471);
			this.MachineDataGridView.TabIndex = 0;
			this.MachineDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.CommonCellPainting);
			this.MachineDataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.CommonRowPostPaint);
			this.MachineDataGridView.VisibleChanged += new System.EventHandler(this.MachineDataGridView_VisibleChanged);
			// 
			// machineNameDataGridViewTextBoxColumn
			// 
			this.machineNameDataGridViewTextBoxColumn.DataPropertyName = "MachineName";
			this.machineNameDataGridViewTextBoxColumn.HeaderText = "機種名";
			this.machineNameDataGridViewTextBoxColumn.Name = "machineNameDataGridViewTextBoxColumn";
			this.machineNameDataGridViewTextBoxColumn.Width = 150;
			// 
			// machineInfoDataGridViewTextBoxColumn
			// 
			this.machineInfoDataGridViewTextBoxColumn.DataPropertyName = "MachineInfo";
			this.machineInfoDataGridViewTextBoxColumn.HeaderText = "機種情報";
			this.machineInfoDataGridViewTextBoxColumn.Name = "machineInfoDataGridViewTextBoxColumn";
			this.machineInfoDataGridViewTextBoxColumn.Width = 300;
			// 
			// contextMenuMachineStrip
			// 
			this.contextMenuMachineStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MachineUndoMenuItem,
			this.MachineCutMenuItem,
			this.MachineCopyMenuItem,
			this.MachinePasteMenuItem,
			this.MachineDeleteMenuItem,
			this.toolStripSeparator10,
			this.MachineSelectAllMenuItem,
			this.MachineReverseSelectMenuItem,
			this.toolStripSeparator11,
			this.MachineSearchMenuItem,
			this.toolStripSeparator12,
			this.MachineInfoDeleteMenuItem});
			this.contextMenuMachineStrip.Name = "contextMenuMachineStrip";
			this.contextMenuMachineStrip.Size = new System.Drawing.Size(180, 204);
			this.contextMenuMachineStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuMachineStrip_Opening);
			// 
			// MachineUndoMenuItem
			// 
			this.MachineUndoMenuItem.Name = "MachineUndoMenuItem";
			this.MachineUndoMenuItem.Size = new System.Drawing.Size(179, 22);
			this.MachineUndoMenuItem.Text = "元に戻す(&U)";
			this.MachineUndoMenuItem.Click += new System.EventHandler(this.MachineUndoMenuItem_Click);
			// 
			// MachineCutMenuItem
			// 
			this.MachineCutMenuItem.Name = "MachineCutMenuItem";
			this.MachineCutMenuItem.Size = new System.Drawing.Size(179, 22);
			this.MachineCutMenuItem.Text = "切り取り(&T)";
			this.MachineCutMenuItem.Click += new System.EventHandler(this.MachineCutMenuItem_Click);
			// 
			// MachineCopyMenuItem
			// 
			this.MachineCopyMenuItem.Name = "MachineCopyMenuItem";
			this.MachineCopyMenuItem.Size = new System.Drawing.Size(179, 22);
			this.MachineCopyMenuItem.Text = "コピー(&C)";
			this.MachineCopyMenuItem.Click += new System.EventHandler(this.MachineCopyMenuItem_Click);
			// 
			// MachinePasteMenuItem
			// 
			this.MachinePasteMenuItem.Name = "MachinePasteMenuItem";
			this.MachinePasteMenuItem.Size = new System.Drawing.Size(179, 22);
			this.MachinePasteMenuItem.Text = "貼り付け(&P)";
			this.MachinePasteMenuItem.Click += new System.EventHandler(this.MachinePasteMenuItem_Click);
			// 
			// MachineDeleteMenuItem
			// 
			this.MachineDeleteMenuItem.Name = "MachineDeleteMenuItem";
			this.MachineDeleteMenuItem.Size = new System.Drawing.Size(179, 22);
			this.MachineDeleteMenuItem.Text = "削除(&D)";
			this.MachineDeleteMenuItem.Click += new System.EventHandler(this.MachineDeleteMenuItem_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(176, 6);
			// 
			// MachineSelectAllMenuItem
			// 
			this.MachineSelectAllMenuItem.Name = "MachineSelectAllMenuItem";
			this.MachineSelectAllMenuItem.Size = new System.Drawing.Size(179, 22);
			this.MachineSelectAllMenuItem.Text = "すべて選択(&A)";
			this.MachineSelectAllMenuItem.Click += new System.EventHandler(this.MachineSelectAllMenuItem_Click);
			// 
			// MachineReverseSelectMenuItem
			// 
			this.MachineReverseSelectMenuItem.Name = "MachineReverseSelectMenuItem";
			this.MachineReverseSelectMenuItem.Size = new System.Drawing.Size(179, 22);
			this.MachineReverseSelectMenuItem.Text = "選択の反転(&R)";
			this.MachineReverseSelectMenuItem.Click += new System.EventHandler(this.MachineReverseSelectMenuItem_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(176, 6);
			// 
			// MachineSearchMenuItem
			// 
			this.MachineSearchMenuItem.Name = "MachineSearchMenuItem";
			this.MachineSearchMenuItem.Size = new System.Drawing.Size(179, 22);
			this.MachineSearchMenuItem.Text = "検索と置換(&F)...";
			this.MachineSearchMenuItem.Click += new System.EventHandler(this.CommonSearchMenuItem_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(176, 6);
			// 
			// MachineInfoDeleteMenuItem
			// 
			this.MachineInfoDeleteMenuItem.Name = "MachineInfoDeleteMenuItem";
			this.MachineInfoDeleteMenuItem.Size = new System.Drawing.Size(179, 22);
			this.MachineInfoDeleteMenuItem.Text = "行の削除(&L)";
			this.MachineInfoDeleteMenuItem.Click += new System.EventHandler(this.MachineInfoDeleteMenuItem_Click);
			// 
			// OutsidewebBrowser
			// 
			this.OutsidewebBrowser.Location = new System.Drawing.Point(0, 0);
			this.OutsidewebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.OutsidewebBrowser.Name = "OutsidewebBrowser";
			this.OutsidewebBrowser.Size = new System.Drawing.Size(1000, 497);
			this.OutsidewebBrowser.TabIndex = 1;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(0, 521);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(1000, 4);
			this.splitter1.TabIndex = 2;
			this.splitter1.TabStop = false;
			this.splitter1.SplitterMoving += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoving);
			this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.LoglistView);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 525);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1000, 153);
			this.panel2.TabIndex = 3;
			// 
			// LoglistView
			// 
			this.LoglistView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.date,
			this.sn,
			this.explain});
			this.LoglistView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LoglistView.FullRowSelect = true;
			this.LoglistView.Location = new System.Drawing.Point(0, 0);
			this.LoglistView.MultiSelect = false;
			this.LoglistView.Name = "LoglistView";
			this.LoglistView.Size = new System.Drawing.Size(1000, 153);
			this.LoglistView.SmallImageList = this.imageNotifyList;
			this.LoglistView.TabIndex = 0;
			this.LoglistView.UseCompatibleStateImageBehavior = false;
			this.LoglistView.View = System.Windows.Forms.View.Details;
			this.LoglistView.SizeChanged += new System.EventHandler(this.LoglistView_SizeChanged);
			this.LoglistView.DoubleClick += new System.EventHandler(this.LoglistView_DoubleClick);
			this.LoglistView.Resize += new System.EventHandler(this.LoglistView_Resize);
			// 
			// date
			// 
			this.date.Text = "日時";
			this.date.Width = 200;
			// 
			// sn
			// 
			this.sn.Text = "シリアル番号";
			this.sn.Width = 110;
			// 
			// explain
			// 
			this.explain.Text = "内容";
			this.explain.Width = 680;
			// 
			// imageNotifyList
			// 
			this.imageNotifyList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageNotifyList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageNotifyList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageStatusList
			// 
			this.imageStatusList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageStatusList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageStatusList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageStatusList.Images.Add("KITTING_INIT", ((System.Drawing.Image)(resources.GetObject("imageStatusList.KITTING_INIT"))));
			this.imageStatusList.Images.Add("KITTING_NONE", ((System.Drawing.Image)(resources.GetObject("imageStatusList.KITTING_NONE"))));
			this.imageStatusList.Images.Add("KITTING_START", ((System.Drawing.Image)(resources.GetObject("imageStatusList.KITTING_START"))));
			this.imageStatusList.Images.Add("KITTING_DONE", ((System.Drawing.Image)(resources.GetObject("imageStatusList.KITTING_DONE"))));
			// 
			// KittingConnectionWatcher
			// 
			this.KittingConnectionWatcher.SynchronizingObject = this;
			this.KittingConnectionWatcher.Changed += new System.IO.FileSystemEventHandler(this.KittingConnectionWatcher_Changed);
			this.KittingConnectionWatcher.Created += new System.IO.FileSystemEventHandler(this.KittingConnectionWatcher_Created);
			this.KittingConnectionWatcher.Deleted += new System.IO.FileSystemEventHandler(this.KittingConnectionWatcher_Deleted);
			this.KittingConnectionWatcher.Renamed += new System.IO.RenamedEventHandler(this.KittingConnectionWatcher_Renamed);
			// 
			// ConnectionWatcher
			// 
			this.ConnectionWatcher.SynchronizingObject = this;
			this.ConnectionWatcher.Changed += new System.IO.FileSystemEventHandler(this.ConnectionWatcher_Changed);
			this.ConnectionWatcher.Created += new System.IO.FileSystemEventHandler(this.ConnectionWatcher_Created);
			this.ConnectionWatcher.Deleted += new System.IO.FileSystemEventHandler(this.ConnectionWatcher_Deleted);
			this.ConnectionWatcher.Renamed += new System.IO.RenamedEventHandler(this.ConnectionWatcher_Renamed);
			// 
			// KittingSetWatcher
			// 
			this.KittingSetWatcher.SynchronizingObject = this;
			this.KittingSetWatcher.Changed += new System.IO.FileSystemEventHandler(this.KittingSetWatcher_Changed);
			this.KittingSetWatcher.Created += new System.IO.FileSystemEventHandler(this.KittingSetWatcher_Created);
			this.KittingSetWatcher.Deleted += new System.IO.FileSystemEventHandler(this.KittingSetWatcher_Deleted);
			// 
			// ProjectfolderBrowserDialog
			// 
			this.ProjectfolderBrowserDialog.Description = "プロジェクトフォルダを指定してください";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// saveCSVFileDialog
			// 
			this.saveCSVFileDialog.DefaultExt = "csv";
			this.saveCSVFileDialog.Filter = "CSVファイル(*.csv)|*.csv";
			// 
			// printDocument
			// 
			this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
			// 
			// printDialog
			// 
			this.printDialog.Document = this.printDocument;
			// 
			// printPreviewDialog
			// 
			this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog.Document = this.printDocument;
			this.printPreviewDialog.Enabled = true;
			this.printPreviewDialog.Name = "printPreviewDialog";
			this.printPreviewDialog.Visible = false;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1000, 700);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menuStrip);
			this.MainMenuStrip = this.menuStrip;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "端末構築ツール";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.KittingParamsPage.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.KittingDataPage.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.KittingDataGridView)).EndInit();
			this.contextMenuKittingStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.KittingDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataBaseTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataKittingTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataMachineTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataParamTable)).EndInit();
			this.panel4.ResumeLayout(false);
			this.BaseInfoPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.StoreDataGridView)).EndInit();
			this.contextMenuBaseStrip.ResumeLayout(false);
			this.MachineInfoPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.MachineDataGridView)).EndInit();
			this.contextMenuMachineStrip.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.KittingConnectionWatcher)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ConnectionWatcher)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.KittingSetWatcher)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.ToolStripMenuItem BaseCopyMenuItem;
		private System.Windows.Forms.ToolStripMenuItem MachineUndoMenuItem;
	}
}

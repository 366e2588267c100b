/*
 * Loads a kitting project folder into the KittingDataSet tables, shows its parameters in the
 * form's controls, keeps the terminal list in step with files on disk, and writes everything back
 * on save. LoadProject reads the parameter, base-code and machine-code XML files and fills the
 * controls from the first ParamTable row. It then rebuilds KittingDataTable from every .dat file
 * through SearchKittingMachineData and CreateKittingData, and starts the file watchers, whose
 * handlers add, remove or refresh rows as files appear, vanish or are renamed. SaveProject copies
 * the controls back into ParamTable, writes the three XML files and emits one set .ini per
 * KittingDataTable row. m_strProjectDir is the shared state most path lookups read, so it must be
 * set before FileWatcherCtrl(true) or SaveProject runs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Collections.Specialized;
using System.Text;
using System.IO;

namespace KittingTool
{
	/// <summary>
	/// KittingToolメインフォーム
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// プロジェクトディレクトリ
		/// </summary>
		private string m_strProjectDir = "";
		
		/// <summary>
		/// Ten builders, each given a capacity of 1024 in the constructor, so no slot is null once
		/// the form is built.
		/// </summary>
		private System.Text.StringBuilder[] strEnableBarcode = new System.Text.StringBuilder[10];

		private StringCollection strInfoPrint = new StringCollection();

		/// <summary>
		/// Working directory captured in MainForm_Load and used to build the path of the start page
		/// shown in OutsidewebBrowser.
		/// </summary>
		private string m_strCurrectFolder = "";

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MainForm()
		{
			InitializeComponent();

			// A new StringBuilder array holds only nulls, so each of the ten slots is filled here.
			for (int i = 0; i < 10; i++) {
				strEnableBarcode[i] = new StringBuilder(1024);
			}

			LoglistView.Refresh();
		}

		/// <summary>
		/// ログ追加
		/// </summary>
		/// <param name="nValue"></param>
		/// <param name="strSN"></param>
		/// <param name="strExplain"></param>
		private void LogAdd(int nValue, string strSN, string strExplain) {
			DateTime	now = DateTime.Now;
			string		strDateTime;

			// Only an empty serial is replaced by dashes so the column is never blank; a null
			// value is passed through unchanged.
			if (strSN == "") {
				strSN = "-----";
			}

			// 時間表示編集
			strDateTime = System.String.Format("{0,0:D4}年{1,0:D2}月{2,0:D2}日 {3,0:D2}時{4,0:D2}分{5,0:D2}秒", 
				now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);

			// リストビューに表示
			System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
			// The timestamp uses zero-padded fields, so 2:05:09 on 3 July becomes 07月03日 02時05分09秒
			// with a four-digit year.
			lvi.Text = strDateTime;
			lvi.SubItems.Add(strSN);
			lvi.SubItems.Add(strExplain);
			// Callers here pass 0, 1 or 2, which matches the order in which MainForm_Load adds the
			// Asterisk, Exclamation and Error icons to imageNotifyList.
			lvi.ImageIndex = nValue;

			LoglistView.Items.Add(lvi);

			// Scrolls to the last item so the newest entry is always in view.
			LoglistView.EnsureVisible(LoglistView.Items.Count - 1);

		}

		/// <summary>
		/// ステータスラインに文字を表示
		/// </summary>
		/// <param name="strMessage">仕込む文字</param>
		/// <param name="nColor">文字の色</param>
		private void StatusViewMessage(String strMessage, Color nColor) {
			toolStripMessage.Text = strMessage;
			toolStripMessage.ForeColor = nColor;
			// Refresh repaints at once, so the message is visible before a long loop such as
			// SearchKittingMachineData starts, since that loop only pumps messages through
			// DoEvents.
			statusStrip.Refresh();
		}

		/// <summary>
		/// 拠点・機種のグリッドの新規行を出し入れする
		/// </summary>
		/// <param name="bAllow">新規行を出すとき true</param>
		private void AllowInfoGridsNewRow(bool bAllow) {
			// Mono のグリッドは、新規行があるうちに空の表へ行が足されると新規行に移って空行を AddNew し、
			// 古い行を残したり行を欠いたりする。表を読み直す間は新規行を外しておく。
			StoreDataGridView.AllowUserToAddRows = bAllow;
			MachineDataGridView.AllowUserToAddRows = bAllow;
		}

		/// <summary>
		/// プロジェクトディレクトリを指定して読み込みます
		/// </summary>
		/// <param name="strProjectDir"></param>
		/// <returns></returns>
		private bool LoadProject(string strProjectDir) {
			// During a load the tabs are hidden and the start page is shown, and the File menu
			// stays disabled so its items can't be used while the DoEvents loops below run; every
			// exit path enables it again.
			tabControl.Visible = false;
			OutsidewebBrowser.Visible = true;
			tabControl.SelectedIndex = 0;
			FiletoolStripMenuItem.Enabled = false;

			FolderOpenMenuItem.Visible = false;

			// ロード処理
			KittingCommonClass KCC = new KittingCommonClass();
			// キッティングパラメータファイル読み込み

			try {
				// ReadXml appends rows, so the table is cleared first to keep rows of a previously
				// opened project out of it.
				this.KittingDataSet.Tables["ParamTable"].Rows.Clear();
				this.KittingDataSet.Tables["ParamTable"].ReadXml(KCC.GetKittingParamsFilePath(strProjectDir));
			}
			catch (Exception ex) {
				FiletoolStripMenuItem.Enabled = true;
				LogAdd(2, "", KCC.GetKittingParamsFilePath(strProjectDir) + " を正常に読み込むことが出来ませんでした");
				LogAdd(2, "", ex.Message.ToString());
				// A missing or unreadable parameter file is the only failure that stops the load
				// before anything else is read; the controls and m_strProjectDir keep their
				// earlier values.
				return false;
			}

			// 基点コードファイル読み込み
			AllowInfoGridsNewRow(false);
			// A failure here is only a warning (icon 1): the table stays cleared and loading goes
			// on so the user can type the base data in.
			try {
				this.KittingDataSet.Tables["BaseInfoTable"].Rows.Clear();
				this.KittingDataSet.Tables["BaseInfoTable"].ReadXml(KCC.GetBaseCodeFilePath(strProjectDir));
				// 読み込んだ状態を「元に戻す」の戻り先にする
				this.KittingDataSet.Tables["BaseInfoTable"].AcceptChanges();
			}
			catch {
				LogAdd(1, "", KCC.GetBaseCodeFilePath(strProjectDir) + " を正常に読み込むことが出来ませんでした");
				LogAdd(1, "", "拠点情報を入力してください");
			}

			// Same handling as the base table: a failed read leaves MachineDataTable empty, logs a
			// warning and lets the load continue.
			try {
				this.KittingDataSet.Tables["MachineDataTable"].Rows.Clear();
				this.KittingDataSet.Tables["MachineDataTable"].ReadXml(KCC.GetMachineCodeFilePath(strProjectDir));
				// 読み込んだ状態を「元に戻す」の戻り先にする
				this.KittingDataSet.Tables["MachineDataTable"].AcceptChanges();
			}
			catch {
				LogAdd(1, "", KCC.GetMachineCodeFilePath(strProjectDir) + " を正常に読み込むことが出来ませんでした");
				LogAdd(1, "", "製品情報を入力してください");
			}
			// The new rows come back after both reads, whether they succeeded or not, because both
			// catch blocks swallow the error.
			AllowInfoGridsNewRow(true);

			// 正常読み込み完了
			try {
				DataRow dr;

				// If the parameter file has no rows, Rows[0] throws and the outer catch turns the
				// whole load into a failure.
				dr = this.KittingDataSet.Tables["ParamTable"].Rows[0];
				this.cbConnectWay.Text		= dr["Connection"].ToString();
				this.cbTimeOut.Text			= dr["Timeout"].ToString();
				// The bool casts throw when the column holds DBNull, which also fails the whole
				// load; only the DHCP value below has its own fallback.
				if ((bool)dr["Restore"] == true) {
					this.cbRestore.Text		= "する";
				}
				else {
					this.cbRestore.Text		= "しない";
				}
				if ((bool)dr["SyncTime"] == true) {
					this.cbSyncTime.Text	= "する";
				}
				else {
					this.cbSyncTime.Text	= "しない";
				}
				// A parameter file without a usable DHCP value shows 固定IP範囲設定 instead of failing
				// the load.
				try {
					if ((bool)dr["DHCP"] == true) {
						this.cbIP.Text			= "DHCP";
					}
					else {
						this.cbIP.Text			= "固定IP範囲設定";
					}
				}
				catch {
					this.cbIP.Text			= "固定IP範囲設定";
				}
				this.tbServerIP.Text		= dr["ServerIP"].ToString();
				this.tbServerAccount.Text	= dr["ServerAccount"].ToString();
				this.tbServerPasswd.Text	= dr["ServerPasswd"].ToString();
				this.tbRootPath.Text		= dr["RootPath"].ToString();
				this.tbHTStartIP.IPText		= dr["IpStart"].ToString();
				this.tbHTEndIP.IPText		= dr["IpEnd"].ToString();
				this.cbSecurityWay.Text		= dr["Security"].ToString();
				this.tbSSID.Text			= dr["SSID"].ToString();
				this.tbPassFrase.Text		= dr["PassFrase"].ToString();
				this.tbTitle.Text			= dr["Title"].ToString();

				// The project folder is passed explicitly because m_strProjectDir is not set yet;
				// the second CreateKittingData overload takes the folder as a parameter.
				SearchKittingMachineData(strProjectDir);

				// An empty anchor makes ShowInternalBrowser open the help index at its top.
				ShowInternalBrowser("");

				// 各セットの編集
				SetControlStatus();

				LogAdd(0, "", "プロジェクト( " + strProjectDir + " )を読み込みました");

				// Set only after every control is filled; FileWatcherCtrl and ChangeEditorTitle
				// read it, so it has to come before them.
				m_strProjectDir = strProjectDir;
				ChangeEditorTitle();

				FileWatcherCtrl(true);
				
				tabControl.Visible = true;
				OutsidewebBrowser.Visible = false;

				FolderOpenMenuItem.Visible = true;

				// The project is recorded first, then the menu is rebuilt so the new entry shows
				// at once.
				KCC.AddRecentProject(m_strProjectDir);
				RenewRecentProject();
				RedrawStatus();
				StatusViewMessage("", Color.Black);

				FiletoolStripMenuItem.Enabled = true;
				return true;
			}
			catch (Exception ex) {
				// On a failure the project state is reset: the folder is cleared, the watchers are
				// stopped and the start page is shown again, while the controls keep whatever
				// values were already assigned.
				SetControlStatus();
				LogAdd(2, "", "プロジェクト( " + strProjectDir + " )を正常に読み込むことが出来ませんでした");
				LogAdd(2, "", ex.Message.ToString());

				m_strProjectDir = "";
				ChangeEditorTitle();

				FileWatcherCtrl(false);

				tabControl.Visible = false;
				OutsidewebBrowser.Visible = true;

				FolderOpenMenuItem.Visible = false;
				StatusViewMessage("", Color.Black);

				FiletoolStripMenuItem.Enabled = true;
				return false;
			}
		}

		/// <summary>
		/// ファイル名を指定して、キッティングデータを再作成
		/// </summary>
		/// <param name="strDatPath">Datファイルのパス</param>
		private void CreateKittingData(string strDatPath) {

			KittingCommonClass	KCC = new KittingCommonClass();
			// The serial is the file name without its extension, so C:\proj\conn\ABC123.dat gives
			// ABC123.
			string				strSerial = Path.GetFileNameWithoutExtension(strDatPath);

			// ファイルが閉じられるのを待つ
			for (int i = 0; i < 1000; i++) {
				// Waits for the writer to release the file for up to 1000 tries of 100 ms, about
				// 100 seconds, and proceeds anyway after that. An exception from IsFileOpened
				// counts as still open, and DoEvents keeps the UI alive, which also lets other
				// handlers run during the wait.
				try {
					if (KCC.IsFileOpened(strDatPath) == false) {
						break;
					}
				}
				catch {
				}
				System.Threading.Thread.Sleep(100);
				System.Windows.Forms.Application.DoEvents();
			}

			// This time becomes the .dat file's last-write time, and the project/serial overload
			// reads it back as the row's DateTime, so the row shows when the terminal was
			// detected. That overload is then called with m_strProjectDir, so a project must be
			// loaded.
			DateTime	now = DateTime.Now;

			LogAdd(0, strSerial, "端末を新規に追加しました");

			// DAT File生成時間を現在時刻に更新

			System.IO.File.SetLastWriteTime(strDatPath, now);

			// KittingData表の作り直し
			CreateKittingData(m_strProjectDir, strSerial);
		}

		/// <summary>
		/// プロジェクトフォルダ、ファイル名を指定して、キッティングデータを再作成
		/// </summary>
		/// <param name="strProjectDir">プロジェクトのルートフォルダ</param>
		/// <param name="strSerialNo">製造番号</param>
		private void CreateKittingData(string strProjectDir, string strSerialNo) {

			KittingCommonClass	KCC = new KittingCommonClass();
			// The .dat path is rebuilt from the project folder and serial, so this overload works
			// for both watcher events and the full rescan.
			string				strDatPath = KCC.GetKittingDatPath(strProjectDir, strSerialNo);
			// Each buffer's capacity is passed to GetPrivateProfileString as its size, so a value
			// is cut to 1023 characters plus the terminator.
			StringBuilder		strMacAddr = new StringBuilder(1024);
			StringBuilder		strMachineName = new StringBuilder(1024);
			StringBuilder		strMachineNum = new StringBuilder(1024);
			StringBuilder		strUserName = new StringBuilder(1024);
			StringBuilder		strKittingIP = new StringBuilder(1024);
			StringBuilder		strIP = new StringBuilder(1024);
			StringBuilder		strBaseName = new StringBuilder(1024);
			
			// The write time is read before the wait loop, and it is formatted the same way as the
			// log timestamps.
			DateTime	now = System.IO.File.GetLastWriteTime(strDatPath);
			string		strDateTime;

			// 時間表示編集
			strDateTime = System.String.Format("{0,0:D4}年{1,0:D2}月{2,0:D2}日 {3,0:D2}時{4,0:D2}分{5,0:D2}秒", 
										now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);


			// ファイルが閉じられるのを待つ
			for (int i = 0; i < 1000; i++) {
				// MACADDR is read only once the file is free; if it stays open for all 1000 tries,
				// the MAC stays empty and the row is still written.
				try {
					if (KCC.IsFileOpened(strDatPath) == false) {
						IniFileHandler.GetPrivateProfileString("DATA", "MACADDR", "", strMacAddr, (uint)strMacAddr.Capacity, strDatPath);
						break;
					}
				}
				catch {
				}
				System.Threading.Thread.Sleep(100);
				System.Windows.Forms.Application.DoEvents();
			}

			// Serial.iniファイル読み込み
			string strSetIni = KCC.GetKittingSetIniPath(strProjectDir, strSerialNo);
			// The set .ini is optional: without it, all six fields stay empty strings.
			if (System.IO.File.Exists(strSetIni)) {
				IniFileHandler.GetPrivateProfileString("DATA", "MachineName", "", strMachineName, (uint)strMachineName.Capacity, strSetIni);
				IniFileHandler.GetPrivateProfileString("DATA", "MachineNum", "", strMachineNum, (uint)strMachineNum.Capacity, strSetIni);
				IniFileHandler.GetPrivateProfileString("DATA", "UserName", "", strUserName, (uint)strUserName.Capacity, strSetIni);
				IniFileHandler.GetPrivateProfileString("DATA", "KittingIP", "", strKittingIP, (uint)strKittingIP.Capacity, strSetIni);
				IniFileHandler.GetPrivateProfileString("DATA", "IP", "", strIP, (uint)strIP.Capacity, strSetIni);
				IniFileHandler.GetPrivateProfileString("DATA", "BaseName", "", strBaseName, (uint)strBaseName.Capacity, strSetIni);
			}

			// Builds a DataTable filter with single quotes doubled, so the serial O'N gives
			// SerialNo='O''N' and the quote stays inside the literal.
			StringBuilder wString = new StringBuilder();
			wString.Append("SerialNo=");
			wString.Append("'");
			wString.Append(strSerialNo.Replace("'", "''"));
			wString.Append("'");

			// キッティング開始・終了日時
			string strKittingStartDate = KCC.GetLastWriteTime(KCC.GetKittingSetStartPath(strProjectDir, strSerialNo));
			string strKittingEndDate = KCC.GetLastWriteTime(KCC.GetKittingSetEndPath(strProjectDir, strSerialNo));

			DataRow[] drResults = this.KittingDataSet.Tables["KittingDataTable"].Select(wString.ToString());
			// This is an upsert: the first matching row is updated in place, otherwise a new row
			// is added, so this method never adds a second row for the same serial.
			if (drResults.Length > 0) {
				drResults[0]["MAC"] = strMacAddr.ToString();
				drResults[0]["DateTime"] = strDateTime;
				drResults[0]["MachineName"] = strMachineName;
				drResults[0]["MachineNum"] = strMachineNum;
				drResults[0]["UserName"] = strUserName;
				drResults[0]["KittingIP"] = strKittingIP;
				drResults[0]["IP"] = strIP;
				drResults[0]["BaseName"] = strBaseName;
				drResults[0]["KittingStartDate"] = strKittingStartDate;
				drResults[0]["KittingEndDate"] = strKittingEndDate;
			}
			else {
				DataRow dr = this.KittingDataSet.Tables["KittingDataTable"].NewRow();
				dr["SerialNo"] = strSerialNo;
				dr["MAC"] = strMacAddr.ToString();
				dr["DateTime"] = strDateTime;
				dr["MachineName"] = strMachineName;
				dr["MachineNum"] = strMachineNum;
				dr["UserName"] = strUserName;
				dr["KittingIP"] = strKittingIP;
				dr["IP"] = strIP;
				dr["BaseName"] = strBaseName;
				dr["KittingStartDate"] = strKittingStartDate;
				dr["KittingEndDate"] = strKittingEndDate;
				this.KittingDataSet.Tables["KittingDataTable"].Rows.Add(dr);
			}

			// Commits the rows so that rows rebuilt from disk carry no pending-change state.
			this.KittingDataSet.Tables["KittingDataTable"].AcceptChanges();
		}

		/// <summary>
		/// Accepts either a full path or a bare file name; the Renamed handler passes e.OldName,
		/// and only the name without its extension is used.
		/// </summary>
		private void DeleteKittingData(string strDatFile) {
			KittingCommonClass objConnection = new KittingCommonClass();
			string strSerialNo = Path.GetFileNameWithoutExtension(strDatFile);
			// The deletion is logged with the warning icon even when no row matches the serial.
			LogAdd(1, strSerialNo, "端末を削除しました");
			
			// Serialを検索後削除
			StringBuilder wString = new StringBuilder();
			wString.Append("SerialNo=");
			wString.Append("'");
			wString.Append(strSerialNo.Replace("'", "''"));
			wString.Append("'");

			DataRow[] drResults = this.KittingDataSet.Tables["KittingDataTable"].Select(wString.ToString());
			// Looping over the Select result rather than Rows lets Delete mark each row; the
			// AcceptChanges that follows removes the marked rows from the table.
			foreach (DataRow dr in drResults)
			{
				dr.Delete();
			}
			
			// 削除したことを確定
			this.KittingDataSet.Tables["KittingDataTable"].AcceptChanges();
		}

		/// <summary>
		/// プロジェクト編集開始時に、プロジェクト内の接続情報の状態を初期化する
		/// </summary>
		/// <param name="strProjectDir">The string project dir.</param>
		private void SearchKittingMachineData(string strProjectDir) {
			
			KittingCommonClass objConnector = new KittingCommonClass();

			// コネクション一時記憶表初期化
			this.KittingDataSet.Tables["KittingDataTable"].Clear();
			// KittingDataTable is emptied first, so the rescan replaces stale rows instead of
			// merging them; the red message stays until the loop ends.
			StatusViewMessage("端末情報収集中・・・", Color.Red);
	
			// プログレスバー調整
			toolStripProgressBar.Maximum = objConnector.GetEnumFileCount(objConnector.GetKittingConnectionPath(strProjectDir), "*.dat");
			// The bar's Maximum is the .dat file count, and Value moves forward one step per file
			// enumerated below.
			toolStripProgressBar.Minimum = 0;
			int nProgressCount = 0;

			foreach (string Serial in Directory.GetFiles(objConnector.GetKittingConnectionPath(strProjectDir), "*.dat")) {
				nProgressCount += 1;
				string strSerial = Path.GetFileNameWithoutExtension(Serial);
				
				// Each file gets its own upsert, which can wait up to about 100 seconds if the
				// .dat file is held open.
				CreateKittingData(strProjectDir, strSerial);
				toolStripProgressBar.Value = nProgressCount;
				// DoEvents repaints the progress bar and lets other UI events run between files.
				System.Windows.Forms.Application.DoEvents();
			}

			// The bar and the status line are cleared once all files are read.
			toolStripProgressBar.Value = 0;
			StatusViewMessage("", Color.Black);
		}

		/// <summary>
		/// プロジェクトの特定ファイル操作をトリガーーにして再作成・再読み込みを行うファイルウォッチャーの動作を制御します
		/// </summary>
		/// <param name="bStart"></param>
		private void FileWatcherCtrl(bool bStart) {
			KittingCommonClass objConnect = new KittingCommonClass();
			// Starting reads m_strProjectDir, so it must already be set; the FileSystemWatcher
			// Path setter throws ArgumentException when the folder does not exist.
			if (bStart) {
				// KittingSetウォッチャーの開始
				KittingSetWatcher.Path = objConnect.GetKittingSetPath(m_strProjectDir);
				// With FileName and CreationTime as filters, creations, deletions and renames
				// raise events, while edits to file contents alone raise none.
				KittingSetWatcher.NotifyFilter = (NotifyFilters.FileName | NotifyFilters.CreationTime);
				KittingSetWatcher.Filter = "*.*";
				KittingSetWatcher.EnableRaisingEvents = true;
				// KittingConnectionウォッチャーの開始
				KittingConnectionWatcher.Path = objConnect.GetKittingConnectionPath(m_strProjectDir);
				// Only .dat files are watched here; the Created, Deleted and Renamed handlers add
				// or remove the matching KittingDataTable row.
				KittingConnectionWatcher.Filter = "*.dat";
				KittingConnectionWatcher.NotifyFilter = (NotifyFilters.FileName | NotifyFilters.CreationTime);
				KittingConnectionWatcher.EnableRaisingEvents = true;
				// Connectionウォッチャーの開始
				ConnectionWatcher.Path = objConnect.GetConnectionPath(m_strProjectDir);
				// Connection .ini files are watched; each event refreshes the status cell of the
				// serial named by the file.
				ConnectionWatcher.Filter = "*.ini";
				ConnectionWatcher.NotifyFilter = (NotifyFilters.FileName | NotifyFilters.CreationTime);
				ConnectionWatcher.EnableRaisingEvents = true;
			}
			else {
				// KittingSetウォッチャーの停止
				KittingSetWatcher.EnableRaisingEvents = false;
				// KittingConnectionウォッチャーの停止
				KittingConnectionWatcher.EnableRaisingEvents = false;
				// Connectionウォッチャーの停止
				ConnectionWatcher.EnableRaisingEvents = false;
			}
		}

		/// <summary>
		/// 現在編集しているプロジェクトを保存する
		/// </summary>
		private void SaveProject(bool bCreate) {
			KittingCommonClass KCC = new KittingCommonClass();

			// パラメータファイルの作成
			DataRow dr;
			// A new project has no parameter row yet, so one is added and dr always points at the
			// first row.
			if (this.KittingDataSet.Tables["ParamTable"].Rows.Count == 0) {
				dr = this.KittingDataSet.Tables["ParamTable"].NewRow();
				this.KittingDataSet.Tables["ParamTable"].Rows.Add(dr);
			}
			else {
				dr = this.KittingDataSet.Tables["ParamTable"].Rows[0];
			}
			dr["Connection"] = cbConnectWay.Text.ToString();
			try {
				// The timeout is clamped to 1–60 and written back to the combo, so 90 becomes 60
				// and 0 becomes 1; non-numeric or empty text throws FormatException and stores 5,
				// leaving the combo text as it was.
				if (Convert.ToInt32(cbTimeOut.Text.ToString()) > 60) {
					cbTimeOut.Text = "60";
				}
				if (Convert.ToInt32(cbTimeOut.Text.ToString()) < 1) {
					cbTimeOut.Text = "1";
				}
				dr["Timeout"] = Convert.ToInt32(cbTimeOut.Text.ToString());
			}
			catch {
				dr["Timeout"] = 5;
			}
			try {
				// Both flags are true only when the combo shows exactly する; any other text stores
				// false.
				dr["Restore"] = cbRestore.Text.ToString() == "する";
			}
			catch {
				dr["Restore"] = false;
			}
			try {
				dr["SyncTime"] = cbSyncTime.Text.ToString() == "する";
			}
			catch {
				dr["SyncTime"] = false;
			}
			try {
				// DHCP is stored as true only for the exact text DHCP, so 固定IP範囲設定 or any other
				// text saves false.
				dr["DHCP"] = cbIP.Text.ToString() == "DHCP"; 
			}
			catch {
				dr["DHCP"] = true;
			}
			dr["ServerIP"] = tbServerIP.Text.ToString();
			dr["ServerAccount"] = tbServerAccount.Text.ToString();
			dr["ServerPasswd"] = tbServerPasswd.Text.ToString();
			dr["RootPath"] = tbRootPath.Text.ToString();
			dr["IpStart"] = tbHTStartIP.IPText.ToString();
			dr["IpEnd"] = tbHTEndIP.IPText.ToString();
			dr["Security"] = cbSecurityWay.Text.ToString();
			dr["SSID"] = tbSSID.Text.ToString();
			dr["PassFrase"] = tbPassFrase.Text.ToString();
			dr["Title"] = tbTitle.Text.ToString();

			// The same suffix is used in the log messages of all three files.
			string strIns = " を更新しました";
			if (bCreate == true) {
				strIns = " を新規に作成しました";
			}
				
			try {
				this.KittingDataSet.Tables["ParamTable"].WriteXml(KCC.GetKittingParamsFilePath(m_strProjectDir));
				LogAdd(0, "", KCC.GetKittingParamsFilePath(m_strProjectDir) + strIns);
			}
			catch {
				LogAdd(2, "", KCC.GetKittingParamsFilePath(m_strProjectDir) + " の更新に失敗しました");
			}

			// 拠点情報ファイル作成
			try {
				// An empty table gets one blank row before writing, so the saved file always holds
				// at least one record.
				if (this.KittingDataSet.Tables["BaseInfoTable"].Rows.Count == 0) {
					DataRow drBase = this.KittingDataSet.Tables["BaseInfoTable"].NewRow();
					this.KittingDataSet.Tables["BaseInfoTable"].Rows.Add(drBase);
				}
				this.KittingDataSet.Tables["BaseInfoTable"].WriteXml(KCC.GetBaseCodeFilePath(m_strProjectDir));
				// 保存した状態を「元に戻す」の戻り先にする
				this.KittingDataSet.Tables["BaseInfoTable"].AcceptChanges();
				LogAdd(0, "", KCC.GetBaseCodeFilePath(m_strProjectDir) + strIns);
			}
			catch {
				// When a project is being created, write failures of the base and machine files
				// are not logged; on an update they are logged as errors.
				if (bCreate == false) {
					LogAdd(2, "", KCC.GetBaseCodeFilePath(m_strProjectDir) + " の更新に失敗しました");
				}
			}

			// 製品情報ファイル作成
			try {
				// Same handling as the base file: a blank row if the table is empty, then the
				// write, then AcceptChanges to set the undo point.
				if (this.KittingDataSet.Tables["MachineDataTable"].Rows.Count == 0) {
					DataRow drMachine = this.KittingDataSet.Tables["MachineDataTable"].NewRow();
					this.KittingDataSet.Tables["MachineDataTable"].Rows.Add(drMachine);
				}
				this.KittingDataSet.Tables["MachineDataTable"].WriteXml(KCC.GetMachineCodeFilePath(m_strProjectDir));
				this.KittingDataSet.Tables["MachineDataTable"].AcceptChanges();
				LogAdd(0, "", KCC.GetMachineCodeFilePath(m_strProjectDir) + strIns);
			}
			catch {
				if (bCreate == false) {
					LogAdd(2, "", KCC.GetMachineCodeFilePath(m_strProjectDir) + " の更新に失敗しました");
				}
			}

			// メインのデータテーブルの中身をデータに保存
			StatusViewMessage("プロジェクト保存中・・・", Color.Red);
			// One set .ini is written per KittingDataTable row, and the bar advances once per row.
			toolStripProgressBar.Maximum = this.KittingDataSet.Tables["KittingDataTable"].Rows.Count;
			toolStripProgressBar.Minimum = 0;
			int nProgressCount = 0;

			foreach (DataRow drows in this.KittingDataSet.Tables["KittingDataTable"].Rows) {
				nProgressCount += 1;
				CreateKittingSetIni(drows);
				toolStripProgressBar.Value = nProgressCount;
				System.Windows.Forms.Application.DoEvents();
			}

			// The summary line is logged only on an update, matching the quieter error handling
			// used when creating.
			if (bCreate == false) {
				LogAdd(0, "", KCC.GetKittingSetPath(m_strProjectDir) + @"\*.ini の内容を更新しました");
			}

			toolStripProgressBar.Value = 0;
			StatusViewMessage("", Color.Black);
		}

		/// <summary>
		/// Set.iniを生成
		/// </summary>
		/// <param name="dr"></param>
		private void CreateKittingSetIni(DataRow dr) {
			// ToString turns DBNull into an empty string, so empty cells are written as empty
			// values.
			CreateKittingSetIni(
				dr["SerialNo"].ToString(),
				dr["MachineName"].ToString(),
				dr["MachineNum"].ToString(),
				dr["UserName"].ToString(),
				dr["KittingIP"].ToString(),
				dr["IP"].ToString(),
				dr["BaseName"].ToString());
		}

		/// <summary>
		/// Set.iniを生成
		/// </summary>
		/// <param name="strSerial"></param>
		private void CreateKittingSetIni(string strSerial, string strMachineName, string strMachineNum, string strUserName, string strKittingIP, string strIP, string strBaseName) {
			KittingCommonClass	KCC = new KittingCommonClass();
			string				strDatPath;
			
			// SetのIniを更新する
			strDatPath = KCC.GetKittingSetIniPath(m_strProjectDir, strSerial);
			// These [DATA] keys are the same ones CreateKittingData reads back, so a save followed
			// by a rescan keeps the values.
			IniFileHandler.WritePrivateProfileString("DATA", "MachineName", strMachineName, strDatPath);
			IniFileHandler.WritePrivateProfileString("DATA", "MachineNum", strMachineNum, strDatPath);
			IniFileHandler.WritePrivateProfileString("DATA", "UserName", strUserName, strDatPath);
			// An empty value or DHCP in any case (dhcp, Dhcp) is written as an empty KittingIP, so
			// a later read gives an empty string, not DHCP.
			if (string.IsNullOrEmpty(strKittingIP.ToString()) || strKittingIP.ToString().ToUpper() == "DHCP") {
				IniFileHandler.WritePrivateProfileString("DATA", "KittingIP", "", strDatPath);			
			}
			else {
				IniFileHandler.WritePrivateProfileString("DATA", "KittingIP", strKittingIP, strDatPath);
			}
			// The same rule holds for IP: empty or any-case DHCP is stored as an empty value.
			if (string.IsNullOrEmpty(strIP.ToString()) || strIP.ToString().ToUpper() == "DHCP") {
				IniFileHandler.WritePrivateProfileString("DATA", "IP", "", strDatPath);			
			}
			else {
				IniFileHandler.WritePrivateProfileString("DATA", "IP", strIP, strDatPath);
			}
			IniFileHandler.WritePrivateProfileString("DATA", "BaseName", strBaseName, strDatPath);
		}

		private void SaveProjectMenuItem_Click(object sender, System.EventArgs e)
		{
			SaveProject(false);
		}

		private void NewProjectlMenuItem_Click(object sender, System.EventArgs e)
		{
			KittingCommonClass KCC = new KittingCommonClass();
			// プロジェクトディレクトリ選択ダイアログを表示して、選択する
			string strNewProjectDir = "";
			if (ProjectfolderBrowserDialog.ShowDialog() == DialogResult.OK) {
				strNewProjectDir = ProjectfolderBrowserDialog.SelectedPath;

				// プロジェクトが存在するかを確認する
				if(KCC.IsKittingProject(strNewProjectDir)) {
					// An existing project is loaded only when the user answers Yes; otherwise
					// nothing changes.
					if (MessageBox.Show("既存のプロジェクトです。読み込みますか？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
						LoadProject(strNewProjectDir);
					}
				}
				else {
					// m_strProjectDir is set before SaveProject because SaveProject and
					// FileWatcherCtrl build all their paths from it.
					if(KCC.CreateNewProject(strNewProjectDir) == true) {
						// プロジェクト編集可能とみなす
						m_strProjectDir = strNewProjectDir;
						ChangeEditorTitle();
						LogAdd(0, "", "新規プロジェクト " + strNewProjectDir + " を作成しました");
						// 前に開いていたプロジェクトの行を持ち込まない
						this.KittingDataSet.Clear();
						RedrawStatus();
						// This writes the parameter file from whatever the controls show at this
						// moment, plus one blank base row and one blank machine row.
						SaveProject(true);

						// The watchers start only after CreateNewProject returned true.
						FileWatcherCtrl(true);

						tabControl.Visible = true;
						OutsidewebBrowser.Visible = false;

						FolderOpenMenuItem.Visible = true;

						KCC.AddRecentProject(m_strProjectDir);
						RenewRecentProject();
					}
				}
			}
		}

		private void OpenProjectMenuItem_Click(object sender, System.EventArgs e)
		{
			KittingCommonClass KCC = new KittingCommonClass();
			// This value is used only when the dialog returns OK, and then the selected path
			// replaces it; any other result returns at once.
			string strNewProjectDir = @"d:\temp";

			// プロジェクトディレクトリ選択ダイアログを表示して、選択する
			if (ProjectfolderBrowserDialog.ShowDialog() == DialogResult.OK) {
				strNewProjectDir = ProjectfolderBrowserDialog.SelectedPath;
			}
			else {
				return;
			}

			// The folder check comes before LoadProject, so a wrong folder leaves the current
			// project open.
			if (!KCC.IsKittingProject(strNewProjectDir)) {
				MessageBox.Show("キッティング用プロジェクトフォルダではありません。", "キッティングエディタ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			LoadProject(strNewProjectDir);
		}

		/// <summary>
		/// プロジェクトフォルダの読み込みに従って、タイトルを変更する
		/// </summary>
		private void ChangeEditorTitle() {
			String strTitle;

			// With no project loaded, the title shows only the tool name.
			if (m_strProjectDir.Length == 0) {
				strTitle = "端末構築ツール";
			}
			else {
				strTitle = String.Format("端末構築ツール - [{0}] -", this.m_strProjectDir);
			}

			this.Text = strTitle;
		}

		/// <summary>
		/// 履歴を書き直す
		/// </summary>
		private void RenewRecentProject() {
			// The menu is cleared first, so repeated calls don't add duplicate entries.
			RecentProjectMenuItem.DropDownItems.Clear();

			KittingCommonClass  KCC = new KittingCommonClass();

			StringCollection	aProjectList;

			aProjectList = KCC.GetRecentProject();

			foreach (string strProject in aProjectList) {
				// Entries are added in the returned order, newest first.
				if (strProject != "" && strProject != null) {
					// Each item's text is the project path, which RecentMenuItem_Click passes
					// straight to LoadProject.
					ToolStripMenuItem TMI = new ToolStripMenuItem();
					TMI.Text = strProject;
					TMI.Click += new EventHandler(this.RecentMenuItem_Click);
					RecentProjectMenuItem.DropDownItems.Add(TMI);
				}
			}
		}

		private void RecentMenuItem_Click(object sender, System.EventArgs e) {
			ToolStripMenuItem TMI = (ToolStripMenuItem)sender;
			String strProject = TMI.Text.ToString();

			// There is no IsKittingProject check here, so a folder that is gone shows up as a load
			// failure in the log.
			LoadProject(strProject);
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// The order of these icons sets indices 0, 1 and 2, the values LogAdd callers pass for
			// info, warning and error.
			imageNotifyList.Images.Add(System.Drawing.SystemIcons.Asterisk);
			imageNotifyList.Images.Add(System.Drawing.SystemIcons.Exclamation);
			imageNotifyList.Images.Add(System.Drawing.SystemIcons.Error);

			toolStripProgressBar.Value = 0;
			FolderOpenMenuItem.Visible = false;
			RenewRecentProject();

			// The start page is resolved under HELP in the current directory as it is at load
			// time.
			m_strCurrectFolder =  System.IO.Directory.GetCurrentDirectory();

			OutsidewebBrowser.Dock = DockStyle.Fill;
			OutsidewebBrowser.Navigate(
				System.IO.Path.Combine(m_strCurrectFolder, "HELP", "kitting_title.htm"));

			// This busy-waits with DoEvents until the start page finishes loading, or ends at once
			// when no browser engine started loading it.
			while(OutsidewebBrowser.ReadyState != WebBrowserReadyState.Complete && OutsidewebBrowser.ReadyState != WebBrowserReadyState.Uninitialized) {
				Application.DoEvents();
			}

			// This first log entry tells the user to create or open a project.
			LogAdd(0, "", "新規にプロジェクトを作成するか、既存のプロジェクトを開いてください");

			ChangeEditorTitle();
		}

		private void LoglistView_Resize(object sender, System.EventArgs e)
		{
			// A width of -2 makes the list view size the last column to fill the remaining width.
			LoglistView.Columns[2].Width = -2;
		}

		private void KittingConnectionWatcher_Changed(object sender, FileSystemEventArgs e)
		{
		}

		private void KittingConnectionWatcher_Created(object sender, FileSystemEventArgs e)
		{
			// The new serial's row is built or refreshed, then the status display is redrawn.
			CreateKittingData(e.FullPath);
			RedrawStatus();
		}

		private void KittingConnectionWatcher_Deleted(object sender, FileSystemEventArgs e)
		{
			DeleteKittingData(e.FullPath);
			RedrawStatus();
		}

		private void KittingConnectionWatcher_Renamed(object sender, RenamedEventArgs e)
		{
			// The row for the old name is removed first, then the row for the new path is created,
			// so a rename never leaves both.
			DeleteKittingData(e.OldName);
			CreateKittingData(e.FullPath);
			RedrawStatus();
		}

		private void ConnectionWatcher_Changed(object sender, FileSystemEventArgs e)
		{
		}

		private void ConnectionWatcher_Created(object sender, FileSystemEventArgs e)
		{
			// The file name without its extension is the serial; created and deleted events both
			// refresh that serial's status cell.
			RenewStatusCell(Path.GetFileNameWithoutExtension(e.Name));
			RedrawStatus();
		}

		private void ConnectionWatcher_Deleted(object sender, FileSystemEventArgs e)
		{
			RenewStatusCell(Path.GetFileNameWithoutExtension(e.Name));
			RedrawStatus();
		}

		private void ConnectionWatcher_Renamed(object sender, RenamedEventArgs e)
		{
			// A rename refreshes the cells of both the old and the new serial.
			RenewStatusCell(Path.GetFileNameWithoutExtension(e.OldName));
			RenewStatusCell(Path.GetFileNameWithoutExtension(e.Name));
			RedrawStatus();
		}

		private void KittingDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			
		}

		private void KittingDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{

		}

		private void CommonRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			Rectangle rect;
			Rectangle rc = e.RowBounds;
			Point p = rc.Location;
			// Draws a 1-based row number right-aligned in the row header, leaving 4 px at the
			// edge; the font and width always come from KittingDataGridView, whichever grid raised
			// the event.
			rect = new Rectangle(p.X, e.RowBounds.Location.Y, KittingDataGridView.RowHeadersWidth - 4, e.RowBounds.Height);
			TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
				KittingDataGridView.RowHeadersDefaultCellStyle.Font,
				rect, KittingDataGridView.RowHeadersDefaultCellStyle.ForeColor, 
				TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
		}

		private void tbServerIP_IPTextChanged(object sender, EventArgs e)
		{
		}

		private void cbSecurityWay_Enter(object sender, System.EventArgs e)
		{
			// Each focus handler passes the help anchor for its field, and because
			// ShowInternalBrowser waits for the page, focus moves on only after the help has
			// loaded.
			ShowInternalBrowser("SecurityWay");
		}

		private void cbConnectWay_Enter(object sender, System.EventArgs e)
		{
			ShowInternalBrowser("ConnectWay");
		}

		private void cbTimeOut_Enter(object sender, System.EventArgs e)
		{
			ShowInternalBrowser("TimeOut");
		}

		private void cbRestore_Enter(object sender, System.EventArgs e)
		{
			ShowInternalBrowser("Restore");
		}

		private void cbSyncTime_Enter(object sender, System.EventArgs e)
		{
			ShowInternalBrowser("SyncTime");
		}

		private void tbHTStartIP_Enter(object sender, System.EventArgs e)
		{
			// Both IP range fields share the IPRange anchor.
			ShowInternalBrowser("IPRange");
		}

		private void tbHTEndIP_Enter(object sender, System.EventArgs e)
		{
			ShowInternalBrowser("IPRange");
		}

		private void tbServerIP_Enter(object sender, System.EventArgs e)
		{
			ShowInternalBrowser("ServerIP");
		}

		private void tbServerPort_Enter(object sender, System.EventArgs e)
		{
			ShowInternalBrowser("ServerPort");
		}

		private void tbServerAccount_Enter(object sender, System.EventArgs e)
		{
			ShowInternalBrowser("ServerAccount");
		}

		private void tbServerPasswd_Enter(object sender, System.EventArgs e)
		{
			ShowInternalBrowser("ServerPasswd");
		}

		private void tbRootPath_Enter(object sender, System.EventArgs e)
		{
			ShowInternalBrowser("RootPath");
		}

		private void tbSSID_Enter(object sender, System.EventArgs e)
		{
			ShowInternalBrowser("SSID");
		}

		private void tbPassFrase_Enter(object sender, System.EventArgs e)
		{
			ShowInternalBrowser("PassFrase");
		}

		private void tbTitle_Enter(object sender, System.EventArgs e)
		{
			ShowInternalBrowser("Title");
		}

		private void btnPrintParams_Enter(object sender, System.EventArgs e)
		{
			ShowInternalBrowser("Print");
		}

		private void cbIP_Enter(object sender, System.EventArgs e)
		{
			ShowInternalBrowser("InitialIP");
		}

		/// <summary>
		/// インターナルブラウザの参照アンカーを切り替えて表示
		/// </summary>
		/// <param name="strIndex"></param>
		private void ShowInternalBrowser(string strIndex) {
			string strFolder = System.IO.Directory.GetCurrentDirectory();
			// Builds the help path as current directory\HELP\kitting_index.htm plus #anchor, so
			// SSID gives ...\kitting_index.htm#SSID.
			string strFilename = System.IO.Path.Combine("HELP", "kitting_index.htm");
			string strHelpFile = System.IO.Path.Combine(strFolder, strFilename);
			if (strIndex.Length != 0) {
				strHelpFile += "#" + strIndex;
			}
			InternalwebBrowser.Navigate(strHelpFile);

			// This waits with DoEvents until navigation completes, so the focus handlers that call
			// it return only after the help page has loaded (or at once when no engine loads it).
			while(InternalwebBrowser.ReadyState != WebBrowserReadyState.Complete && InternalwebBrowser.ReadyState != WebBrowserReadyState.Uninitialized) {
				Application.DoEvents();
			}
		}

		private void KittingDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{

		}

		private void KittingDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{

		}

		private void contextMenuBaseStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// クリップボードにあるデータ（文字列であるか）をチェックする
			string strText = Clipboard.GetText().Replace("\r\n", "\n").Replace('\r', '\n');	// 改行コードを統一させる
			string[] aLines = strText.TrimEnd('\n').Split('\n');
			// Paste is enabled whenever the clipboard holds any text, since GetText returns an
			// empty string when there is none.
			if (strText.Length == 0) {
				// 貼り付けデータがない場合は、
				BasePasteMenuItem.Enabled = false;
			}
			else {
				BasePasteMenuItem.Enabled = true;
			}

			// With whole rows selected, the row-delete item is shown as well; with only cells
			// selected it is hidden, and cut and clear depend on whether any cell is selected.
			if (StoreDataGridView.SelectedRows.Count != 0) {
				BaseCutMenuItem.Enabled = true;
				BaseDeleteMenuItem.Enabled = true;
				BaseInfoDeleteMenuItem.Enabled = true;
				BaseInfoDeleteMenuItem.Visible = true;
			}
			else {
				BaseInfoDeleteMenuItem.Enabled = false;
				BaseInfoDeleteMenuItem.Visible = false;
				if (StoreDataGridView.SelectedCells.Count == 0) {
					// 選択されていないので、切り取りと消去の操作自体をキャンセル
					BaseCutMenuItem.Enabled = false;
					BaseDeleteMenuItem.Enabled = false;
				}
				else {
					BaseCutMenuItem.Enabled = true;
					BaseDeleteMenuItem.Enabled = true;
				}
			}
		}

		private void BaseSelectAllMenuItem_Click(object sender, System.EventArgs e)
		{
			StoreDataGridView.SelectAll();
		}

		private void BaseReverseSelectMenuItem_Click(object sender, System.EventArgs e)
		{
			CommonReverseSelect(StoreDataGridView);
		}

		private void BaseUndoMenuItem_Click(object sender, System.EventArgs e)
		{
			// 編集を取り消し、テーブルを最後に確定した状態に戻す
			StoreDataGridView.CancelEdit();
			// RejectChanges goes back to the last AcceptChanges, made after a load or a save, so
			// undo reverts every edit since then, not a single step.
			this.KittingDataSet.Tables["BaseInfoTable"].RejectChanges();
		}

		private void BaseCutMenuItem_Click(object sender, System.EventArgs e)
		{
			// Cut copies first, then blanks each selected cell; a cell whose assignment throws
			// keeps its value but is still on the clipboard.
			BaseCopyMenuItem_Click(sender, e);
			foreach (DataGridViewCell Cell in StoreDataGridView.SelectedCells) {
				try {
					Cell.Value = "";
				}
				catch {
				}
			}
		}

		private void BaseCopyMenuItem_Click(object sender, System.EventArgs e)
		{
			// データテーブルオブジェクトに変換する
			DataObject objItems = StoreDataGridView.GetClipboardContent();
			// When the grid gives no clipboard content, the edited text of the first entry in
			// SelectedCells is copied as a plain string.
			if (objItems == null) {
				if (StoreDataGridView.SelectedCells.Count > 0) {
					DataGridViewCell wCell = StoreDataGridView.SelectedCells[0];
					// 文字列でコピーする
					Clipboard.SetDataObject(wCell.EditedFormattedValue.ToString(), false);
				}
			}
			else {
				// Passing false means the clipboard data is not kept after the application exits.
				Clipboard.SetDataObject(StoreDataGridView.GetClipboardContent(), false);
			}
		}
	}
}

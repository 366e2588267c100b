/*
 * Declares, as private fields, the controls, data objects and helper components held by the main
 * window, and releases them when the window is disposed. The fields fall into three groups. The
 * visual elements are tab pages, menus, context menus, grids, text and combo boxes, and status bar
 * items. The data side is an in-memory DataSet with DataTable and DataColumn objects. The rest are
 * non-visual helpers such as file system watchers, dialogs and printing components. Dispose
 * releases the components container before calling the Form base class, so components registered
 * in that container go away together with the window.
 */
using System.Windows.Forms;
using System.IO;
using System.CodeDom.Compiler;
using System.Security.Cryptography;

namespace KittingTool
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Container for non-visual components; it is allowed to be null, which is why Dispose
		/// checks it before use.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage KittingParamsPage;
		private System.Windows.Forms.TabPage KittingDataPage;
		/// <summary>
		/// ToolStripMenuItem fields declared in this class are menu entries, and ToolStripSeparator
		/// fields only draw a divider line between groups of entries.
		/// </summary>
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem FiletoolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem NewProjectMenuItem;
		private System.Windows.Forms.DataGridView KittingDataGridView;
		private System.Windows.Forms.TabPage BaseInfoPage;
		private System.Windows.Forms.TabPage MachineInfoPage;
		/// <summary>
		/// A FileSystemWatcher raises events when files in its watched directory change. Three are
		/// declared here: this one, ConnectionWatcher and KittingSetWatcher. Events can arrive on a
		/// thread-pool thread unless SynchronizingObject is set, so touching controls from a
		/// handler needs that or Invoke.
		/// </summary>
		private System.IO.FileSystemWatcher KittingConnectionWatcher;
		private System.Windows.Forms.ToolStripMenuItem OpenProjectMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem SaveProjectMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem EndAppMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ToolToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem OpenStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem VersionStripMenuItem;
		/// <summary>
		/// Status bar at the bottom of the window; the two labels, the progress bar and the third
		/// label after it are the kinds of items a StatusStrip hosts.
		/// </summary>
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel toolStripAll;
		private System.Windows.Forms.ToolStripStatusLabel toolStripMessage;
		/// <summary>
		/// A ToolStripProgressBar throws ArgumentOutOfRangeException if Value is set outside
		/// Minimum..Maximum, so any progress figure must be clamped to that range first.
		/// </summary>
		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
		private System.Windows.Forms.ToolStripStatusLabel toolStripComplete;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// A Splitter lets the user drag to resize the control docked just before it; it only works
		/// between docked controls.
		/// </summary>
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ToolStripMenuItem SaveLogMenuItem;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button btnGenerateIni;
		private System.Windows.Forms.DataGridView StoreDataGridView;
		/// <summary>
		/// In-memory DataSet. The DataTable fields below hold rows, and each DataColumn field is a
		/// direct handle to one column, so a row value can be read as row[column] instead of by a
		/// name string that could be mistyped.
		/// </summary>
		private System.Data.DataSet KittingDataSet;
		private System.Data.DataTable dataBaseTable;
		private System.Data.DataColumn dataBaseCode;
		private System.Data.DataColumn dataBaseName;
		private System.Data.DataTable dataKittingTable;
		private System.Data.DataColumn dataMachineName2;
		private System.Data.DataColumn dataSerialNo;
		private System.Data.DataColumn dataMachineNum;
		private System.Data.DataColumn dataUserName;
		private System.Data.DataColumn dataKittingIP;
		private System.Data.DataColumn dataIP;
		private System.Data.DataColumn dataDateTime;
		private System.Data.DataColumn dataMAC;
		private System.Data.DataColumn dataKittingStartDate;
		private System.Data.DataColumn dataKittingEndDate;
		private System.Data.DataTable dataMachineTable;
		private System.Data.DataColumn dataMachineName;
		private System.Data.DataColumn dataMachineInfo;
		/// <summary>
		/// Grid of rows; a DataGridView bound to a DataTable edits that table's rows directly, so
		/// changes in the grid become changes in the data.
		/// </summary>
		private System.Windows.Forms.DataGridView MachineDataGridView;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.ToolStripMenuItem KittingRootOpenMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DownloadOpenMenuItem;
		private System.Windows.Forms.ToolStripMenuItem KittingConnectionOpenMenuItem;
		private System.Windows.Forms.ToolStripMenuItem KittingMoUpdateOpenMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ConnectionOpenMenuItem;
		private System.Windows.Forms.ToolStripMenuItem MoUpdateOpenMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ClearLogMenuItem;
		private System.Windows.Forms.ToolStripMenuItem RecentProjectMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		/// <summary>
		/// An ImageList stores images that other controls pick by index or key; this one and
		/// imageStatusList are the two lists declared here.
		/// </summary>
		private System.Windows.Forms.ImageList imageNotifyList;
		/// <summary>
		/// ListView followed by three ColumnHeader fields (date, sn, explain); in Details view each
		/// header titles one column of the list.
		/// </summary>
		private System.Windows.Forms.ListView LoglistView;
		private System.Windows.Forms.ColumnHeader date;
		private System.Windows.Forms.ColumnHeader sn;
		private System.Windows.Forms.ColumnHeader explain;
		/// <summary>
		/// A ContextMenuStrip appears on right-click over the control it is assigned to. Three are
		/// declared: this one, contextMenuBaseStrip and contextMenuMachineStrip.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuKittingStrip;
		private System.Windows.Forms.ToolStripMenuItem KittingCopyMenuItem;
		private System.Windows.Forms.ToolStripMenuItem KittingPasteMenuItem;
		private System.Windows.Forms.ToolStripMenuItem KittingDeleteMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem KittingCreateInfoToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		/// <summary>
		/// One of two WebBrowser controls declared here, the other being OutsidewebBrowser;
		/// WebBrowser wraps the system browser engine and must be used on an STA thread.
		/// </summary>
		private System.Windows.Forms.WebBrowser InternalwebBrowser;
		/// <summary>
		/// A FolderBrowserDialog returns the chosen path in SelectedPath only when ShowDialog
		/// returns OK, so callers check the result before reading it.
		/// </summary>
		private System.Windows.Forms.FolderBrowserDialog ProjectfolderBrowserDialog;
		private System.Data.DataTable dataParamTable;
		private System.Data.DataColumn dataConnection;
		private System.Data.DataColumn dataTimeout;
		private System.Data.DataColumn dataRestore;
		private System.Data.DataColumn dataSyncTime;
		private System.Data.DataColumn dataServerIP;
		private System.Data.DataColumn dataServerAccount;
		private System.Data.DataColumn dataServerPasswd;
		private System.Data.DataColumn dataSSID;
		private System.Data.DataColumn dataPassFrase;
		private System.Data.DataColumn dataRootPath;
		private System.Data.DataColumn dataIpStart;
		private System.Data.DataColumn dataTitle;
		private System.IO.FileSystemWatcher ConnectionWatcher;
		private System.IO.FileSystemWatcher KittingSetWatcher;
		private System.Windows.Forms.WebBrowser OutsidewebBrowser;
		private System.Windows.Forms.ContextMenuStrip contextMenuBaseStrip;
		private System.Windows.Forms.ToolStripMenuItem BasePasteMenuItem;
		private System.Windows.Forms.ToolStripMenuItem BaseCutMenuItem;
		private System.Windows.Forms.ContextMenuStrip contextMenuMachineStrip;
		private System.Windows.Forms.ToolStripMenuItem MachineCopyMenuItem;
		private System.Windows.Forms.ToolStripMenuItem MachinePasteMenuItem;
		private System.Windows.Forms.ToolStripMenuItem MachineCutMenuItem;
		private System.Windows.Forms.ToolStripMenuItem BaseSelectAllMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem KittingSelectAllMenuItem;
		private System.Windows.Forms.ToolStripMenuItem MachineSelectAllMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripMenuItem BaseUndoMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripMenuItem MachineDeleteMenuItem;
		private System.Windows.Forms.ToolStripMenuItem KittingCutMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripMenuItem BaseDeleteMenuItem;
		private System.Windows.Forms.ToolStripMenuItem KittingUndoMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Data.DataColumn dataSecurity;
		private System.Windows.Forms.ToolStripMenuItem KittingDeleteMachineMenuItem;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ComboBox cbSecurityWay;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox tbSSID;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox tbPassFrase;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cbTimeOut;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cbSyncTime;
		private System.Windows.Forms.ComboBox cbRestore;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Button btnPrintParams;
		private System.Windows.Forms.TextBox tbTitle;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ToolStripMenuItem KittingReverseSelectMenuItem;
		private System.Windows.Forms.ToolStripMenuItem BaseReverseSelectMenuItem;
		private System.Windows.Forms.ToolStripMenuItem MachineReverseSelectMenuItem;
		private System.Windows.Forms.ToolStripMenuItem KittingSearchMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		/// <summary>
		/// An OpenFileDialog returns the chosen path in FileName after ShowDialog returns OK;
		/// Cancel leaves the earlier FileName in place.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Data.DataColumn dataIpEnd;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripMenuItem MachineSearchMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripMenuItem BaseSearchMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FolderOpenMenuItem;
		private System.Windows.Forms.ToolStripMenuItem LogFolderOpenMenuItem;
		private System.Windows.Forms.ToolStripMenuItem KittingRenbanMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
		private System.Windows.Forms.ToolStripMenuItem MachineInfoDeleteMenuItem;
		private System.Windows.Forms.ToolStripMenuItem BaseInfoDeleteMenuItem;
		private System.Data.DataColumn dataBaseName2;
		private System.Windows.Forms.DataGridViewTextBoxColumn bASECODEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn bASENAMEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn machineNameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn machineInfoDataGridViewTextBoxColumn;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Custom IP entry control from the KittingIPEditControl namespace; tbHTStartIP and
		/// tbHTEndIP are the two fields of this type.
		/// </summary>
		private KittingIPEditControl.IPEditControl tbHTEndIP;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ComboBox cbIP;
		private System.Windows.Forms.Label label11;
		private KittingIPEditControl.IPEditControl tbHTStartIP;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox tbServerPasswd;
		private System.Windows.Forms.TextBox tbServerAccount;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox tbServerIP;
		private System.Windows.Forms.ComboBox cbConnectWay;
		private System.Windows.Forms.Button btnRootPath;
		private System.Windows.Forms.TextBox tbRootPath;
		private System.Windows.Forms.Label label12;
		private System.Data.DataColumn dataDhcp;
		private System.Windows.Forms.GroupBox groupBox4;
		/// <summary>
		/// A PrintDocument raises PrintPage once per page and keeps printing while the handler sets
		/// HasMorePages to true. The two dialogs below can each show or preview such a document
		/// through their Document property.
		/// </summary>
		private System.Drawing.Printing.PrintDocument printDocument;
		private System.Windows.Forms.PrintDialog printDialog;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
		private System.Windows.Forms.ImageList imageStatusList;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.ToolStripMenuItem HowToWorkToolStripMenuItem;
		/// <summary>
		/// Image column: each cell shows a picture instead of text, and its value must be an Image
		/// or an Icon.
		/// </summary>
		private System.Windows.Forms.DataGridViewImageColumn Status;
		/// <summary>
		/// Combo box column: each cell offers a drop-down list, and a cell value missing from that
		/// list makes the grid raise a DataError event.
		/// </summary>
		private System.Windows.Forms.DataGridViewComboBoxColumn MachineName;
		private System.Windows.Forms.DataGridViewTextBoxColumn SerialNo;
		private System.Windows.Forms.DataGridViewTextBoxColumn MAC;
		private System.Windows.Forms.DataGridViewTextBoxColumn MachineNum;
		private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
		private System.Windows.Forms.DataGridViewTextBoxColumn KittingIP;
		private System.Windows.Forms.DataGridViewTextBoxColumn IP;
		private System.Windows.Forms.DataGridViewComboBoxColumn BaseName;
		private System.Windows.Forms.DataGridViewTextBoxColumn InitDateTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn KittingStartDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn KittingEndDate;
		/// <summary>
		/// A SaveFileDialog asks for the target path of a file to be written; OverwritePrompt, on
		/// by default, asks before replacing an existing file.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog saveCSVFileDialog;

		/// <summary>
		/// Search dialog reference; it has no initializer, so it is null until something assigns
		/// it.
		/// </summary>
		SearchDialog m_SearchDlg;
		/// <summary>
		/// Starts at 0, the same value an int field would have without the initializer.
		/// </summary>
		int m_EnableBarcode = 0;
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose call. When a finalizer calls this with
			// false, managed objects such as the container must not be touched, because they may
			// already be finalized. The null check guards against the container never having been
			// created.
			if (disposing && (components != null))
			{
				// Disposing a Container disposes every component that was added to it, so those
				// components need no separate cleanup.
				components.Dispose();
			}
			// The base call must run in both cases, because Form uses it to release its window
			// handle and dispose its child controls; skipping it would leave the handle open.
			base.Dispose( disposing );
		}
	}
}

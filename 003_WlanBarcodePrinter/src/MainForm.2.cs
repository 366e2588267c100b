/*
 * Holds the main form's editing state and startup path for a grid of wireless-LAN settings rows
 * that are printed as barcodes. Fixed tables set the data layout (printv4_data_set), the coloured
 * column-header groups (column_header_items) and the per-column text limits (m_hDataLength), which
 * other parts of the form read. The constructor adapts the grid's combo columns and fills the
 * length table. MainForm_Load then reads the option file, loads a project or imports a CSV named
 * on the command line, and only after that restyles columns, rebuilds headers and widths and syncs
 * the menus. Row numbers are painted into the grid's row headers.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using System.Collections;
using System.Reflection;
using WlanBarcodePrinter.Properties;
using System.Drawing;
using System.Management;
using Microsoft.VisualBasic;

namespace WlanBarcodePrinter {
	public partial class MainForm : Form {
		#region scan channel variable.
		/// <summary>
		/// Scan-channel bit flags, one bit per channel value, doubling from 0x01 to 0x40000 across
		/// 19 entries; several channels combine with OR, e.g. SCANCH2_36 | SCANCH2_44 = 0x01 | 0x04
		/// = 0x05.
		/// </summary>
		private int SCANCH2_36 = 0x01;
		private int SCANCH2_40 = 0x02;
		private int SCANCH2_44 = 0x04;
		private int SCANCH2_48 = 0x08;
		private int SCANCH2_52 = 0x10;
		private int SCANCH2_56 = 0x20;
		private int SCANCH2_60 = 0x40;
		private int SCANCH2_64 = 0x80;
		private int SCANCH2_100 = 0x100;
		private int SCANCH2_104 = 0x200;
		private int SCANCH2_108 = 0x400;
		private int SCANCH2_112 = 0x800;
		private int SCANCH2_116 = 0x1000;
		private int SCANCH2_120 = 0x2000;
		private int SCANCH2_124 = 0x4000;
		private int SCANCH2_128 = 0x8000;
		private int SCANCH2_132 = 0x10000;
		private int SCANCH2_136 = 0x20000;
		private int SCANCH2_140 = 0x40000;


		#endregion

		#region private global variables.
		/// <summary>
		/// Folder of the running executable, filled in MainForm_Load and used to locate the option
		/// file.
		/// </summary>
		private string m_strCurrectFolder = "";
		private string m_strEditingFileName = "";
		private string m_strTitleCommonName = "";

		/// <summary>
		/// Barcode counts per printed page for the different page layouts.
		/// </summary>
		private int m_nBarcodesPerPage = 22;    // adjust with printer
		private int m_nBarcodesPerPage3_1 = 38; // adjust with printer
		private int m_nBarcodesPerPage3_2 = 58; // adjust with printer
		private int m_nBarcodesPerPage4 = 50;   // adjust with printer
		private int m_nBarcodesPerPage4_last = 28;  // adjust with printer
		/// <summary>
		/// Paging state for the print run, starting at page 1 of 1.
		/// </summary>
		private int m_nCurPageNumber = 1;
		private bool m_bLastPage = true;
		private int m_nTotalPageNumber = 1;
		/// <summary>
		/// Default print range from page 1 to 99999999, so unless narrowed every page falls inside
		/// it.
		/// </summary>
		private int m_FromPage = 1;
		private int m_ToPage = 99999999;
		private int m_CurrentPage = 1;
		/// <summary>
		/// Message text that ImportCSV can leave here; MainForm_Load shows it together with the
		/// negative return code.
		/// </summary>
		private string m_ErrorMessage = "";

		/// <summary>
		/// Maps a column name to its maximum text length; 0 is stored for combo-box and other
		/// columns that get no length value here.
		/// </summary>
		private Hashtable m_hDataLength = new Hashtable();

		/// <summary>
		/// Ordered layout of the data: each entry carries a group number from 1 to 14, a second
		/// argument of 0 for the row that opens a group and 1 for the items in it, a length, and a
		/// name. Item names match the grid column names used elsewhere in this class, so reordering
		/// or renaming entries changes the layout.
		/// </summary>
		private Printv4_data_set[] printv4_data_set = {
			new Printv4_data_set(1, 0, 0, "username_and_terminalname"),
			new Printv4_data_set(1, 1, 88, "Number"),
			new Printv4_data_set(1, 1, 16, "UserName"),

			new Printv4_data_set(2, 0, 0, "WLAN_basic_setting"),
			new Printv4_data_set(2, 1, 1, "Power"),
			new Printv4_data_set(2, 1, 1, "PowerSave"),
			new Printv4_data_set(2, 1, 1, "Kind"),
			new Printv4_data_set(2, 1, 2, "RSSI"),
			new Printv4_data_set(2, 1, 4, "ScanChannel"),
			new Printv4_data_set(2, 1, 8, "ScanChannel2"),
			new Printv4_data_set(2, 1, 4, "MaxScanTime"),
			new Printv4_data_set(2, 1, 2, "AvailableTime"),
			new Printv4_data_set(2, 1, 1, "RssiSpan"),
			new Printv4_data_set(2, 1, 1, "PreferredFreqBand"), // V4 added
			new Printv4_data_set(2, 1, 2, "PreferredFreqBandLevel"), // V4 added

			new Printv4_data_set(3, 0, 0, "WLAN_IP_setting"),
			new Printv4_data_set(3, 1, 8, "IP"),
			new Printv4_data_set(3, 1, 8, "Mask"),
			new Printv4_data_set(3, 1, 8, "Gateway"),
			new Printv4_data_set(3, 1, 8, "DNS1"),
			new Printv4_data_set(3, 1, 8, "DNS2"),
			new Printv4_data_set(3, 1, 8, "WINS1"),
			new Printv4_data_set(3, 1, 8, "WINS2"),

			new Printv4_data_set(4, 0, 0, "WLAN_connection_basic_1"),
			new Printv4_data_set(4, 1, 32, "SSID"),
			new Printv4_data_set(4, 1, 1, "EnableAddhock"),
			new Printv4_data_set(4, 1, 2, "Sequrity"),
			new Printv4_data_set(4, 1, 1, "WPAKeyIndex"),
			new Printv4_data_set(4, 1, 171, "KEY"),

			new Printv4_data_set(5, 0, 0, "WLAN_connection_EAP_1"),
			new Printv4_data_set(5, 1, 64, "EAPUserName"),
			new Printv4_data_set(5, 1, 171, "EAPPasswd"),
			new Printv4_data_set(5, 1, 64, "EAPCertificate"),
			new Printv4_data_set(5, 1, 1, "EAPDoCertify"),
			new Printv4_data_set(5, 1, 64, "EAPDomain"),
			new Printv4_data_set(5, 1, 64, "EAPAnonID"), // V4 added
			new Printv4_data_set(5, 1, 256, "EAPTunnel"), // V4 added
			new Printv4_data_set(5, 1, 256, "EAPMachine"), // V4 added
			new Printv4_data_set(5, 1, 1, "EAPProvision"), // V4 added

			new Printv4_data_set(6, 0, 0, "WLAN_connection_basic_2"),
			new Printv4_data_set(6, 1, 32, "SSID2"),
			new Printv4_data_set(6, 1, 1, "EnableAddhock2"),
			new Printv4_data_set(6, 1, 2, "Sequrity2"),
			new Printv4_data_set(6, 1, 1, "WPAKeyIndex2"),
			new Printv4_data_set(6, 1, 171, "KEY2"),

			new Printv4_data_set(7, 0, 0, "WLAN_connection_EAP_2"),
			new Printv4_data_set(7, 1, 64, "EAPUserName2"),
			new Printv4_data_set(7, 1, 171, "EAPPasswd2"),
			new Printv4_data_set(7, 1, 64, "EAPCertificate2"),
			new Printv4_data_set(7, 1, 1, "EAPDoCertify2"),
			new Printv4_data_set(7, 1, 64, "EAPDomain2"),
			new Printv4_data_set(7, 1, 64, "EAPAnonID2"), // V4 added
			new Printv4_data_set(7, 1, 256, "EAPTunnel2"), // V4 added
			new Printv4_data_set(7, 1, 256, "EAPMachine2"), // V4 added
			new Printv4_data_set(7, 1, 1, "EAPProvision2"), // V4 added

			new Printv4_data_set(8, 0, 0, "WLAN_connection_basic_3"),
			new Printv4_data_set(8, 1, 32, "SSID3"),
			new Printv4_data_set(8, 1, 1, "EnableAddhock3"),
			new Printv4_data_set(8, 1, 2, "Sequrity3"),
			new Printv4_data_set(8, 1, 1, "WPAKeyIndex3"),
			new Printv4_data_set(8, 1, 171, "KEY3"),

			new Printv4_data_set(9, 0, 0, "WLAN_connection_EAP_3"),
			new Printv4_data_set(9, 1, 64, "EAPUserName3"),
			new Printv4_data_set(9, 1, 171, "EAPPasswd3"),
			new Printv4_data_set(9, 1, 64, "EAPCertificate3"),
			new Printv4_data_set(9, 1, 1, "EAPDoCertify3"),
			new Printv4_data_set(9, 1, 64, "EAPDomain3"),
			new Printv4_data_set(9, 1, 64, "EAPAnonID3"), // V4 added
			new Printv4_data_set(9, 1, 256, "EAPTunnel3"), // V4 added
			new Printv4_data_set(9, 1, 256, "EAPMachine3"), // V4 added
			new Printv4_data_set(9, 1, 1, "EAPProvision3"), // V4 added

			new Printv4_data_set(10, 0, 0, "LAN_setting"),
			new Printv4_data_set(10, 1, 8, "LanIP"),
			new Printv4_data_set(10, 1, 8, "LanMask"),
			new Printv4_data_set(10, 1, 8, "LanGateway"),
			new Printv4_data_set(10, 1, 8, "LanDNS1"),
			new Printv4_data_set(10, 1, 8, "LanDNS2"),
			new Printv4_data_set(10, 1, 8, "LanWINS1"),
			new Printv4_data_set(10, 1, 8, "LanWINS2"),

			new Printv4_data_set(11, 0, 0, "WAN_setting"),
			new Printv4_data_set(11, 1, 16, "EntryName"),
			new Printv4_data_set(11, 1, 1, "APNCertificate"),
			new Printv4_data_set(11, 1, 164, "APN"),
			new Printv4_data_set(11, 1, 64, "APNUserName"),
			new Printv4_data_set(11, 1, 128, "APNUserPassword"),

			new Printv4_data_set(12, 0, 0, "MMU_setting"),
			new Printv4_data_set(12, 1, 1, "Connection"),
			new Printv4_data_set(12, 1, 16, "MMUAccount"),
			new Printv4_data_set(12, 1, 16, "MMUPasswd"),
			new Printv4_data_set(12, 1, 192, "MMUURL"),

			new Printv4_data_set(13, 0, 0, "MDM_setting"),
			new Printv4_data_set(13, 1, 8, "MDMServerIP"),
			new Printv4_data_set(13, 1, 4, "MDMServerPort"),

			new Printv4_data_set(14, 0, 4, "OWARI"),
		};

		/// <summary>
		/// Column-header groups for the grid: a caption, the first and last column names of the
		/// group, a group key, and the brush used to fill that group's header.
		/// </summary>
		private COLUMNHEADER_ITEM[] column_header_items = {
			new COLUMNHEADER_ITEM(Resources.ColumnDisp_PrintAndFormat,						"Print",						"Format",						"PrintAndFormat",			System.Drawing.Brushes.LightGray),
			new COLUMNHEADER_ITEM(Resources.ColumnDisp_UserAndTerminal,						"Number",						"UserName",						"UserAndTerminal",			System.Drawing.Brushes.LightGray),
			new COLUMNHEADER_ITEM(Resources.ColumnDisp_WLANBasicSettings_EditUI_Right,		"IP",							"PreferredFreqBandLevel",		"WLANBasicSettings",		System.Drawing.Brushes.LightGray),
			new COLUMNHEADER_ITEM(Resources.ColumnDisp_WLAN1,								"SSID",							"EAPProvision",					"WLAN1",				System.Drawing.Brushes.LightSkyBlue),
			new COLUMNHEADER_ITEM(Resources.ColumnDisp_WLAN2,								"SSID2",						"EAPProvision2",				"WLAN2",				System.Drawing.Brushes.LightGreen),
			new COLUMNHEADER_ITEM(Resources.ColumnDisp_WLAN3,								"SSID3",						"EAPProvision3",				"WLAN3",				System.Drawing.Brushes.LimeGreen),
			new COLUMNHEADER_ITEM(Resources.ColumnDisp_WAN,									"EntryName",					"APNCertificate",				"WAN",					System.Drawing.Brushes.GreenYellow),
			new COLUMNHEADER_ITEM(Resources.ColumnDisp_LAN,									"LanIP",						"LanWINS2",						"LAN",					System.Drawing.Brushes.Turquoise),
			new COLUMNHEADER_ITEM(Resources.ColumnDisp_MMU,									"Connection",					"MMUPasswd",					"MMU",					System.Drawing.Brushes.SpringGreen),
			new COLUMNHEADER_ITEM(Resources.ColumnDisp_CTM,									"MDMServerIP",					"MDMServerPort",				"CTM",					System.Drawing.Brushes.Aquamarine)
		};

		/// <summary>
		/// Alternative header set with a single group, running from the IP column through
		/// EAPProvision3.
		/// </summary>
		private COLUMNHEADER_ITEM[] column_header_items1 = {
			new COLUMNHEADER_ITEM("WLAN",						"IP",							"EAPProvision3",				"WLAN",				    System.Drawing.Brushes.LightGray),
		};

		#endregion

		#region private functions.
		/// <summary>
		/// Builds the form; InitializeComponent must run first because the grid columns it creates
		/// are walked and replaced here.
		/// </summary>
		public MainForm() {
            InitializeComponent();
			// 選択肢の列は Status を表示して Value を持つセルにする（DataGridViewOptionComboBoxCell）
			foreach (DataGridViewColumn column in dataGridView.Columns)
			{
				// Each combo column gets a DataGridViewOptionComboBoxCell template that copies the
				// column's DataSource, DisplayMember and ValueMember, so new cells bind to the
				// same option list as the column.
				if (column is DataGridViewComboBoxColumn combo)
					combo.CellTemplate = new DataGridViewOptionComboBoxCell { DataSource = combo.DataSource, DisplayMember = combo.DisplayMember, ValueMember = combo.ValueMember };
			}
			// The designer title is kept so later title text can be built from this common part.
			m_strTitleCommonName = this.Text;

			// The length table is filled before the form loads, so any lookup in it during loading
			// finds its entries.
			InitDataLength();

			// Reads the saved print settings once at construction into the m_bInfoPrint and
			// m_bInfo2DPrint flags.
			KittingCommonClass obj = new KittingCommonClass();
			m_bInfoPrint = obj.GetInfoPrintSetting();
            m_bInfo2DPrint = obj.GetInfoPrint2DSymbology();
		}

		/// <summary>
		/// Fills m_hDataLength with one entry per column name. Setting a key that already exists
		/// through the Hashtable indexer replaces its value, so when a name appears twice the last
		/// line wins.
		/// </summary>
		private void InitDataLength() {
			m_hDataLength["Print"] = 0;
			m_hDataLength["Format"] = 0; // combo.
			m_hDataLength["Kind"] = 0; // combo.
			m_hDataLength["APNCertificate"] = 0; // combo.
			// Text columns carry their character limit, e.g. IP-style fields hold 15 characters,
			// enough for a dotted address such as 255.255.255.255.
			m_hDataLength["Number"] = 64;
			m_hDataLength["UserName"] = 16;
			m_hDataLength["IP"] = 15;
			m_hDataLength["Mask"] = 15;
			m_hDataLength["Gateway"] = 15;
			m_hDataLength["DNS1"] = 15;
			m_hDataLength["DNS2"] = 15;
			m_hDataLength["WINS1"] = 15;
			m_hDataLength["WINS2"] = 15;
			m_hDataLength["SSID"] = 16;
			m_hDataLength["EnableAddhock"] = 0;
			m_hDataLength["Sequrity"] = 0;
			m_hDataLength["KEY"] = 0; // special.
			m_hDataLength["WPAKeyIndex"] = 0;
			m_hDataLength["EAPUserName"] = 64;
			m_hDataLength["EAPPasswd"] = 64;
			m_hDataLength["EAPCertificate"] = 16;
			m_hDataLength["EAPDomain"] = 16;
			m_hDataLength["EAPDoCertify"] = 0;
			m_hDataLength["Connection"] = 0;
			m_hDataLength["MMUURL"] = 260;
			m_hDataLength["MMUAccount"] = 16;
			m_hDataLength["MMUPasswd"] = 8;
			m_hDataLength["Power"] = 0;
			m_hDataLength["PowerSave"] = 0;
			m_hDataLength["Kind"] = 0;
			m_hDataLength["RSSI"] = 0;
			// Both scan-channel columns allow up to 128 characters.
			m_hDataLength["ScanChannel"] = 128;
			m_hDataLength["ScanChannel2"] = 128;
			m_hDataLength["MaxScanTime"] = 0;
			m_hDataLength["AvailableTime"] = 0;
			m_hDataLength["RssiSpan"] = 0;
			m_hDataLength["LanIP"] = 15;
			m_hDataLength["LanMask"] = 15;
			m_hDataLength["LanGateway"] = 15;
			m_hDataLength["LanDNS1"] = 15;
			m_hDataLength["LanDNS2"] = 15;
			m_hDataLength["LanWINS1"] = 15;
			m_hDataLength["LanWINS2"] = 15;
			m_hDataLength["EntryName"] = 16;
			m_hDataLength["APN"] = 164;
			m_hDataLength["APNUserName"] = 64;
			m_hDataLength["APNUserPassword"] = 128;
			m_hDataLength["APNCertificate"] = 0;
			m_hDataLength["MDMServerIP"] = 15;
			m_hDataLength["MDMServerPort"] = 5;
			m_hDataLength["SSID2"] = 16;
			m_hDataLength["EnableAddhock2"] = 0;
			m_hDataLength["Sequrity2"] = 0;
			m_hDataLength["KEY2"] = 0; // special.
			m_hDataLength["WPAKeyIndex2"] = 0;
			m_hDataLength["EAPUserName2"] = 64;
			m_hDataLength["EAPPasswd2"] = 64;
			m_hDataLength["EAPCertificate2"] = 16;
			m_hDataLength["EAPDomain2"] = 16;
			m_hDataLength["EAPDoCertify2"] = 0;
			m_hDataLength["SSID3"] = 16;
			m_hDataLength["EnableAddhock3"] = 0;
			m_hDataLength["Sequrity3"] = 0;
			m_hDataLength["KEY3"] = 0; // special.
			m_hDataLength["WPAKeyIndex3"] = 0;
			m_hDataLength["EAPUserName3"] = 64;
			m_hDataLength["EAPPasswd3"] = 64;
			m_hDataLength["EAPCertificate3"] = 16;
			m_hDataLength["EAPDomain3"] = 16;
			m_hDataLength["EAPDoCertify3"] = 0;
			m_hDataLength["EAPAnonID"] = 64;
			m_hDataLength["EAPTunnel"] = 128;
			m_hDataLength["EAPMachine"] = 128;
			m_hDataLength["EAPProvision"] = 0;
			m_hDataLength["EAPAnonID2"] = 64;
			m_hDataLength["EAPTunnel2"] = 128;
			m_hDataLength["EAPMachine2"] = 128;
			m_hDataLength["EAPProvision2"] = 0;
			m_hDataLength["EAPAnonID3"] = 64;
			m_hDataLength["EAPTunnel3"] = 128;
			m_hDataLength["EAPMachine3"] = 128;
			m_hDataLength["EAPProvision3"] = 0;
			m_hDataLength["PreferredFreqBand"] = 0; // V4 added
			m_hDataLength["PreferredFreqBandLevel"] = 0; // V4 added
		}

		/// <summary>
		/// Runs once when the form is first shown. It finds the program folder, reads the
		/// culture-specific option file, then opens a project or imports a CSV according to the
		/// command line, and finally sets up column style, headers, widths and menus.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e) {
			// get my current position.
			m_strCurrectFolder = Assembly.GetExecutingAssembly().Location;
			// Location is the full path of the assembly file; GetDirectoryName removes the file
			// name so only its folder remains.
			m_strCurrectFolder = Path.GetDirectoryName(m_strCurrectFolder);
			// load option file
			dataOptionSet.ReadXml(Path.Combine(m_strCurrectFolder, "Option." + Resources.CultureString + ".dat"));

			// The form starts clean, so Save is enabled only by a loaded file name or a later
			// edit.
			m_bDirty = false;

			// Get and check parameters.
			string[] args = Environment.GetCommandLineArgs();
			// GetCommandLineArgs puts the executable path at index 0, so user arguments begin at
			// index 1.
			if (args.Length > 1) {
				// With "-i" the next argument must name an existing file ending in .csv; each
				// failed check shows its own code (-1, -3 or -4), exits the application and
				// returns, so the rest of the load is skipped.
				if (args[1].Equals("-i")) { // EXE引数に-iをとったとき  
					// check.
					if (args.Length < 3) {
						MessageBox.Show("Parameter err:" + (-1).ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						Application.Exit();
						return;
					}
					if (!File.Exists(args[2])) {
						MessageBox.Show("CSV file not found. err:" + (-3).ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						Application.Exit();
						return;
					}
					// Checks the last four characters in lower case, so "DATA.CSV" and "data.csv"
					// both pass.
					if (args[2].Substring(args[2].Length - 4, 4).ToLower() != ".csv") {
						MessageBox.Show("File suffix is not csv. err:" + (-4).ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						Application.Exit();
						return;
					}
					// import csv file.
					int nRet = ImportCSV(args[2]);
					// show result.
					if (nRet < 0) {
						// ImportCSV reports failure with a negative return; the message it left in
						// m_ErrorMessage is shown together with that code and the program exits.
						MessageBox.Show(m_ErrorMessage + " err:" + nRet.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						Application.Exit();
						return;
					}

				} else { // 引数がXMLファイルの場合  
					// check.
					if (!File.Exists(args[1])) {
						// Any first argument other than "-i" is taken as a project file path, and
						// it must exist.
						MessageBox.Show("XML file not found. err:" + (-3).ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						Application.Exit();
						return;
					}
					// read settings.
					OpenProject(args[1]);
				}
			} else { // EXE引数にXMLファイルを取らない場合  
				// With no arguments OpenProject is called with null.
				OpenProject(null);
			}

            // On Windows 10 and later the combo columns are drawn as real combo boxes with flat
            // styling.
            if (KittingCommonClass.afterWin10())
            {
                // win10 display style.
                Format.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                APNCertificate.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                Connection.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                EAPProvision2.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                EAPProvision3.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                EAPProvision.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                Format.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                Kind.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                PreferredFreqBand.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                Sequrity2.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                Sequrity3.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                Sequrity.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                WPAKeyIndex2.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                WPAKeyIndex3.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                WPAKeyIndex.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                // win10 flat style.
                Format.FlatStyle = FlatStyle.Flat;
                APNCertificate.FlatStyle = FlatStyle.Flat;
                Connection.FlatStyle = FlatStyle.Flat;
                EAPProvision2.FlatStyle = FlatStyle.Flat;
                EAPProvision3.FlatStyle = FlatStyle.Flat;
                EAPProvision.FlatStyle = FlatStyle.Flat;
                Format.FlatStyle = FlatStyle.Flat;
                Kind.FlatStyle = FlatStyle.Flat;
                PreferredFreqBand.FlatStyle = FlatStyle.Flat;
                Sequrity2.FlatStyle = FlatStyle.Flat;
                Sequrity3.FlatStyle = FlatStyle.Flat;
                Sequrity.FlatStyle = FlatStyle.Flat;
                WPAKeyIndex2.FlatStyle = FlatStyle.Flat;
                WPAKeyIndex3.FlatStyle = FlatStyle.Flat;
                WPAKeyIndex.FlatStyle = FlatStyle.Flat;
            }

            // COLUMNHEADER setting load.
            COLUMNHEADER_ITEM_setting_load();
            // columnwidthはここで再計算する・2011.07.11
            calc_column_width2();

			// ヘッダ情報の表示・非表示化
			hide_unhide_header();

			// column view style menu sync to menu and ToolStrip
			MainMenuStatusSyncronize();
		}

		/// <summary>
		/// Enables the menu items that need rows, and Save once there is something to save.
		/// </summary>
		private void MainMenuStatusSyncronize() {
			// Row-dependent items are enabled only when the "Data" table has at least one row. For
			// example, a new, unedited project with no file name and no rows disables all of these
			// items, Save included.
			bool bRows = dataWLANSet.Tables["Data"].Rows.Count > 0;
			// Save is enabled after any edit, or whenever a file name is already set, even with no
			// unsaved changes.
			SaveStripMenuItem.Enabled = m_bDirty || m_strEditingFileName != "";
			CSVExportStripMenuItem.Enabled = bRows;
			PrintStripMenuItem.Enabled = bRows;
			PrintPreviewStripMenuItem.Enabled = bRows;
			selectAllToolStripMenuItem.Enabled = bRows;
			deselectAllToolStripMenuItem.Enabled = bRows;
			editSettingsToolStripMenuItem.Enabled = bRows;
			editRowToolStripMenuItem.Enabled = bRows;
		}

		private void ColumnViewStyleChange() {
		}
		private void ColumnViewStripMenuItem_DisplayStyleChanged(object sender, EventArgs e) {
		}

		private void ColumnViewStripMenuItem_DropDownOpened(object sender, EventArgs e) {
		}

		/// <summary>
		/// After each row is painted, writes its 1-based row number into the row header.
		/// </summary>
		private void dataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
			Rectangle headerBounds;
			Rectangle Tmp = e.RowBounds;
			Point TmpPoint = Tmp.Location;

			// The text box is the row header's width less 4 pixels, which leaves a small right
			// margin, and the row's full height.
			headerBounds = new Rectangle(TmpPoint.X, e.RowBounds.Location.Y, dataGridView.RowHeadersWidth - 4, e.RowBounds.Height);
			// RowIndex is zero-based, so row 0 shows "1"; the text is right-aligned and centred
			// vertically in the header's font and colour.
			TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dataGridView.RowHeadersDefaultCellStyle.Font, headerBounds, dataGridView.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
		}
		#endregion
	}
}

/*
 * Declares the state of a Windows Forms main window that holds its rows in DataSet tables, shows
 * them in a DataGridView and prints through a PrintDocument with a preview dialog. Integer
 * constants give result codes, bit flags, barcode part indices and information-print sizes. The
 * rest are the form's menus, dialogs, grid columns and DataTable columns, plus the fields for
 * unsaved-change tracking and print progress. Dispose frees the components container and then the
 * Form itself.
 */
namespace WlanBarcodePrinter
{
    using System.Data;
    using System.Windows.Forms;
    using System.Drawing.Printing;
    using System.ComponentModel;

    public partial class MainForm : Form
    {
        #region エラー定数

        /// <summary>
        /// Zero is the only success value; every error code below is a distinct negative number, so
        /// a caller can test any failure with a single less-than-zero check.
        /// </summary>
        private const int ERROR_NORMAL = 0;
        /// <summary>
        /// The -1 to -11 codes run in an unbroken sequence, so a new code would take -12 to stay
        /// unique.
        /// </summary>
        private const int ERROR_ARGUMENT_WRING = -1;
        private const int ERROR_COLUMNS_COUNT = -2;
        private const int ERROR_FILE_NOT_FOUND = -3;
        private const int ERROR_WRONG_SUFFIX = -4;
        private const int ERROR_DATA_TOO_LONG = -5;
        private const int ERROR_DATA_FORMAT_WRONG = -6;
        private const int ERROR_DATA_OUTOFRANGE = -7;
        private const int ERROR_ILLEGAL_COLUMN = -8;
        private const int ERROR_CSV_FORMAT = -9;
        private const int ERROR_WAN_SETTINGS = -10;
        /// <summary>
        /// An empty value has its own code (-11), apart from the too-long, wrong-format and
        /// out-of-range codes (-5 to -7).
        /// </summary>
        private const int ERROR_DATA_EMPTY = -11;
        #endregion

        #region 連番印刷用フラグ
        /// <summary>
        /// Each flag is a single bit (0x1 and 0x4 here, 0x10 below), so they can be combined with |
        /// into one int and tested with &amp;; for example 0x1 | 0x4 gives 0x5, and 0x5 &amp; 0x4
        /// is non-zero.
        /// </summary>
        private const int flgBarCodeCount = 0x1;//0001
        private const int flgBarCodeID = 0x4;//0100
        #endregion

        #region フラグ
        /// <summary>
        /// Bit 0x10 does not overlap flgBarCodeCount (0x1) or flgBarCodeID (0x4), so it can share
        /// the same int with them.
        /// </summary>
        private const int flgMMUURL = 0x10;           // URL
        #endregion

        #region バーコード印刷用領域フラグ
        /// <summary>
        /// The part indices run 0 to 6 with no gaps, so they can index an array of seven parts.
        /// WLAN, LAN, WAN and MDM take 0 to 3, and the extra SSIDs and the URL follow.
        /// </summary>
        private const int BARCODE_PART_WLAN = 0;
        private const int BARCODE_PART_LAN = 1;
        private const int BARCODE_PART_WAN = 2;
        private const int BARCODE_PART_MDM = 3;
        private const int BARCODE_PART_SSID2 = 4;
        private const int BARCODE_PART_SSID3 = 5;
        /// <summary>
        /// The URL part is the last index, 6, so any new part would take 7, and any array sized by
        /// these indices would need to grow.
        /// </summary>
        private const int BARCODE_PART_MMUURL = 6;
        #endregion

        #region 情報印刷領域設定
        /// <summary>
        /// Fixed sizes for information printing: two per-page counts plus two maximums whose names
        /// carry V3 and V4.
        /// </summary>
        private const int InfoMAX_V3 = 112;
        /// <summary>
        /// The first-page and second-page counts differ (51 against 85), so code that splits items
        /// across pages has to pick the count by page.
        /// </summary>
        private const int nInfoAreaCountPerPage1 = 51;
        private const int nInfoAreaCountPerPage2 = 85;
        private const int InfoMAX_V4 = 115;
        #endregion

        #region データメンバー
        // Designerに関係する変数

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.MenuStrip menuMainStrip;
        private System.Windows.Forms.ToolStripMenuItem FileStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NewOpenStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem SaveStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveAsStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem RecentStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem EndStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PrintStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem HelpStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem VersionStripMenuItem;
        /// <summary>
        /// The menu and status strip fields above and below are created and wired in the designer
        /// part of this partial class, which is where components is also filled.
        /// </summary>
        private System.Windows.Forms.StatusStrip statusStrip1;

        /// <summary>
        /// One DataSet owns all the DataTables declared below, so the grid's data and the lookup
        /// tables travel together.
        /// </summary>
        private DataSet dataWLANSet;

        /// <summary>
        /// dataTable1 is the table whose columns are the many per-row settings fields (Print, IP,
        /// Mask, SSID, keys, EAP and so on) declared below.
        /// </summary>
        private DataTable dataTable1;


        /// <summary>
        /// The security table pairs a name column with a value column. The kind, connection, APN
        /// certificate and EAP provision tables below use the same name/value shape.
        /// </summary>
        private DataTable dataTableSequrity;
        private DataColumn dataSequrityName;
        private DataColumn dataSequrityValue;

        private DataTable dataTableAPNCertificate;
        private DataColumn dataAPNCertificateName;
        private DataColumn dataAPNCertificateValue;
        private DataColumn dataPrint;
        private DataColumn dataIP;
        private DataColumn dataMask;
        private DataColumn dataGateway;
        private DataColumn dataDNS1;
        private DataColumn dataDNS2;
        private DataColumn dataWINS1;
        private DataColumn dataWINS2;
        private DataColumn dataSSID;
        private DataColumn dataSequrity;
        private DataColumn dataKEY;
        private DataColumn dataPower;
        private DataColumn dataPowerSave;
        private DataColumn dataKind;
        private DataColumn dataRSSI;

        private DataTable dataTableKind;
        private DataColumn dataKindName;
        private DataColumn dataKindValue;
        private DataColumn dataNumber;

        /// <summary>
        /// dataConnection sits among the row setting columns. The table right after it holds the
        /// name/value pairs for that setting.
        /// </summary>
        private DataColumn dataConnection;
        private DataTable dataTableConnection;
        private DataColumn dataConnectionName;
        private DataColumn dataConnectionValue;
        private DataColumn dataServIP;
        private DataColumn dataAccount;
        private DataColumn dataPasswd;
        private DataColumn dataWPAKeyIndex;

        private DataColumn dataEAPUserName;
        private DataColumn dataEAPPasswd;
        private DataColumn dataEAPDomain;

        private DataColumn dataEnableAddhock;

        private DataColumn dataScanChannel;
        private DataColumn dataMaxScanTime;
        private DataColumn dataAvailableTime;
        private DataColumn dataRssiSpan;
        private DataColumn dataEAPDoCertify;
        /// <summary>
        /// The context menu's cut, copy and paste items repeat the edit items of the main Edit menu
        /// declared later.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem CutStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopyStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PasteStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        /// <summary>
        /// The open and save file dialogs are kept as fields, so each later use shares the same
        /// dialog instance and its settings.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private DataColumn dataUserName;
        /// <summary>
        /// The two print menu items (RenbanStripMenuItem and SameStripMenuItem) sit beside the
        /// flgBarCodeCount and flgBarCodeID flags above.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem RenbanStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SameStripMenuItem;
        private DataTable dataTable2;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        /// <summary>
        /// printDocument is the document that printPreviewDialog shows, and printing runs page by
        /// page through its PrintPage events.
        /// </summary>
        private PrintDocument printDocument;
        private PrintPreviewDialog printPreviewDialog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem EditStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MainCutStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MainCopyStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MainPasteStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MainDeleteStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddDownRowStripMenuItem;
        /// <summary>
        /// The status strip labels come in pairs with plain labels between them. toolMojisuLabel
        /// and toolMaxMojiLabel sit next to the m_nMaxInputLength length check.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolInfoLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolMojisuLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolMaxMojiLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripMenuItem PrintPreviewStripMenuItem;
        private DataColumn dataColumn3;
        private System.Windows.Forms.ToolStripMenuItem CSVExportStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
        /// <summary>
        /// dataTable3's format columns (name, value, version, OS) match the new-format and
        /// CTM-format tables further down in shape.
        /// </summary>
        private DataTable dataTable3;
        private DataColumn dataFormatName;
        private DataColumn dataFormatValue;
        private DataColumn dataFormatVersion;
        private DataColumn dataFormatOS;
        private DataColumn dataFormat;
        private DataColumn dataScanChannel2;
        private DataColumn dataLanIP;
        private DataColumn dataLanMask;
        private DataColumn dataLanGateway;
        private DataColumn dataLanDNS1;
        private DataColumn dataLanDNS2;
        private DataColumn dataLanWINS1;
        private DataColumn dataLanWINS2;
        private System.Windows.Forms.ToolStripMenuItem InsertDownRowStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CSVImportStripMenuItem;
        private DataColumn dataEntryName;
        private DataColumn dataAPN;
        private DataColumn dataAPNUserName;
        private DataColumn dataAPNUserPassword;
        private DataColumn dataAPNCertificate;
        private DataColumn dataMDMServerIP;
        private DataColumn dataMDMServerPort;
        /// <summary>
        /// The SSID2 block repeats the ad-hoc, security, key, key index and EAP columns for a
        /// second network. The SSID3 block repeats them for a third, matching BARCODE_PART_SSID2
        /// and BARCODE_PART_SSID3.
        /// </summary>
        private DataColumn dataSSID2;
        private DataColumn dataEnableAddhock2;
        private DataColumn dataSequrity2;
        private DataColumn dataKEY2;
        private DataColumn dataWPAKeyIndex2;
        private DataColumn dataEAPUserName2;
        private DataColumn dataEAPPasswd2;
        private DataColumn dataEAPCertificate2;
        private DataColumn dataEAPDomain2;
        private DataColumn dataEAPDoCertify2;
        private DataColumn dataSSID3;
        private DataColumn dataEnableAddhock3;
        private DataColumn dataSequrity3;
        private DataColumn dataKEY3;
        private DataColumn dataWPAKeyIndex3;
        private DataColumn dataEAPUserName3;
        private DataColumn dataEAPPasswd3;
        private DataColumn dataEAPCertificate3;
        private DataColumn dataEAPDomain3;
        private DataColumn dataEAPDoCertify3;
        private System.Windows.Forms.ToolStripMenuItem PrintOptionStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn IPAddress;
        private DataColumn dataEAPAnonID;
        private DataColumn dataEAPTunnel;
        private DataColumn dataEAPMachine;
        private DataColumn dataEAPProvision;
        /// <summary>
        /// The EAP provision table is the name/value list for the EAPProvision, EAPProvision2 and
        /// EAPProvision3 columns.
        /// </summary>
        private DataTable dataTableEAPProvision;
        private DataColumn dataEAPProvisionName;
        private DataColumn dataEAPProvisionValue;
        private DataColumn dataEAPAnonID2;
        private DataColumn dataEAPTunnel2;
        private DataColumn dataEAPMachine2;
        private DataColumn dataEAPProvision2;
        private DataColumn dataEAPAnonID3;
        private DataColumn dataEAPTunnel3;
        private DataColumn dataEAPMachine3;
        private DataColumn dataEAPProvision3;
        /// <summary>
        /// In this table each row joins a security name and value with its Android flag, version,
        /// type, authentication, encryption and the flags for which key and EAP fields apply.
        /// </summary>
        private DataTable dataTable_sequrity_enc_auth;
        private DataColumn dataColumn_Sequrity_Auth_Enc_Android;
        private DataColumn dataColumn_Sequrity_Auth_Enc_Version;
        private DataColumn dataColumn_Sequrity_Auth_Enc_Type;
        private DataColumn dataColumn_Sequrity_Auth_Enc_Authentication;
        private DataColumn dataColumn_Sequrity_Auth_Enc_Encryption;
        private DataColumn dataColumn_Sequrity_Auth_Enc_Value;
        private DataColumn dataColumn_Sequrity_Auth_Enc_KEY;
        private DataColumn dataColumn_Sequrity_Auth_Enc_Index;
        private DataColumn dataColumn_Sequrity_Auth_Enc_EAPUser;
        private DataColumn dataColumn_Sequrity_Auth_Enc_EAPPasswd;
        private DataColumn dataColumn_Sequrity_Auth_Enc_EAPCert;
        private DataColumn dataColumn_Sequrity_Auth_Enc_EAPDomain;
        private DataColumn dataColumn_Sequrity_Auth_Enc_EAPCertCheck;
        private DataColumn dataColumn_Sequrity_Auth_Enc_EAPAnonymousUser;
        private DataColumn dataColumn_Sequrity_Auth_Enc_TunnelPAC;
        private DataColumn dataColumn_Sequrity_Auth_Enc_MachinePAC;
        private DataColumn dataColumn_Sequrity_Auth_Enc_Provisioning;
        /// <summary>
        /// The preferred frequency band has a band column and a level column. The table below holds
        /// the band's status/value pairs.
        /// </summary>
        private DataColumn dataColumnPreferredFreqBand;
        private DataColumn dataColumnPreferredFreqBandLevel;
        private DataTable dataTable_PreferredFreqBand;
        private DataColumn dataColumn_PreferredFreqBand_Status;
        private DataColumn dataColumn_PreferredFreqBand_Value;
        private ToolStripMenuItem editRowToolStripMenuItem;
        private ToolStripMenuItem appendEditToolStripMenuItem;
        /// <summary>
        /// dataGridView shows dataTable1's columns through the DataGridView*Column fields declared
        /// below. Check box columns hold the boolean settings, and combo box columns hold the ones
        /// with a fixed list.
        /// </summary>
        private DataGridView dataGridView;
        private Panel panel1;
        private Label label1;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel2;
        private ToolStripMenuItem viewVToolStripMenuItem;
        private ToolStripMenuItem hideUnideColumnToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem editSettingsToolStripMenuItem;
        private ToolStripMenuItem appendAndEditSettingsToolStripMenuItem;
        /// <summary>
        /// The new-format and CTM-format tables each have status, value and version columns. They
        /// differ in their fourth column: CTM against OS.
        /// </summary>
        private DataTable dataTableNewFormat;
        private DataColumn dataColumnNewFormatStatus;
        private DataColumn dataColumnNewFormatValue;
        private DataColumn dataColumnNewFormatVersion;
        private DataColumn dataColumnNewFormatCTM;
        private DataTable dataTable4;
        private DataColumn dataColumnCTMFormatStatus;
        private DataColumn dataColumnCTMFormatValue;
        private DataColumn dataColumnCTMFormatVersion;
        private DataColumn dataColumnCTMFormatOS;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripMenuItem deselectAllToolStripMenuItem;
        /// <summary>
        /// Print is a check box column, and select-all and deselect-all above are menu items for
        /// it. m_drPrintArray below stores rows as DataRow.
        /// </summary>
        private DataGridViewCheckBoxColumn Print;
        private DataGridViewTextBoxColumn UserName;
        private DataGridViewTextBoxColumn IP;
        private DataGridViewTextBoxColumn Mask;
        private DataGridViewTextBoxColumn Gateway;
        private DataGridViewTextBoxColumn DNS1;
        private DataGridViewTextBoxColumn DNS2;
        private DataGridViewTextBoxColumn WINS1;
        private DataGridViewTextBoxColumn WINS2;
        private DataGridViewCheckBoxColumn Power;
        private DataGridViewCheckBoxColumn PowerSave;
        private DataGridViewComboBoxColumn Kind;
        private DataGridViewTextBoxColumn RSSI;
        private DataGridViewTextBoxColumn ScanChannel;
        private DataGridViewTextBoxColumn ScanChannel2;
        private DataGridViewTextBoxColumn MaxScanTime;
        private DataGridViewTextBoxColumn AvailableTime;
        private DataGridViewTextBoxColumn RssiSpan;
        private DataGridViewComboBoxColumn PreferredFreqBand;
        private DataGridViewTextBoxColumn PreferredFreqBandLevel;
        private DataGridViewTextBoxColumn EAPAnonID;
        private DataGridViewTextBoxColumn EAPTunnel;
        private DataGridViewTextBoxColumn EAPMachine;
        private DataGridViewComboBoxColumn EAPProvision;
        private DataGridViewTextBoxColumn SSID2;
        private DataGridViewCheckBoxColumn EnableAddhock2;
        private DataGridViewComboBoxColumn WPAKeyIndex2;
        private DataGridViewTextBoxColumn EAPDomain2;
        private DataGridViewCheckBoxColumn EAPDoCertify2;
        private DataGridViewTextBoxColumn EAPAnonID2;
        private DataGridViewTextBoxColumn EAPTunnel2;
        private DataGridViewTextBoxColumn EAPMachine2;
        private DataGridViewComboBoxColumn EAPProvision2;
        private DataGridViewTextBoxColumn SSID3;
        private DataGridViewCheckBoxColumn EnableAddhock3;
        private DataGridViewComboBoxColumn WPAKeyIndex3;
        private DataGridViewTextBoxColumn EAPDomain3;
        private DataGridViewCheckBoxColumn EAPDoCertify3;
        private DataGridViewTextBoxColumn EAPAnonID3;
        private DataGridViewTextBoxColumn EAPTunnel3;
        private DataGridViewTextBoxColumn EAPMachine3;
        private DataGridViewComboBoxColumn EAPProvision3;
        private DataGridViewTextBoxColumn APNUserName;
        private DataGridViewTextBoxColumn APNUserPassword;
        private DataGridViewComboBoxColumn APNCertificate;
        private DataGridViewTextBoxColumn LanIP;
        private DataGridViewTextBoxColumn LanMask;
        private DataGridViewTextBoxColumn LanGateway;
        private DataGridViewTextBoxColumn LanDNS1;
        private DataGridViewTextBoxColumn LanDNS2;
        private DataGridViewTextBoxColumn LanWINS1;
        private DataGridViewTextBoxColumn LanWINS2;
        private DataGridViewTextBoxColumn MMUAccount;
        private DataGridViewTextBoxColumn MMUPasswd;

        /// <summary>
        /// m_bDirty records that there are edits not yet saved.
        /// </summary>
        private bool m_bDirty;                  // Dirty flag
        /// <summary>
        /// A second flag kept apart from m_bDirty, so the SetDirty step can hold its own state
        /// without changing the saved/unsaved flag directly.
        /// </summary>
        private bool m_bDirtyNow;               // SetDirty用

        /// <summary>
        /// m_drPrintArray holds the DataRows to print, and m_nPrintingRow indexes into it.
        /// </summary>
        private DataRow[] m_drPrintArray;       // バーコード印刷用、印刷制御データ配列
        /// <summary>
        /// This is a field rather than a local, so the position survives between separate calls.
        /// Each call can continue from the next row instead of restarting at row 0.
        /// </summary>
        private int m_nPrintingRow;             // バーコード印刷用印刷ポインター
        /// <summary>
        /// m_nMaxInputLength is the length limit used when checking a string, held as a field so it
        /// can change with the column being edited.
        /// </summary>
        private int m_nMaxInputLength;          // 文字列チェック用
        /// <summary>
        /// Starts as Descending, so the first use of this field as a sort order sorts descending
        /// unless it is flipped first.
        /// </summary>
        private ListSortDirection m_sortDirection = ListSortDirection.Descending; // 並び替え用

        // 情報印刷用領域
        private bool m_bInfoPrint;              // 情報印刷時かどうか
        /// <summary>
        /// A read-only view of m_bInfoPrint; with no setter, only assignments to m_bInfoPrint
        /// change what it returns.
        /// </summary>
        private bool nw_printinfo { get { return m_bInfoPrint; } }  // 情報印刷の選択（m_bInfoPrint）
        /// <summary>
        /// flg holds a combination of the flgBarCodeCount, flgBarCodeID and flgMMUURL bits, and it
        /// controls numbering while printing.
        /// </summary>
        private int flg;                        // 印刷時の連番control用

        // 連番プリント用領域
        private PrintProgressDialog ppd = null;    // 進捗ダイアログ
        /// <summary>
        /// sc holds a status-like integer, and it sits next to the progress dialog field ppd, which
        /// starts as null.
        /// </summary>
        private int sc;                     // ステータスコードのようなもの

        #endregion


        /// <summary>
        /// The standard Form dispose override: disposing is true on an explicit Dispose and false
        /// when called from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true. The null check covers
            // forms where the designer never created the container.
            if (disposing && (components != null))
            {
                // Disposing the container also disposes each component added to it.
                components.Dispose();
            }
            // The base call runs in both cases, so the Form's own resources are released even when
            // disposing is false or components is null.
            base.Dispose(disposing);
        }
    }
}

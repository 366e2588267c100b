namespace WlanBarcodePrinter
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
            this.menuMainStrip = new System.Windows.Forms.MenuStrip();
            this.FileStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewOpenStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAsStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CSVImportStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CSVExportStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RecentStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintOptionStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintPreviewStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EndStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainCutStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainCopyStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainPasteStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainDeleteStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertDownRowStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddDownRowStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deselectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.appendAndEditSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideUnideColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.VersionStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CutStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RenbanStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SameStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.appendEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolInfoLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolMojisuLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolMaxMojiLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.dataWLANSet = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataPrint = new System.Data.DataColumn();
            this.dataFormat = new System.Data.DataColumn();
            this.dataNumber = new System.Data.DataColumn();
            this.dataUserName = new System.Data.DataColumn();
            this.dataIP = new System.Data.DataColumn();
            this.dataMask = new System.Data.DataColumn();
            this.dataGateway = new System.Data.DataColumn();
            this.dataDNS1 = new System.Data.DataColumn();
            this.dataDNS2 = new System.Data.DataColumn();
            this.dataWINS1 = new System.Data.DataColumn();
            this.dataWINS2 = new System.Data.DataColumn();
            this.dataPower = new System.Data.DataColumn();
            this.dataPowerSave = new System.Data.DataColumn();
            this.dataKind = new System.Data.DataColumn();
            this.dataRSSI = new System.Data.DataColumn();
            this.dataScanChannel = new System.Data.DataColumn();
            this.dataScanChannel2 = new System.Data.DataColumn();
            this.dataMaxScanTime = new System.Data.DataColumn();
            this.dataAvailableTime = new System.Data.DataColumn();
            this.dataRssiSpan = new System.Data.DataColumn();
            this.dataSSID = new System.Data.DataColumn();
            this.dataEnableAddhock = new System.Data.DataColumn();
            this.dataSequrity = new System.Data.DataColumn();
            this.dataKEY = new System.Data.DataColumn();
            this.dataWPAKeyIndex = new System.Data.DataColumn();
            this.dataEAPUserName = new System.Data.DataColumn();
            this.dataEAPPasswd = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataEAPDomain = new System.Data.DataColumn();
            this.dataEAPDoCertify = new System.Data.DataColumn();
            this.dataSSID2 = new System.Data.DataColumn();
            this.dataEnableAddhock2 = new System.Data.DataColumn();
            this.dataSequrity2 = new System.Data.DataColumn();
            this.dataKEY2 = new System.Data.DataColumn();
            this.dataWPAKeyIndex2 = new System.Data.DataColumn();
            this.dataEAPUserName2 = new System.Data.DataColumn();
            this.dataEAPPasswd2 = new System.Data.DataColumn();
            this.dataEAPCertificate2 = new System.Data.DataColumn();
            this.dataEAPDomain2 = new System.Data.DataColumn();
            this.dataEAPDoCertify2 = new System.Data.DataColumn();
            this.dataSSID3 = new System.Data.DataColumn();
            this.dataEnableAddhock3 = new System.Data.DataColumn();
            this.dataSequrity3 = new System.Data.DataColumn();
            this.dataKEY3 = new System.Data.DataColumn();
            this.dataWPAKeyIndex3 = new System.Data.DataColumn();
            this.dataEAPUserName3 = new System.Data.DataColumn();
            this.dataEAPPasswd3 = new System.Data.DataColumn();
            this.dataEAPCertificate3 = new System.Data.DataColumn();
            this.dataEAPDomain3 = new System.Data.DataColumn();
            this.dataEAPDoCertify3 = new System.Data.DataColumn();
            this.dataEntryName = new System.Data.DataColumn();
            this.dataAPN = new System.Data.DataColumn();
            this.dataAPNUserName = new System.Data.DataColumn();
            this.dataAPNUserPassword = new System.Data.DataColumn();
            this.dataAPNCertificate = new System.Data.DataColumn();
            this.dataLanIP = new System.Data.DataColumn();
            this.dataLanMask = new System.Data.DataColumn();
            this.dataLanGateway = new System.Data.DataColumn();
            this.dataLanDNS1 = new System.Data.DataColumn();
            this.dataLanDNS2 = new System.Data.DataColumn();
            this.dataLanWINS1 = new System.Data.DataColumn();
            this.dataLanWINS2 = new System.Data.DataColumn();
            this.dataConnection = new System.Data.DataColumn();
            this.dataServIP = new System.Data.DataColumn();
            this.dataAccount = new System.Data.DataColumn();
            this.dataPasswd = new System.Data.DataColumn();
            this.dataMDMServerIP = new System.Data.DataColumn();
            this.dataMDMServerPort = new System.Data.DataColumn();
            this.dataColumnPreferredFreqBand = new System.Data.DataColumn();
            this.dataColumnPreferredFreqBandLevel = new System.Data.DataColumn();
            this.dataEAPAnonID = new System.Data.DataColumn();
            this.dataEAPTunnel = new System.Data.DataColumn();
            this.dataEAPMachine = new System.Data.DataColumn();
            this.dataEAPProvision = new System.Data.DataColumn();
            this.dataEAPAnonID2 = new System.Data.DataColumn();
            this.dataEAPTunnel2 = new System.Data.DataColumn();
            this.dataEAPMachine2 = new System.Data.DataColumn();
            this.dataEAPProvision2 = new System.Data.DataColumn();
            this.dataEAPAnonID3 = new System.Data.DataColumn();
            this.dataEAPTunnel3 = new System.Data.DataColumn();
            this.dataEAPMachine3 = new System.Data.DataColumn();
            this.dataEAPProvision3 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataOptionSet = new System.Data.DataSet();
            this.dataTableSequrity = new System.Data.DataTable();
            this.dataSequrityName = new System.Data.DataColumn();
            this.dataSequrityValue = new System.Data.DataColumn();
            this.dataTableAPNCertificate = new System.Data.DataTable();
            this.dataAPNCertificateName = new System.Data.DataColumn();
            this.dataAPNCertificateValue = new System.Data.DataColumn();
            this.dataTableKind = new System.Data.DataTable();
            this.dataKindName = new System.Data.DataColumn();
            this.dataKindValue = new System.Data.DataColumn();
            this.dataTableConnection = new System.Data.DataTable();
            this.dataConnectionName = new System.Data.DataColumn();
            this.dataConnectionValue = new System.Data.DataColumn();
            this.dataTable3 = new System.Data.DataTable();
            this.dataFormatName = new System.Data.DataColumn();
            this.dataFormatValue = new System.Data.DataColumn();
            this.dataFormatVersion = new System.Data.DataColumn();
            this.dataFormatOS = new System.Data.DataColumn();
            this.dataTableEAPProvision = new System.Data.DataTable();
            this.dataEAPProvisionName = new System.Data.DataColumn();
            this.dataEAPProvisionValue = new System.Data.DataColumn();
            this.dataTable_sequrity_enc_auth = new System.Data.DataTable();
            this.dataColumn_Sequrity_Auth_Enc_Android = new System.Data.DataColumn();
            this.dataColumn_Sequrity_Auth_Enc_Version = new System.Data.DataColumn();
            this.dataColumn_Sequrity_Auth_Enc_Type = new System.Data.DataColumn();
            this.dataColumn_Sequrity_Auth_Enc_Authentication = new System.Data.DataColumn();
            this.dataColumn_Sequrity_Auth_Enc_Encryption = new System.Data.DataColumn();
            this.dataColumn_Sequrity_Auth_Enc_Value = new System.Data.DataColumn();
            this.dataColumn_Sequrity_Auth_Enc_KEY = new System.Data.DataColumn();
            this.dataColumn_Sequrity_Auth_Enc_Index = new System.Data.DataColumn();
            this.dataColumn_Sequrity_Auth_Enc_EAPUser = new System.Data.DataColumn();
            this.dataColumn_Sequrity_Auth_Enc_EAPPasswd = new System.Data.DataColumn();
            this.dataColumn_Sequrity_Auth_Enc_EAPCert = new System.Data.DataColumn();
            this.dataColumn_Sequrity_Auth_Enc_EAPDomain = new System.Data.DataColumn();
            this.dataColumn_Sequrity_Auth_Enc_EAPCertCheck = new System.Data.DataColumn();
            this.dataColumn_Sequrity_Auth_Enc_EAPAnonymousUser = new System.Data.DataColumn();
            this.dataColumn_Sequrity_Auth_Enc_TunnelPAC = new System.Data.DataColumn();
            this.dataColumn_Sequrity_Auth_Enc_MachinePAC = new System.Data.DataColumn();
            this.dataColumn_Sequrity_Auth_Enc_Provisioning = new System.Data.DataColumn();
            this.dataTable_PreferredFreqBand = new System.Data.DataTable();
            this.dataColumn_PreferredFreqBand_Status = new System.Data.DataColumn();
            this.dataColumn_PreferredFreqBand_Value = new System.Data.DataColumn();
            this.dataTableNewFormat = new System.Data.DataTable();
            this.dataColumnNewFormatStatus = new System.Data.DataColumn();
            this.dataColumnNewFormatValue = new System.Data.DataColumn();
            this.dataColumnNewFormatVersion = new System.Data.DataColumn();
            this.dataColumnNewFormatCTM = new System.Data.DataColumn();
            this.dataTable4 = new System.Data.DataTable();
            this.dataColumnCTMFormatStatus = new System.Data.DataColumn();
            this.dataColumnCTMFormatValue = new System.Data.DataColumn();
            this.dataColumnCTMFormatVersion = new System.Data.DataColumn();
            this.dataColumnCTMFormatOS = new System.Data.DataColumn();
            this.dataTableWPAKeyIndex = new System.Data.DataTable();
            this.dataWPAKeyIndexName = new System.Data.DataColumn();
            this.dataWPAKeyIndexValue = new System.Data.DataColumn();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.Print = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Format = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mask = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gateway = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DNS1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DNS2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WINS1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WINS2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Power = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PowerSave = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Kind = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.RSSI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScanChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScanChannel2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxScanTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AvailableTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RssiSpan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PreferredFreqBand = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.PreferredFreqBandLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EnableAddhock = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Sequrity = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.KEY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WPAKeyIndex = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.EAPUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EAPPasswd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EAPCertificate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EAPDomain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EAPDoCertify = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.EAPAnonID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EAPTunnel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EAPMachine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EAPProvision = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.SSID2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EnableAddhock2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Sequrity2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.KEY2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WPAKeyIndex2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.EAPUserName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EAPPasswd2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EAPCertificate2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EAPDomain2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EAPDoCertify2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.EAPAnonID2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EAPTunnel2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EAPMachine2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EAPProvision2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.SSID3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EnableAddhock3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Sequrity3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.KEY3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WPAKeyIndex3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.EAPUserName3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EAPPasswd3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EAPCertificate3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EAPDomain3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EAPDoCertify3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.EAPAnonID3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EAPTunnel3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EAPMachine3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EAPProvision3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.EntryName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.APN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.APNUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.APNUserPassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.APNCertificate = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.LanIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LanMask = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LanGateway = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LanDNS1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LanDNS2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LanWINS1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LanWINS2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Connection = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.MMUURL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MMUAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MMUPasswd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MDMServerIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MDMServerPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tbCommonTitle = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.menuMainStrip.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataWLANSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOptionSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableSequrity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableAPNCertificate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableKind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableEAPProvision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable_sequrity_enc_auth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable_PreferredFreqBand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableNewFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableWPAKeyIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMainStrip
            // 
            this.menuMainStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileStripMenuItem,
            this.EditStripMenuItem,
            this.viewVToolStripMenuItem,
            this.HelpStripMenuItem});
            this.menuMainStrip.Location = new System.Drawing.Point(0, 0);
            this.menuMainStrip.Name = "menuMainStrip";
            this.menuMainStrip.Size = new System.Drawing.Size(1008, 24);
            this.menuMainStrip.TabIndex = 0;
            this.menuMainStrip.Text = "menuStrip1";
            // 
            // FileStripMenuItem
            // 
            this.FileStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewOpenStripMenuItem,
            this.OpenStripMenuItem,
            this.toolStripSeparator1,
            this.SaveStripMenuItem,
            this.SaveAsStripMenuItem,
            this.toolStripSeparator2,
            this.CSVImportStripMenuItem,
            this.CSVExportStripMenuItem,
            this.RecentStripMenuItem,
            this.toolStripSeparator3,
            this.PrintOptionStripMenuItem,
            this.PrintPreviewStripMenuItem,
            this.PrintStripMenuItem,
            this.toolStripSeparator4,
            this.EndStripMenuItem});
            this.FileStripMenuItem.Name = "FileStripMenuItem";
            this.FileStripMenuItem.Size = new System.Drawing.Size(80, 22);
            this.FileStripMenuItem.Text = "ファイル(&F)";
            this.FileStripMenuItem.DropDownOpening += new System.EventHandler(this.FileStripMenuItem_DropDownOpening);
            // 
            // NewOpenStripMenuItem
            // 
            this.NewOpenStripMenuItem.Name = "NewOpenStripMenuItem";
            this.NewOpenStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.NewOpenStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.NewOpenStripMenuItem.Text = "新規作成(&N)";
            this.NewOpenStripMenuItem.Click += new System.EventHandler(this.NewOpenStripMenuItem_Click);
            // 
            // OpenStripMenuItem
            // 
            this.OpenStripMenuItem.Image = global::WlanBarcodePrinter.Properties.Resources.Web_XML;
            this.OpenStripMenuItem.Name = "OpenStripMenuItem";
            this.OpenStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.OpenStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.OpenStripMenuItem.Text = "開く(&O)...";
            this.OpenStripMenuItem.Click += new System.EventHandler(this.OpenStripMenuItem_Click);
            // 
            // SaveStripMenuItem
            // 
            this.SaveStripMenuItem.Image = global::WlanBarcodePrinter.Properties.Resources.save;
            this.SaveStripMenuItem.Name = "SaveStripMenuItem";
            this.SaveStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.SaveStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.SaveStripMenuItem.Text = "上書き保存(&S)";
            this.SaveStripMenuItem.DropDownOpening += new System.EventHandler(this.SaveStripMenuItem_DropDownOpening);
            this.SaveStripMenuItem.Click += new System.EventHandler(this.SaveStripMenuItem_Click);
            // 
            // SaveAsStripMenuItem
            // 
            this.SaveAsStripMenuItem.Name = "SaveAsStripMenuItem";
            this.SaveAsStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.SaveAsStripMenuItem.Text = "名前を付けて保存(&A)...";
            this.SaveAsStripMenuItem.Click += new System.EventHandler(this.SaveAsStripMenuItem_Click);
            // 
            // CSVImportStripMenuItem
            // 
            this.CSVImportStripMenuItem.Name = "CSVImportStripMenuItem";
            this.CSVImportStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.CSVImportStripMenuItem.Text = "CSVインポート(&I)...";
            this.CSVImportStripMenuItem.Click += new System.EventHandler(this.CSVImportStripMenuItem_Click);
            // 
            // CSVExportStripMenuItem
            // 
            this.CSVExportStripMenuItem.Image = global::WlanBarcodePrinter.Properties.Resources.rc_html;
            this.CSVExportStripMenuItem.Name = "CSVExportStripMenuItem";
            this.CSVExportStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.CSVExportStripMenuItem.Text = "CSVエクスポート(&E)...";
            this.CSVExportStripMenuItem.Click += new System.EventHandler(this.CSVExportStripMenuItem_Click);
            // 
            // RecentStripMenuItem
            // 
            this.RecentStripMenuItem.Name = "RecentStripMenuItem";
            this.RecentStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.RecentStripMenuItem.Text = "最近使ったファイル(&R)";
            this.RecentStripMenuItem.Click += new System.EventHandler(this.RecentStripMenuItem_Click);
            // 
            // PrintOptionStripMenuItem
            // 
            this.PrintOptionStripMenuItem.Name = "PrintOptionStripMenuItem";
            this.PrintOptionStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.PrintOptionStripMenuItem.Text = "印刷オプション(&T)...";
            this.PrintOptionStripMenuItem.Click += new System.EventHandler(this.PrintOptionStripMenuItem_Click);
            // 
            // PrintPreviewStripMenuItem
            // 
            this.PrintPreviewStripMenuItem.Image = global::WlanBarcodePrinter.Properties.Resources.finf;
            this.PrintPreviewStripMenuItem.Name = "PrintPreviewStripMenuItem";
            this.PrintPreviewStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.PrintPreviewStripMenuItem.Text = "印刷プレビュー(&V)";
            this.PrintPreviewStripMenuItem.Click += new System.EventHandler(this.PrintPreviewStripMenuItem_Click);
            // 
            // PrintStripMenuItem
            // 
            this.PrintStripMenuItem.Image = global::WlanBarcodePrinter.Properties.Resources.printer;
            this.PrintStripMenuItem.Name = "PrintStripMenuItem";
            this.PrintStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.PrintStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.PrintStripMenuItem.Text = "印刷(&P)...";
            this.PrintStripMenuItem.Click += new System.EventHandler(this.PrintStripMenuItem_Click);
            // 
            // EndStripMenuItem
            // 
            this.EndStripMenuItem.Name = "EndStripMenuItem";
            this.EndStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.EndStripMenuItem.Text = "終了(&X)";
            this.EndStripMenuItem.Click += new System.EventHandler(this.EndStripMenuItem_Click);
            // 
            // EditStripMenuItem
            // 
            this.EditStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainCutStripMenuItem,
            this.MainCopyStripMenuItem,
            this.MainPasteStripMenuItem,
            this.MainDeleteStripMenuItem,
            this.toolStripSeparator8,
            this.InsertDownRowStripMenuItem,
            this.AddDownRowStripMenuItem,
            this.selectAllToolStripMenuItem,
            this.deselectAllToolStripMenuItem,
            this.editSettingsToolStripMenuItem,
            this.appendAndEditSettingsToolStripMenuItem});
            this.EditStripMenuItem.Name = "EditStripMenuItem";
            this.EditStripMenuItem.Size = new System.Drawing.Size(80, 22);
            this.EditStripMenuItem.Text = "編集(&E)";
            // 
            // MainCutStripMenuItem
            // 
            this.MainCutStripMenuItem.Image = global::WlanBarcodePrinter.Properties.Resources.cut;
            this.MainCutStripMenuItem.Name = "MainCutStripMenuItem";
            this.MainCutStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.MainCutStripMenuItem.Text = "切り取り(&T)";
            this.MainCutStripMenuItem.Click += new System.EventHandler(this.MainCutStripMenuItem_Click);
            // 
            // MainCopyStripMenuItem
            // 
            this.MainCopyStripMenuItem.Image = global::WlanBarcodePrinter.Properties.Resources.copy;
            this.MainCopyStripMenuItem.Name = "MainCopyStripMenuItem";
            this.MainCopyStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.MainCopyStripMenuItem.Text = "コピー(&C)";
            this.MainCopyStripMenuItem.Click += new System.EventHandler(this.MainCopyStripMenuItem_Click);
            // 
            // MainPasteStripMenuItem
            // 
            this.MainPasteStripMenuItem.Image = global::WlanBarcodePrinter.Properties.Resources.paste;
            this.MainPasteStripMenuItem.Name = "MainPasteStripMenuItem";
            this.MainPasteStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.MainPasteStripMenuItem.Text = "貼り付け(&P)";
            this.MainPasteStripMenuItem.Click += new System.EventHandler(this.MainPasteStripMenuItem_Click);
            // 
            // MainDeleteStripMenuItem
            // 
            this.MainDeleteStripMenuItem.Name = "MainDeleteStripMenuItem";
            this.MainDeleteStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.MainDeleteStripMenuItem.Text = "削除(&D)";
            this.MainDeleteStripMenuItem.Click += new System.EventHandler(this.MainDeleteStripMenuItem_Click);
            // 
            // InsertDownRowStripMenuItem
            // 
            this.InsertDownRowStripMenuItem.Name = "InsertDownRowStripMenuItem";
            this.InsertDownRowStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.InsertDownRowStripMenuItem.Text = "行の挿入(&I)";
            this.InsertDownRowStripMenuItem.Click += new System.EventHandler(this.InsertDownRowStripMenuItem_Click);
            // 
            // AddDownRowStripMenuItem
            // 
            this.AddDownRowStripMenuItem.Name = "AddDownRowStripMenuItem";
            this.AddDownRowStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.AddDownRowStripMenuItem.Text = "行の追加(&A)";
            this.AddDownRowStripMenuItem.Click += new System.EventHandler(this.AddDownRowStripMenuItem_Click);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.selectAllToolStripMenuItem.Text = "すべて印刷する(&L)";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // deselectAllToolStripMenuItem
            // 
            this.deselectAllToolStripMenuItem.Name = "deselectAllToolStripMenuItem";
            this.deselectAllToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.deselectAllToolStripMenuItem.Text = "すべて印刷しない(&U)";
            this.deselectAllToolStripMenuItem.Click += new System.EventHandler(this.deselectAllToolStripMenuItem_Click);
            // 
            // editSettingsToolStripMenuItem
            // 
            this.editSettingsToolStripMenuItem.Name = "editSettingsToolStripMenuItem";
            this.editSettingsToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.editSettingsToolStripMenuItem.Text = "設定の編集(&E)...";
            this.editSettingsToolStripMenuItem.Click += new System.EventHandler(this.EditRowStripMenuItem_Click);
            // 
            // appendAndEditSettingsToolStripMenuItem
            // 
            this.appendAndEditSettingsToolStripMenuItem.Name = "appendAndEditSettingsToolStripMenuItem";
            this.appendAndEditSettingsToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.appendAndEditSettingsToolStripMenuItem.Text = "追加して設定の編集(&G)...";
            this.appendAndEditSettingsToolStripMenuItem.Click += new System.EventHandler(this.AppendEditRowStripMenuItem_Click);
            // 
            // viewVToolStripMenuItem
            // 
            this.viewVToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hideUnideColumnToolStripMenuItem});
            this.viewVToolStripMenuItem.Name = "viewVToolStripMenuItem";
            this.viewVToolStripMenuItem.Size = new System.Drawing.Size(80, 22);
            this.viewVToolStripMenuItem.Text = "表示(&V)";
            // 
            // hideUnideColumnToolStripMenuItem
            // 
            this.hideUnideColumnToolStripMenuItem.Name = "hideUnideColumnToolStripMenuItem";
            this.hideUnideColumnToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.hideUnideColumnToolStripMenuItem.Text = "列の表示／非表示(&H)...";
            this.hideUnideColumnToolStripMenuItem.Click += new System.EventHandler(this.hideUnideColumnToolStripMenuItem_Click);
            // 
            // HelpStripMenuItem
            // 
            this.HelpStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpToolStripMenuItem,
            this.toolStripSeparator5,
            this.VersionStripMenuItem});
            this.HelpStripMenuItem.Name = "HelpStripMenuItem";
            this.HelpStripMenuItem.Size = new System.Drawing.Size(80, 22);
            this.HelpStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.Image = global::WlanBarcodePrinter.Properties.Resources.help;
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.HelpToolStripMenuItem.Text = "マニュアル(&M)";
            this.HelpToolStripMenuItem.Click += new System.EventHandler(this.HelpToolStripMenuItem_Click);
            // 
            // VersionStripMenuItem
            // 
            this.VersionStripMenuItem.Image = global::WlanBarcodePrinter.Properties.Resources.s04_complete;
            this.VersionStripMenuItem.Name = "VersionStripMenuItem";
            this.VersionStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.VersionStripMenuItem.Text = "バージョン情報(&A)...";
            this.VersionStripMenuItem.Click += new System.EventHandler(this.VersionStripMenuItem_Click);
            // 
            // CutStripMenuItem
            // 
            this.CutStripMenuItem.Image = global::WlanBarcodePrinter.Properties.Resources.cut;
            this.CutStripMenuItem.Name = "CutStripMenuItem";
            this.CutStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.CutStripMenuItem.Text = "切り取り(&T)";
            this.CutStripMenuItem.Click += new System.EventHandler(this.CutStripMenuItem_Click);
            // 
            // CopyStripMenuItem
            // 
            this.CopyStripMenuItem.Image = global::WlanBarcodePrinter.Properties.Resources.copy;
            this.CopyStripMenuItem.Name = "CopyStripMenuItem";
            this.CopyStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.CopyStripMenuItem.Text = "コピー(&C)";
            this.CopyStripMenuItem.Click += new System.EventHandler(this.CopyStripMenuItem_Click);
            // 
            // PasteStripMenuItem
            // 
            this.PasteStripMenuItem.Image = global::WlanBarcodePrinter.Properties.Resources.paste;
            this.PasteStripMenuItem.Name = "PasteStripMenuItem";
            this.PasteStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.PasteStripMenuItem.Text = "貼り付け(&P)";
            this.PasteStripMenuItem.Click += new System.EventHandler(this.PasteStripMenuItem_Click);
            // 
            // RenbanStripMenuItem
            // 
            this.RenbanStripMenuItem.Name = "RenbanStripMenuItem";
            this.RenbanStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.RenbanStripMenuItem.Text = "連番(&R)";
            this.RenbanStripMenuItem.Click += new System.EventHandler(this.RenbanStripMenuItem_Click);
            // 
            // SameStripMenuItem
            // 
            this.SameStripMenuItem.Name = "SameStripMenuItem";
            this.SameStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.SameStripMenuItem.Text = "同じ値(&S)";
            this.SameStripMenuItem.Click += new System.EventHandler(this.SameStripMenuItem_Click);
            // 
            // editRowToolStripMenuItem
            // 
            this.editRowToolStripMenuItem.Name = "editRowToolStripMenuItem";
            this.editRowToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.editRowToolStripMenuItem.Text = "編集(&E)...";
            this.editRowToolStripMenuItem.Click += new System.EventHandler(this.EditRowStripMenuItem_Click);
            // 
            // appendEditToolStripMenuItem
            // 
            this.appendEditToolStripMenuItem.Name = "appendEditToolStripMenuItem";
            this.appendEditToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.appendEditToolStripMenuItem.Text = "追加して編集(&A)...";
            this.appendEditToolStripMenuItem.Click += new System.EventHandler(this.AppendEditRowStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(197, 6);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(197, 6);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(197, 6);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(197, 6);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(197, 6);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(197, 6);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(197, 6);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CutStripMenuItem,
            this.CopyStripMenuItem,
            this.PasteStripMenuItem,
            this.toolStripSeparator6,
            this.RenbanStripMenuItem,
            this.SameStripMenuItem,
            this.editRowToolStripMenuItem,
            this.appendEditToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(201, 164);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolInfoLabel,
            this.toolStripStatusLabel1,
            this.toolMojisuLabel,
            this.toolStripStatusLabel2,
            this.toolMaxMojiLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 707);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1008, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolInfoLabel
            // 
            this.toolInfoLabel.Name = "toolInfoLabel";
            this.toolInfoLabel.Size = new System.Drawing.Size(60, 17);
            this.toolInfoLabel.Spring = true;
            this.toolInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolInfoLabel.Text = "";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(60, 17);
            this.toolStripStatusLabel1.Text = "文字数";
            // 
            // toolMojisuLabel
            // 
            this.toolMojisuLabel.Name = "toolMojisuLabel";
            this.toolMojisuLabel.Size = new System.Drawing.Size(60, 17);
            this.toolMojisuLabel.Text = "--";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(60, 17);
            this.toolStripStatusLabel2.Text = global::WlanBarcodePrinter.Properties.Resources.NumberOfCharacters_MaximumNumberOfCharacters;
            // 
            // toolMaxMojiLabel
            // 
            this.toolMaxMojiLabel.Name = "toolMaxMojiLabel";
            this.toolMaxMojiLabel.Size = new System.Drawing.Size(60, 17);
            this.toolMaxMojiLabel.Text = "--";
            // 
            // dataWLANSet
            // 
            this.dataWLANSet.DataSetName = "WLANSet";
            this.dataWLANSet.Locale = new System.Globalization.CultureInfo("ja-JP");
            this.dataWLANSet.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataPrint,
            this.dataFormat,
            this.dataNumber,
            this.dataUserName,
            this.dataIP,
            this.dataMask,
            this.dataGateway,
            this.dataDNS1,
            this.dataDNS2,
            this.dataWINS1,
            this.dataWINS2,
            this.dataPower,
            this.dataPowerSave,
            this.dataKind,
            this.dataRSSI,
            this.dataScanChannel,
            this.dataScanChannel2,
            this.dataMaxScanTime,
            this.dataAvailableTime,
            this.dataRssiSpan,
            this.dataSSID,
            this.dataEnableAddhock,
            this.dataSequrity,
            this.dataKEY,
            this.dataWPAKeyIndex,
            this.dataEAPUserName,
            this.dataEAPPasswd,
            this.dataColumn3,
            this.dataEAPDomain,
            this.dataEAPDoCertify,
            this.dataSSID2,
            this.dataEnableAddhock2,
            this.dataSequrity2,
            this.dataKEY2,
            this.dataWPAKeyIndex2,
            this.dataEAPUserName2,
            this.dataEAPPasswd2,
            this.dataEAPCertificate2,
            this.dataEAPDomain2,
            this.dataEAPDoCertify2,
            this.dataSSID3,
            this.dataEnableAddhock3,
            this.dataSequrity3,
            this.dataKEY3,
            this.dataWPAKeyIndex3,
            this.dataEAPUserName3,
            this.dataEAPPasswd3,
            this.dataEAPCertificate3,
            this.dataEAPDomain3,
            this.dataEAPDoCertify3,
            this.dataEntryName,
            this.dataAPN,
            this.dataAPNUserName,
            this.dataAPNUserPassword,
            this.dataAPNCertificate,
            this.dataLanIP,
            this.dataLanMask,
            this.dataLanGateway,
            this.dataLanDNS1,
            this.dataLanDNS2,
            this.dataLanWINS1,
            this.dataLanWINS2,
            this.dataConnection,
            this.dataServIP,
            this.dataAccount,
            this.dataPasswd,
            this.dataMDMServerIP,
            this.dataMDMServerPort,
            this.dataColumnPreferredFreqBand,
            this.dataColumnPreferredFreqBandLevel,
            this.dataEAPAnonID,
            this.dataEAPTunnel,
            this.dataEAPMachine,
            this.dataEAPProvision,
            this.dataEAPAnonID2,
            this.dataEAPTunnel2,
            this.dataEAPMachine2,
            this.dataEAPProvision2,
            this.dataEAPAnonID3,
            this.dataEAPTunnel3,
            this.dataEAPMachine3,
            this.dataEAPProvision3});
            this.dataTable1.TableName = "Data";
            // 
            // dataPrint
            // 
            this.dataPrint.Caption = "Print";
            this.dataPrint.ColumnName = "Print";
            this.dataPrint.DataType = typeof(bool);
            this.dataPrint.DefaultValue = false;
            // 
            // dataFormat
            // 
            this.dataFormat.Caption = "Format";
            this.dataFormat.ColumnName = "Format";
            this.dataFormat.DataType = typeof(int);
            this.dataFormat.DefaultValue = 13;
            // 
            // dataNumber
            // 
            this.dataNumber.Caption = "Number";
            this.dataNumber.ColumnName = "Number";
            this.dataNumber.DefaultValue = "";
            // 
            // dataUserName
            // 
            this.dataUserName.Caption = "UserName";
            this.dataUserName.ColumnName = "UserName";
            this.dataUserName.DefaultValue = "";
            // 
            // dataIP
            // 
            this.dataIP.Caption = "IP";
            this.dataIP.ColumnName = "IP";
            this.dataIP.DefaultValue = "";
            // 
            // dataMask
            // 
            this.dataMask.Caption = "Mask";
            this.dataMask.ColumnName = "Mask";
            this.dataMask.DefaultValue = "";
            // 
            // dataGateway
            // 
            this.dataGateway.Caption = "Gateway";
            this.dataGateway.ColumnName = "Gateway";
            this.dataGateway.DefaultValue = "";
            // 
            // dataDNS1
            // 
            this.dataDNS1.Caption = "DNS1";
            this.dataDNS1.ColumnName = "DNS1";
            this.dataDNS1.DefaultValue = "";
            // 
            // dataDNS2
            // 
            this.dataDNS2.Caption = "DNS2";
            this.dataDNS2.ColumnName = "DNS2";
            this.dataDNS2.DefaultValue = "";
            // 
            // dataWINS1
            // 
            this.dataWINS1.Caption = "WINS1";
            this.dataWINS1.ColumnName = "WINS1";
            this.dataWINS1.DefaultValue = "";
            // 
            // dataWINS2
            // 
            this.dataWINS2.Caption = "WINS2";
            this.dataWINS2.ColumnName = "WINS2";
            this.dataWINS2.DefaultValue = "";
            // 
            // dataPower
            // 
            this.dataPower.Caption = "Power";
            this.dataPower.ColumnName = "Power";
            this.dataPower.DataType = typeof(bool);
            this.dataPower.DefaultValue = false;
            // 
            // dataPowerSave
            // 
            this.dataPowerSave.Caption = "PowerSave";
            this.dataPowerSave.ColumnName = "PowerSave";
            this.dataPowerSave.DataType = typeof(bool);
            this.dataPowerSave.DefaultValue = false;
            // 
            // dataKind
            // 
            this.dataKind.Caption = "Kind";
            this.dataKind.ColumnName = "Kind";
            this.dataKind.DataType = typeof(int);
            this.dataKind.DefaultValue = 1;
            // 
            // dataRSSI
            // 
            this.dataRSSI.Caption = "RSSI";
            this.dataRSSI.ColumnName = "RSSI";
            this.dataRSSI.DataType = typeof(int);
            this.dataRSSI.DefaultValue = 78;
            // 
            // dataScanChannel
            // 
            this.dataScanChannel.Caption = "ScanChannel";
            this.dataScanChannel.ColumnName = "ScanChannel";
            this.dataScanChannel.DefaultValue = "";
            // 
            // dataScanChannel2
            // 
            this.dataScanChannel2.Caption = "ScanChannel2";
            this.dataScanChannel2.ColumnName = "ScanChannel2";
            this.dataScanChannel2.DefaultValue = "";
            // 
            // dataMaxScanTime
            // 
            this.dataMaxScanTime.Caption = "MaxScanTime";
            this.dataMaxScanTime.ColumnName = "MaxScanTime";
            this.dataMaxScanTime.DataType = typeof(int);
            this.dataMaxScanTime.DefaultValue = 105;
            // 
            // dataAvailableTime
            // 
            this.dataAvailableTime.Caption = "AvailableTime";
            this.dataAvailableTime.ColumnName = "AvailableTime";
            this.dataAvailableTime.DataType = typeof(int);
            this.dataAvailableTime.DefaultValue = 15;
            // 
            // dataRssiSpan
            // 
            this.dataRssiSpan.Caption = "RssiSpan";
            this.dataRssiSpan.ColumnName = "RssiSpan";
            this.dataRssiSpan.DataType = typeof(int);
            this.dataRssiSpan.DefaultValue = 1;
            // 
            // dataSSID
            // 
            this.dataSSID.Caption = "SSID";
            this.dataSSID.ColumnName = "SSID";
            this.dataSSID.DefaultValue = "";
            // 
            // dataEnableAddhock
            // 
            this.dataEnableAddhock.Caption = "EnableAddhock";
            this.dataEnableAddhock.ColumnName = "EnableAddhock";
            this.dataEnableAddhock.DataType = typeof(bool);
            this.dataEnableAddhock.DefaultValue = false;
            // 
            // dataSequrity
            // 
            this.dataSequrity.Caption = "Sequrity";
            this.dataSequrity.ColumnName = "Sequrity";
            this.dataSequrity.DataType = typeof(int);
            this.dataSequrity.DefaultValue = 0;
            // 
            // dataKEY
            // 
            this.dataKEY.Caption = "KEY";
            this.dataKEY.ColumnName = "KEY";
            this.dataKEY.DefaultValue = "";
            // 
            // dataWPAKeyIndex
            // 
            this.dataWPAKeyIndex.Caption = "WPAKeyIndex";
            this.dataWPAKeyIndex.ColumnName = "WPAKeyIndex";
            this.dataWPAKeyIndex.DataType = typeof(int);
            this.dataWPAKeyIndex.DefaultValue = 1;
            // 
            // dataEAPUserName
            // 
            this.dataEAPUserName.Caption = "EAPUserName";
            this.dataEAPUserName.ColumnName = "EAPUserName";
            this.dataEAPUserName.DefaultValue = "";
            // 
            // dataEAPPasswd
            // 
            this.dataEAPPasswd.Caption = "EAPPasswd";
            this.dataEAPPasswd.ColumnName = "EAPPasswd";
            this.dataEAPPasswd.DefaultValue = "";
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "EAPCertificate";
            this.dataColumn3.ColumnName = "EAPCertificate";
            this.dataColumn3.DefaultValue = "";
            // 
            // dataEAPDomain
            // 
            this.dataEAPDomain.Caption = "EAPDomain";
            this.dataEAPDomain.ColumnName = "EAPDomain";
            this.dataEAPDomain.DefaultValue = "";
            // 
            // dataEAPDoCertify
            // 
            this.dataEAPDoCertify.Caption = "EAPDoCertify";
            this.dataEAPDoCertify.ColumnName = "EAPDoCertify";
            this.dataEAPDoCertify.DataType = typeof(bool);
            this.dataEAPDoCertify.DefaultValue = false;
            // 
            // dataSSID2
            // 
            this.dataSSID2.Caption = "SSID2";
            this.dataSSID2.ColumnName = "SSID2";
            this.dataSSID2.DefaultValue = "";
            // 
            // dataEnableAddhock2
            // 
            this.dataEnableAddhock2.Caption = "EnableAddhock2";
            this.dataEnableAddhock2.ColumnName = "EnableAddhock2";
            this.dataEnableAddhock2.DataType = typeof(bool);
            this.dataEnableAddhock2.DefaultValue = false;
            // 
            // dataSequrity2
            // 
            this.dataSequrity2.Caption = "Sequrity2";
            this.dataSequrity2.ColumnName = "Sequrity2";
            this.dataSequrity2.DataType = typeof(int);
            this.dataSequrity2.DefaultValue = 0;
            // 
            // dataKEY2
            // 
            this.dataKEY2.Caption = "KEY2";
            this.dataKEY2.ColumnName = "KEY2";
            this.dataKEY2.DefaultValue = "";
            // 
            // dataWPAKeyIndex2
            // 
            this.dataWPAKeyIndex2.Caption = "WPAKeyIndex2";
            this.dataWPAKeyIndex2.ColumnName = "WPAKeyIndex2";
            this.dataWPAKeyIndex2.DataType = typeof(int);
            this.dataWPAKeyIndex2.DefaultValue = 1;
            // 
            // dataEAPUserName2
            // 
            this.dataEAPUserName2.Caption = "EAPUserName2";
            this.dataEAPUserName2.ColumnName = "EAPUserName2";
            this.dataEAPUserName2.DefaultValue = "";
            // 
            // dataEAPPasswd2
            // 
            this.dataEAPPasswd2.Caption = "EAPPasswd2";
            this.dataEAPPasswd2.ColumnName = "EAPPasswd2";
            this.dataEAPPasswd2.DefaultValue = "";
            // 
            // dataEAPCertificate2
            // 
            this.dataEAPCertificate2.Caption = "EAPCertificate2";
            this.dataEAPCertificate2.ColumnName = "EAPCertificate2";
            this.dataEAPCertificate2.DefaultValue = "";
            // 
            // dataEAPDomain2
            // 
            this.dataEAPDomain2.Caption = "EAPDomain2";
            this.dataEAPDomain2.ColumnName = "EAPDomain2";
            this.dataEAPDomain2.DefaultValue = "";
            // 
            // dataEAPDoCertify2
            // 
            this.dataEAPDoCertify2.Caption = "EAPDoCertify2";
            this.dataEAPDoCertify2.ColumnName = "EAPDoCertify2";
            this.dataEAPDoCertify2.DataType = typeof(bool);
            this.dataEAPDoCertify2.DefaultValue = false;
            // 
            // dataSSID3
            // 
            this.dataSSID3.Caption = "SSID3";
            this.dataSSID3.ColumnName = "SSID3";
            this.dataSSID3.DefaultValue = "";
            // 
            // dataEnableAddhock3
            // 
            this.dataEnableAddhock3.Caption = "EnableAddhock3";
            this.dataEnableAddhock3.ColumnName = "EnableAddhock3";
            this.dataEnableAddhock3.DataType = typeof(bool);
            this.dataEnableAddhock3.DefaultValue = false;
            // 
            // dataSequrity3
            // 
            this.dataSequrity3.Caption = "Sequrity3";
            this.dataSequrity3.ColumnName = "Sequrity3";
            this.dataSequrity3.DataType = typeof(int);
            this.dataSequrity3.DefaultValue = 0;
            // 
            // dataKEY3
            // 
            this.dataKEY3.Caption = "KEY3";
            this.dataKEY3.ColumnName = "KEY3";
            this.dataKEY3.DefaultValue = "";
            // 
            // dataWPAKeyIndex3
            // 
            this.dataWPAKeyIndex3.Caption = "WPAKeyIndex3";
            this.dataWPAKeyIndex3.ColumnName = "WPAKeyIndex3";
            this.dataWPAKeyIndex3.DataType = typeof(int);
            this.dataWPAKeyIndex3.DefaultValue = 1;
            // 
            // dataEAPUserName3
            // 
            this.dataEAPUserName3.Caption = "EAPUserName3";
            this.dataEAPUserName3.ColumnName = "EAPUserName3";
            this.dataEAPUserName3.DefaultValue = "";
            // 
            // dataEAPPasswd3
            // 
            this.dataEAPPasswd3.Caption = "EAPPasswd3";
            this.dataEAPPasswd3.ColumnName = "EAPPasswd3";
            this.dataEAPPasswd3.DefaultValue = "";
            // 
            // dataEAPCertificate3
            // 
            this.dataEAPCertificate3.Caption = "EAPCertificate3";
            this.dataEAPCertificate3.ColumnName = "EAPCertificate3";
            this.dataEAPCertificate3.DefaultValue = "";
            // 
            // dataEAPDomain3
            // 
            this.dataEAPDomain3.Caption = "EAPDomain3";
            this.dataEAPDomain3.ColumnName = "EAPDomain3";
            this.dataEAPDomain3.DefaultValue = "";
            // 
            // dataEAPDoCertify3
            // 
            this.dataEAPDoCertify3.Caption = "EAPDoCertify3";
            this.dataEAPDoCertify3.ColumnName = "EAPDoCertify3";
            this.dataEAPDoCertify3.DataType = typeof(bool);
            this.dataEAPDoCertify3.DefaultValue = false;
            // 
            // dataEntryName
            // 
            this.dataEntryName.Caption = "EntryName";
            this.dataEntryName.ColumnName = "EntryName";
            this.dataEntryName.DefaultValue = "";
            // 
            // dataAPN
            // 
            this.dataAPN.Caption = "APN";
            this.dataAPN.ColumnName = "APN";
            this.dataAPN.DefaultValue = "";
            // 
            // dataAPNUserName
            // 
            this.dataAPNUserName.Caption = "APNUserName";
            this.dataAPNUserName.ColumnName = "APNUserName";
            this.dataAPNUserName.DefaultValue = "";
            // 
            // dataAPNUserPassword
            // 
            this.dataAPNUserPassword.Caption = "APNUserPassword";
            this.dataAPNUserPassword.ColumnName = "APNUserPassword";
            this.dataAPNUserPassword.DefaultValue = "";
            // 
            // dataAPNCertificate
            // 
            this.dataAPNCertificate.Caption = "APNCertificate";
            this.dataAPNCertificate.ColumnName = "APNCertificate";
            this.dataAPNCertificate.DataType = typeof(int);
            this.dataAPNCertificate.DefaultValue = 0;
            // 
            // dataLanIP
            // 
            this.dataLanIP.Caption = "LanIP";
            this.dataLanIP.ColumnName = "LanIP";
            this.dataLanIP.DefaultValue = "";
            // 
            // dataLanMask
            // 
            this.dataLanMask.Caption = "LanMask";
            this.dataLanMask.ColumnName = "LanMask";
            this.dataLanMask.DefaultValue = "";
            // 
            // dataLanGateway
            // 
            this.dataLanGateway.Caption = "LanGateway";
            this.dataLanGateway.ColumnName = "LanGateway";
            this.dataLanGateway.DefaultValue = "";
            // 
            // dataLanDNS1
            // 
            this.dataLanDNS1.Caption = "LanDNS1";
            this.dataLanDNS1.ColumnName = "LanDNS1";
            this.dataLanDNS1.DefaultValue = "";
            // 
            // dataLanDNS2
            // 
            this.dataLanDNS2.Caption = "LanDNS2";
            this.dataLanDNS2.ColumnName = "LanDNS2";
            this.dataLanDNS2.DefaultValue = "";
            // 
            // dataLanWINS1
            // 
            this.dataLanWINS1.Caption = "LanWINS1";
            this.dataLanWINS1.ColumnName = "LanWINS1";
            this.dataLanWINS1.DefaultValue = "";
            // 
            // dataLanWINS2
            // 
            this.dataLanWINS2.Caption = "LanWINS2";
            this.dataLanWINS2.ColumnName = "LanWINS2";
            this.dataLanWINS2.DefaultValue = "";
            // 
            // dataConnection
            // 
            this.dataConnection.Caption = "Connection";
            this.dataConnection.ColumnName = "Connection";
            this.dataConnection.DataType = typeof(int);
            this.dataConnection.DefaultValue = 0;
            // 
            // dataServIP
            // 
            this.dataServIP.Caption = "MMUURL";
            this.dataServIP.ColumnName = "MMUURL";
            this.dataServIP.DefaultValue = "";
            // 
            // dataAccount
            // 
            this.dataAccount.Caption = "MMUAccount";
            this.dataAccount.ColumnName = "MMUAccount";
            this.dataAccount.DefaultValue = "";
            // 
            // dataPasswd
            // 
            this.dataPasswd.Caption = "MMUPasswd";
            this.dataPasswd.ColumnName = "MMUPasswd";
            this.dataPasswd.DefaultValue = "";
            // 
            // dataMDMServerIP
            // 
            this.dataMDMServerIP.Caption = "MDMServerIP";
            this.dataMDMServerIP.ColumnName = "MDMServerIP";
            this.dataMDMServerIP.DefaultValue = "";
            // 
            // dataMDMServerPort
            // 
            this.dataMDMServerPort.Caption = "MDMServerPort";
            this.dataMDMServerPort.ColumnName = "MDMServerPort";
            this.dataMDMServerPort.DefaultValue = "";
            // 
            // dataColumnPreferredFreqBand
            // 
            this.dataColumnPreferredFreqBand.Caption = "PreferredFreqBand";
            this.dataColumnPreferredFreqBand.ColumnName = "PreferredFreqBand";
            this.dataColumnPreferredFreqBand.DataType = typeof(int);
            this.dataColumnPreferredFreqBand.DefaultValue = 0;
            // 
            // dataColumnPreferredFreqBandLevel
            // 
            this.dataColumnPreferredFreqBandLevel.Caption = "PreferredFreqBandLevel";
            this.dataColumnPreferredFreqBandLevel.ColumnName = "PreferredFreqBandLevel";
            this.dataColumnPreferredFreqBandLevel.DataType = typeof(int);
            this.dataColumnPreferredFreqBandLevel.DefaultValue = 0;
            // 
            // dataEAPAnonID
            // 
            this.dataEAPAnonID.Caption = "EAPAnonID";
            this.dataEAPAnonID.ColumnName = "EAPAnonID";
            this.dataEAPAnonID.DefaultValue = "";
            // 
            // dataEAPTunnel
            // 
            this.dataEAPTunnel.Caption = "EAPTunnel";
            this.dataEAPTunnel.ColumnName = "EAPTunnel";
            this.dataEAPTunnel.DefaultValue = "";
            // 
            // dataEAPMachine
            // 
            this.dataEAPMachine.Caption = "EAPMachine";
            this.dataEAPMachine.ColumnName = "EAPMachine";
            this.dataEAPMachine.DefaultValue = "";
            // 
            // dataEAPProvision
            // 
            this.dataEAPProvision.Caption = "EAPProvision";
            this.dataEAPProvision.ColumnName = "EAPProvision";
            this.dataEAPProvision.DataType = typeof(int);
            this.dataEAPProvision.DefaultValue = 0;
            // 
            // dataEAPAnonID2
            // 
            this.dataEAPAnonID2.Caption = "EAPAnonID2";
            this.dataEAPAnonID2.ColumnName = "EAPAnonID2";
            this.dataEAPAnonID2.DefaultValue = "";
            // 
            // dataEAPTunnel2
            // 
            this.dataEAPTunnel2.Caption = "EAPTunnel2";
            this.dataEAPTunnel2.ColumnName = "EAPTunnel2";
            this.dataEAPTunnel2.DefaultValue = "";
            // 
            // dataEAPMachine2
            // 
            this.dataEAPMachine2.Caption = "EAPMachine2";
            this.dataEAPMachine2.ColumnName = "EAPMachine2";
            this.dataEAPMachine2.DefaultValue = "";
            // 
            // dataEAPProvision2
            // 
            this.dataEAPProvision2.Caption = "EAPProvision2";
            this.dataEAPProvision2.ColumnName = "EAPProvision2";
            this.dataEAPProvision2.DataType = typeof(int);
            this.dataEAPProvision2.DefaultValue = 0;
            // 
            // dataEAPAnonID3
            // 
            this.dataEAPAnonID3.Caption = "EAPAnonID3";
            this.dataEAPAnonID3.ColumnName = "EAPAnonID3";
            this.dataEAPAnonID3.DefaultValue = "";
            // 
            // dataEAPTunnel3
            // 
            this.dataEAPTunnel3.Caption = "EAPTunnel3";
            this.dataEAPTunnel3.ColumnName = "EAPTunnel3";
            this.dataEAPTunnel3.DefaultValue = "";
            // 
            // dataEAPMachine3
            // 
            this.dataEAPMachine3.Caption = "EAPMachine3";
            this.dataEAPMachine3.ColumnName = "EAPMachine3";
            this.dataEAPMachine3.DefaultValue = "";
            // 
            // dataEAPProvision3
            // 
            this.dataEAPProvision3.Caption = "EAPProvision3";
            this.dataEAPProvision3.ColumnName = "EAPProvision3";
            this.dataEAPProvision3.DataType = typeof(int);
            this.dataEAPProvision3.DefaultValue = 0;
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2});
            this.dataTable2.TableName = "Setting";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Title";
            this.dataColumn1.DefaultValue = "";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Column2";
            // 
            // dataOptionSet
            // 
            this.dataOptionSet.DataSetName = "Option";
            this.dataOptionSet.Locale = new System.Globalization.CultureInfo("en");
            this.dataOptionSet.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableSequrity,
            this.dataTableAPNCertificate,
            this.dataTableKind,
            this.dataTableConnection,
            this.dataTable3,
            this.dataTableEAPProvision,
            this.dataTable_sequrity_enc_auth,
            this.dataTable_PreferredFreqBand,
            this.dataTableNewFormat,
            this.dataTable4,
            this.dataTableWPAKeyIndex});
            // 
            // dataTableSequrity
            // 
            this.dataTableSequrity.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataSequrityName,
            this.dataSequrityValue});
            this.dataTableSequrity.TableName = "Sequrity";
            // 
            // dataSequrityName
            // 
            this.dataSequrityName.Caption = "Status";
            this.dataSequrityName.ColumnName = "Status";
            // 
            // dataSequrityValue
            // 
            this.dataSequrityValue.Caption = "Value";
            this.dataSequrityValue.ColumnName = "Value";
            this.dataSequrityValue.DataType = typeof(int);
            // 
            // dataTableAPNCertificate
            // 
            this.dataTableAPNCertificate.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataAPNCertificateName,
            this.dataAPNCertificateValue});
            this.dataTableAPNCertificate.TableName = "APNCertificate";
            // 
            // dataAPNCertificateName
            // 
            this.dataAPNCertificateName.Caption = "Status";
            this.dataAPNCertificateName.ColumnName = "Status";
            // 
            // dataAPNCertificateValue
            // 
            this.dataAPNCertificateValue.Caption = "Value";
            this.dataAPNCertificateValue.ColumnName = "Value";
            this.dataAPNCertificateValue.DataType = typeof(int);
            // 
            // dataTableKind
            // 
            this.dataTableKind.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataKindName,
            this.dataKindValue});
            this.dataTableKind.TableName = "Kind";
            // 
            // dataKindName
            // 
            this.dataKindName.Caption = "Status";
            this.dataKindName.ColumnName = "Status";
            // 
            // dataKindValue
            // 
            this.dataKindValue.Caption = "Value";
            this.dataKindValue.ColumnName = "Value";
            this.dataKindValue.DataType = typeof(int);
            // 
            // dataTableConnection
            // 
            this.dataTableConnection.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataConnectionName,
            this.dataConnectionValue});
            this.dataTableConnection.TableName = "Connection";
            // 
            // dataConnectionName
            // 
            this.dataConnectionName.Caption = "Status";
            this.dataConnectionName.ColumnName = "Status";
            // 
            // dataConnectionValue
            // 
            this.dataConnectionValue.Caption = "Value";
            this.dataConnectionValue.ColumnName = "Value";
            this.dataConnectionValue.DataType = typeof(int);
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataFormatName,
            this.dataFormatValue,
            this.dataFormatVersion,
            this.dataFormatOS});
            this.dataTable3.TableName = "Format";
            // 
            // dataFormatName
            // 
            this.dataFormatName.Caption = "Status";
            this.dataFormatName.ColumnName = "Status";
            // 
            // dataFormatValue
            // 
            this.dataFormatValue.Caption = "Value";
            this.dataFormatValue.ColumnName = "Value";
            this.dataFormatValue.DataType = typeof(int);
            // 
            // dataFormatVersion
            // 
            this.dataFormatVersion.Caption = "Version";
            this.dataFormatVersion.ColumnName = "Version";
            this.dataFormatVersion.DataType = typeof(int);
            // 
            // dataFormatOS
            // 
            this.dataFormatOS.Caption = "OS";
            this.dataFormatOS.ColumnName = "OS";
            // 
            // dataTableEAPProvision
            // 
            this.dataTableEAPProvision.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataEAPProvisionName,
            this.dataEAPProvisionValue});
            this.dataTableEAPProvision.TableName = "EAPProvision";
            // 
            // dataEAPProvisionName
            // 
            this.dataEAPProvisionName.Caption = "Status";
            this.dataEAPProvisionName.ColumnName = "Status";
            // 
            // dataEAPProvisionValue
            // 
            this.dataEAPProvisionValue.Caption = "Value";
            this.dataEAPProvisionValue.ColumnName = "Value";
            this.dataEAPProvisionValue.DataType = typeof(int);
            // 
            // dataTable_sequrity_enc_auth
            // 
            this.dataTable_sequrity_enc_auth.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn_Sequrity_Auth_Enc_Android,
            this.dataColumn_Sequrity_Auth_Enc_Version,
            this.dataColumn_Sequrity_Auth_Enc_Type,
            this.dataColumn_Sequrity_Auth_Enc_Authentication,
            this.dataColumn_Sequrity_Auth_Enc_Encryption,
            this.dataColumn_Sequrity_Auth_Enc_Value,
            this.dataColumn_Sequrity_Auth_Enc_KEY,
            this.dataColumn_Sequrity_Auth_Enc_Index,
            this.dataColumn_Sequrity_Auth_Enc_EAPUser,
            this.dataColumn_Sequrity_Auth_Enc_EAPPasswd,
            this.dataColumn_Sequrity_Auth_Enc_EAPCert,
            this.dataColumn_Sequrity_Auth_Enc_EAPDomain,
            this.dataColumn_Sequrity_Auth_Enc_EAPCertCheck,
            this.dataColumn_Sequrity_Auth_Enc_EAPAnonymousUser,
            this.dataColumn_Sequrity_Auth_Enc_TunnelPAC,
            this.dataColumn_Sequrity_Auth_Enc_MachinePAC,
            this.dataColumn_Sequrity_Auth_Enc_Provisioning});
            this.dataTable_sequrity_enc_auth.TableName = "sequrity_enc_auth";
            // 
            // dataColumn_Sequrity_Auth_Enc_Android
            // 
            this.dataColumn_Sequrity_Auth_Enc_Android.Caption = "Android";
            this.dataColumn_Sequrity_Auth_Enc_Android.ColumnName = "Android";
            // 
            // dataColumn_Sequrity_Auth_Enc_Version
            // 
            this.dataColumn_Sequrity_Auth_Enc_Version.Caption = "Version";
            this.dataColumn_Sequrity_Auth_Enc_Version.ColumnName = "Version";
            // 
            // dataColumn_Sequrity_Auth_Enc_Type
            // 
            this.dataColumn_Sequrity_Auth_Enc_Type.Caption = "Type";
            this.dataColumn_Sequrity_Auth_Enc_Type.ColumnName = "Type";
            // 
            // dataColumn_Sequrity_Auth_Enc_Authentication
            // 
            this.dataColumn_Sequrity_Auth_Enc_Authentication.Caption = "Authentication";
            this.dataColumn_Sequrity_Auth_Enc_Authentication.ColumnName = "Authentication";
            // 
            // dataColumn_Sequrity_Auth_Enc_Encryption
            // 
            this.dataColumn_Sequrity_Auth_Enc_Encryption.Caption = "Encryption";
            this.dataColumn_Sequrity_Auth_Enc_Encryption.ColumnName = "Encryption";
            // 
            // dataColumn_Sequrity_Auth_Enc_Value
            // 
            this.dataColumn_Sequrity_Auth_Enc_Value.Caption = "Value";
            this.dataColumn_Sequrity_Auth_Enc_Value.ColumnName = "Value";
            this.dataColumn_Sequrity_Auth_Enc_Value.DataType = typeof(int);
            // 
            // dataColumn_Sequrity_Auth_Enc_KEY
            // 
            this.dataColumn_Sequrity_Auth_Enc_KEY.Caption = "KEY";
            this.dataColumn_Sequrity_Auth_Enc_KEY.ColumnName = "KEY";
            // 
            // dataColumn_Sequrity_Auth_Enc_Index
            // 
            this.dataColumn_Sequrity_Auth_Enc_Index.Caption = "Index";
            this.dataColumn_Sequrity_Auth_Enc_Index.ColumnName = "Index";
            // 
            // dataColumn_Sequrity_Auth_Enc_EAPUser
            // 
            this.dataColumn_Sequrity_Auth_Enc_EAPUser.Caption = "EAPUser";
            this.dataColumn_Sequrity_Auth_Enc_EAPUser.ColumnName = "EAPUser";
            // 
            // dataColumn_Sequrity_Auth_Enc_EAPPasswd
            // 
            this.dataColumn_Sequrity_Auth_Enc_EAPPasswd.Caption = "EAPPasswd";
            this.dataColumn_Sequrity_Auth_Enc_EAPPasswd.ColumnName = "EAPPasswd";
            // 
            // dataColumn_Sequrity_Auth_Enc_EAPCert
            // 
            this.dataColumn_Sequrity_Auth_Enc_EAPCert.Caption = "EAPCert";
            this.dataColumn_Sequrity_Auth_Enc_EAPCert.ColumnName = "EAPCert";
            // 
            // dataColumn_Sequrity_Auth_Enc_EAPDomain
            // 
            this.dataColumn_Sequrity_Auth_Enc_EAPDomain.Caption = "EAPDomain";
            this.dataColumn_Sequrity_Auth_Enc_EAPDomain.ColumnName = "EAPDomain";
            // 
            // dataColumn_Sequrity_Auth_Enc_EAPCertCheck
            // 
            this.dataColumn_Sequrity_Auth_Enc_EAPCertCheck.Caption = "EAPCertCheck";
            this.dataColumn_Sequrity_Auth_Enc_EAPCertCheck.ColumnName = "EAPCertCheck";
            // 
            // dataColumn_Sequrity_Auth_Enc_EAPAnonymousUser
            // 
            this.dataColumn_Sequrity_Auth_Enc_EAPAnonymousUser.Caption = "EAPAnonymousUser";
            this.dataColumn_Sequrity_Auth_Enc_EAPAnonymousUser.ColumnName = "EAPAnonymousUser";
            // 
            // dataColumn_Sequrity_Auth_Enc_TunnelPAC
            // 
            this.dataColumn_Sequrity_Auth_Enc_TunnelPAC.Caption = "TunnelPAC";
            this.dataColumn_Sequrity_Auth_Enc_TunnelPAC.ColumnName = "TunnelPAC";
            // 
            // dataColumn_Sequrity_Auth_Enc_MachinePAC
            // 
            this.dataColumn_Sequrity_Auth_Enc_MachinePAC.Caption = "MachinePAC";
            this.dataColumn_Sequrity_Auth_Enc_MachinePAC.ColumnName = "MachinePAC";
            // 
            // dataColumn_Sequrity_Auth_Enc_Provisioning
            // 
            this.dataColumn_Sequrity_Auth_Enc_Provisioning.Caption = "Provisioning";
            this.dataColumn_Sequrity_Auth_Enc_Provisioning.ColumnName = "Provisioning";
            // 
            // dataTable_PreferredFreqBand
            // 
            this.dataTable_PreferredFreqBand.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn_PreferredFreqBand_Status,
            this.dataColumn_PreferredFreqBand_Value});
            this.dataTable_PreferredFreqBand.TableName = "PreferredFreqBand";
            // 
            // dataColumn_PreferredFreqBand_Status
            // 
            this.dataColumn_PreferredFreqBand_Status.Caption = "Status";
            this.dataColumn_PreferredFreqBand_Status.ColumnName = "Status";
            // 
            // dataColumn_PreferredFreqBand_Value
            // 
            this.dataColumn_PreferredFreqBand_Value.Caption = "Value";
            this.dataColumn_PreferredFreqBand_Value.ColumnName = "Value";
            this.dataColumn_PreferredFreqBand_Value.DataType = typeof(int);
            // 
            // dataTableNewFormat
            // 
            this.dataTableNewFormat.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnNewFormatStatus,
            this.dataColumnNewFormatValue,
            this.dataColumnNewFormatVersion,
            this.dataColumnNewFormatCTM});
            this.dataTableNewFormat.TableName = "NewFormat";
            // 
            // dataColumnNewFormatStatus
            // 
            this.dataColumnNewFormatStatus.Caption = "Status";
            this.dataColumnNewFormatStatus.ColumnName = "Status";
            // 
            // dataColumnNewFormatValue
            // 
            this.dataColumnNewFormatValue.Caption = "Value";
            this.dataColumnNewFormatValue.ColumnName = "Value";
            this.dataColumnNewFormatValue.DataType = typeof(int);
            // 
            // dataColumnNewFormatVersion
            // 
            this.dataColumnNewFormatVersion.Caption = "Version";
            this.dataColumnNewFormatVersion.ColumnName = "Version";
            this.dataColumnNewFormatVersion.DataType = typeof(int);
            // 
            // dataColumnNewFormatCTM
            // 
            this.dataColumnNewFormatCTM.Caption = "OS";
            this.dataColumnNewFormatCTM.ColumnName = "OS";
            // 
            // dataTable4
            // 
            this.dataTable4.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnCTMFormatStatus,
            this.dataColumnCTMFormatValue,
            this.dataColumnCTMFormatVersion,
            this.dataColumnCTMFormatOS});
            this.dataTable4.TableName = "CTMFormat";
            // 
            // dataColumnCTMFormatStatus
            // 
            this.dataColumnCTMFormatStatus.Caption = "Status";
            this.dataColumnCTMFormatStatus.ColumnName = "Status";
            // 
            // dataColumnCTMFormatValue
            // 
            this.dataColumnCTMFormatValue.Caption = "Value";
            this.dataColumnCTMFormatValue.ColumnName = "Value";
            this.dataColumnCTMFormatValue.DataType = typeof(int);
            // 
            // dataColumnCTMFormatVersion
            // 
            this.dataColumnCTMFormatVersion.Caption = "Version";
            this.dataColumnCTMFormatVersion.ColumnName = "Version";
            this.dataColumnCTMFormatVersion.DataType = typeof(int);
            // 
            // dataColumnCTMFormatOS
            // 
            this.dataColumnCTMFormatOS.Caption = "OS";
            this.dataColumnCTMFormatOS.ColumnName = "OS";
            // 
            // dataTableWPAKeyIndex
            // 
            this.dataTableWPAKeyIndex.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataWPAKeyIndexName,
            this.dataWPAKeyIndexValue});
            this.dataTableWPAKeyIndex.TableName = "WPAKeyIndex";
            // 
            // dataWPAKeyIndexName
            // 
            this.dataWPAKeyIndexName.Caption = "Status";
            this.dataWPAKeyIndexName.ColumnName = "Status";
            // 
            // dataWPAKeyIndexValue
            // 
            this.dataWPAKeyIndexValue.Caption = "Value";
            this.dataWPAKeyIndexValue.ColumnName = "Value";
            this.dataWPAKeyIndexValue.DataType = typeof(int);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.FileName = "";
            // 
            // printDocument
            // 
            this.printDocument.DocumentName = "WlanBarcodePrinter";
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog.Document = this.printDocument;
            this.printPreviewDialog.Enabled = true;
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dataGridView, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1008, 683);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Print,
            this.Format,
            this.Number,
            this.UserName,
            this.IP,
            this.Mask,
            this.Gateway,
            this.DNS1,
            this.DNS2,
            this.WINS1,
            this.WINS2,
            this.Power,
            this.PowerSave,
            this.Kind,
            this.RSSI,
            this.ScanChannel,
            this.ScanChannel2,
            this.MaxScanTime,
            this.AvailableTime,
            this.RssiSpan,
            this.PreferredFreqBand,
            this.PreferredFreqBandLevel,
            this.SSID,
            this.EnableAddhock,
            this.Sequrity,
            this.KEY,
            this.WPAKeyIndex,
            this.EAPUserName,
            this.EAPPasswd,
            this.EAPCertificate,
            this.EAPDomain,
            this.EAPDoCertify,
            this.EAPAnonID,
            this.EAPTunnel,
            this.EAPMachine,
            this.EAPProvision,
            this.SSID2,
            this.EnableAddhock2,
            this.Sequrity2,
            this.KEY2,
            this.WPAKeyIndex2,
            this.EAPUserName2,
            this.EAPPasswd2,
            this.EAPCertificate2,
            this.EAPDomain2,
            this.EAPDoCertify2,
            this.EAPAnonID2,
            this.EAPTunnel2,
            this.EAPMachine2,
            this.EAPProvision2,
            this.SSID3,
            this.EnableAddhock3,
            this.Sequrity3,
            this.KEY3,
            this.WPAKeyIndex3,
            this.EAPUserName3,
            this.EAPPasswd3,
            this.EAPCertificate3,
            this.EAPDomain3,
            this.EAPDoCertify3,
            this.EAPAnonID3,
            this.EAPTunnel3,
            this.EAPMachine3,
            this.EAPProvision3,
            this.EntryName,
            this.APN,
            this.APNUserName,
            this.APNUserPassword,
            this.APNCertificate,
            this.LanIP,
            this.LanMask,
            this.LanGateway,
            this.LanDNS1,
            this.LanDNS2,
            this.LanWINS1,
            this.LanWINS2,
            this.Connection,
            this.MMUURL,
            this.MMUAccount,
            this.MMUPasswd,
            this.MDMServerIP,
            this.MDMServerPort});
            this.dataGridView.ContextMenuStrip = this.contextMenuStrip;
            this.dataGridView.DataSource = this.dataTable1;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(3, 89);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersWidth = 50;
            this.dataGridView.RowTemplate.Height = 21;
            this.dataGridView.Size = new System.Drawing.Size(1002, 591);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellContentClick);
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEnter);
            this.dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView_CellPainting);
            this.dataGridView.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValidated);
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_CellValidating);
            this.dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
            this.dataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_ColumnHeaderMouseClick);
            this.dataGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView_ColumnWidthChanged);
            this.dataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView_CurrentCellDirtyStateChanged);
            this.dataGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView_DataBindingComplete);
            this.dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            this.dataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
            this.dataGridView.RowDirtyStateNeeded += new System.Windows.Forms.QuestionEventHandler(this.dataGridView_RowDirtyStateNeeded);
            this.dataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
            this.dataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView_RowsAdded);
            this.dataGridView.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RowValidated);
            this.dataGridView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridView_Scroll);
            this.dataGridView.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView_UserAddedRow);
            this.dataGridView.Resize += new System.EventHandler(this.dataGridView_Resize);
            // 
            // Print
            // 
            this.Print.DataPropertyName = "Print";
            this.Print.HeaderText = "印刷";
            this.Print.Name = "Print";
            this.Print.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Print.ValueType = typeof(bool);
            this.Print.Width = 40;
            // 
            // Format
            // 
            this.Format.DataPropertyName = "Format";
            this.Format.DataSource = this.dataOptionSet;
            this.Format.DisplayMember = "Format.Status";
            this.Format.HeaderText = "端末フォーマットNo.";
            this.Format.Name = "Format";
            this.Format.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Format.ValueMember = "Format.Value";
            this.Format.ValueType = typeof(int);
            this.Format.Width = 110;
            // 
            // Number
            // 
            this.Number.DataPropertyName = "Number";
            this.Number.HeaderText = "端末名";
            this.Number.Name = "Number";
            this.Number.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Number.ValueType = typeof(string);
            this.Number.Width = 90;
            // 
            // UserName
            // 
            this.UserName.DataPropertyName = "UserName";
            this.UserName.HeaderText = "使用者名";
            this.UserName.Name = "UserName";
            this.UserName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.UserName.ValueType = typeof(string);
            this.UserName.Width = 90;
            // 
            // IP
            // 
            this.IP.DataPropertyName = "IP";
            this.IP.HeaderText = "IPアドレス";
            this.IP.Name = "IP";
            this.IP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.IP.ValueType = typeof(string);
            this.IP.Width = 90;
            // 
            // Mask
            // 
            this.Mask.DataPropertyName = "Mask";
            this.Mask.HeaderText = "マスク";
            this.Mask.Name = "Mask";
            this.Mask.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Mask.ValueType = typeof(string);
            this.Mask.Width = 90;
            // 
            // Gateway
            // 
            this.Gateway.DataPropertyName = "Gateway";
            this.Gateway.HeaderText = "ゲートウェイ";
            this.Gateway.Name = "Gateway";
            this.Gateway.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Gateway.ValueType = typeof(string);
            this.Gateway.Width = 90;
            // 
            // DNS1
            // 
            this.DNS1.DataPropertyName = "DNS1";
            this.DNS1.HeaderText = "DNS1";
            this.DNS1.Name = "DNS1";
            this.DNS1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.DNS1.ValueType = typeof(string);
            this.DNS1.Width = 90;
            // 
            // DNS2
            // 
            this.DNS2.DataPropertyName = "DNS2";
            this.DNS2.HeaderText = "DNS2";
            this.DNS2.Name = "DNS2";
            this.DNS2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.DNS2.ValueType = typeof(string);
            this.DNS2.Width = 90;
            // 
            // WINS1
            // 
            this.WINS1.DataPropertyName = "WINS1";
            this.WINS1.HeaderText = "WINS1";
            this.WINS1.Name = "WINS1";
            this.WINS1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.WINS1.ValueType = typeof(string);
            this.WINS1.Width = 90;
            // 
            // WINS2
            // 
            this.WINS2.DataPropertyName = "WINS2";
            this.WINS2.HeaderText = "WINS2";
            this.WINS2.Name = "WINS2";
            this.WINS2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.WINS2.ValueType = typeof(string);
            this.WINS2.Width = 90;
            // 
            // Power
            // 
            this.Power.DataPropertyName = "Power";
            this.Power.HeaderText = "電源";
            this.Power.Name = "Power";
            this.Power.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Power.ValueType = typeof(bool);
            this.Power.Width = 60;
            // 
            // PowerSave
            // 
            this.PowerSave.DataPropertyName = "PowerSave";
            this.PowerSave.HeaderText = "省電力";
            this.PowerSave.Name = "PowerSave";
            this.PowerSave.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.PowerSave.ValueType = typeof(bool);
            this.PowerSave.Width = 60;
            // 
            // Kind
            // 
            this.Kind.DataPropertyName = "Kind";
            this.Kind.DataSource = this.dataOptionSet;
            this.Kind.DisplayMember = "Kind.Status";
            this.Kind.HeaderText = "規格";
            this.Kind.Name = "Kind";
            this.Kind.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Kind.ValueMember = "Kind.Value";
            this.Kind.ValueType = typeof(int);
            this.Kind.Width = 110;
            // 
            // RSSI
            // 
            this.RSSI.DataPropertyName = "RSSI";
            this.RSSI.HeaderText = "RSSI";
            this.RSSI.Name = "RSSI";
            this.RSSI.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.RSSI.ValueType = typeof(int);
            this.RSSI.Width = 90;
            // 
            // ScanChannel
            // 
            this.ScanChannel.DataPropertyName = "ScanChannel";
            this.ScanChannel.HeaderText = "スキャンチャンネル(11b/g)";
            this.ScanChannel.Name = "ScanChannel";
            this.ScanChannel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ScanChannel.ValueType = typeof(string);
            this.ScanChannel.Width = 90;
            // 
            // ScanChannel2
            // 
            this.ScanChannel2.DataPropertyName = "ScanChannel2";
            this.ScanChannel2.HeaderText = "ScanChannel(11a)";
            this.ScanChannel2.Name = "ScanChannel2";
            this.ScanChannel2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ScanChannel2.ValueType = typeof(string);
            this.ScanChannel2.Width = 90;
            // 
            // MaxScanTime
            // 
            this.MaxScanTime.DataPropertyName = "MaxScanTime";
            this.MaxScanTime.HeaderText = "最大スキャン時間";
            this.MaxScanTime.Name = "MaxScanTime";
            this.MaxScanTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.MaxScanTime.ValueType = typeof(int);
            this.MaxScanTime.Width = 90;
            // 
            // AvailableTime
            // 
            this.AvailableTime.DataPropertyName = "AvailableTime";
            this.AvailableTime.HeaderText = "AvailableTime";
            this.AvailableTime.Name = "AvailableTime";
            this.AvailableTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.AvailableTime.ValueType = typeof(int);
            this.AvailableTime.Width = 90;
            // 
            // RssiSpan
            // 
            this.RssiSpan.DataPropertyName = "RssiSpan";
            this.RssiSpan.HeaderText = "RssiSpan";
            this.RssiSpan.Name = "RssiSpan";
            this.RssiSpan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.RssiSpan.ValueType = typeof(int);
            this.RssiSpan.Width = 90;
            // 
            // PreferredFreqBand
            // 
            this.PreferredFreqBand.DataPropertyName = "PreferredFreqBand";
            this.PreferredFreqBand.DataSource = this.dataOptionSet;
            this.PreferredFreqBand.DisplayMember = "PreferredFreqBand.Status";
            this.PreferredFreqBand.HeaderText = "優先周波数帯";
            this.PreferredFreqBand.Name = "PreferredFreqBand";
            this.PreferredFreqBand.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.PreferredFreqBand.ValueMember = "PreferredFreqBand.Value";
            this.PreferredFreqBand.ValueType = typeof(int);
            this.PreferredFreqBand.Width = 110;
            // 
            // PreferredFreqBandLevel
            // 
            this.PreferredFreqBandLevel.DataPropertyName = "PreferredFreqBandLevel";
            this.PreferredFreqBandLevel.HeaderText = "優先周波数帯レベル";
            this.PreferredFreqBandLevel.Name = "PreferredFreqBandLevel";
            this.PreferredFreqBandLevel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.PreferredFreqBandLevel.ValueType = typeof(int);
            this.PreferredFreqBandLevel.Width = 90;
            // 
            // SSID
            // 
            this.SSID.DataPropertyName = "SSID";
            this.SSID.HeaderText = "SSID";
            this.SSID.Name = "SSID";
            this.SSID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.SSID.ValueType = typeof(string);
            this.SSID.Width = 90;
            // 
            // EnableAddhock
            // 
            this.EnableAddhock.DataPropertyName = "EnableAddhock";
            this.EnableAddhock.HeaderText = "アドホック";
            this.EnableAddhock.Name = "EnableAddhock";
            this.EnableAddhock.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EnableAddhock.ValueType = typeof(bool);
            this.EnableAddhock.Width = 60;
            // 
            // Sequrity
            // 
            this.Sequrity.DataPropertyName = "Sequrity";
            this.Sequrity.DataSource = this.dataOptionSet;
            this.Sequrity.DisplayMember = "Sequrity.Status";
            this.Sequrity.HeaderText = "セキュリティ";
            this.Sequrity.Name = "Sequrity";
            this.Sequrity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Sequrity.ValueMember = "Sequrity.Value";
            this.Sequrity.ValueType = typeof(int);
            this.Sequrity.Width = 110;
            // 
            // KEY
            // 
            this.KEY.DataPropertyName = "KEY";
            this.KEY.HeaderText = "KEY";
            this.KEY.Name = "KEY";
            this.KEY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.KEY.ValueType = typeof(string);
            this.KEY.Width = 90;
            // 
            // WPAKeyIndex
            // 
            this.WPAKeyIndex.DataPropertyName = "WPAKeyIndex";
            this.WPAKeyIndex.DataSource = this.dataOptionSet;
            this.WPAKeyIndex.DisplayMember = "WPAKeyIndex.Status";
            this.WPAKeyIndex.HeaderText = "Index";
            this.WPAKeyIndex.Name = "WPAKeyIndex";
            this.WPAKeyIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.WPAKeyIndex.ValueMember = "WPAKeyIndex.Value";
            this.WPAKeyIndex.ValueType = typeof(int);
            this.WPAKeyIndex.Width = 110;
            // 
            // EAPUserName
            // 
            this.EAPUserName.DataPropertyName = "EAPUserName";
            this.EAPUserName.HeaderText = "EAPユーザ名";
            this.EAPUserName.Name = "EAPUserName";
            this.EAPUserName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPUserName.ValueType = typeof(string);
            this.EAPUserName.Width = 90;
            // 
            // EAPPasswd
            // 
            this.EAPPasswd.DataPropertyName = "EAPPasswd";
            this.EAPPasswd.HeaderText = "EAPパスワード";
            this.EAPPasswd.Name = "EAPPasswd";
            this.EAPPasswd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPPasswd.ValueType = typeof(string);
            this.EAPPasswd.Width = 90;
            // 
            // EAPCertificate
            // 
            this.EAPCertificate.DataPropertyName = "EAPCertificate";
            this.EAPCertificate.HeaderText = "EAP証明書";
            this.EAPCertificate.Name = "EAPCertificate";
            this.EAPCertificate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPCertificate.ValueType = typeof(string);
            this.EAPCertificate.Width = 90;
            // 
            // EAPDomain
            // 
            this.EAPDomain.DataPropertyName = "EAPDomain";
            this.EAPDomain.HeaderText = "EAPドメイン";
            this.EAPDomain.Name = "EAPDomain";
            this.EAPDomain.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPDomain.ValueType = typeof(string);
            this.EAPDomain.Width = 90;
            // 
            // EAPDoCertify
            // 
            this.EAPDoCertify.DataPropertyName = "EAPDoCertify";
            this.EAPDoCertify.HeaderText = "EAP証明確認";
            this.EAPDoCertify.Name = "EAPDoCertify";
            this.EAPDoCertify.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPDoCertify.ValueType = typeof(bool);
            this.EAPDoCertify.Width = 60;
            // 
            // EAPAnonID
            // 
            this.EAPAnonID.DataPropertyName = "EAPAnonID";
            this.EAPAnonID.HeaderText = "EAP匿名ID";
            this.EAPAnonID.Name = "EAPAnonID";
            this.EAPAnonID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPAnonID.ValueType = typeof(string);
            this.EAPAnonID.Width = 90;
            // 
            // EAPTunnel
            // 
            this.EAPTunnel.DataPropertyName = "EAPTunnel";
            this.EAPTunnel.HeaderText = "EAPトンネルPAC";
            this.EAPTunnel.Name = "EAPTunnel";
            this.EAPTunnel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPTunnel.ValueType = typeof(string);
            this.EAPTunnel.Width = 90;
            // 
            // EAPMachine
            // 
            this.EAPMachine.DataPropertyName = "EAPMachine";
            this.EAPMachine.HeaderText = "EAPマシンPAC";
            this.EAPMachine.Name = "EAPMachine";
            this.EAPMachine.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPMachine.ValueType = typeof(string);
            this.EAPMachine.Width = 90;
            // 
            // EAPProvision
            // 
            this.EAPProvision.DataPropertyName = "EAPProvision";
            this.EAPProvision.DataSource = this.dataOptionSet;
            this.EAPProvision.DisplayMember = "EAPProvision.Status";
            this.EAPProvision.HeaderText = "EAPプロビジョニング";
            this.EAPProvision.Name = "EAPProvision";
            this.EAPProvision.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPProvision.ValueMember = "EAPProvision.Value";
            this.EAPProvision.ValueType = typeof(int);
            this.EAPProvision.Width = 110;
            // 
            // SSID2
            // 
            this.SSID2.DataPropertyName = "SSID2";
            this.SSID2.HeaderText = "SSID2";
            this.SSID2.Name = "SSID2";
            this.SSID2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.SSID2.ValueType = typeof(string);
            this.SSID2.Width = 90;
            // 
            // EnableAddhock2
            // 
            this.EnableAddhock2.DataPropertyName = "EnableAddhock2";
            this.EnableAddhock2.HeaderText = "アドホック2";
            this.EnableAddhock2.Name = "EnableAddhock2";
            this.EnableAddhock2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EnableAddhock2.ValueType = typeof(bool);
            this.EnableAddhock2.Width = 60;
            // 
            // Sequrity2
            // 
            this.Sequrity2.DataPropertyName = "Sequrity2";
            this.Sequrity2.DataSource = this.dataOptionSet;
            this.Sequrity2.DisplayMember = "Sequrity.Status";
            this.Sequrity2.HeaderText = "セキュリティ2";
            this.Sequrity2.Name = "Sequrity2";
            this.Sequrity2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Sequrity2.ValueMember = "Sequrity.Value";
            this.Sequrity2.ValueType = typeof(int);
            this.Sequrity2.Width = 110;
            // 
            // KEY2
            // 
            this.KEY2.DataPropertyName = "KEY2";
            this.KEY2.HeaderText = "KEY2";
            this.KEY2.Name = "KEY2";
            this.KEY2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.KEY2.ValueType = typeof(string);
            this.KEY2.Width = 90;
            // 
            // WPAKeyIndex2
            // 
            this.WPAKeyIndex2.DataPropertyName = "WPAKeyIndex2";
            this.WPAKeyIndex2.DataSource = this.dataOptionSet;
            this.WPAKeyIndex2.DisplayMember = "WPAKeyIndex.Status";
            this.WPAKeyIndex2.HeaderText = "index2";
            this.WPAKeyIndex2.Name = "WPAKeyIndex2";
            this.WPAKeyIndex2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.WPAKeyIndex2.ValueMember = "WPAKeyIndex.Value";
            this.WPAKeyIndex2.ValueType = typeof(int);
            this.WPAKeyIndex2.Width = 110;
            // 
            // EAPUserName2
            // 
            this.EAPUserName2.DataPropertyName = "EAPUserName2";
            this.EAPUserName2.HeaderText = "EAPユーザ名2";
            this.EAPUserName2.Name = "EAPUserName2";
            this.EAPUserName2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPUserName2.ValueType = typeof(string);
            this.EAPUserName2.Width = 90;
            // 
            // EAPPasswd2
            // 
            this.EAPPasswd2.DataPropertyName = "EAPPasswd2";
            this.EAPPasswd2.HeaderText = "EAPパスワード名2";
            this.EAPPasswd2.Name = "EAPPasswd2";
            this.EAPPasswd2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPPasswd2.ValueType = typeof(string);
            this.EAPPasswd2.Width = 90;
            // 
            // EAPCertificate2
            // 
            this.EAPCertificate2.DataPropertyName = "EAPCertificate2";
            this.EAPCertificate2.HeaderText = "EAP証明書2";
            this.EAPCertificate2.Name = "EAPCertificate2";
            this.EAPCertificate2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPCertificate2.ValueType = typeof(string);
            this.EAPCertificate2.Width = 90;
            // 
            // EAPDomain2
            // 
            this.EAPDomain2.DataPropertyName = "EAPDomain2";
            this.EAPDomain2.HeaderText = "EAPドメイン2";
            this.EAPDomain2.Name = "EAPDomain2";
            this.EAPDomain2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPDomain2.ValueType = typeof(string);
            this.EAPDomain2.Width = 90;
            // 
            // EAPDoCertify2
            // 
            this.EAPDoCertify2.DataPropertyName = "EAPDoCertify2";
            this.EAPDoCertify2.HeaderText = "EAP証明確認2";
            this.EAPDoCertify2.Name = "EAPDoCertify2";
            this.EAPDoCertify2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPDoCertify2.ValueType = typeof(bool);
            this.EAPDoCertify2.Width = 60;
            // 
            // EAPAnonID2
            // 
            this.EAPAnonID2.DataPropertyName = "EAPAnonID2";
            this.EAPAnonID2.HeaderText = "EAP匿名ID2";
            this.EAPAnonID2.Name = "EAPAnonID2";
            this.EAPAnonID2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPAnonID2.ValueType = typeof(string);
            this.EAPAnonID2.Width = 90;
            // 
            // EAPTunnel2
            // 
            this.EAPTunnel2.DataPropertyName = "EAPTunnel2";
            this.EAPTunnel2.HeaderText = "EAPトンネルPAC2";
            this.EAPTunnel2.Name = "EAPTunnel2";
            this.EAPTunnel2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPTunnel2.ValueType = typeof(string);
            this.EAPTunnel2.Width = 90;
            // 
            // EAPMachine2
            // 
            this.EAPMachine2.DataPropertyName = "EAPMachine2";
            this.EAPMachine2.HeaderText = "EAPマシンPAC2";
            this.EAPMachine2.Name = "EAPMachine2";
            this.EAPMachine2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPMachine2.ValueType = typeof(string);
            this.EAPMachine2.Width = 90;
            // 
            // EAPProvision2
            // 
            this.EAPProvision2.DataPropertyName = "EAPProvision2";
            this.EAPProvision2.DataSource = this.dataOptionSet;
            this.EAPProvision2.DisplayMember = "EAPProvision.Status";
            this.EAPProvision2.HeaderText = "EAPプロビジョニング2";
            this.EAPProvision2.Name = "EAPProvision2";
            this.EAPProvision2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPProvision2.ValueMember = "EAPProvision.Value";
            this.EAPProvision2.ValueType = typeof(int);
            this.EAPProvision2.Width = 110;
            // 
            // SSID3
            // 
            this.SSID3.DataPropertyName = "SSID3";
            this.SSID3.HeaderText = "SSID3";
            this.SSID3.Name = "SSID3";
            this.SSID3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.SSID3.ValueType = typeof(string);
            this.SSID3.Width = 90;
            // 
            // EnableAddhock3
            // 
            this.EnableAddhock3.DataPropertyName = "EnableAddhock3";
            this.EnableAddhock3.HeaderText = "アドホック3";
            this.EnableAddhock3.Name = "EnableAddhock3";
            this.EnableAddhock3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EnableAddhock3.ValueType = typeof(bool);
            this.EnableAddhock3.Width = 60;
            // 
            // Sequrity3
            // 
            this.Sequrity3.DataPropertyName = "Sequrity3";
            this.Sequrity3.DataSource = this.dataOptionSet;
            this.Sequrity3.DisplayMember = "Sequrity.Status";
            this.Sequrity3.HeaderText = "セキュリティ3";
            this.Sequrity3.Name = "Sequrity3";
            this.Sequrity3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Sequrity3.ValueMember = "Sequrity.Value";
            this.Sequrity3.ValueType = typeof(int);
            this.Sequrity3.Width = 110;
            // 
            // KEY3
            // 
            this.KEY3.DataPropertyName = "KEY3";
            this.KEY3.HeaderText = "KEY3";
            this.KEY3.Name = "KEY3";
            this.KEY3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.KEY3.ValueType = typeof(string);
            this.KEY3.Width = 90;
            // 
            // WPAKeyIndex3
            // 
            this.WPAKeyIndex3.DataPropertyName = "WPAKeyIndex3";
            this.WPAKeyIndex3.DataSource = this.dataOptionSet;
            this.WPAKeyIndex3.DisplayMember = "WPAKeyIndex.Status";
            this.WPAKeyIndex3.HeaderText = "Index3";
            this.WPAKeyIndex3.Name = "WPAKeyIndex3";
            this.WPAKeyIndex3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.WPAKeyIndex3.ValueMember = "WPAKeyIndex.Value";
            this.WPAKeyIndex3.ValueType = typeof(int);
            this.WPAKeyIndex3.Width = 110;
            // 
            // EAPUserName3
            // 
            this.EAPUserName3.DataPropertyName = "EAPUserName3";
            this.EAPUserName3.HeaderText = "EAPユーザ名3";
            this.EAPUserName3.Name = "EAPUserName3";
            this.EAPUserName3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPUserName3.ValueType = typeof(string);
            this.EAPUserName3.Width = 90;
            // 
            // EAPPasswd3
            // 
            this.EAPPasswd3.DataPropertyName = "EAPPasswd3";
            this.EAPPasswd3.HeaderText = "EAPパスワード3";
            this.EAPPasswd3.Name = "EAPPasswd3";
            this.EAPPasswd3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPPasswd3.ValueType = typeof(string);
            this.EAPPasswd3.Width = 90;
            // 
            // EAPCertificate3
            // 
            this.EAPCertificate3.DataPropertyName = "EAPCertificate3";
            this.EAPCertificate3.HeaderText = "EAP証明書3";
            this.EAPCertificate3.Name = "EAPCertificate3";
            this.EAPCertificate3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPCertificate3.ValueType = typeof(string);
            this.EAPCertificate3.Width = 90;
            // 
            // EAPDomain3
            // 
            this.EAPDomain3.DataPropertyName = "EAPDomain3";
            this.EAPDomain3.HeaderText = "EAPドメイン3";
            this.EAPDomain3.Name = "EAPDomain3";
            this.EAPDomain3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPDomain3.ValueType = typeof(string);
            this.EAPDomain3.Width = 90;
            // 
            // EAPDoCertify3
            // 
            this.EAPDoCertify3.DataPropertyName = "EAPDoCertify3";
            this.EAPDoCertify3.HeaderText = "EAP証明確認3";
            this.EAPDoCertify3.Name = "EAPDoCertify3";
            this.EAPDoCertify3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPDoCertify3.ValueType = typeof(bool);
            this.EAPDoCertify3.Width = 60;
            // 
            // EAPAnonID3
            // 
            this.EAPAnonID3.DataPropertyName = "EAPAnonID3";
            this.EAPAnonID3.HeaderText = "EAP匿名ID3";
            this.EAPAnonID3.Name = "EAPAnonID3";
            this.EAPAnonID3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPAnonID3.ValueType = typeof(string);
            this.EAPAnonID3.Width = 90;
            // 
            // EAPTunnel3
            // 
            this.EAPTunnel3.DataPropertyName = "EAPTunnel3";
            this.EAPTunnel3.HeaderText = "EAPトンネルPAC3";
            this.EAPTunnel3.Name = "EAPTunnel3";
            this.EAPTunnel3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPTunnel3.ValueType = typeof(string);
            this.EAPTunnel3.Width = 90;
            // 
            // EAPMachine3
            // 
            this.EAPMachine3.DataPropertyName = "EAPMachine3";
            this.EAPMachine3.HeaderText = "EAPマシンPAC3";
            this.EAPMachine3.Name = "EAPMachine3";
            this.EAPMachine3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPMachine3.ValueType = typeof(string);
            this.EAPMachine3.Width = 90;
            // 
            // EAPProvision3
            // 
            this.EAPProvision3.DataPropertyName = "EAPProvision3";
            this.EAPProvision3.DataSource = this.dataOptionSet;
            this.EAPProvision3.DisplayMember = "EAPProvision.Status";
            this.EAPProvision3.HeaderText = "EAPプロビジョニング3";
            this.EAPProvision3.Name = "EAPProvision3";
            this.EAPProvision3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EAPProvision3.ValueMember = "EAPProvision.Value";
            this.EAPProvision3.ValueType = typeof(int);
            this.EAPProvision3.Width = 110;
            // 
            // EntryName
            // 
            this.EntryName.DataPropertyName = "EntryName";
            this.EntryName.HeaderText = "エントリー名";
            this.EntryName.Name = "EntryName";
            this.EntryName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EntryName.ValueType = typeof(string);
            this.EntryName.Width = 90;
            // 
            // APN
            // 
            this.APN.DataPropertyName = "APN";
            this.APN.HeaderText = "APN";
            this.APN.Name = "APN";
            this.APN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.APN.ValueType = typeof(string);
            this.APN.Width = 90;
            // 
            // APNUserName
            // 
            this.APNUserName.DataPropertyName = "APNUserName";
            this.APNUserName.HeaderText = "APNユーザ名";
            this.APNUserName.Name = "APNUserName";
            this.APNUserName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.APNUserName.ValueType = typeof(string);
            this.APNUserName.Width = 90;
            // 
            // APNUserPassword
            // 
            this.APNUserPassword.DataPropertyName = "APNUserPassword";
            this.APNUserPassword.HeaderText = "APNパスワード";
            this.APNUserPassword.Name = "APNUserPassword";
            this.APNUserPassword.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.APNUserPassword.ValueType = typeof(string);
            this.APNUserPassword.Width = 90;
            // 
            // APNCertificate
            // 
            this.APNCertificate.DataPropertyName = "APNCertificate";
            this.APNCertificate.DataSource = this.dataOptionSet;
            this.APNCertificate.DisplayMember = "APNCertificate.Status";
            this.APNCertificate.HeaderText = "APN認証方式";
            this.APNCertificate.Name = "APNCertificate";
            this.APNCertificate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.APNCertificate.ValueMember = "APNCertificate.Value";
            this.APNCertificate.ValueType = typeof(int);
            this.APNCertificate.Width = 110;
            // 
            // LanIP
            // 
            this.LanIP.DataPropertyName = "LanIP";
            this.LanIP.HeaderText = "LAN IPアドレス";
            this.LanIP.Name = "LanIP";
            this.LanIP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.LanIP.ValueType = typeof(string);
            this.LanIP.Width = 90;
            // 
            // LanMask
            // 
            this.LanMask.DataPropertyName = "LanMask";
            this.LanMask.HeaderText = "LANマスク";
            this.LanMask.Name = "LanMask";
            this.LanMask.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.LanMask.ValueType = typeof(string);
            this.LanMask.Width = 90;
            // 
            // LanGateway
            // 
            this.LanGateway.DataPropertyName = "LanGateway";
            this.LanGateway.HeaderText = "LANゲートウェイ";
            this.LanGateway.Name = "LanGateway";
            this.LanGateway.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.LanGateway.ValueType = typeof(string);
            this.LanGateway.Width = 90;
            // 
            // LanDNS1
            // 
            this.LanDNS1.DataPropertyName = "LanDNS1";
            this.LanDNS1.HeaderText = "LanDNS1";
            this.LanDNS1.Name = "LanDNS1";
            this.LanDNS1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.LanDNS1.ValueType = typeof(string);
            this.LanDNS1.Width = 90;
            // 
            // LanDNS2
            // 
            this.LanDNS2.DataPropertyName = "LanDNS2";
            this.LanDNS2.HeaderText = "LanDNS2";
            this.LanDNS2.Name = "LanDNS2";
            this.LanDNS2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.LanDNS2.ValueType = typeof(string);
            this.LanDNS2.Width = 90;
            // 
            // LanWINS1
            // 
            this.LanWINS1.DataPropertyName = "LanWINS1";
            this.LanWINS1.HeaderText = "LanWINS1";
            this.LanWINS1.Name = "LanWINS1";
            this.LanWINS1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.LanWINS1.ValueType = typeof(string);
            this.LanWINS1.Width = 90;
            // 
            // LanWINS2
            // 
            this.LanWINS2.DataPropertyName = "LanWINS2";
            this.LanWINS2.HeaderText = "LanWINS2";
            this.LanWINS2.Name = "LanWINS2";
            this.LanWINS2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.LanWINS2.ValueType = typeof(string);
            this.LanWINS2.Width = 90;
            // 
            // Connection
            // 
            this.Connection.DataPropertyName = "Connection";
            this.Connection.DataSource = this.dataOptionSet;
            this.Connection.DisplayMember = "Connection.Status";
            this.Connection.HeaderText = "MMU接続方式";
            this.Connection.Name = "Connection";
            this.Connection.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Connection.ValueMember = "Connection.Value";
            this.Connection.ValueType = typeof(int);
            this.Connection.Width = 110;
            // 
            // MMUURL
            // 
            this.MMUURL.DataPropertyName = "MMUURL";
            this.MMUURL.HeaderText = "MMUURL";
            this.MMUURL.Name = "MMUURL";
            this.MMUURL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.MMUURL.ValueType = typeof(string);
            this.MMUURL.Width = 90;
            // 
            // MMUAccount
            // 
            this.MMUAccount.DataPropertyName = "MMUAccount";
            this.MMUAccount.HeaderText = "MMUアカウント";
            this.MMUAccount.Name = "MMUAccount";
            this.MMUAccount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.MMUAccount.ValueType = typeof(string);
            this.MMUAccount.Width = 90;
            // 
            // MMUPasswd
            // 
            this.MMUPasswd.DataPropertyName = "MMUPasswd";
            this.MMUPasswd.HeaderText = "MMUパスワード";
            this.MMUPasswd.Name = "MMUPasswd";
            this.MMUPasswd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.MMUPasswd.ValueType = typeof(string);
            this.MMUPasswd.Width = 90;
            // 
            // MDMServerIP
            // 
            this.MDMServerIP.DataPropertyName = "MDMServerIP";
            this.MDMServerIP.HeaderText = "CTMサーバーIP";
            this.MDMServerIP.Name = "MDMServerIP";
            this.MDMServerIP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.MDMServerIP.ValueType = typeof(string);
            this.MDMServerIP.Width = 90;
            // 
            // MDMServerPort
            // 
            this.MDMServerPort.DataPropertyName = "MDMServerPort";
            this.MDMServerPort.HeaderText = "CTMサーバーポート";
            this.MDMServerPort.Name = "MDMServerPort";
            this.MDMServerPort.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.MDMServerPort.ValueType = typeof(string);
            this.MDMServerPort.Width = 90;
            // 
            // IPAddress
            // 
            this.IPAddress.HeaderText = "IPAddress";
            this.IPAddress.Name = "IPAddress";
            this.IPAddress.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbCommonTitle);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1002, 24);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "タイトル";
            // 
            // tbCommonTitle
            // 
            this.tbCommonTitle.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataWLANSet, "Setting.Title", true));
            this.tbCommonTitle.Location = new System.Drawing.Point(60, 2);
            this.tbCommonTitle.Name = "tbCommonTitle";
            this.tbCommonTitle.Size = new System.Drawing.Size(400, 19);
            this.tbCommonTitle.TabIndex = 1;
            this.tbCommonTitle.TextChanged += new System.EventHandler(this.tbCommonTitle_TextChanged);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 33);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1002, 50);
            this.panel2.TabIndex = 2;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuMainStrip);
            this.MainMenuStrip = this.menuMainStrip;
            this.Name = "MainForm";
            this.Text = "WlanBarcodePrinter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuMainStrip.ResumeLayout(false);
            this.menuMainStrip.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataWLANSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOptionSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableSequrity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableAPNCertificate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableKind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableEAPProvision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable_sequrity_enc_auth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable_PreferredFreqBand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableNewFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableWPAKeyIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Data.DataTable dataTableWPAKeyIndex;
        private System.Data.DataColumn dataWPAKeyIndexName;
        private System.Data.DataColumn dataWPAKeyIndexValue;
    }
}

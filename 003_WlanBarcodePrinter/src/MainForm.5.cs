/*
 * Row editing rules, fill commands and printing for the barcode form's data grid. ValidateV3Items
 * decides from each row's format which cells can be edited, and validate_allRows applies it to
 * every row again after the grid is rebound to the data table. The sequence-fill and same-value
 * commands write into the bound DataTable while the grid is unbound, then rebind it and validate
 * again. Printing takes the rows whose Print column is 'True' and checks them. It counts pages
 * with a preview pass, then prints page images taken from a second preview pass, and the preview's
 * own print button is sent into that same path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Globalization;
using System.Resources;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Drawing.Printing;
using Microsoft.VisualBasic.FileIO;
using WlanBarcodePrinter;
using System.Drawing.Imaging;

namespace WlanBarcodePrinter
{
	/// <summary>
	/// バーコードプリントメインフォーム
	/// </summary>
	public partial class MainForm : Form
	{

		#region 入力チェック関連
        #region 無効設定の判別
        /// <summary>
        /// Sets ReadOnly on each cell of one row from the row's format. The Format cell value is
        /// looked up in the current format option table, and the first match supplies the OS. With
        /// no match, drFormatSelected[0] throws, and validate_allRows catches that. convertFormat
        /// groups formats as "1" to "4". Any other result leaves the flags as they were and only
        /// repaints the row.
        /// </summary>
        private void ValidateV3Items(int nRowIndex)
        {
            DataGridView dataGridView = this.dataGridView;

            string strFormat = dataGridView.Rows[nRowIndex].Cells["Format"].Value.ToString();
            DataRow[] drFormatSelected = this.dataOptionSet.Tables[this.currentFormatMember()].Select("Value='" + strFormat + "'");
            DataRow row = drFormatSelected[0];

            List<string> invalidText = null;

            // Formats 1 and 2 share one list of columns to lock. Every column not in the list is
            // unlocked, so locks left over from a previous format of this row do not remain.
            if (convertFormat(strFormat) == "1" || convertFormat(strFormat) == "2")
            {
                invalidText = new List<string>();
                invalidText.Add("LanIP");
                invalidText.Add("LanMask");
                invalidText.Add("LanGateway");
                invalidText.Add("LanDNS1");
                invalidText.Add("LanDNS2");
                invalidText.Add("LanWINS1");
                invalidText.Add("LanWINS2");
                invalidText.Add("EntryName");
                invalidText.Add("APN");
                invalidText.Add("APNUserName");
                invalidText.Add("APNUserPassword");
                invalidText.Add("APNCertificate");
                invalidText.Add("MDMServerIP");
                invalidText.Add("MDMServerPort");
                invalidText.Add("SSID2");
                invalidText.Add("EnableAddhock2");
                invalidText.Add("Sequrity2");
                invalidText.Add("KEY2");
                invalidText.Add("WPAKeyIndex2");
                invalidText.Add("EAPUserName2");
                invalidText.Add("EAPPasswd2");
                invalidText.Add("EAPCertificate2");
                invalidText.Add("EAPDomain2");
                invalidText.Add("EAPDoCertify2");
                invalidText.Add("SSID3");
                invalidText.Add("EnableAddhock3");
                invalidText.Add("Sequrity3");
                invalidText.Add("KEY3");
                invalidText.Add("WPAKeyIndex3");
                invalidText.Add("EAPUserName3");
                invalidText.Add("EAPPasswd3");
                invalidText.Add("EAPCertificate3");
                invalidText.Add("EAPDomain3");
                invalidText.Add("EAPDoCertify3");
                invalidText.Add("EAPAnonID");
                invalidText.Add("EAPTunnel");
                invalidText.Add("EAPMachine");
                invalidText.Add("EAPProvision");
                invalidText.Add("EAPAnonID2");
                invalidText.Add("EAPTunnel2");
                invalidText.Add("EAPMachine2");
                invalidText.Add("EAPProvision2");
                invalidText.Add("EAPAnonID3");
                invalidText.Add("EAPTunnel3");
                invalidText.Add("EAPMachine3");
                invalidText.Add("EAPProvision3");
                invalidText.Add("PreferredFreqBand");
                invalidText.Add("PreferredFreqBandLevel");

                // Format 1 also locks the second scan channel column.
                if (convertFormat(strFormat) == "1")
                {
                    invalidText.Add("ScanChannel2");
                }
                // Matching is by column name, taken from the owning column of each cell.
                foreach (DataGridViewCell outer_cell in dataGridView.Rows[nRowIndex].Cells)
                {
                    string strName = dataGridView.Columns[outer_cell.ColumnIndex].Name;
                    if (invalidText.Contains(strName))
                    {
                        outer_cell.ReadOnly = true;
                    }
                    else
                    {
                        outer_cell.ReadOnly = false;
                    }
                }
                
                // These checks run after the blanket reset, so anything they lock stays locked.
                // Only security set 1 is checked here, because the set 2 and set 3 columns are
                // already locked by the list.
                ValidateKind(nRowIndex);
                ValidateIPEdit(nRowIndex);
                ValidateWLANEdit(nRowIndex);
                ValidateConnectionEdit(nRowIndex);
                ValidateSequrityEdit(nRowIndex, 1);
            }
            else if (convertFormat(strFormat) == "3")
            {
                // Format 3 locks only the extended EAP and frequency band columns. LAN, WAN, MDM
                // and all three WLAN sets stay open, and the checks below decide them.
                List<string> invalidText_android = new List<string>();
                invalidText_android.Add("EAPAnonID");
                invalidText_android.Add("EAPTunnel");
                invalidText_android.Add("EAPMachine");
                invalidText_android.Add("EAPProvision");
                invalidText_android.Add("EAPAnonID2");
                invalidText_android.Add("EAPTunnel2");
                invalidText_android.Add("EAPMachine2");
                invalidText_android.Add("EAPProvision2");
                invalidText_android.Add("EAPAnonID3");
                invalidText_android.Add("EAPTunnel3");
                invalidText_android.Add("EAPMachine3");
                invalidText_android.Add("EAPProvision3");
                invalidText_android.Add("PreferredFreqBand");
                invalidText_android.Add("PreferredFreqBandLevel");

                foreach (DataGridViewCell outer_cell in dataGridView.Rows[nRowIndex].Cells)
                {
                    string strName = dataGridView.Columns[outer_cell.ColumnIndex].Name;
                    if (invalidText_android.Contains(strName))
                    {
                        outer_cell.ReadOnly = true;
                    }
                    else
                    {
                        outer_cell.ReadOnly = false;
                    }
                }

                // Unlike formats 1 and 2, all three security sets, the LAN IP block, WAN and MDM
                // are checked, because their columns were left open.
                ValidateKind(nRowIndex);
                ValidateIPEdit(nRowIndex);
                ValidateWLANEdit(nRowIndex);
                ValidateLanIPEdit(nRowIndex);
                ValidateConnectionEdit(nRowIndex);
                ValidateSequrityEdit(nRowIndex, 1);
                ValidateSequrityEdit(nRowIndex, 2);
                ValidateSequrityEdit(nRowIndex, 3);
                ValidateWAN(nRowIndex);
                ValidateMDMEdit(nRowIndex);
            }
            else if (convertFormat(strFormat) == "4")
            {
                // Format 4 starts with every cell open. All restrictions come from the checks and
                // the OS rules that follow.
                foreach (DataGridViewCell outer_cell in dataGridView.Rows[nRowIndex].Cells)
                {
                    outer_cell.ReadOnly = false;
                }

                ValidateKind(nRowIndex);
                ValidateIPEdit(nRowIndex);
                ValidateWLANEdit(nRowIndex);
                ValidateLanIPEdit(nRowIndex);
                ValidateConnectionEdit(nRowIndex);
                ValidateSequrityEdit(nRowIndex, 1);
                ValidateSequrityEdit(nRowIndex, 2);
                ValidateSequrityEdit(nRowIndex, 3);
                ValidateWAN(nRowIndex);
                ValidateMDMEdit(nRowIndex);

                // On a non-Android OS with Connection other than "0", the MDM server address and
                // port are locked after the checks. On Android only the address is reopened,
                // whatever the checks set for it.
                if (row["OS"].ToString() != "Android")
                {
                    if (dataGridView.Rows[nRowIndex].Cells["Connection"].Value.ToString() != "0")
                    {
                        dataGridView.Rows[nRowIndex].Cells["MDMServerIP"].ReadOnly = true;
                        dataGridView.Rows[nRowIndex].Cells["MDMServerPort"].ReadOnly = true;
                    }
                }
                else
                {
                        dataGridView.Rows[nRowIndex].Cells["MDMServerIP"].ReadOnly = false;
                }
                // A non-empty, editable MDM server address excludes Connection and the three MMU
                // settings, so they are locked. For example, on Android with any text in
                // MDMServerIP, Connection, MMUURL, MMUAccount and MMUPasswd all become read-only.
                if (dataGridView.Rows[nRowIndex].Cells["MDMServerIP"].Value.ToString() != "" && dataGridView.Rows[nRowIndex].Cells["MDMServerIP"].ReadOnly == false)
                {
                    dataGridView.Rows[nRowIndex].Cells["Connection"].ReadOnly = true;
                    dataGridView.Rows[nRowIndex].Cells["MMUURL"].ReadOnly = true;
                    dataGridView.Rows[nRowIndex].Cells["MMUAccount"].ReadOnly = true;
                    dataGridView.Rows[nRowIndex].Cells["MMUPasswd"].ReadOnly = true;
                }
                // Columns that the device named by the displayed Format text does not support are
                // locked last, on top of everything above. An exception in this pass is ignored,
                // and the flags set so far are kept.
                try
                {
                    foreach (DataGridViewCell outer_cell in dataGridView.Rows[nRowIndex].Cells)
                    {
                        string strName = dataGridView.Columns[outer_cell.ColumnIndex].Name;

                        if (UnsupportDeviceForAndrroid.IsUnsupport((string)dataGridView.Rows[nRowIndex].Cells["Format"].FormattedValue, strName))
                        {
                            dataGridView.Rows[nRowIndex].Cells[strName].ReadOnly = true;
                        }
                    }
                }
                catch (System.Exception) {
                }
            }

            // Repaints the row so the changed ReadOnly flags show at once.
            dataGridView.InvalidateRow(nRowIndex);
        }

        /// <summary>
        /// Applies the enable/disable rules to every row again, because binding the grid anew
        /// resets the per-cell ReadOnly flags.
        /// </summary>
        private void validate_allRows()
        {
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                // As in RowsAdded, a row that cannot be checked yet does not stop the others.
                try
                {
                    this.ValidateV3Items(row.Index);
                }
                catch (System.Exception)
                {
                }
            }
        }
        #endregion
        #endregion

		/// <summary>
		/// dataGridView上 データバインド後
		/// </summary>
		private void dataGridView_DataBindingComplete(System.Object sender, System.Windows.Forms.DataGridViewBindingCompleteEventArgs e)
		{
		}

		/// <summary>
		/// 連番メニューからの振り分けイベント
		/// </summary>
		private void RenbanStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			// Fills the selected cells with a sequence. After sorting, the first selected cell
			// keeps its value, and each later cell gets GetNextIPAddress of the value before it.
			// Every value goes into the first cell's column, in the rows of the selected cells.
			DataGridView dataGridView = this.dataGridView;
			
			// 行作成子は　除外、ダンプはチェック
			foreach (DataGridViewCell cell in dataGridView.SelectedCells)
			{
				// Only the first selected cell found in the new-row placeholder is deselected,
				// since that row has no DataTable row to write to. The break also ends the
				// enumeration right after SelectedCells has changed.
				if (dataGridView.Rows[cell.RowIndex].IsNewRow)
				{
					cell.Selected = false;
					break;
				}
			}
			
			// ソート
            SortRows(null, false);

			//指定和の中でソート
			KittingCommonClass kitc = new KittingCommonClass();
			// Copies the selection into an array and sorts it. BubbleSort is called again as long
			// as it returns true, so the loop ends on the first call that returns false.
			DataGridViewCell[] arrayCell = new DataGridViewCell[dataGridView.SelectedCells.Count];
			dataGridView.SelectedCells.CopyTo(arrayCell, 0);
			while (kitc.BubbleSort(ref arrayCell)) //並び替え
				;
				
			// The earliest cell after sorting is the source. Its value starts the sequence, and
			// its column is the target for every cell.
			string strNew = arrayCell[0].Value.ToString();
			int nStartColumn = arrayCell[0].ColumnIndex;
			string[] strValues = new string[arrayCell.Length];
			string strColumnName = arrayCell[0].OwningColumn.Name;
			strValues[0] = strNew;
			int[] nRowsIndex = new int[strValues.Length];
			// Index 0 is the source cell and is never written back; its row is kept for the cursor
			// when it is the only cell.
			nRowsIndex[0] = arrayCell[0].RowIndex;
			for (int i = 1; i < strValues.Length; i++)
			{
				// Each value comes from the previous value, not from the cell's own content. For
				// example, with three cells, the values for cells 1 and 2 are GetNextIPAddress
				// applied once and twice to the source value.
				strNew = kitc.GetNextIPAddress(strNew);
				strValues[i] = strNew;
				nRowsIndex[i] = arrayCell[i].RowIndex;
			}
			

			// The grid is unbound while the DataTable is written and bound again afterwards. The
			// grid row index is used directly as the DataTable row index, and the source cell at
			// index 0 is not written.
			this.SuspendLayout();
			dataGridView.DataSource = null;
			
			for (int i = 1; i < strValues.Length; i++)
			{
				DataRow dr = dataWLANSet.Tables["Data"].Rows[nRowsIndex[i]];
				dr[strColumnName] = strValues[i];
			}
			
			dataGridView.DataSource = dataWLANSet.Tables["Data"];
			
			this.ResumeLayout();
			
			//　入力チェック
			validate_allRows();
			// Moves the cursor to the last filled cell. With a single selected cell this is that
			// cell.
			dataGridView.CurrentCell = dataGridView[strColumnName, nRowsIndex[nRowsIndex.Length - 1]];
			// Marks the data as changed and refreshes the title.
			m_bDirty = true;
			SetTitleString();
		}
		/// <summary>
		/// 同一メニューからの振り分けイベント
		/// </summary>
		private void SameStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			// Copies the first selected cell's value, after sorting, into that cell's column in
			// the rows of the other selected cells. It uses the same deselect, sort, unbind,
			// write, rebind and revalidate steps as the sequence fill.
			DataGridView dataGridView = this.dataGridView;
			
			// 行作成子は　除外、ダンプはチェック
			foreach (DataGridViewCell cell in dataGridView.SelectedCells)
			{
				if (dataGridView.Rows[cell.RowIndex].IsNewRow)
				{
					cell.Selected = false;
					break;
				}
			}
			
			// ソート
            SortRows(null, false);

			//指定和の中でソート
			KittingCommonClass kitc = new KittingCommonClass();
			DataGridViewCell[] arrayCell = new DataGridViewCell[dataGridView.SelectedCells.Count];
			dataGridView.SelectedCells.CopyTo(arrayCell, 0);
			while (kitc.BubbleSort(ref arrayCell)) //並び替え
				;
			
			string strNew = arrayCell[0].Value.ToString();
			int nStartColumn = arrayCell[0].ColumnIndex;
			string strColumnName = arrayCell[0].OwningColumn.Name;
			string[] strValues = new string[arrayCell.Length];
			strValues[0] = strNew;
			int[] nRowsIndex = new int[strValues.Length];
			nRowsIndex[0] = arrayCell[0].RowIndex;
			for (int i = 1; i < strValues.Length; i++)
			{
				// Every later value ends up equal to the source value whatever the cell held. For
				// example, source 'A' over cells holding 'A' and 'B' gives 'A' and 'A'.
				strValues[i] = arrayCell[i].Value.ToString();
				if (strValues[i] != strNew)
				{
					strValues[i] = strNew;
				}
				nRowsIndex[i] = arrayCell[i].RowIndex;
			}
			
			this.SuspendLayout();
			dataGridView.DataSource = null;
			
			for (int i = 1; i < strValues.Length; i++)
			{
				DataRow dr = dataWLANSet.Tables["Data"].Rows[nRowsIndex[i]];
				dr[strColumnName] = strValues[i];
			}
			
			dataGridView.DataSource = dataWLANSet.Tables["Data"];
			
			this.ResumeLayout();
			// Rebinding cleared the ReadOnly flags, so every row is validated again before the
			// cursor moves to the last written cell.
			validate_allRows();
			dataGridView.CurrentCell = dataGridView[strColumnName, nRowsIndex[nRowsIndex.Length - 1]];
			m_bDirty = true;
			SetTitleString();
		}
		
		/// <summary>
		/// 印刷のプレビュー
		/// </summary>
		private void PrintPreviewStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
            // Focusing the grid and ending the edit commit a pending cell edit to the DataTable
            // before rows are selected, so the preview uses the value just typed.
            this.dataGridView.Focus();
            this.dataGridView.EndEdit();

            StringBuilder filter = new StringBuilder();
            filter.Append("Print=");
            filter.Append("'");
            filter.Append("True");
            filter.Append("'");
            // Only rows whose Print column equals 'True' are used. If there are none, the command
            // returns without a message.
            m_drPrintArray = dataWLANSet.Tables["Data"].Select(filter.ToString());
			if (m_drPrintArray.Length == 0)
			{
				return;
			}
			// Resets m_nPrintingRow to the start of m_drPrintArray before any pages are produced.
			m_nPrintingRow = 0;
			
			for (int i = 0; i < m_drPrintArray.Length; i++)
			{
				DataRow row = m_drPrintArray[i];
				// The first row that fails checkParameters stops the command. The message names
				// the row's Number value and the ERROR_DATA_EMPTY code.
				if (!checkParameters(row))
				{
					m_ErrorMessage = "Exists an empty data in " + row["Number"].ToString() + "'s row.";
					MessageBox.Show(m_ErrorMessage + " err:" + ERROR_DATA_EMPTY.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
            try
            {
                printDocument.DocumentName = m_strTitleCommonName;
                // The page range 1 to 99999999 lets the preview cover every page.
                m_FromPage = 1;
                m_ToPage = 99999999;
                // The current controller is saved so it can be put back after the dialog closes,
                // and before printing from the toolbar handler below.
                PrintController printControllerOld = printDocument.PrintController;
                PrintPreviewDialog previewDlg = new PrintPreviewDialog();
                previewDlg.Document = printDocument;
                previewDlg.ShowIcon = false;
                previewDlg.TopLevel = true;

                // The built-in print button on the preview's 'toolStrip1' is hidden, and a new
                // button with the same image is inserted at the front. Printing from the preview
                // then goes through PrinterDialog_Print, with its page count and print dialog,
                // instead of printing straight away.
                foreach (Control ctl in previewDlg.Controls)
                {
                    if (ctl.Name.Equals("toolStrip1"))
                    {
                        ToolStrip toolstrip = (ToolStrip)ctl;
                        ToolStripButton oldPrintButton = (ToolStripButton)toolstrip.Items["printToolStripButton"];
                        ToolStripButton newPrintButton = new ToolStripButton(oldPrintButton.Image);
                        oldPrintButton.Visible = false;
                        toolstrip.Items.Insert(0, newPrintButton);

                        newPrintButton.Click += this.previewPrintButton_Click;
                    }
                    // On Mono the preview has an unnamed ToolBar whose first button, Print, only
                    // writes "do print here" to the console. Mono's preview also leaves its own
                    // controller on the document, so the one from before is put back to print.
                    else if (ctl is ToolBar)
                    {
                        ToolBar toolbar = (ToolBar)ctl;
                        toolbar.ButtonClick += delegate (object s, ToolBarButtonClickEventArgs be)
                        {
                            if (toolbar.Buttons.IndexOf(be.Button) == 0)
                            {
                                printDocument.PrintController = printControllerOld;
                                this.previewPrintButton_Click(s, be);
                            }
                        };
                    }
                }

                // The dialog is modal. After it closes, the saved controller is restored and the
                // dialog is disposed.
                previewDlg.ShowDialog();
                printDocument.PrintController = printControllerOld;
                previewDlg.Dispose();
            }
            catch (System.Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
		/// <summary>
		/// Print button of the preview. It goes straight to the full print path without the print
		/// option form, so m_bInfoPrint and m_bInfo2DPrint keep their last values.
		/// </summary>
		private void previewPrintButton_Click(object sender, EventArgs e)
		{
			PrinterDialog_Print(sender, e);
		}

        /// <summary>
        /// Returns false when the row's format is version 4 for WEC and some value is outside the
        /// version 3 limits. Otherwise it returns true, also when the format is not in the option
        /// table. Lengths are checked only when the cell holds a string, so DBNull passes. For
        /// example, EAPPasswd '123456789' has 9 characters, more than 8, and gives false.
        /// </summary>
        private bool check_DownVersion_V4_To_V3_For_WEC(DataRow row)
        {
            DataRow[] drFormatSelected = this.dataOptionSet.Tables[this.currentFormatMember()].Select("Value='" + row["Format"].ToString() + "'");
            if (drFormatSelected.Length > 0 && (int)drFormatSelected[0]["Version"] == 4 && (string)drFormatSelected[0]["OS"] == "WEC")
            {
                // Limits for each of the three sets: the security value must be below
                // nInfoAreaCountPerPage1, and user name, anonymous ID, domain and certificate may
                // have up to 16 characters. The password may have up to 8. PreferredFreqBand must
                // be 0, and each SSID may have up to 16 characters.
                if ((int)row["Sequrity"] >= nInfoAreaCountPerPage1
                    || (row["EAPUserName"].GetType() == typeof(string) && ((string)row["EAPUserName"]).Length > 16)
                    || (row["EAPPasswd"].GetType() == typeof(string) && ((string)row["EAPPasswd"]).Length > 8)
                    || (row["EAPAnonID"].GetType() == typeof(string) && ((string)row["EAPAnonID"]).Length > 16)
                    || (row["EAPDomain"].GetType() == typeof(string) && ((string)row["EAPDomain"]).Length > 16)
                    || (row["EAPCertificate"].GetType() == typeof(string) && ((string)row["EAPCertificate"]).Length > 16)

                    || (int)row["Sequrity2"] >= nInfoAreaCountPerPage1
                    || (row["EAPUserName2"].GetType() == typeof(string) && ((string)row["EAPUserName2"]).Length > 16)
                    || (row["EAPPasswd2"].GetType() == typeof(string) && ((string)row["EAPPasswd2"]).Length > 8)
                    || (row["EAPAnonID2"].GetType() == typeof(string) && ((string)row["EAPAnonID2"]).Length > 16)
                    || (row["EAPDomain2"].GetType() == typeof(string) && ((string)row["EAPDomain2"]).Length > 16)
                    || (row["EAPCertificate2"].GetType() == typeof(string) && ((string)row["EAPCertificate2"]).Length > 16)

                    || (int)row["Sequrity3"] >= nInfoAreaCountPerPage1
                    || (row["EAPUserName3"].GetType() == typeof(string) && ((string)row["EAPUserName3"]).Length > 16)
                    || (row["EAPPasswd3"].GetType() == typeof(string) && ((string)row["EAPPasswd3"]).Length > 8)
                    || (row["EAPAnonID3"].GetType() == typeof(string) && ((string)row["EAPAnonID3"]).Length > 16)
                    || (row["EAPDomain3"].GetType() == typeof(string) && ((string)row["EAPDomain3"]).Length > 16)
                    || (row["EAPCertificate3"].GetType() == typeof(string) && ((string)row["EAPCertificate3"]).Length > 16)
                    || (int)row["PreferredFreqBand"] != 0
                    || (row["SSID"].GetType() == typeof(string) && ((string)row["SSID"]).Length > 16)
                    || (row["SSID2"].GetType() == typeof(string) && ((string)row["SSID2"]).Length > 16)
                    || (row["SSID3"].GetType() == typeof(string) && ((string)row["SSID3"]).Length > 16))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True if any row marked for printing fails the WEC version 4 to 3 check. The loop does
        /// not stop early, but the result is the same.
        /// </summary>
        private bool need_to_show_warning_at_printdialog1()
        {
            bool need_show_warning = false;
            StringBuilder filter = new StringBuilder();
            filter.Append("Print=");
            filter.Append("'");
            filter.Append("True");
            filter.Append("'");
            DataRow[] drPrintArray = dataWLANSet.Tables["Data"].Select(filter.ToString());
            foreach (DataRow drRow in drPrintArray)
            {
                if (false == check_DownVersion_V4_To_V3_For_WEC(drRow))
                {
                    need_show_warning = true;
                }
            }
            return need_show_warning;
        }

        /// <summary>
        /// True as soon as one printed row's format has Version 2 or lower, and the loop stops
        /// there. Rows whose format is not found do not count.
        /// </summary>
        private bool need_to_show_warning_at_printdialog2()
        {
            bool need_show_warning = false;
            StringBuilder filter = new StringBuilder();
            filter.Append("Print=");
            filter.Append("'");
            filter.Append("True");
            filter.Append("'");
            DataRow[] drPrintArray = dataWLANSet.Tables["Data"].Select(filter.ToString());
            foreach (DataRow drRow in drPrintArray)
            {
                DataRow[] drFormatSelected = this.dataOptionSet.Tables[this.currentFormatMember()].Select("Value='" + drRow["Format"].ToString() + "'");
                if (drFormatSelected.Length > 0 && (int)drFormatSelected[0]["Version"] <= 2)
                {
                    need_show_warning = true;
                    break;
                }
            }

            return need_show_warning;
        }

		/// <summary>
		/// 印刷メニュー
		/// </summary>
		private void PrintStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{

            // Both warning checks run over the Print rows before the option form opens. Cancel
            // ends the command. Otherwise the chosen info and 2D symbology flags are stored in
            // m_bInfoPrint and m_bInfo2DPrint before printing starts.
            PrintOptionForm printOptionForm = new PrintOptionForm(true, this.need_to_show_warning_at_printdialog1(), this.need_to_show_warning_at_printdialog2());
			if (printOptionForm.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			m_bInfoPrint = printOptionForm.bInfoPrint;
			m_bInfo2DPrint = printOptionForm.bInfo2DSymbology;
			PrinterDialog_Print(sender, e);
		}

		/// <summary>
		/// Print処理本体
		/// </summary>
		private void PrinterDialog_Print(System.Object sender, System.EventArgs e)
		{
            // Same edit commit, row selection and empty-data check as the preview. It is repeated
            // here because the preview's print button enters at this point.
            this.dataGridView.Focus();
            this.dataGridView.EndEdit();

            StringBuilder filter = new StringBuilder();
            filter.Append("Print=");
            filter.Append("'");
            filter.Append("True");
            filter.Append("'");
            m_drPrintArray = dataWLANSet.Tables["Data"].Select(filter.ToString());
			if (m_drPrintArray.Length == 0)
			{
				return;
			}
			m_nPrintingRow = 0;
			
			for (int i = 0; i < m_drPrintArray.Length; i++)
			{
				DataRow row = m_drPrintArray[i];
				if (!checkParameters(row))
				{
					m_ErrorMessage = "Exists an empty data in " + row["Number"].ToString() + "'s row.";
					MessageBox.Show(m_ErrorMessage + " err:" + ERROR_DATA_EMPTY.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			try
			{
				// First pass: the whole range is printed to a PreviewPrintController, which keeps
				// pages in memory, only to count them. m_nTotalPageNumber starts at 1 and is read
				// afterwards as the dialog's last page. If the pass leaves it at 1, the dialog
				// offers page 1 only.
				m_nTotalPageNumber = 1;
				m_FromPage = 1;
				m_ToPage = 99999999;
				m_CurrentPage = 1; 
				// 総ページ数計算
				PreviewPrintController printControllerW = new PreviewPrintController();
				// The original controller is put back and the progress dialog closed even when
				// the counting pass throws.
				PrintController printControllerOld = printDocument.PrintController;
				printDocument.PrintController = printControllerW;
							
				ppd = new PrintProgressDialog();
                // The progress dialog title follows the UI culture: Japanese for ja-JP, English
                // otherwise.
                if (CultureInfo.CurrentCulture.Name == "ja-JP")
                {
                    ppd.Title = "バーコード生成中";
                }
                else
                {
                    ppd.Title = "Making Barcodes";
                }
				ppd.Show();
				try
				{
					printDocument.Print();
				}
				finally
				{
					ppd.Close();
					ppd = null;
					printDocument.PrintController = printControllerOld;
				}
				
				// ここからが印刷
				PrintDialog printDlg = new PrintDialog();
                // The dialog starts with pages 1 to the counted total. Print to file is hidden,
                // and a page range may be chosen.
                printDlg.ShowNetwork = true;
				printDlg.PrinterSettings.FromPage = 1;
				printDlg.PrinterSettings.ToPage = m_nTotalPageNumber;
				
				printDlg.AllowPrintToFile = false;
				printDlg.AllowSomePages = true;

				// The form stays topmost while the dialog is open. TopMost is reset on both OK and
				// cancel.
				TopMost = true;

				if (printDlg.ShowDialog() == DialogResult.OK)
				{
					TopMost = false;
					// The chosen range goes into m_FromPage and m_ToPage, and the page counter
					// restarts at 1 before the second pass renders the pages.
					m_FromPage = printDlg.PrinterSettings.FromPage;
					m_ToPage = printDlg.PrinterSettings.ToPage;
					m_CurrentPage = 1;
					printDocument.PrinterSettings = printDlg.PrinterSettings;
					// Monoのプリンタ出力では文字の大きさがずれるため、範囲のページをプレビューと同じページ画像にして印刷する
					printDocument.PrintController = printControllerW = new PreviewPrintController();
					printDocument.Print();
					printDocument.PrintController = printControllerOld;
					// The captured page images are replayed in order through a new PrintDocument
					// with the chosen printer settings. Each page draws the next image stretched
					// to the page bounds, and HasMorePages stays true until the last image. For
					// example, 3 images print as 3 pages, and the third page sets HasMorePages to
					// false.
					PreviewPageInfo[] pages = printControllerW.GetPreviewPageInfo();
					int nPage = 0;
					PrintDocument printPages = new PrintDocument();
					printPages.DocumentName = m_strTitleCommonName;
					printPages.PrinterSettings = printDlg.PrinterSettings;
					printPages.PrintPage += delegate(object s2, PrintPageEventArgs e2)
					{
						e2.Graphics.DrawImage(pages[nPage++].Image, e2.PageBounds);
						e2.HasMorePages = nPage < pages.Length;
					};
					printPages.Print();
				}
				TopMost = false;
			}
			catch (System.Exception err)
			{
				// A failure in counting, in the dialog or in printing is shown as a message, and
				// the command ends.
				MessageBox.Show(err.Message);
			}
		}
	}
}

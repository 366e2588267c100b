/*
 * Implements the grid's clipboard, sorting, save-as and per-column keystroke filtering for the
 * WLAN settings table. Paste parses tab/newline text in one of two ways. A single value is written
 * into every selected editable cell. Lines whose field count is one more than the visible columns
 * become new DataRows inserted into the "Data" table of dataWLANSet, with option-list text turned
 * into stored values through dataOptionSet. Sorting rebuilds and replaces that table. Whenever a
 * text cell starts editing, the column name picks one KeyPress filter, and all filters share the
 * m_nMaxInputLength cap.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
using System.Xml.Xsl;
using System.Data;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic.CompilerServices;

namespace WlanBarcodePrinter
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Paste handler: the single-cell branch returns early, and the row branch runs only when
		/// whole rows are selected; any other shape of clipboard text changes nothing.
		/// </summary>
		private void PasteStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SortRows(null, false);
			// Names of visible columns in collection order; a column's position here plus one is
			// the index of its field in a pasted row line.
			List<string> oldColumns = new List<string>();
			foreach (DataGridViewColumn column in dataGridView.Columns)
			{
				if (column.Visible)
				{
					oldColumns.Add(column.Name);
				}
			}
			DataGridView thisGrid = this.dataGridView;

			if (thisGrid.CurrentCell == null)
			{
				return;
			}
			// Line endings are normalised to '\n' and trailing newlines dropped, so text copied
			// from the grid does not yield an empty last line.
			string pasteText = Clipboard.GetText();
			pasteText = pasteText.Replace("\r\n", "\n");
			pasteText = pasteText.Replace('\r', '\n');
			string pasteText2 = pasteText.TrimEnd(new char[] { '\n' }); //クリップボードの文字列
			string[] lines = pasteText2.Split('\n');
			if (lines.Length < 1)
			{
				return;
			}
			string[] fields = lines[0].Split('\t');
			string[] fields2;
			// One field on one line is treated as a single value. For example "5" is written to
			// every selected cell, while "a\tb" or "a\nb" falls through to the row check.
			if ((fields.Length == 1) && (lines.Length == 1))
			{
				//1セル単位の場合
				foreach (DataGridViewCell cell in thisGrid.SelectedCells)
				{
					if (!cell.ReadOnly)
					{
						// Any exception from setting or validating a cell is swallowed, so one bad
						// cell does not stop the others.
						try
						{
							if (thisGrid.Columns[cell.ColumnIndex].Name.ToString() == "Sequrity")
							{
								// Option columns store a value but the clipboard holds its display
								// text, so the text is matched against the table's "Status" column
								// and the matching "Value" is stored; with no match the cell is
								// left unchanged.
								foreach (DataRow row in dataOptionSet.Tables["Sequrity"].Rows)
								{
									if (row["Status"].ToString() == fields[0].ToString())
									{
										cell.Value = row["Value"].ToString();
										// The second argument is passed through unchanged to
										// ValidateSequrityEdit.
										ValidateSequrityEdit(cell.RowIndex, 1);
									}
								}

							}
							else if (thisGrid.Columns[cell.ColumnIndex].Name.ToString() == "Connection")
							{
								foreach (DataRow row in dataOptionSet.Tables["Connection"].Rows)
								{
									if (row["Status"].ToString() == fields[0].ToString())
									{
										cell.Value = row["Value"].ToString();
										ValidateConnectionEdit(cell.RowIndex);
									}

								}

							}
							else if (thisGrid.Columns[cell.ColumnIndex].Name.ToString() == "Kind")
							{
								foreach (DataRow row in dataOptionSet.Tables["Kind"].Rows)
								{
									if (row["Status"].ToString() == fields[0].ToString())
									{
										cell.Value = row["Value"].ToString();

									}

								}


							}
							else if (thisGrid.Columns[cell.ColumnIndex].Name.ToString() == "PreferredFreqBand")
							{
								cell.Value = fields[0];
								ValidateWLANEdit(cell.RowIndex);

							}
							else if (thisGrid.Columns[cell.ColumnIndex].Name.ToString() == "IP")
							{
								cell.Value = fields[0];
								ValidateIPEdit(cell.RowIndex);
							}
							else if (thisGrid.Columns[cell.ColumnIndex].Name.ToString() == "LanIP")
							{
								cell.Value = fields[0];
								ValidateLanIPEdit(cell.RowIndex);
							}
							else
							{
								// Check box cells take only the exact text "True" or "False"; any
								// other text leaves them as they were.
								if (cell.FormattedValueType.FullName.ToString() == "System.Boolean")
								{
									if (fields[0].ToString() == "True")
									{
										cell.Value = true;
									}
									else if (fields[0].ToString() == "False")
									{
										cell.Value = false;
									}
								}
								else
								{
									cell.Value = fields[0];
								}

							}

						}
						catch
						{ //変換できないものは無視
						}
					}
				}
				return;
			}


			// ヘッダの文字数+カラム名＝行の文字数の場合は行単位処理をする（行追加）
			if (fields.Length == oldColumns.Count + 1)
			{
				if (thisGrid.SelectedRows.Count > 0)
				{
					// Rows are inserted starting at the index of the first entry in SelectedRows,
					// and nInsertRow++ keeps the lines in their clipboard order.
					int nInsertRow = thisGrid.SelectedRows[0].Index;
					foreach (string line in lines)
					{



						fields2 = line.Split('\t');

						// Each line becomes a new row from the table schema, so columns that are
						// skipped or fail to parse keep the column defaults.
						DataRow dRow = dataWLANSet.Tables["Data"].NewRow();
						DataColumnCollection datacol = dataWLANSet.Tables["Data"].Columns;
						foreach (string i in oldColumns)
						{
							DataGridViewColumn CellColumn = dataGridView.Columns[i];

							int no = oldColumns.IndexOf(i) + 1;
							// A line shorter than the first leaves the rest of its row at the defaults.
							if (no >= fields2.Length)
							{
								continue;
							}
							if (CellColumn.ValueType ==typeof(string))
							{
								dRow[CellColumn.Name] = fields2[no];
							}

							else if (CellColumn.ValueType == typeof(int))
							{
								// These int columns hold plain numbers. A parse failure leaves the
								// default, except PreferredFreqBandLevel, which is set to 0.
								if (CellColumn.Name == "RSSI" || CellColumn.Name == "PreferredFreqBandLevel" || CellColumn.Name == "MaxScanTime" || CellColumn.Name == "AvailableTime" || CellColumn.Name == "RssiSpan")
								{
									try
									{
										dRow[CellColumn.Name] = int.Parse(fields2[no]);
									}
									catch (System.Exception)
									{
                                        if (CellColumn.Name == "PreferredFreqBandLevel")
                                        {
											dRow[CellColumn.Name] = 0;
										}
									}
								}
								else
								{
									// Other int columns are option lists. A trailing 1, 2 or 3 is
									// dropped to find the option table, so "Sequrity2" looks in
									// "Sequrity", and "Format" is mapped to whichever table
									// currentFormatMember() returns.
									string strTrimedName = CellColumn.Name;
									if (strTrimedName[strTrimedName.Length - 1] == '1' || strTrimedName[strTrimedName.Length - 1] == '2' || strTrimedName[strTrimedName.Length - 1] == '3')
									{
										strTrimedName = strTrimedName.Remove(strTrimedName.Length - 1);
									}
									if (strTrimedName == "Format")
									{
										strTrimedName = this.currentFormatMember();
									}

									// The first row whose Status equals the field sets the value
									// and ends the loop. For PreferredFreqBand each non-matching
									// row writes 0 first, so if nothing matches the value ends as
									// 0.
									foreach (DataRow dControllBoxRow in dataOptionSet.Tables[strTrimedName].Rows)
									
										if (dControllBoxRow["Status"].ToString() == fields2[no].ToString())
										{
											dRow[CellColumn.Name] = dControllBoxRow["Value"].ToString();
											break;
										}

                                        else if(CellColumn.Name == "PreferredFreqBand")
                                        {
											dRow[CellColumn.Name] = 0;
										}	
								}
							}
							else if (CellColumn.ValueType == typeof(bool))
							{
								// Every text except the exact "False" is stored as true, including
								// empty text.
								dRow[CellColumn.Name] = (fields2[no] != "False");
							}
						}
						
						dataWLANSet.Tables["Data"].Rows.InsertAt(dRow, nInsertRow++);


					}
					validate_allRows(); // no RowsAdded on Mono for bound rows
				}

			}
		}


		private void CopyStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Tab/newline text of the selection; whole rows carry the row header cell first, which
			// is the form PasteStripMenuItem_Click takes as a row.
			DataObject dataObject = dataGridView.GetClipboardContent();
			// GetClipboardContent returns null when nothing is selected, and then the clipboard is
			// left alone.
			if (dataObject != null)
			{
				// Passing true keeps the data on the clipboard after the application exits.
				Clipboard.SetDataObject(dataObject, true);
			}
		}

		/// <summary>
		/// Copies first, so Cut leaves the removed or cleared contents on the clipboard for a later
		/// paste.
		/// </summary>
		private void CutStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CopyStripMenuItem_Click(sender, e);
			// Selected rows are removed; otherwise the editable text and check box cells are cleared.
			if (dataGridView.SelectedRows.Count > 0)
			{
				foreach (DataGridViewRow row in dataGridView.SelectedRows)
				{
					// The uncommitted new row has no DataRow behind it, so it is skipped.
					if (!row.IsNewRow)
					{
						// Rows are removed from the bound DataTable rather than from the grid,
						// which keeps the dataset as the single source of the rows.
						dataWLANSet.Tables["Data"].Rows.Remove(((DataRowView)row.DataBoundItem).Row);
					}
				}
			}
			else
			{
				foreach (DataGridViewCell cell in dataGridView.SelectedCells)
				{
					// Only editable string and bool cells are cleared; cells of other types keep
					// their values.
					if (!cell.ReadOnly && cell.OwningColumn.ValueType == typeof(string))
					{
						cell.Value = "";
					}
					else if (!cell.ReadOnly && cell.OwningColumn.ValueType == typeof(bool))
					{
						cell.Value = false;
					}
				}
			}
			// Marks the document modified, refreshes the title and re-runs validation over all
			// rows, since removed or cleared cells can change other rows' checks.
			m_bDirty = true;
			SetTitleString();
			validate_allRows();
		}

		/// <summary>
		/// Delete is the same as Cut, so deleted content is also placed on the clipboard.
		/// </summary>
		private void MainDeleteStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CutStripMenuItem_Click(sender, e);
		}

		private void MainCutStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CutStripMenuItem_Click(sender, e);
		}

		private void MainCopyStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CopyStripMenuItem_Click(sender, e);
		}

		private void MainPasteStripMenuItem_Click(object sender, System.EventArgs e)
		{
			PasteStripMenuItem_Click(sender, e);
		}


		private void MainFindStripMenuItem_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// EndEdit commits a cell still being edited so it is sorted with its new value.
		/// AcceptChanges commits pending row states before the table is rebuilt.
		/// </summary>
		private void dataGridView_ColumnHeaderMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{

			dataGridView.EndEdit();
			dataWLANSet.Tables["Data"].AcceptChanges();
			DataGridViewColumn clickColumn = dataGridView.Columns[e.ColumnIndex];
			SortRows(clickColumn, true);
		}

		/// <summary>
		/// With a null column nothing happens. Otherwise each call flips m_sortDirection, so
		/// repeated header clicks alternate between ascending and descending.
		/// </summary>
		private void SortRows(DataGridViewColumn clickColumn, bool orderToggle)
		{

            if (clickColumn != null)
            {
				if (orderToggle == false)
				{
					return;
				}
                if (m_sortDirection == ListSortDirection.Ascending)
                {
					m_sortDirection = ListSortDirection.Descending;
                }
                else
                {
					m_sortDirection = ListSortDirection.Ascending;
				}

				// Clone copies only the schema. Rows are then imported in the DataView's sorted
				// order, so the new table's physical order is the sorted order.
				DataTable newDataTable = dataWLANSet.Tables["Data"].Clone();
				DataView dataView = new DataView(dataWLANSet.Tables["Data"]);
	            if (m_sortDirection == ListSortDirection.Ascending)
	            {
					dataView.Sort = clickColumn.Name.ToString() + " ASC";
				}
	            else
	            {
					dataView.Sort = clickColumn.Name.ToString() + " DESC";
				}
	            foreach (DataRowView row in dataView)
	            {

	                newDataTable.ImportRow(row.Row);
				}

				// The grid is rebound and the dataset's "Data" table is swapped for the sorted
				// copy, so later reads and WriteXml see the new order. Anything still holding the
				// old table object no longer matches the dataset.
				dataGridView.DataSource = newDataTable;
				dataWLANSet.Tables.Remove("Data");
				dataWLANSet.Tables.Add(newDataTable);
				// Rebinding recreates the grid rows, so ValidateV3Items is run again for each row.
				foreach (DataGridViewRow row in dataGridView.Rows)
	            {
					this.ValidateV3Items(row.Index);
				}
			}
		}

		/// <summary>
		/// The dialog starts from the current file name. On a successful write the document is
		/// marked clean, the path is remembered, the title is updated and the file is added to the
		/// recent list. On failure the full exception is shown and none of that state changes.
		/// </summary>
		private void SaveAsStripMenuItem_Click(Object sender, EventArgs e)
		{
			KittingCommonClass kittingCommonClass = new KittingCommonClass();
			dataGridView.Focus();
			saveFileDialog.FileName = m_strEditingFileName;
			saveFileDialog.DefaultExt = "xml";
			saveFileDialog.Filter =  Properties.Resources.WLANBarcodeConfigFile + "(*.xml)|*.xml";
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					dataWLANSet.WriteXml(saveFileDialog.FileName);
					m_bDirty = false;
					m_strEditingFileName = saveFileDialog.FileName;
					SetTitleString();
					kittingCommonClass.AddRecentProject(m_strEditingFileName);
				}
				catch (System.Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}

		}


        /// <summary>
        /// The grid reuses one editing TextBox for many cells, so filters attached for an earlier
        /// column must be detached or they would stack. Removing a handler that is not attached has
        /// no effect.
        /// </summary>
        private void eventClear(System.Object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
			TextBox tb = (TextBox)e.Control;
			tb.KeyPress -= new KeyPressEventHandler(tb_KeyPressHEXKEY);
			tb.KeyPress -= new KeyPressEventHandler(tb_KeyPressIP);
			tb.KeyPress -= new KeyPressEventHandler(tb_KeyPressEISU);
			tb.KeyPress -= new KeyPressEventHandler(tb_KeyPressEISUKI);
			tb.KeyPress -= new KeyPressEventHandler(tb_KeyPressURL);
			tb.KeyPress -= new KeyPressEventHandler(tb_KeyPressSU);
			tb.KeyPress -= new KeyPressEventHandler(tb_KeyPressSUCOMMA);
			tb.KeyPress -= new KeyPressEventHandler(tb_KeyPressALL);
            tb.KeyPress -= new KeyPressEventHandler(tb_KeyPressEISUKIALL);
            tb.KeyUp -= new KeyEventHandler(tb_KeyUp);
        }


		/// <summary>
		/// The column being edited decides which KeyPress filter the editing TextBox gets, and
		/// every filtered column also gets tb_KeyUp. Columns not listed get no filter from here.
		/// </summary>
		private void dataGridView_EditingControlShowing(System.Object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
		{
            DataGridView dataGridView = this.dataGridView;
            if (e.Control == null)
            {
                return;
            }
            // On Mono CellEnter comes before the selection moves, so the limit is set again here.
            this.toolInfoLabelSyncronized(null);
            // Cases that fall through share one filter. For example all IP, mask, gateway, DNS and
            // WINS columns, on both sides, allow only digits and dots.
            switch (dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Name.ToString())
			{
				case "IP":
				case "Mask":
				case "Gateway":
				case "DNS1":
				case "DNS2":
				case "WINS1":
				case "WINS2":

				case "LanIP":
				case "LanMask":
				case "LanGateway":
				case "LanDNS1":
				case "LanDNS2":
				case "LanWINS1":
				case "LanWINS2":

				case "MDMServerIP":

					eventClear(sender, e);
					TextBox tb = (TextBox)e.Control;
					tb.KeyPress += new KeyPressEventHandler(tb_KeyPressIP);
					tb.KeyUp += new KeyEventHandler(tb_KeyUp);
					break;

				case "EAPUserName":
				case "EAPUserName2":
				case "EAPUserName3":
				case "EAPPasswd":
				case "EAPPasswd2":
				case "EAPPasswd3":
				case "EAPAnonID":
				case "EAPAnonID2":
				case "EAPAnonID3":
				case "SSID":
				case "SSID2":
				case "SSID3":
					eventClear(sender, e);
					TextBox allCharTextBox = (TextBox)e.Control;
					allCharTextBox.KeyPress += new KeyPressEventHandler(tb_KeyPressEISUKIALL);
					allCharTextBox.KeyUp += new KeyEventHandler(tb_KeyUp);
					break;

				case "MMUPasswd":
				case "MMUAccount":

					eventClear(sender, e);
					TextBox tbEISU = (TextBox)e.Control;
					tbEISU.KeyPress += new KeyPressEventHandler(tb_KeyPressEISU);
					tbEISU.KeyUp += new KeyEventHandler(tb_KeyUp);
					break;

				case "EAPCertificate":
				case "EAPCertificate2":
				case "EAPCertificate3":
					eventClear(sender, e);
					TextBox tbEISUKI3 = (TextBox)e.Control;
					tbEISUKI3.KeyPress += new KeyPressEventHandler(tb_KeyPressEISUKIALL);
					tbEISUKI3.KeyUp += new KeyEventHandler(tb_KeyUp);
					break;

				case "EAPDomain":
				case "EAPDomain2":
				case "EAPDomain3":

				case "MMUURL":

				case "EAPTunnel":
				case "EAPTunnel2":
				case "EAPTunnel3":
				case "EAPMachine":
				case "EAPMachine2":
				case "EAPMachine3":
					eventClear(sender, e);
					TextBox tbURL = (TextBox)e.Control;
					tbURL.KeyPress += new KeyPressEventHandler(tb_KeyPressURL);
					tbURL.KeyUp += new KeyEventHandler(tb_KeyUp);
					break;

				case "RSSI":
				case "MaxScanTime":
				case "AvailableTime":
				case "RssiSpan":
				case "MDMServerPort":
					eventClear(sender, e);
					TextBox tbSU = (TextBox)e.Control;
					tbSU.KeyPress += new KeyPressEventHandler(tb_KeyPressSU);
					tbSU.KeyUp += new KeyEventHandler(tb_KeyUp);
					break;

				// KEY columns are filtered according to the security setting of the same row, so
				// the filter is chosen in KeyEditingControlShowing.
				case "KEY":
					eventClear(sender, e);
					KeyEditingControlShowing(sender, e, 1);
					break;
				case "KEY2":
					eventClear(sender, e);
					KeyEditingControlShowing(sender, e, 2);
					break;
				case "KEY3":
					eventClear(sender, e);
					KeyEditingControlShowing(sender, e, 3);
					break;

				case "ScanChannel":
					eventClear(sender, e);
					TextBox tbSUCOMMA1 = (TextBox)e.Control;
					tbSUCOMMA1.KeyPress += new KeyPressEventHandler(tb_KeyPressSUCOMMA);
					tbSUCOMMA1.KeyUp += new KeyEventHandler(tb_KeyUp);
					break;

				case "ScanChannel2":
					eventClear(sender, e);
					TextBox tbSUCOMMA2 = (TextBox)e.Control;
					tbSUCOMMA2.KeyPress += new KeyPressEventHandler(tb_KeyPressSUCOMMA);
					tbSUCOMMA2.KeyUp += new KeyEventHandler(tb_KeyUp);
					break;

				case "Number":
					eventClear(sender, e);
					TextBox tbALL = (TextBox)e.Control;
					tbALL.KeyPress += new KeyPressEventHandler(tb_KeyPressALL);
					tbALL.KeyUp += new KeyEventHandler(tb_KeyUp);
					break;


				case "EntryName":
				case "APN":
				case "APNUserName":
				case "APNUserPassword":
				case "UserName":

					eventClear(sender, e);
					TextBox tbEISUKI = (TextBox)e.Control;
					tbEISUKI.KeyPress += new KeyPressEventHandler(tb_KeyPressEISUKI);
					tbEISUKI.KeyUp += new KeyEventHandler(tb_KeyUp);
					break;

			}
		}

		/// <summary>
		/// Reads "Sequrity", "Sequrity2" or "Sequrity3" for key number 1, 2 or 3 from the current
		/// row. Listed codes get the hex filter, the second listed group gets printable ASCII, and
		/// every other code gets letters and digits. For example, with key 2 and a Sequrity2 value
		/// of "12", only 0-9 and A-F are accepted.
		/// </summary>
		private void KeyEditingControlShowing(System.Object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e, int no)
		{
			DataGridView dataGridView = this.dataGridView;
			string strColumn = "Sequrity" + ((no == 1) ? "" : no.ToString());
			TextBox tb7 = (TextBox)e.Control;
			if (dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[strColumn].Value.ToString() == "1" || dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[strColumn].Value.ToString() == "2" || dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[strColumn].Value.ToString() == "3" || dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[strColumn].Value.ToString() == "52" || dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[strColumn].Value.ToString() == "61")
			{
				tb7.KeyPress += new KeyPressEventHandler(tb_KeyPressHEXKEY);
			}
            else if (dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[strColumn].Value.ToString() == "11" || dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[strColumn].Value.ToString() == "12" || dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[strColumn].Value.ToString() == "13")
            {

				tb7.KeyPress += new KeyPressEventHandler(tb_KeyPressHEXKEY);
			}
			else if (dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[strColumn].Value.ToString() == "31"
				|| dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[strColumn].Value.ToString() == "41"
				|| dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[strColumn].Value.ToString() == "81"
				|| dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[strColumn].Value.ToString() == "82"
				|| dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[strColumn].Value.ToString() == "83"
                || dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[strColumn].Value.ToString() == "121" 
                || dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[strColumn].Value.ToString() == "122" 
                || dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[strColumn].Value.ToString() == "123")
            {
				tb7.KeyPress += new KeyPressEventHandler(tb_KeyPressEISUKIALL);
			}
            else
            {

				tb7.KeyPress += new KeyPressEventHandler(tb_KeyPressEISU);
			}

			// The key filter is fixed when editing starts. Changing the security cell later does
			// not affect an edit already in progress.
			tb7.KeyUp += new KeyEventHandler(tb_KeyUp);
		}

		/// <summary>
		/// Every filter follows the same pattern: the key is rejected by default, control keys such
		/// as Backspace or Ctrl+C always pass, and once the text reaches m_nMaxInputLength other
		/// keys are rejected. This one accepts any other character.
		/// </summary>
		private void tb_KeyPressALL(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			e.Handled = true;
            if (char.IsControl(e.KeyChar) == true)
            {
				e.Handled = false;
				return;
			}

            if (((TextBox)sender).Text.Length >= this.m_nMaxInputLength)
            {
				return;
			}

			e.Handled = false;

		}

		/// <summary>
		/// Accepts letters and digits as defined by char.IsLetterOrDigit, which also includes
		/// letters outside ASCII.
		/// </summary>
		private void tb_KeyPressEISU(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			e.Handled = true;
            if (char.IsControl(e.KeyChar) == true)
            {
				e.Handled = false;
				return;
			}

            if (((TextBox)sender).Text.Length >= this.m_nMaxInputLength)
            {
				 return;
			}
		
            if (char.IsLetterOrDigit(e.KeyChar) == true)
            {
				e.Handled = false;
			}

		}

		/// <summary>
		/// Accepts digits and '.', but a '.' is refused while the box is empty. Only emptiness is
		/// checked, not where the caret is.
		/// </summary>
		private void tb_KeyPressIP(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			e.Handled = true;
			
            if (char.IsControl(e.KeyChar) == true)
            {
				e.Handled = false;
				return;
			}

            if (((TextBox)sender).Text.Length >= this.m_nMaxInputLength)
            {
				    return;
			}


            if (((TextBox)sender).Text == String.Empty && e.KeyChar == Convert.ToChar("."))
            {
				return;
			}

            if (char.IsDigit(e.KeyChar) == true)
            {
				e.Handled = false;
				return;
			}

            if (e.KeyChar == Convert.ToChar("."))
            {
				e.Handled = false;
			}

		}

		/// <summary>
		/// Accepts decimal digits only.
		/// </summary>
		private void tb_KeyPressSU(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			e.Handled = true;
            if (char.IsControl(e.KeyChar) == true)
            {
				e.Handled = false;
				return;
			}

            if (((TextBox)sender).Text.Length >= this.m_nMaxInputLength)
            {
				return;
			}
			

            if (char.IsDigit(e.KeyChar) == true)
            {
				e.Handled = false;
			}

		}

		/// <summary>
		/// Accepts printable ASCII from space (0x20) to '~' (0x7E).
		/// </summary>
		private void tb_KeyPressPassword(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			e.Handled = true;
            if (char.IsControl(e.KeyChar) == true)
            {
				e.Handled = false;
				return;
			}

            if (((TextBox)sender).Text.Length >= this.m_nMaxInputLength)
            {
				  return;
			}

			
            if (' ' <= e.KeyChar && e.KeyChar <= '~')
            {
				e.Handled = false;
			}


		}

		private void tb_KeyPressEISUKI(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			e.Handled = true;
            if (char.IsControl(e.KeyChar) == true)
            {
				e.Handled = false;
				return;
			}

            if (((TextBox)sender).Text.Length >= this.m_nMaxInputLength)
            {
				return;
			}
			
            // The pattern limits the key to whitespace or '!' through '~'; with control keys
            // already passed, this leaves printable ASCII.
            if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), "^[\\s!-~]$") == false)
            {
				return;
			}

            // A leading '.' is refused while the box is empty.
            if (((TextBox)sender).Text == String.Empty && e.KeyChar == Convert.ToChar("."))
            {
				return;
			}

            if (char.IsLetterOrDigit(e.KeyChar) == true)
            {
				e.Handled = false;
				return;
			}

            if (' ' <= e.KeyChar && e.KeyChar <= '~')
            {
				e.Handled = false;
			}


		}

        /// <summary>
        /// Printable ASCII and any letter or digit are accepted, with no leading '.'.
        /// </summary>
        private void tb_KeyPressURL(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            e.Handled = true;
            if (char.IsControl(e.KeyChar) == true)
            {
                e.Handled = false;
                return;
            }

            int removeSlashLength = 0;
            // When m_bInfo2DPrint is false, each backslash already typed counts twice toward the
            // cap. For example, with a cap of 10, "a\b\c" counts as 5 + 2 = 7.
            if (m_bInfo2DPrint == false)
            {

				String strText = ((TextBox)sender).Text;
				removeSlashLength = strText.Length - strText.Replace("\\", "").Length;

			}
            if (((TextBox)sender).Text.Length + removeSlashLength >= this.m_nMaxInputLength)
            {
                return;
            }

            if (((TextBox)sender).Text == String.Empty && e.KeyChar == Convert.ToChar("."))
            {
                return;
            }

            if (char.IsLetterOrDigit(e.KeyChar) == true)
            {
                e.Handled = false;
                return;
            }

            if (' ' <= e.KeyChar && e.KeyChar <= '~')
            {
				e.Handled = false;
                return;
			}
			
			if (e.KeyChar == '/')
            {
				e.Handled = false;
			}


		}

		/// <summary>
		/// Accepts printable ASCII from space to '~', with no extra rule for a leading '.'.
		/// </summary>
		private void tb_KeyPressEISUKIALL(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			e.Handled = true;
			
            if (char.IsControl(e.KeyChar) == true)
            {
				e.Handled = false;
				return;
			}

            if (((TextBox)sender).Text.Length >= this.m_nMaxInputLength)
            { 
				return;
			}
			
			// 半角英数・記号
            if (' ' <= e.KeyChar && e.KeyChar <= '~')
            {
				e.Handled = false;
			}

		}

		/// <summary>
		/// Returns false when c is one of Path.GetInvalidFileNameChars() for this platform, and
		/// true otherwise.
		/// </summary>
		private bool IsValidFileName(char c)
		{
			char[] invalidValues = Path.GetInvalidFileNameChars();
            foreach (var value in invalidValues)
            {

                if (value == c)
                    return false;
			}
			return true;
		}

		
		/// <summary>
		/// Accepts digits and commas but refuses a comma while the box is empty. This filter
		/// applies no length cap.
		/// </summary>
		private void tb_KeyPressSUCOMMA(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			e.Handled = true;
            if (char.IsControl(e.KeyChar) == true)
            {
				e.Handled = false;
				return;
			}

            if (((TextBox)sender).Text == String.Empty && e.KeyChar == Convert.ToChar(","))
            {
				return;
			}

            if (char.IsDigit(e.KeyChar) == true)
			{
				e.Handled = false;
				return;
			}

            if (e.KeyChar == Convert.ToChar(","))
            {
				e.Handled = false;
			}

		}


		/// <summary>
		/// Accepts digits and A-F.
		/// </summary>
		private void tb_KeyPressHEXKEY(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			e.Handled = true;
            if (char.IsControl(e.KeyChar) == true)
            {
				e.Handled = false;
				return;
			}

            if (((TextBox)sender).Text.Length >= this.m_nMaxInputLength )
            {
				return;
			}

            if (char.IsDigit(e.KeyChar) == true)
            {
				e.Handled = false;
				return;
			}

            // A lowercase letter is rewritten to uppercase in e.KeyChar, so the box shows the
            // uppercase form. For example 'b' becomes 'B' and is accepted, while 'g' becomes 'G'
            // and is rejected.
            if (char.IsLetter(e.KeyChar) == true)
            {
                 if (char.IsLower(e.KeyChar))
                {
                    char c = char.ToUpper(e.KeyChar);
                    e.KeyChar = (c);
                }

                if ((e.KeyChar) >= 'A' && (e.KeyChar) <= 'F')
                {
					e.Handled = false;
                }
					
				}


		}

		/// <summary>
		/// After each key release the info label is refreshed, with the editing TextBox passed as
		/// the source.
		/// </summary>
		private void tb_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			toolInfoLabelSyncronized(sender);
		}



	}
}

/*
 * Keeps two status-bar counters in step with the grid's current cell: how much has been typed, and
 * the input limit for that column. The limit is kept in m_nMaxInputLength, and the key variant
 * overwrites it before the caller prints it. The same partial form also commits checkbox and
 * security-code edits straight into the bound "Data" table. It rebuilds the recent-project menu
 * and asks to save changes before closing or opening another project. It also exports the table to
 * CSV and inserts or appends rows before revalidating every row.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using System.Collections.Specialized;
using System.Management;
using System.Windows.Forms;
using WlanBarcodePrinter.Properties;

namespace WlanBarcodePrinter
{
    public partial class MainForm : Form
	{
        /// <summary>
        /// Called with null from CellEnter and with the editing TextBox while typing. Each
        /// column-name case sets m_nMaxInputLength and writes the current count to toolMojisuLabel.
        /// The last block then turns the limit into toolMaxMojiLabel, where 0 shows as "--".
        /// </summary>
        private void toolInfoLabelSyncronized(object sender)
        {
            DataGridView dgv = this.dataGridView;
            // With no current cell or a multi-cell selection, nothing is measured and both
            // counters end up showing "--". No selected cell is not such a case: Mono clears the
            // selection when CellValidating keeps the current cell.
            if (dgv.CurrentCell == null || dgv.SelectedCells.Count > 1)
            {
                this.m_nMaxInputLength = 0;
                this.toolMojisuLabel.Text = "--";
            }
            else
            {
                string text = "";
                try
                {
                    // A null sender means the committed cell value is measured; otherwise the
                    // live, uncommitted text of the editing box is measured. A null cell value
                    // makes ToString throw, which the catch below handles.
                    text = ((sender == null) ? dgv.CurrentCell.Value.ToString() : ((TextBox)sender).Text);
                }
                catch
                {
                    // After a failed read, text stays "" and the switch below still runs. A listed
                    // column then replaces these values with its own limit and a count of "0".
                    this.m_nMaxInputLength = 0;
                    this.toolMojisuLabel.Text = "--";
                }
                // The column Name, not its header caption, picks the case, so renaming a column in
                // the designer moves it into the default branch.
                string name = dgv.Columns[dgv.CurrentCell.ColumnIndex].Name.ToString();
                
                switch (name)
                {
                    case "Number":
                        {
                            this.m_nMaxInputLength = 64;
                            try
                            {
                                ToolStripStatusLabel label = this.toolMojisuLabel;
                                // Only this column counts bytes instead of characters. Every
                                // character that Encoding.Default encodes as more than one byte
                                // adds more than one to the count, while a pure ASCII "AB12"
                                // counts 4.
                                int byteCount = Encoding.Default.GetByteCount(text);
                                label.Text = byteCount.ToString();
                            }
                            catch
                            {
                                this.toolMojisuLabel.Text = "0";
                            }
                            break;
                        }
                    case "UserName":
                    case "EntryName":
                    case "MMUAccount":
                        {
                            // These three columns share one fixed limit of 16 characters, counted
                            // as string length.
                            this.m_nMaxInputLength = 16;
                            try
                            {
                                ToolStripStatusLabel label = this.toolMojisuLabel;
                                int length = text.Length;
                                label.Text = length.ToString();
                            }
                            catch
                            {
                                this.toolMojisuLabel.Text = "0";
                            }
                            break;
                        }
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
                        {
                            this.m_nMaxInputLength = 15;
                            try
                            {
                                ToolStripStatusLabel label = this.toolMojisuLabel;
                                int length2 = text.Length;
                                label.Text = length2.ToString();
                            }
                            catch
                            {
                                this.toolMojisuLabel.Text = "0";
                            }
                            break;
                        }
                    case "MDMServerPort":
                        {
                            this.m_nMaxInputLength = 5;
                            try
                            {
                                ToolStripStatusLabel label = this.toolMojisuLabel;
                                int length3 = text.Length;
                                label.Text = length3.ToString();
                            }
                            catch
                            {
                                this.toolMojisuLabel.Text = "0";
                            }
                            break;
                        }
                    case "MMUPasswd":
                        {
                            this.m_nMaxInputLength = 8;
                            try
                            {
                                ToolStripStatusLabel label = this.toolMojisuLabel;
                                int length4 = text.Length;
                                label.Text = length4.ToString();
                            }
                            catch
                            {
                                this.toolMojisuLabel.Text = "0";
                            }
                            break;
                        }

                    case "SSID":
                    case "SSID2":
                    case "SSID3":
                        {
                            // Cells[1] of the current row holds the row's format. convertFormat
                            // turns it into a number, and that number picks the limit. For
                            // example, a format value of 3 gives 16 and a value of 4 or more gives
                            // 32.
                            int num = Convert.ToInt32(this.convertFormat(dgv.CurrentRow.Cells[1].Value.ToString()));
                            if (num < 4)
                            {
                                this.m_nMaxInputLength = 16;
                            }
                            else
                            {
                                this.m_nMaxInputLength = 32;
                            }
                            try
                            {
                                ToolStripStatusLabel label = this.toolMojisuLabel;
                                int length5 = text.Length;
                                label.Text = length5.ToString();
                            }
                            catch
                            {
                                this.toolMojisuLabel.Text = "0";
                            }
                            break;
                        }
                    case "KEY":
                        {
                            // The limit for KEY comes from the same row's "Sequrity" column
                            // (suffix 0). The count written below still uses the text's plain
                            // length.
                            this.toolInfoLabelSyncronizedKey(dgv, 0);
                            try
                            {
                                ToolStripStatusLabel label = this.toolMojisuLabel;
                                int length6 = text.Length;
                                label.Text = length6.ToString();
                            }
                            catch
                            {
                                this.toolMojisuLabel.Text = "0";
                            }
                            break;
                        }
                    case "KEY2":
                        {
                            // KEY2 reads "Sequrity2" and KEY3 reads "Sequrity3". There is no
                            // suffix 1, so the first key's security column has no number.
                            this.toolInfoLabelSyncronizedKey(dgv, 2);
                            try
                            {
                                ToolStripStatusLabel label = this.toolMojisuLabel;
                                int length7 = text.Length;
                                label.Text = length7.ToString();
                            }
                            catch
                            {
                                this.toolMojisuLabel.Text = "0";
                            }
                            break;
                        }
                    case "KEY3":
                        {
                            this.toolInfoLabelSyncronizedKey(dgv, 3);
                            try
                            {
                                ToolStripStatusLabel label = this.toolMojisuLabel;
                                int length8 = text.Length;
                                label.Text = length8.ToString();
                            }
                            catch
                            {
                                this.toolMojisuLabel.Text = "0";
                            }
                            break;
                        }
                    case "EAPUserName":
                    case "EAPUserName2":
                    case "EAPUserName3":
                    case "EAPAnonID":
                    case "EAPAnonID2":
                    case "EAPAnonID3":
                        {
                            // The threshold here is the reverse test of the SSID case, with the
                            // same cut at 4. For example, a format of 4 gives 64 and a format of 2
                            // gives 16.
                            int num2 = Convert.ToInt32(this.convertFormat(dgv.CurrentRow.Cells[1].Value.ToString()));
                            if (num2 >= 4)
                            {
                                this.m_nMaxInputLength = 64;
                            }
                            else
                            {
                                this.m_nMaxInputLength = 16;
                            }
                            try
                            {
                                ToolStripStatusLabel label = this.toolMojisuLabel;
                                int length9 = text.Length;
                                label.Text = length9.ToString();
                            }
                            catch
                            {
                                this.toolMojisuLabel.Text = "0";
                            }
                            break;
                        }
                    case "EAPPasswd":
                    case "EAPPasswd2":
                    case "EAPPasswd3":
                        {
                            // Passwords of older formats (below 4) are held to 8 characters;
                            // format 4 and above allow 64.
                            int num3 = Convert.ToInt32(this.convertFormat(dgv.CurrentRow.Cells[1].Value.ToString()));
                            if (num3 >= 4)
                            {
                                this.m_nMaxInputLength = 64;
                            }
                            else
                            {
                                this.m_nMaxInputLength = 8;
                            }
                            try
                            {
                                ToolStripStatusLabel label = this.toolMojisuLabel;
                                int length10 = text.Length;
                                label.Text = length10.ToString();
                            }
                            catch
                            {
                                this.toolMojisuLabel.Text = "0";
                            }
                            break;
                        }
                    
                    case "EAPCertificate":
                    case "EAPCertificate2":
                    case "EAPCertificate3":
                    case "EAPDomain":
                    case "EAPDomain2":
                    case "EAPDomain3":
                        {
                            // Same split as SSID: a format below 4 limits certificate and domain
                            // names to 16, otherwise 32.
                            int num4 = Convert.ToInt32(this.convertFormat(dgv.CurrentRow.Cells[1].Value.ToString()));
                            if (num4 < 4)
                            {
                                this.m_nMaxInputLength = 16;
                            }
                            else
                            {
                                this.m_nMaxInputLength = 32;
                            }
                            try
                            {
                                ToolStripStatusLabel label = this.toolMojisuLabel;
                                int length11 = text.Length;
                                label.Text = length11.ToString();
                            }
                            catch
                            {
                                this.toolMojisuLabel.Text = "0";
                            }
                            break;
                        }
                    case "EAPTunnel":
                    case "EAPMachine":
                    case "EAPTunnel2":
                    case "EAPMachine2":
                    case "EAPTunnel3":
                    case "EAPMachine3":
                        {
                            this.m_nMaxInputLength = 128;
                            int num5;
                            try
                            {
                                num5 = text.Length;
                                // When 2D symbology printing is off, each backslash counts twice.
                                // For example, "a\b" has length 3 plus 1 extra, so the label shows
                                // 4. The limit of 128 stays fixed either way.
                                if (!this.m_bInfo2DPrint)
                                {
                                    string value = text;
                                    // The difference between the full length and the length with
                                    // every backslash removed gives the number of backslashes.
                                    num5 += value.Length - value.Replace("\\", "").Length;
                                }
                                this.toolMojisuLabel.Text = num5.ToString();
                            }
                            catch
                            {
                                this.toolMojisuLabel.Text = "0";
                            }
                            break;
                        }

                    case "APN":
                        {
                            this.m_nMaxInputLength = 164;
                            try
                            {
                                ToolStripStatusLabel label = this.toolMojisuLabel;
                                int length12 = text.Length;
                                label.Text = length12.ToString();
                            }
                            catch
                            {
                                this.toolMojisuLabel.Text = "0";
                            }
                            break;
                        }
                    case "APNUserName":
                        {
                            this.m_nMaxInputLength = 64;
                            try
                            {
                                ToolStripStatusLabel label = this.toolMojisuLabel;
                                int length13 = text.Length;
                                label.Text = length13.ToString();
                            }
                            catch
                            {
                                this.toolMojisuLabel.Text = "0";
                            }
                            break;
                        }
                    case "APNUserPassword":
                        {
                            this.m_nMaxInputLength = 128;
                            try
                            {
                                ToolStripStatusLabel label = this.toolMojisuLabel;
                                int length14 = text.Length;
                                label.Text = length14.ToString();
                            }
                            catch
                            {
                                this.toolMojisuLabel.Text = "0";
                            }
                            break;
                        }
                    case "MMUURL":
                        {
                            int num6 = Convert.ToInt32(this.convertFormat(dgv.CurrentRow.Cells[1].Value.ToString()));
                            // Here the cut is at 3, not 4. For example, format 3 allows 192
                            // characters and format 2 allows 16.
                            if (num6 >= 3)
                            {
                                this.m_nMaxInputLength = 192;
                            }
                            else
                            {
                                this.m_nMaxInputLength = 16;
                            }
                            // Counted before the try and with the same backslash rule as the
                            // tunnel columns. For example, with 2D printing on, "x\y" counts 3.
                            int num7 = text.Length;
                            if (!this.m_bInfo2DPrint)
                            {
                                string value2 = text;
                                num7 += value2.Length - value2.Replace("\\", "").Length;
                            }
                            try
                            {
                                this.toolMojisuLabel.Text = num7.ToString();
                            }
                            catch
                            {
                                this.toolMojisuLabel.Text = "0";
                            }
                            break;
                        }
                    case "RSSI":
                        {
                            // The numeric tuning columns from here down carry small fixed limits:
                            // 3, 4, 3, 2 and 2 characters. They write the count without a try.
                            this.m_nMaxInputLength = 3;
                            ToolStripStatusLabel label = this.toolMojisuLabel;
                            int length15 = text.Length;
                            label.Text = length15.ToString();
                            break;
                        }
                    case "MaxScanTime":
                        {
                            this.m_nMaxInputLength = 4;
                            ToolStripStatusLabel label = this.toolMojisuLabel;
                            int length16 = text.Length;
                            label.Text = length16.ToString();
                            break;
                        }
                    case "AvailableTime":
                        {
                            this.m_nMaxInputLength = 3;
                            ToolStripStatusLabel label = this.toolMojisuLabel;
                            int length17 = text.Length;
                            label.Text = length17.ToString();
                            break;
                        }
                    case "RssiSpan":
                        {
                            this.m_nMaxInputLength = 2;
                            ToolStripStatusLabel label = this.toolMojisuLabel;
                            int length18 = text.Length;
                            label.Text = length18.ToString();
                            break;
                        }
                    case "PreferredFreqBandLevel":
                        {
                            this.m_nMaxInputLength = 2;
                            ToolStripStatusLabel label = this.toolMojisuLabel;
                            int length19 = text.Length;
                            label.Text = length19.ToString();
                            break;
                        }
                    default:
                        {
                            // Checkbox columns, combo-box columns and Int32-typed columns show
                            // "--" because a character count means nothing for them. All other
                            // unlisted text columns show their length.
                            if (dgv.CurrentCell.FormattedValueType.FullName.ToString() != "System.Boolean" && dgv.CurrentCell.EditType.FullName.ToString() != "System.Windows.Forms.DataGridViewComboBoxEditingControl" && dgv.CurrentCell.ValueType.FullName.ToString() != "System.Int32")
                            {
                                try
                                {
                                    this.toolMojisuLabel.Text = text.Length.ToString();
                                }
                                catch
                                {
                                    this.toolMojisuLabel.Text = "--";
                                }
                            }
                            else
                            {
                                this.toolMojisuLabel.Text = "--";
                            }
                            // Unlisted columns get limit 0, which the final block prints as "--"
                            // and which means no length limit.
                            this.m_nMaxInputLength = 0;
                            break;
                        }
                }
            }
            // Runs after every branch, including the KEY cases, so toolMaxMojiLabel always
            // reflects the m_nMaxInputLength left by the switch or by toolInfoLabelSyncronizedKey.
            if (this.m_nMaxInputLength == 0)
            {
                this.toolMaxMojiLabel.Text = "--";
            }
            else
            {
                this.toolMaxMojiLabel.Text = this.m_nMaxInputLength.ToString();
            }
        }

        /// <summary>
        /// Sets the key length limit from the row's security code in "Sequrity" + suffix, where
        /// suffix 0 means no suffix. If the code is null or not listed, m_nMaxInputLength is set
        /// to 0 (no limit), so no earlier field's limit is kept.
        /// </summary>
        private void toolInfoLabelSyncronizedKey(DataGridView dgv, int no)
        {
            // Suffix 0 becomes "" so that key 0 maps to the column named "Sequrity" and key 2 to
            // "Sequrity2".
            string text = no.ToString();
            if (no == 0)
            {
                text = "";
            }
            // The column is looked up by name on the current cell's row, so a grid without a
            // matching "Sequrity" column throws here rather than falling through.
            if (dgv.Rows[dgv.CurrentCell.RowIndex].Cells["Sequrity" + text].Value == null)
            {
                this.m_nMaxInputLength = 0;
                this.toolMaxMojiLabel.Text = "--";
                return;
            }
            // Codes are compared as strings of the cell value, so the int 2 and the string "2"
            // both match. Codes 1, 2 and 3 allow 26 characters.
            if (dgv.Rows[dgv.CurrentCell.RowIndex].Cells["Sequrity" + text].Value.ToString() == "1" || dgv.Rows[dgv.CurrentCell.RowIndex].Cells["Sequrity" + text].Value.ToString() == "2" || dgv.Rows[dgv.CurrentCell.RowIndex].Cells["Sequrity" + text].Value.ToString() == "3")
            {
                this.m_nMaxInputLength = 26;
                return;
            }
            // Codes 11, 12 and 13 allow 10 characters.
            if (dgv.Rows[dgv.CurrentCell.RowIndex].Cells["Sequrity" + text].Value.ToString() == "11" || dgv.Rows[dgv.CurrentCell.RowIndex].Cells["Sequrity" + text].Value.ToString() == "12" || dgv.Rows[dgv.CurrentCell.RowIndex].Cells["Sequrity" + text].Value.ToString() == "13")
            {
                this.m_nMaxInputLength = 10;
                return;
            }
            // Codes 31 and 41 allow 64; codes 51, 52 and 61 allow 26; codes 81 to 83 and 121 to
            // 123 allow 64.
            if (dgv.Rows[dgv.CurrentCell.RowIndex].Cells["Sequrity" + text].Value.ToString() == "31" || dgv.Rows[dgv.CurrentCell.RowIndex].Cells["Sequrity" + text].Value.ToString() == "41")
            {
                this.m_nMaxInputLength = 64;
                return;
            }
            if (dgv.Rows[dgv.CurrentCell.RowIndex].Cells["Sequrity" + text].Value.ToString() == "51" || dgv.Rows[dgv.CurrentCell.RowIndex].Cells["Sequrity" + text].Value.ToString() == "52" || dgv.Rows[dgv.CurrentCell.RowIndex].Cells["Sequrity" + text].Value.ToString() == "61")
            {
                this.m_nMaxInputLength = 26;
                return;
            }
            if (dgv.Rows[dgv.CurrentCell.RowIndex].Cells["Sequrity" + text].Value.ToString() == "81" || dgv.Rows[dgv.CurrentCell.RowIndex].Cells["Sequrity" + text].Value.ToString() == "82" || dgv.Rows[dgv.CurrentCell.RowIndex].Cells["Sequrity" + text].Value.ToString() == "83" || dgv.Rows[dgv.CurrentCell.RowIndex].Cells["Sequrity" + text].Value.ToString() == "121" || dgv.Rows[dgv.CurrentCell.RowIndex].Cells["Sequrity" + text].Value.ToString() == "122" || dgv.Rows[dgv.CurrentCell.RowIndex].Cells["Sequrity" + text].Value.ToString() == "123")
            {
                this.m_nMaxInputLength = 64;
                return;
            }
            this.m_nMaxInputLength = 0;
            this.toolMaxMojiLabel.Text = "--";
        }

		private void tbCommonTitle_TextChanged(object sender, EventArgs e)
		{
			// A change to the common title marks the project as modified. SaveDirtyFile then
			// prompts on close or on opening another project, and SetTitleString refreshes the
			// window caption.
			this.m_bDirty = true;
			this.SetTitleString();
		}

		private void dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			DataGridView dataGridView = this.dataGridView;
			// Only checkbox columns are committed immediately. Otherwise a toggled box would reach
			// the bound table only after the user leaves the cell.
			if (dataGridView.IsCurrentCellDirty && dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex] is DataGridViewCheckBoxColumn)
			{
				dataGridView.EndEdit();
				dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
				try
				{
					// AcceptChanges marks the data row unchanged after the commit. The grid row
					// index is used directly as the DataTable row index, so the two orders have to
					// match. Any exception from this step, such as no such row yet, is ignored.
					this.dataWLANSet.Tables["Data"].Rows[dataGridView.CurrentCell.RowIndex].AcceptChanges();
				}
				catch
				{
				}
			}
		}

		private void dataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Sets the input limit of the entered cell before the first key reaches a filter.
			this.toolInfoLabelSyncronized(null);
		}

		private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// A RowIndex of -1 is the column header, so header clicks are skipped.
			if (e.RowIndex > -1)
			{
				DataGridView dataGridView = (DataGridView)sender;
				// Only "Sequrity" columns whose cell is editable open the dialog. A read-only
				// security cell ignores clicks.
				if (dataGridView.Columns[e.ColumnIndex].Name.Contains("Sequrity") && !dataGridView.Rows[e.RowIndex].Cells[dataGridView.Columns[e.ColumnIndex].Name].ReadOnly)
				{
					// Ends any pending edit before reading the row's "Format" cell, so the lookup
					// sees the committed value.
					dataGridView.EndEdit();
					dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
					bool flag = false;
					string text = "";
					string text2 = "4";
					// Looks up the row's format in the option table for the current format member.
					// The first match supplies the OS and the Version. Without a match, the OS
					// stays "" and the version defaults to "4".
					DataRow[] array = this.dataOptionSet.Tables[this.currentFormatMember()].Select("Value='" + dataGridView.Rows[e.RowIndex].Cells["Format"].Value + "'");
					if (array.Length > 0)
					{
						text = array[0]["OS"].ToString();
						text2 = array[0]["Version"].ToString();
					}
					if (text == "Android")
					{
						flag = true;
					}
					// The dialog gets the encryption and authentication option table and the
					// cell's current code, which must be a boxed int for this cast. It also gets
					// whether the format is Android and the format version.
					SecurityInput securityInput = new SecurityInput(this.dataOptionSet.Tables["sequrity_enc_auth"], (int)dataGridView.Rows[e.RowIndex].Cells[dataGridView.Columns[e.ColumnIndex].Name].Value, flag, text2);
					securityInput.StartPosition = FormStartPosition.Manual;
					// Centres the dialog horizontally on the mouse pointer, with its top edge at
					// the pointer.
					securityInput.Location = new Point(Cursor.Position.X - securityInput.Size.Width / 2, Cursor.Position.Y);
					securityInput.ShowDialog(this);
					if (securityInput.DialogResult == DialogResult.OK)
					{
						// Only an OK result writes the chosen code back. The code is committed and
						// accepted like a checkbox edit, using the current cell's row index as the
						// table index.
						dataGridView.Rows[e.RowIndex].Cells[dataGridView.Columns[e.ColumnIndex].Name].Value = securityInput.GetValue()["Value"];
						dataGridView.EndEdit();
						dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
						this.dataWLANSet.Tables["Data"].Rows[dataGridView.CurrentCell.RowIndex].AcceptChanges();
					}
				}
			}
		}

		private void EndStripMenuItem_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Prompts to save unsaved changes before the form goes away, then stores the column
			// header settings. Answering No discards changes, and closing is not cancelled here.
			this.SaveDirtyFile();
			this.COLUMNHEADER_ITEM_setting_save();
		}

		private void VersionStripMenuItem_Click(object sender, EventArgs e)
		{
			VersionDialog versionDialog = new VersionDialog();
			versionDialog.ShowDialog();
		}

		private void PrintOptionStripMenuItem_Click(object sender, EventArgs e)
		{
			PrintOptionForm printOptionForm = new PrintOptionForm(false, false, false);
			printOptionForm.ShowDialog();
			if (printOptionForm.DialogResult == DialogResult.OK)
			{
				// Only OK copies the new flags. m_bInfo2DPrint changes how backslashes are counted
				// in the tunnel, machine and MMUURL columns.
				this.m_bInfoPrint = printOptionForm.bInfoPrint;
				this.m_bInfo2DPrint = printOptionForm.bInfo2DSymbology;
			}
		}

		private void RenewRecentProject()
		{
			// The menu is cleared first so each call rebuilds the list from scratch instead of
			// adding duplicates.
			this.RecentStripMenuItem.DropDownItems.Clear();
			KittingCommonClass kittingCommonClass = new KittingCommonClass();
			StringCollection recentProject = kittingCommonClass.GetRecentProject();
			foreach (string text in recentProject)
			{
				// Empty and null entries in the stored list are skipped, so they never become
				// blank menu items.
				if (!(text == "") && text != null)
				{
					ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
					// The item's text is the project path itself, which RecentMenuItem_Click later
					// passes to OpenProject.
					toolStripMenuItem.Text = text;
					toolStripMenuItem.Click += this.RecentMenuItem_Click;
					this.RecentStripMenuItem.DropDownItems.Add(toolStripMenuItem);
				}
			}
		}

		private void RecentMenuItem_Click(object sender, EventArgs e)
		{
			// The save prompt runs before the switch, so pending edits of the current project can
			// be saved first.
			this.SaveDirtyFile();
			string project = ((ToolStripMenuItem)sender).Text.ToString();
			this.OpenProject(project);
		}

		private void SaveDirtyFile()
		{
			// Nothing happens unless the project is marked modified. Answering No leaves the
			// changes unsaved for the caller to discard.
			if (this.m_bDirty)
			{
				if (MessageBox.Show(Resources.ModifiedSave, this.m_strTitleCommonName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					// With no file name yet, the Save As handler is used so the user picks a path.
					// Otherwise the plain Save handler writes to the current file. Both handlers
					// are called with null arguments.
					if (this.m_strEditingFileName == "")
					{
						this.SaveAsStripMenuItem_Click(null, null);
					}
					else
					{
						this.SaveStripMenuItem_Click(null, null);
					}
				}
			}
		}

		private void CSVExportStripMenuItem_Click(object sender, EventArgs e)
		{
			Encoding.GetEncoding("Shift_JIS");
			// EndEdit pushes a cell still being edited into the table so it is exported. FileName
			// is reset so the dialog opens without a stale name.
			this.dataGridView.EndEdit();
			this.dataGridView.Focus();
			this.saveFileDialog.Filter = Resources.CSVFile + "(*.csv)|*.csv";
			this.saveFileDialog.DefaultExt = "csv";
			this.saveFileDialog.FileName = "";
			if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.ExportCSV(this.saveFileDialog.FileName);
			}
		}

		private void ExportCSV(string strFileName)
		{
			// The CSV is written in Shift_JIS, and an existing file is overwritten because append
			// is false.
			Encoding encoding = Encoding.GetEncoding("Shift_JIS");
			try
			{
				StreamWriter streamWriter = new StreamWriter(strFileName, false, encoding);
				// Pending row changes are accepted before copying, and the loops read only the
				// copy.
				this.dataWLANSet.Tables["Data"].AcceptChanges();
				DataTable dataTable = this.dataWLANSet.Tables["Data"].Copy();
				int count = dataTable.Columns.Count;
				// num is the last column index; a comma is written after every field except that
				// one.
				int num = count - 1;
				for (int i = 0; i < count; i++)
				{
					string caption = dataTable.Columns[i].Caption;
					// The first row holds column captions, quoted by the same rule as data fields.
					// A caption is quoted when it holds a quote, comma, CR or LF, or starts or
					// ends with a space or tab.
					if (caption.IndexOf('"') > -1 || caption.IndexOf(',') > -1 || caption.IndexOf('\r') > -1 || caption.IndexOf('\n') > -1 || caption.StartsWith(" ") || caption.StartsWith("\t") || caption.EndsWith(" ") || caption.EndsWith("\t"))
					{
						if (caption.IndexOf('"') > -1)
						{
							// Inner quotes are doubled before wrapping, so a field He said "hi" is
							// written as "He said ""hi""".
							caption = caption.Replace("\"", "\"\"");
						}
						caption = "\"" + caption + "\"";
					}
					streamWriter.Write(caption);
					if (num > i)
					{
						streamWriter.Write(',');
					}
				}
				streamWriter.Write("\r\n");
				foreach (DataRow dataRow in dataTable.Rows)
				{
					for (int j = 0; j < count; j++)
					{
						// DBNull cells turn into an empty field. A value such as "a,b" is written
						// as "a,b" wrapped in quotes, while "abc" is written bare.
						string text = dataRow[j].ToString();
						if (text.IndexOf('"') > -1 || text.IndexOf(',') > -1 || text.IndexOf('\r') > -1 || text.IndexOf('\n') > -1 || text.StartsWith(" ") || text.StartsWith("\t") || text.EndsWith(" ") || text.EndsWith("\t"))
						{
							if (text.IndexOf('"') > -1)
							{
								text = text.Replace("\"", "\"\"");
							}
							text = "\"" + text + "\"";
						}
						streamWriter.Write(text);
						if (num > j)
						{
							streamWriter.Write(',');
						}
					}
					// Each record ends with CRLF, so line breaks inside quoted fields stay inside
					// their field.
					streamWriter.Write("\r\n");
				}
				streamWriter.Close();
				// A successful export clears the modified flag and makes the CSV the editing file.
				// SaveDirtyFile then picks Save rather than Save As for it.
				this.m_bDirty = false;
				this.m_strEditingFileName = strFileName;
				this.SetTitleString();
			}
			catch (Exception ex)
			{
				// Any failure while writing shows the full exception text instead of ending the
				// application.
				MessageBox.Show(ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void RecentStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void HelpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Opens the help file through xdg-open. The full path is wrapped in quotes so a
				// folder with spaces stays one argument. A failure, such as xdg-open not being
				// installed, is ignored.
				Process.Start("xdg-open", "\"" + Path.Combine(this.m_strCurrectFolder, Resources.HELPPATH) + "\"");
			}
			catch
			{
			}
		}

		private void InsertDownRowStripMenuItem_Click(object sender, EventArgs e)
		{
			DataGridView dataGridView = this.dataGridView;
			// SortRows(null, false) runs before the selected index is read, so the index refers to
			// the order the grid shows after that call.
			this.SortRows(null, false);
			// A whole-row selection is preferred; otherwise the row of the first selected cell is
			// used. With nothing selected, no row is inserted.
			if (dataGridView.SelectedRows.Count > 0)
			{
				DataRow row = this.dataWLANSet.Tables["Data"].NewRow();
				// InsertAt places the empty row at the selected index, which pushes the selected
				// row one place down. The grid index is used as the table index, so the two orders
				// have to match.
				this.dataWLANSet.Tables["Data"].Rows.InsertAt(row, dataGridView.SelectedRows[0].Index);
				this.validate_allRows(); // no RowsAdded on Mono for bound rows
				return;
			}
			if (dataGridView.SelectedCells.Count > 0)
			{
				DataRow row2 = this.dataWLANSet.Tables["Data"].NewRow();
				this.dataWLANSet.Tables["Data"].Rows.InsertAt(row2, dataGridView.SelectedCells[0].RowIndex);
				this.validate_allRows();
			}
		}

		private void AddDownRowStripMenuItem_Click(object sender, EventArgs e)
		{
			this.SortRows(null, false);
			DataRow row = this.dataWLANSet.Tables["Data"].NewRow();
			// Unlike the insert command, the new row is always appended at the end of the table,
			// whatever is selected.
			this.dataWLANSet.Tables["Data"].Rows.Add(row);
			this.validate_allRows(); // no RowsAdded on Mono for bound rows
		}
    }
}

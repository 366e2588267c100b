/*
 * Validates a comma-separated settings file, loads it into the "Data" table behind the grid, and
 * keeps grid rows consistent while the user edits them. ImportCSV reads the header and checks its
 * width. It then walks each record field by field, fills blanks with defaults and passes each
 * trimmed value to checkDataItem, whose range tests go through checkRange; every failure sets
 * m_ErrorMessage and returns a negative code. The menu handlers save pending edits, let the user
 * pick a file and show the message plus the code when import fails. dataGridView_CellValueChanged
 * marks the document dirty, refreshes the title through SetTitleString and routes each edited
 * column to a matching Validate method, several of which look up the row's Format value in
 * dataOptionSet through convertFormat to decide which cells stay editable. m_bDirty,
 * m_strEditingFileName and the window title are shared state that import, the menu handlers and
 * grid edits all update.
 */
namespace WlanBarcodePrinter
{
    using Microsoft.VisualBasic.FileIO;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Management;
    using System.Resources;
    using System.Text;
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Result codes are 0 for accepted, -5 for too long, -6 for a bad boolean, -7 for out of
        /// range, a KEY not allowed or MMU and MDM set together, and -8 for an unknown
        /// value-checked column or an exception. Every nonzero result leaves its text in
        /// m_ErrorMessage. seq is the last security type the caller parsed and selects the KEY
        /// length limit; mmu is true when the row's Connection was read as above 0.
        /// </summary>
        private int checkDataItem(Type dataType, string colName, string dat, int row, int seq, bool mmu)
        {
            int checkValue = 0;
            try
            {
                // A limit of 0 marks a column that is checked by value; any other limit is a
                // maximum string length. If the lookup or the cast throws, the outer catch reports
                // -8.
                int length = (int)m_hDataLength[colName];
                if (length == 0)
                {
                    if (dataType == typeof(bool))
                    {
                        // Only these four spellings pass, so an empty boolean field is refused
                        // with -6.
                        if ((((dat != "True") && (dat != "False")) && (dat != "TRUE")) && (dat != "FALSE"))
                        {
                            this.m_ErrorMessage = "Illegal data exists. column=(" + colName + ") row=(" + row.ToString() + ") dat=(" + dat + ")";
                            return -6;
                        }
                    }
                    else
                    {
                        // Empty values are accepted before any column test, so a blank KEY, or
                        // even a blank value in an unlisted column, passes.
                        if (dat.Length == 0)
                        {
                            return 0;
                        }
                        int num2 = 0;
                        try
                        {
                            // Text that is not an integer becomes 0 and is then range-checked as
                            // 0: "abc" passes for Format, whose range starts at 0, but fails for
                            // RSSI, whose minimum is 1.
                            num2 = int.Parse(dat);
                        }
                        catch (Exception)
                        {
                            num2 = 0;
                        }

                        if (colName == "Format")
                        {
                            // 0x15 is 21, so Format accepts 0 through 21 inclusive.
                            return this.checkRange(num2, 0, 0x15, colName, row);
                        }

                        if (((colName == "Sequrity") || (colName == "Sequrity2")) || (colName == "Sequrity3"))
                        {
                            return this.checkRange(num2, 0, 160, colName, row);
                        }

                        if (((colName == "WPAKeyIndex") || (colName == "WPAKeyIndex2")) || (colName == "WPAKeyIndex3"))
                        {
                            return this.checkRange(num2, 0, 4, colName, row);
                        }

                        if (colName == "Connection")
                        {
                            return this.checkRange(num2, 0, 3, colName, row);
                        }

                        if (colName == "Kind")
                        {
                            return this.checkRange(num2, 0, 7, colName, row);
                        }

                        if (colName == "APNCertificate")
                        {
                            return this.checkRange(num2, 0, 3, colName, row);
                        }

                        if (colName == "RSSI")
                        {
                            return this.checkRange(num2, 1, 200, colName, row);
                        }

                        // 0x14 to 0x3e8 is 20 to 1000. These import limits match those passed to
                        // ValidateConnectionInt when the same cell is edited in the grid.
                        if (colName == "MaxScanTime")
                        {
                            return this.checkRange(num2, 0x14, 0x3e8, colName, row);
                        }

                        if (colName == "AvailableTime")
                        {
                            return this.checkRange(num2, 1, 120, colName, row);
                        }

                        if (colName == "RssiSpan")
                        {
                            return this.checkRange(num2, 1, 10, colName, row);
                        }

                        if (colName == "PreferredFreqBand")
                        {
                            return this.checkRange(num2, 0, 2, colName, row);
                        }

                        if (colName == "PreferredFreqBandLevel")
                        {
                            // 0x4e is 78.
                            return this.checkRange(num2, 0, 0x4e, colName, row);
                        }

                        // KEY limits apply to the value's length, not to a parsed number, and
                        // depend on the security type in seq; for example seq 11 allows at most 10
                        // characters and seq 0x29 allows 64 (0x40).
                        if (((colName == "KEY") || (colName == "KEY2")) || (colName == "KEY3"))
                        {
                            switch (seq)
                            {
                                case 0:
                                    return this.checkRange(dat.Length, 0, 0x40, colName, row);

                                case 1:
                                case 2:
                                case 3:
                                    return this.checkRange(dat.Length, 0, 0x1a, colName, row);

                                case 11:
                                case 12:
                                case 13:
                                    return this.checkRange(dat.Length, 0, 10, colName, row);

                                case 0x33:
                                case 0x34:
                                case 0x3d:
                                    return this.checkRange(dat.Length, 0, 0x1a, colName, row);

                                case 0x1f:
                                case 0x29:
                                case 0x51:
                                case 0x52:
                                case 0x53:
                                case 0x79:
                                case 0x7a:
                                case 0x7b:
                                    return this.checkRange(dat.Length, 0, 0x40, colName, row);
                            }
                            // Any other security type, including the initial -1 before a security
                            // column has been read, refuses a non-empty KEY with -7.
                            this.m_ErrorMessage = "Can not set KEY. column=(" + colName + ") row=(" + row.ToString() + ") dat=(" + dat + ")";
                            return -7;
                        }
                        // Each of the three EAPProvision columns takes 0 to 3.
                        if (colName == "EAPProvision")
                        {
                            return this.checkRange(num2, 0, 3, colName, row);
                        }

                        if (colName == "EAPProvision2")
                        {
                            return this.checkRange(num2, 0, 3, colName, row);
                        }

                        if (colName == "EAPProvision3")
                        {
                            return this.checkRange(num2, 0, 3, colName, row);
                        }

                        // A non-empty value in a value-checked column not listed above is rejected
                        // as an illegal column.
                        this.m_ErrorMessage = "Illegal column exists. column=(" + colName + ") row=(" + row.ToString() + ") dat=(" + dat + ")";
                        return -8;
                    }
                    return 0;
                }
                // For length-limited columns, a limit of 32 means a 33-character value returns -5
                // whatever the column.
                if (dat.Length > length)
                {
                    this.m_ErrorMessage = "Data length is over limit. column=(" + colName + ") row=(" + row.ToString() + ") dat=(" + dat + ")";
                    return -5;
                }
                // The MMU and MDM exclusion is tested only for length-limited columns, and mmu is
                // true only if the caller read Connection earlier in the same row.
                if (mmu && ((colName == "MDMServerIP") || (colName == "MDMServerPort")))
                {
                    if (dat.ToString().Length > 0)
                    {
                        this.m_ErrorMessage = "Can not set the MMU and MDM at same time. column=(" + colName + ") row=(" + row.ToString() + ") dat=(" + dat + ")";
                        return -7;
                    }
                }
            }
            catch (Exception exception)
            {
                this.m_ErrorMessage = "Exception. message=" + exception.ToString() + " column=(" + colName + ") row=(" + row.ToString() + ") dat=(" + dat + ")";
                checkValue = -8;
            }

            return checkValue;
        }

        /// <summary>
        /// Both bounds are inclusive: with min 1 and max 10, the values 1 and 10 pass and 0 or 11
        /// return -7. The message names the column and row but not the value.
        /// </summary>
        private int checkRange(int no, int min, int max, string colName, int row)
        {
            if ((no < min) || (max < no))
            {
                this.m_ErrorMessage = "Data value is out of range. column=(" + colName + ") row=(" + row.ToString() + ")";
                return -7;
            }
            return 0;
        }


        /// <summary>
        /// Returns 0 on success or when a large import is cancelled. Otherwise it returns -2, -8,
        /// -9 or the code from checkDataItem, with m_ErrorMessage set. The wait cursor is restored
        /// on every exit.
        /// </summary>
        private int ImportCSV(string fileName)
        {
            Cursor current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            DataTable table = this.dataWLANSet.Tables["Data"];
            // Clearing the whole data set also empties the other tables, so a failed import leaves
            // the editor with no rows, and with no file name to save them over.
            this.dataWLANSet.Clear();
            this.m_strEditingFileName = "";
            this.SetTitleString();

            this.initFormat();

            // Code page 0x3a4 is passed to Encoding.GetEncoding; files saved in another encoding
            // will be misread rather than rejected. A file that cannot be opened, such as one
            // locked by another program, is reported as an exception (-8).
            TextFieldParser parser;
            try
            {
                parser = new TextFieldParser(fileName, Encoding.GetEncoding(0x3a4))
                {
                    TextFieldType = FieldType.Delimited,
                    Delimiters = new string[] { ",", },
                    HasFieldsEnclosedInQuotes = true,
                    TrimWhiteSpace = true,
                };
            }
            catch (Exception exception)
            {
                this.m_ErrorMessage = "Exception. message=" + exception.ToString();
                Cursor.Current = current;
                return -8;
            }
            // The first record is the header; it is used only to count columns and never mapped to
            // names. A header that cannot be parsed counts as no header.
            string[] fields = null;
            try
            {
                fields = parser.ReadFields();
            }
            catch (MalformedLineException)
            {
            }

            if (fields == null)
            {
                this.m_ErrorMessage = "Illegal CSV format.";
                parser.Close();
                Cursor.Current = current;
                return -9;
            }

            // Only header widths of 0x3e (62) or 0x52 (82) fields are accepted; any other width
            // returns -2 before any data row is read.
            if ((0x3e != fields.Length) && (0x52 != fields.Length))
            {
                this.m_ErrorMessage = "Number of CSV column is not match.";
                parser.Close();
                Cursor.Current = current;
                return -2;
            }

            bool bConvFormat20 = false;
            // replaceFormat2 must return 1 or 2, and 2 makes every row's Format field "20". From
            // this call on, every exit also calls replaceFormat, so any new return path added
            // below must keep that pairing.
            int convFormatResult = this.replaceFormat2(fileName);
            if ((convFormatResult == 1) || (convFormatResult == 2))
            {
                bConvFormat20 = convFormatResult == 2;
            }
            else
            {
                this.m_ErrorMessage = "Illegal CSV format.";
                parser.Close();
                this.replaceFormat();
                Cursor.Current = current;
                return -9;
            }

            // nRow counts data rows from 1, so error messages number the first record after the
            // header as row 1.
            int nRow = 1;
            // Declared outside the loop, so the security type carries over from one row to the
            // next until a security column of the new row replaces it. Each KEY column is checked
            // against the last type read in column order.
            int ConnectionSequrityType = -1;
            bool isDialogable = true;
            while (!parser.EndOfData)
            {
                try
                {
                    fields = parser.ReadFields();
                }
                catch (MalformedLineException)
                {
                    // A line whose quotes do not close stops the import like a bad header.
                    this.m_ErrorMessage = "Illegal CSV format.";
                    parser.Close();
                    this.replaceFormat();
                    Cursor.Current = current;
                    return -9;
                }
                
                DataRow row = table.NewRow();
                // Rows with fewer fields than the table leave the remaining columns at their
                // defaults. Extra fields up to the table's column count are accepted, even when
                // the header was narrower.
                int length = fields.Length;
                // A row with more fields than the table has columns is refused like a header of
                // the wrong width.
                if (length > table.Columns.Count)
                {
                    this.m_ErrorMessage = "Number of CSV column is not match.";
                    parser.Close();
                    this.replaceFormat();
                    Cursor.Current = current;
                    return -2;
                }
                // Reset for each row. It becomes true only once the Connection column has been
                // read, so it affects only the columns after Connection.
                bool connectionMMU = false;
                for (int i = 0; i < length; i++)
                {
                    string colName = table.Columns[i].ColumnName;
                    if (colName.Equals("Format"))
                    {
                        if (bConvFormat20)
                        {
                            fields[i] = "20";
                        }
                    }

                    // The prefix test matches Sequrity, Sequrity2 and Sequrity3, and the length
                    // guard keeps Substring from throwing on shorter names. The value is parsed
                    // before the blank default below is applied, and a blank or non-numeric value
                    // counts as 0.
                    if ((colName.Length > 7) && colName.Substring(0, 8).Equals("Sequrity"))
                    {
                        try
                        {
                            ConnectionSequrityType = int.Parse(fields[i].Trim().ToString());
                        }
                        catch (Exception)
                        {
                            ConnectionSequrityType = 0;
                        }
                    }

                    if (colName.Equals("Connection"))
                    {
                        try
                        {
                            if (int.Parse(fields[i].Trim().ToString()) > 0)
                            {
                                connectionMMU = true;
                            }
                        }
                        catch (Exception)
                        {
                            connectionMMU = false;
                        }
                    }

                    // Blank key indexes become 1 and blank security types become 0 before
                    // validation, so these defaults are the values that get stored.
                    if (((colName.Length > 10) && colName.Substring(0, 11).Equals("WPAKeyIndex")) && (fields[i].Trim().ToString().Length == 0))
                    {
                        fields[i] = "1";
                    }

                    if (((colName.Length > 7) && colName.Substring(0, 8).Equals("Sequrity")) && (fields[i].Trim().ToString().Length == 0))
                    {
                        fields[i] = "0";
                    }

                    if ((colName.Length > 11) && colName.Substring(0, 12).Equals("EAPProvision"))
                    {
                        // Whitespace-only EAPProvision values become empty, which checkDataItem
                        // accepts without a range test.
                        if (fields[i].Trim().ToString().Length == 0)
                        {
                            fields[i] = "";
                        }
                    }

                    if ((colName == "PreferredFreqBand") || (colName == "PreferredFreqBandLevel"))
                    {
                        if (fields[i].Trim().ToString().Length == 0)
                        {
                            fields[i] = "0";
                        }
                    }

                    // Values are trimmed both for checking and for storing, so surrounding spaces
                    // never reach the table.
                    int result = this.checkDataItem(table.Columns[i].DataType, colName, fields[i].Trim().ToString(), nRow, ConnectionSequrityType, connectionMMU);
                    if (result != 0)
                    {
                        parser.Close();
                        this.replaceFormat();
                        Cursor.Current = current;
                        return result;
                    }

                    try
                    {
                        // Assigning converts the string to the column's type and can still fail
                        // after checkDataItem passed; for example non-numeric text in a numeric
                        // column is checked as 0 but throws here, giving -8.
                        row[i] = fields[i].Trim();
                    }
                    catch (Exception exception)
                    {
                        this.m_ErrorMessage = "Exception. message=" + exception.ToString() + " column=(" + colName + ") row=(" + nRow.ToString() + ") dat=(" + fields[i].Trim() + ")";
                        parser.Close();
                        this.replaceFormat();
                        Cursor.Current = current;
                        return -8;
                    }
                }
                table.Rows.Add(row);
                nRow++;

                // The form is repainted after every added row.
                this.Invalidate(true);
                // nRow exceeds 300 right after the 300th data row is added, so the question is
                // asked then. It is asked at most once, because a Yes clears isDialogable.
                if (nRow > 300)
                {
                    if (isDialogable)
                    {
                        if (MessageBox.Show(this, "It may take a significant amount of time to complete. Are you sure you want to continue ?", "Large Operation", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            // Cancelling leaves one empty Setting row and one empty Data row with
                            // no file name, and returns 0, so the caller treats it as success.
                            this.dataWLANSet.Tables["Setting"].Clear();
                            this.dataWLANSet.Tables["Data"].Clear();
                            DataRow row2 = this.dataWLANSet.Tables["Setting"].NewRow();
                            this.dataWLANSet.Tables["Setting"].Rows.Add(row2);
                            DataRow row3 = this.dataWLANSet.Tables["Data"].NewRow();
                            this.dataWLANSet.Tables["Data"].Rows.Add(row3);
                            parser.Close();
                            this.replaceFormat();
                            Cursor.Current = current;
                            return 0;
                        }
                        isDialogable = false;
                    }
                }
            }
            parser.Close();
            // Only a complete read reaches this point: the file name becomes the editing name and
            // the document is marked clean.
            this.m_bDirty = false;
            this.m_strEditingFileName = fileName;
            this.SetTitleString();

            // Mono raises no RowsAdded for rows added to the bound table, so the rules are applied here.
            this.validate_allRows();
            this.replaceFormat();
            Cursor.Current = current;
            
            return 0;
        }

        /// <summary>
        /// SaveDirtyFile runs before the dialog, so pending edits are handled even if the user then
        /// cancels the dialog.
        /// </summary>
        private void CSVImportStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SaveDirtyFile();
            openFileDialog.Filter = WlanBarcodePrinter.Properties.Resources.CSVFile + "(*.csv)|*.csv";
            openFileDialog.DefaultExt = "csv";
            openFileDialog.FileName = "";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                int result = this.ImportCSV(openFileDialog.FileName);
                if (result != 0)
                {
                    // The code is appended after a colon, for example "Data value is out of range.
                    // column=(RSSI) row=(3):-7".
                    MessageBox.Show(this.m_ErrorMessage + ":" + result.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // This branch also runs when a large import was cancelled, because that path
                    // returns 0.
                    this.m_bDirty = false;
                    this.SetTitleString();
                    this.MainMenuStatusSyncronize();
                }
            }
        }

        /// <summary>
        /// Unlike the CSV import, the filter is set before SaveDirtyFile runs. The chosen path is
        /// handed to OpenProject.
        /// </summary>
        private void OpenStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog.Filter = WlanBarcodePrinter.Properties.Resources.WLANBarcodeConfigFile + "(*.xml)|*.xml";
            openFileDialog.DefaultExt = "xml";
            openFileDialog.FileName = "";
            this.SaveDirtyFile();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.OpenProject(openFileDialog.FileName);
            }
        }

        private void NewOpenStripMenuItem_Click(object sender, EventArgs e)
        {
            KittingCommonClass kitting = new KittingCommonClass();
            // SaveDirtyFile runs first, as in the other file commands, and OpenProject is then
            // given no path.
            this.SaveDirtyFile();
            this.OpenProject(null);
        }

        private void SaveStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
        }

        private void FileStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // The recent-project entries are rebuilt each time the File menu opens.
            this.RenewRecentProject();
        }

        private void dataGridView_RowDirtyStateNeeded(object sender, QuestionEventArgs e)
        {
        }

        /// <summary>
        /// The title is m_strTitleCommonName, followed by the file name in brackets when there is
        /// one, and prefixed with "*" when m_bDirty is set. For example, a dirty document named
        /// a.xml shows "*", the common name, then " [a.xml]". Any exception is swallowed, so a
        /// title update never interrupts the caller.
        /// </summary>
        private void SetTitleString()
        {
            try
            {
                if (this.m_bDirty)
                {
                    // Menu state is resynchronised only on the dirty path.
                    this.MainMenuStatusSyncronize();
                    if (this.m_strEditingFileName == "")
                    {
                        this.Text = "*" + this.m_strTitleCommonName;
                    }
                    else
                    {
                        this.Text = String.Concat("*", this.m_strTitleCommonName, " [", this.m_strEditingFileName, "]");
                    }
                }
                else if (this.m_strEditingFileName == "")
                {
                    this.Text = this.m_strTitleCommonName;
                }
                else
                {
                    this.Text = this.m_strTitleCommonName + " [" + this.m_strEditingFileName + "]";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Every edit marks the document dirty before any check runs, so even a value that a
        /// validator later resets leaves the title starred.
        /// </summary>
        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView senderGridView = (DataGridView)sender;

            this.m_bDirty = true;
            this.SetTitleString();

            // Stays "0" when the event is not for a data row.
            string RowFormatValue = "0";
            if (e.RowIndex >= 0)
            {
                RowFormatValue = senderGridView.Rows[e.RowIndex].Cells["Format"].Value.ToString();
            }

            // When several cells are selected without whole rows, the new boolean value goes to
            // every boolean cell in the selection, and the handler returns without running the
            // column checks below.
            if ((senderGridView.Columns[e.ColumnIndex].ValueType == typeof(bool)) && (senderGridView.SelectedRows.Count == 0))
            {
                // Copies the edited cell's value, by column name, into the Data table row whose
                // index equals each selected cell's grid row. Failures on single cells are
                // ignored.
                foreach (DataGridViewCell cell in senderGridView.SelectedCells)
                {
                    if (cell.ValueType == typeof(bool))
                    {
                        try
                        {
                            string columnName = senderGridView.Columns[cell.ColumnIndex].Name;
                            this.dataWLANSet.Tables["Data"].Rows[cell.RowIndex][columnName] = senderGridView[e.ColumnIndex, e.RowIndex].Value;
                        }
                        catch
                        {
                        }
                    }
                }
                return;
            }

            try
            {
                // A Format change runs ValidateFormat, then forces Kind to 1 and runs
                // ValidateV3Items.
                if (senderGridView.Columns[e.ColumnIndex].Name == "Format")
                {
                    this.ValidateFormat(e.RowIndex);
                    senderGridView.Rows[e.RowIndex].Cells["Kind"].Value = 1;
                    this.ValidateV3Items(e.RowIndex);
                    return;
                }

                if (senderGridView.Columns[e.ColumnIndex].Name == "Kind")
                {
                    this.ValidateKind(e.RowIndex);
                    return;
                }

                if (senderGridView.Columns[e.ColumnIndex].Name == "IP")
                {
                    this.ValidateIPEdit(e.RowIndex);
                    return;
                }

                if (senderGridView.Columns[e.ColumnIndex].Name == "PreferredFreqBand")
                {
                    this.ValidateWLANEdit(e.RowIndex);
                    return;
                }

                if (senderGridView.Columns[e.ColumnIndex].Name == "LanIP")
                {
                    this.ValidateLanIPEdit(e.RowIndex);
                    return;
                }

                // The SSID checks do not return, but no later column test matches these names, so
                // they also end the handler.
                if (senderGridView.Columns[e.ColumnIndex].Name == "SSID")
                {
                    this.ValidateSequrityEdit(e.RowIndex, 1);
                }

                if (senderGridView.Columns[e.ColumnIndex].Name == "SSID2")
                {
                    this.ValidateSequrityEdit(e.RowIndex, 2);
                }

                if (senderGridView.Columns[e.ColumnIndex].Name == "SSID3")
                {
                    this.ValidateSequrityEdit(e.RowIndex, 3);
                }

                // Each security column maps to a suffix ("", "2" or "3") that selects its KEY
                // column, and to an index from 1 to 3 for ValidateSequrityEdit.
                if (((senderGridView.Columns[e.ColumnIndex].Name == "Sequrity") || (senderGridView.Columns[e.ColumnIndex].Name == "Sequrity2")) || (senderGridView.Columns[e.ColumnIndex].Name == "Sequrity3"))
                {
                    string str2 = "";
                    int nSequrityIndex = 1;
                    switch (senderGridView.Columns[e.ColumnIndex].Name)
                    {
                        case "Sequrity":
                            str2 = "";
                            nSequrityIndex = 1;
                            break;
                        case "Sequrity2":
                            str2 = "2";
                            nSequrityIndex = 2;
                            break;
                        case "Sequrity3":
                            str2 = "3";
                            nSequrityIndex = 3;
                            break;
                    }

                    // The row's Format value is looked up in the current format table to find its
                    // OS, and through convertFormat its version.
                    DataRow[] row = this.dataOptionSet.Tables[this.currentFormatMember()].Select("Value='" + RowFormatValue + "'");
                    string target = "";
                    if (row.Length > 0)
                    {
                        target = row[0]["OS"].ToString();
                    }
                    string rowVersion = this.convertFormat(RowFormatValue);
                    DataRow[] rowArray2 = null;
                    // The chosen security value must exist in sequrity_enc_auth with a Version not
                    // above the row's version. Android formats also require the Android flag to be
                    // 1.
                    if (target == "Android")
                    {
                        rowArray2 = this.dataOptionSet.Tables["sequrity_enc_auth"].Select("Value ='" + senderGridView.Rows[e.RowIndex].Cells["Sequrity" + str2].Value + "'and Android='" + ((target == "Android") ? "1" : "0") + "' and Version<='" + rowVersion + "'");
                    }
                    else
                    {
                        rowArray2 = this.dataOptionSet.Tables["sequrity_enc_auth"].Select("Value ='" + senderGridView.Rows[e.RowIndex].Cells["Sequrity" + str2].Value + "' and Version<='" + rowVersion + "'");
                    }

                    // An unsupported choice shows the error with code -6 and resets the security
                    // type to 0. A supported one clears the matching KEY, because key length
                    // limits depend on the type, and then revalidates.
                    if (rowArray2.Length == 0)
                    {
                        MessageBox.Show(WlanBarcodePrinter.Properties.Resources.EAPFormatError + "\r\nerr:" + (-6).ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        senderGridView.Rows[e.RowIndex].Cells["Sequrity" + str2].Value = 0;
                    }
                    else
                    {
                        senderGridView.Rows[e.RowIndex].Cells["KEY" + str2].Value = "";
                        this.ValidateSequrityEdit(e.RowIndex, nSequrityIndex);
                    }
                    return;
                }

                if (senderGridView.Columns[e.ColumnIndex].Name == "Connection")
                {
                    this.ValidateConnectionEdit(e.RowIndex);

                    // A Connection of 0 reopens the MDM cells only for versions "3" and "4" and
                    // leaves them as they were otherwise. Any other Connection locks them,
                    // mirroring the importer's refusal of MMU and MDM in the same row.
                    if (senderGridView.Rows[e.RowIndex].Cells["Connection"].Value.ToString() == "0")
                    {
                        if ((this.convertFormat(RowFormatValue) == "3") || (this.convertFormat(RowFormatValue) == "4"))
                        {
                            senderGridView.Rows[e.RowIndex].Cells["MDMServerIP"].ReadOnly = false;
                            senderGridView.Rows[e.RowIndex].Cells["MDMServerPort"].ReadOnly = false;
                        }
                    }
                    else
                    {
                        senderGridView.Rows[e.RowIndex].Cells["MDMServerIP"].ReadOnly = true;
                        senderGridView.Rows[e.RowIndex].Cells["MDMServerPort"].ReadOnly = true;
                    }
                    return;
                } // connection

                if ((senderGridView.Columns[e.ColumnIndex].Name == "MDMServerIP") || (senderGridView.Columns[e.ColumnIndex].Name == "MDMServerPort"))
                {
                    // An empty MDMServerIP reopens Connection, except for Android formats. A
                    // non-empty one locks Connection and the MMU URL, account and password cells.
                    // ValidateMDMEdit runs in both cases, and control then falls through to the
                    // remaining checks.
                    if (senderGridView.Rows[e.RowIndex].Cells["MDMServerIP"].Value.ToString() == "")
                    {
                        DataRow[] row = this.dataOptionSet.Tables[this.currentFormatMember()].Select("Value='" + RowFormatValue + "'");
                        string strOSName = "";
                        if (row.Length > 0)
                        {
                            strOSName = row[0]["OS"].ToString();
                        }

                        if (strOSName != "Android")
                        {
                            senderGridView.Rows[e.RowIndex].Cells["Connection"].ReadOnly = false;
                            this.ValidateConnectionEdit(e.RowIndex);
                        }
                    }
                    else
                    {
                        senderGridView.Rows[e.RowIndex].Cells["Connection"].ReadOnly = true;
                        senderGridView.Rows[e.RowIndex].Cells["MMUURL"].ReadOnly = true;
                        senderGridView.Rows[e.RowIndex].Cells["MMUAccount"].ReadOnly = true;
                        senderGridView.Rows[e.RowIndex].Cells["MMUPasswd"].ReadOnly = true;
                    }
                    this.ValidateMDMEdit(e.RowIndex);
                }

                if (senderGridView.Columns[e.ColumnIndex].Name == "EntryName")
                {
                    this.ValidateWAN(e.RowIndex);
                }

                // These ranges are the same inclusive limits that checkDataItem applies on import.
                if (senderGridView.Columns[e.ColumnIndex].Name == "RSSI")
                {
                    this.ValidateConnectionInt(e.RowIndex, "RSSI", 0x4e, 1, 200);
                    return;
                }

                if (senderGridView.Columns[e.ColumnIndex].Name == "MaxScanTime")
                {
                    this.ValidateConnectionInt(e.RowIndex, "MaxScanTime", 0x69, 20, 1000);
                    return;
                }

                if (senderGridView.Columns[e.ColumnIndex].Name == "AvailableTime")
                {
                    this.ValidateConnectionInt(e.RowIndex, "AvailableTime", 15, 1, 120);
                    return;
                }

                if (senderGridView.Columns[e.ColumnIndex].Name == "RssiSpan")
                {
                    this.ValidateConnectionInt(e.RowIndex, "RssiSpan", 1, 1, 10);
                    return;
                }

                if (senderGridView.Columns[e.ColumnIndex].Name == "PreferredFreqBandLevel")
                {
                    this.ValidateConnectionInt(e.RowIndex, "PreferredFreqBandLevel", 0, 0, 0x4e);
                    return;
                }
            }
            catch { }
        }

        /// <summary>
        /// For versions below 3, a first security type of 0x33 (51) or more is reset to 0 with an
        /// empty KEY and then revalidated. The version comes from convertFormat, and only the first
        /// security column is examined.
        /// </summary>
        private void ValidateFormat(int nRowIndex)
        {
            DataGridView dataGridView = this.dataGridView;
            int num = int.Parse(this.convertFormat(dataGridView.Rows[nRowIndex].Cells["Format"].Value.ToString()));
            if ((num < 3) && (int.Parse(dataGridView.Rows[nRowIndex].Cells["Sequrity"].Value.ToString()) >= 0x33))
            {
                dataGridView.Rows[nRowIndex].Cells["Sequrity"].Value = 0;
                dataGridView.Rows[nRowIndex].Cells["KEY"].Value = "";
                this.ValidateSequrityEdit(nRowIndex, 1);
            }
        }


        /// <summary>
        /// Kind is restricted by version: "1" allows 0 and 1, "2" allows 0, 1, 3 and 4, and other
        /// versions accept any value. A disallowed Kind is rewritten to 1, while the read-only
        /// flags below are computed as if it were 0; both values give the same flags.
        /// </summary>
        private void ValidateKind(int nRowIndex)
        {
            DataGridView dataGridView = this.dataGridView;
            string str = this.convertFormat(dataGridView.Rows[nRowIndex].Cells["Format"].Value.ToString());
            int num = 0;
            // A Kind that is empty or not numeric counts as 0.
            try
            {
                num = int.Parse(dataGridView.Rows[nRowIndex].Cells["Kind"].Value.ToString());
            }
            catch
            {
                num = 0;
            }
            List<int> collection = new List<int>
            {
                0,
                1
            };
            List<int> list2 = collection;
            List<int> list = new List<int>
            {
                0,
                1,
                3,
                4
            };
            List<int> list3 = list;
            List<int> list4 = new List<int>
            {
                0,
                1,
                4,
                5,
                7
            };
            List<int> list5 = list4;
            List<int> list6 = new List<int>
            {
                3,
                4,
                6,
                7
            };
            List<int> list7 = list6;
            if (str == "1")
            {
                if (!list2.Contains(num))
                {
                    num = 0;
                    dataGridView.Rows[nRowIndex].Cells["Kind"].Value = 1;
                }
            }
            else if ((str == "2") && !list3.Contains(num))
            {
                num = 0;
                dataGridView.Rows[nRowIndex].Cells["Kind"].Value = 1;
            }
            // ScanChannel is editable for Kind 0, 1, 4, 5 or 7, and ScanChannel2 for Kind 3, 4, 6
            // or 7. For example, Kind 4 opens both, Kind 2 locks both, and Kind 6 opens only
            // ScanChannel2.
            dataGridView.Rows[nRowIndex].Cells["ScanChannel"].ReadOnly = !list5.Contains(num);
            dataGridView.Rows[nRowIndex].Cells["ScanChannel2"].ReadOnly = !list7.Contains(num);

            // The preferred band cells are editable only for version "4".
            if (str == "4")
            {
                dataGridView.Rows[nRowIndex].Cells["PreferredFreqBand"].ReadOnly = false;
                dataGridView.Rows[nRowIndex].Cells["PreferredFreqBandLevel"].ReadOnly = false;
            }
            else
            {
                dataGridView.Rows[nRowIndex].Cells["PreferredFreqBand"].ReadOnly = true;
                dataGridView.Rows[nRowIndex].Cells["PreferredFreqBandLevel"].ReadOnly = true;
            }

            // The row is repainted so the changed read-only states show.
            dataGridView.InvalidateRow(nRowIndex);
        }

        /// <summary>
        /// Maps a Format value to the Version column of the matching row in the current format
        /// table. An unmatched value gives "", which callers comparing against "3" or "4" treat as
        /// neither.
        /// </summary>
        private string convertFormat(string value)
        {
            DataRow[] row = this.dataOptionSet.Tables[this.currentFormatMember()].Select("Value='" + value + "'");
            if (row.Length > 0)
            {
                return row[0]["Version"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Does the same lookup as convertFormat but returns the Status column, or "" when no row
        /// matches.
        /// </summary>
        private string CreateFormatModel(string value)
        {
            DataRow[] row = this.dataOptionSet.Tables[this.currentFormatMember()].Select("Value='" + value + "'");
            if (row.Length > 0)
            {
                return row[0]["Status"].ToString();
            }
            return "";
        }
    }
}

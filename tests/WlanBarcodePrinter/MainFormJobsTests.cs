/*
 * Drives each job of WlanBarcodePrinter's main form end to end: open and save, CSV import and
 * export, cell locking and input checks, clipboard and fill commands, dialogs, column-group
 * settings, and starting and exiting the real program. In-process tests go through WlanForm and
 * call MainForm's private handlers by name. WithWindow answers the modal windows those handlers
 * open, from a timer on the UI thread. Start-up tests launch the assembly under mono as a separate
 * process, with HOME pointed at WlanForm.Home, and find its windows with xdotool by comparing
 * window lists before and after. Settings changed by a test are reset in finally blocks.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WlanBarcodePrinter;
using Xunit;

namespace KittingTools.Tests.Wlan
{
    /// <summary>One test per job of the program, run through MainForm's own handlers.</summary>
    public class MainFormJobsTests
    {
        static Form OtherWindow(Form main) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f != main);

        /// <summary>
        /// Runs action; each window that opens meanwhile is handed to the next of onDialogs. Any
        /// window still open after 20 s is closed, so a test never hangs on a modal window.
        /// </summary>
        static void WithWindow(Form main, Action action, params Action<Form>[] onDialogs)
        {
            // A Windows Forms timer ticks on the UI thread. It keeps ticking inside the nested
            // message loop of a modal dialog opened by action, which is how the callbacks reach
            // the dialog while action is blocked.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            var handled = new System.Collections.Generic.List<Form>();
            DateTime start = DateTime.Now;
            Exception failure = null;
            timer.Tick += (s, e) =>
            {
                // Dialogs already handed out are skipped, so one window is never given to two
                // callbacks.
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f != main && !handled.Contains(f));
                // After 20 seconds, or once a callback has thrown, every form except main is
                // closed so that action's modal call returns and the test can finish.
                if ((DateTime.Now - start).TotalSeconds > 20 || failure != null)
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main).ToArray()) f.Close();
                    return;
                }
                // Windows beyond the number of callbacks are left alone until the timeout closes
                // them.
                if (dlg == null || handled.Count == onDialogs.Length) return;
                handled.Add(dlg);
                // Callbacks are matched to windows in the order the windows appear. An exception
                // is stored and rethrown on the test thread after action returns.
                try { onDialogs[handled.Count - 1](dlg); }
                catch (Exception ex) { failure = ex; }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (failure != null) throw failure;
            // Fails if fewer windows appeared than callbacks were given.
            Assert.True(handled.Count == onDialogs.Length, "a dialog was not shown");
        }

        /// <summary>
        /// Reads the private msgbox_text field of the message box form by reflection to get the
        /// message body. If the field is absent or null, the window title is used instead.
        /// </summary>
        internal static string MessageText(Form box) =>
            (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(box) ?? box.Text;

        internal static void Press(Form dlg, params string[] texts)
        {
            // Tries the button texts in order and clicks the first one found, so one call covers
            // "Save" and "Open" dialogs. It throws if none of the texts match.
            Button b = texts.Select(t => WlanForm.FindButton(dlg, t)).First(x => x != null);
            b.PerformClick();
        }

        /// <summary>Types a path into Mono's file dialog and accepts it.</summary>
        static void ChooseFile(Form dlg, string path)
        {
            // The file name box of the dialog is taken to be its first editable (DropDown) combo
            // box.
            ComboBox name = AllControls(dlg).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            name.Text = path;
            Press(dlg, "Save", "Open");
        }

        /// <summary>
        /// Flattens the control tree depth-first, each parent before its children.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> AllControls(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AllControls(x)));

        // 1. Start: the real program with its command line (the test host's own arguments would
        // otherwise be read by MainForm_Load).
        [Theory]
        [InlineData("none", "WlanBarcodePrinter", null)]
        [InlineData("xml", "WlanBarcodePrinter [", null)]
        [InlineData("-i csv", "WlanBarcodePrinter [", null)]
        [InlineData("-i missing", null, "Error")]
        [InlineData("-i txt", null, "Error")]
        public void StartWithTheCommandLine(string how, string mainTitle, string errorTitle)
        {
            // A unique folder for each run keeps parallel or repeated runs from sharing files.
            string dir = Path.Combine(Path.GetTempPath(), "wlan-start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string xml = Path.Combine(dir, "doc.xml"), csv = Path.Combine(dir, "doc.csv"), txt = Path.Combine(dir, "doc.txt");
            using (var form = new MainForm())    // not shown: only its document tables are used
            {
                // The private DataSet gives the document's real schema, so the XML and CSV written
                // below match what the program reads.
                var ds = (DataSet)typeof(MainForm).GetField("dataWLANSet", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                DataTable data = ds.Tables["Data"];
                // One new row with the table's defaults is the whole document in both the XML and
                // the CSV file.
                data.Rows.Add(data.NewRow());
                ds.WriteXml(xml);
                var cols = data.Columns.Cast<DataColumn>();
                // A header of column names, then the row's values, with CRLF line ends, written in
                // code page 932.
                File.WriteAllText(csv, string.Join(",", cols.Select(c => c.ColumnName)) + "\r\n" + string.Join(",", cols.Select(c => data.Rows[0][c].ToString())) + "\r\n", Encoding.GetEncoding(932));
                // A text file that is not a CSV, which must make the program report an error.
                File.WriteAllText(txt, "x");
            }
            try
            {
                // Builds the command line for each case; any other value of how falls through to
                // the "-i txt" case.
                string args = how == "none" ? "" : how == "xml" ? "\"" + xml + "\"" : how == "-i csv" ? "-i \"" + csv + "\""
                    : how == "-i missing" ? "-i \"" + Path.Combine(dir, "no.csv") + "\"" : "-i \"" + txt + "\"";
                // Snapshot of the windows already on the display, so only the program's new
                // windows are examined.
                string[] before = WindowIds();
                // UseShellExecute must be false for the EnvironmentVariables below to apply to the
                // child process.
                var psi = new ProcessStartInfo("mono", "\"" + typeof(MainForm).Assembly.Location + "\" " + args) { UseShellExecute = false };
                // HOME is shared with the in-process tests, so the program uses the same user
                // settings folder.
                psi.EnvironmentVariables["HOME"] = WlanForm.Home;
                psi.EnvironmentVariables["LANG"] = "C.UTF-8";
                using (Process p = Process.Start(psi))
                {
                    try
                    {
                        string want = mainTitle ?? errorTitle;
                        string found = "";
                        // Polls up to 40 × 250 ms, which is 10 seconds, until a new window's title
                        // contains the expected text.
                        for (int i = 0; i < 40 && !found.Contains(want); i++)
                        {
                            Thread.Sleep(250);
                            found = NewWindowNames(before);
                        }
                        Assert.Contains(want, found);
                        // In the error cases, no main window may open alongside the error box.
                        if (errorTitle != null) Assert.DoesNotContain("WlanBarcodePrinter", found);
                        // The main title must carry the opened file's path.
                        if (how == "xml") Assert.Contains(xml, found);
                        if (how == "-i csv") Assert.Contains(csv, found);
                    }
                    finally { p.Kill(); p.WaitForExit(); }
                }
            }
            finally { Directory.Delete(dir, true); }
        }

        static string Sh(string command)
        {
            // The command is wrapped in double quotes for sh -c, so it must not contain double
            // quotes itself.
            var psi = new ProcessStartInfo("sh", "-c \"" + command + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi)) { string s = p.StandardOutput.ReadToEnd(); p.WaitForExit(); return s; }
        }

        /// <summary>Visible windows on the display (xdotool); the program's forms carry no process id.</summary>
        static string[] WindowIds() => Sh("xdotool search --onlyvisible --name . 2>/dev/null").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

        /// <summary>
        /// Titles of the windows that appeared since the snapshot, one a line.
        /// </summary>
        static string NewWindowNames(string[] before) =>
            string.Join("\n", WindowIds().Except(before).Select(id => Sh("xdotool getwindowname " + id).Trim()));

        // 2. Open, Save and Save As an XML document, and the recent-files list.
        [Fact]
        public void SaveAsSaveRecentAndOpenAnXmlDocument()
        {
            using (var w = new WlanForm())
            {
                string xml = Path.Combine(w.Dir, "doc.xml");
                // Editing a cell must mark the document as changed.
                w.Grid.Rows[0].Cells["Number"].Value = "A1";
                Assert.True(w.Dirty);
                // Save As opens a file dialog; the test types the path and accepts it.
                WithWindow(w.Form, () => w.Click("SaveAsStripMenuItem_Click"), dlg => ChooseFile(dlg, xml));
                Assert.True(File.Exists(xml));
                Assert.False(w.Dirty);
                // After saving, the title shows the program name and the file path in brackets.
                Assert.Equal("WlanBarcodePrinter [" + xml + "]", w.Form.Text);

                w.Grid.Rows[0].Cells["Number"].Value = "B1";
                // Save writes to the current file with no dialog, so the new value must be in the
                // XML.
                w.Click("SaveStripMenuItem_Click");
                Assert.Contains("<Number>B1</Number>", File.ReadAllText(xml));

                // New resets the document to one blank row.
                w.Click("NewOpenStripMenuItem_Click");
                Assert.Equal("", w.Data.Rows[0]["Number"]);
                // The recent list is filled when the File menu opens, so the test calls that
                // handler directly before looking for the entry.
                w.Call("FileStripMenuItem_DropDownOpening", w.Form, EventArgs.Empty);
                // Recent entries are matched by the full file path as their text.
                ToolStripItem recent = w.Item<ToolStripMenuItem>("RecentStripMenuItem").DropDownItems.Cast<ToolStripItem>().First(i => i.Text == xml);
                recent.PerformClick();
                Assert.Equal("B1", w.Data.Rows[0]["Number"]);

                w.Click("NewOpenStripMenuItem_Click");
                WithWindow(w.Form, () => w.Click("OpenStripMenuItem_Click"), dlg => ChooseFile(dlg, xml));
                Assert.Equal("B1", w.Data.Rows[0]["Number"]);
                Assert.Equal(xml, w.FileName);

                // Opening while a cell is being edited drops the edit and opens the file.
                w.Grid.CurrentCell = w.Grid.Rows[0].Cells["IP"];
                // An edit left open in the IP cell must not reach the data when another file is
                // opened.
                w.Grid.BeginEdit(true);
                ((TextBox)w.Grid.EditingControl).Text = "192.168.1.1";
                w.Set("m_strEditingFileName", "");
                WithWindow(w.Form, () => w.Click("OpenStripMenuItem_Click"), dlg => ChooseFile(dlg, xml));
                Assert.Equal(xml, w.FileName);
                Assert.Equal("B1", w.Data.Rows[0]["Number"]);
                Assert.Equal("", w.Data.Rows[0]["IP"]);
            }
        }

        // 2. The unsaved-changes prompt on New and on exit (answered No: the edits are dropped).
        [Theory]
        [InlineData("new")]
        [InlineData("exit")]
        public void UnsavedChangesAreOfferedForSaving(string how)
        {
            using (var w = new WlanForm())
            {
                w.Grid.Rows[0].Cells["Number"].Value = "X";
                string text = null;
                // Either path must raise the same prompt, and the answer No discards the edit.
                WithWindow(w.Form, () => { if (how == "new") w.Click("NewOpenStripMenuItem_Click"); else w.Form.Close(); },
                    box => { text = MessageText(box); Press(box, "No"); });
                Assert.Equal("変更を保存してから印刷しますか？", text);
                if (how == "new")
                {
                    Assert.Equal("", w.Data.Rows[0]["Number"]);
                    Assert.False(w.Dirty);
                }
                else
                {
                    // Closing the form may dispose it or only hide it; either counts as exited.
                    Assert.True(w.Form.IsDisposed || !w.Form.Visible);
                }
            }
        }

        // 2 and 3. A failed or cancelled open or import leaves no file name, so Save cannot write the
        // blank or partial data over the last file; a file that cannot be read is reported.
        [Theory]
        [InlineData("malformed xml")]
        [InlineData("xml over 300 rows, No")]
        [InlineData("csv the driver cannot read")]
        [InlineData("import over 300 rows, No")]
        public void AFailedOrCancelledOpenLeavesNoFileToSaveOver(string how)
        {
            using (var w = new WlanForm())
            {
                var ds = (DataSet)w.Get("dataWLANSet");
                string good = Path.Combine(w.Dir, "good.xml"), file;
                ds.WriteXml(good);
                // Opening a good file first gives a file name that the failed open must then
                // clear.
                w.Call("OpenProject", good);
                Assert.Equal(good, w.FileName);
                // The default answer expects an "Error" box and confirms it.
                Action<Form> answer = box => { Assert.Equal("Error", box.Text); Press(box, "OK"); };
                // Truncated XML with unclosed elements.
                if (how == "malformed xml") File.WriteAllText(file = Path.Combine(w.Dir, "bad.xml"), "<WLANSet><Data><Number>B1</Number>");
                else if (how == "csv the driver cannot read") File.WriteAllText(file = Path.Combine(w.Dir, "bad.csv"), "Print,RSSI\r\nTrue,abc\r\n");
                else if (how == "import over 300 rows, No") file = w.WriteCsv("big.csv", w.Header, Enumerable.Range(0, 301).Select(i => w.CsvRow()).ToArray());
                else
                {
                    // Rows are added to the rows already in the table, so the saved file holds
                    // more than 300.
                    for (int i = 0; i < 300; i++) w.Data.Rows.Add(w.Data.NewRow());
                    ds.WriteXml(file = Path.Combine(w.Dir, "big.xml"));
                }
                // Over 300 rows brings a "Large Operation" question; answering No cancels the
                // load.
                if (how.Contains("300")) answer = box => { Assert.Equal("Large Operation", box.Text); Press(box, "No"); };
                // The cursor is set to default first, so the later check shows the code restored
                // it after any wait cursor.
                Cursor.Current = Cursors.Default;
                WithWindow(w.Form, () => w.Call(how.StartsWith("import") ? "ImportCSV" : "OpenProject", file), answer);
                // After the failure: no file name, the grid still bound to the same table, the
                // cursor back to default, and the Format column's display member intact.
                Assert.Equal("", w.FileName);
                Assert.Same(w.Data, w.Grid.DataSource);
                Assert.Same(Cursors.Default, Cursor.Current);
                Assert.Equal("NewFormat.Status", ((DataGridViewComboBoxColumn)w.Grid.Columns["Format"]).DisplayMember);
            }
        }

        // 3. CSV import (82 and 62 columns, Shift-JIS) and export.
        [Fact]
        public void CsvImportOf82And62ColumnsAndExport()
        {
            using (var w = new WlanForm())
            {
                // Builds CSV rows from column and value pairs.
                string[] r1 = w.CsvRow(("Print", "True"), ("Number", "端末001"), ("IP", "192.168.0.10"), ("Mask", "255.255.255.0"), ("SSID", "office"), ("Sequrity", "31"), ("KEY", "secret"));
                string[] r2 = w.CsvRow(("Number", "端末002"), ("SSID", "guest"));
                string csv82 = w.WriteCsv("a.csv", w.Header, r1, r2);
                // ImportCSV returns 0 on success.
                Assert.Equal(0, w.Call("ImportCSV", csv82));
                Assert.Equal(2, w.Grid.Rows.Count);
                Assert.Equal("端末001", w.Grid.Rows[0].Cells["Number"].Value);
                // Sequrity is stored as an integer, not as the text read from the file.
                Assert.Equal(31, w.Grid.Rows[0].Cells["Sequrity"].Value);
                // Mask is open only on the row that has an IP; the second row has none.
                Assert.False(w.Grid.Rows[0].Cells["Mask"].ReadOnly);
                Assert.True(w.Grid.Rows[1].Cells["Mask"].ReadOnly);

                string outCsv = Path.Combine(w.Dir, "out.csv");
                w.Call("ExportCSV", outCsv);
                // Exporting what was imported must give the same bytes: same columns, order,
                // encoding and line ends.
                Assert.Equal(File.ReadAllBytes(csv82), File.ReadAllBytes(outCsv));

                // A file with only the first 62 columns is still accepted.
                string csv62 = w.WriteCsv("b.csv", w.Header.Take(62).ToArray(), r1.Take(62).ToArray());
                Assert.Equal(0, w.Call("ImportCSV", csv62));
                Assert.Equal(1, w.Data.Rows.Count);
                Assert.Equal("192.168.0.10", w.Data.Rows[0]["IP"]);
                // Columns the short file lacks take their defaults, here Connection 0.
                Assert.Equal(0, w.Data.Rows[0]["Connection"]);
            }
        }

        // 3. A bad row is reported with the code's own message through the menu.
        [Fact]
        public void CsvImportMenuShowsTheValidationMessage()
        {
            using (var w = new WlanForm())
            {
                // An RSSI of 500 is out of range.
                string csv = w.WriteCsv("bad.csv", w.Header, w.CsvRow(("RSSI", "500")));
                string text = null;
                // Two windows in order: the file dialog, then the error box.
                WithWindow(w.Form, () => w.Click("CSVImportStripMenuItem_Click"), dlg => ChooseFile(dlg, csv),
                    box => { text = MessageText(box); Press(box, "OK"); });
                // The message names the column and the 1-based data row, followed by the code's
                // own error code.
                Assert.Equal("Data value is out of range. column=(RSSI) row=(1):-7", text);
            }
        }

        // 4. Per-format locking and validation.
        [Fact]
        public void EditingLocksCellsByFormatAndValues()
        {
            using (var w = new WlanForm())
            {
                DataGridViewRow row = w.Grid.Rows[0];
                // A blank row starts with Mask locked, and entering an IP unlocks it.
                Assert.True(row.Cells["Mask"].ReadOnly);
                row.Cells["IP"].Value = "10.0.0.1";
                Assert.False(row.Cells["Mask"].ReadOnly);
                Assert.True(row.Cells["MMUURL"].ReadOnly);
                // MMUURL opens only for Connection 3, while MMUAccount stays locked.
                row.Cells["Connection"].Value = 3;
                Assert.False(row.Cells["MMUURL"].ReadOnly);
                Assert.True(row.Cells["MMUAccount"].ReadOnly);
                Assert.False(row.Cells["PreferredFreqBand"].ReadOnly);
                // Kind is set to 4 before the format change, so the check below shows that the
                // change puts Kind back to 1.
                row.Cells["Kind"].Value = 4;
                row.Cells["Format"].Value = 5;          // a version 3 model: no version 4 items
                Assert.True(row.Cells["PreferredFreqBand"].ReadOnly);
                Assert.False(row.Cells["SSID2"].ReadOnly);
                Assert.Equal(1, row.Cells["Kind"].Value);
            }
        }

        // 4. Input filters and the character counter.
        [Fact]
        public void InputFiltersAndCharacterCounter()
        {
            using (var w = new WlanForm())
            {
                // Moving from another cell to IP makes the current-cell change run, updating the
                // maximum length label to 15, the length of the longest dotted address.
                w.Grid.CurrentCell = w.Grid.Rows[0].Cells["Number"];
                w.Grid.ClearSelection();
                w.Grid.Rows[0].Cells["IP"].Selected = true;
                w.Grid.CurrentCell = w.Grid.Rows[0].Cells["IP"];
                WlanForm.Pump();
                Assert.Equal("15", w.Item<ToolStripStatusLabel>("toolMaxMojiLabel").Text);
                w.Grid.BeginEdit(true);
                WlanForm.Pump();
                var tb = (TextBox)w.Grid.EditingControl;
                // OnKeyPress is protected, so it is invoked by reflection to run the editing box's
                // key filter.
                var protectedCall = typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                var letter = new KeyPressEventArgs('a');
                var digit = new KeyPressEventArgs('1');
                protectedCall.Invoke(tb, new object[] { letter });
                protectedCall.Invoke(tb, new object[] { digit });
                // A letter is swallowed in an IP cell and a digit is let through.
                Assert.True(letter.Handled);
                Assert.False(digit.Handled);
                tb.Text = "192.1";
                // KeyUp refreshes the character count: "192.1" is 5 characters.
                typeof(Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tb, new object[] { new KeyEventArgs(Keys.D1) });
                Assert.Equal("5", w.Item<ToolStripStatusLabel>("toolMojisuLabel").Text);
                // Cancels the edit so the form is disposed with no edit pending.
                w.Grid.CancelEdit();
            }
        }

        // 4. The security picker on a Sequrity cell.
        [Fact]
        public void SecurityPickerWritesTheChosenSecurity()
        {
            using (var w = new WlanForm())
            {
                w.Grid.Rows[0].Cells["SSID"].Value = "office";
                int col = w.Grid.Columns["Sequrity"].Index;
                w.Grid.CurrentCell = w.Grid.Rows[0].Cells[col];
                // Calling the cell content click handler on a Sequrity cell opens the security
                // picker, which the callback fills in and applies.
                WithWindow(w.Form, () => w.Call("dataGridView_CellContentClick", w.Grid, new DataGridViewCellEventArgs(col, 0)), dlg =>
                {
                    var type = (ComboBox)dlg.Controls.Find("comboBox_security", true)[0];
                    type.SelectedItem = "任意キー";
                    var auth = (ComboBox)dlg.Controls.Find("comboBox_EAP_properties", true)[0];
                    auth.SelectedItem = "31: 任意キーのみ";
                    ((Button)dlg.Controls.Find("buttonApply", true)[0]).PerformClick();
                });
                // The picked option is stored as its number, and KEY then opens for editing.
                Assert.Equal(31, w.Data.Rows[0]["Sequrity"]);
                Assert.False(w.Grid.Rows[0].Cells["KEY"].ReadOnly);
            }
        }

        /// <summary>Chooses text in a combo cell's drop-down and leaves the cell; gives the text the drop-down opened on.</summary>
        static string Choose(WlanForm w, int row, string column, string text)
        {
            w.Grid.CurrentCell = w.Grid.Rows[row].Cells[column];
            w.Grid.BeginEdit(true);
            var combo = (ComboBox)w.Grid.EditingControl;
            // Reads the drop-down's selected text before changing it, giving what the cell showed
            // when the edit began.
            string opened = (string)combo.SelectedItem;
            combo.SelectedItem = text;
            // EndEdit commits the choice to the cell and its row.
            w.Grid.EndEdit();
            return opened;
        }

        // 4. A combo cell shows its option's text; the chosen option is stored as its value and the
        // row's locking follows (an Android format locks what Android doesn't take).
        [Fact]
        public void ComboCellShowsTheOptionAndStoresTheChosenOne()
        {
            using (var w = new WlanForm())
            {
                // A new row shows "形式13". Choosing the Android format stores 17 and displays the
                // option text.
                Assert.Equal("形式13", Choose(w, 0, "Format", "形式17 (Android)"));
                Assert.Equal(17, w.Data.Rows[0]["Format"]);
                Assert.Equal("形式17 (Android)", w.Grid.Rows[0].Cells["Format"].FormattedValue);
                // The Android format locks Power.
                Assert.True(w.Grid.Rows[0].Cells["Power"].ReadOnly);
            }
        }

        // 4. Options chosen in the grid are saved as their values and shown as their texts again.
        [Fact]
        public void ChosenOptionsAreSavedAndShownOnReopening()
        {
            using (var w = ThreeRows())
            {
                w.Grid.Rows[1].Cells["SSID"].Value = "office";
                Choose(w, 1, "Sequrity", "31: 任意キーのみ");
                Choose(w, 1, "Kind", "4 (2.4GHz/5GHz)");
                string xml = Path.Combine(w.Dir, "doc.xml");
                // Setting the private file name lets Save write without a dialog.
                w.Set("m_strEditingFileName", xml);
                w.Click("SaveStripMenuItem_Click");
                // Opening the saved file in a new form shows that stored numbers are turned back
                // into option texts.
                using (var reopened = new WlanForm(xml))
                {
                    Assert.Equal("31: 任意キーのみ", reopened.Grid.Rows[1].Cells["Sequrity"].FormattedValue);
                    Assert.Equal("4 (2.4GHz/5GHz)", reopened.Grid.Rows[1].Cells["Kind"].FormattedValue);
                }
            }
        }

        // 4. Leaving an IP cell runs the code's address check: a refused address keeps the cell in
        // editing (where it can be corrected), an accepted one is kept.
        [Fact]
        public void LeavingAnIpCellChecksTheAddress()
        {
            using (var w = new WlanForm())
            {
                var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                // ProcessDialogKey with Tab moves the grid to the next cell as a real Tab key
                // would.
                Action tab = () => typeof(DataGridView).GetMethod("ProcessDialogKey", flags).Invoke(w.Grid, new object[] { Keys.Tab });
                w.Grid.Rows[0].Cells["IP"].Value = "192.168.1.10";
                w.Grid.CurrentCell = w.Grid.Rows[0].Cells["Gateway"];
                w.Grid.BeginEdit(true);
                var tb = (TextBox)w.Grid.EditingControl;
                tb.Text = "999.1.1.1";
                tab();
                // An invalid gateway keeps the current cell on Gateway and writes nothing to the
                // data.
                Assert.Equal("Gateway", w.Grid.CurrentCell.OwningColumn.Name);
                Assert.Equal("", w.Data.Rows[0]["Gateway"]);
                // Key up and key press on the same box show it still takes input, so the value can
                // be corrected in place.
                typeof(Control).GetMethod("OnKeyUp", flags).Invoke(tb, new object[] { new KeyEventArgs(Keys.Tab) });
                var digit = new KeyPressEventArgs('1');
                typeof(Control).GetMethod("OnKeyPress", flags).Invoke(tb, new object[] { digit });
                Assert.False(digit.Handled);
                tb.Text = "192.168.1.1";
                tab();
                // A valid address is kept and Tab moves on to DNS1.
                Assert.Equal("DNS1", w.Grid.CurrentCell.OwningColumn.Name);
                Assert.Equal("192.168.1.1", w.Data.Rows[0]["Gateway"]);
            }
        }

        /// <summary>
        /// Numbers in table order, not grid order; the sort test uses this to show that sorting
        /// reorders the table itself.
        /// </summary>
        static string[] Numbers(WlanForm w) => w.Data.Rows.Cast<DataRow>().Select(r => (string)r["Number"]).ToArray();

        /// <summary>
        /// A form holding the rows A, B and C from an imported CSV; the caller disposes it.
        /// </summary>
        static WlanForm ThreeRows()
        {
            var w = new WlanForm();
            string csv = w.WriteCsv("3.csv", w.Header, w.CsvRow(("Number", "A")), w.CsvRow(("Number", "B")), w.CsvRow(("Number", "C")));
            w.Call("ImportCSV", csv);
            return w;
        }

        // 5. Copy and paste whole rows (in their order), cut a row, delete a cell's text.
        [Fact]
        public void CopyPasteCutAndDelete()
        {
            using (var w = ThreeRows())
            {
                w.Grid.ClearSelection();
                w.Grid.Rows[0].Selected = true;
                w.Grid.Rows[1].Selected = true;
                w.Click("MainCopyStripMenuItem_Click");
                w.Grid.ClearSelection();
                w.Grid.CurrentCell = w.Grid.Rows[2].Cells["Number"];
                w.Grid.Rows[2].Selected = true;
                w.Click("MainPasteStripMenuItem_Click");
                // Pasting inserts the copied rows in their order above the selected row: A, B,
                // then the original A, B, C.
                Assert.Equal(new[] { "A", "B", "A", "B", "C" }, Numbers(w));

                w.Grid.ClearSelection();
                w.Grid.Rows[0].Selected = true;
                w.Click("MainCutStripMenuItem_Click");
                // Cut removes the selected row and marks the document changed.
                Assert.Equal(new[] { "B", "A", "B", "C" }, Numbers(w));
                Assert.True(w.Dirty);

                w.Grid.ClearSelection();
                w.Grid.Rows[3].Cells["Number"].Selected = true;
                Assert.Equal(1, w.Grid.SelectedCells.Count);
                Assert.Equal(0, w.Grid.SelectedRows.Count);
                // With only a cell selected, Delete blanks that cell and leaves its old text on
                // the clipboard.
                w.Click("MainDeleteStripMenuItem_Click");
                Assert.Equal("", w.Grid.Rows[3].Cells["Number"].Value);
                Assert.Equal(new[] { "B", "A", "B", "" }, Numbers(w));
                Assert.Equal("C", Clipboard.GetText());

                // A pasted line shorter than the first gives a row with the defaults for the rest.
                w.Grid.ClearSelection();
                w.Grid.Rows[0].Selected = true;
                w.Click("MainCopyStripMenuItem_Click");
                string line = Clipboard.GetText().TrimEnd('\r', '\n');
                // The second line holds the first three fields plus "D", so D lands in the fourth
                // column, which the result shows is Number.
                Clipboard.SetText(line + "\r\n" + string.Join("\t", line.Split('\t').Take(3)) + "\tD\r\n");
                w.Grid.ClearSelection();
                w.Grid.Rows[3].Selected = true;
                w.Click("MainPasteStripMenuItem_Click");
                Assert.Equal(new[] { "B", "A", "B", "B", "D", "" }, Numbers(w));
                // Columns missing from the short line take their defaults, so IP is empty.
                Assert.Equal("", w.Data.Rows[4]["IP"]);
            }
        }

        // 5. Insert and add rows.
        [Fact]
        public void InsertAndAddRows()
        {
            using (var w = ThreeRows())
            {
                w.Grid.ClearSelection();
                w.Grid.Rows[1].Selected = true;
                // Insert puts a blank row above the selected row; Add puts one at the end.
                w.Click("InsertDownRowStripMenuItem_Click");
                w.Click("AddDownRowStripMenuItem_Click");
                Assert.Equal(new[] { "A", "", "B", "C", "" }, Numbers(w));
                // The added row gets the same locking as any new row.
                Assert.True(w.Grid.Rows[4].Cells["Mask"].ReadOnly);
            }
        }

        // 5. Sequence fill and same-value fill.
        [Fact]
        public void RenbanAndSameFill()
        {
            using (var w = ThreeRows())
            {
                w.Grid.Rows[0].Cells["IP"].Value = "192.168.0.254";
                w.Grid.ClearSelection();
                foreach (int r in new[] { 0, 1, 2 }) w.Grid.Rows[r].Cells["IP"].Selected = true;
                w.Click("RenbanStripMenuItem_Click");
                // The sequence fill steps each address by one and carries into the next octet:
                // .254, .255, then 192.168.1.0.
                Assert.Equal(new object[] { "192.168.0.254", "192.168.0.255", "192.168.1.0" }, w.Data.Rows.Cast<DataRow>().Select(r => r["IP"]).ToArray());
                // Filling an IP also unlocks Mask on the filled rows.
                Assert.False(w.Grid.Rows[2].Cells["Mask"].ReadOnly);

                w.Grid.ClearSelection();
                foreach (int r in new[] { 0, 1, 2 }) w.Grid.Rows[r].Cells["Number"].Selected = true;
                // The same-value fill copies the first selected cell's value into the rest.
                w.Click("SameStripMenuItem_Click");
                Assert.Equal(new[] { "A", "A", "A" }, Numbers(w));
            }
        }

        // 5. Select and deselect all for printing, and sort by a column header.
        [Fact]
        public void SelectAllDeselectAllAndSort()
        {
            using (var w = ThreeRows())
            {
                w.Click("deselectAllToolStripMenuItem_Click");
                Assert.All(w.Data.Rows.Cast<DataRow>(), r => Assert.Equal(false, r["Print"]));
                w.Click("selectAllToolStripMenuItem_Click");
                Assert.All(w.Data.Rows.Cast<DataRow>(), r => Assert.Equal(true, r["Print"]));

                int col = w.Grid.Columns["Number"].Index;
                // The first header click sorts ascending and the second descending.
                w.Call("dataGridView_ColumnHeaderMouseClick", w.Grid, new DataGridViewCellMouseEventArgs(col, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.Equal(new[] { "A", "B", "C" }, Numbers(w));
                w.Call("dataGridView_ColumnHeaderMouseClick", w.Grid, new DataGridViewCellMouseEventArgs(col, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.Equal(new[] { "C", "B", "A" }, Numbers(w));
                // Sorting reorders the rows while keeping the grid bound to the same table.
                Assert.Same(w.Grid.DataSource, w.Data);
            }
        }

        // 6. The row edit dialog writes on OK and changes nothing on Cancel; Append and edit
        // drops the new row on Cancel.
        [Theory]
        [InlineData("EditRowStripMenuItem_Click", "OK", new[] { "Z", "B", "C" })]
        [InlineData("EditRowStripMenuItem_Click", "キャンセル", new[] { "A", "B", "C" })]
        [InlineData("AppendEditRowStripMenuItem_Click", "OK", new[] { "A", "B", "C", "Z" })]
        [InlineData("AppendEditRowStripMenuItem_Click", "キャンセル", new[] { "A", "B", "C" })]
        public void RowEditDialog(string handler, string button, string[] numbers)
        {
            using (var w = ThreeRows())
            {
                w.Grid.ClearSelection();
                // Setting the current cell can select it, so the selection is cleared again before
                // the edit row is chosen.
                w.Grid.CurrentCell = w.Grid.Rows[0].Cells["Number"];
                w.Grid.ClearSelection();
                if (handler == "EditRowStripMenuItem_Click") w.Grid.Rows[0].Selected = true;
                WithWindow(w.Form, () => w.Click(handler), dlg =>
                {
                    // The dialog keeps its editors in a private dictionary keyed by column name.
                    var controls = (System.Collections.Generic.Dictionary<string, Control>)dlg.GetType()
                        .GetField("m_controls", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dlg);
                    controls["Number"].Text = "Z";
                    Press(dlg, button);
                });
                Assert.Equal(numbers, Numbers(w));
            }
        }

        // 7. The column-group dialog hides a group; the choice is kept for the next start.
        [Fact]
        public void ColumnGroupDialogHidesAGroupAndTheChoicePersists()
        {
            try
            {
                using (var w = new WlanForm())
                {
                    WithWindow(w.Form, () => w.Click("hideUnideColumnToolStripMenuItem_Click"), dlg =>
                    {
                        var boxes = (System.Collections.Generic.Dictionary<string, CheckBox>)dlg.GetType()
                            .GetField("checkBoxItems", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dlg);
                        // Unchecking the WLAN2 group hides its columns and leaves WLAN3's shown.
                        boxes["WLAN2"].Checked = false;
                        Press(dlg, "OK");
                    });
                    Assert.False(w.Grid.Columns["SSID2"].Visible);
                    Assert.True(w.Grid.Columns["SSID3"].Visible);
                    // Writes the choice to the settings, which the next form reads when it is
                    // built.
                    w.Call("COLUMNHEADER_ITEM_setting_save");
                }
                using (var w = new WlanForm())
                {
                    // The second form reads the saved choice, so another WLAN2 column stays
                    // hidden.
                    Assert.False(w.Grid.Columns["EAPProvision2"].Visible);
                    Assert.True(w.Grid.Columns["SSID"].Visible);
                }
            }
            finally
            {
                var settings = (System.Configuration.ApplicationSettingsBase)typeof(MainForm).Assembly
                    .GetType("WlanBarcodePrinter.Properties.Settings").GetProperty("Default").GetValue(null);
                // Restores the "All" value so later tests and starts do not inherit the hidden
                // group.
                settings["DisplayColumnNames"] = "All";
                settings.Save();
            }
        }

        /// <summary>Starts the program itself (HOME as the tests') and leaves it through File > Exit.</summary>
        static void StartAndExit()
        {
            string[] before = WindowIds();
            var psi = new ProcessStartInfo("mono", "\"" + typeof(MainForm).Assembly.Location + "\"") { UseShellExecute = false };
            psi.EnvironmentVariables["HOME"] = WlanForm.Home;
            psi.EnvironmentVariables["LANG"] = "C.UTF-8";
            using (Process p = Process.Start(psi))
            {
                try
                {
                    string id = null;
                    for (int i = 0; i < 40 && id == null; i++)
                    {
                        Thread.Sleep(250);
                        // Waits up to 10 seconds for a new window whose title starts with the
                        // program name.
                        id = WindowIds().Except(before).FirstOrDefault(w => Sh("xdotool getwindowname " + w).StartsWith("WlanBarcodePrinter"));
                    }
                    // Alt+F opens the File menu and X takes its exit item; the pauses give the
                    // program time to respond.
                    Sh("xdotool windowfocus " + id + " sleep 1 key alt+f sleep 1 key x");
                    // The program must exit within 20 seconds through its own exit path.
                    Assert.True(p.WaitForExit(20000));
                }
                finally { if (!p.HasExited) p.Kill(); }
            }
        }

        // 7. The program keeps the column-group choice from one start to the next: its exit saves the
        // choice it started with (to user.config, with its own config) for the next start.
        [Fact]
        public void ProgramKeepsTheColumnGroupChoiceOverARestart()
        {
            // The first start and exit creates user.config under the tests' HOME.
            StartAndExit();
            // Exactly one user.config must belong to the program's executable.
            string config = Directory.GetFiles(WlanForm.Home, "user.config", SearchOption.AllDirectories).Single(f => f.Contains("WlanBarcodePrinter.exe"));
            string hidden = "PrintAndFormat,,WLANBasicSettings,WLAN1,,WLAN3,WAN,LAN,MMU,CTM";
            File.WriteAllText(config, "<configuration><userSettings><WlanBarcodePrinter.Properties.Settings><setting name=\"DisplayColumnNames\" serializeAs=\"String\"><value>"
                + hidden + "</value></setting></WlanBarcodePrinter.Properties.Settings></userSettings></configuration>");
            // Backdating the file makes the check below show that the second exit wrote it again.
            File.SetLastWriteTime(config, new DateTime(2000, 1, 1));
            StartAndExit();
            Assert.True(File.GetLastWriteTime(config).Year > 2000);
            // The second exit must write back the same choice it read at start.
            Assert.Contains("<value>" + hidden + "</value>", File.ReadAllText(config));
        }

        // 8. Version shows its dialog; Help opens the manual through xdg-open.
        [Fact]
        public void VersionAndHelp()
        {
            using (var w = new WlanForm())
            {
                string text = null;
                // Collects every text in the version dialog, then closes it.
                WithWindow(w.Form, () => w.Click("VersionStripMenuItem_Click"), dlg => { text = WlanForm.AllText(dlg); dlg.Close(); });
                Assert.Contains("WlanBarcodePrinter", text);

                string bin = Path.Combine(w.Dir, "bin"), log = Path.Combine(w.Dir, "opened");
                Directory.CreateDirectory(bin);
                File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\nprintf '%s' \"$1\" > '" + log + "'\n");
                Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
                string path = Environment.GetEnvironmentVariable("PATH");
                // Putting bin first on PATH makes the program's child process find the script
                // instead of the system one.
                Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
                try
                {
                    w.Click("HelpToolStripMenuItem_Click");
                    // Waits up to 4 seconds for the script to run.
                    for (int i = 0; i < 40 && !File.Exists(log); i++) Thread.Sleep(100);
                    string manual = File.ReadAllText(log);
                    // The manual must be the file named manual_BarcodePrint beside the assembly,
                    // and that file must exist.
                    Assert.Equal(Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "manual_BarcodePrint"), manual);
                    Assert.True(File.Exists(manual));
                }
                finally { Environment.SetEnvironmentVariable("PATH", path); }
            }
        }
    }
}

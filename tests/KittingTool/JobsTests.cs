/*
 * Runs each job of KittingTool's MainForm through its own handlers via the KtForm wrapper with
 * xunit, then checks files on disk, table rows, grid state, the current user's registry and the
 * log text. Tests build projects under k.Dir with k.Project or k.NewProject and fill device rows
 * with k.Fill. Handlers that show a dialog run inside KtForm.WithDialog, whose second argument
 * decides how the dialog is answered. Results that arrive later, such as those of file-system
 * changes or of started processes, are polled with KtForm.WaitFor. The recent-project tests clear
 * the tool's registry key, so they change state outside the test folder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using KittingTool;
using Microsoft.Win32;
using Xunit;

namespace KittingTools.Tests.KittingTool
{
    /// <summary>One test per job of KittingTool, through MainForm's own handlers.</summary>
    public class JobsTests
    {
        [Fact]
        public void Start_ShowsStartPageAndMenus()
        {
            using (var k = new KtForm())
            {
                // Before any project is open, only the start page browser shows and the tab pages
                // stay hidden.
                Assert.True(k.Item<WebBrowser>("OutsidewebBrowser").Visible);
                Assert.False(k.Item<TabControl>("tabControl").Visible);
                Assert.False(k.Item<ToolStripMenuItem>("FolderOpenMenuItem").Visible);
                Assert.Equal("端末構築ツール", k.Form.Text);
                Assert.Equal("新規にプロジェクトを作成するか、既存のプロジェクトを開いてください", k.LastLog);
                Assert.Equal(new[] { "ファイル(&F)", "ツール(&T)", "ヘルプ(&H)" },
                    k.Item<MenuStrip>("menuStrip").Items.Cast<ToolStripItem>().Select(i => i.Text));
                // This page order fixes the SelectedIndex values used across the tests: 1 is the
                // device grid, 2 the sites and 3 the models.
                Assert.Equal(new[] { "KittingParamsPage", "KittingDataPage", "BaseInfoPage", "MachineInfoPage" },
                    k.Item<TabControl>("tabControl").TabPages.Cast<TabPage>().Select(p => p.Name));
            }
        }

        [Fact]
        public void NewProject_MakesFoldersAndParameters_WithoutRowsOfTheProjectBefore()
        {
            using (var k = new KtForm())
            {
                // A project with device OLD1 is opened first, so the test can see that its row and
                // ini do not carry over into the new project.
                k.Project("OLD1");
                Assert.Equal(1, k.Devices.Rows.Count);
                string dir = Path.Combine(k.Dir, "new");
                // The title typed before creating the project is expected in the new
                // KittingParams.xml.
                k.Item<TextBox>("tbTitle").Text = "新規";
                k.NewProject(dir);
                foreach (string sub in new[] { "Log", "KittingSet", "Download", "Connection", "KittingConnection" })
                    Assert.True(Directory.Exists(Path.Combine(dir, sub)), sub);
                Assert.Contains("<Title>新規</Title>", File.ReadAllText(Path.Combine(dir, "KittingParams.xml")));
                Assert.True(File.Exists(Path.Combine(dir, "BaseCode.xml")));
                Assert.True(File.Exists(Path.Combine(dir, "MachineCode.xml")));
                Assert.Equal(0, k.Devices.Rows.Count);
                // With no devices, the count shows dashes rather than 0.
                Assert.Equal("全端末数：---台", k.Item<ToolStripStatusLabel>("toolStripAll").Text);
                Assert.False(File.Exists(Path.Combine(dir, "KittingSet", "OLD1.ini")));
                Assert.True(k.Item<TabControl>("tabControl").Visible);
            }
        }

        [Fact]
        public void OpenProject_LoadsDevices_AndRecentListKeepsOrder()
        {
            using (var k = new KtForm())
            {
                // This clears the recent-project list. Passing false means no error is raised when
                // the key is not there.
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\DORDARIO\KittingTool", false);
                string[] dirs = "ABCDEF".Select(c => Path.Combine(k.Dir, c.ToString())).ToArray();
                // Six projects, A to F, are created in order, one more than the recent list holds.
                foreach (string d in dirs) k.NewProject(d);
                // One device file in B's KittingConnection folder gives the opened project a row
                // to load.
                File.WriteAllText(Path.Combine(dirs[1], "KittingConnection", "B1.dat"), "[DATA]\r\nMACADDR=AA:BB\r\n");
                k.Item<FolderBrowserDialog>("ProjectfolderBrowserDialog").SelectedPath = dirs[1];
                // The folder dialog is preset to B and answered OK, so the open handler switches
                // to B.
                KtForm.WithDialog(() => k.Click("OpenProjectMenuItem_Click"), f => f.DialogResult = DialogResult.OK);

                Assert.Equal(dirs[1], k.Get("m_strProjectDir"));
                Assert.Equal("AA:BB", k.Devices.Rows.Cast<System.Data.DataRow>().Single()["MAC"]);
                // After A to F the list runs F, E, D, C, B, with A pushed out. Opening B moves it
                // to the front, giving B, F, E, D, C.
                string[] expected = { dirs[1], dirs[5], dirs[4], dirs[3], dirs[2] };
                // The value names are the one-based position as four digits, "0001" to "0005".
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\DORDARIO\KittingTool"))
                    Assert.Equal(expected, Enumerable.Range(1, 5).Select(i => (string)key.GetValue(i.ToString("D4"))));
                Assert.Equal(expected, k.Item<ToolStripMenuItem>("RecentProjectMenuItem").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void RecentList_KeyMissingInTheMiddle_KeepsTheOtherProjects()
        {
            using (var k = new KtForm())
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\DORDARIO\KittingTool", false);
                // The values 0001, 0003, 0004 and 0005 are written with 0002 left out.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\DORDARIO\KittingTool"))
                    foreach (int i in new[] { 1, 3, 4, 5 }) key.SetValue(i.ToString("D4"), Path.Combine(k.Dir, "P" + i));
                string dir = Path.Combine(k.Dir, "new");
                k.NewProject(dir);
                // The new project comes first and all four stored ones follow in order, so the gap
                // at 0002 does not end the list early.
                string[] expected = new[] { dir }.Concat(new[] { 1, 3, 4, 5 }.Select(i => Path.Combine(k.Dir, "P" + i))).ToArray();
                Assert.Equal(expected, k.Item<ToolStripMenuItem>("RecentProjectMenuItem").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void SaveProject_WritesXmlFilesAndDeviceIni()
        {
            using (var k = new KtForm())
            {
                string dir = k.Project("S1");
                // The XML files are deleted first, so the asserts see files written by this save
                // and not by the project's creation.
                foreach (string f in new[] { "KittingParams.xml", "BaseCode.xml", "MachineCode.xml" }) File.Delete(Path.Combine(dir, f));
                k.Fill("S1", "DHCP", "192.168.1.10");
                k.Item<TextBox>("tbSSID").Text = "kit-ssid";
                k.Click("SaveProjectMenuItem_Click");
                Assert.Contains("<SSID>kit-ssid</SSID>", File.ReadAllText(Path.Combine(dir, "KittingParams.xml")));
                Assert.True(File.Exists(Path.Combine(dir, "BaseCode.xml")));
                Assert.True(File.Exists(Path.Combine(dir, "MachineCode.xml")));
                string[] ini = KtForm.Lines(dir, "KittingSet", "S1");
                foreach (string line in new[] { "MachineName=HT-1", "UserName=tanaka", "KittingIP=", "IP=192.168.1.10", "BaseName=本社" })
                    Assert.Contains(line, ini);
            }
        }

        /// <summary>
        /// Each row gives the three combo indexes, then whether the account, SSID, passphrase,
        /// start IP and root path button should be enabled. For example, connect 6 disables
        /// everything but the root path button.
        /// </summary>
        [Theory]
        [InlineData(0, 1, 0, true, true, true, false, false)]
        [InlineData(2, 0, 1, false, true, false, true, true)]
        [InlineData(3, 1, 1, true, false, false, true, false)]
        [InlineData(6, 1, 1, false, false, false, false, true)]
        public void ParametersPage_EnablesFieldsForChoices(int connect, int security, int ip,
            bool account, bool ssid, bool passFrase, bool startIP, bool rootButton)
        {
            using (var k = new KtForm())
            {
                // The connection way is set last, after security and IP, so its choice comes after
                // both of the others.
                k.Item<ComboBox>("cbSecurityWay").SelectedIndex = security;
                k.Item<ComboBox>("cbIP").SelectedIndex = ip;
                k.Item<ComboBox>("cbConnectWay").SelectedIndex = connect;
                Assert.Equal(account, k.Item<TextBox>("tbServerAccount").Enabled);
                Assert.Equal(ssid, k.Item<TextBox>("tbSSID").Enabled);
                Assert.Equal(passFrase, k.Item<TextBox>("tbPassFrase").Enabled);
                Assert.Equal(startIP, k.Item<Control>("tbHTStartIP").Enabled);
                Assert.Equal(rootButton, k.Item<Button>("btnRootPath").Enabled);
            }
        }

        [Theory]
        [InlineData("StoreDataGridView", 2, "Base", "BaseInfoTable")]
        [InlineData("MachineDataGridView", 3, "Machine", "MachineDataTable")]
        public void SiteAndModelGrids_EditSearchAndDeleteRows(string gridName, int page, string p, string table)
        {
            using (var k = new KtForm())
            {
                // The grid is shown before the project is made and opened, so it sees its table cleared and reloaded.
                k.Item<TabControl>("tabControl").SelectedIndex = page;
                k.Project();
                k.Item<TabControl>("tabControl").SelectedIndex = page;
                var t = k.Table(table);
                var g = k.Item<DataGridView>(gridName);
                KtForm.Pump();
                // The grid shows one row more than the table, which is its row for new entries.
                Assert.Equal(t.Rows.Count + 1, g.Rows.Count);
                t.Rows.Add("X", "Y");
                KtForm.Pump();

                KtForm.Select(g, (g.Columns[0].Name, 0));
                // Two tab-separated lines pasted at cell (0,0) fill two cells in each of two rows,
                // starting from the selected cell.
                Clipboard.SetText("K01\t本社\r\nK02\t支店\r\n");
                k.Click(p + "PasteMenuItem_Click");
                Assert.Equal(new object[] { "K01", "本社", "K02", "支店" }, new[] { t.Rows[0][0], t.Rows[0][1], t.Rows[1][0], t.Rows[1][1] });

                KtForm.Select(g, (g.Columns[1].Name, 0));
                // Cut copies the cell text to the clipboard and empties it in the table, while
                // Delete below only empties.
                k.Click(p + "CutMenuItem_Click");
                Assert.Equal("本社", Clipboard.GetText());
                Assert.Equal("", t.Rows[0][1].ToString());
                KtForm.Select(g, (g.Columns[0].Name, 1));
                k.Click(p + "DeleteMenuItem_Click");
                Assert.Equal("", t.Rows[1][0].ToString());

                k.Click(p + "SelectAllMenuItem_Click");
                // Select all covers both columns of every grid row, including the row for new
                // entries.
                Assert.Equal(g.Rows.Count * 2, g.SelectedCells.Count);
                KtForm.Select(g, (g.Columns[0].Name, 0));
                k.Click("CommonSearchMenuItem_Click");
                var dlg = k.Item<SearchDialog>("m_SearchDlg");
                // Searching every column from (0,0) lands on column 1 of row 1, where 支店 was
                // pasted. CurrentCellAddress gives the column as X and the row as Y.
                dlg.FireNextSearch("支店", "全て");
                Assert.Equal(new Point(1, 1), g.CurrentCellAddress);
                dlg.Close();

                g.ClearSelection();
                g.Rows[0].Selected = true;
                // All of row 0 (K01) is selected, so the row itself is deleted. Its 本社 had already
                // been cut, which leaves 支店 as the only non-empty value in column 1.
                k.Click(p + "InfoDeleteMenuItem_Click");
                Assert.Equal(new[] { "支店" }, t.Select().Select(r => r[1].ToString()).Where(v => v != ""));
                Assert.DoesNotContain(t.Select(), r => r[0].ToString() == "K01");
                Assert.Equal(t.Select().Length + 1, g.Rows.Count);
            }
        }

        [Fact]
        public void DeviceGrid_CutCopyPasteDeleteSelectAll()
        {
            using (var k = new KtForm())
            {
                k.Project("D1", "D2");
                k.Item<TabControl>("tabControl").SelectedIndex = 1;
                var g = k.Grid;
                KtForm.Pump();
                // One clipboard value pasted over two selected cells is expected to fill each of
                // them.
                KtForm.Select(g, ("MachineNum", 0), ("MachineNum", 1));
                Clipboard.SetText("T01");
                k.Click("KittingPasteMenuItem_Click");
                Assert.Equal(new object[] { "T01", "T01" }, k.Devices.Rows.Cast<System.Data.DataRow>().Select(r => r["MachineNum"]));

                string serial = k.Devices.Rows[0]["SerialNo"].ToString();
                string mac = k.Devices.Rows[0]["MAC"].ToString();
                KtForm.Select(g, ("SerialNo", 0));
                // The four-field line is pasted at SerialNo. SerialNo and MAC are expected to keep
                // their values while UserName takes "sato".
                Clipboard.SetText("S9\tMAC9\tT01\tsato\r\n");
                k.Click("KittingPasteMenuItem_Click");
                Assert.Equal(new object[] { serial, mac, "sato" }, new[] { "SerialNo", "MAC", "UserName" }.Select(c => k.Devices.Rows[0][c]));

                // Cutting across MachineNum and SerialNo empties MachineNum but leaves SerialNo as
                // it was.
                KtForm.Select(g, ("MachineNum", 0), ("SerialNo", 0));
                k.Click("KittingCutMenuItem_Click");
                Assert.Contains("T01", Clipboard.GetText());
                Assert.Equal("", k.Devices.Rows[0]["MachineNum"].ToString());
                Assert.Equal(serial, k.Devices.Rows[0]["SerialNo"]);

                KtForm.Select(g, ("MachineNum", 1));
                k.Click("KittingCopyMenuItem_Click");
                Assert.Equal("T01", Clipboard.GetText());
                k.Click("KittingDeleteMenuItem_Click");
                Assert.Equal("", k.Devices.Rows[1]["MachineNum"].ToString());

                k.Click("KittingSelectAllMenuItem_Click");
                // The device grid shows no row for new entries, so select all gives two rows times
                // the column count.
                Assert.Equal(2 * g.Columns.Count, g.SelectedCells.Count);
            }
        }

        [Fact]
        public void DeviceGrid_SearchAndReplaceThroughSearchDialog()
        {
            using (var k = new KtForm())
            {
                k.Project("R1", "R2");
                k.Item<TabControl>("tabControl").SelectedIndex = 1;
                k.Fill("R1"); k.Fill("R2");
                KtForm.Pump();
                k.Click("CommonSearchMenuItem_Click");
                var dlg = k.Item<SearchDialog>("m_SearchDlg");
                Assert.True(dlg.Visible);
                // A search for R2 in every column puts the current cell on the cell that holds it.
                dlg.FireNextSearch("R2", "全て");
                Assert.Equal("R2", k.Grid.CurrentCell.Value);
                // The host chooses the column; the dialog's own search button then looks in it only.
                dlg.Column = "端末番号";
                // "0" is expected to be found in a terminal number such as "001", so the current
                // cell must end up in MachineNum.
                dlg.Controls.Find("tbSearchText", true)[0].Text = "0";
                ((Button)dlg.Controls.Find("btnNextSearch", true)[0]).PerformClick();
                Assert.Equal("MachineNum", k.Grid.CurrentCell.OwningColumn.Name);
                // Replacing within the 管理者 column changes UserName in both rows, which Fill had
                // set to tanaka.
                dlg.FireReplaceAll("tanaka", "suzuki", "管理者");
                Assert.Equal(new object[] { "suzuki", "suzuki" }, k.Devices.Rows.Cast<System.Data.DataRow>().Select(r => r["UserName"]));
                dlg.Close();
            }
        }

        [Fact]
        public void DeviceGrid_RenbanOnIPAndTerminalNumber()
        {
            using (var k = new KtForm())
            {
                k.Project("N1", "N2", "N3");
                k.Item<TabControl>("tabControl").SelectedIndex = 1;
                k.Devices.Rows[0]["KittingIP"] = "192.168.0.254";
                k.Devices.Rows[0]["MachineNum"] = "HT-009";
                KtForm.Pump();
                foreach (var (col, expected) in new[] { ("KittingIP", new[] { "192.168.0.254", "192.168.1.0", "192.168.1.1" }),
                                                         ("MachineNum", new[] { "HT-009", "HT-010", "HT-011" }) })
                {
                    // The cells are selected out of order (2, 0, 1), but numbering still follows
                    // row order from row 0.
                    KtForm.Select(k.Grid, (col, 2), (col, 0), (col, 1));
                    // The context menu's Opening handler decides whether the numbering item is
                    // available, so it is called by hand before each click.
                    k.Call("contextMenuKittingStrip_Opening", k.Form, new CancelEventArgs());
                    Assert.True(k.Item<ToolStripMenuItem>("KittingRenbanMenuItem").Available);
                    k.Click("KittingRenbanMenuItem_Click");
                    Assert.Equal(expected, k.Devices.Rows.Cast<System.Data.DataRow>().Select(r => r[col].ToString()));
                }
                // A selection spread over two columns must make the numbering item unavailable.
                KtForm.Select(k.Grid, ("KittingIP", 0), ("UserName", 1));
                k.Call("contextMenuKittingStrip_Opening", k.Form, new CancelEventArgs());
                Assert.False(k.Item<ToolStripMenuItem>("KittingRenbanMenuItem").Available);
            }
        }

        [Fact]
        public void DeviceGrid_DeleteDeviceRemovesFilesAndRow()
        {
            using (var k = new KtForm())
            {
                string dir = k.Project("X1", "X2");
                KtForm.Templates(dir);
                k.Fill("X1"); k.Fill("X2");
                k.Click("btnGenerateIni_Click");
                k.Item<TabControl>("tabControl").SelectedIndex = 1;
                KtForm.Pump();
                k.Grid.ClearSelection();
                k.Grid.Rows[k.Index("X2")].Selected = true;
                k.Click("KittingDeleteMachineMenuItem_Click");
                // All four files named after X2 must be gone right after the click, while X1's
                // files stay.
                foreach (string f in new[] { "KittingConnection/X2.dat", "KittingConnection/X2.ini", "Connection/X2.ini", "KittingSet/X2.ini" })
                    Assert.False(File.Exists(Path.Combine(dir, f)), f);
                // The row disappears later than the files, so its removal is waited for.
                Assert.True(KtForm.WaitFor(() => k.Devices.Rows.Count == 1));
                Assert.Equal("X1", k.Devices.Rows[0]["SerialNo"]);
                Assert.True(File.Exists(Path.Combine(dir, "Connection", "X1.ini")));
            }
        }

        [Fact]
        public void GenerateIni_AllDevicesAndSelectedDevices_FromTemplates()
        {
            using (var k = new KtForm())
            {
                string dir = k.Project("G1", "G2", "G3");
                KtForm.Templates(dir);
                // Security, SSID and passphrase are saved before generating, so the kitting file
                // is built from the stored parameters.
                k.Item<ComboBox>("cbSecurityWay").SelectedIndex = 1;
                k.Item<TextBox>("tbSSID").Text = "kit";
                k.Item<TextBox>("tbPassFrase").Text = "secret-pass";
                k.Click("SaveProjectMenuItem_Click");
                // G2 is never filled, which makes it the device with missing data.
                k.Fill("G1", "192.168.10.5", "");
                k.Fill("G3");
                k.Click("btnGenerateIni_Click");

                string[] kit = KtForm.Lines(dir, "KittingConnection", "G1");
                foreach (string line in new[] { "SSID=kit", "SECURITY=WPA", "AUTH=PSK", "DHCP=0", "IPADDRESS=192.168.10.5", "SUBNETMASK=255.255.255.0",
                                                "WPA_PSK_KEY=" + new KittingCommonClass().EncodeToCrypt("secret-pass") })
                    Assert.Contains(line, kit);
                Assert.DoesNotContain(kit, l => l.Contains("secret-pass"));
                string[] prod = KtForm.Lines(dir, "Connection", "G1");
                // The production file takes SSID prod and DHCP on, with empty address fields.
                foreach (string line in new[] { "SSID=prod", "DHCP=1", "IPADDRESS=", "SUBNETMASK=" })
                    Assert.Contains(line, prod);
                // G2's missing data means no file is written for it, a column error is set on its
                // MachineName, and the log names it.
                Assert.False(File.Exists(Path.Combine(dir, "Connection", "G2.ini")));
                Assert.NotEqual("", k.Devices.Rows[k.Index("G2")].GetColumnError("MachineName"));
                Assert.Contains("G2 必要な情報が不足しているため、接続設定ファイルの作成に失敗しました。", k.AllLog);

                // With the G1 and G3 files deleted, generating for the selected G3 row alone must
                // write only G3's file.
                File.Delete(Path.Combine(dir, "Connection", "G3.ini"));
                File.Delete(Path.Combine(dir, "Connection", "G1.ini"));
                k.Item<TabControl>("tabControl").SelectedIndex = 1;
                KtForm.Pump();
                k.Grid.ClearSelection();
                k.Grid.Rows[k.Index("G3")].Selected = true;
                k.Click("KittingCreateInfoToolStripMenuItem_Click");
                Assert.Contains("DHCP=1", KtForm.Lines(dir, "Connection", "G3"));
                Assert.False(File.Exists(Path.Combine(dir, "Connection", "G1.ini")));
            }
        }

        [Theory]
        [InlineData("btnGenerateIni_Click")]
        [InlineData("KittingCreateInfoToolStripMenuItem_Click")]
        public void GenerateIni_WithoutTemplates_LogsTheCodesMessage(string handler)
        {
            using (var k = new KtForm())
            {
                string dir = k.Project("M1");
                // Templates is not called, so wlancfg.ini is missing from KittingConnection, and
                // both handlers log that full path.
                k.Click(handler);
                Assert.Equal("キッティング用ネットワーク接続設定ファイル（" + Path.Combine(dir, "KittingConnection", "wlancfg.ini") + "）がありません。", k.LastLog);
            }
        }

        [Fact]
        public void ExportCsv_WritesShiftJisWithCaptions()
        {
            using (var k = new KtForm())
            {
                k.Project("C1");
                k.Fill("C1");
                string csv = Path.Combine(k.Dir, "out.csv");
                k.Item<SaveFileDialog>("saveCSVFileDialog").FileName = csv;
                // The file name is preset and the dialog is confirmed with its Save button.
                KtForm.WithDialog(() => k.Click("btnExport_Click"), f => KtForm.FindButton(f, "Save").PerformClick());
                // The file is read back as code page 932, Shift_JIS.
                string[] lines = File.ReadAllLines(csv, Encoding.GetEncoding(932));
                Assert.Equal("機種名,シリアル番号,端末番号,管理者,キッティングIP,本環境IP,検出日時,MACアドレス,キッティング開始日時,キッティング終了日時,拠点名", lines[0]);
                // Both IP columns are empty. The detection time after them is not checked, and the
                // two kitting dates are still empty before the site name.
                Assert.StartsWith("HT-1,C1,001,tanaka,,,", lines[1]);
                Assert.EndsWith(",00:11:22:33:44:00,,,本社", lines[1]);
            }
        }

        [Fact]
        public void StatusWatch_AddsRowSetsDatesAndImage_RemovesRow()
        {
            using (var k = new KtForm())
            {
                string dir = k.Project("W1");
                KtForm.Templates(dir);
                k.Fill("W1");
                k.Click("btnGenerateIni_Click");
                k.Item<TabControl>("tabControl").SelectedIndex = 1;

                // A .dat file appearing in KittingConnection adds a device row that takes its MAC
                // from the [DATA] section.
                File.WriteAllText(Path.Combine(dir, "KittingConnection", "W2.dat"), "[DATA]\r\nMACADDR=00:AA:BB:CC:DD:EE\r\n");
                Assert.True(KtForm.WaitFor(() => k.Devices.Select("SerialNo='W2'").Length == 1));
                Assert.Equal("00:AA:BB:CC:DD:EE", k.Devices.Select("SerialNo='W2'")[0]["MAC"]);
                Assert.Equal(dataStatusImage.KITTING_NONE, RulesTests.Status(k, 0));

                // A .start file for W1 in KittingSet sets its start date and START status. The
                // .end file after it sets the end date, DONE status and the completed count.
                File.WriteAllText(Path.Combine(dir, "KittingSet", "W1.start"), "[DATA]\r\nMACADDR=00:11:22:33:44:00\r\n");
                Assert.True(KtForm.WaitFor(() => k.Devices.Rows[0]["KittingStartDate"].ToString() != ""));
                Assert.Equal(dataStatusImage.KITTING_START, RulesTests.Status(k, 0));
                File.WriteAllText(Path.Combine(dir, "KittingSet", "W1.end"), "[DATA]\r\nMACADDR=00:11:22:33:44:00\r\n");
                Assert.True(KtForm.WaitFor(() => k.Devices.Rows[0]["KittingEndDate"].ToString() != ""));
                Assert.Equal(dataStatusImage.KITTING_DONE, RulesTests.Status(k, 0));
                Assert.Equal("完了台数：1台", k.Item<ToolStripStatusLabel>("toolStripComplete").Text);

                // Deleting the .dat removes the W2 row again, and the total count drops back to 1.
                File.Delete(Path.Combine(dir, "KittingConnection", "W2.dat"));
                Assert.True(KtForm.WaitFor(() => k.Devices.Select("SerialNo='W2'").Length == 0));
                Assert.Equal("全端末数：1台", k.Item<ToolStripStatusLabel>("toolStripAll").Text);
            }
        }

        [Fact]
        public void Log_SaveClearAndDoubleClickSelectsDevice()
        {
            using (var k = new KtForm())
            {
                string dir = k.Project("L1", "L2");
                k.Item<TabControl>("tabControl").SelectedIndex = 1;
                k.Call("LogAdd", 0, "L2", "テスト");
                k.Click("SaveLogMenuItem_Click");
                // Saving is expected to write exactly one CSV into the project's Log folder.
                string csv = Directory.GetFiles(Path.Combine(dir, "Log"), "*.csv").Single();
                Assert.Contains(",L2,テスト", File.ReadAllText(csv, Encoding.GetEncoding(932)));
                Assert.Equal(csv + " にログファイルを出力しました", k.LastLog);

                // The second-to-last item is the LogAdd line, because saving added its own message
                // after it.
                k.Log.Items[k.Log.Items.Count - 2].Selected = true;
                k.Click("LoglistView_DoubleClick");
                // Double-clicking a log line selects the device row named in it and no other.
                Assert.True(k.Grid.Rows[k.Index("L2")].Selected);
                Assert.False(k.Grid.Rows[k.Index("L1")].Selected);

                k.Click("ClearLogMenuItem_Click");
                Assert.Equal(0, k.Log.Items.Count);
            }
        }

        [Fact]
        public void FolderMenus_Version_AndHelp_OpenThroughXdgOpen()
        {
            using (var k = new KtForm())
            {
                string dir = k.Project();
                string bin = Path.Combine(k.Dir, "bin"), calls = Path.Combine(k.Dir, "calls.txt");
                Directory.CreateDirectory(bin);
                // A fake xdg-open put first on PATH appends each argument it gets to calls.txt
                // instead of opening anything.
                File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + calls + "'\n");
                System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
                string path = Environment.GetEnvironmentVariable("PATH");
                Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
                try
                {
                    foreach (string h in new[] { "KittingRootOpenMenuItem_Click", "DownloadOpenMenuItem_Click", "KittingConnectionOpenMenuItem_Click",
                        "KittingMoUpdateOpenMenuItem_Click", "ConnectionOpenMenuItem_Click", "MoUpdateOpenMenuItem_Click", "LogFolderOpenMenuItem_Click",
                        "HowToWorkToolStripMenuItem_Click" })
                        k.Click(h);
                    // Eight handlers give eight lines. They are waited for because each handler
                    // starts its own process.
                    Assert.True(KtForm.WaitFor(() => File.Exists(calls) && File.ReadAllLines(calls).Length == 8));
                }
                finally { Environment.SetEnvironmentVariable("PATH", path); }
                string[] opened = File.ReadAllLines(calls);
                // Three of the seven folder handlers open the project folder itself. The sort puts
                // these three first, ahead of its subfolders.
                Assert.Equal(new[] { dir, dir, dir, Path.Combine(dir, "Connection"), Path.Combine(dir, "Download"), Path.Combine(dir, "KittingConnection"), Path.Combine(dir, "Log") },
                    opened.Where(o => !o.EndsWith(".htm")).OrderBy(o => o));
                Assert.EndsWith("/HELP/kitting_help.htm", opened.Single(o => o.EndsWith(".htm")));

                string text = null;
                // The version dialog's type name and all its text are captured before it is
                // closed.
                KtForm.WithDialog(() => k.Click("VersionStripMenuItem_Click"), f => { text = f.GetType().Name + KtForm.AllText(f); f.Close(); });
                Assert.StartsWith("VersionDialogバージョン情報|", text);
                Assert.Contains("端末構築ツール", text);
            }
        }
    }
}

/*
 * Drives KittingTool's MainForm through the KtForm wrapper with xunit and checks table rows, grid
 * cells, status images, log text and printed barcodes afterwards. Open gives the grid tests a
 * project whose site and model rows have been saved and reloaded, and Edit leaves a cell mid-edit
 * so that undo meets both a committed change and an open editor. The print tests fill the
 * parameters page with Parameters, run the print button's handler, record the document's pages
 * with PrintPages and read the Code 128 symbols back through the zbarimg command-line tool in
 * ReadBarcodes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using KittingTool;
using Xunit;

namespace KittingTools.Tests.KittingTool
{
    /// <summary>Undo, reverse selection, site copy, the Connection watcher and the parameter print.</summary>
    public class Issue8Tests
    {
        /// <summary>A project opened with devices R1, R2 and two sites and two models saved in it; the grid's page is shown.</summary>
        static DataGridView Open(KtForm k, int page, string gridName)
        {
            string dir = k.Project("R1", "R2");
            // The rows are cleared first, so the saved tables hold exactly these two rows whatever
            // the new project started with.
            k.Table("BaseInfoTable").Rows.Clear();
            k.Table("BaseInfoTable").Rows.Add("K01", "本社");
            k.Table("BaseInfoTable").Rows.Add("K02", "支店");
            k.Table("MachineDataTable").Rows.Clear();
            k.Table("MachineDataTable").Rows.Add("HT-1", "旧型");
            k.Table("MachineDataTable").Rows.Add("HT-2", "新型");
            // Saving and then reopening makes these rows the project's stored state, which the
            // undo tests expect to return to.
            k.Click("SaveProjectMenuItem_Click");
            k.Open(dir);
            k.Item<TabControl>("tabControl").SelectedIndex = page;
            KtForm.Pump();
            return k.Item<DataGridView>(gridName);
        }

        /// <summary>
        /// The typed text stays in the editing control and is not committed. The callers commit it
        /// by moving the current cell elsewhere, as the assert after the first Edit in the undo
        /// test shows.
        /// </summary>
        static void Edit(DataGridView g, int col, int row, string text)
        {
            g.CurrentCell = g[col, row];
            g.BeginEdit(true);
            g.EditingControl.Text = text;
        }

        [Theory]
        [InlineData(1, "KittingDataGridView", "KittingDataTable", "MachineNum", "KittingUndoMenuItem")]
        [InlineData(2, "StoreDataGridView", "BaseInfoTable", "BASENAME", "BaseUndoMenuItem")]
        [InlineData(3, "MachineDataGridView", "MachineDataTable", "MachineInfo", "MachineUndoMenuItem")]
        public void Undo_CancelsTheEditAndRejectsChanges(int page, string gridName, string table, string column, string item)
        {
            using (var k = new KtForm())
            {
                var g = Open(k, page, gridName);
                var t = k.Table(table);
                // These are the column's values before any edit, compared again after undo.
                object[] before = t.Rows.Cast<System.Data.DataRow>().Select(r => r[column]).ToArray();
                int col = g.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == column).Index;
                Edit(g, col, 0, "changed");
                // Moving off row 0 commits "changed" into the table, which the next assert
                // confirms.
                g.CurrentCell = g[col, 1];
                Assert.Equal("changed", t.Rows[0][column]);
                // Row 1 is left mid-edit, so undo must both cancel the open editor and reject the
                // change already committed to row 0.
                Edit(g, col, 1, "typing");

                k.Item<ToolStripMenuItem>(item).PerformClick();
                Assert.False(g.IsCurrentCellInEditMode);
                Assert.Equal(before, t.Rows.Cast<System.Data.DataRow>().Select(r => r[column]));
                // The grid cell must show the old value too, not only the table.
                Assert.Equal(before[0], g[col, 0].Value);
            }
        }

        [Theory]
        [InlineData(2, "StoreDataGridView", "BaseInfoTable", "BaseUndoMenuItem")]
        [InlineData(3, "MachineDataGridView", "MachineDataTable", "MachineUndoMenuItem")]
        public void Undo_AfterSave_GoesBackToTheSavedRows(int page, string gridName, string table, string item)
        {
            using (var k = new KtForm())
            {
                var g = Open(k, page, gridName);
                var t = k.Table(table);
                // Row 0 is set to "saved" and committed, and a third row is added. The save that
                // follows makes both part of the stored state.
                Edit(g, 1, 0, "saved");
                g.CurrentCell = g[1, 1];
                t.Rows.Add("K03", "new");
                k.Click("SaveProjectMenuItem_Click");
                Edit(g, 1, 0, "after save");
                g.CurrentCell = g[1, 1];

                k.Item<ToolStripMenuItem>(item).PerformClick();
                // Only the edit made after the save is undone: row 0 keeps "saved", row 1 is
                // unchanged and the added row "new" stays.
                Assert.Equal(new object[] { "saved", t.Rows[1][1], "new" }, t.Rows.Cast<System.Data.DataRow>().Select(r => r[1]));
                // The grid has one row more than the table, which is DataGridView's row for new
                // entries.
                Assert.Equal(t.Rows.Count + 1, g.Rows.Count);
            }
        }

        [Theory]
        [InlineData(1, "KittingDataGridView", "KittingReverseSelectMenuItem")]
        [InlineData(2, "StoreDataGridView", "BaseReverseSelectMenuItem")]
        [InlineData(3, "MachineDataGridView", "MachineReverseSelectMenuItem")]
        public void ReverseSelect_InvertsTheSelectedCells(int page, string gridName, string item)
        {
            using (var k = new KtForm())
            {
                var g = Open(k, page, gridName);
                // Cell (1,1) and all of row 0 are selected, so the inversion must cover both a
                // single cell and a whole row.
                KtForm.Select(g, (g.Columns[1].Name, 1));
                g.Rows[0].Selected = true;
                var all = g.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).ToList();

                k.Item<ToolStripMenuItem>(item).PerformClick();
                // The expected selection is every cell outside row 0 except (1,1), which is
                // exactly the complement of the selection before the click.
                Assert.Equal(all.Where(c => c.RowIndex != 0 && !(c.RowIndex == 1 && c.ColumnIndex == 1)).Select(c => (c.ColumnIndex, c.RowIndex)),
                    all.Where(c => c.Selected).Select(c => (c.ColumnIndex, c.RowIndex)));
            }
        }

        [Fact]
        public void SiteGrid_CopyMenuItemCopiesTheSelection()
        {
            using (var k = new KtForm())
            {
                var g = Open(k, 2, "StoreDataGridView");
                var copy = k.Item<ToolStripMenuItem>("BaseCopyMenuItem");
                // The copy item must belong to the site grid's own context menu, not to another
                // grid's.
                Assert.Same(k.Item<ContextMenuStrip>("contextMenuBaseStrip"), copy.Owner);
                KtForm.Select(g, (g.Columns[0].Name, 1), (g.Columns[1].Name, 1));
                // The clipboard is set to other text first, so a copy that did nothing could not
                // pass on leftover content.
                Clipboard.SetText("-");
                copy.PerformClick();
                // Row 1's two cells come out tab-separated. TrimEnd drops any trailing line end.
                Assert.Equal("K02\t支店", Clipboard.GetText().TrimEnd());
            }
        }

        [Fact]
        public void ConnectionIni_DeletedOutside_StatusBackToNotGenerated_GenerateBringsItBack()
        {
            using (var k = new KtForm())
            {
                string dir = k.Project("C1");
                KtForm.Templates(dir);
                k.Fill("C1");
                k.Click("btnGenerateIni_Click");
                k.Item<TabControl>("tabControl").SelectedIndex = 1;
                KtForm.Pump();
                // The status image each repaint of C1's status cell shows, as its index in imageStatusList.
                ImageList list = k.Item<ImageList>("imageStatusList");
                var shown = new List<dataStatusImage>();
                k.Grid.CellFormatting += (s, e) =>
                {
                    // Images are told apart by their pixel at (8,8), and Single fails the test if
                    // none or more than one of the four list images matches.
                    if (e.RowIndex == 0 && k.Grid.Columns[e.ColumnIndex].Name == "Status" && e.Value is Bitmap b)
                        shown.Add(Enumerable.Range(0, 4).Cast<dataStatusImage>().Single(i => ((Bitmap)list.Images[(int)i]).GetPixel(8, 8) == b.GetPixel(8, 8)));
                };

                // Pending repaints are done first, so that only repaints the deletion causes are seen.
                k.Grid.Refresh();
                KtForm.Pump();
                shown.Clear();
                // Deleting the ini outside the program is expected to be noticed and repainted as
                // KITTING_INIT without any handler being called.
                File.Delete(Path.Combine(dir, "Connection", "C1.ini"));
                Assert.True(KtForm.WaitFor(() => shown.Contains(dataStatusImage.KITTING_INIT)));
                shown.Clear();
                // Generating again must bring the status back to KITTING_NONE. Checking the last
                // image shown guards against a later repaint changing it again.
                k.Click("btnGenerateIni_Click");
                Assert.True(KtForm.WaitFor(() => shown.Contains(dataStatusImage.KITTING_NONE)));
                Assert.Equal(dataStatusImage.KITTING_NONE, shown.Last());
            }
        }

        /// <summary>Fills the parameters page: wireless LAN for SHARE, WPA+PSK, DHCP.</summary>
        static void Parameters(KtForm k, string serverIP, string rootPath)
        {
            // These indexes, with cbSecurityWay at 1, are what the summary's choices correspond to
            // on this form.
            k.Item<ComboBox>("cbConnectWay").SelectedIndex = 0;
            k.Item<ComboBox>("cbIP").SelectedIndex = 0;
            k.Item<ComboBox>("cbRestore").SelectedIndex = 0;
            k.Item<ComboBox>("cbSecurityWay").SelectedIndex = 1;
            k.Item<TextBox>("tbServerIP").Text = serverIP;
            k.Item<TextBox>("tbServerAccount").Text = "kituser";
            k.Item<TextBox>("tbServerPasswd").Text = "kitpw";
            k.Item<TextBox>("tbRootPath").Text = rootPath;
            k.Item<TextBox>("tbSSID").Text = "kit-ssid";
            k.Item<TextBox>("tbPassFrase").Text = "secret-pass";
            k.Item<TextBox>("tbTitle").Text = "キッティング 1F";
        }

        /// <summary>Records each page as an image, as the print preview does.</summary>
        static PreviewPageInfo[] PrintPages(PrintDocument doc)
        {
            // Print runs the document's page handlers before it returns, so every page has been
            // recorded when GetPreviewPageInfo is read.
            var recorder = new PreviewPrintController();
            doc.PrintController = recorder;
            doc.Print();
            return recorder.GetPreviewPageInfo();
        }

        /// <summary>The Code 128 texts zbarimg reads from the image (drawn three times larger, pixel for pixel).</summary>
        internal static string[] ReadBarcodes(Image page, string dir)
        {
            string png = Path.Combine(dir, "page.png");
            // Scaling by three with nearest-neighbour sampling and half-pixel offset turns each
            // pixel into a 3×3 block with no blurred edges, so bar widths stay exact for zbarimg.
            using (var big = new Bitmap(page.Width * 3, page.Height * 3))
            {
                using (Graphics g = Graphics.FromImage(big))
                {
                    g.InterpolationMode = InterpolationMode.NearestNeighbor;
                    g.PixelOffsetMode = PixelOffsetMode.Half;
                    g.DrawImage(page, 0, 0, big.Width, big.Height);
                }
                big.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            }
            // -q suppresses zbarimg's status lines and --raw prints only each symbol's data on its
            // own line. The split turns those lines into the array and drops empty ones.
            var p = Process.Start(new ProcessStartInfo("zbarimg", "-q --raw \"" + png + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd();
            // Standard output is read to its end before WaitForExit, so a full pipe cannot stall
            // the child process.
            p.WaitForExit();
            return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void PrintParams_PagePrintsTheBarcodesTheCodeBuilt()
        {
            using (var k = new KtForm())
            {
                k.Project();
                Parameters(k, "192.168.1.10", "/srv/kitroot");
                // The form the print handler shows is closed at once, and the document the handler
                // prepared is then printed directly below.
                KtForm.WithDialog(() => k.Click("btnPrintParams_Click"), f => f.Close());
                PreviewPageInfo[] pages = PrintPages(k.Item<PrintDocument>("printDocument"));

                Assert.Single(pages);
                string[] codes = ReadBarcodes(pages[0].Image, k.Dir);
                Assert.Equal(new[] { "K108011000010/kitroot", "K10802C0A8010A", "K108030" + "0000000000000000", "K10804kituser", "K10805kitpw", "K108061kit-ssid" },
                    codes.Where(c => !c.StartsWith("K10807") && !c.StartsWith("K10808")).OrderBy(c => c));
                // The passphrase is split across barcodes 07 and 08. Their data after the
                // six-character prefix is joined and must decode with WlanBarcodePrinter's
                // DecodeFromCrypt to the typed "secret-pass".
                string crypt = codes.Single(c => c.StartsWith("K10807")).Substring(6) + codes.Single(c => c.StartsWith("K10808")).Substring(6);
                Type decoder = typeof(WlanBarcodePrinter.MainForm).Assembly.GetType("WlanBarcodePrinter.KittingCommonClass");
                Assert.Equal("secret-pass", decoder.GetMethod("DecodeFromCrypt").Invoke(Activator.CreateInstance(decoder), new object[] { crypt }));
            }
        }

        [Fact]
        public void PrintParams_FolderNameCode128CannotCarry_PrintsTheOtherBarcodes()
        {
            using (var k = new KtForm())
            {
                k.Project();
                Parameters(k, "192.168.1.10", "/srv/kitroot");
                KtForm.WithDialog(() => k.Click("btnPrintParams_Click"), f => f.Close());
                // Barcode 01 as the print button builds it for the folder /srv/キッティング, which Code 128 cannot carry.
                k.Item<StringBuilder[]>("strEnableBarcode")[0].Replace("kitroot", "キッティング");
                PreviewPageInfo[] pages = PrintPages(k.Item<PrintDocument>("printDocument"));

                Assert.Single(pages);
                string[] codes = ReadBarcodes(pages[0].Image, k.Dir);
                // Barcode 01 is dropped while the other barcodes still print on the single page.
                Assert.DoesNotContain(codes, c => c.StartsWith("K10801"));
                Assert.Contains("K10802C0A8010A", codes);
                Assert.Contains("K108061kit-ssid", codes);
            }
        }

        /// <summary>
        /// The first three addresses fail as IPs: one has no dots, one has four parts that are not
        /// numbers, and one has a part of 300, above 255. "kitting-root-folder" has 19 characters,
        /// over the 16 allowed.
        /// </summary>
        [Theory]
        [InlineData("kit-server", "/srv/kitroot", "サーバアドレスがIPとして認識できません。")]
        [InlineData("kit.server.lan.x", "/srv/kitroot", "サーバアドレスがIPとして認識できません。")]
        [InlineData("192.168.1.300", "/srv/kitroot", "サーバアドレスがIPとして認識できません。")]
        [InlineData("192.168.1.10", "/srv/kitting-root-folder", "キッティングルートパスで指定できるディレクトリ名は最大16文字までです")]
        public void PrintParams_WrongServerOrLongRootFolder_LogsTheErrorAndPrintsNothing(string serverIP, string rootPath, string error)
        {
            using (var k = new KtForm())
            {
                k.Project();
                Parameters(k, serverIP, rootPath);
                int printed = 0;
                // Any start of printing would raise BeginPrint, so the count must stay at 0 when
                // the check fails.
                k.Item<PrintDocument>("printDocument").BeginPrint += (s, e) => printed++;
                KtForm.WithDialog(() => k.Click("btnPrintParams_Click"), f => f.Close());
                Assert.Equal(error, k.LastLog);
                Assert.Equal(0, printed);
            }
        }
    }
}

/*
 * Handles the right-click menus of the kitting, store and machine grids, builds per-serial
 * connection ini files from the rows of KittingDataTable, and sends a modeless search dialog's
 * find and replace requests to whichever grid is visible. Paste reads tab-separated clipboard text
 * and writes it cell by cell, starting at the top-left of the selection. The kitting and machine
 * menus also provide copy, cut, select-all, reverse-selection and undo. Ini generation first fills
 * defaults and checks each row, then copies a template for each serial number and rewrites single
 * keys through ChangeIniKeyString, with one full file read and write per key. Ini work uses
 * KittingDataSet and the project directory in m_strProjectDir. The dialog lives in m_SearchDlg,
 * and each of its events looks up the visible grid again before acting.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace KittingTool
{
    /// <summary>
    /// メインフォームクラス
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// KittingDataGridView ポップアップメニュー 貼り付けをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BasePasteMenuItem_Click(object sender, EventArgs e)
        {
            // Paste does nothing while the grid has no current cell.
            if (StoreDataGridView.CurrentCell == null)
            {
                return;
            }

            string strPaste = Clipboard.GetText();
            // Line breaks are normalised in two steps, CRLF first and then any lone CR, so text
            // copied from different sources splits on one newline character. Replacing CR first
            // would turn each CRLF into two breaks and add an empty row.
            strPaste = strPaste.Replace("\r\n", "\n");
            strPaste = strPaste.Replace('\r', '\n');
            string[] fields;
            // Trailing newlines are trimmed before the split, so spreadsheet text that ends in a
            // line break does not add an empty row. Split always returns at least one element, so
            // empty clipboard text gives one line holding one empty field.
            string[] pasteLines = strPaste.TrimEnd('\n').Split('\n');

            if (pasteLines.Length < 1)
            {
                return;
            }

            fields = pasteLines[0].Split('\t');


            // A single value (one field on one line) is copied into every selected cell instead of
            // being laid out as a block. For example, copying X and pasting onto three selected
            // cells sets all three to X. With an empty clipboard this branch writes an empty
            // string to each selected cell.
            if (fields.Length == 1 && pasteLines.Length == 1)
            {
                for (int x = 0; x < StoreDataGridView.SelectedCells.Count; x++)
                {
                    DataGridViewCell cell = StoreDataGridView.SelectedCells[x];
                    try
                    {
                        // Any exception from the assignment is swallowed, so the remaining
                        // selected cells are still filled.
                        cell.Value = fields[0];
                    }
                    catch
                    {
                    }
                }
                return;
            }

            // The block paste starts from the top-left cell of the selection. SelectedCells is in
            // the order the cells were selected, so the smallest row and column are taken.
            int nRow = StoreDataGridView.SelectedCells[0].RowIndex;
            int nCol = StoreDataGridView.SelectedCells[0].ColumnIndex;
            foreach (DataGridViewCell selCell in StoreDataGridView.SelectedCells)
            {
                nRow = Math.Min(nRow, selCell.RowIndex);
                nCol = Math.Min(nCol, selCell.ColumnIndex);
            }

            // Each clipboard line goes to the next grid row, and each tab-separated field goes to
            // the next column. For example, with the top-left at column 1, row 2, the lines
            // a<TAB>b and c write a to (1,2), b to (2,2) and c to (1,3).
            foreach (string line in pasteLines)
            {
                int celIndex = nCol;
                string[] pasteCharArray = line.Split('\t');
                foreach (string pasteWord in pasteCharArray)
                {
                    try
                    {
                        // The indexer takes the column first and then the row. Fields that fall
                        // past the last column or row make it throw, and the catch drops them, so
                        // an oversized block is clipped to the grid.
                        DataGridViewCell cell = StoreDataGridView[celIndex, nRow];
                        cell.Value = pasteWord;
                    }
                    catch
                    {
                    }
                    celIndex += 1;
                }
                nRow += 1;
            }

        }

        private void BaseDeleteMenuItem_Click(object sender, EventArgs e)
        {
            BaseCutMenuItem_Click(sender, e);
        }


        /// <summary>
        /// KittingDataGridView ポップアップメニュー 開く際のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuKittingStrip_Opening(object sender, CancelEventArgs e)
        {
            // Runs each time the kitting menu opens, so the item states follow the clipboard and
            // selection at that moment rather than being kept from an earlier opening.
            string strPaste = Clipboard.GetText();
            strPaste = strPaste.Replace("\r\n", "\n");
            strPaste = strPaste.Replace('\r', '\n');
            string[] pasteLines = strPaste.TrimEnd('\n').Split('\n');

            // String.Split always returns at least one element, so the clipboard text itself is
            // checked: paste is offered only when there is text.
            if (strPaste.Length == 0)
            {
                //貼付不可
                KittingPasteMenuItem.Enabled = false;
            }
            else
            {
                KittingPasteMenuItem.Enabled = true;
            }

            //行が選択されているかどうか
            if (KittingDataGridView.SelectedRows.Count != 0)
            {
                // Whole-row selection shows the machine delete and info-creation items, and cut
                // and delete are offered for the selected cells.
                KittingCutMenuItem.Enabled = true;
                KittingDeleteMenuItem.Enabled = true;
                KittingDeleteMachineMenuItem.Enabled = true;
                KittingDeleteMachineMenuItem.Visible = true;
                KittingCreateInfoToolStripMenuItem.Enabled = true;
                KittingCreateInfoToolStripMenuItem.Visible = true;
                toolStripSeparator14.Visible = true;
            }
            else
            {
                // Without a whole-row selection, the row-level items are both disabled and hidden,
                // together with their separator.
                KittingDeleteMachineMenuItem.Enabled = false;
                KittingDeleteMachineMenuItem.Visible = false;
                KittingCreateInfoToolStripMenuItem.Enabled = false;
                KittingCreateInfoToolStripMenuItem.Visible = false;
                toolStripSeparator14.Visible = false;

                //選択セルの有無の確認
                if (KittingDataGridView.SelectedCells.Count == 0)
                {
                    //切り取りの無効化
                    KittingCutMenuItem.Enabled = false;
                    //削除の無効化
                    KittingDeleteMenuItem.Enabled = false;
                }
                else
                {
                    //切り取りの有効化
                    KittingCutMenuItem.Enabled = true;
                    //削除の有効化
                    KittingDeleteMenuItem.Enabled = true;
                }
            }

            //連番メニュー
            KittingRenbanMenuItem.Visible = false;

            // The numbering item and its separator start hidden and are shown only when the checks
            // below pass.
            toolStripSeparator6.Visible = false;
            // bEnableCol stays true only while every selected cell lies in one of the three
            // numbering columns and all of them share the same header. strCol holds the header
            // seen so far and is empty until the first cell.
            bool bEnableCol = true;
            string strCol = "";
            string strTemp;

            //選択されてるセルの確認
            if (KittingDataGridView.SelectedCells.Count > 1)
            {
                //連続したセルの選択状態をチェック
                foreach (DataGridViewCell cell in KittingDataGridView.SelectedCells)
                {

                    // Columns are identified by their header text, so changing a column's header
                    // text changes which cells qualify for numbering.
                    strTemp = KittingDataGridView.Columns[cell.ColumnIndex].HeaderText;
                    //選択されたセルは連番対象のセルかどうか
                    if (strTemp != "キッティングIP"
                        && strTemp != "本環境IP"
                        && strTemp != "端末番号"
                        )
                    {
                        bEnableCol = false;
                        break;
                    }

                    //違うセルが選択されているかどうか
                    //連番対象のセル(キッティングIP、本環境IP、番号)であれば同一行で
                    //違うデータが選択できないようにチェック
                    if (strCol != "" && strCol != strTemp)
                    {
                        bEnableCol = false;
                        break;
                    }

                    strCol = strTemp;
                }
                // Example: selecting five cells in the 端末番号 column shows the item. Adding one cell
                // from the キッティングIP column, or from any other column, hides it. A single selected
                // cell never shows it, because the check needs more than one.
                if (bEnableCol == true)
                {
                    KittingRenbanMenuItem.Visible = true;
                    toolStripSeparator6.Visible = true;
                }
            }
        }

        /// <summary>
        /// KittingDataGridView ポップアップメニュー すべて選択をクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KittingSelectAllMenuItem_Click(object sender, EventArgs e)
        {
            KittingDataGridView.SelectAll();
        }

        /// <summary>
        /// KittingDataGridView ポップアップメニュー 選択の反転をクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KittingReverseSelectMenuItem_Click(object sender, EventArgs e)
        {
            CommonReverseSelect(KittingDataGridView);
        }

        /// <summary>
        /// グリッドのセルの選択状態を反転する
        /// </summary>
        /// <param name="dgv">対象のグリッド</param>
        private void CommonReverseSelect(DataGridView dgv)
        {
            // The selection is copied into a row-by-column array before clearing, because
            // ClearSelection empties SelectedCells and the old state would otherwise be lost.
            bool[,] selected = new bool[dgv.RowCount, dgv.ColumnCount];
            foreach (DataGridViewCell cell in dgv.SelectedCells)
            {
                selected[cell.RowIndex, cell.ColumnIndex] = true;
            }
            dgv.ClearSelection();
            foreach (DataGridViewRow row in dgv.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Each cell takes the opposite of its recorded state. In a 3 by 2 grid with
                    // only cell (0,0) selected, the other five cells end up selected and (0,0)
                    // does not.
                    cell.Selected = !selected[cell.RowIndex, cell.ColumnIndex];
                }
            }
        }

        /// <summary>
        /// KittingDataGridView ポップアップメニュー IPアシストをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KittingIPAssistMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// KittingDataGridView ポップアップメニュー 元に戻すをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KittingUndoMenuItem_Click(object sender, EventArgs e)
        {
            // 編集を取り消し、テーブルを最後に確定した状態に戻す
            KittingDataGridView.CancelEdit();
            KittingDataSet.Tables["KittingDataTable"].RejectChanges();
        }

        /// <summary>
        /// KittingDataGridView ポップアップメニュー 切り取りをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KittingCutMenuItem_Click(object sender, EventArgs e)
        {
            //コピーを実行
            KittingCopyMenuItem_Click(sender, e);

            // Values are cleared only after the copy, so the clipboard holds the original text.
            // Read-only cells keep their values but still appear on the clipboard.
            foreach (DataGridViewCell cell in KittingDataGridView.SelectedCells)
            {
                if (!cell.ReadOnly)
                {
                    try
                    {
                        // Cells are emptied to an empty string. Any exception from the assignment
                        // is swallowed, so the remaining cells are still cleared.
                        cell.Value = "";
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// KittingDataGridView ポップアップメニュー コピーをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KittingCopyMenuItem_Click(object sender, EventArgs e)
        {
            // GetClipboardContent formats the selected cells as the grid's clipboard data. When it
            // returns null, the fallback below copies only the first selected cell, as plain text.
            DataObject doClipboard = KittingDataGridView.GetClipboardContent();
            if (doClipboard == null)
            {
                if (KittingDataGridView.SelectedCells.Count > 0)
                {
                    DataGridViewCell cell = KittingDataGridView.SelectedCells[0];
                    // EditedFormattedValue includes an edit in progress, so text typed into a cell
                    // that is still in edit mode is what gets copied.
                    Clipboard.SetDataObject(cell.EditedFormattedValue.ToString(), false);
                }

            }
            else
            {
                // Passing false keeps the data on the clipboard only while the application is
                // running. The content is requested from the grid a second time here rather than
                // reusing doClipboard.
                Clipboard.SetDataObject(KittingDataGridView.GetClipboardContent(), false);
            }
        }

        /// <summary>
        /// KittingDataGridView ポップアップメニュー 貼り付けをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KittingPasteMenuItem_Click(object sender, EventArgs e)
        {
            if (KittingDataGridView.CurrentCell == null)
            {
                return;
            }

            string strPaste = Clipboard.GetText();
            strPaste = strPaste.Replace("\r\n", "\n");
            strPaste = strPaste.Replace('\r', '\n');
            string[] fields;
            string[] pasteLines = strPaste.TrimEnd('\n').Split('\n');

            if (pasteLines.Length < 1)
            {
                return;
            }

            fields = pasteLines[0].Split('\t');


            // As in the other paste handlers, one field on one line is treated as a fill value for
            // the whole selection.
            if (fields.Length == 1 && pasteLines.Length == 1)
            {
                for (int x = 0; x < KittingDataGridView.SelectedCells.Count; x++)
                {
                    DataGridViewCell cell = KittingDataGridView.SelectedCells[x];
                    // Unlike the other two grids, this single-value fill skips read-only cells, as
                    // the block paste below does.
                    if (cell.ReadOnly == false)
                    {
                        try
                        {
                            cell.Value = fields[0];
                        }
                        catch
                        {
                        }
                    }
                }
                return;
            }

            // 選択範囲の左上のセルから貼り付ける
            int nRow = KittingDataGridView.SelectedCells[0].RowIndex;
            int nCol = KittingDataGridView.SelectedCells[0].ColumnIndex;
            foreach (DataGridViewCell selCell in KittingDataGridView.SelectedCells)
            {
                nRow = Math.Min(nRow, selCell.RowIndex);
                nCol = Math.Min(nCol, selCell.ColumnIndex);
            }

            foreach (string line in pasteLines)
            {
                int celIndex = nCol;
                string[] pasteCharArray = line.Split('\t');
                foreach (string pasteWord in pasteCharArray)
                {
                    try
                    {
                        // Positions outside the grid make the indexer throw and are skipped by the
                        // catch. Read-only cells are stepped over without a write, but celIndex
                        // still advances, so the fields after them stay lined up with their own
                        // columns.
                        DataGridViewCell cell = KittingDataGridView[celIndex, nRow];
                        // 読み取り専用の列（シリアル番号、MACアドレス、日時）は書き換えない
                        if (cell.ReadOnly == false)
                        {
                            cell.Value = pasteWord;
                        }
                    }
                    catch
                    {
                    }
                    celIndex += 1;
                }
                nRow += 1;
            }
        }

        /// <summary>
        /// KittingDataGridView ポップアップメニュー 削除をクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KittingDeleteMenuItem_Click(object sender, EventArgs e)
        {
            // Delete behaves like cut: the selected values go to the clipboard first, then the
            // editable cells are emptied.
            KittingCutMenuItem_Click(sender, e);
        }

        /// <summary>
        /// KittingDataGridView ポップアップメニュー行削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KittingDeleteMachineMenuItem_Click(object sender, EventArgs e)
        {
            // For each selected row, removes the six per-serial files whose paths
            // KittingCommonClass builds from the project directory and the row's SerialNo.
            KittingCommonClass cls = new KittingCommonClass();
            string strSerial;
            foreach (DataGridViewRow Row in KittingDataGridView.SelectedRows)
            {
                // Only the files are deleted here. The rows themselves remain in KittingDataTable.
                strSerial = Row.Cells["SerialNo"].Value.ToString();
                
                //キッティング環境への接続設定ファイルを削除
                File.Delete(cls.GetKittingIniPath(m_strProjectDir, strSerial));
                // File.Delete raises no error when the file is already absent, so rows whose files
                // were never generated pass through quietly. A missing directory or a locked file
                // still throws.
                File.Delete(cls.GetConnectionIniPath(m_strProjectDir, strSerial));
                
                //キッティング環境へのDATファイルを削除
                File.Delete(cls.GetKittingDatPath(m_strProjectDir, strSerial));
                
                //キッティング環境のインストールセット(ini)を削除
                File.Delete(cls.GetKittingSetIniPath(m_strProjectDir, strSerial));
                
                //キッティング環境のインストールセット(start)を削除
                File.Delete(cls.GetKittingSetStartPath(m_strProjectDir, strSerial));
                
                //キッティング環境のインストールセット(end)を削除
                File.Delete(cls.GetKittingSetEndPath(m_strProjectDir, strSerial));

            }
        }

        /// <summary>
        /// MachineDataGridView ポップアップメニュー 開く際のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuMachineStrip_Opening(object sender, CancelEventArgs e)
        {
            // Rebuilt on every opening, like the kitting menu, but the machine menu has no
            // numbering item or info-creation item.
            string strPaste = Clipboard.GetText();
            strPaste = strPaste.Replace("\r\n", "\n");
            strPaste = strPaste.Replace('\r', '\n');
            string[] pasteLines = strPaste.TrimEnd('\n').Split('\n');

            // As in the other grids, Split never returns an empty array, so the clipboard text
            // itself is checked.
            if (strPaste.Length == 0)
            {
                //貼付不可
                MachinePasteMenuItem.Enabled = false;
            }
            else
            {
                MachinePasteMenuItem.Enabled = true;
            }

            //行が選択されているかどうか
            if (MachineDataGridView.SelectedRows.Count != 0)
            {
                // With whole rows selected, cut and delete are enabled and the machine info delete
                // item is shown.
                MachineCutMenuItem.Enabled = true;
                MachineDeleteMenuItem.Enabled = true;
                MachineInfoDeleteMenuItem.Enabled = true;
                MachineInfoDeleteMenuItem.Visible = true;
            }
            else
            {
                MachineInfoDeleteMenuItem.Enabled = false;
                MachineInfoDeleteMenuItem.Visible = false;

                //選択セルの有無の確認
                if (MachineDataGridView.SelectedCells.Count == 0)
                {
                    //切り取りの無効化
                    MachineCutMenuItem.Enabled = false;
                    //削除の無効化
                    MachineDeleteMenuItem.Enabled = false;
                }
                else
                {
                    //切り取りの有効化
                    MachineCutMenuItem.Enabled = true;
                    //削除の有効化
                    MachineDeleteMenuItem.Enabled = true;
                }
            }
        }

        /// <summary>
        /// MachineDataGridView ポップアップメニュー すべて選択をクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MachineSelectAllMenuItem_Click(object sender, EventArgs e)
        {
            MachineDataGridView.SelectAll();
        }

        /// <summary>
        /// MachineDataGridView ポップアップメニュー 選択の反転をクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MachineReverseSelectMenuItem_Click(object sender, EventArgs e)
        {
            CommonReverseSelect(MachineDataGridView);
        }

        /// <summary>
        /// MachineDataGridView ポップアップメニュー 元に戻すをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MachineUndoMenuItem_Click(object sender, EventArgs e)
        {
            // 編集を取り消し、テーブルを最後に確定した状態に戻す
            MachineDataGridView.CancelEdit();
            // Undo affects MachineDataTable only. Edits in the other tables are kept.
            KittingDataSet.Tables["MachineDataTable"].RejectChanges();
        }

        /// <summary>
        /// MachineDataGridView ポップアップメニュー 切り取りをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MachineCutMenuItem_Click(object sender, EventArgs e)
        {
            //コピーを実行
            MachineCopyMenuItem_Click(sender, e);

            foreach (DataGridViewCell cell in MachineDataGridView.SelectedCells)
            {
                // 読み取り専用のセルは消さない（値の設定は読み取り専用でも例外にならない）
                if (cell.ReadOnly)
                {
                    continue;
                }
                try
                {
                    cell.Value = "";
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// MachineDataGridView ポップアップメニュー コピーをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MachineCopyMenuItem_Click(object sender, EventArgs e)
        {
            DataObject doClipboard = MachineDataGridView.GetClipboardContent();
            if (doClipboard == null)
            {
                if (MachineDataGridView.SelectedCells.Count > 0)
                {
                    DataGridViewCell cell = MachineDataGridView.SelectedCells[0];
                    Clipboard.SetDataObject(cell.EditedFormattedValue.ToString(), false);
                }

            }
            else
            {
                Clipboard.SetDataObject(MachineDataGridView.GetClipboardContent(), false);
            }
        }

        /// <summary>
        /// MachineDataGridView ポップアップメニュー 貼り付けをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MachinePasteMenuItem_Click(object sender, EventArgs e)
        {
            if (MachineDataGridView.CurrentCell == null)
            {
                return;
            }

            string strPaste = Clipboard.GetText();
            strPaste = strPaste.Replace("\r\n", "\n");
            strPaste = strPaste.Replace('\r', '\n');
            string[] fields;
            string[] pasteLines = strPaste.TrimEnd('\n').Split('\n');

            if (pasteLines.Length < 1)
            {
                return;
            }

            fields = pasteLines[0].Split('\t');


            // Unlike the kitting paste, neither this fill nor the block paste below checks
            // ReadOnly before assigning.
            if (fields.Length == 1 && pasteLines.Length == 1)
            {
                for (int x = 0; x < MachineDataGridView.SelectedCells.Count; x++)
                {
                    DataGridViewCell cell = MachineDataGridView.SelectedCells[x];
                    try
                    {
                        cell.Value = fields[0];
                    }
                    catch
                    {
                    }
                }
                return;
            }

            // 選択範囲の左上のセルから貼り付ける
            int nRow = MachineDataGridView.SelectedCells[0].RowIndex;
            int nCol = MachineDataGridView.SelectedCells[0].ColumnIndex;
            foreach (DataGridViewCell selCell in MachineDataGridView.SelectedCells)
            {
                nRow = Math.Min(nRow, selCell.RowIndex);
                nCol = Math.Min(nCol, selCell.ColumnIndex);
            }

            foreach (string line in pasteLines)
            {
                int celIndex = nCol;
                string[] pasteCharArray = line.Split('\t');
                foreach (string pasteWord in pasteCharArray)
                {
                    try
                    {
                        // Targets outside the grid throw in the indexer and are dropped by the
                        // catch, which clips the block to the grid.
                        DataGridViewCell cell = MachineDataGridView[celIndex, nRow];
                        cell.Value = pasteWord;
                    }
                    catch
                    {
                    }
                    celIndex += 1;
                }
                nRow += 1;
            }
        }

        /// <summary>
        /// MachineDataGridView ポップアップメニュー 削除をクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MachineDeleteMenuItem_Click(object sender, EventArgs e)
        {
            // Delete reuses the cut handler, so the values are copied to the clipboard before the
            // editable cells are emptied.
            MachineCutMenuItem_Click(sender, e);
        }

        /// <summary>
        /// パスフレーズ入力テキストボックス　テキスト変更時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbPassFrase_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// パスフレーズラベルクリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbPassFrase_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ini ファイルの内容を読み込み、指定した key の値を変更するメソッド
        /// </summary>
        /// <param name="strPath"></param>
        /// <param name="strKey"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private bool ChangeIniKeyString(string strPath, string strKey, string strValue)
        {
            //Shift JISをデフォルトファイルエンコードとして使用している
            StreamReader sr = new StreamReader(strPath, Encoding.Default);

            //ファイルを1行ずつ読み込む
            string newText = string.Empty;
            string line;
            // Peek returns -1 at the end of the stream, so the loop reads until every line has
            // been consumed. All lines are gathered into memory before the file is rewritten.
            while (sr.Peek() >= 0)
            {
                // A line that starts with strKey is replaced whole by key=value, and all other
                // lines are kept as read. A key that is absent from the file is not added.
                // Example: with key SSID and value net1, the line SSID=old becomes SSID=net1.
                line = sr.ReadLine();
                //キーワードの有無をチェック
                if (line.StartsWith(strKey))
                {
                    //キーの行を置換する
                    line = strKey + "=" + strValue;
                }
                //処理後の内容を保持する
                newText += line + Environment.NewLine;
            }

            // The reader is closed before the writer opens the same path, because both would
            // otherwise hold the file at once.
            sr.Close();
            // 入力内容をファイルに出力する
            StreamWriter sw = new StreamWriter(strPath, false, Encoding.Default);
            // Lines are rejoined with Environment.NewLine, so the rewritten file ends with a line
            // break even if the original did not. The false argument overwrites rather than
            // appends.
            sw.Write(newText);
            sw.Close();
            // The result is always true. Read or write failures reach the caller as exceptions,
            // not as a false return.
            return true;
        }

        /// <summary>
        /// キッティング環境用 connection.ini を作成
        /// </summary>
        /// <param name="strDir"></param>
        /// <param name="drData"></param>
        /// <returns></returns>
        private bool CreateKittingConnectionIni(string strDir, DataRow drData)
        {
            // Builds the kitting-side ini for one row: copy the template, then rewrite the SSID
            // and security keys from ParamTable and the address keys from the row.
            KittingCommonClass cls = new KittingCommonClass();

            //wlancfg.iniデフォルトファイルをコピー
            try
            {
                // The copy overwrites an existing per-serial file, so each run starts from the
                // template rather than from the earlier edits.
                File.Copy(cls.GetKittingConnectionWlancfgPath(strDir), cls.GetKittingIniPath(strDir, drData[dataSerialNo].ToString()), true);
            }
            catch (Exception e)
            {
                // A failed copy is logged against the serial and ends the method with false. No
                // key edits are attempted.
                LogAdd(2, drData[dataSerialNo].ToString(), e.Message.ToString());
                return false;
            }

            //セキュリティの設定
            DataRow drParam =KittingDataSet.Tables["ParamTable"].Rows[0];
            // Security settings come from the first row of ParamTable. Only the two listed values
            // change any keys; any other value leaves SSID and the security keys as they are in
            // the template.
            switch (drParam["Security"].ToString())
            {
                case "なし":
                    ChangeIniKeyString(cls.GetKittingIniPath(strDir, drData["SerialNo"].ToString()), "SSID", drParam["SSID"].ToString());
                    ChangeIniKeyString(cls.GetKittingIniPath(strDir, drData["SerialNo"].ToString()), "SECURITY", "NONE");
                    break;
                case "WPA+PSK":
                    ChangeIniKeyString(cls.GetKittingIniPath(strDir, drData["SerialNo"].ToString()), "SSID", drParam["SSID"].ToString());
                    ChangeIniKeyString(cls.GetKittingIniPath(strDir, drData["SerialNo"].ToString()), "SECURITY", "WPA");
                    ChangeIniKeyString(cls.GetKittingIniPath(strDir, drData["SerialNo"].ToString()), "AUTH", "PSK");
                    // For WPA+PSK, the passphrase is written after passing through EncodeToCrypt
                    // rather than as typed.
                    ChangeIniKeyString(cls.GetKittingIniPath(strDir, drData["SerialNo"].ToString()), "WPA_PSK_KEY", cls.EncodeToCrypt(drParam["PassFrase"].ToString()));
                    break;
            }

            //IPアドレスの判定
            if (string.IsNullOrEmpty(drData["KittingIP"].ToString()) || drData["KittingIP"].ToString().ToUpper() == "DHCP")
            {
                // An empty value, or DHCP in any letter case (compared after ToUpper), selects
                // DHCP: the DHCP key becomes 1 and the address and mask keys are blanked. Each
                // call reopens and rewrites the whole file.
                ChangeIniKeyString(cls.GetKittingIniPath(strDir, drData["SerialNo"].ToString()), "DHCP", "1");
                ChangeIniKeyString(cls.GetKittingIniPath(strDir, drData["SerialNo"].ToString()), "IPADDRESS", "");
                ChangeIniKeyString(cls.GetKittingIniPath(strDir, drData["SerialNo"].ToString()), "SUBNETMASK", "");
            }
            else
            {
                // A fixed address sets DHCP to 0 and IPADDRESS to the column text as entered.
                // SUBNETMASK is not touched, so the template's value stays.
                ChangeIniKeyString(cls.GetKittingIniPath(strDir, drData["SerialNo"].ToString()), "DHCP", "0");
                ChangeIniKeyString(cls.GetKittingIniPath(strDir, drData["SerialNo"].ToString()), "IPADDRESS", drData["KittingIP"].ToString());
            }
            // The results of the key edits are not checked. Only the template copy can make this
            // method return false.
            return true;
        }

        /// <summary>
        /// 本環境用 ini を作成
        /// </summary>
        /// <param name="drData"></param>
        /// <returns></returns>
        private bool CreateConnectionIni(string strDir, DataRow drData)
        {
            // Follows the same copy-then-edit steps as the kitting ini, using the connection
            // template and the row's IP column, with no security step.
            KittingCommonClass cls = new KittingCommonClass();

            //wlancfg.iniデフォルトファイルをコピー
            try
            {
                // The copy overwrites any earlier per-serial connection file, and a failure is
                // logged and returned as false before any key is edited.
                File.Copy(cls.GetConnectionWlancfgPath(strDir), cls.GetConnectionIniPath(strDir, drData[dataSerialNo].ToString()), true);
            }
            catch (Exception e)
            {
                LogAdd(2, drData[dataSerialNo].ToString(), e.Message.ToString());
                return false;
            }

            //IPアドレスの判定
            if (string.IsNullOrEmpty(drData["IP"].ToString()) || drData["IP"].ToString().ToUpper() == "DHCP")
            {
                // As on the kitting side, an empty IP or DHCP in any case clears the address and
                // mask and turns DHCP on.
                ChangeIniKeyString(cls.GetConnectionIniPath(strDir, drData["SerialNo"].ToString()), "DHCP", "1");
                ChangeIniKeyString(cls.GetConnectionIniPath(strDir, drData["SerialNo"].ToString()), "IPADDRESS", "");
                ChangeIniKeyString(cls.GetConnectionIniPath(strDir, drData["SerialNo"].ToString()), "SUBNETMASK", "");
            }
            else
            {
                // A fixed IP is written as entered, and the template's SUBNETMASK line is left
                // unchanged.
                ChangeIniKeyString(cls.GetConnectionIniPath(strDir, drData["SerialNo"].ToString()), "DHCP", "0");
                ChangeIniKeyString(cls.GetConnectionIniPath(strDir, drData["SerialNo"].ToString()), "IPADDRESS", drData["IP"].ToString());
            }
            return true;
        }

        /// <summary>
        /// ini 生成ボタンクリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGenerateIni_Click(object sender, EventArgs e)
        {
            KittingCommonClass cls = new KittingCommonClass();

            // The first pass over every row clears earlier column errors and sets blank KittingIP
            // and IP to DHCP. The values shown in the grid then match what the ini files will
            // hold.
            foreach (DataRow dr in KittingDataSet.Tables["KittingDataTable"].Rows)
            {
                dr.ClearErrors();

                if (string.IsNullOrEmpty(dr["KittingIP"].ToString()))
                {
                    dr["KittingIP"] = "DHCP";
                }
                if (string.IsNullOrEmpty(dr["IP"].ToString()))
                {
                    dr["IP"] = "DHCP";
                }
            }

            //　キッティング環境ディレクトリ内の既存connection.iniを削除する
            cls.DelKittingConnectionIni(m_strProjectDir);

            //　本環境ディレクトリ内の既存connection.iniを削除する
            cls.DelConnectionIni(m_strProjectDir);

            //wlancfg.ini ファイルの存在確認
            String strKittingWlancfg;
            String strConnectionWlancfg;
            strKittingWlancfg = cls.GetKittingConnectionWlancfgPath(m_strProjectDir);
            strConnectionWlancfg = cls.GetConnectionWlancfgPath(m_strProjectDir);
            // Both templates must exist before any row is processed. If either is missing, the
            // handler logs it and returns before touching the progress bar or status text. The
            // cleanup calls above have already run by then.
            if (!File.Exists(strKittingWlancfg))
            {
                LogAdd(2, "", "キッティング用ネットワーク接続設定ファイル（" + strKittingWlancfg + "）がありません。");
                return;
            }
            if (!File.Exists(strConnectionWlancfg))
            {
                LogAdd(2, "", "本環境用接続設定ファイル（" + strConnectionWlancfg + "）がありません。");
                return;
            }

            //　一括作成の場合は項目数分ループ
            StatusViewMessage("接続設定情報生成中・・・", Color.Red);
            // The bar runs from 0 to the row count. Loopcnt rises before any check, so rows that
            // fail validation still advance it.
            toolStripProgressBar.Maximum = KittingDataSet.Tables["KittingDataTable"].Rows.Count;
            toolStripProgressBar.Minimum = 0;

            {
                int Loopcnt = 0;
                String strSerial;
                Boolean bError;
                String strPath;
                foreach (DataRow dr in KittingDataSet.Tables["KittingDataTable"].Rows)
                {
                    Loopcnt +=1;  // プログレスバー用カウンタ
                    strSerial = dr["SerialNo"].ToString();
                    // bError collects every missing field of the row, so all four columns are
                    // marked in one pass instead of stopping at the first.
                    bError = false;

                    //---------------必要な情報が揃っているかチェックする

                    if (string.IsNullOrEmpty(dr["MachineName"].ToString()))
                    {
                        // SetColumnError attaches the message to that column of the row, where a
                        // bound grid shows it as an error on the cell.
                        dr.SetColumnError("MachineName", "入力してください");
                        bError = true;
                    }
                    //では、端末番号の入力をお願いします
                    if (string.IsNullOrEmpty(dr["MachineNum"].ToString()))
                    {
                        dr.SetColumnError("MachineNum", "入力してください");
                        bError = true;
                    }
                    //では、管理者の入力をお願いします
                    if (string.IsNullOrEmpty(dr["UserName"].ToString()))
                    {
                        dr.SetColumnError("UserName", "入力してください");
                        bError = true;
                    }
                    //では、拠点名の入力をお願いします
                    if (string.IsNullOrEmpty(dr["BaseName"].ToString()))
                    {
                        dr.SetColumnError("BaseName", "入力してください");
                        bError = true;
                    }


                    // A row with any missing field is logged and skipped entirely. No ini file or
                    // install set is made for it.
                    if (bError)
                    {
                        LogAdd(2, strSerial, "必要な情報が不足しているため、接続設定ファイルの作成に失敗しました。");
                    }
                    else
                    {
                        //　キッティング環境用ini生成を行う
                        strPath = cls.GetKittingIniPath(m_strProjectDir, strSerial);
                        // strPath is computed only for the failure message; the create methods
                        // build their own paths.
                        if (!CreateKittingConnectionIni(m_strProjectDir, dr))
                        {
                            LogAdd(2, strSerial, "キッティング環境用接続設定ファイル（" + strPath + "）の作成に失敗しました。");
                        }

                        //　本番環境用ini生成を行う
                        strPath = cls.GetConnectionIniPath(m_strProjectDir, strSerial);
                        // A failure of the kitting ini does not stop the connection ini, the
                        // install set or the status update for the same row.
                        if (!CreateConnectionIni(m_strProjectDir, dr))
                        {
                            LogAdd(2, strSerial, "本環境用接続設定ファイル（" + strPath + "）の作成に失敗しました。");
                        }

                        //　キッティング環境用インストールセット作成
                        CreateKittingSetIni(strSerial,
                                            dr["MachineName"].ToString(),
                                            dr["MachineNum"].ToString(),
                                            dr["UserName"].ToString(),
                                            dr["KittingIP"].ToString(),
                                            dr["IP"].ToString(),
                                            dr["BaseName"].ToString()
                                           );

                        // RenewStatusCell runs for every row that passed validation, whatever the
                        // two create calls returned.
                        RenewStatusCell(strSerial);
                    }
                    //　プログレスバー表示
                    toolStripProgressBar.Value = Loopcnt;
                    // DoEvents lets the form repaint the progress bar and handle input while the
                    // loop runs on the UI thread. A click made during generation can therefore run
                    // other handlers before the loop ends.
                    Application.DoEvents();
                }
            }
            // The completion messages are logged whether or not any row failed.
            LogAdd(0, "", cls.GetKittingConnectionPath(m_strProjectDir) + "\\*.ini の内容を更新しました");
            LogAdd(0, "", cls.GetConnectionPath(m_strProjectDir) + "\\*.ini の内容を更新しました");

            //　プログレスバー、メッセージ初期化
            toolStripProgressBar.Value = 0;
            // The status text is cleared, with the colour reset to black, once the loop is done.
            StatusViewMessage("", Color.Black);
        }

        /// <summary>
        /// 接続セキュリティ方式・コンボボックスの内容が変更された際のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbSecurityWay_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetControlStatus();
        }

        /// <summary>
        /// ログリスト SizeChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoglistView_SizeChanged(object sender, EventArgs e)
        {
            // -2 asks the ListView to size the column to its header text. For the last column,
            // this stretches it to fill the remaining width.
            LoglistView.Columns[2].Width = -2;
        }

        /// <summary>
        /// キッティング情報一覧のキーアップ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KittingDataGridView_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// 検索ダイアログ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommonSearchMenuItem_Click(object sender, EventArgs e)
        {
            // The target grid is the first visible one, in the order kitting, store, machine. If
            // none is visible, the dialog is not opened.
            DataGridView dv = null;
            if (KittingDataGridView.Visible)
            {
                dv = KittingDataGridView;
            }
            else if (StoreDataGridView.Visible)
            {
                dv = StoreDataGridView;
            }
            else if (MachineDataGridView.Visible)
            {
                dv = MachineDataGridView;
            }
            if (dv == null)
            {
                return;
            }


            // The dialog is also not offered while the first tab is selected.
            if (tabControl.SelectedIndex == 0)
            {
                return;
            }

            // Column headers are joined with commas to form the dialog's candidate list; headers
            // A, B and C give A,B,C. The list is taken from the grid visible now and only reaches
            // a newly created dialog.
            string strColumns = "";

            for (int iRow = 0; iRow < dv.Columns.Count; iRow++)
            {
                if (strColumns == "")
                {
                    strColumns = dv.Columns[iRow].HeaderText.ToString();
                }
                else
                {
                    strColumns = strColumns + "," + dv.Columns[iRow].HeaderText.ToString();
                }
            }


            try
            {
                // A dialog that exists and is not disposed is only focused, so its candidate list
                // keeps the columns of the grid it was made for. If reading IsDisposed throws, for
                // example while the field is still null, the catch creates a new dialog.
                if (!m_SearchDlg.IsDisposed)
                {
                    m_SearchDlg.Focus();
                }
                else
                {
                    CreateSearchDialog(strColumns);
                }
            }
            catch
            {
                CreateSearchDialog(strColumns);
            }
        }

        private void CreateSearchDialog(string strCandidate)
        {
            //　検索オブジェクト
            m_SearchDlg = new SearchDialog();

            // Each of the five dialog events is wired to a handler that looks up the visible grid
            // when the event fires, so the dialog follows tab changes without being rebuilt.
            m_SearchDlg.PrevSearch += new SearchDialog.PrevSearchEventHandler(dlg_PrevSearch);       //　前を検索
            m_SearchDlg.NextSearch += new SearchDialog.NextSearchEventHandler(dlg_NextSearch);       //　次を検索
            m_SearchDlg.SearchAll += new SearchDialog.SearchAllEventHandler(dlg_SearchAll);          //　すべて検索
            m_SearchDlg.Replace += new SearchDialog.ReplaceEventHandler(dlg_Replace);                //　置換
            m_SearchDlg.ReplaceAll += new SearchDialog.ReplaceAllEventHandler(dlg_ReplaceAll);       //すべて置換

            m_SearchDlg.Mode = false;
            m_SearchDlg.TopLevel = true;
            m_SearchDlg.Candidate = strCandidate;
            // Show opens the dialog modeless, so the grids can still be used while it stays open.
            m_SearchDlg.Show();
        }

        void dlg_Replace(object sender, SearchDialog.ReplaceEventArgs e)
        {
            DataGridView dv = null;
            if (KittingDataGridView.Visible)
            {
                dv = KittingDataGridView;
            }
            else if (StoreDataGridView.Visible)
            {
                dv = StoreDataGridView;
            }
            else if (MachineDataGridView.Visible)
            {
                dv = MachineDataGridView;
            }
            if (dv == null)
            {
                return;
            }
            // The selected cells are replaced first, then the next match after the selection is
            // selected. Repeated Replace clicks therefore step through the matches one at a time.
            ReplaceCell(dv, e.SearchString, e.ReplaceString, e.ColumnString);
            SearchNextCell(dv, e.SearchString, e.ColumnString);
        }

        void dlg_ReplaceAll(object sender, SearchDialog.ReplaceAllEventArgs e)
        {
            DataGridView dv = null;
            if (KittingDataGridView.Visible)
            {
                dv = KittingDataGridView;
            }
            else if (StoreDataGridView.Visible)
            {
                dv = StoreDataGridView;
            }
            else if (MachineDataGridView.Visible)
            {
                dv = MachineDataGridView;
            }
            if (dv == null)
            {
                return;
            }

            // ReplaceAllCell first selects every match with SearchAllCell and then replaces within
            // that selection. The order matters because ReplaceCell only acts on selected cells.
            ReplaceAllCell(dv, e.SearchString, e.ReplaceString, e.ColumnString);
        }

        void dlg_SearchAll(object sender, SearchDialog.SearchAllEventArgs e)
        {
            DataGridView dv = null;
            if (KittingDataGridView.Visible)
            {
                dv = KittingDataGridView;
            }
            else if (StoreDataGridView.Visible)
            {
                dv = StoreDataGridView;
            }
            else if (MachineDataGridView.Visible)
            {
                dv = MachineDataGridView;
            }
            if (dv == null)
            {
                return;
            }
            // Selects every match in the visible grid, replacing the current selection.
            SearchAllCell(dv, e.SearchString, e.ColumnString);
        }

        void dlg_NextSearch(object sender, SearchDialog.NextSearchEventArgs e)
        {
            DataGridView dv = null;
            if (KittingDataGridView.Visible)
            {
                dv = KittingDataGridView;
            }
            else if (StoreDataGridView.Visible)
            {
                dv = StoreDataGridView;
            }
            else if (MachineDataGridView.Visible)
            {
                dv = MachineDataGridView;
            }
            if (dv == null)
            {
                return;
            }
            SearchNextCell(dv, e.SearchString, e.ColumnString);
        }

        void dlg_PrevSearch(object sender, SearchDialog.PrevSearchEventArgs e)
        {
            DataGridView dv = null;
            if (KittingDataGridView.Visible)
            {
                dv = KittingDataGridView;
            }
            else if (StoreDataGridView.Visible)
            {
                dv = StoreDataGridView;
            }
            else if (MachineDataGridView.Visible)
            {
                dv = MachineDataGridView;
            }
            if (dv == null)
            {
                return;
            }
            SearchPrevCell(dv, e.SearchString, e.ColumnString);
        }

        //すべて置換
        private void ReplaceAllCell(DataGridView dv, string strSearch, string strReplace, string strColumn)
        {
            //全て選択
            SearchAllCell(dv, strSearch, strColumn);
            //選択されたセルを置換
            ReplaceCell(dv, strSearch, strReplace, strColumn);
        }

        //置換
        private void ReplaceCell(DataGridView dv, string strSearch, string strReplace, string strColumn)
        {
            // Replacement applies only to selected, editable cells in the chosen column, or in any
            // column when the column name is 全て.
            string cell;

            foreach (DataGridViewCell dcell in dv.SelectedCells)
            {
                if (dcell.ReadOnly == false)
                {
                    if (dv.Columns[dcell.ColumnIndex].HeaderText == strColumn || strColumn == "全て")
                    {
                        try
                        {
                            // A null value makes ToString throw, and the catch skips that cell.
                            // string.Replace changes every occurrence in the cell: replacing PC
                            // with NB turns PC-01 PC into NB-01 NB.
                            cell = dcell.Value.ToString();
                            cell = cell.Replace(strSearch, strReplace);
                            dcell.Value = cell;
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        //検索
        private void SearchNextCell(DataGridView dv, string strSearch, string strColumn)
        {
            // The search starts one column to the right of the first selected cell, or at the
            // top-left when nothing is selected.
            int nRow = 0;
            int nCol = 0;

            if (dv.SelectedCells.Count > 0)
            {
                nRow = dv.SelectedCells[0].RowIndex;
                nCol = dv.SelectedCells[0].ColumnIndex;
                // Example: with the cell at row 4, column 2 selected, the search begins at row 4,
                // column 3.
                nCol++;
                if (nCol > dv.Columns.Count)
                {
                    nCol = 0;
                }
            }
            else
            {
                nRow = 0;
                nCol = 0;
            }

            // The search covers Rows.Count + 1 rows, starting at the current row and wrapping to
            // the top, so the current cell and the cells before it in its row are checked last,
            // once no other row matches.
            for (int irow = 0; irow <= dv.Rows.Count; irow++)
            {
                for (int icol = nCol; icol < dv.Columns.Count; icol++)
                {
                    if (dv.Columns[icol].HeaderText == strColumn || strColumn == "全て")
                    {
                        try
                        {
                            string cell = dv.Rows[nRow].Cells[icol].Value.ToString();
                            // Contains is an ordinal, case-sensitive test, so the search text must
                            // match letter case exactly. Cells with a null value throw in ToString
                            // and are skipped by the catch.
                            if (cell.Contains(strSearch))
                            {
                                // On a match, the previous selection is cleared and the found cell
                                // becomes both the only selected cell and the current cell, which
                                // brings it into view.
                                foreach (DataGridViewCell c in dv.SelectedCells)
                                {
                                    c.Selected = false;
                                }
                                dv.Rows[nRow].Cells[icol].Selected = true;
                                dv.CurrentCell = dv.Rows[nRow].Cells[icol];
                                return;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                // After the first row, the scan restarts at column 0. Subtracting RowCount wraps
                // the row index from past the last row back to 0.
                nCol = 0;
                nRow++;
                if (nRow > dv.RowCount - 1)
                {
                    nRow = nRow - dv.RowCount;
                }
            }
            // The message box appears only after the whole pass ends without a match.
            MessageBox.Show("検索条件に一致するデータは見つかりません。", "検索結果", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        //検索
        private void SearchAllCell(DataGridView dv, string strSearch, string strColumn)
        {
            int nRow = 0;
            int nCol = 0;


            // The earlier selection is removed, so afterwards only the new matches are selected.
            foreach (DataGridViewCell c in dv.SelectedCells)
            {
                c.Selected = false;
            }

            if (dv.SelectedCells.Count > 0)
            {
                nRow = dv.SelectedCells[0].RowIndex;
                nCol = dv.SelectedCells[0].ColumnIndex;
                nCol++;
                if (nCol > dv.Columns.Count)
                {
                    nCol = 0;
                }
            }
            else
            {
                nRow = 0;
                nCol = 0;
            }

            {
                {
                    {
                        int iRow, iCol;
                        String cell;
                        // Each match is selected without moving the current cell, and no message
                        // is shown when nothing matches. The pass covers Rows.Count rows and wraps
                        // past the last row back to row 0.
                        for (iRow = 0; iRow < dv.Rows.Count; iRow++)
                        {
                            for (iCol = nCol; iCol < dv.Columns.Count; iCol++)
                            {
                                if (dv.Columns[iCol].HeaderText == strColumn || strColumn == "全て")
                                {
                                    try
                                    {
                                        // The same column filter and case-sensitive Contains test
                                        // as SearchNextCell apply. Null values throw in ToString
                                        // and are skipped.
                                        cell = dv.Rows[nRow].Cells[iCol].Value.ToString();
                                        if (cell.Contains(strSearch))
                                        {
                                            dv.Rows[nRow].Cells[iCol].Selected = true;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }

                            }
                            nCol = 0;
                            nRow++;
                            if (nRow > dv.RowCount - 1)
                            {
                                nRow = nRow - dv.RowCount;
                            }
                        }
                    }
                }
            }
        }

        //検索
        private void SearchPrevCell(DataGridView dv, string strSearch, string strColumn)
        {
            // Mirrors SearchNextCell, moving left and up instead of right and down.
            int nRow =0;
            int nCol =0;

            if (dv.SelectedCells.Count > 0)
            {
                nRow = dv.SelectedCells[0].RowIndex;
                nCol = dv.SelectedCells[0].ColumnIndex;
                // Example: with the cell at row 4, column 2 selected, the search begins at row 4,
                // column 1. From column 0, it wraps to the last column of the same row.
                nCol--;
                if (nCol < 0)
                {
                    nCol = dv.Columns.Count-1;
                }
            }
            else
            {
                nRow = 0;
                nCol = 0;
            }

            // 現在の行は最後にもう一度、右側のセルまで調べる
            for (int i = 0; i <= dv.Rows.Count; i++)
            {
                // Columns are scanned from right to left, so the nearest match to the left of the
                // start is found first.
                for (int j = nCol; j >= 0 ; j--)
                {

                    if (dv.Columns[j].HeaderText == strColumn || strColumn == "全て")
                    {
                        try
                        {
                            string cell = dv.Rows[nRow].Cells[j].Value.ToString();
                            if (cell.Contains(strSearch))
                            {
                                foreach (DataGridViewCell c in dv.SelectedCells)
                                {
                                    c.Selected = false;
                                }
                                dv.Rows[nRow].Cells[j].Selected = true;
                                dv.CurrentCell = dv.Rows[nRow].Cells[j];
                                return;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                // Every row after the first is scanned from its last column.
                nCol = dv.Columns.Count - 1;
                nRow--;
                // Moving up past row 0 wraps to the last row, so every row is checked, and the
                // current row once more at the end.
                if (nRow < 0)
                {
                    nRow = dv.RowCount - 1;
                }
            }
            // As in the forward search, the message appears only after the full pass finds
            // nothing.
            MessageBox.Show("検索条件に一致するデータは見つかりません。", "検索結果", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

        }

        private void KittingDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        #region デザイン上、使用しているがコーディング不要のイベント

        private void cbDispMode_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void tabControl_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void KittingDataGridView_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void StoreDataGridView_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void MachineDataGridView_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void tabControl_Selected(object sender, TabControlEventArgs e)
        {
        }

        private void toolStripComplete_Click(object sender, EventArgs e)
        {

        }

        private void toolStripMessage_Click(object sender, EventArgs e)
        {

        }

        #endregion

    }
}

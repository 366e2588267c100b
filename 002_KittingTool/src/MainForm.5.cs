/*
 * Prints the kitting sheet, shows each device's kitting status in the grid, exports the grid to
 * CSV and holds the shared helpers these handlers use. MainForm handlers create a fresh
 * KittingCommonClass each time and use it to render Code 128 barcodes and to build file paths
 * under the project directory. All project paths come from one folder layout: Log, KittingSet,
 * Download, Connection and KittingConnection subfolders, with per-serial .ini/.dat/.start/.end
 * files inside them. The helpers also step IP addresses and numbered strings forward, keep a
 * five-slot recent-project list in the current user's registry and wrap native INI, encoding and
 * file-lock functions.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Collections.Specialized;

// 共通クラスを呼ぶ
using KittingTool;
using KittingIPEditControl;

namespace KittingTool
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Draws the whole sheet on a single page: a header line with the print time, a boxed
        /// title, two instruction lines, up to two columns of barcodes, then a boxed block of info
        /// lines. All positions are fixed offsets in page units from MarginBounds, so the layout
        /// only fits if the barcode and info counts stay small.
        /// </summary>
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Only used for GetBarcodeBitmap; the helper keeps no state, so a new instance per
            // page is enough.
            KittingCommonClass kittingClass = new KittingCommonClass();
            Rectangle colRect = e.MarginBounds;
            int Width2;
            Bitmap BarcodeImage;

            // Padding used for the title box, the column gap (space * 4 = 32) and the info-box
            // margins.
            float space = 8;
            Font LogFont = new Font("ＭＳ Ｐゴシック", 10, FontStyle.Regular);

            // タイトル用フォント
            Font font = new Font("ＭＳ Ｐゴシック", 16, FontStyle.Bold);

            //   描画の作成　 
            Graphics g = e.Graphics;

            // The header label sits at the top-left margin corner; the timestamp below is
            // right-aligned on the same line by subtracting its measured width from the right
            // margin.
            g.DrawString("初期キッティングパラメータ", LogFont, Brushes.Black, colRect.Left, colRect.Top);

            // 日時を記録する
            System.DateTime dt = System.DateTime.Now;
			// Parts are not zero-padded, so 9:05 prints as "9:5".
			string line1 = dt.Year.ToString() + "/" +
				dt.Month.ToString() + "/" +
				dt.Day.ToString() + " " +
				dt.Hour.ToString() + ":" +
				dt.Minute.ToString();

			e.Graphics.DrawString(line1,
				LogFont,
                Brushes.Black,
				e.MarginBounds.Right - e.Graphics.MeasureString(line1,LogFont).Width,
				e.MarginBounds.Top);

            // The title is drawn 40 units below the top margin, inset by space, and the blue box
            // below frames it from 8 units above that line.
            e.Graphics.DrawString(tbTitle.Text, font, Brushes.Black,
                e.MarginBounds.Left + space, e.MarginBounds.Top + 40);

            Pen myPen2 = new Pen(System.Drawing.Color.Blue, 3);
            // Box height is the measured title height plus space above and below, so a longer or
            // larger title still fits inside the border.
            e.Graphics.DrawRectangle(myPen2, e.MarginBounds.Left, e.MarginBounds.Top + 40 - space,
                e.MarginBounds.Width, e.Graphics.MeasureString(tbTitle.Text, font).Height + space * 2);

            // Both instruction lines sit at fixed offsets of 100 and 120 below the top margin,
            // inside the gap between the title box and the first barcode at +200.
            e.Graphics.DrawString("[スタート]>[プログラム]>[ユーティリティ]>[携帯端末構築ツール]を起動し、",
                LogFont, Brushes.Black, e.MarginBounds.Left + space, e.MarginBounds.Top + 100);
            e.Graphics.DrawString("以下のバーコードを読み込んでください。",
                LogFont, Brushes.Black, e.MarginBounds.Left + space, e.MarginBounds.Top + 120);
            
            // Column width for two barcode columns with a 32-unit gap; for example a 650-wide
            // margin gives (650 - 32) / 2 = 309.
            Width2 = (e.MarginBounds.Width - (int)(space * 4)) / 2;
            // m_EnableBarcode sets how many entries of strEnableBarcode are printed; each barcode
            // slot is 100 units tall.
            for (int i = 0; i < m_EnableBarcode; i++)
            {
                // Requested at column width and 60 units high; the bitmap is null when the text
                // cannot be encoded, and its real width follows the encoder's output, not Width2.
                BarcodeImage = kittingClass.GetBarcodeBitmap(strEnableBarcode[i].ToString(), Width2, 60);

                // 符号化できなかったバーコードは描かず、番号だけを印刷する
                if (i < 5)
                {
                    // Indexes 0 to 4 fill the left column at +200, +300 and so on; the number
                    // label goes 60 + space below each image.
                    if (BarcodeImage != null)
                        e.Graphics.DrawImage(BarcodeImage, e.MarginBounds.Left, e.MarginBounds.Top + 200 + i * 100);
                    // The label shows a 1-based number, so index 0 prints as 1.
                    e.Graphics.DrawString("バーコード番号：" + (i+1).ToString(), LogFont, 
                        Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top + 260 + space + i * 100);
                }
                else
                {
                    // Indexes 5 and up start again at the top of the right column, shifted by
                    // Width2 + 32; index 5 lands at +200 and index 9 at +600.
                    if (BarcodeImage != null)
                        e.Graphics.DrawImage(BarcodeImage, e.MarginBounds.Left + (Width2 + (int)(space * 4)),
                            e.MarginBounds.Top + 200 + (i - 5) * 100);
                    e.Graphics.DrawString("バーコード番号：" + (i+1).ToString(), LogFont, 
                        Brushes.Black, e.MarginBounds.Left + (Width2 + (int)(space * 4)), e.MarginBounds.Top + 260 + space + (i - 5) * 100);
                }
                // Each bitmap is disposed right after drawing, so only one barcode image is held
                // at a time.
                if (BarcodeImage != null)
                    BarcodeImage.Dispose();
            }
                
            // 情報印刷
            int PosY = e.MarginBounds.Top + 260 + (int)space + 530;
            // Info lines begin at Top + 798, below the fifth barcode row, and are spaced 16 units
            // apart.
            for (int i = 0; i < strInfoPrint.Count; i++)
            {
                // The first seven lines go in the left column; from index 7 they restart at PosY
                // in the right column, so at most fourteen lines fit beside each other.
                if (i < 7)
                {
                    e.Graphics.DrawString(strInfoPrint[i], LogFont, Brushes.Black, 
                        e.MarginBounds.Left + space, PosY + 16 * i);
                }
                else
                {
                    e.Graphics.DrawString(strInfoPrint[i], LogFont, Brushes.Black, 
                        e.MarginBounds.Left + (Width2 + (int)(space * 4)) + space, PosY + 16 * (i - 7));
                }
            }
            // Gray frame for the info block: it starts space above PosY and is 112 + 16 tall,
            // which is seven 16-unit lines plus padding.
            Pen myPen3 = new Pen(System.Drawing.Color.Gray, 1);
            e.Graphics.DrawRectangle(myPen3, e.MarginBounds.Left, PosY - space,
                e.MarginBounds.Width, 112 + space * 2);

            // 描画に使ったフォントとペンを解放する
            myPen2.Dispose();
            // The fonts and pens are created anew on every page, so they are disposed at the end
            // of each call.
            myPen3.Dispose();
            font.Dispose();
            LogFont.Dispose();
        }

        private void splitter1_SplitterMoving(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
        }

        private void splitter1_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
        }

        /// <summary>
        /// Opens the folder browser at the current root path and writes the chosen folder back only
        /// when the user confirms with OK; cancelling keeps the text unchanged.
        /// </summary>
        private void btnRootPath_Click(object sender, System.EventArgs e)
        {
            folderBrowserDialog1.Description = "公開フォルダを指定してください";
            folderBrowserDialog1.SelectedPath = tbRootPath.Text;
            if(folderBrowserDialog1.ShowDialog() ==
                System.Windows.Forms.DialogResult.OK )
            {//Windows XPでは、新しいフォルダボタンは表示されない
                tbRootPath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Opens the HELP/kitting_help.htm file under m_strCurrectFolder with xdg-open; the path is
        /// wrapped in quotes so folders containing spaces stay one argument.
        /// </summary>
        private void HowToWorkToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start("xdg-open", "\"" + Path.Combine(m_strCurrectFolder, "HELP", "kitting_help.htm") + "\"");
        }

        private void KittingSetWatcher_Changed(object sender, System.IO.FileSystemEventArgs e)
        {
        }

        /// <summary>
        /// Turns the Status column into an icon for each row, worked out from the row's SerialNo,
        /// the two date columns and whether the serial's .ini files exist in the project.
        /// </summary>
        private void KittingDataGridView_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            // 端末設定ファイルパス
            KittingCommonClass kittingClass = new KittingCommonClass();

            // Only Status cells of data rows are handled; header cells raise the event with
            // RowIndex -1 and are skipped.
            DataGridView dgv = (DataGridView)sender;
            if ((dgv.Columns[e.ColumnIndex].Name == "Status") && (e.RowIndex >= 0))
            {
                try
                {
                    // A null or non-string cell value makes this cast or a later .Length throw;
                    // the catch below logs it and the cell keeps its unformatted value.
                    string strSerialNo = (string)dgv["SerialNo", e.RowIndex].Value;
                    string kittingStartIniPath = kittingClass.GetKittingIniPath(m_strProjectDir, strSerialNo);

                    if (File.Exists(kittingStartIniPath)
                        && File.Exists(kittingClass.GetConnectionIniPath(m_strProjectDir, strSerialNo)))
                    {
                        // 開始日が設定されていれば連動している
                        string start_date = (string)dgv["KittingStartDate", e.RowIndex].Value;
                        string end_date = (string)dgv["KittingEndDate", e.RowIndex].Value;

                        // With the files present: a start date and an end date give KITTING_DONE,
                        // a start date without an end date gives KITTING_START, and no start date
                        // gives KITTING_NONE.
                        if (start_date.Length > 0)
                        {
                            // 終了日が設定されていれば完了
                            if (end_date.Length > 0)
                            {
                                e.Value = imageStatusList.Images[(int)dataStatusImage.KITTING_DONE];
                                // FormattingApplied stops the grid from formatting the image value
                                // any further.
                                e.FormattingApplied = true;
                            }
                            else
                            {
                                e.Value = imageStatusList.Images[(int)dataStatusImage.KITTING_START];
                                e.FormattingApplied = true;
                            }
                        }
                        else
                        {
                            e.Value = imageStatusList.Images[(int)dataStatusImage.KITTING_NONE];
                            e.FormattingApplied = true;
                        }
                    }
                    else
                    {
                        e.Value = imageStatusList.Images[(int)dataStatusImage.KITTING_INIT];
                        e.FormattingApplied = true;
                    }
                }
                catch (Exception except)
                {
                    // ログに補足情報を記録
                    LogAdd((int)KITTING.ERROR, "", except.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Writes every column and row of KittingDataTable to the chosen file as CSV, using column
        /// captions as the header row and CRLF after each line.
        /// </summary>
        private void btnExport_Click(object sender, System.EventArgs e)
        {
            // Nothing is written and nothing is logged when the save dialog is cancelled.
            if (saveCSVFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            DataTable dt = KittingDataSet.Tables["KittingDataTable"];

            string CsvFilename = saveCSVFileDialog.FileName;
            Encoding enc = Encoding.GetEncoding(932); //Shift_JIS
            // append is false, so an existing file at the chosen path is overwritten.
            StreamWriter writer = new StreamWriter(CsvFilename, false, enc);

            // lastColIndex is used so a comma goes between fields but never after the last field
            // of a line.
            int colCount = dt.Columns.Count;
            int lastColIndex = colCount - 1;

            // 見出を書き込む
            for (int i = 0; i < colCount; i++)
            {
                // ヘッダ行を取得
                string field = dt.Columns[i].Caption;

                // フィールド区切り文字（ダブルクォート）を変換
                if (field.IndexOf('"') > -1 || field.IndexOf(',') > -1 ||
                    field.IndexOf('\r') > -1 || field.IndexOf('\n') > -1 ||
                    field.StartsWith(" ") || field.StartsWith("\t") ||
                    field.EndsWith(" ") || field.EndsWith("\t"))
                {
                    // Fields with a quote, comma, CR or LF, or with leading or trailing spaces or
                    // tabs, are wrapped in quotes; inner quotes are doubled first, so a"b becomes
                    // "a""b".
                    if (field.IndexOf('"') > -1)
                    {
                        field = field.Replace("\"", "\"\"");
                    }
                    field = "\"" + field + "\"";
                }
                writer.Write(field);

                if (lastColIndex > i)
                {
                    writer.Write(',');
                }
            }

            // 改行
            writer.Write("\r\n");

            // 行を書き込む
            foreach (DataRow row in dt.Rows)
            {
                // Data rows use the same quoting as the header; row[i].ToString() turns DBNull
                // into an empty field.
                for (int i = 0; i < colCount; i++)
                {
                    // フィールドを取得
                    string field = row[i].ToString();

                    // フィールド区切り文字（ダブルクォート）を変換
                    if (field.IndexOf('"') > -1 || field.IndexOf(',') > -1 ||
                        field.IndexOf('\r') > -1 || field.IndexOf('\n') > -1 ||
                        field.StartsWith(" ") || field.StartsWith("\t") ||
                        field.EndsWith(" ") || field.EndsWith("\t"))
                    {
                        if (field.IndexOf('"') > -1)
                        {
                            field = field.Replace("\"", "\"\"");
                        }
                        field = "\"" + field + "\"";
                    }
                    writer.Write(field);

                    if (lastColIndex > i)
                    {
                        writer.Write(',');
                    }
                }
                // 改行
                writer.Write("\r\n");
            }

            // 閉じる
            writer.Close();

            // ログに補足情報を記録
            LogAdd((int)KITTING.NORMAL, "", CsvFilename + " にCSV形式で出力しました");
        }
    }

	/// <summary>
	/// 共通関数
	/// </summary>
    class IniFileHandler
	{
		/// <summary>
		/// Native imports of the kernel32 profile functions for reading and writing INI files;
		/// GetPrivateProfileString fills the StringBuilder up to nSize characters and returns the
		/// number of characters copied.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("KERNEL32.DLL")]
		public static extern uint GetPrivateProfileString(
			string lpAppName,
			string lpKeyName,
			string lpDefault,
			System.Text.StringBuilder lpReturnedString,
			uint nSize,
			string lpFileName);
        /// <summary>
        /// Binds the ANSI entry point to a byte buffer, so the caller gets the raw bytes of the
        /// value and decodes them itself.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringA")]
        public static extern uint GetPrivateProfileStringByByteArray(
            string lpAppName,
            string lpKeyName,
            string lpDefault,
            byte[] lpReturnedString,
            uint nSize,
            string lpFileName);
        /// <summary>
        /// Returns the key's integer value, or nDefault when the key is missing.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("KERNEL32.DLL")]
		public static extern uint GetPrivateProfileInt(
			string lpAppName,
			string lpKeyName,
			int nDefault,
			string lpFileName);
		/// <summary>
		/// Writes or replaces a single key in the given INI file.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("KERNEL32.DLL")]
		public static extern uint WritePrivateProfileString(
			string lpAppName,
			string lpKeyName,
			string lpString,
			string lpFileName);
	}

    /// <summary>
    /// 共通関数
    /// </summary>
    class KittingCommonClass
    {
        /// <summary>
        /// Imports from the project's native encoder libraries; the rest of the class wraps them
        /// together with path building, registry, increment and crypto helpers.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("KittingEncoder.dll")]
        static extern string CryptData(
            byte[] pData,
            uint cData
            );

        [System.Runtime.InteropServices.DllImport("KittingEncoder.dll")]
        static extern bool IsFileAlreadyOpen(string
            filename
            );

        /// <summary>
        /// The encoder fills dstData with packed bar bits and returns how many bytes it used, or 0
        /// on failure.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Code128Encoder.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        static extern uint MakeCode128Image(
            byte[] dstData,
            string srcData,
            bool CheckDigit
            );

        /// <summary>
        /// Renders a Code 128 bitmap one pixel column per bar bit, ret * 8 pixels wide and nHeight
        /// tall; returns null when the encoder returns 0.
        /// </summary>
        public Bitmap GetBarcodeBitmap(string str, int nWidth, int nHeight)
        {
            // At most 1024 encoded bytes fit here, which is 8192 pixel columns.
            byte[] retData = new byte[1024];

            uint ret = MakeCode128Image(retData, str, true);
            // 符号化できない文字列では 0 が返る
            if (ret == 0)
            {
                return null;
            }

            int Mgn = (int)(nWidth / (ret * 8));

            // Image width depends only on the encoded length; for example 20 bytes give a
            // 160-pixel-wide bitmap.
            Bitmap Img = new Bitmap((int)ret * 8, nHeight);

            for (int i = 0; i < ret; i++)
            {
                int iPos = i * 8;
                // Bits are read from most to least significant: j = 8 takes bit 7 into column iPos
                // + 0, so the byte 0xA0 gives black, white, black, then five white columns.
                for (int j = 8; j > 0; j--)
                {
                    byte B = (byte)(retData[i] >> (j - 1));
                    if ((B & 0x01) >= 1)
                    {
                        for (int k = 0; k < nHeight; k++)
                        {
                            // Each bit fills a whole column from top to bottom, so each bar has
                            // the full height.
                            Img.SetPixel(iPos + (8 - j), k, Color.Black);
                        }
                    }
                    else
                    {
                        for (int k = 0; k < nHeight; k++)
                        {
                            Img.SetPixel(iPos + (8 - j), k, Color.White);
                        }
                    }
                }
            }

            return Img;
        }

        // データソートロジック is for array
        public bool BubbleSort(ref DataGridViewCell[] pArrayCells)
        {
            // Makes one pass over adjacent pairs, swapping cells whose RowIndex is out of order,
            // and returns true if any swap happened; the array is only fully sorted after a pass
            // that returns false.
            bool bSwap = false;

            for (int i = 0; i < pArrayCells.Length - 1; i++)
            {
                if (pArrayCells[i].RowIndex > pArrayCells[i + 1].RowIndex)
                {
                    DataGridViewCell temp = pArrayCells[i];
                    pArrayCells[i] = pArrayCells[i + 1];
                    pArrayCells[i + 1] = temp;
                    bSwap = true;

                }
            }

            return (bSwap);
        }

        // 数値部分の文字列を加算する
        public string GetNextNumericString(string strValue)
        {
            // 0-9の文字列のIndexを取得
            char[] strs = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
            // Everything before the first digit is kept as a prefix and the rest is treated as the
            // number; a string with no digit comes back unchanged.
            int pos = strValue.IndexOfAny(strs);
            if (pos == -1)
            {
                return strValue;
            }

            string strMojiretsu = strValue.Substring(0, pos);
            // The tail must be entirely numeric: "PC009" splits into "PC" and "009", while "A12b"
            // fails to parse and is returned unchanged.
            string strSuuji = strValue.Substring(pos, strValue.Length - pos);

            // 数値スト来ﾝｸとして使われているかの確認
            double check;
            try
            {
                // The Double.Parse check rejects non-numeric tails; a decimal such as "1.5" passes
                // it but makes Convert.ToInt32 throw, and a value above Int32 range overflows;
                // both are caught and the input is returned unchanged.
                check = Double.Parse(strSuuji);

                // 加算させる
                int nSuuji = Convert.ToInt32(strSuuji);
                // The result is zero-padded to at least the original digit count: "009" becomes
                // "010", and "99" becomes "100" because D2 only sets a minimum width.
                nSuuji++;

                // もとの数値スト来ﾝｸに戻す
                string GetString = nSuuji.ToString("D" + strSuuji.Length.ToString());

                // 元の文字列に数値スト来ﾝｸを連結
                string strRetValue = strMojiretsu + GetString;

                return strRetValue;
            }
            catch
            {
            }
            return strValue;
        }

        // IPアドレスの形式でなかった場合は通常の文字列に処理するようにする
        public string GetNextIPAddress(string strValue)
        {
            // Adds one to a dotted four-part address with carry; input that is not four integer
            // parts is incremented as a plain numbered string.
            int[] nIP = new int[4];
            string[] strIP;
            string GetString;

            string strSrcIPValue = strValue; 
            // For example "host1" has one part and becomes "host2" through GetNextNumericString.
            strIP = strSrcIPValue.Split('.');

            // 文字列が分割出来なかった場合には数値としてみてみる
            if (strIP.Length != 4)
            {
                return GetNextNumericString(strValue);
            }

            int i = 0;
            foreach (string str in strIP)
            {
                // 数値でなければIPアドレスではないので通常の文字列として処理する
                if (!int.TryParse(str, out nIP[i]))
                {
                    return GetNextNumericString(strValue);
                }
                i++;
            }

            // 加算させる
            nIP[3]++;

            if (nIP[3]>254)
            {
                nIP[3] = 0;
                nIP[2]++;
            }

            if (nIP[2]>254)
            {
                nIP[2] = 0;
                nIP[1]++;
            }

            if (nIP[1]>254)
            {
                nIP[1] = 0;
                nIP[0]++;
            }

            // Once the carry pushes the first part past 254 there is no next address and an empty
            // string is returned.
            if (nIP[0] > 254)
            {
                return "";
            }

            // もとの数値文字列に戻す
            GetString = nIP[0].ToString() + "." + nIP[1].ToString()
                + "." + nIP[2].ToString() + "." + nIP[3].ToString();

            return GetString;
        }

        // プロジェクトレジストリの取得
        public StringCollection GetRecentProject()
        {
            // 返却用
            StringCollection mRrecentProjectCollection = new StringCollection();

            // レジストリの読み込み
            Microsoft.Win32.RegistryKey RecentProject;
            // CreateSubKey opens the key or creates it if it is missing, so on first run it
            // returns an empty key rather than nothing.
            RecentProject
                = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\DORDARIO\KittingTool");

            if (RecentProject == (Microsoft.Win32.RegistryKey)null)
            {
                // エラーならそのまま返却
                return mRrecentProjectCollection;
            }

            // Up to five projects are read from the values "0001" to "0005" in order; missing or
            // empty values are skipped, so the list can be shorter than five.
            for (int i = 1; i <= 5; i++)
            {
                // レジストリのKEY嚢
                string strKeyName;
                strKeyName = i.ToString("D4");

                // 各レジストリの取得
                string strValue;
                strValue = (string)RecentProject.GetValue(strKeyName);

                // ローカル変数に格納（値のないキーは読み飛ばす）
                if (!string.IsNullOrEmpty(strValue))
                {
                    // 引加で格納
                    mRrecentProjectCollection.Add(strValue);
                }
            }
            // The list order is the registry slot order, and AddRecentProject depends on this when
            // it rewrites the slots.
            RecentProject.Close();

            // 返却用の構造体
            return mRrecentProjectCollection;

        }

        // 以前使用したプロジェクト一覧を取得
        public void AddRecentProject(string strProjectPath)
        {
            // プロジェクトレジストリの取得
            StringCollection strRecentProject = GetRecentProject();

            // ひとまず同じものを削除する
            foreach (string str in strRecentProject)
            {
                // Takes out any entry equal to the new path ignoring case, then puts the path in
                // front, so re-adding a project moves it to the top without duplicates.
                if (str != null)
                {
                    if (str.ToLower() == strProjectPath.ToLower())
                    {
                        strRecentProject.Remove(str);
                        // Removing from the collection during foreach would break the enumerator,
                        // so the loop stops after the first match.
                        break;
                    }
                }
            }

            // 引加で格納
            strRecentProject.Insert(0, strProjectPath);

            // レジストリの書きﾝみ
            Microsoft.Win32.RegistryKey RecentProject;
            RecentProject
                = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\DORDARIO\KittingTool");

            if (RecentProject == (Microsoft.Win32.RegistryKey)null)
            {
                // エラーならそのまま返却
                return;
            }

            // Only the first five entries are written back: adding F to A,B,C,D,E stores F,A,B,C,D
            // and drops E.
            for (int i = 1; i <= 5; i++)
            {
                // レジストリのKEY嚢
                string strKeyName;
                strKeyName = i.ToString("D4");

                // 各レジストリの取得

                try
                {
                    string strValue;
                    // With fewer than five entries the index goes out of range; the catch writes
                    // an empty string so a leftover project does not stay in that slot.
                    strValue = strRecentProject[i - 1];

                    // ローカル変数に格納
                    RecentProject.SetValue(strKeyName, strValue);

                }
                catch
                {
                    // ローカル変数に格納
                    RecentProject.SetValue(strKeyName, "");
                }
            }
            RecentProject.Close();
        }

        // 端末構築フォルダを開く
        public void OpenKittingRootFolder(string strDir)
        {
            // The folder opens with the desktop's default handler through xdg-open; the quotes
            // keep paths with spaces as one argument, and the other Open methods work the same way
            // on their derived paths.
            System.Diagnostics.Process.Start("xdg-open", "\"" + strDir + "\"");
        }

        // 端末構築フォルダを開く
        public void OpenKittingConnectionFolder(string strDir)
        {
            string strKittingPath = GetKittingConnectionPath(strDir);
            System.Diagnostics.Process.Start("xdg-open", "\"" + strKittingPath + "\"");
        }

        // 端末構築フォルダを開く
        public void OpenKittingSetFolder(string strDir)
        {
            string strKittingPath = GetKittingSetPath(strDir);
            System.Diagnostics.Process.Start("xdg-open", "\"" + strKittingPath + "\"");
        }

        // 端末構築フォルダを開く
        public void OpenConnectionFolder(string strDir)
        {
            string strKittingPath = GetConnectionPath(strDir);
            System.Diagnostics.Process.Start("xdg-open", "\"" + strKittingPath + "\"");
        }

        // 端末構築フォルダを開く
        public void OpenDownloadFolder(string strDir)
        {
            string strKittingPath = GetDownloadPath(strDir);
            System.Diagnostics.Process.Start("xdg-open", "\"" + strKittingPath + "\"");
        }

        // 端末構築フォルダを開く
        public void OpenKittingMoUpdateFolder(string strDir)
        {
            string strKittingPath = GetKittingMoUpdatePath(strDir);
            System.Diagnostics.Process.Start("xdg-open", "\"" + strKittingPath + "\"");
        }

        // 端末構築フォルダを開く
        public void OpenMoUpdateFolder(string strDir)
        {
            string strKittingPath = GetMoUpdatePath(strDir);
            System.Diagnostics.Process.Start("xdg-open", "\"" + strKittingPath + "\"");
        }

        // 端末構築フォルダを開く
        public void OpenLogFolder(string strDir)
        {
            string strKittingPath = GetLoggingPath(strDir);
            System.Diagnostics.Process.Start("xdg-open", "\"" + strKittingPath + "\"");
        }

        // 拡嚢子を持ったファイルの数を得る
        public int GetEnumFileCount(string strDir, string strExtention)
        {
            // strExtention is used as a search pattern such as "*.ini", and only the top folder is
            // searched.
            int RetCount = 0;
            string[] filenames = Directory.GetFiles(strDir, strExtention);
            foreach (string fn in filenames)
            {
                RetCount++;
            }
            return RetCount;
        }

        // ログパスを取得
        public string GetLoggingPath(string strDir)
        {
            // The path helpers below only join names with Path.Combine and never check that the
            // folders or files exist.
            string strPath = Path.Combine(strDir, @"Log");
            return strPath;
        }

        // 端末設定パスを取得
        public string GetKittingSetPath(string strDir)
        {
            string strPath = Path.Combine(strDir, @"KittingSet");
            return strPath;
        }

        // ダウンロードパスを取得
        public string GetDownloadPath(string strDir)
        {
            string strPath = Path.Combine(strDir, @"Download");
            return strPath;
        }

        // 端末構築パスを取得
        public string GetKittingMoUpdatePath(string strDir)
        {
            // This and GetMoUpdatePath return the project directory itself, so their Open methods
            // open the project root.
            return strDir;
        }

        // 端末構築パスを取得
        public string GetMoUpdatePath(string strDir)
        {
            return strDir;
        }

        // 端末構築パスを取得
        public string GetConnectionPath(string strDir)
        {
            string strPath = Path.Combine(strDir, @"Connection");
            return strPath;
        }

        // 端末構築パスを取得
        public string GetKittingConnectionPath(string strDir)
        {
            string strPath = Path.Combine(strDir, @"KittingConnection");
            return strPath;
        }

        // シリアル番号復号機のパスを取得
        public string GetMachineCodeFilePath(string strDir)
        {
            // A folder counts as a project only if KittingParams.xml exists; the other XML names
            // here are fixed files in the project root.
            string strPath = Path.Combine(strDir, @"MachineCode.xml");
            return strPath;
        }

        // 初期キッティング情報格納ﾌｧ膨ﾙパスを取得
        public string GetKittingParamsFilePath(string strDir)
        {
            string strPath = Path.Combine(strDir, @"KittingParams.xml");
            return strPath;
        }

        // 初期ベースコード格納ﾌｧ膨ﾙパスを取得
        public string GetBaseCodeFilePath(string strDir)
        {
            string strPath = Path.Combine(strDir, @"BaseCode.xml");
            return strPath;
        }

        // プロジェクトキッティング格納ﾌｧ膨ﾙパスを取得
        public string GetKittingDataFilePath(string strDir)
        {
            string strPath = Path.Combine(strDir, @"KittingData.xml");
            return strPath;
        }

        // 端末構築格納ﾌｧ膨ﾙパスを取得
        public string GetKittingConnectionWlancfgPath(string strDir)
        {
            // wlancfg.ini sits next to the per-serial .ini files, so the delete helpers below have
            // to skip it.
            string strPath = GetKittingConnectionPath(strDir);
            strPath = Path.Combine(strPath, @"wlancfg.ini");
            return strPath;
        }

        // 端末構築格納ﾌｧ膨ﾙパスを取得
        public string GetKittingIniPath(string strDir, string strSerial)
        {
            // Per-serial names are made by appending an extension to the serial: serial ABC gives
            // KittingConnection/ABC.ini, and the Set variants give KittingSet/ABC.ini, .start and
            // .end.
            string strPath = GetKittingConnectionPath(strDir);
            strPath = Path.Combine(strPath, strSerial + @".ini");
            return strPath;
        }

        // 端末構築格納ﾌｧ膨ﾙパスを取得
        public string GetKittingDatPath(string strDir, string strSerial)
        {
            string strPath = GetKittingConnectionPath(strDir);
            strPath = Path.Combine(strPath, strSerial + @".dat");
            return strPath;
        }

        // 端末構築格納ﾌｧ膨ﾙパスを取得
        public string GetKittingSetIniPath(string strDir, string strSerial)
        {
            string strPath = GetKittingSetPath(strDir);
            strPath = Path.Combine(strPath, strSerial + @".ini");
            return strPath;
        }

        // 端末構築格納ﾌｧ膨ﾙパスを取得
        public string GetKittingSetStartPath(string strDir, string strSerial)
        {
            string strPath = GetKittingSetPath(strDir);
            strPath = Path.Combine(strPath, strSerial + @".start");
            return strPath;
        }

        // 端末構築格納ﾌｧ膨ﾙパスを取得
        public string GetKittingSetEndPath(string strDir, string strSerial)
        {
            string strPath = GetKittingSetPath(strDir);
            strPath = Path.Combine(strPath,strSerial + @".end");
            return strPath;
        }

        // 端末構築格納ﾌｧ膨ﾙパスを取得
        public string GetConnectionWlancfgPath(string strDir)
        {
            string strPath = GetConnectionPath(strDir);
            strPath = Path.Combine(strPath, @"wlancfg.ini");
            return strPath;
        }

        // 端末構築格納ﾌｧ膨ﾙパスを取得
        public string GetConnectionIniPath(string strDir, string strSerial)
        {
            string strPath = GetConnectionPath(strDir);
            strPath = Path.Combine(strPath, strSerial + @".ini");
            return strPath;
        }

        // 端末構築ﾌｧ膨ﾙ削除
        public void DelKittingConnectionIni(string strDir)
        {
            // Deletes every .ini in KittingConnection except wlancfg.ini; the lowercased
            // comparison works because GetFiles returns paths built from the same strDir.
            string[] filenames = Directory.GetFiles(GetKittingConnectionPath(strDir), "*.ini");
            foreach (string fn in filenames)
            {
                // wlancfgファイルは除去する
                if (fn.ToLower() != GetKittingConnectionWlancfgPath(strDir).ToLower())
                {
                    // A locked or read-only file makes File.Delete throw, and the remaining files
                    // are left as they are.
                    File.Delete(fn);
                }
            }
        }

        // 端末構築ﾌｧ膨ﾙ削除
        public void DelConnectionIni(string strDir)
        {
            // Same rule for the Connection folder: per-serial .ini files go, wlancfg.ini stays.
            string[] filenames = Directory.GetFiles(GetConnectionPath(strDir), "*.ini");
            foreach (string fn in filenames)
            {
                // wlancfgファイルは除去する
                if (fn.ToLower() != GetConnectionWlancfgPath(strDir).ToLower())
                {
                    File.Delete(fn);
                }
            }
        }

        // ファイルが使われているか
        public bool IsFileOpened(string strFilename)
        {
            // CRT関数ラ们パーのIsFileAlreadyOpen固定
            return IsFileAlreadyOpen(strFilename);
        }

        // IPアドレスを16進数に変換
        public string ExchangeIPTo16(string strIPAddr)
        {
            int[] nIP = new int[4];
            string[] strIP;
            string strSrcIPValue = strIPAddr; 

            strIP = strSrcIPValue.Split('.');

            // 文字列が分割出来なかった場合は空文字を返す
            if (strIP.Length != 4)
            {
                return "";
            }

            int i = 0;
            foreach (string str in strIP)
            {
                // 0～255の数値でなければIPアドレスではないので空文字を返す
                if (!byte.TryParse(str, out _))
                {
                    return "";
                }
                // byte.TryParse above already limits each part to 0 to 255, so each part becomes
                // exactly two hex digits.
                nIP[i] = Convert.ToInt32(str);
                i++;
            }

            string ret = string.Format("{0:X2}", nIP[0]) + string.Format("{0:X2}", nIP[1])
                + string.Format("{0:X2}", nIP[2]) + string.Format("{0:X2}", nIP[3]);

            return ret;
        }

        // ファイルの更新日時を取得
        public string GetLastWriteTime(string strFilePath)
        {
            string strDateTime;
            // A missing file gives an empty string instead of an exception.
            if (File.Exists(strFilePath) == false)
            {
                return "";
            }

            // 生成日時
            DateTime current =
                System.IO.File.GetLastWriteTime(strFilePath);

            // Local time with year padded to four digits, other parts padded to two, each followed
            // by its Japanese unit.
            strDateTime = String.Format("{0,0:D4}", current.Year) + "年" + String.Format("{0,0:D2}", current.Month) + "月" + String.Format("{0,0:D2}", current.Day) + "日" + " " +
                String.Format("{0,0:D2}", current.Hour) + "時" + String.Format("{0,0:D2}", current.Minute) + "分" + String.Format("{0,0:D2}", current.Second) + "秒";
            return strDateTime;
        }

        // 文字を暗号化（予備）
        private static byte[] ResizeBytesArray(byte[] bytes, int newSize)
        {
            // Fits a byte array to newSize: shorter input is copied and zero-padded, longer input
            // is folded in by XOR, so with 10 bytes into 8, bytes 8 and 9 are XORed into positions
            // 0 and 1.
            byte[] newBytes = new byte[newSize];
            if (bytes.Length <= newSize)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    newBytes[i] = bytes[i];
                }
            }
            else
            {
                int j = 0;
                for (int i = 0; i < bytes.Length; i++)
                {
                    newBytes[j++] ^= bytes[i];
                    if (j >= newBytes.Length)
                    {
                        j = 0;
                    }
                }
            }
            return newBytes;
        }

        // 文字を暗号化（予備）
        public string EncodeToCrypt(string str)
        {
            // C++で暗号化
            byte[] utf8Str = System.Text.Encoding.Default.GetBytes(str);
            // The native CryptData call does the encoding and returns the result as a string.
            string macStr = CryptData(utf8Str, (uint)(str.Length));
            return macStr;
        }

        // 文字を復号化（予備）
        public string DecodeFromCrypt(string str)
        {
            // Decrypts base64 DES ciphertext back into a UTF-8 string; key and IV are both derived
            // from the same passphrase bytes by ResizeBytesArray.
            System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider();
            byte[] passphrase = System.Text.Encoding.UTF8.GetBytes("<CRYPT_PASSPHRASE>");
            // des.Key.Length and des.IV.Length give the sizes DES needs, so the passphrase length
            // does not have to match them.
            des.Key = ResizeBytesArray(passphrase, des.Key.Length);
            des.IV = ResizeBytesArray(passphrase, des.IV.Length);

            // base64にconvertして返す
            byte[] base64 = Convert.FromBase64String(str);
            // Malformed base64 makes FromBase64String throw before any stream is opened, and a
            // wrong key or bad padding throws during ReadToEnd.
            System.IO.MemoryStream encryptedKey = new System.IO.MemoryStream(base64);
            System.Security.Cryptography.CryptoStream decryptedStream = new System.Security.Cryptography.CryptoStream(encryptedKey,
                des.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Read);
            System.IO.StreamReader sr = new System.IO.StreamReader(decryptedStream, System.Text.Encoding.UTF8);
            string strRetDecrypt = sr.ReadToEnd();

            sr.Close();
            decryptedStream.Close();
            encryptedKey.Close();

            return strRetDecrypt;
        }

        ///-----------------------------------------------
        /// プロジェクトの存在確認
        ///-----------------------------------------------
        public bool IsKittingProject(string strDir)
        {
            // An empty path is never a project, even if a KittingParams.xml happens to exist in
            // the working directory.
            if (strDir.Length == 0)
            {
                return false;
            }

            if (File.Exists(GetKittingParamsFilePath(strDir)))
            {
                return true;
            }
            return false;
        }

        ///-----------------------------------------------
        /// プロジェクトの新頓ﾛ
        /// フォルダ生成まで
        ///-----------------------------------------------
        public bool CreateNewProject(string strDir)
        {
            // An existing project is left untouched and counts as success; otherwise the five
            // subfolders are created, and KittingParams.xml is not written here, so
            // IsKittingProject stays false until it is written elsewhere.
            if (IsKittingProject(strDir) == false)
            {
                // ディレクトリ生成
                try
                {
                    // CreateDirectory also creates missing parent folders and does nothing for
                    // folders that already exist, so a half-built project can be completed by
                    // calling this again.
                    Directory.CreateDirectory(GetLoggingPath(strDir));
                    Directory.CreateDirectory(GetKittingSetPath(strDir));
                    Directory.CreateDirectory(GetDownloadPath(strDir));
                    Directory.CreateDirectory(GetConnectionPath(strDir));
                    Directory.CreateDirectory(GetKittingConnectionPath(strDir));
                }
                catch (Exception e)
                {
                    // The first folder that fails stops the rest; the error is shown in a message
                    // box and false is returned, and folders already created stay in place.
                    System.Windows.Forms.MessageBox.Show(
                        e.Message, "端末構築ツール", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return (false);
                }
            }
            return (true);
        }
    }
}

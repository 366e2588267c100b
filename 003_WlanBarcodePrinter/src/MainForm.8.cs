/*
 * Prints one or more pages for each data row in m_drPrintArray, driven by the PrintDocument
 * PrintPage event. printDocument_PrintPage first lays out any pages before m_FromPage on a
 * throwaway bitmap. It then hands the real page to printDocument_PrintPageRow, which picks a
 * layout by the row's format and advances the shared row, page-in-row and overall page counters.
 * The version 2 layout builds a set of "W2"-prefixed barcode strings and a text summary from the
 * row's cells, then draws them. The counters m_nPrintingRow, m_nCurPageNumber, m_CurrentPage and
 * m_bLastPage live in the form, so only one print or preview may run at a time. They are reset
 * after the last page. The remaining helpers work out page counts, barcodes and summary lines per
 * page, and how many barcode parts each settings section of the current row needs.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

using System.Management;
using System.IO.Ports;
using WlanBarcodePrinter.Properties;

namespace WlanBarcodePrinter
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// 印刷ページ処理。Lays out one page of m_drPrintArray[m_nPrintingRow] per call. Pages
		/// before m_FromPage are laid out on a scratch bitmap only, so the positions move on
		/// without output; printing stops after m_ToPage. The positions are back at their start
		/// values when the last page is done.
		/// </summary>
		private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
            // Each pass through printDocument_PrintPageRow increments m_CurrentPage, so this loop
            // ends on reaching m_FromPage or on running out of rows. For example, with m_FromPage
            // 3, pages 1 and 2 are laid out here and page 3 goes to the printer.
            while (m_CurrentPage < m_FromPage && m_nPrintingRow < m_drPrintArray.Length)
            {
                // A 1×1 bitmap only supplies a Graphics to draw into. The real margin and page
                // bounds are passed on so that skipped pages split and advance exactly as printed
                // ones would.
                using (Bitmap scratch = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(scratch))
                {
                    // The skipped page's row and page counters advance just as for a printed page,
                    // which is what moves the position forward.
                    printDocument_PrintPageRow(sender, new PrintPageEventArgs(g, e.MarginBounds, e.PageBounds, e.PageSettings));
                }
            }
            // The skip loop may have used up every row, and then nothing is drawn on this call.
            if (m_nPrintingRow < m_drPrintArray.Length)
            {
                printDocument_PrintPageRow(sender, e);
            }
            // 総ページ数計算のときはページ数を数える
            if (printDocument.PrintController is PreviewPrintController)
            {
                // m_CurrentPage has already been advanced past the page just laid out, so
                // subtracting one gives the number of pages done so far. The value left after the
                // final call is the total.
                m_nTotalPageNumber = m_CurrentPage - 1;
            }
            // More pages are requested only while rows remain and the next overall page number is
            // inside the range. With m_ToPage 2, after page 2 m_CurrentPage is 3, so printing
            // stops.
            e.HasMorePages = (m_nPrintingRow < m_drPrintArray.Length && m_CurrentPage <= m_ToPage);
            if (!e.HasMorePages)
            {
                // Resetting here lets a later preview or print start again from the first row and
                // first page.
                m_nPrintingRow = 0;
                m_nCurPageNumber = 1;
                m_bLastPage = true;
                m_CurrentPage = 1;
            }
		}

		/// <summary>
		/// The layout follows the row's format version: 3 is V3, 4 is V4 and the rest V2. V2 is
		/// always one page and never sets bLastPage, so it is preset to true.
		/// </summary>
		private void printDocument_PrintPageRow(object sender, PrintPageEventArgs e)
		{
            // The row at m_nPrintingRow is read again by the layout methods, so this index must
            // not change before they return.
            DataRow row = m_drPrintArray[m_nPrintingRow];
            m_bLastPage = true;
            switch (convertFormat(row["Format"].ToString()))
            {
                case "3":
                    // The row number passed on is 1-based, while m_nPrintingRow stays 0-based.
                    printDocument_PrintPageV3(sender, e, m_nCurPageNumber, ref m_bLastPage, m_bInfoPrint, m_nPrintingRow + 1);
                    break;
                case "4":
                    printDocument_PrintPageV4(sender, e, m_nCurPageNumber, ref m_bLastPage, m_bInfoPrint, m_nPrintingRow + 1);
                    break;
                default:
                    printDocument_PrintPageV2(sender, e, m_nCurPageNumber, ref m_bLastPage, m_bInfoPrint, m_nPrintingRow + 1);
                    break;
            }
            // On a row's last page the next call moves to the next row and restarts the
            // page-in-row count. Otherwise the same row is laid out again with the next sub-page
            // number.
            if (m_bLastPage)
            {
                m_nPrintingRow++;
                m_nCurPageNumber = 1;
            }
            else
            {
                m_nCurPageNumber++;
            }
            // m_CurrentPage counts pages across all rows and is what the m_FromPage and m_ToPage
            // checks compare against.
            m_CurrentPage++;
		}

		/// <summary>
		/// Lays out the current row as one version 2 page. Each barcode string starts with "W2",
		/// then the total barcode count and its own 1-based index, both as two hex digits, then its
		/// fields. The summary text goes into fixed numbered slots that the drawing code places
		/// into three columns.
		/// </summary>
		private void printDocument_PrintPageV2(object sender, PrintPageEventArgs e, int curPageNumber, ref bool bLastPage, bool bInfoPrint, int nRow)
		{
            DataRow row = m_drPrintArray[m_nPrintingRow];
            KittingCommonClass kittingCommonClass = new KittingCommonClass();
            // Slot numbers decide where each summary line is drawn: 0–12 go in the first column,
            // 13–25 in the second and 26–32 in the third. Slot 33 is drawn as a wrapped box.
            StringBuilder[] infoLines = new StringBuilder[50];
            // Only the first m_nBarcodesPerPage builders are created here, and the drawing loop at
            // the end reads the same number of entries.
            StringBuilder[] barcodeLines = new StringBuilder[22];
            for (int index = 0; index < m_nBarcodesPerPage; index++)
            {
                barcodeLines[index] = new StringBuilder(1024);
            }
            for (int i = 0; i < 50; i++)
            {
                infoLines[i] = new StringBuilder(1024);
            }
            string encryptedKey = kittingCommonClass.EncodeToCrypt(row["KEY"].ToString());
            // There are 14 fixed barcodes plus one for every 16 characters of the encrypted key,
            // rounded up. A 40-character key gives 40/16 = 2, plus 14 makes 16; the remainder of 8
            // adds one, for 17 in total.
            int barcodeCount = encryptedKey.Length / 16 + 14;
            if (encryptedKey.Length % 16 != 0)
            {
                barcodeCount++;
            }
            infoLines[0].Append(Resources.FormatVersion + "2.00");
            // With 17 barcodes, the first header is "W2" followed by "11" and "01".
            barcodeLines[0].AppendFormat("W2{0:X2}{1:X2}", barcodeCount, 1);
            // An empty conversion result is treated as no fixed address. The barcode then gets
            // eight zeros and the summary shows DHCP.
            string hexAddress = kittingCommonClass.ExchangeIPTo16(row["IP"].ToString());
            if (string.IsNullOrEmpty(hexAddress))
            {
                hexAddress = "00000000";
                infoLines[2].Append(Resources.IPADDRESS + "DHCP");
            }
            else
            {
                infoLines[2].AppendFormat("{0}{1}", Resources.IPADDRESS, row["IP"].ToString());
            }
            barcodeLines[0].Append(hexAddress);
            // Flag cells are compared with the text "True". Any other text, including an empty
            // cell, writes "0" and shows OFF.
            if (row["Power"].ToString() == "True")
            {
                barcodeLines[0].Append("1");
                infoLines[23].Append(Resources.Power + "ON");
            }
            else
            {
                barcodeLines[0].Append("0");
                infoLines[23].Append(Resources.Power + "OFF");
            }
            if (row["PowerSave"].ToString() == "True")
            {
                barcodeLines[0].Append("1");
                infoLines[24].Append(Resources.PowerSave + "ON");
            }
            else
            {
                barcodeLines[0].Append("0");
                infoLines[24].Append(Resources.PowerSave + "OFF");
            }
            barcodeLines[0].Append(row["Kind"].ToString());
            // The display text comes from the matching Value in the option table. If no row
            // matches, summary slot 25 stays empty but the raw Kind value is still in the barcode.
            foreach (DataRow optionRow in dataOptionSet.Tables["Kind"].Rows)
            {
                if (optionRow["Value"].ToString() == row["Kind"].ToString())
                {
                    infoLines[25].AppendFormat("{0}{1}", Resources.Standard, optionRow["Status"].ToString());
                    break;
                }
            }
            // The RSSI cell is written as two hex digits, and the summary shows it with a minus
            // sign. For example, 70 is written as "46" and shown as "-70dBm". Convert.ToInt32
            // throws FormatException on text that is not a number, including an empty cell.
            barcodeLines[0].AppendFormat("{0:X2}", Convert.ToInt32(row["RSSI"].ToString()));
            infoLines[26].AppendFormat("{0}-{1}dBm", Resources.RSSI, row["RSSI"].ToString());
            barcodeLines[0].AppendFormat("{0:X2}", Convert.ToInt32(row["Sequrity"].ToString()));
            foreach (DataRow optionRow in dataOptionSet.Tables["Sequrity"].Rows)
            {
                if (optionRow["Value"].ToString() == row["Sequrity"].ToString())
                {
                    infoLines[15].AppendFormat("{0}{1}", Resources.Security, optionRow["Status"].ToString());
                    break;
                }
            }
            // The key index takes one hex digit. When IsEnableCell reports the cell as off, the
            // digit "1" is written and the summary shows only the label.
            if (IsEnableCell(row, "WPAKeyIndex"))
            {
                barcodeLines[0].AppendFormat("{0:X1}", Convert.ToInt32(row["WPAKeyIndex"].ToString()));
                infoLines[17].AppendFormat("{0}{1}", Resources.KeyIndex, row["WPAKeyIndex"].ToString());
            }
            else
            {
                barcodeLines[0].Append("1");
                infoLines[17].AppendFormat(Resources.KeyIndex);
            }
            // Barcode 2 carries the user name text exactly as entered, with no conversion.
            barcodeLines[1].AppendFormat("W2{0:X2}{1:X2}", barcodeCount, 2);
            barcodeLines[1].AppendFormat("{0}", row["UserName"].ToString());
            infoLines[1].AppendFormat("{0}{1}", Resources.UserName, row["UserName"].ToString());
            barcodeLines[2].AppendFormat("W2{0:X2}{1:X2}", barcodeCount, 3);
            hexAddress = kittingCommonClass.ExchangeIPTo16(row["Mask"].ToString());
            // The mask falls back to FFFFFF00 when the conversion is empty or the cell is off. In
            // that case the summary shows only the label.
            if (string.IsNullOrEmpty(hexAddress) || !IsEnableCell(row, "Mask"))
            {
                hexAddress = "FFFFFF00";
                infoLines[3].AppendFormat(Resources.SubMask);
            }
            else
            {
                infoLines[3].AppendFormat("{0}{1}", Resources.SubMask, row["Mask"].ToString());
            }
            barcodeLines[2].Append(hexAddress);
            // A missing or disabled gateway is written as eight zeros.
            hexAddress = kittingCommonClass.ExchangeIPTo16(row["GateWay"].ToString());
            if (string.IsNullOrEmpty(hexAddress) || !IsEnableCell(row, "GateWay"))
            {
                hexAddress = "00000000";
                infoLines[4].AppendFormat(Resources.DefaultGateway);
            }
            else
            {
                infoLines[4].AppendFormat("{0}{1}", Resources.DefaultGateway, row["GateWay"].ToString());

            }
            barcodeLines[2].Append(hexAddress);
            barcodeLines[3].AppendFormat("W2{0:X2}{1:X2}", barcodeCount, 4);
            // Barcode 4 holds both DNS addresses as eight hex digits each, with zeros for a blank
            // entry. The summary always shows the raw cell text, even when it is blank.
            hexAddress = kittingCommonClass.ExchangeIPTo16(row["DNS1"].ToString());
            if (string.IsNullOrEmpty(hexAddress))
            {
                hexAddress = "00000000";
            }
            barcodeLines[3].Append(hexAddress);
            infoLines[5].AppendFormat("DNS1:{0}", row["DNS1"].ToString());
            hexAddress = kittingCommonClass.ExchangeIPTo16(row["DNS2"].ToString());
            if (string.IsNullOrEmpty(hexAddress))
            {
                hexAddress = "00000000";
            }
            barcodeLines[3].Append(hexAddress);
            infoLines[6].AppendFormat("DNS2:{0}", row["DNS2"].ToString());
            barcodeLines[4].AppendFormat("W2{0:X2}{1:X2}", barcodeCount, 5);
            // Barcode 5 has the same layout as barcode 4, holding the two WINS addresses.
            hexAddress = kittingCommonClass.ExchangeIPTo16(row["WINS1"].ToString());
            if (string.IsNullOrEmpty(hexAddress))
            {
                hexAddress = "00000000";
            }
            barcodeLines[4].Append(hexAddress);
            infoLines[7].AppendFormat("WINS1:{0}", row["WINS1"].ToString());
            hexAddress = kittingCommonClass.ExchangeIPTo16(row["WINS2"].ToString());
            if (string.IsNullOrEmpty(hexAddress))
            {
                hexAddress = "00000000";
            }
            barcodeLines[4].Append(hexAddress);
            infoLines[8].AppendFormat("WINS2:{0}", row["WINS2"].ToString());
            // Barcode 6 packs several fields in a fixed order: the ad hoc flag, the EAP certify
            // flag, the scan channel mask, the maximum scan time, the available time and the RSSI
            // span.
            barcodeLines[5].AppendFormat("W2{0:X2}{1:X2}", barcodeCount, 6);
            if (row["EnableAddhock"].ToString() == "True")
            {
                barcodeLines[5].Append("1");
                infoLines[14].Append(Resources.AdHock_ON);
            }
            else
            {
                barcodeLines[5].Append("0");
                infoLines[14].Append(Resources.AdHock_OFF);
            }
            // When the certify cell is off, "0" is written, the same as an explicit OFF, and only
            // the label is shown.
            if (IsEnableCell(row, "EAPDoCertify"))
            {
                if (row["EAPDoCertify"].ToString() == "True")
                {
                    barcodeLines[5].Append("1");
                    infoLines[22].AppendFormat(Resources.EAPDoCertify_ON);
                }
                else
                {
                    barcodeLines[5].Append("0");
                    infoLines[22].AppendFormat(Resources.EAPDoCertify_OFF);
                }
            }
            else
            {
                barcodeLines[5].Append("0");
                infoLines[22].AppendFormat(Resources.EAPDoCertify);
            }
            // Channel n sets bit n−1, and only channels 1–14 count. For example, "1, 6, 11" gives
            // 1 + 32 + 1024 = 0x421, which is written as "0421".
            int channelMask = 0;
            string scanChannels = row["ScanChannel"].ToString();
            char[] separator = new char[]
            {
                ','
            };
            string[] channelList = scanChannels.Split(separator);
            string[] channels = channelList;
            foreach (string channel in channels)
            {
                string trimmedChannel = channel.Trim();
                // Entries that are not numbers, such as the empty list of a new row, are skipped
                // as in V3 and V4.
                int channelNo;
                if (int.TryParse(trimmedChannel, out channelNo) && channelNo > 0 && channelNo < 15)
                {
                    channelMask |= (int)Math.Pow(2.0, (double)(channelNo - 1));
                }
            }
            barcodeLines[5].AppendFormat("{0:X4}", channelMask);
            infoLines[30].AppendFormat("{0}", Resources.ScanChannel);
            infoLines[31].AppendFormat("{0}", row["ScanChannel"].ToString());
            // X4 and X2 set only a minimum width. Larger values produce more digits and shift
            // every field that follows in the barcode.
            barcodeLines[5].AppendFormat("{0:X4}", Convert.ToInt32(row["MaxScanTime"].ToString()));
            infoLines[27].AppendFormat("{0}{1}ms", Resources.MaxScanTime, row["MaxScanTime"].ToString());
            barcodeLines[5].AppendFormat("{0:X2}", Convert.ToInt32(row["AvailableTime"].ToString()));
            infoLines[nInfoAreaColmunCnt].AppendFormat("AvailableTime:{0}s", row["AvailableTime"].ToString());
            barcodeLines[5].AppendFormat("{0:X1}", Convert.ToInt32(row["RssiSpan"].ToString()));
            infoLines[29].AppendFormat("RssiSpan:{0}dB", row["RssiSpan"].ToString());
            // The second channel list is matched on the trimmed text. Entries not in the switch add
            // nothing.
            int channelMask2 = 0;
            string scanChannels2 = row["ScanChannel2"].ToString();
            char[] separator2 = new char[]
            {
                ','
            };
            channelList = scanChannels2.Split(separator2);
            channels = channelList;
            foreach (string channel in channels)
            {
                string channelName = channel.Trim();
                switch (channelName)
                {
                    case "36":
                        channelMask2 |= SCANCH2_36;
                        break;
                    case "40":
                        channelMask2 |= SCANCH2_40;
                        break;
                    case "44":
                        channelMask2 |= SCANCH2_44;
                        break;
                    case "48":
                        channelMask2 |= SCANCH2_48;
                        break;
                    case "52":
                        channelMask2 |= SCANCH2_52;
                        break;
                    case "56":
                        channelMask2 |= SCANCH2_56;
                        break;
                    case "60":
                        channelMask2 |= SCANCH2_60;
                        break;
                    case "64":
                        channelMask2 |= SCANCH2_64;
                        break;
                    case "100":
                        channelMask2 |= SCANCH2_100;
                        break;
                    case "104":
                        channelMask2 |= SCANCH2_104;
                        break;
                    case "108":
                        channelMask2 |= SCANCH2_108;
                        break;
                    case "112":
                        channelMask2 |= SCANCH2_112;
                        break;
                    case "116":
                        channelMask2 |= SCANCH2_116;
                        break;
                    case "120":
                        channelMask2 |= SCANCH2_120;
                        break;
                    case "124":
                        channelMask2 |= SCANCH2_124;
                        break;
                    case "128":
                        channelMask2 |= SCANCH2_128;
                        break;
                    case "132":
                        channelMask2 |= SCANCH2_132;
                        break;
                    case "136":
                        channelMask2 |= SCANCH2_136;
                        break;
                    case "140":
                        channelMask2 |= SCANCH2_140;
                        break;
                }
            }
            // The second channel mask goes in builder 13, which is the 14th barcode, so its header
            // index is 14. It is written as eight hex digits.
            barcodeLines[13].AppendFormat("W2{0:X2}{1:X2}", barcodeCount, 14);
            barcodeLines[13].AppendFormat("{0:X8}", channelMask2);
            infoLines[32].AppendFormat("{0}", Resources.ScanChannel2);
            infoLines[33].AppendFormat("{0}", row["ScanChannel2"].ToString());
            // Barcodes 7 to 13 each carry one text field after their header.
            barcodeLines[6].AppendFormat("W2{0:X2}{1:X2}", barcodeCount, 7);
            barcodeLines[6].AppendFormat("{0}", row["SSID"].ToString());
            infoLines[13].AppendFormat("SSID:{0}", row["SSID"].ToString());
            barcodeLines[7].AppendFormat("W2{0:X2}{1:X2}", barcodeCount, 8);
            barcodeLines[7].AppendFormat("{0}", row["EAPUserName"].ToString());
            infoLines[18].AppendFormat("{0}{1}", Resources.EAPUserName, row["EAPUserName"].ToString());
            barcodeLines[8].AppendFormat("W2{0:X2}{1:X2}", barcodeCount, 9);
            // Barcode 9 carries the encrypted EAP password when that cell is enabled, otherwise
            // the certificate text, otherwise only its header. The summary shows stars for
            // whichever one is set.
            if (IsEnableCell(row, "EAPPasswd"))
            {
                barcodeLines[8].AppendFormat("{0}", kittingCommonClass.EncodeToCrypt(row["EAPPasswd"].ToString()));
                infoLines[19].AppendFormat(Resources.EAPPasswd + "*****");
                infoLines[20].AppendFormat(Resources.EAPCertify);
            }
            else if (IsEnableCell(row, "EAPCertificate"))
            {
                barcodeLines[8].AppendFormat("{0}", row["EAPCertificate"].ToString());
                infoLines[19].AppendFormat(Resources.EAPPasswd);
                infoLines[20].AppendFormat(Resources.EAPCertify + "*****");
            }
            else
            {
                infoLines[19].AppendFormat(Resources.EAPPasswd);
                infoLines[20].AppendFormat(Resources.EAPCertify);
            }
            barcodeLines[9].AppendFormat("W2{0:X2}{1:X2}", barcodeCount, 10);
            if (IsEnableCell(row, "EAPDomain"))
            {
                barcodeLines[9].AppendFormat("{0}", row["EAPDomain"].ToString());
                infoLines[21].AppendFormat("{0}{1}", Resources.EAPDomain, row["EAPDomain"].ToString());
            }
            else
            {
                infoLines[21].AppendFormat(Resources.EAPDomain);
            }
            barcodeLines[10].AppendFormat("W2{0:X2}{1:X2}", barcodeCount, 11);
            // The connection value takes one hex digit, and the MMU URL text follows it directly
            // in the same barcode.
            barcodeLines[10].AppendFormat("{0:X1}", Convert.ToInt32(row["Connection"].ToString()));
            foreach (DataRow optionRow in dataOptionSet.Tables["Connection"].Rows)
            {
                if (optionRow["Value"].ToString() == row["Connection"].ToString())
                {
                    infoLines[9].AppendFormat("{0}{1}", Resources.MMUConnection, optionRow["Status"].ToString());
                    break;
                }
            }
            barcodeLines[10].Append(row["MMUURL"].ToString());
            infoLines[10].AppendFormat("MMUURL:{0}", row["MMUURL"].ToString());
            barcodeLines[11].AppendFormat("W2{0:X2}{1:X2}", barcodeCount, 12);
            if (IsEnableCell(row, "MMUAccount"))
            {
                barcodeLines[11].AppendFormat("{0}", row["MMUAccount"].ToString());
                infoLines[11].AppendFormat("{0}{1}", Resources.MMUAccount, row["MMUAccount"].ToString());
            }
            else
            {
                infoLines[11].AppendFormat(Resources.MMUAccount);
            }
            barcodeLines[12].AppendFormat("W2{0:X2}{1:X2}", barcodeCount, 13);
            // The MMU password goes into barcode 13 as entered. The summary shows stars, and the
            // drawing loop masks the text under this barcode as well.
            if (IsEnableCell(row, "MMUPasswd"))
            {
                barcodeLines[12].AppendFormat("{0}", row["MMUPasswd"].ToString());
                infoLines[12].AppendFormat(Resources.MMUPasswd + "*****");
            }
            else
            {
                infoLines[12].AppendFormat(Resources.MMUPasswd);
            }
            // The encrypted key is cut into pieces of 16 characters for barcodes 15 to 22, so at
            // most 8 pieces, or 128 characters, are printed. For a 40-character key, pieces 0 and
            // 1 are full and piece 2 has 8 characters. Piece 3 would start past the end, so
            // Substring throws and the catch ends the loop. For an exact 32-character key, piece 2
            // is empty and the loop breaks.
            for (int part = 0; part < 8; part++)
            {
                try
                {
                    string keyPart;
                    if (encryptedKey.Length - 16 * part > 16)
                    {
                        keyPart = encryptedKey.Substring(16 * part, 16);
                    }
                    else
                    {
                        keyPart = encryptedKey.Substring(16 * part, encryptedKey.Length - 16 * part);
                    }
                    if (string.IsNullOrEmpty(keyPart))
                        break;
                    // The header index is the slot plus one, so key piece 0 becomes barcode 15.
                    barcodeLines[14 + part].AppendFormat("W2{0:X2}{1:X2}", barcodeCount, 14 + part + 1);

                    barcodeLines[14 + part].Append(keyPart);
                }
                catch
                {
                    break;
                }
            }
            infoLines[16].AppendFormat("KEY:*****");
            // The drawing area extends 50 units above the top margin and 50 below the bottom
            // margin.
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top - 50;
            int right = e.MarginBounds.Right;
            int bottom = e.MarginBounds.Bottom + 50;
            int areaWidth = right - left;
            int margin = 8;
            using Font font = new Font("MS UI Gothic", 10f, FontStyle.Regular);
            using Font titleFont = new Font("MS UI Gothic", 16f, FontStyle.Bold);
            DateTime now = DateTime.Now;
            e.Graphics.DrawString(Resources.WLANParams, font, Brushes.Black, left, top);
            // The month, day and hour are not padded, while the minutes always have two digits.
            string dateText = string.Concat(now.Year.ToString(), "/", now.Month.ToString(), "/", now.Day.ToString(), " ", now.Hour.ToString(), ":", now.Minute.ToString("00"));
            // The summary box begins 250 units above the area's bottom and is split into three
            // columns of (areaWidth − 32) / 3.
            int infoTop = bottom - 250;
            int columnWidth = (areaWidth - margin * 4) / 3;
            if (bInfoPrint)
            {
                // Rows are 16 units apart and restart at the top of each column. Slots 34 to 49
                // are never drawn.
                for (int j = 0; j < infoLines.Length; j++)
                {
                    if (j == 33)
                    {
                        break;
                    }
                    if (j < 13)//1列目
                    {
                        e.Graphics.DrawString(infoLines[j].ToString(), font, Brushes.Black, (float)(left + margin), (float)(infoTop + 16 * j));
                    }
                    else if (j < 13+13)//2列目
                    {
                        e.Graphics.DrawString(infoLines[j].ToString(), font, Brushes.Black, (float)(left + (columnWidth + margin * 2) + margin), (float)(infoTop + 16 * (j-13)));
                    }
                    else//3列目
                    {
                        e.Graphics.DrawString(infoLines[j].ToString(), font, Brushes.Black, (float)(left + (columnWidth * 2 + margin * 4) + margin), (float)(infoTop + 16 * (j-13-13)));
                    }
                }
                // Slot 33 holds the second channel list. It is drawn into a 200 × 48 rectangle so
                // that a long list wraps instead of running off the page.
                e.Graphics.DrawString(infoLines[33].ToString(), font, Brushes.Black, new RectangleF((float)(left + (columnWidth * 2 + margin * 4) + margin), (float)(infoTop + InfoMAX_V3), 200f, 48f));
                using Pen grayPen = new Pen(Color.Gray, 1f);
                // The frame height of 208 fits the 13 rows of 16 units in each column, plus a
                // margin above and below.
                e.Graphics.DrawRectangle(grayPen, left, infoTop - margin, areaWidth, 208 + margin * 2);
                // The date is measured so that its right edge sits 10 units inside the area's
                // right edge.
                e.Graphics.DrawString(dateText, font, Brushes.Black, (float)(right) - e.Graphics.MeasureString(dateText, font).Width - 10, (float)top);
                e.Graphics.DrawString(tbCommonTitle.Text, titleFont, Brushes.Black, (float)(left + margin), (float)(top + 40));
                using Pen bluePen = new Pen(Color.Blue, 3f);
                // The blue frame's height follows the measured height of the title text, plus a
                // margin above and below.
                e.Graphics.DrawRectangle(bluePen, left, top + 40 - margin, areaWidth, e.Graphics.MeasureString(tbCommonTitle.Text, titleFont).Height + margin * 2);
                string terminalText = "";
                terminalText = string.Format("{0}{1}", Resources.TerminalID, row["Number"].ToString());
                e.Graphics.DrawString(terminalText, titleFont, Brushes.Black, (float)(left + margin), (float)(top + 100));
            }
            // The barcodes fill the space between 140 units below the top and 260 units above the
            // summary box, in two columns. The pitch divides that height by half the per-page
            // count, so 22 per page gives 11 rows in each column.
            int barcodeTop = top + 140;
            int barcodeBottom = infoTop - 260;
            int barcodePitch = (int)((barcodeBottom - barcodeTop) / (m_nBarcodesPerPage / 2));
            int barcodeHeight = 25;
            int width = (areaWidth - margin * 4) / 2;
            for (int k = 0; k < this.m_nBarcodesPerPage; k++)
            {
                // The first empty barcode string ends the page. A short key therefore leaves the
                // later slots blank, and nothing after the loop is skipped.
                if (barcodeLines[k].ToString() == "")
                {
                    return;
                }
                using Bitmap barcodeBitmap = kittingCommonClass.GetBarcodeBitmap(barcodeLines[k].ToString(), width, barcodeHeight);
                // Builder 12 is barcode 13, the MMU password. Its label keeps only the first six
                // characters, which are the "W2" header with the count and index, followed by
                // stars.
                string label = (k == 12 && IsEnableCell(row, "MMUPasswd")) ? barcodeLines[k].ToString(0, 6) + "*****" : barcodeLines[k].ToString();
                // The first half of the barcodes goes down the left column. The rest go down the
                // right column, offset by one barcode width plus 32.
                if (k < m_nBarcodesPerPage / 2)
                {
                    e.Graphics.DrawImage(barcodeBitmap, left, barcodeTop + k * barcodePitch);
                    // Each barcode is labelled with its 1-based number and its raw text under the
                    // image, but the MMU password's text is masked as on the summary.
                    e.Graphics.DrawString(Resources.BarcodeNum + (k + 1).ToString() + " [" + label + "]", font, Brushes.Black, left, barcodeTop + barcodeHeight + margin + k * barcodePitch);
                }
                else
                {
                    e.Graphics.DrawImage(barcodeBitmap, left + (width + margin * 4), barcodeTop + (k - m_nBarcodesPerPage / 2) * barcodePitch);
                    e.Graphics.DrawString(Resources.BarcodeNum + (k + 1).ToString() + " [" + label + "]", font, Brushes.Black, (float)(left + (width + margin * 4)), (float)(barcodeTop + barcodeHeight + margin + (k - m_nBarcodesPerPage / 2) * barcodePitch));
                }
            }
		}


        /// <summary>
        /// Turns a 1-based number into one character whose code is 31 plus the number, so 1 gives a
        /// space. The two bytes are the low and high halves of a UTF-16 code unit. When
        /// m_bInfo2DPrint is off, a resulting backslash is doubled.
        /// </summary>
        private string convertNum2Char(int number)
        {
            byte[] bytes = new byte[2];
            bytes[0] = (byte)(32 + number - 1);
            bytes[1] = 0;
            string text = Encoding.Unicode.GetString(bytes);
            KittingCommonClass kittingCommonClass = new KittingCommonClass();
            if (!this.m_bInfo2DPrint && (text.Equals(@"\")))
            {
                text += @"\";
            }
            return text;
        }

        /// <summary>
        /// Returns, through its ref parameters, the page count, barcodes per page and summary lines
        /// per page for the current row. With m_bInfo2DPrint set there is always one page, whose
        /// summary line count depends only on bInfoAreaPrint. Rows whose Format text is "3" use the
        /// m_nBarcodesPerPage4 limits. Other rows choose between one page and two pages by
        /// comparing the count with m_nBarcodesPerPage3_1 and m_nBarcodesPerPage3_2. In the
        /// two-page layout, page 1 holds only barcodes and page 2 holds m_nBarcodesPerPage3_1 − 4
        /// barcodes plus the summary.
        /// </summary>
        private void countPageParameter(int nBarCodeCount, bool bInfoAreaPrint, ref int nPages, ref int nBarcodePerPages, ref int nInfoPerPages, int nCurPage, int nBarcodeInfoCount)
        {
            KittingCommonClass kittingCommonClass = new KittingCommonClass { };
            if (this.m_bInfo2DPrint)
            {
                nPages = 1;
                nBarcodeInfoCount = 1;
                if (bInfoAreaPrint)
                {
                    nInfoPerPages = nInfoAreaCountPerPage1;
                    return;
                }
                nInfoPerPages = 0;
                return;
            }
            else
            {
                DataRow row = this.m_drPrintArray[this.m_nPrintingRow];
                if (row["Format"].ToString() == "3")
                {
                    // A partly filled last page adds a page only when its remainder exceeds
                    // m_nBarcodesPerPage4_last. For example, if the page size were 10 and the
                    // last-page limit 6, then 27 barcodes give 2 + 1 = 3 pages, and the remainder
                    // of 7 makes 4.
                    nPages = nBarCodeCount / this.m_nBarcodesPerPage4 + 1;
                    nBarcodePerPages = this.m_nBarcodesPerPage4;
                    int remainder = nBarCodeCount % this.m_nBarcodesPerPage4;
                    if (remainder > this.m_nBarcodesPerPage4_last)
                    {
                        nPages++;
                    }
                    nInfoPerPages = nInfoAreaCountPerPage2;
                    return;
                }
                else if (nBarCodeCount <= this.m_nBarcodesPerPage3_1)
                {
                    nPages = 1;
                    if (bInfoAreaPrint)
                    {
                        // Barcodes and summary share a single page only when the info count is
                        // below nInfoAreaCountPerPage1. Otherwise the row is split over two pages
                        // even though the barcodes alone would fit.
                        if (nBarcodeInfoCount < nInfoAreaCountPerPage1)
                        {
                            nBarcodePerPages = this.m_nBarcodesPerPage3_1;
                            nInfoPerPages = nInfoAreaCountPerPage1;
                            return;
                        }
                        else
                        {
                            nPages = 2;
                            // Only page number 1 gets the barcode-only values. Any other number,
                            // including 0, gets the second page's values.
                            if (nCurPage == 1)
                            {
                                nBarcodePerPages = this.m_nBarcodesPerPage3_2;
                                nInfoPerPages = 0;
                                return;
                            }
                            else
                            {
                                nBarcodePerPages = this.m_nBarcodesPerPage3_1 - 4;
                                nInfoPerPages = nInfoAreaCountPerPage2;
                                return;
                            }
                        }
                    }
                    else
                    {
                        nBarcodePerPages = this.m_nBarcodesPerPage3_2;
                        nInfoPerPages = 0;
                        return;
                    }
                }
                else if (nBarCodeCount <= this.m_nBarcodesPerPage3_2 && !bInfoAreaPrint)
                {
                    nPages = 1;
                    nBarcodePerPages = this.m_nBarcodesPerPage3_2;
                    nInfoPerPages = 0;
                    return;
                }
                else if ((nBarCodeCount <= this.m_nBarcodesPerPage3_2 && bInfoAreaPrint) || (m_nBarcodesPerPage3_2 < nBarCodeCount && nBarCodeCount <= this.m_nBarcodesPerPage3_1 + this.m_nBarcodesPerPage3_2 && bInfoAreaPrint))
                {
                    nPages = 2;
                    if (nCurPage == 1)
                    {
                        nBarcodePerPages = this.m_nBarcodesPerPage3_2;
                        nInfoPerPages = 0;
                        return;
                    }
                    nBarcodePerPages = this.m_nBarcodesPerPage3_1 - 4;
                    nInfoPerPages = nInfoAreaCountPerPage2;
                    return;
                }
                else
                {
                    // This covers larger counts without the summary and counts beyond both limits
                    // combined with it. The result is still two pages of m_nBarcodesPerPage3_2
                    // barcodes and no summary.
                    nPages = 2;
                    nBarcodePerPages = this.m_nBarcodesPerPage3_2;
                    nInfoPerPages = 0;
                    return;
                }
            }
        }

        /// <summary>
        /// Passes page 0, which is harmless because the page count never depends on the page
        /// number.
        /// </summary>
        private int countPages(int nBarCodeCount, bool bInfoAreaPrint, int nBarcodeInfoCount = 0)
        {
            int result = 0;
            int barcodesPerPage = 0;
            int infoPerPage = 0;
            this.countPageParameter(nBarCodeCount, bInfoAreaPrint, ref result, ref barcodesPerPage, ref infoPerPage, 0, nBarcodeInfoCount);
            return result;
        }


        /// <summary>
        /// The page number selects between the first-page and second-page values. Any value other
        /// than 1 is treated as the second page.
        /// </summary>
        private int countBarcodesPerPage(int nBarCodeCount, bool bInfoAreaPrint, int nCurPage, int nBarcodeInfoCount = 0)
        {
            int pages = 0;
            int result = 0;
            int infoPerPage = 0;
            this.countPageParameter(nBarCodeCount, bInfoAreaPrint, ref pages, ref result, ref infoPerPage, nCurPage, nBarcodeInfoCount);
            return result;
        }


        /// <summary>
        /// Works like countBarcodesPerPage but returns the number of summary lines that fit on the
        /// given page.
        /// </summary>
        private int countInfoPerPage(int nBarCodeCount, bool bInfoAreaPrint, int nCurPage, int nBarcodeInfoCount = 0)
        {
            int pages = 0;
            int barcodesPerPage = 0;
            int result = 0;
            this.countPageParameter(nBarCodeCount, bInfoAreaPrint, ref pages, ref barcodesPerPage, ref result, nCurPage, nBarcodeInfoCount);
            return result;
        }

        /// <summary>
        /// Returns how many barcode parts one settings section of the current row needs, chosen by
        /// BarcodeType 0 to 6; any other type gives 0. Lengths are split into 16-character parts
        /// and rounded up, and a section whose cells are all empty gives 0.
        /// </summary>
        private int getBarcodePartCount(int BarcodeType)
        {
            int result = 0;
            KittingCommonClass kittingCommonClass = new KittingCommonClass();
            DataRow row = m_drPrintArray[m_nPrintingRow];
            string text;
            int userNameLength;
            int passwordLength;
            string encoded;
            switch (BarcodeType)
            {
                case 0:
                    text = kittingCommonClass.EncodeToCrypt(row["KEY"].ToString());
                    // This is the same count as barcodeCount in the version 2 layout, capped at 22
                    // to match its 22 barcode slots.
                    result = text.Length / 16 + 14;
                    if (text.Length % 16 != 0)
                    {
                        result++;
                    }
                    if (result > 22)
                    {
                        result = 22;
                    }
                    break;

                case 1:
                    // Any non-empty LAN cell makes this section need exactly 4 barcodes.
                    if (row["LanIP"].ToString().Length > 0 || row["LanMask"].ToString().Length > 0 || row["LanGateway"].ToString().Length > 0 || row["LanDNS1"].ToString().Length > 0 || row["LanDNS2"].ToString().Length > 0 || row["LanWINS1"].ToString().Length > 0 || row["LanWINS2"].ToString().Length > 0)
                    {
                        result = 4;
                    }
                    break;

                case 2:
                    if (row["EntryName"].ToString().Length > 0 || row["APN"].ToString().Length > 0 || row["APNUserName"].ToString().Length > 0 || row["APNUserPassword"].ToString().Length > 0)
                    {
                        // The base of 2 parts includes the first 15 characters of the APN. A
                        // 40-character APN leaves 25 characters, which add 1 + 1 parts, for a
                        // total of 4.
                        result = 2;
                        text = row["APN"].ToString();
                        if (text.Length > 15)
                        {
                            result += (text.Length - 15) / 16;
                            if ((text.Length - 15) % 16 != 0)
                            {
                                result++;
                            }
                        }
                        text = row["APNUserName"].ToString();
                        if (text.Length > 0)
                        {
                            userNameLength = text.Length;
                            // The user name counts at most 164 characters and the password at most
                            // 128, each rounded up to parts of 16.
                            if (userNameLength > 164)
                            {
                                userNameLength = 164;
                            }
                            result += userNameLength / 16;
                            if (userNameLength % 16 != 0)
                            {
                                result++;
                            }
                        }
                        text = row["APNUserPassword"].ToString();
                        if (text.Length > 0)
                        {
                            passwordLength = text.Length;
                            if (passwordLength > 128)
                            {
                                passwordLength = 128;
                            }
                            result += passwordLength / 16;
                            if (passwordLength % 16 != 0)
                            {
                                result++;
                            }
                        }
                    }
                    break;

                case 3:
                    result = 0;
                    if (row["MDMServerIP"].ToString().Length > 0 || row["MDMServerPort"].ToString().Length > 0)
                    {
                        // The server cells need 1 part, and the encoded terminal number adds its
                        // length in 16-character parts. If the encoded text is 20 characters, that
                        // adds 1 + 1, for a total of 3.
                        result = 1;
                        text = row["Number"].ToString();
                        if (text.Length > 0)
                        {
                            encoded = kittingCommonClass.base64Encode(text);
                            if (encoded.Length > 0)
                            {
                                result += encoded.Length / 16;
                                if (encoded.Length % 16 != 0)
                                {
                                    result++;
                                }
                            }
                        }
                    }
                    break;

                case 4:
                    if (row["SSID2"].ToString().Length > 0 || row["KEY2"].ToString().Length > 0 || row["EAPUserName2"].ToString().Length > 0 || row["EAPPasswd2"].ToString().Length > 0 || row["EAPCertificate2"].ToString().Length > 0 || row["EAPDomain2"].ToString().Length > 0)
                    {
                        // The second and third network sections each take 5 fixed parts, plus
                        // their encrypted key in 16-character parts.
                        result = 5;
                        text = kittingCommonClass.EncodeToCrypt(row["KEY2"].ToString());
                        if (text.Length > 0)
                        {
                            result += text.Length / 16;
                            if (text.Length % 16 != 0)
                            {
                                result++;
                            }
                        }
                    }
                    break;

                case 5:
                    if (row["SSID3"].ToString().Length > 0 || row["KEY3"].ToString().Length > 0 || row["EAPUserName3"].ToString().Length > 0 || row["EAPPasswd3"].ToString().Length > 0 || row["EAPCertificate3"].ToString().Length > 0 || row["EAPDomain3"].ToString().Length > 0)
                    {
                        result = 5;
                        text = kittingCommonClass.EncodeToCrypt(row["KEY3"].ToString());
                        if (text.Length > 0)
                        {
                            result += text.Length / 16;
                            if (text.Length % 16 != 0)
                            {
                                result++;
                            }
                        }
                    }
                    break;

                case 6:
                    // The URL alone decides this count. An empty URL gives 0, and a 20-character
                    // URL gives 1 + 1 = 2.
                    result += row["MMUURL"].ToString().Length / 16;
                    if (row["MMUURL"].ToString().Length % 16 != 0)
                    {
                        result++;
                    }
                    break;
            }
            return result;
        }

    }
}

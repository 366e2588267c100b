/*
 * Builds and prints barcode pages for one grid row. The SSID and MMUURL methods fill a shared
 * array of barcode strings and a parallel array of readable info lines; each barcode starts with
 * "W3", the total count, its 1-based position and an ID, and the SSID method moves a ref barcode
 * index forward as it writes. The page method draws a header, wraps the info lines into three
 * columns, and then draws either linear barcodes in two columns or, when m_bInfo2DPrint is set,
 * one 2D code made from all strings joined. m_nBarcodesPerPageStart sets where each page starts in
 * the barcode array. checkParameters tests whether a row has the fields its settings need, and the
 * base-79 converters turn numbers into printable two- or four-character codes and back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;
using System.Text;
using System.Management;
using Microsoft.VisualBasic.Devices;

namespace WlanBarcodePrinter
{
    /// <summary>
    /// KittingManagerメイン画面
    /// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
        /// プリンタの1ページのカラム情報設定行数
        /// </summary>
        private const int nInfoAreaColmunCnt = 28;

        #region 自動生成された前処理です。

        /// <summary>
        /// デザイナ変数
        /// </summary>
		private System.Data.DataSet dataOptionSet;

        /// <summary>
        /// タイトル文字列
        /// </summary>
        private System.Windows.Forms.TextBox tbCommonTitle;

        /// <summary>
        /// 端末フォーマットNo.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn Format;

        /// <summary>
        /// 先頭4文字
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Number;

        /// <summary>
        /// SSID
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SSID;

        /// <summary>
        /// アドホック
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn EnableAddhock;

        /// <summary>
        /// セキュリティ
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn Sequrity;

        /// <summary>
        /// 暗号キー
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn KEY;

        /// <summary>
        /// キーインデックス
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn WPAKeyIndex;

        /// <summary>
        /// EAPユーザー名
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn EAPUserName;

        /// <summary>
        /// EAPパスワード
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn EAPPasswd;

        /// <summary>
        /// EAP証明書
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn EAPCertificate;

        /// <summary>
        /// EAPドメイン
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn EAPDomain;

        /// <summary>
        /// EAP証明
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn EAPDoCertify;

        /// <summary>
        /// セキュリティ2
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn Sequrity2;

        /// <summary>
        /// ネットワーク暗号キー2
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn KEY2;

        /// <summary>
        /// EAPユーザー名2
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn EAPUserName2;

        /// <summary>
        /// EAPパスワード2
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn EAPPasswd2;

        /// <summary>
        /// EAP証明書2
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn EAPCertificate2;

        /// <summary>
        /// セキュリティ3
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn Sequrity3;

        /// <summary>
        /// ネットワーク暗号キー3
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn KEY3;

        /// <summary>
        /// EAPユーザー名3
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn EAPUserName3;

        /// <summary>
        /// EAPパスワード3
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn EAPPasswd3;

        /// <summary>
        /// EAP証明書3
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn EAPCertificate3;

        /// <summary>
        /// エントリー名
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn EntryName;

        /// <summary>
        /// APN
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn APN;

        /// <summary>
        /// ネットワーク接続方法
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn Connection;

        /// <summary>
        /// CDS URL
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn MMUURL;

        /// <summary>
        /// CMS IPアドレス.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn MDMServerIP;

        /// <summary>
        /// CMS ポート.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn MDMServerPort;

        #endregion

        /// <summary>
        /// ２次元バーコードに印字するかどうかを保持
        /// </summary>
        bool m_bInfo2DPrint = false;

        /// <summary>
        /// 1ページあたりのバーコード数（印刷開始位置の計算に使用）
        /// </summary>
        int m_nBarcodesPerPageStart = 0;

        /// <summary>
        /// Draws one page: title, terminal ID from the row's Number column, date and page count,
        /// then the wrapped info area, then the barcodes. The barcode and info-row counts for this
        /// page come from countBarcodesPerPage and countInfoPerPage.
        /// </summary>
        void printDocument_PrintPageV3_Print(KittingCommonClass kcc, System.Text.StringBuilder[] strInfoPrint, System.Text.StringBuilder[] strBarcode, DataRow dr, PrintPageEventArgs e, int nBarCodeCount, int curPageNumber, int maxPageNumber, bool bInfoAreaPrint, ref bool bLastPage, int nBarCodeInfoCount)
        {
            int nBarcodesPerPage3_2;
            int nInfoPerPage;
            int marginLeft, marginTop, marginRight, marginBottom, marginWidth, marginHeight, space;
            int tpcSpace;

            System.DateTime now;
            string nowDataTime;
            string strPageCount;
            int nprintnum;

            int nInfoAreaPosy;
            string strInfoAreaOneLine;
            string strInfoAreAdisp;
            int nInfonum;
            int nInfoAreaRowNum1;
            int nInfoAreaRowNum2;
            int nInfoAreaRowNum4;
            int j;

            Pen graypen;
            string strTitle;
            string strTmp;
            int nBarcodeHoriArea;
            int nBarcodeVertArea;

            int nBarcodeVertstart;
            int nBarcodeVertEnd;
            int nyspace;
            int nBarcodeHoribetweenNum;

            #region ページ番号取得
            // Both counts are worked out for each page, so the first page and later pages can be
            // laid out differently.
            nBarcodesPerPage3_2 = countBarcodesPerPage(nBarCodeCount, bInfoAreaPrint, curPageNumber, nBarCodeInfoCount);
            nInfoPerPage = countInfoPerPage(nBarCodeCount, bInfoAreaPrint, curPageNumber, nBarCodeInfoCount);
            #endregion

            #region ワークエリア定数宣言
            //印刷物の有効範囲
            marginLeft = e.MarginBounds.Left;
            // The drawable area reaches 50 units above and below the printer margins, and every
            // position below is measured from these adjusted edges.
            marginTop = e.MarginBounds.Top-50;
            marginRight = e.MarginBounds.Right;
            marginBottom = e.MarginBounds.Bottom + 50;
            marginWidth = marginRight - marginLeft;
            marginHeight = marginBottom - marginTop;
            space = 8;
            // tpcSpace (4) is the gap used in the three-column info area, and space (8) is used
            // for the two-column barcode layout and the 2D code offset.
            tpcSpace = space - 4;
            //フォント種類
            using Font font8 = new Font("MS UI Gothic", 10, FontStyle.Regular);
            using Font font = new Font("MS UI Gothic", 16, FontStyle.Bold);
            //現在の時刻取得
            now = System.DateTime.Now;
            e.Graphics.DrawString(this.tbCommonTitle.Text.Substring(0, Math.Min(16, this.tbCommonTitle.Text.Length)), font8, Brushes.Black, marginLeft, marginTop);
            // Only the minutes are zero-padded, so 9:05 prints as "9:05" and month and day have no
            // leading zeros.
            nowDataTime = now.Year.ToString() + "/" + now.Month.ToString() + "/" + now.Day.ToString() + " " + now.Hour.ToString() + ":" + now.Minute.ToString("00");
            strPageCount = Properties.Resources.Page + curPageNumber.ToString() + "/" + maxPageNumber.ToString();

            // The info area starts 290 units above the bottom edge on page 1 and 460 units above
            // it on later pages.
            nInfoAreaPosy = marginBottom - 290;
            if (curPageNumber > 1)
            {
                nInfoAreaPosy = marginBottom - 460;
            }

            // Width of one of three info columns: with marginWidth 650 it is (650 - 16) / 3 = 211.
            nBarcodeHoriArea = (marginWidth - (tpcSpace * 4)) / 3;
            nBarcodeHoribetweenNum = 38;
            #endregion

            #region ワークエリア変数宣言
            strInfoAreaOneLine = "";
            strInfoAreAdisp = "";
            nInfonum = 0;
            nInfoAreaRowNum1 = 0;
            nInfoAreaRowNum2 = 0;
            nInfoAreaRowNum4 = 0;
            #endregion

            #region 印刷用文字を編集
            // nInfoPerPage counts rows across all three columns, and only nInfoPerPage / 3 * 3
            // rows are drawn; with 10 allowed, three columns of 3 rows take 9.
            if (nInfoPerPage > 0)
            {
                // j only bounds the loop. nInfonum is the real index into strInfoPrint and runs
                // ahead of j whenever empty entries are skipped.
                for (j = 0; j < strInfoPrint.Length;j++)
                {
                    if (nInfoAreaRowNum4 >= nInfoPerPage / 3 * 3) break;
                    strInfoAreAdisp = strInfoPrint[nInfonum].ToString();
                    // Empty entries are skipped, so a field with no text takes no row. The scan
                    // stops once the index passes 111.
                    while (strInfoAreAdisp.Length == 0)
                    {
                        nInfonum++;
                        if (nInfonum > 111) break;
                        strInfoAreAdisp = strInfoPrint[nInfonum].ToString();
                    }
                    if (strInfoAreAdisp.Length > nInfoAreaColmunCnt)
                    {
                        // The row count is the length divided by 28, rounded up: 60 characters
                        // give 2, plus 1 for the remainder of 4, so 3 rows.
                        nInfoAreaRowNum1 = strInfoAreAdisp.Length / nInfoAreaColmunCnt;
                        if (strInfoAreAdisp.Length % nInfoAreaColmunCnt != 0) nInfoAreaRowNum1++;
                    }
                    else
                    {
                        nInfoAreaRowNum1 = 1;
                    }
                    for (nInfoAreaRowNum2 = 0; nInfoAreaRowNum2 < nInfoAreaRowNum1 && nInfoAreaRowNum4 < nInfoPerPage / 3 * 3; nInfoAreaRowNum2++)
                    {
                        // The last row takes the rest of the string, which may be shorter than 28
                        // characters; earlier rows take exactly 28.
                        if ((nInfoAreaRowNum2 + 1) == nInfoAreaRowNum1)
                        {
                            strInfoAreaOneLine = strInfoAreAdisp.Substring(nInfoAreaRowNum2 * nInfoAreaColmunCnt);
                        }
                        else
                        {
                            strInfoAreaOneLine = strInfoAreAdisp.Substring(nInfoAreaRowNum2 * nInfoAreaColmunCnt, nInfoAreaColmunCnt);
                        }
                        //メイン文字印刷
                        if (nInfoAreaRowNum4 < nInfoPerPage / 3)
                        {
                            // Rows fill the first column, then the second, then the third, each
                            // column nInfoPerPage / 3 rows tall at 16 units per row. The y offset
                            // starts again at the top for each column.
                            e.Graphics.DrawString(strInfoAreaOneLine, font8, Brushes.Black, marginLeft + tpcSpace, nInfoAreaPosy + 16 * nInfoAreaRowNum4);
                        }
                        else if (nInfoAreaRowNum4 < ((nInfoPerPage / 3) * 2))
                        {
                            // The second column's x is one column width plus an 8-unit gap, plus
                            // the 4-unit inner indent.
                            e.Graphics.DrawString(strInfoAreaOneLine, font8, Brushes.Black, marginLeft + (nBarcodeHoriArea + tpcSpace * 2) + tpcSpace, nInfoAreaPosy + 16 * (nInfoAreaRowNum4 - nInfoPerPage / 3));
                        }
                        else
                        {
                            e.Graphics.DrawString(strInfoAreaOneLine, font8, Brushes.Black, marginLeft + (nBarcodeHoriArea * 2 + tpcSpace * 4) + tpcSpace, nInfoAreaPosy + 16 * (nInfoAreaRowNum4 - ((nInfoPerPage / 3) * 2)));
                        }
                        nInfoAreaRowNum4 = nInfoAreaRowNum4 + 1;
                    }
                    nInfonum++;
                    if (nInfonum > 111) break;
                }
                //枠表示
                graypen = new Pen(Color.Gray, 1);
                // The gray frame spans the full width and is one column of rows tall, with 4 units
                // of padding above and below.
                e.Graphics.DrawRectangle(graypen, marginLeft, nInfoAreaPosy - tpcSpace, marginWidth, 16 * (nInfoPerPage / 3) + (tpcSpace * 2));
                graypen.Dispose();
            }
            e.Graphics.DrawString(nowDataTime, font8, Brushes.Black, marginRight - e.Graphics.MeasureString(nowDataTime, font8).Width - 10, marginTop);
            // The page count's x is taken from the date string's width, so both lines start at the
            // same left edge.
            e.Graphics.DrawString(strPageCount, font8, Brushes.Black, marginRight - e.Graphics.MeasureString(nowDataTime, font8).Width - 10, marginTop + 12);
            strTitle = this.tbCommonTitle.Text;
            // The title is cut to 16 characters, as drawn above, so it stays short of the terminal
            // ID at +200.
            if (strTitle.Length > 16)
            {
                strTitle = strTitle.Substring(0, 16);
            }
            e.Graphics.DrawString(strTitle, font8, Brushes.Black, marginLeft, marginTop);
            strTmp = "";
            // The terminal ID is drawn 200 units right of the title.
            strTmp = string.Format("{0}{1}", Properties.Resources.TerminalID, dr["Number"].ToString());
            e.Graphics.DrawString(strTmp, font8, Brushes.Black, marginLeft + 200, marginTop);
            #endregion
            //印刷
            if(m_bInfo2DPrint)
            {
                //QRコードに印字→こちら側には印字しない
                Print2DSymbology(kcc, e.Graphics, strBarcode, marginRight, marginHeight, space);
            }
            else
            {
                // Linear barcodes sit between 30 units below the top and a bottom edge raised by
                // 17 units per info row plus 20, which keeps them above the info area.
                nBarcodeVertstart = marginTop + 30;
                nBarcodeVertEnd = (marginBottom - ((nInfoPerPage / 3) * 17)) - 20;
                // The barcodes go in two columns, so the band is split into nBarcodesPerPage3_2 /
                // 2 rows; with 10 per page each row gets a fifth of the height. A count below 2
                // makes the divisor zero.
                nBarcodeVertArea = (nBarcodeVertEnd - nBarcodeVertstart) / (nBarcodesPerPage3_2 / 2);
                nyspace = 25;
                // The horizontal area is redefined here as half the width less 32 units. Each
                // barcode bitmap is drawn at this width and 25 units tall.
                nBarcodeHoriArea = (marginWidth - (space * 4)) / 2;
                // Index of the first barcode on this page: page 3 with 10 per page starts at index
                // 20.
                nprintnum = (curPageNumber - 1) * m_nBarcodesPerPageStart;
                for (j = 0; j < nBarcodesPerPage3_2; j++)
                {
                    // A null entry ends the loop and the method finishes normally, while an empty
                    // string returns at once.
                    if (strBarcode[nprintnum] == null)
                    {
                        break;
                    }
                    if (strBarcode[nprintnum].ToString() == "")
                    {
                        return;
                    }
                    using Bitmap bit = kcc.GetBarcodeBitmap(strBarcode[nprintnum].ToString(), nBarcodeHoriArea, nyspace);
                    // The first half of the page's barcodes fills the left column from top to
                    // bottom, and the rest fill the right column from the top again.
                    if (j < nBarcodesPerPage3_2/2)
                    {
                        strTmp = "0" + (nprintnum + 1).ToString();
                        // The left label is padded to two digits: index 4 gives "05", and index 11
                        // gives "012", cut to "12". Right-column labels are not padded.
                        strTmp = strTmp.Substring(strTmp.Length - 2, 2);
                        e.Graphics.DrawString("no." + strTmp, font8, Brushes.Black, marginLeft, nBarcodeVertstart + j * nBarcodeVertArea);
                        // The bitmap is drawn 38 units right of its label.
                        e.Graphics.DrawImage(bit, marginLeft + nBarcodeHoribetweenNum, nBarcodeVertstart + j * nBarcodeVertArea);
                    }
                    else
                    {
                        // The right column starts one barcode width plus 32 units from the left
                        // edge.
                        e.Graphics.DrawString("no." + (nprintnum + 1).ToString(), font8, Brushes.Black, marginLeft + (nBarcodeHoriArea + (space * 4)), nBarcodeVertstart + (j - (nBarcodesPerPage3_2 / 2)) * nBarcodeVertArea);
                        e.Graphics.DrawImage(bit, marginLeft + (nBarcodeHoriArea + (space * 4)) + nBarcodeHoribetweenNum, nBarcodeVertstart + (j - (nBarcodesPerPage3_2 / 2)) * nBarcodeVertArea);
                    }
                    nprintnum++;
                }
            }
        }
        
        /// <summary>
        /// Splits the row's MMUURL text into 16-character chunks and writes one barcode per chunk
        /// into strBarcode, starting at nBarcodeNumber. nBarcodeNumber is passed by ref but not
        /// moved forward here, so the caller has to move it past these chunks.
        /// </summary>
        void printDocument_PrintPageV3_MMUURL(KittingCommonClass kcc, ref System.Text.StringBuilder[] strBarcode, DataRow dr, ref int nBarcodeNumber, int nBarcodeIDStart, int nBarcodeCount, int nBarcodeIDStartOld, int nBarcodeMMUURLNum)
        {
            int i;
            string value = dr["MMUURL"].ToString();
            for (i = 0; i < nBarcodeMMUURLNum; i++)
            {
                string subvalue = "";
                // A 40-character URL with three chunks gives characters 0–15, 16–31 and 32–39; the
                // last chunk takes whatever is left.
                if (value.Length - (16 * i) > 16)
                {
                    subvalue = value.Substring(16 * i, 16);
                }
                else
                {
                    subvalue = value.Substring(16 * i, value.Length - (16 * i));
                }
                // An empty URL gives an empty first chunk and stops before any barcode is written.
                if (string.IsNullOrEmpty(value))
                {
                    break;
                }
                // Chunk IDs count up from nBarcodeIDStart, one per chunk, and the position field
                // follows nBarcodeNumber.
                int barcodeIDStart = nBarcodeIDStart + i;
                strBarcode[nBarcodeNumber + i].AppendFormat("W3{0}{1}{2}{3}", convertNum2Char(nBarcodeCount), convertNum2Char(nBarcodeNumber + 1 + i), convertNum2Char(barcodeIDStart), 0);
                strBarcode[nBarcodeNumber + i].Append(subvalue);
            }
        }

        /// <summary>
        /// Writes the barcodes and info lines for one wireless profile. ssidnumber is appended to
        /// each column name, so "2" reads SSID2, KEY2 and so on. The barcode IDs run from
        /// nBarcodeIDStart in this order: +0 flags, +1 SSID, +2 EAP user, +3 password or
        /// certificate, +4 domain, and +5 upward for key chunks. nBarCodeNumber ends one past the
        /// last barcode written. Info lines use offsets 0 to 9 from nInfoNumberStart.
        /// </summary>
        void printDocument_PrintPageV3_SSID(KittingCommonClass kcc, ref System.Text.StringBuilder[] strInfoPrint, ref System.Text.StringBuilder[] strBarcode, DataRow dr, string ssidnumber, ref int nBarCodeNumber, int nInfoNumberStart, int nBarcodeIDStart, int nBarCodeCount)
        {
            string addhockprint;
            // The first barcode packs the settings: ad-hoc flag, EAP-certify flag, the security
            // code as two hex digits and the key index as one. Ad-hoc on, certify off, security 13
            // and index 2 give "100D2".
            strBarcode[nBarCodeNumber].AppendFormat("W3{0}{1}{2}{3}", convertNum2Char(nBarCodeCount), convertNum2Char(nBarCodeNumber + 1), convertNum2Char(nBarcodeIDStart), 0);
            // Only the string "True" counts as on; any other value writes 0.
            if (dr["EnableAddhock" + ssidnumber].ToString() == "True")
            {
                addhockprint = "1";
                strBarcode[nBarCodeNumber].Append(addhockprint);
                strInfoPrint[nInfoNumberStart + 1].AppendFormat("{0}", Properties.Resources.AdHock_ON);
            }
            else
            {
                addhockprint = "0";
                strBarcode[nBarCodeNumber].Append(addhockprint);
                strInfoPrint[nInfoNumberStart + 1].AppendFormat("{0}", Properties.Resources.AdHock_OFF);
            }

            // When the certify cell is not enabled, the flag is 0 and only the bare label is
            // printed.
            if (IsEnableCell(dr, "EAPDoCertify" + ssidnumber))
            {
                if (dr["EAPDoCertify" + ssidnumber].ToString() == "True")
                {
                    addhockprint = "1";
                    strBarcode[nBarCodeNumber].Append(addhockprint);
                    strInfoPrint[nInfoNumberStart + 9].AppendFormat("{0}", Properties.Resources.EAPDoCertify_ON);
                }
                else
                {
                    addhockprint = "0";
                    strBarcode[nBarCodeNumber].Append(addhockprint);
                    strInfoPrint[nInfoNumberStart + 9].AppendFormat("{0}", Properties.Resources.EAPDoCertify_OFF);
                }
            }
            else
            {
                addhockprint = "0";
                strBarcode[nBarCodeNumber].Append(addhockprint);
                strInfoPrint[nInfoNumberStart + 9].AppendFormat("{0}", Properties.Resources.EAPDoCertify);
            }
            // The security cell must hold a decimal integer string, or Convert.ToInt32 throws. The
            // value is written as two uppercase hex digits.
            strBarcode[nBarCodeNumber].AppendFormat("{0:X2}", Convert.ToInt32(dr["Sequrity" + ssidnumber].ToString()));
            // The label text is found by matching the option table's Value column. If nothing
            // matches, info line +2 stays empty.
            foreach (System.Data.DataRow r in this.dataOptionSet.Tables["Sequrity"].Rows)
            {
                if (r["Value"].ToString() == dr["Sequrity" + ssidnumber].ToString())
                {
                    strInfoPrint[nInfoNumberStart + 2].AppendFormat("{0}{1}", Properties.Resources.Security, r["Status"].ToString());
                    break;
                }
            }
            if (IsEnableCell(dr, "WPAKeyIndex" + ssidnumber))
            {
                strBarcode[nBarCodeNumber].AppendFormat("{0:X1}", Convert.ToInt32(dr["WPAKeyIndex" + ssidnumber].ToString()));
                strInfoPrint[nInfoNumberStart + 4].AppendFormat("{0}{1}", Properties.Resources.KeyIndex, dr["WPAKeyIndex" + ssidnumber].ToString());
            }
            else
            {
                // Without an enabled key index, the index digit defaults to "1".
                strBarcode[nBarCodeNumber].Append("1");
                strInfoPrint[nInfoNumberStart + 4].AppendFormat("{0}", Properties.Resources.KeyIndex);
            }

            nBarCodeNumber = nBarCodeNumber + 1;
            strBarcode[nBarCodeNumber].AppendFormat("W3{0}{1}{2}{3}", convertNum2Char(nBarCodeCount), convertNum2Char(nBarCodeNumber + 1), convertNum2Char(nBarcodeIDStart + 1), 0);
            strBarcode[nBarCodeNumber].AppendFormat("{0}", dr["SSID" + ssidnumber].ToString());
            strInfoPrint[nInfoNumberStart].AppendFormat("SSID:{0}", dr["SSID" + ssidnumber].ToString());

            nBarCodeNumber = nBarCodeNumber + 1;
            strBarcode[nBarCodeNumber].AppendFormat("W3{0}{1}{2}{3}", convertNum2Char(nBarCodeCount), convertNum2Char(nBarCodeNumber + 1), convertNum2Char(nBarcodeIDStart + 2), 0);
            strBarcode[nBarCodeNumber].AppendFormat("{0}", dr["EAPUserName" + ssidnumber].ToString());
            strInfoPrint[nInfoNumberStart + 5].AppendFormat("{0}{1}", Properties.Resources.EAPUserName, dr["EAPUserName" + ssidnumber].ToString());

            nBarCodeNumber = nBarCodeNumber + 1;
            strBarcode[nBarCodeNumber].AppendFormat("W3{0}{1}{2}{3}", convertNum2Char(nBarCodeCount), convertNum2Char(nBarCodeNumber + 1), convertNum2Char(nBarcodeIDStart + 3), 0);
            // The password takes precedence over the certificate. Whichever one is encoded is
            // shown as ***** in the info area, and if neither is enabled the barcode holds only
            // its header.
            if (IsEnableCell(dr, "EAPPasswd" + ssidnumber))
            {
                strBarcode[nBarCodeNumber].AppendFormat("{0}", kcc.EncodeToCrypt(dr["EAPPasswd" + ssidnumber].ToString()));
                strInfoPrint[nInfoNumberStart + 6].AppendFormat("{0}*****", Properties.Resources.EAPPasswd);
                strInfoPrint[nInfoNumberStart + 7].AppendFormat("{0}", Properties.Resources.EAPCertify);
            }
            else if (IsEnableCell(dr, "EAPCertificate" + ssidnumber))
            {
                strBarcode[nBarCodeNumber].AppendFormat("{0}", dr["EAPCertificate" + ssidnumber].ToString());
                strInfoPrint[nInfoNumberStart + 6].AppendFormat("{0}", Properties.Resources.EAPPasswd);
                strInfoPrint[nInfoNumberStart + 7].AppendFormat("{0}*****", Properties.Resources.EAPCertify);
            }
            else
            {
                strInfoPrint[nInfoNumberStart + 6].AppendFormat("{0}", Properties.Resources.EAPPasswd);
                strInfoPrint[nInfoNumberStart + 7].AppendFormat("{0}", Properties.Resources.EAPCertify);
            }

            nBarCodeNumber = nBarCodeNumber + 1;
            strBarcode[nBarCodeNumber].AppendFormat("W3{0}{1}{2}{3}", convertNum2Char(nBarCodeCount), convertNum2Char(nBarCodeNumber + 1), convertNum2Char(nBarcodeIDStart + 4), 0);
            // The domain barcode is written even when the cell is disabled, and then holds only
            // its header.
            if (IsEnableCell(dr, "EAPDomain" + ssidnumber))
            {
                strBarcode[nBarCodeNumber].AppendFormat("{0}", dr["EAPDomain" + ssidnumber].ToString());
                strInfoPrint[nInfoNumberStart + 8].AppendFormat("{0}{1}", Properties.Resources.EAPDomain, dr["EAPDomain" + ssidnumber].ToString());
            }
            else
            {
                strInfoPrint[nInfoNumberStart + 8].AppendFormat("{0}", Properties.Resources.EAPDomain);
            }
            
            
            nBarCodeNumber = nBarCodeNumber + 1;
            // The encrypted key is split into at most 8 chunks of 16 characters, each its own
            // barcode with IDs +5 to +12; a 40-character result gives 3 barcodes.
            string CPa24 = kcc.EncodeToCrypt(dr["KEY" + ssidnumber].ToString());
            string subKEY;
            int i;
            for (i = 0; i < 8; i++)
            {
                try
                {
                    if (CPa24.Length - 16 * i > 16)
                    {
                        subKEY = CPa24.Substring(16 * i, 16);
                    }
                    else
                    {
                        subKEY = CPa24.Substring(16 * i, CPa24.Length - (16 * i));
                    }
                    // An empty chunk ends the split. This happens at once for an empty key, and
                    // after the last chunk when the key length is an exact multiple of 16.
                    if (string.IsNullOrEmpty(subKEY))
                    {
                        break;
                    }
                    strBarcode[nBarCodeNumber].AppendFormat("W3{0}{1}{2}{3}", convertNum2Char(nBarCodeCount), convertNum2Char(nBarCodeNumber + 1), convertNum2Char(nBarcodeIDStart + 5 + i), 0);
                    strBarcode[nBarCodeNumber].Append(subKEY);
                    nBarCodeNumber = nBarCodeNumber + 1;
                }
                catch
                {
                    // Any exception, such as running out of strBarcode slots, ends the split
                    // without an error and leaves nBarCodeNumber at the slot that failed.
                    break;
                }
            }
            // The key is always masked in the info area, whatever its length.
            strInfoPrint[nInfoNumberStart + 3].AppendFormat("KEY:*****");
        }

        /// <summary>
        /// Joins every barcode string into one text, renders it with kcc.Get2DBarcodeBitmap and
        /// draws it near the centre, shifted four margins right and up. param starts as null, and
        /// null plus a string is that string. Every entry in sb must be non-null.
        /// </summary>
        void Print2DSymbology(KittingCommonClass kcc, Graphics g, System.Text.StringBuilder[] sb, int width, int height, int margin)
        {
            string param = null;
            for (int index = 0; index < sb.Length; index++)
            {
                param += sb[index].ToString();
            }
            using Bitmap qrbitmap = kcc.Get2DBarcodeBitmap(param);
            // If no bitmap is produced, an error box is shown and nothing is drawn.
            if (qrbitmap == null)
            {
                MessageBox.Show("Make QR Code Image.", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // bitmap
            int nXpos = (width - qrbitmap.Width) / 2 + (margin * 4);
            int nYpos = (height - qrbitmap.Height) / 2 - (margin * 4);
            g.DrawImage(qrbitmap, nXpos, nYpos, qrbitmap.Width, qrbitmap.Height);
        }
        
        /// <summary>
        /// 指定した行が印刷する項目のセルがあるかチェック
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
		bool checkParameters(System.Data.DataRow dr)
		{
            // Returns false at the first missing field and true only if every check passes.
            // Security codes outside the listed cases, such as an empty cell, need no fields.
            bool bret;
			string SecuritySetting;
			string SecuritySetting2 ;
			string SecuritySetting3 ;
			string Connection ;
			string entrystr;
			string apnstr;
            string mdmipstr;
            string mdmportstr;
            bret = false;
            SecuritySetting = dr["Sequrity"].ToString();
			// Each group of codes names the fields it needs. Key-only codes need KEY; 3 and 13
			// need KEY, EAP user and password; 21, 32 and 42 need user and password; 22, 33 and 43
			// need user and certificate.
			switch (SecuritySetting)
			{
				case "1":
				case "2":
				case "11":
				case "12":
				case "31":
				case "41": //任意キーのみ
					if (dr["KEY"].ToString().Length == 0)
					{
						return bret;
					}
					break;
				case "3":
				case "13": //任意キー＋EAP 本物証明書
					if (dr["KEY"].ToString().Length == 0 || dr["EAPUserName"].ToString().Length == 0)
					{
						return bret;
					}
					if (dr["EAPPasswd"].ToString().Length == 0)
					{
						return bret;
					}
					break;
				case "21":
				case "32":
				case "42": //本物証明書
					if (dr["EAPUserName"].ToString().Length == 0)
					{
						return bret;
					}
					if (dr["EAPPasswd"].ToString().Length == 0)
					{
						return bret;
					}
					break;
				case "22":
				case "33":
				case "43": //ダミー証明書
					if (dr["EAPUserName"].ToString().Length == 0 || dr["EAPCertificate"].ToString().Length == 0)
					{
						return bret;
					}
					break;
			}

			//ネットワーク1項目の確認
			Connection = dr["Connection"].ToString();
			// Connection methods 1 to 3 need an MMUURL value.
			switch (Connection)
			{
				case "1":
				case "2":
				case "3":
					if (dr["MMUURL"].ToString().Length == 0)
					{
						return bret;
					}
					break;
			}

			//Docomo 3G のチェック
			entrystr = dr["EntryName"].ToString();
			apnstr = dr["APN"].ToString();
			// EntryName and APN must both be filled or both be empty.
			if (entrystr.Length != 0 && apnstr.Length == 0)
			{
				return bret;
			}
			if (apnstr.Length != 0 && entrystr.Length == 0)
			{
				return bret;
			}

			//他のセキュリティ設定のチェック
			SecuritySetting2 = dr["Sequrity2"].ToString();
			// The second profile follows the same rules as the first, applied to the columns
			// ending in 2.
			switch (SecuritySetting2)
			{
				case "1":
				case "2":
				case "11":
				case "12":
				case "31":
				case "41": //任意キーのみ
					if (dr["KEY2"].ToString().Length == 0)
					{
						return bret;
					}
					break;
				case "3":
				case "13": //任意キー＋EAP 本物証明書
					if (dr["KEY2"].ToString().Length == 0 || dr["EAPUserName2"].ToString().Length == 0)
					{
						return bret;
					}
					if (dr["EAPPasswd2"].ToString().Length == 0)
					{
						return bret;
					}
					break;
				case "21":
				case "32":
				case "42": //本物証明書
					if (dr["EAPUserName2"].ToString().Length == 0)
					{
						return bret;
					}
					if (dr["EAPPasswd2"].ToString().Length == 0)
					{
						return bret;
					}
					break;
				case "22":
				case "33":
				case "43": //ダミー証明書
					if (dr["EAPUserName2"].ToString().Length == 0 || dr["EAPCertificate2"].ToString().Length == 0)
					{
						return bret;
					}
					break;
			}

			//他のセキュリティ設定のチェック
			SecuritySetting3 = dr["Sequrity3"].ToString();
			switch (SecuritySetting3)
			{
				case "1":
				case "2":
				case "11":
				case "12":
				case "31":
				case "41": //任意キーのみ
					if (dr["KEY3"].ToString().Length == 0)
					{
						return bret;
					}
					break;
				case "3":
				case "13": //任意キー＋EAP 本物証明書
					if (dr["KEY3"].ToString().Length == 0 || dr["EAPUserName3"].ToString().Length == 0)
					{
						return bret;
					}
					if (dr["EAPPasswd3"].ToString().Length == 0)
					{
						return bret;
					}
					break;
				case "21":
				case "32":
				case "42": //本物証明書
					if (dr["EAPUserName3"].ToString().Length == 0)
					{
						return bret;
					}
					if (dr["EAPPasswd3"].ToString().Length == 0)
					{
						return bret;
					}
					break;
				case "22":
				case "33":
				case "43": //ダミー証明書
					if (dr["EAPUserName3"].ToString().Length == 0 || dr["EAPCertificate3"].ToString().Length == 0)
					{
						return bret;
					}
					break;
			}


			//CMS IP/Portのチェック
			mdmipstr = dr["MDMServerIP"].ToString();
			mdmportstr = dr["MDMServerPort"].ToString();
			// A port with no IP fails the check.
			if (mdmipstr.Length == 0 && mdmportstr.Length != 0)
			{
				return bret;
			}
			if (mdmportstr.Length != 0 && mdmipstr.Length == 0)
			{
				dr["MDMServerPort"]= null;
			}

			bret = true;

            return bret;

		}

		/// <summary>
		/// Encodes 0 to 6240 (79 × 79 − 1) as two base-79 digits, each written as '0' plus the
		/// digit, so digits run from '0' to '~'. Digit 44 would be a backslash, so it is written as
		/// '*'. 100 gives digits 1 and 21, so "1E"; 44 gives "0*". Input out of range returns the
		/// four characters "ERR ".
		/// </summary>
		public string num_to_x4f4f(int num)
		{
			string x4o;
			string x4o_highest;
			string x4o_lowest;

			x4o = "";
			x4o_highest = "";
			x4o_lowest = "";
			if (0 <= num && 6240 >= num)
			{
				x4o_highest = new string((char)((num / 79) + '0'), 1);
				x4o_lowest = new string((char)((num % 79) + '0'), 1);
				if (x4o_highest == @"\")
				{
					x4o_highest = "*";
				}
				if (x4o_lowest == @"\")
				{
					x4o_lowest = "*";
				}
				return x4o_highest + x4o_lowest;
			}
			else
			{
				return "ERR ";
			}
		}
		/// <summary>
		/// Reverses num_to_x4f4f: '*' turns back into a backslash, which cannot be confused with a
		/// real digit because '*' lies below '0'. Each character must lie from '0' to '~', and "1E"
		/// gives 21 + 1 × 79 = 100. Any other length or character shows a message box and returns
		/// -1.
		/// </summary>
		public int x4f4f_to_num(string str)
		{
			int high;
			int low;

			if (str.Length == 2)
			{
				high = str[0];
				low = str[1];

				if (high == '*')
				{
					high = '\\';
				}
				if (low == '*')
				{
					low = '\\';
				}

				if ('0' <= high && '~' >= high && '0' <= low && '~' >= low)
				{
					return (low - '0') + ((high - '0') * 79);
				}
			}
			MessageBox.Show("convert error2");
			return -1;
		}

		/// <summary>
		/// Four-digit form of the same base-79 code, for 0 to 38950080 (79⁴ − 1). 6241 is 79 × 79,
		/// so it encodes as "0100". Input out of range shows a message box and returns "ERR ".
		/// </summary>
		public string num_to_x4f4f4f4f(int num)
		{
			string x4o_num;
			string x4o_highest;
			string x4o_high;
			string x4o_low;
			string x4o_lowest;
			x4o_num = "";

			if (0 <= num && 38950080 >= num)
			{
				x4o_highest = new string((char)((num / (79 * 79 * 79)) + '0'), 1);
				x4o_high = new string((char)(((num / (79 * 79)) % 79) + '0'), 1);
				x4o_low = new string((char)(((num / 79) % 79) + '0'), 1);
				x4o_lowest = new string((char)((num % 79) + '0'), 1);

				if (x4o_highest == @"\")
				{
					x4o_highest = "*";
				}
				if (x4o_high == @"\")
				{
					x4o_high = "*";
				}
				if (x4o_low == @"\")
				{
					x4o_low = "*";
				}
				if (x4o_lowest == @"\")
				{
					x4o_lowest = "*";
				}

				x4o_num = x4o_highest + x4o_high + x4o_low + x4o_lowest;
				return x4o_num;
			}
			else
			{
				MessageBox.Show("convert error3 :" + num);
				return "ERR ";
			}
		}
		/// <summary>
		/// Reverses num_to_x4f4f4f4f by weighting the characters by 79³, 79², 79 and 1, so "0100"
		/// gives 1 × 6241 = 6241. Invalid input shows a message box and returns -1.
		/// </summary>
		public int x4f4f4f4f_to_num(string str)
		{
			int handle;
			int high;
			int low;
			int lowest;

			if (str.Length == 4)
			{
				handle = str[0];
				high = str[1];
				low = str[2];
				lowest = str[3];

				if (handle == '*')
				{
					handle = '\\';
				}
				if (high == '*')
				{
					high = '\\';
				}
				if (low == '*')
				{
					low = '\\';
				}
				if (lowest == '*')
				{
					lowest = '\\';
				}

				if ('0' <= handle && '~' >= handle && '0' <= high && '~' >= high && '0' <= low && '~' >= low && '0' <= lowest && '~' >= lowest)
				{
					return (lowest - '0') + ((low - '0') * 79) + ((high - '0') * (79 * 79)) + ((handle - '0') * (79 * 79 * 79));
				}
			}
			MessageBox.Show("convert error4");

			return -1;
		}
	}
}

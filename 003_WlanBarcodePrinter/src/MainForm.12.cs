/*
 * Renders one page of a version-4 settings label for the DataRow at m_nPrintingRow.
 * printDocument_PrintPageV4 walks printv4_data_set and encodes the present fields of the row into
 * a text payload, grouped by configuration set, with a presence bitmask for each set and a set
 * mask in front. It then cuts the payload into numbered chunks headed "W4", works out the page
 * count and sets bLastPage. It passes the chunks and the information text from Print_printinfo_V4
 * to printDocument_PrintPageV4_Print. That method draws the header, the information box, and then
 * either two-dimensional codes, at most two per page, or linear barcodes in two columns, depending
 * on m_bInfo2DPrint.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using System.Management;
using System.Text;
using WlanBarcodePrinter.Properties;
using Microsoft.VisualBasic;
using System.Collections.Generic;

namespace WlanBarcodePrinter
{
    // メインフォーム
    public partial class MainForm : Form
    {
        ///
        /// 印刷フォーマットver4
        ///
        private void printDocument_PrintPageV4(object sender, PrintPageEventArgs e, int curPageNumber, ref bool bLastPage, bool bInfoPrint, int nRow)
        {
            string strData = "";
            // The whole payload is rebuilt from this row on every call, so every page of the row
            // works from the same chunk list.
            DataRow dr = this.m_drPrintArray[this.m_nPrintingRow];

            KittingCommonClass kcc = new KittingCommonClass();
            // s16 collects the encoded fields of the current set and referData holds that set's
            // encoded id. refercount is the set's presence mask, with bit n for the n-th type 1
            // entry (0-based), and fieldcount is that position. flag collects one bit per written
            // set through configcount.
            string s16 = "";
            string referData = "";
            bool bFirst = true;
            int flag = 0;
            int refercount = 0;
            int fieldcount = 0;
            int configcount = 1;
            // A type 0 entry starts a configuration set and a type 1 entry is a field of the
            // current set; other types are ignored.
            foreach (Printv4_data_set ds in printv4_data_set)
            {
                switch (ds.type)
                {
                    case 0:
                        // A type 0 entry closes the set before it. That set is written only if at
                        // least one field was present: its id, the field text length plus two, the
                        // presence mask, then the field text. Its bit in flag is configcount, so
                        // the first set sets bit 1 (0x0002), the second bit 2 (0x0004), and so on.
                        // A set with no present field still advances configcount and leaves its
                        // bit clear.
                        if (bFirst == false)
                        {
                            if (refercount != 0)
                            {
                                strData += referData;
                                strData += num_to_x4f4f(s16.Length + 2);  //追加した2バイトはflag
                                strData += num_to_x4f4f(refercount);
                                strData += s16;
                                flag |= (0x0001 << configcount);
                            }
                            configcount++;
                        }
                        bFirst = false;
                        // Bit positions restart at 0 for each set, and its field text starts
                        // empty.
                        refercount = 0;
                        fieldcount = 0;
                        referData = num_to_x4f4f(ds.id);

                        s16 = "";
                        break;
                    case 1:
                        // A field counts as present when IsEnableCell accepts its column and the
                        // cell is not empty; APNCertificate and PreferredFreqBandLevel are always
                        // taken. Present or not, fieldcount moves on by one, so a field's bit is
                        // its place among the set's fields. Example: fields A, B, C with only A
                        // and C present give refercount 0b101 = 5.
                        if ((IsEnableCell(dr, ds.name) && string.IsNullOrEmpty(dr[ds.name].ToString()) == false) ||
                            ds.name == "APNCertificate" || ds.name == "PreferredFreqBandLevel")
                        {
                            switch (ds.name)
                            {
                                // A network's ad hoc and security settings are left out when that
                                // network's SSID is empty, but they still use up their bit
                                // position.
                                case "EnableAddhock":
                                case "Sequrity":
                                    if (string.IsNullOrEmpty(dr["SSID"].ToString()))
                                    {
                                        fieldcount++;
                                        continue;
                                    }
                                    break;
                                case "EnableAddhock2":
                                case "Sequrity2":
                                    if (string.IsNullOrEmpty(dr["SSID2"].ToString()))
                                    {
                                        fieldcount++;
                                        continue;
                                    }
                                    break;
                                case "EnableAddhock3":
                                case "Sequrity3":
                                    if (string.IsNullOrEmpty(dr["SSID3"].ToString()))
                                    {
                                        fieldcount++;
                                        continue;
                                    }
                                    break;
                                default:
                                    break;
                            }
                            refercount |= (0x0001 << fieldcount);
                        }
                        else
                        {
                            fieldcount++;
                            continue;
                        }
                        fieldcount++;

                        switch (ds.name)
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
                                // The IP is converted to a hex string. If conversion fails, the
                                // field's presence bit is cleared again and no bytes are written
                                // for it.
                                string s3 = kcc.ExchangeIPTo16(dr[ds.name].ToString());
                                if (string.IsNullOrEmpty(s3))
                                {
                                    //print上で該当項目無視
                                    refercount &= ~(0x0001 << (fieldcount - 1));
                                    continue;
                                }
                                else
                                {
                                    s16 += s3;
                                }
                                break;
                            case "EnableAddhock":
                            case "EnableAddhock2":
                            case "EnableAddhock3":
                            case "Power":
                            case "PowerSave":
                            case "EAPDoCertify":
                            case "EAPDoCertify2":
                            case "EAPDoCertify3":
                                // Only the exact text "True" gives 1. Any other text gives 0, so
                                // the field always takes one digit.
                                if (dr[ds.name].ToString() == "True")
                                {
                                    s16 += "1";
                                }
                                else if (dr[ds.name].ToString() == "False") //0は通常状態なので
                                {
                                    s16 += "0";
                                }
                                else
                                {
                                    s16 += "0"; //見かけ上追加しないで続行して欲しい
                                }
                                break;
                            case "Kind":
                                // Kind is written raw with no length prefix. The message box does
                                // not stop a longer value from being written.
                                if (dr[ds.name].ToString().Length > 8)
                                {
                                    MessageBox.Show("[" + ds.name + "] Length>8");
                                }
                                s16 += dr[ds.name].ToString();
                                break;
                            case "UserName":
                            case "SSID":
                            case "SSID2":
                            case "SSID3":
                            case "EAPUserName":
                            case "EAPUserName2":
                            case "EAPUserName3":
                            case "EAPCertificate":
                            case "EAPCertificate2":
                            case "EAPCertificate3":
                            case "EAPDomain":
                            case "EAPDomain2":
                            case "EAPDomain3":
                            case "MMUURL":
                            case "MMUAccount":
                            case "MMUPasswd":
                            case "EntryName":
                            case "APN":
                            case "APNUserName":
                            case "APNUserPassword":
                            case "EAPAnonID":
                            case "EAPAnonID2":
                            case "EAPAnonID3":
                            case "EAPTunnel":
                            case "EAPTunnel2":
                            case "EAPTunnel3":
                            case "EAPMachine":
                            case "EAPMachine2":
                            case "EAPMachine3":
                            case "EAPProvision":
                            case "EAPProvision2":
                            case "EAPProvision3":
                                string s1 = dr[ds.name].ToString();
                                // A value longer than field_len only shows a message box and is
                                // still written in full. Fields whose field_len is above 8 get a
                                // num_to_x4f4f length prefix first; fields of 8 or less are
                                // written bare.
                                if (ds.field_len < s1.Length)
                                {
                                    MessageBox.Show("[" + ds.name + "] 文字列の長さが規定超過\r\nspec(" + ds.field_len.ToString() + "<val(" + s1.Length.ToString() + ")");
                                }
                                if (ds.field_len > 8)
                                {
                                    s16 += num_to_x4f4f(s1.Length);
                                }
                                s16 += dr[ds.name].ToString();
                                break;
                            case "Number":
                                //kitting::キッティング情報
                                string s21 = kcc.base64Encode(dr[ds.name].ToString());
                                // The length check and the prefix use the text returned by
                                // base64Encode, not the raw cell value.
                                if (ds.field_len < s21.Length)
                                {
                                    MessageBox.Show("[" + ds.name + "] 文字列の長さが規定超過\r\nspec(" + ds.field_len.ToString() + "<val(" + s21.Length.ToString() + ")");
                                }
                                if (ds.field_len > 8)
                                {
                                    s16 += num_to_x4f4f(s21.Length);
                                }
                                s16 += s21;
                                break;
                            case "MaxScanTime":
                            case "MDMServerPort":
                                // 4byte WORD型
                                int s10 = Convert.ToInt32(dr[ds.name].ToString());
                                s16 += string.Format("{0:X4}", s10);
                                break;
                            case "RSSI":
                            case "Sequrity":
                            case "Sequrity2":
                            case "Sequrity3":
                            case "AvailableTime":
                            case "PreferredFreqBandLevel":
                                // 1byte
                                int s17 = Convert.ToInt32(dr[ds.name].ToString());
                                s16 += s17.ToString("X2");
                                break;
                            case "RssiSpan":
                            case "APNCertificate":
                            case "Connection":
                            case "PreferredFreqBand":
                                // 1桁
                                int s14 = Convert.ToInt32(dr[ds.name].ToString());
                                s16 += s14.ToString("X1");
                                break;
                            case "WPAKeyIndex":
                            case "WPAKeyIndex2":
                            case "WPAKeyIndex3":
                                if (!(dr[ds.name].ToString()==""))
                                {
                                    int tKindex = Convert.ToInt32(dr[ds.name].ToString());
                                    s16 += tKindex.ToString("X1"); //1byte
                                }
                                else
                                {
                                    s16 += "1";
                                }
                                break;
                            // Builds a bitmask of 2.4 GHz channels 1 to 14, where channel n sets
                            // bit n-1. Entries that are not numbers or are out of range are
                            // skipped. A repeated channel sets its bit once.
                            case "ScanChannel":
                                int ch1 = 0;
                                string[] s4 = dr[ds.name].ToString().Split(',');
                                foreach (string s19 in s4)
                                {
                                    string s20 = s19.Trim();
                                    try
                                    {
                                        // Empty or non-numeric entries throw here and the empty
                                        // catch skips them, so "1, ,5" still gives 0x0011.
                                        int s5 = Convert.ToInt32(s20.ToString());
                                        if (s5 > 0 && s5 < 15)
                                        {
                                            ch1 |= 1 << (s5 - 1);
                                        }
                                    }
                                    catch { }
                                }
                                // 2byte 0x0011 CH1,5
                                s16 += ch1.ToString("X4");
                                break;
                            case "ScanChannel2":
                                int ch = 0;
                                string[] s7 = dr[ds.name].ToString().Split(',');
                                // 5 GHz channel names map to bit values. Lookups use the trimmed
                                // split text, and names that are not listed add nothing.
                                Dictionary<string, int> s8 = new Dictionary<string, int>()
                            {
                                {"36",SCANCH2_36},{"100",SCANCH2_100},
                                {"40",SCANCH2_40},{"104",SCANCH2_104},
                                {"44",SCANCH2_44},{"108",SCANCH2_108},
                                {"48",SCANCH2_48},{"112",SCANCH2_112},
                                {"52",SCANCH2_52},{"116",SCANCH2_116},
                                {"56",SCANCH2_56},{"120",SCANCH2_120},
                                {"60",SCANCH2_60},{"124",SCANCH2_124},
                                {"64",SCANCH2_64},{"128",SCANCH2_128},
                                {"132",SCANCH2_132},{"136",SCANCH2_136},
                                {"140",SCANCH2_140}
                            };
                                foreach (string s9 in s7)
                                {
                                    // For example "36, 40" gives SCANCH2_36 | SCANCH2_40, and X8
                                    // writes the result as eight hex digits.
                                    ch |= s8.TryGetValue(s9.Trim(), out int bit) ? bit : 0;
                                }
                                // 4byte
                                s16 += ch.ToString("X8");
                                break;
                            case "KEY":
                            case "KEY2":
                            case "KEY3":
                                // Each key reads the security column of its own network: KEY with
                                // Sequrity, KEY2 with Sequrity2 and KEY3 with Sequrity3.
                                string k_sequrity = "";
                                if (ds.name == "KEY")
                                {
                                    k_sequrity = "Sequrity";
                                }
                                else if (ds.name == "KEY2")
                                {
                                    k_sequrity = "Sequrity2";
                                }
                                else if (ds.name == "KEY3")
                                {
                                    k_sequrity = "Sequrity3";
                                }
                                // The key goes through EncodeToCrypt first. The quotes are added
                                // after that and before the length check, so they count toward
                                // field_len and the length prefix; a 10-character encoded key
                                // becomes 12.
                                string s18 = kcc.EncodeToCrypt(dr[ds.name].ToString());
                                //WEP選択時は文字列をダブルクォートで括って渡す
                                if (dr[k_sequrity].ToString() == "81" || dr[k_sequrity].ToString() == "82" ||
                                    dr[k_sequrity].ToString() == "83" || dr[k_sequrity].ToString() == "121" ||
                                    dr[k_sequrity].ToString() == "122" || dr[k_sequrity].ToString() == "123")
                                {
                                    s18 = "\"" + s18 + "\"";
                                }
                                if (ds.field_len < s18.Length)
                                {
                                    MessageBox.Show("[" + ds.name + "] 文字列の長さが規定超過\r\nspec(" + ds.field_len.ToString() + "<val(" + s18.Length + ")");
                                }
                                if (ds.field_len > 8)
                                {
                                    s16 += num_to_x4f4f(s18.Length);
                                }
                                s16 += s18;
                                break;
                            case "EAPPasswd":
                            case "EAPPasswd2":
                            case "EAPPasswd3":
                                // Handled like the key fields but without quotes: the
                                // EncodeToCrypt result is what gets checked, prefixed and written.
                                string s15 = kcc.EncodeToCrypt(dr[ds.name].ToString());
                                if (ds.field_len < s15.Length)
                                {
                                    MessageBox.Show("[" + ds.name + "] 文字列の長さが規定超過\r\nspec(" + ds.field_len.ToString() + "<val(" + s15.Length + ")");
                                }
                                if (ds.field_len > 8)
                                {
                                    s16 += num_to_x4f4f(s15.Length);
                                }
                                s16 += s15;
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }//switch
            }//foreach

            ///
            /// データサイズ取得、ConfigMaskをフラグに
            ///
            string flagData = num_to_x4f4f4f4f(flag);
            strData = flagData + strData + "\n";

            ///
            /// 描画開始
            ///
            {
                // One builder per information line. Print_printinfo_V4 fills them, and they are
                // read in order when the information box is drawn.
                StringBuilder[] strInfoPrint = new StringBuilder[InfoMAX_V4];
                for (int i = 0; i < InfoMAX_V4; i++)
                {
                    strInfoPrint[i] = new StringBuilder(1024);
                }

                Print_printinfo_V4(dr, kcc, strInfoPrint);

                //印刷データをnBarCodeVersion文字数ごとに分割する
                int nBarCodeVersion = m_bInfo2DPrint ? 1300 : 16;
                {
                    // Ceiling division. A 40-character payload in 16-character chunks gives 40 /
                    // 16 = 2, plus 1 for the remainder, so 3 chunks.
                    int nBarCodeCount = strData.Length / nBarCodeVersion + (strData.Length % nBarCodeVersion == 0 ? 0 : 1);
                    List<StringBuilder> str = new List<StringBuilder>();
                    // The information lines are counted as for V3.
                    int nBarCodeInfoCount = getBarcodeInfoPartCount(0) + getBarcodeInfoPartCount(1) + getBarcodeInfoPartCount(2)
                        + getBarcodeInfoPartCount(3) + getBarcodeInfoPartCount(4) + getBarcodeInfoPartCount(5);
                    for (int i = 0; i < nBarCodeCount; i++)
                    {
                        // Each chunk is "W4", then the chunk total and the 1-based chunk number,
                        // both through num_to_x4f4f, then its slice. A short last slice takes
                        // strData.Length % nBarCodeVersion characters, so chunk 3 of the
                        // 40-character example holds 8. When the length divides evenly, the last
                        // slice takes the full size.
                        string strXX = "W4" + num_to_x4f4f(nBarCodeCount) + num_to_x4f4f(i + 1) +
                            strData.Substring(i * nBarCodeVersion, (strData.Length - (nBarCodeVersion * i) < nBarCodeVersion) ? (strData.Length % nBarCodeVersion) : nBarCodeVersion);
                        if (m_bInfo2DPrint == true)
                        {
                            str.Add(new StringBuilder(strXX));
                        }
                        else
                        {
                            // Linear codes get every backslash doubled; two-dimensional codes
                            // carry the text as it is.
                            str.Add(new StringBuilder(strXX.Replace("\\", "\\\\")));
                        }
                    }
                    int nMaxPageNumber = 0;
                    if (m_bInfo2DPrint == true)
                    {
                        // Two codes fit on a page, and the information box takes the place of one
                        // code. For example, 3 codes with the box give (3 + 1 + 1) / 2 = 2 pages,
                        // and 3 codes without it give (3 + 0 + 1) / 2 = 2.
                        nMaxPageNumber = (nBarCodeCount +
                            (bInfoPrint == true ? 1 : 0) + 1) / 2;
                        // Only the last page keeps bInfoPrint, so the information box and its
                        // space appear on that page alone.
                        if(curPageNumber == nMaxPageNumber) 
                        {
                            bLastPage=true;
                        }else{
                            bLastPage = false;
                            bInfoPrint = false;
                        }
                    }
                    else
                    {
                        // Linear codes get their page count from countPages, using the chunk
                        // count, the box flag and the information line count.
                        nMaxPageNumber = countPages(nBarCodeCount, bInfoPrint, nBarCodeInfoCount);
                        if (curPageNumber == nMaxPageNumber)
                        {
                            bLastPage = true;
                        }
                        else
                        {
                            bLastPage = false;
                            bInfoPrint = false;
                        }
                    }
                    // bLastPage is passed on by ref with the value set here, and the drawing code
                    // uses it to pick the layout.
                    printDocument_PrintPageV4_Print(kcc, strInfoPrint, str.ToArray(), dr, e, nBarCodeCount, curPageNumber, nMaxPageNumber, bInfoPrint,ref bLastPage, nBarCodeInfoCount);
                }
            }
        }

        /// <summary>
        /// 印刷実装
        /// </summary>
        private void printDocument_PrintPageV4_Print(KittingCommonClass kcc, StringBuilder[] strInfoPrint, StringBuilder[] strBarcode, DataRow dr, PrintPageEventArgs e, int nBarCodeCount, int curPageNumber, int maxPageNumber, bool bInfoAreaPrint, ref bool bLastPage, int nBarCodeInfoCount)
        {
            // counter caps how many linear barcodes this page draws; countBarcodesPerPage works it
            // out from the same inputs as the page count.
            int counter = countBarcodesPerPage(nBarCodeCount, bInfoAreaPrint, curPageNumber, nBarCodeInfoCount);
            int l = e.MarginBounds.Left;
            // The drawing area reaches 50 units past the top and bottom margins, and ph is its
            // height.
            int t = e.MarginBounds.Top - 50;
            int r = e.MarginBounds.Right;
            int b = e.MarginBounds.Bottom + 50;
            int pw = r - l;
            int ph = b - t;
            int bmargin = (int)Properties.Settings.Default.Margin;
            // smargin, the Margin setting less 4, spaces the columns, the information box and the
            // barcode rows.
            int smargin = bmargin - 4;
            int fs = (int)Properties.Settings.Default.FontSize;
            using Font printFont = new Font("MS UI Gothic", fs, FontStyle.Regular);
            DateTime date = DateTime.Now;

            e.Graphics.DrawString(tbCommonTitle.Text.Substring(0, Math.Min(16, tbCommonTitle.Text.Length)), printFont, Brushes.Black,
                    l, t);
            // The date is written as year/month/day hour:minute, and only the minute is padded to
            // two digits.
            string dt = date.Year.ToString() + "/" + date.Month.ToString() + "/" + date.Day + " " +
                         date.Hour.ToString() + ":" + date.Minute.ToString("00");
            // Page 1 is labelled as the front side and every later page as the back side.
            string page = WlanBarcodePrinter.Properties.Resources.Page
                + curPageNumber.ToString() + "/" + maxPageNumber.ToString()
                + ((curPageNumber == 1) ? WlanBarcodePrinter.Properties.Resources.FrontSide : WlanBarcodePrinter.Properties.Resources.BackSide);

            // y is the text line height and the row pitch of the information box; inc sets the
            // label offsets and the wrap width.
            int y = 14;
            int inc = 10;
            // On page 1 the information box takes the bottom 290 units, starting at nMaxLimit: 290
            // / 14 = 20 rows in each of 3 columns, so 60 text slots.
            int nMaxLimit = b - 290;
            int nInfoRow = 290 / y * 3;
            // With nw_printinfo off there are no slots, so neither the text nor the box is drawn.
            if (nw_printinfo == false)  //no info
            {
                nInfoRow = 0;
            }
            if (curPageNumber > 1)  //裏ページ
            {
                // Later pages keep the bottom 460 units for the information box, as V3 does, and the
                // barcodes above it: 460/14 = 32 rows per column, 96 text slots.
                nInfoRow = 460 / y * 3;
                // On later pages, 32 rows of 14 units put the top of the box at b - 448.
                nMaxLimit = b - (nInfoRow / 3 * y);
            }
            // This is the width of one information column: the page width less four smargin, split
            // in three.
            int nBeziWidth = (pw - smargin * 4) / 3;

            // An information line holds 290 / 12 = 24 characters before it wraps.
            int StrColMaxWidth = 290 / (inc + 2);

            //インフォメーション情報
            if (bInfoAreaPrint == true)
            {
                string s1 = "";
                string s2 = "";
                int s1index = 0;
                int s2index = 0;
                int s2index2 = 0;
                int s10 = 0;
                #region カスタムInfo出力コード
                //印刷ラベルの下部の文字出力
                if (0 < nInfoRow)
                {
                    // s1index walks strInfoPrint on its own and skips empty entries, so the for
                    // counter only bounds the loop. s10 counts the slots used.
                    for (int i = 0; i < strInfoPrint.Length; i++)
                    {
                        // Stop once the slots are full, also inside a wrapped entry.
                        if (s10 >= nInfoRow)
                        {
                            break;
                        }
                        //先に項目名表示
                        s1 = strInfoPrint[s1index].ToString();
                        // Empty entries are skipped, and the search stops at the last index.
                        while (s1.Length == 0)
                        {
                            s1index++;
                            if (s1index > InfoMAX_V4 - 1)  //データ作成参照数
                            {
                                break;
                            }
                            else
                            {
                                s1 = strInfoPrint[s1index].ToString();
                            }
                        }
                        //一行の1/3が印刷ラベルの幅以上だったら折り返す
                        if (s1.Length > StrColMaxWidth)
                        {
                            // The line count is the ceiling of the length over 24: a 50-character
                            // entry gives 50 / 24 = 2, plus 1 for the remainder, so 3 lines.
                            s2index = (int)(s1.Length / (StrColMaxWidth));
                            if ((s1.Length % (StrColMaxWidth) != 0))
                            {
                                s2index++;
                            }
                        }
                        else
                        {
                            s2index = 1;
                        }
                        for (s2index2 = 0; s2index2 < s2index && s10 < nInfoRow; s2index2++)
                        {
                            // The last line takes the rest of the text, and earlier lines take
                            // exactly 24 characters, so the 50-character entry prints 24, 24 and
                            // 2.
                            if ((s2index2 + 1) == s2index)
                            {
                                s2 = s1.Substring(s2index2 * (StrColMaxWidth));
                            }
                            else
                            {
                                if ((s2index2 * (StrColMaxWidth) + (StrColMaxWidth)) <= s1.Length)
                                {
                                    s2 = s1.Substring(s2index2 * (StrColMaxWidth), (StrColMaxWidth));
                                }
                            }
                            // The first third of the slots fills the left column from the top, the
                            // next third the middle column and the rest the right column. On page
                            // 1 that is slots 0 to 19, 20 to 39 and 40 to 59.
                            if (s10 < nInfoRow / 3)
                            {
                                e.Graphics.DrawString(s2, printFont, Brushes.Black,
                                    l + smargin, nMaxLimit + (y * s10));
                            }
                            else if (s10 < nInfoRow / 3 * 2)
                            {
                                e.Graphics.DrawString(s2, printFont, Brushes.Black,
                                    l + nBeziWidth + smargin * 2 + smargin, nMaxLimit + (y * (s10 - nInfoRow / 3)));
                            }
                            else
                            {
                                e.Graphics.DrawString(s2, printFont, Brushes.Black,
                                    l + nBeziWidth * 2 + smargin * 4 + smargin, nMaxLimit + (y * (s10 - nInfoRow / 3 * 2)));
                            }
                            s10++;
                        }//折り返し
                        // Once an entry is drawn, the next one follows; passing InfoMAX_V4 - 1
                        // ends the box text.
                        s1index++;
                        if (s1index > InfoMAX_V4 - 1)  //データ作成参照数
                        {
                            break;
                        }
                    }//repeat print

                    //インフォメーション周りのボックス
                    using Pen p = new Pen(Color.Gray, 1);
                    // The gray box starts smargin above the first row. It is one column's rows
                    // tall, plus smargin above and below.
                    e.Graphics.DrawRectangle(p, l, nMaxLimit - smargin, pw, y * (nInfoRow / 3) + smargin * 2);
                }
                #endregion
            }
            // The date is right-aligned 10 units inside r. The page text under it uses the date's
            // width, so both start at the same x.
            e.Graphics.DrawString(dt, printFont, Brushes.Black,
                    r - e.Graphics.MeasureString(dt, printFont).Width - 10, t);
            e.Graphics.DrawString(page, printFont, Brushes.Black,
                    r - e.Graphics.MeasureString(dt, printFont).Width - 10, t + 12);
            string s19 = tbCommonTitle.Text;
            if (s19.Length > 16)
            {
                // The title is cut to 16 characters, as drawn above, so it stays short of the
                // terminal ID at +200.
                s19 = s19.Substring(0, 16);
            }
            e.Graphics.DrawString(s19, printFont, Brushes.Black,
                    l, t);
            string TermIDString = "";
            // The terminal ID is the resource label plus the row's Number value as plain text,
            // placed 200 units right of the title.
            TermIDString = String.Format("{0}{1}", Resources.TerminalID, dr["Number"].ToString());
            e.Graphics.DrawString(TermIDString, printFont, Brushes.Black,
                    l + 200, t);

            if (m_bInfo2DPrint == true)
            {
                // Two codes fit on a page, so page n starts at chunk (n - 1) * 2; page 3, for
                // example, starts at index 4.
                int nIndex = (curPageNumber - 1) * 2;
                // On the last page with the box shown, a single code is drawn, centered in the
                // space above nMaxLimit so it stays clear of the information box.
                if (bLastPage == true && bInfoAreaPrint == true)
                {
                    if (strBarcode.Length > nIndex && strBarcode[nIndex].ToString().Length != 0)
                    {
                        using Bitmap barcode_bitmap = kcc.Get2DBarcodeBitmap(strBarcode[nIndex].ToString());
                        // A null bitmap shows an error and leaves the rest of this page undrawn.
                        if (barcode_bitmap == null)
                        {
                            MessageBox.Show("Make QR Code Image.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        int x = (r - barcode_bitmap.Width) / 2 + smargin * 4;
                        int y1 = (nMaxLimit - barcode_bitmap.Height) / 2 - smargin * 4;
                        e.Graphics.DrawImage(barcode_bitmap, x, y1, barcode_bitmap.Width, barcode_bitmap.Height);
                        // The label is the 1-based chunk number padded to two digits, e.g. index 0
                        // gives No.01. It sits left of the code at the code's mid height.
                        e.Graphics.DrawString("No." + (nIndex + 1).ToString().PadLeft(2, '0'), printFont, Brushes.Black,
                            x - inc * 5, y1 + barcode_bitmap.Height / 2);
                    }
                }
                else
                {
                    int nMaxY = 0;
                    int n2DIndex = 0;
                    // Otherwise two codes are stacked: the pair is centered in the page height ph
                    // and the second sits one code height lower. A missing or empty chunk leaves
                    // its place blank.
                    for (n2DIndex = 0; n2DIndex < 2; n2DIndex++)
                    {
                        if (strBarcode.Length > nIndex && strBarcode[nIndex].ToString().Length != 0)
                        {
                            using Bitmap barcode_bitmap = kcc.Get2DBarcodeBitmap(strBarcode[nIndex].ToString());
                            if (barcode_bitmap == null)
                            {
                                MessageBox.Show("Make QR Code Image.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            nMaxY = barcode_bitmap.Height;
                            int x = (r - barcode_bitmap.Width) / 2 + smargin * 4;
                            int y1 = (ph - barcode_bitmap.Height * 2) / 2 - smargin * 4 + (n2DIndex * nMaxY);
                            e.Graphics.DrawImage(barcode_bitmap, x, y1, barcode_bitmap.Width, barcode_bitmap.Height);
                            e.Graphics.DrawString("No." + (nIndex + 1).ToString().PadLeft(2, '0'), printFont, Brushes.Black,
                                x - inc * 5, y1 + barcode_bitmap.Height / 2);
                        }
                        nIndex++;
                    }
                }
            }
            else
            {
                int x = l;// Left margin
                int nStartY = t + 30; // Top margin
                // Linear mode uses two columns, each half of the width left after four smargin.
                int nBarcodeWidth = (pw - smargin * 4) / 2;  //印刷ラベル(バーコードの幅)
                int nHeight = 25;
                // With the box shown, the columns end above it at b minus the box rows; without it
                // they end at b.
                int nBottom = b - (bInfoAreaPrint ? nInfoRow / 3 * y : 0);
                // The row pitch is 25 units of barcode plus smargin above and below; with smargin
                // 4, for example, it is 33.
                int nOneStep = nHeight + smargin * 2;
                // maxCount1 is the number of rows per column on this page, and nMaxCount the
                // number of rows per column with no box.
                int maxCount1 = (nBottom - nStartY) / (nOneStep);
                int nMaxCount = (b - nStartY) / (nOneStep);

                // Page n starts at chunk (n - 1) * nMaxCount * 2, so earlier pages are counted as
                // holding two full columns of nMaxCount rows.
                int nIndex = (curPageNumber - 1) * nMaxCount * 2;
                int pwidth = x, i;
                int nHeightOffset = nStartY;
                int size = 1;
                int nBarCodeCountMax = counter;
                // The loop ends at counter, at the end of the array or at a null entry. An empty
                // chunk ends the method.
                for (i = 0; i < nBarCodeCountMax; i++)
                {
                    if (strBarcode.Length <= nIndex || strBarcode[nIndex] == null)
                    {
                        //印刷可能エリア印刷終了
                        break;
                    }
                    if (strBarcode[nIndex].ToString() == "")
                    {
                        return;
                    }
                    using Bitmap bmp = kcc.GetBarcodeBitmap(strBarcode[nIndex].ToString(), nBarcodeWidth, nHeight);
                    //横に改行
                    if (i == maxCount1 * size)
                    {
                        if (size == 2)
                        {
                            return;
                        }
                        pwidth = l + (nBarcodeWidth + smargin * 4);
                        nHeightOffset = nStartY;
                        size++;
                    }
                    // The chunk text in braces goes 13 units above the row top and the 3-digit
                    // 1-based number 7 units below it, e.g. index 4 gives no.005. The barcode goes
                    // 42 units right of the column edge.
                    string s2index = (nIndex + 1).ToString().PadLeft(3, '0');
                    e.Graphics.DrawString("{" + strBarcode[nIndex].ToString().Trim() + "}", printFont, Brushes.Black,
                            pwidth, nHeightOffset - 13);
                    e.Graphics.DrawString("no." + s2index, printFont, Brushes.Black,
                            pwidth, nHeightOffset + 7);
                    e.Graphics.DrawImage(bmp, pwidth + 42, nHeightOffset);
                    nHeightOffset += nOneStep;
                    nIndex++;
                }
            }
        }

    }
}

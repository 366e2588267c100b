/*
 * Builds the V3 configuration barcodes and their matching readable info lines for one row of print
 * data, then hands both sets to printDocument_PrintPageV3_Print to draw the page. It first totals
 * the barcode and info counts of sections 0 to 5, plus the MMU URL parts when the URL is long,
 * because every barcode header carries that total. It then fills barcodes 0 to 13 from fixed
 * fields and writes the key pieces from index 14. The optional WAN1, WAN2, MDM, SSID2, SSID3 and
 * MMU URL sections follow, each taking slots in turn. One running counter, passed by ref to the
 * helper methods, keeps the slot index and sequence number continuous, and the method also sets
 * the shared field m_nBarcodesPerPageStart.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Drawing.Printing;
using System.Management;
using WlanBarcodePrinter.Properties;


namespace WlanBarcodePrinter
{
    public partial class MainForm : System.Windows.Forms.Form
    {

#region Private Methods

        /// <summary>
        /// Fills one StringBuilder per barcode (sbBarcode) and one per info line (sbInfo) for the
        /// current row, then prints them; bLastPage is set through ref for the caller's print loop.
        /// The WAN2 checks can return before anything is printed, and by then bLastPage has already
        /// been set. nRow appears only in the WAN2 error messages.
        /// </summary>
        private void printDocument_PrintPageV3(object sender, System.Drawing.Printing.PrintPageEventArgs e,
											  int curPageNumber,
											  ref Boolean bLastPage,
											  Boolean bInfoPrint, int nRow)
		{
			// The row comes from m_drPrintArray at m_nPrintingRow and not from nRow, so
			// m_nPrintingRow must point at the row being printed before this handler runs.
			DataRow  drPrintInfo = m_drPrintArray[m_nPrintingRow];

			KittingCommonClass clsCommonControl = new KittingCommonClass();

			// Both arrays hold InfoMAX_V3 slots, and code below writes to fixed indexes (up to 54
			// for info) and to counter-based barcode indexes, so any index used must stay below
			// InfoMAX_V3 or an IndexOutOfRangeException is thrown.
			StringBuilder[] sbInfo = new StringBuilder[InfoMAX_V3];
			StringBuilder[] sbBarcode = new StringBuilder[InfoMAX_V3];

			Int32 nINFOPageCount;
			bool bMMUBarcodeFlg = false;
			Int32  iMMUStrPos = 0;
			Int32 iMMUStrLen = 0;
                        string sCryptData;
			
            Int32 TotalBarcodeCount;
            Int32 TotalInfoCount;

			Int32 numOfBarcode_LoopCnt = 0;

			Int32 sidcnt;

			String sid;
            String sid_num;

			// KEY is encrypted once here, and the result is cut into 16-character pieces in the
			// key loop below.
			sCryptData = clsCommonControl.EncodeToCrypt(drPrintInfo["KEY"].ToString());
					
			//////////////////////////////////////////////////////////////////////
			///Barcode
			//////////////////////////////////////////////////////////////////////
			TotalBarcodeCount = getBarcodePartCount(0);
			// Sections 0 to 5 are summed because every header written below embeds
			// TotalBarcodeCount, so the total must be final before the first header is built.
			TotalInfoCount = getBarcodeInfoPartCount(0);

			TotalBarcodeCount += getBarcodePartCount(1);
			TotalInfoCount    += getBarcodeInfoPartCount(1);
			TotalBarcodeCount += getBarcodePartCount(2);
			TotalInfoCount    += getBarcodeInfoPartCount(2);
			TotalBarcodeCount += getBarcodePartCount(3);
			TotalInfoCount += getBarcodeInfoPartCount(3);
			TotalBarcodeCount += getBarcodePartCount(4);
			TotalInfoCount += getBarcodeInfoPartCount(4);
			TotalBarcodeCount += getBarcodePartCount(5);
			TotalInfoCount += getBarcodeInfoPartCount(5);

			// A URL longer than 16 characters gets its own barcodes (the part count of section 6).
			// iMMUStrPos is read before that count is added, so it is the 1-based sequence of the
			// first URL barcode; for example 20 barcodes so far and 3 URL parts give position 21
			// and a total of 23.
			if (drPrintInfo["MMUURL"].ToString().Length > 16) //MMUURLB64
			{
				bMMUBarcodeFlg = true;
				iMMUStrPos = TotalBarcodeCount+1 ;
				iMMUStrLen = getBarcodePartCount(6);
				TotalBarcodeCount += iMMUStrLen;
			}

			// In 2D info mode everything fits on one page, so the page counting is skipped.
			if (m_bInfo2DPrint)
			{
				bLastPage = true;
				nINFOPageCount = 1;
			}
			else
			{
				// Otherwise the page is the last one when its number equals the page count; for
				// example with 3 pages, page 3 sets bLastPage to true and pages 1 and 2 set it to
				// false.
				nINFOPageCount = countPages(TotalBarcodeCount, bInfoPrint, TotalInfoCount);
				if(curPageNumber == nINFOPageCount)
				{
					bLastPage = true;
				}
				else
				{
					bLastPage = false;
				}
			}
			
			// Must run after TotalBarcodeCount and TotalInfoCount are final, because the per-page
			// layout depends on both. Every page before the last holds as many as the first, so the
			// first page's count gives the print start position.
			m_nBarcodesPerPageStart = countBarcodesPerPage(TotalBarcodeCount, bInfoPrint, 1, TotalInfoCount);


			// Every slot gets a builder, even the unused ones, so that fixed-index appends never
			// hit null and unused slots reach the print step as empty strings.
			for (int nIndex = 0; nIndex < InfoMAX_V3; nIndex++)
			{
				sbBarcode[nIndex] = new StringBuilder(1024);
			}
			for (int nIndex = 0; nIndex < InfoMAX_V3; nIndex++)
			{
                sbInfo[nIndex] = new StringBuilder(1024);
			}

			sbInfo[0].Append(Resources.FormatVersion);

			//Modle
			sbInfo[1].Append(CreateFormatModel(drPrintInfo["Format"].ToString()));

			//--------------------------------
			sbBarcode[0].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(++numOfBarcode_LoopCnt),convertNum2Char(1),0);
			//--------------------------------
			
			String sBarcodeIP = clsCommonControl.ExchangeIPTo16(drPrintInfo["IP"].ToString());
			// Barcode 0 now has its header: "W3", then the total count, the sequence number and
			// the part id, each passed through convertNum2Char, then a 0 flag. An IP that
			// ExchangeIPTo16 turns into null or empty becomes eight zeros, and the info line shows
			// DHCP.
			if(String.IsNullOrEmpty(sBarcodeIP))
			{
				sBarcodeIP = "00000000";
				sbInfo[3].Append(Resources.IPADDRESS+"DHCP");
			}
			else
			{
				sbInfo[3].AppendFormat("{0}{1}", Resources.IPADDRESS, drPrintInfo["IP"].ToString());
			}
			sbBarcode[0].Append(sBarcodeIP);
			
			// A boolean DataRow value prints as "True", so only that exact text gives "1". Any
			// other value, including an empty cell, gives "0" with the OFF label.
			if(drPrintInfo["Power"].ToString() == "True")
			{
				sbBarcode[0].Append("1");
				sbInfo[14].Append(Resources.Power + "ON");
			}
			else
			{
				sbBarcode[0].Append("0");
				sbInfo[14].Append(Resources.Power + "OFF");
			}

			if(drPrintInfo["PowerSave"].ToString() == "True")
			{
				sbBarcode[0].Append("1");
				sbInfo[15].Append(Resources.PowerSave + "ON");
			}
			else
			{
				sbBarcode[0].Append("0");
				sbInfo[15].Append(Resources.PowerSave +"OFF");
			}

			// The raw Kind value goes into the barcode, and its display text comes from the Kind
			// option table. If no Value matches, info slot 16 stays empty.
			sbBarcode[0].Append(drPrintInfo["Kind"].ToString());
			foreach (DataRow drPrintColums in dataOptionSet.Tables["Kind"].Rows)
			{
				if (drPrintColums["Value"].ToString() == drPrintInfo["Kind"].ToString())
				{
					sbInfo[16].AppendFormat("{0}{1}", Resources.Standard, drPrintColums["Status"].ToString());
					break;
				}
			}

			// RSSI is written as two hex digits, and the info line puts a minus sign in front of
			// the stored value; for example "70" gives "46" and "-70dBm". A non-numeric cell makes
			// Convert.ToInt32 throw, and nothing in this method catches it.
			sbBarcode[0].AppendFormat("{0:X2}", Convert.ToInt32(drPrintInfo["RSSI"].ToString()));
			sbInfo[47].AppendFormat("{0}-{1}dBm", Resources.RSSI, drPrintInfo["RSSI"].ToString());

			sbBarcode[0].AppendFormat("{0:X2}", Convert.ToInt32(drPrintInfo["Sequrity"].ToString()));
			foreach (DataRow drPrintColums in dataOptionSet.Tables["Sequrity"].Rows)
			{
				if (drPrintColums["Value"].ToString() == drPrintInfo["Sequrity"].ToString())
				{
					sbInfo[19].AppendFormat("{0}{1}", Resources.Security, drPrintColums["Status"].ToString());
					break;
				}
			}

			// A disabled key index still writes "1" into the barcode so the field width stays the
			// same, while the info line shows only the label.
			if (IsEnableCell(drPrintInfo, "WPAKeyIndex"))
			{
				sbBarcode[0].AppendFormat("{0:X1}", Convert.ToInt32(drPrintInfo["WPAKeyIndex"].ToString()));
				sbInfo[21].AppendFormat("{0}{1}", Resources.KeyIndex, drPrintInfo["WPAKeyIndex"].ToString());
			}
			else
			{
				sbBarcode[0].AppendFormat("1");
				sbInfo[21].AppendFormat(Resources.KeyIndex);
			}
			
			//Barcode 1
			//--------------------------------
			sbBarcode[1].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(++numOfBarcode_LoopCnt),convertNum2Char(2),0);
			//--------------------------------
			//USER NAME
			sbBarcode[1].AppendFormat("{0}", drPrintInfo["UserName"].ToString());
			// The user name goes into barcode 1 as it is, with no length limit or escaping.
			sbInfo[2].AppendFormat("{0}{1}",Resources.UserName, drPrintInfo["UserName"].ToString());

			//----------------------------------
			sbBarcode[2].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(++numOfBarcode_LoopCnt),convertNum2Char(3),0);
			//----------------------------------
			//Mask
			String sBarcodeMask = clsCommonControl.ExchangeIPTo16(drPrintInfo["Mask"].ToString());
			// ExchangeIPTo16 runs even when the cell is disabled. An empty result or a disabled
			// cell both fall back to FFFFFF00, with only the label shown.
			if(String.IsNullOrEmpty(sBarcodeMask) || !IsEnableCell(drPrintInfo,"Mask"))
			{
				sBarcodeMask = "FFFFFF00";
				sbInfo[4].AppendFormat(Resources.SubMask);
			}
			else
			{
				sbInfo[4].AppendFormat("{0}{1}", Resources.SubMask, drPrintInfo["Mask"].ToString());
			}
			sbBarcode[2].Append(sBarcodeMask);
			
			//GateWay
			String sBarcodeGateWay = clsCommonControl.ExchangeIPTo16(drPrintInfo["GateWay"].ToString());
			// The gateway follows the same rule as the mask but falls back to eight zeros.
			if(String.IsNullOrEmpty(sBarcodeGateWay) || !IsEnableCell(drPrintInfo, "GateWay"))
			{
				sBarcodeGateWay = "00000000";
				sbInfo[5].AppendFormat(Resources.DefaultGateway);
			}
			else
			{
				sbInfo[5].AppendFormat("{0}{1}", Resources.DefaultGateway, drPrintInfo["GateWay"].ToString());
			}
			sbBarcode[2].Append(sBarcodeGateWay);

			//Barcode 3
			//-------------------------------
			sbBarcode[3].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(++numOfBarcode_LoopCnt),convertNum2Char(4),0);
			//-------------------------------

			//DNS1
			String sBarcodeDNS1 = clsCommonControl.ExchangeIPTo16(drPrintInfo["DNS1"].ToString());
			// Empty DNS values become eight zeros in the barcode, but the info line still shows
			// the raw cell text, which may be blank.
			if(String.IsNullOrEmpty(sBarcodeDNS1))
			{
                sBarcodeDNS1 = "00000000";
			}
			sbBarcode[3].Append(sBarcodeDNS1);
			sbInfo[6].AppendFormat("DNS1:{0}", drPrintInfo["DNS1"].ToString());

			//DNS2
			String sBarcodeDNS2 = clsCommonControl.ExchangeIPTo16(drPrintInfo["DNS2"].ToString());
			if(String.IsNullOrEmpty(sBarcodeDNS2))
			{
				sBarcodeDNS2 = "00000000";
			}
			sbBarcode[3].Append(sBarcodeDNS2);
			sbInfo[7].AppendFormat("DNS2:{0}", drPrintInfo["DNS2"].ToString());

			//Barcode 4
			//-------------------------------
			sbBarcode[4].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(++numOfBarcode_LoopCnt),convertNum2Char(5),0);
			//-------------------------------

			//WINS1
			String sBarcodeWINS1 = clsCommonControl.ExchangeIPTo16(drPrintInfo["WINS1"].ToString());
			// The WINS servers use the same zero fallback as DNS, and their info lines show the
			// raw text.
			if(String.IsNullOrEmpty(sBarcodeWINS1))
			{
				sBarcodeWINS1 = "00000000";
			}
			sbBarcode[4].Append(sBarcodeWINS1);
			sbInfo[8].AppendFormat("WINS1:{0}", drPrintInfo["WINS1"].ToString());

			//WINS2
			String sBarcodeWINS2 = clsCommonControl.ExchangeIPTo16(drPrintInfo["WINS2"].ToString());
			if(String.IsNullOrEmpty(sBarcodeWINS2))
			{
				sBarcodeWINS2 = "00000000";
			}
			sbBarcode[4].Append(sBarcodeWINS2);
			sbInfo[9].AppendFormat("WINS2:{0}", drPrintInfo["WINS2"].ToString());

			//Barcode 5
			//------------------------------
			sbBarcode[5].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(++numOfBarcode_LoopCnt),convertNum2Char(6),0);
			//------------------------------

			if(drPrintInfo["EnableAddhock"].ToString() == "True")
			{
				sbBarcode[5].Append("1");
				sbInfo[18].Append(Resources.AdHock_ON);
			}
			else
			{
				sbBarcode[5].Append("0");
				sbInfo[18].Append(Resources.AdHock_OFF);
			}

			// The EAPDoCertify flag has three cases: a disabled cell and "False" both write "0",
			// but a disabled cell shows only the bare label while "False" shows the OFF text.
			if (IsEnableCell(drPrintInfo, "EAPDoCertify"))
			{
				if (drPrintInfo["EAPDoCertify"].ToString() == "True")
				{
					sbBarcode[5].Append("1");
					sbInfo[26].AppendFormat(Resources.EAPDoCertify_ON);
				}
				else
				{
					sbBarcode[5].Append("0");
					sbInfo[26].AppendFormat(Resources.EAPDoCertify_OFF);
				}
			}
			else
			{
				sbBarcode[5].Append("0");
				sbInfo[26].AppendFormat(Resources.EAPDoCertify);
			}

			// Each channel from 1 to 14 sets bit (channel-1); for example "1,6,11" gives 0x0421.
			// Entries that are out of range or not numbers are silently skipped, and a repeated
			// channel sets its bit once.
			UInt32 cScanChannel = 0;
			// An empty cell splits into a single empty entry. Convert.ToInt32 throws on it, the
			// catch skips it, and the mask stays 0, so "0000" is written.
			String[] channels = drPrintInfo["ScanChannel"].ToString().Split(',');
			foreach (string channel in channels)
			{
				string cChannel;
				cChannel = channel.Trim();
				try
				{
					if ((Convert.ToInt32(cChannel.ToString()) > 0) && (Convert.ToInt32(cChannel.ToString()) < 15))
						cScanChannel |= (UInt32)Math.Pow(2, (Convert.ToInt32(cChannel.ToString()) - 1));
				}
				catch
				{
				}
			}
			// The 2.4 GHz mask is four hex digits. Its label goes to slot nInfoAreaCountPerPage1
			// and the raw list goes to slot 52.
			sbBarcode[5].AppendFormat("{0:X4}", cScanChannel);
			sbInfo[nInfoAreaCountPerPage1].AppendFormat("{0}", Resources.ScanChannel);
			sbInfo[52].AppendFormat("{0}", drPrintInfo["ScanChannel"].ToString());


			// The format widths X4, X2 and X1 are minimums, so a value that needs more digits
			// makes its field longer and shifts what follows; for example MaxScanTime 1000 gives
			// "03E8".
			sbBarcode[5].AppendFormat("{0:X4}", Convert.ToInt32(drPrintInfo["MaxScanTime"].ToString()));
			sbInfo[48].AppendFormat("{0}{1}ms", Resources.MaxScanTime, drPrintInfo["MaxScanTime"].ToString());
			sbBarcode[5].AppendFormat("{0:X2}", Convert.ToInt32(drPrintInfo["AvailableTime"].ToString()));
			sbInfo[49].AppendFormat("AvailableTime:{0}s", drPrintInfo["AvailableTime"].ToString());
			sbBarcode[5].AppendFormat("{0:X1}", Convert.ToInt32(drPrintInfo["RssiSpan"].ToString()));
			sbInfo[50].AppendFormat("RssiSpan:{0}dB", drPrintInfo["RssiSpan"].ToString());


			// Only the listed 5 GHz channels add their mask bits. Any other entry is ignored, and
			// a repeated channel sets its bit once.
			Int32 cScanChannel2 = 0;
			// Entries are matched as exact trimmed strings against the SCANCH2 constants, so text
			// like "036" matches nothing.
			String[] channels2 = drPrintInfo["ScanChannel2"].ToString().Split(',');
			foreach (string channel in channels2)
			{
				string cChannel2;
				cChannel2 = channel.Trim();
				switch(cChannel2)
				{
					case "36":  cScanChannel2 |= (SCANCH2_36);  break;
					case "40":  cScanChannel2 |= (SCANCH2_40); break;
					case "44":  cScanChannel2 |= (SCANCH2_44); break;
					case "48":  cScanChannel2 |= (SCANCH2_48); break;
					case "52":  cScanChannel2 |= (SCANCH2_52); break;
					case "56":  cScanChannel2 |= (SCANCH2_56); break;
					case "60":  cScanChannel2 |= (SCANCH2_60); break;
					case "64":  cScanChannel2 |= (SCANCH2_64); break;
					case "100": cScanChannel2 |= (SCANCH2_100); break;
					case "104": cScanChannel2 |= (SCANCH2_104); break;
					case "108": cScanChannel2 |= (SCANCH2_108); break;
					case "112": cScanChannel2 |= (SCANCH2_112); break;
					case "116": cScanChannel2 |= (SCANCH2_116); break;
					case "120": cScanChannel2 |= (SCANCH2_120); break;
					case "124": cScanChannel2 |= (SCANCH2_124); break;
					case "128": cScanChannel2 |= (SCANCH2_128); break;
					case "132": cScanChannel2 |= (SCANCH2_132); break;
					case "136": cScanChannel2 |= (SCANCH2_136); break;
					case "140": cScanChannel2 |= (SCANCH2_140); break;
				}
			}

			//---------------------------------
			sbBarcode[13].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(14),convertNum2Char(14),0);
			//---------------------------------

			sbBarcode[13].AppendFormat("{0:X8}", cScanChannel2);
			// Barcode 13 was built with a fixed sequence number and part id of 14 instead of the
			// running counter, which is still 6 at that point. Slot 13 sits outside the counter's
			// run, and the counter is forced to 14 before the key pieces.
			sbInfo[53].AppendFormat("{0}", Resources.ScanChannel2);
			sbInfo[54].AppendFormat("{0}", drPrintInfo["ScanChannel2"].ToString());

			//------------------------------
			sbBarcode[6].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(++numOfBarcode_LoopCnt),convertNum2Char(7),0);
			//------------------------------
            sbBarcode[6].AppendFormat("{0}", drPrintInfo["SSID"].ToString());
			// The SSID is stored as it is in barcode 6, with no escaping or length limit.
			sbInfo[17].AppendFormat("SSID:{0}", drPrintInfo["SSID"].ToString());
			
			//-------------------------------
			sbBarcode[7].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(++numOfBarcode_LoopCnt),convertNum2Char(8),0);
			//------------------------------
            sbBarcode[7].AppendFormat("{0}", drPrintInfo["EAPUserName"].ToString());
			sbInfo[22].AppendFormat("{0}{1}", Resources.EAPUserName, drPrintInfo["EAPUserName"].ToString());

			//----------------------------
			sbBarcode[8].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(++numOfBarcode_LoopCnt),convertNum2Char(9),0);
			//----------------------------
			if (IsEnableCell(drPrintInfo, "EAPPasswd"))
			{
                // Only the EAP password is encrypted; a certificate value goes in as it is. When
                // neither cell is enabled, barcode 8 holds only its header, and both info lines
                // show bare labels.
                sbBarcode[8].AppendFormat("{0}", 
                                                     clsCommonControl.EncodeToCrypt(drPrintInfo["EAPPasswd"].ToString()));
				sbInfo[23].AppendFormat(Resources.EAPPasswd+"*****");
				sbInfo[24].AppendFormat(Resources.EAPCertify);
			}
			else if (IsEnableCell(drPrintInfo, "EAPCertificate"))
			{
                sbBarcode[8].AppendFormat("{0}", drPrintInfo["EAPCertificate"].ToString());
				sbInfo[23].AppendFormat(Resources.EAPPasswd);
				sbInfo[24].AppendFormat(Resources.EAPCertify + "*****");
			}
			else
			{
				sbInfo[23].AppendFormat(Resources.EAPPasswd);
				sbInfo[24].AppendFormat(Resources.EAPCertify);
			}

			//-------------------------------------
			sbBarcode[9].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(++numOfBarcode_LoopCnt),convertNum2Char(10),0);
			//-------------------------------------
			if (IsEnableCell(drPrintInfo, "EAPDomain"))
			{
                // A disabled domain leaves barcode 9 with only its header.
                sbBarcode[9].AppendFormat("{0}", drPrintInfo["EAPDomain"].ToString());
				sbInfo[25].AppendFormat("{0}{1}", Resources.EAPDomain, drPrintInfo["EAPDomain"].ToString());
			}
			else
			{
                sbInfo[25].AppendFormat(Resources.EAPDomain);
			}

			//--------------------------------------
			if(bMMUBarcodeFlg)
				sbBarcode[10].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(++numOfBarcode_LoopCnt),convertNum2Char(11),"~");
			else
				sbBarcode[10].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(++numOfBarcode_LoopCnt),convertNum2Char(11),0);
			//---------------------------------------
			sbBarcode[10].AppendFormat("{0:X1}", Convert.ToInt32(drPrintInfo["Connection"].ToString()));
			
			// Connection is one hex digit in the barcode, and its display text comes from the
			// Connection option table.
			foreach (DataRow drPrintColums in dataOptionSet.Tables["Connection"].Rows)
			{
				if (drPrintColums["Value"].ToString() == drPrintInfo["Connection"].ToString())
				{
					sbInfo[10].AppendFormat("{0}{1}", Resources.MMUConnection, drPrintColums["Status"].ToString());
					break;
				}
			}

			// For a long URL, barcode 10 carries its "~" flag plus the position and count of the
			// URL barcodes, so a reader can find the separate parts; a short URL is written
			// inline.
			if (bMMUBarcodeFlg)
			{
				sbBarcode[10].AppendFormat("{0}{1}", convertNum2Char(iMMUStrPos), convertNum2Char(iMMUStrLen));
			}
			else
			{
				sbBarcode[10].Append(drPrintInfo["MMUURL"].ToString());
				if (!m_bInfo2DPrint)
					sbBarcode[10].Replace("\\", "\\\\"); //URLでは、'\'→'\\'
			}

			// The info line shows the raw URL in both cases, without the backslash doubling.
			sbInfo[11].AppendFormat("MMUURL:{0}", drPrintInfo["MMUURL"].ToString());
			
			//--------------------------------------
			sbBarcode[11].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(++numOfBarcode_LoopCnt),convertNum2Char(12),0);
			//--------------------------------------

			if (IsEnableCell(drPrintInfo, "MMUAccount"))
			{
                // A disabled MMU account leaves barcode 11 with only its header.
                sbBarcode[11].AppendFormat("{0}", drPrintInfo["MMUAccount"].ToString());
				sbInfo[12].AppendFormat("{0}{1}", Resources.MMUAccount, drPrintInfo["MMUAccount"].ToString());
			}
			else
			{
				sbInfo[12].AppendFormat(Resources.MMUAccount);
			}

			//------------------------------
			sbBarcode[12].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(++numOfBarcode_LoopCnt),convertNum2Char(13),0);
			//------------------------------
			if (IsEnableCell(drPrintInfo, "MMUPasswd"))
			{
                // The MMU password goes into the barcode unencrypted, and the info line masks it.
                sbBarcode[12].AppendFormat("{0}", drPrintInfo["MMUPasswd"].ToString());
				sbInfo[13].AppendFormat(Resources.MMUPasswd + "*****");
			}
			else
			{
				sbInfo[13].AppendFormat(Resources.MMUPasswd);
			}

			//----------------------------
            numOfBarcode_LoopCnt = 14;

			//Barcode key
			for (Int32 iKeyLoopCnt = 0; iKeyLoopCnt < 8; iKeyLoopCnt++) // Number of Barcode
			{
				// The counter was set to 14 just above, so the key pieces start at slot 14, each
				// with sequence number and part id equal to the slot plus one (15, 16, and so on),
				// and at most 8 pieces are written.
				try
				{
					// A 40-character key gives pieces of 16, 16 and 8. The next call,
					// Substring(48, -8), throws, and the catch ends the loop. A length of exactly
					// 32 instead yields Substring(32, 0), which is empty and ends the loop by the
					// check below.
					if (sCryptData.Length - (16 * iKeyLoopCnt) > 16)
					{
						sid = sCryptData.Substring(16 * iKeyLoopCnt, 16);
					}
					else
					{
						sid = sCryptData.Substring(16 * iKeyLoopCnt, sCryptData.Length - (16 * iKeyLoopCnt));
					}

					if(String.IsNullOrEmpty(sid))
						break;

					sbBarcode[numOfBarcode_LoopCnt].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(numOfBarcode_LoopCnt+1),convertNum2Char(numOfBarcode_LoopCnt+1),0);
					sbBarcode[numOfBarcode_LoopCnt].Append(sid);

					numOfBarcode_LoopCnt++;

				}
				catch
				{
					break;
				}
			}

			// The key never appears in the readable info, only as a fixed mask.
			sbInfo[20].AppendFormat("KEY:*****");

			//////////////////////////////////////////////////////////////////////
			/// WAN1_SETTING
			//////////////////////////////////////////////////////////////////////
			if (getBarcodePartCount(1) > 0) {

				//barcode+4
				//-----------------------------------
				sbBarcode[numOfBarcode_LoopCnt].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(numOfBarcode_LoopCnt+1),convertNum2Char(23),0);
				//-----------------------------------

				//LanIP
				String sLanIP = clsCommonControl.ExchangeIPTo16(drPrintInfo["LanIP"].ToString());
				// The WAN1 section adds four barcodes at the current counter, with part ids 23 to
				// 26. An empty LAN IP becomes zeros and is shown as DHCP.
				if(String.IsNullOrEmpty(sLanIP))
				{
					sLanIP = "00000000";
					sbInfo[31].Append(Resources.LanIP+"DHCP");
				}
				else
				{
					sbInfo[31].AppendFormat("{0}{1}", Resources.LanIP,drPrintInfo["LanIP"].ToString());
				}
				sbBarcode[numOfBarcode_LoopCnt].Append(sLanIP);
			
				numOfBarcode_LoopCnt++;

				//barcode+5
				//-----------------------------------
				sbBarcode[numOfBarcode_LoopCnt].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(numOfBarcode_LoopCnt+1),convertNum2Char(24),0);
				//-----------------------------------

				//LanMask
				String sLanMask = clsCommonControl.ExchangeIPTo16(drPrintInfo["LanMask"].ToString());
				// The LAN mask falls back to FFFFFF00 and the gateway to zeros; both go into the
				// same barcode, the one with part id 24.
				if(String.IsNullOrEmpty(sLanMask))
				{
					sLanMask = "FFFFFF00";
					sbInfo[32].AppendFormat(Resources.LanMask);
				}
				else
				{
					sbInfo[32].AppendFormat("{0}{1}",Resources.LanMask, drPrintInfo["LanMask"].ToString());
				}
				sbBarcode[numOfBarcode_LoopCnt].Append(sLanMask);
			
				//LanGateway
				String sLanGateway = clsCommonControl.ExchangeIPTo16(drPrintInfo["LanGateway"].ToString());
				if(String.IsNullOrEmpty(sLanGateway))
				{
					sLanGateway = "00000000";
					sbInfo[33].AppendFormat(Resources.LanGateway);
				}
				else
				{
					sbInfo[33].AppendFormat("{0}{1}",Resources.LanGateway, drPrintInfo["LanGateway"].ToString());
				}
				sbBarcode[numOfBarcode_LoopCnt].Append(sLanGateway);

				numOfBarcode_LoopCnt++;

				//barcode+6
				//-----------------------------------
				sbBarcode[numOfBarcode_LoopCnt].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(numOfBarcode_LoopCnt+1),convertNum2Char(25),0);
				//-----------------------------------

				//LanDNS1
				String sLanDNS1 = clsCommonControl.ExchangeIPTo16(drPrintInfo["LanDNS1"].ToString());
				// The LAN DNS and WINS pairs each fill one barcode with two 8-digit values, and
				// empty values become zeros.
				if(String.IsNullOrEmpty(sLanDNS1))
				{
					sLanDNS1 = "00000000";
				}
				sbBarcode[numOfBarcode_LoopCnt].Append(sLanDNS1);
				sbInfo[34].AppendFormat("Lan DNS1:{0}", drPrintInfo["LanDNS1"].ToString());

				//LanDNS2
				String sLanDNS2 = clsCommonControl.ExchangeIPTo16(drPrintInfo["LanDNS2"].ToString());
				if(String.IsNullOrEmpty(sLanDNS2))
				{
					sLanDNS2 = "00000000";
				}
				sbBarcode[numOfBarcode_LoopCnt].Append(sLanDNS2);
				sbInfo[35].AppendFormat("Lan DNS2:{0}", drPrintInfo["LanDNS2"].ToString());

				numOfBarcode_LoopCnt++;

				//barcode+7
				//-----------------------------------
				sbBarcode[numOfBarcode_LoopCnt].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(numOfBarcode_LoopCnt+1),convertNum2Char(26),0);
				//-----------------------------------

				//LanWINS1
				String sLanWINS1 = clsCommonControl.ExchangeIPTo16(drPrintInfo["LanWINS1"].ToString());
				if(String.IsNullOrEmpty(sLanWINS1))
				{
					sLanWINS1 = "00000000";
				}
				sbBarcode[numOfBarcode_LoopCnt].Append(sLanWINS1);
				sbInfo[36].AppendFormat("Lan WINS1:{0}", drPrintInfo["LanWINS1"].ToString());

				//LanWINS2
				String sLanWINS2 = clsCommonControl.ExchangeIPTo16(drPrintInfo["LanWINS2"].ToString());
				if(String.IsNullOrEmpty(sLanWINS2))
				{
					sLanWINS2 = "00000000";
				}
				sbBarcode[numOfBarcode_LoopCnt].Append(sLanWINS2);
				sbInfo[37].AppendFormat("Lan WINS2:{0}", drPrintInfo["LanWINS2"].ToString());
				numOfBarcode_LoopCnt++;

			}


			//////////////////////////////////////////////////////////////////////
			///WAN2_SETTING
			//////////////////////////////////////////////////////////////////////
			if (getBarcodePartCount(2) > 0)
			{
				// WAN2 needs both EntryName and APN. If either is missing, the message is stored
				// in m_ErrorMessage and shown, and the method returns before
				// printDocument_PrintPageV3_Print runs, so nothing is drawn for this page.
				if (drPrintInfo["EntryName"].ToString().Length == 0)
				{
					m_ErrorMessage = "WAN settings exists without EntryName. column=(" + Resources.EntryName + ") row=(" + nRow.ToString() + ")";
					MessageBox.Show(m_ErrorMessage + " err:" + ERROR_WAN_SETTINGS, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
	                return;
				}
				if(drPrintInfo["APN"].ToString().Length == 0)
				{
					m_ErrorMessage = "WAN settings exists without APN. column=(" + Resources.APN + ") row=(" + nRow.ToString() +  ")";
					MessageBox.Show(m_ErrorMessage + " err:" + ERROR_WAN_SETTINGS, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
	                return;
				}

				//barcode+8
				//-----------------------------------
				sbBarcode[numOfBarcode_LoopCnt].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(numOfBarcode_LoopCnt+1),convertNum2Char(27),0);
				//-----------------------------------

				//Wan entry name
				sbBarcode[numOfBarcode_LoopCnt].AppendFormat("{0}",  drPrintInfo["EntryName"].ToString());
				sbInfo[38].AppendFormat("{0}{1}", Resources.EntryName,  drPrintInfo["EntryName"].ToString());
				numOfBarcode_LoopCnt++;

				//barcode+9
				//-----------------------------------
				sbBarcode[numOfBarcode_LoopCnt].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(numOfBarcode_LoopCnt+1),convertNum2Char(nInfoAreaColmunCnt),0);
				//-----------------------------------
				sbBarcode[numOfBarcode_LoopCnt].AppendFormat("{0:X1}", Convert.ToInt32(drPrintInfo["APNCertificate"].ToString()));

				//wan APN
				if (drPrintInfo["APN"].ToString().Length > 15)
				{
					// The first barcode holds one APNCertificate hex digit plus at most 15 APN
					// characters, 16 in all; its part id comes from nInfoAreaColmunCnt.
					sid_num = drPrintInfo["APN"].ToString().Substring(0, 15);
				}
				else
				{
					sid_num = drPrintInfo["APN"].ToString();
				}
				sbBarcode[numOfBarcode_LoopCnt].AppendFormat("{0}",sid_num);
				
				numOfBarcode_LoopCnt++;
				sid_num = "";

				if (drPrintInfo["APN"].ToString().Length > 15)
				{
					// Only the text after the first 15 characters goes into the chunk loop; an APN
					// of 15 characters or fewer leaves it empty.
					sid_num = drPrintInfo["APN"].ToString().Substring(15, drPrintInfo["APN"].ToString().Length-15);
				}

				// The rest is cut into 16-character pieces with part ids 29 to 38. For example a
				// 40-character APN leaves 25 characters, giving pieces of 16 and 9 with ids 29 and
				// 30, and then Substring(32, -7) throws and ends the loop.
				for (sidcnt = 0; sidcnt < 10; sidcnt++)
				{
					try
					{
						if (sid_num.Length - (16 * sidcnt) > 16)
						{
							sid = sid_num.Substring(16 * sidcnt, 16);
						}
						else
						{
							sid = sid_num.Substring(16 * sidcnt, sid_num.Length - (16 * sidcnt));
						}
						if(String.IsNullOrEmpty(sid))
							break;

						//barcode+10
						//-----------------------------------
						sbBarcode[numOfBarcode_LoopCnt].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(numOfBarcode_LoopCnt+1),convertNum2Char(29 + sidcnt),0);
						//-----------------------------------
                        sbBarcode[numOfBarcode_LoopCnt].Append(sid);
						numOfBarcode_LoopCnt++;
					}
					catch
					{
						break;
					}
				}
				
				sbInfo[39].AppendFormat("{0}", Resources.APN);
				sbInfo[40].AppendFormat("{0}", drPrintInfo["APN"].ToString());

				//wan user name
				sid_num = drPrintInfo["APNUserName"].ToString();
				// The APN user name uses up to 4 pieces with ids 39 to 42, so characters past 64
				// are not carried; an empty name adds no barcode.
				for (sidcnt = 0; sidcnt < 4; sidcnt++)
				{
					try
					{
						if (sid_num.Length - (16 * sidcnt) > 16)
						{
							sid = sid_num.Substring(16 * sidcnt, 16);
						}
						else
						{
							sid = sid_num.Substring(16 * sidcnt, sid_num.Length - (16 * sidcnt));
						}
						if(String.IsNullOrEmpty(sid))
							break;

						//barcode+12
						//-----------------------------------
						sbBarcode[numOfBarcode_LoopCnt].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(numOfBarcode_LoopCnt+1),convertNum2Char(39 + sidcnt),0);
						//-----------------------------------
	                    sbBarcode[numOfBarcode_LoopCnt].Append(sid);
						numOfBarcode_LoopCnt++;
					}
					catch
					{
						break;
					}
				}
				sbInfo[41].AppendFormat("{0}",Resources.APNUserName);
				sbInfo[42].AppendFormat("{0}", drPrintInfo["APNUserName"].ToString());

				//wan password
				sid_num = drPrintInfo["APNUserPassword"].ToString();
				// The APN password uses up to 8 pieces with ids 43 to 50, at most 128 characters,
				// and is not encrypted; the info line masks it only when the cell is enabled.
				for (sidcnt = 0; sidcnt < 8; sidcnt++)
				{
					try
					{
						if (sid_num.Length - (16 * sidcnt) > 16)
						{
							sid = sid_num.Substring(16 * sidcnt, 16);
						}
						else
						{
							sid = sid_num.Substring(16 * sidcnt, sid_num.Length - (16 * sidcnt));
						}
						if(String.IsNullOrEmpty(sid))
							break;

						//----------------------------
						sbBarcode[numOfBarcode_LoopCnt].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(numOfBarcode_LoopCnt+1),convertNum2Char(43 + sidcnt),0);
						//----------------------------
	                    sbBarcode[numOfBarcode_LoopCnt].Append(sid);
						numOfBarcode_LoopCnt++;

					}
					catch
					{
						break;
					}
				}

				if (IsEnableCell(drPrintInfo, "APNUserPassword"))
				{
					sbInfo[43].AppendFormat(Resources.APNPasswd + "*****");
				}
				else
				{
					sbInfo[43].AppendFormat(Resources.APNPasswd);
				}


			}

			//////////////////////////////////////////////////////////////////////
			///MDMSERVER_SETTING
			//////////////////////////////////////////////////////////////////////
			if (getBarcodePartCount(3) > 0)
			{
				//barcode+11
				//-----------------------------------
				sbBarcode[numOfBarcode_LoopCnt].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(numOfBarcode_LoopCnt+1),convertNum2Char(nInfoAreaCountPerPage1),0);
				//-----------------------------------

				//MDM IP 
				String sMDMServerIP = clsCommonControl.ExchangeIPTo16(drPrintInfo["MDMServerIP"].ToString());
				// The MDM section starts with one barcode holding the server IP (zeros when empty)
				// followed by the port.
				if (String.IsNullOrEmpty(sMDMServerIP))
				{
					sMDMServerIP = "00000000";
				}
				sbBarcode[numOfBarcode_LoopCnt].Append(sMDMServerIP);
				// Info slot 45, beside the port's 46, so the IP has its own line apart from the APN's.
				sbInfo[45].AppendFormat("{0}{1}", Resources.MDMServerIP, drPrintInfo["MDMServerIP"].ToString());


				string sMDMServerPort;
				int iMDMPort;
				sMDMServerPort = drPrintInfo["MDMServerPort"].ToString();
				iMDMPort = 0;
				if (String.IsNullOrEmpty(sMDMServerPort))
				{
					iMDMPort = 0;
				}
				else
				{
					// int.Parse throws on non-numeric text. Ports above 65535 are clamped so that
					// X4 gives four digits; for example 8080 gives "1F90", and an empty cell gives
					// "0000".
					iMDMPort = int.Parse(sMDMServerPort);
					if (iMDMPort > 65535)
					{
						iMDMPort = 65535;
					}
				}
				// startport
				sbBarcode[numOfBarcode_LoopCnt].Append(string.Format("{0:X4}", iMDMPort));
				sbInfo[46].AppendFormat("{0}{1}", Resources.MDMServerPort, drPrintInfo["MDMServerPort"].ToString());

				numOfBarcode_LoopCnt++;

				//MDM Phone number
				String sTarget = drPrintInfo["Number"].ToString();
				String strBase64;
				// The output of base64Encode for the phone number is cut into at most 6 pieces of
				// 16 characters, with part ids 52 to 57.
				strBase64 = clsCommonControl.base64Encode(sTarget);
				for (sidcnt = 0; sidcnt < 6; sidcnt++)
				{
					try
					{
						if (strBase64.Length - (16 * sidcnt) > 16)
						{
							sid = strBase64.Substring(16 * sidcnt, 16);
						}
						else
						{
							sid = strBase64.Substring(16 * sidcnt, strBase64.Length - (16 * sidcnt));
						}
						if(String.IsNullOrEmpty(sid))
							break;

						//barcode+13
						//-----------------------------------
						sbBarcode[numOfBarcode_LoopCnt].AppendFormat("W3{0}{1}{2}{3}",convertNum2Char(TotalBarcodeCount),convertNum2Char(numOfBarcode_LoopCnt+1),convertNum2Char(52 + sidcnt),0);
						//-----------------------------------
	                    sbBarcode[numOfBarcode_LoopCnt].Append(sid);
						numOfBarcode_LoopCnt++;
					}
					catch
					{
						break;
					}
				}
			}

			//////////////////////////////////////////////////////////////////////
			///SSIDSECTION2
			//////////////////////////////////////////////////////////////////////
			if (getBarcodePartCount(4) > 0)
			{
				// The helper continues the slot sequence through the ref counter, so the SSID
				// sections must run after the MDM section and in this order.
				printDocument_PrintPageV3_SSID(clsCommonControl, ref sbInfo, ref sbBarcode, drPrintInfo, "2", ref numOfBarcode_LoopCnt, 55, 58, TotalBarcodeCount);
			}


			//////////////////////////////////////////////////////////////////////
			///SSIDSECTION3
			//////////////////////////////////////////////////////////////////////
			if (getBarcodePartCount(5) > 0)
			{
				printDocument_PrintPageV3_SSID(clsCommonControl, ref sbInfo, ref sbBarcode, drPrintInfo, "3", ref numOfBarcode_LoopCnt, 69, 71, TotalBarcodeCount);
			}

			////////////////////////////////////////////////////////////////////////
			/// MMU URL
			////////////////////////////////////////////////////////////////////////
			if (bMMUBarcodeFlg)
			{
				// The URL barcodes are built last, so the position iMMUStrPos recorded in barcode
				// 10 has to match where the helper puts them.
				printDocument_PrintPageV3_MMUURL(clsCommonControl, ref sbBarcode, drPrintInfo, ref numOfBarcode_LoopCnt, 84, TotalBarcodeCount, iMMUStrPos, iMMUStrLen);
			}

			// Printing gets the filled arrays plus the page numbers, and may update bLastPage
			// again through ref.
			printDocument_PrintPageV3_Print(clsCommonControl, sbInfo, sbBarcode, drPrintInfo, 
				                            e, TotalBarcodeCount, curPageNumber, nINFOPageCount,
											bInfoPrint, ref bLastPage, TotalInfoCount);	
		}
        #endregion
    }
}

/*
 * Counts how many parts one barcode type contributes for the row at m_nPrintingRow in
 * m_drPrintArray. Each case checks its own group of columns. Fixed groups add a constant count
 * when any of their fields is non-empty. Variable-length fields add one part plus the field length
 * divided by nInfoAreaColmunCnt, rounded up.
 */
using System.Data;
using System.Windows.Forms;

namespace WlanBarcodePrinter
{
    public partial class MainForm : Form
    {
        #region Private Methods
		
		/// <summary>
		/// Returns 0 for any BarcodeType outside 0 to 5, and for types 1 to 5 when all of that
		/// type's columns are empty.
		/// </summary>
		private int getBarcodeInfoPartCount(int BarcodeType)
        {
            int nRet = 0;
            string sInfo;
            KittingCommonClass cCommon = new KittingCommonClass();
            // m_nPrintingRow must be a valid index into m_drPrintArray before this is called.
            DataRow dr = m_drPrintArray[m_nPrintingRow];

            switch(BarcodeType) {
                case 0:
                    sInfo = cCommon.EncodeToCrypt(dr["KEY"].ToString());
                    // Type 0 always starts from a fixed 31, even when its columns are empty.
                    nRet = 3*10 + 1;
                	
                	sInfo = dr["ScanChannel"].ToString();
                	// Example: with nInfoAreaColmunCnt 20, a 45-character value adds 1 + 2 + 1 =
                	// 4, which is one part plus ceiling(45 / 20).
                	if(sInfo.Length > 0) {
                		nRet += 1;
                		nRet += (sInfo.Length / nInfoAreaColmunCnt);
						if((sInfo.Length % nInfoAreaColmunCnt) != 0) nRet += 1;
                	}
                	sInfo = dr["ScanChannel2"].ToString();
                	if(sInfo.Length > 0) {
                		nRet += 1;
                		nRet += (sInfo.Length / nInfoAreaColmunCnt);
						if((sInfo.Length % nInfoAreaColmunCnt) != 0) nRet += 1;
                	}
                    break;
                case 1:
                // Type 1 gives a flat 7 if any one of the seven LAN columns is non-empty.
                if(dr["LanIP"].ToString().Length > 0 || dr["LanMask"].ToString().Length > 0 || dr["LanGateway"].ToString().Length > 0 ||
                	dr["LanDNS1"].ToString().Length > 0 || dr["LanDNS2"].ToString().Length > 0 || dr["LanWINS1"].ToString().Length > 0 || dr["LanWINS2"].ToString().Length > 0)
                {
                    nRet = 7;
                }
                break;
                    
            case 2:
                if(dr["EntryName"].ToString().Length > 0 ||
                	dr["APN"].ToString().Length > 0 ||
                	dr["APNUserName"].ToString().Length > 0 ||
                	dr["APNUserPassword"].ToString().Length > 0)
                {
                    // Only APN and APNUserName use the divide-and-round-up counting, while a
                    // non-empty password adds exactly one part whatever its length.
                    nRet = 1;
                	sInfo = dr["APN"].ToString();
                	if(sInfo.Length > 0) {
                		nRet += 1;
                		nRet += (sInfo.Length / nInfoAreaColmunCnt);
						if((sInfo.Length % nInfoAreaColmunCnt) != 0) nRet += 1;
                	}                	
                	sInfo = dr["APNUserName"].ToString();
                	if(sInfo.Length > 0) {
                		nRet += 1;
                		int len = sInfo.Length;
                		nRet += (len / nInfoAreaColmunCnt);
						if((len % nInfoAreaColmunCnt) != 0) nRet += 1;
                	}                	
                	sInfo = dr["APNUserPassword"].ToString();
                	if(sInfo.Length > 0) {
                		nRet += 1;
                	}                	
                }
                break;
                    
            case 3:
                nRet = 0;
 
               // Type 3 gives 2 if either MDM column is set.
               if(dr["MDMServerIP"].ToString().Length > 0 ||
                	dr["MDMServerPort"].ToString().Length > 0)
                {
                    nRet = 2;
                }
                
                break;
                    
            case 4:
                // The columns ending in 2 give a flat 10 when any of the six is non-empty.
                if(dr["SSID2"].ToString().Length > 0 || dr["KEY2"].ToString().Length > 0 ||
             	        dr["EAPUserName2"].ToString().Length > 0 || dr["EAPPasswd2"].ToString().Length > 0 ||
                	dr["EAPCertificate2"].ToString().Length > 0 || dr["EAPDomain2"].ToString().Length > 0)
                {
                    nRet = 10;
                }
                break;
                    
        case 5:
                // Same rule as type 4, applied to the columns ending in 3.
                if(dr["SSID3"].ToString().Length > 0 || dr["KEY3"].ToString().Length > 0 ||
             	        dr["EAPUserName3"].ToString().Length > 0 || dr["EAPPasswd3"].ToString().Length > 0 ||
                	dr["EAPCertificate3"].ToString().Length > 0 || dr["EAPDomain3"].ToString().Length > 0)
                {
                    nRet = 10;
                }
                break;
        }
        return nRet;
        }
        #endregion Private Methods
    }
}

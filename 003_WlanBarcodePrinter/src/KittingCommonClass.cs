/*
 * Utility methods for a barcode printing tool. The Code 128 path turns the packed bits from a
 * native encoder into a black-and-white Bitmap, and the QR path copies an in-memory image file out
 * of a native QR handle. Text helpers step a trailing number or a dotted IPv4 address to the next
 * value, render an address as hex, pad strings and format file times. Registry helpers keep two
 * on/off print flags and a five-slot recent-project list under one per-user key; each opens and
 * closes its own key. AddRecentProject reads through GetRecentProject before rewriting every slot.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Runtime.InteropServices;
using System.IO;
using System.IO.Compression;
using System.Collections.Specialized;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;
using System.Security.Cryptography;
using System.Management;

namespace WlanBarcodePrinter
{
    /// <summary>
    /// The class holds no instance state, so any instance gives the same results, and the static
    /// helpers need none.
    /// </summary>
    class KittingCommonClass
    {
    /// <summary>
    /// Get2DBarcodeBitmap calls these in this order: create a handle, set the size, make the
    /// symbol, evaluate it, then delete the handle on every exit path it takes.
    /// </summary>
    [DllImport("A2br10.dll")] public static extern Int32 A2brCreateQRC(); 			//QR作成ハンドルを取得する
	[DllImport("A2br10.dll")] public static extern Boolean A2brDeleteQRC(Int32 QRC);	//QR作成ハンドルを開放する
	[DllImport("A2br10.dll")] public static extern IntPtr A2brMakeQrSymbol(Int32 QRC, String barcode);//QRシンボルを作成する

	[DllImport("A2br10.dll")] public static extern Boolean A2brEvalQrSymbol(Int32 QRC, String barcode);	//QR作成ファイルサイズ取得
	[DllImport("A2br10.dll")] public static extern Boolean A2brSetQrType(Int32 QRC, Int32 type);	//QRタイプの設定
	[DllImport("A2br10.dll")] public static extern Boolean A2brSetQrVersion(Int32 QRC, Int32 version);	//QRバーションの設定
	[DllImport("A2br10.dll")] public static extern Boolean A2brSetQrLevel(Int32 QRC, Int32 level);	//QR誤り訂正レベルの設定
	[DllImport("A2br10.dll")] public static extern Boolean A2brSetQrSize(Int32 QRC, Int32 size,Int32 dpisx,Int32 dpisy,Int32 pixelsx,Int32 pixelsy);	//QRサイズの設定
	[DllImport("A2br10.dll")] public static extern Int32 A2brGetQrErrno(Int32 QRC);	//QR作成エラー番号の取得

        [DllImport("KittingEncoder.dll")]
        private static extern IntPtr base64_decode(string buf, byte[] ret);

        [DllImport("KittingEncoder.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr base64_encode(string buf);

        [DllImport("KittingEncoder.dll")]
        private static extern IntPtr CryptData(byte[] pData, uint cData);

        [DllImport("KittingEncoder.dll", CharSet = CharSet.Auto)]
        private static extern bool IsFileAlreadyOpen(string filename);

        /// <summary>
        /// As GetBarcodeBitmap reads it, the return value is the number of bytes filled in dstData,
        /// each byte holding eight modules, and zero means nothing was encoded.
        /// </summary>
        [DllImport("Code128Encoder.dll", CharSet = CharSet.Auto)]
        private static extern uint MakeCode128Image(byte[] dstData, string srcData, bool CheckDigit);

        /// <summary>
        /// Returns null when the encoder yields nothing. Otherwise every module becomes a
        /// full-height column ix pixels wide. Example: 10 bytes give 80 modules, and nWidth 400
        /// gives ix 5 and a 400-pixel image; nWidth 300 gives ix 3 and a 240-pixel image, narrower
        /// than asked. The 1024-byte buffer caps the code at 8192 modules.
        /// </summary>
        public Bitmap GetBarcodeBitmap(string str, int nWidth, int nHeight)
        {
            byte[] arr = new byte[1024];

            uint iRet = KittingCommonClass.MakeCode128Image(arr, str, true);
            if (iRet == 0)
            {
                return null;
            }

            // Each module is ix pixels wide, so the bars fill nWidth; a code wider than nWidth
            // keeps one pixel per module.
            int ix = (int)(nWidth / (iRet * 8));
            if (ix < 1) ix = 1;

            Bitmap b = new Bitmap((int)iRet * 8 * ix, nHeight);
            for (int i = 0; i < (int)iRet; i++)
            {
                int x = i * 8 * ix;
                for (int j = 8; j > 0; j--)
                {
                    // j runs from 8 down to 1, so bit 7 (the high bit) is drawn first, at column
                    // offset (8 - j) * ix within this byte's block of 8 * ix pixels.
                    byte d = (byte)((int)arr[i] >> (j - 1));
                    if ((d & 0x01) != 0)
                    {
                        for (int y = 0; y < nHeight; y++)
                        {
                            for (int k = 0; k < ix; k++)
                                b.SetPixel(x + (8 - j) * ix + k, y, Color.Black);
                        }
                    }
                    else
                    {
                        for (int y = 0; y < nHeight; y++)
                        {
                            for (int k = 0; k < ix; k++)
                                b.SetPixel(x + (8 - j) * ix + k, y, Color.White);
                        }
                    }
                }
            }

            return b;
        }

        /// <summary>
        /// Makes a single pass of adjacent swaps ordered by RowIndex and reports whether anything
        /// moved. A full sort needs repeated calls until it returns false; arrays of zero or one
        /// cell return false at once.
        /// </summary>
        public bool BubbleSort(ref DataGridViewCell[] pArrayCells)
        {
            bool bReturn = false;

            for (int i = 0; i < pArrayCells.Length - 1; i++)
            {
                if (pArrayCells[i].RowIndex > pArrayCells[i + 1].RowIndex)
                {
                    //入れ替え
                    DataGridViewCell work = pArrayCells[i];
                    pArrayCells[i] = pArrayCells[i + 1];
                    pArrayCells[i + 1] = work;
                    bReturn = true;
                }
            }

            return bReturn;
        }

        /*
         *  文字列内を後方からサーチし次の数字の続きがある所の手前から新しく文字列を生成する。　
         */
        public string GetNextNumericString(string strValue)
        {
            // Counts the run of digits at the end of the string, then increments it while keeping
            // its zero-padded width. Example: "ABC009" has NumLength 3 and splits into "ABC" and
            // "009"; 9 + 1 formatted with "D3" gives "ABC010". "A99" becomes "A100", because D2
            // never truncates.
            char[] arrNum = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
            int   NumLength = 0;
            int NumIndex = 0;
            int sepIndex = -1;

            do
            {
                // Stops once every character is a digit, so "123" ends with sepIndex 0 and becomes
                // "124". An empty string stops here with NumLength 0.
                if (strValue.Length == NumLength)
                {
                    break;
                }

                // The count of 1 tests exactly one character, moving leftward one position per
                // pass.
                NumIndex = strValue.IndexOfAny(arrNum, strValue.Length - NumLength - 1, 1);
                if (NumIndex != -1)
                {
                    NumLength++;
                }

            } while(NumIndex != -1);

            if ( NumLength != 0 )
            {
                sepIndex = strValue.Length - NumLength;
            }

            // A string with no trailing digit comes back unchanged.
            if (sepIndex == -1)
            {
                return strValue;
            }
            string val = strValue.Substring(0, sepIndex);
            string num = strValue.Substring(sepIndex, strValue.Length - sepIndex);
            try
            {
                double work = double.Parse(num);	//事前チェック用
                // A digit run too large for Int32 makes Convert throw, and the catch returns the
                // input unchanged.
                int inum = System.Convert.ToInt32(num);
                inum++;
                string numresult = inum.ToString("D" + num.Length.ToString());
                return val + numresult;
            }
            catch
            {
            }

            return strValue;
        }

        /*
         *  IPアドレスを+1 して次の文字列を返す
         */
        public string GetNextIPAddress(string strValue)
        {
            int[] arrIP = new int[4];
            string[] arrValue;
            int i;
           
            // Anything without exactly four dot-separated parts falls back to the trailing-number
            // rule. A non-numeric part makes Convert.ToInt32 throw, and nothing here catches it.
            arrValue = strValue.Split('.');

            if (arrValue.Length != 4)
            {
                return GetNextNumericString(strValue);
            }
            i = 0;
            foreach (string s in arrValue)
            {
                arrIP[i] = System.Convert.ToInt32(s);
                i++;
            }
            arrIP[3]++;
            if (arrIP[3] > 255)
            {
                arrIP[3] = 0;
                arrIP[2]++;
            }
            if ( arrIP[2] > 255 )
            {
                arrIP[2] = 0;
                arrIP[1]++;
            }
            if (arrIP[1] > 255)
            {
                arrIP[1] = 0;
                arrIP[0]++;
            }
            if (arrIP[0] > 255)
            {
                return "";
            }

            return arrIP[0].ToString() + "." + arrIP[1].ToString() + "." + arrIP[2].ToString() + "." + arrIP[3].ToString();
        }

        /// <summary>
        /// Defaults to true when the key or the value is missing. Any stored nonzero number reads
        /// as true.
        /// </summary>
        public bool GetInfoPrint2DSymbology()
        {
            int Info2DSymbology;
            string key = "Info2DSymbology";
            RegistryKey pregkey;

            pregkey = Registry.CurrentUser.OpenSubKey("Software\\DORDARIO\\WlanBarcodePrinter");
            if (pregkey == null)
            {
                return true;
            }

            foreach (string s in pregkey.GetValueNames())
            {
                if (s.Equals(key))
                {
                    Info2DSymbology = System.Convert.ToInt32(pregkey.GetValue(key));
                    pregkey.Close();
                    return System.Convert.ToBoolean(Info2DSymbology);
                }

            }
            pregkey.Close();
            return true;
        }

        public void SetInfoPrint2DSymbology(bool bInfo2DSymbology)
        {
            string key = "Info2DSymbology";
            RegistryKey pregkey;
            pregkey = Registry.CurrentUser.CreateSubKey("Software\\DORDARIO\\WlanBarcodePrinter");
            if (pregkey == null)
            {
                //例外レジストリが作成できない
                return;
            }
            try
            {
                // Stores the flag as 1 or 0. CreateSubKey makes the key if it does not exist yet,
                // so the first save also creates it.
                pregkey.SetValue(key, System.Convert.ToInt32(bInfo2DSymbology));
            }
            catch
            {
                pregkey.SetValue(key, 0);
            }
            pregkey.Close();
        }

        /// <summary>
        /// Same lookup and defaults as GetInfoPrint2DSymbology, but for the InfoPrint value.
        /// </summary>
        public bool GetInfoPrintSetting()
        {
            int InfoPrint;
            string key = "InfoPrint";
            RegistryKey pregkey;

            pregkey = Registry.CurrentUser.OpenSubKey("Software\\DORDARIO\\WlanBarcodePrinter");
            if (pregkey == null)
            {
                return true;
            }

            foreach (string s in pregkey.GetValueNames())
            {
                if (s.Equals(key))
                {
                    InfoPrint = System.Convert.ToInt32(pregkey.GetValue(key));
                    pregkey.Close();
                    return System.Convert.ToBoolean(InfoPrint);
                }

            }
            pregkey.Close();
            return true;
        }

        public void SetInfoPrintSetting(bool bInfoPrint)
        {
            string key = "InfoPrint";
            RegistryKey pregkey;
            pregkey = Registry.CurrentUser.CreateSubKey("Software\\DORDARIO\\WlanBarcodePrinter");
            if (pregkey == null)
            {
                //例外レジストリが作成できない
                return;
            }
            try
            {
                // Written as 1 or 0, in the form GetInfoPrintSetting reads back.
                pregkey.SetValue(key, System.Convert.ToInt32(bInfoPrint));
            }
            catch
            {
                pregkey.SetValue(key, 0);
            }
            pregkey.Close();
        }

        /// <summary>
        /// Reads the values named "0001" through "0005" in slot order, most recent first.
        /// </summary>
        public StringCollection GetRecentProject()
        {
            StringCollection result = new StringCollection();
            string key = "Software\\DORDARIO\\WlanBarcodePrinter";
            RegistryKey pregkey;
            pregkey =  Registry.CurrentUser.CreateSubKey(key);
            if(pregkey == null)
            {
                //例外レジストリが作成できない
                return result;
            }
            // レジストリのチェック
            for (int i = 1; i <= 5; i++)
            {
                string KeyName = i.ToString("D4");
                string value = (string)pregkey.GetValue(KeyName);
                // Only empty strings are skipped here. A slot that was never written reads as null
                // and is still added, and AddRecentProject steps over such entries.
                if (value != "")
                {
                    result.Add(value);
                }
            }
            pregkey.Close();
            return result;
        }

        /// <summary>
        /// Moves the path to the front of the list, removing at most one earlier entry that matches
        /// it case-insensitively. The five slots are then rewritten, so a sixth entry drops off the
        /// end.
        /// </summary>
        public void AddRecentProject(string strProjectPath)
        {
            StringCollection Projects = GetRecentProject();
            foreach (string s in Projects)
            {
                if (s == null)
                {
                    continue;
                }
                if (s.ToLower() == strProjectPath.ToLower())
                {
                    // Removing from the collection during the foreach is followed at once by
                    // break, so the enumerator is not advanced again.
                    Projects.Remove(s);
                    break;
                }
            }
            Projects.Insert(0, strProjectPath);
            string key = "Software\\DORDARIO\\WlanBarcodePrinter";
            RegistryKey pregkey;
            pregkey = Registry.CurrentUser.CreateSubKey(key);
            if (pregkey == null)
            {
                //例外レジストリが作成できない
                return;
            }
            for (int i = 1; i <= 5; i++)
            {
                string Rkey = i.ToString("D4");
                // A slot past the end of the list throws on the index, and a slot whose SetValue
                // fails also lands in the catch. Either way the slot is written as an empty
                // string, which GetRecentProject skips.
                try
                {
                    string value = Projects[i - 1];
                    pregkey.SetValue(Rkey, value);

                }
                catch
                {
                    pregkey.SetValue(Rkey, "");
                }
            }
            pregkey.Close();
        }


        public bool IsFileOpened(string strFilename)
        {
            return IsFileAlreadyOpen(strFilename);
        }

        public string ExchangeIPTo16(string strIPAddr)
        {
            int[] arrIP = new int[4];
            string[] arrValue;
            int i;

            arrValue = strIPAddr.Split('.');

            if (arrValue.Length != 4)
            {
                return "";
            }
            i = 0;
            foreach (string s in arrValue)
            {
                try
                {
                    arrIP[i] = System.Convert.ToInt32(s);
                } catch
                {
                    return "";
                }

                if (arrIP[i] > 255 || arrIP[i] < 0)
                {
                    return "";
                }

                i++;
            }
            return string.Format("{0:X2}", arrIP[0]) + string.Format("{0:X2}", arrIP[1]) + string.Format("{0:X2}", arrIP[2]) + string.Format("{0:X2}", arrIP[3]);
        }

        /// <summary>
        /// Returns an empty string for a missing file. Otherwise it returns the current culture's
        /// short date and long time.
        /// </summary>
        public string GetLastWriteTime(string strFilePath)
        {
            if (System.IO.File.Exists(strFilePath) == false)
            {
                return "";
            }

            DateTime dt = System.IO.File.GetLastWriteTime(strFilePath);
            string dtString = string.Format("{0,0:D4}年{1,0:D2}月{2,0:D2}日 {3,0:D2}時{4,0:D2}分{5,0:D2}秒",
                            dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);

            return dt.ToShortDateString() + " " + dt.ToLongTimeString();
        }

        /// <summary>
        /// Fits bytes into exactly newSize bytes. Shorter input is copied and zero-padded. Longer
        /// input is folded in with XOR, wrapping around. Example: 10 bytes into 8 give newBytes[0]
        /// = b0 ^ b8, newBytes[1] = b1 ^ b9, and b2 through b7 unchanged.
        /// </summary>
        private static byte[] ResizeBytesArray(byte[] bytes, int newSize)
        {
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
                int pos = 0;
                for (int i = 0; i < bytes.Length; i++)
                {
                    newBytes[pos++] ^= bytes[i];
                    if (pos >= newBytes.Length)
                    {
                        pos = 0;
                    }
                }
            }
            return newBytes;
        }

        /// <summary>
        /// Null gives an empty string. Otherwise the result is the ANSI string at the pointer
        /// CryptData returns, with str.Length passed as the count.
        /// </summary>
        public string EncodeToCrypt(string str)
        {
            if (str == null)
            {
                return "";
            }
            byte[] b = System.Text.Encoding.Default.GetBytes(str);

            IntPtr pEncoded = KittingCommonClass.CryptData(b, (uint)str.Length);

            string str2  = Marshal.PtrToStringAnsi(pEncoded);
            return str2;

        }

        public string base64Encode(string str)
        {
            if (str == null)
            {
                return "";
            }
            System.Text.Encoding.Default.GetBytes(str);

            // The result is read as an ANSI string from the pointer the native encoder returns.
            IntPtr pEncoded = KittingCommonClass.base64_encode(str);
            
            string str2 = Marshal.PtrToStringAnsi(pEncoded);
            return str2;
        }

        /// <summary>
        /// Reverses a Base64 DES payload. Text that is not valid Base64 throws from
        /// FromBase64String before any decryption starts.
        /// </summary>
        public string DecodeFromCrypt(string str)
        {
            const string Key = "CRYPT_KEY_PLACEHOLDER";
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            // Key and IV both come from the same constant bytes, each folded or padded by
            // ResizeBytesArray to the provider's own length.
            byte[] key = System.Text.Encoding.UTF8.GetBytes(Key);
            des.Key = KittingCommonClass.ResizeBytesArray(key, des.Key.Length);
            des.IV = KittingCommonClass.ResizeBytesArray(key, des.IV.Length);

            byte[] b = Convert.FromBase64String(str);

            MemoryStream ms = new MemoryStream(b);

            ICryptoTransform ict = des.CreateDecryptor();

            CryptoStream cs = new CryptoStream(ms, ict, CryptoStreamMode.Read);

            StreamReader sr = new StreamReader(cs, System.Text.Encoding.UTF8);

            string strRet = sr.ReadToEnd();

            // Closed in reverse order of wrapping: reader, then crypto stream, then memory stream.
            sr.Close();
            cs.Close();
            ms.Close();

            return strRet;
        }

        /// <summary>
        /// Right-aligns the text in a field of exactly length characters: ("AB", 5) gives "   AB"
        /// and ("ABCDEF", 3) gives "ABC".
        /// </summary>
        public string CreateSpaceString(string stTarget,int length)
        {
            if (stTarget.Length > length)
            {
                return stTarget.Substring(0,length);
            }
            return stTarget.PadLeft(length);
        }


        /// <summary>
        /// Returns null when evaluating the symbol fails. Otherwise the image file the handle
        /// points to is copied into managed memory before the handle is deleted, and the Bitmap is
        /// decoded from that copy.
        /// </summary>
        public Bitmap Get2DBarcodeBitmap(string barcode)
        {
            int QRC = A2brCreateQRC();
            //バーコード作成へ
            A2brSetQrSize(QRC, 0, 0, 0, 3, 3);		//ドット数で指定

            IntPtr iptr = A2brMakeQrSymbol(QRC, barcode);
            int errno = A2brGetQrErrno(QRC);

            if (A2brEvalQrSymbol(QRC, barcode) == false) {/*2次元バーコード作成できない*/
                A2brDeleteQRC(QRC);
                return null;
            }
            // The first 57 bytes are read only to learn the total file length, so the second copy
            // can take exactly that many bytes.
            byte[] data = new byte[57];
            Marshal.Copy(iptr, data, 0, data.Length	/*メモリ上のファイルデータ取得できた*/);
            int size = 0;
            int width = 0;
            this.Get2DBarcodeBitmapSize(data, ref	size	/*データサイズ*/, ref width);
            byte[] Buffer = new byte[size];
            Marshal.Copy(iptr, Buffer, 0, Buffer.Length);
            MemoryStream ms = new MemoryStream(Buffer);
            Bitmap map = new Bitmap(ms);
            A2brDeleteQRC(QRC);
            return map;
        }
        /// <summary>
        /// Reads two 32-bit values with BitConverter: the file size at offset 2 and the width at
        /// offset 18. These are where a BMP header keeps its file size and image width.
        /// </summary>
        private void  Get2DBarcodeBitmapSize(byte[] buffer, ref int iFileSize , ref int iWidth)
        {
            byte[] datasize = new byte[4];
            byte[] widthsize = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                datasize[i] = buffer[i+2];
                widthsize[i]  = buffer[i+18];
            }
            iFileSize = BitConverter.ToInt32(datasize,0);
            iWidth = BitConverter.ToInt32(widthsize,0);
        }

        /// <summary>
        /// Takes the second space-separated word of ProductName as the Windows version number.
        /// "Windows 10 Pro" gives 10 and returns true; "Windows 7 Professional" gives 7 and returns
        /// false. A missing key, too few words or a non-numeric word also returns false.
        /// </summary>
        public static bool afterWin10()
        { // Untersuche Version von Windows       
            string WinVer;
            int iWinVer;

            RegistryKey regkey;
            regkey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion", false);
            if (regkey == null)
            {
                return false;
            }
            WinVer = (string)regkey.GetValue("ProductName");  //WindowsのProductを取得
            string[] divider = { " " };
            string[] arrWinVer = WinVer.Split(divider, StringSplitOptions.None);
            if (arrWinVer.Length >= 2)
            {
                try
                {
                    iWinVer = int.Parse(arrWinVer[1]);
                    if (iWinVer >= 10)
                    {
                        regkey.Close();
                        return true;
                    }
                }
                catch (Exception ex)
                {
                }
            }
            regkey.Close();
            return false;
        }
    }
}

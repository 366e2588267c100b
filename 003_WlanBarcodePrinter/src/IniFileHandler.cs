/*
 * Declares Win32 profile functions from kernel32 that read and write keyed values in named
 * sections of an INI file given by path.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace WlanBarcodePrinter
{
    class IniFileHandler
    {
        /// <summary>
        /// The StringBuilder needs a capacity of at least nSize characters.
        /// </summary>
        [DllImport("KERNEL32.DLL")] 
        public static extern uint GetPrivateProfileString(
      string lpAppName,
       string lpKeyName,
       string lpDefault,
       System.Text.StringBuilder lpReturnedString,
       uint nSize,
       string lpFileName);
        /// <summary>
        /// Binds the ANSI entry point and fills a raw byte buffer that the caller must decode.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringA")]
        public static extern uint GetPrivateProfileStringByByteArray(
      string lpAppName,
       string lpKeyName,
       string lpDefault,
       byte[] lpReturnedString,
       uint nSize,
       string lpFileName);
        /// <summary>
        /// Returns the parsed integer as unsigned, though the default is signed.
        /// </summary>
        [DllImport("KERNEL32.DLL")]
        public static extern uint GetPrivateProfileInt(
          string lpAppName,
          string lpKeyName,
          int nDefault,
          string lpFileName);
        [DllImport("KERNEL32.DLL")]
        public static extern uint WritePrivateProfileString(
         string lpAppName,
            string lpKeyName,
            string lpString,
           string lpFileName);

    }
}

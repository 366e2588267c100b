using System.Collections.Generic;

namespace WlanBarcodePrinter
{
    /// <summary>
    /// Items an Android terminal does not take: the ones Print_printinfo_V4 leaves out for OS
    /// "Android" (power, scan and RSSI settings, WINS, CDS URL/account/password). A format is an
    /// Android one when its display text (the Format combo's Status) names "Android", as the
    /// Android rows of Option.ja-JP.dat do.
    /// </summary>
    static class UnsupportDeviceForAndrroid
    {
        private static readonly List<string> unsupportItems = new List<string> {
            "Power", "PowerSave", "Kind", "RSSI", "WINS1", "WINS2", "ScanChannel", "ScanChannel2",
            "MaxScanTime", "AvailableTime", "RssiSpan", "MMUURL", "MMUAccount", "MMUPasswd" };

        public static bool IsUnsupport(string strFormat, string strName)
        {
            return strFormat != null && strFormat.Contains("Android") && unsupportItems.Contains(strName);
        }
    }
}

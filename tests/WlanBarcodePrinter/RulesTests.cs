/*
 * Checks the form's CSV import, value validation, cell enabling and sequential numbering. Each
 * theory builds a fresh WlanForm and prepares a CSV file, a field value or a grid selection. It
 * then invokes a form member by name through Call and checks the returned code or the resulting
 * table. The using blocks dispose every form, so no case sees state left by another.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace KittingTools.Tests.Wlan
{
    /// <summary>The rules the jobs rest on: import error codes, value ranges, cell locking, numbering.</summary>
    public class RulesTests
    {
        /// <summary>
        /// Each case pairs a content key with the code and message prefix ImportCSV must give. A
        /// key like "RSSI=500" becomes a name and value override on one row, so CsvRow receives
        /// (RSSI, 500). The keys columns, empty, extra field, missing and header instead pick a
        /// specially shaped file. Only Number=ok succeeds, returning 0 with an empty message.
        /// </summary>
        [Theory]
        [InlineData("columns", -2, "Number of CSV column is not match.")]
        [InlineData("empty", -9, "Illegal CSV format.")]
        [InlineData("RSSI=500", -7, "Data value is out of range. column=(RSSI) row=(1)")]
        [InlineData("Print=yes", -6, "Illegal data exists. column=(Print) row=(1) dat=(yes)")]
        [InlineData("UserName=12345678901234567", -5, "Data length is over limit. column=(UserName) row=(1) dat=(12345678901234567)")]
        [InlineData("Format=abc", -8, "Exception.")]
        [InlineData("Sequrity=21,KEY=k", -7, "Can not set KEY. column=(KEY) row=(1) dat=(k)")]
        [InlineData("Connection=1,MDMServerIP=10.0.0.1", -7, "Can not set the MMU and MDM at same time. column=(MDMServerIP) row=(1) dat=(10.0.0.1)")]
        [InlineData("Number=ok", 0, "")]
        [InlineData("extra field", -2, "Number of CSV column is not match.")]
        [InlineData("Number=\"A 1\"x", -9, "Illegal CSV format.")]
        [InlineData("missing", -8, "Exception.")]
        [InlineData("header \"Print\"x", -9, "Illegal CSV format.")]
        public void ImportCsvErrorCodes(string content, int code, string message)
        {
            using (var w = new WlanForm())
            {
                string csv;
                // Ten headers with ten values break the column count, and empty truncates a
                // written file to zero bytes. Extra field adds a second row one value longer than
                // the header, and header replaces the first header name with a badly quoted field.
                if (content == "columns") csv = w.WriteCsv("c.csv", w.Header.Take(10).ToArray(), w.CsvRow().Take(10).ToArray());
                else if (content == "empty") { csv = w.WriteCsv("c.csv", new string[0]); System.IO.File.WriteAllText(csv, ""); }
                else if (content == "extra field") csv = w.WriteCsv("c.csv", w.Header, w.CsvRow(), w.CsvRow().Concat(new[] { "x" }).ToArray());
                else if (content == "missing") csv = Path.Combine(w.Dir, "missing.csv");
                else if (content.StartsWith("header")) csv = w.WriteCsv("c.csv", new[] { "\"Print\"x" }.Concat(w.Header.Skip(1)).ToArray(), w.CsvRow());
                else csv = w.WriteCsv("c.csv", w.Header, w.CsvRow(content.Split(',').Select(kv => (kv.Split('=')[0], kv.Split('=')[1])).ToArray()));
                // Clearing the message makes the StartsWith check see only text from this import.
                // The old.xml name lets the FileName check show whether a failed import clears the
                // previous file name.
                w.Set("m_ErrorMessage", "");
                w.Set("m_strEditingFileName", Path.Combine(w.Dir, "old.xml"));
                // Starting from the default cursor lets Assert.Same show that the import puts the
                // cursor back on error paths too.
                Cursor.Current = Cursors.Default;
                Assert.Equal(code, w.Call("ImportCSV", csv));
                Assert.StartsWith(message, (string)w.Get("m_ErrorMessage"));
                // A failed import leaves no file name to save the rest over, the cursor as it was and the file closed.
                Assert.Equal(code == 0 ? csv : "", w.FileName);
                Assert.Same(Cursors.Default, Cursor.Current);
                // Opening with FileShare.None throws if the import still holds the file open. The
                // missing case skips this because no file exists.
                if (File.Exists(csv)) using (new FileStream(csv, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
            }
        }

        /// <summary>
        /// Expected codes match the import messages: 0 accepted, -7 out of range or not allowed, -5
        /// too long, -6 illegal data, -8 exception. Boundaries come in pairs, so Format takes 21
        /// but not 22, and Number takes 64 characters but not 65. An empty RSSI is accepted, and
        /// KEY values are judged against the security argument.
        /// </summary>
        [Theory]
        [InlineData("Format", "21", 0, 0)]
        [InlineData("Format", "22", 0, -7)]
        [InlineData("Sequrity2", "160", 0, 0)]
        [InlineData("Sequrity2", "161", 0, -7)]
        [InlineData("WPAKeyIndex", "4", 0, 0)]
        [InlineData("WPAKeyIndex3", "5", 0, -7)]
        [InlineData("Connection", "4", 0, -7)]
        [InlineData("Kind", "7", 0, 0)]
        [InlineData("Kind", "8", 0, -7)]
        [InlineData("APNCertificate", "-1", 0, -7)]
        [InlineData("RSSI", "0", 0, -7)]
        [InlineData("RSSI", "200", 0, 0)]
        [InlineData("MaxScanTime", "19", 0, -7)]
        [InlineData("MaxScanTime", "1000", 0, 0)]
        [InlineData("AvailableTime", "121", 0, -7)]
        [InlineData("RssiSpan", "10", 0, 0)]
        [InlineData("PreferredFreqBand", "3", 0, -7)]
        [InlineData("PreferredFreqBandLevel", "78", 0, 0)]
        [InlineData("EAPProvision3", "4", 0, -7)]
        [InlineData("RSSI", "", 0, 0)]
        [InlineData("KEY", "0123456789", 11, 0)]
        [InlineData("KEY2", "0123456789a", 12, -7)]
        [InlineData("KEY3", "01234567890123456789012345", 61, 0)]
        [InlineData("KEY", "k", 21, -7)]
        [InlineData("Number", "0123456789012345678901234567890123456789012345678901234567890123", 0, 0)]
        [InlineData("Number", "01234567890123456789012345678901234567890123456789012345678901234", 0, -5)]
        [InlineData("Print", "TRUE", 0, 0)]
        [InlineData("Power", "true", 0, -6)]
        [InlineData("IPAddress", "1", 0, -8)]
        public void CheckDataItemRanges(string column, string value, int security, int expected)
        {
            using (var w = new WlanForm())
            {
                // A column missing from the table falls back to string, so checkDataItem still
                // receives a type.
                Type type = w.Data.Columns.Contains(column) ? w.Data.Columns[column].DataType : typeof(string);
                Assert.Equal(expected, w.Call("checkDataItem", type, column, value, 1, security, false));
            }
        }

        [Theory]
        [InlineData("Mask", "IP=", false)]
        [InlineData("Mask", "IP=10.0.0.1", true)]
        [InlineData("GateWay", "IP=", false)]
        [InlineData("PreferredFreqBandLevel", "PreferredFreqBand=0", false)]
        [InlineData("PreferredFreqBandLevel", "PreferredFreqBand=2", true)]
        [InlineData("LanGateWay", "LanIP=10.0.0.1", true)]
        [InlineData("LanMask", "LanIP=", false)]
        [InlineData("MMUURL", "Connection=0", false)]
        [InlineData("MMUURL", "Connection=3", true)]
        [InlineData("MMUAccount", "Connection=2", true)]
        [InlineData("MMUPasswd", "Connection=3", false)]
        [InlineData("MDMServerPort", "MDMServerIP=10.0.0.2", true)]
        [InlineData("APNCertificate", "EntryName=", false)]
        [InlineData("APN", "EntryName=docomo", true)]
        [InlineData("KEY", "Sequrity=31", true)]
        [InlineData("KEY2", "Sequrity2=21", false)]
        [InlineData("WPAKeyIndex", "Sequrity=1", true)]
        [InlineData("WPAKeyIndex3", "Sequrity3=31", false)]
        [InlineData("EAPUserName", "Sequrity=31", false)]
        [InlineData("EAPUserName", "Sequrity=21", true)]
        [InlineData("EAPDomain", "Sequrity=13", true)]
        [InlineData("EAPDoCertify2", "Sequrity2=91", true)]
        [InlineData("EAPDoCertify", "Sequrity=3", false)]
        [InlineData("EAPPasswd", "Sequrity=73", true)]
        [InlineData("EAPPasswd", "Sequrity=22", false)]
        [InlineData("EAPCertificate", "Sequrity=22", true)]
        [InlineData("EAPAnonID", "Sequrity=1", false)]
        [InlineData("EAPTunnel3", "Sequrity3=0", false)]
        [InlineData("EnableAddhock2", "SSID2=", false)]
        [InlineData("Sequrity3", "SSID3=guest", true)]
        [InlineData("Number", "IP=", true)]
        public void IsEnableCellBranches(string column, string setting, bool enabled)
        {
            using (var w = new WlanForm())
            {
                // A detached new row keeps every other field at its column default, so only the
                // one setting under test varies.
                DataRow row = w.Data.NewRow();
                row[setting.Split('=')[0]] = setting.Split('=')[1];
                Assert.Equal(enabled, w.Call("IsEnableCell", row, column));
            }
        }

        [Theory]
        [InlineData("Number", "PC-009", "PC-010", "PC-011")]
        [InlineData("Number", "ABC", "ABC", "ABC")]
        [InlineData("IP", "10.0.255.255", "10.1.0.0", "10.1.0.1")]
        [InlineData("UserName", "user1a", "user1a", "user1a")]
        public void RenbanNumbering(string column, string first, string second, string third)
        {
            using (var w = new WlanForm())
            {
                // Only the first row holds the starting value; the two plain rows below it are
                // overwritten by numbering.
                string csv = w.WriteCsv("r.csv", w.Header, w.CsvRow((column, first)), w.CsvRow(), w.CsvRow());
                w.Call("ImportCSV", csv);
                w.Grid.ClearSelection();
                // Selecting rows in the order 2, 0, 1 shows that numbering follows row order
                // rather than the order the cells were selected.
                foreach (int r in new[] { 2, 0, 1 }) w.Grid.Rows[r].Cells[column].Selected = true;
                w.Click("RenbanStripMenuItem_Click");
                Assert.Equal(new object[] { first, second, third }, w.Data.Rows.Cast<DataRow>().Select(r => r[column]).ToArray());
            }
        }
    }
}

using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KittingTool;
using Xunit;

namespace KittingTools.Tests.KittingTool
{
    /// <summary>The rules the jobs rest on.</summary>
    public class RulesTests
    {
        [Theory]
        [InlineData("192.168.0.10", "192.168.0.11")]
        [InlineData("10.0.0.254", "10.0.1.0")]
        [InlineData("10.0.254.254", "10.1.0.0")]
        [InlineData("255.0.0.1", "")]
        [InlineData("HT-009", "HT-010")]
        [InlineData("9", "10")]
        [InlineData("DHCP", "DHCP")]
        public void GetNextIPAddress_CountsUpAddressesAndNumbers(string value, string next)
        {
            Assert.Equal(next, new KittingCommonClass().GetNextIPAddress(value));
        }

        /// <summary>
        /// Two uppercase hex digits per octet: 192, 168, 1 and 10 give C0, A8, 01 and 0A. Fewer
        /// than four parts give "".
        /// </summary>
        [Theory]
        [InlineData("192.168.1.10", "C0A8010A")]
        [InlineData("0.0.0.255", "000000FF")]
        [InlineData("192.168.1", "")]
        public void ExchangeIPTo16_GivesEightHexDigits(string ip, string hex)
        {
            Assert.Equal(hex, new KittingCommonClass().ExchangeIPTo16(ip));
        }

        [Fact]
        public void ChangeIniKeyString_ReplacesLinesOfTheKeyOnly()
        {
            // KtForm gives a temporary folder and reaches the private method.
            using (var k = new KtForm())
            {
                string path = Path.Combine(k.Dir, "a.ini");
                File.WriteAllText(path, "[WLAN]\r\nSSID=old\r\nAUTH=x\r\n[TCPIP]\r\nDHCP=1\r\n");
                Assert.Equal(true, k.Call("ChangeIniKeyString", path, "SSID", "new"));
                // A key that is not there leaves the file as it was, as the next assertion shows.
                k.Call("ChangeIniKeyString", path, "NOTTHERE", "v");
                Assert.Equal(new[] { "[WLAN]", "SSID=new", "AUTH=x", "[TCPIP]", "DHCP=1" }, File.ReadAllLines(path));
            }
        }

        /// <summary>The status image CellFormatting chooses for a row, as its index in imageStatusList.</summary>
        internal static dataStatusImage Status(KtForm k, int row)
        {
            // The formatted image is a new object, so the image is matched by the colour of pixel
            // (8,8). That needs a different colour there in each of the four images, or Single
            // throws.
            var style = new DataGridViewCellStyle();
            var e = new DataGridViewCellFormattingEventArgs(k.Grid.Columns["Status"].Index, row, null, typeof(Image), style);
            k.Call("KittingDataGridView_CellFormatting", k.Grid, e);
            Color c = ((Bitmap)e.Value).GetPixel(8, 8);
            ImageList list = k.Item<ImageList>("imageStatusList");
            return Enumerable.Range(0, 4).Cast<dataStatusImage>().Single(s => ((Bitmap)list.Images[(int)s]).GetPixel(8, 8) == c);
        }

        /// <summary>
        /// Both ini files must exist before the dates count. Without either, the row is
        /// KITTING_INIT whatever its dates.
        /// </summary>
        [Theory]
        [InlineData(false, true, "s", "e", dataStatusImage.KITTING_INIT)]
        [InlineData(true, false, "", "", dataStatusImage.KITTING_INIT)]
        [InlineData(true, true, "", "", dataStatusImage.KITTING_NONE)]
        [InlineData(true, true, "s", "", dataStatusImage.KITTING_START)]
        [InlineData(true, true, "s", "e", dataStatusImage.KITTING_DONE)]
        public void CellFormatting_ChoosesStatusImage(bool kittingIni, bool connectionIni, string start, string end, dataStatusImage expected)
        {
            using (var k = new KtForm())
            {
                string dir = k.Project("S1");
                // Only whether the file exists matters to these cases; its content is empty.
                if (kittingIni) File.WriteAllText(Path.Combine(dir, "KittingConnection", "S1.ini"), "");
                if (connectionIni) File.WriteAllText(Path.Combine(dir, "Connection", "S1.ini"), "");
                k.Devices.Rows[0]["KittingStartDate"] = start;
                k.Devices.Rows[0]["KittingEndDate"] = end;
                Assert.Equal(expected, Status(k, 0));
            }
        }

        [Fact]
        public void CreateKittingSetIni_ThenCreateKittingData_ReadsTheDeviceBack()
        {
            using (var k = new KtForm())
            {
                string dir = k.Project("R1");
                k.Call("CreateKittingSetIni", "R1", "HT-1", "007", "佐藤", "DHCP", "10.0.0.5", "本社");
                // Changed so the read-back proves CreateKittingData overwrote the row from the
                // files. DHCP written as the kitting IP reads back as "", and the MAC comes from
                // the .dat file that Project wrote.
                k.Devices.Rows[0]["UserName"] = "changed";
                k.Call("CreateKittingData", dir, "R1");
                var r = k.Devices.Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal(new[] { "HT-1", "007", "佐藤", "", "10.0.0.5", "本社", "00:11:22:33:44:00" },
                    new[] { r["MachineName"], r["MachineNum"], r["UserName"], r["KittingIP"], r["IP"], r["BaseName"], r["MAC"] }.Select(v => v.ToString()));
            }
        }
    }
}

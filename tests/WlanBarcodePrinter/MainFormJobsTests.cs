using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace KittingTools.Tests.Wlan
{
    public class MainFormJobsTests
    {
        [Fact]
        public void NewDocumentHasOneRowWithTheDefaultsAndIsNotDirty()
        {
            using (var w = new WlanForm())
            {
                Assert.Equal(1, w.Grid.Rows.Count);
                Assert.Equal(13, w.Data.Rows[0]["Format"]);
                Assert.False(w.Dirty);
                Assert.Equal("WlanBarcodePrinter", w.Form.Text);
                // No IP yet: mask and gateway are locked.
                Assert.True(w.Grid.Rows[0].Cells["Mask"].ReadOnly);
                Assert.False(w.Grid.Rows[0].Cells["IP"].ReadOnly);
            }
        }

        [Fact]
        public void CsvImportOf82And62ColumnsFillsTheGridAndExportWritesItBack()
        {
            using (var w = new WlanForm())
            {
                string[] r1 = w.CsvRow(("Print", "True"), ("Number", "端末001"), ("IP", "192.168.0.10"), ("Mask", "255.255.255.0"), ("SSID", "office"), ("Sequrity", "31"), ("KEY", "secret"));
                string[] r2 = w.CsvRow(("Number", "端末002"), ("SSID", "guest"));
                string csv82 = w.WriteCsv("a.csv", w.Header, r1, r2);
                Assert.Equal(0, w.Call("ImportCSV", csv82));
                Assert.Equal(2, w.Grid.Rows.Count);
                Assert.Equal("端末001", w.Grid.Rows[0].Cells["Number"].Value);
                Assert.Equal(31, w.Grid.Rows[0].Cells["Sequrity"].Value);
                Assert.True(w.Grid.Rows[1].Cells["Mask"].ReadOnly);
                Assert.False(w.Grid.Rows[0].Cells["Mask"].ReadOnly);

                string outCsv = Path.Combine(w.Dir, "out.csv");
                w.Call("ExportCSV", outCsv);
                Assert.Equal(File.ReadAllBytes(csv82), File.ReadAllBytes(outCsv));

                string csv62 = w.WriteCsv("b.csv", w.Header.Take(62).ToArray(), r1.Take(62).ToArray());
                Assert.Equal(0, w.Call("ImportCSV", csv62));
                Assert.Equal(1, w.Data.Rows.Count);
                Assert.Equal("192.168.0.10", w.Data.Rows[0]["IP"]);
                Assert.Equal(0, w.Data.Rows[0]["Connection"]);
            }
        }
    }
}

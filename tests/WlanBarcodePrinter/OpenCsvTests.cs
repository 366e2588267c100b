using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using WlanBarcodePrinter;
using Xunit;

namespace KittingTools.Tests
{
    public class OpenCsvTests
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        // Needs the text ODBC driver registered (stubs/odbc/register.sh, run by .ci/setup-services).
        [Fact]
        public void OpenProjectFillsTheDataTableFromAShiftJisCsv()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "端末設定.csv");
            File.WriteAllText(file, "Print,Format,Number,UserName,RSSI\r\n" +
                "True,13,001,\"山田, 太郎\",78\r\n" +
                "False,13,002,\"say \"\"はい\"\"\",100\r\n" +
                "True,13,003,鈴木,\r\n", Encoding.GetEncoding(932));
            try
            {
                using (var form = new MainForm())
                {
                    typeof(MainForm).GetMethod("OpenProject", Private).Invoke(form, new object[] { file });

                    DataTable data = ((DataSet)typeof(MainForm).GetField("dataWLANSet", Private).GetValue(form)).Tables["Data"];
                    Assert.Equal(3, data.Rows.Count);
                    Assert.Equal(new object[] { true, 13, "001", "山田, 太郎", 78 },
                        new[] { data.Rows[0]["Print"], data.Rows[0]["Format"], data.Rows[0]["Number"], data.Rows[0]["UserName"], data.Rows[0]["RSSI"] });
                    Assert.Equal(false, data.Rows[1]["Print"]);
                    Assert.Equal("say \"はい\"", data.Rows[1]["UserName"]);
                    Assert.Equal("鈴木", data.Rows[2]["UserName"]);
                    Assert.Equal(file, typeof(MainForm).GetField("m_strEditingFileName", Private).GetValue(form));
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}

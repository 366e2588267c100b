using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using WlanBarcodePrinter;
using Xunit;

namespace KittingTools.Tests.Wlan
{
    /// <summary>The rules the dialogs' jobs rest on, beyond the jobs in MainFormJobsTests.</summary>
    public class DialogTests
    {
        const BindingFlags F = BindingFlags.NonPublic | BindingFlags.Instance;

        // Print options (issue "prints", job 1): both check boxes are laid out apart inside the
        // dialog; a click saves the choice at once, OK keeps it and Cancel puts the old one back.
        [Theory]
        [InlineData("OK", false, 0)]
        [InlineData("キャンセル", true, 1)]
        public void PrintOptionsKeepTheChoiceOnOkAndRestoreItOnCancel(string button, bool info2D, int stored)
        {
            using (var w = new WlanForm())
            {
                Registry.CurrentUser.CreateSubKey("Software\\DORDARIO\\WlanBarcodePrinter").SetValue("Info2DSymbology", 1);
                w.Set("m_bInfo2DPrint", true);
                WlanForm.WithDialog<PrintOptionForm>(() => w.Click("PrintOptionStripMenuItem_Click"), dlg =>
                {
                    CheckBox info = (CheckBox)dlg.Controls["printInfoCheck"], qr = (CheckBox)dlg.Controls["print2DCheck"];
                    Assert.True(info.Visible && qr.Visible && info.Checked && qr.Checked);
                    Assert.False(info.Bounds.IntersectsWith(qr.Bounds));
                    Assert.True(dlg.ClientRectangle.Contains(info.Bounds) && dlg.ClientRectangle.Contains(qr.Bounds));
                    typeof(Control).GetMethod("OnClick", F).Invoke(qr, new object[] { EventArgs.Empty });
                    Assert.False(qr.Checked);
                    WlanForm.FindButton(dlg, button).PerformClick();
                });
                Assert.Equal(info2D, w.Get("m_bInfo2DPrint"));
                Assert.Equal(stored, Registry.CurrentUser.OpenSubKey("Software\\DORDARIO\\WlanBarcodePrinter").GetValue("Info2DSymbology"));
            }
        }

        // The row edit dialog on OK: a range-checked field out of range or not a number gets its
        // default (as ValidateConnectionInt), and a cell the grid locks is not written.
        [Theory]
        [InlineData("RSSI", "150", "150")]
        [InlineData("RSSI", "999", "78")]
        [InlineData("MaxScanTime", "x", "105")]
        [InlineData("Mask", "255.0.0.0", "")]
        public void RowEditDialogChecksRangesAndSkipsLockedCells(string column, string typed, string expected)
        {
            using (var w = new WlanForm())
            {
                w.Grid.CurrentCell = w.Grid.Rows[0].Cells["Number"];
                WlanForm.WithDialog<Form1>(() => w.Click("EditRowStripMenuItem_Click"), dlg =>
                {
                    var controls = (Dictionary<string, Control>)typeof(Form1).GetField("m_controls", F).GetValue(dlg);
                    controls[column].Text = typed;
                    WlanForm.FindButton(dlg, "OK").PerformClick();
                });
                Assert.Equal(expected, w.Data.Rows[0][column].ToString());
            }
        }
    }
}

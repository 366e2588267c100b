/*
 * A dialog for two print options. Each checkbox click saves its value at once through
 * KittingCommonClass, and Cancel writes back the values read when the dialog opened. The
 * constructor loads the settings into the current and _orig fields, then adjusts the layout for
 * print or non-print mode. printWarningMessage then builds the warning note, and it runs again
 * whenever the 2D option changes. OK only sets the result and closes, because the clicks have
 * already stored the settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WlanBarcodePrinter
{
	public partial class PrintOptionForm : Form
	{
		public bool bInfoPrint;
		public bool bInfo2DSymbology;
		/// <summary>
		/// Snapshot of the settings at open time, kept so Cancel can restore them.
		/// </summary>
		public bool bInfoPrint_orig;
		public bool bInfo2DSymbology_orig;
		private bool showWarningMessage1_SUPPLICANT = false;
		private bool showWarningMessage2_2D = false;

		public PrintOptionForm(bool isPrinting, bool showWarningMessage1, bool showWarningMessage2)
		{
			InitializeComponent();
			this.ResumeLayout(true);

			showWarningMessage1_SUPPLICANT = showWarningMessage1;
			showWarningMessage2_2D = showWarningMessage2;
			KittingCommonClass kittingCommonClass = new KittingCommonClass();
			printInfoCheck.Checked = bInfoPrint_orig = bInfoPrint = kittingCommonClass.GetInfoPrintSetting();
			print2DCheck.Checked = bInfo2DSymbology_orig = bInfo2DSymbology = kittingCommonClass.GetInfoPrint2DSymbology();
			if (isPrinting)
			{
				this.Text = Properties.Resources.Print;
				OK.Text = Properties.Resources.Print;
			}
			else
			{
				// Outside print mode, label2 is hidden and both checkboxes move up 12 pixels to
				// close its gap.
				print2DCheck.Location = new Point(print2DCheck.Location.X, print2DCheck.Location.Y - 12);
				printInfoCheck.Location = new Point(printInfoCheck.Location.X, printInfoCheck.Location.Y - 12);
				label2.Visible = false;
			}
			// printWarningMessage below rebuilds this note, and it also requires the 2D option to
			// be on for the second warning.
			string tempMsg = "";
			if (showWarningMessage1)
			{
				tempMsg += Properties.Resources.PrintOptionWarningMessage1;
				textBoxNote.Visible = true;
				textBoxNote.Text = tempMsg;
			}
			if (showWarningMessage2)
			{
				if (tempMsg != "")
				{
					tempMsg += "\r\n";
				}
				tempMsg += Properties.Resources.PrintOptionWarningMessage2;
				textBoxNote.Visible = true;
				textBoxNote.Text = tempMsg;
			}
			printWarningMessage();
			this.ResumeLayout(false);
		}

		private void OK_Click(object sender, EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		private void Cancel_Click(object sender, EventArgs e)
		{
			KittingCommonClass kittingCommonClass = new KittingCommonClass();
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// Restoring is needed because each checkbox click already persisted its change.
			kittingCommonClass.SetInfoPrintSetting(bInfoPrint_orig);
			kittingCommonClass.SetInfoPrint2DSymbology(bInfo2DSymbology_orig);
			Close();
		}

		private void printInfoCheck_Click(object sender, EventArgs e)
		{
			KittingCommonClass kittingCommonClass = new KittingCommonClass();
			bInfoPrint = printInfoCheck.Checked;
			kittingCommonClass.SetInfoPrintSetting(bInfoPrint);
		}

		private void print2DCheck_Click(object sender, EventArgs e)
		{
			KittingCommonClass kittingCommonClass = new KittingCommonClass();
			bInfo2DSymbology = print2DCheck.Checked;
			kittingCommonClass.SetInfoPrint2DSymbology(bInfo2DSymbology);
			printWarningMessage();
		}

		private void printWarningMessage()
		{
			string tempMsg	= "";
			bool showWarning1	= showWarningMessage1_SUPPLICANT;
			// Both flags must be true, so a caller asking for warning 2 while 2D is unchecked gets
			// no second line.
			bool showWarning2	= showWarningMessage2_2D && bInfo2DSymbology;
			if (showWarning1)
			{
				tempMsg += Properties.Resources.PrintOptionWarningMessage1;
				textBoxNote.Visible = true;
				textBoxNote.Text = tempMsg;
			}
			if (showWarning2)
			{
				if (tempMsg != "")
				{
					tempMsg += "\r\n";
				}
				tempMsg += Properties.Resources.PrintOptionWarningMessage2;
				textBoxNote.Visible = true;
				textBoxNote.Text = tempMsg;
			}
			// With no warning, the note is hidden and its text cleared to the empty string.
			if (!showWarning1 && !showWarning2)
			{
				textBoxNote.Visible = false;
				textBoxNote.Text = tempMsg;
			}
		}
	}
}

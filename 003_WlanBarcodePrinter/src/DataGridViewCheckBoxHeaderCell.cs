/*
 * Declares a check box column whose header cells default to DataGridViewCheckBoxColumnHeaderCell,
 * plus a plain holder for a row, a column and a checked state.
 */
using System;
using System.Windows.Forms;

namespace WlanBarcodePrinter
{
    public class CheckBoxHeaderEventArgs
    {
        public int RowNo;
        public int ColNo;
        public bool Checked;
    }

    internal class DataGridViewCheckBoxHeaderCheckBoxColumn : DataGridViewCheckBoxColumn
    {
        public DataGridViewCheckBoxHeaderCheckBoxColumn()
        {
            base.DefaultHeaderCellType = typeof(DataGridViewCheckBoxColumnHeaderCell);
        }

        /// <summary>
        /// Hides the base property, so reads through this type return the header type directly.
        /// </summary>
        public Type DefaultHeaderCellType
        {
            get
            {
                return typeof(DataGridViewCheckBoxColumnHeaderCell);
            }
        }
    }
}

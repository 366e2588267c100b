using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace WlanBarcodePrinter
{
    /// <summary>
    /// A combo box cell that shows the Status of its option and stores the Value. The option table
    /// is the one its column's DisplayMember names ("Format.Status" gives dataOptionSet's "Format"),
    /// as Mono's DataGridViewComboBoxCell maps no value to its text and lists no rows for a
    /// DataSet with a "Table.Column" member.
    /// </summary>
    public class DataGridViewOptionComboBoxCell : DataGridViewComboBoxCell
    {
        private DataTable Options
        {
            get
            {
                DataGridViewComboBoxColumn column = (DataGridViewComboBoxColumn)OwningColumn;
                return ((DataSet)column.DataSource).Tables[column.DisplayMember.Split('.')[0]];
            }
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            foreach (DataRow row in Options.Rows)
            {
                if (row["Value"].ToString() == Convert.ToString(value))
                    return row["Status"].ToString();
            }
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            foreach (DataRow row in Options.Rows)
            {
                if (row["Status"].ToString() == Convert.ToString(formattedValue))
                    return row["Value"];
            }
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        /// <summary>The drop-down lists the option table's Status texts and opens on the cell's own.</summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            ComboBox comboBox = (ComboBox)DataGridView.EditingControl;
            comboBox.DataSource = null;
            foreach (DataRow row in Options.Rows)
            {
                comboBox.Items.Add(row["Status"].ToString());
            }
            comboBox.SelectedItem = initialFormattedValue;
        }
    }
}

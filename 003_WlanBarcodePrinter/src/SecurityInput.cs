/*
 * A dialog that lets the user choose a wireless security setting by picking Type, Authentication
 * and Encryption from a supplied DataTable of allowed combinations. The constructor stores the
 * table, the Value of the current setting, a platform flag and a version. Load filters the rows by
 * platform or version, fills the Type list, and preselects the current row's Type, Authentication
 * and Encryption. Changing the Type refills the other two lists from rows of that Type. After the
 * dialog closes with OK, the caller reads the chosen row through GetValue.
 */
using System;
using System.Data;
using System.Windows.Forms;


namespace WlanBarcodePrinter
{
    public partial class SecurityInput : Form
    {
        /// <summary>
        /// Rows read here use the columns Type, Authentication, Encryption, Value, Version and
        /// Android.
        /// </summary>
        DataTable security_table = null;
        int selected_value = -1;
        /// <summary>
        /// Set only at the end of Load, so the Type handler ignores the selection changes Load
        /// makes while filling the lists.
        /// </summary>
        bool form_loaded = false;

        bool isAndroid = false;
        String version;
         /// <summary>
         /// Row filter built once in Load and reused by the Type handler, so both show the same
         /// subset of rows.
         /// </summary>
         String wherearc = "";
        public SecurityInput(DataTable table, int value, bool isAndroid_, String version_)
        {
            InitializeComponent();
            
            security_table = table;
            selected_value = value;
            isAndroid = isAndroid_;
            version = version_;
            // Starts as Cancel, so closing the window without Apply reports Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Returns the first row that matches all three current selections, or null when there is
        /// no table or no match.
        /// </summary>
        public DataRow GetValue()
        {
            if (security_table != null)
            {
                // Example: selections WPA, PSK and AES give the filter Type = 'WPA' AND
                // Authentication = 'PSK' AND Encryption ='AES'.
                string where = "Type = '" + comboBox_security.SelectedItem + "' AND Authentication = '" + comboBox_EAP_properties.SelectedItem +
                                "' AND Encryption ='" + comboBox_encryption.SelectedItem + "' ";
                DataRow[] rows = security_table.Select(where);
                if (rows.Length > 0)
                {
                    return rows[0];
                }
            }
            return null;
        }

        private void SecurityInput_Load(object sender, EventArgs e)
        {
            if (security_table != null)
            {
                // Finds the row of the current setting; the code below reads sel_rows[0], so the
                // table is expected to hold a row with this Value.
                DataRow[] sel_rows = security_table.Select("Value='" + selected_value.ToString() + "'");
                // Non-Android targets get rows whose Version is at most the given version; Android
                // targets get only rows flagged Android='1'.
                if (!isAndroid)
                {
                    wherearc = "Version<='" + version + "'";
                }
                else
                {
                    wherearc = " Android='1'";
                }
                DataRow[] rows1 = security_table.Select(wherearc);
                // Adds each Type once, in the order the rows come back.
                foreach (DataRow row in rows1)
                {
                    if (!comboBox_security.Items.Contains((string)row["Type"]))
                    {
                        comboBox_security.Items.Add((string)row["Type"]);
                    }
                }
                // A list with a single option (or none) is shown disabled, since there is nothing
                // to choose.
                if (comboBox_security.Items.Count > 1)
                {
                    comboBox_security.Enabled = true;
                }
                else
                {
                    comboBox_security.Enabled = false;
                }
                int index = 0;
                // Items are unique, so at most one index matches the current row's Type.
                foreach (string item in comboBox_security.Items)
                {
                    if ((string)sel_rows[0]["Type"] == item)
                    {
                        comboBox_security.SelectedIndex = index;
                    }
                    index++;
                }

                // Authentication options are limited to the current Type under the same platform
                // or version filter.
                DataRow[] rows = security_table.Select("Type='" + sel_rows[0]["Type"] + "' and " + wherearc);

                foreach (DataRow row in rows)
                {
                    if (!comboBox_EAP_properties.Items.Contains((string)row["Authentication"]))
                    {
                        comboBox_EAP_properties.Items.Add((string)row["Authentication"]);
                    }
                }
                if (comboBox_EAP_properties.Items.Count > 1)
                {
                    comboBox_EAP_properties.Enabled = true;
                }
                else
                {
                    comboBox_EAP_properties.Enabled = false;
                }
                index = 0;
                foreach (string item in comboBox_EAP_properties.Items)
                {
                    if ((string)sel_rows[0]["Authentication"] == item)
                    {
                        comboBox_EAP_properties.SelectedIndex = index;
                    }
                    index++;
                }

                // Same query as for Authentication, this time collecting distinct Encryption
                // values.
                DataRow[] rows2 = security_table.Select("Type='" + sel_rows[0]["Type"] + "' and " + wherearc);
                foreach (DataRow row in rows2)
                {
                    if (!comboBox_encryption.Items.Contains((string)row["Encryption"]))
                    {
                        comboBox_encryption.Items.Add((string)row["Encryption"]);
                    }
                }
                if (comboBox_encryption.Items.Count > 1)
                {
                    comboBox_encryption.Enabled = true;
                }
                else
                {
                    comboBox_encryption.Enabled = false;
                }
                index = 0;
                foreach (string item in comboBox_encryption.Items)
                {
                    if ((string)sel_rows[0]["Encryption"] == item)
                    {
                        comboBox_encryption.SelectedIndex = index;
                    }
                    index++;
                }
            }
            // From here on, a Type change rebuilds the dependent lists.
            form_loaded = true;
        }

        private void comboBox_security_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!form_loaded)
            {
                return;
            }
            ComboBox thisCombo =(ComboBox) sender;

            // Both dependent lists are emptied first so options from the previous Type do not
            // remain.
            comboBox_EAP_properties.Items.Clear();
            comboBox_encryption.Items.Clear();

            DataRow[] rows = security_table.Select("Type='" + thisCombo.SelectedItem + "' and " + wherearc);
            foreach (DataRow row in rows)
            {
                if (!comboBox_EAP_properties.Items.Contains((string)row["Authentication"]))
                {
                    comboBox_EAP_properties.Items.Add((string)row["Authentication"]);
                }
            }
            if (comboBox_EAP_properties.Items.Count > 1)
            {
                comboBox_EAP_properties.Enabled = true;
            }
            else
            {
                comboBox_EAP_properties.Enabled = false;
            }
            // Reads the Type from the combo itself; the handler is only wired to this combo, so it
            // equals thisCombo.
            DataRow[] rows1 = security_table.Select("Type='" + comboBox_security.SelectedItem + "' and " + wherearc);
            foreach (DataRow row in rows1)
            {
                if (!comboBox_encryption.Items.Contains((string)row["Encryption"]))
                {
                    comboBox_encryption.Items.Add((string)row["Encryption"]);
                }
            }
            if (comboBox_encryption.Items.Count > 1)
            {
                comboBox_encryption.Enabled = true;
            }
            else
            {
                comboBox_encryption.Enabled = false;
            }

            // A Type change resets both dependent lists to their first entry, dropping the earlier
            // choices.
            comboBox_encryption.SelectedIndex = 0;
            comboBox_EAP_properties.SelectedIndex = 0;
        }

        private void SecurityInput_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            // OK tells the caller to read the selection through GetValue.
            this.DialogResult = DialogResult.OK;
        }
    }
}

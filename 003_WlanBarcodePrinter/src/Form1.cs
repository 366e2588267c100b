/*
 * Builds an editor for a single grid row: for each displayed InputUIData item it adds a label and
 * an input control, chosen by the item's opt1, stacked down a scrolling panel. The row's Format
 * value is looked up in an options table to get an OS and a version. That version decides which
 * items are enabled, the text length limits and what the security dialog offers. Security values
 * are kept in m_sequrity rather than in controls, and text boxes filter typed keys by each item's
 * constrain. On OK, only enabled items whose value changed are written back to the row's cells,
 * and the bound row's edit is committed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace WlanBarcodePrinter
{
    /// <summary>
    /// 一行の設定を項目ごとに編集する画面。項目は InputUIData の順に並べ、OKのときだけ行へ書き込む
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Channel numbers offered as check boxes; SCANCHANNEL2 is used only for the item named
        /// ScanChannel2, and SCANCHANNEL for every other CheckBoxes item.
        /// </summary>
        private static readonly int[] SCANCHANNEL = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14 };
        private static readonly int[] SCANCHANNEL2 = { 36, 40, 44, 48, 52, 56, 60, 64, 100, 104, 108, 112, 116, 120, 124, 128, 132, 136, 140 };

        /// <summary>
        /// Cells are read and written by InputUIData.internalName, so each displayed item needs a
        /// column of the same name.
        /// </summary>
        private DataGridViewRow m_row;
        private DataSet m_options;
        /// <summary>
        /// These defaults stay in force when the row's Format value matches no row in the format
        /// table: not Android, version 4.
        /// </summary>
        private bool m_bAndroid = false;
        private string m_strVersion = "4";
        /// <summary>
        /// Compared with each item's support_version and used as the key into maxDataLength_dict.
        /// </summary>
        private int m_nVersion = 4;
        // 項目名ごとの入力コントロール
        private Dictionary<string, Control> m_controls = new Dictionary<string, Control>();
        // セキュリティボタンで選ばれている値
        private Dictionary<string, int> m_sequrity = new Dictionary<string, int>();

        /// <summary>
        /// 選択行（選択がなければカレントセルの行）を編集する
        /// </summary>
        public Form1(DataGridView grid, DataSet options)
        {
            InitializeComponent();

            m_options = options;
            // SelectedRows takes precedence; with no selected row, CurrentCell must be set,
            // otherwise this dereferences null.
            m_row = (grid.SelectedRows.Count > 0) ? grid.SelectedRows[0] : grid.CurrentCell.OwningRow;

            // 行の形式の OS とバージョン。形式の表は Format 列の DisplayMember から決める
            string[] member = ((DataGridViewComboBoxColumn)grid.Columns["Format"]).DisplayMember.Split('.');
            // A DisplayMember such as "Format.Status" gives the table "Format"; any other shape
            // falls back to "NewFormat".
            string strFormatTable = (member.Length == 2) ? member[0] : "NewFormat";
            // The cell value is quoted into a filter string; no match leaves the defaults above
            // unchanged.
            DataRow[] formats = options.Tables[strFormatTable].Select("Value='" + m_row.Cells["Format"].Value + "'");
            if (formats.Length > 0)
            {
                m_strVersion = formats[0]["Version"].ToString();
                m_bAndroid = (formats[0]["OS"].ToString() == "Android");
            }
            // Version must be an integer string, or int.Parse throws here.
            m_nVersion = int.Parse(m_strVersion);

            // y is the top of the next row in panel1; each title or item moves it down.
            int y = 8;
            foreach (InputUIData d in InputUIData.data)
            {
                // Hidden items get no control, so buttonOK_Click never writes them.
                if (!d.disp)
                {
                    continue;
                }
                if (d.category == "Title")
                {
                    Label title = new Label();
                    title.AutoSize = true;
                    title.Font = new Font(this.Font, FontStyle.Bold);
                    // For titles, opt1 is an indent level: level 2 gives x = 8 + 2 * 12 = 32,
                    // which lines up with the item labels.
                    title.Location = new Point(8 + int.Parse(d.opt1) * 12, y + 6);
                    title.Text = d.value;
                    panel1.Controls.Add(title);
                    y += 30;
                    continue;
                }
                Label label = new Label();
                label.Location = new Point(32, y);
                label.Size = new Size(200, 22);
                label.TextAlign = ContentAlignment.MiddleLeft;
                label.Text = d.value;
                panel1.Controls.Add(label);

                Control control = CreateInputControl(d, m_row.Cells[d.internalName].Value);
                control.Location = new Point(236, y);
                // 形式が対応していない項目と、一覧で入力できないセルは編集できない
                control.Enabled = (m_nVersion >= d.support_version) && !m_row.Cells[d.internalName].ReadOnly;
                panel1.Controls.Add(control);
                // Keyed by internalName, so two displayed items with the same internalName would
                // make Add throw.
                m_controls.Add(d.internalName, control);
                // Adds a 4 px gap, e.g. a 23 px button moves y down by 27.
                y += control.Height + 4;
            }
        }

        private Control CreateInputControl(InputUIData d, object value)
        {
            // A null cell value becomes an empty string here.
            string strValue = Convert.ToString(value);
            switch (d.opt1)
            {
                case "CheckBox":
                    CheckBox checkBox = new CheckBox();
                    checkBox.Size = new Size(20, 22);
                    // Only an actual boolean true is checked; null, DBNull or a string leaves the
                    // box unchecked.
                    checkBox.Checked = (value is bool) && (bool)value;
                    return checkBox;

                case "CheckBoxes":
                    // チャンネルはカンマ区切りの文字列で持つ
                    List<string> channels = new List<string>();
                    // "1, 6,11" gives "1", "6" and "11"; an empty value gives a single "" entry
                    // that matches no box.
                    foreach (string channel in strValue.Split(','))
                    {
                        channels.Add(channel.Trim());
                    }
                    FlowLayoutPanel channelPanel = new FlowLayoutPanel();
                    foreach (int channel in (d.internalName == "ScanChannel2") ? SCANCHANNEL2 : SCANCHANNEL)
                    {
                        CheckBox channelBox = new CheckBox();
                        channelBox.Size = new Size(46, 20);
                        channelBox.Text = channel.ToString();
                        channelBox.Checked = channels.Contains(channelBox.Text);
                        channelPanel.Controls.Add(channelBox);
                    }
                    // The height rounds up to whole rows of six boxes: 14 channels give (14 + 5) /
                    // 6 = 3 rows, or 78 px; 19 channels give 4 rows, or 104 px.
                    channelPanel.Size = new Size(318, ((channelPanel.Controls.Count + 5) / 6) * 26);
                    return channelPanel;

                case "RadioBoxes":
                    // 選択肢は opt2 の名前の選択肢表（Status, Value）から作る
                    FlowLayoutPanel radioPanel = new FlowLayoutPanel();
                    // The table named by opt2 must exist and have Status and Value columns.
                    foreach (DataRow option in m_options.Tables[d.opt2].Rows)
                    {
                        RadioButton radioButton = new RadioButton();
                        radioButton.AutoSize = true;
                        radioButton.Text = option["Status"].ToString();
                        // Tag keeps the original Value object, so OK writes back the option's own
                        // value rather than its text.
                        radioButton.Tag = option["Value"];
                        // Values are compared as strings; if nothing matches, no button is checked
                        // and GetInputValue returns null, so the cell is left alone.
                        radioButton.Checked = (option["Value"].ToString() == strValue);
                        radioPanel.Controls.Add(radioButton);
                    }
                    // The height is the preferred height at a width of 318, so wrapped rows of
                    // buttons stay visible.
                    radioPanel.Size = new Size(318, radioPanel.GetPreferredSize(new Size(318, 0)).Height);
                    return radioPanel;

                case "Button":
                    // セキュリティは選択画面で選ぶ
                    Button button = new Button();
                    button.Size = new Size(260, 23);
                    button.Tag = d.internalName;
                    // Only a boxed int is taken; null, DBNull or any other type starts at 0.
                    m_sequrity[d.internalName] = (value is int) ? (int)value : 0;
                    button.Text = SequrityStatus(m_sequrity[d.internalName]);
                    button.Click += new EventHandler(buttonSequrity_Click);
                    return button;

                default:
                    TextBox textBox = new TextBox();
                    textBox.Size = new Size(260, 20);
                    textBox.Text = strValue;
                    // A limit of zero or less leaves the TextBox's default maximum length.
                    if (d.maxDataLength_dict[m_nVersion] > 0)
                    {
                        textBox.MaxLength = d.maxDataLength_dict[m_nVersion];
                    }
                    // The key handler reads the item back from Tag to find its constrain.
                    textBox.Tag = d;
                    textBox.KeyPress += new KeyPressEventHandler(textBox_KeyPress);
                    return textBox;
            }
        }

        private string SequrityStatus(int nValue)
        {
            // If the value is not in the Sequrity table, the button shows the number itself, e.g.
            // 99 becomes "99".
            DataRow[] rows = m_options.Tables["Sequrity"].Select("Value='" + nValue + "'");
            return (rows.Length > 0) ? rows[0]["Status"].ToString() : nValue.ToString();
        }

        private void buttonSequrity_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            string strName = (string)button.Tag;
            // The dialog receives the current value, the OS flag and the version string; its
            // choice is taken only on OK with a non-null selection.
            SecurityInput securityInput = new SecurityInput(m_options.Tables["sequrity_enc_auth"], m_sequrity[strName], m_bAndroid, m_strVersion);
            securityInput.StartPosition = FormStartPosition.CenterParent;
            securityInput.ShowDialog(this);
            if (securityInput.DialogResult == DialogResult.OK && securityInput.GetValue() != null)
            {
                // The cast assumes the selection's "Value" is a boxed int.
                m_sequrity[strName] = (int)securityInput.GetValue()["Value"];
                button.Text = SequrityStatus(m_sequrity[strName]);
            }
        }

        /// <summary>
        /// constrain ごとの入力文字の制限（一覧の tb_KeyPress* と同じ規則）。KEY はセキュリティの値で決まる
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            InputUIData d = (InputUIData)textBox.Tag;
            // Control characters such as Backspace always pass, so existing text can still be
            // edited.
            if (char.IsControl(e.KeyChar))
            {
                return;
            }
            string constrain = d.constrain;
            if (constrain == "Security")
            {
                // The rule comes from the security value of the item named by edtiable_dependency,
                // which must be a Button item shown in this form, since m_sequrity holds only
                // those.
                switch (m_sequrity[d.edtiable_dependency])
                {
                    // For example, security value 2 selects HEX, 31 selects ASCII7, and 0 selects
                    // AlphabetNumeric.
                    case 1: case 2: case 3: case 11: case 12: case 13: case 52: case 61:
                        constrain = "HEX";
                        break;
                    case 31: case 41: case 81: case 82: case 83: case 121: case 122: case 123:
                        constrain = "ASCII7";
                        break;
                    default:
                        constrain = "AlphabetNumeric";
                        break;
                }
            }
            switch (constrain)
            {
                case "IPAddress":
                    // Digits are always accepted; a dot is refused only as the first character,
                    // and the number of dots is not limited.
                    e.Handled = !(char.IsDigit(e.KeyChar) || (e.KeyChar == '.' && textBox.Text != ""));
                    break;
                case "Numeric":
                    e.Handled = !char.IsDigit(e.KeyChar);
                    break;
                case "AlphabetNumeric":
                    e.Handled = !char.IsLetterOrDigit(e.KeyChar);
                    break;
                case "HEX":
                    // Uppercased before the test, so typing "a" enters "A".
                    e.KeyChar = char.ToUpper(e.KeyChar);
                    e.Handled = !(char.IsDigit(e.KeyChar) || ('A' <= e.KeyChar && e.KeyChar <= 'F'));
                    break;
                case "ASCII7":
                case "URL":
                    // Accepts printable ASCII from space to tilde; URL also refuses a leading dot.
                    // Any constrain not listed here accepts every key.
                    e.Handled = !(' ' <= e.KeyChar && e.KeyChar <= '~') || (constrain == "URL" && textBox.Text == "" && e.KeyChar == '.');
                    break;
            }
        }

        /// <summary>
        /// 編集できる項目のうち、変わった値だけをセルへ書き込む（一覧の CellValueChanged の規則が働く）
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Walks the same list used to build the form; titles, hidden items and disabled
            // controls have no entry or fail the check and are skipped.
            foreach (InputUIData d in InputUIData.data)
            {
                Control control;
                if (!m_controls.TryGetValue(d.internalName, out control) || !control.Enabled)
                {
                    continue;
                }
                object value = GetInputValue(d, control);
                // Values are compared as strings, so 0 against a cell holding "0" counts as
                // unchanged; null means leave the cell as it is.
                if (value != null && Convert.ToString(value) != Convert.ToString(m_row.Cells[d.internalName].Value))
                {
                    m_row.Cells[d.internalName].Value = value;
                }
            }
            // セルへの書き込みは行の編集中の値になるので、ここで確定する
            ((DataRowView)m_row.DataBoundItem).EndEdit();
        }

        /// <summary>
        /// Returns the value to store for the item, or null when there is nothing to write.
        /// </summary>
        private object GetInputValue(InputUIData d, Control control)
        {
            switch (d.opt1)
            {
                case "CheckBox":
                    return ((CheckBox)control).Checked;

                case "CheckBoxes":
                    List<string> channels = new List<string>();
                    foreach (CheckBox channelBox in control.Controls)
                    {
                        if (channelBox.Checked)
                        {
                            channels.Add(channelBox.Text);
                        }
                    }
                    // Checked channels are joined in list order without spaces, e.g. "1,6,11";
                    // with none checked the result is "".
                    return string.Join(",", channels.ToArray());

                case "RadioBoxes":
                    foreach (RadioButton radioButton in control.Controls)
                    {
                        if (radioButton.Checked)
                        {
                            return radioButton.Tag;
                        }
                    }
                    return null;

                case "Button":
                    // The stored int is returned even if the dialog was never opened.
                    return m_sequrity[d.internalName];

                default:
                    string strText = control.Text;
                    // 範囲外または数値でない値は既定値にする（ValidateConnectionInt と同じ）
                    if (d.need_range_check == "*")
                    {
                        int nValue;
                        // For example, with a range of 1 to 65535, both "70000" and "" are
                        // replaced by default_value.
                        if (!int.TryParse(strText, out nValue) || nValue < d.range_min || nValue > d.range_max)
                        {
                            strText = d.default_value.ToString();
                        }
                    }
                    return strText;
            }
        }
    }
}

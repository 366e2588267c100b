/*
 * Builds the column show/hide dialog and edits a copy of the caller's header items, so Cancel
 * leaves the caller's items unchanged. The constructor copies the items, then lays out one row per
 * ColumnDispUIData entry: a caption label plus either a second label or a checkbox. The "All"
 * checkbox and the per-item checkboxes are linked by two handlers. Each handler is attached only
 * after the starting Checked values are set, so setup does not set off either one. On OK, the
 * checkbox states are written into the copy's disp flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WlanBarcodePrinter.ColumnDispUI;

namespace WlanBarcodePrinter
{
    /// <summary>
    /// 列グループの表示／非表示を選ぶ画面
    /// </summary>
    public partial class Form3 : Form
    {
        /// <summary>
        /// 呼び出し元の項目のコピー。OKのとき disp を書き込み、呼び出し元はOKのときだけ取り込む
        /// </summary>
        public MainForm.COLUMNHEADER_ITEM[] column_header_items;

        private CheckBox checkBoxAll = null;
        private Dictionary<string, CheckBox> checkBoxItems = new Dictionary<string, CheckBox>();

        /// <summary>
        /// 二つ目の配列（まとめたヘッダ）は参照だけで、取り込まれない
        /// </summary>
        public Form3(MainForm.COLUMNHEADER_ITEM[] items, MainForm.COLUMNHEADER_ITEM[] items1)
        {
            InitializeComponent();

            // キャンセルで呼び出し元の項目が変わらないように、コピーを編集する
            column_header_items = new MainForm.COLUMNHEADER_ITEM[items.Length];
            // Each item is rebuilt through its constructor and then its layout fields and disp are
            // copied one by one. A field left out here would be reset on the copy and would not
            // match the caller's item.
            for (int i = 0; i < items.Length; ++i)
            {
                MainForm.COLUMNHEADER_ITEM s = items[i];
                MainForm.COLUMNHEADER_ITEM c = new MainForm.COLUMNHEADER_ITEM(s.name, s.begin_column_name, s.end_column_name, s.internal_name, s.brush);
                c.left_pos = s.left_pos;
                c.right_pos = s.right_pos;
                c.width = s.width;
                c.displayString_offset_x = s.displayString_offset_x;
                c.displayString_offset_y = s.displayString_offset_y;
                c.disp = s.disp;
                c.linenum = s.linenum;
                column_header_items[i] = c;
            }

            // ColumnDispUIData の順に一行ずつ並べる
            bool bAll = true;
            int y = 12;
            // Rows start at y = 12 and step by 24, so the third row is placed at y = 60.
            foreach (ColumnDispUIData d in ColumnDispUIData.data)
            {
                Label label = new Label();
                label.Location = new Point(12, y);
                label.Size = new Size(150, 20);
                label.TextAlign = ContentAlignment.MiddleLeft;
                label.Text = d.value;
                this.Controls.Add(label);
                if (d.opt1 == "Label")
                {
                    Label label2 = new Label();
                    label2.Location = new Point(168, y);
                    label2.Size = new Size(60, 20);
                    label2.TextAlign = ContentAlignment.MiddleLeft;
                    label2.Text = d.opt2;
                    this.Controls.Add(label2);
                }
                else if (d.opt1 == "CheckBox")
                {
                    CheckBox checkBox = new CheckBox();
                    checkBox.Location = new Point(172, y);
                    checkBox.Size = new Size(20, 20);
                    this.Controls.Add(checkBox);
                    // The entry whose internalName is "All" only becomes checkBoxAll. It is never
                    // put in checkBoxItems and is not tied to any header item.
                    if (d.internalName == "All")
                    {
                        checkBoxAll = checkBox;
                    }
                    else
                    {
                        foreach (MainForm.COLUMNHEADER_ITEM c in column_header_items)
                        {
                            if (c.internal_name == d.internalName)
                            {
                                checkBox.Checked = c.disp;
                                // bAll ends true only if every matched header is displayed. For
                                // example, disp values true and false give false. An entry with no
                                // matching header leaves its box unchecked and does not change
                                // bAll.
                                bAll = bAll && c.disp;
                            }
                        }
                        // Dictionary.Add throws if two entries share an internalName.
                        checkBoxItems.Add(d.internalName, checkBox);
                        checkBox.CheckedChanged += new EventHandler(checkBoxItem_CheckedChanged);
                    }
                }
                y += 24;
            }
            // Needs an entry with internalName "All" and opt1 "CheckBox" in the data; without one,
            // checkBoxAll is still null here.
            checkBoxAll.Checked = bAll;
            checkBoxAll.CheckedChanged += new EventHandler(checkBoxAll_CheckedChanged);
        }

        /// <summary>
        /// 「すべてを表示する」をオンにすると、すべての項目をオンにする
        /// </summary>
        private void checkBoxAll_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAll.Checked)
            {
                foreach (CheckBox checkBox in checkBoxItems.Values)
                {
                    checkBox.Checked = true;
                }
            }
        }

        /// <summary>
        /// 項目をオフにすると「すべてを表示する」もオフにする
        /// </summary>
        private void checkBoxItem_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking an item clears "All". The "All" handler acts only when it becomes
            // checked, so clearing it does not uncheck the other items.
            if (!((CheckBox)sender).Checked)
            {
                checkBoxAll.Checked = false;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            foreach (MainForm.COLUMNHEADER_ITEM c in column_header_items)
            {
                if (checkBoxItems.ContainsKey(c.internal_name))
                {
                    // While "All" is checked, every item that has a checkbox gets disp true.
                    // Headers with no checkbox keep the disp value copied in the constructor.
                    c.disp = checkBoxAll.Checked || checkBoxItems[c.internal_name].Checked;
                }
            }
        }
    }
}

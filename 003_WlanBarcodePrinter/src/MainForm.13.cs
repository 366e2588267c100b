/*
 * Turns one grid row into the printable information text, handles the row edit and append dialogs,
 * and keeps the grid's custom two-tier column header in step with the grid. Print_printinfo_V4
 * looks up the row's Format in the table that currentFormatMember picks, and that table is set by
 * replaceFormat or replaceFormat2 from the parent process name and the loaded data. Header work
 * follows a fixed order: hide_unhide_header sets column visibility, calc_column_width2 measures
 * positions from the visible columns, and draw_header paints them shifted by the scroll offset
 * held in sc. Column display choices are saved to and loaded from the application settings as a
 * comma-separated list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Management;
using System.Text;
using System.Windows.Forms;
using WlanBarcodePrinter.Properties;

namespace WlanBarcodePrinter
{
    /// <summary>
    /// パッケージ印刷画面クラス
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Fills fixed slots of strInfoPrint by index, up to 77 and nInfoAreaCountPerPage1, so the
        /// caller must pass an array at least that long with every element already created. Text is
        /// only appended, so a slot used twice on one array holds both texts run together.
        /// </summary>
        private void Print_printinfo_V4( DataRow dr, KittingCommonClass kcc, StringBuilder [] strInfoPrint )
        {

            // formatからosを引く
            DataRow[] drf1 = dataOptionSet.Tables[currentFormatMember()].Select("Value='" + dr["Format"].ToString() + "'");

            // IPレス
            string sIP8 = kcc.ExchangeIPTo16(dr["IP"].ToString());
            // When the address conversion gives null or empty, the slot shows DHCP instead of an
            // address; otherwise it shows the raw cell text, not the converted form.
            if (string.IsNullOrEmpty(sIP8))
            {
                sIP8 = "00000000";
                strInfoPrint[3].Append(Resources.IPADDRESS + "DHCP");
            }
            else
            {
                strInfoPrint[3].AppendFormat("{0}{1}", Resources.IPADDRESS, dr["IP"].ToString());
            }

            // 電源
            if ((string)drf1[0]["OS"] != "Android")
            {
            // The enclosing test reads drf1[0], so the row's Format must match a Value row in the
            // table named by currentFormatMember; with no match the indexing throws before any
            // later slot is written. Only the exact text "True" prints ON; anything else,
            // including a DBNull cell, which ToString turns into empty text, prints OFF.
            if (dr["Power"].ToString() == "True")
            {
                strInfoPrint[14].Append(Resources.Power + "ON");
            }
            else
            {
                strInfoPrint[14].Append(Resources.Power + "OFF");
            }
            }

            // Each Android test re-reads the same OS cell. For an Android format, slots 14, 15,
            // 16, 47, 8, 9, the scan slots and the MMU slots 11 to 13 stay empty.
            if ((string)drf1[0]["OS"] != "Android")
            {
            // パワーセーブ
            if (dr["PowerSave"].ToString() == "True")
            {
                strInfoPrint[15].Append(Resources.PowerSave + "ON");
            }
            else
            {
                strInfoPrint[15].Append(Resources.PowerSave + "OFF");
            }
            }

            if ((string)drf1[0]["OS"] != "Android")
            {
            // 無線モード
            foreach (DataRow kindset in dataOptionSet.Tables["Kind"].Rows)
            {
                // The stored Kind code is mapped to its display Status by a linear search of the
                // Kind option table; the first match wins, and with no match slot 16 stays empty.
                if (kindset["Value"].ToString() == dr["Kind"].ToString())
                {
                    strInfoPrint[16].AppendFormat("{0}{1}", Resources.Standard, kindset["Status"].ToString());
                    break;
                }
            }
            }

            if ((string)drf1[0]["OS"] != "Android")
            {
                // ＲＳＳＩ
                strInfoPrint[47].AppendFormat("{0}-{1}dBm", Resources.RSSI, dr["RSSI"].ToString());
            }


            // 認証・暗号化方式
            foreach (DataRow securityset in dataOptionSet.Tables["Sequrity"].Rows)
            {
                // Same lookup as the Kind table, against the Sequrity option table; an unmatched
                // security code leaves slot 19 empty.
                if (securityset["Value"].ToString() == dr["Sequrity"].ToString())
                {
                    strInfoPrint[19].AppendFormat( "{0}{1}", Resources.Security, securityset["Status"].ToString());
                    break;
                }
            }

            // ＷＰＡキーインデックス
            if (IsEnableCell(dr, "WPAKeyIndex"))
            {
                // The key index, like the other optional items below, is printed only when
                // IsEnableCell accepts that cell of the row.
                strInfoPrint[21].AppendFormat("{0}{1}", Resources.KeyIndex, dr["WPAKeyIndex"].ToString());
            }


            // ユーザー名
            strInfoPrint[2].AppendFormat("{0}{1}", Resources.UserName, dr["UserName"].ToString());

            // サブネットマスク
            string sMask8 = kcc.ExchangeIPTo16(dr["Mask"].ToString());
            // The mask slot falls back to the bare label when the conversion gives null or empty
            // or when the Mask cell is not enabled, so a typed mask in a disabled cell is not
            // printed.
            if (string.IsNullOrEmpty(sMask8) || IsEnableCell(dr, "Mask") == false )
            {
                sMask8 = "FFFFFF00";
                strInfoPrint[4].AppendFormat(Resources.SubMask);
            }
            else
            {
                strInfoPrint[4].AppendFormat("{0}{1}", Resources.SubMask, dr["Mask"].ToString());
            }

            // ゲートウェー
            string sGway8 = kcc.ExchangeIPTo16(dr["GateWay"].ToString());
            // Same fallback as the mask: an empty conversion or a disabled GateWay cell leaves
            // only the label in slot 5.
            if (string.IsNullOrEmpty(sGway8) || IsEnableCell(dr, "GateWay") == false)
            {
                sGway8 = "00000000";
                strInfoPrint[5].AppendFormat(Resources.DefaultGateway);
            }
            else
            {
                strInfoPrint[5].AppendFormat("{0}{1}", Resources.DefaultGateway, dr["GateWay"].ToString());
            }

	    // DNS1
            string sDNS1 = kcc.ExchangeIPTo16(dr["DNS1"].ToString());
            if (string.IsNullOrEmpty(sDNS1))
            {
                sDNS1 = "00000000";
            }
            // The DNS slot always prints the raw cell text, so an empty cell still yields the
            // prefix alone; the converted value only feeds the local variable.
            strInfoPrint[6].AppendFormat("DNS1:{0}", dr["DNS1"].ToString());

            // DNS2
            string sDNS2 = kcc.ExchangeIPTo16(dr["DNS2"].ToString());
            if (string.IsNullOrEmpty(sDNS2))
            {
                sDNS2 = "00000000";
            }
            strInfoPrint[7].AppendFormat("DNS2:{0}", dr["DNS2"].ToString());

            // Stays null for Android formats, because the WINS block below is skipped.
            string sWINS1 = null;
            if ((string)drf1[0]["OS"] != "Android")
            {
                // WINS1
                sWINS1 = kcc.ExchangeIPTo16(dr["WINS1"].ToString());
                if (string.IsNullOrEmpty(sWINS1))
                {
                    sWINS1 = "00000000";
                }
                strInfoPrint[8].AppendFormat("WINS1:{0}", dr["WINS1"].ToString());
            }

            string sWINS2 = null;
            if ((string)drf1[0]["OS"] != "Android")
            {
                // WINS2
                sWINS2 = kcc.ExchangeIPTo16(dr["WINS2"].ToString());
                if (string.IsNullOrEmpty(sWINS2))
                {
                    sWINS2 = "00000000";
                }
                strInfoPrint[9].AppendFormat("WINS2:{0}", dr["WINS2"].ToString());
            }

            // Adhockフラグ
            if (dr["EnableAddhock"].ToString() == "True")
            {
                strInfoPrint[18].Append(Resources.AdHock_ON);
            }
            else
            {
                strInfoPrint[18].Append(Resources.AdHock_OFF);
            }

            if ((string)drf1[0]["OS"] != "Android")
            {
                // スキャンチャンネル
                strInfoPrint[nInfoAreaCountPerPage1].AppendFormat("{0}", Resources.ScanChannel);
                // The scan channel label goes into the slot chosen by nInfoAreaCountPerPage1 while
                // its value goes into slot 52, so the two can land far apart depending on that
                // field.
                strInfoPrint[52].AppendFormat("{0}", dr["ScanChannel"].ToString());


                // 最大スキャン時間
                strInfoPrint[48].AppendFormat("{0}{1}ms", Resources.MaxScanTime, dr["MaxScanTime"].ToString());

                // 最大滞在時間
                strInfoPrint[49].AppendFormat("AvailableTime:{0}s", dr["AvailableTime"].ToString());

                // RSSI差分
                strInfoPrint[50].AppendFormat("RssiSpan:{0}dB", dr["RssiSpan"].ToString());

                // スキャンチャンネル
                strInfoPrint[53].AppendFormat("{0}", Resources.ScanChannel2);
                // Slots 48 to 54 are filled only for formats other than Android; the units ms, s
                // and dB are added as literal text after the raw cell values.
                strInfoPrint[54].AppendFormat("{0}", dr["ScanChannel2"].ToString());
            }

            // SSID
            strInfoPrint[17].AppendFormat("SSID:{0}", dr["SSID"].ToString());

            // EAPユーザー名

                if (IsEnableCell(dr, "EAPUserName"))
                {
                    // EAP user names are printed as typed; passwords and certificates below are
                    // masked.
                    strInfoPrint[22].AppendFormat("{0}{1}", Resources.EAPUserName, dr["EAPUserName"].ToString());
                }

                // EAPパスワード
                if (IsEnableCell(dr, "EAPPasswd"))
                {
                    // Only one of password and certificate is printed: an enabled password takes
                    // precedence, and the certificate slot 24 is used only when the password cell
                    // is not enabled.
                    strInfoPrint[23].AppendFormat(Resources.EAPPasswd + "*****");
                }
                else if (IsEnableCell(dr, "EAPCertificate"))
                {
                    strInfoPrint[24].AppendFormat(Resources.EAPCertify + "*****");
                }

            // 接続プロトコル
            foreach (DataRow connectionset in dataOptionSet.Tables["Connection"].Rows)
            {
                if (connectionset["Value"].ToString() == dr["Connection"].ToString())
                {
                    // The connection code is mapped to its Status text through the Connection
                    // option table; first match wins.
                    strInfoPrint[10].AppendFormat("{0}{1}", Resources.MMUConnection, connectionset["Status"].ToString());
                    break;
                }
            }

            if ((string)drf1[0]["OS"] != "Android")
            {
                // URL
                strInfoPrint[11].AppendFormat("MMUURL:{0}", dr["MMUURL"].ToString());

                // Slots 12 and 13 always get their label when the format is not Android; the
                // account value is added only when its cell is enabled, and the password is always
                // shown masked.
                if (IsEnableCell(dr, "MMUAccount"))
                {
                    strInfoPrint[12].AppendFormat("{0}{1}", Resources.MMUAccount, dr["MMUAccount"].ToString());
                }
                else
                {
                    strInfoPrint[12].AppendFormat(Resources.MMUAccount);
                }

                if (IsEnableCell(dr, "MMUPasswd"))
                {
                    strInfoPrint[13].AppendFormat(Resources.MMUPasswd + "*****");
                }
                else
                {
                    strInfoPrint[13].AppendFormat(Resources.MMUPasswd);
                }
            }

            // ＫＥＹ
            if (IsEnableCell(dr, "KEY"))
            {
                // The key itself is never printed; an enabled KEY cell yields only a masked marker
                // in slot 20.
                strInfoPrint[20].AppendFormat("KEY:*****");
            }

            // 以下システム受入
            string systemIP8 = kcc.ExchangeIPTo16(dr["LanIP"].ToString());
            string systemMask8 = kcc.ExchangeIPTo16(dr["LanMask"].ToString());
            string systemGateway8 = kcc.ExchangeIPTo16(dr["LanGateway"].ToString());
            string systemDNS18 = kcc.ExchangeIPTo16(dr["LanDNS1"].ToString());
            string systemDNS28 = kcc.ExchangeIPTo16(dr["LanDNS2"].ToString());
            string systemWINS18 = kcc.ExchangeIPTo16(dr["LanWINS1"].ToString());
            string systemWINS28 = kcc.ExchangeIPTo16(dr["LanWINS2"].ToString());
            // The LAN group is printed only when at least one of the seven converted values
            // differs from the empty string. For example, if only LanDNS1 converts to a non-empty
            // value, all LAN slots 31 to 37 are still filled, with LanIP shown as DHCP and the
            // mask and gateway as bare labels.
            if (systemIP8 != "" || systemMask8 != "" || systemGateway8 != "" || systemDNS18 != "" || systemDNS28 != "" || systemWINS18 != "" || systemWINS28 != "")
            {

                // LanIP
                if (string.IsNullOrEmpty(systemIP8))
                {
                    sIP8 = "00000000";
                    // Mirrors the wireless IP rule: an empty conversion prints DHCP in slot 31.
                    strInfoPrint[31].Append(Resources.LanIP + "DHCP");
                }
                else
                {
                    strInfoPrint[31].AppendFormat("{0}{1}", Resources.LanIP, dr["LanIP"].ToString());
                }

                // LanMask
                if (string.IsNullOrEmpty(systemMask8))
                {
                    sMask8 = "FFFFFF00";
                    strInfoPrint[32].AppendFormat(Resources.LanMask);
                }
                else
                {
                    strInfoPrint[32].AppendFormat("{0}{1}", Resources.LanMask, dr["LanMask"].ToString());
                }

                //LanGateway
                if (string.IsNullOrEmpty(systemGateway8))
                {
                    sGway8 = "00000000";
                    strInfoPrint[33].AppendFormat(Resources.LanGateway);
                }
                else
                {
                    strInfoPrint[33].AppendFormat("{0}{1}", Resources.LanGateway, dr["LanGateway"].ToString());
                }

                // DNS1
                if (string.IsNullOrEmpty(systemDNS18))
                {
                    sDNS1 = "00000000";
                }
                // The LAN DNS and WINS slots always show the raw cell text once the group is
                // entered, even when that cell is empty.
                strInfoPrint[34].AppendFormat("Lan DNS1:{0}", dr["LanDNS1"].ToString());

                // DNS2
                if (string.IsNullOrEmpty(systemDNS28))
                {
                    sDNS2 = "00000000";
                }
                strInfoPrint[35].AppendFormat("Lan DNS2:{0}", dr["LanDNS2"].ToString());

                // WINS1
                if (string.IsNullOrEmpty(systemWINS18))
                {
                    sWINS1 = "00000000";
                }
                strInfoPrint[36].AppendFormat("Lan WINS1:{0}", dr["LanWINS1"].ToString());

                // WINS2
                if (string.IsNullOrEmpty(systemWINS28))
                {
                    sWINS2 = "00000000";
                }
                strInfoPrint[37].AppendFormat("Lan WINS2:{0}", dr["LanWINS2"].ToString());

            }

            // 以下WWAN情報
            if ((dr["EntryName"].ToString().Length > 0) || (dr["APN"].ToString().Length > 0) || (dr["APNUserName"].ToString().Length > 0))
            {
                // Entryname
                strInfoPrint[38].AppendFormat("{0}{1}", Resources.EntryName, dr["EntryName"].ToString());
                // APNname
                strInfoPrint[39].AppendFormat("{0}", Resources.APN);
                // The WWAN group is entered when any of EntryName, APN or APNUserName has text;
                // each label and its value use separate slots, 39 and 40 for the APN and 41 and 42
                // for the user name, so they print on separate lines.
                strInfoPrint[40].AppendFormat("{0}", dr["APN"].ToString());
                // APN user name
                strInfoPrint[41].AppendFormat("{0}", Resources.APNUserName);
                strInfoPrint[42].AppendFormat("{0}", dr["APNUserName"].ToString());
                // APN password
                if (IsEnableCell(dr, "APNUserPassword"))
                {
                    // The APN password is masked when its cell is enabled; otherwise slot 43 holds
                    // only the label.
                    strInfoPrint[43].AppendFormat(Resources.APNPasswd + "*****");
                }
                else
                {
                    strInfoPrint[43].AppendFormat(Resources.APNPasswd);
                }
            }
        string strMDMServerIP = kcc.ExchangeIPTo16(dr["MDMServerIP"].ToString());

        // The MDM block runs when the converted server address is not empty or when either raw
        // cell has text, so a port with no server still prints both slots 45 and 46.
        if( strMDMServerIP != "" || dr["MDMServerIP"].ToString().Length > 0 || dr["MDMServerPort"].ToString().Length > 0 )
        {
            if (string.IsNullOrEmpty(strMDMServerIP))
            {
                sMask8 = "00000000";
            }
            // mdmサーバー
            strInfoPrint[45].AppendFormat("{0}{1}", Resources.MDMServerIP, dr["MDMServerIP"].ToString());

            // mdmポート
            strInfoPrint[46].AppendFormat("{0}{1}", Resources.MDMServerPort, dr["MDMServerPort"].ToString());

        }

#region "V2.0 add wapspec"

            //SSID2
            if (dr["SSID2"].ToString().Length > 0)
            {
                // The second network block runs only when SSID2 has text, and it uses slots 55 to
                // 62 in the same pattern as the first network.
                strInfoPrint[55].AppendFormat("SSID2:{0}", dr["SSID2"].ToString());
                if( dr["EnableAddhock2"].ToString() == "True" )
                {
                    strInfoPrint[56].Append(Resources.AdHock_ON);
                }
                else
                {
                    strInfoPrint[56].Append(Resources.AdHock_OFF);
                }
                if (IsEnableCell(dr, "EAPUserName2"))
                {
                    strInfoPrint[60].AppendFormat("{0}{1}", Resources.EAPUserName, dr["EAPUserName2"].ToString());
                }
                // 認証・暗号化方式
                foreach (DataRow securityset in dataOptionSet.Tables["Sequrity"].Rows)
                {
                    // Uses the same Sequrity option table as the first network, matched against
                    // the Sequrity2 code.
                    if (securityset["Value"].ToString() == dr["Sequrity2"].ToString())
                    {
                        strInfoPrint[57].AppendFormat("{0}{1}", Resources.Security, securityset["Status"].ToString());
                        break;
                    }
                }
                if (IsEnableCell(dr, "KEY2"))
                {
                    // The second key is masked with the same KEY label as the first, so only the
                    // slot position tells them apart on paper.
                    strInfoPrint[58].AppendFormat("KEY:*****");
                }
                if (IsEnableCell(dr, "WPAKeyIndex2"))
                {
                    strInfoPrint[59].AppendFormat("{0}{1}", Resources.KeyIndex, dr["WPAKeyIndex2"].ToString());
                }

                // EAPパスワード
                if (IsEnableCell(dr, "EAPPasswd2"))
                {
                    // As for the first network, an enabled password wins over a certificate, so
                    // only one of slots 61 and 62 is written.
                    strInfoPrint[61].AppendFormat(Resources.EAPPasswd + "*****");
                }
                else if (IsEnableCell(dr, "EAPCertificate2"))
                {
                    strInfoPrint[62].AppendFormat(Resources.EAPCertify + "*****");
                }
            }

            //SSID3
            if (dr["SSID3"].ToString().Length > 0)
            {
                // The third network block fills slots 69 to 76 in the same pattern, only when
                // SSID3 has text.
                strInfoPrint[69].AppendFormat("SSID3:{0}", dr["SSID3"].ToString());
                if (IsEnableCell(dr, "EAPUserName3"))
                {
                    strInfoPrint[74].AppendFormat("{0}{1}", Resources.EAPUserName, dr["EAPUserName3"].ToString());
                }
                if ( dr["EnableAddhock3"].ToString() == "True" )
                {
                    strInfoPrint[70].Append(Resources.AdHock_ON);
                }
                else
                {
                    strInfoPrint[70].Append(Resources.AdHock_OFF);
                }
                // 認証・暗号化方式
                foreach (DataRow securityset in dataOptionSet.Tables["Sequrity"].Rows)
                {
                    if (securityset["Value"].ToString() == dr["Sequrity3"].ToString())
                    {
                        strInfoPrint[71].AppendFormat("{0}{1}", Resources.Security, securityset["Status"].ToString());
                        break;
                    }
                }
                if (IsEnableCell(dr, "KEY3"))
                {
                    strInfoPrint[72].AppendFormat("KEY:*****");
                }
                if (IsEnableCell(dr, "WPAKeyIndex3"))
                {
                    strInfoPrint[73].AppendFormat("{0}{1}", Resources.KeyIndex, dr["WPAKeyIndex3"].ToString());
                }

                // EAPパスワード
                if (IsEnableCell(dr, "EAPPasswd3"))
                {
                    strInfoPrint[75].AppendFormat(Resources.EAPPasswd + "*****");
                }
                else if (IsEnableCell(dr, "EAPCertificate3"))
                {
                    strInfoPrint[76].AppendFormat(Resources.EAPCertify + "*****");
                }
            }
#endregion
            // 以下製造番号
            string sNumber = dr["Number"].ToString();
            // The terminal number is always written and uses the highest index the method touches,
            // 77.
            strInfoPrint[77].AppendFormat("{0}{1}", Resources.TerminalID, sNumber);

        }

        /// <summary>
        /// EndEdit and CommitEdit push any pending cell edit into the bound row first, so the edit
        /// dialog sees the current values. On OK, the row at the current cell is revalidated
        /// through ValidateV3Items; on cancel nothing is rechecked.
        /// </summary>
        private void EditRowStripMenuItem_Click(object sender, EventArgs e)
        {
            dataGridView.EndEdit();
            dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);

            //選択取得
            Form1 fmEdit = new Form1(dataGridView, dataOptionSet);

            //編集画面表示
            fmEdit.ShowDialog(this);

            //OK押下の場合
            if (fmEdit.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                //2012/1/6 MACアドレスチェック
                ValidateV3Items(dataGridView.CurrentCell.RowIndex);
            }
        }



        /// <summary>
        /// Sorts the rows first, then adds a blank row to the Data table and selects the last grid
        /// row for the edit dialog, which depends on the new row showing up last. On OK the
        /// temporary selection is cleared; on any other result the blank row is removed from the
        /// table again, so a cancelled append leaves no row behind.
        /// </summary>
        private void AppendEditRowStripMenuItem_Click(object sender, EventArgs e)
        {
            //2012.7.3   Strings sorting
            SortRows(null, false);

            //追加する行を作成
            DataRow dr = dataWLANSet.Tables["Data"].NewRow();

            //追加する行を対象行へ代入
            dataWLANSet.Tables["Data"].Rows.Add(dr);
            validate_allRows(); // no RowsAdded on Mono for bound rows

            //対象行を一時的に選択する
            dataGridView.Rows[dataGridView.Rows.Count - 1].Selected = true;

            //編集画面を表示する
            Form1 fmEdit = new Form1(dataGridView, dataOptionSet);

            //ダイアログを表示する
            fmEdit.ShowDialog(this);

            //OK押下の場合
            if (fmEdit.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                //一時的選択を解除する
                dataGridView.Rows[dataGridView.Rows.Count - 1].Selected = false;
            }
            else
            {
                //追加した行を削除する
                dataWLANSet.Tables["Data"].Rows.Remove(dr);
            }
        }


#region "COLUMNHEADER IETM save/load"

        // MACソフトと定義を合わせて下さい！
        private void COLUMNHEADER_ITEM_setting_load(){
            // Reads the saved comma-separated names. The entry "All" shows every simple header
            // item; otherwise each item is shown only if its internal_name appears exactly in the
            // list. For example, the text "IP,Mask" shows just those two items. Any exception,
            // such as a null setting, leaves every disp flag as it was.
            try{
                string colum_names = WlanBarcodePrinter.Properties.Settings.Default.DisplayColumnNames;
                List<string> column_names = new List<string>(colum_names.Split(','));
                if( column_names.Contains("All") )
                {
                    for(int i=0;i<column_header_items.Length;i++){
                        column_header_items[i].disp = true;
                    }
                    return;
                }
                for(int i=0;i<column_header_items.Length;i++){
                    column_header_items[i].disp = column_names.Contains(column_header_items[i].internal_name);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes a comma before every item but the first, even for hidden items, so three items
        /// with only the third shown save as ",,C" for an internal_name C. The loader only tests
        /// Contains, so the empty entries do no harm.
        /// </summary>
        private void COLUMNHEADER_ITEM_setting_save(){
            string colum_names = "";
            try
            {
                for(int i=0;i<column_header_items.Length;i++){
                    if(i != 0){
                        colum_names += ",";
                    }
                    if(column_header_items[i].disp){
                        colum_names += column_header_items[i].internal_name;
                    }
                }
            }
            catch
            {
                // Any failure while building the list saves "All", which the loader reads as show
                // everything.
                colum_names = "All";
            }
            // With AllowDrop set on the form, the saved value is always "All", whatever the user
            // chose.
            if (this.AllowDrop) {
                 colum_names = "All";
            }
            WlanBarcodePrinter.Properties.Settings.Default.DisplayColumnNames = colum_names;
            WlanBarcodePrinter.Properties.Settings.Default.Save();
        }
#endregion


        

#region "COLLUMN HEADER"
        /// <summary>
        /// Walks the grid columns from left to right, keeping x as the left edge of the current
        /// column after the row headers. Cursor i follows the upper group headers in
        /// column_header_items1 and j the simple headers in column_header_items. Inside an upper
        /// group, simple headers get linenum 2 so they are drawn under the group band. Text is
        /// centred in each box; for example, left 100, width 120 and text width 40 give an x offset
        /// of 100 + (120 - 40) / 2 = 140.
        /// </summary>
        private void calc_column_width2(){
            int i  = 0, j  = 0;
            bool k = false;
            int x  = dataGridView.RowHeadersWidth;
            Graphics g = Graphics.FromHwnd(dataGridView.Handle);
            int linenum = 1;

            foreach (DataGridViewColumn c in dataGridView.Columns)
            {
                COLUMNHEADER_ITEM h = column_header_items1[i];
                COLUMNHEADER_ITEM s = column_header_items [j];

                if(h.begin_column_name == c.Name)
                {
                    h.left_pos = x;
                    linenum = 2;
                    h.linenum = 2;
                }
                else if(h.end_column_name == c.Name)
                {
                    // The end column adds its width only when visible, so a group whose columns
                    // are all hidden ends with a width of 0 and is hidden.
                    h.right_pos = x + (c.Visible ? c.Width : 0);
                    int width = h.right_pos - h.left_pos ;
                    if(width > 0) // 可視状態の枠であれば・・・
                    {
                        h.disp = true;
                        SizeF s0      = g.MeasureString(h.name , SystemFonts.DefaultFont,width);
                        h.displayString_offset_x = h.left_pos + (width-(int)s0.Width)/2;
                        // Centres the group name vertically within a height of nInfoAreaColmunCnt
                        // pixels.
                        h.displayString_offset_y = (nInfoAreaColmunCnt-(int)s0.Height)/2;
                        h.width = width;
                    }else{
                        h.disp = false;
                    }
                    // i stops at the last group, so later columns keep being compared with that
                    // last group's names.
                    if(column_header_items1.Length-1 > i)
                    {
                        ++i;
                    }
                    k = true;
                }
                if(s.begin_column_name == c.Name )
                {
                    s.left_pos = x;
                    s.linenum = linenum;
                }
                else if(s.end_column_name == c.Name )
                {
                    // Unlike the group edge, this adds the column width whether or not the column
                    // is visible.
                    s.right_pos = x + c.Width;
                    int width = s.right_pos - s.left_pos ;
                    SizeF s0      = g.MeasureString(s.name , SystemFonts.DefaultFont,width);
                    s.displayString_offset_x = s.left_pos + (width-(int)s0.Width)/2;
                    // The conditional binds before the division, so a single-line header always
                    // gets 47 / 2 = 23 whatever its text height, while a second-line header gets
                    // (25 - height) / 2; for example, a height of 13 gives 6.
                    s.displayString_offset_y = ((linenum == 1) ? 47 : 25 - (int)s0.Height )/2;
                    s.width = width;
                    ++j;
                }
                if(k)
                {
                    linenum = 1;
                    k = false;
                }
                if(c.Visible)
                {
                    x += c.Width;
                }
            }
            // The Graphics object is created from the grid handle for measuring only and is
            // released here.
            g.Dispose();
        }


        /// <summary>
        /// Only horizontal scrolling moves the header; the new offset is kept in sc so draw_header
        /// can shift every box left by that many pixels.
        /// </summary>
        private void dataGridView_Scroll(object sender, ScrollEventArgs e)
        {
            // 水平スクロールの時
            if( e.ScrollOrientation == ScrollOrientation.HorizontalScroll )
            {
                sc = e.NewValue;
                draw_header();
            }
        }


        /// <summary>
        /// Reads the scroll offset again on each paint, so the header matches the grid even when no
        /// scroll event came first; panel1 is then invalidated so it repaints too.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            sc = dataGridView.HorizontalScrollingOffset;
            draw_header();

            panel1.Invalidate(false);
        }

        /// <summary>
        /// Paints on the third control of tableLayoutPanel1, with every x position shifted left by
        /// sc. The clip rectangle leaves out the row-header width, so boxes scrolled left never
        /// cover that area. Simple headers are drawn first and upper group boxes last, so each
        /// group band is painted over the top of the simple headers it spans.
        /// </summary>
        private void draw_header()
        {
            Graphics g = Graphics.FromHwnd(tableLayoutPanel1.Controls[2].Handle);

            // シンプルヘッダーの描画
            {
                int j;
                int x = sc;
                int simple_max_x = 0;
                for( j = 0 ; j < column_header_items.Length ; ++j )
                {
                    COLUMNHEADER_ITEM simpleitem = column_header_items[j];
                    if(simpleitem.disp)
                    {
                        g.SetClip(new Rectangle(dataGridView.RowHeadersWidth, 0, dataGridView.Width - dataGridView.RowHeadersWidth, 50));
                        // A line-1 header fills the full height from y 3; a line-2 header starts
                        // at y nInfoAreaColmunCnt, below the group band.
                        if(simpleitem.linenum == 1)
                        {
                            g.FillRectangle(simpleitem.brush,simpleitem.left_pos-x,3,simpleitem.width,50);
                            g.DrawRectangle(Pens.Black,simpleitem.left_pos-x,3,simpleitem.width,50);
                            g.DrawLine(Pens.Black, simpleitem.left_pos-x,3     ,simpleitem.left_pos-x,25);
                            g.DrawString(simpleitem.name, SystemFonts.DefaultFont,Brushes.Black,simpleitem.displayString_offset_x-x,simpleitem.displayString_offset_y);
                            // simple_max_x ends up as the right edge of the last displayed simple
                            // header in array order, which the closing fill uses.
                            simple_max_x = simpleitem.left_pos-x+simpleitem.width;
                        }else if(simpleitem.linenum == 2)
                        {
                            g.FillRectangle(simpleitem.brush,simpleitem.left_pos-x,nInfoAreaColmunCnt,simpleitem.width,50);
                            g.DrawRectangle(Pens.Black,simpleitem.left_pos-x,nInfoAreaColmunCnt,simpleitem.width,50);
                            g.DrawLine(Pens.Black, simpleitem.left_pos-x,nInfoAreaColmunCnt     ,simpleitem.left_pos-x,25);
                            g.DrawString(simpleitem.name, SystemFonts.DefaultFont,Brushes.Black,simpleitem.displayString_offset_x-x,nInfoAreaColmunCnt+simpleitem.displayString_offset_y);
                            simple_max_x = simpleitem.left_pos-x+simpleitem.width;
                        }
                    }
                }
                {
                    for( j = 0 ; j < column_header_items1.Length ; ++j )
                    {
                        COLUMNHEADER_ITEM item = column_header_items1[j];
                        if(item.disp)
                        {
                            g.SetClip(new Rectangle(dataGridView.RowHeadersWidth, 0, dataGridView.Width - dataGridView.RowHeadersWidth, 50));
                            g.FillRectangle(item.brush,item.left_pos-x,3,item.width,25);
                            g.DrawRectangle(Pens.Black,item.left_pos-x,3,item.width,25);
                            g.DrawLine(Pens.Black, item.left_pos-x,3     ,item.left_pos-x,25);
                            g.DrawString(item.name, SystemFonts.DefaultFont,Brushes.Black,item.displayString_offset_x-x,3+item.displayString_offset_y);
                        }
                    }
                }
                // Draws the left edge of the first simple header separately, so it shows even when
                // that item is hidden.
                g.DrawLine(Pens.Black, column_header_items[0].left_pos-x,3     ,column_header_items[0].left_pos-x,25);

                g.DrawRectangle(Pens.Black,simple_max_x,3     ,simple_max_x,50);
                // Paints the area right of the last header with the control colour, wiping boxes
                // left from an earlier, wider or less scrolled drawing.
                g.FillRectangle(SystemBrushes.Control,simple_max_x+1,3,dataGridView.Width,50);

            }
            g.Dispose();
        }

        /// <summary>
        /// 隠された列を見えるようにするか、見えなくするかを決める
        /// </summary>
        private void hide_unhide_header(){
            // For each simple header item, every grid column from its begin column through its end
            // column inclusive takes the item's disp flag, so this depends on the grid's column
            // order matching the header definitions.
            for( int k = 0 ; k < column_header_items.Length ; ++k )
            {
                int l = dataGridView.Columns[ column_header_items[k].begin_column_name ].Index;
                int n = dataGridView.Columns[ column_header_items[k].end_column_name ].Index + 1;
                for( int m = l ; m < n ; ++m)
                {
                    dataGridView.Columns[m].Visible = column_header_items[k].disp;
                }
            }
        }


        /// <summary>
        /// ScrollableHeader表示/非表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hideUnideColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //現在表示されている行を非表示にするフォームを表示
            Form3 form3 = new Form3(column_header_items, column_header_items1);
            // The dialog gets both header arrays; only the simple header array is taken back, and
            // only on OK.
            form3.ShowDialog(this);

            //ダイアログがOKであったならば非表示行を入れ替え
            if (form3.DialogResult == DialogResult.OK)
            {
                column_header_items = form3.column_header_items;
            }
            //見えるようにするか、見えなくするかを決める
            hide_unhide_header();
            calc_column_width2();
            draw_header();
            panel1.Invalidate(false);


        }

        /// <summary>
        /// A resize does not change column positions, so only the scroll offset is reread and the
        /// header redrawn.
        /// </summary>
        private void dataGridView_Resize(object sender, EventArgs e)
        {
            sc = dataGridView.HorizontalScrollingOffset;
            draw_header();

            panel1.Invalidate(false);
        }
        #endregion

        /// <summary>
        /// Asks WMI's Win32_Process class for this process's ParentProcessId, takes the first
        /// result, and returns that parent's process name. If the parent has already exited,
        /// Process.GetProcessById throws an ArgumentException.
        /// </summary>
        private string getParentProcessName()
        {
            // 自分のプロセスIDを取得
            int pid;
            using (Process currentProcess = Process.GetCurrentProcess())
            {
                pid = currentProcess.Id;
            }

            // WMIで親プロセスIDを取得
            ManagementObjectSearcher mos = new ManagementObjectSearcher(@"root\CIMV2", string.Format(@"SELECT ParentProcessId FROM Win32_Process WHERE ProcessId = {0}", pid));
            ManagementObjectCollection moc = mos.Get();
            ManagementObjectCollection.ManagementObjectEnumerator enm = moc.GetEnumerator();
            enm.MoveNext();
            ManagementBaseObject mbo = enm.Current;

            // 親プロセスのIDから親プロセスを取得する
            uint parentPid = (uint)mbo["ParentProcessId"];
            enm.Dispose();
            moc.Dispose();
            mos.Dispose();
            using (Process ownerProcess = Process.GetProcessById((int)parentPid))
            {
                return ownerProcess.ProcessName;
            }
        }

        /// <summary>
        /// A parent named ctmserverconsole, compared in lower case, always selects the CTM lists.
        /// Otherwise one old-format row is enough: Format 2 or 21 picks the old lists, values such
        /// as 5 or 30 do not, and text that does not parse as a number is skipped.
        /// </summary>
        private void replaceFormat()
        {
            // 設定される　DateSource
            DataGridViewComboBoxColumn formatColumn = (DataGridViewComboBoxColumn)dataGridView.Columns["Format"];

            // 呼び出し元のコンソールを推測
            if ("ctmserverconsole" == getParentProcessName().ToLower())
            {
                formatColumn.DisplayMember = "CTMFormat.Status";
                formatColumn.ValueMember = "CTMFormat.Value";
                return;
            }

            // replaceFormat2 と同じ判定を読み込んだ表で行う: 旧フォーマット(4未満, 21)が一つでもあれば旧リスト
            bool useFormat = false;
            foreach (DataRow row in dataWLANSet.Tables["Data"].Rows)
            {
                int iFormatVal;
                if (int.TryParse(row["Format"].ToString(), out iFormatVal) && ((iFormatVal < 4) || (iFormatVal == 21)))
                {
                    useFormat = true;
                    break;
                }
            }
            formatColumn.DisplayMember = useFormat ? "Format.Status" : "NewFormat.Status";
            formatColumn.ValueMember = useFormat ? "Format.Value" : "NewFormat.Value";
        }

        // wlanconsole
        // return 1 : wlanconsole
        // return 2 : ctmserverconsole
        // return 0 : faild
        private int replaceFormat2(string fileName)
        {
            // Reads the CSV file itself rather than the table, opened with code page 932
            // (Shift_JIS). It returns 0 when even the header line cannot be read, and the format
            // lists are then left unchanged.
            DataTable tbl = null;
            tbl = dataWLANSet.Tables["Data"];

            bool useFormat = false; // true は　<V3.0， false は　V3.1以降
            bool ctmMode = false; // CTM mode (V5.0~)

            // 設定される　DateSource
            DataGridViewComboBoxColumn formatColumn = (DataGridViewComboBoxColumn)dataGridView.Columns["Format"];

            // 呼び出し元のコンソールを推測
            string processName = getParentProcessName();

            if ("ctmserverconsole" == processName.ToLower())
            {
                ctmMode = true;

                // 問答無用で CTMフォーマットを選択
                formatColumn.DisplayMember = "CTMFormat.Status";
                formatColumn.ValueMember = "CTMFormat.Value";
            }
            else
            {
                // ヘッダはあるか
                int iFormat = 1;
                // The Format index is taken from the table's columns and used on the file's
                // fields, so the file must have its columns in the table's order; for example, a
                // Format table column at index 3 means field 3 of each line is read. With no
                // Format column, index 1 is used.
                for (int i = 0; i < tbl.Columns.Count; i++)
                {
                    if (tbl.Columns[i].ColumnName == "Format")
                    {
                        iFormat = i;
                        break;
                    }
                }

                Microsoft.VisualBasic.FileIO.TextFieldParser csvFile = new Microsoft.VisualBasic.FileIO.TextFieldParser(fileName, Encoding.GetEncoding(932));

                csvFile.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;

                //次がデリミタの宣言なので,を設定します。
                //検査するときは複数のパターンを設定すると便利です。(ex.:;,など)
                csvFile.Delimiters = new string[] { ",", };


                csvFile.HasFieldsEnclosedInQuotes = true;

                //気持ち変わりますが、末尾の文字列削除はします。
                csvFile.TrimWhiteSpace = true;
                string[] colFileds;
                // ヘッダをスキップ
                colFileds = csvFile.ReadFields();
                // ReadFields gives null at the end of data, so an empty file reaches this branch
                // and sets m_ErrorMessage for the caller.
                if (null == colFileds)
                {
                    m_ErrorMessage = "Illegal CSV format.";
                    csvFile.Close();
                    return 0;
                }

                // ファイルを読み込んで、フォーマットが　<3 または、４か調べる
                while (!csvFile.EndOfData)
                {
                    try
                    {
                        // Lines that cannot be parsed, and rows with a non-numeric format or too
                        // few fields throw, and the exception is caught, so those rows are skipped.
                        colFileds = csvFile.ReadFields();
                        int iFormatVal = int.Parse(colFileds[iFormat]);
                        // The scan stops at the first old-format row, so the rest of the file is
                        // not read.
                        if ((iFormatVal < 4) || (iFormatVal == 21))         // WAP3232 は省く
                        {
                            useFormat = true;
                            break;
                        }
                    }
                    catch(Exception e)
                    {

                    }
                }
                // If the loop ended without a match, every parsed row had a new format or was
                // skipped, and the new lists are chosen.
                csvFile.Close();

                // DatGridViewComboBoxCellに設定する Old Formatか New Formatか選択する
                if (true == useFormat)
                {
                    formatColumn.DisplayMember = "Format.Status";
                    formatColumn.ValueMember = "Format.Value";
                }
                else
                {
                    formatColumn.DisplayMember = "NewFormat.Status";
                    formatColumn.ValueMember = "NewFormat.Value";
                }
            }

            if (ctmMode)
            {
                return 2;
            }
            return 1;
        }

        /// <summary>
        /// Always selects the old Format lists, whatever the parent process is.
        /// </summary>
        private void initFormat()
        {

            string processName = getParentProcessName();

            // 設定される　DateSource
            DataGridViewComboBoxColumn formatColumn = (DataGridViewComboBoxColumn)dataGridView.Columns["Format"];
            formatColumn.DisplayMember = "Format.Status";
            formatColumn.ValueMember = "Format.Value";
        }

        /// <summary>
        /// Gets the option table name from the prefix of the Format column's DisplayMember:
        /// "NewFormat.Status" gives "NewFormat" and "CTMFormat.Status" gives "CTMFormat". A member
        /// without exactly one dot, such as empty text, falls back to "NewFormat".
        /// Print_printinfo_V4 uses this name to look up the row's OS.
        /// </summary>
        private string currentFormatMember()
        {
            // 設定される　DateSource
            DataGridViewComboBoxColumn formatColumn = (DataGridViewComboBoxColumn)dataGridView.Columns["Format"];

            string dispMember = (string)formatColumn.DisplayMember.Clone();
            string[] str = dispMember.Split(new string[] { "." }, StringSplitOptions.None);
            if (str.Length != 2)
            {
                return "NewFormat";
            }
            else
            {
                return str[0];
            }
        }
#region "Column Width Changed"
        /// <summary>
        /// Any width change moves every later column, so positions are recomputed before the
        /// redraw.
        /// </summary>
        private void dataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            calc_column_width2();

            draw_header();

            panel1.Invalidate(false);
        }
#endregion
#region "Select/Deselect All"

                /// <summary>
                /// Marks the data changed and updates the title, then unbinds the grid while every
                /// row's Print flag is set, so the grid does not refresh once per row. After
                /// rebinding, validate_allRows checks all rows again.
                /// </summary>
                private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_bDirty = true;
            SetTitleString();
            DataGridViewCheckBoxColumn printColumn = (DataGridViewCheckBoxColumn)dataGridView.Columns["Print"];
            this.dataGridView.DataSource = null;
            foreach (DataRow drWLANSet in dataWLANSet.Tables["Data"].Rows)
            {
                drWLANSet["Print"] = true;
            }
            this.dataGridView.DataSource = dataWLANSet.Tables["Data"];
            validate_allRows();
        }

        /// <summary>
        /// Same sequence as Select All, clearing every Print flag instead.
        /// </summary>
        private void deselectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_bDirty = true;
            SetTitleString();
            DataGridViewCheckBoxColumn printColumn = (DataGridViewCheckBoxColumn)dataGridView.Columns["Print"];
            this.dataGridView.DataSource = null;
            foreach (DataRow drWLANSet in dataWLANSet.Tables["Data"].Rows)
            {
                drWLANSet["Print"] = false;
            }
            this.dataGridView.DataSource = dataWLANSet.Tables["Data"];
            validate_allRows();
        }
#endregion
    }
}

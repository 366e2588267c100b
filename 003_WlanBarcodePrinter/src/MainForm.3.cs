/*
 * Runs the main form's settings grid and the saving and opening of its data. Cell painting colors
 * header cells by column-name group and fills data cells with a gradient, and the gray read-only
 * gradient follows each cell's ReadOnly flag. The ValidateXxx methods set those flags from
 * IsEnableCell, which reads other values of the same bound DataRow, then invalidate the row so the
 * change is drawn at once. Typed IP and port text is checked in CellValidating before it is
 * committed. Save and OpenProject share dataWLANSet with its Setting and Data tables,
 * m_strEditingFileName and m_bDirty. OpenProject clears everything before it loads and runs the
 * row checks after the data is in place.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;

using System.Data;
using System.Data.Odbc;

using Microsoft.Win32;

namespace WlanBarcodePrinter
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Custom painting, raised once per cell paint. It does three independent steps: a layout
        /// refresh when the first column's header paints, a header color picked by column name, and
        /// a gradient background for data cells from the second column on. Any exception marks the
        /// cell handled, so the grid then skips its default painting for that cell rather than
        /// failing the whole repaint.
        /// </summary>
        private void dataGridView_CellPainting(object sender, 
            System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            DataGridView dgv = this.dataGridView;

            try
            {
                // RowIndex below zero means a header cell, so this runs each time the first
                // column's header is repainted. calc_column_width2 and draw_header run there, and
                // panel1 is invalidated with false, so its child controls are not invalidated with
                // it.
                if (e.ColumnIndex == 0 && e.RowIndex < 0)
                {
                    calc_column_width2();
                    draw_header();
                    this.panel1.Invalidate(false);
                }

                // This handles header cells only, and only when the grid asks for their
                // background. Every name matches at most one group below, so the order of the
                // if-blocks has no effect, and a name in no group keeps its current header color.
                // The match is exact and case-sensitive. For example "KEY" gets LightSkyBlue,
                // "KEY2" LightGreen and "KEY3" LimeGreen. The color is stored on the column's
                // HeaderCell.Style, so it stays set after this paint.
                if ((e.ColumnIndex >= 0 && e.RowIndex < 0) &&((e.PaintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background))
                {
                    if (dgv.Columns[e.ColumnIndex].Name == "SSID" ||
                        dgv.Columns[e.ColumnIndex].Name == "Sequrity" ||
                        dgv.Columns[e.ColumnIndex].Name == "KEY" ||
                        dgv.Columns[e.ColumnIndex].Name == "WPAKeyIndex" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPUserName" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPPasswd" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPDomain" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPCertificate" ||
                        dgv.Columns[e.ColumnIndex].Name == "EnableAddhock" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPDoCertify" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPAnonID" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPTunnel" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPMachine" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPProvision")
                    {
                        dgv.Columns[e.ColumnIndex].HeaderCell.Style.BackColor = Color.LightSkyBlue;
                    }

                    // Connection and its three dependent columns share one color. IsEnableCell
                    // ties the three to the Connection value.
                    if (dgv.Columns[e.ColumnIndex].Name == "Connection" ||
                        dgv.Columns[e.ColumnIndex].Name == "MMUURL" ||
                        dgv.Columns[e.ColumnIndex].Name == "MMUAccount" ||
                        dgv.Columns[e.ColumnIndex].Name == "MMUPasswd"
                        )
                    {
                        dgv.Columns[e.ColumnIndex].HeaderCell.Style.BackColor = Color.SpringGreen;
                    }

                    // This group's columns have no enable rule in IsEnableCell, except
                    // PreferredFreqBandLevel.
                    if (dgv.Columns[e.ColumnIndex].Name == "Power" ||
                        dgv.Columns[e.ColumnIndex].Name == "PowerSave" ||
                        dgv.Columns[e.ColumnIndex].Name == "Kind" ||
                        dgv.Columns[e.ColumnIndex].Name == "RSSI" ||
                        dgv.Columns[e.ColumnIndex].Name == "ScanChannel" ||
                        dgv.Columns[e.ColumnIndex].Name == "ScanChannel2" ||
                        dgv.Columns[e.ColumnIndex].Name == "MaxScanTime" ||
                        dgv.Columns[e.ColumnIndex].Name == "AvailableTime" ||
                        dgv.Columns[e.ColumnIndex].Name == "RssiSpan" ||
                        dgv.Columns[e.ColumnIndex].Name == "PreferredFreqBand" ||
                        dgv.Columns[e.ColumnIndex].Name == "PreferredFreqBandLevel"
                        )
                    {
                        dgv.Columns[e.ColumnIndex].HeaderCell.Style.BackColor = Color.LightCoral;
                    }

                    // The Lan address columns. LanMask and LanGateway are tied to LanIP by
                    // IsEnableCell.
                    if (dgv.Columns[e.ColumnIndex].Name == "LanIP" ||
                        dgv.Columns[e.ColumnIndex].Name == "LanMask" ||
                        dgv.Columns[e.ColumnIndex].Name == "LanGateway" ||
                        dgv.Columns[e.ColumnIndex].Name == "LanDNS1" ||
                        dgv.Columns[e.ColumnIndex].Name == "LanDNS2" ||
                        dgv.Columns[e.ColumnIndex].Name == "LanWINS1" ||
                        dgv.Columns[e.ColumnIndex].Name == "LanWINS2"
                        )
                    {
                        dgv.Columns[e.ColumnIndex].HeaderCell.Style.BackColor = Color.Turquoise;
                    }

                    // EntryName and the four columns that IsEnableCell enables only while
                    // EntryName is non-empty.
                    if (dgv.Columns[e.ColumnIndex].Name == "EntryName" ||
                        dgv.Columns[e.ColumnIndex].Name == "APN" ||
                        dgv.Columns[e.ColumnIndex].Name == "APNUserName" ||
                        dgv.Columns[e.ColumnIndex].Name == "APNUserPassword" ||
                        dgv.Columns[e.ColumnIndex].Name == "APNCertificate"
                        )
                    {
                        dgv.Columns[e.ColumnIndex].HeaderCell.Style.BackColor = Color.GreenYellow;
                    }

                    if (dgv.Columns[e.ColumnIndex].Name == "MDMServerIP" ||
                        dgv.Columns[e.ColumnIndex].Name == "MDMServerPort"
                        )
                    {
                        dgv.Columns[e.ColumnIndex].HeaderCell.Style.BackColor = Color.Aquamarine;
                    }

                    // The same column set as the first group with suffix "2", matching the second
                    // pass of IsEnableCell's loop.
                    if (dgv.Columns[e.ColumnIndex].Name == "SSID2" ||
                        dgv.Columns[e.ColumnIndex].Name == "Sequrity2" ||
                        dgv.Columns[e.ColumnIndex].Name == "KEY2" ||
                        dgv.Columns[e.ColumnIndex].Name == "WPAKeyIndex2" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPUserName2" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPPasswd2" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPDomain2" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPCertificate2" ||
                        dgv.Columns[e.ColumnIndex].Name == "EnableAddhock2" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPDoCertify2" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPAnonID2" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPTunnel2" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPMachine2" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPProvision2")
                    {
                        dgv.Columns[e.ColumnIndex].HeaderCell.Style.BackColor = Color.LightGreen;
                    }

                    // The suffix "3" set, matching the third loop pass.
                    if (dgv.Columns[e.ColumnIndex].Name == "SSID3" ||
                        dgv.Columns[e.ColumnIndex].Name == "Sequrity3" ||
                        dgv.Columns[e.ColumnIndex].Name == "KEY3" ||
                        dgv.Columns[e.ColumnIndex].Name == "WPAKeyIndex3" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPUserName3" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPPasswd3" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPDomain3" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPCertificate3" ||
                        dgv.Columns[e.ColumnIndex].Name == "EnableAddhock3" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPDoCertify3" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPAnonID3" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPTunnel3" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPMachine3" ||
                        dgv.Columns[e.ColumnIndex].Name == "EAPProvision3")
                    {
                        dgv.Columns[e.ColumnIndex].HeaderCell.Style.BackColor = Color.LimeGreen;
                    }
                }

                // Data cells only (RowIndex >= 0), skipping column 0, and only when the background
                // is requested. Column 0 and header cells keep the grid's default painting.
                if (e.ColumnIndex >= 1 && e.RowIndex >= 0 &&((e.PaintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background))
                {
                    Color backColor; 
                    Color foreColor;
                    

                    // The background is selected.
                    if ((e.PaintParts & DataGridViewPaintParts.SelectionBackground) == DataGridViewPaintParts.SelectionBackground
                        && (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                    {
                        // Selection is tested before read-only, so a selected read-only cell shows
                        // the selection gradient, which runs from the style's selection color to
                        // black.
                        backColor = e.CellStyle.SelectionBackColor;
                        foreColor = Color.Black;
                    }
                    else if ((e.State & DataGridViewElementStates.ReadOnly) == DataGridViewElementStates.ReadOnly)
                    {
                        // Both gradient ends are gray, so the fill is flat. The cell is read-only
                        // when a ValidateXxx method has set it so, or when the grid or column is
                        // read-only. The WhiteSmoke text color goes on e.CellStyle, which e.Paint
                        // below uses to draw the content.
                        backColor = Color.LightGray;
                        foreColor = Color.LightGray;
                        e.CellStyle.ForeColor = Color.WhiteSmoke;


                    }
                    else
                    {
                        // Editable, unselected cells fade from their own style back color on the
                        // left to LemonChiffon on the right.
                        backColor = e.CellStyle.BackColor;
                        foreColor = Color.LemonChiffon;
                    }

                    // The brush is disposed by the using block. A cell with zero width or height
                    // makes the LinearGradientBrush constructor throw, and the catch below then
                    // marks that cell handled.
                    using (LinearGradientBrush gradientBrush = 
                        new LinearGradientBrush(e.CellBounds, backColor, foreColor, LinearGradientMode.Horizontal))
                    {
                        // Draw the background of the cell.
                        e.Graphics.FillRectangle(gradientBrush, e.CellBounds);
                    }

                    
                    {
                        // The Background bit is removed so the grid's own pass does not paint over
                        // the gradient. Borders, content and the other requested parts are still
                        // drawn.
                        DataGridViewPaintParts pp = e.PaintParts & ~DataGridViewPaintParts.Background;

                        e.Paint(e.ClipBounds, pp);
                        // Handled stops the grid from painting this cell again after the event
                        // returns.
                        e.Handled = true;
                    }

                    
                    
                }
            }
            catch
            {
                // Marking the cell handled on any failure keeps the grid from drawing it
                // half-customized. The grid also paints nothing more for it.
                e.Handled = true;
            }
            
        }
        
        /// <summary>
        /// Checks typed text for address-style columns and the MDM port before the grid commits it.
        /// Setting e.Cancel keeps the edit open in the same cell. Columns outside the switch are
        /// accepted as typed.
        /// </summary>
        private void dataGridView_CellValidating(object sender, 
            DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            KittingCommonClass cs = new KittingCommonClass();

            // The new-row placeholder and cells whose text was not changed are not checked, so
            // leaving an untouched invalid value does not trap focus in the cell. The text is
            // compared with the value, as on Mono IsCurrentCellDirty is false here after an edit.
            if ((e.RowIndex == dgv.NewRowIndex) || Convert.ToString(e.FormattedValue) == Convert.ToString(dgv[e.ColumnIndex, e.RowIndex].Value))
                return;

            switch (dgv.Columns[e.ColumnIndex].Name.ToString())
            {
                case "Gateway":
                case "DNS1":
                case "DNS2":
                case "WINS1":
                case "WINS2":
                case "LanGateway":
                case "LanDNS1":
                case "LanDNS2":
                case "LanWINS1":
                case "LanWINS2":
                case "MDMServerIP":
                    // The text is passed through cs.ExchangeIPTo16, and an empty or null result is
                    // read as unconvertible text. Clearing the cell is always allowed. Any
                    // non-empty text that gives an empty result is refused.
                    string strRet = cs.ExchangeIPTo16(e.FormattedValue.ToString());

                    if (string.IsNullOrEmpty(strRet))
                    {
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                            return;
                        else
                            e.Cancel = true;
                    }
                    break;
                // The port must parse as an Int32 in 0 to 65535. "8080" passes; "70000" and "-1"
                // fail the range test. "abc" and an emptied cell make int.Parse throw, so unlike
                // the address columns a cleared port is refused.
                case "MDMServerPort":
                    try
                    {
                        int port = int.Parse(e.FormattedValue.ToString());

                      if (port < 0 || port > 65535)
                            e.Cancel = true;
                    }
                    catch (System.Exception )
                    {
                        e.Cancel = true;
                    }

                    break;
            }
        }

        

        private void dataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// e.RowIndex is the first of the added rows; when several rows arrive in one event, only
        /// that index is passed on. Exceptions are ignored so a failing check never stops rows from
        /// being added.
        /// </summary>
        private void dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                ValidateV3Items(e.RowIndex);
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Decides whether a column may be edited in a given row, using other values of the same
        /// row. Values are compared as ToString text, so DBNull reads as "" and "011" does not
        /// match "11". A column with no rule below falls through to true. A row without a
        /// referenced column makes the indexer throw, and only the PreferredFreqBand lookup catches
        /// that.
        /// </summary>
        private bool IsEnableCell(DataRow dr, string strColumnName)
        {
            // Mask and GateWay need a non-empty IP in the same row.
            if (strColumnName == "Mask" || strColumnName == "GateWay")
            {
                if (dr["IP"].ToString() == "")
                    return false;
                else
                    return true;
            }
            // Disabled only when PreferredFreqBand is exactly "0". An empty value enables it. On
            // an exception the message is shown and control falls through the remaining rules,
            // none of which match, to the final return true.
            if (strColumnName == "PreferredFreqBandLevel")
            {
                try
                {
                    if (dr["PreferredFreqBand"].ToString() == "0")
                        return false;
                    else
                        return true;
                }
                catch (System.Exception e1)
                {
                    MessageBox.Show(e1.ToString());
                }
                
            }

            // LanMask and LanGateWay follow LanIP the same way Mask and GateWay follow IP.
            if (strColumnName == "LanMask" || strColumnName == "LanGateWay")
            {
                if (dr["LanIP"].ToString() == "")
                    return false;
                else
                    return true;
            }

            // Only a Connection of exactly "0" disables MMUURL, so an empty Connection leaves it
            // enabled.
            if (strColumnName == "MMUURL")
            {
                if (dr["Connection"].ToString() == "0")
                    return false;
                else
                    return true;
            }
            // Unlike MMUURL, these two need Connection to be "1" or "2". "0", "" or any other
            // value disables them.
            if (strColumnName == "MMUAccount" || strColumnName == "MMUPasswd")
            {
                if (dr["Connection"].ToString() == "1" || dr["Connection"].ToString() == "2")
                    return true;
                else
                    return false;
            }

            // The port is editable only once MDMServerIP has text. MDMServerIP itself has no rule
            // and is always enabled.
            if (strColumnName == "MDMServerPort")
            {
                if (dr["MDMServerIP"].ToString() != "")
                    return true;
                else
                    return false;
            }

            // APN and the three checks below share one rule: each is editable only while EntryName
            // is non-empty.
            if (strColumnName == "APN")
            {
                if (dr["EntryName"].ToString() != "")
                    return true;
                else
                    return false;
            }
            if (strColumnName == "APNUserName")
            {
                if (dr["EntryName"].ToString() != "")
                    return true;
                else
                    return false;
            }
            if (strColumnName == "APNUserPassword")
            {
                if (dr["EntryName"].ToString() != "")
                    return true;
                else
                    return false;
            }
            if (strColumnName == "APNCertificate")
            {
                if (dr["EntryName"].ToString() != "")
                    return true;
                else
                    return false;
            }



            // Three credential sets use the suffixes "", "2" and "3". Each pass compares the
            // column name with that suffix and reads Sequrity with the same suffix. For example,
            // "EAPDomain3" matches on the third pass and reads Sequrity3. The first matching rule
            // returns. A name matching none of the passes reaches the final true.
            for (int index = 1; index <= 3; ++index)
            {
              string str = "";
                if (index == 1)
                  str = "";
                else
                  str = index.ToString();
              if (strColumnName == "KEY" + str)
              {
                // Sixteen codes enable KEY. Every code that enables WPAKeyIndex below is also in
                // this list, so a row with WPAKeyIndex enabled always has KEY enabled too.
                if (dr["Sequrity" + str].ToString() == "1" || dr["Sequrity" + str].ToString() == "2" 
                    || dr["Sequrity" + str].ToString() == "3" || dr["Sequrity" + str].ToString() == "11" 
                    || dr["Sequrity" + str].ToString() == "12" ||dr["Sequrity" + str].ToString() == "13" 
                    || dr["Sequrity" + str].ToString() == "31" ||dr["Sequrity" + str].ToString() == "41" 
                    || dr["Sequrity" + str].ToString() == "52" ||dr["Sequrity" + str].ToString() == "61"  
                    || dr["Sequrity" + str].ToString() == "81" ||dr["Sequrity" + str].ToString() == "82" 
                    || dr["Sequrity" + str].ToString() == "83" ||dr["Sequrity" + str].ToString() == "121"
                    || dr["Sequrity" + str].ToString() == "122"||dr["Sequrity" + str].ToString() == "123")
                  return true;
                else
                  return false;
              }
              if (strColumnName == "WPAKeyIndex" + str)
              {
                // Eight codes enable WPAKeyIndex: 1, 2, 3, 11, 12, 13, 52 and 61.
                if (dr["Sequrity" + str].ToString() == "1" || dr["Sequrity" + str].ToString() == "2" 
                    || dr["Sequrity" + str].ToString() == "3"   || dr["Sequrity" + str].ToString() == "11" 
                    || dr["Sequrity" + str].ToString() == "12"   || dr["Sequrity" + str].ToString() == "13" 
                    || dr["Sequrity" + str].ToString() == "52"   || dr["Sequrity" + str].ToString() == "61")
                  return true;
                else
                  return false;
              }
                //is EAPUserName enabled
              if (strColumnName == "EAPUserName" + str)
              {
                // This rule is inverted: the listed codes disable the user name, and every other
                // value enables it, including "" and codes listed nowhere else. For example "3"
                // enables and "0" disables.
                string strSequrity = dr["Sequrity" + str].ToString();
                switch (strSequrity)
                {
                   
                    case "0":
                    case "1":
                    case "2":
                    case "11":
                    case "12":
                    case "31":
                    case "41":
                    case "51":
                    case "52":
                    case "61":
                    case "81":
                    case "82":
                    case "83":
                    case "121":
                    case "122":
                    case "123":
                        return false;
                    default:
                        break;
                }
                return true;
              }
                //Is EAPDomain Enabled
              else if (strColumnName == "EAPDomain" + str)
              {
                // Exactly eight codes enable the domain: 3, 13, 21, 22, 32, 33, 42 and 43.
                if (dr["Sequrity" + str].ToString() == "3"  || dr["Sequrity" + str].ToString() == "13" || dr["Sequrity" + str].ToString() == "21" || dr["Sequrity" + str].ToString() == "22" || dr["Sequrity" + str].ToString() == "32" || dr["Sequrity" + str].ToString() == "33"  || dr["Sequrity" + str].ToString() == "42"  || dr["Sequrity" + str].ToString() == "43")
                  return true;
                else
                  return false;
              }else if (strColumnName == "EAPDoCertify" + str)
              {
                  // Enabled for 21, 22, 32, 33, 42 and 43 and for the runs 71 to 80, 91 to 120 and
                  // 131 to 160. The runs leave out 73, 93, 103, 113, 133, 143 and 153.
                  string strSequrity = dr["Sequrity" + str].ToString();
                  switch (strSequrity)
                  {
                      case "21":
                      case "22":
                      case "32":
                      case "33":
                      case "42":
                      case "43":
                      case "71":
                      case "72":
                      case "74":
                      case "75":
                      case "76":
                      case "77":
                      case "78":
                      case "79":
                      case "80":
                      case "91":
                      case "92":
                      case "94":
                      case "95":
                      case "96":
                      case "97":
                      case "98":
                      case "99":
                      case "100":
                      case "101":
                      case "102":
                      case "104":
                      case "105":
                      case "106":
                      case "107":
                      case "108":
                      case "109":
                      case "110":
                      case "111":
                      case "112":
                      case "114":
                      case "115":
                      case "116":
                      case "117":
                      case "118":
                      case "119":
                      case "120":
                      case "131":
                      case "132":
                      case "134":
                      case "135":
                      case "136":
                      case "137":
                      case "138":
                      case "139":
                      case "140":
                      case "141":
                      case "142":
                      case "144":
                      case "145":
                      case "146":
                      case "147":
                      case "148":
                      case "149":
                      case "150":
                      case "151":
                      case "152":
                      case "154":
                      case "155":
                      case "156":
                      case "157":
                      case "158":
                      case "159":
                      case "160":
                          return true;
                      default:
                          break;

                  }
                  return false;
              }
              else if (strColumnName == "EAPPasswd" + str)
              {
                  // This list has 73, 93, 103, 113, 133, 143 and 153 but not 77, 97, 107, 117,
                  // 137, 147 and 157. It also has 21, 32 and 42 but not 22, 33 and 43. The
                  // left-out codes are exactly those that enable EAPCertificate below, so no code
                  // enables both columns.
                  string strSequrity = dr["Sequrity" + str].ToString();
                  switch (strSequrity)
                  {
                      case "3":
                      case "13":
                      case "21":
                      case "32":
                      case "42":
                      case "71":
                      case "72":
                      case "74":
                      case "75":
                      case "76":
                      case "73":
                      case "78":
                      case "79":
                      case "80":
                      case "91":
                      case "92":
                      case "94":
                      case "95":
                      case "96":
                      case "93":
                      case "98":
                      case "99":
                      case "100":
                      case "101":
                      case "102":
                      case "104":
                      case "105":
                      case "106":
                      case "103":
                      case "108":
                      case "109":
                      case "110":
                      case "111":
                      case "112":
                      case "114":
                      case "115":
                      case "116":
                      case "113":
                      case "118":
                      case "119":
                      case "120":
                      case "131":
                      case "132":
                      case "134":
                      case "135":
                      case "136":
                      case "133":
                      case "138":
                      case "139":
                      case "140":
                      case "141":
                      case "142":
                      case "144":
                      case "145":
                      case "146":
                      case "143":
                      case "148":
                      case "149":
                      case "150":
                      case "151":
                      case "152":
                      case "154":
                      case "155":
                      case "156":
                      case "153":
                      case "158":
                      case "159":
                      case "160":
                          return true;
                      default:
                          break;

                  }
                  return false;
              }
              else if (strColumnName == "EAPCertificate" + str)
              {
                // Ten codes enable the certificate column. All of them are left out of the
                // EAPPasswd list, so a certificate row never has the password enabled.
                if (dr["Sequrity" + str].ToString() == "22" 
                    || dr["Sequrity" + str].ToString() == "33"
                    || dr["Sequrity" + str].ToString() == "43"
                    || dr["Sequrity" + str].ToString() == "77" 
                    || dr["Sequrity" + str].ToString() == "97" 
                    || dr["Sequrity" + str].ToString() == "107"
                    || dr["Sequrity" + str].ToString() == "117"
                    || dr["Sequrity" + str].ToString() == "137"
                    || dr["Sequrity" + str].ToString() == "147"
                    || dr["Sequrity" + str].ToString() == "157")
                  return true;
                else
                  return false;
              }
              else if (strColumnName == "EAPAnonID" + str)
              {
                  // The same runs as EAPDoCertify, without its six low codes 21, 22, 32, 33, 42
                  // and 43. Any code that enables this column also enables EAPDoCertify.
                  string strSequrity = dr["Sequrity" + str].ToString();
                  switch (strSequrity)
                  {
                      case "71":
                      case "72":
                      case "74":
                      case "75":
                      case "76":
                      case "77":
                      case "78":
                      case "79":
                      case "80":

                      case "91":
                      case "92":
                      case "94":
                      case "95":
                      case "96":
                      case "97":
                      case "98":
                      case "99":
                      case "100":
                      case "101":
                      case "102":
                      case "104":
                      case "105":
                      case "106":
                      case "107":
                      case "108":
                      case "109":
                      case "110":
                      case "111":
                      case "112":
                      case "114":
                      case "115":
                      case "116":
                      case "117":
                      case "118":
                      case "119":
                      case "120":


                      case "131":
                      case "132":
                      case "134":
                      case "135":
                      case "136":
                      case "137":
                      case "138":
                      case "139":
                      case "140":
                      case "141":
                      case "142":
                      case "144":
                      case "145":
                      case "146":
                      case "147":
                      case "148":
                      case "149":
                      case "150":
                      case "151":
                      case "152":
                      case "154":
                      case "155":
                      case "156":
                      case "157":
                      case "158":
                      case "159":
                      case "160":
                          return true;
                      default:
                          break;

                  }
                  return false;
              }
                else if (strColumnName == "EAPTunnel" + str
                        || strColumnName == "EAPMachine" + str
                        || strColumnName == "EAPProvision" + str
                    )
                    {
                        // The three columns share one list of fourteen codes. The default branch
                        // returns false directly, so this block never falls through to later
                        // rules.
                        switch (dr["Sequrity" + str].ToString())
                        {
                            case "71":
                            case "72":
                            case "91":
                            case "92":
                            case "101":
                            case "102":
                            case "111":
                            case "112":
                            case "131":
                            case "132":
                            case "141":
                            case "142":
                            case "151":
                            case "152":
                                return true;
                            default:
                                return false;
                        }
                }
              else if(strColumnName =="EnableAddhock"+str)
              {
                  // The ad hoc flag and the security selector of a set are editable only once that
                  // set's SSID has text.
                  if (dr["SSID" + str].ToString() != "")
                      return true;
                  else
                      return false;
              }
              else if (strColumnName == "Sequrity" + str)
              {
                  if (dr["SSID" + str].ToString() != "")
                      return true;
                  else
                      return false;
              }
                
            }

            // Reached when no rule matched the name, or after a caught exception in the
            // PreferredFreqBand rule.
            return true;
        }


        /// <summary>
        /// Grid-row overload. The row must be bound to a DataRowView, as it is when the grid shows
        /// a DataTable. Otherwise the cast, or reading Row from a null item, throws.
        /// </summary>
        private bool IsEnableCell(DataGridViewRow drg, string strColumnName)
        {
            DataRowView drv = (DataRowView)drg.DataBoundItem;
            DataRow dr = drv.Row;
            return IsEnableCell(dr, strColumnName);
        }
        /// <summary>
        /// Keeps an integer cell within nMin to nMax by writing nDefault back as a string. An
        /// in-range value is left untouched. With nMin 0, nMax 2 and nDefault 0, "1" stays, "5"
        /// becomes "0", and "abc" or DBNull throw in Convert and also become "0". A null Value
        /// converts to 0 and is then checked like any number.
        /// </summary>
        void ValidateConnectionInt(int nRowIndex, string strColumnName, int nDefault, int nMin, int nMax)
        {
            DataGridView dgv = dataGridView;
            try
            {
                int nValue = Convert.ToInt32(dgv.Rows[nRowIndex].Cells[strColumnName].Value);
                if (nValue >= nMin && nValue <= nMax)
                    return;
                else
                    dgv.Rows[nRowIndex].Cells[strColumnName].Value = nDefault.ToString();
            }
            catch
            {
                dgv.Rows[nRowIndex].Cells[strColumnName].Value = nDefault.ToString();
            }

        }
        /// <summary>
        /// The ValidateXxx methods set each dependent cell's ReadOnly to the negation of
        /// IsEnableCell for that row. They then invalidate the row so CellPainting redraws it, with
        /// gray for disabled cells and the normal gradient for the rest. An index outside the
        /// grid's rows throws from Rows.
        /// </summary>
        void ValidateWLANEdit(int nRowIndex)
        {

            DataGridView dgv = dataGridView;

            dgv.Rows[nRowIndex].Cells["PreferredFreqBandLevel"].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "PreferredFreqBandLevel");
            dgv.InvalidateRow(nRowIndex);
        }
        void ValidateIPEdit(int nRowIndex)
        {

            DataGridView dgv = dataGridView;

            // The Mask and GateWay rules read the bound row's IP value.
            dgv.Rows[nRowIndex].Cells["Mask"].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "Mask");
            dgv.Rows[nRowIndex].Cells["GateWay"].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "GateWay");

            dgv.InvalidateRow(nRowIndex);
        }
        void ValidateLanIPEdit(int nRowIndex)
        {

            DataGridView dgv = dataGridView;

            // Driven by LanIP in the bound row.
            dgv.Rows[nRowIndex].Cells["LanMask"].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "LanMask");
            dgv.Rows[nRowIndex].Cells["LanGateWay"].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "LanGateWay");

            dgv.InvalidateRow(nRowIndex);
        }
        void ValidateConnectionEdit(int nRowIndex)
        {

            DataGridView dgv = dataGridView;

            // MMUURL uses a different Connection test from MMUAccount and MMUPasswd, so Connection
            // "0" disables all three while "" enables only MMUURL.
            dgv.Rows[nRowIndex].Cells["MMUURL"].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "MMUURL");
            dgv.Rows[nRowIndex].Cells["MMUAccount"].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "MMUAccount");
            dgv.Rows[nRowIndex].Cells["MMUPasswd"].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "MMUPasswd");

            dgv.InvalidateRow(nRowIndex);
        }
        void ValidateMDMEdit(int nRowIndex)
        {

            DataGridView dgv = dataGridView;

            // MDMServerIP has no rule in IsEnableCell and so is always made editable here. Only
            // the port depends on it.
            dgv.Rows[nRowIndex].Cells["MDMServerIP"].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "MDMServerIP");
            dgv.Rows[nRowIndex].Cells["MDMServerPort"].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "MDMServerPort");

            dgv.InvalidateRow(nRowIndex);
        }
        void ValidateWAN(int nRowIndex)
        {

            DataGridView dgv = dataGridView;

            // All four cells follow the same EntryName test, so they are enabled or disabled
            // together.
            dgv.Rows[nRowIndex].Cells["APN"].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "APN");
            dgv.Rows[nRowIndex].Cells["APNUserName"].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "APNUserName");
            dgv.Rows[nRowIndex].Cells["APNUserPassword"].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "APNUserPassword");
            dgv.Rows[nRowIndex].Cells["APNCertificate"].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "APNCertificate");
            dgv.InvalidateRow(nRowIndex);
        }

        /// <summary>
        /// index is expected to be 1, 2 or 3. 1 maps to no suffix, as in IsEnableCell's loop. Any
        /// other value builds names that loop never checks, so they would all come back enabled.
        /// </summary>
        void ValidateSequrityEdit(int nRowIndex, int index)
        {

            DataGridView dgv = dataGridView;

            string str = "";
            if (index == 1)
                str = "";
            else
                str = index.ToString();

            // The order of these assignments has no effect, because IsEnableCell reads the bound
            // DataRow and never the cells' ReadOnly flags.
            dgv.Rows[nRowIndex].Cells["EnableAddhock" + str].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "EnableAddhock" + str);
            dgv.Rows[nRowIndex].Cells["Sequrity" + str].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "Sequrity" + str);
            dgv.Rows[nRowIndex].Cells["KEY" + str].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "KEY" + str);
            dgv.Rows[nRowIndex].Cells["WPAKeyIndex" + str].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "WPAKeyIndex" + str);
            dgv.Rows[nRowIndex].Cells["EAPUserName" + str].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "EAPUserName" + str);
            dgv.Rows[nRowIndex].Cells["EAPPasswd" + str].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "EAPPasswd" + str);
            dgv.Rows[nRowIndex].Cells["EAPDomain" + str].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "EAPDomain" + str);
            dgv.Rows[nRowIndex].Cells["EAPDoCertify" + str].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "EAPDoCertify" + str);
            dgv.Rows[nRowIndex].Cells["EAPCertificate" + str].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "EAPCertificate" + str);
            dgv.Rows[nRowIndex].Cells["EAPAnonID" + str].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "EAPAnonID" + str);
            dgv.Rows[nRowIndex].Cells["EAPTunnel" + str].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "EAPTunnel" + str);
            dgv.Rows[nRowIndex].Cells["EAPMachine" + str].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "EAPMachine" + str);
            dgv.Rows[nRowIndex].Cells["EAPProvision"+str].ReadOnly = !IsEnableCell(dgv.Rows[nRowIndex], "EAPProvision" + str);
            dgv.InvalidateRow(nRowIndex);


        }
        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Left empty. While it is attached to the grid, a value the grid cannot convert raises no
        /// default error dialog.
        /// </summary>
        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void dataGridView_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {


        }

        private void dataGridView_RowValidated(object sender, DataGridViewCellEventArgs e)
        {

        }


        private void ColoumMMUStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves to the current file, choosing CSV or XML by extension. With no current file name
        /// it hands off to Save As and returns.
        /// </summary>
        private void SaveStripMenuItem_Click(object sender, EventArgs e)
        {
			KittingCommonClass cs = new KittingCommonClass();
      
            dataGridView.Focus();

            if (m_strEditingFileName == "")
            {
                SaveAsStripMenuItem_Click(null, null);
                return;
            }

            // The extension is compared without regard to case, so ".CSV" also takes this path.
            // ExportCSV runs outside the try block, so an exception from it leaves the handler
            // before m_bDirty is cleared, and a CSV save is not added to the recent list.
            if (System.IO.Path.GetExtension(m_strEditingFileName).ToLower() == ".csv".ToLower())
            {
                ExportCSV(m_strEditingFileName);

                m_bDirty = false;

                // Put the application name on the title.
                this.SetTitleString();
                return;
            }
            // WriteXml writes the whole DataSet, Setting and Data alike. m_bDirty is cleared and
            // the file added to the recent list only after the write succeeds. On failure the full
            // exception text is shown and the document stays dirty.
            try
            {
                //Exporting to XML.
                this.dataWLANSet.WriteXml(m_strEditingFileName);
                m_bDirty = false;
                this.SetTitleString();
                cs.AddRecentProject(m_strEditingFileName);
            }
            catch (Exception moe)
            {
                MessageBox.Show(moe.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        
        /// <summary>
        /// Loads a project into dataWLANSet, or starts a blank one when strFile is null or empty.
        /// CSV files fill only the Data table through the ODBC text driver. Other files are read as
        /// XML into the whole DataSet. Every path, failed ones included, ends by clearing m_bDirty
        /// and running the title, row-check, format and menu steps on whatever data is then in
        /// place.
        /// </summary>
        private void OpenProject(string strFile)
        {
            KittingCommonClass c = new KittingCommonClass();
            // The previous contents and file name are cleared before formatting is set up, so
            // nothing from the last file is left, nor saved over, if the new load fails partway.
            // A cell still being edited is left first, so the grid does not keep it over the
            // cleared rows.
            this.dataGridView.CancelEdit();
            dataWLANSet.Clear();
            m_strEditingFileName = "";

            // initFormat runs on the emptied DataSet, before any data is read.
            initFormat();

            // A blank document gets one empty row in each table, so the grid has a row to edit.
            // The rows are added only if Setting is still empty. The Data count is not looked at.
            if (string.IsNullOrEmpty(strFile))
            {
                if (dataWLANSet.Tables["Setting"].Rows.Count == 0)
                {
                    DataRow drx = dataWLANSet.Tables["Setting"].NewRow();

                    dataWLANSet.Tables["Setting"].Rows.Add(drx);


                    DataRow dr2 = dataWLANSet.Tables["Data"].NewRow();

                    dataWLANSet.Tables["Data"].Rows.Add(dr2);
  
                }
                m_strEditingFileName = "";          
            }
            else
            {
                if (System.IO.Path.GetExtension(strFile).ToLower() == ".csv")
                {
                    try
                    {
                        // The text driver treats the folder given in Dbq as the database and each
                        // file in it as a table. For example, a path like C:\work\list.csv gives
                        // Dbq=C:\work and the query SELECT * FROM [list.csv].
                        string sConnectionString =
                           "Driver={Microsoft Text Driver (*.txt; *.csv)};" +
                           "Dbq=" +
                           System.IO.Path.GetDirectoryName(strFile) +
                           ";" +
                           "Extensions=asc,csv,tab,txt;";
                        string sTableName = System.IO.Path.GetFileName(strFile);
                        // A bracket in the name would end the quoted table name early.
                        if (sTableName.IndexOf(']') < 0)
                        {
                            string sSQL = "SELECT * FROM [" + sTableName + "]";
                            using (OdbcConnection conn = new OdbcConnection(sConnectionString))
                            using (OdbcDataAdapter adapter = new OdbcDataAdapter(sSQL, conn))
                            {
                                // Only the Data table is filled from CSV. Setting is left empty,
                                // and a load error is shown and leaves no file name.
                                adapter.Fill(this.dataWLANSet.Tables["Data"]);
                            }

                            // The name is kept only after Fill succeeds. Unlike an XML open, a CSV
                            // open does not add the file to the recent list, and the grid's
                            // DataSource is not reassigned in this branch.
                            m_strEditingFileName = strFile;
                        }
                    }
                    catch(Exception ex)
                    {	
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    try
                    {
                        // Detaching the grid means it does not track every row while ReadXml adds
                        // them. It is attached again after the read, or in the catch.
                        this.dataGridView.DataSource = null;
                        System.Xml.XmlReaderSettings xmlSettings = new System.Xml.XmlReaderSettings();
                        // With DTDs prohibited and no resolver, a file carrying a DOCTYPE makes
                        // the reader throw, and no external resource is opened while reading.
                        xmlSettings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                        xmlSettings.XmlResolver = null;
                        using (System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(strFile, xmlSettings))
                        {
                            dataWLANSet.ReadXml(xmlReader);
                        }

                        // If large line size, ask before continuing; a No leaves a blank document
                        // with no file name, as New does.
                        bool bOpened = true;
                        // The Data count is checked after the whole file has been read. A file
                        // with 301 Data rows asks first; one with 300 opens without asking.
                        if (dataWLANSet.Tables["Data"].Rows.Count > 300)
                        {
                            if (System.Windows.Forms.MessageBox.Show((System.Windows.Forms.IWin32Window)this,
                                    "It may take a significant amount of time to complete. Are you sure you want to continue ?"
                                    ,
                                "Large Operation",
                                System.Windows.Forms.MessageBoxButtons.YesNo
                                ) == System.Windows.Forms.DialogResult.No)
                            {
                                bOpened = false;
                                dataWLANSet.Tables["Setting"].Clear();
                                dataWLANSet.Tables["Data"].Clear();
                                DataRow dr = dataWLANSet.Tables["Setting"].NewRow();

                                dataWLANSet.Tables["Setting"].Rows.Add(dr);


                                DataRow dr2 = dataWLANSet.Tables["Data"].NewRow();

                                dataWLANSet.Tables["Data"].Rows.Add(dr2);
                            }
                        }

                        // The grid is attached again whether the user chose Yes or No, so it
                        // always shows the current Data table.
                        this.dataGridView.DataSource = dataWLANSet.Tables["Data"];
                        if (bOpened)
                        {
                            m_strEditingFileName = strFile;
                            // Only a confirmed open records the file name and adds it to the
                            // recent list.
                            c.AddRecentProject(this.m_strEditingFileName);
                        }
                    }
                    catch (Exception ex)
                    {
                        // If reading fails, the error is shown and at least one row is made in
                        // each table so the editor stays usable. Rows that were already read are
                        // kept, and the grid is attached to them again.
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // Only Setting is checked. If Setting got rows before the failure but Data
                        // did not, Data is left empty.
                        if (dataWLANSet.Tables["Setting"].Rows.Count == 0)
                        {
                            DataRow dr2 = dataWLANSet.Tables["Setting"].NewRow();

                            dataWLANSet.Tables["Setting"].Rows.Add(dr2);


                            DataRow dr3 = dataWLANSet.Tables["Data"].NewRow();


                            dataWLANSet.Tables["Data"].Rows.Add(dr3);
                        }
                        this.dataGridView.DataSource = dataWLANSet.Tables["Data"];
                    }
                }
            }

            // This runs on every path, including failed loads and a No at the size prompt, so a
            // just-opened document always starts unmodified.
            m_bDirty = false;
            this.SetTitleString();


            // The row checks, replaceFormat and the menu sync run last, so they work on the grid
            // as bound to the rows finally loaded.
            this.validate_allRows();
            replaceFormat();
            this.MainMenuStatusSyncronize();
        }
    }
}

/*
 * Escapes and unescapes the KEY value of every row in the Data table of dataWLANSet, in place, and
 * declares three helper types. The two conversions are inverses, so escaped text can be shown or
 * edited and then restored, as long as each escape is followed by an unescape. The nested types
 * are a small record with an id, a type, a field length and a name; a header layout record that
 * spans a range of columns and carries positions, text offsets, a brush and a visibility flag; and
 * an enum whose values number a fixed list of items in order.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;
using System.IO;					//for DirectoryInfo
using Microsoft.Win32.SafeHandles;	//for SafeFileHandle
using System.Management;        // WMI USB Device Information Query
using System.Runtime.InteropServices;   // used by Constructor DLL Import

namespace WlanBarcodePrinter
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Replaces each row's KEY text with SecurityElement.Escape of it, which turns &amp;, &lt;,
        /// &gt;, " and ' into entity references; for example a&lt;b&amp;c becomes
        /// a&amp;lt;b&amp;amp;c. A DBNull cell becomes an empty string, because DBNull.ToString
        /// returns one.
        /// </summary>
        private void convertEscapeChar()
        {
            DataGridViewTextBoxColumn keyCol = (DataGridViewTextBoxColumn)dataGridView.Columns["KEY"];

            // Each pass escapes again, so a second call without an unescape in between turns "&"
            // into "&amp;amp;". Calls must alternate with convertUnEscapeChar.
            foreach (System.Data.DataRow row in this.dataWLANSet.Tables["Data"].Rows)
            {
                row["KEY"] = (object)System.Security.SecurityElement.Escape(row["KEY"].ToString());
            }
        }

        /// <summary>
        /// Reverses convertEscapeChar for the same five entities, row by row; for example
        /// a&amp;lt;b&amp;amp;c comes back as a&lt;b&amp;c.
        /// </summary>
        private void convertUnEscapeChar()
        {
            DataGridViewTextBoxColumn keyCol = (DataGridViewTextBoxColumn)dataGridView.Columns["KEY"];

            foreach (System.Data.DataRow row in this.dataWLANSet.Tables["Data"].Rows)
            {
                // "&amp;" must be replaced last. For example, a typed "&lt;" is escaped to
                // "&amp;lt;". Replacing "&amp;" first would give "&lt;" and then "<", but this
                // order restores "&lt;".
                row["KEY"] = (object)row["KEY"].ToString()
                    .Replace("&lt;", "<")
                    .Replace("&gt;", ">")
                    .Replace("&quot;", "\"")
                    .Replace("&apos;", "'")
                    .Replace("&amp;", "&");
            }
        }


        /// <summary>
        /// Plain record whose constructor copies its four arguments into the fields unchanged.
        /// </summary>
        private class Printv4_data_set
        {
            /// <summary>
            /// The code numbers listed here for id are documentation only; the constructor accepts
            /// any integer and does no checking.
            /// </summary>
            public int    id;           // 1: user, 2: physical, 3: lan, 4: wap 1, 5: eap 1, 6: wap2, 7: eap2, 8: wap3, 9: eap3,10: lan, 11: wan
            public int    type;         // 0: header, 1: data
            public int    field_len;    // max length
            public string name;         // name

            public Printv4_data_set(int id_, int type_, int field_len_, string name_)
            {
                id        = id_;
                type      = type_;
                field_len = field_len_;
                name      = name_;
            }
        }

        /// <summary>
        /// Describes one header item that is drawn over a run of grid columns, named by
        /// begin_column_name and end_column_name, together with its pixel positions, its text
        /// offsets and the brush used to paint it.
        /// </summary>
        public class COLUMNHEADER_ITEM
        {
            public string name;                    // 表示するアイテムの種別を示す名前
            public string internal_name;
            public string begin_column_name;       // 表示するアイテムの開始アイテム
            public string end_column_name;         // 表示するアイテムの終了アイテム
            public int    left_pos;
            public int    right_pos;
            public int    width;
            public int    displayString_offset_x;
            public int    displayString_offset_y;
            public Brush  brush;                   // ヘッダを描くときにつかうブラシ
            public bool   disp;                    // 表示・非表示化の状態を格納する
            public int    linenum;

            /// <summary>
            /// New items start visible, with one line of text and zero positions and offsets. width
            /// is not set here, so it keeps the int default of 0 until it is assigned.
            /// </summary>
            public COLUMNHEADER_ITEM(string name_, string begin_column_name_, string end_column_name_, string internal_name_, Brush brush_)
            {
                name                   = name_;
                internal_name          = internal_name_;
                begin_column_name      = begin_column_name_;
                end_column_name        = end_column_name_;
                left_pos               = 0;
                right_pos              = 0;
                displayString_offset_x = 0;
                displayString_offset_y = 0;
                brush                  = brush_;
                disp                   = true;
                linenum                = 1;
            }
        }

        /// <summary>
        /// Only Format has an explicit value. Every later member is one more than the one before
        /// it, so Format_2 is 1, UserName is 2, IP is 3, and so on. Inserting or reordering members
        /// shifts every value after that point.
        /// </summary>
        private enum barInfo
        {
            Format = 0,
            Format_2,
            UserName,
            IP,
            Mask,
            GateWay,
            DNS1,
            DNS2,
            WINS1,
            WINS2,
            MMUConnection,
            MMUURL,
            MMUAccount,
            MMUPasswd,
            Power,
            PowerSave,
            Kind,
            SSID,
            EnableAddhock,
            Sequrity,
            KEY,
            WPAKeyIndex,
            EAPUserName,
            EAPPasswd,
            EAPCertificate,
            EAPDomain,
            EAPDoCertify,
            EAPAnonID,
            EAPTunnel,
            EAPMachine,
            EAPProvision,
			LanIP,
			LanMask,
			LanGateway,
			LanDNS1,
			LanDNS2,
			LanWINS1,
			LanWINS2,
            EntryName,
            APN,
            APN_2,
            APNUserName,
            APNUserName_2,
            APNUserPassword,
            APNCertificate,
            MDMServerIP,
            MDMServerPort,
            RSSI,
            MaxScanTime,
            AvailableTime,
            RssiSpan,
            ScanChannel,
            ScanChannel_2,
            ScanChannel2,
            ScanChannel2_2,
            SSID2,
            EnableAddhock2,
            Sequrity2,
            KEY2,
            WPAKeyIndex2,
            EAPUserName2,
            EAPPasswd2,
            EAPCertificate2,
            EAPDomain2,
            EAPDoCertify2,
            EAPAnonID2,
            EAPTunnel2,
            EAPMachine2,
            EAPProvision2,
            SSID3,
            EnableAddhock3,
            Sequrity3,
            KEY3,
            WPAKeyIndex3,
            EAPUserName3,
            EAPPasswd3,
            EAPCertificate3,
            EAPDomain3,
            EAPDoCertify3,
            EAPAnonID3,
            EAPTunnel3,
            EAPMachine3,
            EAPProvision3,
            /// <summary>
            /// EndOfNumber equals 83, the number of members declared before it, since those members
            /// run from 0 to 82.
            /// </summary>
            EndOfNumber
        }
	}
}

/*
 * Holds a fixed static table of field descriptors, one per row, each pairing a display text and
 * input kind with a character rule, maximum lengths per key, a version number, an editability
 * dependency and an optional numeric range. Rows are grouped in array order, with each "Title" row
 * followed by the "Item" rows under it. The private constructor copies its arguments into public
 * fields and fills the length dictionary. findByInternalName lets callers look up a descriptor by
 * its internalName. Entries are shared and their fields are writable, so a change made through one
 * lookup is seen by every later reader of data.
 */
using System.Collections.Generic;
using WlanBarcodePrinter.Properties;
using System;

namespace WlanBarcodePrinter
{
    /// <summary>
    /// Instances exist only as elements of the static table below, since the constructor is
    /// private.
    /// </summary>
    class InputUIData
    {
        /// <summary>
        /// Holds either "Title" or "Item" in the table; each Title row starts a group that runs
        /// until the next Title row.
        /// </summary>
        public string category;
        /// <summary>
        /// false only for the first two rows, Print and Format; every other row in the table has
        /// true.
        /// </summary>
        public bool disp;
        /// <summary>
        /// Display text; for some Title rows it is read from Resources while the static table is
        /// built, so the string is captured once at that time.
        /// </summary>
        public string value;
        /// <summary>
        /// Input kind such as "CheckBox", "ComboBox", "RadioBoxes", "CheckBoxes" or "Button" for
        /// Item rows and empty for plain text entry; Title rows hold "0", "1" or "2" here instead.
        /// </summary>
        public string opt1;
        /// <summary>
        /// Character rule name for text items, such as "ASCII7", "IPAddress", "Numeric", "URL",
        /// "AlphabetNumeric", "Security" or "All"; empty for most non-text rows.
        /// </summary>
        public string constrain;
        /// <summary>
        /// Extra key used by some rows: RadioBoxes rows repeat a name such as "Kind" or
        /// "WPAKeyIndex", shared by the same field in every WLAN group, and the WLANBasicSettings
        /// title holds a Resources string here.
        /// </summary>
        public string opt2;
        /// <summary>
        /// Key that findByInternalName matches on, and the value other rows name in
        /// edtiable_dependency.
        /// </summary>
        public string internalName;
        /// <summary>
        /// Maximum lengths keyed 1 to 4, one per constructor argument in order; for SSID (16, 16,
        /// 16, 32), key 4 gives 32 and keys 1 to 3 give 16. The initializer gives each instance its
        /// own dictionary before the constructor body runs, and reading a key outside 1 to 4
        /// through the indexer throws KeyNotFoundException. Rows without a length, such as CheckBox
        /// rows, store 0.
        /// </summary>
        public Dictionary<int, int> maxDataLength_dict = new Dictionary<int, int>();
        /// <summary>
        /// Ranges from 1 to 4 in the table; the WLAN2, WLAN3, WAN, LAN and CTM groups mostly carry
        /// 3, and the EAP anonymous ID, PAC and provisioning rows carry 4.
        /// </summary>
        public int support_version;
        /// <summary>
        /// Takes one of three forms in the table: empty, "*", or another row's internalName. For
        /// example, Mask and Gateway name "IP", and each EAP row names its own group's Sequrity
        /// row. A named value can be resolved with findByInternalName.
        /// </summary>
        public string edtiable_dependency;
        /// <summary>
        /// Either "*" or empty; the "*" rows give range_min, range_max and default_value their own
        /// numbers, such as RSSI with 1, 200 and 78, or MaxScanTime with 20, 1000 and 105.
        /// </summary>
        public string need_range_check;
        /// <summary>
        /// Most rows with an empty need_range_check hold 100000 in this field and the next two; the
        /// KEY row holds 0, 160 and 160 instead.
        /// </summary>
        public int range_min;
        public int range_max;
        public int default_value;
        /// <summary>
        /// Built once by the static initializer when the class is first used. Array order decides
        /// which Title row an Item follows, so moving a row moves it into another group. The array
        /// and its rows are public and writable, so edits made by any caller stay shared for the
        /// rest of the process.
        /// </summary>
        public static InputUIData[] data = {
			//category, disp, value, opt1, constrain, opt2, internalName, maxDataLength_1, maxDataLength_2, maxDataLength_3, maxDataLength_4, support_version, edtiable_dependency, need_range_check, range_min, range_max, default_value
			new InputUIData ("Item", false, ("印刷"), ("CheckBox"), "", "", "Print", 0,0,0,0,  1, "", "", 100000, 100000, 100000),
			new InputUIData ("Item", false, ("出力"), ("ComboBox"), "", "", "Format", 0,0,0,0,  1, "*", "*", 0, 13, 13),

			new InputUIData ("Title", true, Resources.ColumnDisp_UserAndTerminal, ("0"), "", "", "UserAndTerminal", 0,0,0,0,  1, "", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("端末名"), "", "All", "", "Number", 64, 64, 64, 64,  1, "", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("使用者名"), "", "ASCII7", "", "UserName", 16, 16, 16, 16,  1, "", "", 100000, 100000, 100000),

			new InputUIData ("Title", true, ("WLAN"), ("1"), "", "WLANBasicSettings", "WLAN", 0,0,0,0,  1, "", "", 100000, 100000, 100000),
			new InputUIData ("Title", true, Resources.ColumnDisp_WLANBasicSettings, ("2"), "", Resources.ColumnDisp_WLANBasicSettings_EditUI_Right, "WLANBasicSettings", 0,0,0,0,  1, "", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("IPアドレス"), "", "IPAddress", "", "IP", 15,15,15,15,  1, "*", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("マスク"), "", "IPAddress", "", "Mask", 15,15,15,15,  1, "IP", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("ゲートウェイ"), "", "IPAddress", "", "Gateway", 15,15,15,15,  1, "IP", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("DNS1"), "", "IPAddress", "", "DNS1", 15,15,15,15,  1, "", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("DNS2"), "", "IPAddress", "", "DNS2", 15,15,15,15,  1, "", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("WINS1"), "", "IPAddress", "", "WINS1", 15,15,15,15,  1, "", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("WINS2"), "", "IPAddress", "", "WINS2", 15,15,15,15,  1, "", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("電源"), ("CheckBox"), "", "", "Power", 0,0,0,0,  1, "", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("省電力"), ("CheckBox"), "", "", "PowerSave", 0,0,0,0,  1, "", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("規格"), ("RadioBoxes"), "", "Kind", "Kind", 0,0,0,0,  1, "*", "*", 0, 7, 1),
			new InputUIData ("Item", true,  ("RSSI"), "", ("Numeric"), "", "RSSI", 0,0,0,0,  1, "", "*", 1, 200, 78),
			new InputUIData ("Item", true,  ("スキャンチャンネル(11b/g)"), ("CheckBoxes"), "", "", "ScanChannel", 128, 128, 128, 128,  1, "Kind", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("ScanChannel(11a)"), ("CheckBoxes"), "", "", "ScanChannel2", 128, 128, 128, 128,  2, "Kind", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("最大スキャン時間"), "", ("Numeric"), "", "MaxScanTime", 4, 4, 4, 4,  1, "", "*", 20, 1000, 105),
			new InputUIData ("Item", true,  ("AvailableTime"), "", ("Numeric"), "", "AvailableTime", 3, 3, 3, 3,  1, "", "*", 1, 120, 15),
			new InputUIData ("Item", true,  ("RssiSpan"), "", ("Numeric"), "", "RssiSpan", 3, 3, 3, 3,  1, "", "*", 1, 10, 1),
			new InputUIData ("Item", true,  ("優先周波数帯"), ("RadioBoxes"), "", "PreferredFreqBand", "PreferredFreqBand", 2, 2, 2, 2,  4, "*", "*", 0, 2, 0),
			new InputUIData ("Item", true,  ("優先周波数帯レベル"), "", "", "", "PreferredFreqBandLevel", 3, 3, 3, 3,  4, "PreferredFreqBand", "*", 0, 78, 0),

			new InputUIData ("Title", true, Resources.ColumnDisp_WLAN1 , ("2"), "", "", ("WLAN1"), 0,0,0,0,  1, "", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("SSID"), "", ("ASCII7"), "", "SSID", 16, 16, 16, 32,  1, "*", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("アドホック"), ("CheckBox"), "", "", "EnableAddhock", 0,0,0,0,  1, "", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("セキュリティ"), ("Button"), "", ("Sequrity"), "Sequrity", 0,0,0,0,  1, "*", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("KEY"), "", "Security", "", "KEY", 0,0,0,0,  1, "Sequrity", "", 0, 160, 160),
			new InputUIData ("Item", true,  ("Index"), ("RadioBoxes"), "", "WPAKeyIndex", "WPAKeyIndex", 0,0,0,0,  1, "Sequrity", "*", 0, 4, 1),
			new InputUIData ("Item", true,  ("EAPユーザ名"), "", ("ASCII7"), "", "EAPUserName", 16, 16, 16, 64,  1, "Sequrity", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAPパスワード"), "", ("ASCII7"), "", "EAPPasswd", 8, 8, 8, 64,  1, "Sequrity", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAP証明書"), "", ("ASCII7"), "", "EAPCertificate", 16, 16, 16, 32,  1, "Sequrity", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAPドメイン"), "", ("URL"), "", "EAPDomain", 16, 16, 16, 32,  1, "Sequrity", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAP証明確認"), ("CheckBox"), "", "", "EAPDoCertify", 0,0,0,0,  1, "Sequrity", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAP匿名ID"), "", ("ASCII7"), "", "EAPAnonID", 16, 16, 16, 64,  4, "Sequrity", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAPトンネルPAC"), "", ("URL"), "", "EAPTunnel", 0, 0, 0, 128,  4, "Sequrity", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAPマシンPAC"), "", ("URL"), "", "EAPMachine", 0, 0, 0, 128,  4, "Sequrity", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAPプロビジョニング"), ("RadioBoxes"), "", "EAPProvision", "EAPProvision", 0, 0, 0, 0,  4, "Sequrity", "*", 0, 3, 0),

			new InputUIData ("Title", true,  Resources.ColumnDisp_WLAN2 , ("2"), "", "", ("WLAN2"), 0, 0, 0, 0, 3, "", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("SSID") + ("2"), "", ("ASCII7"), "", "SSID2", 16, 16, 16, 32,  3, "*", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("アドホック2"), ("CheckBox"), "", "", "EnableAddhock2", 0,0,0,0,  3, "", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("セキュリティ2"), ("Button"), "", ("Sequrity"), "Sequrity2", 0,0,0,0,  3, "*", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("KEY") + ("2"), "", "Security", "", "KEY2", 0,0,0,0,  3, "Sequrity2", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("index") + ("2"), ("RadioBoxes"), "", "WPAKeyIndex", "WPAKeyIndex2", 0,0,0,0,  3, "Sequrity2", "*", 0, 4, 1),
			new InputUIData ("Item", true,  ("EAPユーザ名2"), "", ("ASCII7"), "", "EAPUserName2", 16, 16, 16, 64,  3, "Sequrity2", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAPパスワード名2"), "", ("ASCII7"), "", "EAPPasswd2", 8, 8, 8, 64,  3, "Sequrity2", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAP証明書2"), "", ("ASCII7"), "", "EAPCertificate2", 16, 16, 16, 32,  3, "Sequrity2", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAPドメイン2"), "", ("URL"), "", "EAPDomain2", 16, 16, 16, 32,  3, "Sequrity2", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAP証明確認2"), ("CheckBox"), "", "", "EAPDoCertify2", 0,0,0,0,  3, "Sequrity2", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAP匿名ID2"), "", ("ASCII7"), "", "EAPAnonID2", 16, 16, 16, 64,  4, "Sequrity2", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAPトンネルPAC2"), "", ("URL"), "", "EAPTunnel2", 0, 0, 0, 128,  4, "Sequrity2", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAPマシンPAC2"), "", ("URL"), "", "EAPMachine2", 0, 0, 0, 128,  4, "Sequrity2", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAPプロビジョニング2"), ("RadioBoxes"), "", "EAPProvision", "EAPProvision2", 0, 0, 0, 0,  4, "Sequrity2", "*", 0, 3, 0),

			new InputUIData ("Title", true, ("WLAN3"), ("2"), "", "", "WLAN3", 0,0,0,0,  3, "", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("SSID") + ("3"), "", ("ASCII7"), "", "SSID3", 16, 16, 16, 32,  3, "*", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("アドホック3"), ("CheckBox"), "URL", "", "EnableAddhock3", 0,0,0,0,  3, "", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("セキュリティ3"), ("Button"), "URL", ("Sequrity"), "Sequrity3", 0,0,0,0,  3, "*", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("KEY") + ("3"), "", "Security", "", "KEY3", 0,0,0,0,  3, "Sequrity3", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("Index") + ("3"), ("RadioBoxes"), "", "WPAKeyIndex", "WPAKeyIndex3", 0,0,0,0,  3, "Sequrity3", "*", 0, 4, 1),
			new InputUIData ("Item", true,  ("EAPユーザ名3"), "", ("ASCII7"), "", "EAPUserName3", 16, 16, 16, 64,  3, "Sequrity3", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAPパスワード3"), "", ("ASCII7"), "", "EAPPasswd3", 8, 8, 8, 64,  3, "Sequrity3", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAP証明書3"), "", ("ASCII7"), "", "EAPCertificate3", 16, 16, 16, 32,  3, "Sequrity3", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAPドメイン3"), "", ("URL"), "", "EAPDomain3", 16, 16, 16, 32,  3, "Sequrity3", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAP証明確認3"), ("CheckBox"), "", "", "EAPDoCertify3", 0,0,0,0,  3, "Sequrity3", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAP匿名ID3"), "", ("ASCII7"), "", "EAPAnonID3", 16, 16, 16, 64,  4, "Sequrity3", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAPトンネルPAC3"), "", ("URL"), "", "EAPTunnel3", 0, 0, 0, 128,  4, "Sequrity3", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAPマシンPAC3"), "", ("URL"), "", "EAPMachine3", 0, 0, 0, 128,  4, "Sequrity3", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("EAPプロビジョニング3"), ("RadioBoxes"), "", "EAPProvision", "EAPProvision3", 0, 0, 0, 0,  4, "Sequrity3", "*", 0, 3, 0),

			new InputUIData ("Title", true, Resources.ColumnDisp_WAN, ("0"), "", "", "WAN", 0,0,0,0,  3, "", "", 100000, 100000, 100000),
			new InputUIData ("Item", true, ("エントリー名"), "", ("ASCII7"), "", "EntryName", 16, 16, 16, 16,  3, "*", "", 100000, 100000, 100000),
			new InputUIData ("Item", true,  ("APN"), "", ("ASCII7"), "", "APN", 164, 164, 164, 164,  3, "EntryName", "", 100000, 100000, 100000),
			new InputUIData ("Item", true, ("APNユーザ名"), "", ("ASCII7"), "", "APNUserName", 64, 64, 64, 64,  3, "EntryName", "", 100000, 100000, 100000),
			new InputUIData ("Item", true, ("APNパスワード"), "", ("ASCII7"), "", "APNUserPassword", 128, 128, 128, 128,  3, "EntryName", "", 100000, 100000, 100000),
			new InputUIData ("Item", true, ("APN認証方式"), ("RadioBoxes"), "", "APNCertificate", "APNCertificate", 0, 0, 0, 0,  3, "EntryName", "*", 0, 3, 0),

			new InputUIData ("Title", true, Resources.ColumnDisp_LAN, ("0"), "", "", "LAN", 0, 0, 0, 0,  3, "", "", 100000, 100000, 100000),
			new InputUIData ("Item", true, ("LAN IPアドレス"), "", ("IPAddress"), "", "LanIP", 15, 15, 15, 15,  3, "*", "", 100000, 100000, 100000),
			new InputUIData ("Item", true, ("LANマスク"), "", ("IPAddress"), "", "LanMask", 15, 15, 15, 15,  3, "LanIP", "", 100000, 100000, 100000),
			new InputUIData ("Item", true, ("LANゲートウェイ"), "", ("IPAddress"), "", "LanGateway", 15, 15, 15, 15,  3, "LanIP", "", 100000, 100000, 100000),
			new InputUIData ("Item", true, ("LanDNS1"), "", ("IPAddress"), "", "LanDNS1", 15, 15, 15, 15,  3, "", "", 100000, 100000, 100000),
			new InputUIData ("Item", true, ("LanDNS2"), "", ("IPAddress"), "", "LanDNS2", 15, 15, 15, 15,  3, "", "", 100000, 100000, 100000),
			new InputUIData ("Item", true, ("LanWINS1"), "", ("IPAddress"), "", "LanWINS1", 15, 15, 15, 15,  3, "", "", 100000, 100000, 100000),
			new InputUIData ("Item", true, ("LanWINS2"), "", ("IPAddress"), "", "LanWINS2", 15, 15, 15, 15,  3, "", "", 100000, 100000, 100000),

			new InputUIData ("Title", true, Resources.ColumnDisp_MMU, ("0"), "", "", "MMU", 0,0,0,0,  1, "", "", 100000, 100000, 100000),
			new InputUIData ("Item", true, ("MMU接続方式"), ("RadioBoxes"), "", "Connection", "Connection", 0,0,0,0,  1, "*", "*", 0, 3, 0),
			new InputUIData ("Item", true, ("MMUURL"), "",("URL"), "", "MMUURL", 16, 16, 192, 192,  1, "Connection", "", 100000, 100000, 100000),
			new InputUIData ("Item", true, ("MMUアカウント"), "",("AlphabetNumeric"), "", "MMUAccount", 16, 16, 16, 16,  1, "Connection", "", 100000, 100000, 100000),
			new InputUIData ("Item", true, ("MMUパスワード"), "",("AlphabetNumeric"), "", "MMUPasswd", 8, 8, 8, 8,  1, "Connection", "", 100000, 100000, 100000),

			new InputUIData ("Title", true, Resources.ColumnDisp_CTM, ("0"), "", "", "CTM", 0,0,0,0,  3, "", "", 100000, 100000, 100000),
			new InputUIData ("Item", true, ("CTMサーバーIP"), "", ("IPAddress"), "", "MDMServerIP", 15, 15, 15, 15,  3, "*", "", 100000, 100000, 100000),
			new InputUIData ("Item", true, ("CTMサーバーポート"), "",("Numeric"), "", "MDMServerPort", 5, 5, 5, 5,  3, "MDMServerIP", "*", 1, 65535, 100000),
		};

        /// <summary>
        /// Copies each argument into its field; the four lengths go into maxDataLength_dict under
        /// keys 1 to 4, in argument order.
        /// </summary>
        private InputUIData(string category_, bool disp_, string value_, string opt1_, string constrain_, string opt2_, string internalName_, int maxDataLength_1, int maxDataLength_2, int maxDataLength_3, int maxDataLength_4
                                                        , int support_version_, string edtiable_dependency_, string need_range_check_, int range_min_, int range_max_, int default_value_){
			category = category_;
			disp = disp_;
			value = value_;
            opt1 = opt1_;
            constrain = constrain_;
            opt2 = opt2_;
            internalName = internalName_;
            // Add throws on a repeated key, but each instance starts with a new empty dictionary
            // here, so these four distinct keys always succeed.
            maxDataLength_dict.Add(1, maxDataLength_1);
            maxDataLength_dict.Add(2, maxDataLength_2);
            maxDataLength_dict.Add(3, maxDataLength_3);
            maxDataLength_dict.Add(4, maxDataLength_4);
            support_version = support_version_;
            edtiable_dependency = edtiable_dependency_;
            need_range_check = need_range_check_;
            range_min = range_min_;
            range_max = range_max_;
            default_value = default_value_;
        }

        /// <summary>
        /// Scans the table linearly in array order using ordinal, case-sensitive string equality
        /// and returns the first matching row. For example, "IP" gives the IP address row that Mask
        /// and Gateway depend on.
        /// </summary>
        public static InputUIData findByInternalName(string internalName){
            foreach(InputUIData i in data){
                if(i.internalName == internalName)
                    return i;
            }
            // Reached for an unknown or differently cased name, and also for null, since every
            // row's internalName is a non-null literal; callers must check the result for null
            // before using it.
            return null;
        }
	}
}

namespace WlanBarcodePrinter.Properties {
    /// <summary>
    ///   Resource の検索などを行う、型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder により自動生成されました
    // (これは ResGen または Visual Studio のようなツールを使用して .resx ファイルから生成されました)。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、
    // ResGen を /str オプションと共に実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WlanBarcodePrinter.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、
        ///   すべての検索リソースの現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   AdHock 機能をサポートしない に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AdHock_OFF {
            get {
                return ResourceManager.GetString("AdHock_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AdHock 機能をサポートするに類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AdHock_ON {
            get {
                return ResourceManager.GetString("AdHock_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   APN に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string APN {
            get {
                return ResourceManager.GetString("APN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   APN パスワード に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string APNPasswd {
            get {
                return ResourceManager.GetString("APNPasswd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   APN ユーザ名 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string APNUserName {
            get {
                return ResourceManager.GetString("APNUserName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (裏) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BackSide {
            get {
                return ResourceManager.GetString("BackSide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   シリアルNumber に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BarcodeNum {
            get {
                return ResourceManager.GetString("BarcodeNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CTM に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnDisp_CTM {
            get {
                return ResourceManager.GetString("ColumnDisp_CTM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   表示 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnDisp_Disp {
            get {
                return ResourceManager.GetString("ColumnDisp_Disp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   項目 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnDisp_Item {
            get {
                return ResourceManager.GetString("ColumnDisp_Item", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LAN に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnDisp_LAN {
            get {
                return ResourceManager.GetString("ColumnDisp_LAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MMU に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnDisp_MMU {
            get {
                return ResourceManager.GetString("ColumnDisp_MMU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   印刷／形式 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnDisp_PrintAndFormat {
            get {
                return ResourceManager.GetString("ColumnDisp_PrintAndFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユーザ／端末 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnDisp_UserAndTerminal {
            get {
                return ResourceManager.GetString("ColumnDisp_UserAndTerminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WAN に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnDisp_WAN {
            get {
                return ResourceManager.GetString("ColumnDisp_WAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WLAN(1) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnDisp_WLAN1 {
            get {
                return ResourceManager.GetString("ColumnDisp_WLAN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WLAN(2) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnDisp_WLAN2 {
            get {
                return ResourceManager.GetString("ColumnDisp_WLAN2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WLAN(3) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnDisp_WLAN3 {
            get {
                return ResourceManager.GetString("ColumnDisp_WLAN3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WLAN基本設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnDisp_WLANBasicSettings {
            get {
                return ResourceManager.GetString("ColumnDisp_WLANBasicSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   右(C-) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnDisp_WLANBasicSettings_EditUI_Right {
            get {
                return ResourceManager.GetString("ColumnDisp_WLANBasicSettings_EditUI_Right", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WLAN詳細設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnDisp_WLANSettings {
            get {
                return ResourceManager.GetString("ColumnDisp_WLANSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   すべてを表示する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnDispUI_All {
            get {
                return ResourceManager.GetString("ColumnDispUI_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   copy に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap copy {
            get {
                object obj = ResourceManager.GetObject("copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   CSVファイル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CSVFile {
            get {
                return ResourceManager.GetString("CSVFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ja-JP に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CultureString {
            get {
                return ResourceManager.GetString("CultureString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   cut に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap cut {
            get {
                object obj = ResourceManager.GetObject("cut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   デフォルトゲートウェイ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultGateway {
            get {
                return ResourceManager.GetString("DefaultGateway", resourceCulture);
            }
        }
        
        /// <summary>
        ///   匿名ID に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EAPAnonID {
            get {
                return ResourceManager.GetString("EAPAnonID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   証明書の設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EAPCertify {
            get {
                return ResourceManager.GetString("EAPCertify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   証明書の確認／DoCertify に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EAPDoCertify {
            get {
                return ResourceManager.GetString("EAPDoCertify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   証明書の確認を行わない に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EAPDoCertify_OFF {
            get {
                return ResourceManager.GetString("EAPDoCertify_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   証明書の確認を行う に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EAPDoCertify_ON {
            get {
                return ResourceManager.GetString("EAPDoCertify_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   管理ドメイン に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EAPDomain {
            get {
                return ResourceManager.GetString("EAPDomain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EAPの設定ファイルのフォーマットに不整合があります に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EAPFormatError {
            get {
                return ResourceManager.GetString("EAPFormatError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   マシン認証の設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EAPMachine {
            get {
                return ResourceManager.GetString("EAPMachine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   端末パスワード に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EAPPasswd {
            get {
                return ResourceManager.GetString("EAPPasswd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   状態 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EAPProvision {
            get {
                return ResourceManager.GetString("EAPProvision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   内部認証方式の設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EAPTunnel {
            get {
                return ResourceManager.GetString("EAPTunnel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   端末ID に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EAPUserName {
            get {
                return ResourceManager.GetString("EAPUserName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エントリー名 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EntryName {
            get {
                return ResourceManager.GetString("EntryName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   finf に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap finf {
            get {
                object obj = ResourceManager.GetObject("finf", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   形式Version に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormatVersion {
            get {
                return ResourceManager.GetString("FormatVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (表) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FrontSide {
            get {
                return ResourceManager.GetString("FrontSide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   help に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap help {
            get {
                object obj = ResourceManager.GetObject("help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   manual_BarcodePrint に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HELPPATH {
            get {
                return ResourceManager.GetString("HELPPATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IP に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string IPADDRESS {
            get {
                return ResourceManager.GetString("IPADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   キーインデックス に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string KeyIndex {
            get {
                return ResourceManager.GetString("KeyIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LANゲートウェイ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LanGateway {
            get {
                return ResourceManager.GetString("LanGateway", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LAN IP に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LanIP {
            get {
                return ResourceManager.GetString("LanIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LAN マスク に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LanMask {
            get {
                return ResourceManager.GetString("LanMask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最大Scan時間 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MaxScanTime {
            get {
                return ResourceManager.GetString("MaxScanTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MDMサーバIP に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MDMServerIP {
            get {
                return ResourceManager.GetString("MDMServerIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MDMサーバPort に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MDMServerPort {
            get {
                return ResourceManager.GetString("MDMServerPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MMUアカウント に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MMUAccount {
            get {
                return ResourceManager.GetString("MMUAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MMU接続 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MMUConnection {
            get {
                return ResourceManager.GetString("MMUConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アクセスキー/パスワード に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MMUPasswd {
            get {
                return ResourceManager.GetString("MMUPasswd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変更を保存してから印刷しますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ModifiedSave {
            get {
                return ResourceManager.GetString("ModifiedSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最大文字数 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NumberOfCharacters_MaximumNumberOfCharacters {
            get {
                return ResourceManager.GetString("NumberOfCharacters_MaximumNumberOfCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ページ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Page {
            get {
                return ResourceManager.GetString("Page", resourceCulture);
            }
        }
        
        /// <summary>
        ///   paste に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap paste {
            get {
                object obj = ResourceManager.GetObject("paste", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   パワー設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Power {
            get {
                return ResourceManager.GetString("Power", resourceCulture);
            }
        }
        
        /// <summary>
        ///   省電力 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PowerSave {
            get {
                return ResourceManager.GetString("PowerSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   印刷 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Print {
            get {
                return ResourceManager.GetString("Print", resourceCulture);
            }
        }
        
        /// <summary>
        ///   printer に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap printer {
            get {
                object obj = ResourceManager.GetObject("printer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   WLAN情報QRコードを出力する場合は、EAPの設定が出力されませんが、よろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PrintOptionWarningMessage1 {
            get {
                return ResourceManager.GetString("PrintOptionWarningMessage1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [WLAN情報を印刷]または[Print2DCode]がOFFの場合は、EAP設定が出力されず、[Print2DCode]がOFFの場合は、QRコードの代わりにCode39バーコードが出力されます。よろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PrintOptionWarningMessage2 {
            get {
                return ResourceManager.GetString("PrintOptionWarningMessage2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   rc_html に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap rc_html {
            get {
                object obj = ResourceManager.GetObject("rc_html", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   RSSI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RSSI {
            get {
                return ResourceManager.GetString("RSSI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   s04_complete に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap s04_complete {
            get {
                object obj = ResourceManager.GetObject("s04_complete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   save に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap save {
            get {
                object obj = ResourceManager.GetObject("save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   第1Channel に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ScanChannel {
            get {
                return ResourceManager.GetString("ScanChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   第2Channel に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ScanChannel2 {
            get {
                return ResourceManager.GetString("ScanChannel2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   秒 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Secound {
            get {
                return ResourceManager.GetString("Secound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   セキュリティ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Security {
            get {
                return ResourceManager.GetString("Security", resourceCulture);
            }
        }
        
        /// <summary>
        ///   標準設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Standard {
            get {
                return ResourceManager.GetString("Standard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サブマスク に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SubMask {
            get {
                return ResourceManager.GetString("SubMask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   端末ID に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TerminalID {
            get {
                return ResourceManager.GetString("TerminalID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユーザ名 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string UserName {
            get {
                return ResourceManager.GetString("UserName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Web_XML に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Web_XML {
            get {
                object obj = ResourceManager.GetObject("Web_XML", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   情報Files に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WLANBarcodeConfigFile {
            get {
                return ResourceManager.GetString("WLANBarcodeConfigFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WLANパラメータ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WLANParams {
            get {
                return ResourceManager.GetString("WLANParams", resourceCulture);
            }
        }
    }
}

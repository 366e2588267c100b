/*
 * Holds a fixed table of rows for a column-display settings screen. Each row pairs a category, a
 * display text from the resources, a control kind, an extra text and an internal key. The first
 * row is a "Label" header that carries a second text. The other rows are CheckBox entries with an
 * empty second text. The constructor is private, so the static array is where the class builds its
 * instances.
 */
using WlanBarcodePrinter.Properties;

namespace WlanBarcodePrinter.ColumnDispUI
{
    class ColumnDispUIData
    {
        public string category;
        public string value;
        /// <summary>
        /// Control kind for the row, either "Label" or "CheckBox" in the table below.
        /// </summary>
        public string opt1;
        /// <summary>
        /// Second display text, used by the header row and empty for CheckBox rows.
        /// </summary>
        public string opt2;
        public string internalName;

        private ColumnDispUIData(string category_, string value_, string opt1_, string opt2_, string internalName_)
        {
            category = category_;
            value = value_;
            opt1 = opt1_;
            opt2 = opt2_;
            internalName = internalName_;
        }

        /// <summary>
        /// Public, writable static array, so a change made through it is seen by every reader.
        /// </summary>
        public static ColumnDispUIData[] data =
        {
            new ColumnDispUIData("Item",Resources.ColumnDisp_Item,"Label",Resources.ColumnDisp_Disp,"Subject"),
            new ColumnDispUIData("Item",Resources.ColumnDispUI_All,"CheckBox","","All"),
            new ColumnDispUIData("Item",Resources.ColumnDisp_UserAndTerminal,"CheckBox","","UserAndTerminal"),
            new ColumnDispUIData("Item",Resources.ColumnDisp_WLANBasicSettings_EditUI_Right,"CheckBox","","WLANBasicSettings"),
            new ColumnDispUIData("Item",Resources.ColumnDisp_WLAN1,"CheckBox","","WLAN1"),
            new ColumnDispUIData("Item",Resources.ColumnDisp_WLAN2,"CheckBox","","WLAN2"),
            new ColumnDispUIData("Item",Resources.ColumnDisp_WLAN3,"CheckBox","","WLAN3"),
            new ColumnDispUIData("Item",Resources.ColumnDisp_WAN,"CheckBox","","WAN"),
            new ColumnDispUIData("Item",Resources.ColumnDisp_LAN,"CheckBox","","LAN"),
            new ColumnDispUIData("Item",Resources.ColumnDisp_MMU,"CheckBox","","MMU"),
            new ColumnDispUIData("Item",Resources.ColumnDisp_CTM,"CheckBox","","CTM")
        };
    }


}

/*
 * Wraps combo box items with hidden data strings and per-user registry settings in helpers that
 * swallow every exception. ComboBoxItemData pairs the text a user sees with a data string.
 * SafeComboItemData reads that data back from the selected item, and SafeSelectComboItemData
 * selects an item by it. SaveUserSetting and ReadUserSetting store and read string values under a
 * SOFTWARE subkey of the current user hive.
 */
using DevExpress.XtraEditors;

using Microsoft.Win32;

using NorsaTec;

namespace FenreDor
{
    class RegistrationHelpers
    {

        public class ComboBoxItemData
        {
            public string ItemText;
            public string ItemData;

            public ComboBoxItemData()
            {
            }

            public ComboBoxItemData(string strText, string strData)
            {
                this.ItemText = strText;
                this.ItemData = strData;
            }
            /// <summary>
            /// Items are shown by their string form, so only ItemText appears in the list and
            /// ItemData stays hidden.
            /// </summary>
            public override string ToString()
            {
                return ItemText;
            }
        }

        public static string SafeComboItemData(ComboBoxEdit cbCombo)
        {
            string strReturn = "";
            try
            {
                // With no selection the cast yields null and reading ItemData throws; a selected
                // item of another type fails the cast. Both cases are caught and return the empty
                // string.
                strReturn = ((ComboBoxItemData)cbCombo.SelectedItem).ItemData;

            }
            catch
            {
            }
            return strReturn;
        }

        public static void SafeSelectComboItemData(ComboBoxEdit cbCombo, string strItemData)
        {
            try
            {
                // The first item with matching data is selected and the search stops. With no
                // match the current selection is left unchanged, and an item of another type
                // throws on the cast, ending the search silently.
                foreach (ComboBoxItemData item in cbCombo.Properties.Items)
                {
                    if (item.ItemData == strItemData)
                    {
                        cbCombo.SelectedItem = item;
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        public static void SaveUserSetting(string strProgramKey, string strSetting, string strValue)
        {
            try
            {
                // CreateSubKey opens the key or creates it, so the first save for a program also
                // creates its key.
                RegistryKey regKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\" + strProgramKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (regKey != null)
                {
                    // Values are always written as strings, whatever their meaning.
                    regKey.SetValue(strSetting, strValue, RegistryValueKind.String);
                    regKey.Close();
                }
            }
            catch
            {
            }
        }
        public static string ReadUserSetting(string strProgramKey, string strSetting, string strDefault)
        {
            // The default applies when the key or the value does not exist, or on any
            // registry error.
            string strReturn = strDefault;
            try
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\" + strProgramKey);
                if (regKey != null)
                {
                    strReturn = GlobalHelpers.SafeString(regKey.GetValue(strSetting, strDefault));
                    regKey.Close();
                }
            }
            catch
            {
            }
            return strReturn;
        }
    }
}

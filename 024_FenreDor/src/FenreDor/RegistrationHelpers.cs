/*
 * Lets callers read and set the value behind a DevExpress combo box selection, and store or read
 * per-user string settings under HKEY_CURRENT_USER\SOFTWARE\<program key>. Combo items are
 * ComboBoxItemData pairs: the text is shown and the data is what gets matched. Every helper
 * swallows its exceptions, so callers get an empty string, the default, or no change instead of an
 * error.
 */
using Microsoft.Win32;
using NorsaTec;
using DevExpress.XtraEditors;

namespace FenreDor
{
    class RegistrationHelpers
    {
        #region Helpers
        #region Combo Box Helpers

        /// <summary>
        /// Returns "" when nothing is selected or the selection is not a ComboBoxItemData, because
        /// the failed cast or the null dereference throws and the catch keeps the initial empty
        /// string.
        /// </summary>
        public static string SafeComboItemData( ComboBoxEdit cbCombo )
        {
            string strReturn = "";
            try
            {
                ComboBoxItemData item = (ComboBoxItemData)cbCombo.SelectedItem;
                strReturn = item.ItemData;
            }
            catch {}

            return strReturn;
        }

        public static void SafeSelectComboItemData( ComboBoxEdit cbCombo, string strItemData )
        {
            try
            {
                // Selects the first item whose ItemData matches exactly (ordinal, case-sensitive).
                // With no match the current selection stays. An item of another type makes the
                // cast throw, which ends the search silently.
                foreach (ComboBoxItemData item in cbCombo.Properties.Items)
                {
                    if (item.ItemData == strItemData)
                    {
                        cbCombo.SelectedItem = item;
                        break;
                    }
                }
            }
            catch {}
        }

        public class ComboBoxItemData
        {
            public string ItemText;
            public string ItemData;
            public ComboBoxItemData() { }
            public ComboBoxItemData(string strText, string strData) { ItemText = strText; ItemData = strData; }
            /// <summary>
            /// The combo displays items through ToString, so the user sees ItemText while ItemData
            /// stays hidden.
            /// </summary>
            public override string ToString()
            {
                return ItemText;
            }
        }

        #endregion
        #region Registry Settings Helpers

        public static void SaveUserSetting(string strProgramKey, string strSetting, string strValue)
        {
            try
            {
                RegistryKey regKey = Registry.CurrentUser;
                // Creates the key on first save. Any failure, such as denied access, is swallowed
                // and the caller gets no signal.
                RegistryKey regSoftware = regKey.CreateSubKey("SOFTWARE\\" + strProgramKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (regSoftware != null)
                {
                    regSoftware.SetValue(strSetting, strValue, RegistryValueKind.String);
                    regSoftware.Close();
                }
            }
            catch{}
        }

        /// <summary>
        /// Returns strDefault when the key or the value does not exist, or when the read throws.
        /// </summary>
        public static string ReadUserSetting(string strProgramKey, string strSetting, string strDefault)
        {
            string strReturn = strDefault;
            try
            {
                RegistryKey regKey = Registry.CurrentUser;
                RegistryKey regSoftware = regKey.OpenSubKey("SOFTWARE\\" + strProgramKey);
                if (regSoftware != null)
                {
                    strReturn = GlobalHelpers.SafeString(regSoftware.GetValue(strSetting, strDefault));
                    regSoftware.Close();
                }
            }
            catch { }

            return strReturn;
        }

        #endregion
        #endregion
    }
}

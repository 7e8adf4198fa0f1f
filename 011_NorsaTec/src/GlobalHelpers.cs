using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Win32;

namespace NorsaTec {
    /// <summary>
    /// The members of GlobalHelpers that the designer and the runtime call beside the conversions in
    /// RegisterSoapClient.cs: combo items that carry data, per-user settings under
    /// HKEY_CURRENT_USER\SOFTWARE\(product name), the shared custom colour palette and display texts.
    /// </summary>
    public static partial class GlobalHelpers {
        /// <summary>
        /// Combo item that displays ItemText while carrying a separate ItemData value.
        /// </summary>
        public class ComboBoxItemData {
            public string ItemText;
            public string ItemData;
            public ComboBoxItemData() { }
            public ComboBoxItemData(string strText, string strData) { ItemText = strText; ItemData = strData; }
            public override string ToString() {
                return ItemText;
            }
        }

        /// <summary>
        /// The selected item's ItemData, or "" when nothing is selected or the item is no ComboBoxItemData.
        /// </summary>
        public static string SafeComboItemData(ComboBoxEdit cbCombo) {
            ComboBoxItemData item = cbCombo.SelectedItem as ComboBoxItemData;
            return item == null ? "" : item.ItemData;
        }

        /// <summary>
        /// Selects the first item whose ItemData matches; with no match the selection stays as it was.
        /// </summary>
        public static void SafeSelectComboItemData(ComboBoxEdit cbCombo, string strItemData) {
            foreach (object item in cbCombo.Properties.Items) {
                if (item is ComboBoxItemData && ((ComboBoxItemData)item).ItemData == strItemData) {
                    cbCombo.SelectedItem = item;
                    break;
                }
            }
        }

        /// <summary>
        /// Writes a string value under HKEY_CURRENT_USER\SOFTWARE\(product name)\strRegSubKey; failures are ignored.
        /// </summary>
        public static void PersistCustomFormSetting(string strRegSubKey, string sKey, string sValue) {
            try {
                using (RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\" + Application.ProductName + "\\" + strRegSubKey)) {
                    rk.SetValue(sKey, sValue, RegistryValueKind.String);
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Returns sDefault when the key or the value is missing, or when reading throws.
        /// </summary>
        public static string GetCustomFormSetting(string strRegSubKey, string sKey, string sDefault) {
            try {
                using (RegistryKey rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\" + Application.ProductName + "\\" + strRegSubKey)) {
                    if (rk != null)
                        return SafeString(rk.GetValue(sKey, sDefault));
                }
            } catch (Exception) {
            }
            return sDefault;
        }

        /// <summary>
        /// The custom colour palette shared by every colour picker, kept as RGB strings in the settings.
        /// </summary>
        public static Color[] LoadCustomColors() {
            List<Color> colors = new List<Color>();
            foreach (string strColor in GetCustomFormSetting("Settings", "CustomColors", "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                colors.Add(RGBStringToColor(strColor));
            return colors.ToArray();
        }

        public static void SaveCustomColors(Color[] colors) {
            List<string> lsColors = new List<string>();
            if (colors != null)
                foreach (Color c in colors)
                    lsColors.Add(ColorToRGBString(c));
            PersistCustomFormSetting("Settings", "CustomColors", string.Join(",", lsColors.ToArray()));
        }

        /// <summary>
        /// The member's Description attribute text, or the member name when it has none.
        /// </summary>
        public static string GetEnumDescription(this Enum eValue) {
            FieldInfo fi = eValue.GetType().GetField(eValue.ToString());
            if (fi != null) {
                foreach (object attr in fi.GetCustomAttributes(false)) {
                    if (attr is global::DescriptionAttribute)
                        return ((global::DescriptionAttribute)attr).Description;
                    if (attr is System.ComponentModel.DescriptionAttribute)
                        return ((System.ComponentModel.DescriptionAttribute)attr).Description;
                }
            }
            return eValue.ToString();
        }

        /// <summary>
        /// Puts a space before each word of a name: "ScriptFunctions" becomes "Script Functions"; with
        /// preserveAcronyms an acronym is split from the word after it too ("GPSData" becomes "GPS Data").
        /// </summary>
        public static string AddSpacesToSentence(string strText, bool preserveAcronyms) {
            if (string.IsNullOrEmpty(strText))
                return "";
            StringBuilder sb = new StringBuilder(strText.Length * 2);
            sb.Append(strText[0]);
            for (int i = 1; i < strText.Length; i++) {
                if (char.IsUpper(strText[i]) &&
                    ((strText[i - 1] != ' ' && !char.IsUpper(strText[i - 1])) ||
                     (preserveAcronyms && char.IsUpper(strText[i - 1]) && i < strText.Length - 1 && !char.IsUpper(strText[i + 1]))))
                    sb.Append(' ');
                sb.Append(strText[i]);
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// The extension forms of two GlobalHelpers conversions (obj.SafeString()), which callers use beside the
    /// plain static calls: a method reached through "using static GlobalHelpers" can't be an extension method.
    /// </summary>
    public static class GlobalHelpersExtensions {
        public static String SafeString(this Object obj) {
            return GlobalHelpers.SafeString(obj);
        }

        public static int SafeInt(this Object obj) {
            return GlobalHelpers.SafeInt(obj);
        }
    }
}

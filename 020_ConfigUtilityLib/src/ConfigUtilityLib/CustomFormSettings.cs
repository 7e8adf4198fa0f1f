/*
 * Saves and restores per-form window placement and free-form string settings under
 * HKCU\SOFTWARE\<sub key>, where the sub key is fixed at construction. The persist methods open
 * SOFTWARE for writing and create the application and form keys level by level. The read methods
 * open the full path read-only and keep defaults when a key or value is absent. Every method
 * swallows its exceptions, so a failure leaves the form unchanged or yields the caller's default.
 */
using System;
using System.Windows.Forms;

using System.Security.Principal;
using NorsaTec;
using Microsoft.Win32;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;

namespace ConfigUtilityLib
{
    public class CustomFormSettings
    {
        /// <summary>
        /// Read-only; only the constructor sets the application sub key.
        /// </summary>
        public string SubKeySolPack
        {
            get { return this._SubKeySolPack; }
        }

        private string _SubKeySolPack = "";

        public CustomFormSettings(string SubKey)
        {
            this._SubKeySolPack = SubKey;
        }

        public void PersistFormSettings(System.Windows.Forms.Form frmForm)
        {
            try
            {
                // SOFTWARE is opened writable because CreateSubKey on it needs write access.
                // CreateSubKey opens existing keys or creates missing ones.
                RegistryKey rkCompany = Registry.CurrentUser.OpenSubKey("SOFTWARE", true);
                if (rkCompany != null)
                {
                    RegistryKey rkApp = rkCompany.CreateSubKey(this._SubKeySolPack);
                    if (rkApp != null)
                    {
                        RegistryKey rkForm = rkApp.CreateSubKey(frmForm.Name);
                        if (rkForm != null)
                        {
                            // Write the Left and Top coordinates, only if the WindowState is normal.  Otherwise,
                            // it can cause problems if the form form restored is not in normal state.
                            if (frmForm.WindowState == FormWindowState.Normal)
                            {
                                // Coordinates and sizes are stored as strings and converted back
                                // through GlobalHelpers.SafeInt on restore.
                                rkForm.SetValue("Left", frmForm.Left, RegistryValueKind.String);
                                rkForm.SetValue("Top", frmForm.Top, RegistryValueKind.String);
                                rkForm.SetValue("Width", frmForm.Width, RegistryValueKind.String);
                                rkForm.SetValue("Height", frmForm.Height, RegistryValueKind.String);
                                // WindowState is stored as a DWORD so the enum value can be cast
                                // straight back in RestoreFormSettings.
                                rkForm.SetValue("WindowState", frmForm.WindowState, RegistryValueKind.DWord);
                            }
                            else
                            {
                                // Just write the WindowState if not normal. A minimized form is stored as normal.
                                rkForm.SetValue("WindowState", frmForm.WindowState == FormWindowState.Minimized ? FormWindowState.Normal : frmForm.WindowState, RegistryValueKind.DWord);
                            }
                            // The keys are closed innermost first. An exception before these calls
                            // skips the closes.
                            rkForm.Close();
                        }
                        rkApp.Close();
                    }
                    rkCompany.Close();
                }
            }
            catch (Exception ex)
            {
                // The message is captured and discarded, so a registry failure is silent to the
                // caller.
                string s = ex.Message;
            }
        }

        public void RestoreFormSettings(System.Windows.Forms.Form frmForm)
        {
            try
            {
                RegistryKey rkUser = Registry.CurrentUser;
                int iTemp;

                // Opened read-only. The result is null if this form was never saved, and then
                // nothing is restored.
                RegistryKey rkForm = rkUser.OpenSubKey("SOFTWARE\\" + this._SubKeySolPack + "\\" + frmForm.Name);
                if (rkForm != null)
                {
                    // -99999 marks a missing Left or Top because negative coordinates are
                    // legitimate positions. Width and Height use -1, since only non-negative sizes
                    // are applied.
                    iTemp = GlobalHelpers.SafeInt(rkForm.GetValue("Left", -99999));
                    if (iTemp != -99999)
                        frmForm.Left = iTemp;
                    iTemp = GlobalHelpers.SafeInt(rkForm.GetValue("Top", -99999));
                    if (iTemp != -99999)
                        frmForm.Top = iTemp;
                    iTemp = GlobalHelpers.SafeInt(rkForm.GetValue("Width", -1));
                    if (iTemp >= 0)
                        frmForm.Width = iTemp;
                    iTemp = GlobalHelpers.SafeInt(rkForm.GetValue("Height", -1));
                    if (iTemp >= 0)
                        frmForm.Height = iTemp;
                    // WindowState is applied after the bounds. A maximized save writes only
                    // WindowState, so the bounds restored here come from the last save in normal
                    // state.
                    iTemp = GlobalHelpers.SafeInt(rkForm.GetValue("WindowState", -1));
                    if (iTemp >= 0)
                        frmForm.WindowState = (FormWindowState)iTemp;
                    rkForm.Close();
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message;
            }
        }

        /// <summary>
        /// Make the registry entry under the application's sub key.
        /// </summary>
        /// <param name="strRegSubKey"></param>
        /// <param name="sKey"></param>
        /// <param name="sValue"></param>
        public void PersistCustomFormSetting(string strRegSubKey, string sKey, string sValue)
        {
            try
            {
                RegistryKey rkUser = Registry.CurrentUser;

                // An empty value name returns without writing anything.
                if (sKey.Length == 0) return;

                RegistryKey rkCompany = rkUser.OpenSubKey("SOFTWARE", true);
                if (rkCompany != null)
                {
                    RegistryKey rkApp = rkCompany.CreateSubKey(this._SubKeySolPack);
                    if (rkApp != null)
                    {
                        RegistryKey rkForm = rkApp.CreateSubKey(strRegSubKey);
                        if (rkForm != null)
                        {
                           // The value is always stored as REG_SZ, whatever the caller's content.
                           rkForm.SetValue(sKey, sValue, RegistryValueKind.String);
                           rkForm.Close();
                        }
                        rkApp.Close();
                    }
                    rkCompany.Close();
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message;
            }
        }

        /// <summary>
        /// Returns sDefault when the sub key or the value is absent, or when reading throws.
        /// Otherwise it returns the stored value as a string.
        /// </summary>
        public string GetCustomFormSetting(string strRegSubKey, string sKey, string sDefault)
        {
            string strResult = sDefault;

            try
            {
                RegistryKey rkUser = Registry.CurrentUser;

                RegistryKey rkForm = rkUser.OpenSubKey("SOFTWARE\\" + this._SubKeySolPack + "\\" + strRegSubKey);
                if (rkForm != null)
                {
                    strResult = GlobalHelpers.SafeString(rkForm.GetValue(sKey, sDefault));
                    rkForm.Close();
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message;
            }
            return strResult;
        }
    }
}

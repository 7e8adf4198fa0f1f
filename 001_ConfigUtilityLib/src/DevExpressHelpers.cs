/*
 * Static helpers that save and restore form bounds and DevExpress grid column layouts in the
 * current-user registry under SOFTWARE\<entry assembly name>, plus a beep that does not block. The
 * form methods use the same value layout and sentinels as CustomFormSettings, keyed on the entry
 * assembly rather than a given subkey. Grid restore first fits columns to their content and then
 * applies any saved layout, so a grid with no saved layout keeps the fitted widths. All registry
 * methods swallow exceptions.
 */
using System;

using System.Windows.Forms;
using Microsoft.Win32;

using NorsaTec;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using System.Threading;

namespace ConfigUtilityLib
{
    public class DevExpressHelpers
    {
        /// <summary>
        /// Computed once when the class is initialized; every key written by this class sits below
        /// SOFTWARE\ this name.
        /// </summary>
        public static string RegistryKey = DevExpress.Utils.AssemblyHelper.EntryAssembly.GetName().Name;

        public static void RestoreFormState(Form frmForm)
        {
            // restore the form location
            try
            {
                Microsoft.Win32.RegistryKey HKLM = Microsoft.Win32.Registry.CurrentUser;

                int iVal;

                Microsoft.Win32.RegistryKey keyForm;
                // For example, entry assembly ConfigTool and form frmMain give
                // SOFTWARE\ConfigTool\frmMain.
                string strKeyLoc = @"SOFTWARE\" + RegistryKey + @"\" + frmForm.Name;
                keyForm = HKLM.OpenSubKey(strKeyLoc);

                if (keyForm != null)
                {
                    // left
                    iVal = GlobalHelpers.SafeInt(keyForm.GetValue("Left", -99999));
                    if (iVal != -99999)
                        frmForm.Left = iVal;
                    // top
                    iVal = GlobalHelpers.SafeInt(keyForm.GetValue("Top", -99999));
                    if (iVal != -99999)
                        frmForm.Top = iVal;
                    // width
                    iVal = GlobalHelpers.SafeInt(keyForm.GetValue("Width", -1));
                    if (iVal >= 0)
                        frmForm.Width = iVal;
                    // height
                    iVal = GlobalHelpers.SafeInt(keyForm.GetValue("Height", -1));
                    if (iVal >= 0)
                        frmForm.Height = iVal;
                    // state
                    iVal = GlobalHelpers.SafeInt(keyForm.GetValue("WindowState", -1));
                    if (iVal >= 0)
                        frmForm.WindowState = (FormWindowState)iVal;

                    keyForm.Close();
                }
            }
            catch (Exception ex)
            {
                string strError = ex.Message;
            }
        }

        public static void PersistFormState(Form frmForm)
        {
            try
            {
                Microsoft.Win32.RegistryKey HKLM = Microsoft.Win32.Registry.CurrentUser;

                Microsoft.Win32.RegistryKey keyForm;
                string strKeyLoc = @"SOFTWARE\" + RegistryKey + @"\" + frmForm.Name;
                // CreateSubKey opens or creates the whole path in one call and returns a writable
                // key.
                keyForm = HKLM.CreateSubKey(strKeyLoc);

                if (keyForm != null)
                {	// save the current location
                    // Bounds are stored only in the Normal state; WindowState is always stored, as
                    // a DWORD.
                    if (frmForm.WindowState == FormWindowState.Normal)
                    {
                        keyForm.SetValue("Left", frmForm.Left, RegistryValueKind.String);
                        keyForm.SetValue("Top", frmForm.Top, RegistryValueKind.String);
                        keyForm.SetValue("Width", frmForm.Width, RegistryValueKind.String);
                        keyForm.SetValue("Height", frmForm.Height, RegistryValueKind.String);
                        keyForm.SetValue("WindowState", frmForm.WindowState, RegistryValueKind.DWord);
                    }
                    else
                        keyForm.SetValue("WindowState", frmForm.WindowState, RegistryValueKind.DWord);

                    keyForm.Close();
                }
            }
            catch (Exception ex)
            {
                string strError = ex.Message;
            }
        }

        public static void RestoreGridColumnsWidths(GridView gvGrid, string strIdentifier)
        {
            try
            {
                // Makes sure the grid control is initialized before its columns are fitted and the
                // layout is applied.
                gvGrid.GridControl.ForceInitialize();
                
                // Best-fit widths come first; the restored layout then overrides them for any
                // columns it contains.
                gvGrid.BestFitColumns();

                // Only appearance and the column set are stored; data settings and visual options
                // are left out. PersistGridColumnsWidths must use the same options so the saved
                // and restored sections match.
                OptionsLayoutGrid layout = new OptionsLayoutGrid();
                layout.Columns.AddNewColumns = true;
                layout.Columns.RemoveOldColumns = true;
                layout.StoreAllOptions = false;
                layout.StoreAppearance = true;
                layout.StoreDataSettings = false;
                layout.StoreVisualOptions = false;
                // Registry key names are case-insensitive, so "Software" here reaches the same key
                // as "SOFTWARE" in the form methods.
                gvGrid.RestoreLayoutFromRegistry(@"Software\" + RegistryKey + @"\" + strIdentifier, layout);
            }
            catch
            {
            }
        }

        public static void PersistGridColumnsWidths(GridView gvGrid, string strIdentifier)
        {
            try
            {
                OptionsLayoutGrid layout = new OptionsLayoutGrid();
                layout.Columns.AddNewColumns = true;
                layout.Columns.RemoveOldColumns = true;
                layout.StoreAllOptions = false;
                layout.StoreAppearance = true;
                layout.StoreDataSettings = false;
                layout.StoreVisualOptions = false;
                gvGrid.SaveLayoutToRegistry(@"Software\" + RegistryKey + @"\" + strIdentifier, layout);
            }
            catch
            {
            }
        }

        public static void BuzzSound()
        {
            // Console.Beep blocks for its duration (150 Hz for 500 ms), so it runs on a
            // thread-pool thread and the caller returns at once.
            ThreadPool.QueueUserWorkItem(new WaitCallback(BuzzSoundWorkItem));
        }
        private static void BuzzSoundWorkItem(object state)
        {
            Console.Beep(150, 500);
        }

    }
}

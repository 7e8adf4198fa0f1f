/*
 * Static helpers that keep form placement and DevExpress grid layouts under HKCU\SOFTWARE\<entry
 * assembly name>. The form methods use the same value names and sentinels as CustomFormSettings,
 * but the key name is derived from the running executable rather than given by a caller. The grid
 * methods save and load a reduced layout through DevExpress's registry API, and both must use the
 * same identifier. BuzzSound plays a beep without blocking the caller.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Win32;
using NorsaTec;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace ConfigUtilityLib
{
    public class DevExpressHelpers
    {
        /// <summary>
        /// The entry assembly name is computed once when the type initializes. The field shares its
        /// name with Microsoft.Win32.RegistryKey: in declarations the name resolves to the type,
        /// and in the string concatenations to this field.
        /// </summary>
        public static string RegistryKey = AssemblyHelper.EntryAssembly.GetName().Name;

        public static void RestoreFormState(Form frmForm)
        {
            try
            {
                RegistryKey rkUser = Registry.CurrentUser;

                // Get the product assembly name, and store registry keys under the product.
                string strRegistryKeyName = "SOFTWARE\\" + RegistryKey + "\\" + frmForm.Name;

                int iTemp;

                // A read-only open that returns null when the form has no saved state, leaving the
                // form as designed.
                RegistryKey rkForm = rkUser.OpenSubKey(strRegistryKeyName);
                if (rkForm != null)
                {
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

        public static void PersistFormState(Form frmForm)
        {
            try
            {
                RegistryKey rkUser = Registry.CurrentUser;

                // Get the product assembly name, and store registry keys under the product.
                string strRegistryKeyName = "SOFTWARE\\" + RegistryKey + "\\" + frmForm.Name;

                // One CreateSubKey call creates the whole nested path, including missing
                // intermediate keys.
                RegistryKey rkForm = rkUser.CreateSubKey(strRegistryKeyName);
                if (rkForm != null)
                {
                    // Write the Left and Top coordinates, only if the WindowState is normal.  Otherwise,
                    // it can cause problems if the form form restored is not in normal state.
                    if (frmForm.WindowState == FormWindowState.Normal)
                    {
                        rkForm.SetValue("Left", frmForm.Left, RegistryValueKind.String);
                        rkForm.SetValue("Top", frmForm.Top, RegistryValueKind.String);
                        rkForm.SetValue("Width", frmForm.Width, RegistryValueKind.String);
                        rkForm.SetValue("Height", frmForm.Height, RegistryValueKind.String);
                        rkForm.SetValue("WindowState", frmForm.WindowState, RegistryValueKind.DWord);
                    }
                    else
                    {
                        // Just write the WindowState if not normal.
                        rkForm.SetValue("WindowState", frmForm.WindowState == FormWindowState.Minimized ? FormWindowState.Normal : frmForm.WindowState, RegistryValueKind.DWord);
                    }
                    rkForm.Close();
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message;
            }
        }

        /// <summary>
        /// Restores the width of the grid columns from the registry.
        /// </summary>
        public static void RestoreGridColumnsWidths(GridView gvGrid, string strIdentifier)
        {
            try
            {
                // The grid is initialized and its columns best-fitted first, so these widths stay
                // in effect when no saved layout exists or it lacks a column.
                gvGrid.GridControl.ForceInitialize();
                gvGrid.BestFitColumns();
                // These options must match those in PersistGridColumnsWidths. Only
                // appearance-related layout is stored. Columns missing from the saved layout are
                // kept, and saved columns no longer in the grid are dropped.
                OptionsLayoutGrid optLayout = new OptionsLayoutGrid();
                optLayout.Columns.AddNewColumns = true;
                optLayout.Columns.RemoveOldColumns = true;
                optLayout.StoreAllOptions = false;
                optLayout.StoreAppearance = true;
                optLayout.StoreDataSettings = false;
                optLayout.StoreVisualOptions = false;
                // Registry key names ignore case, so "Software" here and "SOFTWARE" in the form
                // methods are the same branch.
                gvGrid.RestoreLayoutFromRegistry(@"Software\" + DevExpressHelpers.RegistryKey + "\\" + strIdentifier, optLayout);
            }
            catch { }
        }

        /// <summary>
        /// Saves the width of the grid columns to the registry.
        /// </summary>
        public static void PersistGridColumnsWidths(GridView gvGrid, string strIdentifier)
        {
            try
            {
                OptionsLayoutGrid optLayout = new OptionsLayoutGrid(); 
                optLayout.Columns.AddNewColumns = true; 
                optLayout.Columns.RemoveOldColumns = true; 
                optLayout.StoreAllOptions = false;
                optLayout.StoreAppearance= true;
                optLayout.StoreDataSettings = false;
                optLayout.StoreVisualOptions = false;
                gvGrid.SaveLayoutToRegistry(@"Software\" + DevExpressHelpers.RegistryKey + "\\" + strIdentifier, optLayout);
            }
            catch { }
        }

        /// <summary>
        /// The beep runs on a thread-pool thread because Console.Beep blocks for its duration, here
        /// 500 ms at 150 Hz.
        /// </summary>
        public static void BuzzSound()
        {
            System.Threading.ThreadPool.QueueUserWorkItem(BuzzSoundWorkItem);
        }

        private static void BuzzSoundWorkItem(object state)
        {
            Console.Beep(150, 500);
        }

    }
}

/*
 * Records the install directory in the local machine registry under a Software\Apps subkey named
 * from the language file. CreateSubKey opens or creates the key, the same directory is written
 * under two value names with a flag of 1, and any failure is only logged to file.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using NorsaTec;
using EvneNex;
using NorsaTec.ITHardwareBase;
using LandaTro.ucSelectProgram;

namespace LandaTro
{
    class UninstallRegistryKey
    {
        public static void CreateUninstallerRegistryKeys()
        {
            try
            {
                string strSubKeyName = "\\Software\\Apps\\";
                string strKeyName = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.UninstallerRegistryKey);
                // An empty localized name falls back to a fixed default so the values never land
                // directly in the Apps key.
                if (strKeyName == "")
                {
                    strKeyName = "PriroVo4";
                }
                strSubKeyName = strSubKeyName + strKeyName;
                RegistryKey regSoftware = Registry.LocalMachine;
                RegistryKey regIT_Core = regSoftware.CreateSubKey(strSubKeyName);
                if (regIT_Core != null)
                {
                    regIT_Core.SetValue("InstallDir", ITHardwareBase.GlobalHardware.ITBDirectory);
                    regIT_Core.SetValue("InstlDir", ITHardwareBase.GlobalHardware.ITBDirectory);
                    regIT_Core.SetValue("Instl", 1);
                    regIT_Core.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
        }
    }
}

/*
 * Writes the install directory and an install flag into a registry key under HKLM\Software\Apps.
 * The key's name comes from the language file or, if that is empty, from a fixed default. Any
 * failure is only logged to file.
 */
using NorsaTec;
using System;
using Microsoft.Win32;

namespace LandaTro
{
    class UninstallRegistryKey
    {
        #region Methods

        public static void CreateUninstallerRegistryKeys()
        {
            try
            {
                // in den Software -> Apps -> PriroVo4 Eintrag schreiben (wichtig, damit das Prg unter Menü System -> Programme entfernen auftaucht)
                string strFullRegKey = "\\Software\\Apps\\";
                // An empty language string falls back to the built-in name.
                string strUninstallName = EvneNex.LanguageFile.GetLanguageString(EvneNex.LanguageFile.LanguageStrings.UninstallerRegistryKey);
                if (strUninstallName == "")
                    strUninstallName = "PriroVo4";
                strFullRegKey += strUninstallName;

                // HKLM - Local Machine anpeilen
                RegistryKey hklm = Registry.LocalMachine;
                // CreateSubKey also opens an existing key, so repeated runs overwrite the same
                // values.
                RegistryKey regsubkey = hklm.CreateSubKey(strFullRegKey);

                if (regsubkey != null)
                {
                    // InstlDir (new standard..)
                    regsubkey.SetValue("InstallDir", NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ITBDirectory);
                    // old key
                    regsubkey.SetValue("InstlDir", NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ITBDirectory);
                    // Stored as the integer value 1.
                    regsubkey.SetValue("Instl", 1);

                    regsubkey.Close();
                }
            }
            catch (Exception e )
            {
                ErrorLogging.LogExceptionToFileOnly(e);
            }
        }

        #endregion Methods
    }
}

/*
 * Creates Windows CE shortcut files on a connected device through the RAPI connection given to the
 * constructor, which every call shares. CreateShortcuts loads the shortcut entries from
 * ClientInstallerFile and passes each one to CreateShortcut. CreateShortcut deletes any existing
 * .lnk of the same name, builds a "length#command" text body and writes it to the device. Each
 * returned path is recorded in the ManageWCEUnloadFile. A failed entry makes the batch result
 * false, but the remaining entries are still processed.
 */
using System;
using System.IO;
using NorsaTec;
using OpenNETCF.Desktop.Communication;

namespace ConfigUtilityLib
{
	internal class CreateWCEShortcut
	{
        private RAPI _rapi;

        public CreateWCEShortcut(RAPI rapi)
        {
            _rapi = rapi;
        }

		public bool CreateShortcuts(ucSelectDevice selectDevice, string strDevicePath, ManageWCEUnloadFile unload)
		{
			bool fOK = true;

            try
            {
                // Any exception from loading or iterating is logged and turns the result false,
                // and the entries after it are skipped.
                ClientInstallerFile clientInstallerFile = new ClientInstallerFile();

                clientInstallerFile.LoadFile(selectDevice);

                foreach(ClientInstallerFile.ClientInstallShortcut clientInstallShortcut in clientInstallerFile.listSortcuts)
                {
                    string strUnloadFile = CreateShortcut(clientInstallShortcut.Name,
                                                 clientInstallShortcut.Executable,
                                                 strDevicePath,
                                                 clientInstallShortcut.Path);
                    // CreateShortcut returns an empty path only when the .lnk path itself could
                    // not be built. Any other path is recorded for unload, even if writing the
                    // file failed.
                    if (strUnloadFile.Length == 0)
                    {
                        fOK = false;
                    }
                    else
                    {
                        unload.AddFile(strUnloadFile);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
                fOK = false;
            }
			return fOK;
		}

        /// <summary>
        /// Returns the device path of the .lnk, or an empty string if building that path threw.
        /// Exceptions from the delete or write steps are logged, not thrown.
        /// </summary>
        public string CreateShortcut(string strShortcutName, string strShortcutEXE, string strShortcutEXEFolder, string strShortcutPath)
        {
            string strUnloadFilePath = "";

            try
            {
                strUnloadFilePath = Path.Combine(strShortcutPath, strShortcutName + ".lnk");

                // Delete the shortcut to allow us to overwrite it.
                try
                    { _rapi.DeleteDeviceFile(strUnloadFilePath); }
                catch
                    {}

                // The comparison ignores case. For a Start Menu target, a same-named shortcut
                // under Start Menu\Programs is also removed, so the entry does not appear twice.
                if (String.Compare(strShortcutPath, @"\Windows\Start Menu", true) == 0)
                {
                    string strAlsoDeletePath = strShortcutPath + @"\Programs\" + strShortcutName + ".lnk";
                    try
                    {
                        _rapi.DeleteDeviceFile(strAlsoDeletePath);
                    }
                    catch{}
                }

                string strShortcutContents = "";

                // The command splits at the first space, and the arguments keep their leading
                // space. For example, "app.exe -x" in folder "\Program Files\App" becomes
                // "\"\Program Files\App\app.exe\" -x", quoted because the path contains a space.
                if (strShortcutEXE.IndexOf(' ') >= 0)
                {
                    string strEXE = strShortcutEXE.Substring(0, strShortcutEXE.IndexOf(' '));
                    string strARGS = strShortcutEXE.Substring(strShortcutEXE.IndexOf(' '));
                    strShortcutContents = Path.Combine(strShortcutEXEFolder, strEXE);
                    // Put quotes around paths that have spaces in them
                    if (strShortcutContents.IndexOf(' ') >= 0)
                        strShortcutContents = "\"" + strShortcutContents + "\"";
                    strShortcutContents += strARGS;
                }
                else
                {
                    strShortcutContents = Path.Combine(strShortcutEXEFolder, strShortcutEXE);
                    // Put quotes around paths that have spaces in them
                    if (strShortcutContents.IndexOf(' ') >= 0)
                        strShortcutContents = "\"" + strShortcutContents + "\"";
                }

                // The prefix is the character count of the full command, including quotes and
                // arguments. For example, "\Windows\a.exe" (14 chars) becomes "14#\Windows\a.exe".
                strShortcutContents = strShortcutContents.Length.ToString() + "#" + strShortcutContents;

                _rapi.CreateTextFile(strUnloadFilePath, strShortcutContents, false);
            }
            catch (Exception ex)
            {
                // The path computed before the failure is still returned, so the caller treats it
                // as created.
                ErrorLogging.LogException(ex);
            }

            return strUnloadFilePath;
        }
	}
}

/*
 * Writes Windows CE shortcut files to a device, one for each shortcut entry in the installer
 * description, and adds each link path to the unload list. CreateShortcuts loads the description
 * and calls CreateShortcut for each entry. CreateShortcut removes any old link with the same name,
 * builds the command line, prefixes it with its length and '#', and writes it as a text file
 * through RAPI.
 */
using System;
using System.IO;

using OpenNETCF.Desktop.Communication;


namespace ConfigUtilityLib
{
    class CreateWCEShortcut
    {
        private RAPI _rapi;


        public CreateWCEShortcut(RAPI rapi)
        {
            _rapi = rapi;
        }

        /// <summary>
        /// Returns false if any entry yields an empty path or an exception escapes. An empty path
        /// does not stop the remaining entries.
        /// </summary>
        public bool CreateShortcuts(ucSelectDevice selectDevice, string strDevicePath, ManageWCEUnloadFile unload)
        {
            bool blnRetValue = true;

            try
            {
                ClientInstallerFile fileInstall = new ClientInstallerFile();
                fileInstall.LoadFile(selectDevice);

                foreach (ClientInstallerFile.ClientInstallShortcut shortItem in fileInstall.listSortcuts)
                {
                    string strTempFile = CreateShortcut(shortItem.Name,
                                                        shortItem.Executable,
                                                        strDevicePath,
                                                        shortItem.Path);
                    // CreateShortcut sets its return value before any device call, so a failed
                    // write still returns the path. An empty string comes back only when building
                    // the path itself threw.
                    if (strTempFile.Length == 0)
                        blnRetValue = false;
                    else
                        unload.AddFile(strTempFile);
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);

                blnRetValue = false;
            }

            return blnRetValue;
        }

        public string CreateShortcut(string strShortcutName, string strShortcutEXE, string strShortcutEXEFolder, string strShortcutPath)
        {
            string strRetValue = "";
            try
            {
                // The link is named after the shortcut, with ".lnk" added, inside the target
                // folder.
                strRetValue = Path.Combine(strShortcutPath, strShortcutName + ".lnk");
                
                // delete existing local shortcut, incase it exists
                try
                {
					// Errors are ignored, for example when no link exists yet.
					_rapi.DeleteDeviceFile(strRetValue);
                }
                catch
                {
                }

                // force 1.83 upgrades to not have duplicate shortcuts in start menu.
                if (string.Compare(strShortcutPath, @"\windows\start menu", true) == 0)
                {
                    // For the start menu root (matched case-insensitively), a same-named link in
                    // its Programs subfolder is also removed, so only one copy remains.
                    string strTempOld = strShortcutPath + @"\Programs\" + strShortcutName + ".lnk";
                    // delete existing local shortcut, incase it exists
                    try
                    {
						_rapi.DeleteDeviceFile(strTempOld);
                    }
                    catch
                    {
                    }
                }

                //240#\windows\mprempreview.exe
                string strContent = "";
                // Text before the first space is taken as the program and the rest, including that
                // space, as arguments. Only the program path is joined with the folder and quoted.
                // Example: "app.exe -x" with folder \Program Files\X becomes "\Program
                // Files\X\app.exe" -x.
                if (strShortcutEXE.IndexOf(' ') >= 0)
                {
                    string strLoc = strShortcutEXE.Substring(0, strShortcutEXE.IndexOf(' '));
                    string strTemp = strShortcutEXE.Substring(strShortcutEXE.IndexOf(' '));

                    strContent = Path.Combine(strShortcutEXEFolder, strLoc);
                    if (strContent.IndexOf(' ') >= 0)
                        strContent = "\"" + strContent + "\"";

                    strContent = strContent + strTemp;
                }
                else
                {
                    strContent = Path.Combine(strShortcutEXEFolder, strShortcutEXE);
                    if (strContent.IndexOf(' ') >= 0)
                        strContent = "\"" + strContent + "\"";
                }

                // The character count of the command goes in front. For example, \windows\app.exe
                // has 16 characters and becomes 16#\windows\app.exe.
                strContent = strContent.Length.ToString() + "#" + strContent;

				_rapi.CreateTextFile(strRetValue, strContent, false);
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }

            return strRetValue;
        }
    }
}

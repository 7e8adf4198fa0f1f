using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;

namespace ConfigUtilityLib
{
    /// <summary>
    /// Methods for loading the Installer files for a selected device
    /// </summary>
    class ClientInstallerFile
    {
        /// <summary>
        /// List of shortcuts to be created when the client is installed on the device
        /// </summary>
        public List<ClientInstallShortcut> listSortcuts = new List<ClientInstallShortcut>();
        /// <summary>
        /// The list of files to be copied on top of the client after it is installed on the device
        /// </summary>
        public List<ClientInstallFile> listFiles = new List<ClientInstallFile>();

        /// <summary>
        /// Load the client installer file for the selected device
        /// </summary>
        public void LoadFile(ucSelectDevice selectDevice)
        {
            // The selected device is read first and its parent second. Both add to the same lists,
            // so parent entries follow the device's entries and duplicates are kept.
            NorsaTec.ITDeviceConfig device = selectDevice.SelectedDevice;
            NorsaTec.ITDeviceConfig parentDevice = selectDevice.GetParentDevice();
            LoadDeviceClientInstallerFile(device);
            if (parentDevice != null)
            {
                LoadDeviceClientInstallerFile(parentDevice);
            }
        }

        /// <summary>
        /// Load the client installer file for the specified device
        /// </summary>
        /// <param name="device"></param>
        private void LoadDeviceClientInstallerFile(NorsaTec.ITDeviceConfig device)
        {
            // These belong to one device's file and start empty on each call. They carry over
            // between lines of the [AdditionalFiles] section.
            string strAdditionalFilesPath = "";
            string strAdditionalFilesFiles = "";

            // Any failure is logged and swallowed. Entries added before the failure stay in the
            // lists.
            try
            {
                string strClientInstallerFile = Path.Combine(device.ClientFolder, "ClientInstaller.ini");
                // A device folder without ClientInstaller.ini adds nothing and is not an error.
                if (File.Exists(strClientInstallerFile))
                {
                    using (StreamReader streamReaderClientInstallerFile = new StreamReader(strClientInstallerFile))
                    {
                        string strLine = null;
                        StateMachineStates state = StateMachineStates.None;
                        do
                        {
                            strLine = streamReaderClientInstallerFile.ReadLine();
                            // Blank lines are skipped. Other lines are not trimmed, so a header
                            // with leading spaces is read as data.
                            if (null != strLine && strLine.Trim().Length > 0)
                            {
                                // Headers match by case-insensitive prefix, so text after the
                                // closing bracket is ignored.
                                if (strLine.StartsWith("[Shortcut]", StringComparison.InvariantCultureIgnoreCase) == true)
                                {
                                    state = StateMachineStates.Shortcut;
                                }
                                else
                                {
                                    if (strLine.StartsWith("[Files]", StringComparison.InvariantCultureIgnoreCase) == true)
                                    {
                                        state = StateMachineStates.Files;
                                    }
                                    else
                                    {
                                        if (strLine.StartsWith("[AdditionalFiles]", StringComparison.InvariantCultureIgnoreCase) == true)
                                        {
                                            state = StateMachineStates.AdditionalFiles;
                                        }
                                        else
                                        {
                                            // Lines before the first header leave the state at
                                            // None and are ignored.
                                            switch (state)
                                            {
                                                case StateMachineStates.Shortcut:
                                                    {
                                                        ClientInstallShortcut clientInstallShortcut = new ClientInstallShortcut(strLine);
                                                        listSortcuts.Add(clientInstallShortcut);
                                                        break;
                                                    }
                                                case StateMachineStates.Files:
                                                    {
                                                        ClientInstallFile clientInstallFile = new ClientInstallFile(device.ClientFolder, strLine);
                                                        listFiles.Add(clientInstallFile);
                                                        break;
                                                    }
                                                case StateMachineStates.AdditionalFiles:
                                                    {
                                                        // Keys match case-insensitively. For example,
                                                        // "Path=..\Extra" gives "..\Extra" and "Files=*.dll"
                                                        // gives "*.dll".
                                                        if (strLine.StartsWith("Path=", StringComparison.InvariantCultureIgnoreCase) == true)
                                                        {
                                                            strAdditionalFilesPath = strLine.Substring(5);
                                                        }
                                                        else
                                                        {
                                                            if (strLine.StartsWith("Files=", StringComparison.InvariantCultureIgnoreCase) == true)
                                                            {
                                                                strAdditionalFilesFiles = strLine.Substring(6);
                                                            }
                                                        }

                                                        // Loading starts as soon as both Path= and Files=
                                                        // have been seen, in either order.
                                                        if (strAdditionalFilesPath != "" && strAdditionalFilesFiles != "")
                                                        {
                                                            LoadAdditionalFiles(device, strAdditionalFilesPath, strAdditionalFilesFiles);
                                                            strAdditionalFilesPath = "";
                                                            strAdditionalFilesFiles = "";
                                                        }

                                                        break;
                                                    }
                                                default:
                                                    {
                                                        break;
                                                    }
                                            }
                                        }
                                    }
                                }
                            }
                        } while (null != strLine);
                    }
                }
            }
            catch (System.Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Add any additional files that should be copied to the selected device
        /// </summary>
        /// <param name="strAdditionalFilesPath"></param>
        /// <param name="strAdditionalFilesFiles"></param>
        private void LoadAdditionalFiles(NorsaTec.ITDeviceConfig device, string strAdditionalFilesPath, string strAdditionalFilesFiles)
        {
            try
            {
                List<string> arAllFiles = new List<string>();
                // The path is relative to the device's client folder. For example, C:\Clients\A
                // with "..\Shared" resolves to C:\Clients\Shared.
                string strSearchPath = Path.GetFullPath(Path.Combine(device.ClientFolder, strAdditionalFilesPath));
                // Patterns are separated by ';', as in "*.dll;*.txt". Each pattern searches only
                // the top level of the folder.
                foreach (string strSearchFiles in strAdditionalFilesFiles.Split(new Char[] { ';' }))
                {
                    string[] arFiles = Directory.GetFiles(strSearchPath, strSearchFiles);
                    arAllFiles.AddRange(arFiles);
                }

                // A device path of "." sends these files to the target folder passed to
                // CopyWCEFiles.InstallOnDevice.
                foreach (string strFullPath in arAllFiles)
                {
                    ClientInstallFile clientInstallFile = new ClientInstallFile(Path.GetFileName(strFullPath), Path.GetDirectoryName(strFullPath), ".");
                    listFiles.Add(clientInstallFile);
                }
            }
            catch (System.Exception ex)
            {
                // If any pattern's search throws, none of this section's files are added.
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// States for the state machine
        /// </summary>
        private enum StateMachineStates
        {
            /// <summary>
            /// No section has been read yet
            /// </summary>
            None = 0,
            /// <summary>
            /// Reading the [Shortcut] section
            /// </summary>
            Shortcut = 1,
            /// <summary>
            /// Reading the [Files] section
            /// </summary>
            Files = 2,
            /// <summary>
            /// Reading the [AdditionalFiles] section
            /// </summary>
			AdditionalFiles = 3
        }

        /// <summary>
        /// One of the shortcuts to be created when the client is installed
        /// </summary>
        public class ClientInstallShortcut
        {
            public String Name = "";
            public String Executable = "";
            public String Path = "";

            /// <summary>
            /// Constructor that leaves all members as ""
            /// </summary>
            public ClientInstallShortcut()
            {
            }

            /// <summary>
            /// Constructor that sets all members
            /// </summary>
            public ClientInstallShortcut(String strName, String strExecutable, String strPath)
            {
                Name = strName;
                Executable = strExecutable;
                Path = strPath;
            }

            /// <summary>
            /// Constructor that parses the string to get the member values
            /// If the input line is invalid, the values will be left as ""
            /// </summary>
            public ClientInstallShortcut(String strLine)
            {
                // The format is Name=Executable,Path. For example, "App=App.exe,\Windows\Start
                // Menu" sets all three fields. Pieces past the second '=' or ',' are ignored.
                // Without a comma only Name is set.
                String[] strSplitLine = strLine.Split(new Char[] { '=' });
                if (strSplitLine.Length >= 2)
                {
                    Name = strSplitLine[0];
                    String[] strSplitExecutable = strSplitLine[1].Split(new Char[] { ',' });
                    if (strSplitExecutable.Length >= 2)
                    {
                        Executable = strSplitExecutable[0];
                        Path = strSplitExecutable[1];
                    }
                }
            }
        }

        /// <summary>
        /// One of the files to be copied when the client is installed
        /// </summary>
        public class ClientInstallFile
        {
            public String FileName = "";
            public String FullPath = "";
            public String DevicePath = "";

            /// <summary>
            /// Constructor that leaves all members as ""
            /// </summary>
            public ClientInstallFile()
            {
            }

            /// <summary>
            /// Constructor that sets all members
            /// </summary>
            public ClientInstallFile(String strFileName, String strSourcePath, String strDevicePath)
            {
                FileName = strFileName;
                // FullPath is the desktop source used for the copy and its size.
                FullPath = Path.Combine(strSourcePath, strFileName);
                DevicePath = strDevicePath;
            }

            /// <summary>
            /// Constructor that parses the string to get the member values
            /// If the input line is invalid, the values will be left as ""
            /// </summary>
            public ClientInstallFile(String strSourcePath, String strLine)
            {
                // The format is FileName=DevicePath. For example, "Client.exe=\Windows" gives
                // FullPath as the source folder plus Client.exe. A device path of "." means the
                // caller's target folder.
                String[] strSplitLine = strLine.Split(new Char[] { '=' });
                if (strSplitLine.Length >= 2)
                {
                    FileName = strSplitLine[0];
                    FullPath = Path.Combine(strSourcePath, FileName);
                    DevicePath = strSplitLine[1];
                }
            }
        }
    }    
}

using OpenNETCF.Desktop.Communication;
using System;
using System.IO;

namespace ConfigUtilityLib
{
    /// <summary>
    /// Methods for copying the client to the selected device
    /// </summary>
    internal class CopyWCEFiles
    {
        /// <summary>
        /// Delegate for updating the progress bar when copying files
        /// </summary>
        /// <param name="strStatusText"></param>
        /// <param name="iProgress"></param>
        /// <param name="iMax"></param>
        public delegate void CopyFilesProgressDelegate(String strStatusText, Int32 iProgress, Int32 iMax);

        private Int64 _ProgressMax;
        private Int64 _ProgressOffset;
        private String _ProgressText = "";
        private RAPI _rapi;
        private CopyWCEFiles.CopyFilesProgressDelegate _CopyFilesProgress;

        /// <summary>
        /// Save the classes used to install the client
        /// </summary>
        public CopyWCEFiles(RAPI rapi, CopyWCEFiles.CopyFilesProgressDelegate CopyFilesProgress)
        {
            _rapi = rapi;
            _CopyFilesProgress = CopyFilesProgress;
        }

        /// <summary>
        /// Install the client on the specified device
        /// </summary>
        /// <param name="strDeviceFolder"></param>
        /// <returns></returns>
        public Boolean InstallOnDevice(ucSelectDevice selectDevice, String strDeviceFolder,
            ManageWCEUnloadFile unload)
        {
            // The result is true only if every file was copied. A failed copy stops the loop, and
            // earlier files stay on the device and in the unload list.
            Boolean blnRetVal = false;

            try
            {
                // Load the files to copy
                ClientInstallerFile clientInstallerFile = new ClientInstallerFile();

                // LoadFile logs its own errors, so an unreadable list yields no files and a true
                // result.
                clientInstallerFile.LoadFile(selectDevice);

                // Set the total amount of data to copy so the progress bar will be correct
                _ProgressMax = 0;
                // A missing source file throws here, before anything is copied.
                foreach (ClientInstallerFile.ClientInstallFile file in clientInstallerFile.listFiles)
                {
                    FileInfo fiFile = new FileInfo(file.FullPath);
                    _ProgressMax += fiFile.Length;
                }
                _ProgressOffset = 0;

                // Copy the files
                foreach (ClientInstallerFile.ClientInstallFile file in clientInstallerFile.listFiles)
                {
                    _ProgressText = file.FileName;
                    String strDeviceFile = "";
                    // For example, a device path of \Windows with a.dll gives \Windows\a.dll.
                    if (file.DevicePath == ".")
                    {
                        strDeviceFile = Path.Combine(strDeviceFolder, file.FileName);
                    }
                    else
                    {
                        strDeviceFile = Path.Combine(file.DevicePath, file.FileName);
                    }

                    try
                    {
                        // Errors are ignored so the copy can still try.
                        _rapi.CreateDeviceDirectory(Path.GetDirectoryName(strDeviceFile));
                    }
                    catch {}

                    _rapi.CopyFileToDevice(file.FullPath, strDeviceFile, true, new RAPI.CopyFileToDeviceProgressDelegate(CopyFileToDeviceProgress));

                    // A file is recorded only after its copy succeeds, so the removal list matches
                    // what reached the device.
                    unload.AddFile(strDeviceFile);

                    // Track how much data has been copied so the progress bar will be correct
                    FileInfo fiFile = new FileInfo(file.FullPath);
                    // For files of 100 and 300 bytes the maximum is 400. At 50 bytes into the
                    // second file, progress shows 150 of 400.
                    _ProgressOffset += fiFile.Length;
                }

                blnRetVal = true;
            }
            catch (System.Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }

            return blnRetVal;
        }

        /// <summary>
        /// Update the progress bar when copying files
        /// </summary>
        /// <param name="iFileSize"></param>
        /// <param name="iFileProgress"></param>
        public void CopyFileToDeviceProgress(Int64 iFileSize, Int64 iFileProgress)
        {
            if (_CopyFilesProgress != null)
            {
                _CopyFilesProgress(_ProgressText, (Int32)(_ProgressOffset + iFileProgress), (Int32)_ProgressMax);
            }
        }
    }
}

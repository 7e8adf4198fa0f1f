/*
 * Copies the files listed in an installer description to a device over RAPI and records each
 * destination in an unload list. InstallOnDevice first adds up the local file sizes into
 * _ProgressMax. It then copies each file while _ProgressOffset holds the bytes of files already
 * finished. The per-file RAPI callback adds its own progress to that offset and forwards the
 * total. The callback relies on these shared fields, so its output only means something while
 * InstallOnDevice is running.
 */
using System;
using System.Windows.Forms;
using System.IO;

using OpenNETCF.Desktop.Communication;

namespace ConfigUtilityLib
{
    class CopyWCEFiles
    {
        private string _ProgressText = "";
        /// <summary>
        /// Total bytes of all local source files, set before any copy starts so every progress
        /// report uses the same maximum.
        /// </summary>
        private long _ProgressMax = 0;
        /// <summary>
        /// Bytes of files already copied. For example, with files of 100 and 50 bytes, 20 bytes
        /// into the second copy the report is 120 of 150.
        /// </summary>
        private long _ProgressOffset = 0;
        // interfaces
        private RAPI _rapi;
        
        private CopyFilesProgressDelegate _CopyFilesProgress = null;

        public CopyWCEFiles(RAPI rapi, CopyFilesProgressDelegate CopyFilesProgress)
        {
            _rapi = rapi;

            _CopyFilesProgress = CopyFilesProgress;
        }
        
        public bool InstallOnDevice(ucSelectDevice selectDevice, string strDeviceFolder, ManageWCEUnloadFile unload)
        {
            bool blnRet = false;

            try
            {
                ClientInstallerFile fileInstall = new ClientInstallerFile();
                fileInstall.LoadFile(selectDevice);

                _ProgressMax = 0;
                foreach (ClientInstallerFile.ClientInstallFile fileItem in fileInstall.listFiles)
                {
                    FileInfo fileInfo = new FileInfo(fileItem.FullPath);
                    _ProgressMax += fileInfo.Length;
                }

                _ProgressOffset = 0;
                foreach (ClientInstallerFile.ClientInstallFile fileItem in fileInstall.listFiles)
                {
                    _ProgressText = fileItem.FileName;
                    string strDeviceDest = "";
                    // A device path of "." means the caller's install folder; any other value is
                    // used as the file's own target folder.
                    if ((fileItem.DevicePath == @"."))
                        strDeviceDest = Path.Combine(strDeviceFolder, fileItem.FileName);
                    else
                        strDeviceDest = Path.Combine(fileItem.DevicePath, fileItem.FileName);

                    // Errors from creating the folder are swallowed, for example when it already
                    // exists, so the copy is attempted anyway.
                    try
                    {
						_rapi.CreateDeviceDirectory(Path.GetDirectoryName(strDeviceDest));
                    }
                    catch
                    {
                    }

                    _rapi.CopyFileToDevice(fileItem.FullPath, strDeviceDest, true, new OpenNETCF.Desktop.Communication.RAPI.CopyFileToDeviceProgressDelegate(CopyFileToDeviceProgress));

                    // A path is added only after its copy call returns, so the unload list holds
                    // files that were sent to the device.
                    unload.AddFile(strDeviceDest);

                    FileInfo fileInfoProg = new FileInfo(fileItem.FullPath);
                    _ProgressOffset += fileInfoProg.Length;
                }

                // Reached only when every file was copied. The first exception stops the remaining
                // files, is logged, and leaves the result false. Files copied before it stay on
                // the device and in the unload list.
                blnRet = true;
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }

            return blnRet;
        }

        public delegate void CopyFilesProgressDelegate(string strStatusText, int iProgress, int iMax);

        public void CopyFileToDeviceProgress(long iFileSize, long iFileProgress)
        {
            if (_CopyFilesProgress != null)
            {
                // The combined position is the finished files' bytes plus this file's progress,
                // reported against the total of all files.
                _CopyFilesProgress((string)_ProgressText, (int)(_ProgressOffset + iFileProgress), (int)_ProgressMax);
            }
        }
    }
}

// Stand-in for OpenNETCF.Desktop.Communication's RAPI (remote API to a Windows CE device over ActiveSync).
// There is no device link here: the device is a folder that plays its file system, named by the
// RAPI_DEVICE_FOLDER environment variable (a device path \Windows\x maps to <folder>/Windows/x). Without that
// folder no device is connected. A root folder that is a link to another folder counts as a storage card. The
// device runs no programs: CreateProcess records the command line in <folder>/Processes.log and the device
// shows no windows. Only the members that the project calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace OpenNETCF.Desktop.Communication
{
    public enum GetWindowCmd
    {
        GW_HWNDFIRST = 0,
        GW_HWNDLAST = 1,
        GW_HWNDNEXT = 2,
        GW_HWNDPREV = 3,
        GW_OWNER = 4,
        GW_CHILD = 5
    }

    /// <summary>One entry of a device folder listing.</summary>
    public class FileInformation
    {
        public string FileName = "";
        public int FileAttributes;
    }

    public class FileList : List<FileInformation>
    {
    }

    public class RAPI : IDisposable
    {
        private const int FILE_ATTRIBUTE_DIRECTORY = 0x10;
        private const int FILE_ATTRIBUTE_ARCHIVE = 0x20;
        private const int FILE_ATTRIBUTE_TEMPORARY = 0x100;

        public delegate void CopyFileToDeviceProgressDelegate(long TotalBytes, long BytesCopied);

        public event RAPIConnectedHandler RAPIConnected;
        public event RAPIConnectedHandler RAPIDisconnected;

        private bool _Connected;

        /// <summary>The folder that plays the device, or "" when none is set.</summary>
        public static string DeviceFolder
        {
            get { return Environment.GetEnvironmentVariable("RAPI_DEVICE_FOLDER") ?? ""; }
        }

        public bool DevicePresent
        {
            get { return DeviceFolder.Length > 0 && Directory.Exists(DeviceFolder); }
        }

        public bool Connected
        {
            get { return _Connected; }
        }

        /// <summary>Connects when the device is present and raises RAPIConnected; otherwise stays disconnected.</summary>
        public void Connect(bool WaitForConnect, int TimeoutSeconds)
        {
            if (_Connected || !DevicePresent)
                return;
            _Connected = true;
            if (RAPIConnected != null)
                RAPIConnected();
        }

        public void Disconnect()
        {
            if (!_Connected)
                return;
            _Connected = false;
            if (RAPIDisconnected != null)
                RAPIDisconnected();
        }

        public void Dispose()
        {
            _Connected = false;
        }

        /// <summary>The desktop path of a device path.</summary>
        internal static string MapDevicePath(string strDevicePath)
        {
            string strRelative = strDevicePath.Replace('\\', '/').Trim('/');
            return strRelative.Length == 0 ? DeviceFolder : Path.Combine(DeviceFolder, strRelative.Replace('/', Path.DirectorySeparatorChar));
        }

        private void CheckConnection()
        {
            if (!_Connected)
                throw new RAPIException("Not connected to a device");
        }

        public void CreateDeviceDirectory(string PathName)
        {
            CheckConnection();
            string strPath = MapDevicePath(PathName);
            if (Directory.Exists(strPath))
                throw new RAPIException("Could not create directory " + PathName + ": it already exists");
            Directory.CreateDirectory(strPath);
        }

        /// <summary>Copies in blocks, reporting the bytes copied after each one; the device folder must exist.</summary>
        public void CopyFileToDevice(string LocalFileName, string RemoteFileName, bool Overwrite, CopyFileToDeviceProgressDelegate Progress)
        {
            CheckConnection();
            string strDest = MapDevicePath(RemoteFileName);
            if (!Overwrite && File.Exists(strDest))
                throw new RAPIException("Remote file " + RemoteFileName + " already exists");
            if (!Directory.Exists(Path.GetDirectoryName(strDest)))
                throw new RAPIException("Could not create remote file " + RemoteFileName);

            using (FileStream fsIn = new FileStream(LocalFileName, FileMode.Open, FileAccess.Read))
            using (FileStream fsOut = new FileStream(strDest, FileMode.Create, FileAccess.Write))
            {
                byte[] buffer = new byte[0x10000];
                long lCopied = 0;
                int iRead;
                while ((iRead = fsIn.Read(buffer, 0, buffer.Length)) > 0)
                {
                    fsOut.Write(buffer, 0, iRead);
                    lCopied += iRead;
                    if (Progress != null)
                        Progress(fsIn.Length, lCopied);
                }
            }
        }

        public void DeleteDeviceFile(string FileName)
        {
            CheckConnection();
            string strPath = MapDevicePath(FileName);
            if (!File.Exists(strPath))
                throw new RAPIException("Could not delete " + FileName + ": not found");
            File.Delete(strPath);
        }

        /// <summary>Writes the text as a file on the device; without Overwrite an existing file is an error.</summary>
        public void CreateTextFile(string RemoteFileName, string Text, bool Overwrite)
        {
            CheckConnection();
            string strDest = MapDevicePath(RemoteFileName);
            if (!Overwrite && File.Exists(strDest))
                throw new RAPIException("Remote file " + RemoteFileName + " already exists");
            if (!Directory.Exists(Path.GetDirectoryName(strDest)))
                throw new RAPIException("Could not create remote file " + RemoteFileName);
            File.WriteAllText(strDest, Text, new UTF8Encoding(false));
        }

        /// <summary>Lists a device folder ("\*.*", "\Windows\*.lnk"); folders carry the directory flag, storage
        /// cards (links to other folders) the temporary flag too.</summary>
        public FileList EnumFiles(string FileName)
        {
            CheckConnection();
            string strDevice = FileName.Replace('\\', '/');
            int iSlash = strDevice.LastIndexOf('/');
            string strFolder = MapDevicePath(iSlash >= 0 ? strDevice.Substring(0, iSlash) : "");
            string strPattern = iSlash >= 0 ? strDevice.Substring(iSlash + 1) : strDevice;
            if (strPattern == "*.*")
                strPattern = "*";

            FileList list = new FileList();
            foreach (FileSystemInfo info in new DirectoryInfo(strFolder).GetFileSystemInfos(strPattern))
            {
                FileInformation fi = new FileInformation();
                fi.FileName = info.Name;
                if ((info.Attributes & FileAttributes.Directory) != 0)
                {
                    fi.FileAttributes = FILE_ATTRIBUTE_DIRECTORY;
                    if ((info.Attributes & FileAttributes.ReparsePoint) != 0)
                        fi.FileAttributes |= FILE_ATTRIBUTE_TEMPORARY;
                }
                else
                    fi.FileAttributes = FILE_ATTRIBUTE_ARCHIVE;
                list.Add(fi);
            }
            return list;
        }

        /// <summary>The device runs no programs: the command line is recorded in Processes.log.</summary>
        public void CreateProcess(string ApplicationName, string CommandLine)
        {
            CheckConnection();
            File.AppendAllText(Path.Combine(DeviceFolder, "Processes.log"), ApplicationName + " " + CommandLine + Environment.NewLine);
        }

        /// <summary>The device shows no windows.</summary>
        public IntPtr GetWindow(IntPtr hWnd, GetWindowCmd Command)
        {
            CheckConnection();
            return IntPtr.Zero;
        }

        public int GetWindowText(IntPtr hWnd, out string Text)
        {
            CheckConnection();
            Text = "";
            return 0;
        }
    }

    public class RAPIException : Exception
    {
        public RAPIException(string message) : base(message) { }
    }
}

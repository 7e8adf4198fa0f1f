// Stand-in for the PortableDevices wrapper over Windows Portable Devices (WPD, a Windows COM API), through which
// files are copied to an Android device connected by cable or WiFi. There is no WPD here: each subfolder of the
// folder named by the WPD_DEVICES_FOLDER environment variable plays one connected device (its name is the
// device's friendly name, its content the device's storage). An object's Id is its path inside the device.
// Only the members that the project calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace PortableDevices
{
    public class PortableDeviceCollection : Collection<PortableDevice>
    {
        /// <summary>Lists the devices connected now.</summary>
        public void Refresh()
        {
            Clear();
            string strFolder = Environment.GetEnvironmentVariable("WPD_DEVICES_FOLDER") ?? "";
            if (strFolder.Length == 0 || !Directory.Exists(strFolder))
                return;
            foreach (string strDevice in Directory.GetDirectories(strFolder).OrderBy(d => d, StringComparer.OrdinalIgnoreCase))
                Add(new PortableDevice(strDevice));
        }
    }

    public class PortableDevice
    {
        private readonly string _DeviceFolder;
        private bool _Connected;

        public PortableDevice(string deviceId)
        {
            _DeviceFolder = deviceId;
        }

        public string FriendlyName
        {
            get { return Path.GetFileName(_DeviceFolder); }
        }

        public override string ToString()
        {
            return FriendlyName;
        }

        public void Connect()
        {
            if (!Directory.Exists(_DeviceFolder))
                throw new IOException("The device " + FriendlyName + " is not connected");
            _Connected = true;
        }

        public void Disconnect()
        {
            _Connected = false;
        }

        private void CheckConnection()
        {
            if (!_Connected)
                throw new InvalidOperationException("Not connected to the device " + FriendlyName);
        }

        /// <summary>The device's whole content, read now.</summary>
        public PortableDeviceFolder GetRootContents()
        {
            CheckConnection();
            PortableDeviceFolder root = new PortableDeviceFolder("DEVICE", FriendlyName);
            Enumerate(root, _DeviceFolder);
            return root;
        }

        private void Enumerate(PortableDeviceFolder parent, string strFolder)
        {
            foreach (string strEntry in Directory.GetFileSystemEntries(strFolder).OrderBy(e => e, StringComparer.OrdinalIgnoreCase))
            {
                string strId = strEntry.Substring(_DeviceFolder.Length).TrimStart(Path.DirectorySeparatorChar);
                if (Directory.Exists(strEntry))
                {
                    PortableDeviceFolder folder = new PortableDeviceFolder(strId, Path.GetFileName(strEntry));
                    Enumerate(folder, strEntry);
                    parent.Files.Add(folder);
                }
                else
                    parent.Files.Add(new PortableDeviceFile(strId, Path.GetFileName(strEntry)));
            }
        }

        private string PathOf(string strId)
        {
            return strId == "DEVICE" ? _DeviceFolder : Path.Combine(_DeviceFolder, strId);
        }

        public void DeleteFile(PortableDeviceFile file)
        {
            CheckConnection();
            File.Delete(PathOf(file.Id));
        }

        /// <summary>Copies a desktop file into the device folder of that Id.</summary>
        public void TransferContentToDevice(string fileName, string parentObjectId)
        {
            CheckConnection();
            string strParent = PathOf(parentObjectId);
            if (!Directory.Exists(strParent))
                throw new IOException("The object " + parentObjectId + " is not a folder");
            File.Copy(fileName, Path.Combine(strParent, Path.GetFileName(fileName)), true);
        }
    }

    public abstract class PortableDeviceObject
    {
        protected PortableDeviceObject(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; private set; }
        public string Name { get; private set; }
    }

    public class PortableDeviceFolder : PortableDeviceObject
    {
        public PortableDeviceFolder(string id, string name) : base(id, name)
        {
            Files = new List<PortableDeviceObject>();
        }

        /// <summary>The folder's entries, folders and files.</summary>
        public IList<PortableDeviceObject> Files { get; private set; }

        public bool ContainsFolder(string strName)
        {
            return Files.Any(o => o is PortableDeviceFolder && string.Compare(o.Name, strName, true) == 0);
        }

        /// <summary>The first file of that name in this folder or below it, or null.</summary>
        public PortableDeviceFile FindFile(string strName)
        {
            foreach (PortableDeviceObject o in Files)
            {
                PortableDeviceFile file = o as PortableDeviceFile;
                if (file != null && string.Compare(file.Name, strName, true) == 0)
                    return file;
                PortableDeviceFolder folder = o as PortableDeviceFolder;
                if (folder != null && (file = folder.FindFile(strName)) != null)
                    return file;
            }
            return null;
        }
    }

    public class PortableDeviceFile : PortableDeviceObject
    {
        public PortableDeviceFile(string id, string name) : base(id, name)
        {
        }
    }
}

/*
 * A drop-down device picker whose popup holds a two-level tree: manufacturers at the root and
 * supported devices beneath them, each device node tagged with its integer device type. Initialize
 * must run first. It creates the settings store, loads the device list, fills the tree and
 * restores the device type saved under "Client"/"SelectedClient". The shared _selectedDevice field
 * drives the editor's display text and GetParentDevice. It is set by Initialize, by
 * LoadDeviceConfig and by double-clicking a device node, which also saves the choice and raises
 * DeviceSelected.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using NorsaTec;
using DevExpress.XtraTreeList.Nodes;

namespace ConfigUtilityLib
{
    public partial class ucSelectDevice : DevExpress.XtraEditors.XtraUserControl
    {
        public ucSelectDevice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reading returns the device last resolved by Initialize, LoadDeviceConfig or a
        /// double-click. Setting only calls SelectDevice, which moves tree focus and may raise
        /// DeviceSelected.
        /// </summary>
        public ITDeviceConfig SelectedDevice 
        {
            get 
            {
                return _selectedDevice;
            }
            set 
            {
                SelectDevice(value);
            }
        }

        /// <summary>
        /// Filled by LoadDeviceConfig; both FillDeviceTree and the device-type lookups read from
        /// it.
        /// </summary>
        private ITDeviceConfigList _listDeviceCfg = new ITDeviceConfigList();
        private ITDeviceConfig _selectedDevice;
        /// <summary>
        /// Stays null until Initialize runs, so LoadDeviceConfig and the double-click handler
        /// depend on Initialize having been called first.
        /// </summary>
        private CustomFormSettings _cfs;

        public delegate void DeviceSelectedHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised by SelectDevice when a matching node is found, and after a double-click on a
        /// device node.
        /// </summary>
        public event DeviceSelectedHandler DeviceSelected;

        private void ucSelectDevice_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// LoadDeviceConfig may already call SelectDevice, so handlers attached before this call
        /// can see DeviceSelected twice. An empty setting clears the selection. A saved type with
        /// no matching device falls back to type 0; for example, "12" with no device of type 12
        /// resolves type 0.
        /// </summary>
        public void Initialize(string strSubKey)
        {
            try
            {
                _cfs = new CustomFormSettings(strSubKey);
                LoadDeviceConfig();

                string strClientSetting = _cfs.GetCustomFormSetting("Client", "SelectedClient", "");
                if (strClientSetting != "")
                {
                    _selectedDevice = _listDeviceCfg.GetDeviceFromDeviceType(GlobalHelpers.SafeInt(strClientSetting));
                    if (_selectedDevice == null)
                    {
                        _selectedDevice = _listDeviceCfg.GetDeviceFromDeviceType(0);
                    }
                }
                else
                {
                    _selectedDevice = null;
                }
                SelectDevice(_selectedDevice);

                // Repaints the editor so CustomDisplayText runs again with the new
                // _selectedDevice.
                popupDevice.Refresh();
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        private void LoadDeviceConfig()
        {
            try
            {
                string strDevicePath = System.Windows.Forms.Application.StartupPath;
                // The base directory, not the Clients subfolder, is passed on. If startup path has
                // no Clients folder, the current directory is used without checking it.
                if (!System.IO.Directory.Exists(strDevicePath + "\\Clients"))
                {
                    strDevicePath = Environment.CurrentDirectory;
                }

                _listDeviceCfg.LoadDeviceConfigList(strDevicePath);

                FillDeviceTree();

                string strClientSetting = _cfs.GetCustomFormSetting("Client", "SelectedClient", "");
                // For a non-empty setting, Initialize repeats this same lookup. For an empty one,
                // Initialize resets the selection to null.
                _selectedDevice = _listDeviceCfg.GetDeviceFromDeviceType(GlobalHelpers.SafeInt(strClientSetting));
                if (_selectedDevice == null)
                {
                    _selectedDevice = _listDeviceCfg.GetDeviceFromDeviceType(0);
                }
                if (strClientSetting != "")
                {
                    SelectDevice(_selectedDevice);
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Unsupported devices are skipped. Manufacturer names are matched case-insensitively
        /// against the first column of existing roots, so "Acme" and "ACME" share one root named
        /// after whichever came first. Root nodes get a null Tag and an empty OS cell.
        /// </summary>
        public void FillDeviceTree()
        {
            try
            {
                tlDevices.BeginUnboundLoad();
                foreach (ITDeviceConfig dev in _listDeviceCfg)
                {
                    if (dev.DeviceSupported)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode manuNode = null;
                        // Lets see if we already have this manufacturer.
                        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in tlDevices.Nodes)
                        {
                            if (String.Compare(node[0].ToString(), dev.DeviceManufacturer, true) == 0)
                            {
                                manuNode = node;
                                break;
                            }
                        }

                        if (manuNode == null)
                        {
                            manuNode = tlDevices.AppendNode(new object[] { dev.DeviceManufacturer, "" }, null);
                            manuNode.Tag = null;
                            manuNode.Expanded = true;
                        }

                        DevExpress.XtraTreeList.Nodes.TreeListNode devNode = tlDevices.AppendNode(new object[] { dev.DeviceName, dev.DeviceOS }, manuNode);
                        devNode.Expanded = false;
                        // SelectDevice and the double-click handler read the device type back from
                        // this tag; a null tag marks a manufacturer row.
                        devNode.Tag = dev.DeviceType;
                    }
                }
                tlDevices.EndUnboundLoad();
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Only second-level nodes are searched, comparing each Tag to device.DeviceType. The first
        /// match is focused and DeviceSelected is raised once. With no match, focus is left
        /// unchanged and nothing is raised. A null device clears focus without raising the event.
        /// </summary>
        public void SelectDevice(ITDeviceConfig device)
        {
            bool blnFound = false;
            try
            {
                if (device != null)
                {
                    foreach (object root in tlDevices.Nodes)
                    {
                        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode child in ((DevExpress.XtraTreeList.Nodes.TreeListNode) root).Nodes)
                        {
                            int intData = GlobalHelpers.SafeInt(child.Tag);
                            if (intData == device.DeviceType)
                            {
                                tlDevices.FocusedNode = child;
                                blnFound = true;
                                OnDeviceSelected();
                                break;
                            }
                        }
                        if (blnFound)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    tlDevices.FocusedNode = null;
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Manufacturer rows have a null Tag and are ignored. A device type of 0 or below still
        /// becomes the selection and raises the event, but is not saved.
        /// </summary>
        private void tlDevices_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (tlDevices.FocusedNode != null)
                {
                    if (tlDevices.FocusedNode.Tag != null)
                    {
                        int intDeviceType = GlobalHelpers.SafeInt(tlDevices.FocusedNode.Tag);
                        if (intDeviceType > 0)
                        {
                            _cfs.PersistCustomFormSetting("Client", "SelectedClient", intDeviceType.ToString());
                        }
                        _selectedDevice = _listDeviceCfg.GetDeviceFromDeviceType(intDeviceType);
                        // Closing the popup lets the editor redraw its text from the
                        // _selectedDevice just assigned.
                        popupDevice.ClosePopup();
                        OnDeviceSelected();
                    }
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Shows e.g. "Name (OS)". With no selection, the editor's own text is left as is, and any
        /// exception here is swallowed.
        /// </summary>
        private void popupDevice_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            try
            {
                if (_selectedDevice != null)
                {
                    e.DisplayText = _selectedDevice.DeviceName + " (" + _selectedDevice.DeviceOS + ")";
                }
            }
            catch
            {}
        }

        /// <summary>
        /// Returns null when nothing is selected (the null access is caught), when ParentClientID
        /// is 0 or below, or when no device has that type.
        /// </summary>
        public ITDeviceConfig GetParentDevice()
        {
            ITDeviceConfig dev = null;
            try
            {
                int intID = _selectedDevice.ParentClientID;
                if (intID > 0)
                {
                    dev = _listDeviceCfg.GetDeviceFromDeviceType(intID);
                }
            }
            catch
            { }
            return dev;
        }

        /// <summary>
        /// Raised with an empty EventArgs; derived controls can override it.
        /// </summary>
        protected virtual void OnDeviceSelected()
        {
            if (DeviceSelected != null)
            {
                DeviceSelected(this, new EventArgs());
            }
        }

        private void tlDevices_ColumnFilterChanged(object sender, EventArgs e)
        {
            // Scrolls to the top and expands every branch, so filtered matches under collapsed
            // manufacturers become visible.
            tlDevices.TopVisibleNodeIndex = 0;
            tlDevices.ExpandAll();
        }

    }
}

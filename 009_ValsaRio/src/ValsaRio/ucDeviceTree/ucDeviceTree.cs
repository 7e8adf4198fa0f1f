/*
 * Lists supported devices in a two-level tree, grouped under one root row per manufacturer, and
 * tracks one device type as the current selection. FillDeviceTree builds the rows, and each device
 * row carries its device type in Tag. SelectDevice and a double-click on a device row both set
 * _SelectedDeviceType. GetSelectedDevice maps that type back to a device through the list it is
 * given.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using NorsaTec;

namespace ValsaRio.ucDeviceTree
{
    public partial class ucDeviceTree : XtraUserControl
    {
        /// <summary>
        /// Stays 0 until SelectDevice finds a match or a device row is double-clicked;
        /// GetSelectedDevice looks up whatever value it holds.
        /// </summary>
        private int _SelectedDeviceType;

        public ucDeviceTree()
        {
            InitializeComponent();
        }

        public void FillDeviceTree(ref ITDeviceConfigList listDevices)
        {
            tlDevices.BeginUnboundLoad();
            foreach (ITDeviceConfig device in listDevices)
            {
                if (device.DeviceSupported)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode node = null;
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode n in tlDevices.Nodes)
                    {
                        // Manufacturer match is case-insensitive on the first column of root rows,
                        // so "abc" and "ABC" share one parent.
                        if (string.Compare(n[0].ToString(), device.DeviceManufacturer, true) == 0)
                        {
                            node = n;
                            break;
                        }
                    }
                    if (node == null)
                    {
                        node = tlDevices.AppendNode(new object[] { device.DeviceManufacturer, "" }, null);
                        // A null Tag marks a manufacturer row, which the double-click handler
                        // ignores.
                        node.Tag = null;
                    }
                    var child = tlDevices.AppendNode(new object[] { device.DeviceName, device.DeviceOS }, node);
                    child.Tag = device.DeviceType;
                }
            }
            tlDevices.EndUnboundLoad();
            tlDevices.ExpandAll();
        }

        public void SelectDevice(ITDeviceConfig device)
        {
            bool bFound = false;

            try
            {
                // Only the children of root rows are checked. If no device type matches, or an
                // exception is logged, _SelectedDeviceType keeps its previous value.
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode parent in tlDevices.Nodes)
                {
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in parent.Nodes)
                    {
                        if (GlobalHelpers.SafeInt(node.Tag) == device.DeviceType)
                        {
                            tlDevices.FocusedNode = node;
                            bFound = true;
                            _SelectedDeviceType = device.DeviceType;
                            break;
                        }
                    }
                    if (bFound)
                        break;
                }
            }
            catch(Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        public ITDeviceConfig GetSelectedDevice(ref ITDeviceConfigList listDevices)
        {
            return listDevices.GetDeviceFromDeviceType(_SelectedDeviceType);
        }

        private void tlDevices_DoubleClick(object sender, EventArgs e)
        {
            if (tlDevices.FocusedNode != null)
            {
                // Only device rows carry a non-null Tag. Taking one stores its type and closes the
                // popup of the editor that owns the parent PopupContainerControl.
                if (tlDevices.FocusedNode.Tag != null)
                {
                    _SelectedDeviceType = GlobalHelpers.SafeInt(tlDevices.FocusedNode.Tag);
                    var popup = this.Parent as DevExpress.XtraEditors.PopupContainerControl;
                    popup.OwnerEdit.ClosePopup();
                }
            }
        }
    }
}

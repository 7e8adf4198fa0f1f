using System;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using MfgBase;
using EvneNex;
using LandaTro;
using NorsaTec;
using NorsaTec.BluetoothSPP;
using NorsaTec.ImageCapture;
using NorsaTec.ITHardwareBase;
using RENMETEC;

namespace WCE50ClientCore
{
    /// <summary>
    /// The device layer of a Windows CE handheld. Programs, their data and the client's settings live
    /// beside the program. The scanner, the device's serial number and its terminal type come from the
    /// manufacturer's driver plug-in; serial ports are SerialPortWM, Bluetooth serial links BluetoothSPPCE.
    /// Messages, sub-prompt dialogs and pictures are the client's own forms (frmMessageBox, DialogBoxForm,
    /// frmImageCapture), and the screen mode is set through clsFullscreenForm. Element controls, device
    /// readings and the server test are those of ITHardwarePC.
    /// </summary>
    public class ITHardwareCE : VeldeZo.ITHardwarePC
    {
        /// <summary>
        /// The driver's device object (only some makers have one): initialized at start, deinitialized
        /// when the client closes.
        /// </summary>
        private DeviceBase _Device = null;

        public ITHardwareCE()
            : base(Path.GetDirectoryName(Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName))
        {
            SerialPorts.CreatePorts<SerialPortWM>();
            LoadManufacturerDriver();
            CameraImageCapture = new CameraImageCaptureCE();
        }

        /// <summary>
        /// Finds this device's driver among the plug-ins beside the program (Mfg*.dll). Each driver's
        /// ClassFactory.CreateClassFactory() answers null on another maker's device; the first one that
        /// answers gives the scanner, the serial number (the device ID) and the terminal type.
        /// </summary>
        private void LoadManufacturerDriver()
        {
            string[] saDrivers = Directory.GetFiles(ITBDirectory, "Mfg*.dll");
            Array.Sort(saDrivers, StringComparer.OrdinalIgnoreCase);
            foreach (string strDriverFile in saDrivers)
            {
                try
                {
                    string strDriver = Path.GetFileNameWithoutExtension(strDriverFile);
                    Type typeFactory = Assembly.LoadFrom(strDriverFile).GetType(strDriver + ".ClassFactory");
                    MethodInfo miCreate = typeFactory != null ? typeFactory.GetMethod("CreateClassFactory", BindingFlags.Public | BindingFlags.Static) : null;
                    ClassFactoryBase Factory = miCreate != null ? miCreate.Invoke(null, null) as ClassFactoryBase : null;
                    if (Factory == null)
                    {
                        continue;
                    }

                    HardwareScanner = Factory.GetScannerClass();

                    DeviceInfoBase DeviceInfo = Factory.GetDeviceInfoClass();
                    if (DeviceInfo != null)
                    {
                        string strSerialNumber;
                        if (DeviceInfo.GetSerialNumber(out strSerialNumber))
                        {
                            DeviceUniqueID = strSerialNumber;
                        }
                        TerminalID = DeviceInfo.GetTerminalType();
                    }

                    _Device = Factory.GetDeviceClass();
                    if (_Device != null)
                    {
                        _Device.InitializeDevice();
                    }
                    break;
                }
                catch (Exception ex)
                {
                    ErrorLogging.LogExceptionToFileOnly(ex);
                }
            }
        }

        internal override void DeinitializeHardware()
        {
            if (_Device != null)
            {
                _Device.DeinitializeDevice();
                _Device = null;
            }
        }

        /// <summary>
        /// The form that hosts the program's container is the one the screen mode applies to.
        /// </summary>
        internal override void StartDataCollection(ITProgramCore Program)
        {
            Control container = Program.Container as Control;
            CollectForm = container != null ? container.FindForm() : null;
            base.StartDataCollection(Program);
        }

        internal override void SetFullscreenMode(ITGlobalEnums.FullScreenMode Mode)
        {
            base.SetFullscreenMode(Mode);
            if (CollectForm != null && !CollectForm.IsDisposed)
            {
                clsFullscreenForm.SetFormFullscreen(Mode, CollectForm);
            }
        }

        /// <summary>
        /// Returns the button chosen as a DialogResult: 1 (OK) for the first, 2 (Cancel) for the second.
        /// </summary>
        public override int NotifyMessage(string strText, string strCaption, string strButton1, string strButton2)
        {
            using (frmMessageBox dlg = new frmMessageBox(strText, strCaption, strButton1, strButton2))
            {
                return (int)dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Runs the sub-prompt in a dialog over the program's form: 1 when it is accepted, 0 when it is
        /// exited.
        /// </summary>
        public override int NotifyDialogBox(ITProgramCore Program, string strSubPromptName, string strCaption, string strLayout)
        {
            Control container = Program.Container as Control;
            using (DialogBoxForm dlg = new DialogBoxForm(container != null ? container.FindForm() : null, Program, strSubPromptName, strCaption, strLayout))
            {
                return dlg.ShowDialog() == DialogResult.OK ? 1 : 0;
            }
        }

        internal override BluetoothSPPBase CreateBluetoothSPP()
        {
            return new BluetoothSPPCE();
        }

        /// <summary>
        /// Sends the data to the Bluetooth device (name or address) over its serial link, through the
        /// link the program has open to it, else one opened for this send.
        /// </summary>
        internal override bool SendToBluetoothSPP(string strPrinterName, byte[] baData)
        {
            return BluetoothSPPPorts.Write(strPrinterName, System.Text.Encoding.GetEncoding(28591).GetString(baData)) == baData.Length;
        }

        /// <summary>
        /// Asks the server for a newer client for this terminal type; a new one is downloaded beside
        /// the program and its installer started.
        /// </summary>
        internal override OmniUpdateClientReturn UpdateClient(ITProgramCore Program, NorsaTec.DRAVEVEXOmniClient.DRAVEVEXOmniClient.FilesProgressDelegate delProgress, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
        {
            string strUpdateFile;
            OmniUpdateClientReturn eResult = OmniClient.OmniUpdateClient(Program, TerminalID, out strUpdateFile, delProgress, delBackgroundProgress);
            if (eResult == OmniUpdateClientReturn.UpdateNeeded && strUpdateFile.Length > 0)
            {
                try
                {
                    Process.Start(Path.Combine(ITBDirectory, strUpdateFile), "");
                }
                catch (Exception ex)
                {
                    ErrorLogging.LogExceptionToFileOnly(ex);
                }
            }
            return eResult;
        }

        public override void SaveConfiguration()
        {
            ConfigurationSettingsFile.SaveSettings();
        }

        /// <summary>
        /// Takes a picture with the camera preview (frmImageCapture: Enter or a tap in the middle) and
        /// stores it as a JPEG.
        /// </summary>
        private class CameraImageCaptureCE : ImageCaptureBase
        {
            public override void CaptureImage(int iMaxResolution, string strImageFileName, ImageCapturedDelegate delImageCaptured)
            {
                _ImageCaptured = false;
                using (frmImageCapture dlg = new frmImageCapture(iMaxResolution))
                {
                    if (dlg.ShowDialog() == DialogResult.OK && dlg.CapturedImage != null)
                    {
                        try
                        {
                            dlg.CapturedImage.Save(strImageFileName, ImageFormat.Jpeg);
                            _ImageCaptured = true;
                        }
                        catch (Exception ex)
                        {
                            ErrorLogging.LogExceptionToFileOnly(ex);
                        }
                        dlg.CapturedImage.Dispose();
                    }
                }
                if (_ImageCaptured && delImageCaptured != null)
                {
                    delImageCaptured();
                }
            }
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using DevExpress.XtraEditors;

namespace ConfigUtilityLib
{
    /// <summary>
    /// Installs, removes, starts and stops the OMNI server's Windows service (NordeDex.exe, beside this
    /// program) and sets its start mode, through the service control manager (sc and ServiceController).
    /// A host without the Windows service control manager (Mono on Linux: ServiceController is not
    /// implemented there and there is no sc) gets a plain stand-in: each request is refused with a message,
    /// and the service itself runs there under mono-service.
    /// </summary>
    public class ServiceUtils
    {
        /// <summary>
        /// The name NordeDex's service registers under (DRAVEVEXOmniServerService.ServiceName).
        /// </summary>
        public static string ServiceName = "DRAVEVEXOmniServerService";
        public static string ServiceDisplayName = "PriroVo Indago OMNI Server";
        public static string ServiceFile = "NordeDex.exe";

        /// <summary>
        /// The sc start= values in the order of the start modes the callers pass: Automatic, Disabled, Manual.
        /// </summary>
        private static string[] _StartModes = new string[] { "auto", "disabled", "demand" };

        /// <summary>
        /// Installs the service, or removes it when bUninstall is true.
        /// </summary>
        public static void InstallService(bool bUninstall)
        {
            if (bUninstall)
            {
                RunServiceControl("delete " + ServiceName);
            }
            else
            {
                string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ServiceFile);
                RunServiceControl("create " + ServiceName + " binPath= \"" + strPath + "\" start= auto DisplayName= \"" + ServiceDisplayName + "\"");
            }
        }

        /// <summary>
        /// Starts the service, or stops it when bStart is false, and waits up to 30 seconds for it to get there.
        /// </summary>
        public static void StartService(bool bStart)
        {
            if (!HasServiceControlManager())
                return;
            try
            {
                using (ServiceController sc = new ServiceController(ServiceName))
                {
                    if (bStart)
                        sc.Start();
                    else
                        sc.Stop();
                    sc.WaitForStatus(bStart ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Error: " + ex.Message, "Error");
            }
        }

        /// <summary>
        /// Sets the start mode: 0 Automatic, 1 Disabled, 2 Manual.
        /// </summary>
        public static void SetStartupMode(int iMode)
        {
            if ((iMode >= 0) && (iMode < _StartModes.Length))
                RunServiceControl("config " + ServiceName + " start= " + _StartModes[iMode]);
        }

        private static void RunServiceControl(string strArguments)
        {
            if (!HasServiceControlManager())
                return;
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo("sc", strArguments);
                psi.CreateNoWindow = true;
                psi.UseShellExecute = false;
                psi.RedirectStandardOutput = true;
                using (Process p = Process.Start(psi))
                {
                    string strOutput = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    if (p.ExitCode != 0)
                        XtraMessageBox.Show(strOutput, "Error");
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Error: " + ex.Message, "Error");
            }
        }

        private static bool HasServiceControlManager()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                return true;
            XtraMessageBox.Show("This computer has no Windows service control manager. Run the OMNI server service with mono-service " + ServiceFile + ".", "Service");
            return false;
        }
    }
}

/*
 * Runs as a Windows service. On start it logs a starting event and prepares the temp upload path
 * through a new ServerConfiguration. Only if that works does it start the server worker on its own
 * thread and start the log cleanup and centralized serial support helpers. If the worker raises
 * InstanceRunning, the service stops itself. On stop it logs, then signals shutdown to each helper
 * and to the worker, as long as that object was created.
 */
using FenreDor;
using JalvoVan;
using SelleLio;
using System.ServiceProcess;
using System.Threading;

namespace NordeDex
{
    using DeviceAuthentication = JalvoVan.DeviceAuthentication;

    public partial class DRAVEVEXOmniServerService : ServiceBase
    {
        private Thread _thrdSvc;
        private OmniServerThread _Svc;
        private LogCleanUp _LogCleanUp;
        private CentralizedSerialSupport _thdCentralized;

        public DRAVEVEXOmniServerService()
        {
            InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            ServerConfiguration Settings;

            LogActivity.LogEvent(new DeviceAuthentication(), new ServerConfiguration(), LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.ServerStarting, "Server Starting");

            Settings = new ServerConfiguration();
            // When the temp path cannot be prepared, nothing is created and the fields stay null,
            // which is why OnStop null-checks each one.
            if (Settings.InitializeTempUploadPath())
            {
                Settings.LogConfiguration();

                _Svc = new OmniServerThread();
                // Subscribing before the thread starts ensures an InstanceRunning event raised
                // early by the worker is not missed.
                _Svc.InstanceRunning += _Svc_InstanceRunning;
                _thrdSvc = new Thread(_Svc.RunThread);
                _thrdSvc.Start();

                _LogCleanUp = new LogCleanUp();
                _LogCleanUp.StartLogCleanUpThread();

                _thdCentralized = new CentralizedSerialSupport();
                _thdCentralized.StartCentralizedSerialSupportThread();
            }
            else
            {
                LogActivity.LogEvent(new DeviceAuthentication(), new ServerConfiguration(), LogActivity.LogEntryType.Error, ZalnoLor.LogEntryID.LogEntryIDs.UnableToInitializeUploadFolder, "Unable to Initialize Temp Folder!  Program cannot run!");
            }
        }

        protected override void OnStop()
        {
            LogActivity.LogEvent(new DeviceAuthentication(), new ServerConfiguration(), LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.ServerStopping, "Server Stopping");

            // signal the various threads to shut down
            if (_LogCleanUp != null)
            {
                _LogCleanUp.SignalShutdown();
            }

            if (_thdCentralized != null)
            {
                _thdCentralized.SignalShutdown();
            }

            if (_Svc != null)
            {
                _Svc.SignalShutdown();
            }
        }

        /// <summary>
        /// OnStart is protected, so this public wrapper lets callers outside the service controller
        /// run the same start path.
        /// </summary>
        public void ManualStart(string[] args)
        {
           
            OnStart(args);
        }

        /// <summary>
        /// Stop() goes through ServiceBase, which ends in OnStop and signals shutdown to whatever
        /// was started.
        /// </summary>
        private void _Svc_InstanceRunning(object sender, System.EventArgs e)
        {
            // already running, shut down this instance?
            Stop();
        }
    }
}

using System;
using System.ServiceModel;
using System.Threading;
using JalvoVan;

namespace SelleLio
{
    /// <summary>
    /// Self-hosts the OMNI server for the Windows service and the tray program: one WCF
    /// ServiceHost for OmniServer at the configured EndpointAddress (BasicHttpBinding with the
    /// same quotas as the IIS host) plus the client download page. RunThread blocks until
    /// SignalShutdown. When another server already holds the port, InstanceRunning is raised and
    /// nothing is started.
    /// </summary>
    public class OmniServerThread
    {
        private AutoResetEvent shutdownHandle = new AutoResetEvent(false);

        public event EventHandler InstanceRunning;

        public void SignalShutdown()
        {
            this.shutdownHandle.Set();
        }

        public void RunThread()
        {
            ServerConfiguration ServerConfig = new ServerConfiguration();
            string strURL = ServerConfig.EndpointAddress;
            if (strURL.Length == 0)
                strURL = "http://localhost:41200/";
            // The status counts connections only of registered programs (the tray's grid also does it on each refresh).
            GlobalStatus.Instance.InitializePrograms(ServerConfig);

            using (OmniServerSingleInstanceLimit InstanceLimit = new OmniServerSingleInstanceLimit(strURL))
            {
                if (!InstanceLimit.FirstInstance)
                {
                    if (InstanceRunning != null)
                        InstanceRunning(this, EventArgs.Empty);
                    return;
                }

                ServiceHost host = new ServiceHost(typeof(OmniServer), new Uri(strURL));
                OmniClientDownload ClientDownload = new OmniClientDownload();
                try
                {
                    BasicHttpBinding binding = strURL.StartsWith("https", StringComparison.OrdinalIgnoreCase) ? new BasicHttpBinding(BasicHttpSecurityMode.Transport) : new BasicHttpBinding();
                    binding.MaxBufferSize = 5000000;
                    binding.MaxReceivedMessageSize = 5000000;
                    binding.ReaderQuotas.MaxArrayLength = 5000000;
                    binding.ReaderQuotas.MaxBytesPerRead = 5000000;
                    binding.ReaderQuotas.MaxStringContentLength = 5000000;
                    host.AddServiceEndpoint(typeof(OmniServer), binding, "");
                    host.Open();

                    ClientDownload.StartClientDownloadListener();

                    this.shutdownHandle.WaitOne();
                }
                catch (System.Net.Sockets.SocketException ex) when (ex.SocketErrorCode == System.Net.Sockets.SocketError.AddressAlreadyInUse && InstanceRunning != null)
                {
                    // Mono's named mutex holds within one process only: a server of another process holds the port.
                    InstanceRunning(this, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    LogActivity.LogEvent(new JalvoVan.DeviceAuthentication(), ServerConfig, ex);
                }
                finally
                {
                    ClientDownload.Shutdown();
                    if (host.State == CommunicationState.Opened) host.Close(); else host.Abort();
                }
            }
        }
    }
}

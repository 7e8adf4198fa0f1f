/*
 * Hosts the OmniServer service with a custom ServiceHostFactory: CustomHost builds its own base
 * addresses from app settings, and the factory then adds one endpoint per base address. Each
 * endpoint uses a basic HTTP binding with transport security for https addresses and plain HTTP
 * otherwise. The WCF help page is turned off unless AllowHelpPage is set.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Description;
using System.Configuration;

using NorsaTec;

namespace SelleLio
{
    /// <summary>
    /// The constructorString argument is not used; the service type is always OmniServer.
    /// </summary>
    public class OmniServerIISFactory : ServiceHostFactory
    {
        public override ServiceHostBase CreateServiceHost(string constructorString, Uri[] baseAddresses)
        {
            CustomHost host = new CustomHost(typeof(OmniServer), baseAddresses);

            // Dynamic support for HTTP and HTTPS service endpoints
            foreach (var uri in host.BaseAddresses)
            {
                BasicHttpBinding binding;
                if (uri.Scheme == "https")
                {
                    // HTTPS
                    binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
                }
                else
                {
                    // HTTP
                    binding = new BasicHttpBinding();
                }

                // The message, buffer and reader quota limits are all set to 5,000,000 bytes so
                // that large requests are accepted.
                binding.MaxBufferSize = 5000000;
                binding.MaxReceivedMessageSize = 5000000;
                binding.ReaderQuotas.MaxArrayLength = 5000000;
                binding.ReaderQuotas.MaxBytesPerRead = 5000000;
                binding.ReaderQuotas.MaxStringContentLength = 5000000;
                host.AddServiceEndpoint(typeof(OmniServer), binding, uri.ToString());
                
            }

            // Only the help page flags of an existing ServiceDebugBehavior are changed; if the
            // host has none, nothing is altered.
            if (GlobalHelpers.SafeBool(ConfigurationManager.AppSettings["AllowHelpPage"]) == false)
            {
                foreach (var behavior in host.Description.Behaviors)
                {
                    var svcDebug = behavior as ServiceDebugBehavior;
                    if (svcDebug != null)
                    {
                        svcDebug.HttpHelpPageEnabled = false;
                        svcDebug.HttpsHelpPageEnabled = false;
                    }
                }
            }

            return host;
        }
    }
    
    class CustomHost : ServiceHost
    {
        public CustomHost(Type serviceType, params Uri[] baseAddresses) : base(serviceType, GetBaseAddresses(baseAddresses))
        {
        }

        protected override void ApplyConfiguration()
        {
            base.ApplyConfiguration();
        }

        private static Uri[] GetBaseAddresses(Uri[] baseAddresses)
        {
            List<Uri> addresses = new List<Uri>();
            if (GlobalHelpers.SafeBool(ConfigurationManager.AppSettings["SuppressHttp"]) == false)
            {
                // HTTP
                string strURL = GlobalHelpers.SafeString(ConfigurationManager.AppSettings["OverideHttpUri"]);
                if (strURL.Length > 0)
                {
                    addresses.Add(new Uri(strURL));
                }
                else
                {
                    addresses.Add(new Uri(baseAddresses[0].ToString().Replace("https://", "http://")));
                }

            }
            if (GlobalHelpers.SafeBool(ConfigurationManager.AppSettings["SuppressHttps"]) == false)
            {
                // HTTPS
                string strURL = GlobalHelpers.SafeString(ConfigurationManager.AppSettings["OverideHttpsUri"]);
                if (strURL.Length > 0)
                {
                    addresses.Add(new Uri(strURL));
                }
                else
                {
                    addresses.Add(new Uri(baseAddresses[0].ToString().Replace("http://", "https://")));
                }
            }

            return addresses.ToArray();
        }
    }
}

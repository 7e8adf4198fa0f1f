// URL namespace reservations of the HTTP Server API (http.sys), which let the OMNI server listen on its
// endpoint and client download addresses without administrator rights. Windows keeps them as URL ACLs
// (written here through netsh, the system's own tool for them). Other hosts have no http.sys and no URL
// ACLs: any user may listen on a port above 1024, so there the reservation is a stand-in that does nothing.
using System;
using System.Diagnostics;

namespace JalvoVan
{
    public static class HttpServerApi
    {
        /// <summary>
        /// Adds (or replaces) or deletes the reservation of the URL's scheme, port and path for every host name
        /// (http://+:port/path/), granted to the account. Returns false when netsh reports a failure.
        /// </summary>
        public static bool ModifyNamespaceReservation(Uri urlPrefix, string accountName, HttpServerApiConfigurationAction action)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return true;

            string strUrl = urlPrefix.Scheme + "://+:" + urlPrefix.Port + urlPrefix.AbsolutePath;
            if (!strUrl.EndsWith("/"))
                strUrl += "/";

            // An existing reservation is deleted first, so AddOrUpdate also replaces one held by another account.
            bool bResult = RunNetsh("http delete urlacl url=" + strUrl);
            if (action == HttpServerApiConfigurationAction.AddOrUpdate)
                bResult = RunNetsh("http add urlacl url=" + strUrl + " user=\"" + accountName + "\"");
            return bResult;
        }

        private static bool RunNetsh(string strArguments)
        {
            ProcessStartInfo psi = new ProcessStartInfo("netsh", strArguments);
            psi.CreateNoWindow = true;
            psi.UseShellExecute = false;
            using (Process p = Process.Start(psi))
            {
                p.WaitForExit();
                return p.ExitCode == 0;
            }
        }
    }
}

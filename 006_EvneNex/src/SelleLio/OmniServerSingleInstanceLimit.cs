/*
 * Lets one process per URL port claim a machine-wide named mutex: the constructor tries once
 * without waiting, FirstInstance reports the result, and Dispose releases it.
 */
using System;
using System.Web;
using System.Net.Security;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Threading;
using System.Security.AccessControl;
using Microsoft.Win32;

namespace SelleLio
{
    class OmniServerSingleInstanceLimit : IDisposable
    {
        Mutex _Mutex;
        bool _HasHandle;

        public bool FirstInstance { get { return _HasHandle; } }

        public OmniServerSingleInstanceLimit(string strURL)
        {
            try
            {
                Uri _StartURL = new Uri(strURL);
                // Only the port goes into the name, so URLs that differ only in host share one
                // mutex; the Global prefix makes it visible across sessions.
                var appUrl = string.Format(@"Global\{{0AA83FFC-88C3-493A-AE75-42C3FF6BB3A8}}_" + _StartURL.Port.ToString() + "");

                // Allowing the world SID full control lets processes running under other accounts
                // open the same mutex.
                var sid = new System.Security.Principal.SecurityIdentifier(System.Security.Principal.WellKnownSidType.WorldSid, null);
                var rule = new MutexAccessRule(sid, MutexRights.FullControl, AccessControlType.Allow);
                var security = new MutexSecurity();
                security.AddAccessRule(rule);

                bool boolA;
                _Mutex = new Mutex(false, appUrl, out boolA, security);

                try
                {
                    // A zero timeout tests without blocking; true means this thread now owns the
                    // mutex.
                    _HasHandle = _Mutex.WaitOne(TimeSpan.Zero, false);
                }
                catch (AbandonedMutexException exAbandonedMutexException)
                {
                    // Ownership of an abandoned mutex passes to this thread, so it counts as
                    // holding it.
                    _HasHandle = true;
                }
            }
            catch (Exception ex)
            {
                // Invalid URLs end here, leaving FirstInstance false.
                JalvoVan.LogActivity.LogEvent(new JalvoVan.DeviceAuthentication(), new JalvoVan.ServerConfiguration(), ex);
            }
        }

        public void Dispose()
        {
            try
            {
                // ReleaseMutex throws unless this thread owns the mutex; the empty catch absorbs
                // that.
                if (_Mutex != null) _Mutex.ReleaseMutex();                
            }
            catch { }
        }
    }
}

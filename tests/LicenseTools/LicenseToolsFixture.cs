using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests.LicenseTools
{
    // The server configuration beside the core (ITSNOmniServerConfiguration.xml) and the licence folder are shared:
    // the tests that change them run one at a time, and put them back afterwards.
    [CollectionDefinition("LicenseTools")]
    public class LicenseToolsCollection : ICollectionFixture<LicenseToolsFixture> { }

    public sealed class LicenseToolsFixture : IDisposable
    {
        public static readonly string BinDir = Path.GetDirectoryName(typeof(JalvoVan.ServerConfiguration).Assembly.Location);
        static readonly string[] SavedFiles =
        {
            Path.Combine(BinDir, "ITSNOmniServerConfiguration.xml"),
            Path.Combine(JalvoVan.ServerCheckRegistration.Instance.GetLicenseFolder(), "Terminals.lic"),
            Path.Combine(JalvoVan.ServerCheckRegistration.Instance.GetLicenseFolder(), FenreDor.clsRegistrationType.LicenseFileName),
        };
        readonly Dictionary<string, byte[]> saved = new Dictionary<string, byte[]>();
        Process registrationService;

        public LicenseToolsFixture()
        {
            foreach (string f in SavedFiles)
                if (File.Exists(f)) saved[f] = File.ReadAllBytes(f);
            // The registration web service that LicenseURL (ValsaRio.exe.config) names: its stand-in, which refuses.
            if (!Server.OmniServerUnderTest.Listening(41210))
            {
                registrationService = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(BinDir, "RegistrationService.exe") + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
                // Its first line comes once its host is open: a request while the port listens but the host is still
                // opening can go unanswered.
                Assert.True(registrationService.StandardOutput.ReadLineAsync().Wait(30000));
            }
        }

        public void Dispose()
        {
            foreach (string f in SavedFiles)
            {
                if (saved.ContainsKey(f)) File.WriteAllBytes(f, saved[f]);
                else if (File.Exists(f)) File.Delete(f);
            }
            if (registrationService != null) { registrationService.Kill(); registrationService.WaitForExit(5000); }
        }

        // A server configuration as the configuration tool leaves it.
        public static JalvoVan.ServerConfiguration Configure(int port, string remotePassword = null, params string[] programs)
        {
            var cfg = new JalvoVan.ServerConfiguration();
            cfg.EndpointAddress = "http://localhost:" + port + "/";
            cfg.ClientDownloadAddress = "http://localhost:" + (port + 1) + "/";
            cfg.EnableRemoteManagement = remotePassword != null;
            cfg.RemoteManagementPassword = remotePassword == null ? "" : cfg.CreateRemoteManagementPasswordHash(remotePassword);
            foreach (string p in cfg.GetProgramFileList().ToList()) cfg.RemoveProgramFromList(p);
            foreach (string p in programs) cfg.AddProgramToList(p);
            cfg.SaveConfiguration();
            return cfg;
        }

        // How the OMNI server authenticates a device or a tool: hash of alias, device and version.
        public static JalvoVan.DeviceAuthentication Device(string alias, string deviceId)
        {
            var auth = new JalvoVan.DeviceAuthentication { Alias = alias, DeviceID = deviceId, ClientVersion = "4.20.2.0", CommunicationsVersion = "B" };
            auth.Authentication = Convert.ToBase64String(System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.Unicode.GetBytes(alias + "DRAVEVEX" + deviceId + "Omni" + auth.ClientVersion)));
            return auth;
        }

        public static OmniServerClient Client(int port) =>
            new OmniServerClient(new System.ServiceModel.BasicHttpBinding(), new System.ServiceModel.EndpointAddress("http://localhost:" + port + "/"));

        public static T Get<T>(object o, string field) => (T)Field(o.GetType(), field).GetValue(o);

        static FieldInfo Field(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f;
            }
            throw new MissingFieldException(name);
        }

        // Calls a private method of the object (a handler gets (null, EventArgs.Empty)) and lets the UI catch up.
        public static object Call(object o, string method, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (args.Length == 0 && m.GetParameters().Length == 2) args = new object[] { null, EventArgs.Empty };
            object r = m.Invoke(o, args);
            Pump();
            return r;
        }

        public static void Pump()
        {
            for (int i = 0; i < 10; i++) Application.DoEvents();
        }
    }

    // The OMNI server as the service hosts it (OmniServerThread), on the configured endpoint, until disposed.
    sealed class OmniServerHost : IDisposable
    {
        readonly SelleLio.OmniServerThread server = new SelleLio.OmniServerThread();
        readonly Thread thread;

        public OmniServerHost(int port)
        {
            thread = new Thread(server.RunThread) { IsBackground = true };
            thread.Start();
            Assert.True(TestHelpers.WaitFor(() => Server.OmniServerUnderTest.Listening(port)));
        }

        public void Dispose()
        {
            server.SignalShutdown();
            thread.Join(20000);
        }
    }

    // Closes each message box that the UI thread shows while it lives, keeping its text.
    sealed class MessageBoxes : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        System.Windows.Forms.Timer timer;

        public MessageBoxes()
        {
            TestHelpers.OnUiThread(() =>
            {
                timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName.EndsWith("MessageBoxForm")).ToList())
                    {
                        Texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                        f.Close();
                    }
                };
                timer.Start();
            });
        }

        public void Dispose() => TestHelpers.OnUiThread(() => { timer.Stop(); timer.Dispose(); });
    }
}

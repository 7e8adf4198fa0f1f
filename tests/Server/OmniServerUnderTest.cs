using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using EvneNex;
using NorsaTec.DRAVEVEXOmniClient;
using NorsaTec.ITHardwareBase;
using Xunit;

namespace Tests.Server
{
    // The OMNI server of one test: its own folder (program, logs, archive, upload tokens), configuration and ports,
    // started by one of the program's real starts in an AppDomain of its own, so that the server's singletons (the demo
    // window's device and program, the program cache, the status counts) are the test's own. The domain runs from a
    // copy of the programs (Bin), and the configuration stands where the server looks by default: beside them (the
    // Clients folder of the download page too). The program is saved as demo.itbx before the server starts. The
    // domain is stopped, not unloaded: Mono 6.8 crashes now and then in a later domain after an unload. Ports are below
    // the kernel's range for outgoing connections (32768-60999), where a client socket could hold them.
    public sealed class OmniServerUnderTest : IDisposable
    {
        public enum Start { Thread, Service, Tray }

        public static readonly string BinDir = Path.GetDirectoryName(typeof(JalvoVan.ServerConfiguration).Assembly.Location);
        public static string Odbc => Environment.GetEnvironmentVariable("OMNI_TEST_ODBC")
            ?? throw new InvalidOperationException("OMNI_TEST_ODBC (set by .ci/run) names the test PostgreSQL through ODBC");

        public readonly string Dir, Bin, ProgramFolder, DeviceFolder, ProgramFile;
        public readonly int Port;
        bool stopped;
        public readonly ServerStarter Starter;

        public OmniServerUnderTest(int port, ITProgramCore program, string advancedSettings = "", Start start = Start.Thread, Action<string> beforeStart = null)
        {
            Port = port;
            Dir = TestHelpers.NewFolder();
            ProgramFolder = Directory.CreateDirectory(Path.Combine(Dir, "srv")).FullName;
            DeviceFolder = Directory.CreateDirectory(Path.Combine(Dir, "dev")).FullName;
            ProgramFile = Path.Combine(ProgramFolder, "demo.itbx");
            string err;
            Assert.True(program.Save(ProgramFile, false, out err), err);
            Bin = Directory.CreateDirectory(Path.Combine(Dir, "bin")).FullName;
            foreach (string f in Directory.GetFiles(BinDir).Where(f => f.EndsWith(".dll") || f.EndsWith(".exe") || f.EndsWith(".config")))
                File.Copy(f, Path.Combine(Bin, Path.GetFileName(f)));
            File.WriteAllText(Path.Combine(Bin, "ITSNOmniServerConfiguration.xml"),
                "<Settings><ArchiveLogging><LogLevel>0</LogLevel><LogFilePath>" + Dir + "/logs</LogFilePath><ArchivePath>" + Dir + "/arch</ArchivePath></ArchiveLogging>" +
                "<AdvancedSettings><EndpointAddress>http://localhost:" + port + "/</EndpointAddress><ClientDownloadAddress>http://localhost:" + (port + 1) + "/</ClientDownloadAddress>" +
                "<TempUploadPath>" + Dir + "/tmp</TempUploadPath>" + advancedSettings + "</AdvancedSettings>" +
                "<ProgramList><DEMO.ITBX>" + ProgramFile + "</DEMO.ITBX></ProgramList></Settings>");
            beforeStart?.Invoke(Dir);

            AppDomain domain = AppDomain.CreateDomain("omni" + port, null, new AppDomainSetup { ApplicationBase = Bin, ConfigurationFile = Path.Combine(Bin, "ValsaRio.exe.config") });
            Starter = (ServerStarter)domain.CreateInstanceAndUnwrap(typeof(ServerStarter).Assembly.FullName, typeof(ServerStarter).FullName);
            Starter.Run(start);
            if (!TestHelpers.WaitFor(() => Listening(port)))
            {
                Dispose();
                Assert.Fail("the server does not listen on " + port + ":\n" + Log);
            }
        }

        public static bool Listening(int port)
        {
            try { using (new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }

        // The server's log (ITSN_yyyyMMdd.log), as the log viewer reads it.
        public string Log => !Directory.Exists(Path.Combine(Dir, "logs")) ? "" : string.Concat(Directory.GetFiles(Path.Combine(Dir, "logs"), "ITSN_*.log").Select(f =>
        {
            using (var r = new StreamReader(new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) return r.ReadToEnd();
        }));

        // The device: the project's client, pointed at this server by the hardware's server-address setting.
        public DRAVEVEXOmniClient Device(string alias = "Truck 1", string deviceId = "DEV-1")
        {
            ITHardwareBase.GlobalHardware = new TestHardware { OMNIServerAddress = "127.0.0.1:" + Port, DeviceAlias = alias, DeviceUniqueID = deviceId, ITBDirectory = DeviceFolder };
            return new DRAVEVEXOmniClient();
        }

        // The script engine of the program as the device runs it (the client's calls take it).
        public static TalnoVik.TalnoVik Engine(ITProgramCore program)
        {
            var eng = new TalnoVik.TalnoVik();
            eng.Reset("", new TalnoVik.VariableList(), program, null, null, null);
            return eng;
        }

        // The program as the device has it after a load, from the device folder.
        public ITProgramCore DeviceProgram()
        {
            string file = Path.Combine(DeviceFolder, "demo.itbx");
            if (!File.Exists(file)) File.Copy(ProgramFile, file);
            var p = new ITProgramCore();
            Assert.True(p.Load(file, false));
            return p;
        }

        public void Dispose()
        {
            if (stopped) return;
            stopped = true;
            Starter.Stop();
            bool closed = TestHelpers.WaitFor(() => !Listening(Port));
            try { Directory.Delete(Bin, true); } catch (IOException) { }
            Assert.True(closed, "the server stops listening");
        }
    }

    // A device whose clock can be set: it keeps the time it was given.
    class TestHardware : ITHardwareBase
    {
        public DateTime Clock = DateTime.MinValue;
        internal override bool SetClock(DateTime dtClock) { Clock = dtClock; return true; }
    }

    // Runs in the server's AppDomain: starts the server the way the chosen program does, and stops it.
    public class ServerStarter : MarshalByRefObject
    {
        SelleLio.OmniServerThread server;
        NordeDex.DRAVEVEXOmniServerService service;
        ITSNOmniSvr.frmMain tray;

        public void Run(OmniServerUnderTest.Start start)
        {
            switch (start)
            {
                case OmniServerUnderTest.Start.Thread:
                    // What both starts do first: prepare the upload folder, then run the host on its own thread.
                    Assert.True(new JalvoVan.ServerConfiguration().InitializeTempUploadPath());
                    server = new SelleLio.OmniServerThread();
                    new Thread(server.RunThread) { IsBackground = true }.Start();
                    break;
                case OmniServerUnderTest.Start.Service:
                    service = new NordeDex.DRAVEVEXOmniServerService();
                    service.ManualStart(new string[0]);
                    break;
                case OmniServerUnderTest.Start.Tray:
                    var shown = new ManualResetEvent(false);
                    var ui = new Thread(() =>
                    {
                        tray = new ITSNOmniSvr.frmMain();
                        tray.Shown += (s, e) => shown.Set();
                        Application.Run(tray);
                    }) { IsBackground = true };
                    ui.SetApartmentState(ApartmentState.STA);
                    ui.Start();
                    Assert.True(shown.WaitOne(60000));
                    break;
            }
        }

        // The tray program's status grid: one "program|connections|last alias" line per row.
        public string[] TrayGrid()
        {
            return (string[])tray.Invoke(new Func<string[]>(() =>
            {
                var data = (System.Data.DataTable)((DevExpress.XtraGrid.GridControl)typeof(ITSNOmniSvr.frmMain)
                    .GetField("gcData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(tray)).DataSource;
                return data?.Rows.Cast<System.Data.DataRow>().Select(r => r["ProgramName"] + "|" + r["Connections"] + "|" + r["LastAlias"]).ToArray() ?? new string[0];
            }));
        }

        public void Stop()
        {
            if (server != null) server.SignalShutdown();
            if (service != null) service.Stop();
            if (tray != null)
            {
                // The tray program's shutdown once its question is answered Yes.
                tray.Invoke(new Action(() =>
                {
                    typeof(ITSNOmniSvr.frmMain).GetField("_bAllowClose", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(tray, true);
                    tray.Close();
                }));
            }
        }
    }
}

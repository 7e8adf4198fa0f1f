using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using EvneNex;
using NorsaTec.ITHardwareBase;
using Xunit;
using static Tests.Server.OmniServerUnderTest;

namespace Tests.Server
{
    // The device's small questions to the server (program and server versions, the clock, a SQL value), the client
    // update for its terminal type and the download page of the device installers.
    public class RemoteCallsTests
    {
        [Fact]
        public void VersionsClockAndSqlAnswerTheDevice()
        {
            var p = new ITProgramCore();
            p.ITBVersion.DesignValue = "3.4";
            using (var server = new OmniServerUnderTest(31550, p))
            {
                var device = server.Device();
                var eng = Engine(server.DeviceProgram());
                Assert.Equal("3.4", device.RemoteGetITBVersion(eng, "demo.itbx"));
                Assert.Equal(typeof(SelleLio.OmniServer).Assembly.GetName().Version.ToString(), device.RemoteGetOmniServerVersion(eng));
                Assert.Equal("1", device.RemoteSetClock(eng));
                Assert.InRange(((TestHardware)ITHardwareBase.GlobalHardware).Clock, DateTime.Now.AddMinutes(-1), DateTime.Now);
                Assert.Equal("42", device.RemoteSQL(eng, Odbc, "SELECT 40 + 2"));
            }
        }

        [Fact]
        public void ServerLogsTheTerminalTypeOfTheDevice()
        {
            using (var server = new OmniServerUnderTest(31554, new ITProgramCore()))
            {
                var device = server.Device();
                ITHardwareBase.GlobalHardware.TerminalID = 18;
                device.RemoteGetOmniServerVersion(Engine(server.DeviceProgram()));
                Assert.Contains(",Truck 1,18,", server.Log);
            }
        }

        [Fact]
        public void DeviceCallsPostNothingToTheCallingThreadsSynchronizationContext()
        {
            using (var server = new OmniServerUnderTest(31556, new ITProgramCore()))
            {
                var device = server.Device();
                var eng = Engine(server.DeviceProgram());
                Assert.Equal(0, PostsDuringCalls(() => device.RemoteGetOmniServerVersion(eng)));
            }
        }

        // Mono 6.8's HttpWebRequest posts a synchronous call's continuations to the calling thread's synchronization
        // context when it loses a race with its connection's scheduler, as it often does on a busy machine; a window's
        // thread, which waits for the call, never runs them, and the call waits out its timeout. Makes the call 60
        // times on a thread whose context counts what is posted to it (and runs it on the pool), every processor busy.
        internal static int PostsDuringCalls(Action call)
        {
            var counter = new CountingContext();
            bool stop = false;
            var busy = Enumerable.Range(0, Environment.ProcessorCount).Select(i => new Thread(() => { while (!Volatile.Read(ref stop)) { } }) { IsBackground = true }).ToList();
            busy.ForEach(t => t.Start());
            SynchronizationContext before = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(counter);
            try
            {
                for (int i = 0; i < 60; i++) call();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(before);
                Volatile.Write(ref stop, true);
            }
            return counter.Posts;
        }

        sealed class CountingContext : SynchronizationContext
        {
            public int Posts;

            public override void Post(SendOrPostCallback d, object state)
            {
                Interlocked.Increment(ref Posts);
                ThreadPool.QueueUserWorkItem(_ => d(state));
            }
        }

        [Fact]
        public void ClientUpdateAndDownloadPageServeTheInstallerOfATerminalType()
        {
            byte[] installer = { 1, 2, 3, 4, 5 };
            using (var server = new OmniServerUnderTest(31552, new ITProgramCore(), "<ForceClientUpdate>true</ForceClientUpdate>", beforeStart: dir =>
            {
                // A device client as it is installed beside the server: its folder under Clients with ClientConfig.cfgx.
                string client = Directory.CreateDirectory(Path.Combine(dir, "bin", "Clients", "Scanner")).FullName;
                File.WriteAllText(Path.Combine(client, "ClientConfig.cfgx"), "<Clients><Device><Name>Scanner X</Name><DeviceType>7</DeviceType><InstallFile>scanner.cab</InstallFile></Device></Clients>");
                File.WriteAllBytes(Path.Combine(client, "scanner.cab"), installer);
            }))
            {
                string file;
                Assert.Equal(ITHardwareBase.OmniUpdateClientReturn.UpdateNeeded, server.Device().OmniUpdateClient(null, 7, out file, null, null));
                Assert.Equal("scanner.cab", file);
                Assert.Equal(installer, File.ReadAllBytes(Path.Combine(server.DeviceFolder, "scanner.cab")));
                Assert.Empty(Directory.GetDirectories(Path.Combine(server.Dir, "tmp", "ITSNTempUpload")));

                using (var web = new WebClient())
                {
                    Assert.Contains("Scanner X", web.DownloadString("http://127.0.0.1:31553/"));
                    Assert.Equal(installer, web.DownloadData("http://127.0.0.1:31553/7"));
                }
            }
        }
    }
}

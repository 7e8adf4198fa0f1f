using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using EvneNex;
using EvneNex.Elements;
using Ionic.Zip;
using Tests.Server;
using Xunit;

namespace Tests.PCClient
{
    // The PC client with the OMNI server (OmniServerUnderTest) at its settings' server address: a program's scripts
    // send the records, load a program and update the client.
    public class PCClientServerTests
    {
        // The records go to a text file beside the server's program (the default download).
        static string Program(string dir, string file, string script) =>
            PC.Program(dir, file, "PC Demo", more: (prog, p) =>
            {
                ((ITInput)p.listElements.GetElementByName("Name")).AllowBlank.DesignValue = true;
                PC.Add(p, ITElement.ElementTypes.ActionButton, "Go", 180).ClickedEvent.PropertyScript = script;
            });

        [Fact]
        public void SendsCollectedDataToTheServer()
        {
            string dir = TestHelpers.NewFolder();
            string file = Program(dir, "demo.itbx", "OmniSendCollectedData()");
            var program = new ITProgramCore();
            Assert.True(program.Load(file, false));
            using (var server = new OmniServerUnderTest(31570, program))
            {
                using (new PC.Settings(dir, server: "127.0.0.1:31570")) PC.Run(file, null, "Save", "Go");
                Assert.Contains("Desk1", File.ReadAllText(Path.Combine(server.ProgramFolder, "demo.txt")));
            }
        }

        [Fact]
        public void LoadsAProgramFromTheServer()
        {
            string dir = TestHelpers.NewFolder();
            string file = Program(dir, "start.itbx", "OmniLoadProgram(\"demo.itbx\")");
            var served = new ITProgramCore();
            served.ProgramName.DesignValue = "Served";
            using (var server = new OmniServerUnderTest(31572, served))
            {
                using (new PC.Settings(dir, server: "127.0.0.1:31572")) PC.Run(file, null, "Go");
                Assert.Equal(File.ReadAllBytes(server.ProgramFile), File.ReadAllBytes(Path.Combine(dir, "demo.itbx")));
            }
        }

        // The client runs from a folder of its own (the updater unzips over it), in a child process whose small
        // start answers the client's message boxes and runs SolriNex's Program.Main; the program asks for the update
        // once shown. The server's PC client zip holds the updater and a newer SolriNex.exe that notes the arguments
        // it is restarted with.
        [Fact]
        public void UpdateUnzipsTheServersClientZipAndRestartsTheClient()
        {
            string dir = TestHelpers.NewFolder();
            string client = Directory.CreateDirectory(Path.Combine(dir, "client")).FullName;
            foreach (string f in Directory.GetFiles(OmniServerUnderTest.BinDir).Where(f => f.EndsWith(".dll") || f.EndsWith(".exe") || f.EndsWith(".config")))
                File.Copy(f, Path.Combine(client, Path.GetFileName(f)));
            string newer = Path.Combine(Directory.CreateDirectory(Path.Combine(dir, "newer")).FullName, "SolriNex.exe");
            TestHelpers.CompileExe("class C{static void Main(string[] a){System.IO.File.WriteAllText(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory,\"started.txt\"),string.Join(\" \",a));}}", newer);
            var start = new CompilerParameters(new[] { "System.dll", "System.Windows.Forms.dll" }) { GenerateExecutable = true, OutputAssembly = Path.Combine(client, "start.exe") };
            CompilerResults r = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(start, @"using System; using System.IO; using System.Reflection; using System.Windows.Forms;
class Start {
  [STAThread] static void Main(string[] a) {
    var t = new Timer { Interval = 200 };
    t.Tick += delegate { foreach (Form f in Application.OpenForms) if (f.GetType().Name == ""MessageBoxForm"") foreach (Control c in f.Controls) if (c is Button) { ((Button)c).PerformClick(); return; } };
    t.Start();
    Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ""SolriNex.exe"")).GetType(""SolriNex.Program"").GetMethod(""Main"", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { a });
  }
}");
            Assert.False(r.Errors.HasErrors, r.Errors.Count > 0 ? r.Errors[0].ToString() : "");
            // The program folder is not the client's: the updater is put and started there, and takes DotNetZip from the client's folder.
            string progs = Directory.CreateDirectory(Path.Combine(dir, "progs")).FullName;
            PC.Program(progs, "upd.itbx", "Update", more: (prog, p) => p.AfterDisplayScript.PropertyScript = "OmniUpdateClient()");
            using (var server = new OmniServerUnderTest(31574, new ITProgramCore(), "<ForceClientUpdate>true</ForceClientUpdate>", beforeStart: d =>
            {
                using (var zip = new ZipFile())
                {
                    zip.AddFile(Path.Combine(OmniServerUnderTest.BinDir, "PCClientUpdater.exe"), "");
                    zip.AddFile(newer, "");
                    zip.Save(Path.Combine(Directory.CreateDirectory(Path.Combine(d, "bin", "Clients", "PCClient")).FullName, "PCClient.zip"));
                }
            }))
            using (new PC.Settings(progs, server: "127.0.0.1:31574"))
            using (Process proc = Process.Start(new ProcessStartInfo("mono", "start.exe upd.itbx") { WorkingDirectory = client, UseShellExecute = false }))
            {
                bool restarted = TestHelpers.WaitFor(() => File.Exists(Path.Combine(client, "started.txt")), 60000);
                bool ended = proc.WaitForExit(10000);
                if (!ended) proc.Kill();
                Assert.True(restarted, server.Log);
                Assert.True(ended, "the updater ends the running client");
            }
            Assert.Equal("/C upd.itbx", File.ReadAllText(Path.Combine(client, "started.txt")));
            Assert.False(File.Exists(Path.Combine(progs, "PCClient.zip")));
        }
    }
}

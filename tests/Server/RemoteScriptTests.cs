/*
 * Builds a program with two C# remote scripts and, before the server starts, puts a script file
 * and a compiled library into the server's program folder (srv). One device then makes four kinds
 * of remote call through the client, and each answer is checked. The scripts read ITBXFullPath,
 * and the expected answers show that the server fills it with the path of demo.itbx.
 */
using System.CodeDom.Compiler;
using System.IO;
using EvneNex;
using EvneNex.RemoteScripts;
using Xunit;
using static Tests.Server.OmniServerUnderTest;

namespace Tests.Server
{
    // A device has the server run code for it: a function of the program's remote script (C#, compiled by Mono's
    // CodeDom), a function of a script file beside the program, a function whose result is a file sent back, and a
    // method of an assembly beside the program.
    public class RemoteScriptTests
    {
        /// <summary>
        /// Wraps a script's text in a C# remote script, calling GetScriptName only after the text
        /// is set, before the script goes into a program.
        /// </summary>
        static ITRemoteScript CSharp(string script)
        {
            var rs = new ITRemoteScript(ITGlobalEnums.ScriptLanguage.CSharp);
            rs.RemoteScript.PropertyScript = script;
            rs.GetScriptName();
            return rs;
        }

        [Fact]
        public void ScriptsScriptFilesAndAssembliesRunOnTheServer()
        {
            var p = new ITProgramCore();
            // Lines end in bare carriage returns, and Greet yields "Hello Bob from demo.itbx" only
            // if ITBXFullPath ends in the program's file name.
            p.listRemoteScripts.Add(CSharp("using System;\r\rclass OmniServerScript\r{\r\tpublic string ITBXFullPath = \"\";\r\r\tpublic string Greet(string who)\r\t{\r\t\treturn \"Hello \" + who + \" from \" + System.IO.Path.GetFileName(ITBXFullPath);\r\t}\r}\r"));
            // Report writes its text to report.txt in the program's folder and returns that path,
            // so the server has a file to send back.
            p.listRemoteScripts.Add(CSharp("class OmniServerScript { public string ITBXFullPath = \"\"; public string Report(string text) { string f = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(ITBXFullPath), \"report.txt\"); System.IO.File.WriteAllText(f, text); return f; } }"));
            using (var server = new OmniServerUnderTest(31540, p, beforeStart: dir =>
            {
                // tools.cs stands in srv beside demo.itbx, the program that the script-file call
                // names.
                File.WriteAllText(Path.Combine(dir, "srv", "tools.cs"), "class OmniServerScript { public string Twice(string s) { return s + s; } }");
                CompilerResults lib = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(new CompilerParameters { OutputAssembly = Path.Combine(dir, "srv", "Lib.dll") },
                    "namespace Lib { public class Tools { public string Echo(string s) { return \"echo \" + s; } } }");
                // A compile error fails the test here rather than later, inside the assembly call.
                Assert.False(lib.Errors.HasErrors);
            }))
            {
                var device = server.Device();
                var eng = Engine(server.DeviceProgram());
                Assert.Equal("Hello Bob from demo.itbx", device.RemoteScript(eng, "Greet", new[] { "Bob" }));
                Assert.Equal("abab", device.RemoteScriptFile(eng, "demo.itbx", "tools.cs", "Twice", new[] { "ab" }));
                // The call answers "1", and the file's content arrives in the device folder under
                // the device's name, report_here.txt.
                Assert.Equal("1", device.RemoteScriptReturnFile(eng, "report_here.txt", "Report", new[] { "42 boxes" }));
                Assert.Equal("42 boxes", File.ReadAllText(Path.Combine(server.DeviceFolder, "report_here.txt")));
                // The method is named by namespace, class and method together.
                Assert.Equal("echo x", device.RemoteAssemblyCall(eng, "Lib.dll", "Lib.Tools.Echo", new[] { "x" }));
            }
        }
    }
}

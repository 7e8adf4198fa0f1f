using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace PCClientUpdater
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // The client starts the updater from its program folder, which need not hold the client's libraries
            // (DotNetZip): they are read from the client's folder, into memory so that the unzip may overwrite them.
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                string file = args.Length > 0 ? Path.Combine(Path.GetDirectoryName(args[0].Trim('"')), new AssemblyName(e.Name).Name + ".dll") : "";
                return File.Exists(file) ? Assembly.Load(File.ReadAllBytes(file)) : null;
            };
            Application.Run(new frmMain(args));
        }
    }
}

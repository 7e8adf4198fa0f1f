using System;
using System.IO;
using System.Reflection;

namespace JalvoVan
{
    /// <summary>
    /// AssemblyResolve handler shared by the programs. A reference that the loader cannot bind
    /// (for example another version than the one built against) is answered with an assembly of
    /// the same simple name that is already loaded, or else one found beside the program.
    /// </summary>
    public static class AssemblyResolver
    {
        public static Assembly AssemblyResolve(ResolveEventArgs args)
        {
            string strName = new AssemblyName(args.Name).Name;

            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (String.Compare(asm.GetName().Name, strName, StringComparison.OrdinalIgnoreCase) == 0)
                    return asm;
            }

            foreach (string strExt in new string[] { ".dll", ".exe" })
            {
                string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strName + strExt);
                if (File.Exists(strPath))
                    return Assembly.LoadFrom(strPath);
            }

            return null;
        }
    }
}

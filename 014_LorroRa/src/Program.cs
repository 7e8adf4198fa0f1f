/*
 * Sets up process-wide handling and then runs the main form. It installs an assembly-resolve hook
 * and routes unhandled exceptions to NorsaTec.ErrorLogging, registers the DevExpress bonus skins
 * and form skinning, and then runs the message loop on frmMain.
 */
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

using JalvoVan;

namespace LorroRa
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
            // ThrowException mode stops the message loop from catching UI-thread exceptions, so
            // they propagate to the AppDomain UnhandledException handler.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Application.ThreadException += Application_ThreadException;

            DevExpress.UserSkins.BonusSkins.Register();
            DevExpress.Skins.SkinManager.EnableFormSkins();

            // Both rendering settings must be applied before any window is created. frmMain is
            // only constructed after them, as the argument to Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }

        static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            return AssemblyResolver.AssemblyResolve(args);
        }

        [HandleProcessCorruptedStateExceptions]
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            NorsaTec.ErrorLogging.LogException(e.Exception);
        }

        [HandleProcessCorruptedStateExceptions]
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception, because other languages can throw any
            // object. Such an object is wrapped using its ToString text so that the logger still
            // gets an Exception.
            Exception _ex = e.ExceptionObject as Exception;
            if (_ex == null)
                _ex = new Exception(e.ExceptionObject.ToString());

            NorsaTec.ErrorLogging.LogException(_ex);
        }
    }
}

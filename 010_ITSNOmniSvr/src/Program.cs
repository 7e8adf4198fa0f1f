/*
 * Starts the WinForms server window after installing process-wide hooks: an assembly resolve
 * handler and two unhandled-exception handlers that log through LogActivity. Main registers every
 * hook before calling StartProgram, which sets up skins and visual styles and then blocks in
 * Application.Run until frmMain closes.
 */
using System;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using DevExpress.Skins;
using DevExpress.UserSkins;
using System.Threading;
using System.Reflection;
using JalvoVan;
using ZalnoLor;

namespace ITSNOmniSvr
{
    using DeviceAuthentication = JalvoVan.DeviceAuthentication;

    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Registered before StartProgram runs, so assemblies that StartProgram and frmMain
            // reference can already be located through AssemblyResolver when they are first
            // loaded.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
            // CatchException mode sends UI-thread exceptions to the ThreadException event rather than
            // the AppDomain handler.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            // Keeping the DevExpress calls in a separate method means they are compiled only after
            // the resolve handler above is in place.
            StartProgram();
        }

        private static void StartProgram()
        {
            BonusSkins.Register();
            SkinManager.EnableFormSkins();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new frmMain());
        }

        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Whatever AssemblyResolver returns, including null, is handed straight back to the
            // runtime.
            return AssemblyResolver.AssemblyResolve(args);
        }

        [HandleProcessCorruptedStateExceptions]
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            var cfg = new ServerConfiguration();
            // Logs the message and returns without rethrowing, so with CatchException mode the
            // message loop carries on after a UI-thread exception.
            LogActivity.LogEvent(new DeviceAuthentication(), cfg, LogActivity.LogEntryType.Error, ZalnoLor.LogEntryID.LogEntryIDs.GeneralUnexpectedException,
                "Application_ThreadException: " + e.Exception.Message);
        }

        [HandleProcessCorruptedStateExceptions]
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object and need not be an Exception, so a non-Exception
            // value is wrapped using its ToString text to give a Message to log.
            var exception = e.ExceptionObject as Exception;
            if (exception == null)
            {
                exception = new Exception(e.ExceptionObject.ToString());
            }

            var cfg = new ServerConfiguration();
            LogActivity.LogEvent(new DeviceAuthentication(), cfg, LogActivity.LogEntryType.Error, ZalnoLor.LogEntryID.LogEntryIDs.GeneralUnexpectedException,
                "CurrentDomain_UnhandledException: " + exception.Message);
        }
    }
}

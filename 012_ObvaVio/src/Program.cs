/*
 * Starts the Windows Forms application. Main first attaches an assembly-resolution hook and two
 * global exception loggers, then StartProgram registers and applies the DevExpress skins and runs
 * the main form with the command-line arguments. Because the handlers are attached before
 * StartProgram runs, failures while loading the form or its libraries can reach the logger.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;

using JalvoVan;
using NorsaTec;

using DevExpress.LookAndFeel;

namespace ObvaVio
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // DevExpress types are referenced only from StartProgram, so they are bound when that
            // method is first compiled, which is after this hook is in place to resolve them
            // through AssemblyResolver.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
            // In this mode the Windows Forms message loop does not catch UI-thread exceptions, so
            // they propagate to the AppDomain handler below.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);

            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Application.ThreadException += Application_ThreadException;

            StartProgram(args);
        }
        private static void StartProgram(string[] args)
        {
            DevExpress.UserSkins.BonusSkins.Register();
            DevExpress.Skins.SkinManager.EnableFormSkins();

            UserLookAndFeel.Default.SetSkinStyle("DevExpress Style");

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain(args));
        }
        static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            return AssemblyResolver.AssemblyResolve(args);
        }
        //Global application exception handler
        [HandleProcessCorruptedStateExceptions]
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            NorsaTec.ErrorLogging.LogException(e.Exception);
        }

        //Global application exception handler
        [HandleProcessCorruptedStateExceptions]
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception, so any other value is wrapped, using its
            // text as the message, so that the logger always receives an Exception.
            Exception _ex = e.ExceptionObject as Exception;
            if (_ex == null)
                _ex = new Exception(e.ExceptionObject.ToString());

            NorsaTec.ErrorLogging.LogException(_ex);
        }
   }
}

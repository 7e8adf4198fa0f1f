using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using NorsaTec;
using JalvoVan;

namespace ObvaVio {
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            // Need this fix for OmniAdmin not being able to find the ConfigUtility.dll file when compiled with OmniAdmin CPM/CSM
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;

            // Catches exception in thread
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            // With ThrowException set, UI thread errors are not routed to ThreadException. They
            // reach this handler instead.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Application.ThreadException += Application_ThreadException;

            StartProgram();
        }

        /// <summary>
        /// Contain the normal application code.  This just avoids the need for a try/catch at this layer.
        /// </summary>
        private static void StartProgram() {
            // Bonus skins must be registered and form skinning enabled before any form is created,
            // or the saved theme name may not resolve.
            BonusSkins.Register();
            DevExpress.Skins.SkinManager.EnableFormSkins();
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("DevExpress Style");

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ObvaVio.frmMain());
        }

        /// <summary>
        /// Hooked first in Main so that referenced libraries can be located before any of their
        /// types load.
        /// </summary>
        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args) {
            return AssemblyResolver.AssemblyResolve(args);
        }

        /// <summary>
        /// This attribute lets corrupted-state exceptions reach this logger on .NET 4 and later.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e) {
            ErrorLogging.LogException(e.Exception);
        }
        [HandleProcessCorruptedStateExceptions]
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e) {
            // ExceptionObject can be a non-Exception object thrown from other languages, so it is
            // wrapped to keep logging uniform.
            Exception ExceptionObj = e.ExceptionObject as Exception;
            if (ExceptionObj == null)
                ExceptionObj = new Exception(e.ExceptionObject.ToString());
            ErrorLogging.LogException(ExceptionObj);
        }
    }
}

/*
 * Starts the designer. Run asks PrimaryAppDomainManager for a primary application domain; if one
 * is returned, it stores the command line there as domain data and runs Run again inside it. When
 * no domain is returned, the current domain is used: assembly-resolve and error handlers are
 * hooked, and the main form starts with the arguments read back from domain data. GlobalCore holds
 * process-wide state shared by the forms, such as the open program, the selected prompt, the main
 * form and the error-reporting switches.
 */
using System;
using System.Threading;
using System.Runtime.ExceptionServices;
using System.Runtime.Remoting;

using System.Windows.Forms;

using EvneNex;
using JalvoVan;

namespace ValsaRio
{
    public static class GlobalCore
    {        
        /// <summary>
        /// A static field initializer, so a program object exists as soon as GlobalCore is first
        /// used.
        /// </summary>
        public static ITProgramCore Program = new ITProgramCore();
        public static EvneNex.Prompts.ITPrompt SelectedPrompt = null;

        /// <summary>
        /// Null until assigned elsewhere; callers such as the hardware simulator check for null
        /// before using it.
        /// </summary>
        public static frmMain MainForm = null;

        public static bool ErrorReportingSendToFogbugz = true;
        public static bool ErrorReportingWriteLogfile = true;
        public static bool ErrorReportingShowPopup = false;
        public static bool ErrorReportingGatherMachineName = true;

        //
        // Set the default language for ITS Designer
        //
        public static string CurrentLanguage = "";

        // --------------- Function Button Image Supporting Methods -------------- 
        public static int GetFunctionButtonImageIndex( ITProperty prop )
        {
            // Index 0 means no image and 1 a function image; only a script with non-whitespace
            // text counts, so "   " still gives 0.
            int imageindex = 0;  //Default to "no image"
            if ( prop.PropertyScript != null && prop.PropertyScript.Trim().Length > 0 ) 
            {
                imageindex = 1;  //Function Image
            }

            return imageindex;
        }
    }

    static class Program
    {
        // Store command line arguments in a static field for start up.
        static string[] _args;

        [STAThread]
        static void Main(string[] args)
        {
            // Kept in a static field because DoCallBack takes a parameterless delegate, so Run
            // cannot receive the arguments directly.
            _args = args;
            Run();
        }

        static void Run()
        {
            AppDomain primaryDomain = PrimaryAppDomainManager.CreateInitialDomain(
               "PrimaryDomain", null, null);
            if (primaryDomain == null)
            {
                AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                Application.ThreadException += Application_ThreadException;
                StartProgram(AppDomain.CurrentDomain.GetData("args") as string[]);
            }
            else
            {
                primaryDomain.SetData("args", _args);
                // Run executes again in the primary domain, and StartProgram reads there the
                // arguments stored just above.
                primaryDomain.DoCallBack(Run);
            }
        }

        static void StartProgram( string[] args )
        {
            // Skins are registered before any form is created, so the main form is built with
            // them.
            DevExpress.UserSkins.BonusSkins.Register();
            DevExpress.Skins.SkinManager.EnableFormSkins();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault( false );

            Application.Run(new frmMain(args));
        }

        static System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            return AssemblyResolver.AssemblyResolve(args);
        }

        [HandleProcessCorruptedStateExceptions]
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ReportErrors.ErrorReport("Application_ThreadException", e.Exception);
        }

        [HandleProcessCorruptedStateExceptions]
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception, so other objects are wrapped using their
            // ToString text; this handler only writes to the log file, while the thread-exception
            // handler uses the full error report.
            Exception exc = e.ExceptionObject as Exception;
            if (exc is null)
                exc = new Exception(e.ExceptionObject.ToString());
            ReportErrors.ErrorReportToLogFileOnly("CurrentDomain_UnhandledException", exc);
        }
    }
}

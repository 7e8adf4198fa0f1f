/*
 * Starts either the skinned main window or, when arguments are given, a one-shot command-line
 * action. The actions install, uninstall, start or stop the service, set its startup mode, or
 * register or unregister a serial. An assembly resolve handler is attached first so dependent
 * assemblies can be located through AssemblyResolver. Only the first argument is read, matched by
 * case-insensitive prefix.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using NorsaTec;
using System.Resources;
using System.ServiceProcess;
using DevExpress.Skins;
using DevExpress.UserSkins;
using FenreDor;
using ConfigUtilityLib;
using NorviVo.Properties;
using System.Reflection;
using JalvoVan;

namespace NorviVo
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // This is attached before StartProgram runs, because that method references DevExpress
            // and other libraries whose loading may need the resolver. Keeping that work out of
            // Main puts the handler in place before those references are first bound.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);

            StartProgram(args);
        }

        static void StartProgram(string[] args)
        {
            if (args.Length == 0)
            {
                // Skins and visual styles are set up before the first form is built.
                // SetCompatibleTextRenderingDefault in particular must run before any window is
                // created.
                BonusSkins.Register();
                SkinManager.EnableFormSkins();
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new frmMain());
            }
            else
            {
                CommandLineProcessing(args);
            }
        }

        static System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            return AssemblyResolver.AssemblyResolve(args);
        }

        static void CommandLineProcessing(string[] args)
        {
            try
            {
                if (args.Length > 0)
                {
                    // Prefix matching means extra characters after a command still match, so
                    // "/installnow" runs /INSTALL. An unrecognised first argument does nothing.
                    if (args[0].StartsWith("/INSTALL", StringComparison.CurrentCultureIgnoreCase))
                    {
                        ServiceUtils.InstallService(false);
                    }
                    else if (args[0].StartsWith("/UNINSTALL", StringComparison.CurrentCultureIgnoreCase))
                    {
                        ServiceUtils.InstallService(true);
                    }
                    else if (args[0].StartsWith("/STARTSERVICE", StringComparison.CurrentCultureIgnoreCase))
                    {
                        ServiceUtils.StartService(true);
                    }
                    else if (args[0].StartsWith("/STOPSERVICE", StringComparison.CurrentCultureIgnoreCase))
                    {
                        ServiceUtils.StartService(false);
                    }
                    else if (args[0].StartsWith("/STARTUPMODE", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // For "/STARTUPMODE:2" the split gives ["/STARTUPMODE", "2"] and 2 is
                        // passed on. Without a colon nothing happens, and anything after a second
                        // colon is ignored.
                        string[] parts = args[0].Split(new char[] { ':' });
                        if (parts.Length > 1)
                        {
                            ServiceUtils.SetStartupMode(GlobalHelpers.SafeInt(parts[1]));
                        }
                    }
                    else if (args[0].StartsWith("/REGISTERSERIAL", StringComparison.CurrentCultureIgnoreCase))
                    {
                        try
                        {
                            clsRegistrationType.RegistrationTypes[] regTypes = new clsRegistrationType.RegistrationTypes[1]
                                        { clsRegistrationType.RegistrationTypes.PriroVo4TerminalPack };
                            using (frmRegistrationWizard frmRegWizard = new frmRegistrationWizard(regTypes, true))
                            {
                                frmRegWizard.ShowDialog();
                            }
                        }
                        catch (Exception ex)
                        {
                            XtraMessageBox.Show("Error: " + ex.Message, "Error");
                        }
                    }
                    else if (args[0].StartsWith("/UNREGISTERSERIAL", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // The serial is the text between the first and second colon, so
                        // "/UNREGISTERSERIAL:ABC" unregisters ABC, and a serial containing ':'
                        // would be cut short. Without a colon nothing runs.
                        string[] parts = args[0].Split(new char[] { ':' });
                        if (parts.Length > 1)
                        {
                            SplashScreenManager.ShowForm(typeof(frmRegistrationWaitForm));
                            try
                            {
                                string strErrorMessage = "";
                                if (!UnregisterSerial.UnregisterSerialNumber(parts[1], out strErrorMessage))
                                {
                                    // The wait form is closed before the error box so it does not
                                    // stay over it. Success shows no message at all.
                                    SplashScreenManager.CloseForm();
                                    XtraMessageBox.Show(strErrorMessage, "Unregistration Error");
                                }
                            }
                            catch { }
                            try
                            {
                                // Closes the wait form on the success path. The call is wrapped
                                // because on failure the form has already been closed above.
                                SplashScreenManager.CloseForm();
                            }
                            catch { }
                        }
                    }
                    return;
                }
            }
            catch (System.Exception) { }
        }
    }
}

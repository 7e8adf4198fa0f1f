/*
 * Serves as the process entry point. It hooks assembly resolution and unhandled-exception logging
 * on the current AppDomain, then hands one DRAVEVEXOmniServerService to ServiceBase.Run, which
 * blocks while the service control manager drives it. Unhandled exceptions are logged as errors
 * with their message.
 */
using ZalnoLor;
using JalvoVan;
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.ServiceProcess;

namespace NordeDex
{
    using DeviceAuthentication = JalvoVan.DeviceAuthentication;

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            // Both handlers are attached before StartProgram runs, so any assembly load or
            // unhandled exception while building and running the service reaches them.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            StartProgram();
        }
        
        static private void StartProgram() 
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[]
            {
                new DRAVEVEXOmniServerService()
            };
            ServiceBase.Run(ServicesToRun);
        }

        static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            return AssemblyResolver.AssemblyResolve(args);
        }

        /// <summary>
        /// This attribute lets the handler also receive corrupted-state exceptions such as access
        /// violations, which .NET Framework otherwise keeps from managed handlers.
        /// </summary>
        [HandleProcessCorruptedStateExceptions] 
        static private void CurrentDomain_UnhandledException(Object sender, UnhandledExceptionEventArgs e)
        {
            Exception ExceptionObject;
            ServerConfiguration Settings;

            // Log the exception and terminate.  Parent .NET thread classes should handle exceptions (to avoid
            // abandoning threads) but something unexpected has occurred.
            ExceptionObject = e.ExceptionObject as Exception;
            // A thrown object need not derive from Exception, so it is wrapped using its ToString
            // text to give the log a message.
            if (ExceptionObject == null)
            {
                // not an exception?
                ExceptionObject = new Exception(e.ExceptionObject.ToString());
            }

            Settings = new ServerConfiguration();

            LogActivity.LogEvent(new DeviceAuthentication(), Settings, LogActivity.LogEntryType.Error, LogEntryID.LogEntryIDs.GeneralUnexpectedException, "CurrentDomain_UnhandledException: " + ExceptionObject.Message);
        }
    }
}

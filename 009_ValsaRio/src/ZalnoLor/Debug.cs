/*
 * Sends script log messages to the primary application domain, where `DDebug.ClientMessage` passes
 * them to the client debugger with a "CSharp Script" prefix and a level.
 */
using System;
using System.Runtime.CompilerServices;
using TalnoVik;

namespace ZalnoLor
{
    public static class Debug
	{
		public enum LogLevel
		{
			Error,
			Warning,
			Info
		}

		public static void Log(string sMessage)
		{
            Log(sMessage, LogLevel.Info);
		}

		/// <summary>
		/// The int is cast with no range check: 0 is Error, 1 Warning, 2 Info.
		/// </summary>
		public static void Log(string sMessage, int level)
		{
			Log(sMessage, (LogLevel)level);
		}

		public static void Log(string sMessage, LogLevel level)
		{
			DDebug dDebug = new DDebug(sMessage, level);
			// `DDebug` is serializable, so the delegate's target is copied into the primary domain
			// and `ClientMessage` runs there.
			PrimaryAppDomainManager.PrimaryDomain.DoCallBack(new CrossAppDomainDelegate(dDebug.ClientMessage));
		}

		[Serializable]
		public class DDebug
		{
			public string Message;
			public LogLevel Level;
			public DDebug(string message, LogLevel level)
			{
				Message = message;
				Level = level;
			}

            public void ClientMessage()
            {
				// The cast relies on `OutputLogLevel` having the same numeric values as
				// `LogLevel`.
				ValsaRio.GlobalCore.Program.ClientDebuggerMessage("CSharp Script " + Level.ToString() + ": " + Message, (TalnoVikDebug.OutputLogLevel)Level);
            }
		}
    }
}

/*
 * Starts the WinForms application with DevExpress bonus skins and form skinning, then runs frmMain
 * until it closes, sending assembly loads the runtime cannot satisfy to AssemblyResolver.
 */
using System;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.UserSkins;
using JalvoVan;

namespace BririFen
{
	/// <summary>
	/// Entry point: opens the server status window.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			// Registered before the skin calls below, so any assembly they fail to load can still
			// be resolved.
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);

			BonusSkins.Register();
			SkinManager.EnableFormSkins();
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new frmMain());
		}

		static System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			return AssemblyResolver.AssemblyResolve(args);
		}
	}
}

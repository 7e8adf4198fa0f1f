/*
 * Starts the application by installing the Windows Mobile hardware layer, loading settings and
 * registering uninstall keys. It then picks one form to run from the command line, falling back to
 * the main form, and shows any exception in a message box.
 */
using System;
using System.Windows.Forms;
using System.IO;
using OpenNETCF.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using NorsaTec;
using NorsaTec.ITHardwareBase;
using EvneNex;
using WCE50ClientCore;

namespace RENMETEC
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[MTAThread]
		static void Main( string[] args )
		{
			try
			{
				bool bAppRan = false;

				ITHardwareBase.GlobalHardware = new ITHardwareWM5();

				LandaTro.ConfigurationSettingsFile.LoadSettings();
				LandaTro.UninstallRegistryKey.CreateUninstallerRegistryKeys();


				// A switch needs at least two arguments and a first argument like "/C". For
				// example, "/c job.itb" runs collection on job.itb under the ITB directory, while
				// "/X y" or a single argument falls through to frmMain with all arguments.
				if ( args.Length > 1 && args[0].Length > 1 && args[0][0] == '/' )
				{
					switch ( Char.ToUpper( args[0][ 1 ] ) )
					{
						case 'C':
						{
							// ITB file is in arg[1]...
							// And Run it
							string stritb = args[1].Trim( '\r', '\n', ' ' );
							string strScriptFile = Path.Combine( ITHardwareBase.GlobalHardware.ITBDirectory, stritb );
							Application2.Run( new frmCollectData( strScriptFile ) );
							bAppRan = true;
							ITHardwareBase.GlobalHardware.SetFullscreenMode( ITGlobalEnums.FullScreenMode.Normal );
							break;
						}
						case 'U':
						{
							Application2.Run( new frmLoadProgram( args[ 1 ] ) );
							bAppRan = true;
							break;
						}
						case 'D':
						{
							Application2.Run( new frmSendCollectedData( args[ 1 ] ) );
							bAppRan = true;
							break;
						}
					}
				}

				if ( !bAppRan )
				{
					Application2.Run( new frmMain( args ) );
				}
			}
			catch( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
		}
	}
}

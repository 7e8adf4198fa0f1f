/*
 * Entry point that loads the saved settings, lets /Height: and /Width: arguments override the
 * window size, then runs a collect-data form for each program file named on the command line. With
 * no such file, it offers a file picker when the settings ask to always prompt, or otherwise
 * starts the main form.
 */
using System;
using System.IO;

namespace SolriNex
{
	static class Program
	{
		static public PCClientSettings Settings = new PCClientSettings();

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			try
			{
				bool bDoRun = false;
				// Settings load first so that command-line size options override the stored
				// values.
				Settings.LoadSettings();
				if (args.GetLength(0) > 0)
				{
					foreach (string parm in args)
					{
						if (parm.Trim().StartsWith("/Height:", StringComparison.CurrentCultureIgnoreCase))
						{
							// Substring(8) skips the eight characters of "/Height:", so
							// "/Height:480" yields "480"; "/Width:" below is seven characters
							// long.
							Settings.ScreenHeight = NorsaTec.GlobalHelpers.SafeInt(parm.Substring(8));
							Settings.UseProgramDefaultSize = false;
						}
						else if (parm.Trim().StartsWith("/Width:", StringComparison.CurrentCultureIgnoreCase))
						{
							Settings.ScreenWidth = NorsaTec.GlobalHelpers.SafeInt(parm.Substring(7));
							Settings.UseProgramDefaultSize = false;
						}
						else if (!parm.Trim().StartsWith("/", StringComparison.CurrentCultureIgnoreCase))
						{
							string strParm = parm.Trim(new char[] { ' ', '\r', '\n' });

							// The file name is joined to the ITBXDirectory setting if it is not
							// blank, else to the executable's folder; a rooted argument such as
							// C:\x\a.itbx comes back unchanged from Path.Combine.
							string strDir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName);
							if (Settings.ITBXDirectory.Trim().Length > 0)
							{
								strDir = Settings.ITBXDirectory.Trim();
							}
							string strTarget = Path.Combine(strDir, strParm);
							// Application.Run blocks until the form closes, so several file
							// arguments open one after another.
							System.Windows.Forms.Application.Run(new frmCollectData(strTarget));
							bDoRun = true;
						}
					}
				}
				// When no file argument ran, all arguments, including unrecognised "/" options,
				// are handed to frmMain.
				if (!bDoRun)
				{
					if (Settings.AlwaysPromptForITBX)
					{
						System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
						dlg.CheckFileExists = true;
						dlg.DefaultExt = "itbx";
						dlg.Filter = "PriroVo Programs (*.itbx)|*.itbx|PriroVo Build Programs (*.itbz)|*.itbz";
						dlg.Multiselect = false;
						if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							System.Windows.Forms.Application.Run(new frmCollectData(dlg.FileName));
						}
					}
					else
					{
						System.Windows.Forms.Application.Run(new frmMain(args));
					}
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.ToString());
			}
		}
	}
}

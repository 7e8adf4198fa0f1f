/*
 * Shows a tile start screen whose tiles either open in-app documents or launch external
 * executables and web pages. Document controls are built on demand in QueryControl from each
 * document's ControlTypeName, and navigation events forward OnNavigateTo/OnNavigateFrom to
 * controls that are WindowsUINavigateControl. Window settings and the view layout are restored in
 * Load and saved to a current-user registry key on move, resize end and close, but only once
 * loading has finished. Tiles needing administrator rights ask through a flyout and, if the user
 * agrees, relaunch this executable with runas and a one-letter argument that Load maps back to the
 * tile to open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;

using NorsaTec;
using DevExpress.XtraEditors;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using Microsoft.Win32;

namespace SolviLin
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set only at the end of Load; while Load restores position and layout, Move and ResizeEnd
        /// can fire, and this flag keeps them from saving half-restored state.
        /// </summary>
        private bool _bFormLoaded;

        /// <summary>
        /// Both form settings and view layout go under this current-user key; its WindowsUIViewData
        /// subkey holds the "#LayoutVersion" value read by CheckLayoutVersion.
        /// </summary>
        private const string _LayoutRegistryKey = @"SOFTWARE\SolviLin\MainState";
        private const string _LayoutVersion = "1"; // Change this if the window layout needs to be refreshed
        /// <summary>
        /// Set only by ForceExitWithoutLayoutSave so FormClosing skips the final save.
        /// </summary>
        private bool _PreventLayoutSaveOnExit = false;

        /// <summary>
        /// These letters are passed as the command-line argument of the elevated relaunch and
        /// compared with the first argument in Load to pick the tile to activate.
        /// </summary>
        private string ElevationOptionConfig = "C";
        private string ElevationOptionLicense = "L";
        private string ElevationOptionDesigner = "D";

        private string[] _Args;

        public frmMain(string[] args)
        {
            _Args = args;

            InitializeComponent();

            // Runs before Load restores the layout, so a stale key is deleted before it is read;
            // the view's LayoutVersion then makes newly saved layouts carry the current version.
            CheckLayoutVersion();
            this.windowsUIViewMain.OptionsLayout.LayoutVersion = _LayoutVersion;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            string strTheme = Program.CFS.GetCustomFormSetting("Settings", "Theme", "DevExpress Dark Style");
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(strTheme);

            // Any exception in the palette steps is swallowed, so a bad stored palette name cannot
            // stop the form from opening.
            if (strTheme == "The Bezier")
            {
                try
                {
                    string strPalette = Program.CFS.GetCustomFormSetting("Settings", "BezierPallete", "");
                    DevExpress.Skins.Skin skin = DevExpress.Skins.CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default);
                    DevExpress.Utils.Svg.SvgPalette palette = skin.CustomSvgPalettes[strPalette];
                    skin.SvgPalettes[DevExpress.Skins.Skin.DefaultSkinPaletteName].SetCustomPalette(palette, false);
                    DevExpress.LookAndFeel.LookAndFeelHelper.ForceDefaultLookAndFeelChanged();
                }
                catch { }
            }
            else
            {
                string strMaskColor = Program.CFS.GetCustomFormSetting("Settings", "SkinColor", "");
                // A parsed value of 0 skips the assignment, so a stored 0 can never select
                // Color.FromArgb(0), which is fully transparent black.
                if (GlobalHelpers.SafeInt(strMaskColor) != 0)
                    DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinMaskColor = System.Drawing.Color.FromArgb(GlobalHelpers.SafeInt(strMaskColor));

                strMaskColor = Program.CFS.GetCustomFormSetting("Settings", "SkinColor2", "");
                if (GlobalHelpers.SafeInt(strMaskColor) != 0)
                    DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinMaskColor2 = System.Drawing.Color.FromArgb(GlobalHelpers.SafeInt(strMaskColor));
            }

            mainTileContainer.Subtitle = "V" + Assembly.GetExecutingAssembly().GetName().Version.ToString();

            try
            {
                // Form settings are restored before the view layout; an exception from either is
                // swallowed and leaves the designer values.
                Program.CFS.RestoreFormSettings(this);
                windowsUIViewMain.RestoreLayoutFromRegistry(_LayoutRegistryKey);
            }
            catch { }

            // Both designer tiles are shown only when the executable exists in this assembly's
            // folder; this runs after the layout restore.
            string strProgramDesignerPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "ValsaRio.exe");
            if (File.Exists(strProgramDesignerPath))
            {
                tileProgramDesigner.Visible = true;
                ucProgramDesignerLicensingTile.Visible = true;
            }
            else
            {
                tileProgramDesigner.Visible = false;
                ucProgramDesignerLicensingTile.Visible = false;
            }

            // Set before tile activation below, so any move or resize from here on is saved.
            _bFormLoaded = true;

            // An unrecognised first argument leaves the start screen showing.
            if (_Args.Length > 0)
            {
                if (_Args[0] == ElevationOptionConfig)
                {
                    windowsUIViewMain.ActivateTile(ucOmniConfigTile);
                }
                else if (_Args[0] == ElevationOptionDesigner)
                {
                    windowsUIViewMain.ActivateTile(ucProgramDesignerLicensingTile);
                }
                else if(_Args[0]==ElevationOptionLicense)
                {
                    windowsUIViewMain.ActivateTile(ucOmniLicensingTile);
                }
            }
        }

        private void frmMain_ResizeEnd(object sender, EventArgs e)
        {
            // Each save writes both the form settings and the view layout.
            if(_bFormLoaded)
            {
                Program.CFS.PersistFormSettings(this);
                windowsUIViewMain.SaveLayoutToRegistry(_LayoutRegistryKey);
            }
        }

        private void frmMain_Move(object sender, EventArgs e)
        {
            if (_bFormLoaded)
            {
                Program.CFS.PersistFormSettings(this);
                windowsUIViewMain.SaveLayoutToRegistry(_LayoutRegistryKey);
            }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After ForceExitWithoutLayoutSave the save is skipped, but the active page still gets
            // its OnNavigateFrom call below.
            if (_bFormLoaded && !_PreventLayoutSaveOnExit)
            {
                Program.CFS.PersistFormSettings(this);
                windowsUIViewMain.SaveLayoutToRegistry(_LayoutRegistryKey);
            }

            try
            {
                if (windowsUIViewMain.ActiveDocument != null)
                {
                    WindowsUINavigateControl ctrl = windowsUIViewMain.ActiveDocument.Control as WindowsUINavigateControl;
                    if (ctrl != null)
                        ctrl.OnNavigateFrom();
                }
            }
            catch { }
        }

        private void windowsUIViewMain_QueryControl(object sender, DevExpress.XtraBars.Docking2010.Views.QueryControlEventArgs e)
        {
            // Runs only the first time a document is shown; ControlTypeName must be the full name
            // of a Control type in this assembly, e.g. "SolviLin.ucSettings", with a public
            // parameterless constructor. The instance is also kept in the document's Tag.
            if (e.Document.Control == null)
            {
                Control ctrl = Activator.CreateInstance(typeof(frmMain).Assembly.GetType(e.Document.ControlTypeName)) as Control;
                e.Document.Tag = ctrl;
                e.Control = ctrl;
            }
        }

        private void tileProgramDesigner_Click(object sender, TileClickEventArgs e)
        {
            // Launch failures are swallowed and the click does nothing.
            try
            {
                System.Diagnostics.Process.Start(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "ValsaRio.exe"));
            }
            catch { }
        }

        private void tileOmniServer_Click(object sender, TileClickEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "ITSNOmniSvr.exe"));
            }
            catch { }
        }

        private void tilePCClient_Click(object sender, TileClickEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Clients", "PCClient", "SolriNex.exe"));
            }
            catch { }
        }

        private void tileHelpKB_Click(object sender, TileClickEventArgs e)
        {
            // Each help tile hands a web address to the shell, which opens it in the default
            // browser.
            System.Diagnostics.Process.Start("http://www.vendor.example/kb");
        }

        private void tileHelpSamples_Click(object sender, TileClickEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/kb?tab=samples");
        }

        private void tileHelpVideos_Click(object sender, TileClickEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/kb?tab=videos");
        }

        private void windowsUIViewMain_NavigatedTo(object sender, NavigationEventArgs e)
        {
            if (e.Document!=null)
            {
                WindowsUINavigateControl ctrl = e.Document.Control as WindowsUINavigateControl;
                if (ctrl != null)
                    ctrl.OnNavigateTo();
            }
        }

        private void windowsUIViewMain_NavigatedFrom(object sender, NavigationEventArgs e)
        {
            if(e.Document!=null)
            {
                WindowsUINavigateControl ctrl = e.Document.Control as WindowsUINavigateControl;
                if (ctrl != null)
                    ctrl.OnNavigateFrom();
            }
        }

        /// <summary>
        /// Blocks until the flyout closes and returns the command chosen; any MessageBoxButtons
        /// value other than OK, OKCancel or YesNo adds no commands.
        /// </summary>
        public DialogResult ShowFlyoutMessageBox(string strCaption, string strMessage, MessageBoxButtons buttons)
        {
            FlyoutAction flyoutAction = new FlyoutAction()
            {
                Caption = strCaption,
                Description = strMessage
            };

            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    flyoutAction.Commands.Add(FlyoutCommand.OK);
                    break;
                case MessageBoxButtons.OKCancel:
                    flyoutAction.Commands.Add(FlyoutCommand.OK);
                    flyoutAction.Commands.Add(FlyoutCommand.Cancel);
                    break;
                case MessageBoxButtons.YesNo:
                    flyoutAction.Commands.Add(FlyoutCommand.Yes);
                    flyoutAction.Commands.Add(FlyoutCommand.No);
                    break;
            }

            flyoutMessageBox.Action = flyoutAction;

            return windowsUIViewMain.ShowFlyoutDialog(flyoutMessageBox);
        }

        /// <summary>
        /// Each of the three licensing/config tiles passes its own letter so an elevated restart
        /// reopens that same tile.
        /// </summary>
        private void ucOmniConfigTile_Click(object sender, TileClickEventArgs e)
        {
            HandleElevationCheck("To configure the system, this program must be run as an Administrator.  Do you want to restart the program with Administrative privileges?", e, ElevationOptionConfig);
        }

        private void ucOmniLicensingTile_Click(object sender, TileClickEventArgs e)
        {
            HandleElevationCheck("To edit licenses for the system, this program must be run as an Administrator.  Do you want to restart the program with Administrative privileges?", e, ElevationOptionLicense);
        }

        private void ucProgramDesignerLicensingTile_Click(object sender, TileClickEventArgs e)
        {
            HandleElevationCheck("To edit licenses for the system, this program must be run as an Administrator.  Do you want to restart the program with Administrative privileges?", e, ElevationOptionDesigner);
        }

        private void HandleElevationCheck(string strMessage, TileClickEventArgs e, string strArgument)
        {
            // When already elevated nothing happens and the tile opens its document as usual.
            // Setting e.Handled cancels that opening when the user says No or the elevated start
            // fails, for example when the Windows elevation prompt is declined.
            if (!SelfElevation.IsRunAsAdmin())
            {
                if (ShowFlyoutMessageBox("Elevation Required", strMessage, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    var proc = new ProcessStartInfo();
                    proc.UseShellExecute = true;
                    // Keeps the current working directory and reuses this executable's path so the
                    // elevated copy runs in the same setting.
                    proc.WorkingDirectory = Environment.CurrentDirectory;
                    proc.FileName = Application.ExecutablePath;
                    proc.Verb = "runas";

                    proc.Arguments = strArgument;

                    try
                    {
                        Process.Start(proc);
                    }
                    catch
                    {
                        e.Handled = true;
                        return;
                    }

                    // Exits only after the elevated process has started, leaving that copy to open
                    // the tile chosen by strArgument.
                    Application.Exit();
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Setting the flag before Close matters because FormClosing reads it during Close.
        /// </summary>
        public void ForceExitWithoutLayoutSave()
        {
            _PreventLayoutSaveOnExit = true;
            this.Close();
        }

        public void CheckLayoutVersion()
        {
            string strLayoutVersion = "";
            // A missing key leaves strLayoutVersion as "", which never matches, so the tree is
            // deleted; e.g. a stored "0" against the current "1" also removes it. Passing false to
            // DeleteSubKeyTree keeps an absent key from throwing.
            RegistryKey layoutKey = Registry.CurrentUser.OpenSubKey(_LayoutRegistryKey + "\\WindowsUIViewData");
            if (layoutKey != null)
            {
                strLayoutVersion = GlobalHelpers.SafeString(layoutKey.GetValue("#LayoutVersion"));
                layoutKey.Close();
            }

            if (strLayoutVersion != _LayoutVersion)
                Registry.CurrentUser.DeleteSubKeyTree(_LayoutRegistryKey, false);
        }
    }
}

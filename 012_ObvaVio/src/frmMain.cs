/*
 * Main window hosting a deployment-override editor control. The constructor takes its title and
 * icon from the assembly, applies the theme settings stored under "ConfigUtilityLib", and keeps
 * the first command-line argument. Load restores the saved window state and opens that argument as
 * a file if it exists. Resizing saves the window state, closing with unsaved changes asks for
 * confirmation, and handle creation and window messages are passed to a system-menu helper.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

using DevExpress.LookAndFeel;
using ConfigUtilityLib;

namespace ObvaVio
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm
    {
        private SystemMenuHelper _SysMenu = new SystemMenuHelper();
        /// <summary>
        /// The value stays empty when no argument is given, and File.Exists("") is false, so Load
        /// then opens nothing.
        /// </summary>
        public string _sCommandArgs = "";

        public frmMain(string[] args)
        {
            InitializeComponent();

            // Any failure here leaves the designer's "Deployment Override Utility" title.
            try { 
                //Use the assembly description as the window title
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyDescriptionAttribute assemblyDescription = (AssemblyDescriptionAttribute)attributes[0];
                    if (assemblyDescription.Description != "")
                        this.Text = assemblyDescription.Description;
                }
            }
            catch { }

            try
            {
                // If the resource is missing, the Icon constructor fails and the catch keeps the
                // designer's icon.
                Stream fsIcon = Assembly.GetExecutingAssembly().GetManifestResourceStream("ObvaVio.ObvaVio.ico");
                this.Icon = new Icon(fsIcon);
            }
            catch { }

            CustomFormSettings _cfs = new CustomFormSettings("ConfigUtilityLib");
            string _sTheme = _cfs.GetCustomFormSetting("Settings", "Theme", "DevExpress Style");
            // The default matches the skin set in Program, so the look is unchanged when no theme
            // is stored.
            UserLookAndFeel.Default.SetSkinStyle(_sTheme);

            if (_sTheme == "The Bezier")
            {
                //The Bezier skin cannot be loaded through the normal methods since it requires a custom palette too.
                try
                {
                    // The stored name selects one of the skin's custom SVG palettes, which is
                    // installed as the default palette. The forced change notification then makes
                    // existing controls repaint. An unknown name ends in the catch and leaves the
                    // skin's own palette.
                    string _sBezierPalette = _cfs.GetCustomFormSetting("Settings", "BezierPallete", "");
                    DevExpress.Skins.Skin _xSkinBezier = DevExpress.Skins.CommonSkins.GetSkin(UserLookAndFeel.Default);
                    var _xPalette = _xSkinBezier.CustomSvgPalettes[_sBezierPalette];
                    _xSkinBezier.SvgPalettes[DevExpress.Skins.Skin.DefaultSkinPaletteName].SetCustomPalette(_xPalette, false);
                    LookAndFeelHelper.ForceDefaultLookAndFeelChanged();
                }
                catch { }
            }
            else
            {
                //Load the SkinColor (left gradient color) and SkinColor2 (right gradient color).

                string _sSkinColor = _cfs.GetCustomFormSetting("Settings", "SkinColor", "");
                // Zero is skipped, so an unset value leaves the mask color alone. Any other value
                // is read as ARGB; for example, -16776961 gives opaque blue.
                if (NorsaTec.GlobalHelpers.SafeInt(_sSkinColor) != 0)
                    UserLookAndFeel.Default.SkinMaskColor = Color.FromArgb(NorsaTec.GlobalHelpers.SafeInt(_sSkinColor));

                _sSkinColor = _cfs.GetCustomFormSetting("Settings", "SkinColor2", "");
                if (NorsaTec.GlobalHelpers.SafeInt(_sSkinColor) != 0)
                    UserLookAndFeel.Default.SkinMaskColor2 = Color.FromArgb(NorsaTec.GlobalHelpers.SafeInt(_sSkinColor));
            }

            if (args.Length > 0)
                _sCommandArgs = args[0];
        }
        private void frmMain_Load(object sender, EventArgs e)
        {
            DevExpressHelpers.RestoreFormState(this);

            // This check runs after the window state is restored, so the file opens in the
            // restored window.
            if (File.Exists(_sCommandArgs))
            {
                ucDeploymentOverride.LoadProgram(_sCommandArgs);
            }
        }

        private void frmMain_ResizeEnd(object sender, EventArgs e)
        {
            // State is saved after each finished resize, not only on close.
            DevExpressHelpers.PersistFormState(this);
        }
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ucDeploymentOverride.ChangesMade)
            {
                DialogResult _d = DevExpress.XtraEditors.XtraMessageBox.Show("You have unsaved changes.  Are you sure you want to exit?", "Unsaved Changes", MessageBoxButtons.YesNo);
                // Only No cancels; Yes lets the close continue and discards the changes.
                if (_d == DialogResult.No) e.Cancel = true;
            }
        }
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The helper receives the handle only after the base class has created it, and it
            // receives it again whenever the handle is recreated.
            _SysMenu.OnHandleCreated(e, this.Handle);
        }
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // Default processing runs first, and the helper then sees every message.
            _SysMenu.WndProc(ref m);
        }
    }
}

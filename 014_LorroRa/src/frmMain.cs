/*
 * Hosts the reprocessing control that the designer docks to fill the form, and handles the form's
 * appearance and window state. The constructor takes the title from the assembly description and
 * the icon from an embedded resource. Load applies the saved skin settings, then restores the
 * saved window state, which ResizeEnd writes back. The handle and every window message go to the
 * system menu helper.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Svg;
using ConfigUtilityLib;

using NorsaTec;

namespace LorroRa
{
    public partial class frmMain : XtraForm
    {
        /// <summary>
        /// Receives the window handle once it exists, then every window message, through the two
        /// overrides below.
        /// </summary>
        private SystemMenuHelper _SysMenu = new SystemMenuHelper();

        public frmMain()
        {
            InitializeComponent();
            // Any failure leaves the designer's title, "Archive Reprocessing".
            try
            {
                object[] attrs = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (attrs.Length>0)
                {
                    AssemblyDescriptionAttribute attr = (AssemblyDescriptionAttribute)attrs[0];
                    // An empty description also keeps the designer's title.
                    if(attr.Description!="")
                        this.Text = attr.Description;
                }
            }
            catch
            {
            }
            // If the resource is missing or unreadable, the designer's icon stays.
            try
            {
                System.IO.Stream iconStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("LorroRa.ITOmniCfg.ico");
                this.Icon = new Icon(iconStream);
            }
            catch
            {
            }
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            CustomFormSettings cfSettings = new CustomFormSettings("ConfigUtilityLib");
            string sTheme = cfSettings.GetCustomFormSetting("Settings", "Theme", "DevExpress Style");
            // The skin is set before the palette lookup, because GetSkin reads the provider's
            // current skin.
            UserLookAndFeel.Default.SetSkinStyle(sTheme);
            if (sTheme == "The Bezier")
            {
                // Any failure here is swallowed, so the skin set above remains in effect.
                try
                {
                    string bezierPallete = cfSettings.GetCustomFormSetting("Settings", "BezierPallete", "");

                    ISkinProvider skinProvider = UserLookAndFeel.Default;
                    Skin skin = CommonSkins.GetSkin(skinProvider);
                    SvgPalette customPalette = skin.CustomSvgPalettes[bezierPallete];
                    skin.SvgPalettes[Skin.DefaultSkinPaletteName].SetCustomPalette(customPalette, false);

                    // force the look and feel to update its internal state
                    LookAndFeelHelper.ForceDefaultLookAndFeelChanged();
                }
                catch { }
            }
            else
            {
                string skinColor =  cfSettings.GetCustomFormSetting("Settings", "SkinColor", "");
                // Values are ARGB integers, so -16776961 (0xFF0000FF) gives opaque blue. A value
                // of 0 means unset, so fully transparent black cannot be stored.
                if (NorsaTec.GlobalHelpers.SafeInt(skinColor) != 0)
                    UserLookAndFeel.Default.SkinMaskColor = Color.FromArgb(NorsaTec.GlobalHelpers.SafeInt(skinColor));
                string skinColor2 = cfSettings.GetCustomFormSetting("Settings", "SkinColor2", "");
                if (NorsaTec.GlobalHelpers.SafeInt(skinColor2) != 0)
                    UserLookAndFeel.Default.SkinMaskColor2 = Color.FromArgb(NorsaTec.GlobalHelpers.SafeInt(skinColor2));
            }
            DevExpressHelpers.RestoreFormState(this);
        }

        private void frmMain_ResizeEnd(object sender, EventArgs e)
        {
            // Saved only when a user resize or move ends, not on each size change.
            DevExpressHelpers.PersistFormState(this);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The base call runs first, so Handle is valid here.
            _SysMenu.OnHandleCreated(e, this.Handle);
        }
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            _SysMenu.WndProc(ref m);
        }
    }
}

/*
 * Settings page for choosing a skin and its colors and for resetting stored settings. Load fills
 * the skin gallery and shows the designer reset button only when ValsaRio.exe sits beside the
 * running assembly. It also hooks the global look-and-feel's StyleChanged event, so later skin or
 * color changes are written through Program.CFS under "Settings". Picking a gallery item saves its
 * tag as Theme and swaps which color button shows: the palette swatch for "The Bezier", the color
 * wheel for any other skin. Each reset button deletes a registry tree under HKCU after a flyout
 * confirmation.
 */
using DevExpress.Dialogs.Core.Model;
using DevExpress.Utils.Extensions;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.ColorWheel;
using DevExpress.XtraPdfViewer;
using NorsaTec;
using Microsoft.Win32;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SolviLin
{
    public partial class ucSettings : DevExpress.XtraEditors.XtraUserControl
    {
        public ucSettings()
        {
            InitializeComponent();
        }
        private void ucSettings_Load(object sender, EventArgs e)
        {
            SkinHelper.InitSkinGallery(gallerySkins, true, true);

            var path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            var designerpath = System.IO.Path.Combine(path, "ValsaRio.exe");
            btnResetDesigner.Visible = System.IO.File.Exists(designerpath);

            // The event is on the process-wide default look-and-feel, so the handler runs on any
            // skin or color change made anywhere in the application, not only from this page.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += Default_StyleChanged;

            // The same visibility rule is applied in the gallery click handler, so the page starts
            // out matching the skin that is already active.
            if (DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName == "The Bezier")
            {
                btnBezierSwatch.Visible = true;
                btnColorScheme.Visible = false;
            }
            else
            {
                btnBezierSwatch.Visible = false;
                btnColorScheme.Visible = true;
            }
        }
        void Default_StyleChanged(object sender, EventArgs e)
        {
            try
            {
                if (DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName == "The Bezier")
                {
                    //Persist Bezier Swatch Color
                    try
                    {
                        var skin = DevExpress.Skins.CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default);
                        var customPallete = skin.SvgPalettes[DevExpress.Skins.Skin.DefaultSkinPaletteName].CustomPalette;
                        // If no custom palette matches, FirstOrDefault returns a default pair
                        // whose Key is null, and the ?. below then saves a null name.
                        var paletteKey = skin.CustomSvgPalettes.Where(x => x.Value == customPallete).FirstOrDefault().Key;

                        Program.CFS.PersistCustomFormSetting("Settings", "BezierPallete", paletteKey?.Name);
                    }
                    catch { }
                }
                else
                {
                    //Persist Color Scheme Colors
                    Program.CFS.PersistCustomFormSetting("Settings", "SkinColor", DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinMaskColor.ToArgb().ToString());
                    // Each mask color is stored as the decimal text of its ARGB integer. For
                    // example, opaque red (0xFFFF0000) is stored as "-65536".
                    Program.CFS.PersistCustomFormSetting("Settings", "SkinColor2", DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinMaskColor2.ToArgb().ToString());
                }
            }
            catch { }
        }
        private void gallerySkins_Gallery_ItemClick(object sender, GalleryItemClickEventArgs e)
        {
            // The item tag carries the skin name, which is compared below against "The Bezier".
            var theme = GlobalHelpers.SafeString(e.Item.Tag);
            Program.CFS.PersistCustomFormSetting("Settings", "Theme", theme);

            try
            {
                if (theme == "The Bezier")
                {
                    btnBezierSwatch.Visible = true;
                    btnColorScheme.Visible = false;
                    // Clearing both mask colors means no tint from an earlier color scheme stays
                    // on the Bezier skin, whose colors come from SVG palettes instead.
                    DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinMaskColor = Color.Empty;
                    DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinMaskColor2 = Color.Empty;
                }
                else
                {
                    btnBezierSwatch.Visible = false;
                    btnColorScheme.Visible = true;
                }
            }
            catch { }
        }

        private void btnResetDesigner_Click(object sender, EventArgs e)
        {
            // The parent is cast to DocumentContainer, and the cast throws if the page is hosted
            // anywhere else. If the manager's container is not a frmMain, the confirmation is
            // skipped and nothing is deleted.
            var ms = ((DevExpress.XtraBars.Docking2010.DocumentContainer)this.Parent).Manager.ContainerControl as frmMain;

            if (ms != null && ms.ShowFlyoutMessageBox("Confirm Reset", "Are you sure you want to reset your Program Designer settings?", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Passing false means DeleteSubKeyTree does not throw when the key is already
                // gone, so a second reset just succeeds.
                Registry.CurrentUser.DeleteSubKeyTree("Software\\ValsaRio", false);
                ms.ShowFlyoutMessageBox("Reset Complete", "Program Designer settings reset", MessageBoxButtons.OK);
            }
        }

        private void btnResetSystemConsole_Click(object sender, EventArgs e)
        {
            var ms = ((DevExpress.XtraBars.Docking2010.DocumentContainer)this.Parent).Manager.ContainerControl as frmMain;

            if (ms != null && ms.ShowFlyoutMessageBox("Confirm Reset", "This option will require restarting the software.  Are you sure you want to reset your System Console settings?", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Registry.CurrentUser.DeleteSubKeyTree("Software\\SolviLin", false);
                // The program exits right after the delete, which matches the restart warning
                // shown in the prompt.
                ms.ForceExitWithoutLayoutSave();
            }
        }

        #region Bezier Specific
        private void btnBezierSwatch_Click(object sender, EventArgs e)
        {
            using (var selector = new DevExpress.Customization.SvgSkinPaletteSelector(ParentForm))
            {
                selector.ShowDialog();
            }
        }
        private void btnColorScheme_Click(object sender, EventArgs e)
        {
            ColorWheelForm form = new ColorWheelForm();
            form.ShowDialog(ParentForm);
        }
        #endregion
    }
}

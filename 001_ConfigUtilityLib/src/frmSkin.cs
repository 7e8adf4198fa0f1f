/*
 * A small dialog that lists every installed DevExpress skin and shows the one stored in the
 * current user's ConfigUtilityLib\Settings key. When the user picks a skin, it is applied app-wide
 * through the default look-and-feel and saved back to the same place.
 */
using System;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.LookAndFeel;

namespace ConfigUtilityLib
{
    public partial class frmSkin : DevExpress.XtraEditors.XtraForm
    {
        public frmSkin()
        {
            InitializeComponent();
        }

        private void frmSkin_Load(object sender, EventArgs e)
        {
            // add skin names
            foreach (SkinContainer skinItem in SkinManager.Default.Skins)
                cbSkin.Properties.Items.Add(skinItem.SkinName);

            // get current skin from registry
            CustomFormSettings cfSettings = new CustomFormSettings(@"ConfigUtilityLib");
            // When no theme is stored, "DevExpress Style" is shown.
            cbSkin.EditValue = cfSettings.GetCustomFormSetting("Settings", "Theme", "DevExpress Style");
        }

        private void cbSkin_SelectedIndexChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.ComboBoxEdit cbItem = sender as DevExpress.XtraEditors.ComboBoxEdit;

            // The combo's text is used as the skin name, so the skin applied and stored is
            // whatever text the combo shows.
            string strSkin = cbItem.Text;

            UserLookAndFeel.Default.SkinName = strSkin;

            // save theme in registry
            CustomFormSettings cfSettings = new CustomFormSettings(@"ConfigUtilityLib");
            cfSettings.PersistCustomFormSetting("Settings", "Theme", strSkin);
        }
    }
}

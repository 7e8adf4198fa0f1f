/*
 * Main window of the log viewer, with the log viewer control filling it. The constructor swaps the
 * designer's title and icon for the assembly description and an embedded icon when they can be
 * read. On load it applies the saved skin and restores the saved form state, and it saves that
 * state again whenever a resize or move ends. Handle creation and every window message go to the
 * system menu helper after the base form has handled them.
 */
using System;
using System.Windows.Forms;
using ConfigUtilityLib;
using DevExpress.Skins;
using DevExpress.LookAndFeel;

namespace ITSNOmniLogViewer
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm
    {
        #region private attributes

        private SystemMenuHelper _SysMenu = new SystemMenuHelper();

        #endregion

        #region  construction

        public frmMain()
        {
            InitializeComponent();
            // Any failure reading the attribute is swallowed, so the designer title stays.
            try
            {
                object[] assemblyAttribute = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyDescriptionAttribute), false);
                if (assemblyAttribute.Length > 0)
                {
                    System.Reflection.AssemblyDescriptionAttribute titleDescription = ((System.Reflection.AssemblyDescriptionAttribute)(assemblyAttribute[0]));
                    // An empty description keeps the title from InitializeComponent.
                    if (titleDescription.Description != "")
                    {
                        this.Text = titleDescription.Description;
                    }
                }
            }
            catch { }
            try
            {
                System.Reflection.Assembly resources = System.Reflection.Assembly.GetExecutingAssembly();
                // A missing resource yields a null stream, so the Icon constructor throws and the
                // catch keeps the designer icon.
                System.IO.Stream _FormIconStream = resources.GetManifestResourceStream("ITSNOmniLogViewer.ITOmniCfg.ico");
                this.Icon = new System.Drawing.Icon(_FormIconStream);
            }
            catch { }
        }

        #endregion

        #region private events
        private void frmMain_Load(object sender, EventArgs e)
        {
            CustomFormSettings customFormSettings = new CustomFormSettings("ConfigUtilityLib");
            // Uses "DevExpress Style" when no Theme setting is stored.
            UserLookAndFeel.Default.SetSkinStyle(customFormSettings.GetCustomFormSetting("Settings", "Theme", "DevExpress Style"));
            DevExpressHelpers.RestoreFormState(this);
        }
        private void frmMain_ResizeEnd(object sender, EventArgs e)
        {
            // Saves only when a resize or move finishes, not on every intermediate size.
            DevExpressHelpers.PersistFormState(this);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Called after base so this.Handle refers to the created window.
            _SysMenu.OnHandleCreated(e, this.Handle);
        }
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            _SysMenu.WndProc(ref m);
        }
        #endregion
    }
}

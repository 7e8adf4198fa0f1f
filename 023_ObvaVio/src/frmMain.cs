using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ConfigUtilityLib;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace ObvaVio
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm
    {
        // Used for Maximize Button changes
        private SystemMenuHelper _SysMenu = new SystemMenuHelper();

        public frmMain()
        {
            InitializeComponent();

            // Get the Description attribute of the assembly to set it as the control box text in the title bar
            object[] r;
            AssemblyDescriptionAttribute rAttr;
            try
            {
                r = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (r.Length > 0)
                {
                    rAttr = (AssemblyDescriptionAttribute)r[0];
                    // An empty description leaves the designer title "Deployment Override Utility"
                    // in place.
                    if (!(rAttr.Description == ""))
                        this.Text = rAttr.Description;
                }
            }
            catch
            {
                // Ignore any error since it's not essential
            }

            // Get the icon
            Assembly s;
            Stream resFilestream;
            try
            {
                s = Assembly.GetExecutingAssembly();
                // The resource name must match the embedded icon's namespace and file name. If it
                // does not, the designer icon stays.
                resFilestream = s.GetManifestResourceStream("ObvaVio.ObvaVio.ico");
                base.Icon = new System.Drawing.Icon(resFilestream);
            }
            catch
            {
                // Ignore any error since it's not essential
            }

            // Skin Handling
            CustomFormSettings s4 = new CustomFormSettings("ConfigUtilityLib");
            // Runs after the assembly description and icon, so a failure here is not swallowed.
            // The stored theme name replaces the default skin set in StartProgram, with
            // "DevExpress Style" used when no setting is found.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(s4.GetCustomFormSetting("Settings", "Theme", "DevExpress Style"));
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Restore the form position    
            DevExpressHelpers.RestoreFormState(this);
        }

        /// <summary>
        /// ResizeEnd also fires after a move, so both position and size are saved. Maximize and
        /// restore do not raise it.
        /// </summary>
        private void frmMain_ResizeEnd(object sender, EventArgs e)
        {
            // Persist the form position    
            DevExpressHelpers.PersistFormState(this);
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only prompts when the editor reports changes. Answering No cancels every kind of
            // close, including shutdown-driven ones.
            if (ucDeploymentOverride.ChangesMade)
            {
                if (XtraMessageBox.Show("You have unsaved changes.  Are you sure you want to exit?", "Unsaved Changes", MessageBoxButtons.YesNo) == DialogResult.No)
                    e.Cancel = true;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // Needed for Maximize Button fix
            base.OnHandleCreated(e);
            // Runs after the base so that this.Handle refers to the newly created window.
            _SysMenu.OnHandleCreated(e, this.Handle);
        }

        protected override void WndProc(ref Message m)
        {
            // Needed for Maximize Button fix
            base.WndProc(ref m);
            // The base handles the message first, then the helper sees the same message.
            _SysMenu.WndProc(ref m);
        }
    }
}

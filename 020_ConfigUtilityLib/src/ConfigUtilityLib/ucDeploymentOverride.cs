/*
 * Lets a user pick a program file, checks its Override INI password, then shows the program's
 * override file in a memo editor and writes it back on Save. Both the file dialog and outside
 * callers open a program through LoadProgram. Only a successful LoadProgram records _ProgramFile
 * and enables the editor and the Save button. _Loading and _ChangesMade together track unsaved
 * edits, which the open button checks before another program replaces them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvneNex;

namespace ConfigUtilityLib
{
    /// <summary>
    /// Edits a program's deployment override: the INI file beside the program (same path, .ini extension) whose
    /// [Program] and [GPSTracking] keys, optionally suffixed ".MACHINENAME", override the program's settings where
    /// it is deployed (ZalnoLor.OverrideINI). The file opens only after the program's Override INI password is
    /// given.
    /// </summary>
    public class ucDeploymentOverride : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit tbProgram;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.MemoEdit tbOverrideSettings;
        private DevExpress.XtraEditors.SimpleButton btnSave;

        /// <summary>
        /// The program whose override file is open; empty until a program is opened.
        /// </summary>
        private string _ProgramFile = "";
        /// <summary>
        /// Set by the editor's change handler and cleared by LoadProgram and SaveOverride;
        /// tbProgram_ButtonClick reads it before discarding edits.
        /// </summary>
        private bool _ChangesMade = false;
        /// <summary>
        /// Set while the editor is filled from the file, so that filling it is not taken for an edit.
        /// </summary>
        private bool _Loading = false;

        public ucDeploymentOverride()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True once the open override settings are edited, until they are saved or another program is opened.
        /// </summary>
        public bool ChangesMade
        {
            get { return _ChangesMade; }
        }

        /// <summary>
        /// The override file of a program.
        /// </summary>
        private static string GetOverrideFileName(string strProgramFile)
        {
            // ChangeExtension replaces only the last extension, so Pick.itbz gives Pick.ini.
            return Path.ChangeExtension(strProgramFile, "ini");
        }

        /// <summary>
        /// Reads the program's settings, asks for its Override INI password and, when it matches, opens the
        /// program's override file (empty when it has none yet). A wrong password opens nothing.
        /// </summary>
        public bool LoadProgram(string strProgramFile)
        {
            ITProgramCore program = new ITProgramCore();
            // When the program fails to load, the method returns before any password prompt, and
            // the open program and editor stay as they were.
            if (!program.Load(strProgramFile, true))
            {
                XtraMessageBox.Show("Unable to open the program " + strProgramFile, "Deployment Override", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            using (frmDeploymentOverridePassword frmPassword = new frmDeploymentOverridePassword())
            {
                if (frmPassword.ShowDialog(this) != DialogResult.OK)
                    return false;
                // The != comparison is ordinal and case-sensitive, so the typed password must
                // match the program's design value exactly.
                if (frmPassword.Password != program.OverrideINIPassword.DesignValue)
                {
                    XtraMessageBox.Show("The deployment override password is not correct.", "Deployment Override", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            string strOverrideFile = GetOverrideFileName(strProgramFile);
            // Assigning the memo's text raises EditValueChanged. With _Loading set, the handler
            // ignores that event, so a freshly opened file does not count as edited.
            _Loading = true;
            tbProgram.Text = strProgramFile;
            // A missing override file opens as an empty editor; saving it then creates the file.
            tbOverrideSettings.Text = File.Exists(strOverrideFile) ? File.ReadAllText(strOverrideFile) : "";
            _Loading = false;
            _ProgramFile = strProgramFile;
            _ChangesMade = false;
            // Both controls start disabled in InitializeComponent and are enabled only here, so
            // Save cannot be clicked before a program is opened.
            tbOverrideSettings.Enabled = true;
            btnSave.Enabled = true;
            return true;
        }

        /// <summary>
        /// Writes the override settings to the program's override file.
        /// </summary>
        public void SaveOverride()
        {
            // The file is replaced wholly by the memo text. With _ProgramFile still empty, the
            // file name is empty and WriteAllText throws; btnSave_Click catches such failures.
            File.WriteAllText(GetOverrideFileName(_ProgramFile), tbOverrideSettings.Text);
            _ChangesMade = false;
        }

        private void tbProgram_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Answering No keeps the current program and its edits; with no unsaved changes there
            // is no prompt.
            if (_ChangesMade && XtraMessageBox.Show("You have unsaved changes.  Are you sure you want to open another program?", "Unsaved Changes", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            XtraOpenFileDialog dlgOpen = new XtraOpenFileDialog();
            dlgOpen.Filter = "Programs (*.itbx;*.itbz)|*.itbx;*.itbz";
            dlgOpen.FileName = _ProgramFile;
            // A cancelled dialog changes nothing. A failed LoadProgram also keeps the previous
            // program, even after the user agreed to discard its edits.
            if (dlgOpen.ShowDialog(this) == DialogResult.OK)
            {
                LoadProgram(dlgOpen.FileName);
            }
        }

        private void tbOverrideSettings_EditValueChanged(object sender, EventArgs e)
        {
            if (!_Loading)
                _ChangesMade = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveOverride();
                XtraMessageBox.Show("The deployment override was saved to " + GetOverrideFileName(_ProgramFile), "Deployment Override");
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
                XtraMessageBox.Show("Unable to save the deployment override: " + ex.Message, "Deployment Override", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbProgram = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tbOverrideSettings = new DevExpress.XtraEditors.MemoEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tbProgram.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOverrideSettings.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(9, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(44, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Program:";
            // 
            // tbProgram
            // 
            this.tbProgram.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbProgram.Location = new System.Drawing.Point(110, 9);
            this.tbProgram.Name = "tbProgram";
            this.tbProgram.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tbProgram.Properties.ReadOnly = true;
            this.tbProgram.Size = new System.Drawing.Size(436, 20);
            this.tbProgram.TabIndex = 1;
            this.tbProgram.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbProgram_ButtonClick);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(9, 38);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(95, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Override Settings:";
            // 
            // tbOverrideSettings
            // 
            this.tbOverrideSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbOverrideSettings.Enabled = false;
            this.tbOverrideSettings.Location = new System.Drawing.Point(110, 35);
            this.tbOverrideSettings.Name = "tbOverrideSettings";
            this.tbOverrideSettings.Size = new System.Drawing.Size(436, 226);
            this.tbOverrideSettings.TabIndex = 3;
            this.tbOverrideSettings.EditValueChanged += new System.EventHandler(this.tbOverrideSettings_EditValueChanged);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(446, 271);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 28);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ucDeploymentOverride
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tbOverrideSettings);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.tbProgram);
            this.Controls.Add(this.labelControl1);
            this.Name = "ucDeploymentOverride";
            this.Size = new System.Drawing.Size(555, 310);
            ((System.ComponentModel.ISupportInitialize)(this.tbProgram.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOverrideSettings.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

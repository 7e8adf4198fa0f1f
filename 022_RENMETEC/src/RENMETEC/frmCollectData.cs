/*
 * Main data-collection window for one named program, hosting a ucCollectData control that fills
 * the form. The constructor initialises the control with the program name and hands it
 * ShutdownDataCollection as its shutdown callback. Load copies the program name into the title,
 * connects the hardware scanner if one exists and starts collection. Closing can demand the
 * program's exit password, then shuts down collection and disconnects the scanner;
 * ShutdownDataCollection lets the control either restart collection in place or close the form
 * with or without that password check.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using LandaTro;
using LandaTro.ucCollectData;
using EvneNex;
using EvneNex.Prompts;
using NorsaTec;

namespace RENMETEC
{
    public class frmCollectData : Form
    {
        private System.ComponentModel.IContainer components;
        private ucCollectData ucCollectData;
        private MainMenu mainMenu1;
        /// <summary>
        /// When true, closing asks for the exit password if the program defines one;
        /// ShutdownDataCollection can clear it for a close that skips the prompt.
        /// </summary>
        private bool _bPromptOnClose = true;
        /// <summary>
        /// Kept so a restart can initialise the control again with the same program.
        /// </summary>
        private string _ProgramRunning = "";
        
        public frmCollectData(string strProgram)
        {
            // The container is created before the designer code so Load can pass it to the
            // scanner's Connect and Dispose can release it.
            this.components = new System.ComponentModel.Container();
            InitializeComponent();

            // Restored to the default cursor at the end of Load.
            Cursor.Current = Cursors.WaitCursor;
            _ProgramRunning = strProgram;
            ucCollectData.delShutdown = new ucCollectData.ShutdownDataCollectionDelgate(ShutdownDataCollection);

            ucCollectData.Initialize(strProgram);
        }

        private void frmCollectData_Load(object sender, EventArgs e)
        {
            this.Text = ucCollectData.Program.ProgramName.DesignValue;

            Form frmOwner = this.Owner;

            if (frmOwner != null)
            {
                // The owner form, when there is one, takes the same title as this form.
                frmOwner.Text = this.Text;
            }

            if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.HardwareScanner != null)
            {
                NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.HardwareScanner.Connect(this, this.components);
            }

            ucCollectData.CollectData();
            Cursor.Current = Cursors.Default;
        }

        private void frmCollectData_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool bClose = true;

            try
            {
                if (_bPromptOnClose)        // If the program must authenticate to exit
                {
                    // The password is evaluated at close time, so its running value can differ
                    // from the design value; a value that is empty after trimming means no
                    // password is asked.
                    ucCollectData.Program.PwdExit.EvaluateProperty(ucCollectData.Program, null);
                    if (ucCollectData.Program.PwdExit.RunningValue.Trim().Length > 0)
                    {
                        using (Form frmModal = new frmPasswordPrompt(LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.EnterPassword)))
                        {
                            if (frmModal.ShowDialog() == DialogResult.OK)
                            {
                                // The entered password is compared with the untrimmed running
                                // value, case and spaces included.
                                if (((frmPasswordPrompt)frmModal).Password != ucCollectData.Program.PwdExit.RunningValue)
                                {
                                    MessageBox.Show(LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.IncorrectPassword));
                                    bClose = false;
                                }
                            }
                            else
                            {
                                // Cancelling the password dialog keeps the form open.
                                bClose = false;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception during the password check keeps the form open rather than closing
                // it.
                bClose = false;
            }

            if (bClose)
            {
                // Collection is shut down before the scanner is disconnected, and only when the
                // close goes ahead.
                ucCollectData.ShutdownDataCollection();

                if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.HardwareScanner != null)
                {
                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.HardwareScanner.Disconnect();
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// This function provides an alternate mechanism to shut down the temp SQL engine and
        /// reset/restart the program.
        /// </summary>
        /// <param name="bRestart"></param>
        public void ShutdownDataCollection(bool bUsePassword, bool bRestart)
        {
            // The flag is set back after a restart, so a later user close of this form is prompted
            // again.
            _bPromptOnClose = bUsePassword;

            if (bRestart)
            {
                // A restart shuts down, initialises again with the stored program name and starts
                // collecting, without closing the form.
                ucCollectData.ShutdownDataCollection();
                ucCollectData.Initialize(_ProgramRunning);
                ucCollectData.CollectData();
                _bPromptOnClose = true;
            }
            else
            {                
                this.Close();
            }
        }

        /// <summary>
        /// This function is used to capture the resize action on devices that do not support the
        /// shape stretching.
        /// </summary>
        private void frmCollectData_Resize(object sender, EventArgs e)
        {
            if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware != null)
            {
                // The full screen bounds, not the form's size, are stored in the global hardware
                // settings and passed to the control.
                NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ScreenWidth = Screen.PrimaryScreen.Bounds.Width;
                NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ScreenHeight = Screen.PrimaryScreen.Bounds.Height;

                ucCollectData.SetScreenSize(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
            }
        }

        private void frmCollectData_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape (27) is swallowed when the active prompt forbids closing; otherwise the
            // program is asked to exit the prompt and the key is left unhandled.
            if (e.KeyChar == 27)
            {
                if (ucCollectData.CollectActivePrompt.PreventCloseOnEscape.DesignValue)
                {
                    e.Handled = true;
                }
                else
                {
                    ucCollectData.Program.ClientExitPrompt(ucCollectData.CollectActivePrompt);
                }
            }
            else if (e.KeyChar == '\t')
            {
                // Tab is forwarded only to multi-prompts, with the Shift state passed on; other
                // prompt types ignore it.
                if (ucCollectData.CollectActivePrompt != null && ucCollectData.CollectActivePrompt.Program != null)
                {
                    ITMultiPrompt mp = ucCollectData.CollectActivePrompt as ITMultiPrompt;
                    if (mp != null) mp.TabMovement(LandaTro.KeyboardHelpers.IsShiftPressed());
                }

                // This prevents the tab from tabbing the form if running on a device with keyboard
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucCollectData = new LandaTro.ucCollectData.ucCollectData();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.SuspendLayout();
            // 
            // ucCollectData
            // 
            this.ucCollectData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCollectData.Location = new System.Drawing.Point(0, 0);
            this.ucCollectData.Name = "ucCollectData";
            this.ucCollectData.Size = new System.Drawing.Size(240, 268);
            this.ucCollectData.TabIndex = 0;
            // 
            // frmCollectData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.ucCollectData);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "frmCollectData";
            this.Text = "frmCollectData";
            this.Load += new System.EventHandler(this.frmCollectData_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmCollectData_Closing);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmCollectData_KeyPress);
            this.Resize += new System.EventHandler(this.frmCollectData_Resize);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

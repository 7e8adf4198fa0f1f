/*
 * Loads a program through the global Omni client: it either starts at once with a program named by
 * the caller or lets the user pick from the list the client returns. Loading runs on a thread-pool
 * thread while a non-modal progress form, owned by this form, shows per-file progress. Progress
 * callbacks arrive on the worker thread and are forwarded to that form, which marshals them to the
 * UI thread. When the load returns, LoadComplete marshals back to close the progress form and then
 * this form. The shared _lpp field links the UI thread and the worker.
 */
using NorsaTec.ITHardwareBase;
using EvneNex;
using OpenNETCF.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WCE50ClientCore
{
    public class frmLoadProgram : Form
    {
        /// <summary>
        /// An empty value means the form shows the program list instead of starting a load.
        /// </summary>
        private string _ProgramToLoad = "";
        /// <summary>
        /// Set by StartProgramLoad and cleared on the UI thread by LoadComplete or Dispose, while
        /// the worker thread reads it.
        /// </summary>
        private frmLoadProgramProgress _lpp = null;
        public frmLoadProgram(string strProgramToLoad)
        {
            InitializeComponent();
            _ProgramToLoad = strProgramToLoad;
            clsStopAnimation.StopAnimation(this);
        }
        protected override void Dispose(bool disposing)
        {
            // Disposes a progress form that is still open if this form goes away before the load
            // finishes.
            if (_lpp != null)
            {
                _lpp.Dispose();
                _lpp = null;
            }
            if (disposing && components != null)
                components.Dispose();
			
            base.Dispose(disposing);
        }
        private void frmLoadProgram_Load(object sender, EventArgs e)
        {
            this.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.LoadProgram);
            ucSelectProgram.NoItemText = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.NoProgramsFound);
            if (_ProgramToLoad.Length > 0)
            {
                // The same value serves as the display name and the file to load, so the progress
                // form shows it as given.
                StartProgramLoad(_ProgramToLoad, _ProgramToLoad);
            }
            else
            {
                LoadProgramList();
            }
            // Sizing comes after StartProgramLoad, when the progress form is already showing.
            ScreenResized();
        }
        public void ScreenResized()
        {
            try
            {
                int width = this.Owner.Width * 90 / 100;
                int height = this.Owner.Height * 80 / 100;
                Point PointOnScreen = this.Owner.PointToScreen(new Point(0, 0));

                this.Left = (this.Owner.Width - width) / 2 + PointOnScreen.X;
                this.Top = (this.Owner.Height - height) / 2 + PointOnScreen.Y;
                this.Width = width;
                this.Height = height;
            }
            catch
            {
            }
        }

        private void LoadProgramList()
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // With no client, the list stays empty and shows the "no programs found" text.
                if (ITHardwareBase.GlobalHardware.OmniClient != null)
                {
                    List<global::NorsaTec.DRAVEVEXOmniClient.DRAVEVEXOmniClient.GetProgramEntry> FileList = new List<global::NorsaTec.DRAVEVEXOmniClient.DRAVEVEXOmniClient.GetProgramEntry>();
                    // FileList is filled by reference. On failure, the client's last communication
                    // error replaces the empty-list text so the user sees why.
                    if (ITHardwareBase.GlobalHardware.OmniClient.GetProgramList(null, ref FileList))
                    {
                        ucSelectProgram.LoadProgramListFromOmniList(FileList);
                    }
                    else
                    {
                        ucSelectProgram.NoItemText = ITHardwareBase.GlobalHardware.OmniClient.LastCommunicationErrorText;
                    }
                }
            }
            catch
            {
            }
			
            Cursor.Current = Cursors.Default;
        }

        private void ucSelectProgram_OnItemSelected(object sender, LandaTro.ucSelectProgram.SelectProgramEventArgs e)
        {
            // The program name is for display and the file name is what gets loaded.
            StartProgramLoad(e.strProgramName, e.strFileName);
        }


        private void StartProgramLoad(string strProgramToLoad, string strFileToLoad)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                _lpp = new frmLoadProgramProgress(strProgramToLoad);
                _lpp.Owner = this;
                // Show rather than ShowDialog keeps the UI thread free to handle Invoke calls from
                // the worker.
                _lpp.Show();
                // The file name travels as the work item's state. The wait cursor is cleared right
                // after queuing, not when the load ends.
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(LoadProgramThreadFunc), strFileToLoad);
            }
            catch
            {
            }
            Cursor.Current = Cursors.Default;
        }
        #region INTERACTIVITY
        private void frmLoadProgram_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)27:
                    this.Close();
                    break;
            }
        }
        #endregion

        private void LoadProgramThreadFunc(object stateInfo)
        {
            // A null or non-string state skips the load but still reaches LoadComplete, so both
            // forms close.
            string strFileToLoad = stateInfo as String;
            if (strFileToLoad != null)
            {
                if (ITHardwareBase.GlobalHardware.OmniClient != null)
                {
                    // LoadProgramProgress is passed as the progress callback and runs on this
                    // worker thread.
                    ITHardwareBase.GlobalHardware.OmniClient.OmniLoadProgram(null, strFileToLoad, true, LoadProgramProgress, null);
                }
            }
            // Runs whether or not a load happened, so the forms never stay open waiting.
            LoadComplete();
        }
        private delegate void LoadCompleteDelegate();
        private void LoadComplete()
        {
            // Skips work once the form is disposed, so a closed form is never invoked.
            if (this.IsDisposed)
                return;

            if (this.InvokeRequired)
            {
                LoadCompleteDelegate dg = new LoadCompleteDelegate(LoadComplete);
                try
                {
                    // Re-enters LoadComplete on the UI thread, where InvokeRequired is false and
                    // the else branch does the closing.
                    this.Invoke(dg);
                }
                catch (InvalidOperationException)
                {
                    // The form was closed between the check and the call.
                }
            }
            else
            {
                // The progress form is closed and released before this form closes, and _lpp is
                // cleared so later callbacks find nothing to update.
                if (_lpp != null)
                {
                    _lpp.Close();
                    _lpp.Dispose();
                    _lpp = null;
                }
                this.Close();
            }
        }

        public void LoadProgramProgress(string FileName, int FileNumber, int NumFiles, long CurrentPosition, long FileSize)
        {
            // A local copy keeps the null check and the call on the same object even if the UI
            // thread clears _lpp in between.
            frmLoadProgramProgress lpp = _lpp;
            if (lpp != null && !lpp.IsDisposed)
            {
                try
                {
                    // SetFileProgress marshals to the UI thread itself.
                    lpp.SetFileProgress(FileName, FileNumber, NumFiles, CurrentPosition, FileSize);
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                }
            }
        }
        #region Windows Form Designer generated code

        private LandaTro.ucSelectProgram.ucSelectProgram ucSelectProgram;

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.ucSelectProgram = new LandaTro.ucSelectProgram.ucSelectProgram();
            this.SuspendLayout();
            // 
            // ucSelectProgram
            // 
            this.ucSelectProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ucSelectProgram.AutoScroll = true;
            this.ucSelectProgram.BackColor = System.Drawing.Color.Black;
            this.ucSelectProgram.Location = new System.Drawing.Point(2, 0);
            this.ucSelectProgram.Name = "ucSelectProgram";
            this.ucSelectProgram.SelectedIndex = -1;
            this.ucSelectProgram.Size = new System.Drawing.Size(634, 453);
            this.ucSelectProgram.OnItemSelected += new LandaTro.ucSelectProgram.ucSelectProgram.ItemSelected(this.ucSelectProgram_OnItemSelected);
            // 
            // frmLoadProgram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.ucSelectProgram);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLoadProgram";
            this.Text = "Load Program";
            this.Load += new System.EventHandler(this.frmLoadProgram_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmLoadProgram_KeyPress);
            this.ResumeLayout(false);

        }

        #endregion

    }

}

/*
 * Lets the user send a program's collected data to a PC, either at once for the program given to
 * the constructor or for one picked from a list. StartProgramSend shows a progress form and queues
 * SendCollectedDataThreadFunc on the thread pool. That function loads the program and hands it to
 * the hardware client's send routine, with SendCollectedDataProgress as the progress callback.
 * When the send returns, LoadComplete moves back to the UI thread and closes the progress form,
 * then this form. The _scdp field is shared between the UI thread and the worker.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using OpenNETCF.Drawing;

namespace WCE50ClientCore
{
    public partial class frmSendCollectedData : Form
    {
        private delegate void LoadCompleteDelegate();
        private string _ProgramToSend = "";
        private frmSendCollectedDataProgress _scdp = null;

        public frmSendCollectedData(string strProgramToSend)
        {
            InitializeComponent();
            _ProgramToSend = strProgramToSend;
            clsStopAnimation.StopAnimation(this);
        }

        /// <summary>
        /// Disposes the progress form too if it is still held, whatever the disposing flag.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_scdp != null)
            {
                _scdp.Dispose();
                _scdp = null;
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmSendCollectedData_Load(object sender, EventArgs e)
        {
            this.Text = EvneNex.LanguageFile.GetLanguageString(EvneNex.LanguageFile.LanguageStrings.SendDataToPC);
            ucSelectProgram.NoItemText = EvneNex.LanguageFile.GetLanguageString(EvneNex.LanguageFile.LanguageStrings.NoProgramsFound);
            // A non-empty constructor argument skips the list and starts sending at once, using
            // the same string as both the display name and the file.
            if (_ProgramToSend.Length > 0)
                StartProgramSend(_ProgramToSend, _ProgramToSend);
            else
                LoadProgramList();

            ScreenResized();
        }

        public void ScreenResized()
        {
            try
            {
                // Sizes the form to 90% of the owner's width and 80% of its height and centres it
                // over the owner in screen coordinates. For a 640x480 owner at screen (0,0) that
                // gives 576x384 at (32,48). With no owner, the exception is swallowed and the size
                // stays unchanged.
                int iWidth = 9 * Owner.Width / 10;
                int iHeight = 8 * Owner.Height / 10;
                Point ptTopLeft = Owner.PointToScreen(new Point(0, 0));
                
                Left = (Owner.Width - iWidth) / 2 + ptTopLeft.X;
                Top = (Owner.Height - iHeight) / 2 + ptTopLeft.Y;
                Width = iWidth;
                Height = iHeight;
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
                ucSelectProgram.LoadProgramListFromFileSystemCollectedData();
            }
            catch
            {
            }

            Cursor.Current = Cursors.Default;
        }

        private void ucSelectProgram_OnItemSelected(object sender, LandaTro.ucSelectProgram.SelectProgramEventArgs e)
        {
            StartProgramSend(e.strProgramName, e.strFileName);
        }

        private void StartProgramSend(string strProgramName, string strProgramFile)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                _scdp = new frmSendCollectedDataProgress(strProgramName);
                _scdp.Owner = this;
                _scdp.Show();
                // The send runs on a pool thread so this UI thread stays free to repaint the
                // progress form; strProgramFile becomes stateInfo.
                ThreadPool.QueueUserWorkItem(new WaitCallback(SendCollectedDataThreadFunc), strProgramFile);
            }
            catch
            {
            }

            Cursor.Current = Cursors.Default;
        }

        private void frmSendCollectedData_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 27 is the Escape character.
            if (e.KeyChar == 27)
            {
                Close();
            }
        }


        private void SendCollectedDataThreadFunc(object stateInfo)
        {
            string strProgramName = stateInfo as string;
            // LoadComplete still runs when stateInfo is not a string or there is no hardware
            // client, so the form closes without sending.
            if (strProgramName != null)
            {
                if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient != null)
                {
                    EvneNex.ITProgramCore testProgram = new EvneNex.ITProgramCore();
                    testProgram.Load(strProgramName, false);

                    EvneNex.ValidationFiles.ITValidationMatchList scriptValidationObjects = new EvneNex.ValidationFiles.ITValidationMatchList();
                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient.SendCollectedData(testProgram, 
                            strProgramName, false, scriptValidationObjects, true, SendCollectedDataProgress, null);
                }
            }

            LoadComplete();
        }

        //delegate as this may get called from multiple threads
        private void LoadComplete()
        {
            if (IsDisposed == false)
            {
                if (this.InvokeRequired)
                {
                    try
                    {
                        // Re-enters LoadComplete on the UI thread, where the else branch does the
                        // closing.
                        this.Invoke(new LoadCompleteDelegate(LoadComplete));
                    }
                    catch (InvalidOperationException)
                    {
                        // The form was closed between the check and the call.
                    }
                }
                else
                {
                    // Closes and releases the progress form first, then closes this form.
                    if (_scdp != null)
                    {
                        _scdp.Close();
                        _scdp.Dispose();
                        _scdp = null;
                    }
                    Close();
                }
            }
        }

        public void SendCollectedDataProgress(string FileName, int FileNumber, int NumFiles, long CurrentPosition, long FileSize)
        {
            // Copies the field first because LoadComplete may set it to null on the UI thread
            // between the check and the call. The catches cover the form being closed while
            // SetFileProgress runs.
            frmSendCollectedDataProgress scdp = _scdp;
            if (scdp != null && scdp.IsDisposed == false)
            {
                try
                {
                    scdp.SetFileProgress(FileName, FileNumber, NumFiles, CurrentPosition, FileSize);
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                }
            }
        }
    }
}

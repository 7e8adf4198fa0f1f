using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace PelmeRia.Elements
{
    /// <summary>
    /// Runs the background element's script on a worker thread while enabled. Progress reported by
    /// the script and the completion script run back on the UI thread.
    /// </summary>
    internal class ITStaticBackground_Control : IDisposable
    {
        EvneNex.Elements.ITStaticBackground _background;
        BackgroundWorker _Worker = new BackgroundWorker();

        public ITStaticBackground_Control(EvneNex.Elements.ITElement background, Control ParentContainer)
        {
            _background = background as EvneNex.Elements.ITStaticBackground;
            _Worker.WorkerReportsProgress = true;
            _Worker.DoWork += new DoWorkEventHandler(_Worker_DoWork);
            _Worker.ProgressChanged += new ProgressChangedEventHandler(_Worker_ProgressChanged);
            _Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_Worker_RunWorkerCompleted);
        }

        /// <summary>
        /// Enabling starts the script unless it is already running. A running script cannot be
        /// stopped, so disabling only keeps it from being started again.
        /// </summary>
        public void SetEnabled(bool bEnabled)
        {
            if (bEnabled && !_Worker.IsBusy)
            {
                _Worker.RunWorkerAsync();
            }
        }

        public bool GetEnabled()
        {
            return _Worker.IsBusy;
        }

        private void _Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            _background.ExecuteBackgroundScript(delegate(Dictionary<string, string> dcVariables)
            {
                _Worker.ReportProgress(0, dcVariables);
            });
        }

        private void _Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            _background.ExecuteProgressEvent(e.UserState as Dictionary<string, string>);
        }

        private void _Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                NorsaTec.ErrorLogging.LogException(e.Error);
            }
            _background.ExecuteCompletionScript();
        }

        public void Dispose()
        {
            _Worker.Dispose();
        }
    }
}

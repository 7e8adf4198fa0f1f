using System;
using System.Windows.Forms;

namespace PelmeRia.Elements
{
    /// <summary>
    /// Runs the timer element's script each time the interval elapses while it is enabled. The
    /// ticks come on the UI thread, like every other script.
    /// </summary>
    internal class ITStaticTimer_Control : IDisposable
    {
        EvneNex.Elements.ITStaticTimer _timer;
        Timer _Timer = new Timer();

        public ITStaticTimer_Control(EvneNex.Elements.ITElement timer, Control ParentContainer)
        {
            _timer = timer as EvneNex.Elements.ITStaticTimer;
            _Timer.Interval = _timer.Interval.RunningValue > 0 ? _timer.Interval.RunningValue : 1000;
            _Timer.Tick += new EventHandler(_Timer_Tick);
        }

        public int Interval
        {
            get { return _Timer.Interval; }
        }

        /// <summary>
        /// The interval is in milliseconds; zero or less is ignored, as a Timer cannot run with it.
        /// </summary>
        public void SetInverval(int iInterval)
        {
            if (iInterval > 0)
            {
                _Timer.Interval = iInterval;
            }
        }

        public void SetEnabled(bool bEnabled)
        {
            _Timer.Enabled = bEnabled;
        }

        private void _Timer_Tick(object sender, EventArgs e)
        {
            _timer.ExecuteTimerEvent();
        }

        public void Dispose()
        {
            _Timer.Enabled = false;
            _Timer.Dispose();
        }
    }
}

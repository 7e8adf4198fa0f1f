using TalnoVik;
using System.Threading;


namespace ValsaRio
{
    /// <summary>
    /// Pauses the script thread at breakpoints until the UI picks Run, StepOver or Stop.
    /// </summary>
    class SimulatorDebug : TalnoVikDebug
    {
        AutoResetEvent _holdScript = new AutoResetEvent( false );

        bool _bStopFlag = false;

        public override bool BreakpointHit( TalnoVik.TalnoVik se, int iCurrentLine )
        {
            bool bHit = base.BreakpointHit( se, iCurrentLine );

            // Mono on X11: the clicked element's mouse capture grabs the pointer for the whole display,
            // so the designer's debugger could not be clicked while this thread waits. Released first.
            foreach ( System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms )
                if ( !form.InvokeRequired ) ReleaseCapture( form );

            //
            // Block current thread until app is ready to resume thread.
            // 
            _holdScript.WaitOne();

            // After Stop, the hit is reported as false so the engine does not act on the
            // breakpoint.
            if ( _bStopFlag )
            {
                bHit = false;
            }

            return bHit;
        }

        static void ReleaseCapture( System.Windows.Forms.Control control )
        {
            if ( control.Capture ) control.Capture = false;
            foreach ( System.Windows.Forms.Control child in control.Controls ) ReleaseCapture( child );
        }

        public override void Run()
        {
            base.Run();
            _holdScript.Set();
        }

        public override void StepOver()
        {
            base.StepOver();
            _holdScript.Set();
        }

        public override void Stop()
        {
            // The flag is set before releasing the wait so the woken thread sees it.
            _bStopFlag = true;
            base.Stop();
            _holdScript.Set();
        }
    }
}

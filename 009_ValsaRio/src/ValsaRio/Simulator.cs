/*
 * Runs the simulator form on its own STA thread with its own message loop, apart from the
 * designer's UI thread. The constructor starts that thread at once; the thread creates
 * frmSimulator, runs it until it closes, then calls the closed delegate, disposes the form and
 * clears _fSim. Each public command does nothing unless the thread is alive and the form exists,
 * and then calls the matching frmSimulator method through a delegate on the caller's thread; any
 * hand-off to the form's thread is left to frmSimulator.
 */
using System.Windows.Forms;
using System.Threading;

using EvneNex;


namespace ValsaRio
{
    class Simulator
    {
        private Thread _thrdSim;

        /// <summary>
        /// Reads false whenever _fSim is null, which is the case both before the thread creates the
        /// form and after it has torn it down.
        /// </summary>
        public bool IsDisposed
        {
            get
            {
                bool bDisposed = false;
                if ( _fSim != null )
                    bDisposed = _fSim.IsDisposed;
                return bDisposed;
            }
        }

        private frmSimulator _fSim;
        private frmMain.SimulatorClosedDelegate _delSimClosed;
        private ucDebugCollected.ucDebugCollected.LoadCollectedDelegate _delLoadCollected;

        /// <summary>
        /// Only CloseSimulator sets this, so a form the user closes directly leaves it false.
        /// </summary>
        private bool _bClosed = false;
        public bool Closed
        {
            get
            {
                return _bClosed;
            }
        }

        public Simulator( ITProgramCore Program, frmMain.SimulatorClosedDelegate delSimClosed, ucDebugCollected.ucDebugCollected.LoadCollectedDelegate delLoadCollected )
        {
            //
            // Hold onto the closed delegate so we can immediately close the simulator
            // if requested to do so.
            // 
            _delSimClosed = delSimClosed;
            _delLoadCollected = delLoadCollected;

            // A Windows Forms message loop needs an STA thread; the program object reaches
            // SimulatorThread as the thread's start argument.
            _thrdSim = new Thread( SimulatorThread );
            _thrdSim.SetApartmentState( ApartmentState.STA );
            _thrdSim.Start( Program );
        }

        public void CloseSimulator( )
        {
            // Just after construction the thread may not have assigned _fSim yet, so early calls
            // are skipped without notice.
            if (_thrdSim != null && _fSim != null )
            {
                if ( _thrdSim.IsAlive )
                {
                    frmSimulator.CloseSimulatorDelegate del = _fSim.CloseSimulator;
                    del();
                    // Marked closed once the close request is made, not when the thread has
                    // finished.
                    _bClosed = true;
                }
            }
        }

        public void SimulatorPersistState( string sFileName )
        {
            if (_thrdSim != null && _fSim != null)
            {
                if (_thrdSim.IsAlive)
                {
                    frmSimulator.SimulatorPersistStateDelegate del = _fSim.SimulatorPersistState;
                    del( sFileName );
                }
            }
        }

        public void SimulatorRestoreState( string sFileName )
        {
            if (_thrdSim != null && _fSim != null)
            {
                if (_thrdSim.IsAlive)
                {
                    frmSimulator.SimulatorRestoreStateDelegate del = _fSim.SimulatorRestoreState;
                    del( sFileName );
                }
            }
        }

        public void SimulatorSetResponse( string strVariableName, string strValue )
        {
            if (_thrdSim != null && _fSim != null)
            {
                if ( _thrdSim.IsAlive )
                {
                    frmSimulator.SimulatorSetResponseDelegate del = _fSim.SimulatorSetResponse;
                    del( strVariableName, strValue );
                }
            }
        }

        public void SimulatorSetGlobal( string strVariableName, string strValue )
        {
            if (_thrdSim != null && _fSim != null)
            {
                if ( _thrdSim.IsAlive )
                {
                    frmSimulator.SimulatorSetGlobalDelegate del = _fSim.SimulatorSetGlobal;
                    del( strVariableName, strValue );
                }
            }
        }

        public void SimulatorSetList( string strListName, string strKey, string strValue, bool bNotify )
        {
            if (_thrdSim != null && _fSim != null)
            {
                if ( _thrdSim.IsAlive )
                {
                    frmSimulator.SimulatorSetListDelegate del = _fSim.SimulatorSetList;
                    del( strListName, strKey, strValue, bNotify );
                }
            }
        }

        public void SimulatorGoTo( string strPromptName )
        {
            if (_thrdSim != null && _fSim != null)
            {
                if ( _thrdSim.IsAlive )
                {
                    frmSimulator.SimulatorGoToDelegate del = _fSim.SimulatorGoTo;
                    del( strPromptName );
                }
            }
        }

        public void SimulatorRemoveElement( EvneNex.Elements.ITElement el )
        {
            if (_thrdSim != null && _fSim != null)
            {
                if ( _thrdSim.IsAlive )
                {
                    frmSimulator.SimulatorRemoveElementDelegate del = _fSim.SimulatorRemoveElement;
                    del( el );
                }
            }
        }

        private void SimulatorThread( object oProg )
        {
            ITProgramCore Program = oProg as ITProgramCore;

            _fSim = new frmSimulator( Program, _delLoadCollected );
            Application.Run( _fSim );
            // Runs on the simulator thread after its message loop exits and before the form is
            // disposed.
            _delSimClosed();
            _fSim.Dispose();
            _fSim = null;
        }

        public bool IsSimulatorActive( )
        {
            // Stays true until SimulatorThread returns, which is after the closed delegate has run
            // and the form has been disposed.
            return _thrdSim.IsAlive;
        }
    }
}

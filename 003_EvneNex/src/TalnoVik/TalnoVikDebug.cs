/*
 * Debugger state for the script engine. It tracks the property whose script is running, a stack of
 * properties set aside when nested ones run, and the breakpoint line list for the current
 * property, taken from the program's breakpoint store. CheckBreakpoint turns a line number into a
 * hit, which is reported through the breakpoint delegate; messages go out through the output
 * delegate, and both are skipped when unset. Run, StepOver, Pause and Stop only set or clear the
 * break-on-next-line flag, with Run also reloading breakpoints. Program must be set before
 * PushProperty, PopProperty or Run, since they read its breakpoint store.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NorsaTec;
using EvneNex;

namespace TalnoVik
{
    public class TalnoVikDebug
    {
        public delegate void AddOutputMessageDelegate(string strMessage, ITProperty prop, int line, OutputLogLevel level);
        public delegate void BreakpointHitDelegate(TalnoVik se, TalnoVikDebug debug, int LineNumber);

        public enum OutputLogLevel
        {
            Error,
            Warning,
            Info
        }

        // Stack of properties the debugger has been executing
        Stack _PropertyStack = new Stack();

        /// <summary>
        /// This is null after PopProperty runs with an empty stack.
        /// </summary>
        ITProperty _Property;

        public ITProperty CurrentProperty { get { return _Property; } }

        TalnoVik _Engine;

        public TalnoVik Engine { get { return _Engine; } }


        bool _bBreakOnNextLine = false;

        public bool BreakOnNextLine { get { return _bBreakOnNextLine; } set { _bBreakOnNextLine = value; } }

        /// <summary>
        /// Held weakly so the debugger does not keep the program alive. Once the program is
        /// collected, Program returns null.
        /// </summary>
        WeakReference _Program = null;

        protected AddOutputMessageDelegate _delAddOutputMsg;

        // List of line numbers that we should break on
        List<int> _listBreakpoints;
        protected BreakpointHitDelegate _delBreakpointHit;

        public void SetProperty(ITProperty Property)
        {
            _Property = Property;
        }     

        /// <summary>
        /// This needs a property and an engine set first. The new script is stored on the property
        /// and parsed again into lines.
        /// </summary>
        public void UpdatePropertyScript(string PropScript)
        {
            _Property.PropertyScript = PropScript;
            Engine.ParseScriptIntoLines(PropScript);
        }

        public void SetEngine(TalnoVik Engine)
        {
            _Engine = Engine;
        }

        public ITProgramCore Program
        {
            get
            {
                return _Program.Target as ITProgramCore;
            }
            // After the first assignment the same WeakReference is reused and only its target
            // changes.
            set
            {
                if (_Program == null)
                {
                    _Program = new WeakReference(value);
                }
                else
                {
                    _Program.Target = value;
                }
            }
        }

        /// <summary>
        /// The outgoing property is pushed even when it is null. The breakpoints switch to those of
        /// the incoming property.
        /// </summary>
        public void PushProperty(ITProperty Property)
        {
            _PropertyStack.Push(_Property);
            _listBreakpoints = Program.listBreakpoints.GetBreakpointList(Property); 
            _Property = Property;
        }
        /// <summary>
        /// On an empty stack the property becomes null, but _listBreakpoints keeps the list of the
        /// property that was active.
        /// </summary>
        public void PopProperty()
        {
            if (_PropertyStack.Count > 0)
            {
                _Property = (ITProperty)_PropertyStack.Pop();
                _listBreakpoints = Program.listBreakpoints.GetBreakpointList(_Property);
            }
            else
            {
                _Property = null;
            }
        }

        public virtual void SetOutputMessageDelegate(AddOutputMessageDelegate del)
        {
            _delAddOutputMsg = del;
        }

        public virtual void AddOutputMessage(string strMessage)
        {
            AddOutputMessage(strMessage, null, OutputLogLevel.Info);
        }
        public virtual void AddOutputMessage(string strMessage, ITProperty prop)
        {
            AddOutputMessage(strMessage, prop, OutputLogLevel.Info);
        }

        public virtual void AddOutputMessage(string strMessage, ITProperty prop, OutputLogLevel level)
        {
            AddOutputMessage(strMessage, prop, -1, level);
        }

        /// <summary>
        /// Every overload ends here. Line -1 means the message has no line.
        /// </summary>
        public virtual void AddOutputMessage(string strMessage, ITProperty prop, int line, OutputLogLevel level)
        {
            if (_delAddOutputMsg != null)
            {
                _delAddOutputMsg(strMessage, prop, line, level);
            }
        }

        public virtual void SetBreakpointList(List<int> Breakpoints)
        {
            _listBreakpoints = Breakpoints;
        }

        /// <summary>
        /// The step flag takes precedence over the list, and a null list means no breakpoints. In
        /// this class the result is always true, because BreakpointHit returns true.
        /// </summary>
        public virtual bool CheckBreakpoint(TalnoVik se, int iCurrentLine)
        {
            bool retVal = true;

            // The flag is not cleared here, so every following line also hits until Run or Stop
            // clears it.
            if (_bBreakOnNextLine)
            {
                retVal = BreakpointHit(se, iCurrentLine);
            }
            else if (_listBreakpoints != null)
            {
                if (_listBreakpoints.Contains(iCurrentLine))
                {
                    retVal = BreakpointHit(se, iCurrentLine);
                }
            }
            return retVal;
        }

        public virtual void SetBreakpointHitDelegate(BreakpointHitDelegate del)
        {
            _delBreakpointHit = del;
        }

        /// <summary>
        /// The delegate is called synchronously, so any pause lasts as long as the handler does.
        /// </summary>
        public virtual bool BreakpointHit(TalnoVik se, int iCurrentLine)
        {
            bool retVal = true;

            if (_delBreakpointHit != null)
            {
                _delBreakpointHit(se, this, iCurrentLine);
            }

            return retVal;
        }

        /// <summary>
        /// Breakpoints are reloaded so edits made while paused apply to the current property.
        /// </summary>
        public virtual void Run()
        {
            _listBreakpoints = Program.listBreakpoints.GetBreakpointList(_Property); 
            
            _bBreakOnNextLine = false;
        }

        public virtual void StepOver()
        {
            _bBreakOnNextLine = true;
        }

        /// <summary>
        /// This sets the same flag as StepOver, so in this class the two behave identically.
        /// </summary>
        public virtual void Pause()
        {
            _bBreakOnNextLine = true;
        }

        public virtual void Stop()
        {
            _bBreakOnNextLine = false;
        }

    }
}

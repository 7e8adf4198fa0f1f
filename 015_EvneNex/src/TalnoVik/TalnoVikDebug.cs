/*
 * Holds the debugging state for the TalnoVik engine: the property being run, the engine, a weak
 * reference to the owning program, the active breakpoint list and a break-on-next-line flag.
 * Pushing and popping properties switches the current property and reloads its breakpoints from
 * Program.listBreakpoints, so Program must be set before either is called. Before it can step or
 * break, a caller needs to set the property, the engine and the program. Run, StepOver, Pause and
 * Stop only change the flag or the list, and CheckBreakpoint reads them to decide whether to raise
 * the breakpoint delegate. Output messages and breakpoint hits go to delegates the host registers,
 * and they are dropped if none is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalnoVik
{
	public class TalnoVikDebug
	{
    #region Variables
		private EvneNex.ITProperty _Property;
		private TalnoVik _Engine;
    private bool _bBreakOnNextLine;
    /// <summary>
    /// Held weakly so the debugger does not keep the program alive, and Target may become null once
    /// it has been collected.
    /// </summary>
    private WeakReference _Program;
    protected AddOutputMessageDelegate _delAddOutputMsg = null;

    //Breakpoints
    private List<int> _listBreakpoints;
    protected BreakpointHitDelegate _delBreakpointHit = null;
    #endregion
    #region Accessors
		public EvneNex.ITProperty CurrentProperty
		{
			get { return _Property; }
		}

		public TalnoVik Engine
		{
			get { return _Engine; }
		}

    public bool BreakOnNextLine
    {
      get
      {
        return _bBreakOnNextLine;
      }
      set
      {
        _bBreakOnNextLine = value;
      }
    }
    #endregion /* accessors */

		public void SetProperty(EvneNex.ITProperty Property)
		{
			_Property = Property;
		}

		/// <summary>
		/// Requires both a property and an engine to be set first, because it writes the text onto
		/// the property and then has the engine re-parse it into lines.
		/// </summary>
		public void UpdatePropertyScript(String PropScript)
		{
			_Property.PropertyScript = PropScript;
			Engine.ParseScriptIntoLines(PropScript);
		}

		public void SetEngine(TalnoVik Engine)
		{
			_Engine = Engine;
		}

		public EvneNex.ITProgramCore Program
		{
			// The as cast yields null if the target has been collected or is not an ITProgramCore.
			get { return _Program.Target as EvneNex.ITProgramCore; }
			set
			{
				// The first assignment creates the weak reference, and later assignments retarget
				// the same wrapper instead of replacing it.
				if (_Program == null)
				{
					_Program = new WeakReference(value);
					return;
				}
				_Program.Target = value;
			}
		}

		private Stack _PropertyStack = new Stack();

		/// <summary>
		/// Saves the current property on the stack and loads the breakpoint list for the one being
		/// pushed, before switching to it.
		/// </summary>
		public void PushProperty(EvneNex.ITProperty Property)
		{
			_PropertyStack.Push(_Property);
			_listBreakpoints = Program.listBreakpoints.GetBreakpointList(Property);
			_Property = Property;
		}

		/// <summary>
		/// When the stack is empty the current property becomes null and the previous breakpoint
		/// list stays in place.
		/// </summary>
		public void PopProperty()
		{
			if (_PropertyStack.Count > 0)
			{
				_Property = (EvneNex.ITProperty)_PropertyStack.Pop();
				_listBreakpoints = Program.listBreakpoints.GetBreakpointList(_Property);
			}
			else
			{
				_Property = null;
			}
		}

    public delegate void AddOutputMessageDelegate(string strMessage, EvneNex.ITProperty prop, int line, OutputLogLevel level);
    public delegate void BreakpointHitDelegate(TalnoVik se, TalnoVikDebug debug, int LineNumber);

    public enum OutputLogLevel
    {
      Error,
      Warning,
      Info
    }

    
    public virtual void SetOutputMessageDelegate(AddOutputMessageDelegate del)
    {
      _delAddOutputMsg = del;
    }

    public virtual void AddOutputMessage(string strMessage)
    {
      // All overloads funnel into the four-argument version, filling in a null property, line -1
      // and Info level where they are left out.
      AddOutputMessage(strMessage, null,  OutputLogLevel.Info);
    }

    public virtual void AddOutputMessage(string strMessage, EvneNex.ITProperty prop)
    {
      AddOutputMessage(strMessage, prop, OutputLogLevel.Info);
    }

    public virtual void AddOutputMessage(string strMessage, EvneNex.ITProperty prop, OutputLogLevel level)
    {
      AddOutputMessage(strMessage, prop, -1, level);
    }

    public virtual void AddOutputMessage(string strMessage, EvneNex.ITProperty prop, int line, OutputLogLevel level)
    {
      if (_delAddOutputMsg != null)
        _delAddOutputMsg(strMessage, prop, line, level);
    }

    public virtual void SetBreakpointList(List<int> Breakpoints)
    {
      _listBreakpoints = Breakpoints;
    }

    public virtual bool CheckBreakpoint(TalnoVik se, int iCurrentLine)
    {
      bool bStop = true;

      // The step or pause flag takes priority, so the delegate fires on whatever line comes next,
      // even one with no breakpoint.
      if (_bBreakOnNextLine)
        bStop = BreakpointHit(se, iCurrentLine);
      else if (_listBreakpoints != null && _listBreakpoints.Contains(iCurrentLine))
        bStop = BreakpointHit(se, iCurrentLine);
      
      return bStop;
    }

    public virtual void SetBreakpointHitDelegate(BreakpointHitDelegate del)
    {
      _delBreakpointHit = del;
    }

    public virtual bool BreakpointHit(TalnoVik se, int iCurrentLine)
    {
      if (_delBreakpointHit != null)
        _delBreakpointHit(se, this, iCurrentLine);
      
      return true; 
    }

    public virtual void Run()
    {
      // Refreshes the list from the program so breakpoints changed while paused take effect, and
      // clears the flag so execution runs until a listed line.
      _listBreakpoints = Program.listBreakpoints.GetBreakpointList(_Property);
      _bBreakOnNextLine = false;
    }

    public virtual void StepOver()
    {
      // StepOver and Pause set the same flag, so both stop at the next line that is checked.
      _bBreakOnNextLine = true;
    }

    public virtual void Pause()
    {
      _bBreakOnNextLine = true;
    }

    public virtual void Stop()
    {
      // Only the flag is cleared, and the breakpoint list is left as it was.
      _bBreakOnNextLine = false;
    }    
	}
}

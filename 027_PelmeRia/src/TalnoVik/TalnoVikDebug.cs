/*
 * Debugger hooks for the script engine. It tracks which ITProperty is executing through a push/pop
 * stack, keeps that property's breakpoint line list, and on each line decides whether to report a
 * break through an optional delegate. Program must be set before PushProperty, PopProperty or Run,
 * since each fetches breakpoints from its listBreakpoints.
 */
using System;
using System.Collections.Generic;
using NorsaTec;
using EvneNex;
using EvneNex.Archiver;

namespace TalnoVik
{
	public class TalnoVikDebug
	{
		private ITProperty _Property = null;
		public ITProperty CurrentProperty
		{
			get { return _Property; }
		}
		private bool _bBreakOnNextLine = false;
		public bool BreakOnNextLine 
		{
			get { return _bBreakOnNextLine; }
			set { _bBreakOnNextLine = value; }
		}

		public void SetProperty(ITProperty Property)
		{
			_Property = Property;
		}
		private ITProgramCore _Program = null;
		public ITProgramCore Program
		{
			get { return _Program; }
			set { _Program = value; }
		}
		private System.Collections.Stack _PropertyStack = new System.Collections.Stack(); 
		public void PushProperty(ITProperty Property)
		{
			// The current property, which may be null, is saved first; the new property's
			// breakpoints are loaded so that line checks apply to its lines.
			_PropertyStack.Push(_Property);
			_listBreakpoints = _Program.listBreakpoints.GetBreakpointList(Property);
			_Property = Property;
		}

		public void PopProperty()
		{
			if (_PropertyStack.Count > 0)
			{
				_Property = (ITProperty)_PropertyStack.Pop();
				_listBreakpoints = _Program.listBreakpoints.GetBreakpointList(_Property);
			}
			else
			{
				// With an empty stack the property becomes null, but the breakpoint list from the
				// last property stays in place.
				_Property = null;
			}
		}
		public delegate void AddOutputMessageDelegate(string strMessage);
		protected AddOutputMessageDelegate _delAddOutputMsg;
		public virtual void SetOutputMessageDelegate(AddOutputMessageDelegate del)
		{
			_delAddOutputMsg = del;
		}
		public virtual void AddOutputMessage(string strMessage)
		{
			if (_delAddOutputMsg != null)
				_delAddOutputMsg(strMessage);
		}

		private List<int> _listBreakpoints = null;
		public virtual void SetBreakpointList(List<int> Breakpoints)
		{
			_listBreakpoints = Breakpoints;
		}
		public virtual bool CheckBreakpoint(TalnoVik se, int iCurrentLine)
		{
			bool bContinue = true;
			// A pending single-step break takes priority and is cleared so it fires only once;
			// otherwise the line must appear in the current breakpoint list.
			if (_bBreakOnNextLine)
			{
				_bBreakOnNextLine = false;
				bContinue = BreakpointHit(se, iCurrentLine);
				
			}
			else if (_listBreakpoints != null && _listBreakpoints.Contains(iCurrentLine))
			{
				bContinue = BreakpointHit(se, iCurrentLine);
			}
			return bContinue;
		}
		public delegate void BreakpointHitDelegate(TalnoVik se, ITProperty prop, int LineNumber);
		protected BreakpointHitDelegate _delBreakpointHit;
		public virtual void SetBreakpointHitDelegate(BreakpointHitDelegate del)
		{
			_delBreakpointHit = del;
		}
		public virtual bool BreakpointHit( TalnoVik se, int iCurrentLine)
		{
			if (_delBreakpointHit != null)
				_delBreakpointHit(se, _Property, iCurrentLine);
			// CheckBreakpoint passes this value back, and the base version always returns true.
			return true;
		}
		public virtual void Run()
		{
			_listBreakpoints = _Program.listBreakpoints.GetBreakpointList(_Property);
			_bBreakOnNextLine = false;
		}
		/// <summary>
		/// StepOver and Pause both just arm a break at the next checked line; Stop disarms it, and
		/// Run also reloads the breakpoints.
		/// </summary>
		public virtual void StepOver()
		{
			_bBreakOnNextLine = true;
		}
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

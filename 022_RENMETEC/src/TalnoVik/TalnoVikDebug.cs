/*
 * Holds debugger state for a running script: the property whose code is executing, a stack of
 * outer properties, that property's breakpoint line list and a one-shot break flag. The engine
 * calls CheckBreakpoint for each line, and a hit forwards the engine, property and line to a
 * registered delegate. The Run, StepOver, Pause and Stop buttons only change the flag or reload
 * the list. Program must be set before PushProperty, PopProperty or Run, since each reads its
 * breakpoint table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using EvneNex;

namespace TalnoVik
{
	/// <summary>
	/// This class fills in the Debug Hooks with additional code for debugging
	/// </summary>
	public class TalnoVikDebug
	{
		#region Local Variables
		private ITProperty	_Property;
		private bool		_bBreakOnNextLine;

		private EvneNex.ITProgramCore		_Program;
		#endregion

		#region Properties
		public ITProperty CurrentProperty
		{
			get { return _Property; }
		}

		public bool BreakOnNextLine
		{
			get { return _bBreakOnNextLine; }
			set { _bBreakOnNextLine = value; }
		}

		public void SetProperty( ITProperty Property )
		{
			_Property = Property;
		}

		public ITProgramCore Program
		{
			get { return _Program; }
			set { _Program = value; }
		}

		#endregion
		#region Public Methods

		#region Property Stack Management
		public void PushProperty( ITProperty Property )
		{
			// The current property is pushed before the breakpoint list is refreshed, so the list
			// loaded here belongs to the property being entered.
			_PropertyStack.Push( _Property );
			_listBreakpoints = _Program.listBreakpoints.GetBreakpointList( Property );
			_Property = Property;
		}

		/// <summary>
		/// With an empty stack the property becomes null and the current breakpoint list is kept
		/// unchanged.
		/// </summary>
		public void PopProperty()
		{
			if ( _PropertyStack.Count > 0 )
			{
				_Property = (ITProperty)_PropertyStack.Pop();
				_listBreakpoints = _Program.listBreakpoints.GetBreakpointList( _Property );
			}
			else
			{
				_Property = null;
			}
		}
		#endregion;

		#region Output Message Code
		public delegate void AddOutputMessageDelegate( string strMessage );

		public virtual void SetOutputMessageDelegate( AddOutputMessageDelegate del )
		{
			_delAddOutputMsg = del;
		}

		public virtual void AddOutputMessage( string strMessage )
		{
			if ( _delAddOutputMsg != null )
			{
				_delAddOutputMsg( strMessage );
			}
		}
		#endregion;

		#region Breakpoint Code
		public virtual void SetBreakpointList( List<int> Breakpoints )
		{
			_listBreakpoints = Breakpoints;
		}

		/// <summary>
		/// The one-shot flag takes priority over the list and is cleared first, so a step breaks on
		/// exactly one line. As written, every path returns true because BreakpointHit returns true
		/// here.
		/// </summary>
		public virtual bool CheckBreakpoint( TalnoVik se, int iCurrentLine )
		{
			bool b = true;

			if ( _bBreakOnNextLine )
			{
				_bBreakOnNextLine = false;
				b = BreakpointHit( se, iCurrentLine );
			}
			else if ( _listBreakpoints != null )
			{
				if ( _listBreakpoints.Contains( iCurrentLine ) )
				{
					b = BreakpointHit( se, iCurrentLine );
				}
			}

			return b;
		}
		#endregion;

		#region Breakpoint hit code
		public delegate void BreakpointHitDelegate( TalnoVik se, ITProperty prop, int LineNumber );

		public virtual void SetBreakpointHitDelegate( BreakpointHitDelegate del )
		{
			_delBreakpointHit = del;
		}

		/// <summary>
		/// Without a registered delegate, a hit does nothing beyond returning true.
		/// </summary>
		public virtual bool BreakpointHit( TalnoVik se, int iCurrentLine )
		{
			if ( _delBreakpointHit != null )
			{
				_delBreakpointHit( se, _Property, iCurrentLine );
			}

			return true;
		}
		#endregion;

		#region Debug Buttons
		/// <summary>
		/// Reloads the breakpoints for the current property and clears the flag, so execution
		/// continues until it reaches a listed line.
		/// </summary>
		public virtual void Run()
		{
			_listBreakpoints = _Program.listBreakpoints.GetBreakpointList( _Property );
			_bBreakOnNextLine = false;
		}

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
		#endregion;
		#endregion;

		#region Local Variables
		protected AddOutputMessageDelegate		_delAddOutputMsg;
		private List<int>						_listBreakpoints;
		protected BreakpointHitDelegate			_delBreakpointHit;
		private Stack							_PropertyStack = new Stack();
		#endregion;
	}
}

/*
 * Exposes a parsed Active Script as a late-bound COM object. `ParsedScript` wraps the IDispatch
 * pointer from the engine in a runtime callable wrapper, calls script functions by name, lists its
 * methods through an inspector, and releases the wrapper on disposal. `ScriptException` carries
 * script error details whose setters are internal to this assembly.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Microsoft.Win32;
using Ionic.Inspect;

namespace ZalnoLor
{
	[Serializable()]
	public class ScriptException : Exception
	{
		public ScriptException() : base("Script Exception") {}
		public ScriptException(string message) : base(message) {}
		public ScriptException(Exception innerException) : base(null, innerException) {}
		public ScriptException(string message, Exception innerException) : base(message, innerException) {}
		protected ScriptException(SerializationInfo info, StreamingContext context) : base(info, context) {}
		public string Description  { get; internal set; }
		public int Line { get; internal set; }
		public int Column { get; internal set; }
		public int Number { get; internal set; }
		public string Text {get; internal set; }
	}

    public class ParsedScript : IDisposable
    {
        private object _dispatch;
        private readonly ActiveScript _engine;

        internal ParsedScript(ActiveScript engine, IntPtr dispatch)
        {
            _engine = engine;
            // Turns the raw interface pointer into a managed wrapper; `Dispose` releases that
            // wrapper.
            _dispatch = System.Runtime.InteropServices.Marshal.GetObjectForIUnknown(dispatch);
        }

        public Dictionary<string, int> GetFunctions()
        {
            var inspector = new ActiveScript_ObjectInspector(_dispatch);
            return inspector.GetMethods();
        }

        public object CallMethod(string methodName, params object[] arguments)
        {
            if (_dispatch == null)
                throw new InvalidOperationException();

            if (methodName == null)
                throw new ArgumentNullException("methodName");

            try
            {
                // `InvokeMember` on a COM object calls the script function through IDispatch by
                // name.
                return _dispatch.GetType().InvokeMember(methodName, System.Reflection.BindingFlags.InvokeMethod, null, _dispatch, arguments);
            }
            catch
            {
                // If the engine's site recorded an exception, that is thrown in place of the
                // COM-level error; otherwise the original exception is rethrown.
                if (_engine._site._lastException != null)
                {
                    throw _engine._site._lastException;
                }
                throw;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_dispatch != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_dispatch);
                // Setting the field to null makes a second `Dispose` do nothing.
                _dispatch = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

using System;

namespace Veldevik.Editor
{
    /// <summary>
    /// Ruler event arguments
    /// </summary>
    public class RulerEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="obj">Object associated with the event</param>
        public RulerEventArgs(Object obj)
        {
            // The object is kept as passed, including null; its type depends on whoever raises the
            // event, so handlers must check before casting.
            Object = obj;
        }

        /// <summary>
        /// Object associated with the event
        /// </summary>
        public Object Object { get; set; }
    }
}

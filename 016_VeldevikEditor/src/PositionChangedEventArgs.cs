using System;
using Veldevik.Editor.TextSource;

namespace Veldevik.Editor
{
    /// <summary>
    /// Position Changed event arguments
    /// </summary>
    public class PositionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="reason">Update reason</param>
        /// <param name="deltaX">x delta</param>
        /// <param name="deltaY">y delta</param>
        public PositionChangedEventArgs(UpdateReason reason, int deltaX, int deltaY)
        {
            // Values are stored as given with no range check; deltas may be negative or zero, and
            // all three properties stay settable so a handler can overwrite them after
            // construction.
            Reason = reason;
            DeltaX = deltaX;
            DeltaY = deltaY;
        }

        /// <summary>
        /// Update reason
        /// </summary>
        public UpdateReason Reason { get; set; }

        /// <summary>
        /// x delta
        /// </summary>
        public int DeltaX { get; set; }

        /// <summary>
        /// y delta
        /// </summary>
        public int DeltaY { get; set; }
    }
}

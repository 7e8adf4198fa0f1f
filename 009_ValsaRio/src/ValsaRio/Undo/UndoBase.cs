/*
 * Base for undo records; both operations do nothing unless overridden.
 */
using EvneNex.Elements;
using EvneNex;

namespace ValsaRio.Undo
{
    class UndoBase
    {
        public virtual void PerformUndo( )
        {
        }

        public virtual void PerformRedo( )
        {
        }
    }
}

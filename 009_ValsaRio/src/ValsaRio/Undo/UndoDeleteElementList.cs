/*
 * Groups several element deletions from one list into a single undo step.
 */
using System.Collections.Generic;
using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;

namespace ValsaRio.Undo
{
    class UndoDeleteElementList : UndoBase
    {
        List<UndoDeleteElement> _listUndo = new List<UndoDeleteElement>();
        ITElementList _listElements;

        public int Count
        {
            get
            {
                return _listUndo.Count;
            }
        }

        public UndoDeleteElementList( ITElementList listElements ) : base ( )
        {
            _listElements = listElements;
        }

        public void Add( UndoDeleteElement UDE )
        {
            _listUndo.Add( UDE );
        }

        public override void PerformUndo()
        {
            // Undo runs newest first so each element returns to the list as it stood at removal:
            // from A B C D, deleting C at 2 and then D at 2 is undone by putting D back at 2, then
            // C at 2, which gives A B C D again.
            for ( int i = _listUndo.Count - 1; i >= 0; i-- )
            {
                _listUndo[i].PerformUndo( _listElements );
            }
        }

        public override void PerformRedo()
        {
            foreach ( UndoDeleteElement UDE in _listUndo )
            {
                UDE.PerformRedo( _listElements );
            }
        }
    }
}

/*
 * Records one deleted element and its former index, so the element can be put back or removed
 * again.
 */
using EvneNex.Elements;
using EvneNex.Prompts;
using EvneNex;

namespace ValsaRio.Undo
{
    class UndoDeleteElement
    {
        private ITElement _Element;
        private int _ElementIndex = -1;

        public UndoDeleteElement( ITElement Element, int ElementIndex )
        {
            _Element = Element;
            _ElementIndex = ElementIndex;
        }

        public void PerformUndo( ITElementList listElements )
        {
            // An index outside the list's current range, including the default -1, appends the
            // element instead.
            if (_ElementIndex >= 0 && _ElementIndex < listElements.GetCount())
                listElements.InsertElementAt(_Element, _ElementIndex);
            else
                listElements.AppendElement(_Element);
        }

        public void PerformRedo( ITElementList listElements )
        {
            listElements.RemoveElement( _Element );
        }
    }
}

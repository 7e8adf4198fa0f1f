/*
 * A list of properties keyed by property name that can be read by position, looked up by name and
 * walked with foreach. The list acts as its own enumerator: GetEnumerator resets one shared cursor
 * and returns the list itself, and MoveNext and Current walk that cursor through the ordered
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using EvneNex.Elements;
using EvneNex.Archiver;
namespace EvneNex
{
    public class ITPropertySaveLoadList : IEnumerator, IEnumerable
    {
        /// <summary>
        /// Entries are stored under each property's PropertyName and also keep a position, which
        /// the indexer and Current use through GetAt.
        /// </summary>
        private ZOrderedDictionary _dcList = new ZOrderedDictionary();
        /// <summary>
        /// The cursor starts one before the first entry, so the first MoveNext moves it to index 0.
        /// </summary>
        private int _position = -1;

        public int Count
        {
            get { return _dcList.Count; }
        }

        public void Clear()
        {
            _dcList.Clear();
        }
        public void Add(ITProperty prop)
        {
            // A null property is ignored, so Count only grows for real properties.
            if (prop != null)
            {
                _dcList.Add(prop.PropertyName, prop);
            }
        }
        public ITProperty this[int index]
        {
            get 
            {
                return _dcList.GetAt(index) as ITProperty;
            }
        }
        public ITProperty GetPropertyByName(String strName)
        {
            ITProperty item = null;
            object obj = null;
            if (_dcList.TryGetValue(strName, out obj))
            {
                item = obj as ITProperty;
            }
            return item;
        }
        #region IEnumerable Members

        /// <summary>
        /// There is one cursor per list, so starting a new foreach restarts the walk for anything
        /// already iterating the same list.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            _position = -1;
            return (this);
        }
        #endregion
        #region IEnumerator Members
        public bool MoveNext()
        {
            _position++;
            // The walk ends once the cursor reaches Count; for a list of 3, MoveNext returns true
            // for positions 0, 1 and 2 and false at 3.
            return (_position < _dcList.Count);
        }
        public void Reset()
        {
            _position = -1;
        }
        public object Current
        {
            get { return (_dcList.GetAt(_position)); }
        }
        #endregion
    }
}

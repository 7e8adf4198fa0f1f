using System;
using System.Collections.Generic;

namespace EvneNex.Elements
{
    /// <summary>
    /// Keeps a key-to-value map plus parallel key and value lists that hold insertion order. All
    /// three must change together, since Count reads the map and positional access reads the lists.
    /// </summary>
    public class ZOrderedDictionary
    {
        #region Variable declarations

        Dictionary<object, object> _dictionary;
        List<object> _keys;
        List<object> _values;
        #endregion Variable declarations

        #region Constructor
        public ZOrderedDictionary()
            : this(0) { }
        public ZOrderedDictionary(int capacity)
        {
            this._dictionary = new Dictionary<object, object>(capacity);
            this._keys = new List<object>(capacity);
            this._values = new List<object>(capacity);
        }
        #endregion Constructor

        #region IOrderedDictionary Interface
        /// <summary>
        /// The number of name value-pairs in this object.
        /// </summary>
        public int Count
        {
            get { return (_dictionary.Count); }
        }
        /// <summary>
        /// Gets or sets the value of name value-pair by the key.
        /// Setting a value moves the name-value pair to the end
        /// of the list.
        /// </summary>
        /// <param name="key">The key of the name-value pair.</param>
        /// <returns>The value of the name-value pair</returns>
        public object this[object key]
        {
            get
            {
                object returnValue = null;
                try
                {
                    // A null key makes TryGetValue throw; the catch turns that into a null result,
                    // as for a missing key. A stored null value also reads back as null.
                    this._dictionary.TryGetValue(key, out returnValue);
                }
                catch { }
                return returnValue;
            }
            set
            {
                // Dropping any existing position first means a set always moves the pair to the
                // end, even for a key that is already present.
                this.RemoveFromLists(key);
                this._dictionary[key] = value;
                this._keys.Add(key);
                this._values.Add(value);
            }
        }
        /// <summary>
        /// Returns the value at a particular position in the
        /// list.
        /// </summary>
        /// <param name="index">The position in the list.</param>
        /// <returns>The value at a particular position in the list.</returns>
        public object GetAt(int index)
        {
            return (object)this._values[index];
        }
        /// <summary>
        /// Returns the key at a particular position in the
        /// list.
        /// </summary>
        /// <param name="index">The position in the list.</param>
        /// <returns>The key at a particular position in the list.</returns>
        public object GetKeyAt(int index)
        {
            return (object)this._keys[index];
        }
        /// <summary>
        /// Sets the value at a particular position in the list.
        /// </summary>
        /// <param name="index">The index of the value in the list.</param>
        /// <param name="value">The new object for this position in the list.</param>
        public void SetAt(int index, object value)
        {
            this._values[index] = value;
            // The map is updated too, so a lookup by key sees the same value as GetAt.
            this._dictionary[this._keys[index]] = value;
        }
        /// <summary>
        /// Adds an entry with the specified key and value into the list.
        /// </summary>
        /// <param name="key">The key of the entry to add.</param>
        /// <param name="value">The value of the entry to add.</param>
        public void Add(object key, object value)
        {
            // Throws on a duplicate key before either list changes, so the three stores stay
            // aligned.
            this._dictionary.Add(key, value);
            this._keys.Add(key);
            this._values.Add(value);
        }

        public void InsertAt(int idx, object key, object value)
        {
            // An index past the end is clamped to Count - 1, not Count. With 3 entries, idx 5
            // inserts at position 2, ahead of the last entry; idx 3 appends.
            if (idx > _dictionary.Count)
                idx = _dictionary.Count - 1;
            if (idx < 0)
                idx = 0;

            // The map is written first, so a duplicate key throws before either list is touched.
            this._dictionary.Add(key, value);
            this._keys.Insert(idx, key);
            this._values.Insert(idx, value);
        }


        /// <summary>
        /// Removes all elements from the List.
        /// </summary>
        public void Clear()
        {
            this._dictionary.Clear();

            this._keys.Clear();

            this._values.Clear();
        }
        /// <summary>
        /// Gets a value indicating whether the list contains the specified key.
        /// </summary>
        /// <param name="key">The key to locate in the list.</param>
        /// <returns>true if the list contains an element with the specified key; otherwise, false.</returns>
        public bool Contains(object key)
        {
            return (this._dictionary.ContainsKey(key));
        }
        /// <summary>
        /// Determines whether the list contains a specific value.
        /// </summary>
        /// <param name="value">The value to locate in the list.</param>
        /// <returns>true if the list contains an element with the value; otherwise, false.</returns>
        public bool ContainsValue(object value)
        {
            return (this._dictionary.ContainsValue(value));
        }
        /// <summary>
        /// Returns the index of a particular value in the list.
        /// </summary>
        /// <param name="el">The value of the index to get.</param>
        /// <returns>The index of a particular value in the list.</returns>
        public int IndexOf(object el)
        {
            int returnValue = -1;
            try
            {
                returnValue = this._values.IndexOf(el);
            }
            catch { }

            return (returnValue);

        }

        public int IndexOfKey(object el)
        {
            int returnValue = -1;
            try
            {
                returnValue = this._keys.IndexOf(el);
            }
            catch { }

            return (returnValue);

        }

        /// <summary>
        /// Returns the enumerator.
        /// </summary>
        /// <returns>The List enumerator.</returns>
        public IEnumerator<object> GetEnumerator()
        {
            // Yields values, not keys, in list order.
            int ItemIndex = 0;
            foreach (object Key in this._keys)
            {
                yield return this._values[ItemIndex];
                ItemIndex++;
            }
        }

        /// <summary>
        /// Removes an element with the specified key from the name-value
        /// object list. The order of the other name-value pairs are not
        /// changed.
        /// </summary>
        /// <param name="key">The key of the element to remove.</param>
        private void RemoveFromLists(object key)
        {
            int Index = this._keys.IndexOf(key);

            if (Index != -1)
            {
                this._keys.RemoveAt(Index);
                this._values.RemoveAt(Index);
            }
        }
        public bool Remove(object key)
        {
            this.RemoveFromLists(key);
            // Returns whether the key was in the map; list positions after it shift down by one.
            return (this._dictionary.Remove(key));
        }
        public bool RemoveAt(int index)
        {
            object key = (object)this._keys[index];
            this.RemoveFromLists(key);
            return (this._dictionary.Remove(key));
        }

        public bool TryGetValue(object key, out object value)
        {
            return ( this._dictionary.TryGetValue(key, out value) );
        }

        /// <summary>
        /// Keys are compared in upper case, so both names are upper-cased before the lookup. The
        /// pair keeps its list position, and only the key changes.
        /// </summary>
        public void ChangeKey(string strOldKey, string strNewKey)
        {
            string strOld = strOldKey.ToUpper();
            string strNew = strNewKey.ToUpper();
            object v = this[strOld];
            if (v != null)
            {
                int Index = _keys.IndexOf(strOldKey.ToUpper());
                if (strNew != strOld)
                {
                    // The new key is added before the old one is removed, so an existing new key
                    // throws while the old entry is still intact.
                    _dictionary.Add(strNew, v);
                    _dictionary.Remove(strOld);
                }
                this._keys[Index] = strNew;
            }
        }

        public void SwapItems(int Index1, int Index2)
        {
            // Only the list order changes; the map still pairs each key with its own value,
            // because keys and values move together.
            object saveKey = this._keys[Index1];
            object saveValue = this._values[Index1];

            this._keys[Index1] = this._keys[Index2];
            this._keys[Index2] = saveKey;

            this._values[Index1] = this._values[Index2];
            this._values[Index2] = saveValue;
        }
        #endregion IOrderedDictionary Interface
    }
}

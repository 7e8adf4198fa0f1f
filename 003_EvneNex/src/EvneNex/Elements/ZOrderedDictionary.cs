using System;
using System.Collections.Generic;
using EvneNex;
using EvneNex.Elements;
using NorsaTec;

namespace EvneNex.Elements
{
    #region ZOrderedDictionary

    /// <summary>
    /// Represents a collection of key/value pairs
    /// that are kept in insertion order.
    /// </summary>
    public class ZOrderedDictionary
    {
        /// <summary>
        /// The dictionary gives lookup by key, and the two parallel lists hold the order. _keys[i]
        /// and _values[i] must always describe the same entry, and every change has to update all
        /// three.
        /// </summary>
        private Dictionary<object, object> _dictionary;
        private List<object> _keys;
        private List<object> _values;

        /// <summary>
        /// Initialize a new instance of the ZOrderedDictionary
        /// class using the default initial capacity.
        /// </summary>
        public ZOrderedDictionary() : this(0) { }

        /// <summary>
        /// Initialize a new instance of the ZOrderedDictionary class
        /// using the specified initial capacity.
        /// </summary>
        /// <param name="capacity">The initial number of elements that
        /// the ZOrderedDictionary can contain.</param>
        public ZOrderedDictionary(int capacity)
        {
            _dictionary = new Dictionary<object, object>(capacity);
            _keys = new List<object>(capacity);
            _values = new List<object>(capacity);
        }

        /// <summary>
        /// Gets the number of key/value pairs contained in the
        /// ZOrderedDictionary
        /// </summary>
        public int Count
        {
            get
            {
                // Count comes from the dictionary, so it can disagree with the lists if a caller
                // breaks the parallel invariant, for example through InsertAt with a key already
                // present.
                return _dictionary.Count;
            }
        }

        /// <summary>
        /// Gets or sets the value for a key in the ZOrderedDictionary.
        /// 
        /// If you get a key that is not in the ZOrderedDictionary,
        /// null is returned.
        /// 
        /// If you set a key that is not in the ZOrderedDictionary, that
        /// key and the corresponding
        /// value will be added.
        /// 
        /// </summary>
        public object this[object key]
        {
            get
            {
                object o = null;
                try
                {
                    // A null key makes TryGetValue throw; that is swallowed and null returned.
                    _dictionary.TryGetValue(key, out o);
                }
                catch { }
                return o;
            }
            set
            {
                // if the key pre-exists, we'll end up with multiple 
                // copies of the Key in our key list. So we have to check
                // for it and remove it
                RemoveFromLists(key);

                // now add the new item
                _dictionary[key] = value;
                // Setting an existing key moves it to the end of the order, not its old position.
                // For keys A,B,C, setting A gives B,C,A.
                _keys.Add(key);
                _values.Add(value);
            }
        }

        /// <summary>
        /// Gets the value at a particular location in the
        /// ZOrderedDictionary.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public object GetAt(int index)
        {
            return _values[index];
        }

        public object GetKeyAt(int index)
        {
            return _keys[index];
        }

        /// <summary>
        /// Sets the value at a particular location in the
        /// ZOrderedDictionary.
        /// </summary>
        /// <param name="index">The integer index that the value is
        /// stored</param>
        /// <param name="value">The new value</param>
        public void SetAt(int index, object value)
        {
            // Only the value changes; the key keeps its position.
            _values[index] = value;
            _dictionary[_keys[index]] = value;
        }


        #region .NET Dictionary<string, object> wrappers

        /// <summary>
        /// Adds an element with the provided key and value to the 
        /// ZOrderedDictionary.
        /// </summary>
        /// <param name="key">The object used as the key of the element to
        /// add.</param>
        /// <param name="value">The object used as the value of the element
        /// to add</param>
        public void Add(object key, object value)
        {
            // A duplicate key throws in the dictionary before the lists are touched, so the lists
            // stay in step.
            _dictionary.Add(key, value);
            _keys.Add(key);
            _values.Add(value);
        }

        /// <summary>
        /// An index past the end is clamped to Count - 1, which puts the item before the last one
        /// rather than after it. With 3 items, idx 7 becomes 2. A negative index becomes 0.
        /// </summary>
        public void InsertAt(int idx, object key, object value)
        {
            if (idx > _dictionary.Count)
                idx = _dictionary.Count - 1; 

            if (idx < 0)
                idx = 0;

            // The dictionary add runs first so that a duplicate key throws before either list
            // changes.
            _dictionary.Add(key, value);
            _keys.Insert(idx, key);
            _values.Insert(idx, value);
        }

        /// <summary>
        /// Removes all elements from the ZOrderedDictionary
        /// </summary>
        public void Clear()
        {
            _dictionary.Clear();
            _keys.Clear();
            _values.Clear();
        }

        /// <summary>
        /// Determines whether the ZOrderedDictionary contains a specific
        /// key.
        /// </summary>
        /// <param name="key">The key to locate in the
        /// ZOrderedDictionary</param>
        /// <returns></returns>
        public bool Contains(object key)
        {
            return _dictionary.ContainsKey(key);
        }

        /// <summary>
        /// Determines whether the ZOrderedDictionary contains a specific
        /// value.
        /// </summary>
        /// <param name="value">The value to locate in the
        /// ZOrderedDictionary</param>
        /// <returns></returns>
        public bool ContainsValue(object value)
        {
            // Linear scan over all values.
            return _dictionary.ContainsValue(value);
        }

        public int IndexOf(object el)
        {
            int iIndex = -1;
            try
            {
                // Returns the first matching position, or -1 if there is none.
                iIndex = _values.IndexOf(el);
            }
            catch { }
            return iIndex;
        }

        public int IndexOfKey(object el)
        {
            int iIndex = -1;
            try
            {
                iIndex = _keys.IndexOf(el);
            }
            catch { }
            return iIndex;
        }

        /// <summary>
        /// Returns an enumerator that iterates through the values of the
        /// ZOrderedDictionary in order
        /// </summary>
        /// <returns>an enumerator that iterates
        /// through the ZOrderedDictionary</returns>
        public IEnumerator<object> GetEnumerator()
        {
            // Yields values only, not keys.
            int i = 0;
            foreach (object s in _keys)
            {
                yield return _values[i];
                i++;
            }
        }

        /// <summary>
        /// Brings only the lists into line; each caller updates the dictionary itself.
        /// </summary>
        private void RemoveFromLists(object key)
        {
            int idx = _keys.IndexOf(key);
            if (idx != -1)
            {
                _keys.RemoveAt(idx);
                _values.RemoveAt(idx);
            }
        }

        /// <summary>
        /// Removes the element with thespecified key from the 
        /// ZOrderedDictionary
        /// </summary>
        /// <param name="key">The key of the element to remove</param>
        public bool Remove(object key)
        {
            RemoveFromLists(key);
            // Returns false when the key was absent; the lists are left unchanged in that case.
            return _dictionary.Remove(key);
        }

        public bool RemoveAt(int index)
        {
            // An out-of-range index throws here before anything is removed.
            object objRetVal = _keys[index];
            RemoveFromLists(objRetVal);
            return _dictionary.Remove(objRetVal);
        }

        /// <summary>
        /// Gets the value asscoiated with the specified key
        /// </summary>
        /// <param name="key">The key whose value will be gotten</param>
        /// <param name="value">When this method returns, if the key was
        /// found, contains the value associated
        /// with the specified key. Otherwise, null</param>
        /// <returns></returns>
        public bool TryGetValue(object key, out object value)
        {
            return _dictionary.TryGetValue(key, out value);
        }

        /// <summary>
        /// Works only for keys stored in upper case: the old key is looked up and the new key
        /// stored upper-cased. A stored null value is treated as a missing key and nothing changes.
        /// A new key that already exists throws before anything changes.
        /// </summary>
        public void ChangeKey(string strOldKey, string strNewKey)
        {
            string strOldKeyUC = strOldKey.ToUpper();
            string strNewKeyUC = strNewKey.ToUpper();

            object objVal = this[strOldKeyUC];
            if (objVal != null)
            {
                int idx = _keys.IndexOf(strOldKey.ToUpper());
                if (strNewKeyUC != strOldKeyUC)
                {
                    _dictionary.Add(strNewKeyUC, objVal);
                    _dictionary.Remove(strOldKeyUC);
                }
                _keys[idx] = strNewKeyUC;
            }
        }

        /// <summary>
        /// Swaps order only. The dictionary is not touched because each key still maps to the same
        /// value.
        /// </summary>
        public void SwapItems(int Index1, int Index2)
        {
            // save to local
            object objKey = _keys[Index1];
            object objVal = _values[Index1];

            // swap item 1 for item 2
            _keys[Index1] = _keys[Index2];
            _keys[Index2] = objKey;

            _values[Index1] = _values[Index2];
            _values[Index2] = objVal;
        }

        #endregion

    }
    #endregion

    #region ZOrderedDictionaryString

    /// <summary>
    /// Represents a collection of string key/value pairs
    /// that are kept in insertion order.
    /// </summary>
    public class ZOrderedDictionaryString
    {
        /// <summary>
        /// String version of the ordered dictionary. Key lookups in the dictionary ignore case, but
        /// the public index searches over the lists are case-sensitive.
        /// </summary>
        private Dictionary<string, string> _dictionary;
        private List<string> _keys;
        private List<string> _values;

        /// <summary>
        /// Initialize a new instance of the ZOrderedDictionary
        /// class using the default initial capacity.
        /// </summary>
        public ZOrderedDictionaryString() : this(0) { }

        /// <summary>
        /// Initialize a new instance of the ZOrderedDictionary class
        /// using the specified initial capacity.
        /// </summary>
        /// <param name="capacity">The initial number of elements that
        /// the ZOrderedDictionary can contain.</param>
        public ZOrderedDictionaryString(int capacity)
        {
            // Because the comparer ignores case, "abc" and "ABC" are one dictionary entry, and the
            // list search that keeps the lists in step ignores case too.
            _dictionary = new Dictionary<string, string>(capacity, StringComparer.InvariantCultureIgnoreCase);
            _keys = new List<string>(capacity);
            _values = new List<string>(capacity);
        }

        /// <summary>
        /// Gets the number of key/value pairs contained in the
        /// ZOrderedDictionary
        /// </summary>
        public int Count
        {
            get
            {
                return _dictionary.Count;
            }
        }

        /// <summary>
        /// Gets or sets the value for a key in the ZOrderedDictionary.
        /// 
        /// If you get a key that is not in the ZOrderedDictionary,
        /// null is returned.
        /// 
        /// If you set a key that is not in the ZOrderedDictionary, that
        /// key and the corresponding
        /// value will be added.
        /// 
        /// </summary>
        public string this[string key]
        {
            get
            {
                // A missing key returns null, because TryGetValue overwrites this default.
                string strRetVal = "";
                try
                {
                    _dictionary.TryGetValue(key, out strRetVal);
                }
                catch { }
                return strRetVal;
            }
            set
            {
                // if the key pre-exists, we'll end up with multiple 
                // copies of the Key in our key list. So we have to check
                // for it and remove it
                RemoveFromLists(key);

                // now add the new item
                _dictionary[key] = value;
                _keys.Add(key);
                _values.Add(value);
            }
        }

        /// <summary>
        /// Gets the value at a particular location in the
        /// ZOrderedDictionary.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public object GetAt(int index)
        {
            return _values[index];
        }

        public object GetKeyAt(int index)
        {
            return _keys[index];
        }

        /// <summary>
        /// Sets the value at a particular location in the
        /// ZOrderedDictionary.
        /// </summary>
        /// <param name="index">The integer index that the value is
        /// stored</param>
        /// <param name="value">The new value</param>
        public void SetAt(int index, string value)
        {
            _values[index] = value;
            _dictionary[_keys[index]] = value;
        }


        #region .NET Dictionary<string, object> wrappers

        /// <summary>
        /// Adds an element with the provided key and value to the 
        /// ZOrderedDictionary.
        /// </summary>
        /// <param name="key">The object used as the key of the element to
        /// add.</param>
        /// <param name="value">The object used as the value of the element
        /// to add</param>
        public void Add(string key, string value)
        {
            _dictionary.Add(key, value);
            _keys.Add(key);
            _values.Add(value);
        }

        public void InsertAt(int idx, string key, string value)
        {
            // Same clamping as in ZOrderedDictionary: an index past the end becomes Count - 1, and
            // a negative index becomes 0.
            if (idx > _dictionary.Count)
                idx = _dictionary.Count - 1; 

            if (idx < 0)
                idx = 0;

            _dictionary.Add(key, value);
            _keys.Insert(idx, key);
            _values.Insert(idx, value);
        }

        /// <summary>
        /// Removes all elements from the ZOrderedDictionary
        /// </summary>
        public void Clear()
        {
            _dictionary.Clear();
            _keys.Clear();
            _values.Clear();
        }

        /// <summary>
        /// Determines whether the ZOrderedDictionary contains a specific
        /// key.
        /// </summary>
        /// <param name="key">The key to locate in the
        /// ZOrderedDictionary</param>
        /// <returns></returns>
        public bool Contains(string key)
        {
            return _dictionary.ContainsKey(key);
        }

        /// <summary>
        /// Determines whether the ZOrderedDictionary contains a specific
        /// value.
        /// </summary>
        /// <param name="value">The value to locate in the
        /// ZOrderedDictionary</param>
        /// <returns></returns>
        public bool ContainsValue(string value)
        {
            return _dictionary.ContainsValue(value);
        }

        public int IndexOf(string el)
        {
            int iIndex = -1;
            try
            {
                iIndex = _values.IndexOf(el);
            }
            catch { }
            return iIndex;
        }

        public int IndexOfKey(string el)
        {
            int iIndex = -1;
            try
            {
                iIndex = _keys.IndexOf(el);
            }
            catch { }
            return iIndex;
        }

        /// <summary>
        /// Returns an enumerator that iterates through the key/value
        /// pairs of the ZOrderedDictionary in order
        /// </summary>
        /// <returns>an enumerator that iterates
        /// through the ZOrderedDictionary</returns>
        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            foreach (string key in _keys)
            {
                // Each value is read from the dictionary, not from _values, so the
                // case-insensitive entry is what gets returned.
                yield return new KeyValuePair<string, string>(key, _dictionary[key]);
            }
        }

        private void RemoveFromLists(string key)
        {
            int idx = _keys.FindIndex(k => StringComparer.InvariantCultureIgnoreCase.Equals(k, key));
            if (idx != -1)
            {
                _keys.RemoveAt(idx);
                _values.RemoveAt(idx);
            }
        }

        /// <summary>
        /// Removes the element with thespecified key from the 
        /// ZOrderedDictionary
        /// </summary>
        /// <param name="key">The key of the element to remove</param>
        public bool Remove(string key)
        {
            RemoveFromLists(key);
            return _dictionary.Remove(key);
        }

        public bool RemoveAt(int index)
        {
            string strRetVal = _keys[index];
            RemoveFromLists(strRetVal);
            return _dictionary.Remove(strRetVal);
        }

        /// <summary>
        /// Gets the value asscoiated with the specified key
        /// </summary>
        /// <param name="key">The key whose value will be gotten</param>
        /// <param name="value">When this method returns, if the key was
        /// found, contains the value associated
        /// with the specified key. Otherwise, null</param>
        /// <returns></returns>
        public bool TryGetValue(string key, out string value)
        {
            return _dictionary.TryGetValue(key, out value);
        }

        /// <summary>
        /// The case-insensitive lookup finds the old key in any case, and the list search ignores
        /// case as well.
        /// </summary>
        public void ChangeKey(string strOldKey, string strNewKey)
        {
            string strOldKeyUC = strOldKey.ToUpper();
            string strNewKeyUC = strNewKey.ToUpper();
            string strVal = this[strOldKeyUC];

            if (strVal != null)
            {
                int idx = _keys.FindIndex(k => StringComparer.InvariantCultureIgnoreCase.Equals(k, strOldKey));
                _dictionary.Remove(strOldKeyUC);
                _keys[idx] = strNewKeyUC;
                _dictionary.Add(strNewKeyUC, strVal);
            }
        }

        public void SwapItems(int Index1, int Index2)
        {
            // save to local
            string strKey = _keys[Index1];
            string strVal = _values[Index1];

            // swap item 1 for item 2
            _keys[Index1] = _keys[Index2];
            _keys[Index2] = strKey;

            _values[Index1] = _values[Index2];
            _values[Index2] = strVal;
        }

        #endregion

    }
    #endregion

}

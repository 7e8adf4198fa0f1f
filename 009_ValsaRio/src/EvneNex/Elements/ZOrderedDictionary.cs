using System.Collections;
using System.Collections.Generic;

namespace EvneNex.Elements
{
    /// <summary>
    /// A Dictionary that maintains Elements in a Zordered manner.
    /// </summary>
    public class ZOrderedDictionary
    {
        /// <summary>
        /// Lookup by key goes through _dictionary, while _keys and _values hold the z-order. All
        /// three must stay in step.
        /// </summary>
        private Dictionary<object, object> _dictionary;

        private List<object> _keys; //keep track of keys in order they are added
        private List<object> _values; //keep track of values in corresponding order

        public ZOrderedDictionary()
            : this(0)
        {
        }


        public ZOrderedDictionary(int capacity)
        {
            _dictionary = new Dictionary<object, object>(capacity);
            _keys = new List<object>(capacity);
            _values = new List<object>(capacity);
        }


        public int Count
        {
            get
            {
                return _dictionary.Count;
            }
        }


        /// <summary>
        /// The getter returns null for a missing key. The setter moves an existing key to the end,
        /// that is, to the top of the z-order.
        /// </summary>
        public object this[object key]
        {
            get
            {
                object el = null;

                try
                {
                    _dictionary.TryGetValue(key, out el);
                }
                catch
                {
                }

                return el;
            }
            set
            {
                RemoveFromLists(key);
                _dictionary[key] = value;
                _keys.Add(key);
                _values.Add(value);
            }
        }


        public object GetAt(int index)
        {
            return _values[index];
        }


        public object GetKeyAt(int index)
        {
            return _keys[index];
        }


        /// <summary>
        /// Replaces the value at a z-position but keeps the key there.
        /// </summary>
        public void SetAt(int index, object value)
        {
            _values[index] = value;
            _dictionary[_keys[index]] = value;
        }


        /// <summary>
        /// Throws on a duplicate key, before either list is touched.
        /// </summary>
        public void Add(object key, object value)
        {
            _dictionary.Add(key, value);
            _keys.Add(key);
            _values.Add(value);
        }


        /// <summary>
        /// An index beyond Count is clamped to Count-1, which puts the item before the current last
        /// item rather than at the end. A negative index becomes 0.
        /// </summary>
        public void InsertAt(int idx, object key, object value)
        {
            if (idx > _dictionary.Count)
            {
                idx = _dictionary.Count - 1;
            }
            if (idx < 0)
            {
                idx = 0;
            }

            _dictionary.Add(key, value);
            _keys.Insert(idx, key);
            _values.Insert(idx, value);
        }


        public void Clear()
        {
            _dictionary.Clear();
            _keys.Clear();
            _values.Clear();
        }


        public bool Contains(object key)
        {
            return _dictionary.ContainsKey(key);
        }


        public bool ContainsValue(object value)
        {
            return _dictionary.ContainsValue(value);
        }


        public int IndexOf(object el)
        {
            int iIndex = -1;

            try
            {
                iIndex = _values.IndexOf(el);
            }
            catch
            {
            }

            return iIndex;
        }


        public int IndexOfKey(object el)
        {
            int iIndex = -1;

            try
            {
                iIndex = _keys.IndexOf(el);
            }
            catch
            {
            }

            return iIndex;
        }


        /// <summary>
        /// Walks in z-order.
        /// </summary>
        public IEnumerator<object> GetEnumerator()
        {
            int iCount = 0;
            foreach (object strKey in _keys)
            {
                yield return _values[iCount];
                iCount++;
            }
        }


        private void RemoveFromLists(object key)
        {
            var index = _keys.IndexOf(key);
            if (index != -1)
            {
                _keys.RemoveAt(index);
                _values.RemoveAt(index);
            }
        }


        /// <summary>
        /// The lists are cleaned before the dictionary; the return value reflects only the
        /// dictionary removal.
        /// </summary>
        public bool Remove(object key)
        {
            // remove from key/value list first
            RemoveFromLists(key);

            return _dictionary.Remove(key);
        }


        public bool RemoveAt(int index)
        {
            object key = _keys[index];
            RemoveFromLists(key);

            return _dictionary.Remove(key);
        }


        public bool TryGetValue(object key, out object value)
        {
            return _dictionary.TryGetValue(key, out value);
        }


        /// <summary>
        /// Keys are expected to be upper-case strings. The value keeps its z-position under the new
        /// key.
        /// </summary>
        public void ChangeKey(string strOldKey, string strNewKey)
        {
            string strUpperOldKey = strOldKey.ToUpper();
            string strUpperNewKey = strNewKey.ToUpper();

            var value = this[strUpperOldKey];
            if (value != null)
            {
                var index = _keys.IndexOf(strOldKey.ToUpper());
                if (strUpperNewKey != strUpperOldKey)
                {
                    _dictionary.Add(strUpperNewKey, value);
                    _dictionary.Remove(strUpperOldKey);
                }
                _keys[index] = strUpperNewKey;
            }
        }


        /// <summary>
        /// Changes z-order only. The dictionary mapping is unchanged because each key keeps its own
        /// value.
        /// </summary>
        public void SwapItems(int Index1, int Index2)
        {
            var keyTemp = this._keys[Index1];
            var valueTemp = this._values[Index1];
            this._keys[Index1] = this._keys[Index2];
            this._keys[Index2] = keyTemp;
            this._values[Index1] = this._values[Index2];
            this._values[Index2] = valueTemp;
        }
    }
}

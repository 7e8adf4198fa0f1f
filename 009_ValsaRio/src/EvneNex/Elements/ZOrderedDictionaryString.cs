/*
 * Keeps string key/value pairs in a case-insensitive dictionary for lookup. Two parallel lists,
 * _keys and _values, hold the same pairs in an explicit order that index-based methods and
 * enumeration follow. The mutators keep the dictionary and both lists aligned, so position i in
 * each list describes the same pair. Setting through the indexer moves a key to the end, while
 * SetAt, ChangeKey and SwapItems keep or rearrange positions without changing which value belongs
 * to which key.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace EvneNex.Elements
{
public class ZOrderedDictionaryString
{
    #region Class Variable Declarations
    private Dictionary<string, string> _dictionary;
	private List<string> _keys;
    private List<string> _values;
    #endregion Class Variable Declarations
    public ZOrderedDictionaryString() : this(0)
    {
    }
    public ZOrderedDictionaryString(int capacity)
    {
        // Key lookups ignore case through the invariant culture, and the order lists are searched
        // for keys the same way.
        _dictionary = new Dictionary<string, string>(capacity, StringComparer.InvariantCultureIgnoreCase);
		_keys = new List<string>(capacity);
        _values = new List<string>(capacity);
    }

    public int Count
    {
        get
        {
            return _dictionary.Count;
        }
    }

    public string this[string key]
    {
        get
        {
            string strValue = "";
            try
            {
                // For a missing key, TryGetValue sets strValue to null, so the getter returns null
                // rather than "". ChangeKey relies on that null.
                _dictionary.TryGetValue(key, out strValue);
            }
            catch { }
            return strValue;
        }
        set
        {
            // Dropping the old list position first means that assigning an existing key, in any
            // letter case, moves it to the end. For example, setting "b" in [a,b,c] gives the
            // order [a,c,b].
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

    public void SetAt(int index, string value)
    {
        // Changes the value in place and keeps its position.
        _values[index] = value;
        _dictionary[_keys[index]] = value;
    }

    public void Add(string key, string value)
    {
        // Dictionary.Add throws on a key already present, in any letter case, before the lists are
        // touched, so they stay in step.
        _dictionary.Add(key, value);
        _keys.Add(key);
        _values.Add(value);
    }

    public void InsertAt(int idx, string key, string value)
    {
        // An index past Count becomes Count-1. With 3 items, idx 5 inserts at 2, before the last
        // item; with 0 items it becomes -1 and then 0 below. An idx equal to Count appends.
        if (idx > _dictionary.Count)
            idx = _dictionary.Count - 1;
        if (idx < 0)
            idx = 0;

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

    public bool Contains(string key)
    {
        return _dictionary.ContainsKey(key);
    }

    public bool ContainsValue(string value)
    {
        return _dictionary.ContainsValue(value);
    }

    public int IndexOf(string el)
    {
        int nIdx = -1;

        try
        {
            // Uses the list's default equality, so value matching is case-sensitive.
            nIdx = _values.IndexOf(el);
        }        
        catch { }

        return nIdx;
    }

    public int IndexOfKey(string el)
    {
        int nIdx = -1;

        try
        {
            // Key positions are found here with case-sensitive equality, unlike dictionary lookups
            // and RemoveFromLists.
            nIdx = _keys.IndexOf(el);
        }
        catch { }

        return nIdx;
    }

    /// <summary>
    /// A public GetEnumerator lets foreach walk the pairs in list order, reading each value from
    /// the dictionary.
    /// </summary>
    public System.Collections.Generic.IEnumerator<KeyValuePair<string, string>> GetEnumerator()
    {
        foreach (string key in _keys)
            yield return new KeyValuePair<string, string>(key, _dictionary[key] as string);

        yield break;
    }

    private void RemoveFromLists(string key)
    {
        // Matches case-insensitively, like the dictionary, and removes only the first match from
        // both lists at the same index.
        int nIdx = _keys.FindIndex(k => StringComparer.InvariantCultureIgnoreCase.Equals(k, key));
        if (nIdx != -1)
        {
            _keys.RemoveAt(nIdx);
            _values.RemoveAt(nIdx);
        }
    }

    /// <summary>
    /// Removes an element from the dictionary
    /// </summary>
    public bool Remove(string key)
    {
        RemoveFromLists(key);

        return _dictionary.Remove(key);
    }

    /// <summary>
    /// Removes the element at the specified index
    /// </summary>
    public bool RemoveAt(int index)
    {
        // An out-of-range index throws before anything changes.
        string key = _keys[index];

        RemoveFromLists(key);

        return _dictionary.Remove(key);
    }

    public bool TryGetValue(string key, out string value)
    {
        return _dictionary.TryGetValue(key, out value);
    }

    //change key without changing position in dictionary
    public void ChangeKey(string strOldKey, string strNewKey)
    {
        //these are internal keys so everything should be uppercase
        string strUpperOldKey = strOldKey.ToUpper();
        string strUpperNewKey = strNewKey.ToUpper();

        // The getter yields null when the old key is missing, and then nothing is changed.
        string strValue = this[strUpperOldKey];
        if (strValue != null)
        {
            // The position is found case-insensitively and only the key is replaced there. _values
            // is untouched, so the order and value are kept while the stored key becomes upper
            // case.
            int nIdx = _keys.FindIndex(k => StringComparer.InvariantCultureIgnoreCase.Equals(k, strUpperOldKey));

            _dictionary.Remove(strUpperOldKey);
            _keys[nIdx] = strUpperNewKey;
            _dictionary.Add(strUpperNewKey, strValue);
        }
    }

    public void SwapItems(int Index1, int Index2)
    {
        // Only the lists change. Keys and values move together, so the dictionary's pairs stay
        // valid.
        string strTempStringKey = _keys[Index1];
        string strTempStringValue = _values[Index1];

        _keys[Index1] = _keys[Index2];
        _keys[Index2] = strTempStringKey;

        _values[Index1] = _values[Index2];
        _values[Index2] = strTempStringValue;
    }
}
}

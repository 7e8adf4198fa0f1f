using System;
using System.Collections.Generic;
using System.Linq;

using EvneNex;
using EvneNex.Archiver;
using EvneNex.Elements;

using NorsaTec;
using NorsaTec.ITHardwareBase;

namespace EvneNex.Lists
{
  /// <summary>
  /// ScriptLists. 
  /// ScriptLists provides the underlying data structure required
  /// to store an array of key/value pairs to manage a named list
  /// of information.
  /// Typically this feature is used in conjuntion with barcode scans
  /// to build lists of parts that can be used in various manufacturing 
  /// activities.
  /// </summary>
  public class ScriptLists
  {
    /// <summary>
    /// GetListNames()
    /// Gets the names of all of the existing lists.
    /// </summary>
    /// <returns></returns>
    public string[] GetListNames()
    {
      // set the initial result
      string[] lListNames = new string[0];

      // All access to _ScriptLists is done under this lock, because scripts and hardware callbacks
      // may run on different threads.
      lock (_ScriptLists)
      {
        // get the names of all of the lists
        lListNames = _ScriptLists.Keys.ToArray();
      }

      // return the result
      return lListNames;
    }
    /// <summary>
    /// Clear()
    /// Clears all of the lists.
    /// </summary>
    public void Clear()
    {
      lock (_ScriptLists)
      {
        _ScriptLists.Clear();
      }
    }
    /// <summary>
    /// GetList(string strListName)
    /// Returns the list as a list of keyvaluepairs. 
    /// </summary>
    /// <param name="strListName"></param>
    /// <returns></returns>
    public List<KeyValuePair<string, string>> GetList(string strListName)
    {
      // set the result
      List<KeyValuePair<string, string>> result = null;

      try
      {
        // set the initial result
        ScriptList lstTarget = null;

        lock (_ScriptLists)
        {
          // List names are matched ignoring case. An unknown list returns null, while a known
          // empty list returns an empty list.
          if (_ScriptLists.TryGetValue(strListName, out lstTarget))
          {
            // allocate the result
            result = new List<KeyValuePair<string, string>>();

            // loop thru the target
            for (int iIndex = 0; iIndex < lstTarget.Count; iIndex++)
            {
              // Null keys and values are turned into empty strings so callers never see null.
              string strKey = NorsaTec.GlobalHelpers.SafeString(lstTarget.GetKeyAt(iIndex));
              string strValue = NorsaTec.GlobalHelpers.SafeString(lstTarget.GetAt(iIndex));

              KeyValuePair<string, string> pairAdd = new KeyValuePair<string, string>(strKey, strValue);

              result.Add(pairAdd);
            }
          }
        }
      }
      catch (Exception ex)
      {
        NorsaTec.ErrorLogging.LogException(ex);
      }

      // return the result
      return result;
    }
    /// <summary>
    /// ListDelete(string strListName, string strKey)
    /// Deletes a list item from the named list.
    /// </summary>
    /// <param name="strListName"></param>
    /// <param name="strKey"></param>
    public void ListDelete(string strListName, string strKey)
    {
      try
      {
        // set the initial target
        ScriptList lstTarget = null;

        lock (_ScriptLists)
        {
          // The lookup in the dictionary and the change to the inner list are each guarded by
          // the lock.
          if (!_ScriptLists.TryGetValue(strListName, out lstTarget))
          {
            // we did not find the list
            return;
          }
        }

        // if target is not null  delete the list item and update the hardware
        if (lstTarget != null)
        {
          // delete the item from our list
          lock (_ScriptLists)
          {
            lstTarget.Remove(strKey);
          }

          // The hardware is notified only when the list exists; deleting a missing key in an
          // existing list still notifies.
          if (ITHardwareBase.GlobalHardware != null)
          {
            // notify the hardware that the script list was updated
            ITHardwareBase.GlobalHardware.ScriptListUpdated(strListName);
          }
        }

      }
      catch (Exception ex)
      {
        NorsaTec.ErrorLogging.LogException(ex);
      }

    }
    /// <summary>
    /// ListAdd(string strListName, string strKey, string strValue)
    /// Adds a new item to the named list.
    /// </summary>
    /// <param name="strListName"></param>
    /// <param name="strKey"></param>
    /// <param name="strValue"></param>
    public void ListAdd(string strListName, string strKey, string strValue)
    {
      this.ListAdd(strListName, strKey, strValue, true);
    }
    /// <summary>
    /// ListAdd(string strListName, string strKey, string strValue, bool bNotify)
    /// Adds a new item to the named list and will optionally notify the hardware for updates.
    /// </summary>
    /// <param name="strListName"></param>
    /// <param name="strKey"></param>
    /// <param name="strValue"></param>
    /// <param name="bNotify"></param>
    public void ListAdd(string strListName, string strKey, string strValue, bool bNotify)
    {
      try
      {
        // set the initial target
        ScriptList lstTarget = null;

        lock (_ScriptLists)
        {
          // A list is created the first time an item is added to it, so there is no separate
          // create call.
          if (!_ScriptLists.TryGetValue(strListName, out lstTarget))
          {
            // we did not find the list make a new one
            lstTarget = new ScriptList();
            _ScriptLists.Add(strListName, lstTarget);
          }
        }

        // if list is not null  add the item and update the hardware
        if (lstTarget != null)
        {
          // write the item to our list
          lock (_ScriptLists)
          {
            lstTarget[strKey] = strValue;
          }

          // LoadState passes bNotify false, so the hardware is not notified once for every
          // restored item.
          if (ITHardwareBase.GlobalHardware != null && bNotify)
          {
            // notify the hardware that the script list was updated
            ITHardwareBase.GlobalHardware.ScriptListUpdated(strListName);
          }
        }

      }
      catch (Exception ex)
      {
        NorsaTec.ErrorLogging.LogException(ex);
      }
    }
    /// <summary>
    /// ListCount(string strListName)
    /// Gets the item count in the named list.
    /// </summary>
    /// <param name="strListName"></param>
    /// <returns></returns>
    public int ListCount(string strListName)
    {
      // set the initial result
      int lResult = 0;

      try
      {
        // set the initial target
        ScriptList lstTarget = null;

        lock (_ScriptLists)
        {
          if (_ScriptLists.TryGetValue(strListName, out lstTarget))
          {
            // we found the list return the size
            lResult = lstTarget.Count;
          }
        }

      }
      catch (Exception ex)
      {
        NorsaTec.ErrorLogging.LogException(ex);
      }

      // return the result
      return lResult;
    }
    /// <summary>
    /// ListClear(string strListName)
    /// Clears the named list.
    /// </summary>
    /// <param name="strListName"></param>
    public void ListClear(string strListName)
    {
      try
      {
        // set the initial target
        ScriptList lstTarget = null;

        lock (_ScriptLists)
        {
          // Clearing removes the list entirely; a later ListCount on it returns 0.
          if (_ScriptLists.TryGetValue(strListName, out lstTarget))
          {
            // clear the list
            lstTarget.Clear();

            // delete the list from our dictionary
            _ScriptLists.Remove(strListName);
          }
        }

        // The hardware is notified even when the named list did not exist.
        if (ITHardwareBase.GlobalHardware != null)
        {
          // notify the hardware that the script list was updated
          ITHardwareBase.GlobalHardware.ScriptListUpdated(strListName);
        }
      }
      catch (Exception ex)
      {
        NorsaTec.ErrorLogging.LogException(ex);
      }
    }
    /// <summary>
    /// ListLookup(string strListName, string strKey)
    /// Finds a list item in the named list based on a key.
    /// </summary>
    /// <param name="strListName"></param>
    /// <param name="strKey"></param>
    /// <returns></returns>
    public string ListLookup(string strListName, string strKey)
    {
      // set the initial result
      string lResult = "";

      try
      {
        // set the initial target
        ScriptList lstTarget = null;

        lock (_ScriptLists)
        {
          // A missing list or key gives "", so an empty stored value looks the same as an absent
          // one.
          if (_ScriptLists.TryGetValue(strListName, out lstTarget))
          {
            // lookup the key
            lstTarget.TryGetValue(strKey, out lResult);
            // make sure it is not null
            lResult = NorsaTec.GlobalHelpers.SafeString(lResult);
          }
        }
      }
      catch (Exception ex)
      {
        NorsaTec.ErrorLogging.LogException(ex);
      }

      // return the result
      return lResult;
    }
    /// <summary>
    /// ListGetKeyAt(string strListName, string strIndex)
    /// Returns a key at a specific index location in the named list.
    /// </summary>
    /// <param name="strListName"></param>
    /// <param name="strIndex"></param>
    /// <returns></returns>
    public string ListGetKeyAt(string strListName, string strIndex)
    {
      // set the initial result
      string lResult = "";

      try
      {
        // set the initial target
        ScriptList lstTarget = null;

        lock (_ScriptLists)
        {
          if (_ScriptLists.TryGetValue(strListName, out lstTarget))
          {
            // The index is 1-based for scripts: "1" gives the first key. Text that does not parse
            // and out-of-range values give "".
            int iIndex = NorsaTec.GlobalHelpers.SafeInt(strIndex) - 1;

            // chk the range of our index
            if (iIndex >= 0 && iIndex < lstTarget.Count)
            {
              lResult = NorsaTec.GlobalHelpers.SafeString(lstTarget.GetKeyAt(iIndex));
            }
          }
        }
      }
      catch (Exception ex)
      {
        NorsaTec.ErrorLogging.LogException(ex);
      }

      // return the result
      return lResult;
    }
    /// <summary>
    /// LoadState(ArchiverLoad load) 
    /// Loads our stored variables from memory.
    /// </summary>
    /// <param name="load"></param>
    public void LoadState(ArchiverLoad load)
    {
      // temporary strings
      string strListNodeKey = "";
      string strItemNodeKey = "";
      string strName = "";
      string strUnit = "";
      string strFormat = "";

      // allocate our list
      _ScriptLists = new Dictionary<string, ScriptList>(StringComparer.InvariantCultureIgnoreCase);

      try
      {
        // loop for each element
        do
        {
          // get the next element
          strListNodeKey = load.GetNextElement(true);

          // The expected layout is List, then ListName, then Items containing Item entries, each
          // with Key then Value, matching SaveState. Elements are read by position, not by name.
          if (strListNodeKey == "List")
          {
            // move to the name
            load.GetNextElement(true);
            // get the value
            load.GetAttributeValue(out strName, out strUnit, out strFormat);
            string strListName = strName;

            // move to starting element
            load.GetNextElement(true);
            ArchiverLoad newContainer = load.CreateFromElement();
            if (newContainer != null)
            {
              if (!newContainer.IsEmptyElement())
              {
                // loop for each element in the container
                do
                {
                  // get the next element
                  strItemNodeKey = newContainer.GetNextElement(true);

                  if (strItemNodeKey == "Item")
                  {
                    // move to the name
                    newContainer.GetNextElement(true);
                    // get the value
                    newContainer.GetAttributeValue(out strName, out strUnit, out strFormat);
                    string strKey = strName;

                    // move to the value
                    newContainer.GetNextElement(true);
                    // get the value
                    newContainer.GetAttributeValue(out strName, out strUnit, out strFormat);
                    // A missing value is stored as "" so that list values are never null.
                    if (strName == null)
                    {
                      strName = "";
                    }
                    string strValue = strName;

                    // If a list name appears twice, the items are merged into one list, and a
                    // repeated key keeps its last value.
                    this.ListAdd(strListName, strKey, strValue, false);
                  }
                }
                while (strItemNodeKey != "");
              }

              // make sure its closed
              newContainer.CloseArchive();
            }

          }
        }
        while (strListNodeKey != "");
      }

      catch (Exception ex)
      {
        NorsaTec.ErrorLogging.LogException(ex);
      }
    }
    /// <summary>
    /// SaveState(ArchiverSave save) 
    /// Saves our stored variables to memory.
    /// </summary>
    /// <param name="save"></param>
    public void SaveState(ArchiverSave save)
    {
      // open the list container object
      save.StartObject("Lists");

      // loop thru each item in the dictionary
      lock (_ScriptLists)
      foreach (KeyValuePair<string, ScriptList> scriptListPair in _ScriptLists)
      {
        // open the list node
        save.StartObject("List");
        // write the variable Name
        save.WriteValue("ListName", scriptListPair.Key, "", "", "");
        // Items are written in the ordered dictionary's own order, so key positions survive a save
        // and load. This loop runs under the lock.
        save.StartObject("Items");

        // loop thru each item in the dictionary
        foreach (KeyValuePair<string, string> scriptItemPair in scriptListPair.Value)
        {
          // open the list node
          save.StartObject("Item");
          // write the variable Name
          save.WriteValue("Key", scriptItemPair.Key, "", "", "");
          // write the variable Unit
          save.WriteValue("Value", scriptItemPair.Value, "", "", "");

          // close the list node
          save.EndObject();
        }

        save.EndObject();

        // close the list node
        save.EndObject();
      }

      // close the list container object
      save.EndObject();
    }

    // Contains a dictionary of our arrays or lists
    private Dictionary<string, ScriptList> _ScriptLists = new Dictionary<string, ScriptList>(StringComparer.InvariantCultureIgnoreCase);

    /// <summary>
    /// ScriptList
    /// Provides storage for a single script list.
    /// </summary>
    private class ScriptList : ZOrderedDictionaryString
    {

    }
  }
}

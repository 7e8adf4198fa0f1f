using System;
using System.Collections.Generic;
using System.Linq;

using EvneNex;
using EvneNex.Archiver;
using NorsaTec;

namespace EvneNex.CustomOutputOrder
{
  /// <summary>
  /// CustomOutputList
  /// Keeps a list of all custom output objects.
  /// </summary>
  public class CustomOutputList : List<CustomOutputItem>
  {
    // define the element name in the ITB configuration file
    // Custom Output List Node
    internal const string sCustomOutputListNode = "CustomOutputList";
    // Custom Output Node
    internal const string sCustomOutputNode = "CustomOutput";

    /// <summary>
    /// Constructor CustomOutputList()
    /// </summary>
    public CustomOutputList()
    {

    }
    /// <summary>
    /// Constructor CustomOutputList(CustomOutputList old) 
    /// </summary>
    /// <param name="old"></param>
    public CustomOutputList(CustomOutputList old)
      : this()
    {
      // loop through the old list
      foreach (CustomOutputItem oldFile in old)
      {
        // make a new file from this file
        CustomOutputItem newFile = new CustomOutputItem(oldFile, null);
        // add it to the new list we are building
        this.Add(newFile);
      }
    }
    /// <summary>
    /// Save(ArchiverSave save)
    /// Saves this custom output list to the ITB configuration file.
    /// </summary>
    /// <param name="save"></param>
    internal void Save(ArchiverSave save)
    {
      // Open the object
      save.StartObject(sCustomOutputListNode);

      // Save the files
      foreach (CustomOutputItem file in this)
      {
        // save the item's property
        file.SaveProperty(save);
      }

      // Close the object
      save.EndObject();
    }
    /// <summary>
    /// Load(ArchiverLoad load) 
    /// Loads this custom output list from the ITB configuration file.
    /// </summary>
    /// <param name="load"></param>
    /// <returns></returns>
    internal bool Load(ArchiverLoad load)
    {
      // set the load result value
      bool bResult = false;
      // the element we found
      string sElement = "";

      // Each child element is read as one CustomOutput property, and the list order follows the
      // file order.
      try
      {
        // loop for each element
        do
        {
          // get the next element
          sElement = load.GetNextElement(true);
          // check to see if we found one
          if (sElement.Length > 0)
          {
            // create a new file object
            CustomOutputItem newFile = new CustomOutputItem(sCustomOutputNode, "", null);
            // let the contained object do the loading
            newFile.LoadProperty(load);

            // add it to list
            this.Add(newFile);
          }
        }
        while (sElement != "");
        // set the load result value
        bResult = true;
      }
      catch (Exception ex)
      {
        // catch all exceptions
        ErrorLogging.LogException(ex);
      }

      return bResult;
    }
    /// <summary>
    /// Determines if the field name is already in the custom output order.
    /// </summary>
    /// <param name="strFieldName"></param>
    /// <returns></returns>
    public bool IsFieldInList(string strFieldName)
    {
      bool bResult = false;

      foreach (CustomOutputItem itemLoop in this)
      {
        // Field names are compared ignoring case.
        if (String.Compare(itemLoop.DesignValue, strFieldName, true) == 0)
        {
          bResult = true;
          break;
        }
      }

      return bResult;
    }
    /// <summary>
    /// Adds a field to the list.
    /// </summary>
    /// <param name="strFieldName"></param>
    public void AddFieldToList(string strFieldName)
    {
      // Make a new item
      CustomOutputItem newFile = new CustomOutputItem(sCustomOutputNode, "", null);

      // set the design time value of the item
      newFile.DesignValue = strFieldName;

      // add to list
      this.Add(newFile);
    }
    /// <summary>
    /// Removes a field from the list
    /// </summary>
    /// <param name="strFieldName"></param>
    public void RemoveFieldFromList(string strFieldName)
    {
      // Only the first case-insensitive match is removed. The loop breaks right after Remove
      // because the list was changed during the foreach.
      foreach (CustomOutputItem itemLoop in this)
      {
        if (String.Compare(itemLoop.DesignValue, strFieldName, true) == 0)
        {
          this.Remove(itemLoop);
          break;
        }
      }
    }
    /// <summary>
    /// Moves an item down the list.
    /// </summary>
    /// <param name="Index"></param>
    public void MoveItemDown(int Index)
    {
      // The last item cannot move down, and an index out of range is ignored.
      if (Index >= 0 && Index < this.Count - 1)
      {
        CustomOutputItem item = this[Index];
        this.RemoveAt(Index);
        Index = Index + 1;
        this.Insert(Index, item);
      }
    }
    /// <summary>
    /// Moves an item up the list.
    /// </summary>
    /// <param name="Index"></param>
    public void MoveItemUp(int Index)
    {
      // There is no upper bound check here, so an index at Count or above throws from the list
      // indexer.
      if (Index > 0)
      {
        CustomOutputItem item = this[Index];
        this.RemoveAt(Index);
        Index = Index - 1;
        this.Insert(Index, item);
      }
    }
  }
}

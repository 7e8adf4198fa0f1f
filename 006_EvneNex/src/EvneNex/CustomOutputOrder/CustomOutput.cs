/*
 * Keeps an ordered list of output field names, held in string property items, for a custom output
 * order. Each item's DesignValue carries the field name. Lookup and removal match names ignoring
 * case. Items come from an archive through Load, from a copy of another list, or from
 * AddFieldToList, and keep their list order, which MoveItemUp and MoveItemDown change one step at
 * a time.
 */
using NorsaTec;
using System;
using System.Collections.Generic;

namespace EvneNex.CustomOutputOrder
{
    /// <summary>
    /// A string property item with no members of its own; both constructors pass their arguments
    /// straight to the base type.
    /// </summary>
    public class CustomOutputItem : ITPropertyType<string>
    {
        public CustomOutputItem( string sPropertyName, string tDefaultValue, object Parent ) : base( sPropertyName, tDefaultValue, Parent )
        {
        }

        public CustomOutputItem(CustomOutputItem old, object NewParent) : base(old, NewParent)
        { 
        }

    }

    public class CustomOutputList : List<CustomOutputItem>
    {
        internal const string sCustomOutputListNode = "CustomOutputList";
        internal const string sCustomOutputNode = "CustomOutput";

        public CustomOutputList():base()
        { 
        }

        /// <summary>
        /// Each source item is rebuilt through the item copy constructor with a null parent, so the
        /// new list holds its own item objects in the same order.
        /// </summary>
        public CustomOutputList(CustomOutputList old) : this()
        {
            foreach(CustomOutputItem ci in old)
            {
                CustomOutputItem item = new CustomOutputItem(ci,null);
                this.Add(item);
            }
        }

        /// <summary>
        /// Returns true only when reading ends without an exception; items added before a failure
        /// stay in the list.
        /// </summary>
        internal bool Load(EvneNex.Archiver.ArchiverLoad load)
        {
            bool bReturn = false;
            string xmlNode = "";
            try
            {
                do
                {
                    // An empty string from GetNextElement ends the loop; each non-empty element
                    // becomes one item named by sCustomOutputNode, filled by LoadProperty.
                    xmlNode = load.GetNextElement(true);
                    if (xmlNode.Length > 0)
                    {
                        CustomOutputItem item = new CustomOutputItem(sCustomOutputNode, "", null);
                        item.LoadProperty(load);
                        this.Add(item);
                    }
                } while (xmlNode != "");

                bReturn = true;
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }

            return bReturn;
        }

        public bool IsFieldInList(string strFieldName)
        {
            bool bResult = false;
            foreach (CustomOutputItem citem in this)
            {
                // Matching ignores case, so "Total" matches "TOTAL".
                if (string.Compare(citem.DesignValue, strFieldName, true) == 0)
                {
                    bResult = true;
                    break;
                }
            }

            return bResult;
        }

        /// <summary>
        /// No duplicate check is made, so adding a name twice gives two entries.
        /// </summary>
        public void AddFieldToList(string strFieldName)
        {
            CustomOutputItem citem = new CustomOutputItem(sCustomOutputNode, "", null);
            citem.DesignValue = strFieldName;
            this.Add(citem);
        }

        public void RemoveFieldFromList(string strFieldName)
        {
            foreach (CustomOutputItem citem in this)
            {
                if (string.Compare(citem.DesignValue, strFieldName, true) == 0)
                {
                    // Only the first match is removed; the break right after Remove stops the
                    // foreach before it steps an enumerator whose list has changed, which would
                    // throw.
                    this.Remove(citem);
                    break;
                }
            }
        }

        public void MoveItemDown(int Index)
        {
            // The last item has no place below it and is left where it is. With Count 3 and Index
            // 1, the item is removed and put back at 2, trading places with the item that was
            // there.
            if (Index >= 0 && Index < this.Count - 1)
            {
                CustomOutputItem SavedItem = this[Index];
                this.RemoveAt(Index);
                Index++;
                this.Insert(Index, SavedItem);
            }
        }

        public void MoveItemUp(int Index)
        {
            // Index 0 is already at the top and is left alone; Index must name an existing item.
            if (Index > 0)
            {
                CustomOutputItem SavedItem = this[Index];
                this.RemoveAt(Index);
                Index--;
                this.Insert(Index, SavedItem);
            }
        }

    }
}

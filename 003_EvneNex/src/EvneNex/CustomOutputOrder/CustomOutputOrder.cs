/*
 * Keeps an ordered list of field names that the user can edit, each held in a string property
 * item, and reads that list from an archive. Items are found and removed by a case-insensitive
 * name match. New items get a fixed node name and no parent. Reordering moves one item one slot at
 * a time by index, so the list order is the output order. The copy constructor clones each item
 * instead of sharing it, so edits to a copy leave the source list untouched.
 */
using System;
using System.Collections.Generic;

using EvneNex.Archiver;
using NorsaTec;

namespace EvneNex.CustomOutputOrder
{
    public class CustomOutputItem : ITPropertyType<string>
    {
        public CustomOutputItem(string sPropertyName, string tDefaultValue, object Parent)
            : base(sPropertyName, tDefaultValue, Parent)
        {
        }

        /// <summary>
        /// Copies the name, default, design value and script from the old item and attaches the
        /// copy to the new parent.
        /// </summary>
        public CustomOutputItem(CustomOutputItem old, object NewParent)
            : base(old, NewParent)
        {
        }
    }

    public class CustomOutputList : List<CustomOutputItem>
    {
        internal const string sCustomOutputListNode = "CustomOutputList";
        internal const string sCustomOutputNode = "CustomOutput";

        #region Constructors

        public CustomOutputList()
            : base()
        {
        }

        public CustomOutputList(CustomOutputList old)
            : this()
        {
            foreach (CustomOutputItem item in old)
            {
                // Copies get a null parent, as do items made by Load and AddFieldToList.
                CustomOutputItem cy = new CustomOutputItem(item, null);
                this.Add(cy);
            }
        }

        #endregion

        #region Load and Save

        /// <summary>
        /// Reads child elements until GetNextElement returns an empty name, and each element
        /// becomes an item that loads its own attributes. Returns true only when the loop finishes;
        /// on an exception it logs the error and returns false, and items read before the failure
        /// stay in the list.
        /// </summary>
        internal bool Load(ArchiverLoad load)
        {
            bool res = false;
            string sElementType;

            try
            {
                do
                {
                    sElementType = load.GetNextElement(true);
                    if (sElementType.Length > 0)
                    {
                        CustomOutputItem PF = new CustomOutputItem(CustomOutputList.sCustomOutputNode, "", null);
                        PF.LoadProperty(load);
                        this.Add(PF);
                    }
                }
                while (sElementType != "");
                res = true;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return res;
        }

        #endregion

        public bool IsFieldInList(string strFieldName)
        {
            bool bRes = false;

            foreach (CustomOutputItem Item in this)
            {
                // The third argument makes the match case-insensitive, so "Name" matches "NAME".
                if (string.Compare(Item.DesignValue, strFieldName, true) == 0)
                {
                    bRes = true;
                    break;
                }
            }

            return bRes;
        }

        /// <summary>
        /// Adds without checking for duplicates, so the same name can appear twice unless
        /// IsFieldInList is checked first.
        /// </summary>
        public void AddFieldToList(string strFieldName)
        {
            CustomOutputItem newItem = new CustomOutputItem(CustomOutputList.sCustomOutputNode, "", null);
            newItem.DesignValue = strFieldName;

            this.Add(newItem);
        }

        /// <summary>
        /// Removes only the first case-insensitive match. The break ends the loop right after
        /// Remove, before the enumerator can step over the changed list.
        /// </summary>
        public void RemoveFieldFromList(string strFieldName)
        {
            foreach (CustomOutputItem Item in this)
            {
                if (string.Compare(Item.DesignValue, strFieldName, true) == 0)
                {
                    this.Remove(Item);
                    break;
                }
            }
        }

        public void MoveItemDown(int Index)
        {
            // Ignores negative indexes and the last item. Example: with Count 3, Index 1 moves the
            // item to index 2, and Index 2 does nothing.
            if (Index >= 0) if (Index < (this.Count - 1))
                {
                    CustomOutputItem Item = this[Index];
                    this.RemoveAt(Index);
                    Index = Index + 1;
                    this.Insert(Index, Item);
                }

        }

        public void MoveItemUp(int Index)
        {
            // Index 0 is already first and stays put. Index 2 moves the item to 1 and shifts the
            // item that was at 1 down to 2.
            if (Index > 0)
            {
                CustomOutputItem Item = this[Index];
                this.RemoveAt(Index);
                Index = Index - 1;
                this.Insert(Index, Item);
            }
        }
    }
}

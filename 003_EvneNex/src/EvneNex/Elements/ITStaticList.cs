/*
 * Holds small string collections for elements and writes them to and reads them back from the
 * archiver format. StaticListItem is one row: an ItemData string plus an ordered list of field
 * strings. StaticList keeps one StaticListItem as a header of field names beside a list of rows.
 * Its Save nests the header's and each row's own Save, and its Load passes each nested object to
 * that row's Load through a sub-archive. StringList is a plain string list saved as one Item
 * object per string. Each Load appends to what is already held, and it logs any exception and
 * returns false.
 */
using System;
using System.Collections.Generic;
using EvneNex;
using EvneNex.Prompts;
using EvneNex.Archiver;
using NorsaTec;

namespace EvneNex.Elements
{
    /// <summary>
    /// Pairs an item's data with a display field and a display string; ToString returns only
    /// CustomDisplayString, so an item made with the empty constructor shows as null.
    /// </summary>
    class ListItem
    {
        public string ItemData;
        public string DisplayField;
        public string CustomDisplayString;

        public ListItem()
        {
        }

        public ListItem(string sItemData, string sDisplayField, string sCustomDisplayString)
        {
            ItemData = sItemData;
            DisplayField = sDisplayField;
            CustomDisplayString = sCustomDisplayString;
        }

        public override string ToString()
        {
            return CustomDisplayString;
        }
    }

    public class StaticListItem
    {
        internal const string sItemNode = "StaticListItem";
        public string ItemData = "";
        /// <summary>
        /// A field's position is its only identity: Save names the values Field0, Field1 and so on,
        /// but Load ignores those names and appends values in the order it reads them.
        /// </summary>
        private List<string> _Fields = new List<string>();

        public StaticListItem() { }

        public StaticListItem(string sItemData, string sField1)
        {
            ItemData = sItemData;
            _Fields.Add(sField1);
        }

        public int Count 
        {
            get 
            {
                return _Fields.Count;
            }
        }

        /// <summary>
        /// Returns an empty string for an index at or past the end, so index 5 on a 3-field item
        /// gives ""; a negative index still throws from the list.
        /// </summary>
        public string GetFieldAt(int Index)
        {
            string strField = "";
            if (Index < _Fields.Count)
                strField = _Fields[Index];
            return strField;
        }

        public void AddField(string FieldName) 
        {
            _Fields.Add(FieldName);
        }

        /// <summary>
        /// Unlike GetFieldAt, this throws for any index outside 0 to Count - 1.
        /// </summary>
        public void RemoveFieldAt(int Index)
        {
            _Fields.RemoveAt(Index);
        }

        public void Clear()
        {
            _Fields.Clear();
        }

        public void SetItemData(string sItemData)
        {
            ItemData = sItemData;
        }

        internal void Save(ArchiverSave save)
        {
            save.StartObject(sItemNode);
            save.WriteValue("ItemData", ItemData, "_x_", "", "");
            for (int i = 0; i < _Fields.Count; i++)
            {
                save.WriteValue("Field" + i.ToString(), _Fields[i], "_x_", "", "");
            }
            save.EndObject();
        }

        /// <summary>
        /// Every non-empty element is read through one reused string property; an element named
        /// ItemData sets ItemData and any other name is appended as a field. The loop ends when
        /// GetNextElement returns an empty name. Fields are not cleared first, so loading twice
        /// into one item doubles them.
        /// </summary>
        internal bool Load(ArchiverLoad load)
        {
            bool bSuccess = false;
            string strELement = "";
            try
            {
                ITPropertyType<string> prop = new ITPropertyType<string>("", "", null);
                do
                {
                    strELement = load.GetNextElement(true);
                    if (strELement.Length > 0)
                    {
                        prop.LoadProperty(load);
                        if (strELement == "ItemData")
                            ItemData = prop.DesignValue;
                        else
                            _Fields.Add(prop.DesignValue);
                    }
                }
                while (strELement != "");
                bSuccess = true;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return bSuccess;
        }
    }

    public class StaticList
    {
        internal const string ListNode = "StaticList";
        /// <summary>
        /// The header holds only the field names, while the rows live in _ListItems; GetListItemAt
        /// throws outside 0 to Count - 1.
        /// </summary>
        private StaticListItem _ListFields = new StaticListItem();
        private List<StaticListItem> _ListItems = new List<StaticListItem>();

        public StaticList()
        {
        }

        private static string _FieldListNode = "StaticListFields";
        private static string _ItemListNode = "StaticListItems";

        public int FieldCount
        {
            get
            {
                return _ListFields.Count;
            }
        }

        public string GetFieldAt(int Index)
        {
            return _ListFields.GetFieldAt(Index);
        }

        public void ClearFields()
        {
            _ListFields.Clear();
        }

        public void AddField(string FieldName)
        {
            _ListFields.AddField(FieldName);
        }

        public int Count
        {
            get
            {
                return _ListItems.Count;
            }
        }
        public StaticListItem GetListItemAt(int Index)
        {
            return _ListItems[Index];
        }

        public void ClearListItems()
        {
            _ListItems.Clear();
        }

        public void AddListItem(StaticListItem sli)
        {
            _ListItems.Add(sli);
        }

        /// <summary>
        /// Writes what Load reads: the header item inside the fields node, then the items.
        /// </summary>
        internal void Save(ArchiverSave save)
        {
            save.StartObject(ListNode);
            save.StartObject(_FieldListNode);
            _ListFields.Save(save);
            save.EndObject();
            save.StartObject(_ItemListNode);
            foreach (StaticListItem sli in _ListItems)
            {
                sli.Save(save);
            }
            save.EndObject();
            save.EndObject();
        }

        /// <summary>
        /// Reads the layout that Save writes. A non-empty fields node is stepped into once more, so
        /// the header item becomes the sub-archive given to the header's Load. The items node
        /// starts an inner loop that loads one row per StaticListItem element and skips any other
        /// name.
        /// </summary>
        internal bool Load(ArchiverLoad load)
        {
            bool bSuccess = false;
            string strELement = "";
            try
            {
                do
                {
                    strELement = load.GetNextElement(true);
                    if (strELement == _FieldListNode && !load.IsEmptyElement())
                    {
                        strELement = load.GetNextElement(true);
                        ArchiverLoad alFields = load.CreateFromElement();
                        _ListFields.Load(alFields);
                        alFields.CloseArchive();
                    }
                    else if (strELement == _ItemListNode)
                    {
                        load.GetNextElement();
                        do
                        {
                            // This inner loop ends only on an empty name, which also ends the
                            // outer loop, so nothing after the items node is read; Load therefore
                            // depends on Save writing the fields node first.
                            strELement = load.GetNextElement(true);
                            if (strELement == StaticListItem.sItemNode)
                            {
                                ArchiverLoad alItem = load.CreateFromElement();
                                StaticListItem sli = new StaticListItem();
                                sli.Load(alItem);
                                _ListItems.Add(sli);
                                alItem.CloseArchive();
                            }
                        }
                        while (strELement != "");
                    }
                }
                while (strELement != "");
                bSuccess = true;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return bSuccess;
        }
    }

    /// <summary>
    /// The node name defaults to StringList and can be set per instance, so several lists can be
    /// saved under different names; Load does not check that name.
    /// </summary>
    public class StringList : List<string>
    {
        internal string sListNode = "StringList";
        private static string _ItemNode = "Item";

        public StringList() { }

        public StringList(string ListNode)
        {
            sListNode = ListNode;
        }

        public void CopyList(List<string> listNew)
        {
            Clear();
            foreach (string str in listNew)
            {
                Add(str);
            }
        }

        /// <summary>
        /// Each string is one Item object holding its value, as Load reads it.
        /// </summary>
        internal void Save(ArchiverSave save)
        {
            save.StartObject(sListNode);
            foreach (string str in this)
            {
                save.StartObject(_ItemNode);
                save.WriteValue("Value", str, "_x_", "", "");
                save.EndObject();
            }
            save.EndObject();
        }

        /// <summary>
        /// For each Item element it steps to the next element, the Value, and loads it into a
        /// reused property before appending. Elements with any other name are skipped, and reading
        /// stops on an empty name.
        /// </summary>
        internal bool Load(ArchiverLoad load)
        {
            bool bSuccess = false;
            string strELement = "";
            try
            {
                ITPropertyType<string> prop = new ITPropertyType<string>("", "", null);
                do
                {
                    strELement = load.GetNextElement(true);
                    if (strELement.Length > 0 && strELement == _ItemNode)
                    {
                        strELement = load.GetNextElement(true);
                        if (strELement.Length > 0)
                        {
                            prop.LoadProperty(load);
                            Add(prop.DesignValue);
                        }
                    }
                }
                while (strELement != "");
                bSuccess = true;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return bSuccess;
        }
    }


}

/*
 * Holds one list entry, an ItemData string plus an ordered list of field strings, saved and loaded
 * through the archiver. Save writes a StaticListItem node holding ItemData followed by Field0,
 * Field1 and so on. Load takes ItemData by name and appends every other element as the next field,
 * in the order read.
 */
using System.Collections.Generic;
using PelmeRia.Elements;
using EvneNex.Archiver;
using EvneNex.Prompts;
using NorsaTec;

namespace EvneNex.Elements
{
    public class StaticListItem
    {
        internal const string sItemNode = "StaticListItem";
        public string ItemData;
        private List<string> _Fields;

        public StaticListItem()
        {
            ItemData = "";
            _Fields = new List<string>();
        }

        public StaticListItem(string sItemData, string sField1)
        {
            ItemData = sItemData;
            _Fields = new List<string>();
            _Fields.Add(sField1);
        }

        public int Count
        {
            get { return _Fields.Count; }
        }

        public string GetFieldAt(int Index)
        {
            // An Index at or past Count returns an empty string. A negative index reaches the list
            // indexer, which throws.
            string strReturn = "";
            if (Index < _Fields.Count)
            {
                strReturn = _Fields[Index];
            }
            return strReturn;
        }

        public void AddField(string FieldName)
        {
            _Fields.Add(FieldName);
        }

        public void RemoveFieldAt(int Index)
        {
            // The list throws when Index is out of range, and later fields shift down one place.
            _Fields.RemoveAt(Index);
        }

        public void Clear()
        {
            // Only the fields are cleared, and ItemData is kept.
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

        internal bool Load(ArchiverLoad load)
        {
            bool bRet = false;
            string strElement = "";
            try
            {
                // One scratch property is reused for every element, and its name and parent play
                // no part here.
                ITPropertyType<string> work = new ITPropertyType<string>("", "", null);
                do
                {
                    strElement = load.GetNextElement(true);
                    if (strElement.Length > 0)
                    {
                        work.LoadProperty(load);
                        if (strElement == "ItemData")
                        {
                            ItemData = work.DesignValue;
                        }
                        else
                        {
                            // Element names are not parsed, so fields are appended in file order
                            // after any fields already present.
                            _Fields.Add(work.DesignValue);
                        }
                    }
                } while (strElement != "");

                bRet = true;
            }
            catch (System.Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return bRet;
        }
    }

}

/*
 * Ordered list of the fields of one input list view. Save writes them inside a FieldList object
 * and labels each field by its position; Load clears the list and rebuilds one field for each
 * child node. Activate and SearchScriptsForText pass through to every field, and GetIndexOfField
 * finds a field by its name or fixed text.
 */
using System;
using System.Collections.Generic;
using EvneNex.Archiver;

namespace EvneNex.Elements
{
    public class ITInputListviewFieldList : List<ITInputListviewField>
    {
        /// <summary>
        /// Archive object name that wraps the whole field list.
        /// </summary>
        internal const string sInputListviewFieldListNode = "FieldList";

        /// <summary>
        /// Owning list view.
        /// </summary>
        private ITInputListview _Element;
        
        public ITInputListviewFieldList(ITInputListview Element)
        {
            _Element = Element;
        }

        #region Save and Load Operations

        /// <summary>
        /// Labels come from position: the first field is saved with Field0 and the second with
        /// Field1. Reordering the fields therefore changes the property paths they are saved under.
        /// </summary>
        internal virtual void Save(ArchiverSave save)
        {
            save.StartObject(sInputListviewFieldListNode);

            int iCount = 0;
            foreach (ITInputListviewField field in this)
            {
                field.Save(save, "Field" + iCount.ToString());

                iCount++;
            }

            save.EndObject();
        }

        /// <summary>
        /// Clear runs first, so a load replaces any existing fields. Each child node, whatever its
        /// name, becomes a new field owned by Parent and read from its own sub-archive. After an
        /// exception is logged, false is returned.
        /// </summary>
        internal bool Load(ArchiverLoad load, ITInputListview Parent)
        {
            bool bReturn = false;
            string sNodeName = "";
            try
            {
                Clear();
                do
                {
                    //read in the next node in the list
                    sNodeName = load.GetNextElement(true);
                    if (sNodeName.Length > 0)
                    {
                        ArchiverLoad arField = load.CreateFromElement();

                        ITInputListviewField newField = new ITInputListviewField(Parent);
                        newField.Load(arField);

                        Add(newField);

                        arField.CloseArchive();
                    }
                }
                while (sNodeName != "");
                bReturn = true;
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            return bReturn;
        }
        #endregion

        #region Program Runtime Methods
        internal void Activate(ITProgramCore Program, Prompts.ITPrompt Prompt, ValidationFiles.ITValidationFileReader ValFileRdr)
        {
            foreach (ITInputListviewField field in this)
            {
                field.Activate(Program, Prompt, ValFileRdr);
            }
        }

        /// <summary>
        /// Returns the index of the first field whose name matches case-insensitively, or -1 when
        /// none does. A field that uses the validation file is compared by FieldName, and any other
        /// field by FixedText. With fields [FieldName Qty, file flag true] and [FixedText Total,
        /// file flag false], "total" gives 1 and "QTY" gives 0.
        /// </summary>
        internal int GetIndexOfField(string strFieldName)
        {
            int iReturn = -1;

            for (int iIndex = 0; iIndex < Count; iIndex++)
            {
                ITInputListviewField field = this[iIndex];

                if (field.UseValFileField.DesignValue)
                {
                    if(string.Compare(field.FieldName.DesignValue, strFieldName, true) != 0)
                    {
                        continue;
                    }

                    iReturn = iIndex;

                    break;
                }
                else
                {
                    if (string.Compare(field.FixedText.DesignValue, strFieldName, true) == 0)
                    {
                        iReturn = iIndex;
                        break;
                    }
                }
            }

            return iReturn;
        }
        #endregion
        public virtual void SearchScriptsForText(List<ITProgramCore.FindProperty> listMatches, string strSearchTextUppercase)
        {
            foreach (ITInputListviewField field in this)
            {
                field.SearchScriptsForText(listMatches, strSearchTextUppercase);
            }
        }
    }
}

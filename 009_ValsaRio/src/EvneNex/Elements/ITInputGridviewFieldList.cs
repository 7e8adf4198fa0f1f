/*
 * Holds the ordered fields of one input gridview element. Save writes them inside a single list
 * object, naming each by its position. Load clears the list and rebuilds it from the elements it
 * reads, and Activate evaluates each field's scripts. GetIndexOfField finds a field by its name or
 * its fixed text, depending on that field's setting.
 */
using NorsaTec;
using EvneNex.Archiver;
using EvneNex.Prompts;
using EvneNex.ValidationFiles;
using static EvneNex.ITProgramCore;
using System.Collections.Generic;

namespace EvneNex.Elements
{
    public class ITInputGridviewFieldList : List<ITInputGridviewField>
    {
        #region Member Variables
        /// <summary>
        /// The gridview element that owns these fields.
        /// </summary>
        private ITInputGridview _Element;
        /// <summary>
        /// Name of the object that Save wraps around all fields.
        /// </summary>
        internal static string sInputGridviewFieldListNode = "FieldList";
        #endregion

        public ITInputGridviewFieldList(ITInputGridview Element)
            : base()
        {
            _Element = Element;
        }


        internal virtual void Save(EvneNex.Archiver.ArchiverSave save)
        {
            save.StartObject(sInputGridviewFieldListNode);
            // The counter supplies each field's sub-layout name: the first field is "Field0", the
            // second "Field1", and so on. Reordering the list therefore changes the names the
            // fields are saved under.
            int ctr = 0;
            foreach (ITInputGridviewField newField in this)
            {
                newField.Save(save, "Field" + ctr.ToString());
                ctr++;
            }
            save.EndObject();
        }


        internal bool Load(EvneNex.Archiver.ArchiverLoad load, ITInputGridview Parent)
        {
            bool bLoaded = false;
            string strFind = "";
            try
            {
                // Cleared first, so loading replaces the current fields rather than adding to
                // them.
                this.Clear();
                do
                {
                    strFind = load.GetNextElement(true);

                    // Every element with a non-empty name is read as a field, whatever its name
                    // is.
                    if (strFind.Length > 0)
                    {// found a field element--create a new one and read it in
                        var loadFromBlob = load.CreateFromElement();
                        // New fields take the element passed in, not the list's own _Element.
                        var newField = new ITInputGridviewField(Parent);
                        newField.Load(loadFromBlob);
                        this.Add(newField);

                        // close archive so we can open the next one
                        loadFromBlob.CloseArchive();
                    }
                } while (strFind != "");

                bLoaded = true;
            }
            catch (System.Exception Ex)
            {
                // On failure the exception is logged and false is returned. Fields added before
                // the failure stay in the list.
                ErrorLogging.LogException(Ex);
            }

            return bLoaded;
        }

        /// <summary>
        /// Gets called to initialize Inputgridview.  Primarily looks over the scripts to see if they
        /// Require initial values from the validation file.
        /// </summary>
        /// <param name="Program"></param>
        /// <param name="Prompt"></param>
        /// <param name="ValFileRdr"></param>
        internal void Activate(ITProgramCore Program, ITPrompt Prompt, ITValidationFileReader ValFileRdr)
        {
            // Fields are evaluated in list order.
            foreach (ITInputGridviewField field in this)
            {
                field.Activate(Program, Prompt, ValFileRdr);
            }
        }

        internal int GetIndexOfField(string strFieldName)
        {
            // Returns the index of the first match, or -1 when none matches, including on an empty
            // list.
            int index = -1;
            for (int i = 0; i < this.Count; i++)
            {
                ITInputGridviewField field = this[i];
                // Each field decides which text it is matched by. With fields [0: UseValFileField
                // true, FieldName "Qty"] and [1: UseValFileField false, FixedText "Total"],
                // searching "total" skips field 0 and returns 1. The comparison ignores case and
                // uses design values rather than evaluated ones.
                if (field.UseValFileField.DesignValue)
                {
                    if (string.Compare(field.FieldName.DesignValue, strFieldName, true) == 0)
                    {
                        index = i;
                        break;
                    }
                }
                else
                {
                    if (string.Compare(field.FixedText.DesignValue, strFieldName, true) == 0)
                    {
                        index = i;
                        break;
                    }
                }
            }
            return index;
        }


        public virtual void SearchScriptsForText(List<FindProperty> listMatches, string strSearchTextUppercase)
        {
            foreach (ITInputGridviewField field in this)
            {
                // Each field adds its property matches and then its layout matches, in field
                // order.
                field.SearchScriptsForText(listMatches, strSearchTextUppercase);
            }
        }
    }
}

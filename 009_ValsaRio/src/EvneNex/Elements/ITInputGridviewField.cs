/*
 * Represents one column-like field of an input gridview, with five script-evaluable properties and
 * its own list of field layouts. Save writes the properties under names built from the prompt,
 * element and sub-layout name, then writes the layout list. Load reads archive elements one by one
 * until it reaches an empty name, matching each name to a property or to the layout list. Activate
 * evaluates the scripts before use, and SearchScriptsForText collects the script lines that
 * contain a search text.
 */
using static EvneNex.ITProgramCore;
using NorsaTec;
using EvneNex.Archiver;
using EvneNex.Layout;
using EvneNex.Prompts;
using EvneNex.ValidationFiles;
using System.Collections.Generic;

namespace EvneNex.Elements
{
    public class ITInputGridviewField
    {
        #region Variables
        /// <summary>
        /// The owning gridview element. Save and SearchScriptsForText read the prompt name from its
        /// Parent and its element name, so the element and its Parent must be set before either
        /// runs.
        /// </summary>
        private ITInputGridview _element;

        #region Layouts
        public ITInputGridviewFieldLayoutList listLayouts;
        #endregion

        #region Save Load Properties
        /// <summary>
        /// FieldName and FixedText are the two texts GetIndexOfField in the field list matches
        /// against. UseValFileField decides which one is used.
        /// </summary>
        public ITPropertyType<bool> UseValFileField;
        public ITPropertyType<string> FieldName;
        public ITPropertyType<string> FixedText;
        public ITPropertyType<bool> FieldImage;
        public ITPropertyType<string> FieldClickedEvent;
        #endregion

        #endregion

        /// <summary>
        /// Create a new InputGridview field
        /// </summary>
        /// <param name="Element">IT Element this InputGridview belongs to</param>
        public ITInputGridviewField(ITInputGridview Element)
        {
            // Must be assigned before InitializeMembers, because the layout list is created with
            // this element as its owner.
            _element = Element;
            InitializeMembers();
        }

        protected void InitializeMembers()
        {
            // The five properties are owned by this field object, while the layout list below is
            // owned by the gridview element.
            FieldName = new ITPropertyType<string>("FieldName", "", this);
            FieldImage = new ITPropertyType<bool>("FieldImage", false, this);
            // Defaults to true, so a new field is matched by FieldName rather than FixedText.
            UseValFileField = new ITPropertyType<bool>("UseValFileField", true, this);
            FixedText = new ITPropertyType<string>("FixedText", "", this);
            FieldClickedEvent = new ITPropertyType<string>("FieldClickedEvent", "", this);

            listLayouts = new ITInputGridviewFieldLayoutList(_element);
        }


        internal virtual void Save(EvneNex.Archiver.ArchiverSave save, string sSubLayout)
        {
            // Each field is written as its own object named by sValidationFileFieldNode.
            save.StartObject(sValidationFileFieldNode);

            // we make save names manually here
            // since we want to save data in a "SubLayout" of this layout
            FieldName.SaveProperty(save, string.Format("Prompts.{0}.Elements.{1}.{2}.FieldName", _element.Parent.PromptName.DesignValue, _element.ElementName.DesignValue, sSubLayout));
            // For a field saved with sSubLayout "Field2" in prompt P and element E, this name
            // becomes "Prompts.P.Elements.E.Field2.FieldImage".
            FieldImage.SaveProperty(save, string.Format("Prompts.{0}.Elements.{1}.{2}.FieldImage", _element.Parent.PromptName.DesignValue, _element.ElementName.DesignValue, sSubLayout));
            UseValFileField.SaveProperty(save, string.Format("Prompts.{0}.Elements.{1}.{2}.UseValFileField", _element.Parent.PromptName.DesignValue, _element.ElementName.DesignValue, sSubLayout));
            FixedText.SaveProperty(save, string.Format("Prompts.{0}.Elements.{1}.{2}.FixedText", _element.Parent.PromptName.DesignValue, _element.ElementName.DesignValue, sSubLayout));
            FieldClickedEvent.SaveProperty(save, string.Format("Prompts.{0}.Elements.{1}.{2}.FieldClickedEvent", _element.Parent.PromptName.DesignValue, _element.ElementName.DesignValue, sSubLayout));

            // save our list
            listLayouts.Save(save, sSubLayout);
            // Closes the object only after the layout list is written, so the list is saved inside
            // this field's object.
            save.EndObject();
        }


        internal bool Load(EvneNex.Archiver.ArchiverLoad load)
        {
            bool bLoaded = false;
            string strFind = "";
            try
            {
                do
                {
                    // Reads element names until an empty name marks the end. Any name that matches
                    // neither a property nor the layout list is skipped.
                    strFind = load.GetNextElement(true);
                    if (strFind == FieldName.PropertyName)
                    {
                        FieldName.LoadProperty(load);
                    }
                    else if (strFind == FieldImage.PropertyName)
                    {
                        FieldImage.LoadProperty(load);
                    }
                    else if (strFind == UseValFileField.PropertyName)
                    {
                        UseValFileField.LoadProperty(load);
                    }
                    else if (strFind == FixedText.PropertyName)
                    {
                        FixedText.LoadProperty(load);
                    }
                    else if (strFind == FieldClickedEvent.PropertyName)
                    {
                        FieldClickedEvent.LoadProperty(load);
                    }
                    else if (strFind == listLayouts.sLayoutListNode)
                    {
                        // The layout list is read from a separate archive created at this element.
                        // It is closed afterwards so reading can go on in the outer archive.
                        var movedElement = load.CreateFromElement();
                        listLayouts.Load(movedElement, _element);
                        movedElement.CloseArchive();
                    }
                } while (strFind != "");

                // Reached only if the whole loop ran without throwing.
                bLoaded = true;
            }
            catch (System.Exception Ex)
            {
                // On failure the exception is logged and false is returned. Properties already
                // loaded keep their new values.
                ErrorLogging.LogException(Ex);
            }

            return bLoaded;
        }


        /// <summary>
        /// Gets called to initialize the field.  Primarily looks over the scripts to see if they
        /// Require initial values from the validation file.
        /// </summary>
        /// <param name="Program"></param>
        /// <param name="Prompt"></param>
        /// <param name="ValFileRdr"></param>
        internal void Activate(ITProgramCore Program, ITPrompt Prompt, ITValidationFileReader ValFileRdr)
        {
            // Property scripts are evaluated before the layouts, using the validation file reader
            // for any values they need.
            FieldName.EvaluateProperty(Program, Prompt, ValFileRdr);
            FieldImage.EvaluateProperty(Program, Prompt, ValFileRdr);
            UseValFileField.EvaluateProperty(Program, Prompt, ValFileRdr);
            FixedText.EvaluateProperty(Program, Prompt, ValFileRdr);

            listLayouts.Activate(Program, Prompt, ValFileRdr);
        }


        public virtual void SearchScriptsForText(List<FindProperty> listMatches, string strSearchTextUppercase)
        {
            int[] linesToReplace;
            // Matches are labeled with "PromptName.ElementName", built from the design values.
            string sElemScriptName = _element.Parent.PromptName.DesignValue + "." + _element.ElementName.DesignValue;
            if (FieldName.DoesScriptContainText(strSearchTextUppercase, out linesToReplace))
            {
                foreach (int linenum in linesToReplace)
                {
                    // One FindProperty is added for each matching line, so a script with three
                    // matching lines adds three entries.
                    listMatches.Add(new FindProperty(sElemScriptName, FieldName, linenum));
                }
            }
            if (FieldImage.DoesScriptContainText(strSearchTextUppercase, out linesToReplace))
            {
                foreach (int linenum in linesToReplace)
                {
                    listMatches.Add(new FindProperty(sElemScriptName, FieldImage, linenum));
                }
            }
            if (UseValFileField.DoesScriptContainText(strSearchTextUppercase, out linesToReplace))
            {
                foreach (int linenum in linesToReplace)
                {
                    listMatches.Add(new FindProperty(sElemScriptName, UseValFileField, linenum));
                }
            }
            if (FixedText.DoesScriptContainText(strSearchTextUppercase, out linesToReplace))
            {
                foreach (int linenum in linesToReplace)
                {
                    listMatches.Add(new FindProperty(sElemScriptName, FixedText, linenum));
                }
            }
            if (FieldClickedEvent.DoesScriptContainText(strSearchTextUppercase, out linesToReplace))
            {
                foreach (int linenum in linesToReplace)
                {
                    listMatches.Add(new FindProperty(sElemScriptName, FieldClickedEvent, linenum));
                }
            }
            // Layout matches come after this field's own property matches.
            listLayouts.SearchScriptsForText(listMatches, strSearchTextUppercase);
        }

        /// <summary>
        /// Object name under which Save writes each field.
        /// </summary>
        internal static string sValidationFileFieldNode = "ValidationFileField";
    }
}

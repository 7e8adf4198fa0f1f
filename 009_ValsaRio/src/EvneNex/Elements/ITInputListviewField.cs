/*
 * Holds one column definition of an input list view: whether it shows a validation-file field or
 * fixed text, an image flag, a click event script, and a list of named layouts. Save writes the
 * properties inside a ValidationFileField object, with property paths built from the prompt,
 * element and sub-layout names, and then nests the layout list; Load reads the nodes back by name
 * in any order. Activate evaluates the property scripts for a run and then the layout scripts.
 * SearchScriptsForText gathers matches from the properties and then the layouts, and Clone builds
 * a new field on the same owning element.
 */
using System;
using System.Collections.Generic;
using static EvneNex.ITProgramCore;
using EvneNex.Archiver;
using EvneNex.Layout;
using EvneNex.Prompts;
using EvneNex.ValidationFiles;

namespace EvneNex.Elements
{
    /// <summary>
    /// Each instance belongs to the ITInputListview given to its constructor, and its layout list
    /// shares that same owner.
    /// </summary>
    public class ITInputListviewField
    {
        /// <summary>
        /// Name of the archive object that wraps one field in Save. It is static, so changing it
        /// changes how every field is written.
        /// </summary>
        internal static string sValidationFileFieldNode = "ValidationFileField";
        /// <summary>
        /// Owning list view. Its parent prompt name and its element name form the property paths in
        /// Save and the match location in SearchScriptsForText.
        /// </summary>
        private ITInputListview _element;

        /// <summary>
        /// Placement, font and colour settings for each named layout. Load reads it from the node
        /// whose name equals its sLayoutListNode.
        /// </summary>
        public ITInputListviewFieldLayoutList listLayouts;
        
        /// <summary>
        /// When true, the field list's GetIndexOfField matches this field by FieldName; when false,
        /// it matches by FixedText.
        /// </summary>
        public ITPropertyType<bool> UseValFileField;
        public ITPropertyType<string> FieldName;

        public ITPropertyType<string> FixedText;

        public ITPropertyType<bool> FieldImage;

        public ITPropertyType<string> FieldClickedEvent;

        /// <summary>
        /// The element must be stored before InitializeMembers runs, because the layout list is
        /// created with it.
        /// </summary>
        public ITInputListviewField(ITInputListview Element)
        {
            _element = Element;

            InitializeMembers();
        }

        /// <summary>
        /// Each property gets its archive name and default: empty strings for the name, text and
        /// event, false for the image flag and true for UseValFileField. A new field therefore
        /// reads from the validation file until it is set otherwise.
        /// </summary>
        protected void InitializeMembers()
        {
            FieldName = new ITPropertyType<string>("FieldName", "", this);
            FieldImage = new ITPropertyType<bool>("FieldImage", false, this);
            UseValFileField = new ITPropertyType<bool>("UseValFileField", true, this);
            FixedText = new ITPropertyType<string>("FixedText", "", this);
            FieldClickedEvent = new ITPropertyType<string>("FieldClickedEvent", "", this);

            listLayouts = new ITInputListviewFieldLayoutList(_element);
        }

        #region Save and Load Operations

        /// <summary>
        /// Writes one field. sSubLayout is the per-field label chosen by the caller and becomes
        /// part of each property path. For prompt Main, element List1 and sSubLayout Field0,
        /// FieldName is saved under Prompts.Main.Elements.List1.Field0.FieldName.
        /// </summary>
        internal virtual void Save(ArchiverSave save, string sSubLayout)
        {
            save.StartObject(sValidationFileFieldNode);

            FieldName.SaveProperty(save, "Prompts." + _element.Parent.PromptName.DesignValue + ".Elements." + _element.ElementName.DesignValue + "." + sSubLayout + ".FieldName");
            FieldImage.SaveProperty(save, "Prompts." + _element.Parent.PromptName.DesignValue + ".Elements." + _element.ElementName.DesignValue + "." + sSubLayout + ".FieldImage");
            UseValFileField.SaveProperty(save, "Prompts." + _element.Parent.PromptName.DesignValue + ".Elements." + _element.ElementName.DesignValue + "." + sSubLayout + ".UseValFileField");
            FixedText.SaveProperty(save, "Prompts." + _element.Parent.PromptName.DesignValue + ".Elements." + _element.ElementName.DesignValue + "." + sSubLayout + ".FixedText");
            FieldClickedEvent.SaveProperty(save, "Prompts." + _element.Parent.PromptName.DesignValue + ".Elements." + _element.ElementName.DesignValue + "." + sSubLayout + ".FieldClickedEvent");

            // The layout list is written inside the field object, so it must stay between
            // StartObject and EndObject.
            listLayouts.Save(save, sSubLayout);

            save.EndObject();
        }

        /// <summary>
        /// Reads child nodes until GetNextElement returns an empty name and dispatches on each
        /// name, so the order of nodes in the archive does not matter. Returns true when the loop
        /// ends normally. Any exception is logged and false is returned, and properties read before
        /// the failure keep their loaded values.
        /// </summary>
        internal bool Load(ArchiverLoad load)
        {
            bool bReturn = false;
            string sNodeName = "";
            try
            {
                do
                {
                    //read in the next node in the list
                    sNodeName = load.GetNextElement(true);
                    // An empty name ends the loop. A name that matches no property and is not the
                    // layout list node gets no handling.
                    if (sNodeName.Length > 0)
                    {
                        //handle it
                        if (sNodeName == FieldName.PropertyName)
                        {
                            FieldName.LoadProperty(load);
                        }
                        else if (sNodeName == FieldImage.PropertyName)
                        {
                            FieldImage.LoadProperty(load);
                        }
                        else if (sNodeName == UseValFileField.PropertyName)
                        {
                            UseValFileField.LoadProperty(load);
                        }
                        else if (sNodeName == FixedText.PropertyName)
                        {
                            FixedText.LoadProperty(load);
                        }
                        else if (sNodeName == FieldClickedEvent.PropertyName)
                        {
                            FieldClickedEvent.LoadProperty(load);
                        }
                        else if (sNodeName == listLayouts.sLayoutListNode)
                        {
                            // The layout list is read from its own sub-archive, created from the
                            // current element and closed once the list is loaded.
                            ArchiverLoad arLayout = load.CreateFromElement();
                            listLayouts.Load(arLayout, _element);
                            arLayout.CloseArchive();
                        }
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
        /// <summary>
        /// Evaluates the name, image, source-flag and fixed-text scripts against the running
        /// program, prompt and validation file reader, then runs the scripts of every layout.
        /// </summary>
        internal void Activate(ITProgramCore Program, ITPrompt Prompt, ITValidationFileReader ValFileRdr)
        {
            FieldName.EvaluateProperty(Program, Prompt, ValFileRdr);
            FieldImage.EvaluateProperty(Program, Prompt, ValFileRdr);
            UseValFileField.EvaluateProperty(Program, Prompt, ValFileRdr);
            FixedText.EvaluateProperty(Program, Prompt, ValFileRdr);

            listLayouts.Activate(Program, Prompt, ValFileRdr);
        }
        #endregion
        /// <summary>
        /// Appends one FindProperty for each match index reported by a property, so a single
        /// property can add several entries.
        /// </summary>
        public virtual void SearchScriptsForText(List<FindProperty> listMatches, string strSearchTextUppercase)
        {
            int[] iIndexMatches = null;
            // Location recorded with every match, formed as PromptName.ElementName, for example
            // Main.List1.
            string sPromptFound = _element.Parent.PromptName.DesignValue + "." + _element.ElementName.DesignValue;

            if (FieldName.DoesScriptContainText(strSearchTextUppercase, out iIndexMatches))
            {
                foreach (int iIndex in iIndexMatches)
                {
                    listMatches.Add(new FindProperty(sPromptFound, FieldName, iIndex));
                }
            }
            if (FieldImage.DoesScriptContainText(strSearchTextUppercase, out iIndexMatches))
            {
                foreach (int iIndex in iIndexMatches)
                {
                    listMatches.Add(new FindProperty(sPromptFound, FieldImage, iIndex));
                }
            }
            if (UseValFileField.DoesScriptContainText(strSearchTextUppercase, out iIndexMatches))
            {
                foreach (int iIndex in iIndexMatches)
                {
                    listMatches.Add(new FindProperty(sPromptFound, UseValFileField, iIndex));
                }
            }
            if (FixedText.DoesScriptContainText(strSearchTextUppercase, out iIndexMatches))
            {
                foreach (int iIndex in iIndexMatches)
                {
                    listMatches.Add(new FindProperty(sPromptFound, FixedText, iIndex));
                }
            }
            if (FieldClickedEvent.DoesScriptContainText(strSearchTextUppercase, out iIndexMatches))
            {
                foreach (int iIndex in iIndexMatches)
                {
                    listMatches.Add(new FindProperty(sPromptFound, FieldClickedEvent, iIndex));
                }
            }

            // Layout matches are appended after the field's own matches, in the same list.
            listLayouts.SearchScriptsForText(listMatches, strSearchTextUppercase);
        }
        #region Clone
        /// <summary>
        /// Builds a new field attached to the same element. Design values are copied for the name,
        /// fixed text, source flag and image flag; for FieldClickedEvent the property script is
        /// copied.
        /// </summary>
        public ITInputListviewField Clone()
        {
            ITInputListviewField fieldReturn = new ITInputListviewField(_element);

            fieldReturn.FieldName.DesignValue = FieldName.DesignValue;
            fieldReturn.FixedText.DesignValue = FixedText.DesignValue;
            fieldReturn.UseValFileField.DesignValue = UseValFileField.DesignValue;
            fieldReturn.FieldImage.DesignValue = FieldImage.DesignValue;
            fieldReturn.FieldClickedEvent.PropertyScript = FieldClickedEvent.PropertyScript;

                // Each layout is recreated under its name, and its anchors, bounds, font and
                // colours are then copied one by one. A property added to
                // ITInputListviewFieldLayout must also be copied here, or the clone keeps that
                // property's default.
                foreach (ITInputListviewFieldLayout layout in listLayouts)
                {
            ITInputListviewFieldLayout layoutNew = new ITInputListviewFieldLayout(_element, layout.LayoutName.DesignValue);

                    layoutNew.AnchorBottom.DesignValue = layout.AnchorBottom.DesignValue;
                    layoutNew.AnchorLeft.DesignValue = layout.AnchorLeft.DesignValue;
                    layoutNew.AnchorRight.DesignValue = layout.AnchorRight.DesignValue;
                    layoutNew.AnchorTop.DesignValue = layout.AnchorTop.DesignValue;

                    layoutNew.Left.DesignValue = layout.Left.DesignValue;
                    layoutNew.Top.DesignValue = layout.Top.DesignValue;
                    layoutNew.Height.DesignValue = layout.Height.DesignValue;
                    layoutNew.Width.DesignValue = layout.Width.DesignValue;

                    layoutNew.FontName.DesignValue = layout.FontName.DesignValue;
                    layoutNew.FontHeight.DesignValue = layout.FontHeight.DesignValue;
                    layoutNew.FontBold.DesignValue = layout.FontBold.DesignValue;
                    layoutNew.FontItalic.DesignValue = layout.FontItalic.DesignValue;
                    layoutNew.TextAlignment.DesignValue = layout.TextAlignment.DesignValue;
                    layoutNew.FontStrikeout.DesignValue = layout.FontStrikeout.DesignValue;
                    layoutNew.FontUnderline.DesignValue = layout.FontUnderline.DesignValue;
                    layoutNew.FontWidth.DesignValue = layout.FontWidth.DesignValue;
                    layoutNew.ForegroundColor.DesignValue = layout.ForegroundColor.DesignValue;
                    layoutNew.DisabledForegroundColor.DesignValue = layout.DisabledForegroundColor.DesignValue;
                    layoutNew.SelectedForegroundColor.DesignValue = layout.SelectedForegroundColor.DesignValue;
                    layoutNew.BackgroundColor.DesignValue = layout.BackgroundColor.DesignValue;
                    layoutNew.DisabledBackgroundColor.DesignValue = layout.DisabledBackgroundColor.DesignValue;
                    layoutNew.SelectedBackgroundColor.DesignValue = layout.SelectedBackgroundColor.DesignValue;

                    // The clone's list receives these newly built layout objects, not the ones
                    // held by this field.
                    fieldReturn.listLayouts.Add(layoutNew);
                }

            return fieldReturn;
        }
        #endregion
    }
}

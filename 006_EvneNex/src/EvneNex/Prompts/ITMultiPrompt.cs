/*
 * Extends the prompt base with a list of elements. The list is created in InitializeMembers,
 * copied when cloning, loaded from an "ElementList" archive node and searched by dotted names.
 * Field mappings are gathered from the input elements it holds.
 */
using System;
using EvneNex.Archiver;
using EvneNex.Elements;
using NorsaTec;

namespace EvneNex.Prompts
{
    public class ITMultiPrompt : ITPrompt
    {
        public EvneNex.Elements.ITElementList listElements;

        public override ITPrompt ClonePrompt(ITProgramCore NewProgram)
        {
            // After CopyPromptData replaces the property objects, both lists are rebuilt so they
            // refer to the copied properties instead of the ones made by the constructor.
            ITMultiPrompt MyClone = new ITMultiPrompt(NewProgram, SubPrompt.DesignValue);
            ePromptType = ITGlobalEnums.PromptType.MultiPrompt;
            MyClone.CopyPromptData(this);
            MyClone.AddPropertiesToSaveList();
            MyClone.AddPropertiesToVisibleList();

            return MyClone;
        }

        protected override void CopyPromptData(ITPrompt old)
        {
            base.CopyPromptData(old);
            // old must be an ITMultiPrompt or the cast throws; listElements already exists because
            // the constructor ran InitializeMembers.
            listElements.CopyElements(((ITMultiPrompt)old).listElements, this);
        }

        protected override void InitializeMembers()
        {
            base.InitializeMembers();

            // The base constructor already runs this override through the virtual call. The second
            // call, from this constructor, keeps the base properties because PromptName is set,
            // but replaces listElements with a new empty list.
            listElements = new ITElementList(this);
        }

        public ITMultiPrompt(ITProgramCore Program, bool bSubPrompt)
            : base(Program, bSubPrompt)
        {

            ePromptType = ITGlobalEnums.PromptType.MultiPrompt;

            InitializeMembers();

            AddPropertiesToSaveList();
            AddPropertiesToVisibleList();

        }

        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();

        }

        protected override void AddPropertiesToVisibleList()
        {
            base.AddPropertiesToVisibleList();
        }

        public ITElement GetElementByName(string strElementName)
        {
            
            ITElement el = null;

            // Accepts "Prompt.Element" or "Prompt.Element.Contained", where the first part must
            // match this prompt's name or "this", ignoring case; "this.Name" finds Name, and a
            // one-part name returns null.
            string[] nameParts = strElementName.Split('.');
            if (nameParts.Length >= 2)
            {
                if (String.Compare(nameParts[0], PromptName.DesignValue, true) == 0 || String.Compare(nameParts[0], "this", true) == 0)
                {
                    
                    el = listElements.GetElementByName(nameParts[1]);
                    if(nameParts.Length > 2 && el != null)
                    {
                        // If no contained element has that name, the outer element is returned
                        // instead.
                        ITElement contElement = el.GetContainedElementByName(nameParts[2]);
                        if(contElement != null)
                            el = contElement;
                    }
                }
            }
            return el;
        }

        internal override void GetFieldMapping(ref ZOrderedDictionary Mapping)
        {
            foreach (ITElement el in listElements)
            {
                ITInput input = el as ITInput;
                // Only input elements whose DoNotStore design value is false add their fields to
                // the mapping.
                if (input != null && !input.DoNotStore.DesignValue)
                {
                    input.GetFieldMapping(ref Mapping);
                }
            }
        }

        internal override bool LoadSpecialObject(ArchiverLoad loadObject, string strNode)
        {
            bool bResult = false;

            try
            {
                // Any other node returns false so Load skips it; an exception while loading the
                // list is logged and also returns false.
                if (strNode == "ElementList")
                {
                    listElements.Load(loadObject, this);
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return bResult;
        }
    }
}

/*
 * Defines a prompt as a named set of typed properties, layouts, hot key scripts and prompt
 * scripts, attached to a program through a weak reference. Construction creates every property in
 * InitializeMembers, then adds a default layout sized to the program's screen. Subclasses then
 * register properties in the save/load list, which Load uses to match archive node names.
 * LoadFromStream reads a root node and hands each child to ClassFactory, which reads the prompt
 * type, then builds and loads the matching subclass. Cloning builds a new prompt and copies
 * properties and lists from the old one through CopyPromptData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using EvneNex.Archiver;
using EvneNex.PromptLayout;
using EvneNex.PromptScripts;
using NorsaTec;

namespace EvneNex.Prompts
{
    /// <summary>
    /// Prompt defines a set of dialogs or display for one set of related data elements - "PromptGroup"
    /// </summary>
    /// 

    public class ITPrompt
    {
        internal const string PromptNode = "Prompt";
        /// <summary>
        /// Also used as the stored name of the SubPrompt property, so that flag is saved under the
        /// node "SubPrompt".
        /// </summary>
        internal const string SubPromptNode = "SubPrompt";

        /// <summary>
        /// Common Data Properties Needed At This Level
        /// </summary>
        // Class Instance Properties        
        // Public Properties
        protected ITPropertySaveLoadList listSaveLoadProperties = new ITPropertySaveLoadList();
        /// <summary>
        /// Keyed by the upper-case property name; the base class adds only PromptName.
        /// </summary>
        protected Dictionary<string, ITProperty> dicVisibleProperties = new Dictionary<string, ITProperty>();

        public ITPropertyReadOnly<string> PromptName;
        public ITPropertyType<string> NextPrompt;		/* Data Field for jumping to next prompt */
        public ITPropertyType<string> ExitPrompt;		/* Data Field for jumping to exit prompt */
        public ITPropertyType<bool> PromptHidden; 	    //If True, this prompt Won't appear when the Datafile runs

        public ITPropertyType<string> BeforePromptingScript;
        /*Used to mulitple scripts that may be added , removed easily .(9668)*/
        public ITPromptScriptList listPromptScripts = new ITPromptScriptList();
        public ITPropertyType<string> AfterDisplayScript;
        public ITPropertyType<string> AfterPromptingScript;
        public ITPropertyType<string> AfterValidationScript;
        public ITPropertyType<string> LayoutChangeScript;
        public ITPropertyType<string> AfterLayoutChangeScript;
        public ITPropertyType<string> PromptEscapeScript;  // Called when a prompt is exited using ESCAPE.
        public ITPropertyType<bool> DoNotStore; // jump back and don't store the current prompt's fields.
        public ITPropertyType<ITGlobalEnums.ForceScreenOrientations> ForceScreenOrientation;
        public ITPropertyType<string> PromptNotes;
        public ITPropertyType<bool> PreventCloseOnEscape;    // If true, Prompt does not respond to ESCAPE
        public PromptLayout.ITPromptLayoutList listPromptLayouts;
        public HotKeyScripts.ITHotKeyScriptList listHotKeyScripts;
        public ITPropertyType<bool> SubPrompt;  /*Property Added to the Prompt to differentiate betwen prompt and sub-prompt(10542)*/
        public ITPropertyType<bool> LockState;   /* prompt lock state persists between prompts */

        // Private Properties
        private WeakReference _Program;
        // These fields are set at runtime only - for setting to field execute sub prompt.
        // They are never saved and just used to get back out at the end of a sub prompt.
        public ITPrompt ParentPromptIfSubprompt = null;
        public object ParentSubPromptIfSubprompt = null;

        public ITProgramCore Program
        {
            // WeakReference does not keep the program alive, so this returns null once the program
            // has been collected.
            get { return _Program.Target as ITProgramCore; }
        }

        protected virtual void InitializeMembers()
        {
            // The null check lets InitializeMembers run again from a subclass constructor without
            // replacing properties already created.
            if (PromptName == null) // poor attempt to partially replace for if(loading==false)
            {
                PromptName              = new ITPropertyReadOnly<string>("PromptName"           , "", this);
                NextPrompt              = new ITPropertyType<string>("NextPrompt"               , "", this);
                ExitPrompt              = new ITPropertyType<string>("ExitPrompt"               , "", this);
                PromptHidden            = new ITPropertyType<bool>("PromptHidden"               , false, this);
                BeforePromptingScript   = new ITPropertyType<string>("BeforePromptingScript"    , "", this);
                AfterDisplayScript      = new ITPropertyType<string>("AfterDisplayScript"       , "", this);
                AfterPromptingScript    = new ITPropertyType<string>("AfterPromptingScript"     , "", this);
                AfterValidationScript   = new ITPropertyType<string>("AfterValidationScript"    , "", this);
                // PromptEscapeScript is saved and loaded under the name "PromptExitScript", not
                // its field name.
                PromptEscapeScript      = new ITPropertyType<string>("PromptExitScript"         , "", this);
                LayoutChangeScript      = new ITPropertyType<string>("LayoutChangeScript"       , "", this);
                AfterLayoutChangeScript = new ITPropertyType<string>("AfterLayoutChangeScript"  , "", this);

                DoNotStore              = new ITPropertyType<bool>("DoNotStore"                 , false, this);
                LockState           = new ITPropertyType<bool>("LockState"          , false, this);
                ForceScreenOrientation  = new ITPropertyType<ITGlobalEnums.ForceScreenOrientations>("ForceScreenOrientation", ITGlobalEnums.ForceScreenOrientations.Default, this);
                PromptNotes             = new ITPropertyType<string>("PromptNotes", "", this);
                PreventCloseOnEscape    = new ITPropertyType<bool>("PreventCloseOnEscape", false, this);

                SubPrompt               = new ITPropertyType<bool>(SubPromptNode, false, this);

                listHotKeyScripts       = new EvneNex.HotKeyScripts.ITHotKeyScriptList(this);
                listPromptLayouts       = new ITPromptLayoutList(this);
            }
        }

        public ITPrompt(ITProgramCore Program, bool bSubPrompt)
        {
            _Program = new WeakReference(Program);

            // Must run first because SubPrompt and listPromptLayouts are created there and used
            // below; the call is virtual, so a subclass override runs before the subclass
            // constructor body.
            InitializeMembers();

            SubPrompt.DesignValue = bSubPrompt;
            // add default prompt layout
            ITGlobalEnums.FullScreenMode DesignMode = Program.FullScreenMode.DesignValue;
            if (bSubPrompt) // SubPrompts are always Fullscreen.
            {
                DesignMode = ITGlobalEnums.FullScreenMode.Fullscreen;
            }

            // The default layout uses the program's design screen width and height, and its
            // display name is built from the same two numbers.
            Size ScreenSize = new Size(Program.ScreenWidth.DesignValue, Program.ScreenHeight.DesignValue);
            string strDisplayName = PromptLayout.ITPromptLayout.DefaultLayoutDisplayName(Program.ScreenWidth.DesignValue, Program.ScreenHeight.DesignValue);

            listPromptLayouts.Add(new PromptLayout.ITPromptLayout(ScreenSize, DesignMode, strDisplayName, this));

        }

        /// <summary>
        /// Defaults to MultiPrompt; the ITMultiPrompt constructor sets the same value.
        /// </summary>
        public ITGlobalEnums.PromptType ePromptType = ITGlobalEnums.PromptType.MultiPrompt;	// type of prompt (single vs. multi)

        // Virtual so defered to multi or single prompt
        internal static ITPrompt ClassFactory(ITProgramCore Program, ArchiverLoad load)
        {
            // Expects the first child node of a prompt to be "PromptType", read through a
            // temporary int property with no parent, which takes the int branch of LoadProperty.
            ITPrompt NewPrompt = null;

            try
            {
                if (load.GetNextElement(true) == Property_PromptType)
                {
                    ITPropertyType<int> eTemp = new ITPropertyType<int>(Property_PromptType, 0, null);

                    eTemp.LoadProperty(load);
                    // Only a stored value equal to the character code of 'M' creates a prompt; any
                    // other value, or a missing PromptType node, returns null without reading the
                    // prompt's other nodes.
                    if (eTemp.DesignValue == 'M')
                    {
                        NewPrompt = new ITMultiPrompt(Program, false);
                    }
                }

                // load the Prompt
                if (NewPrompt != null)
                {
                    // Load reads the remaining nodes of the prompt, matching them against the
                    // save/load list that the ITMultiPrompt constructor filled.
                    NewPrompt.Load(load);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return NewPrompt;
        }

        public virtual ITPrompt ClonePrompt(ITProgramCore NewProgram)
        {
            // The new prompt is built with this prompt's SubPrompt design value, then every
            // property is replaced by a copy through CopyPromptData.
            ITPrompt MyClone = new ITPrompt(NewProgram, SubPrompt.DesignValue);
            ePromptType = ITGlobalEnums.PromptType.MultiPrompt;
            MyClone.CopyPromptData(this);

            return MyClone;
        }

        internal ITPropertySaveLoadList DoGetSaveLoadPropertyList()
        {

            return listSaveLoadProperties;
        }

        internal System.Collections.Generic.Dictionary<string, ITProperty> DoGetVisiblePropertyList()
        {

            return dicVisibleProperties;
        }

        protected virtual void AddPropertiesToSaveList()
        {
            // Clearing first lets the method run again, for example after CopyPromptData, without
            // listing a property twice.
            listSaveLoadProperties.Clear();

            listSaveLoadProperties.Add(PromptName);
            listSaveLoadProperties.Add(NextPrompt);
            listSaveLoadProperties.Add(ExitPrompt);
            listSaveLoadProperties.Add(PromptHidden);
            listSaveLoadProperties.Add(BeforePromptingScript);
            listSaveLoadProperties.Add(AfterDisplayScript);
            listSaveLoadProperties.Add(AfterPromptingScript);
            listSaveLoadProperties.Add(AfterValidationScript);
            listSaveLoadProperties.Add(LayoutChangeScript);
            listSaveLoadProperties.Add(AfterLayoutChangeScript);
            listSaveLoadProperties.Add(PromptEscapeScript);
            listSaveLoadProperties.Add(DoNotStore);
            listSaveLoadProperties.Add(LockState);
            listSaveLoadProperties.Add(ForceScreenOrientation);
            listSaveLoadProperties.Add(PromptNotes);
            listSaveLoadProperties.Add(PreventCloseOnEscape);
            listSaveLoadProperties.Add(SubPrompt);
        }

        protected virtual void AddPropertiesToVisibleList()
        {
            dicVisibleProperties.Clear();
            // Dictionary.Add throws on a duplicate key, which the Clear above prevents when the
            // method is called again.
            dicVisibleProperties.Add(PromptName.PropertyName.ToUpper(), PromptName);
        }

        /// <summary>
        /// Copies data from the passed old prompt to this prompt. 
        /// Keep in mind that it will destroy certain properties of the new prompt
        /// </summary>
        /// <param name="old"></param>
        protected virtual void CopyPromptData(ITPrompt old)
        {
            // Each property is replaced by a new object parented to this prompt. The save/load
            // list and visible dictionary still hold the old objects until AddPropertiesToSaveList
            // and AddPropertiesToVisibleList run again, as ITMultiPrompt.ClonePrompt does.
            this.PromptName = new ITPropertyReadOnly<string>(old.PromptName, this);
            this.NextPrompt = new ITPropertyType<string>(old.NextPrompt, this);
            this.ExitPrompt = new ITPropertyType<string>(old.ExitPrompt, this);
            this.PromptHidden = new ITPropertyType<bool>(old.PromptHidden, this);
            this.BeforePromptingScript = new ITPropertyType<string>(old.BeforePromptingScript, this);
            this.AfterDisplayScript = new ITPropertyType<string>(old.AfterDisplayScript, this);
            this.AfterPromptingScript = new ITPropertyType<string>(old.AfterPromptingScript, this);
            this.AfterValidationScript = new ITPropertyType<string>(old.AfterValidationScript, this);
            this.LayoutChangeScript = new ITPropertyType<string>(old.LayoutChangeScript, this);
            this.AfterLayoutChangeScript = new ITPropertyType<string>(old.AfterLayoutChangeScript, this);
            this.PromptEscapeScript = new ITPropertyType<string>(old.PromptEscapeScript, this);
            this.DoNotStore = new ITPropertyType<bool>(old.DoNotStore, this);
            this.LockState = new ITPropertyType<bool>(old.LockState, this);
            this.ForceScreenOrientation = new ITPropertyType<ITGlobalEnums.ForceScreenOrientations>(old.ForceScreenOrientation, this);
            this.PromptNotes = new ITPropertyType<string>(old.PromptNotes, this);
            this.PreventCloseOnEscape = new ITPropertyType<bool>(old.PreventCloseOnEscape, this);
            this.SubPrompt = new ITPropertyType<bool>(old.SubPrompt, this);

            // These three lists are not replaced; their contents are copied into the lists this
            // prompt already created.
            this.listHotKeyScripts.CopyElements(old.listHotKeyScripts, this);
            this.listPromptLayouts.CopyElements(old.listPromptLayouts, this);
            this.listPromptScripts.CopyElements(old.listPromptScripts);                    
        }

        /// <summary>
        /// Deletes the specified layout.
        /// </summary>
        public virtual void DeleteLayout(string strLayoutName)
        {
            // Both layout operations are passed straight to listPromptLayouts.
            listPromptLayouts.DeleteLayout(strLayoutName);
        }

        /// <summary>
        /// Reorders the list of layouts.
        /// </summary>
        public virtual void ReorderLayouts(List<string> listNames)
        {
            listPromptLayouts.ReorderLayouts(listNames);
        }

        /// <summary>
        /// Defaults for prompts without elements: no element is a sub prompt, the set and get calls
        /// below return false, and the get calls also clear the output string.
        /// </summary>
        public virtual bool IsElementASubprompt(string strElement, ref string strReferencedPrompt)
        {
            return false;
        }

        internal virtual void GetFieldMapping(ref Elements.ZOrderedDictionary Mapping)
        {   // do nothing
        }
        public virtual bool SetResponse(string[] saPromptElement, string strValue)
        {
            return false;
        }
        public virtual bool GetResponse(string[] saPromptElement, ref string strValue)
        {
            strValue = "";
            return false;
        }
        public virtual bool SetLookup(string[] saPromptElement, string strValue)
        {
            return false;
        }
        public virtual bool GetLookup(string[] saPromptElement, ref string strValue)
        {
            strValue = "";
            return false;
        }

        /// <summary>
        /// Reads child nodes until GetNextElement returns an empty name. A name found in the
        /// save/load list is read as a property. Otherwise the node is opened as its own archive
        /// and given to the layout list, the prompt script list or LoadSpecialObject, and skipped
        /// if none takes it. Returns true only when the loop ends without an exception.
        /// </summary>
        internal bool Load(ArchiverLoad load)
        {
            bool bResult = false;
            string strNextNodeName = "";

            try
            {
                do
                {
                    strNextNodeName = load.GetNextElement(true);// Get Next Node Name and open the node moving into it
                    if (strNextNodeName.Length > 0)
                    {
                        // Check for any regular properties
                        ITProperty prop = listSaveLoadProperties.GetPropertyByName(strNextNodeName);
                        if (prop != null)
                        {
                            prop.LoadProperty(load);
                        }
                        else
                        {
                            // A null sub-archive means the node is passed over.
                            ArchiverLoad loadObject = load.CreateFromElement();
                            // Could have a subprompt
                            if (loadObject != null)
                            {
                                if (strNextNodeName == listPromptLayouts.sLayoutListNode)
                                {
                                    listPromptLayouts.Load(loadObject, this);
                                }
                                else if (strNextNodeName == "PromptScripts")
                                {
                                    listPromptScripts.Load(loadObject, this);
                                }
                                else
                                {
                                    if (LoadSpecialObject(loadObject, strNextNodeName) == false)
                                    {
                                        loadObject.Skip();
                                    }
                                }
                                // Each sub-archive is closed after use, whether it was loaded or
                                // skipped.
                                loadObject.CloseArchive();
                            }
                        }
                    }
                }
                while (strNextNodeName.Length > 0);

                bResult = true;

            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return bResult;
        }

        /// <summary>
        /// Subclasses return true for node names they load themselves; the base class takes none,
        /// so Load skips such nodes.
        /// </summary>
        internal virtual bool LoadSpecialObject(ArchiverLoad load, string strNode)
        {
            return false;
        }

        /// <summary>
        /// The stream's first node must be named strRootNode, or an empty list is returned. Each
        /// child node is then opened and passed to ClassFactory, so every prompt node must begin
        /// with its PromptType node.
        /// </summary>
        public static List<ITPrompt> LoadFromStream(Stream str, string strRootNode, ITProgramCore Program)
        {
            List<ITPrompt> aResult = new List<ITPrompt>();

            try
            {
                ArchiverLoad load = new ArchiverLoad();
                if (load.OpenArchive(str) == true)
                {
                    string strNextOp = "";

                    strNextOp = load.GetNextElement(true);// Get Next Node Name and open the node moving into it
                    if (strNextOp == strRootNode)
                    {

                        do
                        {                                             
                            strNextOp = load.GetNextElement(true);// Get Next Node Name and open the node moving into it

                            if (strNextOp.Length > 0)
                            {
                                ITPrompt prNew = ITPrompt.ClassFactory(Program, load);
                                if (prNew != null)
                                {
                                    aResult.Add(prNew);
                                }
                            }
                        }
                        while (strNextOp.Length > 0);
                    }
                }
            }
            catch (Exception ex)
            {
                // Prompts the factory could not build are left out, and an exception returns the
                // prompts read before it.
                ErrorLogging.LogException(ex);
            }

            return aResult;
        }

        /// <summary>
        /// Both restore hooks do nothing here and are left for subclasses.
        /// </summary>
        internal virtual void RestoreCurrentValues(ArchiverLoad load)
        {   // Do nothing
        }

        internal virtual void RestoreValues(ArchiverLoad load)
        {   // Do nothing
        }

        /// <summary>
        /// Node and property name that ClassFactory reads to choose the prompt class.
        /// </summary>
        protected const string Property_PromptType = "PromptType";

    }
}

/*
 * Defines the base prompt of a program. It holds a prompt's named properties, scripts, hot keys
 * and a list of screen layouts, and it loads prompts from an archive stream. LoadFromStream reads
 * each child element through ClassFactory, which builds the concrete prompt and then calls Load to
 * fill the saved properties, layouts and scripts. At run time, ActivatePrompt evaluates the layout
 * properties and calls LayoutChanged. LayoutChanged chooses the current layout and scale from the
 * screen size or a script override, then sets the status bar color and the fullscreen mode. Most
 * input, response and storage methods are empty virtual hooks for subclasses.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using NorsaTec;
using NorsaTec.ITHardwareBase;

using EvneNex.Archiver;
using EvneNex.HotKeyScripts;

using ITPropertyScriptList = EvneNex.PromptScripts.ITPromptScriptList;
using EvneNex.PromptLayout;
using EvneNex.CollectedData;

namespace EvneNex.Prompts
{
    /// <summary>
    /// Owns the prompt's property objects, which take this prompt as their owner, and keeps a weak
    /// link back to the program. The current layout and scale factor are chosen at activation and
    /// read by drawing code through CurrentLayout and CurrentScaleFactor.
    /// </summary>
    public class ITPrompt 
    {
        #region definitions

        /// <summary>
        /// Archive element names used for a prompt node and for the SubPrompt property's saved
        /// name.
        /// </summary>
        internal const string PromptNode = "Prompt";
        internal const string SubPromptNode = "SubPrompt";

        /// <summary>
        /// Name of the first element ClassFactory expects inside each prompt; its integer value
        /// selects the concrete prompt class.
        /// </summary>
        protected const string Property_PromptType = "PromptType";

        public ITPropertyReadOnly<string> PromptName;
        public ITPropertyType<string> NextPrompt;
        public ITPropertyType<string> ExitPrompt;  
        public ITPropertyType<bool> PromptHidden;
        public ITPropertyType<string> BeforePromptingScript;
        public ITPropertyType<string> AfterDisplayScript;  
        public ITPropertyType<string> AfterPromptingScript;
        public ITPropertyType<string> AfterValidationScript;
        public ITPropertyType<string> LayoutChangeScript;
        public ITPropertyType<string> AfterLayoutChangeScript;
        /// <summary>
        /// Saved and loaded under the property name "PromptExitScript" (see InitializeMembers), so
        /// archives use that name rather than the field's name.
        /// </summary>
        public ITPropertyType<string> PromptEscapeScript;
        public ITPropertyType<bool> DoNotStore;
        public ITPropertyType<ITGlobalEnums.ForceScreenOrientations> ForceScreenOrientation;
        public ITPropertyType<string> PromptNotes;
        public ITPropertyType<bool> PreventCloseOnEscape;
        public ITHotKeyScriptList listHotKeyScripts;
        public ITPromptLayoutList listPromptLayouts;
        public ITPropertyType<bool> SubPrompt;
        public ITPropertyType<bool> LockState;

        public delegate void PromptAcceptedDelegate();
        public delegate void PromptExitedDelegate();

        /// <summary>
        /// A weak reference, so a prompt does not keep its program alive; Program returns null once
        /// the program has been collected, and every method that dereferences Program assumes it is
        /// still alive.
        /// </summary>
        private WeakReference _Program;
        public ITProgramCore Program { get { return _Program.Target as ITProgramCore; } }

        #endregion

        #region Class Factory

        /// <summary>
        /// Reads the next element of the archive, expected to be the PromptType property. Only a
        /// loaded value of 77 produces a prompt, an ITMultiPrompt; any other value, or a first
        /// element with another name, gives null. A created prompt then reads the rest of its own
        /// node through Load. Exceptions are logged and null is returned, so callers must check for
        /// null.
        /// </summary>
        internal static ITPrompt ClassFactory(ITProgramCore Program, ArchiverLoad load)
        {
            ITPrompt p = null;
            try
            {
                string strNode = load.GetNextElement(true);

                if (strNode == Property_PromptType)
                {
                    // A temporary property with a default of 0, used only to read the type value
                    // from the archive.
                    ITPropertyType<int> property = new ITPropertyType<int>(Property_PromptType, 0, null);
                    property.LoadProperty(load);

                    if (property.DesignValue == 77)
                        p = new ITMultiPrompt(Program,false);
                }

                if (p != null)
                    p.Load(load);
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }

            return p;
        }

        /// <summary>
        /// Builds a new prompt for another program with the same SubPrompt design value, then
        /// copies this prompt's properties and lists into it.
        /// </summary>
        public virtual ITPrompt ClonePrompt(ITProgramCore NewProgram)
        {
            // The constructor has already created the new prompt's lists and its default layout,
            // so CopyPromptData can copy into those existing lists.
            ITPrompt p = new ITPrompt(NewProgram, SubPrompt.DesignValue);
            ePromptType = ITGlobalEnums.PromptType.MultiPrompt;
            p.CopyPromptData(this);
            
            return p;

        }

        /// <summary>
        /// Replaces each property with a copy built from the old prompt's property, owned by this
        /// prompt, and copies the hot key, layout and script lists. The lists must already exist,
        /// which the constructor guarantees through InitializeMembers.
        /// </summary>
        protected virtual void CopyPromptData(ITPrompt old)
        {
            PromptName = new ITPropertyReadOnly<string>(old.PromptName, this);
            NextPrompt = new ITPropertyType<string>(old.NextPrompt, this);
            ExitPrompt = new ITPropertyType<string>(old.ExitPrompt, this);
            
            PromptHidden = new ITPropertyType<bool>(old.PromptHidden, this);
            BeforePromptingScript = new ITPropertyType<string>(old.BeforePromptingScript, this);
            AfterDisplayScript = new ITPropertyType<string>(old.AfterDisplayScript, this);
            AfterPromptingScript = new ITPropertyType<string>(old.AfterPromptingScript, this);
            AfterValidationScript = new ITPropertyType<string>(old.AfterValidationScript, this);
            LayoutChangeScript = new ITPropertyType<string>(old.LayoutChangeScript, this);
            AfterLayoutChangeScript = new ITPropertyType<string>(old.AfterLayoutChangeScript, this);
            PromptEscapeScript = new ITPropertyType<string>(old.PromptEscapeScript, this);
            DoNotStore = new ITPropertyType<bool>(old.DoNotStore, this);
            
            LockState = new ITPropertyType<bool>(old.LockState, this);
            ForceScreenOrientation = new ITPropertyType<ITGlobalEnums.ForceScreenOrientations>(old.ForceScreenOrientation, this);
            PromptNotes = new ITPropertyType<string>(old.PromptNotes, this);
            PreventCloseOnEscape = new ITPropertyType<bool>(old.PreventCloseOnEscape, this);

            SubPrompt = new ITPropertyType<bool>(old.SubPrompt, this);

            listHotKeyScripts.CopyElements(old.listHotKeyScripts, this);
            listPromptLayouts.CopyElements(old.listPromptLayouts, this);
            listPromptScripts.CopyElements(old.listPromptScripts);
        }
        /// <summary>
        /// Creates every property with its default value and the hot key and layout lists. The
        /// PromptName null check makes a second call a no-op, so values already set or loaded are
        /// kept.
        /// </summary>
        protected virtual void InitializeMembers()
        {
            if (PromptName == null)
            {
                PromptName = new ITPropertyReadOnly<string>("PromptName", "", this);
                NextPrompt = new ITPropertyType<string>("NextPrompt", "", this);
                ExitPrompt = new ITPropertyType<string>("ExitPrompt", "", this);
                
                PromptHidden = new ITPropertyType<bool>("PromptHidden", false, this);
                BeforePromptingScript = new ITPropertyType<string>("BeforePromptingScript", "", this);
                AfterDisplayScript = new ITPropertyType<string>("AfterDisplayScript", "", this);
                AfterPromptingScript = new ITPropertyType<string>("AfterPromptingScript", "", this);
                AfterValidationScript = new ITPropertyType<string>("AfterValidationScript", "", this);
                PromptEscapeScript = new ITPropertyType<string>("PromptExitScript", "", this);
                LayoutChangeScript = new ITPropertyType<string>("LayoutChangeScript", "", this);
                AfterLayoutChangeScript = new ITPropertyType<string>("AfterLayoutChangeScript", "", this);
                DoNotStore = new ITPropertyType<bool>("DoNotStore", false, this);
                LockState = new ITPropertyType<bool>("LockState", false, this);
                ForceScreenOrientation = new ITPropertyType<ITGlobalEnums.ForceScreenOrientations>("ForceScreenOrientation", ITGlobalEnums.ForceScreenOrientations.Default, this);
                PromptNotes = new ITPropertyType<string>("PromptNotes", "", this);
                PreventCloseOnEscape = new ITPropertyType<bool>("PreventCloseOnEscape", false, this);
                
                SubPrompt = new ITPropertyType<bool>(SubPromptNode, false, this);

                listHotKeyScripts = new ITHotKeyScriptList(this);
                listPromptLayouts = new ITPromptLayoutList(this);
            }
        }
        #endregion

        #region members

        /// <summary>
        /// Properties that Load matches by element name. Subclasses fill it through
        /// AddPropertiesToSaveList.
        /// </summary>
        protected ITPropertySaveLoadList listSaveLoadProperties = new ITPropertySaveLoadList();
        /// <summary>
        /// Properties that scripts may read and write by name through Get/SetPromptProperty, keyed
        /// by the upper-cased property name.
        /// </summary>
        protected Dictionary<string,
        ITProperty> dicVisibleProperties = new Dictionary<string, ITProperty>();

        public ITGlobalEnums.PromptType ePromptType = ITGlobalEnums.PromptType.MultiPrompt;
        public ITPropertyScriptList listPromptScripts = new ITPropertyScriptList();

        /// <summary>
        /// Null marks a top-level prompt. Several methods use it to decide whether the prompt may
        /// change screen orientation, status bar color or fullscreen mode.
        /// </summary>
        public ITPrompt ParentPromptIfSubprompt = null;           // If this is a subprompt -- there should be a parent.
        public Object ParentSubPromptIfSubprompt = null;            // If this is a subprompt, it should be referenced by a list of subprompts in a parent prompt  
                                                                    // to use as references.

        public bool InDialogBoxMode = false; // If this is a dialog box (so the determination of fullscreen mode is different )

        public ITPrompt.PromptAcceptedDelegate delPromptAccepted;
        public ITPrompt.PromptExitedDelegate delPromptExited;

        /// <summary>
        /// The layout in use. It is set by DetermineLayoutFromScreenSize, by a layout-change script
        /// in LayoutChanged, or by ForceLayout.
        /// </summary>
        private ITPromptLayout _CurrentLayout;

        private ScaleFactor _CurrentScaleFactor = new ScaleFactor(1f,1f);
        public ScaleFactor CurrentScaleFactor { get { return _CurrentScaleFactor; } }

        /// <summary>
        /// Set only by ForceLayout and never cleared in this class; while it is true and a layout
        /// is set, screen-size selection is skipped.
        /// </summary>
        private bool _CurrentLayoutForced = false;

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeMembers must run first, because SubPrompt and listPromptLayouts are created
        /// there. A subprompt's default layout is always fullscreen, and any other prompt takes the
        /// program's fullscreen mode. The one default layout is sized to the program's design
        /// screen width and height.
        /// </summary>
        public ITPrompt(ITProgramCore Program,bool bSubPrompt)
        {
            _Program = new WeakReference(Program);

            InitializeMembers();

            SubPrompt.DesignValue = bSubPrompt;

            ITGlobalEnums.FullScreenMode eMode = Program.FullScreenMode.DesignValue;
            if (bSubPrompt)  // Default to fullscreen on a subpropmt
                eMode = ITGlobalEnums.FullScreenMode.Fullscreen;

            Size sizeLayout = new Size(Program.ScreenWidth.DesignValue, Program.ScreenHeight.DesignValue);
            string strDisplayName = ITPromptLayout.DefaultLayoutDisplayName(Program.ScreenWidth.DesignValue,
                                                                      Program.ScreenHeight.DesignValue);

            listPromptLayouts.Add(new ITPromptLayout(sizeLayout, eMode, strDisplayName, this));

        }

        #endregion

        #region Save / Load

        /// <summary>
        /// Rebuilds the name-matched property list used by Load. Clearing it first means repeated
        /// calls do not add duplicates.
        /// </summary>
        protected virtual void AddPropertiesToSaveList()
        {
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

        /// <summary>
        /// Only PromptName is exposed by name in the base class. Clearing first matters because
        /// Dictionary.Add throws on a duplicate key.
        /// </summary>
        protected virtual void AddPropertiesToVisibleList()
        {
            dicVisibleProperties.Clear();

            dicVisibleProperties.Add(PromptName.PropertyName.ToUpper(), PromptName);
        }

        #endregion

        #region Layout Management


        public virtual void DeleteLayout(string strLayoutName)
        {
            listPromptLayouts.DeleteLayout(strLayoutName);
        }
        public virtual void ReorderLayouts(List<string> listNames)
        {
            listPromptLayouts.ReorderLayouts(listNames);
        }
        #endregion

        #region Reference Query

        /// <summary>
        /// Base prompts contain no subprompt elements, so this always reports false and leaves the
        /// reference unchanged.
        /// </summary>
        public virtual bool IsElementASubprompt(string strElement, ref string strReferencedPrompt)
        {
            return false;
        }

        internal virtual void GetFieldMapping(ref EvneNex.Elements.ZOrderedDictionary Mapping)
        {
        }

        #endregion

        #region Current Playing Management

        public ITPromptLayout CurrentLayout
        {
            get { return _CurrentLayout; }
        }


        /// <summary>
        /// Re-evaluates the property against the running program before reading it, so a
        /// script-driven value is current.
        /// </summary>
        public bool IsPromptHidden()
        {
            PromptHidden.EvaluateProperty(Program, this);
            return PromptHidden.RunningValue;
        }

        /// <summary>
        /// Evaluates orientation for top-level, non-dialog prompts, then evaluates each layout's
        /// background and status bar properties before LayoutChanged. These values are evaluated
        /// here because they may decide which layout is used. Evaluating them once per activation
        /// avoids repeating the evaluation at lower levels.
        /// </summary>
        virtual public void ActivatePrompt(Object Container)
        {
            //
            // OK - we only pull the force orientation parameter from the very first prompt ( so we don't
            // jump all over the place and so we don't get the delay on every subprompt.
            // 10/13/2009 - Added check for dialog box mode - set in this case by butscript_form
            //
            if (ParentPromptIfSubprompt == null && !InDialogBoxMode)
            {
                ForceScreenOrientation.EvaluateProperty(Program, this);

                if (ITHardwareBase.GlobalHardware.ForceScreenOrientation(ForceScreenOrientation.RunningValue))
                {
                    // Had to force an orientation -- therefore, we need to pause for a screen to get resized
                    // to avoid race conditions deeper down in the code
                    ITHardwareBase.GlobalHardware.ForceScreenResize(Container);
                }

            }

            //
            // We need to evaluate all of these types -  since we actually may have to swtich layouts base don these properties
            // We could do this at a lower level - but we would have to pay the overhead calling multiple times.


            foreach (ITPromptLayout layoutctrl in listPromptLayouts)
            {
                // Evaluated for every layout, not only the current one, because the layout is not
                // chosen until LayoutChanged runs.
                layoutctrl.BackgroundColor.EvaluateProperty(Program,this);
                layoutctrl.UseBackgroundImage.EvaluateProperty(Program,this);
                layoutctrl.BackgroundImage.EvaluateProperty(Program,this);
                layoutctrl.BackgroundImageOption.EvaluateProperty(Program, this);
                layoutctrl.StatusBarColor.EvaluateProperty(Program,this);
            }

            LayoutChanged(Container);
            
        }

        virtual public void DeactivatePrompt(Object Container)
        {
            
        }

        /// <summary>
        /// Default hooks for subclasses: null from validation, and true from ProcessResponse and
        /// ProcessPromptEscape, mean nothing blocks accepting or escaping the prompt.
        /// </summary>
        virtual public Object ValidateElementsOnPrompt()
        {
            return null;
        }

        virtual public bool ProcessResponse()
        {
            return true;
        }
        virtual public bool ProcessPromptEscape()
        {
            return true;
        }
        virtual public void RecreatePrompt(Object Container)
        {
            
        }


        /// <summary>
        /// First chooses a layout from the screen size. It then runs the layout-change script, and
        /// a non-empty result names a layout by display name to use instead. The status bar color
        /// is applied only for top-level, non-dialog prompts. The fullscreen mode is set last,
        /// because it reads the final current layout.
        /// </summary>
        virtual public void LayoutChanged(Object Container)  // Pass the container as an object -- since programs can be WindowsForms-based
        {
            DetermineLayoutFromScreenSize();

            // Check to see if there is a layout change script
            string strScriptOverride = Program.ClientExecutePropertyScript(LayoutChangeScript, this);

            if (!String.IsNullOrEmpty(strScriptOverride))
            {
                // DetermineLayoutFromScreenSize has just stored the chosen layout's display name
                // globally, so the override applies only when the script names a different layout.
                // The comparison ignores case.
                if (String.Compare(strScriptOverride, ITHardwareBase.GlobalHardware.CurrentLayoutDisplayName, true) != 0)  // Only do this if different then what we are using
                {
                    try
                    {
                        // An unknown display name gives null, and the screen-size choice stays in
                        // effect.
                        ITPromptLayout l = listPromptLayouts.GetLayoutByNameDisplay(strScriptOverride);

                        if (l != null)
                        {
                            //
                            // We now have to calculate the new scale -- and not rely on the hardware layer to do this
                            int iMaxScalableWidth = ITHardwareBase.GlobalHardware.ScreenWidth / 
                                                            l.LayoutSize.DesignValue.Width;
                            
                            // The scale is a whole number: the largest factor by which the layout
                            // fits the screen on each axis. Example: a 480x800 screen and a
                            // 240x320 layout give 480/240=2 and 800/320=2, so the scale is 2.
                            int iMaxScalableHeight = ITHardwareBase.GlobalHardware.ScreenHeight / 
                                                            l.LayoutSize.DesignValue.Height;

                            // A layout larger than the screen divides to 0; the scale is clamped
                            // to 1 so the layout is drawn unscaled instead of vanishing.
                            if (iMaxScalableWidth == 0) iMaxScalableWidth = 1;
                            if (iMaxScalableHeight == 0) iMaxScalableHeight = 1;

                            // The smaller axis factor is used for both axes, so the aspect ratio
                            // is kept. For example, factors of 3 and 2 give a scale of 2,2.
                            SizeF sfScale = new SizeF(Math.Min(iMaxScalableWidth,iMaxScalableHeight), 
                                                      Math.Min(iMaxScalableWidth,iMaxScalableHeight));
                            

                            _CurrentLayout = l;
                            _CurrentScaleFactor = new ScaleFactor(sfScale.Width, sfScale.Height); ;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure, such as a layout with zero width or height, is logged and
                        // leaves the screen-size layout in place.
                        ErrorLogging.LogException(ex);
                    }
                }
            }
            //
            // Only change the status bar color if it's not a subprompt
            // 10/13/2009 - Added in check for dialog box mode (called from butscript_form)
            //
            if (ParentPromptIfSubprompt == null && !InDialogBoxMode)
            {
                // Set the status bar color
                ITHardwareBase.GlobalHardware.NotifySetStatusBarColor(Program, CurrentLayout.StatusBarColor.RunningValue);
            }

            // Runs for every prompt, but SetFullscreenMode itself skips the hardware call for
            // subprompts and dialog boxes.
            SetFullscreenMode();

        }

        /// <summary>
        /// Only runs the after-layout-change script; its return value is ignored.
        /// </summary>
        virtual public void AfterLayoutChanged(Object Container)
        {
            // run any after layout changed script
            Program.ClientExecutePropertyScript(AfterLayoutChangeScript, this);
        }

        /// <summary>
        /// The layout's own fullscreen mode takes precedence. When the layout's mode is the enum's
        /// zero value, the program-wide mode is used instead.
        /// </summary>
        public void SetFullscreenMode()
        {
            ITGlobalEnums.FullScreenMode eMode = _CurrentLayout.FullScreenMode.DesignValue;
            if (eMode == 0)
            {
                eMode = Program.FullScreenMode.DesignValue;
            }

            //
            // Don't do any screen resizing for subprompts -- it will be handled by the app
            //

            if (ParentPromptIfSubprompt == null && !InDialogBoxMode)
            {
                ITHardwareBase.GlobalHardware.SetFullscreenMode(eMode);
            }
        }

        /// <summary>
        /// Pins a layout and scale so that later screen-size selection keeps them. If the name
        /// matches no layout, _CurrentLayout becomes null, and the next
        /// DetermineLayoutFromScreenSize reselects a layout because its null check still lets it
        /// run.
        /// </summary>
        public void ForceLayout(string ForceLayoutName, SizeF ForceLayoutScaling)
        {

            ITPromptLayout newlayout = listPromptLayouts.GetLayoutByName(ForceLayoutName) as ITPromptLayout;
            ScaleFactor sfScale = new ScaleFactor(ForceLayoutScaling.Width,ForceLayoutScaling.Height);

            _CurrentLayout = newlayout;
            _CurrentScaleFactor = sfScale;
            _CurrentLayoutForced = true;
        }


        /// <summary>
        /// Asks the layout list for the best layout and scale for the current hardware screen,
        /// unless a forced layout is set. Either way, the chosen layout's display name is then
        /// published to the hardware layer, which LayoutChanged compares against.
        /// </summary>
        public void DetermineLayoutFromScreenSize()
        {
            if (!_CurrentLayoutForced || _CurrentLayout == null)  // Do not reevaulate layout -- if it was forced
            {
                try
                {
                    ITPromptLayout newlayout = null;
                    SizeF sfScale = new SizeF(1f, 1f);
                    Size sizeScreen = new Size(ITHardwareBase.GlobalHardware.ScreenWidth,
                                               ITHardwareBase.GlobalHardware.ScreenHeight);

                    listPromptLayouts.DetermineLayoutFromScreenSize(sizeScreen, ref newlayout, ref sfScale);

                    // On an exception these assignments are skipped, so the earlier layout and
                    // scale remain, unless the layout is null, which the fallback below handles.
                    _CurrentLayout = newlayout;
                    _CurrentScaleFactor = new ScaleFactor(sfScale.Width, sfScale.Height);
                    
                }

                catch (Exception ex)
                {
                    ErrorLogging.LogException(ex);   
                }

                // Fallback when no layout was chosen: the first layout at scale 1,1.
                if (_CurrentLayout == null)
                {
                    // Doesn't exist - punt - set to first layout with a scaling of 1,1
                    if (listPromptLayouts.Count > 0)
                        _CurrentLayout = listPromptLayouts[0] as ITPromptLayout;
                    _CurrentScaleFactor = new ScaleFactor(1f, 1f);
                }
            }

            // Dereferences the current layout, so at least one layout must exist by this point;
            // the constructor always adds one.
            ITHardwareBase.GlobalHardware.CurrentLayoutDisplayName = _CurrentLayout.LayoutDisplayName.DesignValue;
        }

        virtual public void DirectPaint(object PaintObject)
        {
        }

        virtual public void MouseDown(int X, int Y)
        {
        }

        virtual public void MouseUp(int X, int Y)
        {
        }

        virtual public void MouseCancel()
        {
        }

        virtual public void CheckClick(int X, int Y)
        {
        }

        virtual public void CheckDoubleClick(int X, int Y)
        {
        }

        /// <summary>
        /// Base prompts draw no elements, so no element ever encloses the drawing area.
        /// </summary>
        virtual public bool IsDrawingAreaCompletelyEnclosedByElement(string strLayoutName,
                                                                     ScaleFactor sfScale,Rectangle rectDrawing)
        {
            return false;
        }
        #endregion

        #region  Program Interface

        virtual public void ClientStartProgram()
        {
        }

        virtual public void ExitingProgram()
        {
        }

        #endregion

        #region External Access functions ( for InfoLinks, etc)

        virtual public void SaveResponse(CollectedDataSQLite col,bool bInitializeOnly)
        {
        }

        virtual public void GetSaveFieldList(ref List<string> listFields)
        {
        }

        virtual public void GetImageFieldList(ref List<string> listFields)
        {
        }

        /// <summary>
        /// The lookup ignores case, because keys are stored upper-cased. It returns false for names
        /// not in dicVisibleProperties, and otherwise returns whatever the property's string
        /// conversion reports.
        /// </summary>
        public bool GetPromptProperty(string strPropertyName, ref string strValue)
        {
            bool bResult = false;
            ITProperty p;
            if (dicVisibleProperties.TryGetValue(strPropertyName.ToUpper(), out p))
                bResult = p.GetStringValue(ref strValue);
            return bResult;
        }
        /// <summary>
        /// Same case-insensitive lookup as GetPromptProperty. False means either an unknown name or
        /// a value the property rejected.
        /// </summary>
        public bool SetPromptProperty(string strPropertyName, string strValue)
        {
            bool bResult = false;
            ITProperty p;
            if (dicVisibleProperties.TryGetValue(strPropertyName.ToUpper(), out p))
                bResult = p.SetStringValue(strValue);
            return bResult;

        }

        virtual public bool SetResponse(string[] saPromptElement, string strValue)
        {
            return false;
        }
        /// <summary>
        /// Default response and lookup hooks report no match; the getters also reset the output
        /// string to empty.
        /// </summary>
        virtual public bool GetResponse(string[] saPromptElement, ref string strValue)
        {
            strValue = "";
            return false;
           
        }
        virtual public bool SetLookup(string[] saPromptElement, string strValue)
        {
            return false;
        }
        virtual public bool GetLookup(string[] saPromptElement, ref string strValue)
        {
            strValue = "";
            return false;
        }

        #endregion


        #region IO to Stream Routines
        /// <summary>
        /// Reads child elements until an empty element name marks the end of this prompt's node.
        /// Names found in listSaveLoadProperties load through the property framework. Any other
        /// element is opened as a sub-archive and sent to the layout list, the script list, the
        /// LoadSpecialObject hook, or skipped. Returns false if an exception interrupts loading;
        /// values read before the failure stay set.
        /// </summary>
        internal bool Load(ArchiverLoad load)
        {
            bool bResult = false;
      
            string strNode = "";

            try
            {
                do
                {
                    strNode = load.GetNextElement(true);
                    if (strNode.Length > 0)
                    {
                        ITProperty p = listSaveLoadProperties.GetPropertyByName(strNode);

                        if (p != null)  // A property - use the framework to load
                            p.LoadProperty(load);
                        else
                        {
                            // A sub-archive is created for each non-property element and always
                            // closed after it is handled, whether it was loaded or skipped.
                            ArchiverLoad loadsub = load.CreateFromElement();
                            if (loadsub != null)
                            {
                                if (strNode == listPromptLayouts.sLayoutListNode)
                                    listPromptLayouts.Load(loadsub, this);
                                else if (strNode == "PromptScripts")
                                    listPromptScripts.Load(loadsub, this);
                                else if (LoadSpecialObject(loadsub,strNode))
                                {
                                }
                                else
                                    loadsub.Skip();

                                loadsub.CloseArchive();
                            }
                        }
                    }
                } while (strNode.Length > 0);

                bResult = true;
            }

            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }

            return bResult;
        }

        /// <summary>
        /// Hook for subclasses to claim extra child elements; returning true stops Load from
        /// skipping the element.
        /// </summary>
        virtual internal bool LoadSpecialObject(EvneNex.Archiver.ArchiverLoad load,string strNode)
        {
            return false;
        }

        /// <summary>
        /// Returns an empty list if the stream cannot be opened or its first element is not
        /// strRootNode. Each following element is handed to ClassFactory, and null results are
        /// dropped. If an exception occurs, it is logged and the prompts already built are
        /// returned.
        /// </summary>
        static public List<ITPrompt> LoadFromStream(Stream str,string strRootNode, ITProgramCore Program)
        {
            List<ITPrompt> listPrompts = new List<ITPrompt>();
            try
            {
                EvneNex.Archiver.ArchiverLoad archiveLoad = new EvneNex.Archiver.ArchiverLoad();

                if (archiveLoad.OpenArchive(str))
                {
                    string strNode = "";

                    strNode = archiveLoad.GetNextElement(true);
                    if (strNode == strRootNode)
                    {

                        do
                        {
                            strNode = archiveLoad.GetNextElement(true);
                            if (strNode.Length > 0)
                            {
                                //
                                // Need a prompt factory to figure out which prompt type it is
                                //
                                ITPrompt p = ClassFactory(Program, archiveLoad);
                                if (p != null)
                                    listPrompts.Add(p);
                            }
                        } while (strNode.Length > 0);


                    }
                }
            }

            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }

            return listPrompts;
        }
       
        /// <summary>
        /// Default hooks for restoring stored values into a prompt; the base prompt has no values
        /// to restore.
        /// </summary>
        virtual internal void RestoreCurrentValues(EvneNex.Archiver.ArchiverLoad load)
        {
            //
            // This would be used in cases where you are not storing entire values in PromptData (i.e SQLite implements)
            //
        }

        virtual internal void RestoreValues(EvneNex.Archiver.ArchiverLoad load)
        {
        }
        #endregion
    }
}

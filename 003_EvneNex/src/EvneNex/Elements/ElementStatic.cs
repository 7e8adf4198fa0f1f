#region using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using EvneNex.Archiver;
using EvneNex.Prompts;
using EvneNex.ValidationFiles;
using static TalnoVik.TalnoVik;
using NorsaTec;
using PelmeRia.Elements;

#endregion

namespace EvneNex.Elements
{
    /// <summary>
    /// Base Class for All Static Element Types
    /// </summary>
    public class ITStatic : ITElement
    {
        #region Constructors / Destructors

        /// <summary>
        /// General Constructor
        /// </summary>
        /// <param name="prParent"></param>
        internal ITStatic(ITElement.ElementTypes eType, ITPrompt prParent)
            : base(eType, prParent)
        {
        }

        #endregion

        /// <summary>
        /// Left empty so a static element never registers to accept focus.
        /// </summary>
        protected override void SetAcceptFocus() { }
    }

    //********************************************************************
    //     Control Class
    //*********************************************************************
    /// <summary>
    /// Represents a static background control on a prompt. 
    /// </summary>
    /// <remarks>
    /// The purpose of this control is to execute a background processing script.
    /// </remarks>
    public class ITStaticBackground : ITStatic
    {
        #region Declarations

        /// <summary>
        /// The scripting of code (usually C #) that gets executed when the background 'ticks'
        /// </summary>
        public ITPropertyType<string> BackgroundScript;
        /// <summary>
        /// The scripting of code (usually C #) that gets executed When background processes
        /// </summary>
        public ITPropertyType<string> ProgressEvent;
        /// <summary>
        /// The scripting of code (usually C #) that gets executed when the background processing is complete
        /// </summary>
        public ITPropertyType<string> CompletionEvent;

        #endregion

        #region Constructors / Destructors

        /// <summary>
        /// General Constructor
        /// </summary>
        /// <param name="prParent">The prompt on which to create the element</param>
        internal ITStaticBackground(ITElement.ElementTypes eType, ITPrompt prParent)
            : base(eType, prParent)
        {
            Resizable = false;
            VisibleInDesigner = false;
            // These run after the base constructor, which is expected to have called
            // InitializeMembers already; otherwise the property fields added here would still be
            // null.
            AddPropertiesToSaveList();
            // Dispatch entries are added on top of the base entries, so a derived key that repeats
            // a base key would throw when added.
            CreatePropertyDispatch();
        }

        #endregion

        #region Methods

        protected override void InitializeMembers()
        {
            base.InitializeMembers();

            // Empty scripts are the default; the element is saved with whatever a designer enters.
            BackgroundScript = new ITPropertyType<string>("BackgroundScript", "", this);
            ProgressEvent = new ITPropertyType<string>("ProgressEvent", "", this);
            CompletionEvent = new ITPropertyType<string>("CompletionEvent", "", this);
        }

        /// <summary>
        /// Called from the base class to add properties to the save / load list
        /// </summary>
        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();

            // Add the properties to save. All properties that are not added
            // will not be saved or loaded (->like Parent elements...)
            listSaveLoadProperties.Add(BackgroundScript);
            listSaveLoadProperties.Add(ProgressEvent);
            listSaveLoadProperties.Add(CompletionEvent);
        }

        /// <summary>
        /// Called from the Element's Element container when the container wants to turn on / off the element
        /// </summary>
        /// <param name="bEnable"></param>
        internal override void ElementEnable(bool bEnable)
        {
            // Get our control
            ITStaticBackground_Control control = Control as ITStaticBackground_Control;

            // If we have a valid control, set its enabled property
            if (control != null)
            {
                control.SetEnabled(bEnable);
            }
        }

        /// <summary>
        /// When the background worker ticks, it will call this method
        /// </summary>
        internal virtual void ExecuteBackgroundScript(BackgroundProgressEventDelegate delProgress)
        {
            // We call the base class code with our evaluated property and a 'true' indicating we are
            // in a background process
            _Parent.Program.ClientExecutePropertyScript(BackgroundScript, _Parent, null, null, delProgress, true);
        }

        /// <summary>
        /// When the background worker reports progress
        /// </summary>
        internal virtual void ExecuteProgressEvent(Dictionary<string, string> dcVariables)
        {
            // We call the base class code with our evaluated property and the progress variables
            _Parent.Program.ClientExecutePropertyScript(ProgressEvent, _Parent, null, dcVariables, null);

        }

        /// <summary>
        /// When the background worker has completed (back on the UI thread)
        /// </summary>
        internal virtual void ExecuteCompletionScript()
        {
            // We call the base class code with our evaluated property
            _Parent.Program.ClientExecutePropertyScript(CompletionEvent, _Parent);
        }

        /// <summary>
        /// Override of the base ITElement property dispatch function
        /// </summary>
        protected override void CreatePropertyDispatch()
        {
            base.CreatePropertyDispatch();

            // "enabled" maps straight to the background control's state, so it takes effect only
            // once a control exists.
            _dicSetProperty.Add("enabled", new ITElement.SetPropertyDelegate(SetBackgroundEnabledProperty));
            _dicGetProperty.Add("enabled", new ITElement.GetPropertyDelegate(GetBackgroundEnabledProperty));
            _listProperties.Add("Enabled");
        }

        /// <summary>
        /// Used to change a property of the text on the screen
        /// </summary>
        internal bool SetBackgroundEnabledProperty(string strElementName, string strSubElementName, string strValue)
        {
            // Any nonzero integer enables the background; zero, and any text that SafeInt turns
            // into zero, disables it.
            bool bEnabled = (GlobalHelpers.SafeInt(strValue) == 0) ? false : true;

            ITStaticBackground_Control background_Control = Control as ITStaticBackground_Control;
            if (background_Control != null)
            {
                background_Control.SetEnabled(bEnabled);
            }

            return true;
        }

        /// <summary>
        /// Used to query the properties of an element
        /// </summary>
        internal bool GetBackgroundEnabledProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITStaticBackground_Control background_Control = Control as ITStaticBackground_Control;
            if (background_Control != null)
            {
                // Enabled state is read from the control, not from a stored property; with no
                // control the caller's string comes back unchanged, and the call still reports
                // success.
                strValue = background_Control.GetEnabled() ? "1" : "0";
            }

            return true;
        }

        #endregion

    }

    //********************************************************************
    //     Control Class
    //*********************************************************************
    /// <summary>
    /// Represents a static image control on a prompt. 
    /// </summary>
    /// <remarks>
    /// The purpose of this control is to display an image to the client. 
    ///.NET Compact Framework supports PNG, BMP, and JPEG images. jpg files are the only file types that can be downloaded at run-time.
    /// All other image file types will have to reside in the device programmer executable file and must be defined in the application project.
    /// </remarks>
    public class ITStaticImage : ITStatic
    {
        #region Constants

        /// <summary>
        /// Enum for possible image rotations
        /// </summary>
        public enum Rotations
        {
            /// <summary>
            /// Nothing rotated, displayed in horizontal position
            /// </summary>
            [Description("Horizontal")]
            Horizontal = 0,
            /// <summary>
            /// Displayed with top of image now on left screen side
            /// </summary>
            [Description("Vertical Up")]
            VerticalUp = 1,
            /// <summary>
            /// Displayed upside down
            /// </summary>
            [Description("Inverted")]
            Inverted = 2,
            /// <summary>
            /// Displayed rotated so bottom of image now on left screen side
            /// </summary>
            [Description("Vertical Down")]
            VerticalDown = 3
        }

        /// <summary>
        /// Enum for possible image scales
        /// </summary>
        public enum ScaleModes
        {
            /// <summary>
            /// No Scaling - Image is placed upper left corner at layout location and clipped at full size to layout bounds
            /// </summary>
            [Description("None")]
            None = 0,
            /// <summary>
            /// Image is Stretched to fit inside of the Layout Bounds
            /// </summary>
            [Description("Stretch")]
            Stretch = 1,
            /// <summary>
            /// Image is Centered inside of the Layout Bounds
            /// </summary>
            [Description("Center")]
            Center = 2,
            /// <summary>
            /// Image is Scaled up or down to fit inside the layout bounds without changing aspect ratio
            /// </summary>
            [Description("Zoom")]
            Zoom = 3
        }

        #endregion

        #region Declarations

        /// <summary>
        /// The rotation mode to use right before drawing the image
        /// </summary>
        public ITPropertyType<Rotations> ImageRotation;
        /// <summary>
        /// The scaling mode to use right before drawing the image
        /// </summary>
        public ITPropertyType<ScaleModes> ScaleMode;


        #endregion

        #region Constructors / Destructors

        /// <summary>
        /// General Constructor
        /// </summary>
        /// <param name="prParent"></param>
        internal ITStaticImage(ITElement.ElementTypes eType, ITPrompt prParent)
            : base(eType, prParent)
        {
            AddPropertiesToSaveList();
            CreatePropertyDispatch();
        }

        #endregion

        #region Methods

        protected override void InitializeMembers()
        {
            base.InitializeMembers();

            // Create our properties, initial value defaults to displayed value
            ImageRotation = new ITPropertyType<Rotations>("ImageRotation", Rotations.Horizontal, this);
            ScaleMode = new ITPropertyType<ScaleModes>("ScaleMode", ScaleModes.Stretch, this);
        }

        /// <summary>
        /// Called from the base class to add properties to the save / load list
        /// </summary>
        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();

            // Add the properties to save. All properties that are not added
            // will not be saved or loaded (->like Parent elements...)
            listSaveLoadProperties.Add(ImageRotation);
            listSaveLoadProperties.Add(ScaleMode);
        }

        /// <summary>
        /// Called from the base class at ACTIVATE to initialize everything.
        /// </summary>
        internal override void Activate()
        {
            base.Activate();

            // The Value is now ready - evaluate the label property
            ElementValue.EvaluateProperty(_Parent.Program, _Parent);
            ImageRotation.EvaluateProperty(_Parent.Program, _Parent);
            ScaleMode.EvaluateProperty(_Parent.Program, _Parent);

            RecalculatePosition();

            // Set last, after evaluation and positioning, so the activated state is only claimed
            // once the element is ready.
            _bHasActivated = true;
        }

        #region Mouse Events
        /// <summary>
        /// Called from the Client Core when the user clicks on the screen.
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns>The element to which the click belongs</returns>
        internal override bool CheckClick(int X, int Y)
        {
            bool bReturn = false;

            // Convert Design Time to Runtime Coordinates
            if (this.ElementHidden.RunningValue == false)
            {
                // Hit box is the design-time layout scaled to the current screen. Width and height
                // are reduced by one and the right and bottom tests are strict, so the last two
                // pixel columns and rows of the area are never hit; for example left 10 and width
                // 20 accept X from 10 to 28.
                int left = _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue);
                int top = _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue);
                int width = _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue) - 1;
                int height = _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue) - 1;

                // If X and Y are within our layout area
                if ((X >= left) && (X < (left + width)) &&
                    (Y >= top) && (Y < (top + height)))
                {
                    // If this element clicked, automatically place focus here
                    if (!ElementDisabled.RunningValue && !ElementHidden.RunningValue)
                    {
                        this.ElementClickedEvent();
                    }

                    bReturn = true;
                }
            }
            // Return T/F for hit test
            return bReturn;
        }

        /// <summary>
        /// Called from the Element's Element container when the user wants to show / hide the element
        /// </summary>
        /// <param name="bShow"></param>
        internal override void ElementShow(bool bShow)
        {
            // Hidden is stored in the running value, so it lasts until changed again and also
            // stops painting and hit testing.
            ElementHidden.RunningValue = !bShow;

            // Demand a repaint
            ForceRepaint();
        }

        /// <summary>
        /// If this is a HIGH PERFORMANCE element, this will minimize any calculations and allow
        /// the element to quickly paint when called from the parent.
        /// </summary>
        /// <param name="PaintObject">This is a reference to a core graphics object</param>
        internal override void DirectPaint(object PaintObject)
        {
            // Don't paint if this element is hidden
            if (this.ElementHidden.RunningValue == false)
            {
                // Get our control
                ITStaticImage_Control control = Control as ITStaticImage_Control;
                // Painting is skipped when the control is not an image control, for example before
                // it has been created.
                if (control != null)
                {
                    control.DrawElement(PaintObject);
                }
            }
        }

        /// <summary>
        /// Something has happened, and we need to tell our control we must force a repaint of the control at will
        /// </summary>
        internal override void ForceRepaint()
        {
            // If we have a control, tell it to recalculate itself and repaint its section
            if (Control != null)
            {
                ITStaticImage_Control control = Control as ITStaticImage_Control;
                if (control != null)
                {
                    control.ForceRepaint();
                }
            }
        }

        /// <summary>
        /// Called from the base class before and after resizing this element
        /// </summary>
        internal override void BeforeRepositionElement()
        {
            // The old area is repainted before the move and the new area after it, so no stale
            // image remains on screen.
            ForceRepaint();
        }

        /// <summary>
        /// Called after resizing this element
        /// </summary>
        internal override void RepositionElement()
        {
            ForceRepaint();
        }

        /// <summary>
        /// Called from our base class when our associated element controls are recreated
        /// </summary>
        internal override void ElementRecreated()
        {
            ForceRepaint();
        }

        /// <summary>
        /// Called from the Client Core to determin if a Hit Test for double click occured.
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns>The element to which the click belongs</returns>
        internal override bool CheckDoubleClick(int X, int Y)
        {
            bool bReturn = false;

            // Convert Design Time to Runtime Coordinates
            if (this.ElementHidden.RunningValue == false)
            {
                int left = _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue);
                int top = _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue);
                int width = _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue) - 1;
                int height = _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue) - 1;

                // If X and Y are within our layout area
                if ((X >= left) && (X < (left + width)) &&
                    (Y >= top) && (Y < (top + height)))
                {
                    // If this element clicked, automatically place focus here
                    if (!ElementDisabled.RunningValue && !ElementHidden.RunningValue)
                    {
                        this.ElementDoubleClickedEvent();
                    }

                    bReturn = true;
                }
            }
            // Return T/F for hit test
            return bReturn;
        }

        #endregion

        /// <summary>
        /// Sets focus to this element. Graphics are used to indicate focus is here.
        /// </summary>
        protected override void SetAcceptFocus()
        {
            // Nothing is on our control, can't set focus
        }


        /// <summary>
        /// Override of the base ITElement property dispatch function
        /// </summary>
        protected override void CreatePropertyDispatch()
        {
            base.CreatePropertyDispatch();

            _dicSetProperty.Add("hidden", new ITElement.SetPropertyDelegate(SetHiddenProperty));
            _dicGetProperty.Add("hidden", new ITElement.GetPropertyDelegate(GetHiddenProperty));
            _listProperties.Add("Hidden");

            // "image" and "value" both map to the element value, but only "Image" is listed in the
            // property names.
            _dicSetProperty.Add("image", new ITElement.SetPropertyDelegate(SetValueProperty));
            _dicGetProperty.Add("image", new ITElement.GetPropertyDelegate(GetValueProperty));
            // Dispatch keys are lower case while the listed names keep their display case; a key
            // added twice to the dictionary would throw at construction.
            _dicSetProperty.Add("value", new ITElement.SetPropertyDelegate(SetValueProperty));
            _dicGetProperty.Add("value", new ITElement.GetPropertyDelegate(GetValueProperty));
            _listProperties.Add("Image");

            _dicSetProperty.Add("rotation", new ITElement.SetPropertyDelegate(SetRotationProperty));
            _dicGetProperty.Add("rotation", new ITElement.GetPropertyDelegate(GetRotationProperty));
            _listProperties.Add("Rotation");

            _dicSetProperty.Add("scalemode", new ITElement.SetPropertyDelegate(SetScaleModeProperty));
            _dicGetProperty.Add("scalemode", new ITElement.GetPropertyDelegate(GetScaleModeProperty));
            _listProperties.Add("ScaleMode");

            _dicSetProperty.Add("left", new ITElement.SetPropertyDelegate(SetLeftProperty));
            _dicGetProperty.Add("left", new ITElement.GetPropertyDelegate(GetLeftProperty));
            _listProperties.Add("Left");

            _dicSetProperty.Add("top", new ITElement.SetPropertyDelegate(SetTopProperty));
            _dicGetProperty.Add("top", new ITElement.GetPropertyDelegate(GetTopProperty));
            _listProperties.Add("Top");

            _dicSetProperty.Add("height", new ITElement.SetPropertyDelegate(SetHeightProperty));
            _dicGetProperty.Add("height", new ITElement.GetPropertyDelegate(GetHeightProperty));
            _listProperties.Add("Height");

            _dicSetProperty.Add("width", new ITElement.SetPropertyDelegate(SetWidthProperty));
            _dicGetProperty.Add("width", new ITElement.GetPropertyDelegate(GetWidthProperty));
            _listProperties.Add("Width");



        }

        /// <summary>
        /// Used to change a property
        /// </summary>
        internal bool SetRotationProperty(string strElementName, string strSubElementName, string strValue)
        {
            try
            {
                // SafeInt's integer is cast straight to the enum, and the cast does not check it,
                // so a number outside 0 to 3 is stored as is. The catch logs any exception thrown
                // here, and the setter still reports success.
                ImageRotation.RunningValue = (Rotations)GlobalHelpers.SafeInt(strValue);

                // Demand a repaint
                ForceRepaint();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return true;
        }

        /// <summary>
        /// Used to query the properties of an element
        /// </summary>
        internal bool GetRotationProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            // The enum goes back to scripts as text through SafeEnumToString, not as the integer
            // the setter accepts.
            strValue = GlobalHelpers.SafeEnumToString(ImageRotation.RunningValue);
            return true;
        }

        /// <summary>
        /// Used to change a property
        /// </summary>
        internal bool SetScaleModeProperty(string strElementName, string strSubElementName, string strValue)
        {
            try
            {
                // Same unchecked cast as the rotation setter: numbers outside 0 to 3 are kept as
                // is.
                ScaleMode.RunningValue = (ScaleModes)GlobalHelpers.SafeInt(strValue);

                // Demand a repaint
                ForceRepaint();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return true;
        }

        /// <summary>
        /// Used to query the properties of an element
        /// </summary>
        internal bool GetScaleModeProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.SafeEnumToString(ScaleMode.RunningValue);
            return true;
        }
        #endregion


        // Designer members, as the designer's own copy of this class has them.
        public override void DrawElementInDesigner(Graphics graf, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            ElementRenderer = new ValsaRio.LayoutRendererStaticImage();
            ElementRenderer.DrawElement(graf, this, szScale, ClientDimensions, strLayoutName);
        }

        protected override void DefaultElementSize(ITElementLayout layout)
        {
            layout.Left.DesignValue = 5;
            layout.Top.DesignValue = 5;
            layout.Height.DesignValue = 64;
            layout.Width.DesignValue = 64;
        }

        internal override void CopyStyleFrom(ITElement elSource)
        {
            try
            {
                base.CopyStyleFrom(elSource);
                ITStaticImage elSrc = elSource as ITStaticImage;
                if (elSrc != null)
                {
                    ImageRotation.DesignValue = elSrc.ImageRotation.DesignValue;
                    ScaleMode.DesignValue = elSrc.ScaleMode.DesignValue;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }
    }


    //********************************************************************
    //     Control Class
    //*********************************************************************
    /// <summary>
    /// Represents a static popup region control on a prompt. 
    /// </summary>
    /// <remarks>
    /// The purpose of this control is to create a quick on/off popup within an existing prompt. The
    /// popup still operates inside the confines of the original prompt, but allows the original
    /// prompt to remain visible while we focus on entering data on the popup subprompt.
    /// </remarks>
    public class ITStaticPopup : ITStatic
    {
        #region Declarations

        /// <summary>
        /// The name of the text property for the internal display element - used to build our special manual text properties on our popup elements.
        /// </summary>
        private const string _TextPropertyName = "Caption";

        /// <summary>
        /// The prompt to show inside the popup (modal prompt).
        /// </summary>
        public ITPropertyType<string> ChildPrompt;
        /// <summary>
        /// The master layout list just used for the child prompt display/edit window.
        /// </summary>
        internal ITStaticSubpromptLayoutList MasterChildLayoutList;
        /// <summary>
        /// Caption to show in popup header area.
        /// </summary>
        public ITPropertyType<string> Caption;
        /// <summary>
        /// Scripting to validate the popup.
        /// </summary>
        public ITPropertyType<string> AcceptScript;
        /// <summary>
        /// Scripting to cancel the popup.
        /// </summary>
        public ITPropertyType<string> CancelScript;

        #endregion

        #region Constructors/Destructors


        /// <summary>
        /// General Constructor
        /// </summary>
        /// <param name="prParent"></param>
        internal ITStaticPopup(ITElement.ElementTypes eType, ITPrompt prParent)
            : base(eType, prParent)
        {
            Resizable = false;
            VisibleInDesigner = false;
            AddPropertiesToSaveList();
            CreatePropertyDispatch();
        }

        #endregion


        #region Members

        /// <summary>
        /// Initializes the members
        /// </summary>
        protected override void InitializeMembers()
        {
            base.InitializeMembers();

            ChildPrompt = new ITPropertyType<string>("ChildPrompt", "", this);
            // The caption is stored under the "Caption" name, which is the same name
            // BuildTextPropertyName uses.
            Caption = new ITPropertyType<string>(_TextPropertyName, "", this);
            AcceptScript = new ITPropertyType<string>("AcceptScript", "", this);
            CancelScript = new ITPropertyType<string>("CancelScript", "", this);

            // The child layout list is created empty here and filled only when the saved file
            // contains a "SubpromptLayoutList" node.
            MasterChildLayoutList = new ITStaticSubpromptLayoutList(this);

        }

        /// <summary>
        /// Called from the base class to add properties to the save / load list
        /// </summary>
        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();

            // Add the properties to save. All properties that are not added
            // will not be saved or loaded (->like Parent elements...)
            listSaveLoadProperties.Add(ChildPrompt);
            listSaveLoadProperties.Add(Caption);
            listSaveLoadProperties.Add(AcceptScript);
            listSaveLoadProperties.Add(CancelScript);
        }

        /// <summary>
        /// Called from the base class while we are loading. We can use this method
        /// to load non element properties of our object. If the function returns false
        /// (after we could not load it), it is simply not loaded - the default loading for element properties already
        /// was called.
        /// </summary>
        internal override bool LoadSpecialObject(ArchiverLoad load, string strNode)
        {
            bool bReturn = false;

            // Check for the special content
            if (strNode == "SubpromptLayoutList")
            {
                // The list loads against the parent prompt, not this element.
                bReturn = MasterChildLayoutList.Load(load, this.Parent);
            }

            return bReturn;
        }

        /// <summary>
        /// Builds the name of a text property that can be passed into the compiler for property evaluation.
        /// </summary>
        /// <remarks>
        /// The expression is constructed from the prompt name, the element name, and the property
        /// 'Caption'.
        /// <para>
        ///		Format: PromptName.ElementName.Caption
        /// </para>
        /// </remarks>
        /// <param name="strElementName">The element name to build the property from.</param>
        public string BuildTextPropertyName(string strElementName)
        {
            // Substitute our own element name in this context
            if (strElementName == "")
                strElementName = ElementName.DesignValue;

            // Build the property name out of the parent prompt's name, the element name, and the text
            return Parent.PromptName.DesignValue + "." + strElementName + "." + _TextPropertyName;
        }


        /// <summary>
        /// Called from the base class at ACTIVATE to initialize our element
        /// </summary>
        internal override void Activate()
        {
            // Get our control
            ITStaticPopup_Control staticPopup_Control = Control as ITStaticPopup_Control;
            // Without a popup control, the base activation and caption evaluation are both
            // skipped, yet the element is still marked as activated below.
            if (staticPopup_Control != null)
            {
                base.Activate();

                // The Value is now ready - evaluate the label property
                Caption.EvaluateProperty(_Parent.Program, _Parent);
            }

            _bHasActivated = true;
        }

        /// <summary>
        /// Called from the Element's Element container when the container wants to turn on / off the element
        /// </summary>
        /// <param name="bEnable"></param>
        internal override void ElementEnable(bool bEnable)
        {
            // Get our control
            ITStaticPopup_Control staticPopup_Control = Control as ITStaticPopup_Control;

            // If we have a valid control, set its enabled property
            if (staticPopup_Control != null)
            {
                staticPopup_Control.SetEnabled(bEnable);
            }
        }

        /// <summary>
        /// Override of the base ITElement property dispatch function
        /// </summary>
        protected override void CreatePropertyDispatch()
        {
            base.CreatePropertyDispatch();

            _dicSetProperty.Add("enabled", new ITElement.SetPropertyDelegate(SetPopupEnabledProperty));
            _dicGetProperty.Add("enabled", new ITElement.GetPropertyDelegate(GetPopupEnabledProperty));
            _listProperties.Add("Enabled");

            _dicSetProperty.Add("caption", new ITElement.SetPropertyDelegate(SetPopupCaptionProperty));
            _dicGetProperty.Add("caption", new ITElement.GetPropertyDelegate(GetPopupCaptionProperty));
            // The property is listed under the "Caption" name, but scripts reach it with the lower
            // case key.
            _listProperties.Add(_TextPropertyName);

        }

        /// <summary>
        /// Used to change a property
        /// </summary>
        internal bool SetPopupEnabledProperty(string strElementName, string strSubElementName, string strValue)
        {
            bool bEnabled = (GlobalHelpers.SafeInt(strValue) == 0) ? false : true;

            ITStaticPopup_Control popup_Control = Control as ITStaticPopup_Control;
            if (popup_Control != null)
            {
                popup_Control.SetEnabled(bEnabled);
            }

            return true;
        }

        /// <summary>
        /// Used to query the properties of an element
        /// </summary>
        internal bool GetPopupEnabledProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            // We do not know if we have been initialized, so just return the value of the controls.
            strValue = "0";
            return true;
        }

        /// <summary>
        /// Used to change a property
        /// </summary>
        internal bool SetPopupCaptionProperty(string strElementName, string strSubElementName, string strValue)
        {
            // Change it
            Caption.RunningValue = strValue;

            return true;
        }

        /// <summary>
        /// Used to query the properties of an element
        /// </summary>
        internal bool GetPopupCaptionProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = Caption.RunningValue;
            return true;
        }



        #endregion



        // Designer members, as the designer's own copy of this class has them.
        internal override void SaveStart(ArchiverSave save)
        {
            base.SaveStart(save);
            MasterChildLayoutList.Save(save);
        }

        public override void PopulateStringTable()
        {
            Parent.Program.stringTable.CreateStringTableEntry("Default", this.BuildTextPropertyName(""), Caption.DesignValue);
        }

        public override void RemoveElementFromStringTable()
        {
            Parent.Program.stringTable.RemoveStringTableEntry(this.BuildTextPropertyName(""));
        }

        public override void UpdateStringTableElement(string strOldElement, string strNewElement)
        {
            Parent.Program.stringTable.RenameStringTableKey(this.BuildTextPropertyName(strOldElement), this.BuildTextPropertyName(strNewElement));
        }

        public override void UpdateElementPropertyFromStringTable(string strPropertyName, string strValue)
        {
            string[] strPieces = strPropertyName.Split(new char[] { '.' });
            if (strPieces.Length >= 3 && string.Compare(strPieces[2], _TextPropertyName, true) == 0)
                Caption.DesignValue = strValue;
        }

        public override void LoadPropertiesFromStringTable(string strLanguage)
        {
            string strValue = Parent.Program.stringTable.GetStringTableEntry(strLanguage, this.BuildTextPropertyName(""));
            if (strValue != null)
                Caption.DesignValue = strValue;
        }

        public override void ReplaceChildLayoutName(string strOldLayoutName, string strNewLayoutName)
        {
            ITStaticSubpromptLayout mc = MasterChildLayoutList.GetMasterChild(strOldLayoutName);
            MasterChildLayoutList.SetMasterChild(strNewLayoutName, mc);
        }
    }

    //********************************************************************
    //     Control Class
    //*********************************************************************
    /// <summary>
    /// Represents a static shape control on a prompt. 
    /// </summary>
    /// <remarks>
    /// The purpose of this control is to display a shape to the client. 
    /// </remarks>
    public class ITStaticShape : ITStatic
    {
        #region Constants

        /// <summary>
        /// Enum for possible color modes
        /// </summary>
        public enum ColorModes
        {
            /// <summary>
            /// Color is solid
            /// </summary>
            [Description("Opaque")]
            Opaque = 0,
            /// <summary>
            /// Color is Transparent
            /// </summary>
            [Description("Transparent")]
            Transparent = 1,
            /// <summary>
            /// Colors transition from top to bottom
            /// </summary>
            [Description("Gradient Top to Bottom")]
            GradientTopBottom = 2,
            /// <summary>
            /// Colors transition from left to right
            /// </summary>
            [Description("Gradient Left to Right")]
            GradientLeftRight = 3
        }

        /// <summary>
        /// Enum for possible shape types
        /// </summary>
        public enum ShapeTypes
        {
            /// <summary>
            /// Circle / Oval
            /// </summary>
            [Description("Circle / Oval")]
            CircleOval = 0,
            /// <summary>
            /// Square / Rectangle
            /// </summary>
            [Description("Square / Rectangle")]
            SquareRectangle = 1,
            /// <summary>
            /// Line Down Right
            /// </summary>
            [Description("Line Down Right")]
            LineDownRight = 2,
            /// <summary>
            /// Line Up Right
            /// </summary>
            [Description("Line Up Right")]
            LineUpRight = 3,
            /// <summary>
            /// Rounded Rectangle
            /// </summary>
            [Description("Rounded Rectangle")]
            RoundedRectangle = 4,
            /// <summary>
            /// Straightline up
            /// </summary>
            [Description("Line Up")]
            LineUp = 5,
            /// <summary>
            /// Straightline Accross
            /// </summary>
            [Description("Line Across")]
            LineRight = 6

        }

        #endregion

        #region Declarations

        /// <summary>
        /// Border width
        /// </summary>
        public ITPropertyType<int> BorderWidth;
        /// <summary>
        /// Border color
        /// </summary>
        public ITPropertyType<Color> BorderColor;
        /// <summary>
        /// Border Visible Top
        /// </summary>
        public ITPropertyType<bool> BorderTop;
        /// <summary>
        /// Border Visible Left
        /// </summary>
        public ITPropertyType<bool> BorderLeft;
        /// <summary>
        /// Border Visible Bottom
        /// </summary>
        public ITPropertyType<bool> BorderBottom;
        /// <summary>
        /// Border Visible Right
        /// </summary>
        public ITPropertyType<bool> BorderRight;
        /// <summary>
        /// How fill color is to be interpreted
        /// </summary>
        public ITPropertyType<ColorModes> ColorMode;
        /// <summary>
        /// The style of shape to draw
        /// </summary>
        public ITPropertyType<ShapeTypes> ShapeType;
        /// <summary>
        /// The radius of a rounded rectangle corner
        /// </summary>
        public ITPropertyType<int> CornerRadius;
        /// <summary>
        /// Distance in pixels of the shadow effect. Set to 0 to avoid shadow
        /// </summary>
        public ITPropertyType<int> DropShadowDistance;
        /// <summary>
        /// The color of the shadow effect
        /// </summary>
        public ITPropertyType<Color> DropShadowColor;


        #endregion

        #region Constructors / Destructors

        /// <summary>
        /// General Constructor
        /// </summary>
        /// <param name="prParent"></param>
        internal ITStaticShape(ITElement.ElementTypes eType, ITPrompt prParent)
            : base(eType, prParent)
        {
            AddPropertiesToSaveList();
            CreatePropertyDispatch();
        }

        #endregion

        #region Methods

        protected override void InitializeMembers()
        {
            base.InitializeMembers();

            // Create our properties, initial value defaults to displayed value
            ShapeType = new ITPropertyType<ShapeTypes>("ShapeType", ShapeTypes.RoundedRectangle, this);
            BorderWidth = new ITPropertyType<int>("BorderWidth", 1, this);
            BorderColor = new ITPropertyType<Color>("BorderColor", Color.Black, this);
            BorderTop = new ITPropertyType<bool>("BorderTop", true, this);
            BorderLeft = new ITPropertyType<bool>("BorderLeft", true, this);
            BorderBottom = new ITPropertyType<bool>("BorderBottom", true, this);
            BorderRight = new ITPropertyType<bool>("BorderRight", true, this);
            ColorMode = new ITPropertyType<ColorModes>("ColorMode", ColorModes.Opaque, this);
            // The corner radius only applies to the RoundedRectangle shape type, which is also the
            // default shape here.
            CornerRadius = new ITPropertyType<int>("CornerRadius", 5, this);
            // A distance of zero draws no drop shadow.
            DropShadowDistance = new ITPropertyType<int>("DropShadowDistance", 0, this);
            DropShadowColor = new ITPropertyType<Color>("DropShadowColor", Color.DarkGray, this);

            // Set the original background color to gray
            BackgroundColor.DesignValue = Color.Gray;
            // Set the default gray so we don't have odd color issues on custom prompts
            BackgroundColor.OverrideDefaultValue(BackgroundColor.DesignValue);
        }

        /// <summary>
        /// Called from the base class to add properties to the save / load list
        /// </summary>
        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();

            // Add the properties to save. All properties that are not added
            // will not be saved or loaded (->like Parent elements...)
            listSaveLoadProperties.Add(ShapeType);
            listSaveLoadProperties.Add(BorderWidth);
            listSaveLoadProperties.Add(BorderColor);
            listSaveLoadProperties.Add(BorderTop);
            listSaveLoadProperties.Add(BorderLeft);
            listSaveLoadProperties.Add(BorderBottom);
            listSaveLoadProperties.Add(BorderRight);
            listSaveLoadProperties.Add(ColorMode);
            listSaveLoadProperties.Add(CornerRadius);
            listSaveLoadProperties.Add(DropShadowDistance);
            listSaveLoadProperties.Add(DropShadowColor);
        }

        /// <summary>
        /// Called from the base class at ACTIVATE to initialize everything.
        /// </summary>
        internal override void Activate()
        {
            base.Activate();

            // ShapeType is not evaluated here, unlike the other shape properties, so it keeps its
            // design value at run time.
            BorderWidth.EvaluateProperty(_Parent.Program, _Parent);
            BorderColor.EvaluateProperty(_Parent.Program, _Parent);
            BorderTop.EvaluateProperty(_Parent.Program, _Parent);
            BorderLeft.EvaluateProperty(_Parent.Program, _Parent);
            BorderBottom.EvaluateProperty(_Parent.Program, _Parent);
            BorderRight.EvaluateProperty(_Parent.Program, _Parent);
            ColorMode.EvaluateProperty(_Parent.Program, _Parent);
            CornerRadius.EvaluateProperty(_Parent.Program, _Parent);
            DropShadowDistance.EvaluateProperty(_Parent.Program, _Parent);
            DropShadowColor.EvaluateProperty(_Parent.Program, _Parent);

            // Positions are recalculated after evaluation so that the running border and shadow
            // values are in place when it runs.
            RecalculatePosition();

            _bHasActivated = true;
        }

        #region Mouse Events
        /// <summary>
        /// Called from the Client Core when the user clicks on the screen.
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns>The element to which the click belongs</returns>
        internal override bool MouseDown(int X, int Y)
        {
            bool bReturn = false;

            // A transparent shape never claims a touch, so taps fall through to elements below it.
            // A hidden shape does not claim a touch either, as in CheckClick and CheckDoubleClick.
            if ((ColorMode.RunningValue != ColorModes.Transparent) && (this.ElementHidden.RunningValue == false))
            {
                // Same scaled hit box as CheckClick: right and bottom edges are exclusive after
                // the minus one.
                int left = _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue);
                int top = _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue);
                int width = _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue) - 1;
                int height = _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue) - 1;

                // If X and Y are within our layout area
                if ((X >= left) && (X < (left + width)) &&
                    (Y >= top) && (Y < (top + height)))
                {
                    bReturn = true;

                }
            }
            // Return T/F for hit test
            return bReturn;
        }

        /// <summary>
        /// Called from the Client Core when the user clicks on the screen.
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns>The element to which the click belongs</returns>
        internal override bool CheckClick(int X, int Y)
        {
            bool bReturn = false;

            // Transparent or hidden shapes do not answer a tap at all, so the hit test reports
            // false and the tap can reach other elements.
            if ((ColorMode.RunningValue != ColorModes.Transparent) && (this.ElementHidden.RunningValue == false))
            {
                int left = _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue);
                int top = _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue);
                int width = _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue) - 1;
                int height = _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue) - 1;

                // If X and Y are within our layout area
                if ((X >= left) && (X < (left + width)) &&
                    (Y >= top) && (Y < (top + height)))
                {
                    // If this element clicked, automatically place focus here
                    if (!ElementDisabled.RunningValue && !ElementHidden.RunningValue)
                    {
                        this.ElementClickedEvent();
                    }

                    bReturn = true;

                }
            }
            // Return T/F for hit test
            return bReturn;
        }

        /// <summary>
        /// Called from the Client Core to determine if a Hit Test for double click occurred.
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns>The element to which the double click belongs</returns>
        internal override bool CheckDoubleClick(int X, int Y)
        {
            bool bReturn = false;

            // Same rules as CheckClick: transparent or hidden shapes let the double tap pass
            // through.
            if ((ColorMode.RunningValue != ColorModes.Transparent) && (this.ElementHidden.RunningValue == false))
            {
                int left = _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue);
                int top = _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue);
                int width = _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue) - 1;
                int height = _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue) - 1;

                // If X and Y are within our layout area
                if ((X >= left) && (X < (left + width)) &&
                    (Y >= top) && (Y < (top + height)))
                {
                    // Only raise the event when the element is usable
                    if (!ElementDisabled.RunningValue && !ElementHidden.RunningValue)
                    {
                        this.ElementDoubleClickedEvent();
                    }

                    bReturn = true;

                }
            }
            // Return T/F for hit test
            return bReturn;
        }

        /// <summary>
        /// Called from the Element's Element container when the user wants to show / hide the element
        /// </summary>
        /// <param name="bShow"></param>
        internal override void ElementShow(bool bShow)
        {
            // Hiding also turns off hit testing in CheckClick and CheckDoubleClick.
            ElementHidden.RunningValue = !bShow;

            // Demand a repaint
            ForceRepaint();
        }

        /// <summary>
        /// If this is a HIGH PERFORMANCE element, this will minimize any calculations and allow
        /// the element to quickly paint when called from the parent.
        /// </summary>
        /// <param name="PaintObject">This is a reference to a core graphics object</param>
        internal override void DirectPaint(object PaintObject)
        {
            // Don't paint if this element is hidden
            if (this.ElementHidden.RunningValue == false)
            {
                // Get our control
                ITStaticShape_Control control = Control as ITStaticShape_Control;
                // Painting is skipped until a shape control exists.
                if (control != null)
                {
                    control.DrawElement(PaintObject);
                }
            }
        }

        /// <summary>
        /// Something has happened, and we need to tell our control we must force a repaint of the control at will
        /// </summary>
        internal override void ForceRepaint()
        {
            // If we have a control, tell it to recalculate itself and repaint its section
            if (Control != null)
            {
                ITStaticShape_Control control = Control as ITStaticShape_Control;
                if (control != null)
                {
                    control.ForceRepaint();
                }
            }
        }

        /// <summary>
        /// Called from the base class before and after resizing this element
        /// </summary>
        internal override void BeforeRepositionElement()
        {
            ForceRepaint();
        }

        /// <summary>
        /// Called after resizing this element
        /// </summary>
        internal override void RepositionElement()
        {
            ForceRepaint();
        }

        /// <summary>
        /// Called from our base class when our associated element controls are recreated
        /// </summary>
        internal override void ElementRecreated()
        {
            ForceRepaint();
        }




        #endregion

        /// <summary>
        /// Sets focus to this element. Graphics are used to indicate focus is here.
        /// </summary>
        protected override void SetAcceptFocus()
        {
            // Nothing is on our control, can't set focus
        }


        /// <summary>
        /// Override of the base ITElement property dispatch function
        /// </summary>
        protected override void CreatePropertyDispatch()
        {
            base.CreatePropertyDispatch();

            _dicSetProperty.Add("hidden", new ITElement.SetPropertyDelegate(SetHiddenProperty));
            _dicGetProperty.Add("hidden", new ITElement.GetPropertyDelegate(GetHiddenProperty));
            _listProperties.Add("Hidden");

            _dicSetProperty.Add("left", new ITElement.SetPropertyDelegate(SetLeftProperty));
            _dicGetProperty.Add("left", new ITElement.GetPropertyDelegate(GetLeftProperty));
            _listProperties.Add("Left");

            _dicSetProperty.Add("top", new ITElement.SetPropertyDelegate(SetTopProperty));
            _dicGetProperty.Add("top", new ITElement.GetPropertyDelegate(GetTopProperty));
            _listProperties.Add("Top");

            _dicSetProperty.Add("height", new ITElement.SetPropertyDelegate(SetHeightProperty));
            _dicGetProperty.Add("height", new ITElement.GetPropertyDelegate(GetHeightProperty));
            _listProperties.Add("Height");

            _dicSetProperty.Add("width", new ITElement.SetPropertyDelegate(SetWidthProperty));
            _dicGetProperty.Add("width", new ITElement.GetPropertyDelegate(GetWidthProperty));
            _listProperties.Add("Width");

            _dicSetProperty.Add("bordercolor", new ITElement.SetPropertyDelegate(SetBorderColorProperty));
            _dicGetProperty.Add("bordercolor", new ITElement.GetPropertyDelegate(GetBorderColorProperty));
            _listProperties.Add("BorderColor");

            _dicSetProperty.Add("borderwidth", new ITElement.SetPropertyDelegate(SetBorderWidthProperty));
            _dicGetProperty.Add("borderwidth", new ITElement.GetPropertyDelegate(GetBorderWidthProperty));
            _listProperties.Add("BorderWidth");

            // For shapes, the fill colour uses the base background colour and the second gradient
            // colour uses the foreground colour.
            _dicSetProperty.Add("fillcolor", new ITElement.SetPropertyDelegate(SetBackgroundColorProperty));
            _dicGetProperty.Add("fillcolor", new ITElement.GetPropertyDelegate(GetBackgroundColorProperty));
            _listProperties.Add("FillColor");

            // FillColor2 is the end colour for the two gradient colour modes.
            _dicSetProperty.Add("fillcolor2", new ITElement.SetPropertyDelegate(SetForegroundColorProperty));
            _dicGetProperty.Add("fillcolor2", new ITElement.GetPropertyDelegate(GetForegroundColorProperty));
            _listProperties.Add("FillColor2");

            _dicSetProperty.Add("colormode", new ITElement.SetPropertyDelegate(SetColorModeProperty));
            _dicGetProperty.Add("colormode", new ITElement.GetPropertyDelegate(GetColorModeProperty));
            _listProperties.Add("ColorMode");

            _dicSetProperty.Add("cornerradius", new ITElement.SetPropertyDelegate(SetCornerRadiusProperty));
            _dicGetProperty.Add("cornerradius", new ITElement.GetPropertyDelegate(GetCornerRadiusProperty));
            _listProperties.Add("CornerRadius");

            _dicSetProperty.Add("dropshadowcolor", new ITElement.SetPropertyDelegate(SetDropShadowColorProperty));
            _dicGetProperty.Add("dropshadowcolor", new ITElement.GetPropertyDelegate(GetDropShadowColorProperty));
            _listProperties.Add("DropShadowColor");

            _dicSetProperty.Add("dropshadowdistance", new ITElement.SetPropertyDelegate(SetDropShadowDistanceProperty));
            _dicGetProperty.Add("dropshadowdistance", new ITElement.GetPropertyDelegate(GetDropShadowDistanceProperty));
            _listProperties.Add("DropShadowDistance");


        }

        /// <summary>
        /// Used to change a property
        /// </summary>
        internal bool SetBorderColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            // The colour string is converted with RGBStringToColor; the getter writes the same
            // format back with ColorToRGBString.
            BorderColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
            ForceRepaint();
            return true;
        }

        /// <summary>
        /// Used to query the properties of an element
        /// </summary>
        internal bool GetBorderColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.ColorToRGBString(BorderColor.RunningValue);
            return true;
        }

        /// <summary>
        /// Used to change a property
        /// </summary>
        internal bool SetBorderWidthProperty(string strElementName, string strSubElementName, string strValue)
        {
            // Text that SafeInt turns into zero gives a zero border width.
            BorderWidth.RunningValue = GlobalHelpers.SafeInt(strValue);
            ForceRepaint();
            return true;
        }

        /// <summary>
        /// Used to query the properties of an element
        /// </summary>
        internal bool GetBorderWidthProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = BorderWidth.RunningValue.ToString();
            return true;
        }

        /// <summary>
        /// Used to change a property
        /// </summary>
        internal bool SetColorModeProperty(string strElementName, string strSubElementName, string strValue)
        {
            try
            {
                // The integer is cast to ColorModes without a range check; a value of 1
                // (Transparent) also turns off tap hit testing for this shape.
                ColorMode.RunningValue = (ColorModes)GlobalHelpers.SafeInt(strValue);
                ForceRepaint();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return true;
        }

        /// <summary>
        /// Used to query the properties of an element
        /// </summary>
        internal bool GetColorModeProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.SafeEnumToString(ColorMode.RunningValue);
            return true;
        }

        /// <summary>
        /// Used to change a property
        /// </summary>
        internal bool SetCornerRadiusProperty(string strElementName, string strSubElementName, string strValue)
        {
            CornerRadius.RunningValue = GlobalHelpers.SafeInt(strValue);
            ForceRepaint();
            return true;
        }

        /// <summary>
        /// Used to query the properties of an element
        /// </summary>
        internal bool GetCornerRadiusProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = CornerRadius.RunningValue.ToString();
            return true;
        }

        /// <summary>
        /// Used to change a property
        /// </summary>
        internal bool SetDropShadowColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            DropShadowColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
            ForceRepaint();
            return true;
        }

        /// <summary>
        /// Used to query the properties of an element
        /// </summary>
        internal bool GetDropShadowColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.ColorToRGBString(DropShadowColor.RunningValue);
            return true;
        }

        /// <summary>
        /// Used to change a property
        /// </summary>
        internal bool SetDropShadowDistanceProperty(string strElementName, string strSubElementName, string strValue)
        {
            // Text that SafeInt turns into zero gives zero here, which removes the shadow.
            DropShadowDistance.RunningValue = GlobalHelpers.SafeInt(strValue);
            ForceRepaint();
            return true;
        }

        /// <summary>
        /// Used to query the properties of an element
        /// </summary>
        internal bool GetDropShadowDistanceProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = DropShadowDistance.RunningValue.ToString();
            return true;
        }

        #endregion

        // Designer members, as the designer's own copy of this class has them.
        public override void DrawElementInDesigner(Graphics graf, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            ElementRenderer = new ValsaRio.LayoutRendererStaticShape();
            ElementRenderer.DrawElement(graf, this, szScale, ClientDimensions, strLayoutName);
        }

        protected override void DefaultElementSize(ITElementLayout layout)
        {
            layout.Left.DesignValue = 5;
            layout.Top.DesignValue = 5;
            layout.Height.DesignValue = 32;
            layout.Width.DesignValue = 64;
        }

        internal override void CopyStyleFrom(ITElement elSource)
        {
            try
            {
                base.CopyStyleFrom(elSource);
                ITStaticShape elSrc = elSource as ITStaticShape;
                if (elSrc != null)
                {
                    BorderWidth.DesignValue = elSrc.BorderWidth.DesignValue;
                    BorderColor.DesignValue = elSrc.BorderColor.DesignValue;
                    BorderTop.DesignValue = elSrc.BorderTop.DesignValue;
                    BorderLeft.DesignValue = elSrc.BorderLeft.DesignValue;
                    BorderBottom.DesignValue = elSrc.BorderBottom.DesignValue;
                    BorderRight.DesignValue = elSrc.BorderRight.DesignValue;
                    ColorMode.DesignValue = elSrc.ColorMode.DesignValue;
                    ShapeType.DesignValue = elSrc.ShapeType.DesignValue;
                    CornerRadius.DesignValue = elSrc.CornerRadius.DesignValue;
                    DropShadowDistance.DesignValue = elSrc.DropShadowDistance.DesignValue;
                    DropShadowColor.DesignValue = elSrc.DropShadowColor.DesignValue;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }
    }
}

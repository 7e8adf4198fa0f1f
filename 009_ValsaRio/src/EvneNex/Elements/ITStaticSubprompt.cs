/*
 * Defines a static element that shows another prompt inside its own control. That prompt is named
 * by ChildPrompt and looked up in the program's sub-prompt list. Besides the usual saved
 * properties, the element keeps a master-to-child layout list. The list is written after the base
 * save data and read back when the loader meets a SubpromptLayoutList node. At run time,
 * activation, repositioning and show or enable calls push scaled bounds and state into an
 * ITStaticSubprompt_Control, and each position change is passed on to the child prompt. The child
 * prompt's current values are saved and restored under this element's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using PelmeRia.Elements;
using NorsaTec;
using EvneNex.Archiver;
using EvneNex.Prompts;

namespace EvneNex.Elements
{
    public class ITStaticSubprompt : ITStatic
    {
        /// <summary>
        /// Names the prompt shown inside this element. Every lookup of the child prompt uses its
        /// DesignValue.
        /// </summary>
        public ITPropertyType<string> ChildPrompt;
        public ITPropertyType<ScrollableSettings> Scrollable;
        public ITStaticSubpromptLayoutList MasterChildLayoutList;
        public ITPropertyType<ScrollPositions> ScrollPosition;

        /// <summary>
        /// The fields added to the save list must already exist when this runs, or null entries
        /// would be stored.
        /// </summary>
        internal ITStaticSubprompt(ElementTypes eType, ITPrompt prParent) : base(eType, prParent)
        {
            AddPropertiesToSaveList();
            CreatePropertyDispatch();
        }

        protected override void InitializeMembers()
        {
            base.InitializeMembers();
            ChildPrompt = new ITPropertyType<string>("ChildPrompt", "", this);
            Scrollable = new ITPropertyType<ScrollableSettings>("Scrollable", ScrollableSettings.FixedSize, this);
            ScrollPosition = new ITPropertyType<ScrollPositions>("ScrollPosition", ScrollPositions.TopLeft, this);

            // Built with this element as its parent, while records read by LoadSpecialObject are
            // built with the element's Parent instead.
            MasterChildLayoutList = new ITStaticSubpromptLayoutList(this);
        }

        /// <summary>
        /// The layout list is not part of this list. SaveStart writes it and LoadSpecialObject
        /// reads it, outside the generic property handling.
        /// </summary>
        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();
            listSaveLoadProperties.Add(ChildPrompt);
            listSaveLoadProperties.Add(Scrollable);
            listSaveLoadProperties.Add(ScrollPosition);
        }

        internal override void SaveStart(ArchiverSave save)
        {
            base.SaveStart(save);
            MasterChildLayoutList.Save(save);
        }

        internal override bool LoadSpecialObject(ArchiverLoad load, string strNode)
        {
            bool bReturn = false;
            // This literal must match ITStaticSubpromptLayoutList.sLayoutListNode, which Save
            // writes. Any other node name returns false.
            if (strNode == "SubpromptLayoutList")
            {
                bReturn = MasterChildLayoutList.Load(load, Parent);
            }
            return bReturn;
        }

        /// <summary>
        /// Returns a list of contained element names, if any.  Used by designer to auto-create layouts.
        /// </summary>
        public override List<string> GetContainedElementNames()
        {
            // Returns an empty list when the child prompt is missing or is not an ITMultiPrompt.
            // An exception is logged, and whatever names were already gathered are returned.
            List<string> listNames = new List<string>();
            try
            {
                // cast as a multi-prompt..
                ITMultiPrompt mpr = Parent.Program.listSubPrompts.FindPromptByName(ChildPrompt.DesignValue) as ITMultiPrompt;
                if (mpr != null)
                {
                    foreach (ITElement el in mpr.listElements)
                    {
                        listNames.Add(el.ElementName.DesignValue);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return listNames;
        }

        public override void DrawElementInDesigner(Graphics graf, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            // Creates a new renderer on every designer draw.
            ElementRenderer = new ValsaRio.LayoutRendererStaticSubprompt();
            ElementRenderer.DrawElement(graf, this, szScale, ClientDimensions, strLayoutName);
        }

        protected override void DefaultElementSize(ITElementLayout layout)
        {
            // Default bounds are left 5, top 5, and 100 by 100.
            layout.Left.DesignValue = 5;
            layout.Top.DesignValue = 5;
            layout.Height.DesignValue = 100;
            layout.Width.DesignValue = 100;
        }

        internal override void Activate()
        {
            ITStaticSubprompt_Control vc = Control as ITStaticSubprompt_Control;

            // If the control is not an ITStaticSubprompt_Control, the base activation and control
            // setup are skipped.
            if (vc != null)
            {
                base.Activate();
                // Evaluates the scroll position before the control is initialized, then applies
                // bounds and the enabled and visible state.
                ScrollPosition.EvaluateProperty(_Parent.Program, _Parent);
                vc.Initialize();
                RecalculatePosition();
                SetControlState();
            }
            // Set even when no control exists, so the element counts as activated either way.
            _bHasActivated = true;
        }

        internal override void ElementLoseFocusEvent()
        {
            base.ElementLoseFocusEvent();
            ITStaticSubprompt_Control vc = Control as ITStaticSubprompt_Control;
            if (vc != null)
            {
                // remove focus from the subprompt..
                vc.RemoveFocusFromSubprompt();
            }
        }

        internal override void ElementShow(bool bShow)
        {
            // Hidden is stored inverted, so showing sets ElementHidden to false before the control
            // is updated and repainted.
            ElementHidden.RunningValue = !bShow;
            SetControlState();
            ForceRepaint();
        }

        internal override void ElementEnable(bool bEnable)
        {
            ElementDisabled.RunningValue = !bEnable;
            SetControlState();
            ForceRepaint();
        }

        internal override void SetControlState()
        {
            ITStaticSubprompt_Control vc = Control as ITStaticSubprompt_Control;
            if (vc != null)
            {
                vc.SetEnabled(!ElementDisabled.RunningValue);
                vc.SetVisible(!ElementHidden.RunningValue);
                // SetAcceptFocus is overridden below to do nothing, so this call has no effect for
                // this element.
                SetAcceptFocus();
            }
        }

        internal override void BeforeRepositionElement()
        {
            ForceRepaint();
        }

        internal override void RepositionElement()
        {
            RecalculatePosition();
            ForceRepaint();
        }

        internal override void ElementRecreated()
        {
            // Unlike the textlist element, this does not reinitialize the control before
            // repositioning.
            RecalculatePosition();
            ForceRepaint();
        }

        public override void DestroyControl()
        {
            ITStaticSubprompt_Control vc = Control as ITStaticSubprompt_Control;
            if (vc != null)
            {
                // Tears down the control before the base class releases it.
                vc.DestroyControl();
            }
            base.DestroyControl();
        }

        internal override void RecalculatePosition()
        {
            ITStaticSubprompt_Control tx = Control as ITStaticSubprompt_Control;

            if (tx != null)
            {
                // Scales each layout value separately, using the X factor for left and width and
                // the Y factor for top and height.
                tx.SetPosition(_CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue), _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue), _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue), _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue));
                ForceRepaint();

                // notify subprompt so it can adjust to new scaling factor..
                ITPrompt itChild = Parent.Program.listSubPrompts.FindPromptByName(ChildPrompt.DesignValue);
                if (itChild != null)
                    itChild.LayoutChanged(tx.Container);
            }
        }

        protected override void SetAcceptFocus()
        {
            // nothing..
        }

        internal override void SaveCurrentValue(ArchiverSave save)
        {
            // Writes nothing unless the control exists and the child prompt is found. Otherwise an
            // object named after this element wraps the child's own saved values.
            if (Control is ITStaticSubprompt_Control)
            {
                ITPrompt prChild = Parent.Program.listSubPrompts.FindPromptByName(ChildPrompt.DesignValue);
                if (prChild != null)
                {
                    save.StartObject(ElementName.DesignValue);
                    prChild.SaveCurrentValues(save);
                    save.EndObject();
                }
            }
        }

        internal override void RestoreCurrentValue(ArchiverLoad load, string strElementName, string strValue)
        {
            // strElementName and strValue are not used. The archive goes straight to the child
            // prompt, which reads its own values, and unlike saving there is no control check.
            ITPrompt prChild = Parent.Program.listSubPrompts.FindPromptByName(ChildPrompt.DesignValue);
            if (prChild != null)
            {
                prChild.RestoreCurrentValues(load);
            }
        }

        /// <summary>
        /// Looks to see if the element has sub-elements, returns null if not.
        /// </summary>
        public override ITElement GetContainedElementByName(string ElementName)
        {
            ITElement elReturn = null;
            // Names are compared case-insensitively and the first match wins. Inside this method,
            // an unqualified ElementName means the parameter, not the member.
            ITMultiPrompt mpr = Parent.Program.listSubPrompts.FindPromptByName(ChildPrompt.DesignValue) as ITMultiPrompt;
            if (mpr != null)
            {
                foreach (ITElement el in mpr.listElements)
                {
                    if (string.Compare(el.ElementName.DesignValue, ElementName, true) == 0)
                    {
                        elReturn = el;
                        break;
                    }
                }
            }
            return elReturn;
        }

        protected override void CreatePropertyDispatch()
        {
            // Keys are lower case and must not already be added by the base method, because
            // Dictionary.Add throws on a duplicate key. _listProperties keeps the cased display
            // names.
            base.CreatePropertyDispatch();

            // hidden..
            _dicSetProperty.Add("hidden", SetHiddenProperty);
            _dicGetProperty.Add("hidden", GetHiddenProperty);
            _listProperties.Add("Hidden");

            // enabled..
            _dicSetProperty.Add("enabled", SetEnabledProperty);
            _dicGetProperty.Add("enabled", GetEnabledProperty);
            _listProperties.Add("Enabled");

            // left..
            _dicSetProperty.Add("left", SetLeftProperty);
            _dicGetProperty.Add("left", GetLeftProperty);
            _listProperties.Add("Left");

            // top..
            _dicSetProperty.Add("top", SetTopProperty);
            _dicGetProperty.Add("top", GetTopProperty);
            _listProperties.Add("Top");

            // height..
            _dicSetProperty.Add("height", SetHeightProperty);
            _dicGetProperty.Add("height", GetHeightProperty);
            _listProperties.Add("Height");

            // width..
            _dicSetProperty.Add("width", SetWidthProperty);
            _dicGetProperty.Add("width", GetWidthProperty);
            _listProperties.Add("Width");

            // scroll position..
            _dicSetProperty.Add("scrollposition", SetScrollPositionProperty);
            _dicGetProperty.Add("scrollposition", GetScrollPositionProperty);
            _listProperties.Add("ScrollPosition");
        }

        internal bool SetScrollPositionProperty(string strElementName, string strSubElementName, string strValue)
        {
            try
            {
                // Reads the text as an integer and casts it to the enum, so 0 gives TopLeft and 1
                // gives BottomRight. The new value reaches the control at once if the control
                // exists.
                ScrollPosition.RunningValue = (ScrollPositions)GlobalHelpers.SafeInt(strValue);
                ITStaticSubprompt_Control tx = Control as ITStaticSubprompt_Control;
                if (tx != null)
                {
                    tx.SetScrollPosition(ScrollPosition.RunningValue);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            // Returns true even when an exception was logged.
            return true;
        }

        internal bool GetScrollPositionProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.SafeEnumToString(ScrollPosition.RunningValue);
            return true;
        }

        /// <summary>
        /// The explicit numbers keep each stored integer tied to its member. The Description
        /// attribute holds the readable text.
        /// </summary>
        public enum ScrollableSettings
        {
            [Description("Fixed Size")]
            FixedSize = 0,

            [Description("Vertical Scroll")]
            VerticalScroll = 1,

            [Description("Horizontal Scroll")]
            HorizontalScroll = 2,

            [Description("Both Scroll")]
            BothScroll = 3
        }

        public enum ScrollPositions
        {
            [Description("Top/Left")] TopLeft = 0,
            [Description("Bottom/Right")] BottomRight = 1
        }
    }
}

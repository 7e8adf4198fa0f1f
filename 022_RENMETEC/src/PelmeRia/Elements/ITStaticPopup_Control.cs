using System;
using System.Windows.Forms;
using EvneNex.Elements;
using LandaTro;
using LandaTro.ucCollectData.PromptRenderer;
using System.Windows.Forms.VisualStyles;
using NorsaTec;
using EvneNex;
using EvneNex.Prompts;
using EvneNex.PromptLayout;

namespace PelmeRia.Elements
{
    // this class encapsulates all the painting code for the element
    // use of this class is optional, but it encapsulates things nicely
    class ITStaticPopup_Control
    {
        /// <summary>
        /// Null when the element passed in is not an ITStaticPopup; SetEnabled then throws, which
        /// its catch logs.
        /// </summary>
        private ITStaticPopup _popup;
        private Control _ParentContainer;

        public ITStaticPopup_Control(ITElement popup, Control ParentContainer)
        {
            _popup = popup as ITStaticPopup;
            _ParentContainer = ParentContainer;
        }
        /// <summary>
        /// we need a special way to set the enabled state in an ITStaticPopup Control
        /// </summary>
        /// <param name="bEnabled"></param>
        public void SetEnabled(bool bEnabled)
        {
            try
            {
                // Enabling is what opens the pop-up; disabling does nothing. The call blocks until
                // the dialog closes and then runs one of the two scripts.
                if (bEnabled == true)
                {
                    // When the named sub-prompt does not exist, neither script runs.
                    ITPrompt PopupBoxWindow = _popup.Parent.Program.listSubPrompts.FindPromptByName(_popup.ChildPrompt.DesignValue);
                    if (PopupBoxWindow != null)
                    {
                        // fetch the layout desired within the child prompt
                        ITStaticSubpromptLayout MasterChildLayout = _popup.MasterChildLayoutList.GetMasterChild(_popup.CurrentLayout.LayoutName.DesignValue);
                        if (MasterChildLayout == null)
                        {
                            // Falls back to the first master child when none matches the current
                            // layout name; if the list is empty, the read below throws and is only
                            // logged.
                            MasterChildLayout = _popup.MasterChildLayoutList.GetFirstChild();
                        }
                        ITPromptLayout ChildLayout = PopupBoxWindow.listPromptLayouts.GetLayoutByName(MasterChildLayout.ChildLayoutName.DesignValue) as ITPromptLayout;
                        // With no layouts at all ChildLayout stays null and reading its display
                        // name below throws, so no script runs.
                        if (ChildLayout == null && PopupBoxWindow.listPromptLayouts.Count > 0)
                        {
                            // this is not uncool as changing layouts in programs is allowed.  so there will exist a few updates
                            // where layouts are changed.  Always go to the first layout in the prompt if it's lost
                            ChildLayout = PopupBoxWindow.listPromptLayouts[0] as ITPromptLayout;
                        }

                        // run the dialog box for the sub prompt
                        int nResult = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifyDialogBox(_popup.Parent.Program, _popup.ChildPrompt.DesignValue, _popup.Caption.RunningValue, ChildLayout.LayoutDisplayName.DesignValue);
                        // Only a result of 1 counts as accept; every other value, including any
                        // error result, runs the cancel script.
                        if (nResult == 1)
                        {
                            _popup.AcceptScript.EvaluateProperty(_popup.Parent.Program, _popup.Parent);
                        }
                        else
                        {
                            _popup.CancelScript.EvaluateProperty(_popup.Parent.Program, _popup.Parent);
                        }

                    }
                }
            }
            catch (Exception eEx)
            {
                // Logged to file only, so a failing pop-up or script gives the user no visible
                // error.
                ErrorLogging.LogExceptionToFileOnly(eEx);
            }
        }
    }
}

/*
 * Shows a popup dialog for a static popup element when it is enabled, and runs one of two scripts
 * depending on the button chosen. It finds the child prompt by name and picks a layout. It first
 * looks for the master child that matches the current layout name, falling back to the first
 * child. It then looks for the prompt layout with that child layout's name, falling back to the
 * prompt's first layout. It passes that layout's display name to the global hardware dialog.
 * Exceptions are written to the log file only.
 */
using System;
using System.Windows.Forms;

using EvneNex.Elements;

namespace PelmeRia.Elements
{
    class ITStaticPopup_Control
    {
        private ITStaticPopup _popup;
        private Control _ParentContainer;

        public ITStaticPopup_Control(ITElement popup, Control ParentContainer)
        {
            _popup = popup as ITStaticPopup;
            _ParentContainer = ParentContainer;
        }

        public void SetEnabled(bool bEnabled)
        {
            try
            {
                // Passing false does nothing; there is no disable action.
                if (bEnabled)
                {
                    EvneNex.Prompts.ITPrompt childPrompt = _popup.Parent.Program.listSubPrompts.FindPromptByName(_popup.ChildPrompt.DesignValue);
                    // An unknown child prompt name skips the dialog and both scripts without any
                    // message.
                    if (childPrompt != null)
                    {
                        EvneNex.Elements.ITStaticSubpromptLayout childLayout = _popup.MasterChildLayoutList.GetMasterChild(_popup.CurrentLayout.LayoutName.DesignValue); 
                        if (childLayout == null)
                        {
                            childLayout = _popup.MasterChildLayoutList.GetFirstChild();
                        }

                        EvneNex.PromptLayout.ITPromptLayout childPromptLayout = childPrompt.listPromptLayouts.GetLayoutByName(childLayout.ChildLayoutName.DesignValue) as EvneNex.PromptLayout.ITPromptLayout;
                        // Falls back to the prompt's first layout. If the prompt has no layouts,
                        // childPromptLayout stays null, the dialog call throws, and the catch
                        // below logs it.
                        if (childPromptLayout == null && childPrompt.listPromptLayouts.Count > 0)
                        {
                            childPromptLayout = childPrompt.listPromptLayouts[0] as EvneNex.PromptLayout.ITPromptLayout;
                        }

                        int iResult = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifyDialogBox(_popup.Parent.Program, _popup.ChildPrompt.DesignValue, _popup.Caption.RunningValue, childPromptLayout.LayoutDisplayName.DesignValue);
                        // Any result other than 1 runs the cancel script.
                        if (iResult == 1) // button 1 type
                        {
                            _popup.AcceptScript.EvaluateProperty(_popup.Parent.Program, _popup.Parent);  // button 1
                        }
                        else
                        {
                            _popup.CancelScript.EvaluateProperty(_popup.Parent.Program, _popup.Parent); // button 2
                        }
                    }
                }
            }
            catch (Exception e)
            {
                NorsaTec.ErrorLogging.LogExceptionToFileOnly(e);
            }
        }
    }
}

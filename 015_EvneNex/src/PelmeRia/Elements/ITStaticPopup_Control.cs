/*
 * Resolves the sub-prompt and layout that a popup element names, asks the global hardware layer to
 * show a dialog for them, and queues the element's accept or cancel script according to the
 * result. Only SetEnabled(true) does anything; a call with false is ignored.
 */
using NorsaTec;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PelmeRia.Elements
{
    internal class ITStaticPopup_Control
    {
        EvneNex.Elements.ITStaticPopup _popup;
        Control _ParentContainer;

        public ITStaticPopup_Control(EvneNex.Elements.ITElement popup, Control ParentContainer)
        {
            _popup = popup as EvneNex.Elements.ITStaticPopup;
            _ParentContainer = ParentContainer;
        }

        public void SetEnabled(bool bEnabled)
        {
            try
            {
                if (bEnabled)
                {
                    // The child prompt is found by its design-time name; if no sub-prompt has that
                    // name, no dialog is shown.
                    EvneNex.Prompts.ITPrompt prompt = _popup.Parent.Program.listSubPrompts.FindPromptByName(_popup.ChildPrompt.DesignValue);
                    if (prompt != null)
                    {
                        // Picks the sub-layout that matches the popup's current layout name,
                        // falling back to the first one. Then it picks the prompt layout that this
                        // sub-layout names, falling back to the prompt's first layout.
                        EvneNex.Elements.ITStaticSubpromptLayout subLayout = _popup.MasterChildLayoutList.GetMasterChild(_popup.CurrentLayout.LayoutName.DesignValue);
                        if (subLayout == null)
                        {
                            subLayout = _popup.MasterChildLayoutList.GetFirstChild();
                        }
                        EvneNex.PromptLayout.ITPromptLayout layout = prompt.listPromptLayouts.GetLayoutByName(subLayout.ChildLayoutName.DesignValue) as EvneNex.PromptLayout.ITPromptLayout;
                        if (layout == null && prompt.listPromptLayouts.Count > 0)
                        {
                            layout = prompt.listPromptLayouts[0] as EvneNex.PromptLayout.ITPromptLayout;
                        }

                        // A result of 1 selects the accept script; any other value selects cancel.
                        if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifyDialogBox(_popup.Parent.Program, _popup.ChildPrompt.DesignValue, _popup.Caption.RunningValue, layout.LayoutDisplayName.DesignValue) == 1)
                        {
                            // After a 10 ms delay the continuation runs on a pool thread, and
                            // Invoke moves the script onto the parent control's thread. The script
                            // therefore runs after SetEnabled has returned and outside this try
                            // block.
                            Task.Delay(10).ContinueWith(t => _ParentContainer.Invoke(new Action(delegate()
                            {
                                _popup.AcceptScript.EvaluateProperty(_popup.Parent.Program, _popup.Parent);
                                return;
                            })));
                        }
                        else
                        {
                            Task.Delay(10).ContinueWith(t => _ParentContainer.Invoke(new Action(delegate()
                            {
                                _popup.CancelScript.EvaluateProperty(_popup.Parent.Program, _popup.Parent);
                                return;
                            })));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Lookup and dialog failures go to the log file only and are not rethrown.
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
        }
    }
}

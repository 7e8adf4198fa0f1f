/*
 * Shows a popup element's child prompt through the global hardware dialog call and then runs one
 * of the element's two scripts. The constructor keeps the element as an ITStaticPopup along with
 * its parent control. SetEnabled(true) finds the child prompt by name, picks the subprompt layout
 * for the current layout name, resolves that prompt layout, and passes its display name to the
 * dialog. Any exception is written to the log file and not rethrown.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using InTheHand.Net.Sockets;

using NorsaTec;
using NorsaTec.ITHardwareBase;

using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;
using EvneNex.PromptLayout;

using PelmeRia.Prompts;
using PelmeRia.Prompter;


namespace PelmeRia.Elements
{
    internal class ITStaticPopup_Control
    {
        #region Member Vaariables

        private ITStaticPopup _popup;
        private Control _ParentContainer;
      
        #endregion

        #region Constructor/Destructor

        public ITStaticPopup_Control(ITElement popup, Control ParentContainer)
        {
            _popup = popup as ITStaticPopup;
            _ParentContainer = ParentContainer;
        }
        #endregion

        #region Methods
        /// <summary>
        /// When enabled, shows the child prompt of the popup as a dialog box and
        /// runs the accept or cancel script depending on the dialog result.
        /// </summary>
        public void SetEnabled(bool bEnabled)
        {
            try
            {
                // Disabling does nothing; only enabling opens the dialog.
                if (bEnabled == true)
                {
                    ITPrompt prompt = _popup.Parent.Program.listSubPrompts.FindPromptByName(_popup.ChildPrompt.DesignValue);
                    if (prompt != null)
                    {
                        // The master child is matched by the popup's current layout name; when
                        // none matches, the first child is used instead.
                        ITStaticSubpromptLayout layout = _popup.MasterChildLayoutList.GetMasterChild(_popup.CurrentLayout.LayoutName.DesignValue);
                        if (layout == null)
                        {
                            layout = _popup.MasterChildLayoutList.GetFirstChild();
                        }
                        ITPromptLayout best = prompt.listPromptLayouts.GetLayoutByName(layout.ChildLayoutName.DesignValue) as ITPromptLayout;
                        // When the child layout name is not found among the prompt's layouts, the
                        // prompt's first layout is used.
                        if (best == null && prompt.listPromptLayouts.Count > 0)
                        { 
                            best = prompt.listPromptLayouts[0] as ITPromptLayout;
                        }

                        int RetVal = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifyDialogBox(_popup.Parent.Program, _popup.ChildPrompt.DesignValue, _popup.Caption.RunningValue, best.LayoutDisplayName.DesignValue);
                        // Only a return value of 1 counts as accept; every other value, such as 0,
                        // runs the cancel script.
                        if (RetVal == 1)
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
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            } 
        }
        #endregion
    }
}

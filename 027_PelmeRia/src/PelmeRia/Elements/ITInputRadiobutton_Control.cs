/*
 * Creates and owns the native item controls for a radio group. The group control itself stays
 * hidden and out of the tab order. Initialize builds one item control per model item, links each
 * back through item.Control and adds it to the shared parent container. Dispose removes and
 * disposes those controls, and Value maps between the checked item and its SelectedValue.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NorsaTec;
using NorsaTec.Licensing;
using EvneNex;
using EvneNex.Collector;
using EvneNex.Mobilizer;
using EvneNex.Elements;
using EvneNex.Extensions;
using EvneNex.Mappings;
using EvneNex.Prompts;
using EvneNex.Rules;
using EvneNex.Sessions;
using DRAVEVEXLanguageCore.ExecutionLite;
using EvneNex.Registry;

namespace PelmeRia.Elements
{
    internal class ITInputRadiobutton_Control : Control
    {
        private ITInputRadiobutton _rb;
        private Control _ParentContainer;
        private bool _bInitialized = false;
        private List<ITInputRadiobuttonItem_Control> _listButtons = new List<ITInputRadiobuttonItem_Control>();

        public string Value
        {
            get
            {
                // Gives an empty string when no item is checked; if several are checked, the first
                // in list order wins.
                string returnValue = "";
                foreach (ITInputRadiobuttonItem rbi in _rb.listButtons)
                {
                    if (rbi.GetCheck())
                    {
                        returnValue = rbi.SelectedValue.RunningValue;
                        break;
                    }
                }
                return returnValue;
            }
            set
            {
                // The first item whose SelectedValue matches is chosen; with no match, null is
                // handed to the group.
                ITInputRadiobuttonItem selectRadioButtonItem = null;
                foreach (ITInputRadiobuttonItem rbi in _rb.listButtons)
                {
                    if (rbi.SelectedValue.RunningValue == value)
                    {
                        selectRadioButtonItem = rbi;
                        break;
                    }
                }
                _rb.CheckButtonWithinRadioGroup(selectRadioButtonItem);
            }
        }

        public ITInputRadiobutton_Control(ITElement rb, Control ParentContainer)
        {
            _rb = rb as ITInputRadiobutton;
            _ParentContainer = ParentContainer;

            TabStop = false;
            Visible = false;
        }

        public void Initialize()
        {
            if (!_bInitialized)
            {
                ITInputRadiobuttonItem_Control rbItem_Control;

                foreach (ITInputRadiobuttonItem item in _rb.listButtons)
                {
                    // Items go into the parent container rather than into this hidden control, so
                    // they are shown and positioned there.
                    rbItem_Control = new ITInputRadiobuttonItem_Control(item, _ParentContainer);
                    item.Control = rbItem_Control;
                    _ParentContainer.Controls.Add(rbItem_Control);
                }

                _bInitialized = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            ITInputRadiobuttonItem_Control rbItem_Control;

            // Walks the model list, so only items whose Control is an item control are removed and
            // disposed, before the base disposal.
            foreach (ITInputRadiobuttonItem item in _rb.listButtons)
            {
                rbItem_Control = item.Control as ITInputRadiobuttonItem_Control;

                if (rbItem_Control != null)
                {
                    _ParentContainer.Controls.Remove(rbItem_Control);
                    rbItem_Control.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        public void SetEnabled(bool bEnabled)
        {
        }

        public void SetVisible(bool bVisible)
        {
        }
    }
}

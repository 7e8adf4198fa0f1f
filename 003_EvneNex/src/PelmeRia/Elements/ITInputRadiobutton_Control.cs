/*
 * Acts as the group control for a set of radio items. It stays hidden and never takes Tab focus
 * itself. Initialize creates one ITInputRadiobuttonItem_Control per item, stores it in the item's
 * Control property, and adds it to the shared parent container, so the item controls sit beside
 * the group control. Value reads and writes the selection through each item's SelectedValue.
 * Dispose removes the item controls from the parent and disposes them.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using EvneNex.Elements;

using System.Windows.Forms;

namespace PelmeRia.Elements
{
    internal class ITInputRadiobutton_Control : Control
    {
        private ITInputRadiobutton _rb;
        private Control _ParentContainer;
        private bool _bInitialized;

        public string Value
        {
            // Returns the SelectedValue of the first checked item, or an empty string when no item
            // is checked.
            get
            {
                string strReturn = "";
                foreach (ITInputRadiobuttonItem ib in _rb.listButtons)
                {
                    if (ib.GetCheck() == true)
                    {
                        strReturn = ib.SelectedValue.RunningValue;
                        break;
                    }
                }

                return strReturn;
            }

            set
            {
                // Selects the first item whose SelectedValue equals the given value. If nothing
                // matches, the current selection is left as it is.
                foreach (ITInputRadiobuttonItem ib in _rb.listButtons)
                {
                    if (ib.SelectedValue.RunningValue == value)
                    {
                        _rb.CheckButtonWithinRadioGroup(ib);
                        break;
                    }
                }
            }
        }

        private List<ITInputRadiobuttonItem_Control> _listButtons = new List<ITInputRadiobuttonItem_Control>();

        public ITInputRadiobutton_Control(ITElement rb, Control ParentContainer)
        {
            _rb = rb as ITInputRadiobutton;

            _ParentContainer = ParentContainer;
            TabStop = false;
            Visible = false;
        }

        public void Initialize()
        {
            // Runs once. Calling it again would otherwise add a second set of item controls to the
            // parent.
            if (!_bInitialized)
            {
                ITInputRadiobuttonItem_Control button;
                foreach (ITInputRadiobuttonItem ib in _rb.listButtons)
                {
                    button = new ITInputRadiobuttonItem_Control(ib, _ParentContainer);
                    ib.Control = button;
                    _ParentContainer.Controls.Add(button);
                }

                _bInitialized = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            ITInputRadiobuttonItem_Control button;
            // The item controls belong to the parent container, not to this control. They are
            // removed from the parent and then disposed, whatever the disposing argument is.
            foreach (ITInputRadiobuttonItem ib in _rb.listButtons)
            {
                button = ib.Control as ITInputRadiobuttonItem_Control;
                if (button != null)
                {
                    _ParentContainer.Controls.Remove(button);
                    button.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Does nothing. Enabling and visibility are handled by each item control.
        /// </summary>
        public void SetEnabled(bool bEnabled)
        {
        }

        public void SetVisible(bool bVisible)
        {
        }
    }
}

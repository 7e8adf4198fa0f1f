/*
 * Edits the filter list of an input listbox element: a list view shows each filter's field, value
 * and type, and a details group lets the user add or change one filter at a time. Initialize
 * supplies the element and parent form, after which UpdateStatus fills the field combo from the
 * element's validation file and the list view from its FilterList. The _filter field holds the
 * filter being edited: Add creates a new one, a double-click loads an existing one from the row's
 * Tag, Save writes the editor values back into it, and Cancel drops it. Saving or deleting a
 * filter sets the main form's change flag.
 */
using DevExpress.XtraEditors.Controls;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using EvneNex.ValidationFiles;
using System;
using System.Windows.Forms;
using static EvneNex.ValidationFiles.ITValidationFileFilter;

namespace ValsaRio.ucPromptLayout.InputListbox
{
    public partial class ucInputListboxFilters : DevExpress.XtraEditors.XtraUserControl
    {
        #region Local Variables
        /// <summary>
        /// Element whose filters are edited; every method acts on it only when it is an
        /// ITInputListbox, so other element types leave both lists empty.
        /// </summary>
        private ITElement _Element;
        protected frmPromptLayout _ParentForm;
        /// <summary>
        /// Filter open in the details group, either new from Add or the Tag object of a list row;
        /// null when nothing is open, which the function buttons check before opening a script
        /// editor.
        /// </summary>
        private ITValidationFileFilter _filter;
        #endregion Local Variables
        public ucInputListboxFilters()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must run before UpdateStatus, since until then _Element is null and neither list is
        /// filled; one tooltip controller is shared by all three function buttons.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            //*** Save Form & Element data
            _Element = Element;
            _ParentForm = ParentForm;

            //*** And set the Tooltip Controllers...
            fnFilterField.ToolTipController = TTC;
            fnFilterValue.ToolTipController = TTC;
            fnFilterType.ToolTipController = TTC;
        }

        private void ucInputListboxFilters_Load(object sender, EventArgs e)
        {
            // The type combo holds FilterTypes enum values, so Add's SelectedIndex 0 picks the
            // first enum member and Save can cast EditValue back to FilterTypes.
            cbFilterType.Properties.Items.AddEnum(typeof(ITValidationFileFilter.FilterTypes));
            ShowEditGroup(false);
        }

        #region General Methods
        /// <summary>
        /// Rebuilds the field combo and the filter rows, then updates the function button images
        /// from the open filter's properties.
        /// </summary>
        public void UpdateStatus()
        {
            if (_Element is ITInputListbox)
            {
                FillFieldList();
                FillFilterListView();

                //*** Update the Function Buttons to Reflect the Loaded Element...
                if (_filter != null)
                {
                    this.fnFilterField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FieldName);
                    this.fnFilterValue.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FilterValue);
                    this.fnFilterType.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FilterType);
                }
            }

            // The value is fixed at true, so the three editors end up enabled whatever the element
            // type.
            var ListControlsEnabled = true;
            this.cbFilterField.Enabled = ListControlsEnabled;
            this.txtFilterValue.Enabled = ListControlsEnabled;
            this.cbFilterType.Enabled = ListControlsEnabled;
        }

        private void FillFieldList()
        {
            try
            {
                // The validation file is found by the name in the listbox's ValidationFile design
                // value; if none matches, the combo stays empty and no field can be picked.
                if (_Element is ITInputListbox myList)
                {
                    this.cbFilterField.Properties.Items.Clear();

                    //*** Add All the Validation File Fields to the List...
                    ITValidationFile myValFile = myList.Parent.Program.listValFiles.GetValidationFileByName(myList.ValidationFile.DesignValue);
                    if (myValFile != null)
                    {
                        foreach (ITValidationFileField myField in myValFile.listFields)
                        {
                            this.cbFilterField.Properties.Items.Add(myField.FieldName.DesignValue);
                        }
                    }
                }
            }
            catch (Exception Exc)
            {
                ErrorLogging.LogException(Exc);
            }
        }

        private void FillFilterListView()
        {
            // The clear runs before the try, so the list is emptied even when reading the filters
            // throws; rows added before the exception remain.
            this.lvFilters.Items.Clear();
            try
            {
                if (_Element is ITInputListbox myList)
                {
                    foreach (ITValidationFileFilter myFilter in myList.FilterList)
                    {
                        ListViewItem myListItem = new ListViewItem(myFilter.FieldName.DesignValue);
                        myListItem.SubItems.Add(myFilter.FilterValue.DesignValue);
                        myListItem.SubItems.Add(GlobalHelpers.GetEnumDescription(myFilter.FilterType.DesignValue));
                        // The Tag holds the filter object itself, so double-click and delete reach
                        // the same instance stored in FilterList, and Save finds the row by
                        // comparing Tags.
                        myListItem.Tag = myFilter;

                        this.lvFilters.Items.Add(myListItem);
                    }
                }
            }
            catch (Exception Exc)
            {
                ErrorLogging.LogException(Exc);
            }
        }

        /// <summary>
        /// Switches between list mode and edit mode; the list view is disabled while editing so the
        /// selection cannot change under the open filter.
        /// </summary>
        private void ShowEditGroup(bool bShow)
        {
            this.grpFilterDetails.Visible = bShow;
            this.btnAddFilter.Visible = !bShow;
            this.btnDeleteFilter.Visible = !bShow;
            this.lbEdit.Visible = !bShow;
            this.lvFilters.Enabled = !bShow;

            //*** Update the Function Buttons to Reflect the Newly Loaded Element...
            if (_filter != null)
            {
                // Binds each function button to the matching property of the open filter before
                // its image is refreshed.
                this.fnFilterField.SetProperty(_filter.FieldName);
                this.fnFilterValue.SetProperty(_filter.FilterValue);
                this.fnFilterType.SetProperty(_filter.FilterType);

                this.fnFilterField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FieldName);
                this.fnFilterValue.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FilterValue);
                this.fnFilterType.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FilterType);
            }
        }
        #endregion General Methods

        #region Filter List Events
        private void btnAddFilter_Click(object sender, EventArgs e)
        {
            // The new filter is not in FilterList yet; it joins only on Save, so Cancel discards
            // it with no change to the element.
            _filter = new ITValidationFileFilter();

            //*** Bring up the blank Filter Properties page...
            foreach (ListViewItem myListItem in lvFilters.Items)
            {
                myListItem.Selected = false;
            }

            this.cbFilterField.SelectedIndex = -1;
            this.txtFilterValue.Text = "";
            this.cbFilterType.SelectedIndex = 0;

            ShowEditGroup(true);
        }

        private void lvFilters_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvFilters.SelectedItems.Count > 0)
            {
                //*** Pull in the selected List Item Data...
                ListViewItem myListItem = lvFilters.SelectedItems[0];
                // A row whose Tag is not a filter leaves the details group closed.
                _filter = myListItem.Tag as ITValidationFileFilter;
                if (_filter != null)
                {
                    this.cbFilterField.EditValue = _filter.FieldName.DesignValue;
                    this.txtFilterValue.Text = _filter.FilterValue.DesignValue;
                    this.cbFilterType.EditValue = _filter.FilterType.DesignValue;

                    //*** Bring up the Properties page...
                    ShowEditGroup(true);
                }
            }
        }

        private void btnCancelFilter_Click(object sender, EventArgs e)
        {
            // Nothing needs undoing here because editor values are written into the filter only on
            // Save.
            _filter = null;
            ShowEditGroup(false);
            this.lvFilters.Focus();
        }

        private void btnSaveFilter_Click(object sender, EventArgs e)
        {
            try
            {
                if (_Element is ITInputListbox myList)
                {
                    _filter.FieldName.DesignValue = GlobalHelpers.SafeString(this.cbFilterField.SelectedItem);
                    _filter.FilterValue.DesignValue = txtFilterValue.Text;
                    // The cast needs EditValue to hold a FilterTypes value; if it throws, the
                    // exception is logged and the details group stays open because ShowEditGroup
                    // below is skipped.
                    _filter.FilterType.DesignValue = (ITValidationFileFilter.FilterTypes)cbFilterType.EditValue;

                    // Containment tells editing from adding: an existing filter is changed in
                    // place and only its row rewritten, while a new one is appended and the whole
                    // list rebuilt.
                    if (myList.FilterList.Contains(_filter))
                    {
                        foreach (ListViewItem myListItem in lvFilters.Items)
                        {
                            if (myListItem.Tag.Equals(_filter))
                            {
                                myListItem.Text = _filter.FieldName.DesignValue;
                                // Sub-item 1 is the value column and 2 the type column, in the
                                // order FillFilterListView adds them.
                                myListItem.SubItems[1].Text = _filter.FilterValue.DesignValue;
                                myListItem.SubItems[2].Text = GlobalHelpers.GetEnumDescription(_filter.FilterType.DesignValue);
                                break;
                            }
                        }
                    }
                    else
                    {
                        myList.FilterList.Add(_filter);
                        FillFilterListView();
                    }

                    //*** Mark that the program has changed...
                    if (GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                }

                ShowEditGroup(false);
                this.lvFilters.Focus();
            }
            catch (Exception Exc)
            {
                ErrorLogging.LogException(Exc);
            }
        }

        private void btnDeleteFilter_Click(object sender, EventArgs e)
        {
            try
            {
                // MultiSelect is off, so at most one row is selected and only that filter is
                // deleted.
                if (lvFilters.SelectedItems.Count > 0)
                {
                    ListViewItem myListItem = lvFilters.SelectedItems[0];

                    if (_Element is ITInputListbox myList)
                    {
                        _filter = myListItem.Tag as ITValidationFileFilter;
                        if (_filter != null)
                        {
                            // Both the row and the model entry are removed, then _filter is
                            // cleared so the function buttons do nothing until another filter is
                            // opened.
                            lvFilters.Items.Remove(myListItem);
                            myList.FilterList.Remove(_filter);
                            _filter = null;

                            //*** Mark that the program has changed...
                            if (GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                        }
                    }
                }
            }
            catch (Exception Exc)
            {
                ErrorLogging.LogException(Exc);
            }
        }
        #endregion Filter List Events
        #region Filter Event Properties
        /// <summary>
        /// Opens a script editor on the open filter's FieldName property; the value and type
        /// buttons below do the same for their properties, always with the same script language.
        /// </summary>
        private void fnFilterField_Click(object sender, EventArgs e)
        {
            if ((_Element is ITInputListbox) && (_filter != null) && (GlobalCore.MainForm != null))
            {
                GlobalCore.MainForm.AddScriptEditorForm(_filter.FieldName, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void fnFilterValue_Click(object sender, EventArgs e)
        {
            if ((_Element is ITInputListbox) && (_filter != null) && (GlobalCore.MainForm != null))
            {
                GlobalCore.MainForm.AddScriptEditorForm(_filter.FilterValue, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void fnFilterType_Click(object sender, EventArgs e)
        {
            if ((_Element is ITInputListbox) && (_filter != null) && (GlobalCore.MainForm != null))
            {
                GlobalCore.MainForm.AddScriptEditorForm(_filter.FilterType, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        #endregion Filter Event Properties
    }
}

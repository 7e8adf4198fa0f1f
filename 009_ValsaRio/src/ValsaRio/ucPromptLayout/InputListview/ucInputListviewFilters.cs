/*
 * Edits the filter list of an input-listview element. Each list view row carries its filter object
 * in Tag. Add or double-click loads a filter into `_filter` and opens the detail group. Save
 * writes the editors back into `_filter` and either rewrites the matching row or appends the
 * filter to the element, while delete removes the selected filter from both the view and the
 * element. `Initialize` must run before `UpdateStatus`, and if the element is not an
 * `ITInputListview`, the list operations do nothing.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using EvneNex.ValidationFiles;
using ValsaRio.Properties;
using System;
using System.Linq;
using System.Windows.Forms;
using static EvneNex.ValidationFiles.ITValidationFileFilter;

namespace ValsaRio.ucPromptLayout.InputListview
{
    public partial class ucInputListviewFilters : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set by `Initialize`; every list operation first casts it to `ITInputListview` and skips
        /// its work when the cast fails.
        /// </summary>
        private ITElement _Element = null;
        protected frmPromptLayout _ParentForm = null;
        /// <summary>
        /// The filter being edited: a new object after Add, the row's Tag after double-click, and
        /// null after cancel or delete. The function buttons act on it too.
        /// </summary>
        private ITValidationFileFilter _filter = null;

        public ucInputListviewFilters()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the element and shares one tooltip controller among the three function buttons;
        /// call it before `UpdateStatus`, or `_Element` stays null and both lists stay empty.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            fnFilterField.ToolTipController = TTC;
            fnFilterValue.ToolTipController = TTC;
            fnFilterType.ToolTipController = TTC;
        }

        /// <summary>
        /// The type combo is filled from the `FilterTypes` enum, so its edit value is an enum
        /// member, which `btnSaveFilter_Click` casts back. The edit group stays hidden until Add or
        /// a double-click.
        /// </summary>
        private void ucInputListviewFilters_Load(object sender, EventArgs e)
        {
            // Picklist Type
            cbFilterType.Properties.Items.AddEnum(typeof(FilterTypes));

            // Hide the edit area
            ShowEditGroup(false);
        }

        /// <summary>
        /// Rebuilds the field combo and the filter rows from the element, then refreshes the
        /// function button images for the filter currently being edited, if there is one.
        /// </summary>
        public void UpdateStatus()
        {
            ITInputListview inpLst = _Element as ITInputListview;
            if (inpLst is not null)
            {
                // Fill Field List
                FillFieldList();

                // Fill Filter List
                FillFilterListView();

                // Update Function buttons
                if (_filter is not null)
                {
                    fnFilterField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FieldName);
                    fnFilterValue.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FilterValue);
                    fnFilterType.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FilterType);
                }
            }

            // Control Status
            bool bReadOnly = false;
            cbFilterField.Enabled = !bReadOnly;
            txtFilterValue.Enabled = !bReadOnly;
            cbFilterType.Enabled = !bReadOnly;
        }

        /// <summary>
        /// Chooses where field names come from. With the `CollectedData` data source, it uses the
        /// program's save field list; otherwise it uses the fields of the validation file named by
        /// the element's `ValidationFile`. If no file has that name, the combo stays empty. An
        /// exception is logged and leaves whatever was added so far.
        /// </summary>
        private void FillFieldList()
        {
            try
            {
                ITInputListview inpLst = _Element as ITInputListview;
                if (inpLst is not null)
                {
                    cbFilterField.Properties.Items.Clear();
                    if (inpLst.DataSource.DesignValue == ITInput.DataSources.CollectedData)
                    {
                        foreach (string fldName in GlobalCore.Program.ClientGetSaveFieldList())
                        {
                            cbFilterField.Properties.Items.Add(fldName);
                        }
                    }
                    else
                    {
                        ITValidationFile valFile = inpLst.Parent.Program.listValFiles.GetValidationFileByName(inpLst.ValidationFile.DesignValue);
                        if (valFile is not null)
                        {
                            foreach (ITValidationFileField fld in valFile.listFields)
                            {
                                cbFilterField.Properties.Items.Add(fld.FieldName.DesignValue);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Clearing happens before the type check, so the view ends up empty when the element is
        /// not a listview.
        /// </summary>
        private void FillFilterListView()
        {
            lvFilters.Items.Clear();
            try
            {
                ITInputListview inpLst = _Element as ITInputListview;
                if (inpLst is not null)
                {
                    foreach (ITValidationFileFilter vfFilter in inpLst.FilterList)
                    {
                        ListViewItem lvi = new ListViewItem(vfFilter.FieldName.DesignValue);
                        lvi.SubItems.Add(vfFilter.FilterValue.DesignValue);
                        lvi.SubItems.Add(GlobalHelpers.GetEnumDescription(vfFilter.FilterType.DesignValue));
                        // Keeping the filter object itself in Tag is what lets double-click, save
                        // and delete map a row back to its filter.
                        lvi.Tag = vfFilter;
                        lvFilters.Items.Add(lvi);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Switches between list mode and edit mode; the list is disabled while editing, so the
        /// selection cannot change under `_filter`.
        /// </summary>
        private void ShowEditGroup(bool bShow)
        {
            grpFilterDetails.Visible = bShow;
            btnAddFilter.Visible = !bShow;
            btnDeleteFilter.Visible = !bShow;
            lbEdit.Visible = !bShow;
            lvFilters.Enabled = !bShow;

            // Binds the function buttons to the edited filter's properties and sets each button's
            // image from that property.
            if (_filter is not null)
            {
                // Set property information
                fnFilterField.SetProperty(_filter.FieldName);
                fnFilterValue.SetProperty(_filter.FilterValue);
                fnFilterType.SetProperty(_filter.FilterType);

                // Set Function Button status
                fnFilterField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FieldName);
                fnFilterValue.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FilterValue);
                fnFilterType.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FilterType);
            }
        }

        private void btnAddFilter_Click(object sender, EventArgs e)
        {
            // The new filter is not put into `FilterList` here; only Save adds it, so Cancel
            // simply drops it.
            _filter = new ITValidationFileFilter();

            foreach (ListViewItem lvi in lvFilters.Items)
            {
                lvi.Selected = false;
            }

            cbFilterField.SelectedIndex = -1;
            txtFilterValue.Text = "";
            // Index 0 selects the first `FilterTypes` member as the default type.
            cbFilterType.SelectedIndex = 0;

            ShowEditGroup(true);
        }

        private void lvFilters_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvFilters.SelectedItems.Count > 0)
            {
                ListViewItem lvi = lvFilters.SelectedItems[0];
                // The existing filter object is edited in place: the editors are loaded from its
                // design values, and nothing is written back until Save.
                _filter = lvi.Tag as ITValidationFileFilter;
                if (_filter is not null)
                {
                    cbFilterField.EditValue = _filter.FieldName.DesignValue;
                    txtFilterValue.Text = _filter.FilterValue.DesignValue;
                    cbFilterType.EditValue = _filter.FilterType.DesignValue;
                    ShowEditGroup(true);
                }
            }
        }

        private void btnCancelFilter_Click(object sender, EventArgs e)
        {
            // Dropping `_filter` discards a new filter; for an existing one, the values typed into
            // the editors are not copied back.
            _filter = null;
            ShowEditGroup(false);
            lvFilters.Focus();
        }

        /// <summary>
        /// Copies the editor values into `_filter`, then decides by `FilterList.Contains`. A
        /// double-clicked filter is already in the list, so only its row's three texts are
        /// rewritten, found by matching Tag. A filter from Add is missing, so it is appended and
        /// the whole view is rebuilt. Either way the main form's change flag is set.
        /// </summary>
        private void btnSaveFilter_Click(object sender, EventArgs e)
        {
            try
            {
                ITInputListview inpLst = _Element as ITInputListview;
                if (inpLst is not null)
                {
                    // Finish filter
                    _filter.FieldName.DesignValue = GlobalHelpers.SafeString(cbFilterField.SelectedItem);
                    _filter.FilterValue.DesignValue = txtFilterValue.Text;
                    // If the type combo holds no `FilterTypes` value, this cast throws; the
                    // exception is logged below, and because the reset comes later in the try, the
                    // edit group stays open.
                    _filter.FilterType.DesignValue = (FilterTypes)cbFilterType.EditValue;

                    // If already there, update the list item, if not add it
                    if (inpLst.FilterList.Contains(_filter))
                    {
                        foreach (ListViewItem lvi in lvFilters.Items)
                        {
                            if (lvi.Tag.Equals(_filter))
                            {
                                lvi.Text = _filter.FieldName.DesignValue;
                                lvi.SubItems[1].Text = _filter.FilterValue.DesignValue;
                                lvi.SubItems[2].Text = GlobalHelpers.GetEnumDescription(_filter.FilterType.DesignValue);
                                break;
                            }
                        }
                    }
                    else
                    {
                        inpLst.FilterList.Add(_filter);
                        FillFilterListView();
                    }

                    // Notify main form about change
                    if (GlobalCore.MainForm is not null)
                    {
                        GlobalCore.MainForm.SetChangeFlag();
                    }
                }

                // Reset View
                ShowEditGroup(false);
                lvFilters.Focus();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Acts on the single selected row (the view is single-select). It removes the filter from
        /// both the view and the element's `FilterList` and clears `_filter`. With no selection,
        /// nothing happens.
        /// </summary>
        private void btnDeleteFilter_Click(object sender, EventArgs e)
        {
            try
            {
                if (lvFilters.SelectedItems.Count > 0)
                {
                    ListViewItem lvi = lvFilters.SelectedItems[0];
                    ITInputListview inpLst = _Element as ITInputListview;
                    if (inpLst is not null)
                    {
                        _filter = lvi.Tag as ITValidationFileFilter;
                        if (_filter is not null)
                        {
                            lvFilters.Items.Remove(lvi);
                            inpLst.FilterList.Remove(_filter);
                            _filter = null;

                            // Notify main form about change
                            if (GlobalCore.MainForm is not null)
                            {
                                GlobalCore.MainForm.SetChangeFlag();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Each function button opens the script editor on the matching property of the filter
        /// being edited; it does nothing when no filter is being edited or there is no main form.
        /// </summary>
        private void fnFilterField_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputListview && _filter is not null && GlobalCore.MainForm is not null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(_filter.FieldName, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        /// <summary>
        /// Same as the field button, but opens the script editor for the filter value property.
        /// </summary>
        private void fnFilterValue_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputListview && _filter is not null && GlobalCore.MainForm is not null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(_filter.FilterValue, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same again, for the filter type property.
        /// </summary>
        private void fnFilterType_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputListview && _filter is not null && GlobalCore.MainForm is not null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(_filter.FilterType, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
    }
}

/*
 * Lets the user edit the filter list of an input gridview element. A list view shows one row per
 * filter, and the details group edits one filter at a time, held in _filter. Initialize must
 * supply the element and parent form before UpdateStatus or any button does useful work. Load
 * fills the filter type choices and hides the details group. Add starts a new filter and
 * double-click loads an existing one; Save writes the editor values into that filter, appends it
 * to the element's FilterList if it is new, and raises the main form's change flag. Delete removes
 * both the row and the list entry, and the three function buttons open a script editor on the
 * matching property of the filter being edited.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorsaTec;
using static EvneNex.ITGlobalEnums;
using EvneNex.Elements;
using EvneNex.ValidationFiles;

namespace ValsaRio.ucPromptLayout.InputGridview
{
    public partial class ucInputGridviewFilters : XtraUserControl
    {
        /// <summary>
        /// Element whose filters are shown; UpdateStatus, Save, Delete and the function buttons do
        /// their work only when it is an ITInputGridview.
        /// </summary>
        ITElement _Element = null;
        protected frmPromptLayout _ParentForm = null;

        /// <summary>
        /// Filter in the editor, or null when none; set by Add, double-click and Delete, and
        /// cleared by Cancel and Delete, but left set after Save.
        /// </summary>
        ITValidationFileFilter _filter = null;

        #region Constructor

        public ucInputGridviewFilters()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Stores the element and parent form, and gives all three function buttons the same
        /// tooltip controller; call it before UpdateStatus.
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
        /// AddEnum fills the combo with FilterTypes values, so its EditValue holds enum values that
        /// Save casts back and double-click assigns directly; Add's SelectedIndex = 0 also relies
        /// on these items being present.
        /// </summary>
        private void ucInputGridviewFilters_Load(object sender, EventArgs e)
        {
            // Initialize Filter Type 
            cbFilterType.Properties.Items.AddEnum(typeof(ITValidationFileFilter.FilterTypes));

            // Initalize Edit & Save controls
            ShowEditGroup(false);
        }

        #endregion

        #region Public Functions
        /// <summary>
        /// Rebuilds the field choices and the filter rows from the element, and refreshes the
        /// function button images if a filter is being edited. Because bEnabled stays false, the
        /// three editors end up enabled in every case.
        /// </summary>
        public void UpdateStatus()
        {
            if (_Element is ITInputGridview)
            {
                FillFieldList();
                FillFilterGridview();

                if (_filter != null)
                {
                    fnFilterField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FieldName);
                    fnFilterValue.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FilterValue);
                    fnFilterType.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FilterType);
                }

            }

            bool bEnabled = false;
            cbFilterField.Enabled = !(bEnabled);
            txtFilterValue.Enabled = !(bEnabled);
            cbFilterType.Enabled = !(bEnabled);
        }
        #endregion

        #region Private functions

        private void FillFieldList()
        {
            try
            {
                ITInputGridview eInput = _Element as ITInputGridview;
                if (eInput != null)
                {
                    // Fill up field list
                    cbFilterField.Properties.Items.Clear();

                    // With CollectedData the choices come from the program's save-field list;
                    // otherwise they come from the fields of the validation file named by
                    // ValidationFile's design value, and the combo stays empty if no file has that
                    // name.
                    if (eInput.DataSource.DesignValue == EvneNex.Elements.ITInput.DataSources.CollectedData)
                    {
                        List<string> lFields = GlobalCore.Program.ClientGetSaveFieldList();
                        foreach (string sField in lFields)
                        {
                            cbFilterField.Properties.Items.Add(sField);
                        }
                    }
                    else
                    {
                        // Validation File
                        ITValidationFile valFile = eInput.Parent.Program.listValFiles.GetValidationFileByName(eInput.ValidationFile.DesignValue);
                        if (valFile != null)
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
        /// Rebuilds every row: the field and value design values plus the description of the filter
        /// type. Each row's Tag holds the filter object itself, which Save and Delete use to map a
        /// row back to its filter. Clearing happens before the try, so a failure partway through
        /// leaves only the rows added so far.
        /// </summary>
        private void FillFilterGridview()
        {
            // Empty out first
            lvFilters.Items.Clear();

            try
            {
                // Clear UI & Fill
                ITInputGridview eInput = _Element as ITInputGridview;
                if (eInput != null)
                {
                    foreach (ITValidationFileFilter filter in eInput.FilterList)
                    {
                        ListViewItem lItem = new ListViewItem(filter.FieldName.DesignValue);
                        lItem.SubItems.Add(filter.FilterValue.DesignValue);
                        lItem.SubItems.Add(filter.FilterType.DesignValue.GetEnumDescription());
                        lItem.Tag = filter;

                        lvFilters.Items.Add(lItem);
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }


        /// <summary>
        /// Switches between list mode and edit mode. While editing, the Add, Delete and hint
        /// controls are hidden and the list is disabled, so the selection cannot change under the
        /// editor. When _filter is set, the function buttons are rebound to its properties whether
        /// the group is being shown or hidden.
        /// </summary>
        private void ShowEditGroup(bool bShow)
        {
            grpFilterDetails.Visible = bShow;
            btnAddFilter.Visible = !bShow;
            btnDeleteFilter.Visible = !bShow;
            lbEdit.Visible = !bShow;
            lvFilters.Enabled = !bShow;       // Disable back the list view while showing the editor group.

            // Fnc Boxes need to be refreshed
            if (_filter != null)
            {
                fnFilterField.SetProperty(_filter.FieldName);
                fnFilterValue.SetProperty(_filter.FilterValue);
                fnFilterType.SetProperty(_filter.FilterType);

                // Set the Function Button Image Status as per Property
                fnFilterField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FieldName);
                fnFilterValue.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FilterValue);
                fnFilterType.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FilterType);
            }

        }
        #endregion

        #region UI Events

        /// <summary>
        /// The new filter is not in FilterList yet, so Save's Contains check treats it as new and
        /// appends it. The type defaults to the first enum item.
        /// </summary>
        private void btnAddFilter_Click(object sender, EventArgs e)
        {
            _filter = new ITValidationFileFilter();

            // Deselect all items first.
            foreach (var item in lvFilters.Items) ((ListViewItem)item).Selected = false;

            cbFilterField.SelectedIndex = -1;
            txtFilterValue.Text = "";
            cbFilterType.SelectedIndex = 0;

            ShowEditGroup(true);
        }

        /// <summary>
        /// MultiSelect is off, so at most one row is selected; the filter in its Tag is loaded into
        /// the editors, and rows whose Tag is not a filter are ignored.
        /// </summary>
        private void lvFilters_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvFilters.SelectedItems.Count > 0)
            {
                ListViewItem item = lvFilters.SelectedItems[0];
                _filter = item.Tag as ITValidationFileFilter;

                if (_filter != null)
                {
                    cbFilterField.EditValue = _filter.FieldName.DesignValue;
                    txtFilterValue.Text = _filter.FilterValue.DesignValue;
                    cbFilterType.EditValue = _filter.FilterType.DesignValue;

                    ShowEditGroup(true);
                }
            }
        }

        /// <summary>
        /// Edits reach the filter only in Save, so dropping the reference discards them and leaves
        /// the filter unchanged.
        /// </summary>
        private void btnCancelFilter_Click(object sender, EventArgs e)
        {
            _filter = null;
            ShowEditGroup(false);
            lvFilters.Focus();
        }

        /// <summary>
        /// Writes the editor values straight into _filter, so for an existing filter the object
        /// inside FilterList is changed in place. Contains decides the path: an existing filter
        /// updates only its own row, while a new one is appended and the whole list is rebuilt. If
        /// anything throws, the exception is logged and the details group stays open, since
        /// ShowEditGroup runs inside the try.
        /// </summary>
        private void btnSaveFilter_Click(object sender, EventArgs e)
        {
            try
            {
                ITInputGridview eInput = _Element as ITInputGridview;
                if (eInput != null)
                {
                    // Save back details

                    _filter.FieldName.DesignValue = cbFilterField.SelectedItem.SafeString();
                    _filter.FilterValue.DesignValue = txtFilterValue.Text;
                    _filter.FilterType.DesignValue = (ITValidationFileFilter.FilterTypes)cbFilterType.EditValue;

                    // New or Edit?
                    if (eInput.FilterList.Contains(_filter))
                    {
                        // Backup filter detail into the listview.
                        foreach (ListViewItem item in lvFilters.Items)
                        {
                            // Rows are matched by their Tag, which FillFilterGridview set to the
                            // filter object.
                            if (item.Tag.Equals(_filter))
                            {
                                item.Text = _filter.FieldName.DesignValue;
                                item.SubItems[1].Text = _filter.FilterValue.DesignValue;
                                item.SubItems[2].Text = _filter.FilterType.DesignValue.GetEnumDescription();
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Add new filter
                        eInput.FilterList.Add(_filter);

                        // Refresh listview
                        FillFilterGridview();

                    }

                    // Need to trigger global change saved flag
                    if (GlobalCore.MainForm != null)
                    {
                        // Marks the project as changed so the main form knows there is unsaved
                        // work; it is skipped when no main form exists.
                        GlobalCore.MainForm.SetChangeFlag();
                    }


                }

                // Close editor group
                ShowEditGroup(false);
                lvFilters.Focus();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Acts on the selected row only; it removes both the row and the matching FilterList
        /// entry, then clears _filter so no stale filter remains for the function buttons.
        /// </summary>
        private void btnDeleteFilter_Click(object sender, EventArgs e)
        {
            try
            {
                if (lvFilters.SelectedItems.Count > 0)
                {
                    ListViewItem item = lvFilters.SelectedItems[0];

                    ITInputGridview eInput = _Element as ITInputGridview;
                    if (eInput != null)
                    {
                        _filter = item.Tag as ITValidationFileFilter;
                        if (_filter != null)
                        {
                            // Delete Filter detail from GridView and from eInput.FilterList
                            lvFilters.Items.Remove(item);
                            eInput.FilterList.Remove(_filter);
                            _filter = null;

                            // Need to trigger global change saved flag
                            if (GlobalCore.MainForm != null)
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
        /// Opens a script editor on the filter's field name property only when the element is a
        /// gridview, a filter is being edited and a main form exists; otherwise the click does
        /// nothing.
        /// </summary>
        private void fnFilterField_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputGridview)
                if (_filter != null)
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.AddScriptEditorForm(_filter.FieldName, ScriptLanguage.DRAVEVEXScriptLanguage);

        }

        /// <summary>
        /// Same as the field button, but it opens the script editor on the filter value property.
        /// </summary>
        private void fnFilterValue_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputGridview)
                if (_filter != null)
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.AddScriptEditorForm(_filter.FilterValue, ScriptLanguage.DRAVEVEXScriptLanguage);

        }

        /// <summary>
        /// Same as the field button, but it opens the script editor on the filter type property.
        /// </summary>
        private void fnFilterType_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputGridview)
                if (_filter != null)
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.AddScriptEditorForm(_filter.FilterType, ScriptLanguage.DRAVEVEXScriptLanguage);

        }

        #endregion
    }
}

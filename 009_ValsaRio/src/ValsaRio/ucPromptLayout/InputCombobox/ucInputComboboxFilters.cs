/*
 * Lets a user list, add, edit and delete the filters of an input combobox element through a list
 * view and an edit group that share one list area. Initialize must run before UpdateStatus or any
 * button, since every handler reads the stored element. The Load handler fills the filter type
 * choices and starts in browse mode. Each list row's Tag holds a filter object from the element's
 * FilterList, and _filter holds the filter currently open for editing. Add, double-click, save,
 * cancel, delete and the three script buttons all read or replace _filter, and save and delete
 * mark the main form as changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using EvneNex.ValidationFiles;

namespace ValsaRio.ucPromptLayout.InputCombobox
{
    public partial class ucInputComboboxFilters : XtraUserControl
    {
        /// <summary>
        /// Element being edited; the filter methods cast it to ITInputCombobox and skip their work
        /// when it is some other element.
        /// </summary>
        private ITElement _Element;
        protected frmPromptLayout _ParentForm;
        /// <summary>
        /// Filter open in the edit group: a new object from Add, or the same object that sits in
        /// FilterList when editing, so saved values land in the element's list directly; cancel and
        /// delete set it to null.
        /// </summary>
        ITValidationFileFilter _filter;

        #region Constructor/Initialization
        public ucInputComboboxFilters()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The one tooltip controller is shared by all three function buttons.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            fnFilterField.ToolTipController = TTC;
            fnFilterValue.ToolTipController = TTC;
            fnFilterType.ToolTipController = TTC;
        }

        private void ucInputComboboxFilters_Load(object sender, EventArgs e)
        {
            // AddEnum fills the type combo with the enum's values, which is why save can cast
            // EditValue straight to FilterTypes.
            cbFilterType.Properties.Items.AddEnum(typeof(ITValidationFileFilter.FilterTypes));

            // Starts in browse mode: list, Add, Delete and hint visible, details hidden.
            ShowEditGroup(false);
        }
        #endregion

        #region Functions Procedures
        /// <summary>
        /// Rebuilds the field choices and the rows from the element, then, if a filter is open,
        /// picks each function button's image from ilFunction for the matching filter property.
        /// </summary>
        public void UpdateStatus()
        {
            if (_Element is ITInputCombobox)
            {
                FillFieldList();
                FillFilterListView();

                if (_filter != null)
                {
                    fnFilterField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FieldName);
                    fnFilterValue.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FilterValue);
                    fnFilterType.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FilterType);
                }
            }

            // Disabling is always false here, so the three editors always end up enabled.
            var Disabling = false; 
            cbFilterField.Enabled = !Disabling;
            txtFilterValue.Enabled = !Disabling;
            cbFilterType.Enabled = !Disabling;
        }

        /// <summary>
        /// Field names come from the program's save field list for CollectedData, or otherwise from
        /// the fields of the validation file whose name the element holds.
        /// </summary>
        private void FillFieldList()
        {
            try
            {
                ITInputCombobox Element = _Element as ITInputCombobox;
                if (Element != null)
                {
                    // Cleared first so repeated UpdateStatus calls do not pile up duplicate names.
                    cbFilterField.Properties.Items.Clear();

                    // Collected Data
                    if (Element.DataSource.DesignValue == ITInput.DataSources.CollectedData)
                        foreach (string FieldName in GlobalCore.Program.ClientGetSaveFieldList())
                            cbFilterField.Properties.Items.Add(FieldName);

                    // Value Files
                    else
                    {
                        var VF = Element.Parent.Program.listValFiles.GetValidationFileByName(Element.ValidationFile.DesignValue);
                        // A validation file name that matches no file leaves the field list empty.
                        if (VF != null)
                            foreach (var VFField in VF.listFields)
                                cbFilterField.Properties.Items.Add(VFField.FieldName.DesignValue);
                    }
                }
            }
            catch (Exception ex)
            { ErrorLogging.LogException(ex); }
        }

        /// <summary>
        /// Clear sits outside the try, so the list empties even if building rows fails; rows show
        /// field, value and the enum's description text.
        /// </summary>
        private void FillFilterListView()
        {
            lvFilters.Items.Clear();

            try
            {
                ITInputCombobox Element = _Element as ITInputCombobox;
                if (Element != null)
                {
                    foreach (var filter in Element.FilterList)
                    {
                        ListViewItem itm = new ListViewItem(filter.FieldName.DesignValue);
                        itm.SubItems.Add(filter.FilterValue.DesignValue);
                        itm.SubItems.Add(GlobalHelpers.GetEnumDescription(filter.FilterType.DesignValue));
                        // Save and delete find the model object through this Tag.
                        itm.Tag = filter;

                        lvFilters.Items.Add(itm);
                    }
                }
            }
            catch (Exception ex)
            { ErrorLogging.LogException(ex); }
        }

        /// <summary>
        /// Edit mode disables the list so the selection cannot change while a filter is open, then
        /// binds the function buttons to the open filter's properties.
        /// </summary>
        private void ShowEditGroup(bool bShow)
        {
            grpFilterDetails.Visible = bShow;
            btnAddFilter.Visible = !bShow;
            btnDeleteFilter.Visible = !bShow;
            lbEdit.Visible = !bShow;
            lvFilters.Enabled = !bShow;

            if (_filter != null)
            {
                fnFilterField.SetProperty(_filter.FieldName);
                fnFilterValue.SetProperty(_filter.FilterValue);
                fnFilterType.SetProperty(_filter.FilterType);

                fnFilterField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FieldName);
                fnFilterValue.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FilterValue);
                fnFilterType.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_filter.FilterType);
            }
        }
        #endregion

        #region Control Events
        private void btnAddFilter_Click(object sender, EventArgs e)
        {
            // Not yet in FilterList; save tells new from existing by Contains and appends it.
            _filter = new ITValidationFileFilter();

            foreach (ListViewItem item in lvFilters.Items)
                item.Selected = false;

            cbFilterField.SelectedIndex = -1;
            txtFilterValue.Text = "";
            // Index 0 is the first FilterTypes value added by AddEnum.
            cbFilterType.SelectedIndex = 0;

            ShowEditGroup(true);
        }

        private void lvFilters_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // MultiSelect is off, so the first selected item is the only one.
            if (lvFilters.SelectedItems.Count > 0)
            {
                ListViewItem EditItem = lvFilters.SelectedItems[0];

                _filter = EditItem.Tag as ITValidationFileFilter;
                if (_filter != null)
                {
                    cbFilterField.EditValue = _filter.FieldName.DesignValue;
                    txtFilterValue.Text = _filter.FilterValue.DesignValue;
                    // The type combo holds enum values, so the stored enum selects the matching
                    // item.
                    cbFilterType.EditValue = _filter.FilterType.DesignValue;

                    ShowEditGroup(true);
                }
            }
        }

        private void btnCancelFilter_Click(object sender, EventArgs e)
        {
            // Editor text reaches the filter only on save, so dropping the reference leaves the
            // typed values unsaved.
            _filter = null;
            ShowEditGroup(false);
            lvFilters.Focus();
        }

        private void btnSaveFilter_Click(object sender, EventArgs e)
        {
            try
            {
                ITInputCombobox Element = _Element as ITInputCombobox;
                if (Element != null)
                {
                    // First Save info back to object
                    _filter.FieldName.DesignValue = cbFilterField.SelectedItem.SafeString();
                    _filter.FilterValue.DesignValue = txtFilterValue.Text;
                    // Field, value and type are written into the filter before the list check, so
                    // an existing filter is updated in place.
                    _filter.FilterType.DesignValue = (ITValidationFileFilter.FilterTypes)cbFilterType.EditValue;

                    // For an existing filter only its row is rewritten, matched by Tag, keeping
                    // list order and selection.
                    if (Element.FilterList.Contains(_filter))
                    {
                        foreach (ListViewItem itm in lvFilters.Items)
                            if (itm.Tag.Equals(_filter))
                            {
                                itm.Text = _filter.FieldName.DesignValue;
                                itm.SubItems[1].Text = _filter.FilterValue.DesignValue;
                                itm.SubItems[2].Text = GlobalHelpers.GetEnumDescription(_filter.FilterType.DesignValue);
                                break;
                            }
                    }
                    else
                    {
                        // A new filter is appended and the whole list rebuilt so a row with its
                        // Tag exists for later edits.
                        Element.FilterList.Add(_filter);
                        FillFilterListView();
                    }
                    
                    // Flags unsaved changes on the main form when one exists.
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }

                // Returns to browse mode even when the element is not a combobox.
                ShowEditGroup(false);
                lvFilters.Focus();
            }
            catch (Exception ex)
            { ErrorLogging.LogException(ex); }
        }

        /// <summary>
        /// With no row selected nothing happens; otherwise the row and its model entry are removed
        /// together so they stay in step.
        /// </summary>
        private void btnDeleteFilter_Click(object sender, EventArgs e)
        {
            try
            {
                if (lvFilters.SelectedItems.Count > 0)
                {
                    ListViewItem DeleteItem = lvFilters.SelectedItems[0];

                    ITInputCombobox Element = _Element as ITInputCombobox;
                    if (Element != null)
                    {
                        _filter = DeleteItem.Tag as ITValidationFileFilter;
                        if (_filter != null)
                        {
                            lvFilters.Items.Remove(DeleteItem);
                            Element.FilterList.Remove(_filter);
                            if (GlobalCore.MainForm != null)
                                GlobalCore.MainForm.SetChangeFlag();
                            // Cleared so the script buttons have no deleted filter to point at.
                            _filter = null;
                        }

                    }
                }
            }
            catch (Exception ex)
            { ErrorLogging.LogException(ex); }
        }

        /// <summary>
        /// Opens the script editor for the open filter's field property; the button sits in the
        /// edit group, so it is reachable only while a filter is open.
        /// </summary>
        private void fnFilterField_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputCombobox && _filter != null)
                GlobalCore.MainForm?.AddScriptEditorForm(_filter.FieldName, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Same as the field button, but for the filter value property.
        /// </summary>
        private void fnFilterValue_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputCombobox && _filter != null)
                GlobalCore.MainForm?.AddScriptEditorForm(_filter.FilterValue, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Same again for the filter type property.
        /// </summary>
        private void fnFilterType_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputCombobox && _filter != null)
                GlobalCore.MainForm?.AddScriptEditorForm(_filter.FilterType, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }
        #endregion
    }
}

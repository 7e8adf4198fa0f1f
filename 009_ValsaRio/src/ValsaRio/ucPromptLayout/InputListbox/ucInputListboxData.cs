/*
 * Hosts the data-source picker for a listbox input element and swaps in the editor that matches
 * the chosen source. Initialize must run before Load, because Load and SetUserControl read the
 * stored element, parent form and tooltip controller. Load fills the combo, builds the sub-editor
 * and then refreshes. A combo change records undo, writes the new source, rebuilds the sub-editor
 * and flags the document as changed.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using System;
using System.Windows.Forms;

namespace ValsaRio.ucPromptLayout.InputListbox
{
    public partial class ucInputListboxData : XtraUserControl
    {
        /// <summary>
        /// Each method casts this to ITInputListbox, so an element of another type leaves the combo
        /// unset and no sub-editor shown.
        /// </summary>
        ITElement _Element;
        protected frmPromptLayout _ParentForm;
        protected ToolTipController _TTC;
        /// <summary>
        /// The editor now inside panelData, or null when nothing is hosted; SetUserControl replaces
        /// it.
        /// </summary>
        private ucPromptPropertiesBase ucData;

        public ucInputListboxData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These three values are passed unchanged to every sub-editor that SetUserControl creates.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;
            _TTC = TTC;

            ITInputListbox InputList = _Element as ITInputListbox;
        }

        private void ucInputListboxData_Load(object sender, EventArgs e)
        {
            // The combo items carry the enum values as their EditValue, which the cast in the
            // change handler relies on.
            cbDataSource.Properties.Items.AddEnum(typeof(ITInput.DataSources));

            ITInputListbox InputList = _Element as ITInputListbox;
            // The sub-editor is built before UpdateStatus, so the status pass can also refresh it.
            SetUserControl();

            UpdateStatus();
        }

        public void UpdateStatus()
        {
            ITInputListbox InputList = _Element as ITInputListbox;
            if (InputList != null)
            {
                cbDataSource.EditValue = InputList.DataSource.DesignValue;
            }

            bool bLocked = false;

            cbDataSource.Enabled = !bLocked;

            // This is null when the element is not a listbox input or its source has no matching
            // case.
            if (ucData != null)
            {
                ucData.UpdateStatus();
            }
        }

        private void cbDataSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ITInputListbox InputList = _Element as ITInputListbox;
                if (InputList != null)
                {
                    // The undo entry takes the old value before it is overwritten, and only when a
                    // main form exists.
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.RecordUndoProperty(InputList.DataSource, InputList.DataSource.DesignValue, cbDataSource.EditValue);

                    // If EditValue is not a DataSources value the cast throws, and the catch logs
                    // the error before the rebuild runs.
                    InputList.DataSource.DesignValue = (ITInput.DataSources)cbDataSource.EditValue;
                    SetUserControl();

                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        private void SetUserControl()
        {
            try
            {
                // All children of the panel are cleared first, so only the newly built editor is
                // shown.
                while (panelData.Controls.Count > 0)
                {
                    panelData.Controls.RemoveAt(0);
                }
                ucData = null;

                ITInputListbox InputList = _Element as ITInputListbox;
                if (InputList != null)
                {
                    // A source with no case leaves ucData null and the panel empty. Only the
                    // ValidationFile and CollectedData editors get an immediate UpdateStatus.
                    switch (InputList.DataSource.DesignValue)
                    {
                        case ITInput.DataSources.Static:
                            ucInputListboxDataStatic utP = new ucInputListboxDataStatic();
                            utP.Initialize(_Element, _ParentForm, _TTC);
                            ucData = utP;

                            _ParentForm.UpdateStatus();
                            break;

                        case ITInput.DataSources.ValidationFile:
                            ucInputListboxDataValidation utV = new ucInputListboxDataValidation();
                            utV.Initialize(_Element, _ParentForm, _TTC);
                            utV.UpdateStatus();

                            ucData = utV;
                            _ParentForm.UpdateStatus();
                            break;

                        case ITInput.DataSources.SQLQuery:
                            ucInputListboxDataSQL utSQL = new ucInputListboxDataSQL();
                            utSQL.Initialize(_Element, _ParentForm, _TTC);
                            ucData = utSQL;

                            _ParentForm.UpdateStatus();
                            break;

                        case ITInput.DataSources.CollectedData:
                            ucInputListboxDataCollected utCollected = new ucInputListboxDataCollected();
                            utCollected.Initialize(_Element, _ParentForm, _TTC);
                            utCollected.UpdateStatus();

                            ucData = utCollected;
                            _ParentForm.UpdateStatus();
                            break;
                    }

                    if (ucData != null)
                    {
                        // Fill docking makes the editor take the panel's anchored area, which
                        // grows with this control.
                        ucData.Dock = DockStyle.Fill;
                        panelData.Controls.Add(ucData);
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the panel may stay empty and ucData null.
                ErrorLogging.LogException(ex);
            }
        }
    }
}

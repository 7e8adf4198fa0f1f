/*
 * Hosts the data-source picker for an input grid element and swaps in one of four sub-panels below
 * it to match the chosen source. Initialize must run before the control loads, since Load,
 * UpdateStatus and the change handler all read the element and parent form it stores. A user pick
 * records an undo entry, writes the element's DataSource, rebuilds the sub-panel and marks the
 * document changed. UpdateStatus pushes the stored value back into the combo, then refreshes
 * whichever sub-panel is current.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using System;
using System.Windows.Forms;

namespace ValsaRio.ucPromptLayout.InputGridview
{
    public partial class ucInputGridviewData : XtraUserControl
    {
        /// <summary>
        /// Element being edited; every method reads it as ITInputGridview and skips the
        /// element-specific work when that cast yields null.
        /// </summary>
        ITElement _Element;
        protected frmPromptLayout _ParentForm;
        protected ToolTipController _TTC;
        /// <summary>
        /// Sub-panel currently shown in panelData, or null when none matches; SetUserControl
        /// replaces it and UpdateStatus forwards its refresh to it.
        /// </summary>
        private ucPromptPropertiesBase ucData;
        /// <summary>
        /// True while UpdateStatus writes the combo, so the change handler can tell a programmatic
        /// update from a user pick.
        /// </summary>
        private bool _bUpdatingStatus;

        public ucInputGridviewData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores its arguments; the tooltip controller is handed on to each sub-panel that
        /// SetUserControl creates.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;
            _TTC = TTC;

            ITInputGridview ValidationGrid = _Element as ITInputGridview;
        }

        private void ucInputGridviewData_Load(object sender, EventArgs e)
        {
            // Items must exist before UpdateStatus assigns EditValue, as the image combo selects
            // the item whose value equals it. SetUserControl runs before UpdateStatus so the
            // refresh cascade reaches the new sub-panel.
            cbDataSource.Properties.Items.AddEnum(typeof(ITInput.DataSources));

            ITInputGridview ValidationGrid = _Element as ITInputGridview;
            SetUserControl();

            UpdateStatus();
        }

        public void UpdateStatus()
        {
            ITInputGridview ValidationGrid = _Element as ITInputGridview;
            if (ValidationGrid != null)
            {
                _bUpdatingStatus = true;
                try
                {
                    // If this changes the selection, the handler runs with the flag set and takes
                    // its guarded branch.
                    cbDataSource.EditValue = ValidationGrid.DataSource.DesignValue;
                }
                finally
                {
                    // Reset in finally so a failing property read cannot leave later user picks
                    // ignored.
                    _bUpdatingStatus = false;
                }
            }

            bool bLocked = false;

            cbDataSource.Enabled = !bLocked;

            if (ucData != null)
            {
                ucData.UpdateStatus();
            }
        }

        private void cbDataSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bUpdatingStatus)
            {
                // An undo or redo changed the source: show its sub-panel, but record no edit.
                SetUserControl();
                return;
            }

            try
            {
                ITInputGridview ValidationGrid = _Element as ITInputGridview;
                if (ValidationGrid != null)
                {
                    // The undo entry takes the old DesignValue before the assignment below
                    // overwrites it; any exception here is logged by the catch and not rethrown.
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.RecordUndoProperty(ValidationGrid.DataSource, ValidationGrid.DataSource.DesignValue, cbDataSource.EditValue);

                    ValidationGrid.DataSource.DesignValue = (ITInput.DataSources)cbDataSource.EditValue;
                    // Rebuilt after the write, because SetUserControl picks the sub-panel from the
                    // stored DesignValue rather than from the combo.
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
                // Empties the panel one child at a time from the front; ucData is then cleared so
                // that, for a non-grid element or a source outside the four cases, the panel stays
                // empty and UpdateStatus skips the cascade.
                while (panelData.Controls.Count > 0)
                {
                    panelData.Controls.RemoveAt(0);
                }
                ucData = null;

                ITInputGridview ValidationGrid = _Element as ITInputGridview;
                if (ValidationGrid != null)
                {
                    // Each case creates the matching panel, initializes it with the stored
                    // element, form and tooltip controller, and asks the parent form to refresh
                    // its own status. Only the validation-file and collected-data panels get an
                    // UpdateStatus call before being shown.
                    switch (ValidationGrid.DataSource.DesignValue)
                    {
                        case ITInput.DataSources.Static:
                            ucInputGridviewDataStatic utP = new ucInputGridviewDataStatic();
                            utP.Initialize(_Element, _ParentForm, _TTC);
                            ucData = utP;

                            _ParentForm.UpdateStatus();
                            break;

                        case ITInput.DataSources.ValidationFile:
                            ucInputGridviewDataValidation utV = new ucInputGridviewDataValidation();
                            utV.Initialize(_Element, _ParentForm, _TTC);
                            utV.UpdateStatus();

                            ucData = utV;
                            _ParentForm.UpdateStatus();
                            break;

                        case ITInput.DataSources.SQLQuery:
                            ucInputGridviewDataSQL utSQL = new ucInputGridviewDataSQL();
                            utSQL.Initialize(_Element, _ParentForm, _TTC);
                            ucData = utSQL;

                            _ParentForm.UpdateStatus();
                            break;

                        case ITInput.DataSources.CollectedData:
                            ucInputGridviewDataCollected utCollected = new ucInputGridviewDataCollected();
                            utCollected.Initialize(_Element, _ParentForm, _TTC);
                            utCollected.UpdateStatus();

                            ucData = utCollected;
                            _ParentForm.UpdateStatus();
                            break;
                    }

                    if (ucData != null)
                    {
                        // Filling lets the sub-panel resize with panelData, which is anchored on
                        // all four sides.
                        ucData.Dock = DockStyle.Fill;
                        panelData.Controls.Add(ucData);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed; since the old children were removed first, the
                // panel can be left empty.
                ErrorLogging.LogException(ex);
            }
        }
    }
}

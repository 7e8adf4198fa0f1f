/*
 * Lets the user choose the data source of an ITInputListview element and hosts a sub-panel
 * matching that source. Initialize stores the element, parent form and tooltip controller, and
 * must run before Load, because Load and SetUserControl read them. Load fills the combo with the
 * DataSources values, builds the sub-panel and then copies the element's current source into the
 * combo. A user change records an undo step, writes the new source to the element, rebuilds the
 * sub-panel and marks the document changed. While UpdateStatus writes to the combo,
 * _UpdatingStatus makes the handler only rebuild the sub-panel.
 */
using System.Windows.Forms;

using EvneNex;
using EvneNex.Elements;
using System;

namespace ValsaRio.ucPromptLayout.InputListview {
    public partial class ucInputListviewData : DevExpress.XtraEditors.XtraUserControl {
        private ITElement _Element;
        protected frmPromptLayout _ParentForm;
        protected DevExpress.Utils.ToolTipController _TTC;
        /// <summary>
        /// The sub-panel now hosted in panelData; it is null when the element is not a listview or
        /// the source matches no case.
        /// </summary>
        private ucPromptPropertiesBase ucData;
        /// <summary>
        /// True only while UpdateStatus assigns the combo, so the change handler can tell that
        /// write apart from a user edit.
        /// </summary>
        private bool _UpdatingStatus;

        #region Initialization
        public ucInputListviewData() {
            InitializeComponent();
        }
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC) {
            _Element = Element;
            _ParentForm = ParentForm;
            _TTC = TTC;

            ITInputListview M = _Element as ITInputListview;
        }
        private void ucInputListviewData_Load(object sender, EventArgs e) {
            // AddEnum gives one item per DataSources value, so EditValue carries the enum value
            // that the change handler casts back.
            cbDataSource.Properties.Items.AddEnum(typeof(ITInput.DataSources));

            ITInputListview M = _Element as ITInputListview;
            SetUserControl();
            UpdateStatus();
        }

        public void UpdateStatus() {

            ITInputListview M = _Element as ITInputListview;
            if (M != null)
            {
                // The flag is cleared in finally, so a failed assignment cannot leave later user
                // edits treated as programmatic, with nothing recorded.
                _UpdatingStatus = true;
                try {
                    cbDataSource.EditValue = M.DataSource.DesignValue;
                } finally {
                    _UpdatingStatus = false;
                }
            }

            Boolean bLockedForEditing = false;

            cbDataSource.Enabled = (!bLockedForEditing);

            // Pass on to child users controls
            if (ucData != null) ucData.UpdateStatus();
        }
        #endregion

        #region Special Form Functions
        private void cbDataSource_SelectedIndexChanged(object sender, EventArgs e) {
            if (_UpdatingStatus) { SetUserControl(); return; }    // an undo or redo changed the source: show its sub-panel, record no edit
            try {
                ITInputListview M = _Element as ITInputListview;
                if (M != null) {
                    // The undo step is recorded before the assignment, so it still sees the old
                    // DesignValue beside the new EditValue.
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(M.DataSource, M.DataSource.DesignValue, cbDataSource.EditValue );
                    // The cast relies on the enum items from Load; if it throws, the catch below
                    // logs the error and the element keeps its old source.
                    M.DataSource.DesignValue = (ITInput.DataSources)(cbDataSource.EditValue);
                    SetUserControl();
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                }
            } catch (Exception M) {
                NorsaTec.ErrorLogging.LogException(M);
            }
        }
        private void SetUserControl() {
            try {
                while (panelData.Controls.Count > 0) panelData.Controls.RemoveAt(0);    // this so user controls can be refreshed later
                // Reset first, so a source with no matching case leaves no stale sub-panel for
                // UpdateStatus to forward to.
                ucData = null;

                ITInputListview M = _Element as ITInputListview;
                if (M != null) {
                    // Each known source gets a fresh sub-panel bound to the same element; any
                    // other value leaves panelData empty.
                    switch (M.DataSource.DesignValue) {
                        case ITInput.DataSources.Static:
                            ucInputListviewDataStatic UC_Static = new ucInputListviewDataStatic();
                            UC_Static.Initialize(_Element, _ParentForm, _TTC);
                            ucData = UC_Static;
                            // The parent form is refreshed after each swap, because the chosen
                            // source changes what it shows.
                            _ParentForm.UpdateStatus();
                            break;
                        case ITInput.DataSources.ValidationFile:
                            ucInputListviewDataValidation UC_Validation = new ucInputListviewDataValidation();
                            UC_Validation.Initialize(_Element, _ParentForm, _TTC);
                            UC_Validation.UpdateStatus();
                            ucData = UC_Validation;
                            _ParentForm.UpdateStatus();
                            break;
                        case ITInput.DataSources.SQLQuery:
                            ucInputListviewDataSQL UC_SQL = new ucInputListviewDataSQL();
                            UC_SQL.Initialize(_Element, _ParentForm, _TTC);
                            ucData = UC_SQL;
                            _ParentForm.UpdateStatus();
                            break;
                        case ITInput.DataSources.CollectedData:
                            ucInputListviewDataCollected UC_Field = new ucInputListviewDataCollected();
                            UC_Field.Initialize(_Element, _ParentForm, _TTC);
                            UC_Field.UpdateStatus();
                            ucData = UC_Field;
                            _ParentForm.UpdateStatus();
                            break;
                    }

                    if (ucData != null) {
                        // Fill docking makes the sub-panel follow panelData, which is anchored on
                        // all four sides.
                        ucData.Dock = DockStyle.Fill;
                        panelData.Controls.Add(ucData);
                    }
                }
            } catch (Exception M) {
                NorsaTec.ErrorLogging.LogException(M);
            }
        }
        #endregion
    }
}

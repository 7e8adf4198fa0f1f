/*
 * Edits the settings of a GPS input element: which GPS values are collected and which data field
 * or column header each one maps to. On Load, UpdateStatus copies the element's design values into
 * the check boxes and, depending on the program's download type, into either the combo boxes
 * (database) or the text boxes (comma-delimited text with header), hiding the other set.
 * FillFieldLists then queues a thread-pool worker that reads column names for the program's table
 * and passes each one to the combo lists on the UI thread through Invoke. Every change handler
 * records an undo entry on the main form, writes the new value into the element and sets the
 * change flag. The shared _bFormLoading flag makes those handlers return early while UpdateStatus
 * fills the controls.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValsaRio.Properties;
using NorsaTec;
using EvneNex;
using EvneNex.Prompts;
using ZalnoLor;
using ZalnoLor.DataCore;
using EvneNex.Elements;

namespace ValsaRio.ucPromptLayout.InputGPS
{
    public partial class ucInputGPSProperties : ucPromptPropertiesBase
    {
        /// <summary>
        /// The element, prompt and parent form go to the base class. InitializeComponent then
        /// creates the controls and attaches every handler below, so it has to run before Load
        /// fires.
        /// </summary>
        public ucInputGPSProperties(ITElement Element, ITPrompt Prompt, frmPromptLayout ParentForm)
            : base(Element, Prompt, ParentForm)
        {

            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }
        
        #region Event Handlers
        
        /// <summary>
        /// UpdateStatus runs before FillFieldLists, so the stored field names are on screen before
        /// the background worker starts rebuilding the combo item lists.
        /// </summary>
        private void ucInputGPSProperties_Load(object sender, EventArgs e)
        {
            // UpdateStatus sets and clears this flag itself, so it is already false again by the
            // time FillFieldLists runs. The assignment at the end of this method only repeats
            // that.
            _bFormLoading = true;
            ITInputGPS element = this._Element as ITInputGPS;
            UpdateStatus();
            FillFieldLists();
            _bFormLoading = false;
        }
        
        /// <summary>
        /// Refreshes every control from the element's design values. It is public and overridden,
        /// so it can be called again after the element changes, not only from Load.
        /// </summary>
        public override void UpdateStatus()
        {
            // The flag covers the whole refresh. Setting .Checked or .Text below raises
            // CheckedChanged or EditValueChanged, and each handler then returns without touching
            // the element, the undo list or the change flag.
            _bFormLoading = true;
            
            ITInputGPS element = this._Element as ITInputGPS;

            // If _Element is not an ITInputGPS, no values or visibility are loaded and the
            // controls keep what they had. Only the Enabled block below still runs.
            if (element != null)
            {
                tbElementName.Text = element.ElementName.DesignValue;
                chkCollectLongitude.Checked = element.CollectLongitude.DesignValue;
                chkCollectLatitude.Checked = element.CollectLatitude.DesignValue;
                chkCollectSpeed.Checked = element.CollectSpeed.DesignValue;
                chkCollectHeading.Checked = element.CollectHeading.DesignValue;
                chkCollectAltitude.Checked = element.CollectAltitude.DesignValue;
                chkCollectNumSatellites.Checked = element.CollectNumSatellites.DesignValue;

                // Which editor set is shown depends on the program-wide DownloadType. Database
                // shows the combos and the refresh button, TextFile with a header shows the
                // free-text boxes, and any other text format hides all mapping controls. Any other
                // download type leaves visibility as it was.
                if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.Database)
                {
                    lbFieldHeader.Text = Resources.ConfigureReceive_DatabaseField;
                    lbFieldHeader.Visible = true;
                    cbFieldHeaderLatitude.Visible = true;
                    cbFieldHeaderLongitude.Visible = true;
                    cbFieldHeaderSpeed.Visible = true;
                    cbFieldHeaderHeading.Visible = true;
                    cbFieldHeaderAltitude.Visible = true;
                    cbFieldHeaderNumSatellites.Visible = true;
                    tbFieldHeaderLatitude.Visible = false;
                    tbFieldHeaderLongitude.Visible = false;
                    tbFieldHeaderSpeed.Visible = false;
                    tbFieldHeaderHeading.Visible = false;
                    tbFieldHeaderAltitude.Visible = false;
                    tbFieldHeaderNumSatellites.Visible = false;
                    btnRefreshFields.Visible = true;

                    // The combos and the text boxes read and write the same six field properties.
                    // A name stored under one download type therefore appears in the other editor
                    // set when the type changes.
                    cbFieldHeaderLatitude.Text = element.LatitudeField.DesignValue;
                    cbFieldHeaderLongitude.Text = element.LongitudeField.DesignValue;
                    cbFieldHeaderSpeed.Text = element.SpeedField.DesignValue;
                    cbFieldHeaderHeading.Text = element.HeadingField.DesignValue;
                    cbFieldHeaderAltitude.Text = element.AltitudeField.DesignValue;
                    cbFieldHeaderNumSatellites.Text = element.NumSatellitesField.DesignValue;
                }
                else if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.TextFile)
                {
                    // Only CommaDelimitedWithHeader gets text boxes. The header names typed there
                    // go into the same field properties that the database combos use.
                    if (GlobalCore.Program.TextFileFormat.DesignValue == ITGlobalEnums.TextFileFormat.CommaDelimitedWithHeader)
                    {
                        lbFieldHeader.Text = Resources.ConfigureReceive_FieldHeader;
                        lbFieldHeader.Visible = true;
                        cbFieldHeaderLatitude.Visible = false;
                        cbFieldHeaderLongitude.Visible = false;
                        cbFieldHeaderSpeed.Visible = false;
                        cbFieldHeaderHeading.Visible = false;
                        cbFieldHeaderAltitude.Visible = false;
                        cbFieldHeaderNumSatellites.Visible = false;
                        tbFieldHeaderLatitude.Visible = true;
                        tbFieldHeaderLongitude.Visible = true;
                        tbFieldHeaderSpeed.Visible = true;
                        tbFieldHeaderHeading.Visible = true;
                        tbFieldHeaderAltitude.Visible = true;
                        tbFieldHeaderNumSatellites.Visible = true;
                        btnRefreshFields.Visible = false;

                        tbFieldHeaderLatitude.Text = element.LatitudeField.DesignValue;
                        tbFieldHeaderLongitude.Text = element.LongitudeField.DesignValue;
                        tbFieldHeaderSpeed.Text = element.SpeedField.DesignValue;
                        tbFieldHeaderHeading.Text = element.HeadingField.DesignValue;
                        tbFieldHeaderAltitude.Text = element.AltitudeField.DesignValue;
                        tbFieldHeaderNumSatellites.Text = element.NumSatellitesField.DesignValue;
                    }
                    else
                    {
                        // For other text formats the label, both editor sets and the refresh
                        // button are all hidden. The collect check boxes stay visible, and the
                        // stored field names are not changed.
                        lbFieldHeader.Visible = false;
                        cbFieldHeaderLatitude.Visible = false;
                        cbFieldHeaderLongitude.Visible = false;
                        cbFieldHeaderSpeed.Visible = false;
                        cbFieldHeaderHeading.Visible = false;
                        cbFieldHeaderAltitude.Visible = false;
                        cbFieldHeaderNumSatellites.Visible = false;
                        tbFieldHeaderLatitude.Visible = false;
                        tbFieldHeaderLongitude.Visible = false;
                        tbFieldHeaderSpeed.Visible = false;
                        tbFieldHeaderHeading.Visible = false;
                        tbFieldHeaderAltitude.Visible = false;
                        tbFieldHeaderNumSatellites.Visible = false;
                        btnRefreshFields.Visible = false;
                    }
                }
            }
            // bReadOnly is fixed at false here, so every combo and every text box ends up enabled,
            // whichever set is visible.
            bool bReadOnly = false;
            
            cbFieldHeaderLatitude.Enabled = !bReadOnly;
            cbFieldHeaderLongitude.Enabled = !bReadOnly;
            cbFieldHeaderSpeed.Enabled = !bReadOnly;
            cbFieldHeaderHeading.Enabled = !bReadOnly;
            cbFieldHeaderAltitude.Enabled = !bReadOnly;
            cbFieldHeaderNumSatellites.Enabled = !bReadOnly;
            tbFieldHeaderLatitude.Enabled = !bReadOnly;
            tbFieldHeaderLongitude.Enabled = !bReadOnly;
            tbFieldHeaderSpeed.Enabled = !bReadOnly;
            tbFieldHeaderHeading.Enabled = !bReadOnly;
            tbFieldHeaderAltitude.Enabled = !bReadOnly;
            tbFieldHeaderNumSatellites.Enabled = !bReadOnly;

			// Clearing the flag lets edits made by the user after this refresh flow through the
			// handlers into the element.
			_bFormLoading = false;
        }
        
        /// <summary>
        /// The refresh button stays disabled until FinishFieldCombos enables it again on the UI
        /// thread. This way a click cannot start a second worker while one is still filling the
        /// lists.
        /// </summary>
        private void FillFieldLists()
        {
            btnRefreshFields.Enabled = false;

            // The schema query runs on a thread-pool thread instead of the UI thread. The state
            // argument is null and the worker does not read it.
            ThreadPool.QueueUserWorkItem(new WaitCallback(FillFieldListsWorker), null);
        }

        /// <summary>
        /// Runs on a pool thread. Combo changes go only through ClearFieldCombos and
        /// AddFieldCombos, which marshal to the UI thread. FinishFieldCombos is reached on every
        /// path, including an exception and a download type other than Database.
        /// </summary>
        private void FillFieldListsWorker(object oParam)
        {
            try
            {
                // For any download type other than Database nothing is queried and the item lists
                // are left untouched. The button is still enabled again at the end.
                if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.Database)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // The lists are cleared before the blank item and the columns are added, so
                    // refreshing does not duplicate entries. For example, a table with columns A
                    // and B gives each combo the items "", A, B.
                    ClearFieldCombos();

                    AddFieldCombos("");

                    // The connection string is built in three steps. The program's database name
                    // is passed as the default for the MasterConnection lookup, that result is the
                    // default for the Download lookup, and the final value goes through
                    // DecryptDecodeConnectionString.
                    string strConnectionString = OverrideINI.GetOverrideINIParameter("Program", "MasterConnection", GlobalCore.Program.DatabaseName.DesignValue, GlobalCore.Program.sProgramFullPath);
                    strConnectionString = OverrideINI.GetOverrideINIParameter("Program", "Download", strConnectionString, GlobalCore.Program.sProgramFullPath);
                    strConnectionString = ValidationFiles.DecryptDecodeConnectionString(GlobalCore.Program, strConnectionString);

                    // An empty result skips the query, so each combo keeps just the blank item.
                    if (strConnectionString.Length > 0)
                    {
                        // The using block disposes the connection even when Open or GetSchema
                        // throws into the catch below.
                        using (ITConnection connection = new ITConnection(strConnectionString))
                        {
                            connection.Open();

                            // A four-slot restriction array in which only the third slot is set,
                            // to the program's table name. The other slots stay null, so the
                            // column listing is filtered only by that table name.
                            string[] restrictions = new string[4];
                            restrictions[2] = GlobalCore.Program.TableName.DesignValue;

                            DataTable schema = connection.GetSchema("Columns", restrictions);

                            // Each schema row gives its column_name, passed through SafeString, to
                            // all six combos. Each AddFieldCombos call is a separate blocking
                            // Invoke, so the items arrive in schema row order.
                            foreach (DataRow row in schema.Rows) {
                                AddFieldCombos(GlobalHelpers.SafeString(row["column_name"]));
                            }
                        }
                    }

                    Cursor.Current = Cursors.Default;
                }
            }
            catch
            {
                // Any failure in the INI lookups, decoding, connecting or the schema read lands
                // here. The cursor is reset, no message is shown, and the combos keep whatever
                // items were added before the failure.
                Cursor.Current = Cursors.Default;
            }

            // This call sits outside the try, so the refresh button is enabled again whether the
            // query succeeded, failed or was skipped.
            FinishFieldCombos();
        }

        /// <summary>
        /// Called from the worker, InvokeRequired is true. The method then calls itself
        /// synchronously on the UI thread through Invoke and returns, and that second call does the
        /// clearing.
        /// </summary>
        private void ClearFieldCombos()
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new ClearFieldCombosDelegate(this.ClearFieldCombos));
                return;
            }

            cbFieldHeaderLatitude.Properties.Items.Clear();
            cbFieldHeaderLongitude.Properties.Items.Clear();
            cbFieldHeaderSpeed.Properties.Items.Clear();
            cbFieldHeaderHeading.Properties.Items.Clear();
            cbFieldHeaderAltitude.Properties.Items.Clear();
            cbFieldHeaderNumSatellites.Properties.Items.Clear();
        }

        /// <summary>
        /// Uses the same marshal-and-return pattern, passing strItem in the object array. Invoke
        /// waits for the UI thread, so the worker adds one item at a time, in order.
        /// </summary>
        private void AddFieldCombos(string strItem)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new AddFieldCombosDelegate(this.AddFieldCombos), new object[] { strItem });
                return;
            }

            // The same string is added to all six lists, so the six combos always hold identical
            // items in the same order.
            cbFieldHeaderLatitude.Properties.Items.Add(strItem);
            cbFieldHeaderLongitude.Properties.Items.Add(strItem);
            cbFieldHeaderSpeed.Properties.Items.Add(strItem);
            cbFieldHeaderHeading.Properties.Items.Add(strItem);
            cbFieldHeaderAltitude.Properties.Items.Add(strItem);
            cbFieldHeaderNumSatellites.Properties.Items.Add(strItem);
        }

        /// <summary>
        /// The disposal check comes before Invoke. If the control is closed while the worker is
        /// still running, nothing is done here and Invoke is not called on the disposed control.
        /// </summary>
        private void FinishFieldCombos()
        {
            if (this.IsDisposed == false && this.Disposing == false)
            {
                if (this.InvokeRequired == true)
                {
                    this.Invoke(new FinishFieldCombosDelegate(this.FinishFieldCombos));
                    return;
                }

                // This is the only place the button is enabled again, which pairs with the disable
                // in FillFieldLists.
                btnRefreshFields.Enabled = true;
            }
        }

        /// <summary>
        /// A refresh repeats the whole load: clear the lists, add the blank item, then query the
        /// columns again.
        /// </summary>
        private void btnRefreshFields_Click(object sender, EventArgs e)
        {
            FillFieldLists();
        }

        /// <summary>
        /// Each check box handler follows the same order. It returns while loading, and records
        /// undo with the property, the old design value (read before the assignment) and the new
        /// checked state. Only then does it store the value and set the change flag. A null
        /// MainForm skips undo and the flag, but the value is still written.
        /// </summary>
        private void chkCollectLongitude_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputGPS element = this._Element as ITInputGPS;

            if (element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.CollectLongitude, element.CollectLongitude.DesignValue, chkCollectLongitude.Checked);

                element.CollectLongitude.DesignValue = chkCollectLongitude.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Same steps as the longitude handler, applied to CollectLatitude.
        /// </summary>
        private void chkCollectLatitude_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputGPS element = this._Element as ITInputGPS;

            if (element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.CollectLatitude, element.CollectLatitude.DesignValue, chkCollectLatitude.Checked);

                element.CollectLatitude.DesignValue = chkCollectLatitude.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Same steps as the longitude handler, applied to CollectSpeed.
        /// </summary>
        private void chkCollectSpeed_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputGPS element = this._Element as ITInputGPS;

            if (element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.CollectSpeed, element.CollectSpeed.DesignValue, chkCollectSpeed.Checked);

                element.CollectSpeed.DesignValue = chkCollectSpeed.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Same steps as the longitude handler, applied to CollectHeading.
        /// </summary>
        private void chkCollectHeading_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputGPS element = this._Element as ITInputGPS;

            if (element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.CollectHeading, element.CollectHeading.DesignValue, chkCollectHeading.Checked);

                element.CollectHeading.DesignValue = chkCollectHeading.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Same steps as the longitude handler, applied to CollectAltitude.
        /// </summary>
        private void chkCollectAltitude_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputGPS element = this._Element as ITInputGPS;

            if (element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.CollectAltitude, element.CollectAltitude.DesignValue, chkCollectAltitude.Checked);

                element.CollectAltitude.DesignValue = chkCollectAltitude.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Same steps as the longitude handler, applied to CollectNumSatellites.
        /// </summary>
        private void chkCollectNumSatellites_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputGPS element = this._Element as ITInputGPS;

            if (element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.CollectNumSatellites, element.CollectNumSatellites.DesignValue, chkCollectNumSatellites.Checked);

                element.CollectNumSatellites.DesignValue = chkCollectNumSatellites.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// The text box handlers store typed header names. This one writes LongitudeField, the same
        /// property the longitude combo writes. The undo entry gets the old value because
        /// DesignValue is read before it is replaced.
        /// </summary>
        private void tbFieldHeaderLongitude_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputGPS element = this._Element as ITInputGPS;

            if (element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.LongitudeField, element.LongitudeField.DesignValue, tbFieldHeaderLongitude.Text);

                element.LongitudeField.DesignValue = tbFieldHeaderLongitude.Text;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Text-box counterpart for LatitudeField, following the same undo, assign and change-flag
        /// order.
        /// </summary>
        private void tbFieldHeaderLatitude_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputGPS element = this._Element as ITInputGPS;

            if (element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.LatitudeField, element.LatitudeField.DesignValue, tbFieldHeaderLatitude.Text);

                element.LatitudeField.DesignValue = tbFieldHeaderLatitude.Text;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Text-box counterpart for SpeedField, following the same undo, assign and change-flag
        /// order.
        /// </summary>
        private void tbFieldHeaderSpeed_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputGPS element = this._Element as ITInputGPS;

            if (element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.SpeedField, element.SpeedField.DesignValue, tbFieldHeaderSpeed.Text);

                element.SpeedField.DesignValue = tbFieldHeaderSpeed.Text;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Text-box counterpart for HeadingField, following the same undo, assign and change-flag
        /// order.
        /// </summary>
        private void tbFieldHeaderHeading_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputGPS element = this._Element as ITInputGPS;

            if (element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.HeadingField, element.HeadingField.DesignValue, tbFieldHeaderHeading.Text);

                element.HeadingField.DesignValue = tbFieldHeaderHeading.Text;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Text-box counterpart for AltitudeField, following the same undo, assign and change-flag
        /// order.
        /// </summary>
        private void tbFieldHeaderAltitude_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputGPS element = this._Element as ITInputGPS;

            if (element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.AltitudeField, element.AltitudeField.DesignValue, tbFieldHeaderAltitude.Text);

                element.AltitudeField.DesignValue = tbFieldHeaderAltitude.Text;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Text-box counterpart for NumSatellitesField, following the same undo, assign and
        /// change-flag order.
        /// </summary>
        private void tbFieldHeaderNumSatellites_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputGPS element = this._Element as ITInputGPS;

            if (element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.NumSatellitesField, element.NumSatellitesField.DesignValue, tbFieldHeaderNumSatellites.Text);

                element.NumSatellitesField.DesignValue = tbFieldHeaderNumSatellites.Text;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// The combos use HideTextEditor, so their text changes only by picking a list item.
        /// Picking the leading blank item stores an empty string in LongitudeField, and that still
        /// records undo and sets the change flag.
        /// </summary>
        private void cbFieldHeaderLongitude_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputGPS element = this._Element as ITInputGPS;

            if (element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.LongitudeField, element.LongitudeField.DesignValue, cbFieldHeaderLongitude.Text);

                element.LongitudeField.DesignValue = cbFieldHeaderLongitude.Text;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Combo counterpart for LatitudeField. The blank item stores an empty field name.
        /// </summary>
        private void cbFieldHeaderLatitude_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputGPS element = this._Element as ITInputGPS;

            if (element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.LatitudeField, element.LatitudeField.DesignValue, cbFieldHeaderLatitude.Text);

                element.LatitudeField.DesignValue = cbFieldHeaderLatitude.Text;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Combo counterpart for SpeedField. The blank item stores an empty field name.
        /// </summary>
        private void cbFieldHeaderSpeed_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputGPS element = this._Element as ITInputGPS;

            if (element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.SpeedField, element.SpeedField.DesignValue, cbFieldHeaderSpeed.Text);

                element.SpeedField.DesignValue = cbFieldHeaderSpeed.Text;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Combo counterpart for HeadingField. The blank item stores an empty field name.
        /// </summary>
        private void cbFieldHeaderHeading_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputGPS element = this._Element as ITInputGPS;

            if (element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.HeadingField, element.HeadingField.DesignValue, cbFieldHeaderHeading.Text);

                element.HeadingField.DesignValue = cbFieldHeaderHeading.Text;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Combo counterpart for AltitudeField. The blank item stores an empty field name.
        /// </summary>
        private void cbFieldHeaderAltitude_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputGPS element = this._Element as ITInputGPS;

            if (element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.AltitudeField, element.AltitudeField.DesignValue, cbFieldHeaderAltitude.Text);

                element.AltitudeField.DesignValue = cbFieldHeaderAltitude.Text;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Combo counterpart for NumSatellitesField. The blank item stores an empty field name, and
        /// the undo entry again takes the value read before the assignment.
        /// </summary>
        private void cbFieldHeaderNumSatellites_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputGPS element = this._Element as ITInputGPS;

            if (element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.NumSatellitesField, element.NumSatellitesField.DesignValue, cbFieldHeaderNumSatellites.Text);

                element.NumSatellitesField.DesignValue = cbFieldHeaderNumSatellites.Text;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        #endregion
    }
}

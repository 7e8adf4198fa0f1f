/*
 * Edits the properties of a save-only input element. On load it gives MaxLen to the function
 * button, fills the controls through UpdateStatus, and starts a background fetch of database
 * column names for the field combo. While UpdateStatus is writing to the controls, the shared
 * _bFormLoading flag is set, so the EditValueChanged handlers ignore those changes and only user
 * edits reach the element. The worker thread reaches the combo and the refresh button only through
 * the Invoke-marshalled helpers, and FinishFieldCombos re-enables the refresh button when the
 * fetch ends.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Threading;
using DevExpress.XtraEditors;
using NorsaTec;
using ZalnoLor;
using ZalnoLor.DataCore;
using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;
using ValsaRio.Properties;

namespace ValsaRio.ucPromptLayout.InputSaveonly
{
    public partial class ucInputSaveonlyProperties : ucPromptPropertiesBase
    {
        
        public ucInputSaveonlyProperties(ITElement Element, ITPrompt Prompt, frmPromptLayout ParentForm)
            : base (Element, Prompt, ParentForm)
        {
            InitializeComponent();
        }

        private void ucInputSaveonlyProperties_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;

            ITInputSaveonly _Input = _Element as ITInputSaveonly;
            if (_Input != null)
	        {
                fnMaxLength.SetProperty(_Input.MaxLen);
	        }

            UpdateStatus();

            FillFieldLists();

            _bFormLoading = false;
        }

        public override void UpdateStatus()
        {

            _bFormLoading = true;

            ITInputSaveonly _Input = _Element as ITInputSaveonly;
            if (_Input != null)
	        {
                tbElementName.Text      = _Input.ElementName.DesignValue;

               // The field row depends on the program's download type. Database shows the combo,
               // which is a pick-only list, and the refresh button. A comma-delimited text file
               // with a header shows a free text box. Other text formats hide the row. The combo
               // and the text box share one location, so only one of them is visible at a time.
               // For any other download type the row's visibility is left as it was.
               if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.Database)
               {
                   this.lbFieldHeader.Text = Resources.ConfigureReceive_DatabaseField;
                   this.lbFieldHeader.Visible = true;
                   this.cbFieldHeader.Visible = true;
                   this.tbFieldHeader.Visible = false;
                   this.btnRefreshFields.Visible = true;
                   this.cbFieldHeader.Text = _Input.DBField.DesignValue;
               }
               else if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.TextFile)
               {
                   if (GlobalCore.Program.TextFileFormat.DesignValue == ITGlobalEnums.TextFileFormat.CommaDelimitedWithHeader)
                   {
                       this.lbFieldHeader.Text = Resources.ConfigureReceive_FieldHeader;
                       this.lbFieldHeader.Visible = true;
                       this.cbFieldHeader.Visible = false;
                       this.tbFieldHeader.Visible = true;
                       this.btnRefreshFields.Visible = false;
                       this.tbFieldHeader.Text = _Input.DBField.DesignValue;
                   }
                   else
                   {
                       this.lbFieldHeader.Visible = false;
                       this.cbFieldHeader.Visible = false;
                       this.tbFieldHeader.Visible = false;
                       this.btnRefreshFields.Visible = false;
                   }
               }

               fnMaxLength.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_Input.MaxLen);
               // The designer limits this spin to whole numbers from 0 to 999. Setting Value fires
               // spinMaxLength_EditValueChanged, which returns early because _bFormLoading is
               // still true.
               spinMaxLength.Value = _Input.MaxLen.DesignValue;
            }

            bool bIsQueryProcessor = false;

            spinMaxLength.Enabled = !bIsQueryProcessor;

            _bFormLoading = false;
        }

        /// <summary>
        /// The undo entry is recorded before the assignment so it captures the old DesignValue.
        /// Swapping these two steps would record the new value as both old and new. The cast to int
        /// is exact because the spin allows no fractions.
        /// </summary>
        private void spinMaxLength_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputSaveonly _Input = _Element as ITInputSaveonly;
            if (_Input != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(_Input.MaxLen,
                                                           _Input.MaxLen.DesignValue,
                                                           (int)spinMaxLength.Value);

                _Input.MaxLen.DesignValue = (int)spinMaxLength.Value;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor on MaxLen itself rather than on the spin's value.
        /// </summary>
        private void fnMaxLength_Click(object sender, EventArgs e)
        {
            ITInputSaveonly _Input = _Element as ITInputSaveonly;
            if (_Input != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(_Input.MaxLen, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// The rename dialog changes the element directly. tbElementName is read-only, so this
        /// handler is the only place that refreshes it, and only after OK.
        /// </summary>
        private void btnChangePromptName_Click(object sender, EventArgs e)
        {
            ITInputSaveonly _Input = _Element as ITInputSaveonly;

            if (_Input != null)
            {
                frmRenameElement frmRenameForm = new frmRenameElement(_Input);

                if (frmRenameForm.ShowDialog() == DialogResult.OK)
                {
                    tbElementName.Text = _Input.ElementName.DesignValue;
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// These delegates let the worker thread re-enter the combo helpers on the UI thread
        /// through Invoke.
        /// </summary>
        private delegate void AddFieldCombosDelegate(string strItem);
        private delegate void ClearFieldCombosDelegate();
        private delegate void FinishFieldCombosDelegate();

        private void FillFieldLists()
        {
            // Stays disabled until FinishFieldCombos runs, so a second fetch cannot start from the
            // button while one is queued or running.
            btnRefreshFields.Enabled = false;
            ThreadPool.QueueUserWorkItem(new WaitCallback(FillFieldListsWorker), null);
        }

        void FillFieldListsWorker(Object oParam)
        {
            try
            {
                if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.Database)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    ClearFieldCombos();
                    // The blank first entry lets the user choose no column. It is added even when
                    // the connection string ends up empty.
                    AddFieldCombos("");

                    // The connection string starts as DatabaseName. The INI value
                    // "MasterConnection" and then "Download" under "Program" can replace it, and
                    // the result is then decrypted and decoded.
                    string strConnectionString = OverrideINI.GetOverrideINIParameter("Program", "MasterConnection", GlobalCore.Program.DatabaseName.DesignValue, GlobalCore.Program.sProgramFullPath);
                    strConnectionString = OverrideINI.GetOverrideINIParameter("Program", "Download", strConnectionString, GlobalCore.Program.sProgramFullPath);
                    strConnectionString = ZalnoLor.ValidationFiles.DecryptDecodeConnectionString(GlobalCore.Program, strConnectionString);
                    if (strConnectionString.Length > 0)
                    {
                        using (ITConnection cn = new ITConnection(strConnectionString))
                        {
                            cn.Open();
                            // ADO.NET Columns restrictions are ordered catalog, schema, table and
                            // column, so only the table name filters the result.
                            string[] sCriteria = {null, null, GlobalCore.Program.TableName.DesignValue, null};
                            DataTable table = cn.GetSchema("Columns", sCriteria);
                            foreach (DataRow row in table.Rows)
                            {
                                AddFieldCombos(NorsaTec.GlobalHelpers.SafeString(row["column_name"]));
                            }
                        }
                    }

                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception)
            {
                // Any failure, including a bad connection or schema query, is swallowed. The list
                // keeps whatever items were added before the failure, and execution still reaches
                // FinishFieldCombos.
                Cursor.Current = Cursors.Default;
            }

            FinishFieldCombos();
        }

        private void ClearFieldCombos()
        {
            // Invoke blocks until the UI thread has run the call, so clears and adds happen in the
            // worker's order.
            if (this.InvokeRequired)
                this.Invoke(new ClearFieldCombosDelegate(ClearFieldCombos));
            else
                cbFieldHeader.Properties.Items.Clear();
        }

        private void AddFieldCombos(string strItem)
        {
            if (this.InvokeRequired)
                this.Invoke(new AddFieldCombosDelegate(AddFieldCombos), new object[] { strItem });
            else
                cbFieldHeader.Properties.Items.Add( strItem );
        }

        private void FinishFieldCombos()
        {
            // The control may have been closed while the worker ran. In that case the call is
            // skipped instead of invoking on a disposed control.
            if (this.IsDisposed == false && this.Disposing == false)
            {
                if (this.InvokeRequired)
                    this.Invoke(new FinishFieldCombosDelegate(FinishFieldCombos));
                else
                    btnRefreshFields.Enabled = true;
            }
        }

        private void btnRefreshFields_Click(object sender, EventArgs e)
        {
            FillFieldLists();
        }

        /// <summary>
        /// Every keystroke records an undo entry and writes the whole text into DBField.
        /// </summary>
        private void tbFieldHeader_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputSaveonly _Input = _Element as ITInputSaveonly;
            if (_Input != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(_Input.DBField,
                                                           _Input.DBField.DesignValue,
                                                           this.tbFieldHeader.Text);
                _Input.DBField.DesignValue = this.tbFieldHeader.Text;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Unlike the text box handler, this one writes DBField without recording an undo entry.
        /// </summary>
        private void cbFieldHeader_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputSaveonly _Input = _Element as ITInputSaveonly;
            if (_Input != null)
            {
                _Input.DBField.DesignValue = this.cbFieldHeader.Text;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

    }
}

/*
 * Shows the programs behind a set of autosave files as cards and lets the user recover one or
 * discard each. The constructor loads every autosave file into a program core and adds a row to
 * _Data when the program's last save path can be opened. The Load handler binds _Data to the grid.
 * Each card's button editor either records the chosen autosave file and its save path and closes
 * with OK, or deletes the autosave file and drops the row, closing with Cancel once none remain.
 * Callers read ProgramToRecover and OriginalPath after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using NorsaTec;
using System.IO;

namespace ValsaRio
{
    /// <summary>
    /// Summary description for frmAutosaveRecovery.
    /// </summary>
    public class frmAutosaveRecovery : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// One row per recoverable autosave file. It is filled in the constructor, bound to the
        /// grid in Load, and shrunk by Discard. The AutosaveFile column has no grid column bound to
        /// it, so it stays hidden and serves only as the key to the file on disk.
        /// </summary>
        DataTable _Data;

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.GridControl gcDocuments;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set only by the Recover button, so it stays empty after a Cancel result; OriginalPath
        /// follows the same rule.
        /// </summary>
        public string ProgramToRecover = string.Empty;
        public string OriginalPath = string.Empty;
        private DevExpress.XtraGrid.Views.Layout.LayoutView gvDocuments;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colFilename;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colProgramName;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colProgramDescr;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colLastSave;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colSavePath;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colRecover;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditRecover;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colFilename;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colProgramName;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colProgramDescr;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colLastSave;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;

        public frmAutosaveRecovery(string[] saAutosaveFiles)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Any failure while building the table is swallowed, leaving the form with whatever
            // rows were added before it.
            try
            {
                _Data = new DataTable("Data");
                _Data.Columns.Add("Filename", typeof(string));
                _Data.Columns.Add("SavePath", typeof(string));
                _Data.Columns.Add("ProgramName", typeof(string));
                _Data.Columns.Add("Description", typeof(string));
                _Data.Columns.Add("LastSave", typeof(string));
                _Data.Columns.Add("AutosaveFile", typeof(string));

                // Order of the input array is the order of the cards, minus files that
                // AddProgramDetails skips.
                foreach(string strFile in saAutosaveFiles)
                {
                    AddProgramDetails(strFile);
                }

                // When every file was skipped or the array was empty, the result is set to Cancel
                // before the form is shown, so there is nothing to choose from.
                if (_Data.Rows.Count <= 0)
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
            }
            catch
            {
            }
        }

        private void frmAutosaveRecovery_Load(object sender, EventArgs e)
        {
            this.gcDocuments.DataSource = _Data;
        }

        /// <summary>
        /// Adds at most one row for strFile. Nothing is added when Load returns false, when
        /// anything throws, or when the saved file cannot be opened; none of these cases is
        /// reported.
        /// </summary>
        private void AddProgramDetails(string strFile)
        {
            try
            {
                EvneNex.ITProgramCore itpTempProgram = new EvneNex.ITProgramCore();
                
                if(itpTempProgram.Load(strFile, true))
                {
                    try
                    {
                        // FileMode.Open with FileShare.None throws if the last save path is
                        // missing or already open elsewhere, and the inner catch then skips this
                        // file. As a result, only programs whose saved file exists and is free get
                        // a card. The lock is held only while the row is filled and is released by
                        // the using block.
                        using (FileStream fsLockProgram = new FileStream(itpTempProgram.LastSavePath.DesignValue, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                        {
                            DataRow DR = _Data.NewRow();
                            // Only the name part of the path is shown; for example,
                            // C:\Work\Part.prg gives Part.prg, while SavePath keeps the full path.
                            DR["Filename"] = System.IO.Path.GetFileName(itpTempProgram.LastSavePath.DesignValue);
                            DR["SavePath"] = itpTempProgram.LastSavePath.DesignValue;
                            DR["ProgramName"] = itpTempProgram.ProgramName.DesignValue;
                            DR["Description"] = itpTempProgram.ProgDescription.DesignValue;
                            // Stored as text, so the card shows whatever ToString produces and no
                            // date sorting is possible.
                            DR["LastSave"] = itpTempProgram.ITBLastSaveDT.DesignValue.ToString();
                            DR["AutosaveFile"] = strFile;
                            _Data.Rows.Add(DR);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Acts on the focused card, which is the card whose button was pressed. The button
        /// captions set in InitializeComponent, "Recover" and "Discard", must match the strings
        /// tested here, or the click does nothing.
        /// </summary>
        private void repositoryItemButtonEditRecover_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Views.Layout.LayoutView gvData = gcDocuments.FocusedView as DevExpress.XtraGrid.Views.Layout.LayoutView;
                if (gvData != null)
                {
                    int iCurrRowHandle = gvData.FocusedRowHandle;
                    if (iCurrRowHandle >= 0)
                    {
                        DataRow drCurrRow = gvData.GetDataRow(iCurrRowHandle);
                        if (drCurrRow != null)
                        {
                            if (e.Button.Caption == "Recover")
                            {
                                DataView dv = gvData.DataSource as DataView;
                                if (dv != null)
                                {
                                    DataTable dt = dv.Table;
                                    if (dt != null)
                                    {
                                        // Both values are read from the row before Close so the
                                        // caller can open the autosave file and know where it
                                        // belongs.
                                        this.ProgramToRecover = GlobalHelpers.SafeString(drCurrRow[("AutosaveFile")]);
                                        this.OriginalPath = GlobalHelpers.SafeString(drCurrRow[("SavePath")]);
                                        this.DialogResult = DialogResult.OK;
                                        this.Close();
                                    }
                                }
                            }
                            else if (e.Button.Caption == "Discard")
                            {
                                DataView dv = gvData.DataSource as DataView;
                                if (dv != null)
                                {
                                    DataTable dt = dv.Table;
                                    if (dt != null)
                                    {
                                        try
                                        {
                                            // Deletion failures are ignored and the row is still
                                            // removed. A file that could not be deleted therefore
                                            // just disappears from this list.
                                            System.IO.File.Delete(GlobalHelpers.SafeString(drCurrRow[("AutosaveFile")]));
                                        }
                                        catch
                                        {
                                        }
                                        dt.Rows.Remove(drCurrRow);

                                        // Discarding the last card ends the dialog with Cancel,
                                        // the same result as having no recoverable files.
                                        if (dt.Rows.Count <= 0)
                                        {
                                            this.DialogResult = DialogResult.Cancel;
                                            this.Close();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutosaveRecovery));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.gcDocuments = new DevExpress.XtraGrid.GridControl();
            this.gvDocuments = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.colFilename = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.colProgramName = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.colProgramDescr = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.colLastSave = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.colSavePath = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.colRecover = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemButtonEditRecover = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.layoutViewField_colFilename = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewField_colProgramName = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewField_colProgramDescr = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewField_colLastSave = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewField_layoutViewColumn1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewField_layoutViewColumn1_1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditRecover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colFilename)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colProgramName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colProgramDescr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colLastSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(194, 26);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "The following programs were recovered.\r\nSelect a program to open or discard:";
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.gcDocuments);
            this.groupControl1.Location = new System.Drawing.Point(12, 56);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(367, 287);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "Available Programs";
            // 
            // gcDocuments
            // 
            this.gcDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcDocuments.Location = new System.Drawing.Point(5, 24);
            this.gcDocuments.MainView = this.gvDocuments;
            this.gcDocuments.Name = "gcDocuments";
            this.gcDocuments.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEditRecover});
            this.gcDocuments.Size = new System.Drawing.Size(357, 258);
            this.gcDocuments.TabIndex = 0;
            this.gcDocuments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDocuments});
            // 
            // gvDocuments
            // 
            this.gvDocuments.CardCaptionFormat = "{2}";
            this.gvDocuments.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.colFilename,
            this.colProgramName,
            this.colProgramDescr,
            this.colLastSave,
            this.colSavePath,
            this.colRecover});
            this.gvDocuments.GridControl = this.gcDocuments;
            this.gvDocuments.Name = "gvDocuments";
            this.gvDocuments.OptionsCustomization.AllowFilter = false;
            this.gvDocuments.OptionsCustomization.AllowSort = false;
            this.gvDocuments.OptionsMultiRecordMode.StretchCardToViewWidth = true;
            this.gvDocuments.OptionsView.CardArrangeRule = DevExpress.XtraGrid.Views.Layout.LayoutCardArrangeRule.AllowPartialCards;
            this.gvDocuments.OptionsView.ShowCardExpandButton = false;
            this.gvDocuments.OptionsView.ShowHeaderPanel = false;
            this.gvDocuments.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.Column;
            this.gvDocuments.TemplateCard = this.layoutViewCard1;
            // 
            // colFilename
            // 
            this.colFilename.Caption = "Filename";
            this.colFilename.FieldName = "Filename";
            this.colFilename.LayoutViewField = this.layoutViewField_colFilename;
            this.colFilename.Name = "colFilename";
            this.colFilename.OptionsColumn.AllowEdit = false;
            // 
            // colProgramName
            // 
            this.colProgramName.Caption = "Program Name";
            this.colProgramName.FieldName = "ProgramName";
            this.colProgramName.LayoutViewField = this.layoutViewField_colProgramName;
            this.colProgramName.Name = "colProgramName";
            this.colProgramName.OptionsColumn.AllowEdit = false;
            // 
            // colProgramDescr
            // 
            this.colProgramDescr.Caption = "Description";
            this.colProgramDescr.FieldName = "Description";
            this.colProgramDescr.LayoutViewField = this.layoutViewField_colProgramDescr;
            this.colProgramDescr.Name = "colProgramDescr";
            this.colProgramDescr.OptionsColumn.AllowEdit = false;
            // 
            // colLastSave
            // 
            this.colLastSave.Caption = "Last Saved";
            this.colLastSave.FieldName = "LastSave";
            this.colLastSave.LayoutViewField = this.layoutViewField_colLastSave;
            this.colLastSave.Name = "colLastSave";
            this.colLastSave.OptionsColumn.AllowEdit = false;
            // 
            // colSavePath
            // 
            this.colSavePath.Caption = "Last Save Path";
            this.colSavePath.FieldName = "SavePath";
            this.colSavePath.LayoutViewField = this.layoutViewField_layoutViewColumn1;
            this.colSavePath.Name = "colSavePath";
            this.colSavePath.OptionsColumn.AllowEdit = false;
            // 
            // colRecover
            // 
            this.colRecover.Caption = "Action";
            this.colRecover.ColumnEdit = this.repositoryItemButtonEditRecover;
            this.colRecover.LayoutViewField = this.layoutViewField_layoutViewColumn1_1;
            this.colRecover.Name = "colRecover";
            // 
            // repositoryItemButtonEditRecover
            // 
            this.repositoryItemButtonEditRecover.AutoHeight = false;
            this.repositoryItemButtonEditRecover.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Recover", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(ValsaRio.Properties.Resources.AlwaysUploadYes_16)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Discard", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(ValsaRio.Properties.Resources.AlwaysUploadNo_16)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.repositoryItemButtonEditRecover.Name = "repositoryItemButtonEditRecover";
            this.repositoryItemButtonEditRecover.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEditRecover.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEditRecover_ButtonClick);
            // 
            // layoutViewCard1
            // 
            this.layoutViewCard1.CustomizationFormText = "TemplateCard";
            this.layoutViewCard1.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_colFilename,
            this.layoutViewField_colProgramName,
            this.layoutViewField_colProgramDescr,
            this.layoutViewField_colLastSave,
            this.layoutViewField_layoutViewColumn1,
            this.layoutViewField_layoutViewColumn1_1});
            this.layoutViewCard1.Name = "layoutViewCard1";
            this.layoutViewCard1.OptionsItemText.TextToControlDistance = 5;
            this.layoutViewCard1.Text = "TemplateCard";
            // 
            // layoutViewField_colFilename
            // 
            this.layoutViewField_colFilename.EditorPreferredWidth = 102;
            this.layoutViewField_colFilename.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_colFilename.Name = "layoutViewField_colFilename";
            this.layoutViewField_colFilename.Size = new System.Drawing.Size(187, 24);
            this.layoutViewField_colFilename.TextSize = new System.Drawing.Size(76, 13);
            // 
            // layoutViewField_colProgramName
            // 
            this.layoutViewField_colProgramName.EditorPreferredWidth = 102;
            this.layoutViewField_colProgramName.Location = new System.Drawing.Point(0, 24);
            this.layoutViewField_colProgramName.Name = "layoutViewField_colProgramName";
            this.layoutViewField_colProgramName.Size = new System.Drawing.Size(187, 24);
            this.layoutViewField_colProgramName.TextSize = new System.Drawing.Size(76, 13);
            // 
            // layoutViewField_colProgramDescr
            // 
            this.layoutViewField_colProgramDescr.EditorPreferredWidth = 102;
            this.layoutViewField_colProgramDescr.Location = new System.Drawing.Point(0, 48);
            this.layoutViewField_colProgramDescr.Name = "layoutViewField_colProgramDescr";
            this.layoutViewField_colProgramDescr.Size = new System.Drawing.Size(187, 24);
            this.layoutViewField_colProgramDescr.TextSize = new System.Drawing.Size(76, 13);
            // 
            // layoutViewField_colLastSave
            // 
            this.layoutViewField_colLastSave.EditorPreferredWidth = 102;
            this.layoutViewField_colLastSave.Location = new System.Drawing.Point(0, 72);
            this.layoutViewField_colLastSave.Name = "layoutViewField_colLastSave";
            this.layoutViewField_colLastSave.Size = new System.Drawing.Size(187, 24);
            this.layoutViewField_colLastSave.TextSize = new System.Drawing.Size(76, 13);
            // 
            // layoutViewField_layoutViewColumn1
            // 
            this.layoutViewField_layoutViewColumn1.EditorPreferredWidth = 102;
            this.layoutViewField_layoutViewColumn1.Location = new System.Drawing.Point(0, 96);
            this.layoutViewField_layoutViewColumn1.Name = "layoutViewField_layoutViewColumn1";
            this.layoutViewField_layoutViewColumn1.Size = new System.Drawing.Size(187, 24);
            this.layoutViewField_layoutViewColumn1.TextSize = new System.Drawing.Size(76, 13);
            // 
            // layoutViewField_layoutViewColumn1_1
            // 
            this.layoutViewField_layoutViewColumn1_1.EditorPreferredWidth = 102;
            this.layoutViewField_layoutViewColumn1_1.Location = new System.Drawing.Point(0, 120);
            this.layoutViewField_layoutViewColumn1_1.Name = "layoutViewField_layoutViewColumn1_1";
            this.layoutViewField_layoutViewColumn1_1.Size = new System.Drawing.Size(187, 27);
            this.layoutViewField_layoutViewColumn1_1.TextSize = new System.Drawing.Size(76, 13);
            // 
            // frmAutosaveRecovery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(391, 355);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.labelControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAutosaveRecovery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Program Recovery";
            this.Load += new System.EventHandler(this.frmAutosaveRecovery_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditRecover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colFilename)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colProgramName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colProgramDescr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colLastSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

/*
 * Shows a read-only grid of the collected-data database field mapping of the current program.
 * UpdateStatus builds an empty four-column string table, has GlobalCore.Program fill it, and binds
 * it to the grid. It runs on Load and, being an override of the MDI base form's method, can be
 * called again to refresh the view.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using NorsaTec;

namespace ValsaRio
{
    /// <summary>
    /// Summary description for frmCollectedDBFields.
    /// </summary>
    public class frmCollectedDBFields : ProgramDesignerMDIForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gcGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView gvData;
        private DevExpress.XtraGrid.Columns.GridColumn colPrompt;
        private DevExpress.XtraGrid.Columns.GridColumn colElement;
        private DevExpress.XtraGrid.Columns.GridColumn colDBField;
        private DevExpress.XtraGrid.Columns.GridColumn colFieldSize;

        public frmCollectedDBFields()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void frmCollectedDBFields_Load(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        /// <summary>
        /// A new table is built on every call and replaces the previous binding, so no rows carry
        /// over between refreshes. The column names must match the FieldName values of the grid
        /// columns, fldPrompt through fldFieldSize, or those columns stay blank.
        /// </summary>
        public override void UpdateStatus()
        {
            try
            {
                DataTable dtData = new DataTable("Data");
                dtData.Columns.Add("fldPrompt", typeof(string));
                dtData.Columns.Add("fldElement", typeof(string));
                dtData.Columns.Add("fldDBField", typeof(string));
                dtData.Columns.Add("fldFieldSize", typeof(string));

                GlobalCore.Program.GetCollectedDataDBFieldMapping(dtData);

                gcGrid.DataSource = dtData;
            }
            catch(Exception ex)
            {
                // The binding happens only after the fill succeeds, so on an error the grid keeps
                // showing the previous table and the exception is logged, not rethrown.
                ErrorLogging.LogException(ex);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCollectedDBFields));
            this.gcGrid = new DevExpress.XtraGrid.GridControl();
            this.gvData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPrompt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colElement = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDBField = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFieldSize = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gcGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            this.SuspendLayout();
            // 
            // gcGrid
            // 
            this.gcGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcGrid.Location = new System.Drawing.Point(12, 12);
            this.gcGrid.MainView = this.gvData;
            this.gcGrid.Name = "gcGrid";
            this.gcGrid.Size = new System.Drawing.Size(466, 381);
            this.gcGrid.TabIndex = 0;
            this.gcGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvData});
            // 
            // gvData
            // 
            this.gvData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPrompt,
            this.colElement,
            this.colDBField,
            this.colFieldSize});
            this.gvData.GridControl = this.gcGrid;
            this.gvData.Name = "gvData";
            this.gvData.OptionsBehavior.ReadOnly = true;
            this.gvData.OptionsCustomization.AllowFilter = false;
            this.gvData.OptionsCustomization.AllowGroup = false;
            this.gvData.OptionsMenu.EnableColumnMenu = false;
            this.gvData.OptionsMenu.EnableFooterMenu = false;
            this.gvData.OptionsView.ShowGroupPanel = false;
            // 
            // colPrompt
            // 
            this.colPrompt.Caption = "Prompt";
            this.colPrompt.FieldName = "fldPrompt";
            this.colPrompt.Name = "colPrompt";
            this.colPrompt.Visible = true;
            this.colPrompt.VisibleIndex = 0;
            // 
            // colElement
            // 
            this.colElement.Caption = "Element";
            this.colElement.FieldName = "fldElement";
            this.colElement.Name = "colElement";
            this.colElement.Visible = true;
            this.colElement.VisibleIndex = 1;
            // 
            // colDBField
            // 
            this.colDBField.Caption = "DB Field";
            this.colDBField.FieldName = "fldDBField";
            this.colDBField.Name = "colDBField";
            this.colDBField.Visible = true;
            this.colDBField.VisibleIndex = 2;
            // 
            // colFieldSize
            // 
            this.colFieldSize.Caption = "Field Size";
            this.colFieldSize.FieldName = "fldFieldSize";
            this.colFieldSize.Name = "colFieldSize";
            this.colFieldSize.Visible = true;
            this.colFieldSize.VisibleIndex = 3;
            // 
            // frmCollectedDBFields
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 405);
            this.Controls.Add(this.gcGrid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCollectedDBFields";
            this.Text = "Collected Data Database Fields";
            this.Load += new System.EventHandler(this.frmCollectedDBFields_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

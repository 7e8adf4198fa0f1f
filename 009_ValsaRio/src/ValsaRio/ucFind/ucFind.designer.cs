namespace ValsaRio.ucFind
{
    partial class ucFind
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnFind = new DevExpress.XtraEditors.SimpleButton();
            this.lvResults = new System.Windows.Forms.ListView();
            this.colLocation = ( (System.Windows.Forms.ColumnHeader)( new System.Windows.Forms.ColumnHeader() ) );
            this.colScript = ( (System.Windows.Forms.ColumnHeader)( new System.Windows.Forms.ColumnHeader() ) );
            this.colLine = ( (System.Windows.Forms.ColumnHeader)( new System.Windows.Forms.ColumnHeader() ) );
            this.colText = ( (System.Windows.Forms.ColumnHeader)( new System.Windows.Forms.ColumnHeader() ) );
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.cbFind = new DevExpress.XtraEditors.ComboBoxEdit();
            this.rbSearchOption = new DevExpress.XtraEditors.RadioGroup();
            this.lblNumber = new DevExpress.XtraEditors.LabelControl();
            ( (System.ComponentModel.ISupportInitialize)( this.groupControl1 ) ).BeginInit();
            this.groupControl1.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.cbFind.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.rbSearchOption.Properties ) ).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point( 20, 27 );
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size( 24, 13 );
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Find:";
            // 
            // btnFind
            // 
            this.btnFind.ImageOptions.Image = global::ValsaRio.Properties.Resources.Find_16;
            this.btnFind.Location = new System.Drawing.Point( 50, 105 );
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size( 60, 36 );
            this.btnFind.TabIndex = 3;
            this.btnFind.Text = "Find";
            this.btnFind.Click += new System.EventHandler( this.btnFind_Click );
            // 
            // lvResults
            // 
            this.lvResults.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.lvResults.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.colLocation,
            this.colScript,
            this.colLine,
            this.colText} );
            this.lvResults.FullRowSelect = true;
            this.lvResults.HideSelection = false;
            this.lvResults.Location = new System.Drawing.Point( 3, 159 );
            this.lvResults.Name = "lvResults";
            this.lvResults.Size = new System.Drawing.Size( 292, 99 );
            this.lvResults.TabIndex = 4;
            this.lvResults.UseCompatibleStateImageBehavior = false;
            this.lvResults.View = System.Windows.Forms.View.Details;
            this.lvResults.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler( this.lvResults_ColumnWidthChanged );
            this.lvResults.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler( this.lvResults_MouseDoubleClick );
            // 
            // colLocation
            // 
            this.colLocation.Text = "Location";
            this.colLocation.Width = 150;
            // 
            // colScript
            // 
            this.colScript.Text = "Script";
            this.colScript.Width = 125;
            // 
            // colLine
            // 
            this.colLine.Text = "Line";
            this.colLine.Width = 50;
            // 
            // colText
            // 
            this.colText.Text = "Text";
            this.colText.Width = 300;
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.groupControl1.Controls.Add( this.cbFind );
            this.groupControl1.Controls.Add( this.rbSearchOption );
            this.groupControl1.Controls.Add( this.labelControl1 );
            this.groupControl1.Controls.Add( this.btnFind );
            this.groupControl1.Location = new System.Drawing.Point( 3, 3 );
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size( 292, 150 );
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Search Options";
            // 
            // cbFind
            // 
            this.cbFind.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.cbFind.Location = new System.Drawing.Point( 50, 24 );
            this.cbFind.Name = "cbFind";
            this.cbFind.Properties.AutoComplete = false;
            this.cbFind.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)} );
            this.cbFind.Size = new System.Drawing.Size( 237, 20 );
            this.cbFind.TabIndex = 1;
            this.cbFind.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.cbFind_KeyPress );
            // 
            // rbSearchOption
            // 
            this.rbSearchOption.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.rbSearchOption.Location = new System.Drawing.Point( 50, 50 );
            this.rbSearchOption.Name = "rbSearchOption";
            this.rbSearchOption.Properties.Items.AddRange( new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Search Current Prompt Only"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Search Entire Program")} );
            this.rbSearchOption.Size = new System.Drawing.Size( 237, 49 );
            this.rbSearchOption.TabIndex = 2;
            // 
            // lblNumber
            // 
            this.lblNumber.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.lblNumber.Location = new System.Drawing.Point( 23, 264 );
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size( 24, 13 );
            this.lblNumber.TabIndex = 5;
            this.lblNumber.Text = "Find:";
            this.lblNumber.Visible = false;
            // 
            // ucFind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.lblNumber );
            this.Controls.Add( this.groupControl1 );
            this.Controls.Add( this.lvResults );
            this.Name = "ucFind";
            this.Size = new System.Drawing.Size( 298, 280 );
            this.Load += new System.EventHandler( this.ucFind_Load );
            ( (System.ComponentModel.ISupportInitialize)( this.groupControl1 ) ).EndInit();
            this.groupControl1.ResumeLayout( false );
            this.groupControl1.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.cbFind.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.rbSearchOption.Properties ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnFind;
        private System.Windows.Forms.ListView lvResults;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.RadioGroup rbSearchOption;
        private System.Windows.Forms.ColumnHeader colLocation;
        private System.Windows.Forms.ColumnHeader colScript;
        private DevExpress.XtraEditors.ComboBoxEdit cbFind;
        private System.Windows.Forms.ColumnHeader colLine;
        private System.Windows.Forms.ColumnHeader colText;
        private DevExpress.XtraEditors.LabelControl lblNumber;
    }
}

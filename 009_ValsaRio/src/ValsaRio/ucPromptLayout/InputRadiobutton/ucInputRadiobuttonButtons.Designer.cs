using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using ValsaRio.Properties;

namespace ValsaRio.ucPromptLayout.InputRadiobutton
{
    public partial class ucInputRadiobuttonButtons
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="bDisposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(bDisposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputRadiobuttonButtons));
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.grpButtonDetails = new DevExpress.XtraEditors.GroupControl();
            this.btnChangeButtonName = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbSelectedValue = new DevExpress.XtraEditors.TextEdit();
            this.tbElementName = new DevExpress.XtraEditors.TextEdit();
            this.fnSelectedValue = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tbPromptText = new DevExpress.XtraEditors.TextEdit();
            this.fnPromptText = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.lvButtons = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colText = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.tabDetails = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageRadioAppearance = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputRadiobuttonCheckboxAppearance = new ValsaRio.ucPromptLayout.InputRadiobutton.ucInputRadiobuttonCheckboxAppearance();
            this.xtraTabPagePushbuttonButton = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputRadioButtonPushbutton = new ValsaRio.ucPromptLayout.InputRadiobutton.ucInputRadioButtonPushbutton();
            this.xtraTabPagePushbuttonAppearance = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputRadiobuttonPushbuttonAppearance = new ValsaRio.ucPromptLayout.InputRadiobutton.ucInputRadiobuttonPushbuttonAppearance();
            this.xtraTabPagePushbuttonColors = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputRadiobuttonPushbuttonColors = new ValsaRio.ucPromptLayout.InputRadiobutton.ucInputRadiobuttonPushbuttonColors();
            this.xtraTabPagePosition = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementPosition = new ValsaRio.ucPromptLayout.ucElementPosition();
            this.xtraTabPageFont = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementFont = new ValsaRio.ucPromptLayout.ucElementFont();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpButtonDetails)).BeginInit();
            this.grpButtonDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSelectedValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPromptText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabDetails)).BeginInit();
            this.tabDetails.SuspendLayout();
            this.xtraTabPageRadioAppearance.SuspendLayout();
            this.xtraTabPagePushbuttonButton.SuspendLayout();
            this.xtraTabPagePushbuttonAppearance.SuspendLayout();
            this.xtraTabPagePushbuttonColors.SuspendLayout();
            this.xtraTabPagePosition.SuspendLayout();
            this.xtraTabPageFont.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.grpButtonDetails);
            this.groupControl2.Controls.Add(this.btnDelete);
            this.groupControl2.Controls.Add(this.btnAdd);
            this.groupControl2.Controls.Add(this.lvButtons);
            this.groupControl2.Location = new System.Drawing.Point(3, 3);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(486, 167);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "Buttons";
            // 
            // grpButtonDetails
            // 
            this.grpButtonDetails.Controls.Add(this.btnChangeButtonName);
            this.grpButtonDetails.Controls.Add(this.labelControl1);
            this.grpButtonDetails.Controls.Add(this.tbSelectedValue);
            this.grpButtonDetails.Controls.Add(this.tbElementName);
            this.grpButtonDetails.Controls.Add(this.fnSelectedValue);
            this.grpButtonDetails.Controls.Add(this.labelControl3);
            this.grpButtonDetails.Controls.Add(this.tbPromptText);
            this.grpButtonDetails.Controls.Add(this.fnPromptText);
            this.grpButtonDetails.Controls.Add(this.labelControl8);
            this.grpButtonDetails.Controls.Add(this.btnCancel);
            this.grpButtonDetails.Controls.Add(this.btnSave);
            this.grpButtonDetails.Location = new System.Drawing.Point(255, 24);
            this.grpButtonDetails.Name = "grpButtonDetails";
            this.grpButtonDetails.Size = new System.Drawing.Size(226, 133);
            this.grpButtonDetails.TabIndex = 6;
            this.grpButtonDetails.Text = "Button Details";
            // 
            // btnChangeButtonName
            // 
            this.btnChangeButtonName.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnChangeButtonName.Image = global::ValsaRio.Properties.Resources.Rename_16;
            this.btnChangeButtonName.Location = new System.Drawing.Point(201, 24);
            this.btnChangeButtonName.Name = "btnChangeButtonName";
            this.btnChangeButtonName.Size = new System.Drawing.Size(20, 16);
            this.btnChangeButtonName.TabIndex = 2;
            this.btnChangeButtonName.Text = ">";
            this.btnChangeButtonName.ToolTip = "Click to rename the prompt";
            this.btnChangeButtonName.Click += new System.EventHandler(this.btnChangeButtonName_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(14, 27);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(66, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Button Name:";
            // 
            // tbSelectedValue
            // 
            this.tbSelectedValue.Location = new System.Drawing.Point(99, 76);
            this.tbSelectedValue.Name = "tbSelectedValue";
            this.tbSelectedValue.Size = new System.Drawing.Size(94, 20);
            this.tbSelectedValue.TabIndex = 45;
            this.tbSelectedValue.EditValueChanged += new System.EventHandler(this.tbSelectedValue_EditValueChanged);
            // 
            // tbElementName
            // 
            this.tbElementName.Location = new System.Drawing.Point(99, 24);
            this.tbElementName.Name = "tbElementName";
            this.tbElementName.Properties.MaxLength = 100;
            this.tbElementName.Properties.ReadOnly = true;
            this.tbElementName.Size = new System.Drawing.Size(94, 20);
            this.tbElementName.TabIndex = 0;
            // 
            // fnSelectedValue
            // 
            this.fnSelectedValue.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnSelectedValue.ImageIndex = 0;
            this.fnSelectedValue.ImageList = this.ilFunction;
            this.fnSelectedValue.Location = new System.Drawing.Point(199, 76);
            this.fnSelectedValue.Name = "fnSelectedValue";
            this.fnSelectedValue.Size = new System.Drawing.Size(22, 20);
            this.fnSelectedValue.TabIndex = 44;
            this.fnSelectedValue.TabStop = false;
            this.fnSelectedValue.Click += new System.EventHandler(this.fnSelectedValue_Click);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(14, 79);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(74, 13);
            this.labelControl3.TabIndex = 43;
            this.labelControl3.Text = "Selected Value:";
            // 
            // tbPromptText
            // 
            this.tbPromptText.Location = new System.Drawing.Point(99, 50);
            this.tbPromptText.Name = "tbPromptText";
            this.tbPromptText.Size = new System.Drawing.Size(94, 20);
            this.tbPromptText.TabIndex = 42;
            this.tbPromptText.EditValueChanged += new System.EventHandler(this.tbPromptText_EditValueChanged);
            // 
            // fnPromptText
            // 
            this.fnPromptText.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnPromptText.ImageIndex = 0;
            this.fnPromptText.ImageList = this.ilFunction;
            this.fnPromptText.Location = new System.Drawing.Point(199, 50);
            this.fnPromptText.Name = "fnPromptText";
            this.fnPromptText.Size = new System.Drawing.Size(22, 20);
            this.fnPromptText.TabIndex = 41;
            this.fnPromptText.TabStop = false;
            this.fnPromptText.Click += new System.EventHandler(this.fnPromptText_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(14, 53);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(61, 13);
            this.labelControl8.TabIndex = 40;
            this.labelControl8.Text = "Button Text:";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(165, 102);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(56, 23);
            this.btnCancel.TabIndex = 39;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(99, 102);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(56, 23);
            this.btnSave.TabIndex = 38;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Image = global::ValsaRio.Properties.Resources.Delete_16;
            this.btnDelete.Location = new System.Drawing.Point(174, 134);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Image = global::ValsaRio.Properties.Resources.Add_16;
            this.btnAdd.Location = new System.Drawing.Point(5, 134);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lvButtons
            // 
            this.lvButtons.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colText,
            this.colValue});
            this.lvButtons.FullRowSelect = true;
            this.lvButtons.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvButtons.HideSelection = false;
            this.lvButtons.Location = new System.Drawing.Point(5, 24);
            this.lvButtons.MultiSelect = false;
            this.lvButtons.Name = "lvButtons";
            this.lvButtons.OwnerDraw = true;
            this.lvButtons.Size = new System.Drawing.Size(244, 104);
            this.lvButtons.TabIndex = 3;
            this.lvButtons.UseCompatibleStateImageBehavior = false;
            this.lvButtons.View = System.Windows.Forms.View.Details;
            this.lvButtons.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvButtons_DrawColumnHeader);
            this.lvButtons.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lvButtons_DrawItem);
            this.lvButtons.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lvButtons_DrawSubItem);
            this.lvButtons.SelectedIndexChanged += new System.EventHandler(this.lvButtons_SelectedIndexChanged);
            // 
            // colName
            // 
            this.colName.Text = "Button Name";
            this.colName.Width = 80;
            // 
            // colText
            // 
            this.colText.Text = "Button Text";
            this.colText.Width = 100;
            // 
            // colValue
            // 
            this.colValue.Text = "Value";
            this.colValue.Width = 40;
            // 
            // tabDetails
            // 
            this.tabDetails.Location = new System.Drawing.Point(3, 176);
            this.tabDetails.Name = "tabDetails";
            this.tabDetails.SelectedTabPage = this.xtraTabPageRadioAppearance;
            this.tabDetails.Size = new System.Drawing.Size(486, 335);
            this.tabDetails.TabIndex = 2;
            this.tabDetails.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageRadioAppearance,
            this.xtraTabPagePushbuttonButton,
            this.xtraTabPagePushbuttonAppearance,
            this.xtraTabPagePushbuttonColors,
            this.xtraTabPagePosition,
            this.xtraTabPageFont});
            // 
            // xtraTabPageRadioAppearance
            // 
            this.xtraTabPageRadioAppearance.Controls.Add(this.ucInputRadiobuttonCheckboxAppearance);
            this.xtraTabPageRadioAppearance.Name = "xtraTabPageRadioAppearance";
            this.xtraTabPageRadioAppearance.Size = new System.Drawing.Size(480, 307);
            this.xtraTabPageRadioAppearance.Text = "Appearance";
            // 
            // ucInputRadiobuttonCheckboxAppearance
            // 
            this.ucInputRadiobuttonCheckboxAppearance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputRadiobuttonCheckboxAppearance.Location = new System.Drawing.Point(0, 0);
            this.ucInputRadiobuttonCheckboxAppearance.Name = "ucInputRadiobuttonCheckboxAppearance";
            this.ucInputRadiobuttonCheckboxAppearance.Size = new System.Drawing.Size(480, 307);
            this.ucInputRadiobuttonCheckboxAppearance.TabIndex = 0;
            // 
            // xtraTabPagePushbuttonButton
            // 
            this.xtraTabPagePushbuttonButton.Controls.Add(this.ucInputRadioButtonPushbutton);
            this.xtraTabPagePushbuttonButton.Name = "xtraTabPagePushbuttonButton";
            this.xtraTabPagePushbuttonButton.Size = new System.Drawing.Size(480, 307);
            this.xtraTabPagePushbuttonButton.Text = "Pushbutton";
            // 
            // ucInputRadioButtonPushbutton
            // 
            this.ucInputRadioButtonPushbutton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputRadioButtonPushbutton.Location = new System.Drawing.Point(0, 0);
            this.ucInputRadioButtonPushbutton.Name = "ucInputRadioButtonPushbutton";
            this.ucInputRadioButtonPushbutton.Size = new System.Drawing.Size(480, 307);
            this.ucInputRadioButtonPushbutton.TabIndex = 0;
            // 
            // xtraTabPagePushbuttonAppearance
            // 
            this.xtraTabPagePushbuttonAppearance.Controls.Add(this.ucInputRadiobuttonPushbuttonAppearance);
            this.xtraTabPagePushbuttonAppearance.Name = "xtraTabPagePushbuttonAppearance";
            this.xtraTabPagePushbuttonAppearance.Size = new System.Drawing.Size(480, 307);
            this.xtraTabPagePushbuttonAppearance.Text = "Appearance";
            // 
            // ucInputRadiobuttonPushbuttonAppearance
            // 
            this.ucInputRadiobuttonPushbuttonAppearance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputRadiobuttonPushbuttonAppearance.Location = new System.Drawing.Point(0, 0);
            this.ucInputRadiobuttonPushbuttonAppearance.Name = "ucInputRadiobuttonPushbuttonAppearance";
            this.ucInputRadiobuttonPushbuttonAppearance.Size = new System.Drawing.Size(480, 307);
            this.ucInputRadiobuttonPushbuttonAppearance.TabIndex = 0;
            // 
            // xtraTabPagePushbuttonColors
            // 
            this.xtraTabPagePushbuttonColors.Controls.Add(this.ucInputRadiobuttonPushbuttonColors);
            this.xtraTabPagePushbuttonColors.Name = "xtraTabPagePushbuttonColors";
            this.xtraTabPagePushbuttonColors.Size = new System.Drawing.Size(480, 307);
            this.xtraTabPagePushbuttonColors.Text = "Colors";
            // 
            // ucInputRadiobuttonPushbuttonColors
            // 
            this.ucInputRadiobuttonPushbuttonColors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputRadiobuttonPushbuttonColors.Location = new System.Drawing.Point(0, 0);
            this.ucInputRadiobuttonPushbuttonColors.Name = "ucInputRadiobuttonPushbuttonColors";
            this.ucInputRadiobuttonPushbuttonColors.Size = new System.Drawing.Size(480, 307);
            this.ucInputRadiobuttonPushbuttonColors.TabIndex = 0;
            // 
            // xtraTabPagePosition
            // 
            this.xtraTabPagePosition.Controls.Add(this.ucElementPosition);
            this.xtraTabPagePosition.Name = "xtraTabPagePosition";
            this.xtraTabPagePosition.Size = new System.Drawing.Size(480, 307);
            this.xtraTabPagePosition.Text = "Position";
            // 
            // ucElementPosition
            // 
            this.ucElementPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucElementPosition.Location = new System.Drawing.Point(0, 0);
            this.ucElementPosition.Name = "ucElementPosition";
            this.ucElementPosition.Size = new System.Drawing.Size(480, 307);
            this.ucElementPosition.TabIndex = 0;
            // 
            // xtraTabPageFont
            // 
            this.xtraTabPageFont.Controls.Add(this.ucElementFont);
            this.xtraTabPageFont.Name = "xtraTabPageFont";
            this.xtraTabPageFont.Size = new System.Drawing.Size(480, 307);
            this.xtraTabPageFont.Text = "Font";
            // 
            // ucElementFont
            // 
            this.ucElementFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucElementFont.Location = new System.Drawing.Point(0, 0);
            this.ucElementFont.Name = "ucElementFont";
            this.ucElementFont.Size = new System.Drawing.Size(480, 307);
            this.ucElementFont.TabIndex = 6;
            // 
            // ucInputRadiobuttonButtons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabDetails);
            this.Controls.Add(this.groupControl2);
            this.Name = "ucInputRadiobuttonButtons";
            this.Size = new System.Drawing.Size(492, 513);
            this.Load += new System.EventHandler(this.ucInputRadiobuttonButtons_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpButtonDetails)).EndInit();
            this.grpButtonDetails.ResumeLayout(false);
            this.grpButtonDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSelectedValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPromptText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabDetails)).EndInit();
            this.tabDetails.ResumeLayout(false);
            this.xtraTabPageRadioAppearance.ResumeLayout(false);
            this.xtraTabPagePushbuttonButton.ResumeLayout(false);
            this.xtraTabPagePushbuttonAppearance.ResumeLayout(false);
            this.xtraTabPagePushbuttonColors.ResumeLayout(false);
            this.xtraTabPagePosition.ResumeLayout(false);
            this.xtraTabPageFont.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private System.Windows.Forms.ListView lvButtons;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colText;
        private System.Windows.Forms.ColumnHeader colValue;
        private DevExpress.XtraEditors.GroupControl grpButtonDetails;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.TextEdit tbPromptText;
        private PropertyScriptToolTipButton fnPromptText;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.TextEdit tbSelectedValue;
        private PropertyScriptToolTipButton fnSelectedValue;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton btnChangeButtonName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tbElementName;
        private DevExpress.XtraTab.XtraTabControl tabDetails;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageRadioAppearance;
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePushbuttonButton;
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePushbuttonAppearance;
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePushbuttonColors;
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePosition;
        private ucElementPosition ucElementPosition;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageFont;
        private ucElementFont ucElementFont;
        private ucInputRadiobuttonCheckboxAppearance ucInputRadiobuttonCheckboxAppearance;
        private ucInputRadioButtonPushbutton ucInputRadioButtonPushbutton;
        private ucInputRadiobuttonPushbuttonAppearance ucInputRadiobuttonPushbuttonAppearance;
        private ucInputRadiobuttonPushbuttonColors ucInputRadiobuttonPushbuttonColors;
    }
}

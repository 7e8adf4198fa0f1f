namespace ValsaRio.ucPromptLayout.InputListview
{
  partial class ucInputListviewFields
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.GroupControl groupControl1;
    private System.Windows.Forms.ListView lvFields;
    private System.Windows.Forms.ColumnHeader colField;
    private System.Windows.Forms.ImageList ilFunction;
    private DevExpress.XtraEditors.GroupControl grpFieldDetails;
    private DevExpress.XtraEditors.SimpleButton btnDelete;
    private DevExpress.XtraEditors.SimpleButton btnAdd;
    private DevExpress.XtraEditors.GroupControl groupControl4;
    private DevExpress.XtraEditors.SpinEdit spinWidth;
    private DevExpress.XtraEditors.SpinEdit spinHeight;
    private DevExpress.XtraEditors.SpinEdit spinTop;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.SpinEdit spinLeft;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private PropertyScriptToolTipButton fnWidth;
    private PropertyScriptToolTipButton fnHeight;
    private PropertyScriptToolTipButton fnTop;
    private PropertyScriptToolTipButton fnLeft;
    private DevExpress.XtraEditors.GroupControl groupControl6;
    private DevExpress.XtraEditors.CheckEdit chkImage;
    private DevExpress.XtraEditors.ComboBoxEdit cbField;
    private DevExpress.XtraEditors.GroupControl groupControl5;
    private PropertyScriptToolTipButton fnFontHeight;
    private PropertyScriptToolTipButton fnBold;
    private PropertyScriptToolTipButton fnFont;
    private DevExpress.XtraEditors.SpinEdit spinFontHeight;
    private DevExpress.XtraEditors.LabelControl labelControl8;
    private DevExpress.XtraEditors.CheckEdit chkBold;
    private DevExpress.XtraEditors.LabelControl labelControl9;
    private DevExpress.XtraEditors.FontEdit editFont;
    private DevExpress.XtraEditors.GroupControl groupControl7;
    private PropertyScriptToolTipButton fnTextDisabled;
    private DevExpress.XtraEditors.LabelControl labelControl10;
    private ZColorPickEdit colorTextDisabled;
    private PropertyScriptToolTipButton fnTextEnabled;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private ZColorPickEdit colorTextEnabled;
    private DevExpress.XtraEditors.RadioGroup rbUseValFileField;
    private PropertyScriptToolTipButton fnFixedText;
    private DevExpress.XtraEditors.TextEdit tbFixedText;
    private PropertyScriptToolTipButton fnItalic;
    private DevExpress.XtraEditors.CheckEdit chkItalic;
    private PropertyScriptToolTipButton fnTextSelected;
    private DevExpress.XtraEditors.LabelControl labelControl12;
    private ZColorPickEdit colorTextSelected;
    private DevExpress.XtraEditors.GroupControl groupControl2;
    private PropertyScriptToolTipButton fnBackgroundSelected;
    private DevExpress.XtraEditors.LabelControl labelControl7;
    private ZColorPickEdit colorBackgroundSelected;
    private PropertyScriptToolTipButton fnBackgroundDisabled;
    private DevExpress.XtraEditors.LabelControl labelControl11;
    private ZColorPickEdit colorBackgroundDisabled;
    private PropertyScriptToolTipButton fnBackgroundEnabled;
    private DevExpress.XtraEditors.LabelControl labelControl13;
    private ZColorPickEdit colorBackgroundEnabled;
    private DevExpress.XtraEditors.LabelControl labelControl15;
    private PropertyScriptToolTipButton fnTextAlignment;
    private DevExpress.XtraEditors.ImageComboBoxEdit cbTextAlignment;
    private DevExpress.XtraEditors.LabelControl labelControl14;
    private PropertyScriptToolTipButton btnFieldClickedEvent;
    private System.Windows.Forms.ImageList ilAlignment;
    private DevExpress.XtraEditors.SimpleButton btnMoveFieldDown;
    private DevExpress.XtraEditors.SimpleButton btnMoveFieldUp;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputListviewFields));
      this.ilFunction = new System.Windows.Forms.ImageList(this.components);
      this.grpFieldDetails = new DevExpress.XtraEditors.GroupControl();
      this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
      this.fnBackgroundSelected = new PropertyScriptToolTipButton();
      this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
      this.colorBackgroundSelected = new ZColorPickEdit();
      this.fnBackgroundDisabled = new PropertyScriptToolTipButton();
      this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
      this.colorBackgroundDisabled = new ZColorPickEdit();
      this.fnBackgroundEnabled = new PropertyScriptToolTipButton();
      this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
      this.colorBackgroundEnabled = new ZColorPickEdit();
      this.groupControl7 = new DevExpress.XtraEditors.GroupControl();
      this.fnTextSelected = new PropertyScriptToolTipButton();
      this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
      this.colorTextSelected = new ZColorPickEdit();
      this.fnTextDisabled = new PropertyScriptToolTipButton();
      this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
      this.colorTextDisabled = new ZColorPickEdit();
      this.fnTextEnabled = new PropertyScriptToolTipButton();
      this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
      this.colorTextEnabled = new ZColorPickEdit();
      this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
      this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
      this.fnTextAlignment = new PropertyScriptToolTipButton();
      this.fnItalic = new PropertyScriptToolTipButton();
      this.cbTextAlignment = new DevExpress.XtraEditors.ImageComboBoxEdit();
      this.ilAlignment = new System.Windows.Forms.ImageList(this.components);
      this.chkItalic = new DevExpress.XtraEditors.CheckEdit();
      this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
      this.fnFontHeight = new PropertyScriptToolTipButton();
      this.fnBold = new PropertyScriptToolTipButton();
      this.fnFont = new PropertyScriptToolTipButton();
      this.spinFontHeight = new DevExpress.XtraEditors.SpinEdit();
      this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
      this.chkBold = new DevExpress.XtraEditors.CheckEdit();
      this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
      this.editFont = new DevExpress.XtraEditors.FontEdit();
      this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
      this.btnFieldClickedEvent = new PropertyScriptToolTipButton();
      this.rbUseValFileField = new DevExpress.XtraEditors.RadioGroup();
      this.fnFixedText = new PropertyScriptToolTipButton();
      this.tbFixedText = new DevExpress.XtraEditors.TextEdit();
      this.chkImage = new DevExpress.XtraEditors.CheckEdit();
      this.cbField = new DevExpress.XtraEditors.ComboBoxEdit();
      this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
      this.fnWidth = new PropertyScriptToolTipButton();
      this.fnHeight = new PropertyScriptToolTipButton();
      this.fnTop = new PropertyScriptToolTipButton();
      this.fnLeft = new PropertyScriptToolTipButton();
      this.spinWidth = new DevExpress.XtraEditors.SpinEdit();
      this.spinHeight = new DevExpress.XtraEditors.SpinEdit();
      this.spinTop = new DevExpress.XtraEditors.SpinEdit();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.spinLeft = new DevExpress.XtraEditors.SpinEdit();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
      this.btnMoveFieldDown = new DevExpress.XtraEditors.SimpleButton();
      this.btnMoveFieldUp = new DevExpress.XtraEditors.SimpleButton();
      this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
      this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
      this.lvFields = new System.Windows.Forms.ListView();
      this.colField = new System.Windows.Forms.ColumnHeader();
      ((System.ComponentModel.ISupportInitialize)(this.grpFieldDetails)).BeginInit();
      this.grpFieldDetails.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
      this.groupControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundSelected.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundDisabled.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundEnabled.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
      this.groupControl7.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.colorTextSelected.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.colorTextDisabled.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.colorTextEnabled.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
      this.groupControl5.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbTextAlignment.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkItalic.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinFontHeight.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkBold.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.editFont.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
      this.groupControl6.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.rbUseValFileField.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbFixedText.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkImage.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbField.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
      this.groupControl4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.spinWidth.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinHeight.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinTop.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinLeft.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
      this.groupControl1.SuspendLayout();
      this.SuspendLayout();
      // 
      // ilFunction
      // 
      this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
      this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
      this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
      this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
      // 
      // grpFieldDetails
      // 
      this.grpFieldDetails.Controls.Add(this.groupControl2);
      this.grpFieldDetails.Controls.Add(this.groupControl7);
      this.grpFieldDetails.Controls.Add(this.groupControl5);
      this.grpFieldDetails.Location = new System.Drawing.Point(3, 175);
      this.grpFieldDetails.Name = "grpFieldDetails";
      this.grpFieldDetails.Size = new System.Drawing.Size(490, 280);
      this.grpFieldDetails.TabIndex = 2;
      this.grpFieldDetails.Text = "Field Details";
      // 
      // groupControl2
      // 
      this.groupControl2.Controls.Add(this.fnBackgroundSelected);
      this.groupControl2.Controls.Add(this.labelControl7);
      this.groupControl2.Controls.Add(this.colorBackgroundSelected);
      this.groupControl2.Controls.Add(this.fnBackgroundDisabled);
      this.groupControl2.Controls.Add(this.labelControl11);
      this.groupControl2.Controls.Add(this.colorBackgroundDisabled);
      this.groupControl2.Controls.Add(this.fnBackgroundEnabled);
      this.groupControl2.Controls.Add(this.labelControl13);
      this.groupControl2.Controls.Add(this.colorBackgroundEnabled);
      this.groupControl2.Location = new System.Drawing.Point(248, 166);
      this.groupControl2.Name = "groupControl2";
      this.groupControl2.Size = new System.Drawing.Size(237, 108);
      this.groupControl2.TabIndex = 42;
      this.groupControl2.Text = "Background Color";
      // 
      // fnBackgroundSelected
      // 
      this.fnBackgroundSelected.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.fnBackgroundSelected.ImageIndex = 0;
      this.fnBackgroundSelected.ImageList = this.ilFunction;
      this.fnBackgroundSelected.Location = new System.Drawing.Point(190, 53);
      this.fnBackgroundSelected.Name = "fnBackgroundSelected";
      this.fnBackgroundSelected.Size = new System.Drawing.Size(22, 20);
      this.fnBackgroundSelected.TabIndex = 24;
      this.fnBackgroundSelected.TabStop = false;
      this.fnBackgroundSelected.Click += new System.EventHandler(this.fnBackgroundSelected_Click);
      // 
      // labelControl7
      // 
      this.labelControl7.Location = new System.Drawing.Point(24, 56);
      this.labelControl7.Name = "labelControl7";
      this.labelControl7.Size = new System.Drawing.Size(45, 13);
      this.labelControl7.TabIndex = 23;
      this.labelControl7.Text = "Selected:";
      // 
      // colorBackgroundSelected
      // 
      this.colorBackgroundSelected.EditValue = System.Drawing.Color.Empty;
      this.colorBackgroundSelected.Location = new System.Drawing.Point(72, 53);
      this.colorBackgroundSelected.Name = "colorBackgroundSelected";
      this.colorBackgroundSelected.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.colorBackgroundSelected.Properties.ShowSystemColors = false;
      this.colorBackgroundSelected.Size = new System.Drawing.Size(112, 20);
      this.colorBackgroundSelected.TabIndex = 22;
      this.colorBackgroundSelected.EditValueChanged += new System.EventHandler(this.colorBackgroundSelected_EditValueChanged);
      // 
      // fnBackgroundDisabled
      // 
      this.fnBackgroundDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.fnBackgroundDisabled.ImageIndex = 0;
      this.fnBackgroundDisabled.ImageList = this.ilFunction;
      this.fnBackgroundDisabled.Location = new System.Drawing.Point(190, 79);
      this.fnBackgroundDisabled.Name = "fnBackgroundDisabled";
      this.fnBackgroundDisabled.Size = new System.Drawing.Size(22, 20);
      this.fnBackgroundDisabled.TabIndex = 21;
      this.fnBackgroundDisabled.TabStop = false;
      this.fnBackgroundDisabled.Click += new System.EventHandler(this.fnBackgroundDisabled_Click);
      // 
      // labelControl11
      // 
      this.labelControl11.Location = new System.Drawing.Point(24, 82);
      this.labelControl11.Name = "labelControl11";
      this.labelControl11.Size = new System.Drawing.Size(44, 13);
      this.labelControl11.TabIndex = 20;
      this.labelControl11.Text = "Disabled:";
      // 
      // colorBackgroundDisabled
      // 
      this.colorBackgroundDisabled.EditValue = System.Drawing.Color.Empty;
      this.colorBackgroundDisabled.Location = new System.Drawing.Point(72, 79);
      this.colorBackgroundDisabled.Name = "colorBackgroundDisabled";
      this.colorBackgroundDisabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.colorBackgroundDisabled.Properties.ShowSystemColors = false;
      this.colorBackgroundDisabled.Size = new System.Drawing.Size(112, 20);
      this.colorBackgroundDisabled.TabIndex = 19;
      this.colorBackgroundDisabled.EditValueChanged += new System.EventHandler(this.colorBackgroundDisabled_EditValueChanged);
      // 
      // fnBackgroundEnabled
      // 
      this.fnBackgroundEnabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.fnBackgroundEnabled.ImageIndex = 0;
      this.fnBackgroundEnabled.ImageList = this.ilFunction;
      this.fnBackgroundEnabled.Location = new System.Drawing.Point(190, 27);
      this.fnBackgroundEnabled.Name = "fnBackgroundEnabled";
      this.fnBackgroundEnabled.Size = new System.Drawing.Size(22, 20);
      this.fnBackgroundEnabled.TabIndex = 18;
      this.fnBackgroundEnabled.TabStop = false;
      this.fnBackgroundEnabled.Click += new System.EventHandler(this.fnBackgroundEnabled_Click);
      // 
      // labelControl13
      // 
      this.labelControl13.Location = new System.Drawing.Point(24, 30);
      this.labelControl13.Name = "labelControl13";
      this.labelControl13.Size = new System.Drawing.Size(42, 13);
      this.labelControl13.TabIndex = 17;
      this.labelControl13.Text = "Enabled:";
      // 
      // colorBackgroundEnabled
      // 
      this.colorBackgroundEnabled.EditValue = System.Drawing.Color.Empty;
      this.colorBackgroundEnabled.Location = new System.Drawing.Point(72, 27);
      this.colorBackgroundEnabled.Name = "colorBackgroundEnabled";
      this.colorBackgroundEnabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.colorBackgroundEnabled.Properties.ShowSystemColors = false;
      this.colorBackgroundEnabled.Size = new System.Drawing.Size(112, 20);
      this.colorBackgroundEnabled.TabIndex = 16;
      this.colorBackgroundEnabled.EditValueChanged += new System.EventHandler(this.colorBackgroundEnabled_EditValueChanged);
      // 
      // groupControl7
      // 
      this.groupControl7.Controls.Add(this.fnTextSelected);
      this.groupControl7.Controls.Add(this.labelControl12);
      this.groupControl7.Controls.Add(this.colorTextSelected);
      this.groupControl7.Controls.Add(this.fnTextDisabled);
      this.groupControl7.Controls.Add(this.labelControl10);
      this.groupControl7.Controls.Add(this.colorTextDisabled);
      this.groupControl7.Controls.Add(this.fnTextEnabled);
      this.groupControl7.Controls.Add(this.labelControl5);
      this.groupControl7.Controls.Add(this.colorTextEnabled);
      this.groupControl7.Location = new System.Drawing.Point(5, 166);
      this.groupControl7.Name = "groupControl7";
      this.groupControl7.Size = new System.Drawing.Size(237, 108);
      this.groupControl7.TabIndex = 41;
      this.groupControl7.Text = "Text Color";
      // 
      // fnTextSelected
      // 
      this.fnTextSelected.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.fnTextSelected.ImageIndex = 0;
      this.fnTextSelected.ImageList = this.ilFunction;
      this.fnTextSelected.Location = new System.Drawing.Point(190, 53);
      this.fnTextSelected.Name = "fnTextSelected";
      this.fnTextSelected.Size = new System.Drawing.Size(22, 20);
      this.fnTextSelected.TabIndex = 24;
      this.fnTextSelected.TabStop = false;
      this.fnTextSelected.Click += new System.EventHandler(this.fnTextSelected_Click);
      // 
      // labelControl12
      // 
      this.labelControl12.Location = new System.Drawing.Point(24, 56);
      this.labelControl12.Name = "labelControl12";
      this.labelControl12.Size = new System.Drawing.Size(45, 13);
      this.labelControl12.TabIndex = 23;
      this.labelControl12.Text = "Selected:";
      // 
      // colorTextSelected
      // 
      this.colorTextSelected.EditValue = System.Drawing.Color.Empty;
      this.colorTextSelected.Location = new System.Drawing.Point(72, 53);
      this.colorTextSelected.Name = "colorTextSelected";
      this.colorTextSelected.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.colorTextSelected.Properties.ShowSystemColors = false;
      this.colorTextSelected.Size = new System.Drawing.Size(112, 20);
      this.colorTextSelected.TabIndex = 22;
      this.colorTextSelected.EditValueChanged += new System.EventHandler(this.colorTextSelected_EditValueChanged);
      // 
      // fnTextDisabled
      // 
      this.fnTextDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.fnTextDisabled.ImageIndex = 0;
      this.fnTextDisabled.ImageList = this.ilFunction;
      this.fnTextDisabled.Location = new System.Drawing.Point(190, 79);
      this.fnTextDisabled.Name = "fnTextDisabled";
      this.fnTextDisabled.Size = new System.Drawing.Size(22, 20);
      this.fnTextDisabled.TabIndex = 21;
      this.fnTextDisabled.TabStop = false;
      this.fnTextDisabled.Click += new System.EventHandler(this.fnTextDisabled_Click);
      // 
      // labelControl10
      // 
      this.labelControl10.Location = new System.Drawing.Point(24, 82);
      this.labelControl10.Name = "labelControl10";
      this.labelControl10.Size = new System.Drawing.Size(44, 13);
      this.labelControl10.TabIndex = 20;
      this.labelControl10.Text = "Disabled:";
      // 
      // colorTextDisabled
      // 
      this.colorTextDisabled.EditValue = System.Drawing.Color.Empty;
      this.colorTextDisabled.Location = new System.Drawing.Point(72, 79);
      this.colorTextDisabled.Name = "colorTextDisabled";
      this.colorTextDisabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.colorTextDisabled.Properties.ShowSystemColors = false;
      this.colorTextDisabled.Size = new System.Drawing.Size(112, 20);
      this.colorTextDisabled.TabIndex = 19;
      this.colorTextDisabled.EditValueChanged += new System.EventHandler(this.colorTextDisabled_EditValueChanged);
      // 
      // fnTextEnabled
      // 
      this.fnTextEnabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.fnTextEnabled.ImageIndex = 0;
      this.fnTextEnabled.ImageList = this.ilFunction;
      this.fnTextEnabled.Location = new System.Drawing.Point(190, 27);
      this.fnTextEnabled.Name = "fnTextEnabled";
      this.fnTextEnabled.Size = new System.Drawing.Size(22, 20);
      this.fnTextEnabled.TabIndex = 18;
      this.fnTextEnabled.TabStop = false;
      this.fnTextEnabled.Click += new System.EventHandler(this.fnTextEnabled_Click);
      // 
      // labelControl5
      // 
      this.labelControl5.Location = new System.Drawing.Point(24, 30);
      this.labelControl5.Name = "labelControl5";
      this.labelControl5.Size = new System.Drawing.Size(42, 13);
      this.labelControl5.TabIndex = 17;
      this.labelControl5.Text = "Enabled:";
      // 
      // colorTextEnabled
      // 
      this.colorTextEnabled.EditValue = System.Drawing.Color.Empty;
      this.colorTextEnabled.Location = new System.Drawing.Point(72, 27);
      this.colorTextEnabled.Name = "colorTextEnabled";
      this.colorTextEnabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.colorTextEnabled.Properties.ShowSystemColors = false;
      this.colorTextEnabled.Size = new System.Drawing.Size(112, 20);
      this.colorTextEnabled.TabIndex = 16;
      this.colorTextEnabled.EditValueChanged += new System.EventHandler(this.colorTextEnabled_EditValueChanged);
      // 
      // groupControl5
      // 
      this.groupControl5.Controls.Add(this.labelControl15);
      this.groupControl5.Controls.Add(this.fnTextAlignment);
      this.groupControl5.Controls.Add(this.fnItalic);
      this.groupControl5.Controls.Add(this.cbTextAlignment);
      this.groupControl5.Controls.Add(this.chkItalic);
      this.groupControl5.Controls.Add(this.labelControl14);
      this.groupControl5.Controls.Add(this.fnFontHeight);
      this.groupControl5.Controls.Add(this.fnBold);
      this.groupControl5.Controls.Add(this.fnFont);
      this.groupControl5.Controls.Add(this.spinFontHeight);
      this.groupControl5.Controls.Add(this.labelControl8);
      this.groupControl5.Controls.Add(this.chkBold);
      this.groupControl5.Controls.Add(this.labelControl9);
      this.groupControl5.Controls.Add(this.editFont);
      this.groupControl5.Location = new System.Drawing.Point(5, 24);
      this.groupControl5.Name = "groupControl5";
      this.groupControl5.Size = new System.Drawing.Size(237, 136);
      this.groupControl5.TabIndex = 39;
      this.groupControl5.Text = "Font";
      // 
      // labelControl15
      // 
      this.labelControl15.Location = new System.Drawing.Point(6, 56);
      this.labelControl15.Name = "labelControl15";
      this.labelControl15.Size = new System.Drawing.Size(52, 13);
      this.labelControl15.TabIndex = 57;
      this.labelControl15.Text = "Attributes:";
      // 
      // fnTextAlignment
      // 
      this.fnTextAlignment.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.fnTextAlignment.ImageIndex = 0;
      this.fnTextAlignment.ImageList = this.ilFunction;
      this.fnTextAlignment.Location = new System.Drawing.Point(210, 105);
      this.fnTextAlignment.Name = "fnTextAlignment";
      this.fnTextAlignment.Size = new System.Drawing.Size(22, 20);
      this.fnTextAlignment.TabIndex = 45;
      this.fnTextAlignment.TabStop = false;
      this.fnTextAlignment.Click += new System.EventHandler(this.fnTextAlignment_Click);
      // 
      // fnItalic
      // 
      this.fnItalic.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.fnItalic.ImageIndex = 0;
      this.fnItalic.ImageList = this.ilFunction;
      this.fnItalic.Location = new System.Drawing.Point(210, 53);
      this.fnItalic.Name = "fnItalic";
      this.fnItalic.Size = new System.Drawing.Size(22, 20);
      this.fnItalic.TabIndex = 56;
      this.fnItalic.TabStop = false;
      this.fnItalic.Click += new System.EventHandler(this.fnItalic_Click);
      // 
      // cbTextAlignment
      // 
      this.cbTextAlignment.Location = new System.Drawing.Point(63, 105);
      this.cbTextAlignment.Name = "cbTextAlignment";
      this.cbTextAlignment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.cbTextAlignment.Properties.SmallImages = this.ilAlignment;
      this.cbTextAlignment.Size = new System.Drawing.Size(141, 20);
      this.cbTextAlignment.TabIndex = 44;
      this.cbTextAlignment.SelectedIndexChanged += new System.EventHandler(this.cbTextAlignment_SelectedIndexChanged);
      // 
      // ilAlignment
      // 
      this.ilAlignment.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAlignment.ImageStream")));
      this.ilAlignment.TransparentColor = System.Drawing.Color.Transparent;
      this.ilAlignment.Images.SetKeyName(0, "ButtonAlignment_TopLeft.png");
      this.ilAlignment.Images.SetKeyName(1, "ButtonAlignment_TopCenter.png");
      this.ilAlignment.Images.SetKeyName(2, "ButtonAlignment_TopRight.png");
      this.ilAlignment.Images.SetKeyName(3, "ButtonAlignment_MiddleLeft.png");
      this.ilAlignment.Images.SetKeyName(4, "ButtonAlignment_Center.png");
      this.ilAlignment.Images.SetKeyName(5, "ButtonAlignment_MiddleRight.png");
      this.ilAlignment.Images.SetKeyName(6, "ButtonAlignment_BottomLeft.png");
      this.ilAlignment.Images.SetKeyName(7, "ButtonAlignment_BottomCenter.png");
      this.ilAlignment.Images.SetKeyName(8, "ButtonAlignment_BottomRight.png");
      // 
      // chkItalic
      // 
      this.chkItalic.Location = new System.Drawing.Point(159, 53);
      this.chkItalic.Name = "chkItalic";
      this.chkItalic.Properties.Caption = "Italic";
      this.chkItalic.Size = new System.Drawing.Size(52, 19);
      this.chkItalic.TabIndex = 55;
      this.chkItalic.CheckedChanged += new System.EventHandler(this.chkItalic_CheckedChanged);
      // 
      // labelControl14
      // 
      this.labelControl14.Location = new System.Drawing.Point(6, 108);
      this.labelControl14.Name = "labelControl14";
      this.labelControl14.Size = new System.Drawing.Size(51, 13);
      this.labelControl14.TabIndex = 43;
      this.labelControl14.Text = "Alignment:";
      // 
      // fnFontHeight
      // 
      this.fnFontHeight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.fnFontHeight.ImageIndex = 0;
      this.fnFontHeight.ImageList = this.ilFunction;
      this.fnFontHeight.Location = new System.Drawing.Point(110, 79);
      this.fnFontHeight.Name = "fnFontHeight";
      this.fnFontHeight.Size = new System.Drawing.Size(22, 20);
      this.fnFontHeight.TabIndex = 54;
      this.fnFontHeight.TabStop = false;
      this.fnFontHeight.Click += new System.EventHandler(this.fnFontHeight_Click);
      // 
      // fnBold
      // 
      this.fnBold.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.fnBold.ImageIndex = 0;
      this.fnBold.ImageList = this.ilFunction;
      this.fnBold.Location = new System.Drawing.Point(110, 53);
      this.fnBold.Name = "fnBold";
      this.fnBold.Size = new System.Drawing.Size(22, 20);
      this.fnBold.TabIndex = 53;
      this.fnBold.TabStop = false;
      this.fnBold.Click += new System.EventHandler(this.fnBold_Click);
      // 
      // fnFont
      // 
      this.fnFont.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.fnFont.ImageIndex = 0;
      this.fnFont.ImageList = this.ilFunction;
      this.fnFont.Location = new System.Drawing.Point(210, 27);
      this.fnFont.Name = "fnFont";
      this.fnFont.Size = new System.Drawing.Size(22, 20);
      this.fnFont.TabIndex = 52;
      this.fnFont.TabStop = false;
      this.fnFont.Click += new System.EventHandler(this.fnFont_Click);
      // 
      // spinFontHeight
      // 
      this.spinFontHeight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinFontHeight.Location = new System.Drawing.Point(63, 78);
      this.spinFontHeight.Name = "spinFontHeight";
      this.spinFontHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spinFontHeight.Properties.IsFloatValue = false;
      this.spinFontHeight.Properties.Mask.EditMask = "##0";
      this.spinFontHeight.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
      this.spinFontHeight.Size = new System.Drawing.Size(41, 20);
      this.spinFontHeight.TabIndex = 51;
      this.spinFontHeight.EditValueChanged += new System.EventHandler(this.spinFontHeight_EditValueChanged);
      // 
      // labelControl8
      // 
      this.labelControl8.Location = new System.Drawing.Point(6, 81);
      this.labelControl8.Name = "labelControl8";
      this.labelControl8.Size = new System.Drawing.Size(35, 13);
      this.labelControl8.TabIndex = 50;
      this.labelControl8.Text = "Height:";
      // 
      // chkBold
      // 
      this.chkBold.Location = new System.Drawing.Point(61, 53);
      this.chkBold.Name = "chkBold";
      this.chkBold.Properties.Caption = "Bold";
      this.chkBold.Size = new System.Drawing.Size(47, 19);
      this.chkBold.TabIndex = 49;
      this.chkBold.CheckedChanged += new System.EventHandler(this.chkBold_CheckedChanged);
      // 
      // labelControl9
      // 
      this.labelControl9.Location = new System.Drawing.Point(6, 30);
      this.labelControl9.Name = "labelControl9";
      this.labelControl9.Size = new System.Drawing.Size(26, 13);
      this.labelControl9.TabIndex = 48;
      this.labelControl9.Text = "Font:";
      // 
      // editFont
      // 
      this.editFont.Location = new System.Drawing.Point(63, 27);
      this.editFont.Name = "editFont";
      this.editFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.editFont.Size = new System.Drawing.Size(141, 20);
      this.editFont.TabIndex = 47;
      this.editFont.SelectedIndexChanged += new System.EventHandler(this.editFont_SelectedIndexChanged);
      // 
      // groupControl6
      // 
      this.groupControl6.Controls.Add(this.btnFieldClickedEvent);
      this.groupControl6.Controls.Add(this.rbUseValFileField);
      this.groupControl6.Controls.Add(this.fnFixedText);
      this.groupControl6.Controls.Add(this.tbFixedText);
      this.groupControl6.Controls.Add(this.chkImage);
      this.groupControl6.Controls.Add(this.cbField);
      this.groupControl6.Location = new System.Drawing.Point(183, 24);
      this.groupControl6.Name = "groupControl6";
      this.groupControl6.Size = new System.Drawing.Size(209, 137);
      this.groupControl6.TabIndex = 40;
      this.groupControl6.Text = "Field";
      // 
      // btnFieldClickedEvent
      // 
      this.btnFieldClickedEvent.Appearance.Options.UseTextOptions = true;
      this.btnFieldClickedEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.btnFieldClickedEvent.ImageIndex = 0;
      this.btnFieldClickedEvent.ImageList = this.ilFunction;
      this.btnFieldClickedEvent.Location = new System.Drawing.Point(15, 105);
      this.btnFieldClickedEvent.Name = "btnFieldClickedEvent";
      this.btnFieldClickedEvent.Size = new System.Drawing.Size(100, 23);
      this.btnFieldClickedEvent.TabIndex = 55;
      this.btnFieldClickedEvent.Text = "Field Clicked";
      this.btnFieldClickedEvent.Click += new System.EventHandler(this.btnFieldClickedEvent_Click);
      // 
      // rbUseValFileField
      // 
      this.rbUseValFileField.Location = new System.Drawing.Point(15, 24);
      this.rbUseValFileField.Name = "rbUseValFileField";
      this.rbUseValFileField.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Field"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Fixed Text")});
      this.rbUseValFileField.Size = new System.Drawing.Size(185, 24);
      this.rbUseValFileField.TabIndex = 54;
      this.rbUseValFileField.SelectedIndexChanged += new System.EventHandler(this.rbUseValFileField_SelectedIndexChanged);
      // 
      // fnFixedText
      // 
      this.fnFixedText.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.fnFixedText.ImageIndex = 0;
      this.fnFixedText.ImageList = this.ilFunction;
      this.fnFixedText.Location = new System.Drawing.Point(178, 54);
      this.fnFixedText.Name = "fnFixedText";
      this.fnFixedText.Size = new System.Drawing.Size(22, 20);
      this.fnFixedText.TabIndex = 53;
      this.fnFixedText.TabStop = false;
      this.fnFixedText.Click += new System.EventHandler(this.fnFixedText_Click);
      // 
      // tbFixedText
      // 
      this.tbFixedText.Location = new System.Drawing.Point(15, 54);
      this.tbFixedText.Name = "tbFixedText";
      this.tbFixedText.Size = new System.Drawing.Size(157, 20);
      this.tbFixedText.TabIndex = 40;
      this.tbFixedText.EditValueChanged += new System.EventHandler(this.tbFixedText_EditValueChanged);
      // 
      // chkImage
      // 
      this.chkImage.Location = new System.Drawing.Point(13, 80);
      this.chkImage.Name = "chkImage";
      this.chkImage.Properties.Caption = "Image Field";
      this.chkImage.Size = new System.Drawing.Size(88, 19);
      this.chkImage.TabIndex = 38;
      this.chkImage.CheckedChanged += new System.EventHandler(this.chkImage_CheckedChanged);
      // 
      // cbField
      // 
      this.cbField.Location = new System.Drawing.Point(15, 54);
      this.cbField.Name = "cbField";
      this.cbField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.cbField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.cbField.Size = new System.Drawing.Size(157, 20);
      this.cbField.TabIndex = 37;
      this.cbField.SelectedIndexChanged += new System.EventHandler(this.cbField_SelectedIndexChanged);
      // 
      // groupControl4
      // 
      this.groupControl4.Controls.Add(this.fnWidth);
      this.groupControl4.Controls.Add(this.fnHeight);
      this.groupControl4.Controls.Add(this.fnTop);
      this.groupControl4.Controls.Add(this.fnLeft);
      this.groupControl4.Controls.Add(this.spinWidth);
      this.groupControl4.Controls.Add(this.spinHeight);
      this.groupControl4.Controls.Add(this.spinTop);
      this.groupControl4.Controls.Add(this.labelControl4);
      this.groupControl4.Controls.Add(this.labelControl3);
      this.groupControl4.Controls.Add(this.labelControl2);
      this.groupControl4.Controls.Add(this.spinLeft);
      this.groupControl4.Controls.Add(this.labelControl1);
      this.groupControl4.Location = new System.Drawing.Point(398, 24);
      this.groupControl4.Name = "groupControl4";
      this.groupControl4.Size = new System.Drawing.Size(146, 137);
      this.groupControl4.TabIndex = 38;
      this.groupControl4.Text = "Position";
      // 
      // fnWidth
      // 
      this.fnWidth.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.fnWidth.ImageIndex = 0;
      this.fnWidth.ImageList = this.ilFunction;
      this.fnWidth.Location = new System.Drawing.Point(119, 102);
      this.fnWidth.Name = "fnWidth";
      this.fnWidth.Size = new System.Drawing.Size(22, 20);
      this.fnWidth.TabIndex = 43;
      this.fnWidth.TabStop = false;
      this.fnWidth.Click += new System.EventHandler(this.fnWidth_Click);
      // 
      // fnHeight
      // 
      this.fnHeight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.fnHeight.ImageIndex = 0;
      this.fnHeight.ImageList = this.ilFunction;
      this.fnHeight.Location = new System.Drawing.Point(119, 76);
      this.fnHeight.Name = "fnHeight";
      this.fnHeight.Size = new System.Drawing.Size(22, 20);
      this.fnHeight.TabIndex = 42;
      this.fnHeight.TabStop = false;
      this.fnHeight.Click += new System.EventHandler(this.fnHeight_Click);
      // 
      // fnTop
      // 
      this.fnTop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.fnTop.ImageIndex = 0;
      this.fnTop.ImageList = this.ilFunction;
      this.fnTop.Location = new System.Drawing.Point(119, 50);
      this.fnTop.Name = "fnTop";
      this.fnTop.Size = new System.Drawing.Size(22, 20);
      this.fnTop.TabIndex = 41;
      this.fnTop.TabStop = false;
      this.fnTop.Click += new System.EventHandler(this.fnTop_Click);
      // 
      // fnLeft
      // 
      this.fnLeft.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.fnLeft.ImageIndex = 0;
      this.fnLeft.ImageList = this.ilFunction;
      this.fnLeft.Location = new System.Drawing.Point(119, 24);
      this.fnLeft.Name = "fnLeft";
      this.fnLeft.Size = new System.Drawing.Size(22, 20);
      this.fnLeft.TabIndex = 40;
      this.fnLeft.TabStop = false;
      this.fnLeft.Click += new System.EventHandler(this.fnLeft_Click);
      // 
      // spinWidth
      // 
      this.spinWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinWidth.Location = new System.Drawing.Point(58, 102);
      this.spinWidth.Name = "spinWidth";
      this.spinWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spinWidth.Properties.IsFloatValue = false;
      this.spinWidth.Properties.Mask.EditMask = "N00";
      this.spinWidth.Properties.MaxLength = 4;
      this.spinWidth.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
      this.spinWidth.Size = new System.Drawing.Size(55, 20);
      this.spinWidth.TabIndex = 39;
      this.spinWidth.EditValueChanged += new System.EventHandler(this.spinWidth_EditValueChanged);
      // 
      // spinHeight
      // 
      this.spinHeight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinHeight.Location = new System.Drawing.Point(58, 76);
      this.spinHeight.Name = "spinHeight";
      this.spinHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spinHeight.Properties.IsFloatValue = false;
      this.spinHeight.Properties.Mask.EditMask = "N00";
      this.spinHeight.Properties.MaxLength = 4;
      this.spinHeight.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
      this.spinHeight.Size = new System.Drawing.Size(55, 20);
      this.spinHeight.TabIndex = 38;
      this.spinHeight.EditValueChanged += new System.EventHandler(this.spinHeight_EditValueChanged);
      // 
      // spinTop
      // 
      this.spinTop.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinTop.Location = new System.Drawing.Point(58, 50);
      this.spinTop.Name = "spinTop";
      this.spinTop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spinTop.Properties.IsFloatValue = false;
      this.spinTop.Properties.Mask.EditMask = "N00";
      this.spinTop.Properties.MaxLength = 4;
      this.spinTop.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
      this.spinTop.Size = new System.Drawing.Size(55, 20);
      this.spinTop.TabIndex = 37;
      this.spinTop.EditValueChanged += new System.EventHandler(this.spinTop_EditValueChanged);
      // 
      // labelControl4
      // 
      this.labelControl4.Location = new System.Drawing.Point(17, 105);
      this.labelControl4.Name = "labelControl4";
      this.labelControl4.Size = new System.Drawing.Size(32, 13);
      this.labelControl4.TabIndex = 36;
      this.labelControl4.Text = "Width:";
      // 
      // labelControl3
      // 
      this.labelControl3.Location = new System.Drawing.Point(17, 79);
      this.labelControl3.Name = "labelControl3";
      this.labelControl3.Size = new System.Drawing.Size(35, 13);
      this.labelControl3.TabIndex = 35;
      this.labelControl3.Text = "Height:";
      // 
      // labelControl2
      // 
      this.labelControl2.Location = new System.Drawing.Point(17, 53);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(22, 13);
      this.labelControl2.TabIndex = 34;
      this.labelControl2.Text = "Top:";
      // 
      // spinLeft
      // 
      this.spinLeft.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinLeft.Location = new System.Drawing.Point(58, 24);
      this.spinLeft.Name = "spinLeft";
      this.spinLeft.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spinLeft.Properties.IsFloatValue = false;
      this.spinLeft.Properties.Mask.EditMask = "N00";
      this.spinLeft.Properties.MaxLength = 4;
      this.spinLeft.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
      this.spinLeft.Size = new System.Drawing.Size(55, 20);
      this.spinLeft.TabIndex = 33;
      this.spinLeft.EditValueChanged += new System.EventHandler(this.spinLeft_EditValueChanged);
      // 
      // labelControl1
      // 
      this.labelControl1.Location = new System.Drawing.Point(17, 27);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(23, 13);
      this.labelControl1.TabIndex = 32;
      this.labelControl1.Text = "Left:";
      // 
      // groupControl1
      // 
      this.groupControl1.Controls.Add(this.btnMoveFieldDown);
      this.groupControl1.Controls.Add(this.btnMoveFieldUp);
      this.groupControl1.Controls.Add(this.groupControl4);
      this.groupControl1.Controls.Add(this.groupControl6);
      this.groupControl1.Controls.Add(this.btnDelete);
      this.groupControl1.Controls.Add(this.btnAdd);
      this.groupControl1.Controls.Add(this.lvFields);
      this.groupControl1.Location = new System.Drawing.Point(3, 3);
      this.groupControl1.Name = "groupControl1";
      this.groupControl1.Size = new System.Drawing.Size(549, 166);
      this.groupControl1.TabIndex = 1;
      this.groupControl1.Text = "Fields";
      // 
      // btnMoveFieldDown
      // 
      this.btnMoveFieldDown.Image = global::ValsaRio.Properties.Resources.MoveDown_16;
      this.btnMoveFieldDown.Location = new System.Drawing.Point(94, 138);
      this.btnMoveFieldDown.Name = "btnMoveFieldDown";
      this.btnMoveFieldDown.Size = new System.Drawing.Size(26, 23);
      this.btnMoveFieldDown.TabIndex = 52;
      this.btnMoveFieldDown.Click += new System.EventHandler(this.btnMoveFieldDown_Click);
      // 
      // btnMoveFieldUp
      // 
      this.btnMoveFieldUp.Image = global::ValsaRio.Properties.Resources.MoveUp_16;
      this.btnMoveFieldUp.Location = new System.Drawing.Point(62, 138);
      this.btnMoveFieldUp.Name = "btnMoveFieldUp";
      this.btnMoveFieldUp.Size = new System.Drawing.Size(26, 23);
      this.btnMoveFieldUp.TabIndex = 51;
      this.btnMoveFieldUp.Click += new System.EventHandler(this.btnMoveFieldUp_Click);
      // 
      // btnDelete
      // 
      this.btnDelete.Image = global::ValsaRio.Properties.Resources.Delete_16;
      this.btnDelete.Location = new System.Drawing.Point(126, 138);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new System.Drawing.Size(51, 23);
      this.btnDelete.TabIndex = 3;
      this.btnDelete.Text = "Del";
      this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
      // 
      // btnAdd
      // 
      this.btnAdd.Image = global::ValsaRio.Properties.Resources.Add_16;
      this.btnAdd.Location = new System.Drawing.Point(5, 138);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(51, 23);
      this.btnAdd.TabIndex = 2;
      this.btnAdd.Text = "Add";
      this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
      // 
      // lvFields
      // 
      this.lvFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.lvFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colField});
      this.lvFields.FullRowSelect = true;
      this.lvFields.HideSelection = false;
      this.lvFields.Location = new System.Drawing.Point(5, 24);
      this.lvFields.Name = "lvFields";
      this.lvFields.Size = new System.Drawing.Size(172, 108);
      this.lvFields.TabIndex = 1;
      this.lvFields.UseCompatibleStateImageBehavior = false;
      this.lvFields.View = System.Windows.Forms.View.Details;
      this.lvFields.SelectedIndexChanged += new System.EventHandler(this.lvFields_SelectedIndexChanged);
      // 
      // colField
      // 
      this.colField.Text = "Field";
      this.colField.Width = 125;
      // 
      // ucInputListviewFields
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.grpFieldDetails);
      this.Controls.Add(this.groupControl1);
      this.Name = "ucInputListviewFields";
      this.Size = new System.Drawing.Size(558, 464);
      this.Load += new System.EventHandler(this.ucInputListviewFields_Load);
      ((System.ComponentModel.ISupportInitialize)(this.grpFieldDetails)).EndInit();
      this.grpFieldDetails.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
      this.groupControl2.ResumeLayout(false);
      this.groupControl2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundSelected.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundDisabled.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundEnabled.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
      this.groupControl7.ResumeLayout(false);
      this.groupControl7.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.colorTextSelected.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.colorTextDisabled.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.colorTextEnabled.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
      this.groupControl5.ResumeLayout(false);
      this.groupControl5.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbTextAlignment.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkItalic.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinFontHeight.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkBold.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.editFont.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
      this.groupControl6.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.rbUseValFileField.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbFixedText.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkImage.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbField.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
      this.groupControl4.ResumeLayout(false);
      this.groupControl4.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.spinWidth.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinHeight.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinTop.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinLeft.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
      this.groupControl1.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion
  }
}

/*
 * Edits the default mode, default response and validate-on-lose-focus properties of the element
 * handed to Initialize, which has to be called before the control loads. On load the mode combo is
 * filled from the enum and UpdateStatus copies the element's design values into the editors while
 * _bFormLoading is set, so the change handlers ignore those programmatic updates. After that, each
 * user edit records an undo entry with the old and new values, writes the new design value and
 * sets the main form's change flag. The small buttons beside each editor open a script editor for
 * that property instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorsaTec;
using EvneNex;
using ValsaRio;

namespace ValsaRio.ucPromptLayout.InputCheckbox
{
  public class ucInputCheckboxInput : XtraUserControl
  {
    /// <summary>
    /// Stored as the general element type; every method casts it to ITInputCheckbox and does
    /// nothing when the cast gives null.
    /// </summary>
    private EvneNex.Elements.ITElement _Element;
    protected frmPromptLayout _ParentForm;
    /// <summary>
    /// True only while the Load handler runs, so the CheckedChanged and SelectedIndexChanged events
    /// raised by filling the editors are not written back to the element or the undo history.
    /// </summary>
    private bool _bFormLoading;

    private IContainer components;
    private GroupControl groupControl2;
    private ImageComboBoxEdit cbDefaultMode;
    private LabelControl labelControl4;
    private PropertyScriptToolTipButton fnDefaultResponse;
    private PropertyScriptToolTipButton fnDefaultMode;
    private LabelControl labelControl3;
    private GroupControl groupControl4;
    private CheckEdit chkValidateOnLoseFocus;
    private PropertyScriptToolTipButton fnValidateOnLoseFocus;
    private LabelControl labelControl9;
    private ImageList ilFunction;
    private CheckEdit chkDefaultResponse;

    public ucInputCheckboxInput()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The shared tooltip controller and each property object go to the matching function button,
    /// which keeps the property for its tooltip.
    /// </summary>
    public void Initialize(EvneNex.Elements.ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC)
    {
      _Element = Element;
      _ParentForm = ParentForm;
      fnDefaultMode.ToolTipController = TTC;
      fnDefaultResponse.ToolTipController = TTC;
      fnValidateOnLoseFocus.ToolTipController = TTC;
      EvneNex.Elements.ITInputCheckbox iTInputCheckbox = _Element as EvneNex.Elements.ITInputCheckbox;
      if (iTInputCheckbox != null)
      {
        fnDefaultMode.SetProperty(iTInputCheckbox.DefaultMode);
        fnDefaultResponse.SetProperty(iTInputCheckbox.DefaultResponse);
        fnValidateOnLoseFocus.SetProperty(iTInputCheckbox.ValidateOnLoseFocus);
      }
    }

    private void ucInputCheckboxInput_Load(object sender, EventArgs e)
    {
      _bFormLoading = true;
      // The enum items have to exist before UpdateStatus assigns EditValue, or the combo would
      // have no matching item to show.
      cbDefaultMode.Properties.Items.AddEnum(typeof(EvneNex.Elements.ITInput.DefaultModes));
      UpdateStatus();
      _bFormLoading = false;
    }

    public void UpdateStatus()
    {
      EvneNex.Elements.ITInputCheckbox iTInputCheckbox = _Element as EvneNex.Elements.ITInputCheckbox;
      if (iTInputCheckbox != null)
      {
        // GlobalCore chooses each button's image from the property's state, out of the two images
        // loaded into ilFunction.
        fnDefaultMode.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTInputCheckbox.DefaultMode);
        fnDefaultResponse.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTInputCheckbox.DefaultResponse);
        fnValidateOnLoseFocus.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTInputCheckbox.ValidateOnLoseFocus);
        cbDefaultMode.EditValue = iTInputCheckbox.DefaultMode.DesignValue;
        // The default response is held as text, so an empty string leaves the box unchecked, "1"
        // checks it and "0" clears it.
        bool @checked = false;
        if (iTInputCheckbox.DefaultResponse.DesignValue.Length > 0)
        {
          @checked = GlobalHelpers.SafeInt(iTInputCheckbox.DefaultResponse.DesignValue) != 0;
        }
        chkDefaultResponse.Checked = @checked;
        chkValidateOnLoseFocus.Checked = iTInputCheckbox.ValidateOnLoseFocus.DesignValue;
      }
      bool bReadOnly = false;
      cbDefaultMode.Enabled = !bReadOnly;
      chkDefaultResponse.Enabled = !bReadOnly;
      chkValidateOnLoseFocus.Enabled = !bReadOnly;
    }

    /// <summary>
    /// Casts the combo's edit value back to DefaultModes, which only works because the items were
    /// added from that enum in the Load handler.
    /// </summary>
    private void cbDefaultMode_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!_bFormLoading)
      {
        EvneNex.Elements.ITInputCheckbox iTInputCheckbox = _Element as EvneNex.Elements.ITInputCheckbox;
        if (iTInputCheckbox != null)
        {
          if (GlobalCore.MainForm != null)
          {
            // The undo entry is taken before the assignment below, while DesignValue still holds
            // the old value.
            GlobalCore.MainForm.RecordUndoProperty(iTInputCheckbox.DefaultMode, iTInputCheckbox.DefaultMode.DesignValue, (EvneNex.Elements.ITInput.DefaultModes)cbDefaultMode.EditValue);
          }
          iTInputCheckbox.DefaultMode.DesignValue = (EvneNex.Elements.ITInput.DefaultModes)cbDefaultMode.EditValue;
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.SetChangeFlag();
          }
        }
      }
    }

    private void fnDefaultMode_Click(object sender, EventArgs e)
    {
      EvneNex.Elements.ITInputCheckbox iTInputCheckbox = _Element as EvneNex.Elements.ITInputCheckbox;
      if (iTInputCheckbox != null && GlobalCore.MainForm != null)
      {
        GlobalCore.MainForm.AddScriptEditorForm(iTInputCheckbox.DefaultMode, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
      }
    }

    private void chkDefaultResponse_CheckedChanged(object sender, EventArgs e)
    {
      if (!_bFormLoading)
      {
        EvneNex.Elements.ITInputCheckbox iTInputCheckbox = _Element as EvneNex.Elements.ITInputCheckbox;
        if (iTInputCheckbox != null)
        {
          if (GlobalCore.MainForm != null)
          {
            // The checkbox state is saved as "1" or "0", the same text that UpdateStatus turns
            // back into a checked state.
            GlobalCore.MainForm.RecordUndoProperty(iTInputCheckbox.DefaultResponse, iTInputCheckbox.DefaultResponse.DesignValue, chkDefaultResponse.Checked ? "1" : "0");
          }
          iTInputCheckbox.DefaultResponse.DesignValue = (chkDefaultResponse.Checked ? "1" : "0");
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.SetChangeFlag();
          }
          // Only this handler asks the parent form to refresh after an edit.
          _ParentForm.UpdateStatus();
        }
      }
    }

    private void fnDefaultResponse_Click(object sender, EventArgs e)
    {
      EvneNex.Elements.ITInputCheckbox iTInputCheckbox = _Element as EvneNex.Elements.ITInputCheckbox;
      if (iTInputCheckbox != null && GlobalCore.MainForm != null)
      {
        GlobalCore.MainForm.AddScriptEditorForm(iTInputCheckbox.DefaultResponse, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
      }
    }

    /// <summary>
    /// Unlike the default response, this property holds a bool, so the checked state is stored
    /// directly.
    /// </summary>
    private void chkValidateOnLoseFocus_CheckedChanged(object sender, EventArgs e)
    {
      if (!_bFormLoading)
      {
        EvneNex.Elements.ITInputCheckbox iTInputCheckbox = _Element as EvneNex.Elements.ITInputCheckbox;
        if (iTInputCheckbox != null)
        {
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.RecordUndoProperty(iTInputCheckbox.ValidateOnLoseFocus, iTInputCheckbox.ValidateOnLoseFocus.DesignValue, chkValidateOnLoseFocus.Checked);
          }
          iTInputCheckbox.ValidateOnLoseFocus.DesignValue = chkValidateOnLoseFocus.Checked;
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.SetChangeFlag();
          }
        }
      }
    }

    /// <summary>
    /// All three function buttons open the editor with the same script language and pass the
    /// property object itself.
    /// </summary>
    private void fnValidateOnLoseFocus_Click(object sender, EventArgs e)
    {
      EvneNex.Elements.ITInputCheckbox iTInputCheckbox = _Element as EvneNex.Elements.ITInputCheckbox;
      if (iTInputCheckbox != null && GlobalCore.MainForm != null)
      {
        GlobalCore.MainForm.AddScriptEditorForm(iTInputCheckbox.ValidateOnLoseFocus, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
      }
    }

    /// <summary>
    /// The components container owns ilFunction, so disposing it also releases the image list.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout places two groups of label, editor and function button, and hooks every
    /// handler. Each button starts on image 0 until UpdateStatus sets its index.
    /// </summary>
    private void InitializeComponent()
    {
      components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(ucInputCheckboxInput));
      groupControl2 = new GroupControl();
      cbDefaultMode = new ImageComboBoxEdit();
      labelControl4 = new LabelControl();
      fnDefaultResponse = new PropertyScriptToolTipButton();
      fnDefaultMode = new PropertyScriptToolTipButton();
      labelControl3 = new LabelControl();
      groupControl4 = new GroupControl();
      chkValidateOnLoseFocus = new CheckEdit();
      fnValidateOnLoseFocus = new PropertyScriptToolTipButton();
      labelControl9 = new LabelControl();
      ilFunction = new ImageList(components);
      chkDefaultResponse = new CheckEdit();
      ((ISupportInitialize)groupControl2).BeginInit();
      groupControl2.SuspendLayout();
      ((ISupportInitialize)cbDefaultMode.Properties).BeginInit();
      ((ISupportInitialize)groupControl4).BeginInit();
      groupControl4.SuspendLayout();
      ((ISupportInitialize)chkValidateOnLoseFocus.Properties).BeginInit();
      ((ISupportInitialize)chkDefaultResponse.Properties).BeginInit();
      SuspendLayout();

      groupControl2.Controls.Add(chkDefaultResponse);
      groupControl2.Controls.Add(cbDefaultMode);
      groupControl2.Controls.Add(labelControl4);
      groupControl2.Controls.Add(fnDefaultResponse);
      groupControl2.Controls.Add(fnDefaultMode);
      groupControl2.Controls.Add(labelControl3);
      groupControl2.Location = new Point(3, 3);
      groupControl2.Name = "groupControl2";
      groupControl2.Size = new Size(342, 84);
      groupControl2.TabIndex = 2;
      groupControl2.Text = "Response Defaults";

      cbDefaultMode.Location = new Point(150, 27);
      cbDefaultMode.Name = "cbDefaultMode";
      cbDefaultMode.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      cbDefaultMode.Size = new Size(159, 20);
      cbDefaultMode.TabIndex = 36;
      cbDefaultMode.SelectedIndexChanged += new EventHandler(cbDefaultMode_SelectedIndexChanged);

      labelControl4.Location = new Point(5, 56);
      labelControl4.Name = "labelControl4";
      labelControl4.Size = new Size(89, 13);
      labelControl4.TabIndex = 35;
      labelControl4.Text = "Default Response:";

      fnDefaultResponse.ButtonStyle = BorderStyles.UltraFlat;
      fnDefaultResponse.ImageIndex = 0;
      fnDefaultResponse.ImageList = ilFunction;
      fnDefaultResponse.Location = new Point(315, 53);
      fnDefaultResponse.Name = "fnDefaultResponse";
      fnDefaultResponse.Size = new Size(22, 20);
      fnDefaultResponse.TabIndex = 34;
      fnDefaultResponse.TabStop = false;
      fnDefaultResponse.Click += new EventHandler(fnDefaultResponse_Click);

      fnDefaultMode.ButtonStyle = BorderStyles.UltraFlat;
      fnDefaultMode.ImageIndex = 0;
      fnDefaultMode.ImageList = ilFunction;
      fnDefaultMode.Location = new Point(315, 27);
      fnDefaultMode.Name = "fnDefaultMode";
      fnDefaultMode.Size = new Size(22, 20);
      fnDefaultMode.TabIndex = 32;
      fnDefaultMode.TabStop = false;
      fnDefaultMode.Click += new EventHandler(fnDefaultMode_Click);

      labelControl3.Location = new Point(5, 30);
      labelControl3.Name = "labelControl3";
      labelControl3.Size = new Size(68, 13);
      labelControl3.TabIndex = 30;
      labelControl3.Text = "Default Mode:";

      groupControl4.Controls.Add(chkValidateOnLoseFocus);
      groupControl4.Controls.Add(fnValidateOnLoseFocus);
      groupControl4.Controls.Add(labelControl9);
      groupControl4.Location = new Point(3, 93);
      groupControl4.Name = "groupControl4";
      groupControl4.Size = new Size(342, 59);
      groupControl4.TabIndex = 5;
      groupControl4.Text = "Process Validations";

      chkValidateOnLoseFocus.Location = new Point(148, 27);
      chkValidateOnLoseFocus.Name = "chkValidateOnLoseFocus";
      chkValidateOnLoseFocus.Properties.Caption = "";
      chkValidateOnLoseFocus.Size = new Size(24, 19);
      chkValidateOnLoseFocus.TabIndex = 47;
      chkValidateOnLoseFocus.CheckedChanged += new EventHandler(chkValidateOnLoseFocus_CheckedChanged);

      fnValidateOnLoseFocus.ButtonStyle = BorderStyles.UltraFlat;
      fnValidateOnLoseFocus.ImageIndex = 0;
      fnValidateOnLoseFocus.ImageList = ilFunction;
      fnValidateOnLoseFocus.Location = new Point(315, 27);
      fnValidateOnLoseFocus.Name = "fnValidateOnLoseFocus";
      fnValidateOnLoseFocus.Size = new Size(22, 20);
      fnValidateOnLoseFocus.TabIndex = 46;
      fnValidateOnLoseFocus.TabStop = false;
      fnValidateOnLoseFocus.Click += new EventHandler(fnValidateOnLoseFocus_Click);

      labelControl9.Location = new Point(5, 30);
      labelControl9.Name = "labelControl9";
      labelControl9.Size = new Size(135, 13);
      labelControl9.TabIndex = 45;
      labelControl9.Text = "Validate when Losing Focus:";

      ilFunction.ImageStream = (ImageListStreamer)resources.GetObject("ilFunction.ImageStream");
      ilFunction.TransparentColor = Color.Transparent;
      ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
      ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");

      chkDefaultResponse.Location = new Point(148, 53);
      chkDefaultResponse.Name = "chkDefaultResponse";
      chkDefaultResponse.Properties.Caption = "";
      chkDefaultResponse.Size = new Size(24, 19);
      chkDefaultResponse.TabIndex = 48;
      chkDefaultResponse.CheckedChanged += new EventHandler(chkDefaultResponse_CheckedChanged);

      AutoScaleDimensions = new SizeF(6f, 13f);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(groupControl4);
      Controls.Add(groupControl2);
      Name = "ucInputCheckboxInput";
      Size = new Size(356, 162);
      Load += new EventHandler(ucInputCheckboxInput_Load);
      ((ISupportInitialize)groupControl2).EndInit();
      groupControl2.ResumeLayout(false);
      groupControl2.PerformLayout();
      ((ISupportInitialize)cbDefaultMode.Properties).EndInit();
      ((ISupportInitialize)groupControl4).EndInit();
      groupControl4.ResumeLayout(false);
      groupControl4.PerformLayout();
      ((ISupportInitialize)chkValidateOnLoseFocus.Properties).EndInit();
      ((ISupportInitialize)chkDefaultResponse.Properties).EndInit();
      ResumeLayout(false);
    }
  }
}

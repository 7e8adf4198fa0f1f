/*
 * A user control that edits the font of one element's layout: name, bold, italic, underline,
 * strikeout, height and width. Initialize stores the element and the parent form, then
 * SelectedLayoutChanged copies the target layout's design values into the editors. Every handler
 * looks up the target layout again through GetElementLayout. A forced layout wins; otherwise the
 * element layout whose name matches the parent form's selected layout is used. Edit handlers
 * record an undo step, write the property's DesignValue, and then redraw the parent and mark the
 * document changed unless _bAntiRecursion is set. Each function button opens a script editor for
 * its property.
 */
using System;
using System.Drawing.Text;
using System.Windows.Forms;
using EvneNex;
using EvneNex.Elements;
using EvneNex.PromptLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ValsaRio.ucPromptLayout
{
    public partial class ucElementFont : XtraUserControl

    {

        #region Local Variables

        /// <summary>
        /// Element whose layouts are edited; GetElementLayout searches its listElementLayouts by
        /// name.
        /// </summary>
        private ITElement _Element;
        /// <summary>
        /// Supplies the currently selected prompt layout and receives RefreshDisplay after each
        /// user edit.
        /// </summary>
        protected frmPromptLayout _ParentForm;
        /// <summary>
        /// True only while SelectedLayoutChanged loads values into the editors. Change events
        /// raised by that loading still write the value and record undo, but skip the redraw and
        /// the change flag.
        /// </summary>
        private bool _bAntiRecursion;
        /// <summary>
        /// When set by the four-argument Initialize, this layout is edited regardless of which
        /// layout the parent form has selected.
        /// </summary>
        private ITElementLayout _ForceLayout;

        #endregion Local Variables

        #region ucElementFont()

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ucElementFont()
        {
            // Wires the designer handlers. Until Initialize runs, both _ForceLayout and
            // _ParentForm are null, so GetElementLayout returns null and any handler that fires
            // does nothing.
            InitializeComponent();       
        }
		#endregion ucElementFont()

		#region Methods

        /// <summary>
        /// Must be called before the control is used; the tooltip controller is shared by all seven
        /// function buttons.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
		{
			_Element = Element;
            _ParentForm = ParentForm;
            fnBold.ToolTipController = TTC;
            fnFont.ToolTipController = TTC;
            fnHeight.ToolTipController = TTC;
            fnItalic.ToolTipController = TTC;
            fnStrikeout.ToolTipController = TTC;
            fnUnderline.ToolTipController = TTC;
            fnWidth.ToolTipController = TTC;

            // Loads the editors at once so they show the target layout's current values.
            SelectedLayoutChanged();

        }

        /// <summary>
        /// Variant that pins the control to one layout instead of following the parent form's
        /// selection.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC, 
            ITElementLayout Layout)
        {
            // Set before delegating because Initialize calls SelectedLayoutChanged, which reads
            // _ForceLayout through GetElementLayout.
            _ForceLayout = Layout;
            Initialize(Element, ParentForm, TTC);
        }

        /// <summary>
        /// Returns null when there is no forced layout and either the parent form is missing or it
        /// has no selected layout. It also returns null when the element has no layout with that
        /// name, or the found layout is not an ITElementLayout, because of the "as" cast.
        /// </summary>
        private ITElementLayout GetElementLayout()
        {
            ITElementLayout TargetLayout = null;
            if (_ForceLayout != null) return _ForceLayout;
            if (_ParentForm != null)
            {
                // Element layouts are matched by the design-time name of the selected prompt
                // layout, so each element carries its own settings per named layout.
                ITPromptLayout CurrentLayout = _ParentForm.GetCurrentlySelectedLayout();
                if (CurrentLayout != null)
                    TargetLayout = _Element.listElementLayouts
                        .GetLayoutByName(CurrentLayout.LayoutName.DesignValue) as ITElementLayout;
            }
            return TargetLayout;

        }

		/// <summary>
		/// Call again whenever the parent's selected layout changes. If no target layout is found,
		/// the editors keep whatever they showed before.
		/// </summary>
		public void SelectedLayoutChanged()
		{
			ITElementLayout TargetLayout = GetElementLayout();

			if (TargetLayout != null)
			{
                // Setting the editors below raises their change handlers, at least for values that
                // differ from what is shown. The flag keeps those handlers from redrawing the
                // parent and setting the change flag for a load that is not a user edit.
                _bAntiRecursion = true;
                editFont.EditValue = TargetLayout.FontName.DesignValue;
                chkBold.Checked = TargetLayout.FontBold.DesignValue;
                chkItalic.Checked = TargetLayout.FontItalic.DesignValue;
                chkUnderline.Checked = TargetLayout.FontUnderline.DesignValue;
                chkStrikeout.Checked = TargetLayout.FontStrikeout.DesignValue;
                // Height and width are bound in the designer to whole numbers: height from 1 to
                // 999, width up to 999.
                spinHeight.Value = TargetLayout.FontHeight.DesignValue;
                spinWidth.Value = TargetLayout.FontWidth.DesignValue;
				// The helper returns an index into ilFunction, which holds two images: 0 for the
				// plain function button and 1 for the checked one.
				fnFont.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(TargetLayout.FontName);
				fnBold.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(TargetLayout.FontBold);
				fnItalic.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(TargetLayout.FontItalic);
				fnUnderline.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(TargetLayout.FontUnderline);
				fnStrikeout.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(TargetLayout.FontStrikeout);
				fnHeight.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(TargetLayout.FontHeight);
				fnWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(TargetLayout.FontWidth);
				// Binds each button to its property so its tooltip and script editor refer to the
				// current target layout.
				fnFont.SetProperty(TargetLayout.FontName);
				fnBold.SetProperty(TargetLayout.FontBold);
				fnItalic.SetProperty(TargetLayout.FontItalic);
				fnUnderline.SetProperty(TargetLayout.FontUnderline);
				fnStrikeout.SetProperty(TargetLayout.FontStrikeout);
				fnHeight.SetProperty(TargetLayout.FontHeight);
				fnWidth.SetProperty(TargetLayout.FontWidth);
                _bAntiRecursion = false;
			}

            // With Disabled fixed at false, every editor ends up enabled after each call.
            bool Disabled = false;
			editFont.Enabled = !Disabled;
			chkBold.Enabled = !Disabled;
			chkItalic.Enabled = !Disabled;
			chkStrikeout.Enabled = !Disabled;
			chkUnderline.Enabled = !Disabled;
			spinHeight.Enabled = !Disabled;
			spinWidth.Enabled = !Disabled;
		}


        /// <summary>
        /// Same pattern as the other edit handlers: resolve the layout, record undo, store the
        /// value, then redraw unless loading.
        /// </summary>
        private void editFont_SelectedIndexChanged(object sender, EventArgs e)
        {
			ITElementLayout TargetLayout = GetElementLayout();

			if (TargetLayout != null)
			{
                // The undo step is recorded before the assignment so it captures the old
                // DesignValue. Reading it afterwards would give the new value for both sides.
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(TargetLayout.FontName,
                        TargetLayout.FontName.DesignValue, 
                        editFont.EditValue.ToString());
                // The font editor's value is stored as its string form.
                TargetLayout.FontName.DesignValue = editFont.EditValue.ToString();
                if (!_bAntiRecursion)
                {
                    // Redraws the parent form's preview with the changed font.
                    _ParentForm.RefreshDisplay();
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// Stores the checkbox state as the layout's bold flag, with an undo step first.
        /// </summary>
        private void chkBold_CheckedChanged(object sender, EventArgs e)
        {
			ITElementLayout TargetLayout = GetElementLayout();

			if (TargetLayout != null)
			{
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(TargetLayout.FontBold, 
                        TargetLayout.FontBold.DesignValue, chkBold.Checked);
                TargetLayout.FontBold.DesignValue = chkBold.Checked;
                if (!_bAntiRecursion)
                {
                    _ParentForm.RefreshDisplay();
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// Stores the checkbox state as the layout's strikeout flag.
        /// </summary>
        private void chkStrikeout_CheckedChanged(object sender, EventArgs e)
        {
			ITElementLayout TargetLayout = GetElementLayout();

			if (TargetLayout != null)
			{
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(TargetLayout.FontStrikeout, 
                        TargetLayout.FontStrikeout.DesignValue, chkStrikeout.Checked);
                TargetLayout.FontStrikeout.DesignValue = chkStrikeout.Checked;
                if (!_bAntiRecursion)
                {
                    _ParentForm.RefreshDisplay();
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// Stores the checkbox state as the layout's italic flag.
        /// </summary>
        private void chkItalic_CheckedChanged(object sender, EventArgs e)
        {
			ITElementLayout TargetLayout = GetElementLayout();

			if (TargetLayout != null)
			{
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(TargetLayout.FontItalic, 
                        TargetLayout.FontItalic.DesignValue, chkItalic.Checked);
                TargetLayout.FontItalic.DesignValue = chkItalic.Checked;
                if (!_bAntiRecursion)
                {
                    _ParentForm.RefreshDisplay();
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// Stores the checkbox state as the layout's underline flag.
        /// </summary>
        private void chkUnderline_CheckedChanged(object sender, EventArgs e)
        {
			ITElementLayout TargetLayout = GetElementLayout();

			if (TargetLayout != null)
			{
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(TargetLayout.FontUnderline, 
                        TargetLayout.FontUnderline.DesignValue, chkUnderline.Checked);
                TargetLayout.FontUnderline.DesignValue = chkUnderline.Checked;
                if (!_bAntiRecursion)
                {
                    _ParentForm.RefreshDisplay();
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// The decimal spin value is cast to int. For example, a spin value of 12 stores
        /// FontHeight.DesignValue = 12; the "##0" mask and integer mode keep fractions out.
        /// </summary>
        private void spinHeight_EditValueChanged(object sender, EventArgs e)
        {
			ITElementLayout TargetLayout = GetElementLayout();

			if (TargetLayout != null)
			{
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(TargetLayout.FontHeight, 
                        TargetLayout.FontHeight.DesignValue,(int)spinHeight.Value);
                TargetLayout.FontHeight.DesignValue = (int)spinHeight.Value;
                if (!_bAntiRecursion)
                {
                    _ParentForm.RefreshDisplay();
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// Same as the height handler but for FontWidth, whose editor starts at 0 in the designer.
        /// </summary>
        private void spinWidth_EditValueChanged(object sender, EventArgs e)
        {
			ITElementLayout TargetLayout = GetElementLayout();

			if (TargetLayout != null)
			{
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(TargetLayout.FontWidth, 
                        TargetLayout.FontWidth.DesignValue,(int)spinWidth.Value);
                TargetLayout.FontWidth.DesignValue = (int)spinWidth.Value;
                if (!_bAntiRecursion)
                {
                    _ParentForm.RefreshDisplay();
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// Opens the main form's script editor for this property in the DRAVEVEXScriptLanguage
        /// setting. Nothing happens if there is no target layout or no main form.
        /// </summary>
        private void fnFont_Click(object sender, EventArgs e)
        {
			ITElementLayout TargetLayout = GetElementLayout();
			if (TargetLayout != null)
			{
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(TargetLayout.FontName, 
                        ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }       
        }

        /// <summary>
        /// Opens the script editor for the bold property.
        /// </summary>
        private void fnBold_Click(object sender, EventArgs e)
        {
			ITElementLayout TargetLayout = GetElementLayout();
			if (TargetLayout != null)
			{
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(TargetLayout.FontBold, 
                        ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }       
        }

        /// <summary>
        /// Opens the script editor for the strikeout property.
        /// </summary>
        private void fnStrikeout_Click(object sender, EventArgs e)
        {
			ITElementLayout TargetLayout = GetElementLayout();
			if (TargetLayout != null)
			{
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(TargetLayout.FontStrikeout, 
                        ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }       
        }

        /// <summary>
        /// Opens the script editor for the italic property.
        /// </summary>
        private void fnItalic_Click(object sender, EventArgs e)
        {
			ITElementLayout TargetLayout = GetElementLayout();
			if (TargetLayout != null)
			{
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(TargetLayout.FontItalic, 
                        ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }       
        }

        /// <summary>
        /// Opens the script editor for the underline property.
        /// </summary>
        private void fnUnderline_Click(object sender, EventArgs e)
        {
			ITElementLayout TargetLayout = GetElementLayout();
			if (TargetLayout != null)
			{
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(TargetLayout.FontUnderline, 
                        ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }       
        }

        /// <summary>
        /// Opens the script editor for the height property.
        /// </summary>
        private void fnHeight_Click(object sender, EventArgs e)
        {
			ITElementLayout TargetLayout = GetElementLayout();
			if (TargetLayout != null)
			{
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(TargetLayout.FontHeight, 
                        ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }       
        }

        /// <summary>
        /// Opens the script editor for the width property.
        /// </summary>
        private void fnWidth_Click(object sender, EventArgs e)
        {
			ITElementLayout TargetLayout = GetElementLayout();
			if (TargetLayout != null)
			{
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(TargetLayout.FontWidth, 
                        ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }       
        }
        #endregion

    }
}

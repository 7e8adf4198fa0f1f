/*
 * Wraps a RichTextBox in a toolbar-driven editor for font style, alignment, bullets, color, font
 * family and size. Toolbar handlers apply their value to the current selection and raise
 * OnRichTextChanged. rteRichText_SelectionChanged does the reverse and copies the selection's
 * formatting back into the toolbar. The shared _bAntiRecursion flag makes the handlers return
 * early while the code itself sets toolbar values or loads text, so those updates neither reapply
 * formatting nor raise the event.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using NorsaTec;

namespace ValsaRio.ucRichTextEdit {
  public partial class ucRichTextEdit:DevExpress.XtraEditors.XtraUserControl {
    /// <summary>
    /// While true, every toolbar handler and rteRichText_TextChanged return at once. The RichText
    /// setter sets it, and rteRichText_SelectionChanged sets it for a moment.
    /// </summary>
    bool _bAntiRecursion;
    [Description("Occurs when items are load into view")]
    public event RichTextChanged OnRichTextChanged; 
    /// <summary>
    /// The getter returns RTF markup. The setter loads new markup with the flag raised, so loading
    /// does not reformat text or fire OnRichTextChanged.
    /// </summary>
    public string RichText {
      get  {
        return this.rteRichText.Rtf;
      }
      set {
        _bAntiRecursion = true;
        // Clearing first means the Arial 10 black defaults below apply to an empty control before
        // the new RTF arrives.
        this.rteRichText.Rtf = "";
        try {
          this.rteRichText.Font = new Font("Arial",10);
          this.rteColor.EditValue = Color.Black;
          this.barFont.EditValue = "Arial";
          this.barFontSize.EditValue = 10;
        }
        catch(Exception ex) {
          // A failure while setting defaults is logged and loading still goes on.
          ErrorLogging.LogException(ex);
        }
        this.rteRichText.Rtf = value;
        _bAntiRecursion = false;
      }
    }

    public ucRichTextEdit() {
      InitializeComponent();
    }
    /// <summary>
    /// Raises OnRichTextChanged only when it has subscribers; it is virtual so subclasses can
    /// override it.
    /// </summary>
    protected virtual void FireTextChanged(System.EventArgs e) {
      if(this.OnRichTextChanged != null) 
        this.OnRichTextChanged(this,e);
    }

    /// <summary>
    /// Adds or removes one of the four styles. Any other value returns with nothing changed, and
    /// that includes Regular and combinations such as Bold|Italic, since the test is by equality.
    /// </summary>
    public void ChangeFontStyle(FontStyle style,bool add) {
      if(style != FontStyle.Bold && 
        style != FontStyle.Italic && 
        style != FontStyle.Strikeout && 
        style != FontStyle.Underline)
        return;


      int nSelStart = this.rteRichText.SelectionStart;
      int nSelLength = this.rteRichText.SelectionLength;
      // Stays 0 because the scratch box below holds only the selected text, which starts at index
      // 0.
      int nIndex = 0;
      // With a caret or one character selected, the style is applied straight to SelectionFont.
      // Longer selections go through the per-character path, because SelectionFont is null over
      // mixed fonts.
      if(nSelLength <= 1 && this.rteRichText.SelectionFont != null) {
        if(add)
          this.rteRichText.SelectionFont = new Font(this.rteRichText.SelectionFont,
                                                    this.rteRichText.SelectionFont.Style | style);
        else
          this.rteRichText.SelectionFont = new Font(this.rteRichText.SelectionFont,
                                                    this.rteRichText.SelectionFont.Style & ~style);

        return;
      }
 
      // Copies the selection's RTF into a scratch box and changes the style one character at a
      // time, so each keeps its own font and size. Example: adding Italic to "ab", with a in Arial
      // 10 Bold and b in Times 12, gives Arial 10 Bold Italic and Times 12 Italic.
      using(RichTextBox rteTemp = new RichTextBox()) {
        rteTemp.Rtf = this.rteRichText.SelectedRtf;

        for(int i = 0;i < nSelLength;i++) {
          rteTemp.Select(nIndex + i,1);
          if(add)
            rteTemp.SelectionFont = new Font(rteTemp.SelectionFont,rteTemp.SelectionFont.Style | style);
          else
            rteTemp.SelectionFont = new Font(rteTemp.SelectionFont,rteTemp.SelectionFont.Style & ~ style);
        }
        rteTemp.Select(nIndex,nSelLength);
        // Pastes the restyled text back over the selection.
        this.rteRichText.SelectedRtf = rteTemp.SelectedRtf;
        // Replacing SelectedRtf moves the selection, so the original range is selected again.
        this.rteRichText.Select(nSelStart,nSelLength);
      }
    }

    /// <summary>
    /// Passes the button's Checked state as the add flag, then returns focus to the text.
    /// </summary>
    private void barBold_ItemClick(object sender,DevExpress.XtraBars.ItemClickEventArgs e) {
      if(_bAntiRecursion)
        return;
      
      ChangeFontStyle(FontStyle.Bold,this.barBold.Checked);
      this.rteRichText.Focus();
      this.FireTextChanged(new EventArgs());
    }
    private void barItalic_ItemClick(object sender,DevExpress.XtraBars.ItemClickEventArgs e) {
      if(_bAntiRecursion)
        return;

      ChangeFontStyle(FontStyle.Italic,this.barItalic.Checked);
      this.rteRichText.Focus();
      this.FireTextChanged(new EventArgs());
    }
    private void barUnderline_ItemClick(object sender,DevExpress.XtraBars.ItemClickEventArgs e) {
      if(_bAntiRecursion)
        return;

      ChangeFontStyle(FontStyle.Underline,this.barUnderline.Checked);
      this.rteRichText.Focus();
      this.FireTextChanged(new EventArgs());

    }
    private void barStrikeout_ItemClick(object sender,DevExpress.XtraBars.ItemClickEventArgs e) {
      if(_bAntiRecursion)
        return;

      ChangeFontStyle(FontStyle.Strikeout,this.barStrikeout.Checked);
      this.rteRichText.Focus();
      this.FireTextChanged(new EventArgs());

    }
    /// <summary>
    /// The three alignment buttons work as a group, and each one unchecks the other two.
    /// </summary>
    private void barLeft_ItemClick(object sender,DevExpress.XtraBars.ItemClickEventArgs e) {
      if(_bAntiRecursion)
        return;

      this.rteRichText.SelectionAlignment = HorizontalAlignment.Left;
      this.barCenter.Checked = false;
      this.barRight.Checked = false;
      this.FireTextChanged(new EventArgs());

    }
    private void barCenter_ItemClick(object sender,DevExpress.XtraBars.ItemClickEventArgs e) {
      if(_bAntiRecursion)
        return;

      this.rteRichText.SelectionAlignment = HorizontalAlignment.Center;
      this.barLeft.Checked = false;
      this.barRight.Checked = false;
      this.FireTextChanged(new EventArgs());

    }
    private void barRight_ItemClick(object sender,DevExpress.XtraBars.ItemClickEventArgs e) {
      if(_bAntiRecursion)
        return;

      this.rteRichText.SelectionAlignment = HorizontalAlignment.Right;
      this.barLeft.Checked = false;
      this.barCenter.Checked = false;
      this.FireTextChanged(new EventArgs());
    }
    private void barBullets_ItemClick(object sender,DevExpress.XtraBars.ItemClickEventArgs e) {
      if(_bAntiRecursion)
        return;

      // The selected paragraphs take the button's checked state.
      this.rteRichText.SelectionBullet = this.barBullets.Checked;
      this.FireTextChanged(new EventArgs());
    }
    private void rteColor_EditValueChanged(object sender,EventArgs e) {
      if(_bAntiRecursion)
        return;

      // Applies the picked color to the selection.
      this.rteRichText.SelectionColor = (Color)this.rteColor.EditValue;
      this.FireTextChanged(new EventArgs());
    }
    /// <summary>
    /// Builds a font from the chosen family and the size box's value, keeping the selection's
    /// style, or Regular when the selection mixes fonts. Errors from building the font are logged.
    /// </summary>
    private void barFont_EditValueChanged(object sender,EventArgs e) {
      if(_bAntiRecursion)
        return;

      try {
        string sFont = GlobalHelpers.SafeString(this.barFont.EditValue);
        int nFontSize = GlobalHelpers.SafeInt(this.barFontSize.EditValue);
        FontStyle eDefaultFontStyle;
        if(this.rteRichText.SelectionFont != null)
          eDefaultFontStyle = this.rteRichText.SelectionFont.Style;
        else
          eDefaultFontStyle = FontStyle.Regular;

        this.rteRichText.SelectionFont = new Font(sFont, nFontSize, eDefaultFontStyle);
        this.rteRichText.Focus();
        this.FireTextChanged(new EventArgs());
      }
      catch(Exception ex) {
        ErrorLogging.LogException(ex);
      }
    }
    /// <summary>
    /// Builds the font the same way as for a family change, so size and family always go in
    /// together.
    /// </summary>
    private void barFontSize_EditValueChanged(object sender,EventArgs e) {
      if(_bAntiRecursion)
        return;

      try {
        string sFont = GlobalHelpers.SafeString(this.barFont.EditValue);
        int nFontSize = GlobalHelpers.SafeInt(this.barFontSize.EditValue);
        FontStyle eDefaultFontStyle;
        if(this.rteRichText.SelectionFont != null)
          eDefaultFontStyle = this.rteRichText.SelectionFont.Style;
        else
          eDefaultFontStyle = FontStyle.Regular;

        this.rteRichText.SelectionFont = new Font(sFont, nFontSize, eDefaultFontStyle);
        this.rteRichText.Focus();
        this.FireTextChanged(new EventArgs());
      }
      catch(Exception ex) {
        ErrorLogging.LogException(ex);
      }
    }
    /// <summary>
    /// Returns when the selection mixes fonts, so the toolbar keeps its last values.
    /// </summary>
    private void rteRichText_SelectionChanged(object sender,EventArgs e) {
      if(this.rteRichText.SelectionFont == null)
        return;

      // The previous flag value is restored rather than cleared, so a call during the RichText
      // setter leaves the flag raised.
      bool bWasAntiRecursion = _bAntiRecursion;
      _bAntiRecursion = true;
      this.barBold.Checked = this.rteRichText.SelectionFont.Bold;
      this.barItalic.Checked = this.rteRichText.SelectionFont.Italic;
      this.barUnderline.Checked = this.rteRichText.SelectionFont.Underline;
      this.barStrikeout.Checked = this.rteRichText.SelectionFont.Strikeout;

      this.barLeft.Checked=(this.rteRichText.SelectionAlignment==HorizontalAlignment.Left);
      this.barCenter.Checked=(this.rteRichText.SelectionAlignment==HorizontalAlignment.Center);
      this.barRight.Checked=(this.rteRichText.SelectionAlignment==HorizontalAlignment.Right);
      this.barBullets.Checked=this.rteRichText.SelectionBullet;
      this.rteColor.EditValue = this.rteRichText.SelectionColor;
      this.barFont.EditValue = this.rteRichText.SelectionFont.FontFamily.Name;
      // The size is cut to a whole number, so 10.5 pt shows as 10.
      this.barFontSize.EditValue = (int)this.rteRichText.SelectionFont.SizeInPoints;
      _bAntiRecursion = bWasAntiRecursion;
    }

    /// <summary>
    /// After each user edit, the toolbar's font and size are reapplied to the selection, and the
    /// event is raised every time.
    /// </summary>
    private void rteRichText_TextChanged(object sender,EventArgs e) {
       if(_bAntiRecursion)
        return;
      try {
        string sFont = GlobalHelpers.SafeString(this.barFont.EditValue);
        int nFontSize = GlobalHelpers.SafeInt(this.barFontSize.EditValue);
        FontStyle eDefaultFontStyle;
        if(this.rteRichText.SelectionFont != null)
          eDefaultFontStyle = this.rteRichText.SelectionFont.Style;
        else
          eDefaultFontStyle = FontStyle.Regular;
        
        // A size of zero or less falls back to 10 points.
        if(nFontSize <= 0)
          nFontSize = 10;
        this.rteRichText.SelectionFont = new Font(sFont, nFontSize, eDefaultFontStyle);
        this.rteRichText.Focus();
        this.FireTextChanged(new EventArgs());
      }
      catch(Exception ex) {
        ErrorLogging.LogException(ex);
      }
    }

    /// <summary>
    /// Signature of the OnRichTextChanged event.
    /// </summary>
    public delegate void RichTextChanged(object sender,EventArgs e);
  }//end partial class
}//end namespace

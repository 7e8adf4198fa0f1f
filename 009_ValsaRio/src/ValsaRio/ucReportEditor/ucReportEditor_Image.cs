/*
 * Edits an image report object in a side panel: its image file, hidden flag and the table it is
 * positioned relative to, writing user edits back into the object's design values. The constructor
 * stores the report and object, Initialize binds the two script buttons to their properties, and
 * Load copies design values into the controls before calling UpdateStatus. UpdateStatus refreshes
 * the button icons, refills the relative-to combo and locks the file box while the simulator runs.
 * The shared _bFormLoading flag is raised whenever controls are filled from code, so change
 * handlers ignore those events. The text, check and combo handlers each record undo, write the
 * value, set the change flag and ask the parent editor to redraw.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvneNex.Reports;
using static EvneNex.ITGlobalEnums;

using ValsaRio.ucPromptLayout;

namespace ValsaRio.ucReportEditor
{
    internal partial class ucReportEditor_Image : ucReportEditor_Base
    {
        public ucReportEditor_Image()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Chains to the default constructor so the controls exist before the report and object are
        /// stored; Load and every handler read these two fields.
        /// </summary>
        public ucReportEditor_Image(ITReport Report, ITReportObject Obj):this()
        {
            _object = Obj;
            _report = Report;
        }

        public override void Initialize(frmReportEditor frmParent)
        {
            _ParentForm = frmParent;

            // The catch only logs and swallows the exception, so the flag is always lowered
            // afterwards.
            _bFormLoading = true;

            try
            {
                // The designer wires the tooltip controller only to fnHidden, so fnImageFile gets
                // it here.
                fnImageFile.ToolTipController = tooltipCtrl;
                ITReportObject_Image Img = _object as ITReportObject_Image;
                if (Img != null)
                {
                    // SetProperty ties each button to the script property it stands for;
                    // tooltipCtrl_BeforeShow later asks the button for its tooltip.
                    fnImageFile.SetProperty(Img.ImageFile);
                    fnHidden.SetProperty(Img.ObjectHidden);
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            _bFormLoading = false;

        }
        
        private void ucReportEditor_Image_Load(object sender, EventArgs e)
        {
            // Without the flag, filling the text box and check box would fire their change
            // handlers and record undo steps for unchanged values.
            _bFormLoading = true;
            ITReportObject_Image Img = _object as ITReportObject_Image;
            if (Img != null)
            {
                tbImageFile.Text = Img.ImageFile.DesignValue;
                chkHidden.Checked = Img.ObjectHidden.DesignValue;
            }
            _bFormLoading = false;

            // Called after the flag is lowered; FillRelativeCombo raises and lowers it on its own.
            UpdateStatus();
        }
        
        public override void UpdateStatus()
        {
            ITReportObject_Image Img = _object as ITReportObject_Image;
            if (Img != null)
            {
                // GlobalCore chooses which image list entry the button shows, based on the
                // property's state.
                fnImageFile.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Img.ImageFile);
                fnHidden.ImageOptions.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Img.ObjectHidden);
            }

            FillRelativeCombo();

            // A missing main form counts as not playing, so the file box stays enabled.
            bool bIsPlaying = GlobalCore.MainForm != null && GlobalCore.MainForm.IsSimulatorActive();
            tbImageFile.Enabled = !bIsPlaying;
        }

        private void FillRelativeCombo()
        {
            _bFormLoading = true;

            cbRelativeTo.Properties.Items.Clear();

            // The list was just cleared, so this always adds an empty first entry; selecting it
            // writes an empty string to RelativeTo.
            if (cbRelativeTo.Properties.Items.Count == 0)
            {
                cbRelativeTo.Properties.Items.Add("");
            }

            // Only table objects are offered and each name appears once; tables named Orders,
            // Orders and Lines yield the items "", Orders, Lines.
            for (int i = 0; i < _report.listReportObjects.Count; i++)
            {
                ITReportObject_Table ObjTable = _report.listReportObjects.GetObjectAt(i) as ITReportObject_Table;
                if (ObjTable != null)
                {
                    string sTableName = ObjTable.TableName.DesignValue;
                    if (!cbRelativeTo.Properties.Items.Contains(sTableName))
                    {
                        cbRelativeTo.Properties.Items.Add(sTableName);
                    }
                }
            }

            // Done under the loading flag so SelectedIndexChanged does not write the stored value
            // back as a new edit.
            cbRelativeTo.SelectedItem = _object.RelativeTo.DesignValue;

            _bFormLoading = false;
        }

        private void tbImageFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ucPromptPropertiesBase objProptBase = new ucPromptPropertiesBase();
            string sImageFile = objProptBase.ImageFileBrowse(false);
            // An empty path from the browse dialog means nothing was picked. Setting EditValue
            // raises tbImageFile_EditValueChanged, which records undo and writes the path into the
            // object.
            if (sImageFile.Length > 0)
            {
                tbImageFile.EditValue = sImageFile;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        private void tbImageFile_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITReportObject_Image Img = _object as ITReportObject_Image;
            if (Img != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    // The undo entry must capture the old design value, so it is recorded before
                    // the assignment below.
                    GlobalCore.MainForm.RecordUndoProperty(Img.ImageFile, Img.ImageFile.DesignValue, tbImageFile.Text);
                }

                Img.ImageFile.DesignValue = tbImageFile.Text;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
                if (_ParentForm != null)
                {
                    _ParentForm.ForceRedraw();
                    _ParentForm.UpdateStatus();
                }
            }
        }

        private void fnImageFile_Click(object sender, EventArgs e)
        {
            ITReportObject_Image Img = _object as ITReportObject_Image;
            if (Img != null && GlobalCore.MainForm != null)
            {
                // Opens a script editor bound to the ImageFile property itself, not to the text
                // box contents.
                GlobalCore.MainForm.AddScriptEditorForm(Img.ImageFile, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnResetScale_Click(object sender, EventArgs e)
        {
            try
            {
                ITReportObject_Image Img = _object as ITReportObject_Image;
                if (Img != null)
                {
                    // The stored path is converted before the existence check; if the file is
                    // missing, nothing changes and no change flag is set.
                    string sFilePath = GlobalCore.Program.ConvertPathToITBPath(Img.ImageFile.DesignValue, false);
                    if (System.IO.File.Exists(sFilePath))
                    {
                        try
                        {
                            using (Image img = Image.FromFile(sFilePath))
                            {
                                // Width is kept and height is rescaled to the image's aspect
                                // ratio: a 400×200 image gives a scale of 0.5, so a width of 3
                                // becomes a height of 1.5. No undo step is recorded for this
                                // change.
                                double dScale = img.Height / (double)img.Width;
                                Img.Height.DesignValue = Img.Width.DesignValue * dScale;
                            }
                        }
                        catch {}
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.SetChangeFlag();
                        }
                        if (_ParentForm != null)
                        {
                            _ParentForm.ForceRedraw();
                            _ParentForm.UpdateStatus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        private void chkHidden_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITReportObject_Image Img = _object as ITReportObject_Image;
            if (Img != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    // Captures the old hidden value before it is overwritten, as the image file
                    // handler does.
                    GlobalCore.MainForm.RecordUndoProperty(Img.ObjectHidden, Img.ObjectHidden.DesignValue, chkHidden.Checked);
                }

                Img.ObjectHidden.DesignValue = chkHidden.Checked;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
                if (_ParentForm != null)
                {
                    _ParentForm.ForceRedraw();
                    _ParentForm.UpdateStatus();
                }
            }
        }

        private void fnHidden_Click(object sender, EventArgs e)
        {
            ITReportObject_Image Img = _object as ITReportObject_Image;
            if (Img != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(Img.ObjectHidden, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void cbRelativeTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITReportObject_Image Img = _object as ITReportObject_Image;
            if (Img != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(Img.RelativeTo, Img.RelativeTo.DesignValue, cbRelativeTo.Text);
                }

                // Text is stored, so picking the empty first item clears RelativeTo; only a redraw
                // follows, without the parent's UpdateStatus.
                Img.RelativeTo.DesignValue = cbRelativeTo.Text;
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
                if (_ParentForm != null)
                {
                    _ParentForm.ForceRedraw();
                }
            }
        }

        private void tooltipCtrl_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {
            // Only script buttons are handled; any other control keeps its default tooltip
            // behaviour.
            PropertyScriptToolTipButton fn = e.SelectedObject as PropertyScriptToolTipButton;
            if (fn != null)
            {
                var ttip = fn.GetToolTip();
                if(ttip == null)
                {
                    // A button with no tooltip text suppresses the popup rather than showing an
                    // empty one.
                    e.Show = false;
                }
                else
                {
                    e.SuperTip = ttip; 
                }
            }
        }

    }
}

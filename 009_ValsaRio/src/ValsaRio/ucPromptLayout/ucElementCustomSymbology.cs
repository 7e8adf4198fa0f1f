/*
 * Edits the symbology list handed in by Initialize. It shows one checkable row per configured
 * symbology, keeps each row's check box in step with that config's Enabled value, and fills eight
 * prebuilt option rows for the selected symbology. User edits go through SetBoolProperty and
 * SetIntProperty, which record undo with the main form and set its change flag. The refresh
 * methods raise _bFormLoading, so the change events that fire while they set control values do not
 * write those values back. Each option control carries its slot number in Tag, so one handler per
 * control kind serves all eight rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using EvneNex;
using EvneNex.Symbology;

using MfgBase;

using NorsaTec;

namespace ValsaRio.ucPromptLayout
{
    /// <summary>
    /// Barcodes tab of the list elements (combo box, list box, list view, grid view): switches the
    /// customized symbologies on, enables each symbology and edits its options. The options shown
    /// for a symbology, their captions and ranges come from BarcodeOptionsList; option i is stored
    /// in IntOption i of the symbology's SymbologyConfig (checkboxes as 1 or 0).
    /// </summary>
    public partial class ucElementCustomSymbology : XtraUserControl
    {
        #region Local Variables

        /// <summary>
        /// Null until Initialize is called. While it is null the list stays empty, both panels are
        /// disabled and the handlers that need it return early.
        /// </summary>
        private SymbologyConfigList _Config;
        protected frmPromptLayout _ParentForm;
        /// <summary>
        /// While true, the check, spin and item-checked handlers return at once. This lets code set
        /// control values without writing them back to the config or adding undo entries.
        /// </summary>
        private bool _bFormLoading;
        private BarcodeOptionsList _BarcodeOptions = new BarcodeOptionsList();

        // One row per option slot of SymbologyConfig; each row shows either the check box or the
        // caption with the spin editor.
        private const int OptionCount = 8;
        /// <summary>
        /// Index i of each of these arrays belongs to the same screen row, and that row edits
        /// cfg[i] of the selected symbology.
        /// </summary>
        private LabelControl[] _lbOption = new LabelControl[OptionCount];
        private CheckEdit[] _chkOption = new CheckEdit[OptionCount];
        private SpinEdit[] _spinOption = new SpinEdit[OptionCount];
        private PropertyScriptToolTipButton[] _fnOption = new PropertyScriptToolTipButton[OptionCount];

        #endregion

        public ucElementCustomSymbology()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the rows use ilFunction and are added to
            // grpOptions.
            CreateOptionRows();
        }

        /// <summary>
        /// Hands the panel the symbology list of the element, the layout form and the tooltip
        /// controller shared by the script buttons.
        /// </summary>
        public void Initialize(SymbologyConfigList Config, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Config = Config;
            _ParentForm = ParentForm;

            fnUseCustomizedSymbologies.ToolTipController = TTC;
            fnEnabled.ToolTipController = TTC;
            // The option buttons already exist here because the constructor built them, so every
            // entry is non-null.
            for (int i = 0; i < OptionCount; i++)
            {
                _fnOption[i].ToolTipController = TTC;
            }

            if (_Config != null)
            {
                fnUseCustomizedSymbologies.SetProperty(_Config.UseCustomizedSymbologies);
            }

            // Only the list and the option rows are filled here. The top check box and the enabled
            // state of the panels are set by UpdateStatus.
            FillSymbologyList();
        }

        private void CreateOptionRows()
        {
            for (int i = 0; i < OptionCount; i++)
            {
                // Rows sit 26 pixels apart below chkEnabled, e.g. row 0 at y 52 and row 7 at 52 +
                // 7 * 26 = 234. The label and the check box of a row overlap, but UpdateOptions
                // shows only one of them.
                int y = 52 + i * 26;

                _lbOption[i] = new LabelControl();
                _lbOption[i].Location = new Point(10, y + 3);
                _lbOption[i].Name = "lbOption" + i;

                _chkOption[i] = new CheckEdit();
                _chkOption[i].Location = new Point(8, y);
                _chkOption[i].Name = "chkOption" + i;
                _chkOption[i].Size = new Size(150, 19);
                // The handlers read this back as (int)Tag to pick the slot, so the Tag must stay a
                // boxed int from 0 to 7.
                _chkOption[i].Tag = i;
                _chkOption[i].CheckedChanged += new EventHandler(chkOption_CheckedChanged);

                _spinOption[i] = new SpinEdit();
                _spinOption[i].Location = new Point(100, y);
                _spinOption[i].Name = "spinOption" + i;
                _spinOption[i].Size = new Size(60, 20);
                // Integer-only input, so the (int) cast of Value in spinOption_EditValueChanged
                // loses nothing.
                _spinOption[i].Properties.IsFloatValue = false;
                _spinOption[i].Tag = i;
                _spinOption[i].EditValueChanged += new EventHandler(spinOption_EditValueChanged);

                _fnOption[i] = new PropertyScriptToolTipButton();
                _fnOption[i].ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                _fnOption[i].ImageList = ilFunction;
                _fnOption[i].ImageIndex = 0;
                _fnOption[i].Location = new Point(166, y);
                _fnOption[i].Name = "fnOption" + i;
                _fnOption[i].Size = new Size(22, 20);
                _fnOption[i].TabStop = false;
                _fnOption[i].Tag = i;
                _fnOption[i].Click += new EventHandler(fnOption_Click);

                // As children of grpOptions, the rows are disabled along with the group when the
                // customized set is off.
                grpOptions.Controls.Add(_lbOption[i]);
                grpOptions.Controls.Add(_chkOption[i]);
                grpOptions.Controls.Add(_spinOption[i]);
                grpOptions.Controls.Add(_fnOption[i]);
            }
        }

        /// <summary>
        /// One row per symbology (Any stands for all of them and has no settings of its own); the
        /// check box of a row is the symbology's Enabled value.
        /// </summary>
        private void FillSymbologyList()
        {
            // Clearing and adding checked items can raise ItemChecked. The flag keeps
            // lvSymbologies_ItemChecked from writing Enabled back while the list is rebuilt.
            _bFormLoading = true;

            lvSymbologies.Items.Clear();
            if (_Config != null)
            {
                foreach (SymbologyHelpersBase.Symbologies eSymbology in Enum.GetValues(typeof(SymbologyHelpersBase.Symbologies)))
                {
                    // Any is not given a row.
                    if (eSymbology == SymbologyHelpersBase.Symbologies.Any)
                    {
                        continue;
                    }

                    // A symbology for which the list has no config gets no row.
                    SymbologyConfig cfg = _Config.GetConfigBySymbology(eSymbology);
                    if (cfg != null)
                    {
                        // The Tag links the row to its config. GetSelectedConfig and
                        // lvSymbologies_ItemChecked read the config from there.
                        ListViewItem lvi = new ListViewItem(GlobalHelpers.GetEnumDescription(eSymbology));
                        lvi.Tag = cfg;
                        lvi.Checked = cfg.Enabled.DesignValue;
                        lvSymbologies.Items.Add(lvi);
                    }
                }

                if (lvSymbologies.Items.Count > 0)
                {
                    lvSymbologies.Items[0].Selected = true;
                }
            }

            _bFormLoading = false;
        }

        /// <summary>
        /// Because MultiSelect is off, at most one row is selected. Returns null when none is.
        /// </summary>
        private SymbologyConfig GetSelectedConfig()
        {
            if (lvSymbologies.SelectedItems.Count > 0)
            {
                return lvSymbologies.SelectedItems[0].Tag as SymbologyConfig;
            }
            return null;
        }

        public void UpdateStatus()
        {
            // The flag is cleared after the catch, so an exception is logged and does not leave
            // the handlers blocked.
            _bFormLoading = true;

            try
            {
                if (_Config != null)
                {
                    chkUseCustomizedSymbologies.Checked = _Config.UseCustomizedSymbologies.DesignValue;
                    fnUseCustomizedSymbologies.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_Config.UseCustomizedSymbologies);

                    foreach (ListViewItem lvi in lvSymbologies.Items)
                    {
                        SymbologyConfig cfg = lvi.Tag as SymbologyConfig;
                        if (cfg != null)
                        {
                            lvi.Checked = cfg.Enabled.DesignValue;
                        }
                    }
                }

                // UpdateOptions restores the flag it found, so it is still true for the rest of
                // this refresh.
                UpdateOptions();

                // The symbologies only count on the device when the customized set is switched on.
                bool bEnabled = _Config != null && _Config.UseCustomizedSymbologies.DesignValue;
                // Both panels stay disabled when _Config is null.
                lvSymbologies.Enabled = bEnabled;
                grpOptions.Enabled = bEnabled;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            _bFormLoading = false;
        }

        /// <summary>
        /// Shows the options of the selected symbology. A slot with no entry in BarcodeOptionsList
        /// is hidden.
        /// </summary>
        private void UpdateOptions()
        {
            // This is called both inside UpdateStatus, with the flag already set, and from the
            // selection and item-checked handlers, with it clear. Restoring the saved value
            // instead of clearing it keeps the caller's guard in place.
            bool bLoading = _bFormLoading;
            _bFormLoading = true;

            SymbologyConfig cfg = GetSelectedConfig();
            BarcodeOptionsList.BarOpt_List optList = null;
            if (cfg != null)
            {
                grpOptions.Text = GlobalHelpers.GetEnumDescription(cfg.Symbology.DesignValue);
                chkEnabled.Checked = cfg.Enabled.DesignValue;
                fnEnabled.SetProperty(cfg.Enabled);
                fnEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cfg.Enabled);
                optList = _BarcodeOptions.GetBarOptListForSymbology(cfg.Symbology.DesignValue);
            }
            chkEnabled.Visible = (cfg != null);
            fnEnabled.Visible = (cfg != null);

            for (int i = 0; i < OptionCount; i++)
            {
                // A null element marks an unused slot. Element must hold at least OptionCount
                // entries, or this index throws.
                BarcodeOptionsList.BarOpt_Element opt = (optList != null) ? optList.Element[i] : null;

                _lbOption[i].Visible = (opt != null && !opt.bCheckbox);
                _spinOption[i].Visible = (opt != null && !opt.bCheckbox);
                _chkOption[i].Visible = (opt != null && opt.bCheckbox);
                // The script button shows for both kinds of option. Only the check box or the
                // label with its spinner is shown.
                _fnOption[i].Visible = (opt != null);

                if (opt != null)
                {
                    // opt is non-null only when optList was set, and that requires cfg, so cfg is
                    // non-null here.
                    ITPropertyType<int> prop = cfg[i];
                    _fnOption[i].SetProperty(prop);
                    _fnOption[i].ImageIndex = GlobalCore.GetFunctionButtonImageIndex(prop);

                    if (opt.bCheckbox)
                    {
                        _chkOption[i].Text = opt.strText;
                        // Any nonzero value shows as checked. A user change stores exactly 1 or 0.
                        _chkOption[i].Checked = (prop.DesignValue != 0);
                    }
                    else
                    {
                        _lbOption[i].Text = opt.strText;
                        _spinOption[i].Properties.MinValue = opt.iMin;
                        _spinOption[i].Properties.MaxValue = opt.iMax;
                        // An option never set holds 0; the editor then starts at the option's
                        // default.
                        int iValue = prop.DesignValue;
                        if (iValue == 0)
                        {
                            iValue = opt.iDefault;
                        }
                        // Example with min 1, max 80 and default 20: a stored 0 shows 20, and a
                        // stored 120 shows 80. With min 0, a stored 0 also shows the default. The
                        // clamped value goes only into the editor; the loading flag stops it from
                        // being stored.
                        _spinOption[i].Value = Math.Min(Math.Max(iValue, opt.iMin), opt.iMax);
                    }
                }
            }

            _bFormLoading = bLoading;
        }

        /// <summary>
        /// The undo entry is recorded before the assignment, so it captures the old value. Without
        /// a main form the value is still set, but no undo entry is recorded and no change flag is
        /// set.
        /// </summary>
        private void SetIntProperty(ITPropertyType<int> prop, int iValue)
        {
            if (GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.RecordUndoProperty(prop, prop.DesignValue, iValue);
            }
            prop.DesignValue = iValue;
            if (GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Same order as SetIntProperty, for the bool properties.
        /// </summary>
        private void SetBoolProperty(ITPropertyType<bool> prop, bool bValue)
        {
            if (GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.RecordUndoProperty(prop, prop.DesignValue, bValue);
            }
            prop.DesignValue = bValue;
            if (GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.SetChangeFlag();
            }
        }

        #region Events

        private void chkUseCustomizedSymbologies_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading || _Config == null)
                return;

            // UpdateStatus runs afterwards so the list and the option group follow the new switch.
            SetBoolProperty(_Config.UseCustomizedSymbologies, chkUseCustomizedSymbologies.Checked);
            UpdateStatus();

            // The input tab of a text box offers its single symbology only while the customized
            // set is off, so the other tabs are refreshed.
            if (_ParentForm != null)
            {
                _ParentForm.UpdateStatus();
            }
        }

        private void fnUseCustomizedSymbologies_Click(object sender, EventArgs e)
        {
            if (_Config != null && GlobalCore.MainForm != null)
            {
                // Opens the script editor for the property. The button image is refreshed later by
                // UpdateStatus.
                GlobalCore.MainForm.AddScriptEditorForm(_Config.UseCustomizedSymbologies, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void lvSymbologies_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No guard is needed, because a change of selection only reads the config.
            UpdateOptions();
        }

        private void lvSymbologies_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (_bFormLoading)
                return;

            SymbologyConfig cfg = e.Item.Tag as SymbologyConfig;
            // No undo entry is recorded when the row already matches the stored value.
            if (cfg != null && cfg.Enabled.DesignValue != e.Item.Checked)
            {
                SetBoolProperty(cfg.Enabled, e.Item.Checked);
                // Refreshes only when the changed row is the one shown, so chkEnabled follows the
                // row's check box.
                if (cfg == GetSelectedConfig())
                {
                    UpdateOptions();
                }
            }
        }

        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            SymbologyConfig cfg = GetSelectedConfig();
            if (cfg != null)
            {
                SetBoolProperty(cfg.Enabled, chkEnabled.Checked);

                // The flag stops lvSymbologies_ItemChecked from recording a second undo entry.
                // SelectedItems[0] exists because cfg came from it.
                _bFormLoading = true;
                lvSymbologies.SelectedItems[0].Checked = chkEnabled.Checked;
                _bFormLoading = false;
            }
        }

        private void fnEnabled_Click(object sender, EventArgs e)
        {
            SymbologyConfig cfg = GetSelectedConfig();
            if (cfg != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(cfg.Enabled, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void chkOption_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            SymbologyConfig cfg = GetSelectedConfig();
            CheckEdit chk = sender as CheckEdit;
            if (cfg != null && chk != null)
            {
                // The check box's Tag picks the slot, and its state is stored as 1 or 0.
                SetIntProperty(cfg[(int)chk.Tag], chk.Checked ? 1 : 0);
            }
        }

        private void spinOption_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            SymbologyConfig cfg = GetSelectedConfig();
            SpinEdit spin = sender as SpinEdit;
            if (cfg != null && spin != null)
            {
                // The spin editor's Tag picks the slot.
                SetIntProperty(cfg[(int)spin.Tag], (int)spin.Value);
            }
        }

        private void fnOption_Click(object sender, EventArgs e)
        {
            SymbologyConfig cfg = GetSelectedConfig();
            PropertyScriptToolTipButton btn = sender as PropertyScriptToolTipButton;
            if (cfg != null && btn != null && GlobalCore.MainForm != null)
            {
                // The button's Tag picks which slot's property the script editor opens.
                GlobalCore.MainForm.AddScriptEditorForm(cfg[(int)btn.Tag], ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        #endregion
    }
}

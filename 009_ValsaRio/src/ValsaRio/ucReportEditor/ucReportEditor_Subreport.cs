/*
 * Edits a subreport object: which other report it shows, whether it is hidden (a checkbox plus a
 * script button), and which table it is positioned relative to. Initialize stores the parent form
 * and binds the hidden-property script to its button. Load copies the hidden flag into the
 * checkbox, then calls UpdateStatus, which refills both combos. Each change handler records an
 * undo entry, writes the new design value, sets the change flag and redraws the parent. The shared
 * _bFormLoading flag is raised while controls are filled, so the handlers ignore those
 * programmatic changes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvneNex;
using EvneNex.Reports;
using NorsaTec;
using ValsaRio.ucPromptLayout;
using DevExpress.Utils;

namespace ValsaRio.ucReportEditor {
	internal partial class ucReportEditor_Subreport : ucReportEditor_Base {
		public ucReportEditor_Subreport() {
			this.InitializeComponent();
			
		}

		/// <summary>
		/// Both the owning report and the edited object must be non-null before Load runs, since
		/// UpdateStatus and FillRelativeCombo dereference _report and _object directly.
		/// </summary>
		public ucReportEditor_Subreport(ITReport Report, ITReportObject Obj) : base() {
			this.InitializeComponent();
			this._object = Obj;
			this._report = Report;
		}

		public override void Initialize(frmReportEditor frmParent) {
			this._ParentForm = frmParent;
			this._bFormLoading = true;
			// An exception here is logged rather than thrown, and execution still reaches the line
			// that clears _bFormLoading.
			try {
				this.fnHidden.ToolTipController = tooltipCtrl;

				ITReportObject_Subreport o = this._object as ITReportObject_Subreport;
				if (o != null) {
					this.fnHidden.SetProperty(o.ObjectHidden);
				}
			} catch (Exception ex) {
				ErrorLogging.LogException(ex);
			}
			this._bFormLoading = false;
		}

		private void ucReportEditor_Subreport_Load(object sender, EventArgs e) {
			ITReportObject_Subreport o = this._object as ITReportObject_Subreport;
			if (o != null) {
				this._bFormLoading = true;
				this.chkHidden.Checked = o.ObjectHidden.DesignValue;
				this._bFormLoading = false;
			}

			this.UpdateStatus();
		}

		public override void UpdateStatus() {
			this._bFormLoading = true;

			this.cbReport.Properties.Items.Clear();

			foreach (ITReport r in GlobalCore.Program.listReports) {
				// The case-insensitive compare keeps the current report out of its own list, so a
				// report named "Sales" won't offer "sales" as a subreport.
				if (string.Compare(r.ReportName.DesignValue, this._report.ReportName.DesignValue, true) != 0) {
					this.cbReport.Properties.Items.Add(r.ReportName.DesignValue);
				}
			}

			ITReportObject_Subreport o = this._object as ITReportObject_Subreport;
			if (o != null) {
				// The function button's image reflects the hidden property's script state through
				// the shared image index lookup.
				this.fnHidden.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(o.ObjectHidden);
				this.cbReport.SelectedItem = o.ReportName.DesignValue;
			}
			this.FillRelativeCombo();

			this._bFormLoading = false;

            // The report choice is locked while the simulator runs; only Enabled changes, and the
            // items and selection filled above stay in place.
            bool bActiveSimulator = GlobalCore.MainForm != null && GlobalCore.MainForm.IsSimulatorActive();
            this.cbReport.Enabled = !bActiveSimulator;
        }

		private void FillRelativeCombo() {
			this._bFormLoading = true;

			this.cbRelativeTo.Properties.Items.Clear();

			// Items were just cleared, so the empty entry is always added first, letting the user
			// choose no relative table.
			if (this.cbRelativeTo.Properties.Items.Count == 0)
				this.cbRelativeTo.Properties.Items.Add(string.Empty);

			for (int i = 0; i < this._report.listReportObjects.Count; i++) {
				ITReportObject_Table o = this._report.listReportObjects.GetObjectAt(i) as ITReportObject_Table;
				if (o != null) {
					string s = o.TableName.DesignValue;
					// Several table objects with the same table name produce a single entry.
					if (!this.cbRelativeTo.Properties.Items.Contains(s))
						this.cbRelativeTo.Properties.Items.Add(s);
				}
			}

			// Setting the selection here does not write back to the object, because _bFormLoading
			// is still raised.
			this.cbRelativeTo.SelectedItem = this._object.RelativeTo.DesignValue;

			this._bFormLoading = false;
		}

		private void cbReport_SelectedIndexChanged(object sender, EventArgs e) {
			if (this._bFormLoading)
				return;

			ITReportObject_Subreport obj = this._object as ITReportObject_Subreport;
			if (obj != null) {
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.RecordUndoProperty(obj.ReportName, obj.ReportName.DesignValue, this.cbReport.Text);

				obj.ReportName.DesignValue = this.cbReport.Text;

				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.SetChangeFlag();

				if (this._ParentForm != null)
					this._ParentForm.ForceRedraw();
			}
		}

		private void chkHidden_CheckedChanged(object sender, EventArgs e) {
			if (this._bFormLoading)
				return;

			ITReportObject_Subreport o = this._object as ITReportObject_Subreport;
			if (o != null) {
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.RecordUndoProperty(o.ObjectHidden, o.ObjectHidden.DesignValue, this.chkHidden.Checked);

				o.ObjectHidden.DesignValue = this.chkHidden.Checked;

				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.SetChangeFlag();

				if (this._ParentForm != null)
					this._ParentForm.ForceRedraw();

				// Unlike the other handlers, this one also refreshes the parent form's status.
				if (this._ParentForm != null)
					this._ParentForm.UpdateStatus();
			}
		}

		/// <summary>
		/// Not guarded by _bFormLoading: a click opens the script editor for the hidden property.
		/// </summary>
		private void fnHidden_Click(object sender, EventArgs e) {
			ITReportObject_Subreport o = this._object as ITReportObject_Subreport;
			if (o != null && GlobalCore.MainForm != null) {
				GlobalCore.MainForm.AddScriptEditorForm(o.ObjectHidden, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

        private void cbRelativeTo_SelectedIndexChanged(object sender, EventArgs e) {
            if (this._bFormLoading)
                return;

            ITReportObject_Subreport obj = this._object as ITReportObject_Subreport;
            if (obj != null) {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(obj.RelativeTo, obj.RelativeTo.DesignValue, this.cbRelativeTo.Text);

                obj.RelativeTo.DesignValue = this.cbRelativeTo.Text;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                if (this._ParentForm != null)
                    this._ParentForm.ForceRedraw();
            }
        }

        /// <summary>
        /// A script button with no tooltip suppresses the tip entirely; tips from other controls
        /// pass through unchanged.
        /// </summary>
        private void tooltipCtrl_BeforeShow(object sender, ToolTipControllerShowEventArgs e) {
			PropertyScriptToolTipButton btn = e.SelectedObject as PropertyScriptToolTipButton;
			if (btn != null) {
				SuperToolTip tt = btn.GetToolTip();
				if (tt != null) {
					e.SuperTip = tt;
				} else {
					e.Show = false;
				}
			}
		}
	}
}

/*
 * A designer window for a program's event scripts and its timer interval. On load, the stored
 * interval design value is copied into the spin box between setting and clearing _bFormLoading.
 * Editing the spin box marks the form changed, and closing the form or calling SaveChanges writes
 * the value back. Each button opens a script editor for one program event object, and UpdateStatus
 * refreshes the button images and locks the interval while the simulator runs.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValsaRio
{
	public partial class frmProgramEvents : ProgramDesignerMDIForm
	{
		// New Interface routines
		public frmProgramEvents()
		{
			InitializeComponent();
		}

		private void frmProgramEvents_Load(object sender, EventArgs e)
		{
			_bFormLoading = true;

			// Setting Value raises ValueChanged, which calls SetChanged(true), so this line must
			// stay between setting and clearing the loading flag.
			spinInterval.Value = GlobalCore.Program.ProgramTimerInterval.DesignValue;
			
			UpdateStatus();

			_bFormLoading = false;
		}

		private void frmProgramEvents_Enter(object sender, EventArgs e)
		{
			// Entering this form leaves the main form with no active script or report editor.
			if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetActiveScriptEditor(null);
			if(GlobalCore.MainForm != null) GlobalCore.MainForm.SetActiveReportEditor(null);
		}

		private void frmProgramEvents_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing saves pending edits only when the changed flag is set and never cancels the
			// close.
			if (_bChangesMade)
			{
				SaveChanges();
			}
		}

		private void frmProgramEvents_Activated(object sender, EventArgs e)
		{
			if (GlobalCore.MainForm != null) GlobalCore.MainForm.EnableElementToolbar(false);
		}
		
		// ProgramDesignerMDIForm routines
		public override void SaveChanges()
		{
			// The spin box allows only whole numbers from 0 to 9999999, so this cast fits an int
			// and keeps the value as is, e.g. 1500 stays 1500.
			GlobalCore.Program.ProgramTimerInterval.DesignValue = (int)spinInterval.Value;

			SetChanged(false);
		}

		public override void UpdateStatus()
		{
			btnPowerOn.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(GlobalCore.Program.PowerOnEvent);
			// The timer interval object is passed to the image lookup like the events, so it has
			// its own script too.
			btnProgramTimer.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(GlobalCore.Program.ProgramTimerInterval);
			btnCradled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(GlobalCore.Program.CradledEvent);
			btnProgramLoad.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(GlobalCore.Program.ProgramLoadEvent);
			btnProgramExit.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(GlobalCore.Program.ProgramExitEvent);

			if (GlobalCore.MainForm != null)
			{
				// The interval can't be edited while the simulator is active.
				spinInterval.Enabled = !GlobalCore.MainForm.IsSimulatorActive();
			}
		}

        // Interface update routines
        private void btnPowerOn_Click(object sender, EventArgs e)
		{
			if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(GlobalCore.Program.PowerOnEvent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
		}

		private void btnProgramTimer_Click(object sender, EventArgs e)
		{
			if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(GlobalCore.Program.ProgramTimerInterval, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage); 
		}

		private void btnCradled_Click(object sender, EventArgs e)
		{
			if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(GlobalCore.Program.CradledEvent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
		}

		private void btnProgramLoad_Click(object sender, EventArgs e)
		{
			if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(GlobalCore.Program.ProgramLoadEvent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
		}

		private void btnProgramExit_Click(object sender, EventArgs e)
		{
			if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(GlobalCore.Program.ProgramExitEvent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
		}

		private void spinInterval_ValueChanged(object sender, EventArgs e)
		{
			SetChanged(true);
		}
	}
}

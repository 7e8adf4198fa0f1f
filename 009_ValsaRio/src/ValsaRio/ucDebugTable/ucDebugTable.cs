/*
 * Shows one program's script tables in a read-only grid, chosen from a combo of table names.
 * Initialize binds the program; UpdateTables, callable from any thread, moves onto the UI thread,
 * reloads the sorted names, keeps the previous choice where it still exists and shows a copy of
 * the chosen table through ShowTable.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EvneNex;

namespace ValsaRio.ucDebugTable
{
    /// <summary>
    /// The running program's script tables: pick a table to see its rows.
    /// </summary>
    public partial class ucDebugTable : DevExpress.XtraEditors.XtraUserControl
    {
        private ITProgramCore _Program = null;

        /// <summary>
        /// Matches UpdateTables so BeginInvoke can queue it on the UI thread.
        /// </summary>
        private delegate void UpdateTablesDelegate();

        public ucDebugTable()
        {
            InitializeComponent();
        }

        public void Initialize(ITProgramCore Program)
        {
            _Program = Program;
            cbTables.Items.Clear();
            // Clearing DataSource drops the grid of a previously bound program.
            dgvTable.DataSource = null;
            UpdateTables();
        }

        /// <summary>
        /// Refreshes the table names and the shown table. Safe to call from the script thread.
        /// </summary>
        public void UpdateTables()
        {
            if (this.InvokeRequired)
            {
                base.BeginInvoke(new UpdateTablesDelegate(UpdateTables));
                return;
            }

            try
            {
                if (_Program == null)
                    return;

                string strSelected = cbTables.SelectedItem as string;
                string[] saNames = _Program.ScriptTables.GetTableNames();
                // Sorted with the default comparer, whereas ucDebugList sorts its names ignoring
                // case.
                Array.Sort(saNames);

                cbTables.BeginUpdate();
                cbTables.Items.Clear();
                cbTables.Items.AddRange(saNames);
                cbTables.EndUpdate();

                // The remembered name is kept if still present, else the first name is taken; with
                // no names iIndex is -1.
                int iIndex = strSelected == null ? -1 : cbTables.Items.IndexOf(strSelected);
                if (iIndex < 0 && cbTables.Items.Count > 0)
                    iIndex = 0;
                // Setting an unchanged index raises no SelectedIndexChanged, so the table is shown
                // directly; a new index redraws through the handler.
                if (iIndex == cbTables.SelectedIndex)
                    ShowTable();
                else
                    cbTables.SelectedIndex = iIndex;
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        private void ShowTable()
        {
            string strTable = cbTables.SelectedItem as string;
            // No program or no selection clears the grid.
            if (_Program == null || strTable == null)
            {
                dgvTable.DataSource = null;
                return;
            }

            // A copy is shown, so the script can go on changing the table while it is on screen.
            DataTable dt = _Program.ScriptTables.GetUnderlyingTable(strTable);
            // The copy is made while holding the table's monitor, which only excludes other code
            // that locks the same DataTable.
            lock (dt)
            {
                dgvTable.DataSource = dt.Copy();
            }
        }

        private void cbTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ShowTable();
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }
    }
}

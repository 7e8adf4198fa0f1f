/*
 * Shows one program's script lists as a combo of list names over a key/value view. Initialize
 * binds the program; UpdateLists, callable from any thread, moves onto the UI thread, reloads the
 * names, keeps the previous choice where it still exists and redraws the rows through ShowList,
 * either directly or via the combo's SelectedIndexChanged handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvneNex;

namespace ValsaRio.ucDebugList
{
    /// <summary>
    /// The running program's script lists: pick a list to see its keys and values.
    /// </summary>
    public partial class ucDebugList : DevExpress.XtraEditors.XtraUserControl
    {
        private ITProgramCore _Program = null;

        /// <summary>
        /// Matches UpdateLists(string) so BeginInvoke can queue the same call, with its name, on
        /// the UI thread.
        /// </summary>
        private delegate void UpdateListsDelegate(string strListName);

        public ucDebugList()
        {
            InitializeComponent();
        }

        public void Initialize(ITProgramCore Program)
        {
            _Program = Program;
            // Both views are emptied first so rows of a previously bound program don't stay on
            // screen.
            cbLists.Items.Clear();
            lvList.Items.Clear();
            UpdateLists();
        }

        public void UpdateLists()
        {
            UpdateLists(null);
        }

        /// <summary>
        /// Refreshes the list names, and the shown list when it is the one named (or when no name is
        /// given). Safe to call from the script thread.
        /// </summary>
        public void UpdateLists(string strListName)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke returns at once; the refresh runs later on the UI thread with the
                // same list name.
                base.BeginInvoke(new UpdateListsDelegate(UpdateLists), new object[] { strListName });
                return;
            }

            try
            {
                // Before Initialize there is nothing to read, so the call does nothing.
                if (_Program == null)
                    return;

                string strSelected = cbLists.SelectedItem as string;
                string[] saNames = _Program.ScriptLists.GetListNames();
                Array.Sort(saNames, StringComparer.OrdinalIgnoreCase);

                cbLists.BeginUpdate();
                cbLists.Items.Clear();
                cbLists.Items.AddRange(saNames);
                cbLists.EndUpdate();

                // IndexOf matches the remembered name exactly; if it is gone the first name is
                // chosen, and with no names at all iIndex stays -1. For example, names b and c
                // after a was shown selects b.
                int iIndex = strSelected == null ? -1 : cbLists.Items.IndexOf(strSelected);
                if (iIndex < 0 && cbLists.Items.Count > 0)
                    iIndex = 0;
                // A different index is set through SelectedIndex, whose handler redraws; otherwise
                // ShowList runs only when no name was given or the given name equals the
                // selection, ignoring case.
                if (iIndex != cbLists.SelectedIndex)
                    cbLists.SelectedIndex = iIndex;
                else if (strListName == null || string.Compare(strListName, strSelected, true) == 0)
                    ShowList();
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown.
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        private void ShowList()
        {
            lvList.BeginUpdate();
            lvList.Items.Clear();
            string strList = cbLists.SelectedItem as string;
            if (_Program != null && strList != null)
            {
                List<KeyValuePair<string, string>> list = _Program.ScriptLists.GetList(strList);
                // A null list leaves the view empty; each pair becomes one row with its value in
                // the second column.
                if (list != null)
                {
                    foreach (KeyValuePair<string, string> pair in list)
                    {
                        ListViewItem lvi = new ListViewItem(pair.Key);
                        lvi.SubItems.Add(pair.Value);
                        lvList.Items.Add(lvi);
                    }
                }
            }
            lvList.EndUpdate();
        }

        private void cbLists_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ShowList();
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }
    }
}

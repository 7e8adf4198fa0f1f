using System;
using System.Windows.Forms;

namespace ValsaRio.ucDebugWatch
{
    /// <summary>
    /// Variables and expressions the user watches. Names are typed in the box below the list; their
    /// values are read from the script engine while it is stopped at a breakpoint.
    /// </summary>
    public partial class ucDebugWatch : DevExpress.XtraEditors.XtraUserControl
    {
        private TalnoVik.TalnoVik _se;

        public ucDebugWatch()
        {
            InitializeComponent();
        }

        public void Enable(TalnoVik.TalnoVik se)
        {
            _se = se;
        }

        /// <summary>
        /// The engine is running again: values can't be read until the next break.
        /// </summary>
        public void Disable()
        {
            _se = null;
            foreach (ListViewItem lvi in lvWatch.Items)
            {
                lvi.SubItems[1].Text = "";
            }
        }

        public void RefreshWatchList()
        {
            if (_se != null)
            {
                UpdateWatchList(_se.GlobalVariables, _se.LocalVariables);
            }
        }

        /// <summary>
        /// A watched name is looked up as a local, then a global variable; anything else is evaluated
        /// as an expression without reporting errors to the script.
        /// </summary>
        internal void UpdateWatchList(TalnoVik.VariableList GlobalVariables, TalnoVik.VariableList LocalVariables)
        {
            foreach (ListViewItem lvi in lvWatch.Items)
            {
                lvi.SubItems[1].Text = GetWatchValue(lvi.Text, GlobalVariables, LocalVariables);
            }
        }

        private string GetWatchValue(string strWatch, TalnoVik.VariableList GlobalVariables, TalnoVik.VariableList LocalVariables)
        {
            string strValue = "";
            try
            {
                if (LocalVariables != null && LocalVariables.GetVariable(strWatch, ref strValue))
                    return strValue;
                if (GlobalVariables != null && GlobalVariables.GetVariable(strWatch, ref strValue))
                    return strValue;
                if (_se != null)
                {
                    strValue = "";
                    if (_se.EvaluateIgnoreErrors(strWatch, ref strValue))
                        return strValue;
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            return "";
        }

        private void AddWatch(string strWatch)
        {
            strWatch = strWatch.Trim();
            if (strWatch.Length == 0)
                return;

            foreach (ListViewItem item in lvWatch.Items)
            {
                if (string.Compare(item.Text, strWatch, true) == 0)
                    return;
            }

            ListViewItem lvi = new ListViewItem(strWatch);
            lvi.SubItems.Add("");
            lvWatch.Items.Add(lvi);
            if (_se != null)
            {
                lvi.SubItems[1].Text = GetWatchValue(strWatch, _se.GlobalVariables, _se.LocalVariables);
            }
        }

        private void tbWatch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                AddWatch(tbWatch.Text);
                tbWatch.Text = "";
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void lvWatch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                while (lvWatch.SelectedItems.Count > 0)
                {
                    lvWatch.Items.Remove(lvWatch.SelectedItems[0]);
                }
            }
        }
    }
}

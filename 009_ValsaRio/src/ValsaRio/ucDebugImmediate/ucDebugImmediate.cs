using System;
using System.Windows.Forms;

namespace ValsaRio.ucDebugImmediate
{
    /// <summary>
    /// Runs one script line in the stopped script engine: an assignment sets a variable, anything
    /// else is evaluated and its value shown. Errors are not reported to the script.
    /// </summary>
    public partial class ucDebugImmediate : DevExpress.XtraEditors.XtraUserControl
    {
        private TalnoVik.TalnoVik _se;

        public ucDebugImmediate()
        {
            InitializeComponent();
            tbCommand.Enabled = false;
        }

        public void Enable(TalnoVik.TalnoVik se)
        {
            _se = se;
            tbCommand.Enabled = true;
        }

        public void Disable()
        {
            _se = null;
            tbCommand.Enabled = false;
        }

        /// <summary>
        /// Runs the line in the engine and returns what to show: the value, or nothing for an
        /// assignment that worked.
        /// </summary>
        private string Execute(string strLine)
        {
            string strResult = "";
            bool bOldIgnoreErrors = _se.IgnoreErrors;
            _se.IgnoreErrors = true;
            try
            {
                if (!_se.Assign(strLine, _se.GetCurrentLine(), ref strResult))
                {
                    strResult = "Unable to evaluate: " + strLine;
                }
            }
            catch (Exception ex)
            {
                strResult = ex.Message;
            }
            finally
            {
                _se.IgnoreErrors = bOldIgnoreErrors;
            }
            return strResult;
        }

        private void tbCommand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                string strLine = tbCommand.Text.Trim();
                if (strLine.Length == 0 || _se == null)
                    return;

                lbHistory.Items.Add("> " + strLine);
                string strResult = Execute(strLine);
                if (strResult.Length > 0)
                {
                    lbHistory.Items.Add(strResult);
                }
                lbHistory.TopIndex = Math.Max(0, lbHistory.Items.Count - 1);
                tbCommand.Text = "";

                // Variables may have changed, so the other debug panels are refreshed.
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.UpdateWatchAndAutomatic();
                }
            }
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using EvneNex;
using TalnoVik;

namespace ValsaRio.ucDebugOutput
{
    /// <summary>
    /// Messages of the running program's scripts: what ran, warnings and errors. A double click on a
    /// message opens its script at its line.
    /// </summary>
    public partial class ucDebugOutput : DevExpress.XtraEditors.XtraUserControl
    {
        delegate void AddOutputMessageDelegate(string strMessage, ITProperty prop, int line, TalnoVikDebug.OutputLogLevel level);

        public ucDebugOutput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds a message; line is one-based, -1 when the message names no line. Safe to call from the
        /// script thread.
        /// </summary>
        public void AddOutputMessage(string strMessage, ITProperty prop, int line, TalnoVikDebug.OutputLogLevel level)
        {
            if (this.InvokeRequired)
            {
                base.BeginInvoke(new AddOutputMessageDelegate(AddOutputMessage), new object[] { strMessage, prop, line, level });
                return;
            }

            ListViewItem lvi = new ListViewItem(strMessage);
            lvi.SubItems.Add(line > 0 ? line.ToString() : "");
            lvi.Tag = new OutputMessage(prop, line);
            switch (level)
            {
                case TalnoVikDebug.OutputLogLevel.Error:
                    lvi.ForeColor = Color.Red;
                    break;
                case TalnoVikDebug.OutputLogLevel.Warning:
                    lvi.ForeColor = Color.DarkOrange;
                    break;
            }
            this.lvOutput.Items.Add(lvi);
            lvi.EnsureVisible();
        }

        public void ClearOutputMessages()
        {
            this.lvOutput.Items.Clear();
        }

        private void lvOutput_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvOutput.SelectedItems.Count > 0)
            {
                OutputMessage msg = lvOutput.SelectedItems[0].Tag as OutputMessage;
                if (msg != null && msg.Property != null && GlobalCore.MainForm != null)
                {
                    frmScriptEditor form = GlobalCore.MainForm.AddScriptEditorForm(msg.Property, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                    if (form != null && msg.Line > 0)
                    {
                        form.SetSelectedLine(msg.Line - 1);
                    }
                }
            }
        }

        /// <summary>
        /// The script a message came from.
        /// </summary>
        private class OutputMessage
        {
            public ITProperty Property;
            public int Line;

            public OutputMessage(ITProperty prop, int line)
            {
                Property = prop;
                Line = line;
            }
        }
    }
}

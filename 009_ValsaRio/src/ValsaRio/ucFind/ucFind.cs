/*
 * Searches script text, either across the whole program or only in the selected prompt, and lists
 * each hit with its location, script title, line number and line text. Double-clicking a hit opens
 * it in an editor at that line. Up to ten past search strings are kept in the combo and persisted
 * under keys "Find0" to "Find9". The Text column width is persisted under "Find-TextWidth".
 * Pressing Enter in the combo, calling Search(), or clicking Find all run btnFind_Click, so
 * SetFindText followed by Search runs a search from code.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using NorsaTec;
using EvneNex;
using EvneNex.RemoteScripts;

namespace ValsaRio.ucFind
{
    public partial class ucFind : XtraUserControl
    {
        /// <summary>
        /// Set only at the end of load, so that column-width changes made before then are not
        /// written back to settings.
        /// </summary>
        private bool _bLoaded = false;

        public ucFind()
        {
            InitializeComponent();
        }

        private void ucFind_Load(object sender, EventArgs e)
        {
            // In the radio group, true is the "Search Entire Program" item and false is the
            // current prompt.
            rbSearchOption.EditValue = true; 
            
            cbFind.Focus();

            int iVal = 0;
            for (int i = 0; i < 10; i++)
            {
                string strVal = GlobalHelpers.GetCustomFormSetting(Name, "Find" + i, "").Trim();
                // Blank history keys are skipped, so missing entries do not become empty combo
                // items.
                if (strVal.Length > 0)
                    cbFind.Properties.Items.Add(strVal);
            }

            string strWidth = GlobalHelpers.GetCustomFormSetting(Name, "Find-TextWidth", "300").Trim();
            iVal = 300;
            int.TryParse(strWidth, out iVal);
            colText.Width = iVal;

            _bLoaded = true;
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // remove duplicates
            for (int i = cbFind.Properties.Items.Count - 1; i >= 0; i--)
            {
                // Case-insensitive removal followed by insertion at the top moves a repeated
                // search to the front. For example, [foo, Bar] searched with "bar" becomes [bar,
                // foo].
                if (string.Compare(cbFind.Text, cbFind.Properties.Items[i].ToString(), true) == 0)
                {
                    cbFind.Properties.Items.RemoveAt(i);
                }
            }
            // Add
            cbFind.Properties.Items.Insert(0, cbFind.Text);

            // Keeps only the ten newest entries (indices 0–9), matching the ten keys read at load.
            while (cbFind.Properties.Items.Count > 10)
            {
                cbFind.Properties.Items.RemoveAt(10);
            }

            // Persist
            for (int i = 0; i < cbFind.Properties.Items.Count; i++)
            {
                GlobalHelpers.PersistCustomFormSetting(Name, "Find" + i, cbFind.Properties.Items[i].ToString());
            }

            List<EvneNex.ITProgramCore.FindProperty> listResults = new List<ITProgramCore.FindProperty>();
            lvResults.Items.Clear();

            // Search
            if (GlobalHelpers.SafeBool(rbSearchOption.EditValue))
            {
                GlobalCore.Program.SearchScriptsForText(listResults, cbFind.Text);
            }
            else
            {
                // With no prompt selected, nothing is searched and the label reads "Found 0
                // Occurrences".
                if (GlobalCore.SelectedPrompt != null)
                {
                    // This search gets the text upper-cased, while the whole-program search gets
                    // it as typed.
                    GlobalCore.SelectedPrompt.SearchScriptsForText(listResults, cbFind.Text.ToUpper());
                }
            }

            // For example, 1 gives "Found 1 Occurrence" and 3 gives "Found 3 Occurrences".
            lblNumber.Text = "Found " + listResults.Count + (listResults.Count == 1 ? " Occurrence" : " Occurrences");
            lblNumber.Visible = true;
            foreach (ITProgramCore.FindProperty find in listResults)
            {
                try
                {
                    ListViewItem item = new ListViewItem();
                    // The property is kept on the item so that a double-click can open its editor.
                    item.Tag = find.Property;

                    string strParentText = clsPropertyScriptHelpers.GetScriptTitle(find.Property);
                    string strParentName = find.ParentName;
                    string strLineNumber = find.LineNumber.ToString();
                    string strText = "";

                    // The title is split at its first colon. "Main:OnEnter" gives location "Main"
                    // and script "OnEnter"; without a colon, the location stays find.ParentName
                    // and the script is the whole title.
                    int iFind = strParentText.IndexOf(':');
                    if (iFind >= 0)
                    {
                        strParentName = strParentText.Substring(0, iFind);
                        strText = strParentText.Substring(iFind + 1);
                    }
                    else
                    {
                        strText = strParentText;
                    }

                    string[] arrayLines = find.Property.PropertyScript.Split('\r');
                    int iIndex = find.LineNumber - 1;
                    if (iIndex < 0 || iIndex > arrayLines.Length - 1)
                        iIndex = 0;

                    string strLine = arrayLines[iIndex];
                    item.Text = strParentName.Trim();
                    item.SubItems.Add(strText.Trim());
                    item.SubItems.Add(strLineNumber);
                    item.SubItems.Add(strLine);
                    lvResults.Items.Add(item);
                }
                catch(Exception ex)
                {
                    // A failing hit is logged and skipped, and the remaining hits are still
                    // listed.
                    ErrorLogging.LogException(ex);
                }
            }
        }

        private void lvResults_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvResults.SelectedItems.Count > 0)
            {
                ListViewItem item = lvResults.SelectedItems[0];
                ITProperty findProp = item.Tag as ITProperty;
                if (findProp != null && GlobalCore.MainForm != null)
                {
                    // Properties typed by script language open the remote script editor, using a
                    // title and type derived from the property name. All other properties open the
                    // standard script editor.
                    ITPropertyType<ITGlobalEnums.ScriptLanguage> remProp = findProp as ITPropertyType<ITGlobalEnums.ScriptLanguage>;
                    if (remProp != null)
                    {
                        ITRemoteScript remScript = new ITRemoteScript(remProp, ITRemoteScript.GetTitleFromName(remProp.PropertyName));
                        if (GlobalCore.MainForm != null)
                        {
                            frmRemoteScriptEditor form = GlobalCore.MainForm.AddRemoteScriptEditorForm(remScript, ITRemoteScript.GetTypeFromName(remProp.PropertyName));
                            // The Line column holds the 1-based number, and the editor takes a
                            // 0-based line.
                            int iLine = GlobalHelpers.SafeInt(item.SubItems[2].Text);
                            iLine--;
                            form.SetSelectedLine(iLine);
                        }
                    }
                    else
                    {
                        frmScriptEditor form = GlobalCore.MainForm.AddScriptEditorForm(findProp, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                        int iLine = GlobalHelpers.SafeInt(item.SubItems[2].Text);
                        iLine--;
                        form.SetSelectedLine(iLine);
                    }
                }
            }
        }

        private void cbFind_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 13 is the carriage-return character sent by the Enter key.
            if (e.KeyChar == 13)
            {
                btnFind_Click(null, null);
            }
        }

        public void SetFindText(string strFindText)
        {
            cbFind.Text = strFindText;
        }

        public void Search()
        {
            btnFind_Click(null, null);
        }

        private void lvResults_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Column index 3 is colText, the fourth column.
            if (_bLoaded && e.ColumnIndex == 3)
            {
                GlobalHelpers.PersistCustomFormSetting(Name, "Find-TextWidth", colText.Width.ToString());
            }
        }
    }
}

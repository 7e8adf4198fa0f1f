/*
 * Edits a SQL query and derives from it the list of fields the query returns. The owner calls
 * Initialize and sets SQL and ValList. Both setters raise _bFormLoading so the control handlers
 * stay quiet, then parse the query and show the fields. When the user types in memoSQL or checks a
 * file in lvValFiles, the handlers update the stored text or _ValList and raise SQLChanged or
 * ValListChanged. They then parse the query again through RefreshFieldList, which raises
 * FieldListChanged only if the result differs. Parsing uses a small scanner that skips quoted,
 * bracketed and parenthesized text, and it expands "*" from the fields of the checked files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using EvneNex;
using EvneNex.Elements;
using EvneNex.ValidationFiles;

using NorsaTec;

namespace ValsaRio.ucPromptLayout
{
    /// <summary>
    /// SQL query editor shared by the SQL data pages of the combo box, list box, list view and
    /// grid view. It edits three things of the element: the query text (SQL), the validation files
    /// the query reads (ValList) and the fields the query returns (FieldList), which the pages
    /// offer as item data and display fields. The field list is taken from the select list of the
    /// query; a "*" stands for all the fields of the checked validation files.
    /// </summary>
    public partial class ucElementQuery : XtraUserControl
    {
        /// <summary>
        /// Raised after a user edit of the query text, before the field list is parsed again; it is
        /// not raised when the SQL property is set in code.
        /// </summary>
        public delegate void SQLChangedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised after the user checks or unchecks a validation file, once _ValList has been
        /// rebuilt from the checks.
        /// </summary>
        public delegate void ValListChangedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised only when a reparse gives a different field list, in order or spelling; setting
        /// SQL or ValList in code updates the list without raising it.
        /// </summary>
        public delegate void FieldListChangedEventHandler(object sender, EventArgs e);

        public event SQLChangedEventHandler SQLChanged;
        public event ValListChangedEventHandler ValListChanged;
        public event FieldListChangedEventHandler FieldListChanged;

        #region Local Variables

        /// <summary>
        /// The element being edited; its parent's program supplies the validation files, and
        /// GlobalCore.Program is used when the element or its parent is null.
        /// </summary>
        private ITElement _Element;
        protected frmPromptLayout _ParentForm;
        /// <summary>
        /// True while code sets controls, so the change handlers return without raising events or
        /// setting the change flag; the setters save and restore it so nested calls keep the outer
        /// value.
        /// </summary>
        private bool _bFormLoading;
        private List<string> _ValList = new List<string>();
        /// <summary>
        /// Fields from the last parse, in select-list order; lbFields and the FieldList copy are
        /// both built from it.
        /// </summary>
        private List<string> _FieldList = new List<string>();

        #endregion

        public ucElementQuery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the element and parent form and lists the files, checking the names already in
        /// _ValList, so ValList may be set before or after this call.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            FillValidationFileList();
        }

        #region Properties

        /// <summary>
        /// Reading returns the editor text as typed; setting null stores an empty query, which
        /// parses to no fields.
        /// </summary>
        public string SQL
        {
            get { return memoSQL.Text; }
            set
            {
                // Writing memoSQL.Text fires memoSQL_EditValueChanged, which returns at once while
                // the flag is set, so code assignments raise no SQLChanged, set no change flag and
                // raise no FieldListChanged.
                bool bLoading = _bFormLoading;
                _bFormLoading = true;
                memoSQL.Text = (value == null) ? "" : value;
                _FieldList = ParseQueryFields(memoSQL.Text);
                FillFieldList();
                _bFormLoading = bLoading;
            }
        }

        /// <summary>
        /// The names of the validation files the query reads, as shown in the list (the file name
        /// without its folder). A copy is kept, so the caller's list is never changed here.
        /// </summary>
        public List<string> ValList
        {
            get { return new List<string>(_ValList); }
            set
            {
                _ValList = (value == null) ? new List<string>() : new List<string>(value);

                bool bLoading = _bFormLoading;
                _bFormLoading = true;
                // Each check fires lvValFiles_ItemChecked; the flag keeps that handler from
                // rebuilding _ValList from half-updated checks. Names with no matching item stay
                // in _ValList.
                foreach (ListViewItem lvi in lvValFiles.Items)
                {
                    lvi.Checked = ContainsName(_ValList, lvi.Text);
                }
                // Parsed again because "*" and "table.*" expand from the checked files, which have
                // just changed.
                _FieldList = ParseQueryFields(memoSQL.Text);
                FillFieldList();
                _bFormLoading = bLoading;
            }
        }

        public List<string> FieldList
        {
            // A copy, so callers cannot change the cached list.
            get { return new List<string>(_FieldList); }
        }

        #endregion

        /// <summary>
        /// Rebuilds the file list, taking the checks from _ValList, and redisplays the cached
        /// fields; it does not parse the query again.
        /// </summary>
        public void UpdateStatus()
        {
            FillValidationFileList();
            FillFieldList();
        }

        /// <summary>
        /// Keeps only the text after the last backslash: "Lists\Parts.val" gives "Parts.val", and a
        /// name with no backslash is returned whole.
        /// </summary>
        private static string GetValFileName(ITValidationFile ValFile)
        {
            string strName = ValFile.FileName.DesignValue;
            int iLastSlash = strName.LastIndexOf('\\');
            return (iLastSlash < 0) ? strName : strName.Substring(iLastSlash + 1);
        }

        /// <summary>
        /// Case-insensitive membership test, used for both file names and field names; an empty
        /// list gives false.
        /// </summary>
        private static bool ContainsName(List<string> list, string strName)
        {
            foreach (string str in list)
            {
                if (String.Compare(str, strName, true) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Lists every validation file of the program; the checked ones are those in ValList.
        /// </summary>
        private void FillValidationFileList()
        {
            bool bLoading = _bFormLoading;
            _bFormLoading = true;

            try
            {
                lvValFiles.Items.Clear();
                ITProgramCore program = (_Element != null && _Element.Parent != null) ? _Element.Parent.Program : GlobalCore.Program;
                // With no program the list stays empty.
                if (program != null)
                {
                    foreach (ITValidationFile valFile in program.listValFiles)
                    {
                        ListViewItem lvi = new ListViewItem(GetValFileName(valFile));
                        lvi.Checked = ContainsName(_ValList, lvi.Text);
                        lvValFiles.Items.Add(lvi);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged, the list keeps the items added so far, and the flag is
                // still restored below.
                ErrorLogging.LogException(ex);
            }

            _bFormLoading = bLoading;
        }

        /// <summary>
        /// Shows _FieldList in lbFields without parsing.
        /// </summary>
        private void FillFieldList()
        {
            lbFields.Items.Clear();
            foreach (string strField in _FieldList)
            {
                lbFields.Items.Add(strField);
            }
        }

        /// <summary>
        /// The fields of the checked validation files whose table name (file name without
        /// extension) is strTable; an empty strTable takes all of them.
        /// </summary>
        private List<string> GetValFileFields(string strTable)
        {
            List<string> list = new List<string>();
            ITProgramCore program = (_Element != null && _Element.Parent != null) ? _Element.Parent.Program : GlobalCore.Program;
            if (program == null)
            {
                return list;
            }

            foreach (string strValFile in _ValList)
            {
                // Skips a file unless the table name matches its name without extension or its
                // full name, ignoring case: "Parts" and "Parts.val" both match "Parts.val".
                if (strTable.Length > 0 && String.Compare(Path.GetFileNameWithoutExtension(strValFile), strTable, true) != 0 && String.Compare(strValFile, strTable, true) != 0)
                {
                    continue;
                }

                // A listed name with no matching file adds nothing.
                ITValidationFile valFile = program.listValFiles.GetValidationFileByName(strValFile);
                if (valFile != null)
                {
                    foreach (ITValidationFileField field in valFile.listFields)
                    {
                        // A field name already taken from an earlier file is skipped, so the first
                        // file's spelling is kept.
                        if (!ContainsName(list, field.FieldName.DesignValue))
                        {
                            list.Add(field.FieldName.DesignValue);
                        }
                    }
                }
            }
            return list;
        }

        #region Query Parsing

        /// <summary>
        /// Splits strText at the commas that are outside brackets, parentheses and quotes.
        /// </summary>
        private static List<string> SplitTopLevel(string strText)
        {
            List<string> list = new List<string>();
            int iDepth = 0;
            // While a quote is open, only its closing character is checked; '[' is closed by ']'.
            char cQuote = '\0';
            int iStart = 0;
            for (int i = 0; i < strText.Length; i++)
            {
                char c = strText[i];
                if (cQuote != '\0')
                {
                    if (c == cQuote)
                        cQuote = '\0';
                }
                else if (c == '\'' || c == '"' || c == '`')
                    cQuote = c;
                else if (c == '[')
                    cQuote = ']';
                else if (c == '(')
                    iDepth++;
                else if (c == ')')
                    iDepth--;
                else if (c == ',' && iDepth == 0)
                {
                    // Example: "a, f(b, c), 'x,y'" splits into "a", " f(b, c)" and " 'x,y'"; the
                    // parts keep their spaces and the caller trims them.
                    list.Add(strText.Substring(iStart, i - iStart));
                    iStart = i + 1;
                }
            }
            // The tail is always added, so text without commas, or empty text, gives one part.
            list.Add(strText.Substring(iStart));
            return list;
        }

        /// <summary>
        /// Finds a keyword as a whole word outside brackets, parentheses and quotes, from iStart
        /// on. Returns -1 when it is not there.
        /// </summary>
        private static int FindKeyword(string strText, string strKeyword, int iStart)
        {
            int iDepth = 0;
            char cQuote = '\0';
            for (int i = iStart; i < strText.Length; i++)
            {
                char c = strText[i];
                if (cQuote != '\0')
                {
                    if (c == cQuote)
                        cQuote = '\0';
                    continue;
                }
                if (c == '\'' || c == '"' || c == '`')
                    cQuote = c;
                else if (c == '[')
                    cQuote = ']';
                else if (c == '(')
                    iDepth++;
                else if (c == ')')
                    iDepth--;
                else if (iDepth == 0 && i + strKeyword.Length <= strText.Length &&
                    String.Compare(strText, i, strKeyword, 0, strKeyword.Length, true) == 0 &&
                    (i == 0 || !IsNameChar(strText[i - 1])) &&
                    (i + strKeyword.Length == strText.Length || !IsNameChar(strText[i + strKeyword.Length])))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// The last space outside brackets, parentheses and quotes, or -1.
        /// </summary>
        private static int FindLastTopLevelSpace(string strText)
        {
            int iDepth = 0;
            char cQuote = '\0';
            int iFound = -1;
            for (int i = 0; i < strText.Length; i++)
            {
                char c = strText[i];
                if (cQuote != '\0')
                {
                    if (c == cQuote)
                        cQuote = '\0';
                }
                else if (c == '\'' || c == '"' || c == '`')
                    cQuote = c;
                else if (c == '[')
                    cQuote = ']';
                else if (c == '(')
                    iDepth++;
                else if (c == ')')
                    iDepth--;
                else if (c == ' ' && iDepth == 0)
                    iFound = i;
            }
            return iFound;
        }

        private static bool IsNameChar(char c)
        {
            return Char.IsLetterOrDigit(c) || c == '_';
        }

        /// <summary>
        /// Trims, then removes one pair of matching delimiters: "[Order Date]" gives "Order Date",
        /// while mismatched ends are left as they are.
        /// </summary>
        private static string Unquote(string strName)
        {
            strName = strName.Trim();
            if (strName.Length >= 2)
            {
                char cFirst = strName[0];
                char cLast = strName[strName.Length - 1];
                if ((cFirst == '[' && cLast == ']') || (cFirst == '"' && cLast == '"') || (cFirst == '`' && cLast == '`') || (cFirst == '\'' && cLast == '\''))
                {
                    return strName.Substring(1, strName.Length - 2);
                }
            }
            return strName;
        }

        /// <summary>
        /// Returns the names of the columns in the select list of the query: the alias where one
        /// is given, otherwise the column name without its table. "*" and "table.*" give the fields
        /// of the checked validation files.
        /// </summary>
        private List<string> ParseQueryFields(string strSQL)
        {
            List<string> listFields = new List<string>();
            try
            {
                // Line breaks and tabs become spaces, so the keyword boundaries and
                // FindLastTopLevelSpace, which looks only for ' ', treat them alike.
                string strQuery = (strSQL == null) ? "" : strSQL.Replace('\r', ' ').Replace('\n', ' ').Replace('\t', ' ');
                int iSelect = FindKeyword(strQuery, "SELECT", 0);
                if (iSelect < 0)
                {
                    return listFields;
                }
                int iStart = iSelect + "SELECT".Length;
                int iFrom = FindKeyword(strQuery, "FROM", iStart);
                // With no FROM, the select list runs to the end of the text.
                string strColumns = (iFrom < 0) ? strQuery.Substring(iStart) : strQuery.Substring(iStart, iFrom - iStart);
                strColumns = strColumns.Trim();
                // Each prefix is removed once, DISTINCT before ALL; the trailing space means only
                // a whole word is removed.
                foreach (string strPrefix in new string[] { "DISTINCT ", "ALL " })
                {
                    if (strColumns.StartsWith(strPrefix, StringComparison.OrdinalIgnoreCase))
                    {
                        strColumns = strColumns.Substring(strPrefix.Length).Trim();
                    }
                }

                // Worked example: "SELECT DISTINCT a.Name, COUNT(*) AS Total, t.* FROM t" gives
                // the parts "a.Name", "COUNT(*) AS Total" and "t.*". These yield "Name", "Total"
                // and the fields of the checked file named t.
                foreach (string strColumnRaw in SplitTopLevel(strColumns))
                {
                    string strColumn = strColumnRaw.Trim();
                    if (strColumn.Length == 0)
                    {
                        continue;
                    }

                    List<string> listNames = new List<string>();
                    int iAs = FindKeyword(strColumn, "AS", 0);
                    // An AS inside parentheses, as in CAST(x AS int), is not found at depth 0; the
                    // alias is the text after the two keyword letters, trimmed and unquoted.
                    if (iAs > 0)
                    {
                        listNames.Add(Unquote(strColumn.Substring(iAs + 2)));
                    }
                    else if (strColumn == "*")
                    {
                        listNames.AddRange(GetValFileFields(""));
                    }
                    else if (strColumn.EndsWith(".*"))
                    {
                        listNames.AddRange(GetValFileFields(Unquote(strColumn.Substring(0, strColumn.Length - 2))));
                    }
                    else
                    {
                        // "expression alias" without AS: the alias is the last word after a
                        // closing parenthesis or a plain column.
                        string strName = strColumn;
                        int iSpace = FindLastTopLevelSpace(strColumn);
                        // The column was trimmed, so no space sits at index 0; a positive index
                        // means a word follows an expression.
                        if (iSpace > 0)
                        {
                            strName = strColumn.Substring(iSpace + 1);
                        }
                        int iDot = strName.LastIndexOf('.');
                        // The table prefix is dropped only when no parenthesis is present:
                        // "t.Name" gives "Name", while "dbo.fn(x)" is kept whole.
                        if (iDot >= 0 && strName.IndexOf('(') < 0)
                        {
                            strName = strName.Substring(iDot + 1);
                        }
                        listNames.Add(Unquote(strName));
                    }

                    foreach (string strName in listNames)
                    {
                        // Empty names are dropped, and duplicates are dropped ignoring case,
                        // keeping the first.
                        if (strName.Length > 0 && !ContainsName(listFields, strName))
                        {
                            listFields.Add(strName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure, the fields found so far are returned.
                ErrorLogging.LogException(ex);
            }
            return listFields;
        }

        #endregion

        /// <summary>
        /// Parses the query again and raises FieldListChanged when the returned fields differ.
        /// </summary>
        private void RefreshFieldList()
        {
            List<string> listNew = ParseQueryFields(memoSQL.Text);
            // Order and exact case both count: "Name" becoming "NAME" is a change.
            bool bChanged = listNew.Count != _FieldList.Count;
            for (int i = 0; !bChanged && i < listNew.Count; i++)
            {
                bChanged = listNew[i] != _FieldList[i];
            }

            if (bChanged)
            {
                _FieldList = listNew;
                FillFieldList();
                if (FieldListChanged != null)
                {
                    FieldListChanged(this, EventArgs.Empty);
                }
            }
        }

        #region Events

        private void memoSQL_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            // SQLChanged is raised before the reparse, so its listeners still read the old
            // FieldList.
            if (SQLChanged != null)
            {
                SQLChanged(this, EventArgs.Empty);
            }
            RefreshFieldList();

            if (GlobalCore.MainForm != null)
            {
                // Marks the program as modified.
                GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void lvValFiles_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (_bFormLoading)
                return;

            // Rebuilt from every checked item in list order, so the stored names take the list's
            // spelling.
            _ValList.Clear();
            foreach (ListViewItem lvi in lvValFiles.Items)
            {
                if (lvi.Checked)
                {
                    _ValList.Add(lvi.Text);
                }
            }

            if (ValListChanged != null)
            {
                ValListChanged(this, EventArgs.Empty);
            }
            // The checks change what "*" expands to, so the query is parsed again.
            RefreshFieldList();

            if (GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.SetChangeFlag();
            }
        }

        #endregion
    }
}

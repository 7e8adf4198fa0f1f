#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using NorsaTec;
#endregion

namespace ValsaRio
{
    /// <summary>
    /// Summary description for frmValidationFileBracketParams.
    /// </summary>
    public class frmValidationFileBracketParams : DevExpress.XtraEditors.XtraForm
    {
        // Declare public variables.
        public Dictionary<string, string> dcParams;

        // Form components and controls.
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dgvParams;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        #region Construction & Destruction

        /// <summary>
        /// The form only edits dcParams. It must be set before the form loads and before OK is
        /// pressed.
        /// </summary>
        public frmValidationFileBracketParams()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmValidationFileBracketParams));
			this.dgvParams = new System.Windows.Forms.DataGridView();
			this.colParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.dgvParams)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvParams
			// 
			this.dgvParams.AllowUserToAddRows = false;
			this.dgvParams.AllowUserToDeleteRows = false;
			this.dgvParams.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgvParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colParam,
            this.colValue});
			this.dgvParams.Location = new System.Drawing.Point(12, 12);
			this.dgvParams.Name = "dgvParams";
			this.dgvParams.Size = new System.Drawing.Size(266, 214);
			this.dgvParams.TabIndex = 0;
			// 
			// colParam
			// 
			this.colParam.HeaderText = "Parameter";
			this.colParam.Name = "colParam";
			this.colParam.ReadOnly = true;
			// 
			// colValue
			// 
			this.colValue.HeaderText = "Value";
			this.colValue.Name = "colValue";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(122, 232);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(203, 232);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// frmValidationFileBracketParams
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(290, 267);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.dgvParams);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmValidationFileBracketParams";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Parameter Substitution";
			this.Load += new System.EventHandler(this.frmValidationFileBracketParams_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvParams)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers

        private void frmValidationFileBracketParams_Load(object sender, EventArgs e)
        {
            if (dcParams != null)
            {
                foreach (KeyValuePair<string, string> item in dcParams)
                {
                    DataGridViewRow dgvr = new DataGridViewRow();
                    dgvParams.Rows.Add(item.Key, item.Value);
                }
                // Rows are sorted by parameter name, so their order does not follow the
                // dictionary's order.
                dgvParams.Sort(dgvParams.Columns[0], ListSortDirection.Ascending);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Save the changes into the parameter dictionary.
            foreach (DataGridViewRow dgvr in dgvParams.Rows)
            {
                // Entries are only added or overwritten here, never removed. In add mode an edited
                // name becomes a new key, and the old key keeps its value.
                dcParams[dgvr.Cells[0].Value.SafeString()] = dgvr.Cells[1].Value.SafeString();
            }

            // Close.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

		#endregion

        #region Public Static Methods

        /// <summary>
        /// Parse a query to create a list of bracket delimited tags to would later have to be replaced.
        /// </summary>
        /// <param name="strSourceQuery"> </param>
        /// <param name="dcBracketParams"> </param>
        /// <param name="listDelimiters"> </param>
        public static void ParseBracketParameters(string strSourceQuery, Dictionary<string, string> dcBracketParams, 
            List<char[]> listDelimiters)
        {
            // Declare local variables.
            int iCount = 0;
            int iSearch = 0;
            List<string> listParamFound = new List<string>();

            // Search for left bracket.
            foreach (char[] curDelimiter in listDelimiters)
            {
                char chrLeft = curDelimiter[0];
                // A one-character delimiter has no closing character. '\0' marks that case below.
                char chrRight = (curDelimiter.Length > 1 ? curDelimiter[1] : '\0');
                

                iSearch = 0;
                while (true)
                {
                    int iLoc = strSourceQuery.IndexOf(chrLeft, iSearch);
                    if (iLoc < 0 || iLoc >= strSourceQuery.Length)
                    {
                        break;
                    }

                    // Search for the right bracket.
                    int iRightLoc = -1;
                    if (iRightLoc == -1)
                    {
                        for (int i = iLoc + 1; i < strSourceQuery.Length; i++)
                        {
                            // The name ends at the first character that is not a letter, digit or
                            // underscore. The closing character itself is never looked for: "{Name
                            // x}" ends at the space and still gives the key "{NAME}".
                            if (char.IsLetterOrDigit(strSourceQuery[i]) == false && strSourceQuery[i] != '_')
                            {
                                iRightLoc = i;
                                break;
                            }
                        }
                    }
                    // A name that runs to the end of the text is accepted only for delimiters
                    // without a closing character. For paired delimiters the scan stops, and later
                    // occurrences of that delimiter are not examined.
                    if (iRightLoc < 0 && chrRight != '\0')
                    {
                        break;
                    }
                    if (iRightLoc < 0 && chrRight == '\0')
                    {
                        // Ends with no delimiter searching, use the entire string.
                        iRightLoc = strSourceQuery.Length;
                    }

                    // Get the inner parameter name and add brackets back in.
                    string strParam = strSourceQuery.Substring(iLoc + 1, iRightLoc - iLoc - 1);
                    // Names are upper-cased, so "{name}" and "{NAME}" give the same key "{NAME}".
                    string strAddParam = chrLeft + strParam.ToUpper();
                    if (chrRight != '\0')
                    {
                        strAddParam += chrRight;
                    }
                    // Only a bare '?' with no name after it is numbered: "? and ?" gives "?1" and
                    // "?2". The counter is shared by all delimiters in the list.
                    if (strAddParam == "?")
                    {
                        // Auto-increment "?" parameters.
                        iCount++;
                        strAddParam += iCount;
                    }

                    // Add to our found parameter list.
                    listParamFound.Add(strAddParam);

                    // The terminating character is skipped. So with ':' as the delimiter, ":a:b"
                    // yields only ":A", because the second ':' ends the first name.
                    if (iRightLoc + 1 >= strSourceQuery.Length)
                    {
                        break;
                    }

                    // Start searching after this point.
                    iSearch = iRightLoc + 1;
                }
            }

            // Compile the final string we will return as a result of this expandable query.
            foreach (string strParam in listParamFound)
            {
                // Parameters still present keep their values and new ones start empty. Repeated
                // occurrences produce one key.
                if (dcBracketParams.ContainsKey(strParam) == false)
                {
                    dcBracketParams[strParam] = "";
                }
            }

            // If there's extra parameters we didn't use, get rid of them.
            List<string> listRemove = new List<string>();
            // Keys not found in this query are dropped, so the dictionary ends up holding exactly
            // the parameters of strSourceQuery.
            foreach (KeyValuePair<string, string> kvpParam in dcBracketParams)
            {
                if (listParamFound.Contains(kvpParam.Key) == false)
                {
                    listRemove.Add(kvpParam.Key);
                }
            }
            foreach (string strKey in listRemove)
            {
                dcBracketParams.Remove(strKey);
            }

            return;
        }

        public static bool QueryForBracketParameters(string strSourceQuery, Dictionary<string, string> dcBracketParams)
        {
            return QueryForBracketParameters(strSourceQuery, dcBracketParams, false);
        }

        /// <summary>
        /// Returns false only when the dialog is shown and closed without OK. With no parameters
        /// and adding not allowed, no dialog is shown and true is returned.
        /// </summary>
        public static bool QueryForBracketParameters(string strSourceQuery, Dictionary<string, string> dcBracketParams, 
            bool bAllowAdd)
        {
            // Declare local variables.
            bool bRetVal = false;

            // Prompt the user to see if we need to replace any bracket parameters.
            if (dcBracketParams.Count > 0 | bAllowAdd)
            {
                // Prepare the form to show the parameters in the box.
                using (frmValidationFileBracketParams frmPrompt = new frmValidationFileBracketParams())
                {
                    // Set the dictionary up so the methods can see what we are using.
                    frmPrompt.dcParams = dcBracketParams;

                    // See if we allow adding new parameters.
                    frmPrompt.dgvParams.AllowUserToAddRows = bAllowAdd;
                    // Parameter names can be edited only when new rows may be added.
                    frmPrompt.dgvParams.Columns[0].ReadOnly = !bAllowAdd;

                    // Prompt the user for the parameters.
                    if (frmPrompt.ShowDialog() == DialogResult.OK)
                    {
                        bRetVal = true;
                    }
                }
            }
            else
            {
                // We don't need user input since we don't have any parameters.
                bRetVal = true;
            }

            return bRetVal;
        }

        public static string ReplaceBracketParameters(string strSourceQuery, Dictionary<string, string> dcBracketParams)
        {
            // Create a string.
            string strFinalQuery = strSourceQuery;

            if (dcBracketParams.Count > 0)
            {
                // Only keys beginning with '{' or ':' are substituted; numbered '?' keys are left
                // in the text. Each substitution works on the result of the previous one, longest
                // parameter name first.
                List<KeyValuePair<string, string>> listItems = new List<KeyValuePair<string, string>>(dcBracketParams);
                listItems.Sort((kvpA, kvpB) => kvpB.Key.Length.CompareTo(kvpA.Key.Length));
                foreach (KeyValuePair<string, string> kvpItem in listItems)
                {
                    // Get the parameters.
                    string strBracketParamName = kvpItem.Key;
                    string strBracketValue = kvpItem.Value;

                    // Perform the substitution.
                    if (strBracketParamName.Length > 0 &&
                        (strBracketParamName[0] == '{' || strBracketParamName[0] == ':'))
                    {
                        strFinalQuery = strFinalQuery.ReplaceStringCaseInsensitive(strBracketParamName, strBracketValue);
                    }
                }
            }

            return strFinalQuery;
        }

        #endregion
    }
}

/*
 * Builds a browsable reference of script functions, keywords and constants, shows an HTML
 * description for the selected entry, and lets the user search the tree or insert an entry's text
 * into the script. Load fills three root nodes from enums and dispatch registries and then sorts
 * them. Selection maps the node's Tag type to a marker character, which is used to cut a
 * description out of one resource string. Search collects matching item nodes in tree order and
 * steps through them. Tag types are the shared contract: group nodes hold ints, function and
 * constant items hold KeyValuePairs, and keyword items hold the enum value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NorsaTec;
using TalnoVik;

namespace ValsaRio.ucFunctionReference
{
    public partial class ucFunctionReference : DevExpress.XtraEditors.XtraUserControl
    {
        public ucFunctionReference()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Group nodes are created before the items so that each item can be attached by comparing
        /// the group node's int Tag with the item's Group cast to int; an item whose group has no
        /// node is not added to the tree.
        /// </summary>
        private void ucFunctionReference_Load(object sender, EventArgs e)
        {
            TreeNode trRoot = new TreeNode("Functions", 1, 1);
            tvFunctions.Nodes.Add(trRoot);

            foreach (FunctionBase.FunctionGroup eGroup in Enum.GetValues(typeof(FunctionBase.FunctionGroup)))
            {
                TreeNode trFunctionGroup = new TreeNode(eGroup.ToString(), 1, 1);
                trFunctionGroup.Tag = (int)eGroup;
                trRoot.Nodes.Add(trFunctionGroup);
                trFunctionGroup.Expand();
            }

            foreach (KeyValuePair<String, FunctionBase> pair in DispatchFunctions.Instance.Functions)
            {
                TreeNode trFunction = new TreeNode(pair.Value.Name, 2, 2);
                trFunction.Tag = pair;

                foreach (TreeNode tnGroup in trRoot.Nodes)
                {
                    if ((int)tnGroup.Tag == (int)pair.Value.Group)
                    {
                        tnGroup.Nodes.Add(trFunction);
                    }
                }
            }

            TreeNode trRootKeywords = new TreeNode("Keywords", 3, 3);
            tvFunctions.Nodes.Add(trRootKeywords);

            // NONE is left out so it never appears as a keyword entry.
            foreach (DispatchKeywords.KeywordType eKeyword in Enum.GetValues(typeof(DispatchKeywords.KeywordType)))
            {
                if (eKeyword != DispatchKeywords.KeywordType.NONE)
                {
                    TreeNode trKeyword = new TreeNode(eKeyword.ToString(), 4, 4);
                    trKeyword.Tag = eKeyword;
                    trRootKeywords.Nodes.Add(trKeyword);
                    trKeyword.Expand();
                }
            }

            TreeNode trRootConstants = new TreeNode("Constants", 5, 5);
            tvFunctions.Nodes.Add(trRootConstants);

            foreach (ConstantBase.ConstantGroup eGroup in Enum.GetValues(typeof(ConstantBase.ConstantGroup)))
            {
                // Constant group nodes show the enum name with spaces inserted, so their Text no
                // longer equals the enum name; items are matched to them by Tag instead.
                TreeNode trConstantGroup = new TreeNode(GlobalHelpers.AddSpacesToSentence(eGroup.ToString(), preserveAcronyms: true), 5, 5);
                trConstantGroup.Tag = (int)eGroup;
                trRootConstants.Nodes.Add(trConstantGroup);
                trConstantGroup.Expand();
            }

            foreach (KeyValuePair<String, ConstantBase> pair in DispatchConstants.Instance.Constants)
            {
                TreeNode trConstant = new TreeNode(pair.Value.Name, 6, 6);
                trConstant.Tag = pair;

                foreach (TreeNode tnGroup in trRootConstants.Nodes)
                {
                    if ((int)tnGroup.Tag == (int)pair.Value.Group)
                    {
                        tnGroup.Nodes.Add(trConstant);
                    }
                }
            }

            // Sorting runs once, after every node exists. NodeSorter makes all root nodes compare
            // equal, so only child nodes are ordered by text.
            tvFunctions.TreeViewNodeSorter = new NodeSorter();
            tvFunctions.Sort();

            trRoot.Expand();
        }

        /// <summary>
        /// Function items get '!', keywords '$' and constants '%'. Root and group nodes keep the
        /// default '!', so their text is looked up as if it were a function name.
        /// </summary>
        private void tvFunctions_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode trSeletedNode = tvFunctions.SelectedNode;

            if (trSeletedNode != null)
            {
                char cChar = '!';  // Function
                
                if (trSeletedNode.Tag is KeyValuePair<String, FunctionBase>)
                    cChar = '!';
                else if (trSeletedNode.Tag is DispatchKeywords.KeywordType)
                    cChar = '$';
                else if (trSeletedNode.Tag is KeyValuePair<String, ConstantBase>)
                    cChar = '%';

                string strDescription = GetFunctionDescription(trSeletedNode.Text, cChar);
                reDescription.HtmlText = strDescription;
            }
            else
            {
                reDescription.HtmlText = "";
            }
        }

        /// <summary>
        /// Prepends the resource's first style block to the entry's body. The entry is found by the
        /// exact, case-sensitive marker "~~" + char + name + "~~"; for example "Abs" as a function
        /// is looked up as "~~!Abs~~". The body starts after the first &lt;/p&gt; that follows the
        /// marker and ends before the next "~~" with the same char, so an entry with no later
        /// marker of its kind yields an empty string.
        /// </summary>
        private string GetFunctionDescription(string strFunction, char cChar)
        {
            string strAttributes = "";
            string strDescription = "";

            try
            {
                string strResources = Properties.Resources.ScriptEditorProperties;

                int iIndex = strResources.IndexOf("<style");

                if (iIndex >= 0 && iIndex >= 0)
                {
                    // If "<style" exists but "</style>" does not, nEndIndex stays -1, so Substring
                    // gets a negative length and throws; the catch below logs it and an empty
                    // description is returned.
                    int nEndIndex = strResources.IndexOf("</style>");

                    if (nEndIndex >= 0)
                        nEndIndex += "</style>".Length;

                    strAttributes = strResources.Substring(iIndex, nEndIndex - iIndex);
                }

                iIndex = strResources.IndexOf("~~" + cChar.ToString() + strFunction + "~~");

                if (iIndex >= 0)
                {
                    iIndex = strResources.IndexOf("</p>", iIndex);
                    
                    if (iIndex >= 0)
                    {
                        iIndex += "</p>".Length;

                        // The end marker must lie after the body start; otherwise the description
                        // stays empty.
                        int nEndIndex = strResources.IndexOf("~~" + cChar.ToString(), iIndex + 1);

                        if (nEndIndex > iIndex)
                            strDescription = strAttributes + strResources.Substring(iIndex, nEndIndex - iIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with the looked-up name, and an empty string is returned.
                ErrorLogging.LogException(strFunction, ex);
            }

            return strDescription;
        }

        public void SelectIdentifier(string strIdentifier)
        {
            CheckNodesForIdentifier(tvFunctions.Nodes, strIdentifier);
        }

        /// <summary>
        /// Depth-first search that compares only nodes without children, case-insensitively,
        /// against the whole identifier. The first match is selected and the search stops. An empty
        /// group node also counts as a childless node, so its text can match. When nothing matches,
        /// the selection is left unchanged.
        /// </summary>
        public bool CheckNodesForIdentifier(TreeNodeCollection Nodes, string strIdentifier)
        {
            bool bFound = false;

            foreach (TreeNode trNode in Nodes)
            {
                if (trNode.Nodes.Count > 0)
                {
                    if (CheckNodesForIdentifier(trNode.Nodes, strIdentifier))
                    {
                        bFound = true;
                        break;
                    }
                }
                else
                {
                    if (String.Compare(strIdentifier, trNode.Text, true) == 0)
                    {
                        bFound = true;
                        tvFunctions.SelectedNode = trNode;
                        break;
                    }
                }
            }

            return bFound;
        }

        /// <summary>
        /// Inserts the text of whichever node was double-clicked, including root or group nodes.
        /// </summary>
        private void tvFunctions_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.InsertScriptText(e.Node.Text);
            }
        }

        /// <summary>
        /// While the user types, the first match in tree order is selected; clearing the text
        /// leaves the selection as it is.
        /// </summary>
        private void tbSearch_EditValueChanged(object sender, EventArgs e)
        {
            if (tbSearch.Text != "")
            {
                List<TreeNode> listNodes = new List<TreeNode>();

                foreach (TreeNode trNode in tvFunctions.Nodes)
                {
                    SearchNode(tbSearch.Text, trNode, listNodes);
                }

                if (listNodes.Count > 0)
                {
                    tvFunctions.SelectedNode = listNodes[0];
                    listNodes[0].EnsureVisible();
                }
            }
        }

        /// <summary>
        /// Button 0 is the Search glyph; the other button is Clear. Empty search text matches every
        /// item, because IndexOf("") returns 0.
        /// </summary>
        private void tbSearch_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 0) // Search
            {
                List<TreeNode> listNodes = new List<TreeNode>();

                foreach (TreeNode trNode in tvFunctions.Nodes)
                {
                    SearchNode(tbSearch.Text, trNode, listNodes);
                }

                int nNodeIndex = -1;

                if (tvFunctions.SelectedNode != null &&
                    tvFunctions.SelectedNode.Text.IndexOf(tbSearch.Text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    for (int nIndex = 0; nIndex < listNodes.Count; nIndex++)
                    {
                        if (tvFunctions.SelectedNode == listNodes[nIndex])
                        {
                            nNodeIndex = nIndex;
                            break;
                        }
                    }
                }

                // This steps to the next match and wraps around. With three matches and index 2
                // selected, the result is 0; if the selected node is not in the list, the result
                // is also 0.
                if (nNodeIndex < 0)
                    nNodeIndex = 0;
                else if (nNodeIndex >= listNodes.Count - 1)
                    nNodeIndex = 0;
                else
                    nNodeIndex++;

                // This guards the case of no matches, where index 0 is not less than a count of 0.
                if (nNodeIndex < listNodes.Count)
                {
                    tvFunctions.SelectedNode = listNodes[nNodeIndex];
                    listNodes[nNodeIndex].EnsureVisible();
                }
            }
            else // Clear
            {
                // Setting Text raises EditValueChanged, which does nothing for empty text.
                tbSearch.Text = "";
            }
        }

        /// <summary>
        /// Pre-order walk that adds only function, keyword and constant items whose text contains
        /// the search text, ignoring case. Root and group nodes are not added but are still
        /// descended into.
        /// </summary>
        private void SearchNode(string strSearchText, TreeNode Node, List<TreeNode> listNodes)
        {
            if (Node.Tag is KeyValuePair<String, FunctionBase> ||
                Node.Tag is DispatchKeywords.KeywordType ||
                Node.Tag is KeyValuePair<String, ConstantBase>)
            {
                if (Node.Text.IndexOf(strSearchText, StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    listNodes.Add(Node);
                }
            }

            foreach (TreeNode trNode in Node.Nodes)
            {
                SearchNode(strSearchText, trNode, listNodes);
            }
        }

        /// <summary>
        /// Sorts siblings by their text using culture-sensitive, case-sensitive comparison. Any
        /// node without a parent compares equal to everything.
        /// </summary>
        class NodeSorter : System.Collections.IComparer
        {
            public int Compare(object x, object y)
            {
                TreeNode tx = x as TreeNode;
                TreeNode ty = y as TreeNode;
                int iRet = string.Compare(tx.Text, ty.Text);

                // Do not sort root nodes.
                if (tx.Parent == null)
                    iRet = 0;

                return iRet;
            }
        }
    }
}

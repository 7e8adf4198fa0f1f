/*
 * Keeps the program core and the tag attached to each element node of the collected tree. A tag's
 * Prompt and Element are joined as "prompt.element" to fetch responses and to send edited values
 * to the simulator.
 */
using EvneNex;
using ValsaRio.Properties;
using System.Windows.Forms;

namespace ValsaRio.ucDebugCollected
{
    public partial class ucDebugCollected : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Assigned by Initialize and read whenever the tree is loaded or refreshed.
        /// </summary>
        EvneNex.ITProgramCore _Program;

        #region "Nodes"
        private enum NodeTypes
        {
            TextField = 0,
            ConnectionString,
            FilePath,
            DownloadMode,
            FileType
        }

        private class NodeEditing
        {
            public NodeTypes NodeType;
            public string Prompt;
            public string Element;

            public NodeEditing()
            {
            }

            public NodeEditing(NodeTypes eNodeType, string sPrompt, string sElement)
            {
                this.NodeType = eNodeType;
                this.Prompt = sPrompt;
                this.Element = sElement;
            }
        }
        #endregion
    }
}

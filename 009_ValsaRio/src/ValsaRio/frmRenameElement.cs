using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using EvneNex.Elements;
using EvneNex.Prompts;

using NorsaTec;

using ValsaRio.Properties;

namespace ValsaRio
{
    /// <summary>
    /// Renames one element. The dialog changes the element itself: the key in the list that holds
    /// it, its ElementName and its string-table entries. The callers only refresh their name box
    /// and set the change flag when it returns OK.
    /// </summary>
    public partial class frmRenameElement : XtraForm
    {
        private ITElement _Element;

        public frmRenameElement(ITElement Element)
        {
            InitializeComponent();

            _Element = Element;
        }

        private void frmRenameElement_Load(object sender, EventArgs e)
        {
            if (_Element != null)
            {
                tbOldName.Text = _Element.ElementName.DesignValue;
                tbNewName.Text = _Element.ElementName.DesignValue;
            }
            tbNewName.SelectAll();
            tbNewName.Focus();
        }

        /// <summary>
        /// A radio button item lives in the list of its radio button; every other element lives
        /// in the element list of its prompt.
        /// </summary>
        private ITElementList GetOwningList()
        {
            ITInputRadiobutton radio = _Element.ContainerElement() as ITInputRadiobutton;
            if (radio != null && radio != _Element)
            {
                return radio.listButtons;
            }

            ITMultiPrompt prompt = _Element.Parent as ITMultiPrompt;
            if (prompt != null)
            {
                return prompt.listElements;
            }
            return null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string strOldName = _Element.ElementName.DesignValue;
                string strNewName = tbNewName.Text.Trim();

                // The same name: nothing to do.
                if (strOldName == strNewName)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                    return;
                }

                // The name is part of the "Prompt.Element" references used by the scripts and the
                // string table, so it follows the same rule as a prompt name.
                if (!frmRenamePrompt.IsValidPromptName(strNewName))
                {
                    XtraMessageBox.Show(Resources.RenameElement_InvalidName, Resources.RenameElement_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                ITElementList list = GetOwningList();

                // The list keys are the upper-case names, so a name that differs only in case is
                // the same element and may be taken.
                if (list != null && String.Compare(strOldName, strNewName, true) != 0 && list.GetElementByName(strNewName) != null)
                {
                    XtraMessageBox.Show(Resources.RenameElement_NameExists, Resources.RenameElement_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                ITInputRadiobutton radio = _Element.ContainerElement() as ITInputRadiobutton;
                ITInputRadiobuttonItem item = _Element as ITInputRadiobuttonItem;
                string strOldItemKey = "";
                if (radio != null && item != null)
                {
                    // The item's text key holds the item's own name, so it is read before the
                    // name changes.
                    strOldItemKey = radio.BuildTextPropertyName(item, "");
                }

                if (list != null)
                {
                    list.RenameElement(strOldName.ToUpper(), strNewName.ToUpper());
                }
                _Element.ElementName.DesignValue = strNewName;

                if (radio != null && item != null)
                {
                    _Element.Parent.Program.stringTable.RenameStringTableKey(strOldItemKey, radio.BuildTextPropertyName(item, ""));
                }
                else
                {
                    _Element.UpdateStringTableElement(strOldName, strNewName);
                }

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.UpdateScriptTreeElement(_Element);
                    GlobalCore.MainForm.UpdateChildStatus();
                }

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}

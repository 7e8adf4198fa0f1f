/*
 * Hosts the property editor for an input button element as six tabs (Basic, Position, Font,
 * Appearance, Menu, Action), each filled by its own child control. On load, every child gets the
 * same element, parent form and shared tooltip controller, then UpdateStatus refreshes them all.
 * Layout changes reach only the Position and Font tabs. Tab selection is read and restored by
 * caption text, and the Menu tab is shown only while the button's action is a popup menu.
 */
using System;
using System.Windows.Forms;

namespace ValsaRio.ucPromptLayout.InputButton
{
    /// <summary>
    /// This user controls displays the properties of a Button.
    /// </summary>
    public partial class ucInputButtonProperties : ucPromptPropertiesBase
    {
        #region Constructor/Destructor
        public ucInputButtonProperties(EvneNex.Elements.ITElement Element, EvneNex.Prompts.ITPrompt Prompt, ValsaRio.frmPromptLayout ParentForm)
            : base(Element, Prompt, ParentForm)
        {
            InitializeComponent();

            // Sets the scroll area's minimum to the design size (454x507), so a smaller host shows
            // scrollbars instead of squeezing the tabs.
            this.xtraScrollableControlButtonProperties.AutoScrollMinSize = this.xtraScrollableControlButtonProperties.Size;
        }
        #endregion

        #region Public/Private Methods
        private void ucInputButtonProperties_Load(object sender, EventArgs e)
        {
            try
            {
                // The flag stays raised while the child tabs are initialized and refreshed, and is
                // lowered only after UpdateStatus returns.
                _bFormLoading = true;

                // All six children share one tooltip controller, so the BeforeShow handler below
                // serves the tooltips of every tab.
                this.ucInputButtonBasic.Initialize(_Element, _ParentForm, this.tooltipCtrl);
                this.ucElementPosition.Initialize(_Element, _ParentForm, this.tooltipCtrl);
                this.ucElementFont.Initialize(_Element, _ParentForm, this.tooltipCtrl);
                this.ucInputButtonAppearance.Initialize(_Element, _ParentForm, this.tooltipCtrl);
                this.ucInputButtonMenu.Initialize(_Element, _ParentForm, this.tooltipCtrl);
                this.ucInputButtonAction.Initialize(_Element, _ParentForm, this.tooltipCtrl);

                UpdateStatus();
                _bFormLoading = false;
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        public override void UpdateStatus()
        {
            try
            {
                EvneNex.Elements.ITInputButton Elem = _Element as EvneNex.Elements.ITInputButton;
                this.ucInputButtonBasic.UpdateStatus();
                this.ucInputButtonAppearance.UpdateStatus();
                this.ucInputButtonMenu.UpdateStatus();
                this.ucInputButtonAction.UpdateStatus();

                // Position and Font have no UpdateStatus call here; their refresh runs through
                // SelectedLayoutChanged instead.
                this.ucElementPosition.SelectedLayoutChanged();

                this.ucElementFont.SelectedLayoutChanged();

                // The Menu page is hidden for every action type except PopupMenu, judged by the
                // design value.
                xtraTabPageMenu.PageVisible = (Elem.ButtonAction.DesignValue == EvneNex.Elements.ITInputButton.ActionTypes.PopupMenu);
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        public override void SelectedLayoutChanged()
        {
            // Store the layout in the base class properties so that we don't
            // have to keep on looking it up. This will also make it easy to propagate the selected
            // layout down further.
            if (_ParentForm != null)
                _Layout = _ParentForm.GetCurrentlySelectedLayout();

            // Only Position and Font depend on the chosen layout, so only they are told about the
            // change.
            this.ucElementPosition.SelectedLayoutChanged();
            this.ucElementFont.SelectedLayoutChanged();
        }

        public override void SignalLayoutRefresh()
        {
            this.ucElementPosition.SelectedLayoutChanged();
        }

        public override string GetCurrentlySelectedTab()
        {
            string strTabName = "";
            try
            {
                if (this.xtraTabControl.SelectedTabPage != null)
                {
                    // Returns the caption, such as "Basic", not the page name; it stays "" when no
                    // page is selected.
                    strTabName = this.xtraTabControl.SelectedTabPage.Text;
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }

            return strTabName;
        }

        public override void SetCurrentlySelectedTab(string strTabName)
        {
            try
            {
                foreach (DevExpress.XtraTab.XtraTabPage ThisPage in this.xtraTabControl.TabPages)
                {
                    // The comparison ignores case, so "menu" selects the Menu page; a name
                    // matching no caption leaves the selection unchanged.
                    if (String.Compare(ThisPage.Text, strTabName, true) == 0)
                    {
                        this.xtraTabControl.SelectedTabPage = ThisPage;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        private void tooltipCtrl_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {
            PropertyScriptToolTipButton oTT = e.SelectedObject as PropertyScriptToolTipButton;
            if (oTT != null)
            {
                DevExpress.Utils.SuperToolTip superToolTip = oTT.GetToolTip();
                if (superToolTip == null)
                {
                    // A script tooltip button with no tooltip content gets no tooltip at all;
                    // objects of any other type keep the default behavior.
                    e.Show = false;
                    return;
                }
                e.SuperTip = superToolTip;
            }
        }
        #endregion
    }
}

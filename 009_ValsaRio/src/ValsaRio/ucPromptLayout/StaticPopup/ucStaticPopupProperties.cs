/*
 * Edits a static popup element: its caption, its accept and cancel scripts, its child prompt, and
 * which layout of that child prompt goes with each layout of the parent prompt. The load handler
 * binds the three script buttons and then calls UpdateStatus. UpdateStatus fills both combos from
 * the program's sub-prompts and the chosen prompt's layouts, then shows the element's current
 * values. The shared _bFormLoading flag is raised while controls are filled from code, so the
 * combo handlers don't write back or mark the document changed. Child layout choices live in
 * MasterChildLayoutList, keyed by the name of the master layout currently selected on the parent
 * form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using static EvneNex.ITGlobalEnums;
using EvneNex.PromptLayout;
using EvneNex.Prompts;
using ValsaRio;
using ValsaRio.Properties;

namespace ValsaRio.ucPromptLayout.StaticPopup
{
	public partial class ucStaticPopupProperties : ucPromptPropertiesBase
	{
		private void ucStaticPopupProperties_Load(object sender, EventArgs e)
		{
			// The flag stays raised across SetProperty and UpdateStatus. Combo changes made from
			// code are then ignored by the handlers.
			this._bFormLoading = true;
			ITStaticPopup itStaticPopup = this._Element as ITStaticPopup;
			if (itStaticPopup != null)
			{
				this.fnPopupCaption.SetProperty(itStaticPopup.Caption);
				this.btnAcceptScript.SetProperty(itStaticPopup.AcceptScript);
				this.btnCancelScript.SetProperty(itStaticPopup.CancelScript);
			}
			// UpdateStatus lowers the flag itself on exit, so the next line only repeats that.
			this.UpdateStatus();
			this._bFormLoading = false;
		}

		public ucStaticPopupProperties(ITElement Element, ITPrompt Prompt, frmPromptLayout ParentForm) : base(Element, Prompt, ParentForm)
		{
			this.InitializeComponent();
			// The designed size becomes the minimum scroll area. If the panel is made smaller than
			// 379x216, scrollbars appear instead of the controls being clipped.
			this.xtraScrollableControlPopup.AutoScrollMinSize = this.xtraScrollableControlPopup.Size;
		}

		public override void UpdateStatus()
		{
			this._bFormLoading = true;
			try
			{
				// The child prompt list is rebuilt on every call. Prompts added or removed since
				// the last call show up without reopening the panel.
				this.cbChildPrompt.Properties.Items.Clear();
				foreach (ITPrompt itprompt in GlobalCore.Program.listSubPrompts)
				{
					this.cbChildPrompt.Properties.Items.Add(itprompt.PromptName.DesignValue);
				}
				ITStaticPopup itStaticPopup = this._Element as ITStaticPopup;
				if (itStaticPopup != null)
				{
					this.tbElementName.Text = itStaticPopup.ElementName.DesignValue;
					this.tbPopupCaption.Text = itStaticPopup.Caption.DesignValue;
					// This must run before FillLayoutList, because FillLayoutList reads the child
					// prompt from this combo's SelectedItem.
					this.cbChildPrompt.SelectedItem = itStaticPopup.ChildPrompt.DesignValue;
					this.FillLayoutList();
					string masterLayoutName = this.GetMasterLayoutName();
					ITStaticSubpromptLayout masterChild = itStaticPopup.MasterChildLayoutList.GetMasterChild(masterLayoutName);
					// The first layout is the default. It stays selected when there is no stored
					// entry or no stored name matches an item.
					this.cbSelectLayout.SelectedIndex = 0;
					if (masterChild != null)
					{
						int iIndex = 0;
						while (iIndex < this.cbSelectLayout.Properties.Items.Count)
						{
							ITPromptLayout.LayoutItem layoutItem = this.cbSelectLayout.Properties.Items[iIndex] as ITPromptLayout.LayoutItem;
							// Matching is on the internal layout name (strLayoutName), not the
							// display text. Two layouts with the same display name can still be
							// told apart.
							if (layoutItem != null && layoutItem.strLayoutName == masterChild.ChildLayoutName.DesignValue)
							{
								this.cbSelectLayout.SelectedIndex = iIndex;
								break;
							}
							iIndex++;
						}
					}
					else
					{
						// With no stored entry for this master layout, one is created from the
						// default selection and stored. Just viewing a master layout therefore
						// records a child layout for it.
						masterChild = new ITStaticSubpromptLayout(itStaticPopup);
						masterChild.MasterLayoutName.DesignValue = masterLayoutName;
						ITPromptLayout.LayoutItem selectedLayoutItem = this.cbSelectLayout.SelectedItem as ITPromptLayout.LayoutItem;
						if (selectedLayoutItem != null)
						{
							masterChild.ChildLayoutName.DesignValue = selectedLayoutItem.strLayoutName;
						}
						itStaticPopup.MasterChildLayoutList.SetMasterChild(masterLayoutName, masterChild);
					}
					this.fnPopupCaption.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(itStaticPopup.Caption);
					this.btnAcceptScript.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(itStaticPopup.AcceptScript);
					this.btnCancelScript.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(itStaticPopup.CancelScript);
				}
				// With bReadOnly false, all four editors are enabled.
				bool bReadOnly = false;
				this.btnChangeElementName.Enabled = !bReadOnly;
				this.cbChildPrompt.Enabled = !bReadOnly;
				this.cbSelectLayout.Enabled = !bReadOnly;
				this.tbPopupCaption.Enabled = !bReadOnly;
			}
			catch (Exception ex)
			{
				// Errors are logged, not rethrown. The flag is still lowered below, because the
				// catch does not leave the method.
				ErrorLogging.LogException(ex);
			}
			this._bFormLoading = false;
		}

		public override void SelectedLayoutChanged()
		{
			if (this._ParentForm != null)
			{
				// The cached _Layout is refreshed first. UpdateStatus is skipped when the parent
				// form has no layout selected.
				this._Layout = this._ParentForm.GetCurrentlySelectedLayout();
				if (this._Layout != null)
				{
					this.UpdateStatus();
				}
			}
		}

		private void btnChangeElementName_Click(object sender, EventArgs e)
		{
			ITStaticPopup itStaticPopup = this._Element as ITStaticPopup;
			if (itStaticPopup != null)
			{
				frmRenameElement frmRenameElement = new frmRenameElement(itStaticPopup);
				// The rename dialog changes the element's name itself. This panel only redisplays
				// it after OK and marks the document changed.
				if (frmRenameElement.ShowDialog() == DialogResult.OK)
				{
					this.tbElementName.Text = itStaticPopup.ElementName.DesignValue;
					if (GlobalCore.MainForm != null)
					{
						GlobalCore.MainForm.SetChangeFlag();
					}
				}
			}
		}

		private void tooltipCtrl_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
		{
			PropertyScriptToolTipButton propertyScriptToolTipButton = e.SelectedObject as PropertyScriptToolTipButton;
			if (propertyScriptToolTipButton != null)
			{
				SuperToolTip toolTip = propertyScriptToolTipButton.GetToolTip();
				if (toolTip == null)
				{
					// Buttons with no tooltip content get no popup at all, rather than an empty
					// one.
					e.Show = false;
				}
				else
				{
					e.SuperTip = toolTip;
				}
			}
		}

		/// <summary>
		/// Besides returning the name, this also refreshes _Layout. It returns "" when there is no
		/// parent form or no selected layout, and entries are then stored under the empty key.
		/// </summary>
		private string GetMasterLayoutName()
		{
			string result = "";
			if (this._ParentForm != null)
			{
				this._Layout = this._ParentForm.GetCurrentlySelectedLayout();
				if (this._Layout != null)
				{
					result = this._Layout.LayoutName.DesignValue;
				}
			}
			return result;
		}

		private void FillLayoutList()
		{
			try
			{
				this.cbSelectLayout.Properties.Items.Clear();
				string strChildPrompt = this.cbChildPrompt.SelectedItem as string;
				if (strChildPrompt != null)
				{
					ITPrompt itprompt = this._Prompt.Program.listSubPrompts.FindPromptByName(strChildPrompt);
					if (itprompt != null)
					{
						foreach (ITPromptLayout itpromptLayout in itprompt.listPromptLayouts)
						{
							bool bSizeListed = false;
							Size size = itpromptLayout.LayoutSize.DesignValue;
							// Layouts are de-duplicated by size, and only the first layout of each
							// size is listed. Example: A 800x600, B 1024x768, C 800x600 gives
							// entries for A and B; C is skipped because its size is already
							// listed.
							foreach (object obj in this.cbSelectLayout.Properties.Items)
							{
								ITPromptLayout.LayoutItem layoutItem = obj as ITPromptLayout.LayoutItem;
								if (layoutItem != null && size == layoutItem.szLayout)
								{
									bSizeListed = true;
									break;
								}
							}
							if (!bSizeListed)
							{
								// The display text is the layout's display name plus a size-based
								// name in parentheses. The internal LayoutName is kept separately
								// for matching and storage.
								string strLayoutName = itpromptLayout.LayoutDisplayName.DesignValue + " (" + ITPromptLayout.DefaultLayoutDisplayName(size.Width, size.Height) + ")";
								this.cbSelectLayout.Properties.Items.Add(new ITPromptLayout.LayoutItem(size, strLayoutName, itpromptLayout.LayoutName.DesignValue));
							}
						}
					}
				}
				// The first layout is selected only when the list is not empty and nothing is
				// selected yet. An empty list is left with no selection.
				if (this.cbSelectLayout.Properties.Items.Count > 0 && this.cbSelectLayout.SelectedIndex < 0)
				{
					this.cbSelectLayout.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		private void cbChildPrompt_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!this._bFormLoading)
			{
				ITStaticPopup itStaticPopup = this._Element as ITStaticPopup;
				if (itStaticPopup != null)
				{
					string strChildName = this.cbChildPrompt.SelectedItem as string;
					if (strChildName != null)
					{
						itStaticPopup.ChildPrompt.DesignValue = strChildName;
					}
					this.FillLayoutList();
					// This selects the new prompt's first layout. Because _bFormLoading is false
					// here, a change in index runs cbSelectLayout_SelectedIndexChanged, which
					// stores that layout for the current master layout.
					this.cbSelectLayout.SelectedIndex = 0;
					if (GlobalCore.MainForm != null)
					{
						GlobalCore.MainForm.SetChangeFlag();
					}
					// The parent form is refreshed last, after the element and the layout list
					// both reflect the new child prompt.
					this._ParentForm.UpdateStatus();
				}
			}
		}

		private void cbSelectLayout_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!this._bFormLoading)
			{
				ITStaticPopup itStaticPopup = this._Element as ITStaticPopup;
				if (itStaticPopup != null)
				{
					string masterLayoutName = this.GetMasterLayoutName();
					ITStaticSubpromptLayout itstaticSubpromptLayout = itStaticPopup.MasterChildLayoutList.GetMasterChild(masterLayoutName);
					if (itstaticSubpromptLayout == null)
					{
						// A missing entry is created here. It is added to the list only by
						// SetMasterChild below.
						itstaticSubpromptLayout = new ITStaticSubpromptLayout(itStaticPopup);
					}
					if (GlobalCore.MainForm != null)
					{
						// The undo record is made before each assignment, so it captures the old
						// value. Both the master name and the child name are recorded separately.
						GlobalCore.MainForm.RecordUndoProperty(itstaticSubpromptLayout.MasterLayoutName, itstaticSubpromptLayout.MasterLayoutName.DesignValue, masterLayoutName);
					}
					itstaticSubpromptLayout.MasterLayoutName.DesignValue = masterLayoutName;
					ITPromptLayout.LayoutItem layoutItem = this.cbSelectLayout.SelectedItem as ITPromptLayout.LayoutItem;
					if (layoutItem != null)
					{
						if (GlobalCore.MainForm != null)
						{
							GlobalCore.MainForm.RecordUndoProperty(itstaticSubpromptLayout.ChildLayoutName, itstaticSubpromptLayout.ChildLayoutName.DesignValue, layoutItem.strLayoutName);
						}
						itstaticSubpromptLayout.ChildLayoutName.DesignValue = layoutItem.strLayoutName;
					}
					itStaticPopup.MasterChildLayoutList.SetMasterChild(masterLayoutName, itstaticSubpromptLayout);
					// The parent form is redrawn so the new child layout shows at once.
					this._ParentForm.RefreshDisplay();
					if (GlobalCore.MainForm != null)
					{
						GlobalCore.MainForm.SetChangeFlag();
					}
				}
			}
		}

		private void btnAcceptScript_Click(object sender, EventArgs e)
		{
			ITStaticPopup itStaticPopup = this._Element as ITStaticPopup;
			if (itStaticPopup != null && GlobalCore.MainForm != null)
			{
				// The script editor opens on the element's own AcceptScript property, so edits
				// made there go straight into the element.
				GlobalCore.MainForm.AddScriptEditorForm(itStaticPopup.AcceptScript, ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void btnCancelScript_Click(object sender, EventArgs e)
		{
			ITStaticPopup itStaticPopup = this._Element as ITStaticPopup;
			if (itStaticPopup != null && GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.AddScriptEditorForm(itStaticPopup.CancelScript, ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void tbPopupCaption_EditValueChanged(object sender, EventArgs e)
		{
			ITStaticPopup itStaticPopup = this._Element as ITStaticPopup;
			if (itStaticPopup != null)
			{
				if (GlobalCore.MainForm != null)
				{
					// This runs on every edit, including the text set from code in UpdateStatus.
					// Only the change flag below is held back while loading.
					GlobalCore.MainForm.RecordUndoProperty(itStaticPopup.Caption, itStaticPopup.Caption.DesignValue, this.tbPopupCaption.Text);
				}
				itStaticPopup.Caption.DesignValue = this.tbPopupCaption.Text;
				// The caption is also written to the string table for the current language, under
				// the text property name the element builds.
				itStaticPopup.Parent.Program.stringTable.SetStringTableEntry(GlobalCore.CurrentLanguage, itStaticPopup.BuildTextPropertyName(""), this.tbPopupCaption.Text);
				if (!this._bFormLoading && GlobalCore.MainForm != null)
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
			}
		}

		private void fnPopupCaption_Click(object sender, EventArgs e)
		{
			ITStaticPopup itStaticPopup = this._Element as ITStaticPopup;
			if (itStaticPopup != null && GlobalCore.MainForm != null)
			{
				// This opens the caption itself in the script editor. UpdateStatus then sets this
				// button's image with GetFunctionButtonImageIndex from the caption.
				GlobalCore.MainForm.AddScriptEditorForm(itStaticPopup.Caption, ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private ToolTipController tooltipCtrl;

		private ImageList ilFunction;

		private XtraScrollableControl xtraScrollableControlPopup;

		private GroupControl groupControl1;

		private SimpleButton btnChangeElementName;

		private LabelControl labelControl1;

		/// <summary>
		/// This box is read-only. The name can be changed only through the rename dialog behind
		/// btnChangeElementName.
		/// </summary>
		private TextEdit tbElementName;

		private ComboBoxEdit cbSelectLayout;

		private LabelControl labelControl2;

		private ComboBoxEdit cbChildPrompt;

		private LabelControl labelControl15;

		private PropertyScriptToolTipButton btnCancelScript;

		private PropertyScriptToolTipButton btnAcceptScript;

		private TextEdit tbPopupCaption;

		private PropertyScriptToolTipButton fnPopupCaption;

		private LabelControl labelControl3;
	}
}

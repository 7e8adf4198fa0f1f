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
			// The flag makes the SelectedIndexChanged handlers ignore the combo updates made while
			// the panel fills itself, so loading never writes to the element or sets the change
			// flag.
			this._bFormLoading = true;
			ITStaticPopup itStaticPopup = this._Element as ITStaticPopup;
			bool flag = itStaticPopup != null;
			if (flag)
			{
				this.fnPopupCaption.SetProperty(itStaticPopup.Caption);
				this.btnAcceptScript.SetProperty(itStaticPopup.AcceptScript);
				this.btnCancelScript.SetProperty(itStaticPopup.CancelScript);
			}
			this.UpdateStatus();
			this._bFormLoading = false;
		}

		public ucStaticPopupProperties(ITElement Element, ITPrompt Prompt, frmPromptLayout ParentForm) : base(Element, Prompt, ParentForm)
		{
			this.InitializeComponent();
			// The designed size (379x216) becomes the minimum scroll area, so scrollbars appear
			// instead of clipping when the panel is docked smaller.
			this.xtraScrollableControlPopup.AutoScrollMinSize = this.xtraScrollableControlPopup.Size;
		}

		/// <summary>
		/// Rebuilds every control from the element and from the screen layout now selected in the
		/// parent form. It runs under the loading flag, so the combo handlers stay silent. Any
		/// exception is logged, and the flag is still cleared afterwards.
		/// </summary>
		public override void UpdateStatus()
		{
			this._bFormLoading = true;
			try
			{
				this.cbChildPrompt.Properties.Items.Clear();
				foreach (ITPrompt itprompt in GlobalCore.Program.listSubPrompts)
				{
					this.cbChildPrompt.Properties.Items.Add(itprompt.PromptName.DesignValue);
				}
				ITStaticPopup itStaticPopup = this._Element as ITStaticPopup;
				bool flag = itStaticPopup != null;
				if (flag)
				{
					this.tbElementName.Text = itStaticPopup.ElementName.DesignValue;
					this.tbPopupCaption.Text = itStaticPopup.Caption.DesignValue;
					// The selection matches by string against the prompt design names added above.
					// If the stored name is no longer a sub-prompt, nothing is selected and the
					// layout list comes out empty.
					this.cbChildPrompt.SelectedItem = itStaticPopup.ChildPrompt.DesignValue;
					this.FillLayoutList();
					string masterLayoutName = this.GetMasterLayoutName();
					ITStaticSubpromptLayout masterChild = itStaticPopup.MasterChildLayoutList.GetMasterChild(masterLayoutName);
					// Index 0 is the fallback when no stored layout name matches an entry in the
					// list.
					this.cbSelectLayout.SelectedIndex = 0;
					bool flag2 = masterChild != null;
					if (flag2)
					{
						int num = 0;
						while (num < this.cbSelectLayout.Properties.Items.Count)
						{
							object obj = this.cbSelectLayout.Properties.Items[num];
							ITPromptLayout.LayoutItem layoutItem = obj as ITPromptLayout.LayoutItem;
							if (layoutItem != null && layoutItem.strLayoutName == masterChild.ChildLayoutName.DesignValue)
							{
								this.cbSelectLayout.SelectedIndex = num;
								break;
							}
							num++;
						}
					}
					else
					{
						// No mapping exists yet for this screen layout, so one is created that
						// points at the first listed child layout. It is stored without an undo
						// record or the change flag.
						masterChild = new ITStaticSubpromptLayout(itStaticPopup);
						masterChild.MasterLayoutName.DesignValue = masterLayoutName;
						ITPromptLayout.LayoutItem layoutItem2 = this.cbSelectLayout.SelectedItem as ITPromptLayout.LayoutItem;
						bool flag3 = layoutItem2 != null;
						if (flag3)
						{
							masterChild.ChildLayoutName.DesignValue = layoutItem2.strLayoutName;
						}
						itStaticPopup.MasterChildLayoutList.SetMasterChild(masterLayoutName, masterChild);
					}
					this.fnPopupCaption.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(itStaticPopup.Caption);
					this.btnAcceptScript.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(itStaticPopup.AcceptScript);
					this.btnCancelScript.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(itStaticPopup.CancelScript);
				}
				// The flag is always false, so these controls are always enabled here.
				bool flag4 = false;
				this.btnChangeElementName.Enabled = !flag4;
				this.cbChildPrompt.Enabled = !flag4;
				this.cbSelectLayout.Enabled = !flag4;
				this.tbPopupCaption.Enabled = !flag4;
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
			this._bFormLoading = false;
		}

		public override void SelectedLayoutChanged()
		{
			bool flag = this._ParentForm != null;
			if (flag)
			{
				this._Layout = this._ParentForm.GetCurrentlySelectedLayout();
				bool flag2 = this._Layout != null;
				if (flag2)
				{
					// The panel is rebuilt only when the parent form has a selected layout,
					// because the mapping is keyed by that layout's name.
					this.UpdateStatus();
				}
			}
		}

		private void btnChangeElementName_Click(object sender, EventArgs e)
		{
			ITStaticPopup itStaticPopup = this._Element as ITStaticPopup;
			bool flag = itStaticPopup != null;
			if (flag)
			{
				frmRenameElement frmRenameElement = new frmRenameElement(itStaticPopup);
				// The displayed name and the change flag update only when the rename dialog
				// returns OK.
				bool flag2 = frmRenameElement.ShowDialog() == DialogResult.OK;
				if (flag2)
				{
					this.tbElementName.Text = itStaticPopup.ElementName.DesignValue;
					bool flag3 = GlobalCore.MainForm != null;
					if (flag3)
					{
						GlobalCore.MainForm.SetChangeFlag();
					}
				}
			}
		}

		private void tooltipCtrl_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
		{
			PropertyScriptToolTipButton propertyScriptToolTipButton = e.SelectedObject as PropertyScriptToolTipButton;
			bool flag = propertyScriptToolTipButton != null;
			if (flag)
			{
				SuperToolTip toolTip = propertyScriptToolTipButton.GetToolTip();
				bool flag2 = toolTip == null;
				if (flag2)
				{
					// A button with no tooltip content shows nothing, rather than an empty tip.
					e.Show = false;
				}
				else
				{
					e.SuperTip = toolTip;
				}
			}
		}

		/// <summary>
		/// This also refreshes _Layout as a side effect. It returns "" when there is no parent form
		/// or no selected layout, so mappings can end up stored under "".
		/// </summary>
		private string GetMasterLayoutName()
		{
			string result = "";
			bool flag = this._ParentForm != null;
			if (flag)
			{
				this._Layout = this._ParentForm.GetCurrentlySelectedLayout();
				bool flag2 = this._Layout != null;
				if (flag2)
				{
					result = this._Layout.LayoutName.DesignValue;
				}
			}
			return result;
		}

		/// <summary>
		/// Lists the layouts of the chosen child prompt, one entry per distinct size. The first
		/// layout of a size wins: with two 800x600 layouts, only the first is listed. Each entry
		/// shows the display name plus the default name for its size, and it carries the internal
		/// layout name.
		/// </summary>
		private void FillLayoutList()
		{
			try
			{
				this.cbSelectLayout.Properties.Items.Clear();
				string value = this.cbChildPrompt.SelectedItem as string;
				bool flag = value != null;
				if (flag)
				{
					ITPrompt itprompt = this._Prompt.Program.listSubPrompts.FindPromptByName(value);
					bool flag2 = itprompt != null;
					if (flag2)
					{
						foreach (ITPromptLayout itpromptLayout in itprompt.listPromptLayouts)
						{
							bool flag3 = false;
							Size size = itpromptLayout.LayoutSize.DesignValue;
							foreach (object obj in this.cbSelectLayout.Properties.Items)
							{
								ITPromptLayout.LayoutItem layoutItem = obj as ITPromptLayout.LayoutItem;
								bool flag4 = layoutItem != null && size == layoutItem.szLayout;
								if (flag4)
								{
									flag3 = true;
									break;
								}
							}
							bool flag5 = !flag3;
							if (flag5)
							{
								string strLayoutName = itpromptLayout.LayoutDisplayName.DesignValue + " (" + ITPromptLayout.DefaultLayoutDisplayName(size.Width, size.Height) + ")";
								this.cbSelectLayout.Properties.Items.Add(new ITPromptLayout.LayoutItem(size, strLayoutName, itpromptLayout.LayoutName.DesignValue));
							}
						}
					}
				}
				// An index is forced only when there are items and nothing is selected. An empty
				// list leaves the selection at -1.
				bool flag6 = this.cbSelectLayout.Properties.Items.Count > 0 && this.cbSelectLayout.SelectedIndex < 0;
				if (flag6)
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
			bool bFormLoading = this._bFormLoading;
			if (!bFormLoading)
			{
				ITStaticPopup itStaticPopup = this._Element as ITStaticPopup;
				bool flag = itStaticPopup != null;
				if (flag)
				{
					string chileName = this.cbChildPrompt.SelectedItem as string;
					bool flag2 = chileName != null;
					if (flag2)
					{
						itStaticPopup.ChildPrompt.DesignValue = chileName;
					}
					this.FillLayoutList();
					// The selection is reset to the first layout of the new child. Because the
					// loading flag is off, this can fire cbSelectLayout_SelectedIndexChanged,
					// which stores the mapping.
					this.cbSelectLayout.SelectedIndex = 0;
					bool flag3 = GlobalCore.MainForm != null;
					if (flag3)
					{
						GlobalCore.MainForm.SetChangeFlag();
					}
					this._ParentForm.UpdateStatus();
				}
			}
		}

		private void cbSelectLayout_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool bFormLoading = this._bFormLoading;
			if (!bFormLoading)
			{
				ITStaticPopup itStaticPopup = this._Element as ITStaticPopup;
				bool flag = itStaticPopup != null;
				if (flag)
				{
					string masterLayoutName = this.GetMasterLayoutName();
					// The child layout choice is stored per screen layout. A missing entry is
					// created here and saved through SetMasterChild below.
					ITStaticSubpromptLayout itstaticSubpromptLayout = itStaticPopup.MasterChildLayoutList.GetMasterChild(masterLayoutName);
					bool flag2 = itstaticSubpromptLayout == null;
					if (flag2)
					{
						itstaticSubpromptLayout = new ITStaticSubpromptLayout(itStaticPopup);
					}
					bool flag3 = GlobalCore.MainForm != null;
					if (flag3)
					{
						// The undo entry is recorded before the assignment, so it captures the old
						// master layout name.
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
					this._ParentForm.RefreshDisplay();
					bool flag4 = GlobalCore.MainForm != null;
					if (flag4)
					{
						GlobalCore.MainForm.SetChangeFlag();
					}
				}
			}
		}

		private void btnAcceptScript_Click(object sender, EventArgs e)
		{
			ITStaticPopup itStaticPopup = this._Element as ITStaticPopup;
			bool flag = itStaticPopup != null && GlobalCore.MainForm != null;
			if (flag)
			{
				GlobalCore.MainForm.AddScriptEditorForm(itStaticPopup.AcceptScript, ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void btnCancelScript_Click(object sender, EventArgs e)
		{
			ITStaticPopup itStaticPopup = this._Element as ITStaticPopup;
			bool flag = itStaticPopup != null && GlobalCore.MainForm != null;
			if (flag)
			{
				GlobalCore.MainForm.AddScriptEditorForm(itStaticPopup.CancelScript, ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// This also fires when UpdateStatus sets the text during loading. Only the change flag is
		/// gated by _bFormLoading; the undo entry and the string-table write still happen.
		/// </summary>
		private void tbPopupCaption_EditValueChanged(object sender, EventArgs e)
		{
			ITStaticPopup itStaticPopup = this._Element as ITStaticPopup;
			bool flag = itStaticPopup != null;
			if (flag)
			{
				bool flag2 = GlobalCore.MainForm != null;
				if (flag2)
				{
					GlobalCore.MainForm.RecordUndoProperty(itStaticPopup.Caption, itStaticPopup.Caption.DesignValue, this.tbPopupCaption.Text);
				}
				itStaticPopup.Caption.DesignValue = this.tbPopupCaption.Text;
				// The string-table entry for the current language is kept in step with the
				// caption's design value.
				itStaticPopup.Parent.Program.stringTable.SetStringTableEntry(GlobalCore.CurrentLanguage, itStaticPopup.BuildTextPropertyName(""), this.tbPopupCaption.Text);
				bool flag3 = !this._bFormLoading && GlobalCore.MainForm != null;
				if (flag3)
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
			}
		}

		private void fnPopupCaption_Click(object sender, EventArgs e)
		{
			ITStaticPopup itStaticPopup = this._Element as ITStaticPopup;
			bool flag = itStaticPopup != null && GlobalCore.MainForm != null;
			if (flag)
			{
				GlobalCore.MainForm.AddScriptEditorForm(itStaticPopup.Caption, ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private ToolTipController tooltipCtrl;

		private ImageList ilFunction;

		private XtraScrollableControl xtraScrollableControlPopup;

		private GroupControl groupControl1;

		private SimpleButton btnChangeElementName;

		private LabelControl labelControl1;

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

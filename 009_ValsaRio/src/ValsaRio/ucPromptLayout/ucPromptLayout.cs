/*
 * Shows a zoomable, scrollable preview of one prompt layout, with a combo listing the prompt's
 * elements and a popup menu for the parent form's layouts. UpdateStatus is the central rebuild: it
 * makes a skin from the main form's device screen type, the parent form's selected layout and the
 * zoom value, sizes the display and refills the element combo. Zoom changes and resizes both go
 * through it. Selection flows both ways: SelectElement pushes a selection into the display and
 * combo, while a pick in the combo is forwarded to the main form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;

namespace ValsaRio.ucPromptLayout
{
	public partial class ucPromptLayout : DevExpress.XtraEditors.XtraUserControl
	{
		#region Local Members

		private ValsaRio.DisplaySkins.DisplaySkin _skin = null;
		private frmPromptLayout _ParentForm = null;
		private EvneNex.Prompts.ITPrompt _Prompt = null;
		/// <summary>
		/// True only while SelectElement sets the combo, so cbElements_SelectedIndexChanged ignores
		/// those changes instead of echoing them back to the main form.
		/// </summary>
		private bool _bAntiRecursion = false;

		#endregion

		#region Construction and Destruction

		public ucPromptLayout(EvneNex.Prompts.ITPrompt Prompt, frmPromptLayout ParentForm)
		{
			InitializeComponent();

			try
			{
				_Prompt = Prompt;
				_ParentForm = ParentForm;

				this.ucPromptLayoutDisplay.SetParameters(ParentForm, Prompt);

				// Changing the value from the designer's 10 raises ValueChanged, which also
				// updates the percentage label.
				zoomTrackBarControl.Value = 100;
				UpdateStatus();
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}
		}

		public void UpdateStatus()
		{
			try
			{
				// Without a parent form there is no layout to draw, so the preview and combo are
				// left as they are.
				if (_ParentForm == null)
					return;

				EvneNex.PromptLayout.ITPromptLayout layout = _ParentForm.GetCurrentlySelectedLayout();

				// A fresh skin is built on every call. It is scaled by the zoom percentage, from
				// 25 to 200.
				_skin = DisplaySkins.DisplaySkin.ClassFactory(GlobalCore.MainForm.SelectedDevice.DeviceScreenType, layout, true);
				_skin.SetScale(this.zoomTrackBarControl.Value);
				_skin.PromptName = _Prompt.PromptName.DesignValue;

				this.ucPromptLayoutDisplay.SetSkin(_skin);

				// Set the same size as the skin with a minimum size based on the scrolling control
				this.ucPromptLayoutDisplay.Height = Math.Max(_skin.MaxDrawingSize.Height, this.xtraScrollableControl.ClientSize.Height);
				// For example, a 400x300 skin in a 203x139 viewport gives a 400x300 display that
				// scrolls, and a 100x80 skin gives 203x139.
				this.ucPromptLayoutDisplay.Width = Math.Max(_skin.MaxDrawingSize.Width, this.xtraScrollableControl.ClientSize.Width);

				this.ucPromptLayoutDisplay.UpdateStatus();
				this.ucPromptLayoutDisplay.Invalidate();

				// The combo items are rebuilt from scratch on every call, including each zoom step
				// and resize.
				FillElementList();

				bool bEditAllowed = false;
				this.lbLayout.Enabled = !bEditAllowed;
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}
		}

		#endregion

		#region Events

		private void zoomTrackBarControl_ValueChanged(object sender, EventArgs e)
		{
			// Values below 25 are raised to 25, and the trackbar's maximum is 200. Assigning Value
			// here raises ValueChanged again with 25.
			if (this.zoomTrackBarControl.Value < 25)
				zoomTrackBarControl.Value = 25;

			this.lbZoom.Text = this.zoomTrackBarControl.Value.ToString() + "%";
			UpdateStatus();
		}

		private void lbZoom_DoubleClick(object sender, EventArgs e)
		{
			// This goes through ValueChanged, so the label and preview follow.
			zoomTrackBarControl.Value = 100;
		}

		private void lbLayout_Click(object sender, EventArgs e)
		{
			// Display the popup menu to change the layout
			this.popupMenu.ShowPopup(this.PointToScreen(new Point(this.lbLayout.Left, this.lbLayout.Top)));
		}

		private void mnuAddLayout_ItemClick(object sender, ItemClickEventArgs e)
		{
			_ParentForm.AddLayout();
		}

		private void mnuEditLayout_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The dialog is seeded from the current layout. Only on OK are the values written
			// back, the preview rebuilt, the parent form updated and the change flag set. The
			// dialog is disposed either way.
			frmLayout frm = new frmLayout(_Prompt.SubPrompt.DesignValue);

			EvneNex.PromptLayout.ITPromptLayout layout = _ParentForm.GetCurrentlySelectedLayout();

			frm.eFullscreenMode = layout.FullScreenMode.DesignValue;
			frm.szResult = layout.LayoutSize.DesignValue;
			frm.strLayoutDisplayName = layout.LayoutDisplayName.DesignValue;

			if (frm.ShowDialog() == DialogResult.OK)
			{
				layout.FullScreenMode.DesignValue = frm.eFullscreenMode;
				layout.LayoutSize.DesignValue = frm.szResult;
				layout.LayoutDisplayName.DesignValue = frm.strLayoutDisplayName;

				this.UpdateStatus();
				_ParentForm.UpdateLayout(layout);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }

			frm.Dispose();
		}

		private void mnuDeleteLayout_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Passes this control so the parent form can remove its own layout.
			_ParentForm.RemoveLayout(this);
		}

		private void popupMenu_Popup(object sender, EventArgs e)
		{
			// The number of layouts affects the toolbar state
			int count = _ParentForm.GetNumberOfLayouts();
			// With one layout left, Delete is disabled; with two or more it is enabled.
			this.mnuDeleteLayout.Enabled = count > 1;
		}

		#endregion

		#region Ribbon Operations

		public void RibbonOperation(ValsaRio.frmMain.RibbonOperations eOperation)
		{
			this.ucPromptLayoutDisplay.RibbonOperation(eOperation);
		}

		#endregion

		public void SelectElement(EvneNex.Elements.ITElement el)
		{
			try
			{
				this.ucPromptLayoutDisplay.SelectElement(el);
				// The flag is raised before the combo loop so that selecting the matching item
				// does not re-trigger main-form selection.
				_bAntiRecursion = true;

				foreach(ImageComboBoxItem item in cbElements.Properties.Items)
				{
					// Matches by the element object stored as each item's value. If several items
					// match, the last one stays selected.
					if (el.Equals(item.Value))
						cbElements.SelectedItem = item;
				}

				_bAntiRecursion = false;
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}
		}

		public void ClearElementComboSelection()
		{
			// SelectedItem becomes null, so the change handler forwards nothing.
			this.cbElements.SelectedIndex = -1;
		}

		public void RefreshDisplay()
		{
			ucPromptLayoutDisplay.Invalidate();
		}

		public void CopyElementsToTheClipboard()
		{
			this.ucPromptLayoutDisplay.CopyElementsToTheClipboard();
		}

		public void RemoveElements()
		{
			this.ucPromptLayoutDisplay.RemoveElements();
		}

		/// <summary>
		/// Returns an index into ilTree, for example Text gives 11, keyed Label_16.png. Types
		/// without a case, including AudioCapture, give -1.
		/// </summary>
		private int GetImageIndexForElementType(EvneNex.Elements.ITElement.ElementTypes eElementType)
		{
			int iRes = -1;

			switch (eElementType)
			{
				case EvneNex.Elements.ITElement.ElementTypes.Text: iRes = 11; break;
				case EvneNex.Elements.ITElement.ElementTypes.Image: iRes = 12; break;
				case EvneNex.Elements.ITElement.ElementTypes.TextList: iRes = 13; break;
				case EvneNex.Elements.ITElement.ElementTypes.Shape: iRes = 14; break;
				case EvneNex.Elements.ITElement.ElementTypes.Timer: iRes = 15; break;
				case EvneNex.Elements.ITElement.ElementTypes.StatusIndicator: iRes = 16; break;
				case EvneNex.Elements.ITElement.ElementTypes.Numberpad: iRes = 17; break;
				case EvneNex.Elements.ITElement.ElementTypes.Media: iRes = 18; break;

				case EvneNex.Elements.ITElement.ElementTypes.TextBox: iRes = 21; break;
				case EvneNex.Elements.ITElement.ElementTypes.ActionButton: iRes = 22; break;
				case EvneNex.Elements.ITElement.ElementTypes.RadioButton: iRes = 23; break;
				case EvneNex.Elements.ITElement.ElementTypes.CheckBox: iRes = 24; break;
				case EvneNex.Elements.ITElement.ElementTypes.ComboBox: iRes = 25; break;
				case EvneNex.Elements.ITElement.ElementTypes.ListBox: iRes = 26; break;
				case EvneNex.Elements.ITElement.ElementTypes.MultiList: iRes = 27; break;
				case EvneNex.Elements.ITElement.ElementTypes.Grid: iRes = 28; break;
				case EvneNex.Elements.ITElement.ElementTypes.DigitalInk: iRes = 29; break;
				case EvneNex.Elements.ITElement.ElementTypes.ImageCapture: iRes = 30; break;
				case EvneNex.Elements.ITElement.ElementTypes.MonthCalendar: iRes = 31; break;
				case EvneNex.Elements.ITElement.ElementTypes.DateTimePicker: iRes = 32; break;
				case EvneNex.Elements.ITElement.ElementTypes.GPSLocation: iRes = 33; break;
				case EvneNex.Elements.ITElement.ElementTypes.Listview: iRes = 34; break;
                case EvneNex.Elements.ITElement.ElementTypes.Subprompt: iRes = 35; break;
                case EvneNex.Elements.ITElement.ElementTypes.Gridview: iRes = 36; break;
                case EvneNex.Elements.ITElement.ElementTypes.SaveOnly: iRes = 37; break;
                case EvneNex.Elements.ITElement.ElementTypes.BackgroundTask: iRes = 38; break;
                case EvneNex.Elements.ITElement.ElementTypes.Popup: iRes = 39; break;
                case EvneNex.Elements.ITElement.ElementTypes.AudioCapture: break;
            }

			return iRes;
		}

		private int GetImageIndexForElement(EvneNex.Elements.ITElement el)
		{
			return GetImageIndexForElementType(el.ElementType);
		}

		private void FillElementList()
		{
			cbElements.Properties.Items.Clear();
			// The prompt must be an ITMultiPrompt. Otherwise the cast yields null, and the
			// exception is caught and logged by UpdateStatus.
			foreach (EvneNex.Elements.ITElement el in (_Prompt as EvneNex.Prompts.ITMultiPrompt).listElements)
			{
				// The element itself is the item value, which SelectElement and the change handler
				// rely on. Items show the element name and are sorted by the combo.
				ImageComboBoxItem item = new ImageComboBoxItem(el.ElementName.DesignValue, el, GetImageIndexForElement(el));
				cbElements.Properties.Items.Add(item);
			}
		}

		private void cbElements_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bAntiRecursion)
				return;

			ImageComboBoxItem cbItem = cbElements.SelectedItem;
			if (cbItem != null)
			{
				EvneNex.Elements.ITElement el = cbItem.Value as EvneNex.Elements.ITElement;
				if (el != null)
				{
					// Selects the element in the main form and in its script tree.
					if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SelectElement(el);

                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SelectNodeInScriptTree(el);
				}
			}
		}

		private void xtraScrollableControl_MouseDown(object sender, MouseEventArgs e)
		{
			// Clicking empty scroll area clears the display's selection. The combo selection is
			// not changed.
			this.ucPromptLayoutDisplay.SelectElement(null);
		}

		private void ucPromptLayout_Resize(object sender, EventArgs e)
		{
			// Rebuilding on resize keeps the display at least as large as the viewport.
			UpdateStatus();
		}
	}
}

/*
 * Hosts the designer window for one prompt: the left pane is a tab control with one tab per prompt
 * layout, each holding a layout editor control, and the right pane shows a properties control for
 * whatever is selected. The tabs are rebuilt, added or removed in step with the prompt's layout
 * list. Each tab's Tag holds the layout name, which is the only link from a tab back to its layout
 * object. ElementSelected swaps the right pane's control by element type, and ribbon, clipboard
 * and selection commands are passed to the layout control on the selected tab. Dragging a tab
 * header reorders the tabs and pushes the new order back to the prompt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValsaRio.Properties;
using NorsaTec;
using EvneNex.Prompts;
using EvneNex.PromptLayout;
using EvneNex.Elements;
using EvneNex.Layout;
using ValsaRio.ucPromptLayout.InputButton;
using ValsaRio.ucPromptLayout.InputImageCapture;
using ValsaRio.ucPromptLayout.InputCheckbox;
using ValsaRio.ucPromptLayout.InputDigitalInk;
using ValsaRio.ucPromptLayout.InputRadiobutton;
using ValsaRio.ucPromptLayout.InputText;
using ValsaRio.ucPromptLayout.InputSaveonly;
using ValsaRio.ucPromptLayout.InputListview;
using ValsaRio.ucPromptLayout.InputGridview;
using ValsaRio.ucPromptLayout.InputCombobox;
using ValsaRio.ucPromptLayout.InputListbox;
using ValsaRio.ucPromptLayout.InputGPS;
using ValsaRio.ucPromptLayout.InputCalendar;
using ValsaRio.ucPromptLayout.InputDateTimePicker;
using ValsaRio.ucPromptLayout.StaticBackground;
using ValsaRio.ucPromptLayout.StaticText;
using ValsaRio.ucPromptLayout.StaticTextlist;
using ValsaRio.ucPromptLayout.StaticTimer;
using ValsaRio.ucPromptLayout.StaticShape;
using ValsaRio.ucPromptLayout.StaticImage;
using ValsaRio.ucPromptLayout.StaticStatus;
using ValsaRio.ucPromptLayout.StaticSubprompt;
using ValsaRio.ucPromptLayout.StaticPopup;
using Microsoft.Win32;

namespace ValsaRio
{
	/// <summary>
	/// Summary description for frmPromptLayout.
	/// </summary>
	public class frmPromptLayout : ProgramDesignerMDIForm
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
		private DevExpress.XtraTab.XtraTabControl xtraTabControlLayout;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		/// <summary>
		/// Area around the last mouse-down point on the tab headers. A drag starts only once the
		/// pointer leaves it. Its initial value equals Rectangle.Empty, so MouseMove starts no drag
		/// until MouseDown has set it.
		/// </summary>
		private Rectangle rectDragBoxFromMouseDown = new Rectangle();
		private Point dragOffset = Point.Empty;
		/// <summary>
		/// Multi-selection list read by GetSelectedElement, which returns an element only when it
		/// holds exactly one.
		/// </summary>
		public List<ITElement> listSelectedElements = new List<ITElement>();
		/// <summary>
		/// The element whose properties are showing. ElementSelected compares against it to skip
		/// rebuilding the pane. Because it starts as null, an early ElementSelected(null) leaves
		/// the Load-time settings control in place.
		/// </summary>
		private ITElement elementSelected = null;
		/// <summary>
		/// Prompt-level settings control shown in the right pane when no element is selected. It is
		/// created on Load and re-created by each ElementSelected(null).
		/// </summary>
		private ValsaRio.ucPromptLayout.ucPromptSettings ucSettings;

		#region Constructor Handling

		/// <summary>
		/// Only stores the prompt; the layout tabs and the settings pane are built later, in the
		/// Load handler.
		/// </summary>
		public frmPromptLayout(ITPrompt Prompt)
		{
			InitializeComponent();

			_Prompt = Prompt;
		}

		/// <summary>
		/// Keeps one layout window per prompt. If one is already open, it is brought forward and
		/// null is returned so the caller opens nothing new. Otherwise a fresh form is titled with
		/// the prompt's design-time name.
		/// </summary>
		public override ProgramDesignerMDIForm Clone()
		{
			frmPromptLayout frmExist = GlobalCore.MainForm.FindPromptLayoutFormForPrompt(_Prompt);
			if (frmExist != null)
			{
				frmExist.Activate();
				return null;
			}
			else
			{
				return new frmPromptLayout(_Prompt) { Text = _Prompt.PromptName.DesignValue };
			}
		}
		#endregion

		/// <summary>
		/// Returns whichever settings control was created last, on Load or by
		/// ElementSelected(null).
		/// </summary>
		public ucPromptLayout.ucPromptSettings GetSettingControl()
		{
			return ucSettings;
		}

		/// <summary>
		/// Tabs must exist before the splitter is sized, because GetCurrentlySelectedLayout reads
		/// the selected tab's Tag. Any exception here is logged and swallowed, so the form still
		/// opens.
		/// </summary>
		private void frmPromptLayout_Load(object sender, System.EventArgs e)
		{
			try
			{
				RefreshLayout();

				ucSettings = new ucPromptLayout.ucPromptSettings(null, _Prompt, this);
				splitContainerControl.Panel2.Controls.Add(ucSettings);

				// adjust the position of the divider to the current layout size, giving it room for the cursor
				if (GetCurrentlySelectedLayout() != null)
				{
					// The left pane is set to the layout's design width plus 65 pixels; for
					// example, a 320-wide layout puts the splitter at 385.
					splitContainerControl.SplitterPosition = GetCurrentlySelectedLayout().LayoutSize.DesignValue.Width + 65;
				}

				ucSettings.Dock = DockStyle.Fill;
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// When this window gains focus, its prompt becomes the global selection, and the main form
		/// is told to react and to enable its element toolbar. Both calls are skipped when no main
		/// form exists.
		/// </summary>
		private void frmPromptLayout_Activated(object sender, System.EventArgs e)
		{
			// indicate what prompt is now active
			GlobalCore.SelectedPrompt = _Prompt;

			// indicate the prompt has been opened or selected to the MainForm
			if (GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.SelectedPromptChanged();
			}

			if (GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.EnableElementToolbar(true);
			}
		}

		/// <summary>
		/// Keeps the window title equal to the prompt name, marking the form changed when they
		/// differ, for example after a rename. It then asks the layout control on every tab, not
		/// just the selected one, and every properties control in the right pane to update. It also
		/// runs on each splitter move.
		/// </summary>
		public override void UpdateStatus()
		{
			try
			{
				// if the name has changed, refresh the form name and mark changed
				if (this.Text != _Prompt.PromptName.DesignValue)
				{
					this.Text = _Prompt.PromptName.DesignValue;
					SetChanged(true);
				}

				// looop through all the tabs and force a redraw
				foreach (DevExpress.XtraTab.XtraTabPage page in xtraTabControlLayout.TabPages)
				{
					foreach (Control c in page.Controls)
					{
						// The `as` test skips any child that is not a layout editor control.
						if (c as ucPromptLayout.ucPromptLayout != null)
						{
							((ucPromptLayout.ucPromptLayout)c).UpdateStatus();
						}
					}
				}

				// loop through all the control tabs and allow for changes
				foreach (Control c in splitContainerControl.Panel2.Controls)
				{
					if (c as ucPromptLayout.ucPromptPropertiesBase != null)
					{
						((ucPromptLayout.ucPromptPropertiesBase)c).UpdateStatus();
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Rebuilds all tabs from scratch in list order, which also clears the designer's
		/// placeholder tab. Each tab receives a new layout control built only from the prompt and
		/// this form. The layout name stored in Tag is what GetCurrentlySelectedLayout,
		/// RemoveLayout and the drag reorder use to find the layout again.
		/// </summary>
		public void RefreshLayout()
		{
			try
			{
				// clear the tab control
				xtraTabControlLayout.TabPages.Clear();

				foreach (ITPromptLayout layout in _Prompt.listPromptLayouts)
				{
					//create a new tab
					DevExpress.XtraTab.XtraTabPage tabPage = new DevExpress.XtraTab.XtraTabPage();

					tabPage.Text = layout.LayoutDisplayName.DesignValue;
					// A display name that is empty or only whitespace is replaced by a default
					// name built from the layout's width and height.
					if (tabPage.Text.Trim().Length == 0)
					{
						tabPage.Text = ITPromptLayout.DefaultLayoutDisplayName(layout.LayoutSize.DesignValue.Width, layout.LayoutSize.DesignValue.Height);
					}
					tabPage.Tag = layout.LayoutName.DesignValue;
					xtraTabControlLayout.TabPages.Add(tabPage);
					ucPromptLayout.ucPromptLayout uc = new ucPromptLayout.ucPromptLayout(_Prompt, this);
					uc.Dock = DockStyle.Fill;
					tabPage.Controls.Add(uc);
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Shows the layout dialog modally, passing the prompt's SubPrompt design value. On OK, a
		/// layout is built from the dialog's size, fullscreen mode and display name, appended to
		/// the prompt, and given a new last tab. Unlike RefreshLayout, no default is substituted
		/// for a blank display name. The dialog is disposed after either OK or Cancel.
		/// </summary>
		public void AddLayout()
		{
			try
			{
				frmLayout frm = new frmLayout(_Prompt.SubPrompt.DesignValue);
				if (frm.ShowDialog() == DialogResult.OK)
				{
					// create the new layout
					ITPromptLayout layout = new ITPromptLayout(frm.szResult, frm.eFullscreenMode, frm.strLayoutDisplayName, _Prompt);

					// add it to the prompt
					_Prompt.listPromptLayouts.Add(layout);

					//create a new tab
					DevExpress.XtraTab.XtraTabPage tabPage = new DevExpress.XtraTab.XtraTabPage();

					tabPage.Text = layout.LayoutDisplayName.DesignValue;
					tabPage.Tag = layout.LayoutName.DesignValue;
					xtraTabControlLayout.TabPages.Add(tabPage);
					ucPromptLayout.ucPromptLayout uc = new ucPromptLayout.ucPromptLayout(_Prompt, this);
					uc.Dock = DockStyle.Fill;
					tabPage.Controls.Add(uc);
					// Selecting the new tab raises SelectedPageChanged, which resizes the splitter
					// and tells the properties pane the layout changed.
					xtraTabControlLayout.SelectedTabPage = tabPage;

					if (GlobalCore.MainForm != null)
					{
						GlobalCore.MainForm.UpdateElementLayouts();
					}

					if (GlobalCore.MainForm != null)
					{
						GlobalCore.MainForm.SetChangeFlag();
					}
				}

				frm.Dispose();
				frm = null;
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		public void RemoveLayout(ucPromptLayout.ucPromptLayout uc)
		{
			try
			{
				// The layout deleted is the one named by the selected tab's Tag, not the one tied
				// to uc. Callers must therefore pass the control on the selected tab, or the tab
				// and layout removed will not match the control disposed.
				if (DevExpress.XtraEditors.XtraMessageBox.Show(Resources.PromptLayout_AskDelete, Resources.PromptLayout_AskDeleteTitle,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					//delete the user control
					uc.Dispose();
					uc = null;

					// delete the layout from the prompt
					String szLayoutName = xtraTabControlLayout.SelectedTabPage.Tag as string;
					if (szLayoutName != null)
					{
						_Prompt.DeleteLayout(szLayoutName);
					}

					// force a redraw
					xtraTabControlLayout.TabPages.Remove(xtraTabControlLayout.SelectedTabPage);

					if (GlobalCore.MainForm != null)
					{
						GlobalCore.MainForm.UpdateElementLayouts();
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Counts tab pages, which match the prompt's layouts once RefreshLayout or AddLayout has
		/// run.
		/// </summary>
		public int GetNumberOfLayouts()
		{
			int iCount = 0;
			iCount = xtraTabControlLayout.TabPages.Count;
			return iCount;
		}

		/// <summary>
		/// Returns null if no tab is selected, if the tab's Tag is not a string, or if no layout
		/// has that name. Lookup errors are logged and also give null.
		/// </summary>
		public ITPromptLayout GetCurrentlySelectedLayout()
		{
			ITPromptLayout promptLayout = null;

			try
			{
				if (xtraTabControlLayout.SelectedTabPage != null)
				{
					String layoutID = xtraTabControlLayout.SelectedTabPage.Tag as String;
					if (layoutID != null)
					{
						promptLayout = _Prompt.listPromptLayouts.GetLayoutByName(layoutID) as ITPromptLayout;
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return (promptLayout);
		}

		/// <summary>
		/// Refreshes the layout control on the newly selected tab, tells each properties control
		/// the layout changed, and then resizes the splitter to the new layout's width plus 65.
		/// </summary>
		private void xtraTabControlLayout_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			bool bFoundMatch = false;

			try
			{
				// look thru all the layout pages, 'deselect' any selections
				if (xtraTabControlLayout.SelectedTabPage != null)
				{
					foreach (Control c in xtraTabControlLayout.SelectedTabPage.Controls)
					{
						if (c as ucPromptLayout.ucPromptLayout != null)
						{
							((ucPromptLayout.ucPromptLayout)c).UpdateStatus();
						}
					}
				}

				foreach (Control c in splitContainerControl.Panel2.Controls)
				{
					if (c as ucPromptLayout.ucPromptPropertiesBase != null)
					{
						// signal that the selected layout with the properties has changed
						((ucPromptLayout.ucPromptPropertiesBase)c).SelectedLayoutChanged();
						bFoundMatch = true;
					}
				}

				// adjust the position of the divider to the current layout size, giving it room for the cursor
				if (GetCurrentlySelectedLayout() != null)
				{
					splitContainerControl.SplitterPosition = GetCurrentlySelectedLayout().LayoutSize.DesignValue.Width + 65;
				}

			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Renames the selected tab from the given layout's display name. It assumes a tab is
		/// selected and that the layout is the one shown on it.
		/// </summary>
		public void UpdateLayout(ITPromptLayout layout)
		{
			xtraTabControlLayout.SelectedTabPage.Text = layout.LayoutDisplayName.DesignValue.ToString();
		}

		#region Drag and Drop Code
		/// <summary>
		/// Centres a rectangle of the system drag size on the point. For example, with a 4x4 drag
		/// size at (100,50) the box is at (98,48), 4 pixels square, and movement inside it does not
		/// count as a drag.
		/// </summary>
		private void CalcRectDragBox(int x, int y)
		{
			// calculate the maximum rectangle for dragging movements
			Size dragSize = SystemInformation.DragSize;
			rectDragBoxFromMouseDown = new Rectangle(new Point(x - (dragSize.Width / 2), y - (dragSize.Height / 2)), dragSize);
		}

		/// <summary>
		/// Finds the page's position by reference equality, or returns -1 if the page is not in
		/// this tab control.
		/// </summary>
		private int FindIndex(DevExpress.XtraTab.XtraTabPage page)
		{
			for (int i = 0; i < this.xtraTabControlLayout.TabPages.Count; i++)
			{
				if (this.xtraTabControlLayout.TabPages[i].Equals(page))
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Reorders tabs live while the drag hovers, not on drop. Each time the dragged page is
		/// over a different tab, both positions are read first. The dragged page is moved to the
		/// target's position and the target page to the source's old position, and the dragged page
		/// is reselected. Over no tab header the effect is None. If the data is not a tab page, the
		/// effect is left unchanged.
		/// </summary>
		private void xtraTabControlLayout_DragOver(object sender, DragEventArgs e)
		{
			try
			{
				DevExpress.XtraTab.ViewInfo.XtraTabHitInfo hi = this.xtraTabControlLayout.CalcHitInfo(
					this.xtraTabControlLayout.PointToClient(new Point(e.X, e.Y)));

				DevExpress.XtraTab.XtraTabPage targetPage = null;
				if (hi.Page != null)
				{
					targetPage = hi.Page;
					if (e.Data.GetDataPresent(typeof(DevExpress.XtraTab.XtraTabPage)))
					{
						e.Effect = DragDropEffects.Move;

						// source page
						DevExpress.XtraTab.XtraTabPage sourcePage = (DevExpress.XtraTab.XtraTabPage)e.Data.GetData(
							typeof(DevExpress.XtraTab.XtraTabPage));
						long sourceLeftPosition = this.FindIndex(sourcePage);
						long targetLeftPosition = this.FindIndex(targetPage);
						// Hovering over the dragged page's own tab changes nothing, which stops
						// repeated DragOver events from swapping back and forth.
						if (sourceLeftPosition != targetLeftPosition)
						{
							// obtain pages
							DevExpress.XtraTab.XtraTabPage pageA = xtraTabControlLayout.TabPages[(int)sourceLeftPosition];
							DevExpress.XtraTab.XtraTabPage pageB = xtraTabControlLayout.TabPages[(int)targetLeftPosition];

							// swap pages
							xtraTabControlLayout.TabPages.Move((int)targetLeftPosition, pageA);
							xtraTabControlLayout.TabPages.Move((int)sourceLeftPosition, pageB);

							// select pageA
							xtraTabControlLayout.SelectedTabPage = pageA;

							// create a ordered list of layout names and reorder the layouts
							List<String> listlayouts = new List<string>();
							// Collects each tab's Tag, the layout name, in display order, so the
							// prompt's layout list is made to follow the tab order.
							foreach (Control c in xtraTabControlLayout.TabPages)
							{
								String layoutName = c.Tag as String;
								listlayouts.Add(layoutName);
							}

							// reorder the layouts
							_Prompt.ReorderLayouts(listlayouts);
						}
					}
				}
				else
				{
					e.Effect = DragDropEffects.None;
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Records the drag box at each press, which is what arms MouseMove to start a drag.
		/// </summary>
		private void xtraTabControlLayout_MouseDown(object sender, MouseEventArgs e)
		{
			CalcRectDragBox(e.X, e.Y);
		}

		/// <summary>
		/// Starts a drag of the selected tab page when the left button is held and the pointer has
		/// left the drag box. DoDragDrop blocks until the drop ends, so the lines after it run only
		/// after the drag is over.
		/// </summary>
		private void xtraTabControlLayout_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				// little starter, if the user holds the mouse down
				if ((e.Button == MouseButtons.Left) &&
					(rectDragBoxFromMouseDown != Rectangle.Empty) &&
					(!rectDragBoxFromMouseDown.Contains(e.X, e.Y)))
				{
					// we are draggging a control
					dragOffset = new Point(e.X, e.Y);

					// start the drag drop
					Invalidate();
					DoDragDrop(xtraTabControlLayout.SelectedTabPage, DragDropEffects.Move);

					// reset the drag rectangle
					CalcRectDragBox(e.X, e.Y);

					// reset the offset to not draw anything
					dragOffset = Point.Empty;
					Invalidate();
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}
		#endregion
		/// <summary>
		/// Rebuilds the right pane only when the element really changes. The current properties
		/// control's selected tab name is saved first, so the new control can reopen the same tab.
		/// Every control in the pane is then disposed and cleared. A null element brings back a new
		/// prompt settings control. Otherwise the element type picks the properties control, and a
		/// type with no case leaves the pane empty.
		/// </summary>
		public void ElementSelected(ITElement element)
		{
			try
			{
				// do nothing if the selected one is the same
				if (elementSelected != element)
				{
					// if the element is null dump the panel except for the settings tab
					String szLastControl = "";

					// save the settings from the last UserControl sftting
					elementSelected = element;
					foreach (Control c in splitContainerControl.Panel2.Controls)
					{
						if (c as ucPromptLayout.ucPromptPropertiesBase != null)
						{
							szLastControl = ((ucPromptLayout.ucPromptPropertiesBase)c).GetCurrentlySelectedTab();
						}
						c.Dispose();
					}
					splitContainerControl.Panel2.Controls.Clear();

					if (element == null)
					{
						ucPromptLayout.ucPromptSettings uc = new ucPromptLayout.ucPromptSettings(null, _Prompt, this);
						ucSettings = uc;
						splitContainerControl.Panel2.Controls.Add(uc);
						uc.Dock = DockStyle.Fill;
					}
					else
					{
						// create a uc render input UserControl
						ucPromptLayout.ucPromptPropertiesBase ucNew = null;

						// find the type of control being displayed
						switch (element.ElementType)
						{
							case ITElement.ElementTypes.ActionButton:
								ucNew = new ucPromptLayout.InputButton.ucInputButtonProperties(element, _Prompt, this);
								break;

							case ITElement.ElementTypes.ImageCapture:
								ucNew = new ucPromptLayout.InputImageCapture.ucInputImageCaptureProperties(element, _Prompt, this);
								break;

							case ITElement.ElementTypes.TextBox:
								ucNew = new ucPromptLayout.InputText.ucInputTextProperties(element, _Prompt, this);
								break;

							case ITElement.ElementTypes.Listview:
								ucNew = new ucPromptLayout.InputListview.ucInputListviewProperties(element, _Prompt, this);
								break;

							case ITElement.ElementTypes.Gridview:
								ucNew = new ucPromptLayout.InputGridview.ucInputGridviewProperties(element, _Prompt, this);
								break;

							case ITElement.ElementTypes.ComboBox:
								ucNew = new ucPromptLayout.InputCombobox.ucInputComboboxProperties(element, _Prompt, this);
								break;

							case ITElement.ElementTypes.ListBox:
								ucNew = new ucPromptLayout.InputListbox.ucInputListboxProperties(element, _Prompt, this);
								break;

							case ITElement.ElementTypes.CheckBox:
								ucNew = new ucPromptLayout.InputCheckbox.ucInputCheckboxProperties(element, _Prompt, this);
								break;

							case ITElement.ElementTypes.RadioButton:
								ucNew = new ucPromptLayout.InputRadiobutton.ucInputRadiobuttonProperties(element, _Prompt, this);
								break;

							case ITElement.ElementTypes.RadioButtonItem:
								// A radio button item shows the properties of the radio button
								// element that contains it, so the item and its group share one
								// editor.
								ucNew = new ucPromptLayout.InputRadiobutton.ucInputRadiobuttonProperties(element.ContainerElement(), _Prompt, this);
								break;
							case ITElement.ElementTypes.Text:
								ucNew = new ucPromptLayout.StaticText.ucStaticTextProperties(element, _Prompt, this);
								break;

							case ITElement.ElementTypes.TextList:
								ucNew = new ucPromptLayout.StaticTextlist.ucStaticTextlistProperties(element, _Prompt, this);
								break;

							case ITElement.ElementTypes.Timer:
								ucNew = new ucPromptLayout.StaticTimer.ucStaticTimerProperties(element, _Prompt, this);
								break;

							case ITElement.ElementTypes.Shape:
								ucNew = new ucPromptLayout.StaticShape.ucStaticShapeProperties(element, _Prompt, this);
								break;

							case ITElement.ElementTypes.StatusIndicator:
								ucNew = new ucPromptLayout.StaticStatus.ucStaticStatusProperties(element, _Prompt, this);
								break;

							case ITElement.ElementTypes.Image:
								ucNew = new ucPromptLayout.StaticImage.ucStaticImageProperties(element, _Prompt, this);
								break;

							case ITElement.ElementTypes.Subprompt:
								ucNew = new ucPromptLayout.StaticSubprompt.ucStaticSubpromptProperties(element, _Prompt, this);
								break;

							case ITElement.ElementTypes.SaveOnly:
								ucNew = new ucPromptLayout.InputSaveonly.ucInputSaveonlyProperties(element, _Prompt, this);
								break;

							case ITElement.ElementTypes.DigitalInk:
								ucNew = new ucPromptLayout.InputDigitalInk.ucInputDigitalInkProperties(element, _Prompt, this);
								break;

							case ITElement.ElementTypes.BackgroundTask:
								ucNew = new ucPromptLayout.StaticBackground.ucStaticBackgroundProperties(element, _Prompt, this);
								break;

							case ITElement.ElementTypes.GPSLocation:
								ucNew = new ucPromptLayout.InputGPS.ucInputGPSProperties(element, _Prompt, this);
								break;

							case ITElement.ElementTypes.MonthCalendar:
								ucNew = new ucPromptLayout.InputCalendar.ucInputCalendarProperties(element, _Prompt, this);
								break;

							case ITElement.ElementTypes.DateTimePicker:
								ucNew = new ucPromptLayout.InputDateTimePicker.ucInputDateTimePickerProperties(element, _Prompt, this);
								break;

							case ITElement.ElementTypes.Popup:
								ucNew = new ucPromptLayout.StaticPopup.ucStaticPopupProperties(element, _Prompt, this);
								break;
						}

						if (ucNew != null)
						{
							splitContainerControl.Panel2.Controls.Add(ucNew);
							ucNew.Dock = DockStyle.Fill;
						}

						// select the tab that was last selected
						if (ucNew != null)
						{
							// Reopens the tab that was active in the previous properties control,
							// passing an empty name when there was none.
							ucNew.SetCurrentlySelectedTab(szLastControl);
						}
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Asks the main form to rename the prompt and returns its answer. It returns false when
		/// there is no main form.
		/// </summary>
		public bool SignalPromptNameChange()
		{
			bool bResult = false;
			if (GlobalCore.MainForm != null)
			{
				bResult = GlobalCore.MainForm.RenamePrompt(_Prompt);
			}
			return (bResult);
		}

		/// <summary>
		/// Passes a layout refresh to every properties control in the right pane.
		/// </summary>
		public void SignalLayoutRefresh()
		{
			try
			{
				foreach (Control c in splitContainerControl.Panel2.Controls)
				{
					if (c as ucPromptLayout.ucPromptPropertiesBase != null)
					{
						((ucPromptLayout.ucPromptPropertiesBase)c).SignalLayoutRefresh();
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Forwards a ribbon command to the layout control on the selected tab only. With no
		/// selected tab, reading its Controls throws, and the exception is only logged.
		/// </summary>
		public void RibbonOperation(frmMain.RibbonOperations eOperation)
		{
			try
			{
				// look for the matching user control layout and pass the operation on
				foreach (Control c in xtraTabControlLayout.SelectedTabPage.Controls)
				{
					if (c as ucPromptLayout.ucPromptLayout != null)
					{
						((ucPromptLayout.ucPromptLayout)c).RibbonOperation(eOperation);
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Returns null when zero or several elements are selected.
		/// </summary>
		public ITElement GetSelectedElement()
		{
			ITElement el = null;

			try
			{
				// if only one element, then return it
				if (listSelectedElements.Count == 1)
				{
					el = listSelectedElements[0];
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return (el);
		}

		/// <summary>
		/// Like the methods below it, this only acts on the selected tab's layout control, so other
		/// layouts are untouched.
		/// </summary>
		public void SelectElement(ITElement el)
		{
			try
			{
				// look for the matching user control layout and select the element there
				foreach (Control c in xtraTabControlLayout.SelectedTabPage.Controls)
				{
					if (c as ucPromptLayout.ucPromptLayout != null)
					{
						((ucPromptLayout.ucPromptLayout)c).SelectElement(el);
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		public void ClearElementComboSelection()
		{
			try
			{
				// look for the matching user control layout and clear its element selection
				foreach (Control c in xtraTabControlLayout.SelectedTabPage.Controls)
				{
					if (c as ucPromptLayout.ucPromptLayout != null)
					{
						((ucPromptLayout.ucPromptLayout)c).ClearElementComboSelection();
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Asks the selected tab's layout control to redraw its display.
		/// </summary>
		public void RefreshDisplay()
		{
			try
			{
				// look for the matching user control layout and signal that the layout needs to be refreshed
				foreach (Control c in xtraTabControlLayout.SelectedTabPage.Controls)
				{
					if (c as ucPromptLayout.ucPromptLayout != null)
					{
						((ucPromptLayout.ucPromptLayout)c).RefreshDisplay();
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Copies the selected tab's elements through its layout control; the other tabs are not
		/// read.
		/// </summary>
		public void CopyElementsToTheClipboard()
		{
			try
			{
				// look for the matching user control layout and copy its elements
				foreach (Control c in xtraTabControlLayout.SelectedTabPage.Controls)
				{
					if (c as ucPromptLayout.ucPromptLayout != null)
					{
						((ucPromptLayout.ucPromptLayout)c).CopyElementsToTheClipboard();
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Removal is done by the layout control on the selected tab.
		/// </summary>
		public void RemoveElements()
		{
			try
			{
				// look for the matching user control layout and remove its elements
				foreach (Control c in xtraTabControlLayout.SelectedTabPage.Controls)
				{
					if (c as ucPromptLayout.ucPromptLayout != null)
					{
						((ucPromptLayout.ucPromptLayout)c).RemoveElements();
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// A splitter move triggers the full UpdateStatus pass, which includes updating every tab's
		/// layout control.
		/// </summary>
		private void splitContainerControl_SplitterMoved(object sender, EventArgs e)
		{
			UpdateStatus();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPromptLayout));
			this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
			this.xtraTabControlLayout = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
			this.splitContainerControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlLayout)).BeginInit();
			this.xtraTabControlLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainerControl
			// 
			this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl.Name = "splitContainerControl";
			this.splitContainerControl.Panel1.Controls.Add(this.xtraTabControlLayout);
			this.splitContainerControl.Panel1.Text = "Panel1";
			this.splitContainerControl.Panel2.Text = "Panel2";
			this.splitContainerControl.Size = new System.Drawing.Size(1046, 407);
			this.splitContainerControl.SplitterPosition = 315;
			this.splitContainerControl.TabIndex = 0;
			this.splitContainerControl.Text = "splitContainerControl1";
			this.splitContainerControl.SplitterMoved += new System.EventHandler(this.splitContainerControl_SplitterMoved);
			// 
			// xtraTabControlLayout
			// 
			this.xtraTabControlLayout.AllowDrop = true;
			this.xtraTabControlLayout.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.xtraTabControlLayout.Appearance.Options.UseBackColor = true;
			this.xtraTabControlLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraTabControlLayout.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Right;
			this.xtraTabControlLayout.Location = new System.Drawing.Point(0, 0);
			this.xtraTabControlLayout.Name = "xtraTabControlLayout";
			this.xtraTabControlLayout.SelectedTabPage = this.xtraTabPage1;
			this.xtraTabControlLayout.Size = new System.Drawing.Size(315, 407);
			this.xtraTabControlLayout.TabIndex = 0;
			this.xtraTabControlLayout.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
			this.xtraTabControlLayout.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControlLayout_SelectedPageChanged);
			this.xtraTabControlLayout.DragOver += new System.Windows.Forms.DragEventHandler(this.xtraTabControlLayout_DragOver);
			this.xtraTabControlLayout.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtraTabControlLayout_MouseDown);
			this.xtraTabControlLayout.MouseMove += new System.Windows.Forms.MouseEventHandler(this.xtraTabControlLayout_MouseMove);
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.Name = "xtraTabPage1";
			this.xtraTabPage1.Size = new System.Drawing.Size(309, 379);
			this.xtraTabPage1.Text = "320x240";
			// 
			// frmPromptLayout
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1046, 407);
			this.Controls.Add(this.splitContainerControl);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmPromptLayout";
			this.Text = "Prompt Layout";
			this.Activated += new System.EventHandler(this.frmPromptLayout_Activated);
			this.Load += new System.EventHandler(this.frmPromptLayout_Load);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
			this.splitContainerControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlLayout)).EndInit();
			this.xtraTabControlLayout.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Dispose Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the components container is disposed here. The base Dispose handles the form's
			// own controls, including those added at run time to the tabs and the right pane.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}

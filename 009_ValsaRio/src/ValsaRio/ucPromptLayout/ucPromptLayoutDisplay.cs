using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using ValsaRio.DisplaySkins;
using EvneNex;
using EvneNex.Prompts;
using EvneNex.Elements;
using EvneNex.PromptLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using ValsaRio.PromptLayoutDisplay;
using ValsaRio.Undo;

namespace ValsaRio.ucPromptLayout
{
	/// <summary>
	/// Element rectangles are kept in layout units, in the element layout whose name matches the
	/// parent form's currently selected prompt layout, while mouse positions arrive in control
	/// pixels. Paint turns layout units into pixels with NorsaTec.ScaleFactor ScaleX/ScaleY plus
	/// the top-left of the skin's ClientDimensions, and the drag code turns pixel deltas back with
	/// InverseScaleX/InverseScaleY. Any new drawing or hit code has to use the same conversion, or
	/// it will drift away from what the elements themselves draw.
	/// </summary>
	public class ucPromptLayoutDisplay : XtraUserControl
	{
		/// <summary>
		/// Set by SetSkin. Paint draws nothing while it is null, but the mouse, centring and
		/// hit-test code read its ScaleFactor and ClientDimensions without checking, so the skin
		/// has to be in place before the user can click.
		/// </summary>
		private DisplaySkin _skin = null;
		/// <summary>
		/// Owner of the shared selection list and of the currently selected layout. The list is
		/// read and rewritten here, and entry 0 is treated as the primary element by alignment,
		/// centring, guide snapping, the status bar and the properties form.
		/// </summary>
		private frmPromptLayout _ParentForm = null;
		/// <summary>
		/// Prompt being edited. Element editing happens only when it is an ITMultiPrompt, and a
		/// true LockState.DesignValue stops dragging, resizing and arrow-key nudging.
		/// </summary>
		private ITPrompt _Prompt = null;
		/// <summary>
		/// True while the left button drags a selection rectangle over empty space; set in
		/// MouseDown and cleared in MouseUp or by Escape.
		/// </summary>
		private bool _bSelectMouseCapture = false;
		/// <summary>
		/// Anchor corner of the selection rectangle, in control pixels.
		/// </summary>
		private Point _ptSelectMouseOriginal = new Point(0, 0);
		/// <summary>
		/// Most recent corner drawn. MouseMove needs it to draw the previous rectangle again before
		/// drawing the new one, and MouseUp builds the final rectangle from it.
		/// </summary>
		private Point _ptSelectMouseLast = new Point(0, 0);
		/// <summary>
		/// True while the selected elements are being dragged by their body; only a left-button
		/// body hit in MouseDown sets it.
		/// </summary>
		private bool _bMoveMouseCapture = false;
		/// <summary>
		/// Mouse position at the start of a move. Each MouseMove measures its delta from here and
		/// adds it to the snapshot rectangles, so per-event rounding never accumulates.
		/// </summary>
		private Point _ptMoveMouseOriginal = new Point(0, 0);
		/// <summary>
		/// Becomes true at the first MouseMove whose delta in layout units is non-zero. It decides
		/// whether the change flag is set, whether MouseUp records an undo entry, and whether Paint
		/// draws movement rectangles instead of selection handles.
		/// </summary>
		private bool _bMoveMouseHasMoved = false;
		/// <summary>
		/// True while a resize handle of a selected, resizable element is being dragged.
		/// </summary>
		private bool _bResizeMouseCapture = false;
		/// <summary>
		/// Mouse position when the resize handle was grabbed; resize deltas are measured from it.
		/// </summary>
		private Point _ptResizeMouseOriginal = new Point(0, 0);
		/// <summary>
		/// Handle being dragged, or Unknown when no resize is under way. Besides driving the resize
		/// switch, CheckOneSideAlignment reads it to decide whether snapping should also change the
		/// element's size.
		/// </summary>
		private ElementResize.HandleLocations _eResizeHandle = ElementResize.HandleLocations.Unknown;
		/// <summary>
		/// Smallest height in layout units that a handle drag can leave. The upper handles also
		/// move Top, so the bottom edge stays where it was.
		/// </summary>
		private int _iMinElementHeight = 5;
		/// <summary>
		/// Smallest width in layout units that a handle drag can leave.
		/// </summary>
		private int _iMinElementWidth = 5;
		/// <summary>
		/// Alignment guides in layout units, each one unit wide or one unit high, so that Paint's
		/// line from top-left to bottom-right comes out vertical or horizontal.
		/// CheckAlignmentGuides rebuilds them during a drag, and every mouse event and every
		/// non-input key clears them.
		/// </summary>
		private List<Rectangle> _listAlignmentGuides = new List<Rectangle>();
		/// <summary>
		/// Cursor chosen by the hover code in MouseMove for the handle under the pointer.
		/// MouseDown, the drags and double click set it again, so the pointer keeps the shape it
		/// had when the drag began; MouseUp resets it to the default.
		/// </summary>
		private Cursor _cursorCurrent = Cursors.Default;
		/// <summary>
		/// Rectangles of the selected elements in the current layout as they were at the last mouse
		/// down or center or align command; move, resize, Escape and undo all work from these.
		/// </summary>
		private Dictionary<ITElement, Rectangle> _BeforeMovementResize = new Dictionary<ITElement, Rectangle>();

		/// <summary>
		/// Builds the bar manager, popup menus and event wiring; the control still needs
		/// SetParameters and SetSkin before it can be used.
		/// </summary>
		public ucPromptLayoutDisplay ()
		{
			InitializeComponent ();
		}

		/// <summary>
		/// Binds the control to its parent form and prompt and mirrors the prompt's lock state into
		/// the lock item of the empty-area popup menu. It has to run before any event handler,
		/// because those handlers use both fields without null checks.
		/// </summary>
		public void SetParameters (frmPromptLayout ParentForm, ITPrompt Prompt)
		{
			_ParentForm = ParentForm;
			_Prompt = Prompt;
			barCheckItemNoElementLock.Checked = _Prompt.LockState.DesignValue;
		}

		/// <summary>
		/// Stores the skin that Paint uses for the prompt background and from which every
		/// pixel/layout conversion takes its scale and client area.
		/// </summary>
		public void SetSkin (DisplaySkin Skin)
		{
			_skin = Skin;
		}

		/// <summary>
		/// Refreshes the size and position shown in the main form's status bar from the current
		/// primary element.
		/// </summary>
		public void UpdateStatus ()
		{
			UpdateStatusElementSizeAndPosition ();
		}

		#region "Form Events"

		/// <summary>
		/// When the control gains focus, its prompt becomes the globally selected prompt and the
		/// main form is told to update. Paste is offered for elements, while cut and copy are
		/// offered only when at least one element is selected.
		/// </summary>
		private void ucPromptLayoutDisplay_Enter (object sender, System.EventArgs e)
		{
			GlobalCore.SelectedPrompt = _Prompt;

			if (GlobalCore.MainForm != null)
				GlobalCore.MainForm.SelectedPromptChanged ();

			if (GlobalCore.MainForm != null)
				GlobalCore.MainForm.EnableClipboardPasteForElements ();

			if (GlobalCore.MainForm != null) {
				GlobalCore.MainForm.EnableClipboardCutCopyForElements (_ParentForm.listSelectedElements.Count > 0);
			}

		}

		/// <summary>
		/// Draws in layers: outlines of nested elements first, then the skin, the lock icon and the
		/// layout overlay, then each element clipped to the skin's client area, then the alignment
		/// guides. The selection or movement rectangles come last, after the clip is restored, so
		/// they are not clipped to the client area.
		/// </summary>
		private void ucPromptLayoutDisplay_Paint (object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try {
				// Nothing is drawn until the main form exists and a skin has been set.
				if (GlobalCore.MainForm != null && _skin != null) {
					// One resizer serves all the outline, selection and handle drawing of this
					// paint pass.
					ElementResize Resizer = new ElementResize ();
					PromptBackground overlay = new PromptBackground (_Prompt);
					// Every element rectangle drawn below is the one stored under this layout's
					// name.
					ITPromptLayout TopMostLayout = _ParentForm.GetCurrentlySelectedLayout ();

					//-- the ITMultiPrompt renders children differently relative to the parent

					ITMultiPrompt multiPrompt = _Prompt as ITMultiPrompt;
					// Nested element outlines are drawn first, so the skin and the elements
					// painted afterwards lie over them.
					if (multiPrompt != null) {
						//-- draw rectangles around nested elements
						foreach (ITElement elParent in multiPrompt.listElements) {
							ITElement elementNested = null;
							System.Collections.IEnumerator iElementNested = elParent.GetEnumerator ();
							while (elParent.GetNextContainedElement (ref iElementNested, ref elementNested)) {
								Resizer.DrawClippedRectangle (e.Graphics, elementNested, _skin.ScaleFactor, _skin.ClientDimensions, TopMostLayout.LayoutName.DesignValue);
							}
						}
					}

					//-- render all other object on the prompt
					_skin.RenderSkin (e.Graphics);
					// The lock icon is drawn at the control's top-left pixel whenever the prompt
					// is locked.
					if (_Prompt.LockState.DesignValue)
						e.Graphics.DrawImage (Properties.Resources.Lock_16, 0, 0);
					//-- draw the overlay background
					if (overlay != null)
						overlay.DrawLayout (e.Graphics, TopMostLayout, _skin.ScaleFactor, _skin.ClientDimensions);

					//-- draw the prompt elements into the client area

					multiPrompt = _Prompt as ITMultiPrompt;
					// Elements are drawn in list order, so later entries paint over earlier ones.
					// The hit tests scan this same order backwards, and the bring-forward and
					// send-back commands rearrange it.
					if (multiPrompt != null) {
						//-- save the Region property of the graphics
						Region Region = e.Graphics.Clip;
						//-- get the client area so it can be set into the graphics
						e.Graphics.Clip = new Region (_skin.ClientDimensions);

						//-- render each element in order
						ITElement element = null;
						System.Collections.IEnumerator iElement = multiPrompt.listElements.GetEnumerator ();
						while (multiPrompt.listElements.GetNextElement (ref iElement, ref element)) {
							element.DrawElementInDesigner (e.Graphics, _skin.ScaleFactor, _skin.ClientDimensions, TopMostLayout.LayoutName.DesignValue);
						}

						//-- draw any dynamic guidelines
						using (Pen pen = new Pen (System.Drawing.Color.RoyalBlue, 1.0F)) {
							// Guide rectangles are in layout units; here they are scaled into
							// pixels with the skin's scale and then shifted by the client area's
							// top-left.
							NorsaTec.ScaleFactor ScaleFactor = new NorsaTec.ScaleFactor (_skin.ScaleFactor.Width, _skin.ScaleFactor.Height);
							foreach (Rectangle rectangle in _listAlignmentGuides) {
								// For a guide one unit wide, Left and Left + Width - 1 are equal,
								// so both ends share one X and the line is vertical. A guide one
								// unit high gives a horizontal line in the same way.
								Point ptTop = new Point (ScaleFactor.ScaleX (rectangle.Left) + _skin.ClientDimensions.Left, ScaleFactor.ScaleY (rectangle.Top) + _skin.ClientDimensions.Top);
								Point ptBottom = new Point (ScaleFactor.ScaleX (rectangle.Left + rectangle.Width - 1) + _skin.ClientDimensions.Left, ScaleFactor.ScaleY (rectangle.Top + rectangle.Height - 1) + _skin.ClientDimensions.Top);
								e.Graphics.DrawLine (pen, ptTop, ptBottom);
							}
						}

						//-- restore the Region property of the graphics
						e.Graphics.Clip = Region;

						//-- draw the selection rectangles on top of the prompt elements
						bool FirstElement = true;
						// FirstElement is true only for the first visible entry of the selection
						// list, so the resizer receives that entry differently from the rest. The
						// lock state is passed inverted, meaning whether the prompt may be edited.
						foreach (ITElement elementSelected in _ParentForm.listSelectedElements) {
							if (elementSelected.VisibleInDesigner == true) {
								// Until the drag has really moved, selected elements show their
								// selection rectangle and, when resizable, their handles. Once the
								// drag has moved, only a movement rectangle is drawn.
								if (_bMoveMouseHasMoved == false) {
									Resizer.DrawSelectionRectangle (e.Graphics, elementSelected, _skin.ScaleFactor, _skin.ClientDimensions, TopMostLayout.LayoutName.DesignValue, !_Prompt.LockState.DesignValue, FirstElement);
									if (elementSelected.Resizable == true)
										Resizer.DrawSelectionHandles (e.Graphics, elementSelected, _skin.ScaleFactor, _skin.ClientDimensions, TopMostLayout.LayoutName.DesignValue, !_Prompt.LockState.DesignValue, FirstElement);
								} else {
									Resizer.DrawMovementRectangle (e.Graphics, elementSelected, _skin.ScaleFactor, _skin.ClientDimensions, TopMostLayout.LayoutName.DesignValue, !_Prompt.LockState.DesignValue, FirstElement);
								}
								FirstElement = false;
							}
						}
					}
				}
			} catch (Exception ee) {
				// A failure while painting is logged and the rest of this paint pass is skipped,
				// so the designer stays open.
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Decides what a press means. A handle hit starts a resize; a body hit changes the
		/// selection and can start a move; a hit on nothing clears the selection and starts a
		/// selection rectangle. Right presses open the matching popup menu instead of starting a
		/// drag.
		/// </summary>
		private void ucPromptLayoutDisplay_MouseDown (object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try {
				bool ClickedOnScriptLines = false;

				// Keeps the cursor the hover code chose, so a drag begun on a handle shows the
				// resize cursor from the first moment.
				Cursor.Current = _cursorCurrent;
				// Guides from an earlier drag must not show while a new press is evaluated.
				_listAlignmentGuides.Clear ();

				//-- only need to process for mouse down for multi prompts
				ITMultiPrompt multiPrompt = _Prompt as ITMultiPrompt;
				// Prompts that are not ITMultiPrompt have no elements to hit, so the press is
				// ignored.
				if (multiPrompt != null) {
					//-- find the element on the screen that has been clicked on

					//-- first find element located on top of the selected item (seems to be preferred by users)

					int i;
					ITElement element = null;
					ElementResize resizer = new ElementResize ();
					ElementResize.HandleLocations eResize = ElementResize.HandleLocations.Unknown;
					ITPromptLayout TopMostLayout = _ParentForm.GetCurrentlySelectedLayout ();

					// Selected elements are tested first, from the last entry to the first, so a
					// handle or body of a selected element wins over an unselected element drawn
					// on top of it.
					for (i = (_ParentForm.listSelectedElements.Count - 1); i >= 0; i--) {
						element = _ParentForm.listSelectedElements [i];
						if (element.VisibleInDesigner == true) {
							ITElement elementNested;
							// HitTest reports the element actually hit, which can be a nested
							// element inside this one, and where it was hit: the body, one of the
							// handles, or Unknown.
							if (element.HitTest (resizer, e.Location, element, _skin.ScaleFactor, _skin.ClientDimensions, TopMostLayout.LayoutName.DesignValue, out elementNested, out eResize)) {
								element = elementNested;
								// A body hit ends the search with that element.
								if (eResize == ElementResize.HandleLocations.ElementBody) {
									break; // get out of loop
								} else if (eResize != ElementResize.HandleLocations.Unknown) {
									// A handle hit counts only for an element that is already
									// selected and resizable. Otherwise the handle is discarded
									// and the search goes on with the next element.
									if ((_ParentForm.listSelectedElements.Contains (element) == true) && (element.Resizable == true))
										break; // get out of loop
									else
										eResize = ElementResize.HandleLocations.Unknown;
								} else
									element = null;
							} else
								element = null;
						} else
							element = null;
					}

					//-- if element was not found then search the entire prompt for a hit

					if (element == null) {
						// No selected element was hit, so every element of the prompt is tested
						// from the last in drawing order downwards; the element drawn on top is
						// found first.
						for (i = multiPrompt.listElements.GetCount () - 1; i >= 0; i--) {
							element = multiPrompt.listElements.GetAt (i);
							if (element.VisibleInDesigner == true) {
								ITElement elementNested;
								if (element.HitTest (resizer, e.Location, element, _skin.ScaleFactor, _skin.ClientDimensions, TopMostLayout.LayoutName.DesignValue, out elementNested, out eResize)) {
									element = elementNested;
									if (eResize == ElementResize.HandleLocations.ElementBody) {
										break; // get out of loop
									} else if (eResize != ElementResize.HandleLocations.Unknown) {
										if ((_ParentForm.listSelectedElements.Contains (element) == true) && (element.Resizable == true))
											break; // get out of loop
										else
											eResize = ElementResize.HandleLocations.Unknown;
									} else
										element = null;
								} else
									element = null;
							} else
								element = null;
						}
					}

					//-- if none was found, do a rectangular selection

					if (element == null) {
						// A press on empty space clears the selection. A left press then starts a
						// selection rectangle anchored here, and a right press opens the
						// empty-area menu.
						_ParentForm.listSelectedElements.Clear ();
						ShowPropertiesForm ();
						if (e.Button == MouseButtons.Left) {
							_ptSelectMouseOriginal = e.Location;
							_ptSelectMouseLast = e.Location;
							_bSelectMouseCapture = true;
						} else if (e.Button == MouseButtons.Right && !ClickedOnScriptLines)
							popupMenuNoElement.ShowPopup (PointToScreen (e.Location));
					} else {
						// A body hit applies the selection rules and can start a move; any other
						// result reaching here is a handle hit, which starts a resize.
						if (eResize == ElementResize.HandleLocations.ElementBody) {
							// Ctrl toggles the hit element in or out of the selection and keeps
							// the others.
							if ((Control.ModifierKeys & Keys.Control) != 0) {
								if (_ParentForm.listSelectedElements.Contains (element) == false)
									_ParentForm.listSelectedElements.Add (element);
								else
									_ParentForm.listSelectedElements.Remove (element);
							} else {
								// Clicking an element that is already selected keeps the whole
								// selection, so a drag moves all of it. The element moves to entry
								// 0 and becomes the primary element that the align and size
								// commands copy from. Example: selection B, C, A and a click on A
								// gives A, B, C.
								if (_ParentForm.listSelectedElements.Contains (element)) {
									_ParentForm.listSelectedElements.Remove (element);
									_ParentForm.listSelectedElements.Insert (0, element);
								} else {
									// Clicking an unselected element without Ctrl makes it the
									// only selection.
									_ParentForm.listSelectedElements.Clear ();
									_ParentForm.listSelectedElements.Add (element);
								}
							}
							ShowPropertiesForm ();
							// A left press starts a move. Capture keeps mouse events coming to
							// this control if the pointer leaves it during the drag.
							if (e.Button == MouseButtons.Left) {
								_bMoveMouseCapture = true;
								_bMoveMouseHasMoved = false;
								Capture = true;
								_ptMoveMouseOriginal = e.Location;
							} else if (e.Button == MouseButtons.Right && !ClickedOnScriptLines) {
								// A right press only shows the single- or multi-element menu,
								// chosen by how many elements the selection now holds, and starts
								// no drag.
								if (_ParentForm.listSelectedElements.Count == 1)
									popupMenuSingleElement.ShowPopup (PointToScreen (e.Location));
								else if (_ParentForm.listSelectedElements.Count > 1)
									popupMenuMultipleElement.ShowPopup (PointToScreen (e.Location));
							}
						} else {
							// The handle is remembered so MouseMove knows which edges to change.
							_bResizeMouseCapture = true;
							_eResizeHandle = eResize;
							_ptResizeMouseOriginal = e.Location;
						}

						//-- store the original positions and dimensions for any resize or move operation

						_BeforeMovementResize.Clear ();

						// MouseMove adds its deltas to the snapshot taken here, Escape restores
						// it, and SaveUndoForMoveOrResize pairs it with the final rectangles. A
						// selected element with no layout under the current name is left out, so
						// it is neither moved nor recorded.
						foreach (ITElement el in _ParentForm.listSelectedElements) {
							ITElementLayout ElementLayout = el.listElementLayouts.GetLayoutByName (TopMostLayout.LayoutName.DesignValue) as ITElementLayout;
							if (ElementLayout != null) {
								Rectangle rc = new Rectangle (ElementLayout.Left.DesignValue, ElementLayout.Top.DesignValue, ElementLayout.Width.DesignValue, ElementLayout.Height.DesignValue);
								_BeforeMovementResize.Add (el, rc);
							}
						}
					}

					//-- set the active ribbon toolbar to correspond with the selection

					SetRibbonPanel ();

					//-- select the tree node on the left navigation that corresponds with the element

					SelectScriptTreeNode ();

					// Cut and copy are offered only while something is selected.
					if (GlobalCore.MainForm != null)
						GlobalCore.MainForm.EnableClipboardCutCopyForElements (_ParentForm.listSelectedElements.Count > 0);

					// Repaints so the new selection marks and handles show.
					Invalidate ();
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Handles, in this priority: an element move, a selection-rectangle drag, a handle resize,
		/// or, when no drag is under way, the hover cursor over the handles of selected elements.
		/// At most one of these runs per event, and the status bar is refreshed afterwards.
		/// </summary>
		private void ucPromptLayoutDisplay_MouseMove (object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try {
				// Guides are rebuilt from scratch on every move, so old guides vanish as soon as
				// the element leaves alignment.
				_listAlignmentGuides.Clear ();

				// A locked prompt ignores move drags even when they were captured, and the resize
				// branch below does the same.
				if (_bMoveMouseCapture == true && _Prompt.LockState.DesignValue == false) {
					Cursor.Current = _cursorCurrent;

					//-- mouse is already down, we are moving element(s)

					if (_skin.ClientDimensions.Contains (e.Location) == true) {
						//-- determine relative move distances
						NorsaTec.ScaleFactor ScaleFactor = new NorsaTec.ScaleFactor (_skin.ScaleFactor.Width, _skin.ScaleFactor.Height);
						// Delta from the press point, converted from pixels into layout units. It
						// is always measured from the press and added to the snapshot. An element
						// whose snapshot Left is 100 therefore sits at 115 whenever the pointer is
						// 15 layout units right of the press, however many events came in between.
						Size szMove = new Size (ScaleFactor.InverseScaleX (e.Location.X - _ptMoveMouseOriginal.X), ScaleFactor.InverseScaleY (e.Location.Y - _ptMoveMouseOriginal.Y));

						//-- the first time we throw the mouse move event, we want to record the "modified" status
						//-- of the form to indicate a change. This keeps the document from being modified when 
						//-- users simply select an element without really modifying it.

						if (_bMoveMouseHasMoved == false) {
							// A press and release without movement leaves this false, so the
							// document is not marked changed and no undo entry is made.
							if (szMove.IsEmpty == false)
								_bMoveMouseHasMoved = true;
						}

						//-- get top level selected layout
						ITPromptLayout TopMostLayout = _ParentForm.GetCurrentlySelectedLayout ();
						//-- change the element rectangles

						Size szSmallestMoved = new Size (0, 0);
						// The primary element is moved first and on its own, so the guide check
						// can snap it against the other elements before the rest of the selection
						// is placed.
						if (_ParentForm.listSelectedElements.Count > 0) {
							ITElement el = _ParentForm.listSelectedElements [0];
							ITElementLayout ElementLayout = el.listElementLayouts.GetLayoutByName (TopMostLayout.LayoutName.DesignValue) as ITElementLayout;
							if (ElementLayout != null) {
								// Elements without a snapshot, such as those lacking the current
								// layout at the press, are not moved.
								if (_BeforeMovementResize.TryGetValue (el, out var rc)) {
									ElementLayout.Left.DesignValue = rc.Left + szMove.Width;
									ElementLayout.Top.DesignValue = rc.Top + szMove.Height;
									szSmallestMoved.Width = ElementLayout.Left.DesignValue;
									szSmallestMoved.Height = ElementLayout.Top.DesignValue;
								}
							}

							//-- the first time we throw the mouse move event, we want to record the "modified" status
							//-- of the form to indicate a change. This keeps the document from being modified when 
							//-- users simply select an element without really modifying it.

							if (_bMoveMouseHasMoved == true) {
								// The change flag is set and snapping is checked only once the
								// drag has really moved.
								if (GlobalCore.MainForm != null)
									GlobalCore.MainForm.SetChangeFlag ();
								//-- check alignment for guidelines
								CheckAlignmentGuides ();
							}

							szSmallestMoved.Width -= ElementLayout.Left.DesignValue;
							szSmallestMoved.Height -= ElementLayout.Top.DesignValue;
							// The remaining selected elements get the same delta from their own
							// snapshots, so the group keeps its relative arrangement.
							for (int i = 1; i < _ParentForm.listSelectedElements.Count; i++) {
								el = _ParentForm.listSelectedElements [i];
								ElementLayout = el.listElementLayouts.GetLayoutByName (TopMostLayout.LayoutName.DesignValue) as ITElementLayout;
								if (ElementLayout != null) {
									if (_BeforeMovementResize.TryGetValue (el, out var rc)) {
										ElementLayout.Left.DesignValue = rc.Left + szMove.Width;
										ElementLayout.Top.DesignValue = rc.Top + szMove.Height;
									}
								}
							}

							//-- we may update the main top-level layout in the form case editor if multiple elements selected
							_ParentForm.SignalLayoutRefresh ();

							// Repaints so the movement rectangles follow the pointer.
							Invalidate ();
						}
					}
				} else if (_bSelectMouseCapture == true) {
					//-- mouse is already down, we are dragging a rectangle over elements
					//-- undraw previous select rectangle

					ElementResize.DrawReversibleRectangle (this, _ptSelectMouseOriginal, _ptSelectMouseLast);

					//-- draw new select rectangle

					_ptSelectMouseLast = e.Location;

					// The new corner is stored before drawing, so the next event removes exactly
					// this rectangle by drawing it once more.
					ElementResize.DrawReversibleRectangle (this, _ptSelectMouseOriginal, e.Location);
				} else if (_bResizeMouseCapture == true && _Prompt.LockState.DesignValue == false) {
					//-- mouse is already down, we are moving an element resizing handle
					Cursor.Current = _cursorCurrent;

					//-- mouse is already down, we are moving element(s)

					if (_skin.ClientDimensions.Contains (e.Location) == true) {
						//-- determine relative move distances

						NorsaTec.ScaleFactor ScaleFactor = new NorsaTec.ScaleFactor (_skin.ScaleFactor.Width, _skin.ScaleFactor.Height);
						// Resize delta from the point where the handle was grabbed, in layout
						// units. As with a move, it is applied to the snapshot, not to the current
						// rectangle.
						Size szMove = new Size (ScaleFactor.InverseScaleX (e.Location.X - _ptResizeMouseOriginal.X), ScaleFactor.InverseScaleY (e.Location.Y - _ptResizeMouseOriginal.Y));

						//-- change the element rectangles
						ITPromptLayout TopMostLayout = _ParentForm.GetCurrentlySelectedLayout ();
						// Every selected element with a snapshot is resized with the same handle
						// and delta, even though only one element's handle was grabbed.
						foreach (ITElement el in _ParentForm.listSelectedElements) {
							ITElementLayout ElementLayout = el.listElementLayouts.GetLayoutByName (TopMostLayout.LayoutName.DesignValue) as ITElementLayout;
							if (ElementLayout != null) {
								if (_BeforeMovementResize.TryGetValue (el, out var rc)) {
									// Handles on the left or top edge move that edge: Left or Top
									// changes together with Width or Height so the opposite edge
									// stays put. Handles on the right or bottom edge change only
									// Width or Height.
									switch (_eResizeHandle) {
									// Example: a snapshot of Left 100, Top 50, Width 80, Height 40
									// with a delta of (10, 5) gives Left 110, Top 55, Width 70,
									// Height 35. The right edge stays at 180 and the bottom at 90.
									case ElementResize.HandleLocations.UpperLeft:
										ElementLayout.Left.DesignValue = rc.Left + szMove.Width;
										ElementLayout.Top.DesignValue = rc.Top + szMove.Height;
										ElementLayout.Width.DesignValue = rc.Width - szMove.Width;
										ElementLayout.Height.DesignValue = rc.Height - szMove.Height;
										// If the drag passes the bottom edge, height is held at
										// the minimum and Top is reset so the bottom stays fixed.
										// With Top 50 and Height 40, a delta of 38 would give
										// height 2, so height becomes 5 and Top becomes 85, with
										// the bottom still at 90.
										if (ElementLayout.Height.DesignValue < _iMinElementHeight) {
											ElementLayout.Height.DesignValue = _iMinElementHeight;
											ElementLayout.Top.DesignValue = (rc.Top + rc.Height - _iMinElementHeight);
										}
										if (ElementLayout.Width.DesignValue < _iMinElementWidth) {
											ElementLayout.Width.DesignValue = _iMinElementWidth;
											ElementLayout.Left.DesignValue = (rc.Left + rc.Width - _iMinElementHeight);
										}
										break;
									case ElementResize.HandleLocations.MiddleLeft:
										ElementLayout.Left.DesignValue = rc.Left + szMove.Width;
										ElementLayout.Width.DesignValue = rc.Width - szMove.Width;
										if (ElementLayout.Width.DesignValue < _iMinElementWidth) {
											ElementLayout.Width.DesignValue = _iMinElementWidth;
											ElementLayout.Left.DesignValue = (rc.Left + rc.Width - _iMinElementHeight);
										}
										break;
									// The lower-left handle moves the left edge and the bottom
									// edge. Top stays, so a height clamp needs no Top correction.
									case ElementResize.HandleLocations.LowerLeft:
										ElementLayout.Left.DesignValue = rc.Left + szMove.Width;
										ElementLayout.Width.DesignValue = rc.Width - szMove.Width;
										ElementLayout.Height.DesignValue = rc.Height + szMove.Height;
										if (ElementLayout.Height.DesignValue < _iMinElementHeight)
											ElementLayout.Height.DesignValue = _iMinElementHeight;
										if (ElementLayout.Width.DesignValue < _iMinElementWidth) {
											ElementLayout.Width.DesignValue = _iMinElementWidth;
											ElementLayout.Left.DesignValue = (rc.Left + rc.Width - _iMinElementHeight);
										}
										break;
									// The bottom-middle handle changes only Height, clamped at the
									// minimum.
									case ElementResize.HandleLocations.LowerMiddle:
										ElementLayout.Height.DesignValue = rc.Height + szMove.Height;
										if (ElementLayout.Height.DesignValue < _iMinElementHeight)
											ElementLayout.Height.DesignValue = _iMinElementHeight;
										break;
									// The lower-right handle keeps the top-left corner and changes
									// only the size, each side clamped at its minimum. Example: a
									// snapshot of 80 by 40 with a delta of (-100, 10) gives width
									// -20, clamped to 5, and height 50.
									case ElementResize.HandleLocations.LowerRight:
										ElementLayout.Width.DesignValue = rc.Width + szMove.Width;
										ElementLayout.Height.DesignValue = rc.Height + szMove.Height;
										if (ElementLayout.Height.DesignValue < _iMinElementHeight)
											ElementLayout.Height.DesignValue = _iMinElementHeight;
										if (ElementLayout.Width.DesignValue < _iMinElementWidth)
											ElementLayout.Width.DesignValue = _iMinElementWidth;
										break;
									// The right-middle handle changes only Width.
									case ElementResize.HandleLocations.MiddleRight:
										ElementLayout.Width.DesignValue = rc.Width + szMove.Width;
										if (ElementLayout.Width.DesignValue < _iMinElementWidth)
											ElementLayout.Width.DesignValue = _iMinElementWidth;
										break;
									// The upper-right handle moves the top edge and the right
									// edge. The height clamp restores the bottom as it does for
									// the upper-left handle.
									case ElementResize.HandleLocations.UpperRight:
										ElementLayout.Top.DesignValue = rc.Top + szMove.Height;
										ElementLayout.Width.DesignValue = rc.Width + szMove.Width;
										ElementLayout.Height.DesignValue = rc.Height - szMove.Height;
										if (ElementLayout.Height.DesignValue < _iMinElementHeight) {
											ElementLayout.Height.DesignValue = _iMinElementHeight;
											ElementLayout.Top.DesignValue = (rc.Top + rc.Height - _iMinElementHeight);
										}
										if (ElementLayout.Width.DesignValue < _iMinElementWidth)
											ElementLayout.Width.DesignValue = _iMinElementWidth;
										break;
									// The top-middle handle moves only the top edge and keeps the
									// bottom fixed when the minimum is reached.
									case ElementResize.HandleLocations.UpperMiddle:
										ElementLayout.Top.DesignValue = rc.Top + szMove.Height;
										ElementLayout.Height.DesignValue = rc.Height - szMove.Height;
										if (ElementLayout.Height.DesignValue < _iMinElementHeight) {
											ElementLayout.Height.DesignValue = _iMinElementHeight;
											ElementLayout.Top.DesignValue = (rc.Top + rc.Height - _iMinElementHeight);
										}
										break;
									}
								}
							}
						}

						// A resize drag sets the change flag on each event inside the client area,
						// without the has-moved test that a move uses.
						if (GlobalCore.MainForm != null)
							GlobalCore.MainForm.SetChangeFlag ();

						//-- check alignment for guidelines
						CheckAlignmentGuides ();

						//-- we may update the main top-level layout in the form case editor if multiple elements selected
						_ParentForm.SignalLayoutRefresh ();

						// Repaints with the new sizes and any guides.
						Invalidate ();
					}
				} else if (_Prompt.LockState.DesignValue == false && _ParentForm.listSelectedElements.Count > 0) {
					// With no drag under way on an unlocked prompt, the pointer shape shows what a
					// press at this spot would do.
					ElementResize Resizer = new ElementResize ();
					ITPromptLayout TopMostLayout = _ParentForm.GetCurrentlySelectedLayout ();
					foreach (ITElement element in _ParentForm.listSelectedElements) {
						if (element.Resizable == true) {
							// Diagonal handles get diagonal cursors, side handles get horizontal
							// or vertical ones, and the body gets the four-way move cursor.
							switch (Resizer.HitTest (e.Location, element, _skin.ScaleFactor, _skin.ClientDimensions, TopMostLayout.LayoutName.DesignValue)) {
							case ElementResize.HandleLocations.UpperLeft:
							case ElementResize.HandleLocations.LowerRight:
								_cursorCurrent = Cursors.SizeNWSE;
								break;
							case ElementResize.HandleLocations.LowerLeft:
							case ElementResize.HandleLocations.UpperRight:
								_cursorCurrent = Cursors.SizeNESW;
								break;
							case ElementResize.HandleLocations.MiddleLeft:
							case ElementResize.HandleLocations.MiddleRight:
								_cursorCurrent = Cursors.SizeWE;
								break;
							case ElementResize.HandleLocations.LowerMiddle:
							case ElementResize.HandleLocations.UpperMiddle:
								_cursorCurrent = Cursors.SizeNS;
								break;
							case ElementResize.HandleLocations.ElementBody:
								_cursorCurrent = Cursors.SizeAll;
								break;
							default:
								_cursorCurrent = Cursors.Default;
								break;
							}
							Cursor.Current = _cursorCurrent;
							// The first resizable selected element that offers a non-default
							// cursor decides the cursor; later elements are not tested.
							if (Cursor.Current != Cursors.Default)
								break;
						}
					}
				}

				// The status bar follows the primary element on every mouse move, including plain
				// hover.
				UpdateStatusElementSizeAndPosition ();
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Ends whichever capture is active. A move records undo if it moved, a selection rectangle
		/// selects the elements it fully covers, and a resize records undo. The handle, guides,
		/// cursor and mouse capture are reset whichever branch runs.
		/// </summary>
		private void ucPromptLayoutDisplay_MouseUp (object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try {
				_eResizeHandle = ElementResize.HandleLocations.Unknown;
				_listAlignmentGuides.Clear ();
				_cursorCurrent = Cursors.Default;
				Cursor.Current = Cursors.Default;

				if (_bMoveMouseCapture == true) {
					// A click that never moved is not recorded, so undo does not fill with empty
					// moves.
					if (_bMoveMouseHasMoved == true) {
						//-- record undo event for movement
						SaveUndoForMoveOrResize ();
					}
					_bMoveMouseCapture = false;
					_bMoveMouseHasMoved = false;
					//-- ensure main editor is also updated if required
					_ParentForm.SignalLayoutRefresh ();
					// Repaints so the elements show selection handles again in place of movement
					// rectangles.
					Invalidate ();
				} else if (_bSelectMouseCapture == true) {
					//-- draw final select rectangle
					ElementResize.DrawReversibleRectangle (this, _ptSelectMouseOriginal, e.Location);

					//-- add any selected elements to the list if they are fully within the selection rectangle

					ITMultiPrompt multiPrompt = _Prompt as ITMultiPrompt;
					if (multiPrompt != null) {
						//-- Create selection rectangle
						ITPromptLayout TopMostLayout = _ParentForm.GetCurrentlySelectedLayout ();
						// The anchor and last corner can be in any order; Min and Abs normalise
						// them. Example: anchor (200, 150) and last corner (120, 90) give a
						// rectangle at (120, 90) of size 80 by 60.
						Rectangle rectangle = new Rectangle (Math.Min (_ptSelectMouseOriginal.X, _ptSelectMouseLast.X), Math.Min (_ptSelectMouseOriginal.Y, _ptSelectMouseLast.Y), Math.Abs (_ptSelectMouseOriginal.X - _ptSelectMouseLast.X), Math.Abs (_ptSelectMouseOriginal.Y - _ptSelectMouseLast.Y));

						ITElement element = null;
						ITElement elementClicked = null; // elements nested within another element
						ElementResize resizer = new ElementResize ();
						System.Collections.IEnumerator iElementLoop = multiPrompt.listElements.GetEnumerator ();
						// Top-level elements are walked in order and each one's contained elements
						// are tested, so the rectangle can select nested elements. MouseDown
						// cleared the selection, so this builds it afresh.
						while (multiPrompt.listElements.GetNextElement (ref iElementLoop, ref element)) {
							if (element.VisibleInDesigner == true) {
								//-- may be nested elements
								System.Collections.IEnumerator iElement = element.GetEnumerator ();
								elementClicked = null;
								while (element.GetNextContainedElement (ref iElement, ref elementClicked)) {
									//-- test if the element is completely contained within our selection rectangle
									if (resizer.HitTest (rectangle, elementClicked, _skin.ScaleFactor, _skin.ClientDimensions, TopMostLayout.LayoutName.DesignValue))
										_ParentForm.listSelectedElements.Add (elementClicked);
								}
							}
						}

						// The ribbon, script tree, properties form and clipboard commands are
						// brought in line with the new selection, as MouseDown does for clicks.
						SetRibbonPanel ();

						SelectScriptTreeNode ();

						ShowPropertiesForm ();

						if (GlobalCore.MainForm != null)
							GlobalCore.MainForm.EnableClipboardCutCopyForElements (_ParentForm.listSelectedElements.Count > 0);
					}

					// Ends the rectangle drag whether or not the prompt has elements.
					_bSelectMouseCapture = false;
					Invalidate ();
				} else if (_bResizeMouseCapture == true) {
					// A resize records undo whenever its capture ends, whether or not the handle
					// moved.
					_bResizeMouseCapture = false;
					//-- ensure main editor is also updated if required
					_ParentForm.SignalLayoutRefresh ();
					Invalidate ();
					//-- record undo event for movement
					SaveUndoForMoveOrResize ();
				}
				// Mouse capture is released whichever drag ended.
				Capture = false;
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

	    /// <summary>
	    /// Builds one undo event for the whole selection by pairing each element's snapshot
	    /// rectangle with its current one, then hands it to the main form. It depends on a snapshot
	    /// having been taken before the change, either by MouseDown or by
	    /// SnapshotSelectedRectangles.
	    /// </summary>
	    private void SaveUndoForMoveOrResize ()
		{
			try {
				//-- record undo event for movement
				ITPromptLayout layoutPrompt = _ParentForm.GetCurrentlySelectedLayout ();
				UndoMovementResizeList listUndoMovementResizeList = new UndoMovementResizeList ();
				foreach (ITElement element in _ParentForm.listSelectedElements) {
					var elementLayout = element.listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
					if (elementLayout != null) {
						Rectangle rcAfter = new Rectangle (elementLayout.Left.DesignValue, elementLayout.Top.DesignValue, elementLayout.Width.DesignValue, elementLayout.Height.DesignValue);
						// Only elements present at the last snapshot have a before rectangle;
						// center and align commands take a fresh snapshot first, other toolbar
						// commands use whatever snapshot the last mouse down left.
						if (_BeforeMovementResize.ContainsKey (element) == true) {
							Rectangle rcBefore = _BeforeMovementResize [element];
							UndoMovementResize undoMovementResize = new UndoMovementResize (elementLayout, rcBefore, rcAfter);
							listUndoMovementResizeList.Add (undoMovementResize);
						}
					}
				}
				if (GlobalCore.MainForm != null) {
					// Nothing is recorded when no selected element had a snapshot.
					if (listUndoMovementResizeList.Count > 0)
						GlobalCore.MainForm.RecordUndoEvent (listUndoMovementResizeList);
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Takes the current rectangles of the selected elements as the before state for undo.
		/// </summary>
		private void SnapshotSelectedRectangles ()
		{
			// Replaces the whole snapshot, so rectangles from an earlier press do not leak into
			// the undo entry of the command that follows. Elements without a layout under the
			// current name are skipped.
			_BeforeMovementResize.Clear ();
			ITPromptLayout layoutPrompt = _ParentForm.GetCurrentlySelectedLayout ();
			foreach (ITElement el in _ParentForm.listSelectedElements) {
				ITElementLayout ElementLayout = el.listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
				if (ElementLayout != null)
					_BeforeMovementResize [el] = new Rectangle (ElementLayout.Left.DesignValue, ElementLayout.Top.DesignValue, ElementLayout.Width.DesignValue, ElementLayout.Height.DesignValue);
			}
		}

		/// <summary>
		/// Opens the script editor for the element under the pointer; the element chooses which of
		/// its properties to show through DoubleClickInDesigner.
		/// </summary>
		private void ucPromptLayoutDisplay_MouseDoubleClick (object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try {
				Cursor.Current = _cursorCurrent;

				//-- only need to process for mouse down for multi prompts
				ITMultiPrompt multiPrompt = _Prompt as ITMultiPrompt;
				if (multiPrompt != null) {
					//-- find the element on the screen that has been clicked on

					int i;
					ITElement element = null;
					ElementResize resizer = new ElementResize ();
					ElementResize.HandleLocations eResize = ElementResize.HandleLocations.Unknown;
					ITPromptLayout TopMostLayout = _ParentForm.GetCurrentlySelectedLayout ();

					// Scans from the last element in drawing order, so the element drawn on top is
					// found first.
					for (i = (multiPrompt.listElements.GetCount () - 1); i >= 0; i--) {
						element = multiPrompt.listElements.GetAt (i);
						if (element.VisibleInDesigner == true) {
							// This calls the resizer's HitTest directly on each listed element, so
							// unlike MouseDown it does not resolve nested elements.
							eResize = resizer.HitTest (e.Location, element, _skin.ScaleFactor, _skin.ClientDimensions, TopMostLayout.LayoutName.DesignValue);
							if (eResize == ElementResize.HandleLocations.ElementBody)
								break;
							else if (eResize != ElementResize.HandleLocations.Unknown) {
								// A handle of a selected element also stops the scan, but only a
								// body hit opens a script below.
								if (_ParentForm.listSelectedElements.Contains (element) == true)
									break;
								eResize = ElementResize.HandleLocations.Unknown;
							}
						} else
							element = null;
					}

					//-- if an element was double-clicked then show the elements main script
					if ((element != null) && (eResize == ElementResize.HandleLocations.ElementBody)) {
						//-- the element will specify a property to show for the script
						ITProperty property = element.DoubleClickInDesigner ();
						// Nothing opens when the element offers no property or the main form is
						// absent.
						if ((property != null) && (GlobalCore.MainForm != null))
							GlobalCore.MainForm.AddScriptEditorForm (property, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Handles Escape to cancel a drag in progress, and the control characters that KeyPress
		/// delivers for Ctrl+C, Ctrl+V, Ctrl+X and Ctrl+F, passing those on to the main form.
		/// </summary>
		private void ucPromptLayoutDisplay_KeyPress (object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		    try {
				bool ActionAllowed = false;

				if (e.KeyChar == 27) {
                    //-- escape key
                    Capture = false;
                    // Cancelling a move puts Left and Top back from the snapshot. No undo is
                    // recorded, because the state returns to what it was.
                    if (_bMoveMouseCapture == true) {
                        _bMoveMouseCapture = false;
                        _bMoveMouseHasMoved = false;

                        //-- change the element rectangles back
                        ITPromptLayout TopMostLayout = _ParentForm.GetCurrentlySelectedLayout ();
                        foreach (ITElement el in _ParentForm.listSelectedElements) {
                            ITElementLayout ElementLayout = el.listElementLayouts.GetLayoutByName (TopMostLayout.LayoutName.DesignValue) as ITElementLayout;
                            if (ElementLayout != null) {
                                if (_BeforeMovementResize.TryGetValue (el, out var rc)) {
                                    ElementLayout.Left.DesignValue = rc.Left;
                                    ElementLayout.Top.DesignValue = rc.Top;
                                }
                            }
                        }

                        Invalidate ();
                    } else if (_bSelectMouseCapture == true) {
                        // A selection rectangle is simply abandoned; the selection was already
                        // cleared at the press and stays empty.
                        _bSelectMouseCapture = false;
                        Invalidate ();
                    } else if (_bResizeMouseCapture == true) {
                        // Cancelling a resize restores all four values, because a handle drag can
                        // change position as well as size.
                        _bResizeMouseCapture = false;

                        //-- change the element rectangles back
                        ITPromptLayout TopMostLayout = _ParentForm.GetCurrentlySelectedLayout ();
                        foreach (ITElement el in _ParentForm.listSelectedElements) {
                            ITElementLayout ElementLayout = el.listElementLayouts.GetLayoutByName (TopMostLayout.LayoutName.DesignValue) as ITElementLayout;
                            if (ElementLayout != null) {
                                if (_BeforeMovementResize.TryGetValue (el, out var rc)) {
									ElementLayout.Left.DesignValue = rc.Left;
									ElementLayout.Top.DesignValue = rc.Top;
									ElementLayout.Width.DesignValue = rc.Width;
									ElementLayout.Height.DesignValue = rc.Height;
								}
                            }
                        }

                        Invalidate ();
                    }
                } else if (e.KeyChar == 3) {
                    //-- CTRL+C
					if (GlobalCore.MainForm != null && !ActionAllowed)
						GlobalCore.MainForm.ClipboardCopy ();
                } else if (e.KeyChar == 22) {
                    //-- CTRL+V
					if (GlobalCore.MainForm != null && !ActionAllowed)
						GlobalCore.MainForm.ClipboardPaste ();
                } else if (e.KeyChar == 24) {
                    //-- CTRL+X
					if (GlobalCore.MainForm != null && !ActionAllowed)
						GlobalCore.MainForm.ClipboardCut ();
                } else if (e.KeyChar == 6) {
                    //-- CTRL+F
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.FindSelected ();
                }
            } catch (Exception ee) {
                NorsaTec.ErrorLogging.LogException (ee);
            }
		}

		/// <summary>
		/// Arrow keys nudge the selection and Delete removes it after confirmation; other keys
		/// reaching this point go through the same trailing refresh.
		/// </summary>
		private void ucPromptLayoutDisplay_PreviewKeyDown (object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
			try {
				bool ActionAllowed = false;

				// Arrow keys and Delete are not input keys for a control by default, so they
				// arrive here with IsInputKey false; keys marked as input keys are left alone.
				if (e.IsInputKey == false) {
					if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right) {
						//-- find selected element
						if (!ActionAllowed && _Prompt.LockState.DesignValue == false) {
							//-- get top level selected layout
							ITPromptLayout TopMostLayout = _ParentForm.GetCurrentlySelectedLayout ();
							foreach (ITElement el in _ParentForm.listSelectedElements) {
								ITElementLayout ElementLayout = el.listElementLayouts.GetLayoutByName (TopMostLayout.LayoutName.DesignValue) as ITElementLayout;
								if (ElementLayout != null) {
									// One layout unit per press, or ten with Shift alone. The test
									// requires Modifiers to equal Shift exactly, so Shift with
									// Ctrl or Alt nudges by one.
									int Move = 1;
									if (e.Modifiers == Keys.Shift)
										Move = 10;
									switch (e.KeyCode) {
									case Keys.Up:
										// Each selected element with a layout under the current
										// name moves by the same amount; no snapshot is taken and
										// no undo entry is recorded for nudges.
										ElementLayout.Top.DesignValue = ElementLayout.Top.DesignValue - Move;
										break;
									case Keys.Down:
										ElementLayout.Top.DesignValue = ElementLayout.Top.DesignValue + Move;
										break;
									case Keys.Left:
										ElementLayout.Left.DesignValue = ElementLayout.Left.DesignValue - Move;
										break;
									case Keys.Right:
										ElementLayout.Left.DesignValue = ElementLayout.Left.DesignValue + Move;
										break;
									}
								}
							}
						}
					} else if (e.KeyCode == Keys.Delete && !ActionAllowed) {
						// The question is worded for one element when exactly one is selected and
						// for several otherwise.
						string strPrompt = ValsaRio.Properties.Resources.Element_AskRemoveMultiple;
						if (_ParentForm.listSelectedElements.Count == 1)
							strPrompt = ValsaRio.Properties.Resources.Element_AskRemove;

						// Removal happens only after a Yes answer.
						if (XtraMessageBox.Show (strPrompt, ValsaRio.Properties.Resources.Element_AskRemoveTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							RemoveElements ();
					}
					// Whichever branch ran, and also for any other non-input key, the guides are
					// cleared, the document is marked changed, and the layout, status bar and
					// surface are refreshed.
					_listAlignmentGuides.Clear ();
					if (GlobalCore.MainForm != null)
						GlobalCore.MainForm.SetChangeFlag ();
					_ParentForm.SignalLayoutRefresh ();
					UpdateStatusElementSizeAndPosition ();
					Invalidate ();
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		#endregion

		#region "Alignment Checks"

		/// <summary>
		/// Checks the primary element against all other visible elements on six axes in turn: left
		/// edges, right edges, top edges, bottom edges, horizontal centres and vertical centres.
		/// Each check can snap the primary, and later checks see the snapped position.
		/// </summary>
		private void CheckAlignmentGuides ()
		{
			try {
				if (_ParentForm.listSelectedElements.Count > 0) {
					ITPromptLayout TopMostLayout = _ParentForm.GetCurrentlySelectedLayout ();
					ITElementLayout ElementLayout = _ParentForm.listSelectedElements [0].listElementLayouts.GetLayoutByName (TopMostLayout.LayoutName.DesignValue) as ITElementLayout;
					if (ElementLayout != null) {
						CheckOneSideAlignment (ElementLayout, TopMostLayout, ElementResize.HandleLocations.UpperLeft);
						CheckOneSideAlignment (ElementLayout, TopMostLayout, ElementResize.HandleLocations.LowerRight);
						CheckOneSideAlignment (ElementLayout, TopMostLayout, ElementResize.HandleLocations.UpperRight);
						CheckOneSideAlignment (ElementLayout, TopMostLayout, ElementResize.HandleLocations.LowerLeft);
						CheckOneSideAlignment (ElementLayout, TopMostLayout, ElementResize.HandleLocations.UpperMiddle);
						CheckOneSideAlignment (ElementLayout, TopMostLayout, ElementResize.HandleLocations.MiddleLeft);
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// For one axis, compares the primary element with each visible top-level or nested element
		/// other than entry 0 of the selection. Any candidate whose offset on that axis is within
		/// the threshold snaps the primary onto it and adds or extends a guide. The location value
		/// only names the axis: UpperLeft for left edges, LowerRight right edges, UpperRight top
		/// edges, LowerLeft bottom edges, UpperMiddle horizontal centres, MiddleLeft vertical
		/// centres.
		/// </summary>
		private void CheckOneSideAlignment (ITElementLayout layoutPrimary, ITPromptLayout layoutPrompt, ElementResize.HandleLocations eLocation)
		{
			try {
				Rectangle rectangle = new Rectangle ();
				// A one-unit seed at a point on the primary's edge; the first match grows it into
				// a guide that spans from here to the matching element.
				switch (eLocation) {
				case ElementResize.HandleLocations.UpperLeft:
					rectangle = new Rectangle (layoutPrimary.Left.DesignValue, layoutPrimary.Top.DesignValue, 1, 1);
					break;
				case ElementResize.HandleLocations.LowerRight:
					rectangle = new Rectangle (layoutPrimary.Left.DesignValue + layoutPrimary.Width.DesignValue, layoutPrimary.Top.DesignValue, 1, 1);
					break;
				case ElementResize.HandleLocations.UpperRight:
					rectangle = new Rectangle (layoutPrimary.Left.DesignValue, layoutPrimary.Top.DesignValue, 1, 1);
					break;
				case ElementResize.HandleLocations.LowerLeft:
					rectangle = new Rectangle (layoutPrimary.Left.DesignValue, layoutPrimary.Top.DesignValue + layoutPrimary.Height.DesignValue, 1, 1);
					break;
				case ElementResize.HandleLocations.UpperMiddle:
					rectangle = new Rectangle (layoutPrimary.Left.DesignValue + layoutPrimary.Width.DesignValue / 2, layoutPrimary.Top.DesignValue, 1, 1);
					break;
				case ElementResize.HandleLocations.MiddleLeft:
					rectangle = new Rectangle (layoutPrimary.Left.DesignValue, layoutPrimary.Top.DesignValue + layoutPrimary.Height.DesignValue / 2, 1, 1);
					break;
				}

				ITMultiPrompt multiPrompt = _Prompt as ITMultiPrompt;
				if (multiPrompt != null) {
					ITElement element = null;
					ITElement elementNested;
					System.Collections.IEnumerator iElement = multiPrompt.listElements.GetEnumerator ();
					while (multiPrompt.listElements.GetNextElement (ref iElement, ref element)) {
						if (element.VisibleInDesigner == true) {
							elementNested = null;
							System.Collections.IEnumerator iElementNested = element.GetEnumerator ();
							while (element.GetNextContainedElement (ref iElementNested, ref elementNested)) {
								// Other selected elements are candidates too; only the primary
								// itself is skipped.
								if (_ParentForm.listSelectedElements[0] != elementNested) {
									ITElementLayout ElementLayout = elementNested.listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
									if (ElementLayout != null) {
										//-- test alt key
										int iThreshold = 2;
										// With Alt held the threshold is 1, so Math.Abs(Offset) <
										// 1 allows only an exact match and nothing is pulled into
										// place. Otherwise offsets of -1, 0 and 1 snap.
										if ((Control.ModifierKeys & Keys.Alt) != 0)
											iThreshold = 1;

										// A large starting value, so an axis the switch does not
										// handle never passes the threshold test.
										int Offset = 9999;
										// Offset is the candidate's coordinate minus the primary's
										// on the chosen axis, so a positive value means the
										// candidate lies right of or below the primary.
										switch (eLocation) {
										case ElementResize.HandleLocations.UpperLeft:
											Offset = ElementLayout.Left.DesignValue - layoutPrimary.Left.DesignValue;
											break;
										case ElementResize.HandleLocations.LowerRight:
											Offset = (ElementLayout.Left.DesignValue + ElementLayout.Width.DesignValue) - (layoutPrimary.Left.DesignValue + layoutPrimary.Width.DesignValue);
											break;
										case ElementResize.HandleLocations.UpperRight:
											Offset = ElementLayout.Top.DesignValue - layoutPrimary.Top.DesignValue;
											break;
										case ElementResize.HandleLocations.LowerLeft:
											Offset = (ElementLayout.Top.DesignValue + ElementLayout.Height.DesignValue) - (layoutPrimary.Top.DesignValue + layoutPrimary.Height.DesignValue);
											break;
										case ElementResize.HandleLocations.UpperMiddle:
											Offset = (ElementLayout.Left.DesignValue + ElementLayout.Width.DesignValue / 2) - (layoutPrimary.Left.DesignValue + layoutPrimary.Width.DesignValue / 2);
											break;
										case ElementResize.HandleLocations.MiddleLeft:
											Offset = (ElementLayout.Top.DesignValue + ElementLayout.Height.DesignValue / 2) - (layoutPrimary.Top.DesignValue + layoutPrimary.Height.DesignValue / 2);
											break;
										}

										// Example for left edges: primary Left 101 and candidate
										// Left 100 give an Offset of -1, and |-1| < 2 snaps the
										// primary to Left 100.
										if (Math.Abs (Offset) < iThreshold) {
											switch (eLocation) {
											case ElementResize.HandleLocations.UpperLeft:
												// During a resize the width also grows by -Offset,
												// so the right edge stays where the drag put it:
												// Left 101 and Width 50 become Left 100 and Width
												// 51, right edge still 151. During a move only Left
												// changes.
												layoutPrimary.Left.DesignValue = ElementLayout.Left.DesignValue;
												if (_eResizeHandle != ElementResize.HandleLocations.Unknown) {
													layoutPrimary.Width.DesignValue = layoutPrimary.Width.DesignValue - Offset;
												}
												break;
											case ElementResize.HandleLocations.LowerRight:
												// Right edges: the primary is placed so its right
												// edge meets the candidate's. During a resize, Left
												// is then moved back by Offset and Width grows by
												// Offset, keeping the left edge. Example: primary
												// Left 50 and Width 50, candidate right edge 101,
												// Offset 1; a move gives Left 51, and a resize gives
												// Left 50 and Width 51.
												layoutPrimary.Left.DesignValue = (ElementLayout.Left.DesignValue + ElementLayout.Width.DesignValue) - layoutPrimary.Width.DesignValue;
												if (_eResizeHandle != ElementResize.HandleLocations.Unknown) {
													layoutPrimary.Left.DesignValue = layoutPrimary.Left.DesignValue - Offset;
												}
												if (_eResizeHandle != ElementResize.HandleLocations.Unknown) {
													layoutPrimary.Width.DesignValue = layoutPrimary.Width.DesignValue + Offset;
												}
												break;
											case ElementResize.HandleLocations.UpperRight:
												// Top edges are handled like left edges: Top is
												// copied and, during a resize, Height changes by
												// -Offset so the bottom stays put.
												layoutPrimary.Top.DesignValue = ElementLayout.Top.DesignValue;
												if (_eResizeHandle != ElementResize.HandleLocations.Unknown) {
													layoutPrimary.Height.DesignValue = layoutPrimary.Height.DesignValue - Offset;
												}
												break;
											case ElementResize.HandleLocations.LowerLeft:
												// Bottom edges are handled like right edges, with
												// Top and Height in place of Left and Width.
												layoutPrimary.Top.DesignValue = (ElementLayout.Top.DesignValue + ElementLayout.Height.DesignValue) - layoutPrimary.Height.DesignValue;
												if (_eResizeHandle != ElementResize.HandleLocations.Unknown) {
													layoutPrimary.Top.DesignValue = layoutPrimary.Top.DesignValue - Offset;
												}
												if (_eResizeHandle != ElementResize.HandleLocations.Unknown) {
													layoutPrimary.Height.DesignValue = layoutPrimary.Height.DesignValue + Offset;
												}
												break;
											case ElementResize.HandleLocations.UpperMiddle:
												// Centre alignment changes only the primary's
												// position, never its size, whether or not a resize
												// is under way.
												layoutPrimary.Left.DesignValue = ElementLayout.Left.DesignValue + ElementLayout.Width.DesignValue / 2 - layoutPrimary.Width.DesignValue / 2;
												break;
											case ElementResize.HandleLocations.MiddleLeft:
												layoutPrimary.Top.DesignValue = ElementLayout.Top.DesignValue + ElementLayout.Height.DesignValue / 2 - layoutPrimary.Height.DesignValue / 2;
												break;
											}

											// Removes the guide this axis made for an earlier
											// candidate in this call, which is the current value
											// of rectangle. The new guide below is built from it,
											// so several aligned candidates end up under one line
											// spanning all of them. On the first match only the
											// one-unit seed is looked for.
											_listAlignmentGuides.Remove (rectangle);
											Rectangle rect;
											switch (eLocation) {
											case ElementResize.HandleLocations.UpperLeft:
												// The guide reaches the candidate's far end: its
												// bottom when it lies below the primary, otherwise
												// its top, so the line covers both elements.
												int i = ElementLayout.Top.DesignValue;
												if (ElementLayout.Top.DesignValue > layoutPrimary.Top.DesignValue)
													i = ElementLayout.Top.DesignValue + ElementLayout.Height.DesignValue;
												// The union gives the vertical span between the seed
												// and that point. The guide keeps that span but sits
												// one unit left of the candidate's left edge and is
												// one unit wide.
												rect = Rectangle.Union (rectangle, new Rectangle (ElementLayout.Left.DesignValue - 1, i, 1, 1));
												rectangle = new Rectangle (ElementLayout.Left.DesignValue - 1, rect.Top, 1, rect.Height);
												break;
											case ElementResize.HandleLocations.LowerRight:
												i = ElementLayout.Top.DesignValue;
												if (ElementLayout.Top.DesignValue > layoutPrimary.Top.DesignValue)
													i = ElementLayout.Top.DesignValue + ElementLayout.Height.DesignValue;
												// Same as for left edges, except the line sits one
												// unit right of the candidate's right edge.
												rect = Rectangle.Union (rectangle, new Rectangle (ElementLayout.Left.DesignValue + ElementLayout.Width.DesignValue + 1, i, 1, 1));
												rectangle = new Rectangle (ElementLayout.Left.DesignValue + ElementLayout.Width.DesignValue + 1, rect.Top, 1, rect.Height);
												break;
											case ElementResize.HandleLocations.UpperRight:
												// Top and bottom guides mirror the left and right
												// ones: the span runs horizontally to the
												// candidate's far end, and the line lies one unit
												// above the candidate's top or one unit below its
												// bottom.
												i = ElementLayout.Left.DesignValue;
												if (ElementLayout.Left.DesignValue > layoutPrimary.Left.DesignValue)
													i = ElementLayout.Left.DesignValue + ElementLayout.Width.DesignValue;
												rect = Rectangle.Union (rectangle, new Rectangle (i, ElementLayout.Top.DesignValue - 1, 1, 1));
												rectangle = new Rectangle (rect.Left, ElementLayout.Top.DesignValue - 1, rect.Width, 1);
												break;
											case ElementResize.HandleLocations.LowerLeft:
												i = ElementLayout.Left.DesignValue;
												if (ElementLayout.Left.DesignValue > layoutPrimary.Left.DesignValue)
													i = ElementLayout.Left.DesignValue + ElementLayout.Width.DesignValue;
												rect = Rectangle.Union (rectangle, new Rectangle (i, ElementLayout.Top.DesignValue + ElementLayout.Height.DesignValue + 1, 1, 1));
												rectangle = new Rectangle (rect.Left, ElementLayout.Top.DesignValue + ElementLayout.Height.DesignValue + 1, rect.Width, 1);
												break;
											case ElementResize.HandleLocations.UpperMiddle:
												// Horizontal-centre guide: a vertical line through
												// the candidate's centre, spanning between the two
												// elements' top edges.
												rect = Rectangle.Union (rectangle, new Rectangle (ElementLayout.Left.DesignValue + ElementLayout.Width.DesignValue / 2, ElementLayout.Top.DesignValue, 1, 1));
												rectangle = new Rectangle (ElementLayout.Left.DesignValue + ElementLayout.Width.DesignValue / 2, rect.Top, 1, rect.Height);
												break;
											case ElementResize.HandleLocations.MiddleLeft:
												rect = Rectangle.Union (rectangle, new Rectangle (ElementLayout.Left.DesignValue + ElementLayout.Height.DesignValue / 2, ElementLayout.Top.DesignValue, 1, 1));
												rectangle = new Rectangle (rect.Left, ElementLayout.Top.DesignValue + ElementLayout.Height.DesignValue / 2, rect.Width, 1);
												break;
											}
											// Paint draws every entry of this list, so each
											// matching axis contributes a line.
											_listAlignmentGuides.Add (rectangle);
										}
									}
								}
							}
						}
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Shows the primary element's size and position in the main form's status bar, or zero
		/// values when nothing is selected. An element with no layout under the current name leaves
		/// the status unchanged.
		/// </summary>
		public void UpdateStatusElementSizeAndPosition ()
		{
			try {
				if (_ParentForm.listSelectedElements.Count > 0) {
					ITPromptLayout TopMostLayout = _ParentForm.GetCurrentlySelectedLayout ();
					ITElementLayout ElementLayout = _ParentForm.listSelectedElements [0].listElementLayouts.GetLayoutByName (TopMostLayout.LayoutName.DesignValue) as ITElementLayout;
					if (ElementLayout != null) {
						Size szSize = new Size (ElementLayout.Width.DesignValue, ElementLayout.Height.DesignValue);
						Point ptPosition = new Point (ElementLayout.Left.DesignValue, ElementLayout.Top.DesignValue);
						if (GlobalCore.MainForm != null)
							GlobalCore.MainForm.SetStatusElementSizeAndPosition (szSize, ptPosition);
					}
				} else {
					//-- no element selected
					Size szSize = new Size ();
					if (GlobalCore.MainForm != null)
						GlobalCore.MainForm.SetStatusElementSizeAndPosition (szSize, new Point ());
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		#endregion

		#region "Popup Menu Handlers"
		
		/// <summary>
		/// Points the parent form's properties display at the primary element, or at nothing when
		/// the selection is empty.
		/// </summary>
		private void ShowPropertiesForm ()
		{
			if (_ParentForm.listSelectedElements.Count == 0)
				_ParentForm.ElementSelected (null);
			else
				_ParentForm.ElementSelected (_ParentForm.listSelectedElements [0]);
		}

		/// <summary>
		/// Serialises the top-level elements that contain the selected elements, together with the
		/// prompt's layout list, into a byte array placed on the clipboard under the element-list
		/// format name. Nothing is placed when the selection is empty.
		/// </summary>
		public void CopyElementsToTheClipboard ()
		{
			try {
				if (_ParentForm.listSelectedElements.Count > 0) {
					using (System.IO.MemoryStream stream = new System.IO.MemoryStream ()) {
						List<ITElement> listElements = new List<ITElement> ();

						//-- we do a slightly different list here, we save only parent elements (not the contained ones themselves)
						//-- the reason being that when a contained element is stored, it will save itself and all of its children.
						//-- If this happens, when pasted, we'll have duplicated children elements. Instead, we save the parent 
						//-- element (which itself saves all of its children).

						ITMultiPrompt multiPrompt = _ParentForm.Prompt as ITMultiPrompt;
						if (multiPrompt != null) {
							// Walking the prompt's own list puts the clipboard contents in drawing
							// order rather than selection order, and each container is added once
							// however many of its children are selected.
							foreach (ITElement el in multiPrompt.listElements) {
								foreach (ITElement elementContained in _ParentForm.listSelectedElements) {
									var elementParent = elementContained.ContainerElement ();
									if (el == elementParent) {
										if (!listElements.Contains (elementParent)) {
											listElements.Add (elementParent);
											break;
										}
									}
								}
							}
						}
						ITElement.SaveToStream (stream, frmMain.strClipboardElementList, listElements, _Prompt.listPromptLayouts, true);
						stream.Flush ();
						byte [] data = stream.ToArray ();
						// The clipboard receives the bytes themselves, so the data stays usable
						// after this stream is disposed.
						Clipboard.SetData (frmMain.strClipboardElementList, data);
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Reads elements from the clipboard and adds them to this prompt. Clashing names are
		/// renamed and shifted, layouts this prompt lacks are remapped, and the pasted elements
		/// become the new selection.
		/// </summary>
		public void PasteElementsFromTheClipboard ()
		{
			try {
				if (Clipboard.ContainsData (frmMain.strClipboardElementList)) {
					// If the clipboard entry is not a byte array, the as cast gives null, the
					// MemoryStream constructor throws, and the paste ends in the catch below with
					// nothing added.
					using (System.IO.MemoryStream stream = new System.IO.MemoryStream (Clipboard.GetData (frmMain.strClipboardElementList) as byte [], false)) {
						//-- we need to be able to reference the layout list on prompts in the case that we are importing
						//-- elements from another case file where the elements layouts are defined within a different prompt

						EvneNex.PromptLayout.ITPromptLayoutList PromptParentListLayouts = new EvneNex.PromptLayout.ITPromptLayoutList (_Prompt);
						List<ITElement> listElements = ITElement.LoadFromStream (stream, frmMain.strClipboardElementList, _Prompt, PromptParentListLayouts);
						if (listElements != null) {
							ITMultiPrompt multiPrompt = _Prompt as ITMultiPrompt;
							if (multiPrompt != null) {
								// The previous selection is dropped so that only pasted elements
								// end up selected.
								_ParentForm.listSelectedElements.Clear ();
								foreach (ITElement el in listElements) {
									ITElement elementContained = null;
									System.Collections.IEnumerator iElement = null;
									//-- ensure that the contained elements have the correct reference to the container element
									//-- so they can change their name in the script if we rename the container element
									el.UpdateContainer ();
									//-- element name must be unique in the project
									if (multiPrompt.listElements.GetElementByName (el.ElementName.DesignValue) != null) {
										// A pasted element whose name already exists is renamed
										// and its string table refilled with the new name. Every
										// layout of each contained element is shifted by 10 units
										// right and down, so the copy does not sit exactly over
										// the original.
										string strName = multiPrompt.listElements.CreateNewElementName (el.ElementName.DesignValue);
										el.ElementName.DesignValue = strName;
										el.PopulateStringTable ();
										iElement = el.GetEnumerator ();
										while (el.GetNextContainedElement (ref iElement, ref elementContained)) {
											foreach (ITElementLayout layoutElement in elementContained.listElementLayouts) {
												layoutElement.Left.DesignValue += 10;
												layoutElement.Top.DesignValue += 10;
											}
										}
									}

									//-- check to see if the the element has the right layouts (same number as the prompt, and same sizes).
									//-- if not, we'll need to resize the element

									elementContained = null;
									// Every layout of every contained element must name a layout
									// this prompt has. Unknown names are remapped to a layout of
									// the same size if one exists, and otherwise to this prompt's
									// first layout.
									iElement = el.GetEnumerator ();
									while (el.GetNextContainedElement (ref iElement, ref elementContained)) {
										foreach (ITElementLayout eLayout in elementContained.listElementLayouts) {
											//-- test to see if this element layout is accounted for in the prompt layout
											ITPromptLayout pLayout = _Prompt.listPromptLayouts.GetLayoutByName (eLayout.LayoutName.DesignValue) as ITPromptLayout;
											if (pLayout == null) {
												//-- test to see if the parent prompt of the element has a layout of the right size
												ITPromptLayout ParentpLayout = PromptParentListLayouts.GetLayoutByName (eLayout.LayoutName.DesignValue) as ITPromptLayout;
												if (ParentpLayout != null) {
													//-- test to see if this prompt has a layout of the correct size to fit
													pLayout = _Prompt.listPromptLayouts.FindLayoutBySize (ParentpLayout.LayoutSize.DesignValue);
													if (pLayout == null) {
														//-- if there are any prompt layouts defined, then resize to the default (first) prompt layout
														if (_Prompt.listPromptLayouts.Count > 0) {
															//-- resize to the default prompt layout.
															el.ReplaceChildLayoutName (eLayout.LayoutName.DesignValue, _Prompt.listPromptLayouts [0].LayoutName.DesignValue);
															//-- update the layout
															eLayout.LayoutName.DesignValue = _Prompt.listPromptLayouts [0].LayoutName.DesignValue;
														}
													} else {
														//-- resize to the new prompt layout.
														el.ReplaceChildLayoutName (eLayout.LayoutName.DesignValue, pLayout.LayoutName.DesignValue);
														//-- update the layout
														eLayout.LayoutName.DesignValue = pLayout.LayoutName.DesignValue;
													}
												}
											}
										}
										// Afterwards each contained element's layouts are brought
										// in line with this prompt's layout names.
										List<string> listLayoutNames = multiPrompt.listPromptLayouts.GetLayoutNames ();
										elementContained.UpdateLayouts (listLayoutNames);
									}

									// Appending puts the pasted element on top of the drawing
									// order.
									multiPrompt.listElements.AppendElement (el);

									//-- populate the script string table with name/value pairs

									el.PopulateStringTable ();

									elementContained = null;
									iElement = el.GetEnumerator ();
									while (el.GetNextContainedElement (ref iElement, ref elementContained)) {
										// All contained elements, nested ones included, become
										// selected, so an immediate drag moves the whole paste.
										_ParentForm.listSelectedElements.Add (elementContained);
									}
								}
								if (GlobalCore.MainForm != null)
									GlobalCore.MainForm.RefreshScriptTree ();
								if (GlobalCore.MainForm != null)
									GlobalCore.MainForm.SetChangeFlag ();
								ShowPropertiesForm ();
								Invalidate ();
							}
						}
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Removes the top-level elements that contain the selected elements, recording each with
		/// its index so an undo can put it back at the same drawing position. It then clears the
		/// selection and refreshes the properties form, script tree and change flag.
		/// </summary>
		public void RemoveElements ()
		{
			try {
				ITMultiPrompt multiPrompt = _Prompt as ITMultiPrompt;
				if (multiPrompt != null) {
					UndoDeleteElementList listUndoDeleted = new UndoDeleteElementList (multiPrompt.listElements);

					// Walks the selection from the end. Each entry is mapped to its container,
					// because only top-level elements are held in the prompt's list.
					for (int i = _ParentForm.listSelectedElements.Count - 1; i >= 0; i--) {
						var elementOriginal = _ParentForm.listSelectedElements [i];
						var element = elementOriginal.ContainerElement ();
						int iIndex = multiPrompt.listElements.IndexOf (element);
						// A container already removed for another selected child is not
						// removed or recorded again.
						if (iIndex < 0) {
							if (GlobalCore.MainForm.IsSimulatorActive ())
								GlobalCore.MainForm.SimulatorRemoveElement (elementOriginal);
							continue;
						}
						// The index is taken before removal, which is the position an undo needs.
						UndoDeleteElement undoDeleted = new UndoDeleteElement (element, iIndex);
						listUndoDeleted.Add (undoDeleted);

						multiPrompt.listElements.RemoveElement (element);
						if (GlobalCore.MainForm.IsSimulatorActive ())
							GlobalCore.MainForm.SimulatorRemoveElement (elementOriginal);
						//-- remove the elements name value from any string tables
						element.RemoveElementFromStringTable ();
						//-- close any scripting windows related to this element
						if (GlobalCore.MainForm != null) {
							GlobalCore.MainForm.CloseScriptWindowsForElement (element);
							GlobalCore.MainForm.CloseScriptWindowsForElement (element);
						}
					}
					// The selection is cleared after the loop because it still holds the removed
					// elements.
					_ParentForm.listSelectedElements.Clear ();
					ShowPropertiesForm ();
					if (GlobalCore.MainForm != null)
						GlobalCore.MainForm.RefreshScriptTree ();
					if (GlobalCore.MainForm != null)
						GlobalCore.MainForm.SetChangeFlag ();

					// A single undo event covers every container removed in this call.
					if (GlobalCore.MainForm != null) {
						if (listUndoDeleted.Count > 0)
							GlobalCore.MainForm.RecordUndoEvent (listUndoDeleted);
					}

					Invalidate ();
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Cut is a copy followed by a remove, so the clipboard holds the elements before they
		/// leave the prompt.
		/// </summary>
		private void barButtonItemSingleElementCut_ItemClick (object sender, ItemClickEventArgs e)
		{
			CopyElementsToTheClipboard ();
			RemoveElements ();
		}

		private void MultipleElementCut_ItemClick (object sender, ItemClickEventArgs e)
		{
			CopyElementsToTheClipboard ();
			RemoveElements ();
		}

		private void barButtonItemSingleElementCopy_ItemClick (object sender, ItemClickEventArgs e)
		{
			CopyElementsToTheClipboard ();
		}

		private void MultipleElementCopy_ItemClick (object sender, ItemClickEventArgs e)
		{
			CopyElementsToTheClipboard ();
		}

		private void barButtonItemNoElementPaste_ItemClick (object sender, ItemClickEventArgs e)
		{
			PasteElementsFromTheClipboard ();
		}

		private void barButtonItemSingleElementRemove_ItemClick (object sender, ItemClickEventArgs e)
		{
			RemoveElements ();
		}

		private void MultipleElementRemove_ItemClick (object sender, ItemClickEventArgs e)
		{
			RemoveElements ();
		}

		/// <summary>
		/// Writes the check state into the prompt's lock. The drag, resize and nudge code reads
		/// that lock, and Paint draws the lock icon from it.
		/// </summary>
		private void barCheckItemNoElementLock_CheckedChanged (object sender, ItemClickEventArgs e)
		{
			_Prompt.LockState.DesignValue = barCheckItemNoElementLock.Checked;
			Invalidate ();
		}

		/// <summary>
		/// Centres the primary element horizontally within the layout width and records undo.
		/// Example: a layout 640 wide and an element 100 wide give Left (640 - 100) / 2 = 270.
		/// Other selected elements are not moved.
		/// </summary>
		private void barButtonItemSingleElementCenterHorz_ItemClick (object sender, ItemClickEventArgs e)
		{
			try {
				if (_ParentForm.listSelectedElements.Count > 0) {
					ITPromptLayout layoutPrompt = _ParentForm.GetCurrentlySelectedLayout ();
					if (layoutPrompt != null) {
						ITElementLayout ElementLayout = _ParentForm.listSelectedElements [0].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
						if (ElementLayout != null) {
							// The current rectangles are taken as the before state, and undo is
							// recorded once the change is made.
							SnapshotSelectedRectangles ();
							int x = (layoutPrompt.LayoutSize.DesignValue.Width - ElementLayout.Width.DesignValue) / 2;
							ElementLayout.Left.DesignValue = x;
							SaveUndoForMoveOrResize ();
							if (GlobalCore.MainForm != null)
								GlobalCore.MainForm.SetChangeFlag ();
							Invalidate ();
						}
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Centres the primary element vertically, using the skin's client area height converted
		/// back to layout units, and records undo.
		/// </summary>
		private void barButtonItemSingleElementCenterVert_ItemClick (object sender, ItemClickEventArgs e)
		{
			try {
				if (_ParentForm.listSelectedElements.Count > 0) {
					ITPromptLayout layoutPrompt = _ParentForm.GetCurrentlySelectedLayout ();
					if (layoutPrompt != null) {
						ITElementLayout ElementLayout = _ParentForm.listSelectedElements [0].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
						if (ElementLayout != null) {
							SnapshotSelectedRectangles ();
							// The vertical centre uses the skin client area height rather than the
							// layout height used for horizontal centring, taken back to layout units.
							NorsaTec.ScaleFactor ScaleFactor = new NorsaTec.ScaleFactor (_skin.ScaleFactor.Width, _skin.ScaleFactor.Height);
							int y = (ScaleFactor.InverseScaleY (_skin.ClientDimensions.Height) - ElementLayout.Height.DesignValue) / 2;
							ElementLayout.Top.DesignValue = y;
							SaveUndoForMoveOrResize ();
							if (GlobalCore.MainForm != null)
								GlobalCore.MainForm.SetChangeFlag ();
							Invalidate ();
						}
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		private void barButtonItemSingleElementFlowPosition_ItemClick (object sender, ItemClickEventArgs e)
		{
			FlowPrompts ();
		}

		private void MultipleElementFlowPrompts_ItemClick (object sender, ItemClickEventArgs e)
		{
			FlowPrompts ();
		}

		/// <summary>
		/// Copies each selected element's rectangle in the current layout to every element with the
		/// same name in each multi-element prompt of the program, for each of that prompt's layouts
		/// whose size equals the current layout's size. Example: with an 800 by 480 current layout,
		/// an element at (10, 20, 200, 40) sets its namesake's 800 by 480 layout to the same
		/// rectangle, and layouts of other sizes are untouched. No undo entry is recorded.
		/// </summary>
		private void FlowPrompts ()
		{
			try {
				if (_ParentForm.listSelectedElements.Count > 0) {
					ITPromptLayout layoutPrompt = _ParentForm.GetCurrentlySelectedLayout ();
					if (layoutPrompt != null) {
						Size szLayout = layoutPrompt.LayoutSize.DesignValue;
						foreach (ITElement e1 in _ParentForm.listSelectedElements) {
							ITElementLayout e1Layout = e1.listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
							if (e1Layout != null) {
								foreach (ITPrompt prompt in GlobalCore.Program.listPrompts) {
									ITMultiPrompt multiPromptFrom = prompt as ITMultiPrompt;
									if (multiPromptFrom != null) {
										ITElement e2 = multiPromptFrom.listElements.GetElementByName (e1.ElementName.DesignValue);
										if (e2 != null) {
											foreach (ITPromptLayout e2LayoutPrompt in multiPromptFrom.listPromptLayouts) {
												// Layouts are matched by size, not by name.
												if (e2LayoutPrompt.LayoutSize.DesignValue == szLayout) {
													ITElementLayout e2Layout = e2.listElementLayouts.GetLayoutByName (e2LayoutPrompt.LayoutName.DesignValue) as ITElementLayout;
													if (e2Layout != null) {
														e2Layout.Left.DesignValue = e1Layout.Left.DesignValue;
														e2Layout.Top.DesignValue = e1Layout.Top.DesignValue;
														e2Layout.Height.DesignValue = e1Layout.Height.DesignValue;
														e2Layout.Width.DesignValue = e1Layout.Width.DesignValue;
													}
												}
											}
										}
									}
								}
							}
						} // end foreach
						if (GlobalCore.MainForm != null)
							GlobalCore.MainForm.SetChangeFlag ();
						if (GlobalCore.MainForm != null)
							GlobalCore.MainForm.UpdateChildStatus ();
						Invalidate ();
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		private void barButtonItemSingleElementFlowLayout_ItemClick (object sender, ItemClickEventArgs e)
		{
			FlowLayouts ();
		}

		private void MultipleElementFlowLayouts_ItemClick (object sender, ItemClickEventArgs e)
		{
			FlowLayouts ();
		}

		/// <summary>
		/// Copies each selected element's rectangle in the current layout into all of that
		/// element's layouts, whatever their sizes; no undo entry is recorded.
		/// </summary>
		private void FlowLayouts ()
		{
			try {
				if (_ParentForm.listSelectedElements.Count > 0) {
					ITPromptLayout layoutPrompt = _ParentForm.GetCurrentlySelectedLayout ();
					if (layoutPrompt != null) {
						foreach (ITElement element in _ParentForm.listSelectedElements) {
							ITElementLayout layoutActive = element.listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
							if (layoutActive != null) {
								foreach (ITElementLayout elementLayout in element.listElementLayouts) {
									elementLayout.Left.DesignValue = layoutActive.Left.DesignValue;
									elementLayout.Top.DesignValue = layoutActive.Top.DesignValue;
									elementLayout.Height.DesignValue = layoutActive.Height.DesignValue;
									elementLayout.Width.DesignValue = layoutActive.Width.DesignValue;
								}
							}
						}
						if (GlobalCore.MainForm != null)
							GlobalCore.MainForm.SetChangeFlag ();
						Invalidate ();
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Moves the single selected element to the end of the list, where it is drawn last and
		/// found first by the hit tests.
		/// </summary>
		private void barButtonItemSingleElementBringToFront_ItemClick (object sender, ItemClickEventArgs e)
		{
			try {
				if (_ParentForm.listSelectedElements.Count == 1) {
					ITElement element = _ParentForm.listSelectedElements [0];
					if (element != null) {
						ITMultiPrompt multiPrompt = _Prompt as ITMultiPrompt;
						if (multiPrompt != null) {
							multiPrompt.listElements.RemoveElement (element);
							multiPrompt.listElements.AppendElement (element);
							if (GlobalCore.MainForm != null)
								GlobalCore.MainForm.SetChangeFlag ();
							_ParentForm.UpdateStatus ();
						}
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Moves the element one step toward the top. Example: with A, B, C and B at index 1,
		/// removing B gives A, C and inserting at 2 gives A, C, B. The popup disables this item for
		/// the last element.
		/// </summary>
		private void barButtonItemSingleElementBringForwards_ItemClick (object sender, ItemClickEventArgs e)
		{
			try {
				if (_ParentForm.listSelectedElements.Count == 1) {
					ITElement element = _ParentForm.listSelectedElements [0];
					if (element != null) {
						ITMultiPrompt multiPrompt = _Prompt as ITMultiPrompt;
						if (multiPrompt != null) {
							int i = multiPrompt.listElements.IndexOf (element);
							multiPrompt.listElements.RemoveElement (element);
							multiPrompt.listElements.InsertElementAt (element, i + 1);
							if (GlobalCore.MainForm != null)
								GlobalCore.MainForm.SetChangeFlag ();
							_ParentForm.UpdateStatus ();
						}
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// One step toward the back: C at index 2 in A, B, C is removed and reinserted at 1, giving
		/// A, C, B. The popup disables this item for the first element.
		/// </summary>
		private void barButtonItemSingleElementSendBackwards_ItemClick (object sender, ItemClickEventArgs e)
		{
			try {
				if (_ParentForm.listSelectedElements.Count == 1) {
					ITElement element = _ParentForm.listSelectedElements [0];
					if (element != null) {
						ITMultiPrompt multiPrompt = _Prompt as ITMultiPrompt;
						if (multiPrompt != null) {
							int i = multiPrompt.listElements.IndexOf (element);
							multiPrompt.listElements.RemoveElement (element);
							multiPrompt.listElements.InsertElementAt (element, i - 1);
							if (GlobalCore.MainForm != null)
								GlobalCore.MainForm.SetChangeFlag ();
							_ParentForm.UpdateStatus ();
						}
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Index 0 is drawn first, under every other element.
		/// </summary>
		private void barButtonItemSingleElementSendToBack_ItemClick (object sender, ItemClickEventArgs e)
		{
			try {
				if (_ParentForm.listSelectedElements.Count == 1) {
					ITElement element = _ParentForm.listSelectedElements [0];
					if (element != null) {
						ITMultiPrompt multiPrompt = _Prompt as ITMultiPrompt;
						if (multiPrompt != null) {
							multiPrompt.listElements.RemoveElement (element);
							multiPrompt.listElements.InsertElementAt (element, 0);
							if (GlobalCore.MainForm != null)
								GlobalCore.MainForm.SetChangeFlag ();
							_ParentForm.UpdateStatus ();
						}
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Renames through a modal dialog and refreshes the parent form's status when the dialog is
		/// confirmed.
		/// </summary>
		private void barButtonItemSingleElementRenameElement_ItemClick (object sender, ItemClickEventArgs e)
		{
			try {
				if (_ParentForm.listSelectedElements.Count == 1) {
					ITElement element = _ParentForm.listSelectedElements [0];
					if (element != null) {
						frmRenameElement dlg = new frmRenameElement (element);
						if (dlg.ShowDialog () == DialogResult.OK)
							_ParentForm.UpdateStatus ();
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// The align commands use the primary element's edge or centre as the reference and move
		/// the other selected elements onto it. The snapshot taken before and the undo record made
		/// after turn each command into one undo step.
		/// </summary>
		private void barButtonItemMultipleElementAlignLeft_ItemClick (object sender, ItemClickEventArgs e)
		{
			try {
				if (_ParentForm.listSelectedElements.Count > 0) {
					ITPromptLayout layoutPrompt = _ParentForm.GetCurrentlySelectedLayout ();
					if (layoutPrompt != null) {
						ITElementLayout ElementLayout = _ParentForm.listSelectedElements [0].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
						if (ElementLayout != null) {
							SnapshotSelectedRectangles ();
							int x = ElementLayout.Left.DesignValue;
							for (int i = 1; i < _ParentForm.listSelectedElements.Count; i++) {
								ElementLayout = _ParentForm.listSelectedElements [i].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
								if (ElementLayout != null)
									ElementLayout.Left.DesignValue = x;
							}
							SaveUndoForMoveOrResize ();
							if (GlobalCore.MainForm != null)
								GlobalCore.MainForm.SetChangeFlag ();
							Invalidate ();
						}
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Right edges: with the primary at Left 40 and Width 100 the reference is 140, so an
		/// element 60 wide gets Left 80.
		/// </summary>
		private void barButtonItemMultipleElementAlignRight_ItemClick (object sender, ItemClickEventArgs e)
		{
			try {
				if (_ParentForm.listSelectedElements.Count > 0) {
					ITPromptLayout layoutPrompt = _ParentForm.GetCurrentlySelectedLayout ();
					if (layoutPrompt != null) {
						ITElementLayout ElementLayout = _ParentForm.listSelectedElements [0].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
						if (ElementLayout != null) {
							SnapshotSelectedRectangles ();
							int x = ElementLayout.Left.DesignValue + ElementLayout.Width.DesignValue;
							for (int i = 1; i < _ParentForm.listSelectedElements.Count; i++) {
								ElementLayout = _ParentForm.listSelectedElements [i].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
								if (ElementLayout != null)
									ElementLayout.Left.DesignValue = x - ElementLayout.Width.DesignValue;
							}
							SaveUndoForMoveOrResize ();
							if (GlobalCore.MainForm != null)
								GlobalCore.MainForm.SetChangeFlag ();
							Invalidate ();
						}
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Top edges line up with the primary's Top.
		/// </summary>
		private void barButtonItemMultipleElementAlignTop_ItemClick (object sender, ItemClickEventArgs e)
		{
			try {
				if (_ParentForm.listSelectedElements.Count > 0) {
					ITPromptLayout layoutPrompt = _ParentForm.GetCurrentlySelectedLayout ();
					if (layoutPrompt != null) {
						ITElementLayout ElementLayout = _ParentForm.listSelectedElements [0].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
						if (ElementLayout != null) {
							SnapshotSelectedRectangles ();
							int y = ElementLayout.Top.DesignValue;
							for (int i = 1; i < _ParentForm.listSelectedElements.Count; i++) {
								ElementLayout = _ParentForm.listSelectedElements [i].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
								if (ElementLayout != null)
									ElementLayout.Top.DesignValue = y;
							}
							SaveUndoForMoveOrResize ();
							if (GlobalCore.MainForm != null)
								GlobalCore.MainForm.SetChangeFlag ();
							Invalidate ();
						}
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Bottom edges: primary Top 30 and Height 50 give 80, so an element 20 high gets Top 60.
		/// </summary>
		private void barButtonItemMultipleElementAlignBottom_ItemClick (object sender, ItemClickEventArgs e)
		{
			try {
				if (_ParentForm.listSelectedElements.Count > 0) {
					ITPromptLayout layoutPrompt = _ParentForm.GetCurrentlySelectedLayout ();
					if (layoutPrompt != null) {
						ITElementLayout ElementLayout = _ParentForm.listSelectedElements [0].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
						if (ElementLayout != null) {
							SnapshotSelectedRectangles ();
							int y = ElementLayout.Top.DesignValue + ElementLayout.Height.DesignValue;
							for (int i = 1; i < _ParentForm.listSelectedElements.Count; i++) {
								ElementLayout = _ParentForm.listSelectedElements [i].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
								if (ElementLayout != null)
									ElementLayout.Top.DesignValue = y - ElementLayout.Height.DesignValue;
							}
							SaveUndoForMoveOrResize ();
							if (GlobalCore.MainForm != null)
								GlobalCore.MainForm.SetChangeFlag ();
							Invalidate ();
						}
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Centres use integer halves: primary Left 10 and Width 101 give 10 + 50 = 60, so an
		/// element 30 wide gets Left 45.
		/// </summary>
		private void barButtonItemMultipleElementAlignHorzCenter_ItemClick (object sender, ItemClickEventArgs e)
		{
			try {
				if (_ParentForm.listSelectedElements.Count > 0) {
					ITPromptLayout layoutPrompt = _ParentForm.GetCurrentlySelectedLayout ();
					if (layoutPrompt != null) {
						ITElementLayout ElementLayout = _ParentForm.listSelectedElements [0].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
						if (ElementLayout != null) {
							SnapshotSelectedRectangles ();
							int x = ElementLayout.Left.DesignValue + ElementLayout.Width.DesignValue / 2;
							for (int i = 1; i < _ParentForm.listSelectedElements.Count; i++) {
								ElementLayout = _ParentForm.listSelectedElements [i].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
								if (ElementLayout != null)
									ElementLayout.Left.DesignValue = x - ElementLayout.Width.DesignValue / 2;
							}
							SaveUndoForMoveOrResize ();
							if (GlobalCore.MainForm != null)
								GlobalCore.MainForm.SetChangeFlag ();
							Invalidate ();
						}
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Vertical centres, computed the same way from Top and Height.
		/// </summary>
		private void barButtonItemMultipleElementAlignVertCenter_ItemClick (object sender, ItemClickEventArgs e)
		{
			try {
				if (_ParentForm.listSelectedElements.Count > 0) {
					ITPromptLayout layoutPrompt = _ParentForm.GetCurrentlySelectedLayout ();
					if (layoutPrompt != null) {
						ITElementLayout ElementLayout = _ParentForm.listSelectedElements [0].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
						if (ElementLayout != null) {
							SnapshotSelectedRectangles ();
							int y = ElementLayout.Top.DesignValue + ElementLayout.Height.DesignValue / 2;
							for (int i = 1; i < _ParentForm.listSelectedElements.Count; i++) {
								ElementLayout = _ParentForm.listSelectedElements [i].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
								if (ElementLayout != null)
									ElementLayout.Top.DesignValue = y - ElementLayout.Height.DesignValue / 2;
							}
							SaveUndoForMoveOrResize ();
							if (GlobalCore.MainForm != null)
								GlobalCore.MainForm.SetChangeFlag ();
							Invalidate ();
						}
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Both centres at once, placing each element's centre on the primary's centre.
		/// </summary>
		private void barButtonItemMultipleElementAlignCenter_ItemClick (object sender, ItemClickEventArgs e)
		{
			try {
				if (_ParentForm.listSelectedElements.Count > 0) {
					ITPromptLayout layoutPrompt = _ParentForm.GetCurrentlySelectedLayout ();
					if (layoutPrompt != null) {
						ITElementLayout ElementLayout = _ParentForm.listSelectedElements [0].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
						if (ElementLayout != null) {
							SnapshotSelectedRectangles ();
							int x = ElementLayout.Left.DesignValue + ElementLayout.Width.DesignValue / 2;
							int y = ElementLayout.Top.DesignValue + ElementLayout.Height.DesignValue / 2;
							for (int i = 1; i < _ParentForm.listSelectedElements.Count; i++) {
								ElementLayout = _ParentForm.listSelectedElements [i].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
								if (ElementLayout != null) {
									ElementLayout.Top.DesignValue = y - ElementLayout.Height.DesignValue / 2;
									ElementLayout.Left.DesignValue = x - ElementLayout.Width.DesignValue / 2;
								}
							}
							SaveUndoForMoveOrResize ();
							if (GlobalCore.MainForm != null)
								GlobalCore.MainForm.SetChangeFlag ();
							Invalidate ();
						}
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Each other selected element takes the primary's height; Top is kept, so the bottom edge
		/// moves.
		/// </summary>
		private void barButtonItemMultipleElementSameHeight_ItemClick (object sender, ItemClickEventArgs e)
		{
			try {
				if (_ParentForm.listSelectedElements.Count > 0) {
					ITPromptLayout layoutPrompt = _ParentForm.GetCurrentlySelectedLayout ();
					if (layoutPrompt != null) {
						ITElementLayout ElementLayout = _ParentForm.listSelectedElements [0].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
						if (ElementLayout != null) {
							SnapshotSelectedRectangles ();
							int h = ElementLayout.Height.DesignValue;
							for (int i = 1; i < _ParentForm.listSelectedElements.Count; i++) {
								ElementLayout = _ParentForm.listSelectedElements [i].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
								if (ElementLayout != null)
									ElementLayout.Height.DesignValue = h;
							}
							SaveUndoForMoveOrResize ();
							if (GlobalCore.MainForm != null)
								GlobalCore.MainForm.SetChangeFlag ();
							Invalidate ();
						}
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Each other selected element takes the primary's width; Left is kept.
		/// </summary>
		private void MultipleElementSameWidth_ItemClick (object sender, ItemClickEventArgs e)
		{
			try {
				if (_ParentForm.listSelectedElements.Count > 0) {
					ITPromptLayout layoutPrompt = _ParentForm.GetCurrentlySelectedLayout ();
					if (layoutPrompt != null) {
						ITElementLayout ElementLayout = _ParentForm.listSelectedElements [0].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
						if (ElementLayout != null) {
							SnapshotSelectedRectangles ();
							int w = ElementLayout.Width.DesignValue;
							for (int i = 1; i < _ParentForm.listSelectedElements.Count; i++) {
								ElementLayout = _ParentForm.listSelectedElements [i].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
								if (ElementLayout != null)
									ElementLayout.Width.DesignValue = w;
							}
							SaveUndoForMoveOrResize ();
							if (GlobalCore.MainForm != null)
								GlobalCore.MainForm.SetChangeFlag ();
							Invalidate ();
						}
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Copies both width and height from the primary, keeping each element's position.
		/// </summary>
		private void MultipleElementSameBoth_ItemClick (object sender, ItemClickEventArgs e)
		{
			try {
				if (_ParentForm.listSelectedElements.Count > 0) {
					ITPromptLayout layoutPrompt = _ParentForm.GetCurrentlySelectedLayout ();
					if (layoutPrompt != null) {
						SnapshotSelectedRectangles ();
						ITElementLayout ElementLayout = _ParentForm.listSelectedElements [0].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
						if (ElementLayout != null) {
							int w = ElementLayout.Width.DesignValue;
							int h = ElementLayout.Height.DesignValue;
							for (int i = 1; i < _ParentForm.listSelectedElements.Count; i++) {
								ElementLayout = _ParentForm.listSelectedElements [i].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
								if (ElementLayout != null) {
									ElementLayout.Width.DesignValue = w;
									ElementLayout.Height.DesignValue = h;
								}
							}
							SaveUndoForMoveOrResize ();
							if (GlobalCore.MainForm != null)
								GlobalCore.MainForm.SetChangeFlag ();
							Invalidate ();
						}
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Spreads the selection vertically so the gaps between consecutive elements are equal,
		/// keeping the topmost and bottommost elements where they are.
		/// </summary>
		private void MultipleElementSpaceEvenlyDown_ItemClick (object sender, ItemClickEventArgs e)
		{
			try {
				if (_ParentForm.listSelectedElements.Count > 0) {
					ITPromptLayout layoutPrompt = _ParentForm.GetCurrentlySelectedLayout ();
					if (layoutPrompt != null) {
						SnapshotSelectedRectangles ();
						List<ITElement> listElements = new List<ITElement> ();
						foreach (ITElement el in _ParentForm.listSelectedElements)
							listElements.Add (el);
						// A copy is sorted by Top, so the shared selection list keeps its order
						// and its primary element.
						listElements.Sort (delegate (ITElement e1, ITElement e2) {
							ITElementLayout element1 = e1.listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
							ITElementLayout element2 = e2.listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
							return element1.Top.DesignValue.CompareTo (element2.Top.DesignValue);
						});
						ITElementLayout ElementLayout = listElements [0].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
						int iMinTop = ElementLayout.Top.DesignValue;
						ElementLayout = listElements [listElements.Count - 1].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
						int iMaxTop = ElementLayout.Top.DesignValue;

						int iHeightTotal = 0;
						for (int i = 0; i < (listElements.Count - 1); i++) {
							ElementLayout = listElements [i].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
							if (ElementLayout != null)
								iHeightTotal = iHeightTotal + ElementLayout.Height.DesignValue; // total up heights
						}
						// Free space is the distance from the first Top to the last Top, minus the
						// heights of all but the last element, split over the gaps. Example: tops
						// 0, 50, 200 with heights 20, 30, 40 give (200 - 0 - 50) / 2 = 75. The
						// loop puts the first at 0 and the second at 0 + 20 + 75 = 95, leaving 75
						// between each pair, and the last stays at 200.
						int Gap = iMaxTop - iMinTop - iHeightTotal;
						Gap = Gap / (_ParentForm.listSelectedElements.Count - 1);

						int t = iMinTop;
						for (int i = 0; i < (listElements.Count - 1); i++) {
							ElementLayout = listElements [i].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
							if (ElementLayout != null) {
								ElementLayout.Top.DesignValue = t;
								t = t + Gap + ElementLayout.Height.DesignValue;
							}
						}

						SaveUndoForMoveOrResize ();
						if (GlobalCore.MainForm != null) {
							GlobalCore.MainForm.SetChangeFlag ();
						}

						Invalidate ();
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// The horizontal counterpart, sorting by Left and spacing by widths. Example: lefts 0,
		/// 100, 300 with widths 50, 50, 40 give a gap of (300 - 0 - 100) / 2 = 100, so the middle
		/// element moves to 150.
		/// </summary>
		private void MultipleElementSpaceEvenlyAcross_ItemClick (object sender, ItemClickEventArgs e)
		{
			try {
				if (_ParentForm.listSelectedElements.Count > 0) {
					ITPromptLayout layoutPrompt = _ParentForm.GetCurrentlySelectedLayout ();
					if (layoutPrompt != null) {
						SnapshotSelectedRectangles ();
						List<ITElement> listElements = new List<ITElement> ();
						foreach (ITElement el in _ParentForm.listSelectedElements)
							listElements.Add (el);
						listElements.Sort (delegate (ITElement e1, ITElement e2) {
							ITElementLayout element1 = e1.listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
							ITElementLayout element2 = e2.listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
							return element1.Left.DesignValue.CompareTo (element2.Left.DesignValue);
						});
						ITElementLayout ElementLayout = listElements [0].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
						int iMinX = ElementLayout.Left.DesignValue;
						ElementLayout = listElements [listElements.Count - 1].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
						int iMaxX = ElementLayout.Left.DesignValue;

						int iWidthTotal = 0;
						for (int i = 0; i < (listElements.Count - 1); i++) {
							ElementLayout = listElements [i].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
							if (ElementLayout != null)
								iWidthTotal = iWidthTotal + ElementLayout.Width.DesignValue; // total up widths
						}
						int Gap = iMaxX - iMinX - iWidthTotal;
						Gap = Gap / (_ParentForm.listSelectedElements.Count - 1);

						int l = iMinX;
						for (int i = 0; i < (listElements.Count - 1); i++) {
							ElementLayout = listElements [i].listElementLayouts.GetLayoutByName (layoutPrompt.LayoutName.DesignValue) as ITElementLayout;
							if (ElementLayout != null) {
								ElementLayout.Left.DesignValue = l;
								l = l + Gap + ElementLayout.Width.DesignValue;
							}
						}

						SaveUndoForMoveOrResize ();
						if (GlobalCore.MainForm != null) {
							GlobalCore.MainForm.SetChangeFlag ();
						}

						Invalidate ();
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Before the empty-area menu opens, paste is enabled only when the clipboard holds element
		/// data, and the lock item's caption offers the opposite of the current lock state.
		/// </summary>
		private void popupMenuNoElement_BeforePopup (object sender, CancelEventArgs e)
		{
			bool bDataAvailable = Clipboard.ContainsData (frmMain.strClipboardElementList);
			barButtonItemNoElementPaste.Enabled = bDataAvailable;
			if (_Prompt.LockState.DesignValue)
				barCheckItemNoElementLock.Caption = Properties.Resources.PromptLayout_UnlockElements;
			else
				barCheckItemNoElementLock.Caption = Properties.Resources.PromptLayout_LockElements;
		}

		#endregion

		#region Ribbon Panel

		/// <summary>
		/// Switches the main form's ribbon to the page for no selection, one element or several
		/// elements, according to the selection count.
		/// </summary>
		private void SetRibbonPanel ()
		{
			try {
				if (GlobalCore.MainForm != null) {
					bool bFound = false; // not used anymore
					if ((_ParentForm.listSelectedElements.Count == 0) || (bFound == true)) {
						GlobalCore.MainForm.LayoutNoneSelected ();
					} else if (_ParentForm.listSelectedElements.Count == 1) {
						GlobalCore.MainForm.LayoutSingleElementSelected ();
					} else {
						GlobalCore.MainForm.LayoutMultipleElementsSelected ();
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Keeps the script tree in step with the selection. A single selected element is
		/// highlighted; no selection highlights the prompt; several selected clear the tree
		/// selection. In the last two cases the parent form's element combo is cleared as well.
		/// </summary>
		private void SelectScriptTreeNode ()
		{
			try {
				if (GlobalCore.MainForm != null) {
					if (_ParentForm.listSelectedElements.Count == 0) {
						//-- not tracking with scripting - clicked on green area
						GlobalCore.MainForm.SelectNodeInScriptTree (_Prompt);
						_ParentForm.ClearElementComboSelection ();
					} else if (_ParentForm.listSelectedElements.Count == 1) {
						//-- selected a single element
						GlobalCore.MainForm.SelectNodeInScriptTree (_ParentForm.listSelectedElements [0]);
					} else {
						//-- multiple elements selected
						GlobalCore.MainForm.SelectNodeInScriptTree (null);
						_ParentForm.ClearElementComboSelection ();
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Lets the main form's ribbon run the same commands as the popup menus. The handlers
		/// called here do not read their sender or arguments, so null is passed. Operations not
		/// listed do nothing.
		/// </summary>
		public void RibbonOperation (frmMain.RibbonOperations eOperation)
		{
			try {
				switch (eOperation) {
				case frmMain.RibbonOperations.AlignBottom:
					barButtonItemMultipleElementAlignBottom_ItemClick (null, null);
					break;
				case frmMain.RibbonOperations.AlignCenter:
					barButtonItemMultipleElementAlignCenter_ItemClick (null, null);
					break;
				case frmMain.RibbonOperations.AlignHorzCenter:
					barButtonItemMultipleElementAlignHorzCenter_ItemClick (null, null);
					break;
				case frmMain.RibbonOperations.AlignLeft:
					barButtonItemMultipleElementAlignLeft_ItemClick (null, null);
					break;
				case frmMain.RibbonOperations.AlignRight:
					barButtonItemMultipleElementAlignRight_ItemClick (null, null);
					break;
				case frmMain.RibbonOperations.AlignTop:
					barButtonItemMultipleElementAlignTop_ItemClick (null, null);
					break;
				case frmMain.RibbonOperations.AlignVertCenter:
					barButtonItemMultipleElementAlignVertCenter_ItemClick (null, null);
					break;
				case frmMain.RibbonOperations.CenterHorz:
					barButtonItemSingleElementCenterHorz_ItemClick (null, null);
					break;
				case frmMain.RibbonOperations.CenterVert:
					barButtonItemSingleElementCenterVert_ItemClick (null, null);
					break;
				case frmMain.RibbonOperations.Copy:
					barButtonItemSingleElementCopy_ItemClick (null, null);
					break;
				case frmMain.RibbonOperations.Cut:
					barButtonItemSingleElementCut_ItemClick (null, null);
					break;
				case frmMain.RibbonOperations.FlowPosition:
					barButtonItemSingleElementFlowPosition_ItemClick (null, null);
					break;
				case frmMain.RibbonOperations.Paste:
					barButtonItemNoElementPaste_ItemClick (null, null);
					break;
				case frmMain.RibbonOperations.Remove:
					barButtonItemSingleElementRemove_ItemClick (null, null);
					break;
				case frmMain.RibbonOperations.RenameElement:
					barButtonItemSingleElementRenameElement_ItemClick (null, null);
					break;
				case frmMain.RibbonOperations.SameBoth:
					MultipleElementSameBoth_ItemClick (null, null);
					break;
				case frmMain.RibbonOperations.SameHeight:
					barButtonItemMultipleElementSameHeight_ItemClick (null, null);
					break;
				case frmMain.RibbonOperations.SameWidth:
					MultipleElementSameWidth_ItemClick (null, null);
					break;
				case frmMain.RibbonOperations.SpaceAcross:
					MultipleElementSpaceEvenlyAcross_ItemClick (null, null);
					break;
				case frmMain.RibbonOperations.SpaceDown:
					MultipleElementSpaceEvenlyDown_ItemClick (null, null);
					break;
				case frmMain.RibbonOperations.FlowLayout:
					barButtonItemSingleElementFlowLayout_ItemClick (null, null);
					break;
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Replaces the selection with what GetFirstContainedElement returns for the given element,
		/// or empties it when null is passed, then updates the properties form and repaints. The
		/// ribbon and script tree are not touched here.
		/// </summary>
		public void SelectElement (ITElement el)
		{
			try {
				_ParentForm.listSelectedElements.Clear ();
				if (el != null) {
					ITElement elA = el.GetFirstContainedElement ();
					_ParentForm.listSelectedElements.Add (elA);
				}
				ShowPropertiesForm ();
				Invalidate ();
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		#endregion

		#region Copy Layout Popup

		/// <summary>
		/// Before the single-element menu opens, the layering commands are enabled only where the
		/// move is possible, centring is disabled on a locked prompt, and the Copy Style From
		/// submenu is filled.
		/// </summary>
		private void popupMenuSingleElement_BeforePopup (object sender, CancelEventArgs e)
		{
			try {
				if (_ParentForm.listSelectedElements.Count == 1) {
					ITElement element = _ParentForm.listSelectedElements [0];
					if (element != null) {
						ITMultiPrompt multiPrompt = _Prompt as ITMultiPrompt;
						if (multiPrompt != null) {
							int iIndex = multiPrompt.listElements.IndexOf (element);
							// Example: with three elements, the last one (index 2) cannot move
							// forward and the first one (index 0) cannot move back.
							barButtonItemSingleElementBringToFront.Enabled = (iIndex < multiPrompt.listElements.GetCount () - 1);
							barButtonItemSingleElementBringForwards.Enabled = (iIndex < multiPrompt.listElements.GetCount () - 1);
							barButtonItemSingleElementSendBackwards.Enabled = (iIndex > 0);
							barButtonItemSingleElementSendToBack.Enabled = (iIndex > 0);
						}
					}
					barButtonItemSingleElementCenterHorz.Enabled = !(_Prompt.LockState.DesignValue == true);
					barButtonItemSingleElementCenterVert.Enabled = !(_Prompt.LockState.DesignValue == true);
					FigureOutCopyStyleOptions ();
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Removes the Copy Style From entries built for this opening, from the last link
		/// backwards, both from the submenu and from the bar manager's items. BeforePopup builds
		/// them afresh each time, so without this step the entries would pile up.
		/// </summary>
		private void popupMenuSingleElement_CloseUp (object sender, System.EventArgs e)
		{
			try {
				while (barSubItemCopyStyleFrom.ItemLinks.Count > 0) {
					var link = barSubItemCopyStyleFrom.ItemLinks [barSubItemCopyStyleFrom.ItemLinks.Count - 1];
					if (link != null) {
						BarSubItem sub = link.Item as BarSubItem;
						if (sub != null) {
							while (sub.ItemLinks.Count > 0) {
								var sublink = sub.ItemLinks [sub.ItemLinks.Count - 1];
								barManager.Items.Remove (sublink.Item);
								sub.ItemLinks.Remove (sublink);
							}
						}
						barManager.Items.Remove (sub);
						barSubItemCopyStyleFrom.ItemLinks.Remove (link);
					}
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Each layout command of the multi-element menu is disabled while the prompt is locked;
		/// cut, copy, remove and the flow commands stay enabled.
		/// </summary>
		private void popupMenuMultipleElement_BeforePopup (object sender, CancelEventArgs e)
		{
			try {
				barButtonItemMultipleElementAlignBottom.Enabled = !(_Prompt.LockState.DesignValue == true);
				barButtonItemMultipleElementAlignCenter.Enabled = !(_Prompt.LockState.DesignValue == true);
				barButtonItemMultipleElementAlignHorzCenter.Enabled = !(_Prompt.LockState.DesignValue == true);
				barButtonItemMultipleElementAlignLeft.Enabled = !(_Prompt.LockState.DesignValue == true);
				barButtonItemMultipleElementAlignRight.Enabled = !(_Prompt.LockState.DesignValue == true);
				barButtonItemMultipleElementAlignTop.Enabled = !(_Prompt.LockState.DesignValue == true);
				barButtonItemMultipleElementAlignVertCenter.Enabled = !(_Prompt.LockState.DesignValue == true);
				barButtonItemMultipleElementSameHeight.Enabled = !(_Prompt.LockState.DesignValue == true);
				MultipleElementSameBoth.Enabled = !(_Prompt.LockState.DesignValue == true);
				MultipleElementSameWidth.Enabled = !(_Prompt.LockState.DesignValue == true);
				MultipleElementSpaceEvenlyAcross.Enabled = !(_Prompt.LockState.DesignValue == true);
				MultipleElementSpaceEvenlyDown.Enabled = !(_Prompt.LockState.DesignValue == true);
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// For each multi-element prompt and sub-prompt of the program, adds a submenu named after
		/// the prompt. It lists the prompt's script-visible elements of the same element type as
		/// the primary element. Each entry carries its prompt and element name in Tag and runs
		/// CopyStyle_ItemClick.
		/// </summary>
		private void FigureOutCopyStyleOptions ()
		{
			try {
				ITElement element = _ParentForm.listSelectedElements [0];
				if (element != null) {
					List<ITPrompt> listPrompts = new List<ITPrompt> ();
					foreach (ITPrompt p in GlobalCore.Program.listPrompts) listPrompts.Add (p);
					foreach (ITPrompt p in GlobalCore.Program.listSubPrompts) listPrompts.Add (p);
					foreach (ITPrompt prompt in listPrompts) {
						ITMultiPrompt multiPrompt = prompt as ITMultiPrompt;
						if (multiPrompt != null) {
							Dictionary<string, ITElement.ElementTypes> dict = multiPrompt.GetScriptVisibleElements ();
							if (dict.Count > 0) {
								BarSubItem link = new BarSubItem (barManager, multiPrompt.PromptName.DesignValue);
								foreach (var item in dict) {
									if (element.ElementType == item.Value) { // the element must be the same type as what is selected
										// The selected element does not list itself: an entry is
										// skipped only when both the prompt and the name match.
										if (element.Parent != multiPrompt || element.ElementName.DesignValue != item.Key) { // not to itself
											BarButtonItem baritem = new BarButtonItem (barManager, item.Key.ToString ());
											barManager.Items.Add (baritem);
											link.ItemLinks.Add (baritem);
											// Tag holds the prompt name, a dot and the element
											// name, which CopyStyle_ItemClick reads back.
											string strLink = multiPrompt.PromptName.DesignValue + "." + item.Key.ToString ();
											baritem.Tag = strLink;
											baritem.ItemClick += CopyStyle_ItemClick;
										}
									}
								}
								// Prompts with no matching element get no submenu.
								if (link.ItemLinks.Count > 0) {
									barManager.Items.Add (link);
									barSubItemCopyStyleFrom.ItemLinks.Add (link);
								}
							}
						}
					}
				}
				// The Copy Style From item is greyed out when no prompt offered a source.
				barSubItemCopyStyleFrom.Enabled = barSubItemCopyStyleFrom.ItemLinks.Count > 0;
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}

		/// <summary>
		/// Looks up the source element named by the clicked entry's Tag across all prompts and
		/// sub-prompts, taking the first prompt that returns one, and copies its style onto the
		/// primary element.
		/// </summary>
		private void CopyStyle_ItemClick (object sender, ItemClickEventArgs e)
		{
			try {
				ITElement elementSource = null;
				ITElement elementDest = null;
				string sLink = NorsaTec.GlobalHelpers.SafeString (e.Item.Tag);
				List<ITPrompt> listPrompts = new List<ITPrompt> ();
				foreach (ITPrompt p in GlobalCore.Program.listPrompts) listPrompts.Add (p);
				foreach (ITPrompt p in GlobalCore.Program.listSubPrompts) listPrompts.Add (p);
				foreach (ITPrompt prompt in listPrompts) {
					ITMultiPrompt multiPrompt = prompt as ITMultiPrompt;
					if (multiPrompt != null) {
						//-- hopefully unique name :(
						elementSource = multiPrompt.GetElementByName (sLink);
						if (elementSource != null)
							break;
					}
				}

				elementDest = _ParentForm.listSelectedElements [0];

				if (elementSource != null && elementDest != null) {
					SaveUndoForMoveOrResize ();
					elementDest.CopyStyleFrom (elementSource);
					if (GlobalCore.MainForm != null)
						GlobalCore.MainForm.SetChangeFlag ();
					Invalidate ();
				}
			} catch (Exception ee) {
				NorsaTec.ErrorLogging.LogException (ee);
			}
		}
		#endregion

		/// <summary>
		/// Disposes the designer container, which holds the bar manager and the popup menus created
		/// with it.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// Designer code: creates the bar items, attaches them to the bar manager, fills the three
		/// popup menus and wires the control's paint, focus, mouse and key events to the handlers
		/// above.
		/// </summary>
		private void InitializeComponent ()
		{
            this.components = new System.ComponentModel.Container();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItemNoElementPaste = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSingleElementCut = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSingleElementCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSingleElementRemove = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSingleElementCenterHorz = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSingleElementCenterVert = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSingleElementFlowPosition = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSingleElementRenameElement = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMultipleElementAlignLeft = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMultipleElementAlignRight = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMultipleElementAlignTop = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMultipleElementAlignBottom = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMultipleElementAlignHorzCenter = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMultipleElementAlignVertCenter = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMultipleElementAlignCenter = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMultipleElementSameHeight = new DevExpress.XtraBars.BarButtonItem();
            this.MultipleElementSameWidth = new DevExpress.XtraBars.BarButtonItem();
            this.MultipleElementSameBoth = new DevExpress.XtraBars.BarButtonItem();
            this.MultipleElementSpaceEvenlyDown = new DevExpress.XtraBars.BarButtonItem();
            this.MultipleElementSpaceEvenlyAcross = new DevExpress.XtraBars.BarButtonItem();
            this.MultipleElementCut = new DevExpress.XtraBars.BarButtonItem();
            this.MultipleElementCopy = new DevExpress.XtraBars.BarButtonItem();
            this.MultipleElementRemove = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItemNoElementLock = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemSingleElementBringToFront = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSingleElementBringForwards = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSingleElementSendBackwards = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSingleElementSendToBack = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSingleElementFlowLayout = new DevExpress.XtraBars.BarButtonItem();
            this.MultipleElementFlowPrompts = new DevExpress.XtraBars.BarButtonItem();
            this.MultipleElementFlowLayouts = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemCopyStyleFrom = new DevExpress.XtraBars.BarSubItem();
            this.popupMenuNoElement = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuSingleElement = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuMultipleElement = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuNoElement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSingleElement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuMultipleElement)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemNoElementPaste,
            this.barButtonItemSingleElementCut,
            this.barButtonItemSingleElementCopy,
            this.barButtonItemSingleElementRemove,
            this.barButtonItemSingleElementCenterHorz,
            this.barButtonItemSingleElementCenterVert,
            this.barButtonItemSingleElementFlowPosition,
            this.barButtonItemSingleElementRenameElement,
            this.barButtonItemMultipleElementAlignLeft,
            this.barButtonItemMultipleElementAlignRight,
            this.barButtonItemMultipleElementAlignTop,
            this.barButtonItemMultipleElementAlignBottom,
            this.barButtonItemMultipleElementAlignHorzCenter,
            this.barButtonItemMultipleElementAlignVertCenter,
            this.barButtonItemMultipleElementAlignCenter,
            this.barButtonItemMultipleElementSameHeight,
            this.MultipleElementSameWidth,
            this.MultipleElementSameBoth,
            this.MultipleElementSpaceEvenlyDown,
            this.MultipleElementSpaceEvenlyAcross,
            this.MultipleElementCut,
            this.MultipleElementCopy,
            this.MultipleElementRemove,
            this.barCheckItemNoElementLock,
            this.barButtonItemSingleElementBringToFront,
            this.barButtonItemSingleElementBringForwards,
            this.barButtonItemSingleElementSendBackwards,
            this.barButtonItemSingleElementSendToBack,
            this.barButtonItemSingleElementFlowLayout,
            this.MultipleElementFlowPrompts,
            this.MultipleElementFlowLayouts,
            this.barSubItemCopyStyleFrom});
            this.barManager.MaxItemId = 36;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(150, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 150);
            this.barDockControlBottom.Size = new System.Drawing.Size(150, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 150);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(150, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 150);
            // 
            // barButtonItemNoElementPaste
            // 
            this.barButtonItemNoElementPaste.Caption = "Paste";
            this.barButtonItemNoElementPaste.Glyph = global::ValsaRio.Properties.Resources.Paste_16;
            this.barButtonItemNoElementPaste.Id = 0;
            this.barButtonItemNoElementPaste.Name = "barButtonItemNoElementPaste";
            this.barButtonItemNoElementPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNoElementPaste_ItemClick);
            // 
            // barButtonItemSingleElementCut
            // 
            this.barButtonItemSingleElementCut.Caption = "Cut";
            this.barButtonItemSingleElementCut.Glyph = global::ValsaRio.Properties.Resources.Cut_16;
            this.barButtonItemSingleElementCut.Id = 2;
            this.barButtonItemSingleElementCut.Name = "barButtonItemSingleElementCut";
            this.barButtonItemSingleElementCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSingleElementCut_ItemClick);
            // 
            // barButtonItemSingleElementCopy
            // 
            this.barButtonItemSingleElementCopy.Caption = "Copy";
            this.barButtonItemSingleElementCopy.Glyph = global::ValsaRio.Properties.Resources.Copy_16;
            this.barButtonItemSingleElementCopy.Id = 3;
            this.barButtonItemSingleElementCopy.Name = "barButtonItemSingleElementCopy";
            this.barButtonItemSingleElementCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSingleElementCopy_ItemClick);
            // 
            // barButtonItemSingleElementRemove
            // 
            this.barButtonItemSingleElementRemove.Caption = "Remove";
            this.barButtonItemSingleElementRemove.Glyph = global::ValsaRio.Properties.Resources.Delete_16;
            this.barButtonItemSingleElementRemove.Id = 4;
            this.barButtonItemSingleElementRemove.Name = "barButtonItemSingleElementRemove";
            this.barButtonItemSingleElementRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSingleElementRemove_ItemClick);
            // 
            // barButtonItemSingleElementCenterHorz
            // 
            this.barButtonItemSingleElementCenterHorz.Caption = "Center Horizontal";
            this.barButtonItemSingleElementCenterHorz.Glyph = global::ValsaRio.Properties.Resources.CenterHorz_16;
            this.barButtonItemSingleElementCenterHorz.Id = 5;
            this.barButtonItemSingleElementCenterHorz.Name = "barButtonItemSingleElementCenterHorz";
            this.barButtonItemSingleElementCenterHorz.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSingleElementCenterHorz_ItemClick);
            // 
            // barButtonItemSingleElementCenterVert
            // 
            this.barButtonItemSingleElementCenterVert.Caption = "Center Vertical";
            this.barButtonItemSingleElementCenterVert.Glyph = global::ValsaRio.Properties.Resources.CenterVert_16;
            this.barButtonItemSingleElementCenterVert.Id = 6;
            this.barButtonItemSingleElementCenterVert.Name = "barButtonItemSingleElementCenterVert";
            this.barButtonItemSingleElementCenterVert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSingleElementCenterVert_ItemClick);
            // 
            // barButtonItemSingleElementFlowPosition
            // 
            this.barButtonItemSingleElementFlowPosition.Caption = "Flow to Prompts";
            this.barButtonItemSingleElementFlowPosition.Glyph = global::ValsaRio.Properties.Resources.FlowPosition_16;
            this.barButtonItemSingleElementFlowPosition.Id = 7;
            this.barButtonItemSingleElementFlowPosition.Name = "barButtonItemSingleElementFlowPosition";
            this.barButtonItemSingleElementFlowPosition.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSingleElementFlowPosition_ItemClick);
            // 
            // barButtonItemSingleElementRenameElement
            // 
            this.barButtonItemSingleElementRenameElement.Caption = "Rename Element...";
            this.barButtonItemSingleElementRenameElement.Glyph = global::ValsaRio.Properties.Resources.Rename_16;
            this.barButtonItemSingleElementRenameElement.Id = 8;
            this.barButtonItemSingleElementRenameElement.Name = "barButtonItemSingleElementRenameElement";
            this.barButtonItemSingleElementRenameElement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSingleElementRenameElement_ItemClick);
            // 
            // barButtonItemMultipleElementAlignLeft
            // 
            this.barButtonItemMultipleElementAlignLeft.Caption = "Align Left";
            this.barButtonItemMultipleElementAlignLeft.Glyph = global::ValsaRio.Properties.Resources.AlignLeft_16;
            this.barButtonItemMultipleElementAlignLeft.Id = 10;
            this.barButtonItemMultipleElementAlignLeft.Name = "barButtonItemMultipleElementAlignLeft";
            this.barButtonItemMultipleElementAlignLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMultipleElementAlignLeft_ItemClick);
            // 
            // barButtonItemMultipleElementAlignRight
            // 
            this.barButtonItemMultipleElementAlignRight.Caption = "Align Right";
            this.barButtonItemMultipleElementAlignRight.Glyph = global::ValsaRio.Properties.Resources.AlignRight_16;
            this.barButtonItemMultipleElementAlignRight.Id = 11;
            this.barButtonItemMultipleElementAlignRight.Name = "barButtonItemMultipleElementAlignRight";
            this.barButtonItemMultipleElementAlignRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMultipleElementAlignRight_ItemClick);
            // 
            // barButtonItemMultipleElementAlignTop
            // 
            this.barButtonItemMultipleElementAlignTop.Caption = "Align Top";
            this.barButtonItemMultipleElementAlignTop.Glyph = global::ValsaRio.Properties.Resources.AlignTop_16;
            this.barButtonItemMultipleElementAlignTop.Id = 12;
            this.barButtonItemMultipleElementAlignTop.Name = "barButtonItemMultipleElementAlignTop";
            this.barButtonItemMultipleElementAlignTop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMultipleElementAlignTop_ItemClick);
            // 
            // barButtonItemMultipleElementAlignBottom
            // 
            this.barButtonItemMultipleElementAlignBottom.Caption = "Align Bottom";
            this.barButtonItemMultipleElementAlignBottom.Glyph = global::ValsaRio.Properties.Resources.AlignBottom_16;
            this.barButtonItemMultipleElementAlignBottom.Id = 13;
            this.barButtonItemMultipleElementAlignBottom.Name = "barButtonItemMultipleElementAlignBottom";
            this.barButtonItemMultipleElementAlignBottom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMultipleElementAlignBottom_ItemClick);
            // 
            // barButtonItemMultipleElementAlignHorzCenter
            // 
            this.barButtonItemMultipleElementAlignHorzCenter.Caption = "Align Horz Center";
            this.barButtonItemMultipleElementAlignHorzCenter.Glyph = global::ValsaRio.Properties.Resources.AlignHorzCenter_16;
            this.barButtonItemMultipleElementAlignHorzCenter.Id = 14;
            this.barButtonItemMultipleElementAlignHorzCenter.Name = "barButtonItemMultipleElementAlignHorzCenter";
            this.barButtonItemMultipleElementAlignHorzCenter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMultipleElementAlignHorzCenter_ItemClick);
            // 
            // barButtonItemMultipleElementAlignVertCenter
            // 
            this.barButtonItemMultipleElementAlignVertCenter.Caption = "Align Vert Center";
            this.barButtonItemMultipleElementAlignVertCenter.Glyph = global::ValsaRio.Properties.Resources.AlignVertCenter_16;
            this.barButtonItemMultipleElementAlignVertCenter.Id = 15;
            this.barButtonItemMultipleElementAlignVertCenter.Name = "barButtonItemMultipleElementAlignVertCenter";
            this.barButtonItemMultipleElementAlignVertCenter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMultipleElementAlignVertCenter_ItemClick);
            // 
            // barButtonItemMultipleElementAlignCenter
            // 
            this.barButtonItemMultipleElementAlignCenter.Caption = "Align Center";
            this.barButtonItemMultipleElementAlignCenter.Glyph = global::ValsaRio.Properties.Resources.AlignCenter_16;
            this.barButtonItemMultipleElementAlignCenter.Id = 16;
            this.barButtonItemMultipleElementAlignCenter.Name = "barButtonItemMultipleElementAlignCenter";
            this.barButtonItemMultipleElementAlignCenter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMultipleElementAlignCenter_ItemClick);
            // 
            // barButtonItemMultipleElementSameHeight
            // 
            this.barButtonItemMultipleElementSameHeight.Caption = "Same Height";
            this.barButtonItemMultipleElementSameHeight.Glyph = global::ValsaRio.Properties.Resources.SameHeight_16;
            this.barButtonItemMultipleElementSameHeight.Id = 17;
            this.barButtonItemMultipleElementSameHeight.Name = "barButtonItemMultipleElementSameHeight";
            this.barButtonItemMultipleElementSameHeight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMultipleElementSameHeight_ItemClick);
            // 
            // MultipleElementSameWidth
            // 
            this.MultipleElementSameWidth.Caption = "Same Width";
            this.MultipleElementSameWidth.Glyph = global::ValsaRio.Properties.Resources.SameWidth_16;
            this.MultipleElementSameWidth.Id = 18;
            this.MultipleElementSameWidth.Name = "MultipleElementSameWidth";
            this.MultipleElementSameWidth.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MultipleElementSameWidth_ItemClick);
            // 
            // MultipleElementSameBoth
            // 
            this.MultipleElementSameBoth.Caption = "Same Both";
            this.MultipleElementSameBoth.Glyph = global::ValsaRio.Properties.Resources.SameBoth_16;
            this.MultipleElementSameBoth.Id = 19;
            this.MultipleElementSameBoth.Name = "MultipleElementSameBoth";
            this.MultipleElementSameBoth.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MultipleElementSameBoth_ItemClick);
            // 
            // MultipleElementSpaceEvenlyDown
            // 
            this.MultipleElementSpaceEvenlyDown.Caption = "Space Evenly Down";
            this.MultipleElementSpaceEvenlyDown.Glyph = global::ValsaRio.Properties.Resources.SpaceEvenlyDown_16;
            this.MultipleElementSpaceEvenlyDown.Id = 20;
            this.MultipleElementSpaceEvenlyDown.Name = "MultipleElementSpaceEvenlyDown";
            this.MultipleElementSpaceEvenlyDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MultipleElementSpaceEvenlyDown_ItemClick);
            // 
            // MultipleElementSpaceEvenlyAcross
            // 
            this.MultipleElementSpaceEvenlyAcross.Caption = "Space Evenly Across";
            this.MultipleElementSpaceEvenlyAcross.Glyph = global::ValsaRio.Properties.Resources.SpaceEvenlyAcross_16;
            this.MultipleElementSpaceEvenlyAcross.Id = 21;
            this.MultipleElementSpaceEvenlyAcross.Name = "MultipleElementSpaceEvenlyAcross";
            this.MultipleElementSpaceEvenlyAcross.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MultipleElementSpaceEvenlyAcross_ItemClick);
            // 
            // MultipleElementCut
            // 
            this.MultipleElementCut.Caption = "Cut";
            this.MultipleElementCut.Glyph = global::ValsaRio.Properties.Resources.Cut_16;
            this.MultipleElementCut.Id = 22;
            this.MultipleElementCut.Name = "MultipleElementCut";
            this.MultipleElementCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MultipleElementCut_ItemClick);
            // 
            // MultipleElementCopy
            // 
            this.MultipleElementCopy.Caption = "Copy";
            this.MultipleElementCopy.Glyph = global::ValsaRio.Properties.Resources.Copy_16;
            this.MultipleElementCopy.Id = 23;
            this.MultipleElementCopy.Name = "MultipleElementCopy";
            this.MultipleElementCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MultipleElementCopy_ItemClick);
            // 
            // MultipleElementRemove
            // 
            this.MultipleElementRemove.Caption = "Remove";
            this.MultipleElementRemove.Glyph = global::ValsaRio.Properties.Resources.Delete_16;
            this.MultipleElementRemove.Id = 24;
            this.MultipleElementRemove.Name = "MultipleElementRemove";
            this.MultipleElementRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MultipleElementRemove_ItemClick);
            // 
            // barCheckItemNoElementLock
            // 
            this.barCheckItemNoElementLock.Caption = "Lock Elements";
            this.barCheckItemNoElementLock.Glyph = global::ValsaRio.Properties.Resources.Lock_16;
            this.barCheckItemNoElementLock.Id = 25;
            this.barCheckItemNoElementLock.Name = "barCheckItemNoElementLock";
            this.barCheckItemNoElementLock.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemNoElementLock_CheckedChanged);
            // 
            // barButtonItemSingleElementBringToFront
            // 
            this.barButtonItemSingleElementBringToFront.Caption = "Bring to Front";
            this.barButtonItemSingleElementBringToFront.Glyph = global::ValsaRio.Properties.Resources.shape_move_front;
            this.barButtonItemSingleElementBringToFront.Id = 27;
            this.barButtonItemSingleElementBringToFront.Name = "barButtonItemSingleElementBringToFront";
            this.barButtonItemSingleElementBringToFront.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSingleElementBringToFront_ItemClick);
            // 
            // barButtonItemSingleElementBringForwards
            // 
            this.barButtonItemSingleElementBringForwards.Caption = "Bring Forwards";
            this.barButtonItemSingleElementBringForwards.Glyph = global::ValsaRio.Properties.Resources.shape_move_forwards;
            this.barButtonItemSingleElementBringForwards.Id = 28;
            this.barButtonItemSingleElementBringForwards.Name = "barButtonItemSingleElementBringForwards";
            this.barButtonItemSingleElementBringForwards.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSingleElementBringForwards_ItemClick);
            // 
            // barButtonItemSingleElementSendBackwards
            // 
            this.barButtonItemSingleElementSendBackwards.Caption = "Send Backwards";
            this.barButtonItemSingleElementSendBackwards.Glyph = global::ValsaRio.Properties.Resources.shape_move_backwards;
            this.barButtonItemSingleElementSendBackwards.Id = 29;
            this.barButtonItemSingleElementSendBackwards.Name = "barButtonItemSingleElementSendBackwards";
            this.barButtonItemSingleElementSendBackwards.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSingleElementSendBackwards_ItemClick);
            // 
            // barButtonItemSingleElementSendToBack
            // 
            this.barButtonItemSingleElementSendToBack.Caption = "Send to Back";
            this.barButtonItemSingleElementSendToBack.Glyph = global::ValsaRio.Properties.Resources.shape_move_back;
            this.barButtonItemSingleElementSendToBack.Id = 30;
            this.barButtonItemSingleElementSendToBack.Name = "barButtonItemSingleElementSendToBack";
            this.barButtonItemSingleElementSendToBack.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSingleElementSendToBack_ItemClick);
            // 
            // barButtonItemSingleElementFlowLayout
            // 
            this.barButtonItemSingleElementFlowLayout.Caption = "Flow to Layouts";
            this.barButtonItemSingleElementFlowLayout.Glyph = global::ValsaRio.Properties.Resources.FlowLayout_16;
            this.barButtonItemSingleElementFlowLayout.Id = 31;
            this.barButtonItemSingleElementFlowLayout.Name = "barButtonItemSingleElementFlowLayout";
            this.barButtonItemSingleElementFlowLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSingleElementFlowLayout_ItemClick);
            // 
            // MultipleElementFlowPrompts
            // 
            this.MultipleElementFlowPrompts.Caption = "Flow to Prompts";
            this.MultipleElementFlowPrompts.Glyph = global::ValsaRio.Properties.Resources.FlowPosition_16;
            this.MultipleElementFlowPrompts.Id = 32;
            this.MultipleElementFlowPrompts.Name = "MultipleElementFlowPrompts";
            this.MultipleElementFlowPrompts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MultipleElementFlowPrompts_ItemClick);
            // 
            // MultipleElementFlowLayouts
            // 
            this.MultipleElementFlowLayouts.Caption = "Flow to Layouts";
            this.MultipleElementFlowLayouts.Glyph = global::ValsaRio.Properties.Resources.FlowLayout_16;
            this.MultipleElementFlowLayouts.Id = 33;
            this.MultipleElementFlowLayouts.Name = "MultipleElementFlowLayouts";
            this.MultipleElementFlowLayouts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MultipleElementFlowLayouts_ItemClick);
            // 
            // barSubItemCopyStyleFrom
            // 
            this.barSubItemCopyStyleFrom.Caption = "Copy Style From";
            this.barSubItemCopyStyleFrom.Glyph = global::ValsaRio.Properties.Resources.CopyStyle_16;
            this.barSubItemCopyStyleFrom.Id = 35;
            this.barSubItemCopyStyleFrom.Name = "barSubItemCopyStyleFrom";
            // 
            // popupMenuNoElement
            // 
            this.popupMenuNoElement.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNoElementPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemNoElementLock)});
            this.popupMenuNoElement.Manager = this.barManager;
            this.popupMenuNoElement.Name = "popupMenuNoElement";
            this.popupMenuNoElement.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuNoElement_BeforePopup);
            // 
            // popupMenuSingleElement
            // 
            this.popupMenuSingleElement.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSingleElementCut),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSingleElementCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSingleElementRemove, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSingleElementCenterHorz, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSingleElementCenterVert),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSingleElementBringToFront, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSingleElementBringForwards),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSingleElementSendBackwards),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSingleElementSendToBack),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSingleElementFlowPosition, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSingleElementFlowLayout),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemCopyStyleFrom, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSingleElementRenameElement, true)});
            this.popupMenuSingleElement.Manager = this.barManager;
            this.popupMenuSingleElement.Name = "popupMenuSingleElement";
            this.popupMenuSingleElement.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSingleElement_BeforePopup);
            this.popupMenuSingleElement.CloseUp += new System.EventHandler(this.popupMenuSingleElement_CloseUp);
            // 
            // popupMenuMultipleElement
            // 
            this.popupMenuMultipleElement.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemMultipleElementAlignLeft),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemMultipleElementAlignRight),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemMultipleElementAlignTop),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemMultipleElementAlignBottom),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemMultipleElementAlignHorzCenter),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemMultipleElementAlignVertCenter),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemMultipleElementAlignCenter),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemMultipleElementSameHeight, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.MultipleElementSameWidth),
            new DevExpress.XtraBars.LinkPersistInfo(this.MultipleElementSameBoth),
            new DevExpress.XtraBars.LinkPersistInfo(this.MultipleElementSpaceEvenlyDown, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.MultipleElementSpaceEvenlyAcross),
            new DevExpress.XtraBars.LinkPersistInfo(this.MultipleElementFlowPrompts, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.MultipleElementFlowLayouts),
            new DevExpress.XtraBars.LinkPersistInfo(this.MultipleElementCut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.MultipleElementCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.MultipleElementRemove, true)});
            this.popupMenuMultipleElement.Manager = this.barManager;
            this.popupMenuMultipleElement.Name = "popupMenuMultipleElement";
            this.popupMenuMultipleElement.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuMultipleElement_BeforePopup);
            // 
            // ucPromptLayoutDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            // Double buffering makes the layered painting appear at once rather than one layer at
            // a time.
            this.DoubleBuffered = true;
            this.Name = "ucPromptLayoutDisplay";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucPromptLayoutDisplay_Paint);
            this.Enter += new System.EventHandler(this.ucPromptLayoutDisplay_Enter);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ucPromptLayoutDisplay_KeyPress);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ucPromptLayoutDisplay_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ucPromptLayoutDisplay_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ucPromptLayoutDisplay_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ucPromptLayoutDisplay_MouseUp);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ucPromptLayoutDisplay_PreviewKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuNoElement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSingleElement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuMultipleElement)).EndInit();
            this.ResumeLayout(false);

        }

		private System.ComponentModel.IContainer components;
        private BarManager barManager;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarButtonItem barButtonItemNoElementPaste;
		private PopupMenu popupMenuNoElement;
		private PopupMenu popupMenuSingleElement;
		private PopupMenu popupMenuMultipleElement;
		private BarButtonItem barButtonItemSingleElementCut;
		private BarButtonItem barButtonItemSingleElementCopy;
		private BarButtonItem barButtonItemSingleElementRemove;
		private BarButtonItem barButtonItemSingleElementCenterHorz;
		private BarButtonItem barButtonItemSingleElementCenterVert;
		private BarButtonItem barButtonItemSingleElementFlowPosition;
		private BarButtonItem barButtonItemSingleElementRenameElement;
		private BarButtonItem barButtonItemMultipleElementAlignLeft;
		private BarButtonItem barButtonItemMultipleElementAlignRight;
		private BarButtonItem barButtonItemMultipleElementAlignTop;
		private BarButtonItem barButtonItemMultipleElementAlignBottom;
		private BarButtonItem barButtonItemMultipleElementAlignHorzCenter;
		private BarButtonItem barButtonItemMultipleElementAlignVertCenter;
		private BarButtonItem barButtonItemMultipleElementAlignCenter;
		private BarButtonItem barButtonItemMultipleElementSameHeight;
		private BarButtonItem MultipleElementSameWidth;
		private BarButtonItem MultipleElementSameBoth;
		private BarButtonItem MultipleElementSpaceEvenlyDown;
		private BarButtonItem MultipleElementSpaceEvenlyAcross;
		private BarButtonItem MultipleElementCut;
		private BarButtonItem MultipleElementCopy;
		private BarButtonItem MultipleElementRemove;
		private BarCheckItem barCheckItemNoElementLock;
		private BarButtonItem barButtonItemSingleElementBringToFront;
		private BarButtonItem barButtonItemSingleElementBringForwards;
		private BarButtonItem barButtonItemSingleElementSendBackwards;
		private BarButtonItem barButtonItemSingleElementSendToBack;
		private BarButtonItem barButtonItemSingleElementFlowLayout;
		private BarButtonItem MultipleElementFlowPrompts;
		private BarButtonItem MultipleElementFlowLayouts;
		private BarSubItem barSubItemCopyStyleFrom;
	}
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using System.ComponentModel;

using EvneNex.Prompts;
using EvneNex.PromptLayout;
using EvneNex.Archiver;

using NorsaTec;
using NorsaTec.ITHardwareBase;

namespace EvneNex.Elements
{
	/// <summary>
	/// Type of element where left, top, width, and height will be restricted by the prompt layout
	/// dimensions.  This will also restrict the display and evaluation of the element.
	/// Down the line it might also restrict dragging the element (for design purposes) so it fits
	/// within the prompt.
	/// </summary>

	public class ITElement
	{
		/// <summary>
		/// These numbers are persisted as ints and read back through ClassFactory, so existing
		/// values must never be renumbered.
		/// </summary>
		public enum ElementTypes
		{
			Text = 1,
			Image = 2,
			Media = 3,
			TextList = 4,
			Shape = 5,
			Timer = 6,
			StatusIndicator = 7,
			Numberpad = 8,					// Pure vb virtual number pad
			Subprompt = 9,
            BackgroundTask = 10,
            Popup = 11,
            TextBox = 101,
			CheckBox = 102,
			RadioButton = 103,
			ActionButton = 104,
			MultiList = 105,
			ComboBox = 106,
			Grid = 107,
			ListBox = 108,
			DigitalInk = 109,
			ImageCapture = 110,
			AudioCapture = 111,
			MonthCalendar = 112,
			DateTimePicker = 113,
			GPSLocation = 114,
			Listview = 115,
			Gridview = 116,
			SaveOnly = 117,
			/// <summary>
			/// This value is only created through ClassFactory. It is never expected inside files
			/// loaded on the device.
			/// </summary>
			RadioButtonItem = 999,			// PC Prompt design makes copy of radio button inside to handle issues - Only available in PC design
		}

		/// <summary>
		/// Element alignment options.  Children of each other are ultimately independent, but math based on 
		/// the parent's alignment to determine child's alignment.
		/// </summary>

		public enum ElementAlignment
		{
			[DescriptionAttribute("Upper Left")]
			UpperLeft = 0,
			[DescriptionAttribute("Upper Center")]
			UpperCenter = 1,
			[DescriptionAttribute("Upper Right")]
			UpperRight = 2,
			[DescriptionAttribute("Middle Left")]		// [Default]
			MiddleLeft = 3,
			[DescriptionAttribute("Center")]
			Center = 4,
			[DescriptionAttribute("Middle Right")]
			MiddleRight = 5,
			[DescriptionAttribute("Lower Left")]
			LowerLeft = 6,
			[DescriptionAttribute("Lower Center")]
			LowerCenter = 7,
			[DescriptionAttribute("Lower Right")]
			LowerRight = 8,
		};

		/// <summary>
		/// Positions to tell where an element should be aligned when the parent(prompt)
		/// changes size.
		/// </summary>

		internal enum Positions
		{
			None,
			Left,
			Top,
			Right,
			Bottom
		}

		/// <summary>
		/// Element common properties
		/// </summary>
		protected const string Element_ElementType = "ElementType";

		/// <summary>
		/// This is set once by the constructor. It selects the concrete class, both when saving and
		/// when cloning.
		/// </summary>
		protected ElementTypes _ElementType;
		public ElementTypes ElementType { get { return _ElementType; } }

		protected int _ElementImageIndex;
		public int ElementImageIndex { get { return _ElementImageIndex; } }

		public ITPropertyReadOnly<string> ElementName;
		public ITPropertyType<string> ElementValue;
		public ITPropertyType<bool> ElementHidden;
		public ITPropertyType<bool> ElementDisabled;

		public ITPropertyType<bool> OSDefaultStyle;

		public ITPropertyType<Color> BackgroundColor;
		public ITPropertyType<Color> ForegroundColor;

		public ITPropertyType<Color> DisabledBackgroundColor;
		public ITPropertyType<Color> DisabledForegroundColor;

		public ITPropertyType<string> ClickedEvent;
		public ITPropertyType<string> DoubleClickedEvent;

		public ITPropertyType<string> GetFocusEvent;
		public ITPropertyType<string> LoseFocusEvent;

		public ITPropertyType<string> LayoutChangedEvent;

		public ITElementLayoutList listElementLayouts;
		public ITPropertyType<bool> TabStop;

		protected ITPrompt _Parent;
		public ITPrompt Parent { get { return _Parent; } }

		/// <summary>
		/// Keys are looked up in lower case by SetElementProperty and GetElementProperty, so
		/// entries must be added with lower-case names.
		/// </summary>
		protected Dictionary<string, SetPropertyDelegate> _dicSetProperty = new Dictionary<string, SetPropertyDelegate>();
		protected Dictionary<string, GetPropertyDelegate> _dicGetProperty = new Dictionary<string, GetPropertyDelegate>();

		/// <summary>
		/// The property names this element exposes to scripts.
		/// </summary>
		protected List<string> _listProperties = new List<string>();

		/// <summary>
		/// This is not part of the save list, so it is never persisted. It exists only at run time.
		/// </summary>
		public ITPropertyType<string> ElementLookup = new ITPropertyType<string>("ElementLookup", "", null);
		
		internal const string ElementNode = "Element";

		internal ElementRendererBase ElementRenderer;

		internal object Control;
		protected bool _bCanAcceptFocus = false;
		protected bool _bHasActivated = false;

		/// <summary>
		/// Layout we determined for this prompt
		/// </summary>

		protected ITElementLayout _CurrentLayout;
		public ITElementLayout CurrentLayout { get { return _CurrentLayout; } }

		/// <summary>
		/// Class level scale factor - for scaling per target device sizes.  Filling run-time sizes.
		/// </summary>

		protected ScaleFactor _CurrentScaleFactor;
		public ScaleFactor CurrentScaleFactor { get { return _CurrentScaleFactor; } }

		/// <summary>
		/// These hold a value handed over by RestoreCurrentValue until a subclass applies it.
		/// </summary>
		internal bool bRestoreCurrentValue = false;
		internal string strRestoreCurrentValue = "";

		public bool Resizable = true;
		public bool VisibleInDesigner = true;

		/// <summary>
		/// InitializeMembers is virtual and runs inside the base constructor. Overrides run before
		/// the subclass's own field initializers and constructor body.
		/// </summary>
		internal ITElement(ElementTypes eType, ITPrompt prParent)
		{
			_ElementType = eType;
			_Parent = prParent;
			InitializeMembers();
		}

		/// <summary>
		/// The factory builds the right subclass, then that subclass's CopyElementData copies the
		/// values. Returns null if the type has no class in ClassFactory. The call on newElement
		/// would then throw.
		/// </summary>
		public virtual ITElement CloneElement(ITPrompt NewPrompt)
		{
			ITElement newElement = ClassFactory(this.ElementType, NewPrompt);
			newElement.CopyElementData(this);
			return newElement;
		}

		/// <summary>
		/// ElementName is not copied, so the clone keeps its default name. ElementLookup is not
		/// copied either. Layouts are copied into the list created by InitializeMembers, which is
		/// reparented to this element.
		/// </summary>
		protected virtual void CopyElementData(ITElement old)
		{
			this.ElementValue = new ITPropertyType<string>(old.ElementValue, this);
			this.ElementHidden = new ITPropertyType<bool>(old.ElementHidden, this);
			this.ElementDisabled = new ITPropertyType<bool>(old.ElementDisabled, this);
			this.ClickedEvent = new ITPropertyType<string>(old.ClickedEvent, this);
			this.DoubleClickedEvent = new ITPropertyType<string>(old.DoubleClickedEvent, this);
			this.GetFocusEvent = new ITPropertyType<string>(old.GetFocusEvent, this);
			this.LoseFocusEvent = new ITPropertyType<string>(old.LoseFocusEvent, this);
			this.LayoutChangedEvent = new ITPropertyType<string>(old.LayoutChangedEvent, this);
			this.TabStop = new ITPropertyType<bool>(old.TabStop, this);
			this.OSDefaultStyle = new ITPropertyType<bool>(old.OSDefaultStyle, this);
			this.BackgroundColor = new ITPropertyType<Color>(old.BackgroundColor, this);
			this.ForegroundColor = new ITPropertyType<Color>(old.ForegroundColor, this);
			this.DisabledBackgroundColor = new ITPropertyType<Color>(old.DisabledBackgroundColor, this);
			this.DisabledForegroundColor = new ITPropertyType<Color>(old.DisabledForegroundColor, this);
			this.listElementLayouts.CopyElements(old.listElementLayouts, this);
		}

		/// <summary>
		/// The order of entries here sets the order properties are written. Load matches by name,
		/// so reading tolerates any order.
		/// </summary>
		protected ITPropertySaveLoadList listSaveLoadProperties = new ITPropertySaveLoadList();

		/// <summary>
		/// Can be dynamically added depending on whether it needs to
		/// save/load it.. for instance, with the database, these properties
		/// could be data binded - since the db properties only exist inside text boxes,
		/// the testbox saves/loads those properties.
		/// </summary>

		protected virtual void AddPropertiesToSaveList()
		{
			// Cleared first so repeated calls do not add duplicates.
			this.listSaveLoadProperties.Clear();

			// Common element properties
			this.listSaveLoadProperties.Add(this.ElementName);
			this.listSaveLoadProperties.Add(this.ElementValue);
			this.listSaveLoadProperties.Add(this.ElementHidden);
			this.listSaveLoadProperties.Add(this.ElementDisabled);
			this.listSaveLoadProperties.Add(this.ClickedEvent);
			this.listSaveLoadProperties.Add(this.DoubleClickedEvent);
			this.listSaveLoadProperties.Add(this.GetFocusEvent);
			this.listSaveLoadProperties.Add(this.LoseFocusEvent);
			this.listSaveLoadProperties.Add(this.LayoutChangedEvent);
			this.listSaveLoadProperties.Add(this.TabStop);
			this.listSaveLoadProperties.Add(this.OSDefaultStyle);
			this.listSaveLoadProperties.Add(this.BackgroundColor);
			this.listSaveLoadProperties.Add(this.ForegroundColor);
			this.listSaveLoadProperties.Add(this.DisabledBackgroundColor);
			this.listSaveLoadProperties.Add(this.DisabledForegroundColor);
		}

		protected virtual void InitializeMembers()
		{
			// This guard lets a subclass call InitializeMembers again without replacing properties
			// already built or loaded.
			if (this.ElementName == null)
			{
				this.ElementName = new ITPropertyReadOnly<string>("ElementName", "Element1", this);
				this.ElementValue = new ITPropertyType<string>("ElementValue", "", this);
				this.ElementHidden = new ITPropertyType<bool>("Hidden", false, this);
				this.ElementDisabled = new ITPropertyType<bool>("Disabled", false, this);
				this.ClickedEvent = new ITPropertyType<string>("ClickedEvent", "", this);
				this.DoubleClickedEvent = new ITPropertyType<string>("DoubleClickedEvent", "", this);
				this.GetFocusEvent = new ITPropertyType<string>("GetFocusEvent", "", this);
				this.LoseFocusEvent = new ITPropertyType<string>("LoseFocusEvent", "", this);
				this.LayoutChangedEvent = new ITPropertyType<string>("LayoutChangedEvent", "", this);
				// TabStop defaults to true, so elements take part in tabbing unless saved
				// otherwise.
				this.TabStop = new ITPropertyType<bool>("TabStop", true, this);
				this.OSDefaultStyle = new ITPropertyType<bool>("OSDefaultStyle", false, this);
				this.BackgroundColor = new ITPropertyType<Color>("BackgroundColor", Color.White, this);
				this.ForegroundColor = new ITPropertyType<Color>("ForegroundColor", Color.Black, this);
				this.DisabledBackgroundColor = new ITPropertyType<Color>("DisabledBackgroundColor", Color.White, this);
				this.DisabledForegroundColor = new ITPropertyType<Color>("DisabledForegroundColor", Color.Gray, this);
				this.listElementLayouts = new ITElementLayoutList(this);
			}
		}

		/// <summary>
		/// Returns null when the first node is not ElementType, when the type has no class, or when
		/// anything throws. The exception is logged, not rethrown.
		/// </summary>
		internal static ITElement CreateAndLoad(ArchiverLoad load, ITPrompt pParent)
		{
			ITElement retElement = null;

			try
			{
				// First task is to determine the type so we can create the proper
				// class object...  we know ElementType will be first in the list.
				// We grab it as an int directly to avoid having to create a class
				// object.

				string strElement = load.GetNextElement(true);
				// ElementType must be the first node. Any other first node yields no element and
				// the rest of this sub-archive is not read.
				if (strElement == Element_ElementType)
				{
					// Create some basic stuff here (not the same as our regular properties)

					ITPropertyType<int> pElementType = new ITPropertyType<int>(Element_ElementType, 0, null);
					pElementType.LoadProperty(load);

					// Construct the element - Create the right object type.

					retElement = ITElement.ClassFactory((ITElement.ElementTypes)pElementType.DesignValue, pParent);

					if (retElement != null)
					{
						// Loads the element data
						retElement.Load(load);
					}
				}
			}
			catch(Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return retElement;
		}

		/// <summary>
		/// Reads nodes until an empty name is returned. Known properties load in place. Unknown
		/// nodes are opened as a sub-archive and handled as a layout list, a subclass special
		/// object, or skipped.
		/// </summary>
		internal bool Load(ArchiverLoad load)
		{
			bool bRetVal = false;
			string strElementNode = null;

			try
			{
				// These elements define the element type - shared by all element types

				// Insert actual found properties first, when we round back around we'll
				// get nothing..  So the order all elements save themselves must be 
				// exactly the same (FIFO queue right?) Yes, I believe we use List
				// so it should always be FIFO.

				do
				{
					strElementNode = load.GetNextElement(true);
					// An empty node name marks the end of this element's data.
					if (strElementNode.Length > 0)
					{
						ITProperty pProp = this.listSaveLoadProperties.GetPropertyByName(strElementNode);
						if (pProp != null)
						{
							// Load it into this specific property type
							pProp.LoadProperty(load);
						}
						else
						{
							// A nested node is opened as its own archive, so skipping or failing
							// inside it does not lose position in the outer archive.
							ArchiverLoad loadNext = load.CreateFromElement();
							if (loadNext != null)
							{
								if (strElementNode ==
									this.listElementLayouts.sLayoutListNode)
								{
									bRetVal = this.listElementLayouts.Load(loadNext, this);
								}
								else
								{
									if (!LoadSpecialObject(loadNext, strElementNode))
									{
										// Just ignore it... it may not be implemented (OR it needs implemented!)
										loadNext.Skip();	// Prob not needed... but let's play purdy
									}
								}
								// The nested archive is closed whether it was loaded or skipped.
								loadNext.CloseArchive();
							}
						}
					}
				} while(strElementNode.Length > 0);

				// Reaching here means the loop finished without throwing. The result does not
				// depend on what the layout list load returned.
				bRetVal = true;
			}
			catch(Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return bRetVal;
		}

		/// <summary>
		/// Return true when the node was consumed. On false the caller skips it.
		/// </summary>
		internal virtual bool LoadSpecialObject(ArchiverLoad load, string strNode)
		{
			// Nothing here... just a overloadable for classes that have special needs.
			return false;
		}

		/// <summary>
		/// Always returns a list. It is empty if the archive will not open, the root node does not
		/// match, or the first read throws. Elements loaded before a failure are kept.
		/// </summary>
		public static List<ITElement> LoadFromStream(System.IO.Stream str, string strRootNode, 
		                  ITPrompt pParentPrompt, ITPromptLayoutList listOriginalPromptLayouts)
		{
			List<ITElement> listItems = new List<ITElement>();

			try
			{
				ArchiverLoad inArchive = new ArchiverLoad();
				if (inArchive.OpenArchive(str))
				{
					string strNode = "";

					strNode = inArchive.GetNextElement(true);
					// Only a stream whose first node equals strRootNode is read.
					if (strNode == strRootNode)
					{
						// Cycle through the stream and create each of our data types into the list
						// Hint to ourselves in the primary roots as to what type it is.. will prevent
						// having to evaluate each type.

						do
						{
							strNode = inArchive.GetNextElement(true);
							if (strNode.Length > 0)
							{
								/// Load master element list
								if (strNode == ElementNode)
								{
									ArchiverLoad sLoad = inArchive.CreateFromElement();
									// Elements whose type could not be created are left out of the
									// list without notice.
									ITElement pNewElement = CreateAndLoad(sLoad, pParentPrompt);
									if (pNewElement != null)
									{
										listItems.Add(pNewElement);
									}
									sLoad.CloseArchive();
								}
									// Load prompt layouts which effects dimensions of elements
								else if (strNode == listOriginalPromptLayouts.sLayoutListNode)
								{
									ArchiverLoad sLoad = inArchive.CreateFromElement();
									listOriginalPromptLayouts.Load(sLoad, pParentPrompt);
									sLoad.CloseArchive();
								}
							}
						} while(strNode.Length > 0);
					}
				}
			}
			catch(Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return listItems;
		}
		#region Enumerate Elements (for dynamic data binding, etc.)

		/// <summary>
		/// The base element is its own container. Compound elements override these enumeration
		/// methods.
		/// </summary>
		internal virtual ITElement ContainerElement()
		{
			return this;
		}

		public virtual IEnumerator GetEnumerator()
		{
			return null;
		}

		// An enumeration method may be overriden...  to handle sub elements of a check box, textbox
		// or multi-list.  In this case, you simply return true until the element being passed
		// in is equal to what is inside the class.

		public virtual bool GetNextContainedElement(ref IEnumerator eEnumerator, ref ITElement element)
		{
			// If the element is null, make it equal to this element and return true - simply telling
			// it this element isn't enumerated and we don't have to return false.  This allows for 
			// the override to handle things such as enumerating the contents of a textbox.

			bool bNext = false;
			if (element == null)
			{
				element = this;
				bNext = true;
			}

			return bNext;
		}

		public virtual ITElement GetFirstContainedElement()
		{
			return this;
		}

		public virtual ITElement GetFocusedContainedElement()
		{
			return this;
		}

		internal virtual void UpdateContainer()
		{
		}
		
		public virtual List<string> GetContainedElementNames()
		{
			return null;
		}

		public virtual List<string> GetFieldNames()
		{
			return null;
		}

		public virtual ITElement GetContainedElementByName(string ElementName)
		{
			return null;
		}

		#endregion Enumerate Elements

		/// <summary>
		/// Types with no case (Media, Numberpad, MultiList, Grid, AudioCapture, or unknown ints)
		/// return null. Callers must check for null.
		/// </summary>
		public static ITElement ClassFactory(ElementTypes eType, ITPrompt prParent)
		{
			ITElement pElementResult = null;

			switch(eType)
			{
				case ElementTypes.TextBox:
				{
					pElementResult = new ITInputText(eType, prParent);
					break;
				}
				case ElementTypes.CheckBox:
				{
					pElementResult = new ITInputCheckbox(eType, prParent);
					break;
				}
				case ElementTypes.RadioButton:
				{
					pElementResult = new ITInputRadiobutton(eType, prParent);
					break;
				}
				case ElementTypes.RadioButtonItem:
				{
					pElementResult = new ITInputRadiobuttonItem(eType, prParent);
					break;
				}
				case ElementTypes.ActionButton:
				{
					pElementResult = new ITInputButton(eType, prParent);
					break;
				}
				case ElementTypes.Text:
				{
					pElementResult = new ITStaticText(eType, prParent);
					break;
				}
				case ElementTypes.Image:
				{
					pElementResult = new ITStaticImage(eType, prParent);
					break;
				}
				case ElementTypes.Media:
				{
					break;
				}
				case ElementTypes.Numberpad:
				{
					break;
				}
				case ElementTypes.TextList:
				{
					pElementResult = new ITStaticTextlist(eType, prParent);
					break;
				}
				case ElementTypes.Shape:
				{
					pElementResult = new ITStaticShape(eType, prParent);
					break;
				}
				case ElementTypes.Timer:
				{
					pElementResult = new ITStaticTimer(eType, prParent);
					break;
				}
				case ElementTypes.StatusIndicator:
				{
					pElementResult = new ITStaticStatus(eType, prParent);
					break;
				}
				case ElementTypes.Subprompt:
				{
					pElementResult = new ITStaticSubprompt(eType, prParent);
					break;
				}
				case ElementTypes.MultiList:
				{
					break;
				}
				case ElementTypes.ComboBox:
				{
					pElementResult = new ITInputCombobox(eType, prParent);
					break;
				}
				case ElementTypes.Grid:
				{
					break;
				}
				case ElementTypes.ListBox:
				{
					pElementResult = new ITInputListbox(eType, prParent);
					break;
				}
				case ElementTypes.DigitalInk:
				{
					pElementResult = new ITInputDigitalInk(eType, prParent);
					break;
				}
				case ElementTypes.ImageCapture:
				{
					pElementResult = new ITInputImageCapture(eType, prParent);
					break;
				}
				case ElementTypes.AudioCapture:
				{
					break;
				}
				case ElementTypes.MonthCalendar:
				{
					pElementResult = new ITInputCalendar(eType, prParent);
					break;
				}
				case ElementTypes.DateTimePicker:
				{
					pElementResult = new ITInputDateTimePicker(eType, prParent);
					break;
				}
				case ElementTypes.GPSLocation:
				{
					pElementResult = new ITInputGPS(eType, prParent);
					break;
				}
				case ElementTypes.Listview:
				{
					pElementResult = new ITInputListview(eType, prParent);
					break;
				}
				case ElementTypes.Gridview:
				{
					pElementResult = new ITInputGridview(eType, prParent);
					break;
				}
				case ElementTypes.SaveOnly:
				{
					pElementResult = new ITInputSaveonly(eType, prParent);
					break;
				}

				case ElementTypes.BackgroundTask:
				{
					pElementResult = new ITStaticBackground(eType, prParent);
					break;
				}

                case ElementTypes.Popup:
                {
                    pElementResult = new ITStaticPopup(eType, prParent);
                    break;
                }
			}

			return pElementResult;
		}

		internal bool CanAcceptFocus
		{
			get
			{
				return this._bCanAcceptFocus;
			}
		}

		protected virtual void CreatePropertyDispatch()
		{
		}

		/// <summary>
		/// Hidden and Disabled are evaluated before SetAcceptFocus, which reads their running
		/// values. Keep this order.
		/// </summary>
		internal virtual void Activate()
		{
			// Define client color scheme for this layout... (evaluate property)
			BackgroundColor.EvaluateProperty(this._Parent.Program, this._Parent);
			ForegroundColor.EvaluateProperty(this._Parent.Program, this._Parent);
			DisabledBackgroundColor.EvaluateProperty(this._Parent.Program, this._Parent);
			DisabledForegroundColor.EvaluateProperty(this._Parent.Program, this._Parent);
			ElementHidden.EvaluateProperty(this._Parent.Program, this._Parent);
			ElementDisabled.EvaluateProperty(this._Parent.Program, this._Parent);
			TabStop.EvaluateProperty(this._Parent.Program, this._Parent);

			SetAcceptFocus();
		}

		/// <summary>
		/// The activated flag is cleared, so the next activation treats the element as new.
		/// </summary>
		public virtual void DestroyControl()
		{
			ITHardwareBase.GlobalHardware.DestroyControl(this.Control);
			this.Control = null;
			_bHasActivated = false;
		}

		internal virtual void RecalculatePosition()
		{
		}

		internal virtual void DetermineLayoutFromPrompt(Size szScreenSize, Size szClientSize)
		{
			DetermineLayoutFromPrompt(szScreenSize, szClientSize, true);
		}

		/// <summary>
		/// The element layout is chosen by the parent's current layout name. If the element has no
		/// layout of that name, _CurrentLayout becomes null and nothing is positioned. With
		/// bRunScripts false, only the layout and scale factor are picked up. Neither scripts nor
		/// anchoring run.
		/// </summary>
		internal virtual void DetermineLayoutFromPrompt(Size szScreenSize, Size szClientSize, bool bRunScripts)
		{
			try
			{
				// Look for prompt layout info - where 640x480 or 240x320 -type dimensions are needed
				// such as x, y, width, height.  We can't use the customized runtime Element layout
				// scripts if we don't have this info yet.
				string strLayoutName = this.Parent.CurrentLayout.LayoutName.DesignValue;
				this._CurrentLayout = this.listElementLayouts.GetLayoutByName(strLayoutName) as ITElementLayout;

				// Calculate positions for our element within the prompt based on
				// scripted values determined in previous step above.  If not done,
				// there's no point in continuing... can't anchor a prompt if you
				// haven't yet determined the layout of the prompt.

				if (this._CurrentLayout != null)
				{
					if (bRunScripts)
					{
						this._CurrentLayout.RunLayoutScripts(this._Parent.Program, this._Parent);
					}

					// Anchoring needs the scale factor, so it is only run once the parent has one.
					_CurrentScaleFactor = this.Parent.CurrentScaleFactor;

					if (_CurrentScaleFactor != null)
					{
						// If we have scaling info, take this opportunity just the same to adjust the
						// elements layout

						if (bRunScripts)
						{
							CalculateAnchorPositions(szScreenSize, szClientSize);
						}
					}
				}
			}
			catch(Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}
		
		internal virtual void ClientStartProgram()
		{
		}

		internal virtual void DirectPaint(object PaintObject)
		{
		}

		internal virtual void ForceRepaint()
		{
		}

		internal virtual void BeforeRepositionElement()
		{
		}

		internal virtual void RepositionElement()
		{
		}

		/// <summary>
		/// To be used on prompts that can be recycled (Such as EditRecord)
		/// which would cause the control to be destroyed.  On the other hand,
		/// the class itself (such as a textbox) are never recreated when the
		/// prompt is recycled - the class itself is overwritten.
		/// </summary>
		
		internal virtual void ElementRecreated()
		{
		}

		/// <summary>
		/// The value is only stored here. Subclasses decide when to apply it.
		/// </summary>
		internal virtual void RestoreCurrentValue(ArchiverLoad load, 
		                                          string strElementName, 
		                                          string strValue)
		{
			bRestoreCurrentValue = true;
			strRestoreCurrentValue = strValue;
		}

		internal virtual bool MouseDown(int X, int Y)
		{
			return false;
		}

		internal virtual bool MouseUp(int X, int Y)
		{
			return false;
		}

		internal virtual bool MouseCancel()
		{
			return false;
		}

		internal virtual bool CheckClick(int X, int Y)
		{
			return false;
		}

		internal virtual bool CheckDoubleClick(int X, int Y)
		{
			return false;
		}

		/// <summary>
		/// When a click is performed over an element whether or not the actual control
		/// was engaged, we call this method to update the internal state of this element
		/// before the clicked event is raised.
		/// </summary>
		
		internal virtual void NotifyElementOfClick(int X, int Y)
		{
		}

		internal virtual void KeyPress(char Key)
		{
		}

        internal virtual void KeyUp(SpecialKey Key)
		{
		}

		public enum SpecialKey { Unknown = 0, UpArrow, DownArrow };


		/// <summary>
		/// Some elements pass their events delayed... some elements (like the List Box)
		/// require something to notity then delay... if we put in the event delay, either
		/// something bogs it down or it doesn't transfer back the client select -- to date,
		/// we have the class listbox call ElementClickedEvent directly.
		/// </summary>

		internal virtual void ElementClickedEvent()
		{
			bool bFocus = false;
			ITMultiPrompt pAsMulti = this._Parent as ITMultiPrompt;

			if (pAsMulti != null)
				bFocus = pAsMulti.SetFocus(this);

			if (bFocus)
				this._Parent.Program.ClientExecutePropertyScript(this.ClickedEvent, this._Parent); 
		}

		internal virtual void ElementDoubleClickedEvent()
		{
			this._Parent.Program.ClientExecutePropertyScript(this.DoubleClickedEvent, this._Parent);
		}

		internal virtual void ElementGetFocusEvent()
		{
			this._Parent.Program.ClientExecutePropertyScript(this.GetFocusEvent, this._Parent);
		}

		internal virtual void ElementLoseFocusEvent()
		{
			this._Parent.Program.ClientExecutePropertyScript(this.LoseFocusEvent, this._Parent);
		}

		/// <summary>
		/// Client specific method to change anything based on current running state -- usually
		/// each individual control will either set this or enable/disable based on current
		/// element values after a client action/event has taken place.
		/// </summary>
		internal virtual void SetControlState()
		{
		}

		/// <summary>
		/// This method may not set focus to the part of the control needed - just informs
		/// when prompts have the focus
		/// </summary>

		internal virtual void MultiSetFocus()
		{
		}

		/// <summary>
		/// Returns true regardless of content. The saPromptElement path is ignored at this level.
		/// </summary>
		public virtual bool SetResponse(string[] saPromptElement, string strValue)
		{
			this.ElementValue.RunningValue = strValue;
			this.ForceRepaint();
			return true;
		}

		public virtual bool GetResponse(string[] saPromptElement, ref string strValue)
		{
			strValue = this.ElementValue.RunningValue;
			return true;
		}

		public virtual bool SetLookup(string[] saPromptElement, string strValue)
		{
			this.ElementLookup.RunningValue = strValue;
			return true;
		}

		public virtual bool GetLookup(string[] saPromptElement, ref string strValue)
		{
			strValue = this.ElementLookup.RunningValue;
			return true;
		}

		/// <summary>
		/// An element that is hidden or disabled cannot take focus.
		/// </summary>
		protected virtual void SetAcceptFocus()
		{
			this._bCanAcceptFocus = !this.ElementHidden.RunningValue && !this.ElementDisabled.RunningValue;
		}

		internal virtual void ElementShow(bool bShow)
		{
		}

		internal virtual void ElementEnable(bool bEnable)
		{
		}

		/// <summary>
		/// Position is recomputed against the global device screen and client sizes, not sizes
		/// passed by the caller. CurrentLayout must be set before this is called.
		/// </summary>
		internal virtual void ElementRefresh()
		{
			// Re-evaluate background/forground color etc..

			Activate();

			// Re-determine runetime left/top - for display purposes

			CurrentLayout.RunLayoutScripts(Parent.Program, Parent);

			// Temp assignments to trick passed-in sizes

			Size size = new Size(ITHardwareBase.GlobalHardware.ScreenWidth, ITHardwareBase.GlobalHardware.ScreenHeight);
			Size client = new Size(ITHardwareBase.GlobalHardware.ClientWidth, ITHardwareBase.GlobalHardware.ClientHeight);

			CalculateAnchorPositions(size, client);
		}

		#region List/Container type methods (clear, add, get, set) type calls...
		
		internal virtual void ElementClear()
		{
		}

		internal virtual int ElementGetCount()
		{
			return 0;
		}

		internal virtual void ElementSetSelectedIndex(int iSelectedIndex)
		{
		}

		internal virtual int ElementGetSelectedIndex()
		{
			return -1;
		}

		internal virtual int ElementFindIndexByData(string strItemData)
		{
			return -1;
		}

		internal virtual int ElementFindIndexByText(string strElementName, string strText)
		{
			return -1;
		}

		internal virtual string ElementGetItemData(int iIndex)
		{
			return "";
		}

		internal virtual string ElementGetItemText(string strElementName, int iIndex)
		{
			return "";
		}

		internal virtual void ElementSetItemData(int iIndex, string strData)
		{
		}

		internal virtual void ElementSetItemText(string strElementName, int iIndex, string strText)
		{
		}

		internal virtual int ElementAddItem(string strElementName, string strText, string strData)
		{
			return 0;
		}

		internal virtual int ElementInsertItem(string strElementName, int iIndex, string strText, string strData)
		{
			return 0;
		}

		internal virtual int ElementDeleteItem(string strElementName, int iIndex)
		{
			return 0;
		}

		internal virtual void ElementSetGridCellColor(string strElementName, int iRow, string strField, Color cTextColor, Color cBackgroundColor)
		{
		}

		internal virtual void ElementSetGridRowBackgroundColor(string strElementName, int iRow, Color cBackgroundColor, object cBackgroundSelectedColor)
		{
		}

		#endregion List/Container type methods (clear, add, get, set) type calls...


		/// <summary>
		/// Generic select call...  used by list box / combo box (anything that would have a selected index)
		/// </summary>

		internal virtual void ElementSelect(int iValue)
		{
		}

		internal virtual void ElementSetFocus()
		{
		}

		internal virtual void ElementBarcodeScanCamera()
		{
		}

		internal virtual void ElementScrollToItemData(string strItemData)
		{
		}

		internal virtual void ElementScrollToIndex(int iIndex)
		{
		}

		/// <summary>
		/// A hidden element, or one with no layout of the given name, never encloses the area. The
		/// check uses the design layout scaled by the given factor, and needs full containment, not
		/// overlap.
		/// </summary>
		public virtual bool IsDrawingAreaCompletelyEnclosedByElement(string strLayoutName, ScaleFactor sfScale, Rectangle rectDrawing)
		{
			bool bClips = false;

			if (!ElementHidden.RunningValue)
			{
				ITElementLayout pEL = this.listElementLayouts.GetLayoutByName(strLayoutName) as ITElementLayout;
				if (pEL != null)
				{
					Rectangle rparent = new Rectangle(sfScale.ScaleX(pEL.Left.RunningValue), 
						sfScale.ScaleY(pEL.Top.RunningValue),
						sfScale.ScaleX(pEL.Width.RunningValue),
						sfScale.ScaleY(pEL.Height.RunningValue));

					if (rparent.Contains(rectDrawing))
					{
						bClips = true;
					}
				}
			}

			return bClips;
		}

		/// <summary>
		/// Dotted names with three parts return the third part. For example, "a.b.c" gives "c" and
		/// "a.b.c.d" gives "c.d". Fewer than three parts give "".
		/// </summary>
		protected string ParseFieldNameFromElementName(string strElementName)
		{
			// Determine primary?.sub? parent (maybe it's a subprompt in which case it's one level higher folks! - thats why
			// we have to strip off the proceeding.

			string strFieldName = "";
			try
			{
				string[] sa = strElementName.Split('.');
				if (sa.Length == 3)
				{
					strFieldName = sa[2];
				}
				else if (sa.Length > 3)			// Maybe they passed in FieldName.Value with no .Text stuff
				{
					strFieldName = sa[2];
					for (int x = 3; x < sa.Length; x++) 
					{
						strFieldName += ".";
						strFieldName += sa[x];
					}
				}
			}
			catch(Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return strFieldName;
		}

		protected Rectangle CalculateAnchorPositions(Size szScreenSize, Size szClientSize)
		{
			// First Cehck to see if our parent is a subprompt.. if it's a subprompt we have
			// to assume the virtual size of the subprompt in which we are in to calculate the
			// screen / client size and positions.

			ITStaticSubprompt pSubprompt = this.Parent.ParentSubPromptIfSubprompt as ITStaticSubprompt;
			// When the prompt sits inside a subprompt, the subprompt's own scaled size replaces
			// the screen and client sizes. The element is then anchored inside that box rather
			// than the device screen. Size is a struct, so the parameters reassigned below never
			// change the caller's values.
			if (pSubprompt != null)
			{
				// Get current layout of the subprompt... (the true parent of the element as this parent may be a subprompt)
				ITElementLayout pSELayout = pSubprompt.CurrentLayout;

				if (pSELayout != null)
				{
                    // Determine the virtual size of the subprompt.
                    int seHeight = pSELayout.Height.RunningValue;
                    int scaledSEHeight = this._CurrentScaleFactor.ScaleY(seHeight);

                    int seWidth = pSELayout.Width.RunningValue;
                    int scaledSEWidth = this._CurrentScaleFactor.ScaleX(seWidth);

					// Fill both needed values with our scaled virtual size.
					// At runtime, this becomes our constant.  We will just use
					// the parent subprompt size as though it fills a full sized
					// area just like the top level prompts.

					// Assume we are subprompt and our true sizes are the same sizes as that of
					// our subprompt - so that way we continue with the utilization of the same
					// calculating methods..  These are being based on 320x240.. if we become
					// 640x480.. adjust our PC view and simulator client sizes.
					
					szScreenSize.Height = scaledSEHeight;
					// Screen and client are set to the same size, so screendiff below comes out as
					// 0 for subprompts.
					szScreenSize.Width = scaledSEWidth;
					szClientSize.Height = scaledSEHeight;
					szClientSize.Width = scaledSEWidth;
				}
			}
			else if (this.Parent.InDialogBoxMode == true)
			{
				// In this situation where it's a popup dialog box - we assume the virtual shape of the
				// prompt dialog which has been designed.

				int height = this.Parent.CurrentLayout.LayoutSize.RunningValue.Height;
                int scaledHeight = this._CurrentScaleFactor.ScaleY(height);
				int width = this.Parent.CurrentLayout.LayoutSize.RunningValue.Width;
                int scaledWidth = this._CurrentScaleFactor.ScaleX(width);

				// Assume we are subprompt and our true sizes are the same sizes as that of
				// our subprompt - so that way we continue with the utilization of the same
				// calculating methods..  These are being based on 320x240.. if we become
				// 640x480.. adjust our PC view and simulator client sizes.

				szScreenSize.Height = scaledHeight;
				// Screen and client are set equal here as well, so no menu or toolbar cutoff is
				// taken off inside a dialog.
				szScreenSize.Width = scaledWidth;
				szClientSize.Height = scaledHeight;
				szClientSize.Width = scaledWidth;
			}


			// Layout values are kept in design units. They are scaled to device pixels here, so
			// all the anchor arithmetic below works in device pixels. Inverse scaling at the end
			// turns the result back into design units.
			Rectangle orig = new Rectangle(_CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue),
				_CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue),
				_CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue),
				_CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue));
			Rectangle ret = orig;	// Return value

			try
			{
				// Parent.defaultsize is per unit at 320x240.

				int parentwidth = this._CurrentScaleFactor.ScaleX(this.Parent.CurrentLayout.LayoutSize.DesignValue.Width);
				int parentheight = this._CurrentScaleFactor.ScaleY(this.Parent.CurrentLayout.LayoutSize.DesignValue.Height);
				int parentheight_usable = this._CurrentScaleFactor.ScaleY(this.Parent.CurrentLayout.LayoutUsableSize.DesignValue.Height);
				// A usable height of zero or less means none was set. The full design height is
				// used instead, so bottom anchoring still has a reference edge.
				if (parentheight_usable <= 0)
					parentheight_usable = parentheight;

				// Take into account the menu bar and tool bar hidden/visibile state...

				int screenheight = szScreenSize.Height;
				int screenwidth = szScreenSize.Width;
				int cliheight = szClientSize.Height;
				int cliwidth = szClientSize.Width;

				// This height will always be negligible since we're trying to draw on a 320x240 prompt - can't be a negative
				// height!  Keep this for debugging though...

				int screendiff = screenheight - cliheight;
				// The client area can never be taller than the screen. A negative difference is
				// clamped to 0.
				if (screendiff < 0)
					screendiff = 0;

				// Testing over on who knows system... client space of say 318x160 because of 22 top menubar and 40 bottom toolbar...
				// We need to base it off the original parent width/height in comparison to the aspect ratio change as determined above.

				// Original width/height included menubar and toolbar..

				int origleft, origtop, origright, origbottom, origheight, origwidth;
				origleft = orig.Left;
				origtop = orig.Top;
				origright = orig.Left + orig.Width;
				origbottom = orig.Top + orig.Height;
				origheight = orig.Height;
				origwidth = orig.Width;

				// This is the design-time gap between the element's right edge and the parent's
				// right edge. For example, a 320 wide parent with a child at left 300 and width
				// 100 gives origright 400 and rightmargin -80.
				int rightmargin = parentwidth - origright;

				// At this point testing with a child that is 300 offset left and 100 wide - calculated right margin of 20 because of
				// 320 wide parent window - and left/right anchored came out to wrong...

				// Cutoff area (area generated by menu bar and tool bar above do not count. -

				// bottomcutoff = we should use the parentheight_usable
				
				int descwidth = cliwidth;

				// If anchored both left and right, left stays fixed and width stretches to keep
				// the right margin. For example, client width 480, left 10 and rightmargin 20 give
				// width 450.
				if (this._CurrentLayout.AnchorLeft.RunningValue && this._CurrentLayout.AnchorRight.RunningValue)
				{
					ret.Width = descwidth - origleft - rightmargin;
				}
				else if (!this._CurrentLayout.AnchorLeft.RunningValue && this._CurrentLayout.AnchorRight.RunningValue)
				{
					ret = new Rectangle(descwidth - ret.Width - rightmargin,
						ret.Top, ret.Width, ret.Height);
				}
				else if (this._CurrentLayout.AnchorLeft.RunningValue == this._CurrentLayout.AnchorRight.RunningValue)
				{
					// Calculate center position(left + width) / 2)
					// then calculate center position of screen (screenwidth/ 2) - temp result (screenwidth - textcenter ) (320 for instance)
					// then calculate screen center (temp2...) / 2
					// then calculate textcenter - (your width / 2) 
					// take height into consideration when determining text editing size while moving around (when actually making changes for positioning
					// we don't include the tmp result step)( (* -1...)

					int xpos_text_center = origleft + (origwidth / 2);
					int xpos_screen_center = parentwidth / 2;
					int xpos_tmp_result = xpos_screen_center - xpos_text_center;
					int xpos_screen_center2 = (descwidth/ 2) - xpos_tmp_result;
					int xpos_nL = xpos_screen_center2 - (ret.Width / 2);
					ret = new Rectangle(xpos_nL, ret.Top, ret.Width, ret.Height);
				}

				// If anchored both top and bottom, top stays fixed and height stretches. The
				// design distance from the usable bottom is kept. For example, usable 260, bottom
				// 200 and client height 300 give a new bottom of 240.
				if (this._CurrentLayout.AnchorTop.RunningValue && this._CurrentLayout.AnchorBottom.RunningValue)
				{
					int distfrombottom = (parentheight_usable - ret.Bottom);	// Figures out how far from the bottom (at design time) the element 'is.'
					int newbottom = cliheight - distfrombottom;					// Figures out the new position at runtime for the element... 
					ret.Height = newbottom - ret.Top;							// Resizes the element using the new position and the old top...
				}
				else if (!this._CurrentLayout.AnchorTop.RunningValue && this._CurrentLayout.AnchorBottom.RunningValue)
				{
					// Calculate position
					int dist = (parentheight_usable - ret.Top);
					int ydistbottom = cliheight - dist;

					ret = new Rectangle(ret.Left, ydistbottom, ret.Width, ret.Height);
				
				}
				else if (this._CurrentLayout.AnchorTop.RunningValue == this._CurrentLayout.AnchorBottom.RunningValue)
				{
					int ypos_text_center = ret.Top + (ret.Height / 2);
					int ypos_screen_center = parentheight / 2;
					int ypos_tmp_result = ypos_screen_center - ypos_text_center;
					int ypos_screen_center2 = (cliheight / 2) - ypos_tmp_result;
					int ypos_nT = ypos_screen_center2 - (ret.Height / 2);
					ret = new Rectangle(ret.Left, ypos_nT, ret.Width, ret.Height);
				}
			}
			catch(Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			// The result is written into RunningValue only. Later RunLayoutScripts or
			// repositioning starts from these adjusted values, not from the design numbers.
			_CurrentLayout.Left.RunningValue = _CurrentScaleFactor.InverseScaleX(ret.Left);
			_CurrentLayout.Top.RunningValue = _CurrentScaleFactor.InverseScaleY(ret.Top);
			_CurrentLayout.Width.RunningValue = _CurrentScaleFactor.InverseScaleX(ret.Width);
			_CurrentLayout.Height.RunningValue = _CurrentScaleFactor.InverseScaleY(ret.Height);

			// Yeah... we want user's to have the ability to adjust text in the middle of a token so tokens needing to have
			// a height of a single device pixel can positioned/sized/resized specifically.  So add one onto the height (works in practice).

			if (ret.Top % _CurrentScaleFactor.GetScaleFactor().Height != 0)
			{
				this._CurrentLayout.Height.RunningValue++;	// Compensate for Integer Only Notations
			}
			// Same compensation for width, applied when the pixel width is not a multiple of the
			// horizontal scale.
			if (ret.Width % _CurrentScaleFactor.GetScaleFactor().Width != 0)
			{
				this._CurrentLayout.Width.RunningValue++;
			}

			return ret;
		}

		#region Bindable Special Client Properties...

		/// <summary>
		/// Property names match without regard to case, because lookup uses the lower-cased name. A
		/// missing property returns false.
		/// </summary>
		internal virtual bool SetElementProperty(string strElementName, string strSubElementName, string strProperty, string strValue)
		{
			bool bRetVal = false;
			string strP = strProperty.ToLower();

			if (this._dicSetProperty.ContainsKey(strP))
			{
				SetPropertyDelegate pDel = this._dicSetProperty[strProperty.ToLower()];
				if (pDel != null)
					bRetVal = pDel(strElementName, strSubElementName, strValue);
			}

			return bRetVal;
		}

		internal virtual bool GetElementProperty(string strElementName, string strSubElementName, string strProperty, ref string strValue)
		{
			bool bRetVal = false;
			string strP = strProperty.ToLower();

			if (this._dicGetProperty.ContainsKey(strP))
			{
				GetPropertyDelegate pDel = this._dicGetProperty[strProperty.ToLower()];
				if (pDel != null)
					bRetVal = pDel(strElementName, strSubElementName, ref strValue);
			}

			return bRetVal;
		}

		public delegate bool SetPropertyDelegate(string strElementName, string strSubElementName, string strValue);
		public delegate bool GetPropertyDelegate(string strElementName, string strSubElementName, ref string strValue);


		internal virtual bool SetHiddenProperty(string strElementName, string strSubElementName, string strValue)
		{
			// A nonzero value hides the element. Zero or non-numeric text shows it, since it
			// parses through SafeInt.
			this.ElementShow(GlobalHelpers.SafeInt(strValue) != 0 ? false : true);
			return true;
		}

		internal virtual bool GetHiddenProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = this.ElementHidden.RunningValue ? "1" : "0";
			return true;
		}

		internal virtual bool SetEnabledProperty(string strElementName, string strSubElementName, string strValue)
		{
			// The sense is inverted from Hidden: a nonzero value enables the element and zero
			// disables it.
			this.ElementEnable(GlobalHelpers.SafeInt(strValue) == 0 ? false : true);
			return true;
		}

		internal virtual bool GetEnabledProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			// Reports enabled as "1", the inverse of the stored Disabled flag.
			strValue = this.ElementDisabled.RunningValue ? "0" : "1";
			return true;
		}

		internal virtual bool SetValueProperty(string strElementName, string strSubElementName, string strValue)
		{
			this.ElementValue.RunningValue = strValue;
			this.ForceRepaint();
			return true;
		}

		internal virtual bool GetValueProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = this.ElementValue.RunningValue;
			return true;
		}

		internal virtual bool SetBackgroundColorProperty(string strElementName, string strSubElementName, string strValue)
		{
			// Colours are exchanged with scripts as RGB strings through GlobalHelpers.
			this.BackgroundColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
			this.ForceRepaint();
			return true;
		}

		internal virtual bool GetBackgroundColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = GlobalHelpers.ColorToRGBString(this.BackgroundColor.RunningValue);
			return true;
		}

		internal virtual bool SetDisabledBackgroundColorProperty(string strElementName, string strSubElementName, string strValue)
		{
			this.DisabledBackgroundColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
			this.ForceRepaint();
			return true;
		}

		internal virtual bool GetDisabledBackgroundColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = GlobalHelpers.ColorToRGBString(this.DisabledBackgroundColor.RunningValue);
			return true;
		}

		internal virtual bool SetForegroundColorProperty(string strElementName, string strSubElementName, string strValue)
		{
			this.ForegroundColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
			this.ForceRepaint();
			return true;
		}

		internal virtual bool GetForegroundColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = GlobalHelpers.ColorToRGBString(this.ForegroundColor.RunningValue);
			return true;
		}

		internal virtual bool SetDisabledForegroundColorProperty(string strElementName, string strSubElementName, string strValue)
		{
			this.DisabledForegroundColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
			this.ForceRepaint();
			return true;
		}

		internal virtual bool GetDisabledForegroundColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = GlobalHelpers.ColorToRGBString(this.DisabledForegroundColor.RunningValue);
			return true;
		}

		/// <summary>
		/// The change is bracketed by BeforeRepositionElement and RepositionElement. Subclasses can
		/// save state before and move the control after. With no current layout the value is
		/// dropped, but both hooks still run.
		/// </summary>
		internal virtual bool SetLeftProperty(string strElementName, string strSubElementName, string strValue)
		{
			this.BeforeRepositionElement();
			if (this._CurrentLayout != null)
			{
				this._CurrentLayout.Left.RunningValue = GlobalHelpers.SafeInt(strValue);
			}
			this.RepositionElement();

			return true;
		}

		internal virtual bool GetLeftProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			// Before a layout has been determined, the getters read the layout matching the
			// parent's first prompt layout. That needs at least one prompt layout and a matching
			// element layout.
			ITElementLayout pL;

			if (this._CurrentLayout != null)
				pL = _CurrentLayout;
			else
				pL = this.listElementLayouts.GetLayoutByName(this.Parent.listPromptLayouts[0].LayoutName.DesignValue) as ITElementLayout;

			strValue = pL.Left.RunningValue.ToString();
			return true;
		}

		internal virtual bool SetTopProperty(string strElementName, string strSubElementName, string strValue)
		{
			this.BeforeRepositionElement();
			if (this._CurrentLayout != null)
			{
				this._CurrentLayout.Top.RunningValue = GlobalHelpers.SafeInt(strValue);
			}
			this.RepositionElement();

			return true;
		}

		internal virtual bool GetTopProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			ITElementLayout pL;

			if (this._CurrentLayout != null)
				pL = _CurrentLayout;
			else
				pL = this.listElementLayouts.GetLayoutByName(this.Parent.listPromptLayouts[0].LayoutName.DesignValue) as ITElementLayout;

			strValue = pL.Top.RunningValue.ToString();
			return true;
		}

		internal virtual bool SetHeightProperty(string strElementName, string strSubElementName, string strValue)
		{
			this.BeforeRepositionElement();
			if (this._CurrentLayout != null)
			{
				this._CurrentLayout.Height.RunningValue = GlobalHelpers.SafeInt(strValue);
			}
			this.RepositionElement();

			return true;
		}

		internal virtual bool GetHeightProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			ITElementLayout pL;

			if (this._CurrentLayout != null)
				pL = _CurrentLayout;
			else
				pL = this.listElementLayouts.GetLayoutByName(this.Parent.listPromptLayouts[0].LayoutName.DesignValue) as ITElementLayout;

			strValue = pL.Height.RunningValue.ToString();
			return true;
		}

		internal virtual bool SetWidthProperty(string strElementName, string strSubElementName, string strValue)
		{
			this.BeforeRepositionElement();
			if (this._CurrentLayout != null)
			{
				this._CurrentLayout.Width.RunningValue = GlobalHelpers.SafeInt(strValue);
			}
			this.RepositionElement();

			return true;
		}

		internal virtual bool GetWidthProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			ITElementLayout pL;

			if (this._CurrentLayout != null)
				pL = _CurrentLayout;
			else
				pL = this.listElementLayouts.GetLayoutByName(this.Parent.listPromptLayouts[0].LayoutName.DesignValue) as ITElementLayout;

			strValue = pL.Width.RunningValue.ToString();
			return true;
		}

		internal virtual bool SetFontNameProperty(string strElementName, string strSubElementName, string strValue)
		{
			if (this._CurrentLayout != null)
			{
				this._CurrentLayout.FontName.RunningValue = strValue;
			}
			this.ForceRepaint();

			return true;
		}

		internal virtual bool GetFontNameProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			ITElementLayout pL;

			if (this._CurrentLayout != null)
				pL = _CurrentLayout;
			else
				pL = this.listElementLayouts.GetLayoutByName(this.Parent.listPromptLayouts[0].LayoutName.DesignValue) as ITElementLayout;

			strValue = pL.FontName.RunningValue;
			return true;
		}

		/// <summary>
		/// Font height can change the element's size, so position is recalculated rather than just
		/// repainted.
		/// </summary>
		internal virtual bool SetFontHeightProperty(string strElementName, string strSubElementName, string strValue)
		{
			if (this._CurrentLayout != null)
			{
				this._CurrentLayout.FontHeight.RunningValue = GlobalHelpers.SafeInt(strValue);
			}
			this.RecalculatePosition();

			return true;
		}

		internal virtual bool GetFontHeightProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			ITElementLayout pL;

			if (this._CurrentLayout != null)
				pL = _CurrentLayout;
			else
				pL = this.listElementLayouts.GetLayoutByName(this.Parent.listPromptLayouts[0].LayoutName.DesignValue) as ITElementLayout;

			strValue = pL.FontHeight.RunningValue.ToString();
			return true;
		}

		internal virtual bool SetFontWidthProperty(string strElementName, string strSubElementName, string strValue)
		{
			if (this._CurrentLayout != null)
			{
				this._CurrentLayout.FontWidth.RunningValue = GlobalHelpers.SafeInt(strValue);
			}
			this.ForceRepaint();

			return true;
		}

		internal virtual bool GetFontWidthProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			ITElementLayout pL;

			if (this._CurrentLayout != null)
				pL = _CurrentLayout;
			else
				pL = this.listElementLayouts.GetLayoutByName(this.Parent.listPromptLayouts[0].LayoutName.DesignValue) as ITElementLayout;

			strValue = pL.FontWidth.RunningValue.ToString();
			return true;
		}

		internal virtual bool SetFontBoldProperty(string strElementName, string strSubElementName, string strValue)
		{
			if (this._CurrentLayout != null)
			{
				// Font flags take any nonzero int as true and are read back as "1" or "0".
				this._CurrentLayout.FontBold.RunningValue = GlobalHelpers.SafeInt(strValue) == 0 ? false: true;
			}
			this.ForceRepaint();

			return true;
		}

		internal virtual bool GetFontBoldProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			ITElementLayout pL;

			if (this._CurrentLayout != null)
				pL = _CurrentLayout;
			else
				pL = this.listElementLayouts.GetLayoutByName(this.Parent.listPromptLayouts[0].LayoutName.DesignValue) as ITElementLayout;

			strValue = pL.FontBold.RunningValue ? "1" : "0";
			return true;
		}

		internal virtual bool SetFontItalicProperty(string strElementName, string strSubElementName, string strValue)
		{
			if (this._CurrentLayout != null)
			{
				this._CurrentLayout.FontItalic.RunningValue = GlobalHelpers.SafeInt(strValue) == 0 ? false: true;
			}
			this.ForceRepaint();

			return true;
		}

		internal virtual bool GetFontItalicProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			ITElementLayout pL;

			if (this._CurrentLayout != null)
				pL = _CurrentLayout;
			else
				pL = this.listElementLayouts.GetLayoutByName(this.Parent.listPromptLayouts[0].LayoutName.DesignValue) as ITElementLayout;

			strValue = pL.FontItalic.RunningValue ? "1" : "0";
			return true;
		}

		internal virtual bool SetFontUnderlineProperty(string strElementName, string strSubElementName, string strValue)
		{
			if (this._CurrentLayout != null)
			{
				this._CurrentLayout.FontUnderline.RunningValue = GlobalHelpers.SafeInt(strValue) == 0 ? false: true;
			}
			this.ForceRepaint();

			return true;
		}

		internal virtual bool GetFontUnderlineProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			ITElementLayout pL;

			if (this._CurrentLayout != null)
				pL = _CurrentLayout;
			else
				pL = this.listElementLayouts.GetLayoutByName(this.Parent.listPromptLayouts[0].LayoutName.DesignValue) as ITElementLayout;

			strValue = pL.FontUnderline.RunningValue ? "1" : "0";
			return true;
		}

		internal virtual bool SetFontStrikeoutProperty(string strElementName, string strSubElementName, string strValue)
		{
			if (this._CurrentLayout != null)
			{
				this._CurrentLayout.FontStrikeout.RunningValue = GlobalHelpers.SafeInt(strValue) == 0 ? false: true;
			}
			this.ForceRepaint();

			return true;
		}

		internal virtual bool GetFontStrikeoutProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			ITElementLayout pL;

			if (this._CurrentLayout != null)
				pL = _CurrentLayout;
			else
				pL = this.listElementLayouts.GetLayoutByName(this.Parent.listPromptLayouts[0].LayoutName.DesignValue) as ITElementLayout;

			strValue = pL.FontStrikeout.RunningValue ? "1" : "0";
			return true;
		}


		#endregion Bindable Special Client Properties...
	}
}

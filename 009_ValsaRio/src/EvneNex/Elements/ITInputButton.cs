/*
 * Defines a button element for a prompt. It carries style and action properties, holds an optional
 * popup menu, and handles its behaviour at run time. In the designer, every property is created
 * with a default in InitializeMembers, registered for saving in AddPropertiesToSaveList, and
 * written out, with the popup menu as a nested object after the base element data. At run time,
 * Activate evaluates the properties into running values. The mouse and key handlers hit-test the
 * scaled layout rectangle and send clicks to ElementClickedEvent, which acts on ButtonAction.
 * Scripts read and change properties through the name-to-delegate tables built in
 * CreatePropertyDispatch.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace EvneNex.Elements
{
	public class ITInputButton : ITInput
	{
		/// <summary>
		/// What a click does after the base click handling; ElementClickedEvent switches on the
		/// running value of ButtonAction.
		/// </summary>
		public enum ActionTypes
		{
			/// <summary>
			/// No extra step: only the base click handling runs.
			/// </summary>
			ScriptOnly,
			AcceptPrompt,
			ExitPrompt,
			/// <summary>
			/// Hands the click to the control, which shows the popup menu built from Menu.
			/// </summary>
			PopupMenu
		}

		/// <summary>
		/// Each ITPropertyType field below gets its name and default in InitializeMembers and is
		/// added to the save list in AddPropertiesToSaveList. All of them except ButtonAction are
		/// evaluated in Activate.
		/// </summary>
		public ITPropertyType<ButtonSettings.ButtonTypes> ButtonType;

		public ITPropertyType<ITElement.ElementAlignment> TextAlignment;
		public ITPropertyType<int> TextHorzMargin;
		public ITPropertyType<int> TextVertMargin;

		/// <summary>
		/// Image names for the normal, pressed, focused and disabled states; each defaults to an
		/// empty string.
		/// </summary>
		public ITPropertyType<string> ButtonImage;
		public ITPropertyType<string> ButtonImagePressed;
		public ITPropertyType<string> ButtonImageFocused;
		public ITPropertyType<string> ButtonImageDisabled;
		public ITPropertyType<ITElement.ElementAlignment> ImageAlignment;
		public ITPropertyType<int> ImageHorzMargin;
		public ITPropertyType<int> ImageVertMargin;
		/// <summary>
		/// Image size; both default to 0.
		/// </summary>
		public ITPropertyType<int> ImageWidth;
		public ITPropertyType<int> ImageHeight;

		public ITPropertyType<int> CornerRadius;

		public ITPropertyType<int> BorderWidth;
		public ITPropertyType<Color> BorderColor;

		public ITPropertyType<int> DropShadowDistance;
		public ITPropertyType<Color> DropShadowColor;

		public ITPropertyType<ButtonSettings.ButtonShapes>  ButtonShape;
		public ITPropertyType<ButtonSettings.PressedDisplay> PressDisplay;
		public ITPropertyType<ButtonSettings.FocusedDisplay> FocusDisplay;

		/// <summary>
		/// Colors used for the focused and pressed states. Scripts reach them under names such as
		/// backgroundcolorfocused and textcolorpressed.
		/// </summary>
		public ITPropertyType<System.Drawing.Color> FocusedBackgroundColor;
		public ITPropertyType<System.Drawing.Color> FocusedForegroundColor;

		public ITPropertyType<System.Drawing.Color> PressedBackgroundColor;
		public ITPropertyType<System.Drawing.Color> PressedForegroundColor;

		public ITPropertyType<System.Drawing.Color> TopGradientColor;
		public ITPropertyType<System.Drawing.Color> BottomGradientColor;

		/// <summary>
		/// Saved with the element, but Activate does not evaluate it. Activate copies the design
		/// value to the running value, and ElementClickedEvent evaluates its script only when a
		/// click happens.
		/// </summary>
		public ITPropertyType<ActionTypes> ButtonAction;

		/// <summary>
		/// Created and given this button as its parent in InitializeMembers. SaveStart writes it,
		/// and LoadSpecialObject reads it back when it meets the PopupMenu node.
		/// </summary>
		public PopupMenu Menu;

		/// <summary>
		/// Layout data for the popup menu, kept apart from the button's own layout. PopupMenu.Load
		/// uses GetPropertyByName to send incoming tokens to these properties.
		/// </summary>
		public class PopupMenuLayout : ITElementLayout
		{
			public void InitializeMembers(ITInputButton Parent)
			{
				// The order matters: the members must exist before they are added to the save
				// list, and the parent is set last.
				base.InitializeMembers();
                base.AddPropertiesToSaveList();
				base.SetParent(Parent);
			}

			public ITProperty GetPropertyByName(string strName)
			{
				// Returns null when no layout property has that name, and PopupMenu.Load relies on
				// that to move on to nested objects.
				return listSaveLoadProperties.GetPropertyByName(strName);
			}
		}

		/// <summary>
		/// One menu entry: its caption, the script kept with it, and whether it is shown.
		/// </summary>
		public class PopupMenuItem
		{
			public ITPropertyType<string>        MenuText;
			public ITPropertyType<string>        MenuScript;
			public ITPropertyType<bool>          MenuVisible;

			/// <summary>
			/// A new entry shows "Option", has an empty script and is visible. Its properties name
			/// the button as parent.
			/// </summary>
			public PopupMenuItem(ITInputButton Parent)
			{
				MenuText = new ITPropertyType<string>("MenuText", "Option", Parent);
				MenuScript = new ITPropertyType<string>("MenuScript", "", Parent);
				MenuVisible = new ITPropertyType<bool>("MenuVisible", true, Parent);
			}

			/// <summary>
			/// Copies each property from the old entry but passes null as the parent, so the copy
			/// is not tied to any button.
			/// </summary>
			public PopupMenuItem(ITInputButton.PopupMenuItem old)
			{
				MenuText = new ITPropertyType<string>(old.MenuText, null);
				MenuScript = new ITPropertyType<string>(old.MenuScript, null);
				MenuVisible = new ITPropertyType<bool>(old.MenuVisible, null);
			}

			static internal string sPopupMenuItemNode = "PopupMenuItem";

			/// <summary>
			/// Wraps the three properties in a PopupMenuItem object. sFileBase is the dotted key
			/// prefix, for example "Prompts.Main.Elements.Btn1.MenuItem0", which gives
			/// "Prompts.Main.Elements.Btn1.MenuItem0.MenuText" for the caption.
			/// </summary>
			internal void Save(EvneNex.Archiver.ArchiverSave save, string sFileBase)
			{
				save.StartObject(sPopupMenuItemNode);

				MenuText.SaveProperty(save, sFileBase + ".MenuText");
				MenuScript.SaveProperty(save, sFileBase + ".MenuScript");
				MenuVisible.SaveProperty(save, sFileBase + ".MenuVisible");

				save.EndObject();
			}

			/// <summary>
			/// Reads element names until the archive returns an empty string, loading the property
			/// whose PropertyName matches. Unmatched names get no further handling. The result is
			/// false only when an exception was caught and logged.
			/// </summary>
			internal bool Load(EvneNex.Archiver.ArchiverLoad load)
			{
				bool bSuccess = false;
				string strToken = "";

				try
				{
					do
					{
						// An empty string means the object has no more elements, and that ends the
						// loop below.
						strToken = load.GetNextElement(true);
						if (strToken == MenuText.PropertyName)
						{
							MenuText.LoadProperty(load);
						}
						else if (strToken == MenuScript.PropertyName)
						{
							MenuScript.LoadProperty(load);
						}
						else if (strToken == MenuVisible.PropertyName)
						{
							MenuVisible.LoadProperty(load);
						}

					} while (strToken != "");

					bSuccess = true;
				}
				catch (Exception ex)
				{
					NorsaTec.ErrorLogging.LogException(ex);
				}

				return bSuccess;
			}

		}

		/// <summary>
		/// The popup menu is a list of items in display order plus its own colors, sizes and
		/// layout. InitializeMembers must run before Save, Load, Activate, search or compare,
		/// because the properties, the layout members and _Parent are only set there.
		/// </summary>
		public class PopupMenu : List <ITInputButton.PopupMenuItem>
		{
    		/// <summary>
    		/// Constructed here but empty until InitializeMembers calls Layout.InitializeMembers
    		/// with the button.
    		/// </summary>
    		public ITInputButton.PopupMenuLayout       Layout = new ITInputButton.PopupMenuLayout();

			public ITPropertyType<Color>				BackgroundColor;
			public ITPropertyType<Color>				TextColor;
			public ITPropertyType<Color>				SelectedBackgroundColor;
			public ITPropertyType<Color>				SelectedTextColor;
			public ITPropertyType<int>		 			MenuItemHeight;
			public ITPropertyType<int>					MenuWidth;

			/// <summary>
			/// The owning button; supplies the prompt and element names used for save keys, search
			/// labels and compare rows.
			/// </summary>
			private ITInputButton   _Parent;

			/// <summary>
			/// The menu-level properties. Load looks up tokens here first, and SearchScriptsForText
			/// and ComparePopupMenu walk this list.
			/// </summary>
			protected ITPropertySaveLoadList listSaveLoadProperties = new ITPropertySaveLoadList();

			public PopupMenu()
			{
			}

			/// <summary>
			/// Copies only the items, each through the PopupMenuItem copy constructor. The colors,
			/// sizes, layout and parent stay unset until InitializeMembers is called on the new
			/// menu.
			/// </summary>
			public PopupMenu(ITInputButton.PopupMenu old) : this()
			{
				foreach (ITInputButton.PopupMenuItem oldItem in old)
				{
					ITInputButton.PopupMenuItem newItem = new ITInputButton.PopupMenuItem(oldItem);

					Add(newItem);
				}
			}

			/// <summary>
			/// Sets the parent first so later calls can build names from it. It then creates the
			/// six menu properties with their defaults: gray background, black text, steel-blue
			/// selection with white text, 24 per item and 100 wide.
			/// </summary>
			public void InitializeMembers(ITInputButton Parent)
			{
				_Parent = Parent;

				BackgroundColor = new ITPropertyType<Color>("BackgroundColor", Color.Gray, Parent);
				TextColor = new ITPropertyType<Color>("TextColor", Color.Black, Parent);
				SelectedBackgroundColor = new ITPropertyType<Color>("SelectedBackgroundColor", Color.SteelBlue, Parent);
				SelectedTextColor = new ITPropertyType<Color>("SelectedTextColor", Color.White, Parent);
				MenuItemHeight = new ITPropertyType<int>("MenuItemHeight", 24, Parent);
				MenuWidth = new ITPropertyType<int>("MenuWidth", 100, Parent);

				Layout.InitializeMembers(Parent);

				// Only these six are registered here; the layout keeps its own list, and the items
				// are saved separately.
				listSaveLoadProperties.Add(BackgroundColor);
				listSaveLoadProperties.Add(TextColor);
				listSaveLoadProperties.Add(SelectedBackgroundColor);
				listSaveLoadProperties.Add(SelectedTextColor);
				listSaveLoadProperties.Add(MenuItemHeight);
				listSaveLoadProperties.Add(MenuWidth);
			}

			/// <summary>
			/// LoadSpecialObject compares against this name to pass the nested object to Load; Save
			/// opens it as the outer object.
			/// </summary>
			internal const string sPopupMenuNode = "PopupMenu";
			/// <summary>
			/// Save writes the items under this object, and Load recognises it to rebuild the item
			/// list.
			/// </summary>
			internal const string sPopupMenuItemsNode = "PopupMenuItems";

			/// <summary>
			/// Writes the PopupMenu object: the six menu properties, then the layout, then a
			/// PopupMenuItems object with one entry per item in list order.
			/// </summary>
			internal void Save(EvneNex.Archiver.ArchiverSave save)
			{
				save.StartObject(sPopupMenuNode);

				string strDescend;

				// For prompt "Main" and element "Btn1" this gives
				// "Prompts.Main.Elements.Btn1.Menu", so the background key is
				// "Prompts.Main.Elements.Btn1.Menu.BackgroundColor".
				strDescend = "Prompts." + _Parent.Parent.PromptName.DesignValue + ".Elements." + _Parent.ElementName.DesignValue + ".Menu";

				BackgroundColor.SaveProperty(save, strDescend + ".BackgroundColor");
				TextColor.SaveProperty(save, strDescend + ".TextColor");
				SelectedBackgroundColor.SaveProperty(save, strDescend + ".SelectedBackgroundColor");
				SelectedTextColor.SaveProperty(save, strDescend + ".SelectedTextColor");

				MenuItemHeight.SaveProperty(save, strDescend + ".MenuItemHeight");
				MenuWidth.SaveProperty(save, strDescend + ".MenuWidth");

				Layout.Save(save);

				save.StartObject(sPopupMenuItemsNode);
				// Item keys are numbered by position: the first item gets
				// "...Elements.Btn1.MenuItem0", the second "...MenuItem1". Reordering the list
				// therefore changes the keys on the next save.
				int iItem = 0;
				foreach (PopupMenuItem item in this)
				{
					item.Save(save, "Prompts." + _Parent.Parent.PromptName.DesignValue + ".Elements." + _Parent.ElementName.DesignValue + ".MenuItem" + iItem.ToString());
					iItem++;
				}
				save.EndObject();

				save.EndObject();
			}
	
			/// <summary>
			/// Reads tokens until an empty one. Each token is matched against the menu properties,
			/// then the layout properties, and otherwise treated as a nested object. Items loaded
			/// here are appended to whatever the list already holds. The result is false only if an
			/// exception was caught.
			/// </summary>
			internal bool Load(EvneNex.Archiver.ArchiverLoad load)
			{
				bool bSuccess = false;
				string strToken = "";

				try
				{
					do
					{
						strToken = load.GetNextElement(true);
						// An empty token marks the end of the object and stops the outer loop.
						if (strToken.Length > 0)
						{
							ITProperty prop = listSaveLoadProperties.GetPropertyByName(strToken);
							if (prop != null)
							{
								prop.LoadProperty(load);
							}
							else
							{
								prop = Layout.GetPropertyByName(strToken);
								if (prop != null)
								{
									prop.LoadProperty(load);
								}
								else
								{
									// The token is not a simple property, so a child archive is
									// opened over the nested object. A null child means there is
									// nothing to read.
									EvneNex.Archiver.ArchiverLoad loadChild = load.CreateFromElement();
									if (loadChild != null)
									{
										if (strToken == sPopupMenuItemsNode)
										{
											string strItemToken = "";

											// Every non-empty child element becomes a new item
											// whose properties have the button as parent. Its name
											// is not checked against the PopupMenuItem node name.
											do
											{
												strItemToken = loadChild.GetNextElement(true);
												if (strItemToken.Length > 0)
												{
													EvneNex.Archiver.ArchiverLoad loadItem = loadChild.CreateFromElement();
													if (loadItem != null)
													{
														PopupMenuItem item = new PopupMenuItem(_Parent);

														// The result of item.Load is not checked; the item
														// is added even if loading it failed partway.
														item.Load(loadItem);

														Add(item);

														loadItem.CloseArchive();
													}
												}
											} while (strItemToken.Length > 0);
										}
										else if (strToken == "ElementLayout")
										{
											// This result is replaced when bSuccess is set to true
											// after the loop.
											bSuccess = Layout.Load(loadChild);
										}
										else
										{
											// Unknown nested objects are skipped so the outer loop
											// keeps reading after them.
											loadChild.Skip();
										}

										// Each child archive is closed once, after whichever
										// branch handled it.
										loadChild.CloseArchive();
									}
								}
							}
						}

					} while (strToken.Length > 0);

					bSuccess = true;
				}
				catch (Exception ex)
				{
					NorsaTec.ErrorLogging.LogException(ex);
				}

				return bSuccess;
			}

			/// <summary>
			/// Turns design values into running values against the given program and prompt. The
			/// menu sizes and colors are evaluated first, then the layout scripts are run, then
			/// each item's caption and visibility.
			/// </summary>
			public void Activate(ITProgramCore Program, EvneNex.Prompts.ITPrompt Prompt)
			{
				MenuItemHeight.EvaluateProperty(Program, Prompt);
				MenuWidth.EvaluateProperty(Program, Prompt);

				BackgroundColor.EvaluateProperty(Program, Prompt);
				SelectedBackgroundColor.EvaluateProperty(Program, Prompt);
				TextColor.EvaluateProperty(Program, Prompt);
				SelectedTextColor.EvaluateProperty(Program, Prompt);

				Layout.RunLayoutScripts(Program, Prompt);

				// MenuScript is not evaluated here; only the caption and visibility of each item
				// get running values.
				foreach (ITInputButton.PopupMenuItem item in this)
				{
					item.MenuText.EvaluateProperty(Program, Prompt);
					item.MenuVisible.EvaluateProperty(Program, Prompt);
				}
			}

			/// <summary>
			/// Adds one FindProperty for each position reported by DoesScriptContainText, so a
			/// script matching twice gives two entries. The search text is expected in uppercase,
			/// as the parameter name states. Menu-level matches are labelled with the element name,
			/// item matches with the element name and the item caption.
			/// </summary>
			public virtual void SearchScriptsForText(List<ITProgramCore.FindProperty> listMatches, string strSearchTextUppercase)
			{
				foreach (ITProperty prop in listSaveLoadProperties)
				{
					int[] aChars;
					if (prop.DoesScriptContainText(strSearchTextUppercase, out aChars) == true)
					{
						foreach (int iChar in aChars)
						{
							listMatches.Add(new ITProgramCore.FindProperty(_Parent.ElementName.DesignValue, prop, iChar));
						}
					}
				}

				// Layout matches are gathered between the menu-level and item-level ones, so
				// results follow this order.
				Layout.SearchScriptsForText(listMatches, strSearchTextUppercase);

				foreach (ITInputButton.PopupMenuItem item in this)
				{
					int[] aChars;
					if (item.MenuScript.DoesScriptContainText(strSearchTextUppercase, out aChars) == true)
					{
						foreach (int iChar in aChars)
						{
							// For element "Btn1" and an item with caption "Option" the label is
							// "Btn1.Option". Two items with the same caption give identical
							// labels.
							listMatches.Add(new ITProgramCore.FindProperty(_Parent.ElementName.DesignValue + "." + item.MenuText.DesignValue, item.MenuScript, iChar));
						}
					}
					if (item.MenuText.DoesScriptContainText(strSearchTextUppercase, out aChars) == true)
					{
						foreach (int iChar in aChars)
						{
							listMatches.Add(new ITProgramCore.FindProperty(_Parent.ElementName.DesignValue + "." + item.MenuText.DesignValue, item.MenuText, iChar));
						}
					}
					if (item.MenuVisible.DoesScriptContainText(strSearchTextUppercase, out aChars) == true)
					{
						foreach (int iChar in aChars)
						{
							listMatches.Add(new ITProgramCore.FindProperty(_Parent.ElementName.DesignValue + "." + item.MenuText.DesignValue, item.MenuVisible, iChar));
						}
					}
				}
			}

            /// <summary>
            /// Compares this menu with menu2 and writes the differences to dtResult. Menu
            /// properties are matched by name, items by position, and layout properties by name.
            /// Items beyond the shorter list are reported as missing rather than compared.
            /// </summary>
            public void ComparePopupMenu(PopupMenu menu2, System.Data.DataTable dtResult)
            {
				foreach (ITProperty prop1 in this.listSaveLoadProperties)
				{
					// A property that menu2 does not have is skipped rather than reported.
					ITProperty prop2 = menu2.listSaveLoadProperties.GetPropertyByName(prop1.PropertyName);
					if (prop2 != null)
					{
						ValsaRio.clsComparePrograms.CompareProperty(_Parent.Parent.PromptName.DesignValue, _Parent.ElementName.DesignValue + ".PopupMenu", prop1, prop2, dtResult);
					}
				}

				// Items are paired by index. With 3 items here and 5 in menu2, indexes 0 to 2 are
				// compared field by field, and the next blocks report menu2's items 3 and 4.
				for (int iMenuItem1 = 0; iMenuItem1 < this.Count; iMenuItem1++)
				{
					ITInputButton.PopupMenuItem menuItem1 = this[iMenuItem1];

					if (iMenuItem1 < menu2.Count)
					{
						ITInputButton.PopupMenuItem menuItem2 = menu2[iMenuItem1];

						ValsaRio.clsComparePrograms.CompareProperty(_Parent.Parent.PromptName.DesignValue, _Parent.ElementName.DesignValue + ".PopupMenu", menuItem1.MenuText, menuItem2.MenuText, dtResult);
						ValsaRio.clsComparePrograms.CompareProperty(_Parent.Parent.PromptName.DesignValue, _Parent.ElementName.DesignValue + ".PopupMenu", menuItem1.MenuScript, menuItem2.MenuScript, dtResult);
						ValsaRio.clsComparePrograms.CompareProperty(_Parent.Parent.PromptName.DesignValue, _Parent.ElementName.DesignValue + ".PopupMenu", menuItem1.MenuVisible, menuItem2.MenuVisible, dtResult);

					}
				}

				// Items only in menu2 are reported with false, and items only in this menu (the
				// else branch) with true. The row names the element, "PopupMenu" and the item
				// caption.
				if (this.Count < menu2.Count)
				{
					for (int iMenuItem1 = this.Count; iMenuItem1 < menu2.Count; iMenuItem1++)
					{
						ITInputButton.PopupMenuItem menuItem2 = menu2[iMenuItem1];

						//add a "made up" data line
						ValsaRio.clsComparePrograms.ManuallyAddMissingItem(_Parent.Parent.PromptName.DesignValue, _Parent.ElementName.DesignValue + ".PopupMenu " + menuItem2.MenuText.DesignValue, false, dtResult);
					}
				}
				else if (this.Count > menu2.Count)
				{
					for (int iMenuItem1 = menu2.Count; iMenuItem1 < this.Count; iMenuItem1++)
					{
						ITInputButton.PopupMenuItem menuItem1 = this[iMenuItem1];

						//add a "made up" data line
						ValsaRio.clsComparePrograms.ManuallyAddMissingItem(_Parent.Parent.PromptName.DesignValue, _Parent.ElementName.DesignValue + ".PopupMenu " + menuItem1.MenuText.DesignValue, true, dtResult);
					}
				}

				foreach (ITProperty prop1 in this.Layout.listSaveLoadProperties)
				{
					ITProperty prop2 = menu2.Layout.listSaveLoadProperties.GetPropertyByName(prop1.PropertyName);
					if (prop2 != null)
					{
						ValsaRio.clsComparePrograms.CompareProperty(_Parent.Parent.PromptName.DesignValue, _Parent.ElementName.DesignValue + ".PopupMenu", prop1, prop2, dtResult);
					}
				}
            }
        }

		/// <summary>
		/// Display name of the text property; it is also matched case-insensitively in
		/// UpdateElementPropertyFromStringTable.
		/// </summary>
		private const string _TextPropertyName = "Text";

		/// <summary>
		/// Set by MouseDown when a press lands on the button and cleared by MouseUp and
		/// MouseCancel. A click fires only when both the press and the release fall inside the
		/// button.
		/// </summary>
		bool _MousePressed;
		
		/// <summary>
		/// AddPropertiesToSaveList and CreatePropertyDispatch use the property fields, so those
		/// must already exist when the constructor body runs.
		/// </summary>
		internal ITInputButton(ElementTypes eType, EvneNex.Prompts.ITPrompt prParent) : base(eType, prParent)
		{
			AddPropertiesToSaveList();
			CreatePropertyDispatch();
		}

		/// <summary>
		/// Base members come first, then this button's properties with their defaults, then the
		/// popup menu. The base BackgroundColor, DoNotStore and ClickedEvent properties are used
		/// here and elsewhere, so the base call must stay first.
		/// </summary>
		protected override void InitializeMembers()
		{
			base.InitializeMembers();

			ButtonType = new ITPropertyType<ButtonSettings.ButtonTypes>("ButtonType", ButtonSettings.ButtonTypes.ChiseledButton, this);
			TextAlignment = new ITPropertyType<ITElement.ElementAlignment>("TextAlignment", ITElement.ElementAlignment.Center, this);
			TextHorzMargin = new ITPropertyType<int>("TextHorzMargin", 0, this);
			TextVertMargin = new ITPropertyType<int>("TextVertMargin", 0, this);

			ButtonImage = new ITPropertyType<string>("ButtonImage", "", this);
			ButtonImagePressed = new ITPropertyType<string>("ButtonImagePressed", "", this);
			ButtonImageFocused = new ITPropertyType<string>("ButtonImageFocused", "", this);
			ButtonImageDisabled = new ITPropertyType<string>("ButtonImageDisabled", "", this);
			ImageAlignment = new ITPropertyType<ITElement.ElementAlignment>("ImageAlignment", ITElement.ElementAlignment.Center, this);
			ImageHorzMargin = new ITPropertyType<int>("ImageHorzMargin", 0, this);
			ImageVertMargin = new ITPropertyType<int>("ImageVertMargin", 0, this);
			ImageWidth = new ITPropertyType<int>("ImageWidth", 0, this);
			ImageHeight = new ITPropertyType<int>("ImageHeight", 0, this);

			// Default corner radius of 3, border width 1 in black, and no drop shadow (distance
			// 0).
			CornerRadius = new ITPropertyType<int>("CornerRadius", 3, this);

			BorderWidth = new ITPropertyType<int>("BorderWidth", 1, this);
			BorderColor = new ITPropertyType<Color>("BorderColor", Color.Black, this);

			DropShadowDistance = new ITPropertyType<int>("DropShadowDistance", 0, this);
			DropShadowColor = new ITPropertyType<Color>("DropShadowColor", Color.DarkGray, this);

			ButtonShape = new ITPropertyType<ButtonSettings.ButtonShapes>("ButtonShape", ButtonSettings.ButtonShapes.Rectangle, this);
			PressDisplay = new ITPropertyType<ButtonSettings.PressedDisplay>("PressedDisplay", ButtonSettings.PressedDisplay.ChangeColor, this);
			FocusDisplay = new ITPropertyType<ButtonSettings.FocusedDisplay>("FocusedDisplay", ButtonSettings.FocusedDisplay.Rectangle, this);

			FocusedBackgroundColor = new ITPropertyType<System.Drawing.Color>("FocusedBackgroundColor", System.Drawing.Color.Gray, this);
			FocusedForegroundColor = new ITPropertyType<System.Drawing.Color>("FocusedForegroundColor", System.Drawing.Color.Black, this);

			PressedBackgroundColor = new ITPropertyType <System.Drawing.Color>("PressedBackgroundColor", System.Drawing.Color.Gray, this);
			PressedForegroundColor = new ITPropertyType <System.Drawing.Color>("PressedForegroundColor", System.Drawing.Color.Black, this);

			// The default gradient runs from a lighter gray at the top to a darker gray at the
			// bottom; the top value matches the background color set below.
			TopGradientColor = new ITPropertyType<System.Drawing.Color>("TopGradientColor", Color.FromArgb(242, 242, 242), this);
			BottomGradientColor = new ITPropertyType<System.Drawing.Color>("BottomGradientColor", Color.FromArgb(216, 216, 216), this);

			ButtonAction = new ITPropertyType<ActionTypes>("ButtonAction", ActionTypes.ScriptOnly, this);

			// The menu receives this button as parent; its InitializeMembers needs the button's
			// properties to exist because the menu properties are created with it.
			Menu = new PopupMenu();
			Menu.InitializeMembers(this);

			// Designer only - Property is not saved
			DoNotStore.DesignValue = true;

			// Makes typical buttons look a certain way
			BackgroundColor.DesignValue = System.Drawing.Color.FromArgb(242, 242, 242);

			// When this property is built, it doesn't get a default.  Sets one now
			BackgroundColor.OverrideDefaultValue(BackgroundColor.DesignValue);
		}

		/// <summary>
		/// Base properties go first, then the button's own. Menu properties are not listed, because
		/// SaveStart writes the menu as its own object.
		/// </summary>
		protected override void AddPropertiesToSaveList()
		{
			base.AddPropertiesToSaveList();

			listSaveLoadProperties.Add(ButtonType);

			listSaveLoadProperties.Add(TextAlignment);
			listSaveLoadProperties.Add(TextHorzMargin);
			listSaveLoadProperties.Add(TextVertMargin);

			listSaveLoadProperties.Add(ButtonImage);
			listSaveLoadProperties.Add(ButtonImagePressed);
			listSaveLoadProperties.Add(ButtonImageFocused);
			listSaveLoadProperties.Add(ButtonImageDisabled);
			listSaveLoadProperties.Add(ImageAlignment);
			listSaveLoadProperties.Add(ImageHorzMargin);
			listSaveLoadProperties.Add(ImageVertMargin);
			listSaveLoadProperties.Add(ImageWidth);
			listSaveLoadProperties.Add(ImageHeight);

			listSaveLoadProperties.Add(CornerRadius);

			listSaveLoadProperties.Add(BorderWidth);
			listSaveLoadProperties.Add(BorderColor);
			listSaveLoadProperties.Add(DropShadowDistance);
			listSaveLoadProperties.Add(DropShadowColor);

			listSaveLoadProperties.Add(ButtonShape);
			listSaveLoadProperties.Add(PressDisplay);
			listSaveLoadProperties.Add(FocusDisplay);
            
			listSaveLoadProperties.Add(FocusedBackgroundColor);
			listSaveLoadProperties.Add(FocusedForegroundColor);

			listSaveLoadProperties.Add(PressedBackgroundColor);
			listSaveLoadProperties.Add(PressedForegroundColor);

			listSaveLoadProperties.Add(TopGradientColor);
			listSaveLoadProperties.Add(BottomGradientColor);

			listSaveLoadProperties.Add(ButtonAction);
		}

        /// <summary>
        /// The base data is written first, then the popup menu as a nested PopupMenu object.
        /// </summary>
        internal override void SaveStart(EvneNex.Archiver.ArchiverSave save)
		{
			base.SaveStart(save);

			Menu.Save(save);
		}
	
        /// <summary>
        /// Only the PopupMenu node is handled. Any other node returns false without reaching the
        /// base class.
        /// </summary>
        internal override bool LoadSpecialObject(EvneNex.Archiver.ArchiverLoad load, string strNode)
        {
            bool bSuccess = false;

			if (strNode == PopupMenu.sPopupMenuNode)
			{
				bSuccess = Menu.Load(load);
			}

			return bSuccess;
		}

		/// <summary>
		/// Builds a new renderer on every call and lets it draw the element into the designer
		/// surface.
		/// </summary>
		public override void DrawElementInDesigner(Graphics graf, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
		{
			ElementRenderer = new ValsaRio.LayoutRendererInputButton();
			ElementRenderer.DrawElement(graf, this, szScale, ClientDimensions, strLayoutName);
		}

		/// <summary>
		/// Double-clicking in the designer returns the ClickedEvent property, so that is the one
		/// offered for editing.
		/// </summary>
		public override ITProperty DoubleClickInDesigner()
		{
			return ClickedEvent;
		}

		/// <summary>
		/// A new button is placed at (5, 5) and is 60 wide and 24 high.
		/// </summary>
		protected override void DefaultElementSize(ITElementLayout layout)
		{
			layout.Left.DesignValue = 5;
			layout.Top.DesignValue = 5;
			layout.Height.DesignValue = 24;
			layout.Width.DesignValue = 60;
		}

		/// <summary>
		/// Base matches come first, then the popup menu's menu-level, layout and item matches.
		/// </summary>
		public override void SearchScriptsForText(List <ITProgramCore.FindProperty> listMatches, string strSearchTextUppercase)
		{
			base.SearchScriptsForText(listMatches, strSearchTextUppercase);
			Menu.SearchScriptsForText(listMatches, strSearchTextUppercase);
		}

        /// <summary>
        /// The base style is copied for any source. The button-specific values are copied only when
        /// the source is also a button. Image names, image size, the action and the menu are left
        /// as they are. Exceptions are logged and not rethrown.
        /// </summary>
        internal override void CopyStyleFrom(ITElement elSource)
        {
			try
			{
				base.CopyStyleFrom(elSource);

				ITInputButton source = elSource as ITInputButton;
				if (source != null)
				{
					this.ButtonType.DesignValue = source.ButtonType.DesignValue;
					this.TextAlignment.DesignValue = source.TextAlignment.DesignValue;
					this.TextHorzMargin.DesignValue = source.TextHorzMargin.DesignValue;
					this.TextVertMargin.DesignValue = source.TextVertMargin.DesignValue;

					this.ImageAlignment.DesignValue = source.ImageAlignment.DesignValue;
					this.ImageHorzMargin.DesignValue = source.ImageHorzMargin.DesignValue;

					this.CornerRadius.DesignValue = source.CornerRadius.DesignValue;

					this.BorderWidth.DesignValue = source.BorderWidth.DesignValue;
					this.BorderColor.DesignValue = source.BorderColor.DesignValue;
					this.DropShadowDistance.DesignValue = source.DropShadowDistance.DesignValue;
					this.DropShadowColor.DesignValue = source.DropShadowColor.DesignValue;

					this.ButtonShape.DesignValue = source.ButtonShape.DesignValue;
					this.PressDisplay.DesignValue = source.PressDisplay.DesignValue;
					this.FocusDisplay.DesignValue = source.FocusDisplay.DesignValue;

					this.FocusedBackgroundColor.DesignValue = source.FocusedBackgroundColor.DesignValue;
					this.FocusedForegroundColor.DesignValue = source.FocusedForegroundColor.DesignValue;
            
					this.PressedBackgroundColor.DesignValue = source.PressedBackgroundColor.DesignValue;
					this.PressedForegroundColor.DesignValue = source.PressedForegroundColor.DesignValue;

					this.TopGradientColor.DesignValue = source.TopGradientColor.DesignValue;
                    this.BottomGradientColor.DesignValue = source.BottomGradientColor.DesignValue;
                }
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}
		}
		
		/// <summary>
		/// Registers the button caption under the "Default" language. The key comes from
		/// BuildTextPropertyName, for example "Main.Btn1.Text".
		/// </summary>
		public override void PopulateStringTable()
		{
			Parent.Program.stringTable.CreateStringTableEntry("Default", BuildTextPropertyName(""), ElementValue.DesignValue);
		}
	
		public override void RemoveElementFromStringTable()
		{
			Parent.Program.stringTable.RemoveStringTableEntry(BuildTextPropertyName(""));
		}

		/// <summary>
		/// Called when the element is renamed, so "Main.OldBtn.Text" becomes "Main.NewBtn.Text" and
		/// keeps its translations.
		/// </summary>
		public override void UpdateStringTableElement(string strOldElement, string strNewElement)
		{
			Parent.Program.stringTable.RenameStringTableKey(BuildTextPropertyName(strOldElement), BuildTextPropertyName(strNewElement));
		}

		/// <summary>
		/// A key such as "Main.Btn1.Text" splits into three tokens, and the third is compared with
		/// "Text" ignoring case. The element token is not checked, and keys with fewer than three
		/// parts change nothing.
		/// </summary>
		public override void UpdateElementPropertyFromStringTable(string strPropertyName, string strValue)
		{
			string[] aTokens = strPropertyName.Split('.');

			if (aTokens.Length >= 3)
			{
				if (String.Compare(aTokens[2], _TextPropertyName, true) == 0)
				{
					ElementValue.DesignValue = strValue;
				}
			}
		}

		/// <summary>
		/// A null result means there is no entry for that language, and the current caption is
		/// kept.
		/// </summary>
		public override void LoadPropertiesFromStringTable(string strLanguage)
		{
			string strValue = Parent.Program.stringTable.GetStringTableEntry(strLanguage, BuildTextPropertyName(""));

			if (strValue != null)
			{
				ElementValue.DesignValue = strValue;
			}
		}

        /// <summary>
        /// el2 is cast directly, so passing an element that is not an ITInputButton throws an
        /// InvalidCastException after the base comparison has run.
        /// </summary>
        public override void CompareElement(ITElement el2, System.Data.DataTable dtResult)
        {
 			base.CompareElement(el2, dtResult);
 			
 			Menu.ComparePopupMenu(((ITInputButton)el2).Menu, dtResult);
        }


        /// <summary>
        /// An empty argument means the current element name. For prompt "Main" and element "Btn1"
        /// this returns "Main.Btn1.Text"; an explicit name is used for renames.
        /// </summary>
        public string BuildTextPropertyName(string strElementName)
		{
			if (strElementName == "")
			{
				strElementName = ElementName.DesignValue;
			}

			return Parent.PromptName.DesignValue + "." + strElementName + ".Text";
		}

#region Client Methods

        /// <summary>
        /// Base activation and property evaluation happen only when the control is an
        /// ITInputButton_Control. Position, control state and the action are updated either way.
        /// The caption is evaluated through the string table so the translated text reaches the
        /// control.
        /// </summary>
        internal override void Activate()
		{
			PelmeRia.Elements.ITInputButton_Control controlButton = Control as PelmeRia.Elements.ITInputButton_Control;
			if (controlButton != null)
			{
				base.Activate();

				ButtonType.EvaluateProperty(_Parent.Program, _Parent);
				TextAlignment.EvaluateProperty(_Parent.Program, _Parent);
				TextHorzMargin.EvaluateProperty(_Parent.Program, _Parent);
                TextVertMargin.EvaluateProperty(_Parent.Program, _Parent);

				ButtonImage.EvaluateProperty(_Parent.Program, _Parent);
				ButtonImagePressed.EvaluateProperty(_Parent.Program, _Parent);
				ButtonImageFocused.EvaluateProperty(_Parent.Program, _Parent);
				ButtonImageDisabled.EvaluateProperty(_Parent.Program, _Parent);
				ImageAlignment.EvaluateProperty(_Parent.Program, _Parent);
				ImageHorzMargin.EvaluateProperty(_Parent.Program, _Parent);
				ImageVertMargin.EvaluateProperty(_Parent.Program, _Parent);
				ImageHeight.EvaluateProperty(_Parent.Program, _Parent);
				ImageWidth.EvaluateProperty(_Parent.Program, _Parent);

				CornerRadius.EvaluateProperty(_Parent.Program, _Parent);

				BorderWidth.EvaluateProperty(_Parent.Program, _Parent);
				BorderColor.EvaluateProperty(_Parent.Program, _Parent);
				DropShadowDistance.EvaluateProperty(_Parent.Program, _Parent);
				DropShadowColor.EvaluateProperty(_Parent.Program, _Parent);

				ButtonShape.EvaluateProperty(_Parent.Program, _Parent);
				PressDisplay.EvaluateProperty(_Parent.Program, _Parent);
				FocusDisplay.EvaluateProperty(_Parent.Program, _Parent);

				FocusedBackgroundColor.EvaluateProperty(_Parent.Program, _Parent);
				FocusedForegroundColor.EvaluateProperty(_Parent.Program, _Parent);

				PressedBackgroundColor.EvaluateProperty(_Parent.Program, _Parent);
				PressedForegroundColor.EvaluateProperty(_Parent.Program, _Parent);

				TopGradientColor.EvaluateProperty(_Parent.Program, _Parent);
				BottomGradientColor.EvaluateProperty(_Parent.Program, _Parent);

				ElementValue.EvaluatePropertyStringTable(_Parent.Program, _Parent, BuildTextPropertyName(""));
				controlButton.Text = ElementValue.RunningValue;
			}

			// Recalculating the position also closes any open popup menu.
			RecalculatePosition();
			SetControlState();

			// The running action goes back to the design value on every activation, so a value set
			// by a script lasts only until the next activation.
			ButtonAction.RunningValue = ButtonAction.DesignValue;

			_bHasActivated = true;
		}

		/// <summary>
		/// In OS style the control's enabled and visible states come from the running disabled and
		/// hidden values. Outside OS style nothing is pushed to the control here.
		/// </summary>
		internal override void SetControlState()
		{
			if (OSDefaultStyle.RunningValue == true)
			{
				PelmeRia.Elements.ITInputButton_Control controlButton = Control as PelmeRia.Elements.ITInputButton_Control;
				if (controlButton != null)
				{
					controlButton.SetEnabled(!ElementDisabled.RunningValue);
					controlButton.SetVisible(!ElementHidden.RunningValue);

					SetAcceptFocus();
				}
			}
		}

        /// <summary>
        /// SetAcceptFocus is called here as well because SetControlState calls it only in OS style.
        /// The repaint shows the change when the button is drawn directly.
        /// </summary>
        internal override void ElementShow(bool bShow)
		{
			ElementHidden.RunningValue = !bShow;
			SetControlState();
			
			SetAcceptFocus();

			ForceRepaint();
		}

        /// <summary>
        /// Mirrors ElementShow but for the disabled state: stores the inverse of bEnable, updates
        /// the control, then refreshes focus acceptance and repaints.
        /// </summary>
        internal override void ElementEnable(bool bEnable)
		{
			ElementDisabled.RunningValue = !bEnable;
			SetControlState();
			
			SetAcceptFocus();

			ForceRepaint();
		}

		/// <summary>
		/// iValue is ignored; any select counts as one click, with the full action handling.
		/// </summary>
		internal override void ElementSelect(int iValue)
		{
			// equivalent to clicking
			ElementClickedEvent();
		}

		internal override void ElementSetFocus()
		{
			PelmeRia.Elements.ITInputButton_Control controlButton = Control as PelmeRia.Elements.ITInputButton_Control;
			if (controlButton != null)
			{
				controlButton.TakeFocus();
			}
		}

		/// <summary>
		/// A hidden button draws nothing; otherwise the control paints itself onto PaintObject.
		/// </summary>
		internal override void DirectPaint(object PaintObject)
		{
			if (!ElementHidden.RunningValue)
			{
				PelmeRia.Elements.ITInputButton_Control controlButton = Control as PelmeRia.Elements.ITInputButton_Control;
				if (controlButton != null)
				{
					controlButton.DrawElement(PaintObject);
				}
			}
		}

		internal override void ForceRepaint()
		{
			if (!(Control == null))
			{
				PelmeRia.Elements.ITInputButton_Control controlButton = Control as PelmeRia.Elements.ITInputButton_Control;
				if (controlButton != null)
				{
					controlButton.ForceRepaint();
				}
			}
		}

        /// <summary>
        /// Outside OS style the button is drawn directly, so the old position is repainted before
        /// the move.
        /// </summary>
        internal override void BeforeRepositionElement()
        {
            if (OSDefaultStyle.RunningValue == false)
            {
                ForceRepaint();
            }
        }

		/// <summary>
		/// In OS style the native control must be moved; otherwise a repaint is enough.
		/// </summary>
		internal override void RepositionElement()
		{
			if (OSDefaultStyle.RunningValue == true)
			{
				RecalculatePosition();
			}
			else
			{
				ForceRepaint();
			}
		}

		/// <summary>
		/// Follows the same rule as RepositionElement when the control is rebuilt.
		/// </summary>
		internal override void ElementRecreated()
		{
			if (OSDefaultStyle.RunningValue == true)
			{
				RecalculatePosition();
			}
			else
			{
				ForceRepaint();
			}
		}

		/// <summary>
		/// Any open popup menu is closed first, in both styles. Only in OS style is the layout
		/// scaled and the control moved and repainted.
		/// </summary>
		internal override void RecalculatePosition()
        {
			PelmeRia.Elements.ITInputButton_Control controlButton = Control as PelmeRia.Elements.ITInputButton_Control;
			if (controlButton != null)
			{
				controlButton.DestroyPopupMenu();

				if (OSDefaultStyle.RunningValue == true)
				{
					int iX = _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue);
					int iY = _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue);
					int iWidth = _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue);
					int iHeight = _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue);

					controlButton.SetPosition(iX, iY, iWidth, iHeight);

					ForceRepaint();
				}
			}
        }

        /// <summary>
        /// Accepts a press only when the button is enabled, visible and the point falls inside the
        /// scaled rectangle. With a scaled left of 10 and width 60, iWidth is 59 and X from 10 to
        /// 68 is inside. The result tells the caller whether this button took the press.
        /// </summary>
        internal override bool MouseDown(int X, int Y)
		{
			bool bOkay = false;

			if ((!ElementDisabled.RunningValue) &&
				(!ElementHidden.RunningValue))
			{
				int iX = _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue);
				int iY = _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue);
				// The width and height are reduced by one before the comparison, so the last
				// scaled column and row do not count as inside.
				int iWidth = _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue) - 1;
				int iHeight = _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue) - 1;

				if ((X >= iX) && (X < iX + iWidth) &&
					(Y >= iY) && (Y < iY + iHeight))
				{
					PelmeRia.Elements.ITInputButton_Control controlButton = Control as PelmeRia.Elements.ITInputButton_Control;
					if (controlButton != null)
					{
						_MousePressed = true;

						controlButton.MouseDown_Control();

						bOkay = true;
					}
				}
			}

			return bOkay;
		}

        /// <summary>
        /// The control is always told the mouse is up, so its pressed look is cleared. The click
        /// fires only after a matching press and a release inside the rectangle while still enabled
        /// and visible. It always returns false.
        /// </summary>
        internal override bool MouseUp(int X, int Y)
		{
			PelmeRia.Elements.ITInputButton_Control controlButton = Control as PelmeRia.Elements.ITInputButton_Control;
			if (controlButton != null)
			{
				controlButton.MouseUp_Control();

				if (_MousePressed)
				{
					int iX = _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue);
					int iY = _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue);
					int iWidth = _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue) - 1;
					int iHeight = _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue) - 1;

					if ((X >= iX) && (X < iX + iWidth) &&
						(Y >= iY) && (Y < iY + iHeight) &&
						(!ElementDisabled.RunningValue) &&
						(!ElementHidden.RunningValue))
					{
						ElementClickedEvent();
					}
				}
			}

			// Cleared on every release, whether or not a click fired.
			_MousePressed = false;

			return false;
		}

        /// <summary>
        /// Releases the control's pressed state without firing a click, and only if a press was in
        /// progress. It always returns false.
        /// </summary>
        internal override bool MouseCancel()
		{
			if (_MousePressed)
			{
				PelmeRia.Elements.ITInputButton_Control controlButton = Control as PelmeRia.Elements.ITInputButton_Control;
				if (controlButton != null)
				{
					controlButton.MouseUp_Control();
				}

				_MousePressed = false;
			}

			return false;
		}

        /// <summary>
        /// The same rectangle test as MouseDown, but here only hidden buttons are excluded; a
        /// disabled button still reports the click.
        /// </summary>
        internal override bool CheckClick(int X, int Y)
		{
			bool bClickFound = false;

			if (!ElementHidden.RunningValue)
			{
				int iX = _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue);
				int iY = _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue);
				int iWidth = _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue) - 1;
				int iHeight = _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue) - 1;

				if ((X >= iX) && (X < iX + iWidth) &&
					(Y >= iY) && (Y < iY + iHeight))
				{
					bClickFound = true;
				}
			}

			return bClickFound;
		}
	
        /// <summary>
        /// A click anywhere outside this visible button closes its popup menu; a click on the
        /// button leaves the menu to the click handling.
        /// </summary>
        internal override void NotifyElementOfClick(int X, int Y)
		{
			PelmeRia.Elements.ITInputButton_Control controlButton = Control as PelmeRia.Elements.ITInputButton_Control;
			if (controlButton != null)
			{
				if (!ElementHidden.RunningValue)
				{
					bool bClickOnMe = false;

					int iX = _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue);
					int iY = _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue);
					int iWidth = _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue) - 1;
					int iHeight = _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue) - 1;

					if ((X >= iX) && (X < iX + iWidth) &&
						(Y >= iY) && (Y < iY + iHeight))
					{
						bClickOnMe = true;
					}

					if (!bClickOnMe)
					{
						controlButton.DestroyPopupMenu();
					}
				}
			}
		}

		/// <summary>
		/// Base click handling runs first. A non-blank script on ButtonAction is then re-evaluated
		/// so the action can change per click; otherwise the running value set by Activate or a
		/// script is used.
		/// </summary>
		internal override void ElementClickedEvent()
		{
			base.ElementClickedEvent();

			if ((ButtonAction.PropertyScript != null) && (ButtonAction.PropertyScript.Trim().Length > 0))
			{
				ButtonAction.EvaluateProperty(_Parent.Program, _Parent);
			}

			switch (ButtonAction.RunningValue)
			{
			case ActionTypes.ScriptOnly:
				break;

			case ActionTypes.AcceptPrompt:
				// The program accepts the whole prompt this button belongs to.
				_Parent.Program.ClientAcceptPrompt(_Parent);
				break;

			case ActionTypes.ExitPrompt:
				_Parent.Program.ClientExitPrompt(_Parent);
				break;

			case ActionTypes.PopupMenu:
				{
					PelmeRia.Elements.ITInputButton_Control controlButton = Control as PelmeRia.Elements.ITInputButton_Control;
					if (controlButton != null)
					{
						controlButton.PopupMenuClicked();
					}
				}
				break;
			}
		}

		/// <summary>
		/// Runs only the base click handling and skips the action switch below, so no accept, exit
		/// or popup happens.
		/// </summary>
		internal void ForceElementClickedEvent()
		{
			// Here to get around protected / inheritance issue
			base.ElementClickedEvent();
		}

		/// <summary>
		/// After the base focus handling, the control is told it has focus so it can show the
		/// focused look.
		/// </summary>
		internal override void ElementGetFocusEvent()
		{
			base.ElementGetFocusEvent();

			PelmeRia.Elements.ITInputButton_Control controlButton = Control as PelmeRia.Elements.ITInputButton_Control;
			if (controlButton != null)
			{
				controlButton.ControlGotFocus();
			}
		}

		/// <summary>
		/// After the base handling, the control is told it lost focus.
		/// </summary>
		internal override void ElementLoseFocusEvent()
		{
			base.ElementLoseFocusEvent();

			PelmeRia.Elements.ITInputButton_Control controlButton = Control as PelmeRia.Elements.ITInputButton_Control;
			if (controlButton != null)
			{
				controlButton.ControlLostFocus();
			}
		}

		/// <summary>
		/// Notifies the control only; the base focus event does not run here.
		/// </summary>
		internal override void MultiSetFocus()
		{
			PelmeRia.Elements.ITInputButton_Control controlButton = Control as PelmeRia.Elements.ITInputButton_Control;
			if (controlButton != null)
			{
				controlButton.ControlGotFocus();
			}
		}

        /// <summary>
        /// Enter (carriage return) and space both act as a click and run the full action handling.
        /// </summary>
        internal override void KeyPress(char Key)
		{
			if((Key == '\r') || (Key == ' '))
			{
				ElementClickedEvent();
			}
		}

        internal override void SaveResponse(EvneNex.CollectedData.CollectedDataSQLite col, bool bInitializeOnly)
		{
			// Don't do anything - just stop the base class from saving
		}

		// Forces save in the case where it needs to be saved regardless

		internal void ForceSaveResponse(EvneNex.CollectedData.CollectedDataSQLite col, bool bInitializeOnly)
		{
			// Calls the base save directly, which the override above would otherwise block.
			base.SaveResponse(col, bInitializeOnly);
		}


        /// <summary>
        /// Adds the button's script properties after the base ones. The keys are lowercase, while
        /// _listProperties gets one display name per group. Several aliases share one delegate
        /// pair, for example text and value, or textcolorenabled and foregroundcolor.
        /// </summary>
        protected override void CreatePropertyDispatch()
        {
			base.CreatePropertyDispatch();

			// hides or shows control
			_dicSetProperty.Add("hidden", new ITElement.SetPropertyDelegate(SetHiddenProperty));
			_dicGetProperty.Add("hidden", new ITElement.GetPropertyDelegate(GetHiddenProperty));
			_listProperties.Add("Hidden");

			// enables or disables control
			_dicSetProperty.Add("enabled", new ITElement.SetPropertyDelegate(SetEnabledProperty));
			_dicGetProperty.Add("enabled", new ITElement.GetPropertyDelegate(GetEnabledProperty));
			_listProperties.Add("Enabled");

			// sets text displayed in control
			_dicSetProperty.Add("text", new ITElement.SetPropertyDelegate(SetValueProperty));
			_dicGetProperty.Add("text", new ITElement.GetPropertyDelegate(GetValueProperty));
			_dicSetProperty.Add("value", new ITElement.SetPropertyDelegate(SetValueProperty));
			_dicGetProperty.Add("value", new ITElement.GetPropertyDelegate(GetValueProperty));
			// The display name comes from _TextPropertyName, so it stays "Text" alongside the two
			// lowercase aliases.
			_listProperties.Add(_TextPropertyName);

			// sets background color of control
			_dicSetProperty.Add("backgroundcolor", new ITElement.SetPropertyDelegate(SetBackgroundColorProperty));
			_dicGetProperty.Add("backgroundcolor", new ITElement.GetPropertyDelegate(GetBackgroundColorProperty));
			_dicSetProperty.Add("backgroundcolorenabled", new ITElement.SetPropertyDelegate(SetBackgroundColorProperty));
			_dicGetProperty.Add("backgroundcolorenabled", new ITElement.GetPropertyDelegate(GetBackgroundColorProperty));
			_listProperties.Add("BackgroundColorEnabled");

			// sets the background color of control when disabled
			_dicSetProperty.Add("disabledbackgroundcolor", new ITElement.SetPropertyDelegate(SetDisabledBackgroundColorProperty));
			_dicGetProperty.Add("disabledbackgroundcolor", new ITElement.GetPropertyDelegate(GetDisabledBackgroundColorProperty));
			_dicSetProperty.Add("backgroundcolordisabled", new ITElement.SetPropertyDelegate(SetDisabledBackgroundColorProperty));
			_dicGetProperty.Add("backgroundcolordisabled", new ITElement.GetPropertyDelegate(GetDisabledBackgroundColorProperty));
			_listProperties.Add("BackgroundColorDisabled");

			// sets the background color of control when button is pressed
			_dicSetProperty.Add("backgroundcolorpressed", new ITElement.SetPropertyDelegate(SetPressedBackgroundColorProperty));
			_dicGetProperty.Add("backgroundcolorpressed", new ITElement.GetPropertyDelegate(GetPressedBackgroundColorProperty));

			_listProperties.Add("BackgroundColorPressed");

			// sets the background color of control when button has focus
			_dicSetProperty.Add("backgroundcolorfocused", new ITElement.SetPropertyDelegate(SetFocusedBackgroundColorProperty));
			_dicGetProperty.Add("backgroundcolorfocused", new ITElement.GetPropertyDelegate(GetFocusedBackgroundColorProperty));

			_listProperties.Add("BackgroundColorFocused");

			// sets text color of control
			_dicSetProperty.Add("textcolorenabled", new ITElement.SetPropertyDelegate(SetForegroundColorProperty));
			_dicGetProperty.Add("textcolorenabled", new ITElement.GetPropertyDelegate(GetForegroundColorProperty));
			_dicSetProperty.Add("foregroundcolor", new ITElement.SetPropertyDelegate(SetForegroundColorProperty));
			_dicGetProperty.Add("foregroundcolor", new ITElement.GetPropertyDelegate(GetForegroundColorProperty));
			_listProperties.Add("TextColorEnabled");

			// sets text color of control when disabled
			_dicSetProperty.Add("textcolordisabled", new ITElement.SetPropertyDelegate(SetDisabledForegroundColorProperty));
			_dicGetProperty.Add("textcolordisabled", new ITElement.GetPropertyDelegate(GetDisabledForegroundColorProperty));
			_dicSetProperty.Add("disabledforegroundcolor", new ITElement.SetPropertyDelegate(SetDisabledForegroundColorProperty));
			_dicGetProperty.Add("disabledforegroundcolor", new ITElement.GetPropertyDelegate(GetDisabledForegroundColorProperty));
			_listProperties.Add("TextColorDisabled");

			// sets text color of control when button is pressed
			_dicSetProperty.Add("textcolorpressed", new ITElement.SetPropertyDelegate(SetPressedForegroundColorProperty));
			_dicGetProperty.Add("textcolorpressed", new ITElement.GetPropertyDelegate(GetPressedForegroundColorProperty));

			_listProperties.Add("TextColorPressed");

			// sets text color of control when button has focus
			_dicSetProperty.Add("textcolorfocused", new ITElement.SetPropertyDelegate(SetFocusedForegroundColorProperty));
			_dicGetProperty.Add("textcolorfocused", new ITElement.GetPropertyDelegate(GetFocusedForegroundColorProperty));

			_listProperties.Add("TextColorFocused");

			// sets the left position of the button
			_dicSetProperty.Add("left", new ITElement.SetPropertyDelegate(SetLeftProperty));
			_dicGetProperty.Add("left", new ITElement.GetPropertyDelegate(GetLeftProperty));
			_listProperties.Add("Left");

			// sets the top position of the button
			_dicSetProperty.Add("top", new ITElement.SetPropertyDelegate(SetTopProperty));
			_dicGetProperty.Add("top", new ITElement.GetPropertyDelegate(GetTopProperty));
			_listProperties.Add("Top");

			// sets the height of the button
			_dicSetProperty.Add("height", new ITElement.SetPropertyDelegate(SetHeightProperty));
			_dicGetProperty.Add("height", new ITElement.GetPropertyDelegate(GetHeightProperty));
			_listProperties.Add("Height");

			// sets the width of the button
			_dicSetProperty.Add("width", new ITElement.SetPropertyDelegate(SetWidthProperty));
			_dicGetProperty.Add("width", new ITElement.GetPropertyDelegate(GetWidthProperty));
			_listProperties.Add("Width");

			// sets name of the font used in the button
			_dicSetProperty.Add("fontname", new ITElement.SetPropertyDelegate(SetFontNameProperty));
			_dicGetProperty.Add("fontname", new ITElement.GetPropertyDelegate(GetFontNameProperty));
			_listProperties.Add("FontName");

			// sets height of font in the button
			_dicSetProperty.Add("fontheight", new ITElement.SetPropertyDelegate(SetFontHeightProperty));
			_dicGetProperty.Add("fontheight", new ITElement.GetPropertyDelegate(GetFontHeightProperty));
			_listProperties.Add("FontHeight");

			// sets width of font in the button
			_dicSetProperty.Add("fontwidth", new ITElement.SetPropertyDelegate(SetFontWidthProperty));
			_dicGetProperty.Add("fontwidth", new ITElement.GetPropertyDelegate(GetFontWidthProperty));
			_listProperties.Add("FontWidth");

			// sets bold state of button text
			_dicSetProperty.Add("fontbold", new ITElement.SetPropertyDelegate(SetFontBoldProperty));
			_dicGetProperty.Add("fontbold", new ITElement.GetPropertyDelegate(GetFontBoldProperty));
			_listProperties.Add("FontBold");

			// sets italic state of button text
			_dicSetProperty.Add("fontitalic", new ITElement.SetPropertyDelegate(SetFontItalicProperty));
			_dicGetProperty.Add("fontitalic", new ITElement.GetPropertyDelegate(GetFontItalicProperty));
			_listProperties.Add("FontItalic");

			// sets underline state of button text
			_dicSetProperty.Add("fontunderline", new ITElement.SetPropertyDelegate(SetFontUnderlineProperty));
			_dicGetProperty.Add("fontunderline", new ITElement.GetPropertyDelegate(GetFontUnderlineProperty));
			_listProperties.Add("FontUnderline");

			// sets strikethrough state of button text
			_dicSetProperty.Add("fontstrikeout", new ITElement.SetPropertyDelegate(SetFontStrikeoutProperty));
			_dicGetProperty.Add("fontstrikeout", new ITElement.GetPropertyDelegate(GetFontStrikeoutProperty));
			_listProperties.Add("FontStrikeout");

			_dicSetProperty.Add("bordercolor", new ITElement.SetPropertyDelegate(SetBorderColorProperty));
			_dicGetProperty.Add("bordercolor", new ITElement.GetPropertyDelegate(GetBorderColorProperty));
			_listProperties.Add("BorderColor");

			_dicSetProperty.Add("borderwidth", new ITElement.SetPropertyDelegate(SetBorderWidthProperty));
			_dicGetProperty.Add("borderwidth", new ITElement.GetPropertyDelegate(GetBorderWidthProperty));
			_listProperties.Add("BorderWidth");

			_dicSetProperty.Add("dropshadowcolor", new ITElement.SetPropertyDelegate(SetDropShadowColorProperty));
			_dicGetProperty.Add("dropshadowcolor", new ITElement.GetPropertyDelegate(GetDropShadowColorProperty));
			_listProperties.Add("DropShadowColor");

			_dicSetProperty.Add("dropshadowdistance", new ITElement.SetPropertyDelegate(SetDropShadowDistanceProperty));
			_dicGetProperty.Add("dropshadowdistance", new ITElement.GetPropertyDelegate(GetDropShadowDistanceProperty));
			_listProperties.Add("DropShadowDistance");

			_dicSetProperty.Add("buttonshape", new ITElement.SetPropertyDelegate(SetButtonShapeProperty));
			_dicGetProperty.Add("buttonshape", new ITElement.GetPropertyDelegate(GetButtonShapeProperty));
			_listProperties.Add("ButtonShape");

			_dicSetProperty.Add("cornerradius", new ITElement.SetPropertyDelegate(SetCornerRadiusProperty));
			_dicGetProperty.Add("cornerradius", new ITElement.GetPropertyDelegate(GetCornerRadiusProperty));
			_listProperties.Add("CornerRadius");

			_dicSetProperty.Add("gradientcolortop", new ITElement.SetPropertyDelegate(SetGradientColorTopProperty));
			_dicGetProperty.Add("gradientcolortop", new ITElement.GetPropertyDelegate(GetGradientColorTopProperty));
			_listProperties.Add("GradientColorTop");

			_dicSetProperty.Add("gradientcolorbottom", new ITElement.SetPropertyDelegate(SetGradientColorBottomProperty));
			_dicGetProperty.Add("gradientcolorbottom", new ITElement.GetPropertyDelegate(GetGradientColorBottomProperty));
			_listProperties.Add("GradientColorBottom");

			_dicSetProperty.Add("textalignment", new ITElement.SetPropertyDelegate(SetTextAlignmentProperty));
			_dicGetProperty.Add("textalignment", new ITElement.GetPropertyDelegate(GetTextAlignmentProperty));
			_listProperties.Add("TextAlignment");

			_dicSetProperty.Add("texthorizontalmargin", new ITElement.SetPropertyDelegate(SetTextHorizontalMarginProperty));
			_dicGetProperty.Add("texthorizontalmargin", new ITElement.GetPropertyDelegate(GetTextHorizontalMarginProperty));
			_listProperties.Add("TextHorizontalMargin");

			_dicSetProperty.Add("textverticalmargin", new ITElement.SetPropertyDelegate(SetTextVerticalMarginProperty));
			_dicGetProperty.Add("textverticalmargin", new ITElement.GetPropertyDelegate(GetTextVerticalMarginProperty));
			_listProperties.Add("TextVerticalMargin");

			_dicSetProperty.Add("image", new ITElement.SetPropertyDelegate(SetImageProperty));
			_dicGetProperty.Add("image", new ITElement.GetPropertyDelegate(GetImageProperty));
			_listProperties.Add("Image");

			_dicSetProperty.Add("imagedisabled", new ITElement.SetPropertyDelegate(SetImageDisabledProperty));
			_dicGetProperty.Add("imagedisabled", new ITElement.GetPropertyDelegate(GetImageDisabledProperty));
			_listProperties.Add("ImageDisabled");

			_dicSetProperty.Add("imagefocused", new ITElement.SetPropertyDelegate(SetImageFocusedProperty));
			_dicGetProperty.Add("imagefocused", new ITElement.GetPropertyDelegate(GetImageFocusedProperty));
			_listProperties.Add("ImageFocused");

			_dicSetProperty.Add("imagepressed", new ITElement.SetPropertyDelegate(SetImagePressedProperty));
			_dicGetProperty.Add("imagepressed", new ITElement.GetPropertyDelegate(GetImagePressedProperty));
			_listProperties.Add("ImagePressed");

			_dicSetProperty.Add("imagealignment", new ITElement.SetPropertyDelegate(SetImageAlignmentProperty));
			_dicGetProperty.Add("imagealignment", new ITElement.GetPropertyDelegate(GetImageAlignmentProperty));
			_listProperties.Add("ImageAlignment");

			_dicSetProperty.Add("imagehorizontalmargin", new ITElement.SetPropertyDelegate(SetImageHorizontalMarginProperty));
			_dicGetProperty.Add("imagehorizontalmargin", new ITElement.GetPropertyDelegate(GetImageHorizontalMarginProperty));
			_listProperties.Add("ImageHorizontalMargin");

			_dicSetProperty.Add("imageverticalmargin", new ITElement.SetPropertyDelegate(SetImageVerticalMarginProperty));
			_dicGetProperty.Add("imageverticalmargin", new ITElement.GetPropertyDelegate(GetImageVerticalMarginProperty));
			_listProperties.Add("ImageVerticalMargin");

			_dicSetProperty.Add("imagewidth", new ITElement.SetPropertyDelegate(SetImageWidthProperty));
			_dicGetProperty.Add("imagewidth", new ITElement.GetPropertyDelegate(GetImageWidthProperty));
			_listProperties.Add("ImageWidth");

			_dicSetProperty.Add("imageheight", new ITElement.SetPropertyDelegate(SetImageHeightProperty));
			_dicGetProperty.Add("imageheight", new ITElement.GetPropertyDelegate(GetImageHeightProperty));
			_listProperties.Add("ImageHeight");

			_dicSetProperty.Add("action", new ITElement.SetPropertyDelegate(SetActionProperty));
			_dicGetProperty.Add("action", new ITElement.GetPropertyDelegate(GetActionProperty));
			_listProperties.Add("Action");
		}

        /// <summary>
        /// The control caption changes at once; the base call then stores the value.
        /// </summary>
        internal override bool SetValueProperty(string strElementName, string strSubElementName, string strValue)
        {
			PelmeRia.Elements.ITInputButton_Control controlButton = Control as PelmeRia.Elements.ITInputButton_Control;
			if (controlButton != null)
			{
				controlButton.Text = strValue;
			}

			return base.SetValueProperty(strElementName, strSubElementName, strValue);
        }

        /// <summary>
        /// Adds nothing to the base lookup.
        /// </summary>
        internal override bool GetValueProperty(string strElementName, string strSubElementName, ref string strValue)
        {
			return base.GetValueProperty(strElementName, strSubElementName, ref strValue);
        }

        /// <summary>
        /// Color setters parse the RGB string into the running value only, leaving the design value
        /// alone, and repaint. The matching getters format the running value back with
        /// ColorToRGBString. Every setter and getter here returns true.
        /// </summary>
        internal bool SetPressedBackgroundColorProperty (string strElementName, string strSubElementName, string strValue)
		{
			PressedBackgroundColor.RunningValue = NorsaTec.GlobalHelpers.RGBStringToColor(strValue);
			
			ForceRepaint();
			
			return true;
		}

		internal bool GetPressedBackgroundColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = NorsaTec.GlobalHelpers.ColorToRGBString(PressedBackgroundColor.RunningValue);

			return true;
		}

		internal bool SetFocusedBackgroundColorProperty(string strElementName, string strSubElementName, string strValue)
		{
			FocusedBackgroundColor.RunningValue = NorsaTec.GlobalHelpers.RGBStringToColor(strValue);

			ForceRepaint();
			
			return true;
		}

		internal bool GetFocusedBackgroundColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = NorsaTec.GlobalHelpers.ColorToRGBString(FocusedBackgroundColor.RunningValue);

			return true;
		}

		internal bool SetPressedForegroundColorProperty(string strElementName, string strSubElementName, string strValue)
		{
			PressedForegroundColor.RunningValue = NorsaTec.GlobalHelpers.RGBStringToColor(strValue);

			ForceRepaint();
			
			return true;
		}

		internal bool GetPressedForegroundColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = NorsaTec.GlobalHelpers.ColorToRGBString(PressedForegroundColor.RunningValue);

			return true;
		}

		internal bool SetFocusedForegroundColorProperty(string strElementName, string strSubElementName, string strValue)
		{
			FocusedForegroundColor.RunningValue = NorsaTec.GlobalHelpers.RGBStringToColor(strValue);

			ForceRepaint();
			
			return true;
		}

		internal bool GetFocusedForegroundColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = NorsaTec.GlobalHelpers.ColorToRGBString(FocusedForegroundColor.RunningValue);

			return true;
		}

		internal bool SetBorderColorProperty(string strElementName, string strSubElementName, string strValue)
		{
			BorderColor.RunningValue = NorsaTec.GlobalHelpers.RGBStringToColor(strValue);

			ForceRepaint();

			return true;
		}

		internal bool GetBorderColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = NorsaTec.GlobalHelpers.ColorToRGBString(BorderColor.RunningValue);

			return true;
		}

		/// <summary>
		/// Numeric setters convert the string with SafeInt before storing the running value and
		/// repainting.
		/// </summary>
		internal bool SetBorderWidthProperty(string strElementName, string strSubElementName, string strValue)
		{
			BorderWidth.RunningValue = NorsaTec.GlobalHelpers.SafeInt(strValue);

			ForceRepaint();

			return true;
		}

		internal bool GetBorderWidthProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = BorderWidth.RunningValue.ToString();

			return true;
		}

		internal bool SetDropShadowColorProperty(string strElementName, string strSubElementName, string strValue)
		{
			DropShadowColor.RunningValue = NorsaTec.GlobalHelpers.RGBStringToColor(strValue);

			ForceRepaint();

			return true;
		}

		internal bool GetDropShadowColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = NorsaTec.GlobalHelpers.ColorToRGBString(DropShadowColor.RunningValue);

			return true;
		}

		internal bool SetDropShadowDistanceProperty(string strElementName, string strSubElementName, string strValue)
		{
			DropShadowDistance.RunningValue = NorsaTec.GlobalHelpers.SafeInt(strValue);

			ForceRepaint();

			return true;
		}

		internal bool GetDropShadowDistanceProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = DropShadowDistance.RunningValue.ToString();

			return true;
		}

		/// <summary>
		/// The string is read as an integer and cast to the enum, so scripts pass the numeric
		/// value. Exceptions are logged, and the method still returns true.
		/// </summary>
		internal bool SetButtonShapeProperty(string strElementName, string strSubElementName, string strValue)
		{
			try
			{
				ButtonShape.RunningValue = (ButtonSettings.ButtonShapes)NorsaTec.GlobalHelpers.SafeInt(strValue);
															 
				ForceRepaint();
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}

			return true;
		}

		/// <summary>
		/// Reads back through SafeEnumToString rather than the number the setter takes.
		/// </summary>
		internal bool GetButtonShapeProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = NorsaTec.GlobalHelpers.SafeEnumToString(ButtonShape.RunningValue);

			return true;
		}

		internal bool SetCornerRadiusProperty(string strElementName, string strSubElementName, string strValue)
		{
			CornerRadius.RunningValue = NorsaTec.GlobalHelpers.SafeInt(strValue);

			ForceRepaint();

			return true;
		}

		internal bool GetCornerRadiusProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = CornerRadius.RunningValue.ToString();

			return true;
		}

		internal bool SetGradientColorTopProperty(string strElementName, string strSubElementName, string strValue)
		{
			TopGradientColor.RunningValue = NorsaTec.GlobalHelpers.RGBStringToColor(strValue);

			ForceRepaint();

			return true;
		}

		internal bool GetGradientColorTopProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = NorsaTec.GlobalHelpers.ColorToRGBString(TopGradientColor.RunningValue);

			return true;
		}

		internal bool SetGradientColorBottomProperty(string strElementName, string strSubElementName, string strValue)
		{
			BottomGradientColor.RunningValue = NorsaTec.GlobalHelpers.RGBStringToColor(strValue);

			ForceRepaint();

			return true;
		}

		internal bool GetGradientColorBottomProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = NorsaTec.GlobalHelpers.ColorToRGBString(BottomGradientColor.RunningValue);

			return true;
		}

		internal bool SetTextAlignmentProperty(string strElementName, string strSubElementName, string strValue)
		{
			try
			{
				TextAlignment.RunningValue = (ITElement.ElementAlignment)NorsaTec.GlobalHelpers.SafeInt(strValue);

				ForceRepaint();
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}

			return true;
		}

		internal bool GetTextAlignmentProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = NorsaTec.GlobalHelpers.SafeEnumToString(TextAlignment.RunningValue);

			return true;
		}

		internal bool SetTextHorizontalMarginProperty(string strElementName, string strSubElementName, string strValue)
		{
			TextHorzMargin.RunningValue = NorsaTec.GlobalHelpers.SafeInt(strValue);

			ForceRepaint();

			return true;
		}

		internal bool GetTextHorizontalMarginProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = TextHorzMargin.RunningValue.ToString();

			return true;
		}

		internal bool SetTextVerticalMarginProperty(string strElementName, string strSubElementName, string strValue)
		{
			TextVertMargin.RunningValue = NorsaTec.GlobalHelpers.SafeInt(strValue);

			ForceRepaint();

			return true;
		}

		internal bool GetTextVerticalMarginProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = TextVertMargin.RunningValue.ToString();

			return true;
		}

		/// <summary>
		/// Image setters store the given name unchanged as the running value and repaint so the new
		/// image shows.
		/// </summary>
		internal bool SetImageProperty(string strElementName, string strSubElementName, string strValue)
		{
			ButtonImage.RunningValue = strValue;

			ForceRepaint();

			return true;
		}

		internal bool GetImageProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = ButtonImage.RunningValue.ToString();

			return true;
		}

		internal bool SetImageDisabledProperty(string strElementName, string strSubElementName, string strValue)
		{
			ButtonImageDisabled.RunningValue = strValue;

			ForceRepaint();

			return true;
		}

		internal bool GetImageDisabledProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = ButtonImageDisabled.RunningValue.ToString();

			return true;
		}

		internal bool SetImageFocusedProperty(string strElementName, string strSubElementName, string strValue)
		{
			ButtonImageFocused.RunningValue = strValue;

			ForceRepaint();

			return true;
		}

		internal bool GetImageFocusedProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = ButtonImageFocused.RunningValue.ToString();

			return true;
		}

		internal bool SetImagePressedProperty(string strElementName, string strSubElementName, string strValue)
		{
			ButtonImagePressed.RunningValue = strValue;

			ForceRepaint();

			return true;
		}

		internal bool GetImagePressedProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = ButtonImagePressed.RunningValue.ToString();

			return true;
		}

		internal bool SetImageAlignmentProperty(string strElementName, string strSubElementName, string strValue)
		{
			try
			{
				ImageAlignment.RunningValue = (ITElement.ElementAlignment)NorsaTec.GlobalHelpers.SafeInt(strValue);

				ForceRepaint();
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}

			return true;
		}

		internal bool GetImageAlignmentProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = NorsaTec.GlobalHelpers.SafeEnumToString(ImageAlignment.RunningValue);

			return true;
		}

		internal bool SetImageHorizontalMarginProperty(string strElementName, string strSubElementName, string strValue)
		{
			ImageHorzMargin.RunningValue = NorsaTec.GlobalHelpers.SafeInt(strValue);

			ForceRepaint();

			return true;
		}

		internal bool GetImageHorizontalMarginProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = ImageHorzMargin.RunningValue.ToString();

			return true;
		}

		internal bool SetImageVerticalMarginProperty(string strElementName, string strSubElementName, string strValue)
		{
			ImageVertMargin.RunningValue = NorsaTec.GlobalHelpers.SafeInt(strValue);

			ForceRepaint();

			return true;
		}

		internal bool GetImageVerticalMarginProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = ImageVertMargin.RunningValue.ToString();

			return true;
		}

		internal bool SetImageWidthProperty(string strElementName, string strSubElementName, string strValue)
		{
			ImageWidth.RunningValue = NorsaTec.GlobalHelpers.SafeInt(strValue);

			ForceRepaint();

			return true;
		}

		internal bool GetImageWidthProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = ImageWidth.RunningValue.ToString();

			return true;
		}

		internal bool SetImageHeightProperty(string strElementName, string strSubElementName, string strValue)
		{
			ImageHeight.RunningValue = NorsaTec.GlobalHelpers.SafeInt(strValue);

			ForceRepaint();

			return true;
		}

		internal bool GetImageHeightProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = ImageHeight.RunningValue.ToString();

			return true;
		}

		/// <summary>
		/// The action is read as an integer and cast to ActionTypes. It holds until the next
		/// Activate restores the design value or a click re-evaluates a ButtonAction script. No
		/// repaint is needed since the look is unaffected.
		/// </summary>
		internal bool SetActionProperty(string strElementName, string strSubElementName, string strValue)
		{
			try
			{
				ButtonAction.RunningValue = (ActionTypes)NorsaTec.GlobalHelpers.SafeInt(strValue);
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}

			return true;
		}

		internal bool GetActionProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = NorsaTec.GlobalHelpers.SafeEnumToString(ButtonAction.RunningValue);

			return true;
		}

#endregion
    }

}

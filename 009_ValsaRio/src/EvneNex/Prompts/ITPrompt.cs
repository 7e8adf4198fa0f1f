/*
 * Holds one prompt's design-time properties, its layouts, its hot-key scripts and its prompt
 * scripts, and acts as the base class whose many empty virtual hooks derived prompt types fill in.
 * The constructor calls InitializeMembers and then adds one default layout sized to the program's
 * screen. Save writes the prompt type first, then each property in listSaveLoadProperties, then
 * the layouts and scripts. Load matches elements back by name into that same list and sends nested
 * nodes to the layout list, the script list or LoadSpecialObject. Load, Save, search and indexed
 * property access all read listSaveLoadProperties, so AddPropertiesToSaveList must have run before
 * any property is seen. At run time ActivatePrompt leads into LayoutChanged, which sets
 * _CurrentLayout and _CurrentScaleFactor; SetFullscreenMode and callers of CurrentLayout then read
 * those fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using EvneNex;
using EvneNex.Elements;
using EvneNex.Archiver;

using NorsaTec;
using NorsaTec.ITHardwareBase;

namespace EvneNex.Prompts
{
	/// <summary>
	/// Base prompt type; ClassFactory builds ITMultiPrompt objects from archives, and most
	/// behaviour here can be overridden by them.
	/// </summary>
	public class ITPrompt
	{
		#region Constructor

		/// <summary>
		/// Properties must exist before SubPrompt is assigned, which is why InitializeMembers runs
		/// first; the default layout is then built from the program's screen size and full-screen
		/// mode.
		/// </summary>
		public ITPrompt( ITProgramCore Program, bool bSubPrompt )
		{
			// Don't add the program as a property because it's initialized first and doesn't need to be in 
			// an archive.

			_Program = new WeakReference( Program );

			// Set all the properties to their default values
			InitializeMembers();

			// Set passed in items
			SubPrompt.DesignValue = bSubPrompt;

			// Add a default layout.
			ITGlobalEnums.FullScreenMode eFullScreenMode = Program.FullScreenMode.DesignValue;
			// A sub-prompt's default layout is always Fullscreen, whatever full-screen mode the
			// program has set.
			if ( bSubPrompt )
			{
				eFullScreenMode = ITGlobalEnums.FullScreenMode.Fullscreen;
			}

			// The default layout takes the program's design screen size, so a 240x320 program
			// screen gives a 240x320 layout whose display name is derived from those two numbers.
			Size defaultSize = new Size( Program.ScreenWidth.DesignValue, Program.ScreenHeight.DesignValue );
			string strDefaultPromptLayoutDisplayName = PromptLayout.ITPromptLayout.DefaultLayoutDisplayName( Program.ScreenWidth.DesignValue, Program.ScreenHeight.DesignValue );
			listPromptLayouts.Add( new PromptLayout.ITPromptLayout( defaultSize, eFullScreenMode, strDefaultPromptLayoutDisplayName, this ) );
		}

		#endregion // Constructor


		#region constants

		/// <summary>
		/// Object name that SaveToStream wraps around each prompt it writes.
		/// </summary>
		internal const string PromptNode = "Prompt";
		internal const string SubPromptNode = "SubPrompt";
		/// <summary>
		/// Element name Save writes before anything else, so ClassFactory can read it first and
		/// choose the class to build.
		/// </summary>
		protected const string Property_PromptType = "PromptType";
		#endregion // constants

		#region Member Data

		/// <summary>
		/// Ordered properties that Save writes and Load matches by name; filled by
		/// AddPropertiesToSaveList.
		/// </summary>
		protected ITPropertySaveLoadList listSaveLoadProperties = new ITPropertySaveLoadList();
		/// <summary>
		/// Keys are upper-cased property names, so GetPromptProperty and SetPromptProperty match
		/// names in any case.
		/// </summary>
		protected Dictionary<string, ITProperty> dicVisibleProperties = new Dictionary<string, ITProperty>();

		/// <summary>
		/// Written as an int by Save under Property_PromptType.
		/// </summary>
		public ITGlobalEnums.PromptType ePromptType = ITGlobalEnums.PromptType.MultiPrompt;

		/// <summary>
		/// Its design value prefixes every saved property key and labels each search and compare
		/// result.
		/// </summary>
		public ITPropertyReadOnly<string> PromptName;
		public ITPropertyType<string> NextPrompt;
		public ITPropertyType<string> ExitPrompt;
		public ITPropertyType<bool> PromptHidden;
		public ITPropertyType<string> BeforePromptingScript;
		public ITPropertyType<string> AfterDisplayScript;
		public ITPropertyType<string> AfterPromptingScript;
		public ITPropertyType<string> AfterValidationScript;
		public ITPropertyType<string> LayoutChangeScript;
		public ITPropertyType<string> AfterLayoutChangeScript;
		/// <summary>
		/// Archived under the name "PromptExitScript" (see InitializeMembers), not under its field
		/// name.
		/// </summary>
		public ITPropertyType<string> PromptEscapeScript;
		public ITPropertyType<bool> DoNotStore;

		public ITPropertyType<ITGlobalEnums.ForceScreenOrientations> ForceScreenOrientation;
		public ITPropertyType<string> PromptNotes;
		public ITPropertyType<bool> PreventCloseOnEscape;

		public HotKeyScripts.ITHotKeyScriptList listHotKeyScripts;

		/// <summary>
		/// Created in InitializeMembers; the constructor then adds the default layout to it.
		/// </summary>
		public PromptLayout.ITPromptLayoutList listPromptLayouts;
		public PromptScripts.ITPromptScriptList listPromptScripts = new PromptScripts.ITPromptScriptList();

		public ITPropertyType<bool> SubPrompt;
		public ITPropertyType<bool> LockState;

		#endregion // Member Data

		#region Properties

		/// <summary>
		/// A weak reference, so the prompt does not keep its program alive; Program returns null
		/// once the program has been collected.
		/// </summary>
		private WeakReference _Program;
		public ITProgramCore Program { get { return _Program.Target as ITProgramCore; } }

		/// <summary>
		/// Non-null marks a sub-prompt; ActivatePrompt, LayoutChanged and SetFullscreenMode then
		/// leave orientation, status bar and full-screen mode to the parent.
		/// </summary>
		public ITPrompt ParentPromptIfSubprompt = null;
		public object ParentSubPromptIfSubprompt = null;

		/// <summary>
		/// When true, the same hardware changes are skipped as for a sub-prompt.
		/// </summary>
		public bool InDialogBoxMode = false;

		#endregion // Properties

		#region ClassFactory

		/// <summary>
		/// ClassFactory
		/// </summary>
		internal static ITPrompt ClassFactory( ITProgramCore Program, ArchiverLoad load )
		{
			// Only a stream whose first element is PromptType with the MultiPrompt value produces
			// an object; any other first element or value returns null. Exceptions are logged and
			// not rethrown.
			ITPrompt itprop = null;
			try
			{
				// First check if the prompt is a multiprompt
				string strNode = load.GetNextElement( true );
				if ( strNode == Property_PromptType )
				{
					// A temporary, ownerless int property reads the stored enum value.
					ITPropertyType<int> TempProp = new ITPropertyType<int>( Property_PromptType, 0, null );
					TempProp.LoadProperty( load );
					if ( TempProp.DesignValue == (int)ITGlobalEnums.PromptType.MultiPrompt )
					{
						itprop = new ITMultiPrompt( Program, false );
					}
				}

				// Load consumes the rest of this prompt's elements into the new object.
				if ( itprop != null )
				{
					itprop.Load( load );
				}
			}
			catch ( Exception ex )
			{
				ErrorLogging.LogException( ex );
			}

			return itprop;
		}

		#endregion // ClassFactory


		#region Clone

		/// <summary>
		/// ClonePrompt
		/// </summary>
		public virtual ITPrompt ClonePrompt( ITProgramCore NewProgram )
		{
			// The new prompt is bound to NewProgram and receives its own default layout before the
			// old prompt's data is copied in.
			ITPrompt newprompt = new ITPrompt( NewProgram, SubPrompt.DesignValue );
			// Set the prompt type. For clean up of the code put this all in one place where setting the prompt type here doesn;t matter.            
			this.ePromptType = ITGlobalEnums.PromptType.MultiPrompt;
			// CopyPromptData is virtual, so derived prompts also copy their own members here.
			newprompt.CopyPromptData( this );
			return newprompt;
		}

		/// <summary>
		/// Each property is rebuilt from the old prompt's property with this prompt as owner; hot
		/// keys and layouts also get the new owner, while prompt scripts are copied without one.
		/// </summary>
		protected virtual void CopyPromptData( ITPrompt old )
		{
			// Copy all the properties
			PromptName = new ITPropertyReadOnly<string>( old.PromptName, this );
			NextPrompt = new ITPropertyType<string>( old.NextPrompt, this );
			ExitPrompt = new ITPropertyType<string>( old.ExitPrompt, this );
			PromptHidden = new ITPropertyType<bool>( old.PromptHidden, this );
			BeforePromptingScript = new ITPropertyType<string>( old.BeforePromptingScript, this );
			AfterDisplayScript = new ITPropertyType<string>( old.AfterDisplayScript, this );
			AfterPromptingScript = new ITPropertyType<string>( old.AfterPromptingScript, this );
			AfterValidationScript = new ITPropertyType<string>( old.AfterValidationScript, this );
			LayoutChangeScript = new ITPropertyType<string>( old.LayoutChangeScript, this );
			AfterLayoutChangeScript = new ITPropertyType<string>( old.AfterLayoutChangeScript, this );
			PromptEscapeScript = new ITPropertyType<string>( old.PromptEscapeScript, this );
			DoNotStore = new ITPropertyType<bool>( old.DoNotStore, this );
			LockState = new ITPropertyType<bool>( old.LockState, this );
			ForceScreenOrientation = new ITPropertyType<ITGlobalEnums.ForceScreenOrientations>( old.ForceScreenOrientation, this );
			PromptNotes = new ITPropertyType<string>( old.PromptNotes, this );
			PreventCloseOnEscape = new ITPropertyType<bool>( old.PreventCloseOnEscape, this );
			SubPrompt = new ITPropertyType<bool>( old.SubPrompt, this );

			// Copy the hot keys
			listHotKeyScripts.CopyElements( old.listHotKeyScripts, this );
			// Copy the prompt layouts
			listPromptLayouts.CopyElements( old.listPromptLayouts, this );
			// Copy any prompt scripts
			listPromptScripts.CopyElements( old.listPromptScripts );
		}

		#endregion // Clone



		#region InitializeMembers

		/// <summary>
		/// The PromptName null check makes repeated calls harmless: once the properties exist, they
		/// are not replaced. Only PromptName is tested, because all the properties are created
		/// together.
		/// </summary>
		protected virtual void InitializeMembers()
		{
			if ( PromptName == null )
			{
				PromptName = new ITPropertyReadOnly<string>( "PromptName", "", this );
				NextPrompt = new ITPropertyType<string>( "NextPrompt", "", this );
				ExitPrompt = new ITPropertyType<string>( "ExitPrompt", "", this );
				PromptHidden = new ITPropertyType<bool>( "PromptHidden", false, this );
				BeforePromptingScript = new ITPropertyType<string>( "BeforePromptingScript", "", this );
				AfterDisplayScript = new ITPropertyType<string>( "AfterDisplayScript", "", this );
				AfterPromptingScript = new ITPropertyType<string>( "AfterPromptingScript", "", this );
				AfterValidationScript = new ITPropertyType<string>( "AfterValidationScript", "", this );
				// This name is the key Save writes and Load looks up for PromptEscapeScript.
				PromptEscapeScript = new ITPropertyType<string>( "PromptExitScript", "", this );
				LayoutChangeScript = new ITPropertyType<string>( "LayoutChangeScript", "", this );
				AfterLayoutChangeScript = new ITPropertyType<string>( "AfterLayoutChangeScript", "", this );
				DoNotStore = new ITPropertyType<bool>( "DoNotStore", false, this );
				LockState = new ITPropertyType<bool>( "LockState", false, this );
				ForceScreenOrientation = new ITPropertyType<ITGlobalEnums.ForceScreenOrientations>( "ForceScreenOrientation", ITGlobalEnums.ForceScreenOrientations.Default, this );
				PromptNotes = new ITPropertyType<string>( "PromptNotes", "", this );
				PreventCloseOnEscape = new ITPropertyType<bool>( "PreventCloseOnEscape", false, this );

				// Starts false; the constructor sets the passed-in value right after this method
				// returns.
				SubPrompt = new ITPropertyType<bool>( SubPromptNode, false, this );

				listHotKeyScripts = new EvneNex.HotKeyScripts.ITHotKeyScriptList( this );

				// Empty here; the constructor adds the default layout.
				listPromptLayouts = new PromptLayout.ITPromptLayoutList( this );
			}
		}
		#endregion // InitializeMembers

		#region AddPropertiesToSaveList

		/// <summary>
		/// Use the same order as in the Desinger_Load function
		/// </summary>
		protected virtual void AddPropertiesToSaveList()
		{
			// Clearing first keeps repeated calls from adding duplicate entries; the order of the
			// Add calls below is the order Save writes the properties.
			listSaveLoadProperties.Clear();

			listSaveLoadProperties.Add( PromptName );
			listSaveLoadProperties.Add( NextPrompt );
			listSaveLoadProperties.Add( ExitPrompt );
			listSaveLoadProperties.Add( PromptHidden );
			listSaveLoadProperties.Add( BeforePromptingScript );
			listSaveLoadProperties.Add( AfterDisplayScript );
			listSaveLoadProperties.Add( AfterPromptingScript );
			listSaveLoadProperties.Add( AfterValidationScript );
			listSaveLoadProperties.Add( LayoutChangeScript );
			listSaveLoadProperties.Add( AfterLayoutChangeScript );
			listSaveLoadProperties.Add( PromptEscapeScript );
			listSaveLoadProperties.Add( DoNotStore );
			listSaveLoadProperties.Add( LockState );
			listSaveLoadProperties.Add( ForceScreenOrientation );
			listSaveLoadProperties.Add( PromptNotes );
			listSaveLoadProperties.Add( PreventCloseOnEscape );

			listSaveLoadProperties.Add( SubPrompt );
		}
		#endregion // AddPropertiesToSaveList

		#region AddPropertiesToVisibleList

		protected virtual void AddPropertiesToVisibleList()
		{
			// In the base class only PromptName is reachable by name from scripts, and it is
			// stored under its upper-cased name.
			dicVisibleProperties.Clear();

			dicVisibleProperties.Add( PromptName.PropertyName.ToUpper(), PromptName );
		}
		#endregion // AddPropertiesToVisibleList


		#region Prompt Layouts

		/// <summary>
		/// Both layout edits are passed straight to the layout list, which keeps the layout order.
		/// </summary>
		public virtual void DeleteLayout( string strLayoutName )
		{
			listPromptLayouts.DeleteLayout( strLayoutName );
		}

		public virtual void ReorderLayouts( List<string> listNames )
		{
			listPromptLayouts.ReorderLayouts( listNames );
		}
		#endregion // Prompt Layouts

		#region Property Management

		/// <summary>
		/// Returns each property's original-case name, not the upper-cased dictionary key; the list
		/// is empty if nothing has been made visible.
		/// </summary>
		public virtual List<string> GetScriptVisibleProperties()
		{
			List<string> listProperties = new List<string>();

			try
			{
				foreach ( KeyValuePair<string, ITProperty> pair in dicVisibleProperties )
				{
					listProperties.Add( pair.Value.PropertyName );
				}
			}
			catch ( Exception ex )
			{
				ErrorLogging.LogException( ex );
			}

			return listProperties;
		}

		/// <summary>
		/// The base prompt has no elements, so it returns an empty dictionary rather than null.
		/// </summary>
		public virtual Dictionary<string, ITElement.ElementTypes> GetScriptVisibleElements()
		{
			return new Dictionary<string, ITElement.ElementTypes>();
		}

		/// <summary>
		/// Pairs with GetNextProperty to walk the save list one property at a time.
		/// </summary>
		public System.Collections.IEnumerator GetPropertyEnumerator()
		{
			return listSaveLoadProperties.GetEnumerator();
		}

		/// <summary>
		/// Returns true and sets Property when the enumerator advanced; at the end it returns false
		/// and leaves Property unchanged. An item that is not an ITProperty comes back as null
		/// while still returning true.
		/// </summary>
		public bool GetNextProperty( ref System.Collections.IEnumerator eEnumerator, ref ITProperty Property )
		{
			bool bAtEnd = false;

			try
			{
				System.Collections.IEnumerator eLocalEnumerator = eEnumerator;
				if ( eLocalEnumerator.MoveNext() )
				{
					Property = eLocalEnumerator.Current as ITProperty;
					eEnumerator = eLocalEnumerator;
					bAtEnd = true;
				}
			}
			catch ( Exception ex )
			{
				ErrorLogging.LogException( ex );
			}

			return bAtEnd;
		}

		public int GetPropertyCount()
		{
			return listSaveLoadProperties.Count;
		}

		/// <summary>
		/// Any index at or past Count returns null instead of throwing.
		/// </summary>
		public ITProperty GetPropertyAt( int index )
		{
			ITProperty property = null;

			if ( index < listSaveLoadProperties.Count )
			{
				property = listSaveLoadProperties[index];
			}

			return property;
		}
		#endregion // Property Management

		#region Script Functions

		/// <summary>
		/// Searches three sources: the saved properties, every layout (which adds its own matches),
		/// and the prompt scripts. Each position found adds one entry, so text found at positions 3
		/// and 10 of one script adds two. Callers pass the search text already in upper case.
		/// </summary>
		public virtual void SearchScriptsForText( List<ITProgramCore.FindProperty> listMatches, string strSearchTextUppercase )
		{
			// Search all properties
			foreach ( ITProperty prop in listSaveLoadProperties )
			{
				int[] arrTextPositions = null;
				if ( prop.DoesScriptContainText( strSearchTextUppercase, out arrTextPositions ) )
				{
					foreach ( int i in arrTextPositions )
					{
						listMatches.Add( new ITProgramCore.FindProperty( PromptName.DesignValue, prop, i ) );
					}
				}
			}

			foreach ( PromptLayout.ITPromptLayout layout in listPromptLayouts )
			{
				 layout .SearchScriptsForText( listMatches, strSearchTextUppercase );
			}

			foreach ( PromptScripts.ITPromptScript readonlyProp in listPromptScripts )
			{
				int[] arrTextPositions = null;
				if ( readonlyProp.Property.DoesScriptContainText( strSearchTextUppercase, out arrTextPositions ) )
				{
					foreach ( int i in arrTextPositions )
					{
						listMatches.Add( new ITProgramCore.FindProperty( PromptName.DesignValue, readonlyProp.Property, i ) );
					}
				}
			}
		}
		#endregion // Script Functions

		#region CollectedData

		/// <summary>
		/// A hook; the base prompt adds nothing to dtData.
		/// </summary>
		public virtual void GetCollectedDataDBFieldMapping( DataTable dtData )
		{
			// does nothing in base version
		}
		#endregion // CollectedData

		#region String Table Management

		public virtual void PopulateStringTable()
		{
			// Empty in base version
		}

		public virtual void RemovePromptFromStringTable()
		{
			// Empty in base version
		}

		/// <summary>
		/// This is the only string-table member with a body in the base class: it renames every key
		/// that starts with the old prompt name. It needs Program to still be alive.
		/// </summary>
		public virtual void UpdateStringTablePrompt( string strOldPromptName, string strNewPromptName )
		{
			Program.stringTable.RenameStringTableKeyStartsWith( strOldPromptName, strNewPromptName );
		}

		/// <summary>
		/// UpdateElementPropertyFromStringTable
		/// </summary>
		public virtual bool UpdateElementPropertyFromStringTable( string strPropertyName, string strValue )
		{
			// The base prompt handles no property names, so this always reports false.
			bool bHandled = false;

			return bHandled;
		}

		public virtual void LoadPropertiesFromStringTable( string strLanguage )
		{
			// Empty in base version
		}
		#endregion // String Table Management
		
		public virtual void ResetPropertiesForSimulator()
		{
			// Empty in base version
		}

		/// <summary>
		/// Compares 14 prompt properties (PromptName, LockState and SubPrompt are not among them),
		/// then layouts and scripts. Layouts and scripts present on one side only are reported as
		/// missing.
		/// </summary>
		public virtual void ComparePrompts( ITPrompt pr2, DataTable dtResult )
		{
			// Properties
			ValsaRio.clsComparePrograms.CompareProperty( PromptName.DesignValue, "", AfterDisplayScript, pr2.AfterDisplayScript, dtResult );

			ValsaRio.clsComparePrograms.CompareProperty( PromptName.DesignValue, "", AfterLayoutChangeScript, pr2.AfterLayoutChangeScript, dtResult );
			ValsaRio.clsComparePrograms.CompareProperty( PromptName.DesignValue, "", AfterPromptingScript, pr2.AfterPromptingScript, dtResult );
			ValsaRio.clsComparePrograms.CompareProperty( PromptName.DesignValue, "", AfterValidationScript, pr2.AfterValidationScript, dtResult );
			ValsaRio.clsComparePrograms.CompareProperty( PromptName.DesignValue, "", BeforePromptingScript, pr2.BeforePromptingScript, dtResult );
			ValsaRio.clsComparePrograms.CompareProperty( PromptName.DesignValue, "", DoNotStore, pr2.DoNotStore, dtResult );
			ValsaRio.clsComparePrograms.CompareProperty( PromptName.DesignValue, "", ExitPrompt, pr2.ExitPrompt, dtResult );
			ValsaRio.clsComparePrograms.CompareProperty( PromptName.DesignValue, "", ForceScreenOrientation, pr2.ForceScreenOrientation, dtResult );
			ValsaRio.clsComparePrograms.CompareProperty( PromptName.DesignValue, "", LayoutChangeScript, pr2.LayoutChangeScript, dtResult );
			ValsaRio.clsComparePrograms.CompareProperty( PromptName.DesignValue, "", NextPrompt, pr2.NextPrompt, dtResult );
			ValsaRio.clsComparePrograms.CompareProperty( PromptName.DesignValue, "", PreventCloseOnEscape, pr2.PreventCloseOnEscape, dtResult );
			ValsaRio.clsComparePrograms.CompareProperty( PromptName.DesignValue, "", PromptEscapeScript, pr2.PromptEscapeScript, dtResult );
			ValsaRio.clsComparePrograms.CompareProperty( PromptName.DesignValue, "", PromptHidden, pr2.PromptHidden, dtResult );
			ValsaRio.clsComparePrograms.CompareProperty( PromptName.DesignValue, "", PromptNotes, pr2.PromptNotes, dtResult );

			// Compare all layouts that exist in both programs
			foreach ( PromptLayout.ITPromptLayout layout in listPromptLayouts )
			{
				// Layouts are paired by LayoutName but reported under their display names.
				PromptLayout.ITPromptLayout layoutToCompare = pr2.listPromptLayouts.GetLayoutByName( layout.LayoutName.DesignValue ) as PromptLayout.ITPromptLayout;
				if ( layoutToCompare != null )
				{
					ValsaRio.clsComparePrograms.CompareProperty( PromptName.DesignValue, layout.LayoutDisplayName.DesignValue, layout.BackgroundColor, layoutToCompare.BackgroundColor, dtResult );
					ValsaRio.clsComparePrograms.CompareProperty( PromptName.DesignValue, layout.LayoutDisplayName.DesignValue, layout.BackgroundImage, layoutToCompare.BackgroundImage, dtResult );
					ValsaRio.clsComparePrograms.CompareProperty( PromptName.DesignValue, layout.LayoutDisplayName.DesignValue, layout.BackgroundImageOption, layoutToCompare.BackgroundImageOption, dtResult );
					ValsaRio.clsComparePrograms.CompareProperty( PromptName.DesignValue, layout.LayoutDisplayName.DesignValue, layout.FullScreenMode, layoutToCompare.FullScreenMode, dtResult );
					ValsaRio.clsComparePrograms.CompareProperty( PromptName.DesignValue, layout.LayoutDisplayName.DesignValue, layout.LayoutSize, layoutToCompare.LayoutSize, dtResult );
					ValsaRio.clsComparePrograms.CompareProperty( PromptName.DesignValue, layout.LayoutDisplayName.DesignValue, layout.StatusBarColor, layoutToCompare.StatusBarColor, dtResult );
					ValsaRio.clsComparePrograms.CompareProperty( PromptName.DesignValue, layout.LayoutDisplayName.DesignValue, layout.UseBackgroundImage, layoutToCompare.UseBackgroundImage, dtResult );
				}
			}

			// Look for layouts missing from second prompt
			foreach ( PromptLayout.ITPromptLayout layout in listPromptLayouts )
			{
				PromptLayout.ITPromptLayout layoutToCompare = pr2.listPromptLayouts.GetLayoutByName( layout.LayoutName.DesignValue ) as PromptLayout.ITPromptLayout;
				if ( layoutToCompare == null )
				{
					// true marks a layout present in this prompt but absent from pr2.
					ValsaRio.clsComparePrograms.ManuallyAddMissingItem( PromptName.DesignValue, layout.LayoutDisplayName.DesignValue, true, dtResult );
				}
			}

			// Look for layouts missing from first prompt
			foreach ( PromptLayout.ITPromptLayout layout in pr2.listPromptLayouts )
			{
				PromptLayout.ITPromptLayout layoutToCompare = listPromptLayouts.GetLayoutByName( layout.LayoutName.DesignValue ) as PromptLayout.ITPromptLayout;
				if ( layoutToCompare == null )
				{
					// false marks a layout present only in pr2.
					ValsaRio.clsComparePrograms.ManuallyAddMissingItem( PromptName.DesignValue, layout.LayoutDisplayName.DesignValue, false, dtResult );
				}
			}

			// Compare all scripts that exist in both programs
			foreach ( PromptScripts.ITPromptScript script in listPromptScripts )
			{
				// A script is identified by its property's design value, so scripts are paired by
				// that name.
				PromptScripts.ITPromptScript scriptToCompare = pr2.listPromptScripts.FindScriptByName( script.Property.DesignValue );
				if ( scriptToCompare != null )
				{
					ValsaRio.clsComparePrograms.CompareProperty( PromptName.DesignValue, script.Property.DesignValue, script.Property, scriptToCompare.Property, dtResult );
				}
			}

			// Look for scripts missing from second prompt
			foreach ( PromptScripts.ITPromptScript script in listPromptScripts )
			{
				PromptScripts.ITPromptScript scriptToCompare = pr2.listPromptScripts.FindScriptByName( script.Property.DesignValue );
				if ( scriptToCompare == null )
				{
					ValsaRio.clsComparePrograms.ManuallyAddMissingItem( PromptName.DesignValue, script.Property.DesignValue, true, dtResult );
				}
			}

			// Look for scripts missing from first prompt
			foreach ( PromptScripts.ITPromptScript script in pr2.listPromptScripts )
			{
				PromptScripts.ITPromptScript scriptToCompare = listPromptScripts.FindScriptByName( script.Property.DesignValue );
				if ( scriptToCompare == null )
				{
					ValsaRio.clsComparePrograms.ManuallyAddMissingItem( PromptName.DesignValue, script.Property.DesignValue, false, dtResult );
				}
			}
		}
		
		/// <summary>
		/// The base prompt has no elements, so nothing is a sub-prompt and strReferencedPrompt is
		/// left unchanged.
		/// </summary>
		public virtual bool IsElementASubprompt( string strElement, ref string strReferencedPrompt )
		{
			return false;
		}
		
		/// <summary>
		/// GetFieldMapping
		/// </summary>
		internal virtual void GetFieldMapping( ref EvneNex.Elements.ZOrderedDictionary Mapping )
		{
			// This is the place to build a list of fields described by language files etc.
		}
		

		#region Running Values

		/// <summary>
		/// Null until DetermineLayoutFromScreenSize, LayoutChanged or ForceLayout sets it.
		/// </summary>
		public PromptLayout.ITPromptLayout CurrentLayout
		{
			get
			{
				return _CurrentLayout;
			}
		}

		/// <summary>
		/// Starts at 1:1 and changes together with CurrentLayout.
		/// </summary>
		public ScaleFactor CurrentScaleFactor
		{
			get
			{
				return _CurrentScaleFactor;
			}
		}
		#endregion // Running Values

		#region Prompt Related Random Functions

		/// <summary>
		/// The property is evaluated again on every call, so the result reflects current script or
		/// lookup values.
		/// </summary>
		public bool IsPromptHidden()
		{
			PromptHidden.EvaluateProperty( Program, this );
			return PromptHidden.RunningValue;
		}

		/// <summary>
		/// The steps run in order: the orientation is forced (main prompts only), the visual
		/// properties of every layout are evaluated again, and then LayoutChanged picks the layout,
		/// using these fresh running values.
		/// </summary>
		public virtual void ActivatePrompt( object Container )
		{
			// Sub-prompts will be launched within the parent prompt so only force the
			// orientation and screen size during the main prompt prompt.
			if ( ( ParentPromptIfSubprompt == null ) && ( !InDialogBoxMode ) )
			{
				// Check for a screen orientation that needs to be forced
				ForceScreenOrientation.EvaluateProperty( Program, this );
				// The container is resized only when the orientation call returns true.
				if ( ITHardwareBase.GlobalHardware.ForceScreenOrientation( ForceScreenOrientation.RunningValue ) )
				{
					ITHardwareBase.GlobalHardware.ForceScreenResize( Container );
				}
			}

			// Recalc the whole page in case values were changed by lookups etc...
			foreach ( PromptLayout.ITPromptLayout layout in listPromptLayouts )
			{
				// Every layout is evaluated, not just the current one, because LayoutChanged may
				// switch to any of them.
				layout.BackgroundColor.EvaluateProperty( Program, this );
				layout.UseBackgroundImage.EvaluateProperty( Program, this );
				layout.BackgroundImage.EvaluateProperty( Program, this );
				layout.BackgroundImageOption.EvaluateProperty( Program, this );
				layout.StatusBarColor.EvaluateProperty( Program, this );
			}

			LayoutChanged( Container );
		}

		public virtual void DeactivatePrompt( object Container )
		{
			// Does nothing in base version
		}

		public virtual object ValidateElementsOnPrompt()
		{
			return null;
		}

		public virtual bool ProcessResponse()
		{
			return true;
		}

		public virtual bool ProcessPromptEscape()
		{
			return true;
		}

		public virtual void RecreatePrompt( object Container )
		{
			// Empty in base version
		}
		#endregion // Prompt Related Random Functions

		#region LayoutChange

		/// <summary>
		/// The size-based choice always runs first. LayoutChangeScript may then name another layout
		/// by display name. A name matching the current one (ignoring case) or matching no layout
		/// keeps the size-based choice.
		/// </summary>
		public virtual void LayoutChanged( object Container )
		{
			// This does nothing in base version but in derived version allows custom selection of layout.
			DetermineLayoutFromScreenSize();

			// Run the prompt execute script if present and check if the script want us to use a different layout.
			string strResult = Program.ClientExecutePropertyScript( LayoutChangeScript, this );
			// A null or empty script result keeps the layout chosen from the screen size.
			if ( !String.IsNullOrEmpty( strResult ) )
			{
				// Does a layout go by that name or did the script just want an empty layout?
				if ( String.Compare( strResult, ITHardwareBase.GlobalHardware.CurrentLayoutDisplayName, true ) != 0 )
				{
					try
					{
						PromptLayout.ITPromptLayout layout = listPromptLayouts.GetLayoutByNameDisplay( strResult );
						if ( layout != null )
						{
							// Integer division gives whole-number scales; for example a 480x640
							// screen and a 240x320 layout give 2 and 2, so the scale is 2:2.
							int iWidthScale = ITHardwareBase.GlobalHardware.ScreenWidth / layout.LayoutSize.DesignValue.Width;
							int iHeightScale = ITHardwareBase.GlobalHardware.ScreenHeight / layout.LayoutSize.DesignValue.Height;

							// A layout larger than the screen divides to 0; for example 320/480
							// gives 0, which is raised to 1 so no scale is zero.
							if ( iWidthScale == 0 )
							{
								iWidthScale = 1;
							}
							if ( iHeightScale == 0 )
							{
								iHeightScale = 1;
							}

							// The smaller of the two ratios is used on both axes, so the layout
							// keeps its aspect and fits both dimensions.
							SizeF sfScale = new SizeF( Math.Min( iWidthScale, iHeightScale ), Math.Min( iWidthScale, iHeightScale ) );
							_CurrentLayout = layout;
							_CurrentScaleFactor = new ScaleFactor( sfScale.Width, sfScale.Height );
						}
					}
					catch ( Exception ex )
					{
						ErrorLogging.LogException( ex );
					}
				}
			}

			// Sub-prompts will be launched within the parent prompt so only force the
			// color and fullscreen mode during the main prompt prompt.
			if ( ( ParentPromptIfSubprompt == null ) && ( !InDialogBoxMode ) )
			{
				// Uses the current layout's StatusBarColor running value, which ActivatePrompt
				// evaluated beforehand.
				ITHardwareBase.GlobalHardware.NotifySetStatusBarColor( Program, _CurrentLayout.StatusBarColor.RunningValue );
			}

			// Called for every prompt; SetFullscreenMode itself skips the hardware call for
			// sub-prompts and dialog mode.
			SetFullscreenMode();
		}

		/// <summary>
		/// Runs AfterLayoutChangeScript; its result is ignored.
		/// </summary>
		public virtual void AfterLayoutChanged( object Container )
		{
			Program.ClientExecutePropertyScript( AfterLayoutChangeScript, this );
		}
		#endregion // LayoutChange

		#region Hardware Functions

		/// <summary>
		/// The current layout's mode applies unless it is Unspecified, in which case the program's
		/// mode is used.
		/// </summary>
		public void SetFullscreenMode()
		{
			// First set the default value
			ITGlobalEnums.FullScreenMode eFullScreenMode = _CurrentLayout.FullScreenMode.DesignValue;

			// If the value is default get the value from Program
			if ( eFullScreenMode == ITGlobalEnums.FullScreenMode.Unspecified )
			{
				eFullScreenMode = Program.FullScreenMode.DesignValue;
			}

			// Sub-prompts will be launched within the parent prompt so only force the full screen mode
			// during the main prompt prompt.
			if ( ( ParentPromptIfSubprompt == null ) && ( !InDialogBoxMode ) )
			{
				ITHardwareBase.GlobalHardware.SetFullscreenMode( eFullScreenMode );
			}
		}
		#endregion // Hardware Functions

		#region Paint Functions

		/// <summary>
		/// ForceLayout
		/// </summary>
		public void ForceLayout( string ForceLayoutName, SizeF ForceLayoutScaling )
		{
			// Set the current layout and scale factor based on the force functions.
			PromptLayout.ITPromptLayout layout = listPromptLayouts.GetLayoutByName( ForceLayoutName ) as PromptLayout.ITPromptLayout;
			// The layout is looked up by LayoutName. If no layout has that name, _CurrentLayout
			// becomes null, and that lets DetermineLayoutFromScreenSize choose one again even
			// though the forced flag is set.
			ScaleFactor sfScale = new ScaleFactor( ForceLayoutScaling.Width, ForceLayoutScaling.Height );

			_CurrentLayout = layout;
			_CurrentScaleFactor = sfScale;

			// While this flag is set and a layout exists, DetermineLayoutFromScreenSize keeps the
			// forced choice; nothing in this class clears the flag.
			_CurrentLayoutForced = true;
		}

		/// <summary>
		/// The layout list picks a layout and scale for the hardware screen size. If that throws or
		/// finds nothing, the first layout at 1:1 is used. Either way the chosen display name is
		/// recorded in the hardware layer, where LayoutChanged compares script results against it.
		/// </summary>
		public void DetermineLayoutFromScreenSize()
		{
			if ( ( _CurrentLayoutForced == false ) ||
				( _CurrentLayout == null ) )
			{
				try
				{
					PromptLayout.ITPromptLayout NewLayout = null;
					SizeF sfScale = new SizeF( 1, 1 );

					Size screenSize = new Size( ITHardwareBase.GlobalHardware.ScreenWidth, ITHardwareBase.GlobalHardware.ScreenHeight );
					listPromptLayouts.DetermineLayoutFromScreenSize( screenSize, ref NewLayout, ref sfScale );

					_CurrentLayout = NewLayout;
					_CurrentScaleFactor = new ScaleFactor( sfScale.Width, sfScale.Height );
				}
				catch ( Exception ex )
				{
					ErrorLogging.LogException( ex );
				}

				// Have a layout available to fall back on
				if ( _CurrentLayout == null )
				{
					// With no layouts at all, _CurrentLayout stays null and only the scale is
					// reset.
					if ( listPromptLayouts.Count > 0 )
					{
						_CurrentLayout = listPromptLayouts[0] as PromptLayout.ITPromptLayout;
					}
					_CurrentScaleFactor = new ScaleFactor( 1, 1 );
				}
			}

			// Record the layout in the hardware layer
			ITHardwareBase.GlobalHardware.CurrentLayoutDisplayName = _CurrentLayout.LayoutDisplayName.DesignValue;
		}

		/// <summary>
		/// DirectPaint
		/// </summary>
		public virtual void DirectPaint( Object PaintObject )
		{
			// Empty in base version - This does all prompt painting when not using elements.
		}
		#endregion // Paint Functions

		#region Mouse and Click functions

		/// <summary>
		/// MouseDown
		/// </summary>
		public virtual void MouseDown( int X, int Y )
		{
			// Empty in base version
		}

		/// <summary>
		/// MouseUp
		/// </summary>
		public virtual void MouseUp( int X, int Y )
		{
			// Empty in base version
		}

		/// <summary>
		/// MouseCancel
		/// </summary>
		public virtual void MouseCancel()
		{
			// Empty in base version
		}

		/// <summary>
		/// CheckClick
		/// </summary>
		public virtual void CheckClick( int X, int Y )
		{
			// Empty in base version
		}

		/// <summary>
		/// CheckDoubleClick
		/// </summary>
		public virtual void CheckDoubleClick( int X, int Y )
		{
			// Empty in base version
		}
		#endregion // Mouse and Click functions

		#region Utility Functions

		public virtual bool IsDrawingAreaCompletelyEnclosedByElement( string strLayoutName, ScaleFactor sfScale, Rectangle rectDrawing )
		{
			// Does nothing in base version
			return false;
		}

		public virtual void ClientStartProgram()
		{
			// Empty in base version
		}

		public virtual void ExitingProgram()
		{
			// Empty in base version
		}
		#endregion // Utility Functions

		#region Using CollectedData to Save Data

		public virtual void SaveResponse( CollectedData.CollectedDataSQLite col, bool bInitializeOnly )
		{
			// Empty in base version
		}

		public virtual void GetSaveFieldList( ref List<string> listFields )
		{
			// Empty in base version
		}

		public virtual void GetImageFieldList( ref List<string> listFields )
		{
			// Empty in base version
		}
		#endregion // Using CollectedData to Save Data

		#region OLD - GetSet Prompt

		/// <summary>
		/// The name is upper-cased before lookup, so only properties in dicVisibleProperties (just
		/// PromptName in the base class) can be read. An unknown name returns false and leaves
		/// strValue as it was.
		/// </summary>
		public bool GetPromptProperty( string strPropertyName, ref string strValue )
		{
			bool bSuccess = false;

			ITProperty property;
			if ( dicVisibleProperties.TryGetValue( strPropertyName.ToUpper(), out property ) )
			{
				bSuccess = property.GetStringValue( ref strValue );
			}

			return bSuccess;
		}

		/// <summary>
		/// Uses the same case-insensitive lookup as GetPromptProperty; success comes from the
		/// property's own string conversion.
		/// </summary>
		public bool SetPromptProperty( string strPropertyName, string strValue )
		{
			bool bSuccess = false;

			ITProperty property;
			if ( dicVisibleProperties.TryGetValue( strPropertyName.ToUpper(), out property ) )
			{
				bSuccess = property.SetStringValue( strValue );
			}

			return bSuccess;
		}

		/// <summary>
		/// SetResponse
		/// </summary>
		public virtual bool SetResponse( string[] saPromptElement, string strValue )
		{// ARRAY
			// The base prompt handles no element paths, so setting always reports unhandled.
			bool bHandledElement = false;

			// Empty in base version

			return bHandledElement;
		}

		/// <summary>
		/// GetResponse
		/// </summary>
		public virtual bool GetResponse( string[] saPromptElement, ref string strValue )
		{// ARRAY
			// strValue is reset to an empty string even though nothing is handled.
			bool bHandledElement = false;
			strValue = "";

			// Empty in base version

			return bHandledElement;
		}

		/// <summary>
		/// SetLookup
		/// </summary>
		public virtual bool SetLookup( string[] saPromptElement, string strValue )
		{// ARRAY
			bool bHandledElement = false;

			// Empty in base version

			return bHandledElement;
		}

		/// <summary>
		/// GetLookup
		/// </summary>
		public virtual bool GetLookup( string[] saPromptElement, ref string strValue )
		{// ARRAY
			bool bHandledElement = false;
			strValue = "";

			// Empty in base version

			return bHandledElement;
		}
		#endregion // OLD - GetSet Prompt

		#region Load Prompt

		/// <summary>
		/// Reads element names until an empty name marks the end. A name matching a saved property
		/// loads into that property. Any other name opens a child archive that goes to the layout
		/// list, the script list, LoadSpecialObject, or is skipped. Returns true only if the loop
		/// ends without an exception.
		/// </summary>
		internal bool Load( ArchiverLoad load )
		{
			bool bSuccess = false;
			string strNext = "";
			try
			{
				do
				{
					strNext = load.GetNextElement( true );
					if ( strNext.Length > 0 )
					{
						// Is the element one of the prompt's properties
						ITProperty property = listSaveLoadProperties.GetPropertyByName( strNext );
						if ( property != null )
						{
							property.LoadProperty( load );
						}
						else
						{
							// If not check for sub-nodes
							ArchiverLoad child = load.CreateFromElement();
							if ( child != null )
							{
								// Check for special classes
								if ( strNext == listPromptLayouts.sLayoutListNode )
								{
									listPromptLayouts.Load( child, this );
								}
								else if ( strNext == "PromptScripts" )
								{
									listPromptScripts.Load( child, this );
								}
								else
								{
									// If it's still unknown let the prompt handle it
									if ( !LoadSpecialObject( child, strNext ) )
									{
										// If the prompt doesn't know either skip the element
										child.Skip();
									}
								}
								// Every child archive is closed after it is handled, whichever
								// branch ran.
								child.CloseArchive();
							}
						}
					}
				} while ( strNext.Length > 0 );
				bSuccess = true;
			}
			catch ( Exception ex )
			{
				ErrorLogging.LogException( ex );
			}

			return bSuccess;
		}

		/// <summary>
		/// Derived prompts override this to read their own nodes; returning false makes Load skip
		/// the node.
		/// </summary>
		internal virtual bool LoadSpecialObject( ArchiverLoad load, string strNode )
		{
			return false;
		}

		/// <summary>
		/// If the first element is not strRootNode, an empty list is returned. Each later element
		/// is passed to ClassFactory, and null results are dropped, so a stream with unknown prompt
		/// types loads only the prompts it recognises. Errors are logged and the prompts read so
		/// far are returned.
		/// </summary>
		public static List<ITPrompt> LoadFromStream( Stream str, string strRootNode, ITProgramCore Program )
		{
			List<ITPrompt> listPrompts = new List<ITPrompt>();
			try
			{
				ArchiverLoad load = new ArchiverLoad();
				if ( load.OpenArchive( str ) )
				{
					string strNext = "";

					// Look for the root node
					strNext = load.GetNextElement( true );
					if ( strNext == strRootNode )
					{
						// Contrary to loading a program here we don't need new classes first
						// in case of backwards compatible issues.
						do
						{
							// Look until the root end node
							strNext = load.GetNextElement( true );
							if ( strNext.Length > 0 )
							{
								// Find out what class should load this
								ITPrompt Prompt = ClassFactory( Program, load );
								if ( Prompt != null )
								{
									listPrompts.Add( Prompt );
								}
							}
						} while ( strNext.Length > 0 );
					}
				}
			}
			catch ( Exception ex )
			{
				ErrorLogging.LogException( ex );
			}

			return listPrompts;
		}
		#endregion // Load Prompt

		#region Restore Values

		internal virtual void RestoreCurrentValues( ArchiverLoad load )
		{
			// Empty in base version
		}

		internal virtual void RestoreValues( ArchiverLoad load )
		{
			// Empty in base version
		}
		#endregion // Restore Values

		#region Save Prompt

		/// <summary>
		/// The type goes first because ClassFactory reads it before anything else. Each property is
		/// keyed by its path, so prompt "Start" writes NextPrompt under "Prompts.Start.NextPrompt".
		/// </summary>
		internal virtual void Save( ArchiverSave save )
		{
			// Save the prompt type in case we load an old file
			save.WriteValue( Property_PromptType, (int)ePromptType );

			// Save the Prompt Properties
			foreach ( ITProperty property in listSaveLoadProperties )
			{
				property.SaveProperty( save, "Prompts." + PromptName.DesignValue + "." + property.PropertyName );
			}

			// Save any prompt layouts
			listPromptLayouts.Save( save );
			// Save any prompt scripts
			listPromptScripts.Save( save );
		}

		public delegate void PromptAcceptedDelegate();
		public delegate void PromptExitedDelegate();

		public PromptAcceptedDelegate delPromptAccepted = null;
		public PromptExitedDelegate delPromptExited = null;

		/// <summary>
		/// Each prompt is written inside its own "Prompt" object, and the archive is saved after
		/// the last one. Returns true only if no step threw; bCompress is passed through to
		/// CreateArchive.
		/// </summary>
		public static bool SaveToStream( Stream str, string strRootNode, List<ITPrompt> listPrompts, bool bCompress )
		{
			bool bSuccess = false;

			try
			{
				ArchiverSave save = new ArchiverSave();
				save.CreateArchive( str, strRootNode, bCompress );
				foreach ( ITPrompt prompt in listPrompts )
				{
					save.StartObject( PromptNode );
					// Save the prompt
					prompt.Save( save );
					// Write the child end
					save.EndObject();
				}
				save.SaveArchive();

				bSuccess = true;
			}
			catch ( Exception ex )
			{
				ErrorLogging.LogException( ex );
			}

			return bSuccess;
		}
		#endregion // Save Prompt

		#region Save Values

		internal virtual void SaveValues( ArchiverSave save )
		{
			// Empty in base version
		}

		internal virtual void SaveCurrentValues( ArchiverSave save )
		{
			// Empty in base version
		}
		#endregion // Save Values

		#region Program Related things

		/// <summary>
		/// The scale starts at 1:1 and the forced flag at false; only ForceLayout sets the flag.
		/// </summary>
		private ScaleFactor _CurrentScaleFactor = new ScaleFactor( 1.0f, 1.0f );
		private bool _CurrentLayoutForced = false;
		private PromptLayout.ITPromptLayout _CurrentLayout = null;

		#endregion // Program Related things
	}
}

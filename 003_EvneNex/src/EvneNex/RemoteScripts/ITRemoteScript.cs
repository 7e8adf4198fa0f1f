/*
 * Holds one script's language property and the function name parsed from its text, saves and loads
 * that property through the archiver, and produces starter script text for each script kind.
 * GetScriptName picks a parser by the script language and caches the result in CachedScriptName.
 * Save builds its key from that cached name and the list class looks scripts up by it, so the
 * cache must be refreshed after the script text changes. A name passed to the two-argument
 * constructor sets a flag that makes GetScriptName return that name unchanged instead of parsing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NorsaTec;
using EvneNex.Archiver;
using EvneNex;

namespace EvneNex.RemoteScripts
{
	/// <summary>
	/// The default constructor leaves CachedScriptName as "" until Load or GetScriptName runs, so
	/// such an instance saved at once is written under the key "RemoteScripts." alone.
	/// </summary>
	public class ITRemoteScript
	{
		/// <summary>
		/// GetTypeFromName maps property names onto these kinds and GetBlankTemplate picks starter
		/// text by them. That switch has no default branch, so a new member gets an empty template
		/// until a case is added for it.
		/// </summary>
		public enum RemoteScriptTypes
		{
			RemoteScript,
			BeforeUploadScript,
			AfterUploadScript,
			BeforeDownloadScript,
			DataProcessingScript,
			ValFileNameOverrideScript
		}

		/// <summary>
		/// Only the two-argument constructor sets this, and only when it gets a non-empty name.
		/// While it is true, GetScriptName returns CachedScriptName without parsing, so the calls
		/// from Load keep the forced name too.
		/// </summary>
		private bool _ForceScriptName = false;
		/// <summary>
		/// The language is read from DesignValue and the script text from PropertyScript. A new
		/// instance starts with VBScript as its language.
		/// </summary>
		public ITPropertyType<ITGlobalEnums.ScriptLanguage> RemoteScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>("RemoteScript", ITGlobalEnums.ScriptLanguage.VBScript);
		/// <summary>
		/// Holds the last result of GetScriptName, or the forced name. It is both the lookup key
		/// for GetRemoteScriptByName in the list class and part of the key Save writes under.
		/// </summary>
		public string CachedScriptName = "";

		/// <summary>
		/// Name of the element Save opens around the property.
		/// </summary>
		internal static string sRemoteScriptNode = "RemoteScript";

		public ITRemoteScript()
		{
		}

		/// <summary>
		/// Only the language is set here; the name is not parsed, so CachedScriptName stays ""
		/// until GetScriptName or Load runs.
		/// </summary>
		public ITRemoteScript( ITGlobalEnums.ScriptLanguage eRemoteScript)
		{
			this.RemoteScript.DesignValue = eRemoteScript;
		}

		public ITRemoteScript(ITRemoteScript old)
		{
			// A new property object is built from old's, and the name is then parsed from the
			// copied text. _ForceScriptName keeps its default false and old.CachedScriptName is
			// not read, so a name forced on old is replaced by the parsed name, or by "<Unknown>"
			// if the text has none.
			this.RemoteScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>(old.RemoteScript);
			this.CachedScriptName = this.GetScriptName();
		}

		/// <summary>
		/// ScriptName must not be null, since its Length is read. A non-empty name wins over the
		/// script text: for a VBScript Script holding "Function Foo()" and a ScriptName of "Bar",
		/// the cached name is "Bar" and stays "Bar" on later GetScriptName calls. An empty
		/// ScriptName falls back to parsing and gives "Foo".
		/// </summary>
		public ITRemoteScript(ITPropertyType<ITGlobalEnums.ScriptLanguage> Script, string ScriptName)
		{
			this.RemoteScript = Script;
			if(ScriptName.Length > 0)
			{
				this.CachedScriptName = ScriptName;
				_ForceScriptName = true;
			}
			else
			{
				this.CachedScriptName = GetScriptName();
			}
		}


		/// <summary>
		/// The kind of script a program or validation-file script property holds, by the
		/// property's name; any other name is a remote script.
		/// </summary>
		public static RemoteScriptTypes GetTypeFromName(string strPropertyName)
		{
			// The match is exact and case-sensitive, so "preUploadScript" or any unlisted name
			// yields RemoteScript. Only "DataProcessingScript" is spelled the same as its enum
			// member.
			switch (strPropertyName)
			{
				case "PreUploadScript": return RemoteScriptTypes.BeforeUploadScript;
				case "PostUploadScript": return RemoteScriptTypes.AfterUploadScript;
				case "PreDownloadScript": return RemoteScriptTypes.BeforeDownloadScript;
				case "DataProcessingScript": return RemoteScriptTypes.DataProcessingScript;
				case "FileNameOverrideScript": return RemoteScriptTypes.ValFileNameOverrideScript;
				default: return RemoteScriptTypes.RemoteScript;
			}
		}

		/// <summary>
		/// The name shown for such a script: the words of its kind, e.g. "Before Upload Script".
		/// </summary>
		public static string GetTitleFromName(string strPropertyName)
		{
			// For kinds other than RemoteScript, the title comes from the enum member name, not
			// the property name, so "PreUploadScript" is titled from "BeforeUploadScript".
			RemoteScriptTypes eType = GetTypeFromName(strPropertyName);
			return eType == RemoteScriptTypes.RemoteScript ? strPropertyName : NorsaTec.GlobalHelpers.AddSpacesToSentence(eType.ToString(), true);
		}

		internal void Save(ArchiverSave save)
		{
			// The key passed to SaveProperty is "RemoteScripts." plus the cached name, e.g.
			// "RemoteScripts.RemoteVBScript" for the VBScript remote starter. Save does not
			// re-parse, so the cache must be current before this call.
			save.StartObject(sRemoteScriptNode);
			this.RemoteScript.SaveProperty(save, "RemoteScripts." + this.CachedScriptName);
			save.EndObject();
		}

		internal bool Load(ArchiverLoad load)
		{
			// Any exception is logged and reported as false. Whatever was loaded before the
			// failure stays in place.
			bool Retval = false;
			string sElement = "";

			try
			{
				// Every non-empty element is handed to LoadProperty without its name being
				// checked, and the name is parsed again after each one, so the last element read
				// decides CachedScriptName. The loop ends at the first empty element name.
				do
				{
					sElement = load.GetNextElement(true);
					if(sElement.Length > 0)
					{
						// get the remote script language
						this.RemoteScript.LoadProperty(load);
						this.CachedScriptName = GetScriptName();
					}
				} while(sElement != "");

				Retval = true;
			}
			catch(Exception exp)
			{
				NorsaTec.ErrorLogging.LogException(exp);
			}

			return(Retval);
		}

		/// <summary>
		/// Returns one of three things: the forced name, "&lt;Unknown&gt;" for missing script text,
		/// or the name from the parser chosen by DesignValue. It also stores the result in
		/// CachedScriptName. If an exception escapes the branches, it is logged, "&lt;Unknown&gt;"
		/// is returned and the cache keeps its old value.
		/// </summary>
		internal string GetScriptName()
		{
			string strScriptName = "<Unknown>";

			try
			{
				if(_ForceScriptName == true)
				{
					strScriptName = CachedScriptName;
				}
				else
				{
					// Null and "" both count as no script, so the parsers below are only reached
					// with some text.
					if(RemoteScript.PropertyScript == null || RemoteScript.PropertyScript.Length <= 0)
					{
						// there is no script, so just use the default
						strScriptName = "<Unknown>";
					}
					else
					{
						// get the name of the function from the script.  regardless of wheter the script is 
						// svcript or javascript, the function name will be the first word after the function keyword
						switch(RemoteScript.DesignValue)
						{
							// VBScript shares its branch with default, so a language value outside
							// the four listed cases is parsed as VBScript.
							case ITGlobalEnums.ScriptLanguage.VBScript:
							default:
							{
								strScriptName = GetScriptNameFromVBScript();
								break;
							}
							case ITGlobalEnums.ScriptLanguage.JavaScript:
							{
								strScriptName = GetScriptNameFromJavaScript();
								break;
							}
							case ITGlobalEnums.ScriptLanguage.CSharp:
							{
								strScriptName = GetScriptNameFromCSharp();
								break;
							}
							case ITGlobalEnums.ScriptLanguage.VBDotNet:
							{
								strScriptName = GetScriptNameFromVBDotNet();
								break;
							}
						}
					}
				}
				// This runs on every path that gets here, including the forced one, where it
				// assigns the same value again.
				CachedScriptName = strScriptName;
			}
			catch(Exception exp)
			{
				NorsaTec.ErrorLogging.LogException(exp);
			}

			return(strScriptName);
		}

		/// <summary>
		/// Takes the first match of "Function " anywhere in the text, compared under the current
		/// culture ignoring case, and returns the trimmed text between it and the next '(',
		/// carriage return or line feed. With the VBScript remote starter, "Function
		/// RemoteVBScript()" yields "RemoteVBScript"; text holding only "Sub Main()" has no match
		/// and gives "&lt;Unknown&gt;". Called with null text, the exception is logged and
		/// "&lt;Unknown&gt;" is returned.
		/// </summary>
		public string GetScriptNameFromVBScript()
		{
			string strScriptName = "<Unknown>";
			// The trailing space is part of the search, so "Function" followed directly by a tab
			// or line break does not match.
			string strFunction = "Function ";

			try
			{
				#region Parse Script Name
				int intIndex = RemoteScript.PropertyScript.IndexOf(strFunction, StringComparison.CurrentCultureIgnoreCase);
				if(intIndex >= 0)
				{
					// Skipping the keyword's length lands just past its space. Extra spaces before
					// the name are removed by Trim, so "Function   Foo(" still gives "Foo".
					intIndex += strFunction.Length;

					//find the first '(', '\r', or '\n' after the Function keyword
					int idx = RemoteScript.PropertyScript.IndexOfAny( new char[]{'(', '\r', '\n'}, intIndex);
					// When no stop character follows, idx is -1 and the default "<Unknown>" is
					// kept rather than taking the rest of the text.
					if(idx >= 0)
						strScriptName = RemoteScript.PropertyScript.Substring(intIndex, idx - intIndex).Trim();
				}
				#endregion
			}
			catch(Exception exp)
			{
				NorsaTec.ErrorLogging.LogException(exp);
			}

			return(strScriptName);
		}

		/// <summary>
		/// This follows the same steps as the VBScript parser with a lowercase keyword. Because
		/// case is ignored, both parsers return the same name for the same text; the JavaScript
		/// remote starter gives "RemoteJavaScript".
		/// </summary>
		public string GetScriptNameFromJavaScript()
		{
			string strScriptName = "<Unknown>";
			string strFunction = "function ";

			try
			{
				#region Parse Script Name
				int intIndex = RemoteScript.PropertyScript.IndexOf(strFunction, StringComparison.CurrentCultureIgnoreCase);
				if(intIndex >= 0)
				{
					intIndex += strFunction.Length;

					//find the first '(' or '\r' after the "function" keyword
					int idx = RemoteScript.PropertyScript.IndexOfAny( new char[]{'(', '\r', '\n'}, intIndex);
					if(idx >= 0)
						strScriptName = RemoteScript.PropertyScript.Substring(intIndex, idx - intIndex).Trim();
				}
				#endregion
			}
			catch(Exception exp)
			{
				NorsaTec.ErrorLogging.LogException(exp);
			}

			return(strScriptName);
		}

		/// <summary>
		/// Finds the first "public " that begins a method rather than a field, then takes the word
		/// just before that method's first '('. With the C# remote starter, "public string
		/// ITBXFullPath = \"\";" is skipped and "public string RemoteCSharp()" gives
		/// "RemoteCSharp". If there is no "public ", or no '(' after the chosen one, the result is
		/// "&lt;Unknown&gt;".
		/// </summary>
		public string GetScriptNameFromCSharp()
		{
			string strScriptName = "<Unknown>";
			string strScriptNamePreString = "public ";

			try
			{
				#region Parse Script Name
				// Case is ignored under the current culture, so "Public " also matches.
				int intIndex = RemoteScript.PropertyScript.IndexOf(strScriptNamePreString, StringComparison.CurrentCultureIgnoreCase);
				// Skip public fields: a field reaches '=' or ';' before any '(' of its own.
				while(intIndex >= 0)
				{
					// Both searches start at the same "public ", so they compare within one
					// declaration. For "public int ProcessRecord = 1;" the '=' is found before the
					// next '(', which belongs to a later line.
					int stopIndex = RemoteScript.PropertyScript.IndexOfAny(new char[]{'=', ';'}, intIndex);
					int parenIndex = RemoteScript.PropertyScript.IndexOf('(', intIndex);
					// A declaration counts as a method when its '(' comes before the next '=' or
					// ';', or when no '=' or ';' follows at all. When no '(' follows, the loop
					// stops and the search below leaves "<Unknown>".
					if(parenIndex < 0 || stopIndex < 0 || parenIndex < stopIndex)
						break;
					// Each pass moves at least one character forward, so the loop ends once no
					// later "public " exists.
					intIndex = RemoteScript.PropertyScript.IndexOf(strScriptNamePreString, intIndex + 1, StringComparison.CurrentCultureIgnoreCase);
				}
				if(intIndex >= 0)
				{
					// Searching from the accepted "public " finds the same '(' the loop compared
					// against.
					int endIndex = RemoteScript.PropertyScript.IndexOf('(', intIndex);
					if (endIndex >= 0)
					{
						// This searches backwards from the '(' for a space. For "public void Run("
						// it lands just before "Run", and Trim drops that space.
						int spaceIndex = RemoteScript.PropertyScript.LastIndexOf(" ", endIndex);
						if (spaceIndex >= 0)
							strScriptName = RemoteScript.PropertyScript.Substring(spaceIndex, endIndex - spaceIndex).Trim();
					}
				}
				#endregion
			}
			catch(Exception exp)
			{
				NorsaTec.ErrorLogging.LogException(exp);
			}

			return(strScriptName);
		}

		/// <summary>
		/// Accepts "Function " or "Sub " (case ignored) and uses whichever comes first in the text.
		/// The name runs from the end of that keyword to the next '(', carriage return or line
		/// feed, trimmed. For "Sub Main()\rFunction Calc()" the "Sub " at index 0 comes first and
		/// "Main" is returned; the VB.NET remote starter has no "Sub " and yields "RemoteVBDotNet".
		/// </summary>
		public string GetScriptNameFromVBDotNet()
		{
			string strScriptName = "<Unknown>";
			string strSubstring = "Function ";
			string strSubstring2 = "Sub ";

			try
			{
				#region Parse Script Name
				// Each keyword is searched over the whole text separately, so both positions are
				// known before one is chosen.
				int intIndex = RemoteScript.PropertyScript.IndexOf(strSubstring, StringComparison.CurrentCultureIgnoreCase);
				int intIndex2 = RemoteScript.PropertyScript.IndexOf(strSubstring2, StringComparison.CurrentCultureIgnoreCase);
				if(intIndex >= 0 || intIndex2 >= 0)
				{
					// If only one keyword is found, it is used; if both are found, the earlier one
					// wins. The two keywords begin with different letters and cannot start at the
					// same index, so the final else means "Sub " comes first.
					if (intIndex >= 0 && intIndex2 < 0)
						intIndex += strSubstring.Length;
					else if (intIndex2 >= 0 && intIndex < 0)
						intIndex = intIndex2 + strSubstring2.Length;
					else if (intIndex < intIndex2)
						intIndex += strSubstring.Length;
					else
						intIndex = intIndex2 + strSubstring2.Length;

					//find the first '(', '\r', or '\n' after the "Function" keyword
					int idx = RemoteScript.PropertyScript.IndexOfAny( new char[]{'(', '\r', '\n'}, intIndex);
					if(idx >= 0)
						strScriptName = RemoteScript.PropertyScript.Substring(intIndex, idx - intIndex).Trim();
				}
				#endregion
			}
			catch(Exception exp)
			{
				NorsaTec.ErrorLogging.LogException(exp);
			}

			return(strScriptName);
		}

        /// <summary>
        /// Builds starter text for the given kind in the language from DesignValue, ending every
        /// line with a carriage return alone. The VBScript after-upload starter, for example,
        /// parses to "AfterUploadScript". A kind value outside the six members matches no case and
        /// returns "".
        /// </summary>
        internal string GetBlankTemplate(RemoteScriptTypes eScriptType)
        {
			StringBuilder strbuilRetval = new StringBuilder();

			try
			{
                // The outer switch picks the kind and each inner switch picks the language. Every
                // inner switch sends default to its VBScript text.
                switch (eScriptType)
                {
                    case RemoteScriptTypes.RemoteScript:
                        #region RemoteScript Blank Script
                        {
                            switch (RemoteScript.DesignValue)
                            {
                                case ITGlobalEnums.ScriptLanguage.VBScript:
                                default:
                                    {
                                        // Only the remote starters declare ITBXFullPath ahead of
                                        // the function, with an empty value. The other starters
                                        // take it as a function parameter instead.
                                        strbuilRetval.Append("ITBXFullPath = \"\"\r");
                                        strbuilRetval.Append("\r");
                                        strbuilRetval.Append("Function RemoteVBScript()\r");
                                        strbuilRetval.Append("\tRemoteVBScript = \"Result\"\r");
                                        strbuilRetval.Append("End Function\r");
                                        break;
                                    }
                                case ITGlobalEnums.ScriptLanguage.JavaScript:
                                    {
                                        strbuilRetval.Append("ITBXFullPath = \"\";\r");
                                        strbuilRetval.Append("\r");
                                        strbuilRetval.Append("function RemoteJavaScript()\r");
                                        strbuilRetval.Append("{\r");
                                        strbuilRetval.Append("\treturn \"Result\"\r");
                                        strbuilRetval.Append("}\r");
                                        break;
                                    }
                                case ITGlobalEnums.ScriptLanguage.CSharp:
                                    {
                                        strbuilRetval.Append("using System;\r");
                                        strbuilRetval.Append("\r");
                                        // Every C# and VB.NET starter wraps its members in a class
                                        // with this same name.
                                        strbuilRetval.Append("class OmniServerScript\r");
                                        strbuilRetval.Append("{\r");
                                        strbuilRetval.Append("\tpublic string ITBXFullPath = \"\";\r");
                                        strbuilRetval.Append("\r");
                                        strbuilRetval.Append("\tpublic string RemoteCSharp()\r");
                                        strbuilRetval.Append("\t{\r");
                                        strbuilRetval.Append("\t\treturn \"Result\";\r");
                                        strbuilRetval.Append("\t}\r");
                                        strbuilRetval.Append("}\r");
                                        break;
                                    }
                                case ITGlobalEnums.ScriptLanguage.VBDotNet:
                                    {
                                        strbuilRetval.Append("Imports System\r");
                                        strbuilRetval.Append("\r");
                                        strbuilRetval.Append("Class OmniServerScript\r");
                                        strbuilRetval.Append("\tPublic ITBXFullPath As String = \"\"\r");
                                        strbuilRetval.Append("\r");
                                        strbuilRetval.Append("\tFunction RemoteVBDotNet()\r");
                                        strbuilRetval.Append("\t\tRemoteVBDotNet = \"Result\"\r");
                                        strbuilRetval.Append("\tEnd Function\r");
                                        strbuilRetval.Append("End Class\r");
                                        break;
                                    }
                            }
                        }
                        #endregion
                        break;

                    case RemoteScriptTypes.AfterUploadScript:
                        #region AfterUpload Blank Script
                        {
                            switch(RemoteScript.DesignValue)
                            {
                                case ITGlobalEnums.ScriptLanguage.VBScript:
                                default:
                                {
                                    // Per language, the after-upload, before-download and
                                    // before-upload starters share one shape. They differ only in
                                    // the function name and in the first parameter,
                                    // UploadDirectory or DownloadDirectory.
                                    strbuilRetval.Append("Function AfterUploadScript(UploadDirectory, ITBXFullPath)\r");
                                    strbuilRetval.Append("\t\r");
                                    strbuilRetval.Append("End Function\r");
                                    break;
                                }
                                case ITGlobalEnums.ScriptLanguage.JavaScript:
                                {
                                    strbuilRetval.Append("function AfterUploadScript(UploadDirectory, ITBXFullPath)\r");
                                    strbuilRetval.Append("{\r");
                                    strbuilRetval.Append("\t\r");
                                    strbuilRetval.Append("}\r");
                                    break;
                                }
                                case ITGlobalEnums.ScriptLanguage.CSharp:
                                {
                                    strbuilRetval.Append("using System;\r");
                                    strbuilRetval.Append("\r");
                                    strbuilRetval.Append("class OmniServerScript\r");
                                    strbuilRetval.Append("{\r");
                                    strbuilRetval.Append("\tpublic void AfterUploadScript(string UploadDirectory, string ITBXFullPath)\r");
                                    strbuilRetval.Append("\t{\r");
                                    strbuilRetval.Append("\t\t\r");
                                    strbuilRetval.Append("\t}\r");
                                    strbuilRetval.Append("}\r");
                                    break;
                                }
                                case ITGlobalEnums.ScriptLanguage.VBDotNet:
                                {
                                    strbuilRetval.Append("Imports System\r");
                                    strbuilRetval.Append("\r");
                                    strbuilRetval.Append("Class OmniServerScript\r");
                                    strbuilRetval.Append("\tFunction AfterUploadScript(UploadDirectory as string, ITBXFullPath as string)\r");
                                    strbuilRetval.Append("\t\t\r");
                                    strbuilRetval.Append("\tEnd Function\r");
                                    strbuilRetval.Append("End Class\r");
                                    break;
                                }
                            }
                        }
                        #endregion
                        break;

                    case RemoteScriptTypes.BeforeDownloadScript:
                        #region BeforeDownload Blank Script
                        {
                            switch(RemoteScript.DesignValue)
                            {
                                case ITGlobalEnums.ScriptLanguage.VBScript:
                                default:
                                {
                                    strbuilRetval.Append("Function BeforeDownloadScript(DownloadDirectory, ITBXFullPath)\r");
                                    strbuilRetval.Append("\t\r");
                                    strbuilRetval.Append("End Function\r");
                                    break;
                                }
                                case ITGlobalEnums.ScriptLanguage.JavaScript:
                                {
                                    strbuilRetval.Append("function BeforeDownloadScript(DownloadDirectory, ITBXFullPath)\r");
                                    strbuilRetval.Append("{\r");
                                    strbuilRetval.Append("\t\r");
                                    strbuilRetval.Append("}\r");
                                    break;
                                }
                                case ITGlobalEnums.ScriptLanguage.CSharp:
                                {
                                    strbuilRetval.Append("using System;\r");
                                    strbuilRetval.Append("\r");
                                    strbuilRetval.Append("class OmniServerScript\r");
                                    strbuilRetval.Append("{\r");
                                    strbuilRetval.Append("\tpublic void BeforeDownloadScript(string DownloadDirectory, string ITBXFullPath)\r");
                                    strbuilRetval.Append("\t{\r");
                                    strbuilRetval.Append("\t\t\r");
                                    strbuilRetval.Append("\t}\r");
                                    strbuilRetval.Append("}\r");
                                    break;
                                }
                                case ITGlobalEnums.ScriptLanguage.VBDotNet:
                                {
                                    strbuilRetval.Append("Imports System\r");
                                    strbuilRetval.Append("\r");
                                    strbuilRetval.Append("Class OmniServerScript\r");
                                    strbuilRetval.Append("\tFunction BeforeDownloadScript(DownloadDirectory as string, ITBXFullPath as string)\r");
                                    strbuilRetval.Append("\t\t\r");
                                    strbuilRetval.Append("\tEnd Function\r");
                                    strbuilRetval.Append("End Class\r");
                                    break;
                                }
                            }
                        }
                        #endregion
                        break;

                    case RemoteScriptTypes.BeforeUploadScript:
                        #region BeforeUpload Blank Script
                        {
                            switch(RemoteScript.DesignValue)
                            {
                                case ITGlobalEnums.ScriptLanguage.VBScript:
                                default:
                                {
                                    strbuilRetval.Append("Function BeforeUploadScript(UploadDirectory, ITBXFullPath)\r");
                                    strbuilRetval.Append("\t\r");
                                    strbuilRetval.Append("End Function\r");
                                    break;
                                }
                                case ITGlobalEnums.ScriptLanguage.JavaScript:
                                {
                                    strbuilRetval.Append("function BeforeUploadScript(UploadDirectory, ITBXFullPath)\r");
                                    strbuilRetval.Append("{\r");
                                    strbuilRetval.Append("\t\r");
                                    strbuilRetval.Append("}\r");
                                    break;
                                }
                                case ITGlobalEnums.ScriptLanguage.CSharp:
                                {
                                    strbuilRetval.Append("using System;\r");
                                    strbuilRetval.Append("\r");
                                    strbuilRetval.Append("class OmniServerScript\r");
                                    strbuilRetval.Append("{\r");
                                    strbuilRetval.Append("\tpublic void BeforeUploadScript(string UploadDirectory, string ITBXFullPath)\r");
                                    strbuilRetval.Append("\t{\r");
                                    strbuilRetval.Append("\t\t\r");
                                    strbuilRetval.Append("\t}\r");
                                    strbuilRetval.Append("}\r");
                                    break;
                                }
                                case ITGlobalEnums.ScriptLanguage.VBDotNet:
                                {
                                    strbuilRetval.Append("Imports System\r");
                                    strbuilRetval.Append("\r");
                                    strbuilRetval.Append("Class OmniServerScript\r");
                                    strbuilRetval.Append("\tFunction BeforeUploadScript(UploadDirectory as string, ITBXFullPath as string)\r");
                                    strbuilRetval.Append("\t\t\r");
                                    strbuilRetval.Append("\tEnd Function\r");
                                    strbuilRetval.Append("End Class\r");
                                    break;
                                }
                            }
                        }
                        #endregion
                        break;

                    case RemoteScriptTypes.DataProcessingScript:
                        #region DataProcessing Blank Script
                        {
                            switch(RemoteScript.DesignValue)
                            {
                                case ITGlobalEnums.ScriptLanguage.VBScript:
                                default:
                                {
                                    // The data-processing starters declare ResponseList, ObjList
                                    // and ProcessRecord before three functions:
                                    // BeforeProcessingScript, OnEveryRecordScript and
                                    // AfterProcessingScript. In VBScript and JavaScript these
                                    // declarations are at top level; in C# and VB.NET they are
                                    // class fields. All three functions take DataDirectory and
                                    // ITBXFullPath.
                                    strbuilRetval.Append("' Do not remove these declarations\r");
                                    strbuilRetval.Append("Set ResponseList = CreateObject(\"Scripting.Dictionary\")\r");
                                    strbuilRetval.Append("ResponseList.CompareMode = vbTextCompare\r");
                                    strbuilRetval.Append("Set ObjList = CreateObject(\"Scripting.Dictionary\")\r");
                                    strbuilRetval.Append("ObjList.CompareMode = vbTextCompare\r");
                                    strbuilRetval.Append("ProcessRecord = 1\r");
                                    strbuilRetval.Append("\r");
                                    strbuilRetval.Append("' This function is executed before the collected data records are processed\r");
                                    strbuilRetval.Append("Function BeforeProcessingScript(DataDirectory, ITBXFullPath)\r");
                                    strbuilRetval.Append("\t\r");
                                    strbuilRetval.Append("End Function\r");
                                    strbuilRetval.Append("\r");
                                    strbuilRetval.Append("' This function is executed once for every collected record\r");
                                    strbuilRetval.Append("Function OnEveryRecordScript(DataDirectory, ITBXFullPath)\r");
                                    strbuilRetval.Append("\t\r");
                                    strbuilRetval.Append("End Function\r");
                                    strbuilRetval.Append("\r");
                                    strbuilRetval.Append("' This function is executed after the collected data records are processed\r");
                                    strbuilRetval.Append("Function AfterProcessingScript(DataDirectory, ITBXFullPath)\r");
                                    strbuilRetval.Append("\t\r");
                                    strbuilRetval.Append("End Function\r");
                                    break;
                                }
                                case ITGlobalEnums.ScriptLanguage.JavaScript:
                                {
                                    strbuilRetval.Append("// Do not remove these declarations\r");
                                    strbuilRetval.Append("ResponseList = new ActiveXObject(\"Scripting.Dictionary\");\r");
                                    // JavaScript has no vbTextCompare constant, so its numeric
                                    // value 1 is written instead.
                                    strbuilRetval.Append("ResponseList.CompareMode = 1;\r");
                                    strbuilRetval.Append("ObjList = new ActiveXObject(\"Scripting.Dictionary\");\r");
                                    strbuilRetval.Append("ObjList.CompareMode = 1;\r");
                                    strbuilRetval.Append("ProcessRecord = 1;\r");
                                    strbuilRetval.Append("\r");                                           
                                    strbuilRetval.Append("// This function is executed before the collected data records are processed\r");
                                    strbuilRetval.Append("function BeforeProcessingScript(DataDirectory, ITBXFullPath)\r");
                                    strbuilRetval.Append("{\r");
                                    strbuilRetval.Append("\t\r");
                                    strbuilRetval.Append("}\r");
                                    strbuilRetval.Append("\r");
                                    strbuilRetval.Append("// This function is executed once for every collected record\r");
                                    strbuilRetval.Append("function OnEveryRecordScript(DataDirectory, ITBXFullPath)\r");
                                    strbuilRetval.Append("{\r");
                                    strbuilRetval.Append("\t\r");
                                    strbuilRetval.Append("}\r");
                                    strbuilRetval.Append("\r");
                                    strbuilRetval.Append("// This function is executed after the collected data records are processed\r");
                                    strbuilRetval.Append("function AfterProcessingScript(DataDirectory, ITBXFullPath)\r");
                                    strbuilRetval.Append("{\r");
                                    strbuilRetval.Append("\t\r");
                                    strbuilRetval.Append("}\r");
                                    break;
                                }
                                case ITGlobalEnums.ScriptLanguage.CSharp:
                                {
                                    strbuilRetval.Append("using System;\r");
                                    strbuilRetval.Append("using System.Collections.Generic;\r");
                                    strbuilRetval.Append("\r");
                                    strbuilRetval.Append("class OmniServerScript\r");
                                    strbuilRetval.Append("{\r");
                                    strbuilRetval.Append("\t// Do not remove these declarations\r");
                                    // Fields come before the three methods; the C# name parser
                                    // skips them because they reach '=' or ';' before any '(', so the script resolves
                                    // to BeforeProcessingScript.
                                    strbuilRetval.Append("\tpublic Dictionary<string, string> ResponseList = new Dictionary<string, string>();\r");
                                    strbuilRetval.Append("\tpublic Dictionary<string, object> ObjList = new Dictionary<string, object>();\r");
                                    strbuilRetval.Append("\tpublic int ProcessRecord = 1;\r");
                                    strbuilRetval.Append("\r");
                                    strbuilRetval.Append("\t// This method is executed before the collected data records are processed\r");
                                    strbuilRetval.Append("\tpublic void BeforeProcessingScript(string DataDirectory, string ITBXFullPath)\r");
                                    strbuilRetval.Append("\t{\r");
                                    strbuilRetval.Append("\t\t\r");
                                    strbuilRetval.Append("\t}\r");
                                    strbuilRetval.Append("\r");
                                    strbuilRetval.Append("\t// This method is executed once for every collected record\r");
                                    strbuilRetval.Append("\tpublic void OnEveryRecordScript(string DataDirectory, string ITBXFullPath)\r");
                                    strbuilRetval.Append("\t{\r");
                                    strbuilRetval.Append("\t\t\r");
                                    strbuilRetval.Append("\t}\r");
                                    strbuilRetval.Append("\r");
                                    strbuilRetval.Append("\t// This method is executed after the collected data records are processed\r");
                                    strbuilRetval.Append("\tpublic void AfterProcessingScript(string DataDirectory, string ITBXFullPath)\r");
                                    strbuilRetval.Append("\t{\r");
                                    strbuilRetval.Append("\t\t\r");
                                    strbuilRetval.Append("\t}\r");
                                    strbuilRetval.Append("}\r");
                                    break;
                                }
                                case ITGlobalEnums.ScriptLanguage.VBDotNet:
                                {
                                    strbuilRetval.Append("Imports System\r");
                                    strbuilRetval.Append("Imports System.Collections.Generic\r");
                                    strbuilRetval.Append("\r");
                                    strbuilRetval.Append("Class OmniServerScript\r");
                                    strbuilRetval.Append("\t' Do not remove these declarations\r");
                                    strbuilRetval.Append("\tpublic ResponseList as Dictionary(Of String, String) = New Dictionary(Of String, String)\r");
                                    strbuilRetval.Append("\tpublic ObjList as Dictionary(Of String, object) = New Dictionary(Of String, object)\r");
                                    strbuilRetval.Append("\tpublic ProcessRecord as Integer = 1\r");
                                    strbuilRetval.Append("\r");
                                    strbuilRetval.Append("\t' This function is executed before the collected data records are processed\r");
                                    strbuilRetval.Append("\tFunction BeforeProcessingScript(DataDirectory as string, ITBXFullPath as string)\r");
                                    strbuilRetval.Append("\t\t\r");
                                    strbuilRetval.Append("\tEnd Function\r");
                                    strbuilRetval.Append("\r");
                                    strbuilRetval.Append("\t' This method is executed once for every collected record\r");
                                    strbuilRetval.Append("\tFunction OnEveryRecordScript(DataDirectory as string, ITBXFullPath as string)\r");
                                    strbuilRetval.Append("\t\t\r");
                                    strbuilRetval.Append("\tEnd Function\r");
                                    strbuilRetval.Append("\r");
                                    strbuilRetval.Append("\t' This method is executed after the collected data records are processed\r");
                                    strbuilRetval.Append("\tFunction AfterProcessingScript(DataDirectory as string, ITBXFullPath as string)\r");
                                    strbuilRetval.Append("\t\t\r");
                                    strbuilRetval.Append("\tEnd Function\r");
                                    strbuilRetval.Append("End Class\r");
                                    break;
                                }
                            }
                        }
                        #endregion
                        break;

                    case RemoteScriptTypes.ValFileNameOverrideScript:
                        #region FileNameOverride Blank Script
                        {
                            switch(RemoteScript.DesignValue)
                            {
                                case ITGlobalEnums.ScriptLanguage.VBScript:
                                default:
                                {
                                    // The file-name-override starters declare only MatchFields and
                                    // one function that returns its DefaultFileName argument
                                    // unchanged.
                                    strbuilRetval.Append("' Do not remove these declarations\r");
                                    strbuilRetval.Append("Set MatchFields = CreateObject(\"Scripting.Dictionary\")\r");
                                    strbuilRetval.Append("MatchFields.CompareMode = vbTextCompare\r");
                                    strbuilRetval.Append("\r");                                         
                                    strbuilRetval.Append("' This function is executed before the validation file is uploaded to the mobile computer, \r");
                                    strbuilRetval.Append("' and can be used to override the filename of the source file containing the data.\r");
                                    strbuilRetval.Append("Function FileNameOverrideScript(DefaultFileName, ITBXFullPath)\r");
                                    strbuilRetval.Append("\t'return the original file name\r");
                                    strbuilRetval.Append("\tFileNameOverrideScript = DefaultFileName\r");
                                    strbuilRetval.Append("End Function\r");
                                    break;
                                }
                                case ITGlobalEnums.ScriptLanguage.JavaScript:
                                {
                                    strbuilRetval.Append("// Do not remove these declarations\r");
                                    strbuilRetval.Append("MatchFields = new ActiveXObject(\"Scripting.Dictionary\");\r");
                                    strbuilRetval.Append("MatchFields.CompareMode = 1;\r");
                                    strbuilRetval.Append("\r");                                       
                                    strbuilRetval.Append("// This function is executed before the validation file is uploaded to the mobile computer, \r");
                                    strbuilRetval.Append("// and can be used to override the filename of the source file containing the data.\r");
                                    strbuilRetval.Append("function FileNameOverrideScript(DefaultFileName, ITBXFullPath)\r");
                                    strbuilRetval.Append("{\r");
                                    strbuilRetval.Append("\treturn DefaultFileName;\r");
                                    strbuilRetval.Append("}\r");
                                    break;
                                }
                                case ITGlobalEnums.ScriptLanguage.CSharp:
                                {
                                    strbuilRetval.Append("using System;\r");
                                    strbuilRetval.Append("using System.Collections.Generic;\r");
                                    strbuilRetval.Append("\r");
                                    strbuilRetval.Append("class OmniServerScript\r");
                                    strbuilRetval.Append("{\r");
                                    strbuilRetval.Append("\t// Do not remove these declarations\r");
                                    strbuilRetval.Append("\tpublic Dictionary<string, string> MatchFields = new Dictionary<string, string>();\r");
                                    strbuilRetval.Append("\r");
                                    strbuilRetval.Append("\t// This function is executed before the validation file is uploaded to the mobile computer, \r");
                                    strbuilRetval.Append("\t// and can be used to override the filename of the source file containing the data.\r");
                                    strbuilRetval.Append("\tpublic string FileNameOverrideScript(string DefaultFileName, string ITBXFullPath)\r");
                                    strbuilRetval.Append("\t{\r");
                                    strbuilRetval.Append("\t\treturn DefaultFileName;\r");
                                    strbuilRetval.Append("\t}\r");
                                    strbuilRetval.Append("}\r");
                                    break;
                                }
                                case ITGlobalEnums.ScriptLanguage.VBDotNet:
                                {
                                    strbuilRetval.Append("Imports System\r");
                                    strbuilRetval.Append("Imports System.Collections.Generic\r");
                                    strbuilRetval.Append("\r");
                                    strbuilRetval.Append("Class OmniServerScript\r");
                                    strbuilRetval.Append("\t' Do not remove these declarations\r");
                                    strbuilRetval.Append("\tpublic MatchFields as Dictionary(Of String, String) = New Dictionary(Of String, String)\r");
                                    strbuilRetval.Append("\r");
                                    strbuilRetval.Append("\t' This function is executed before the validation file is uploaded to the mobile computer, \r");
                                    strbuilRetval.Append("\t' and can be used to override the filename of the source file containing the data.\r");
                                    strbuilRetval.Append("\tFunction FileNameOverrideScript(DefaultFileName as string, ITBXFullPath as string) as string\r");
                                    strbuilRetval.Append("\t\tFileNameOverrideScript = DefaultFileName\r");
                                    strbuilRetval.Append("\tEnd Function\r");
                                    strbuilRetval.Append("End Class\r");
                                    break;
                                }
                            }
                        }
                        #endregion
                        break;
                }
            }
			catch(Exception exp)
			{
				// The builder keeps whatever was appended before an exception, so a failure
				// partway through returns partial text rather than "".
				NorsaTec.ErrorLogging.LogException(exp);
			}

            return (strbuilRetval.ToString());
        }
	}
}

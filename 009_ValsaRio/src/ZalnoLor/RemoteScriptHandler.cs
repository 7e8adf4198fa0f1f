/*
 * Runs a named function of a user script written in VBScript, JScript, C# or VB.NET and returns
 * the result as a string. The constructor picks one engine from the script's language. C# scripts
 * are created inside a separate AppDomain from RemoteProxy.CreateDomain, and Dispose unloads that
 * domain. SetResponseList, SetMatchFields and SetITBXPath push values into the script's globals
 * before a call. GetResponseList reads ProcessRecord and ResponseList back afterwards. The static
 * helpers each wrap one construct, run and dispose cycle. RemoteAssemblyCall instead runs a
 * compiled method through a RemoteProxy in a temporary domain.
 */
using System;
using System.Linq;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using EvneNex.RemoteScripts;

using H = NorsaTec.GlobalHelpers;

using System.Collections.Generic;

namespace ZalnoLor {
	/// <summary>
	/// Each instance owns the engine for one script. Only the fields for that script's language are
	/// set; the others stay null.
	/// </summary>
	class RemoteScriptHandler:IDisposable {
		private ITRemoteScript _Script;
		private ActiveScript _ActiveScriptEngine;
		private ParsedScript _ParsedScript;
		private CSharpScript _CSharpScript;
		private VBDotNetScript _VBDotNetScript;

		/// <summary>
		/// This is the domain hosting _CSharpScript, and it is set only for C# scripts.
		/// </summary>
		private AppDomain adTemp;

		/// <summary>
		/// The C# script object is disposed before its domain is unloaded, because that object
		/// lives inside the domain.
		/// </summary>
		public void Dispose() {
			if(_ParsedScript != null) {
				_ParsedScript.Dispose();
			}

			if(_ActiveScriptEngine != null) {
				_ActiveScriptEngine.Dispose();
			}

			if(_CSharpScript != null) {
				_CSharpScript.Dispose();
				AppDomain.Unload(adTemp);
			}

			if(_VBDotNetScript != null) {
				_VBDotNetScript.Dispose();
			}
		}

		public RemoteScriptHandler(ITRemoteScript Script) {
			_Script = Script;

			// A null script, or a language outside the four cases, leaves every engine null.
			// ExecuteScript then returns an empty string.
			if(Script != null) {
				switch(Script.RemoteScript.DesignValue) {
					case ITGlobalEnums.ScriptLanguage.VBScript:
						// VBScript and JScript share ActiveScript. The text is parsed once here,
						// and its functions are later called through _ParsedScript.
						_ActiveScriptEngine = new ActiveScript("vbscript");
						_ParsedScript = _ActiveScriptEngine.Parse(Script.RemoteScript.PropertyScript);
						break;
					case ITGlobalEnums.ScriptLanguage.JavaScript:
						_ActiveScriptEngine = new ActiveScript("jscript");
						_ParsedScript = _ActiveScriptEngine.Parse(Script.RemoteScript.PropertyScript);
						break;
					case ITGlobalEnums.ScriptLanguage.CSharp:
						// The domain probes this assembly's folder. CreateInstanceAndUnwrap
						// returns a proxy, so SetScript and every later call cross into that
						// domain.
						adTemp = RemoteProxy.CreateDomain(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));
						_CSharpScript = (CSharpScript)adTemp.CreateInstanceAndUnwrap(typeof(CSharpScript).Assembly.FullName, typeof(CSharpScript).FullName);
						_CSharpScript.SetScript(Script.RemoteScript.PropertyScript);
						break;
					case ITGlobalEnums.ScriptLanguage.VBDotNet:
						_VBDotNetScript = new VBDotNetScript(Script.RemoteScript.PropertyScript);
						break;
				}
			}
		}

		/// <summary>
		/// This dispatches on the same language as the constructor. ActiveScript results pass
		/// through H.SafeString, while the C# and VB.NET engines return strings directly.
		/// </summary>
		public string ExecuteScript(string strFunctionName, string[] saParams) {
			string strRetVal = "";

			if(_Script != null) {
				switch(_Script.RemoteScript.DesignValue) {
					case ITGlobalEnums.ScriptLanguage.VBScript:
						strRetVal = H.SafeString(_ParsedScript.CallMethod(strFunctionName, saParams));
						break;
					case ITGlobalEnums.ScriptLanguage.JavaScript:
						strRetVal = H.SafeString(_ParsedScript.CallMethod(strFunctionName, saParams));
						break;
					case ITGlobalEnums.ScriptLanguage.CSharp:
						strRetVal = _CSharpScript.ExecuteFunction(strFunctionName, saParams);
						break;
					case ITGlobalEnums.ScriptLanguage.VBDotNet:
						strRetVal = _VBDotNetScript.ExecuteFunction(strFunctionName, saParams);
						break;
				}
			}

			return strRetVal;
		}

		/// <summary>
		/// Replaces the script's ResponseList with the given pairs and sets ProcessRecord to 1.
		/// Both resets run at i == 0, so an empty zodValues changes nothing and leaves the earlier
		/// entries and ProcessRecord in place.
		/// </summary>
		public void SetResponseList(ZOrderedDictionary zodValues) {
			for(int i = 0; i < zodValues.Count; i++) {
				if(_Script != null) {
					switch(_Script.RemoteScript.DesignValue) {
						case ITGlobalEnums.ScriptLanguage.VBScript:
							if(_ActiveScriptEngine != null) {
								if(i == 0) {
									_ActiveScriptEngine.Parse("ResponseList.RemoveAll");
									_ActiveScriptEngine.Parse("ProcessRecord = 1");
								}
								// Each pair becomes a VBScript assignment. A double quote in the
								// value closes the literal, appends chr(34) and reopens it, so a"b
								// becomes "a" & chr(34) & "b".
								_ActiveScriptEngine.Parse("ResponseList(\"" + zodValues.GetKeyAt(i).ToString() + "\") = \"" + zodValues.GetAt(i).ToString().Replace("\"", "\" & chr(34) & \"") + "\"");
							}
							break;
						case ITGlobalEnums.ScriptLanguage.JavaScript:
							if(_ActiveScriptEngine != null) {
								if(i == 0) {
									_ActiveScriptEngine.Parse("ResponseList.RemoveAll();");
									_ActiveScriptEngine.Parse("ProcessRecord = 1;");
								}
								// Backslashes are doubled before quotes are escaped, so the value
								// a"b\ becomes a\"b\\ inside the JScript literal.
								_ActiveScriptEngine.Parse("ResponseList(\"" + zodValues.GetKeyAt(i).ToString() + "\") = \"" + zodValues.GetAt(i).ToString().Replace("\\", "\\\\").Replace("\"", "\\\"") + "\";");
							}
							break;
						case ITGlobalEnums.ScriptLanguage.CSharp:
							if(_CSharpScript != null) {
								if(i == 0) {
									_CSharpScript.ClearResponseList();
									_CSharpScript.SetObjectValue("ProcessRecord", 1);
								}
								// The C# engine takes entries through its own methods rather than
								// through parsed code.
								_CSharpScript.ResponseListAdd(zodValues.GetKeyAt(i).ToString(), zodValues.GetAt(i).ToString());
							}
							break;
						case ITGlobalEnums.ScriptLanguage.VBDotNet:
							if(_VBDotNetScript != null) {
								// The VB.NET branch edits the ResponseList global in place. If
								// that global is missing or is not a Dictionary<string,string>,
								// the values are dropped, but ProcessRecord is still set at i ==
								// 0.
								System.Collections.Generic.Dictionary<string, string> dictValues = null;
								object objValues = _VBDotNetScript.GetObject("ResponseList");
								if(objValues != null) {
									dictValues = objValues as System.Collections.Generic.Dictionary<string, string>;
								}

								if(i == 0) {
									if(dictValues != null) {
										dictValues.Clear();
									}
									_VBDotNetScript.SetObjectValue("ProcessRecord", 1);
								}
								if(dictValues != null) {
									dictValues[zodValues.GetKeyAt(i).ToString()] = zodValues.GetAt(i).ToString();
								}
							}
							break;
					}
				}
			}
		}

		/// <summary>
		/// Returns false when H.SafeInt reads ProcessRecord as 0, and zodValues is then left
		/// untouched. Otherwise each key already in zodValues gets the script's value. Keys that
		/// only the script added are not copied back.
		/// </summary>
		public bool GetResponseList(ZOrderedDictionary zodValues) {
			bool bRetVal = true;

			object objVal;

			switch(_Script.RemoteScript.DesignValue) {
				case ITGlobalEnums.ScriptLanguage.VBScript:
					objVal = _ActiveScriptEngine.Eval("ProcessRecord");
					if(H.SafeInt(objVal) == 0) {
						bRetVal = false;
					}
					break;
				case ITGlobalEnums.ScriptLanguage.JavaScript:
					objVal = _ActiveScriptEngine.Eval("ProcessRecord");
					if(H.SafeInt(objVal) == 0) {
						bRetVal = false;
					}
					break;
				case ITGlobalEnums.ScriptLanguage.CSharp:
					objVal = _CSharpScript.GetObject("ProcessRecord");
					if(H.SafeInt(objVal) == 0) {
						bRetVal = false;
					}
					break;
				case ITGlobalEnums.ScriptLanguage.VBDotNet:
					objVal = _VBDotNetScript.GetObject("ProcessRecord");
					if(H.SafeInt(objVal) == 0) {
						bRetVal = false;
					}
					break;
			}

			if(bRetVal) {
				// The .NET engines' ResponseList dictionary is fetched once, before the loop over
				// keys.
				System.Collections.Generic.Dictionary<string, string> dictValues = null;
				if(_Script.RemoteScript.DesignValue == ITGlobalEnums.ScriptLanguage.CSharp) {
					objVal = _CSharpScript.GetObject("ResponseList");
					if(objVal != null) {
						dictValues = objVal as System.Collections.Generic.Dictionary<string, string>;
					}
				} else if(_Script.RemoteScript.DesignValue == ITGlobalEnums.ScriptLanguage.VBDotNet) {
					objVal = _VBDotNetScript.GetObject("ResponseList");
					if(objVal != null) {
						dictValues = objVal as System.Collections.Generic.Dictionary<string, string>;
					}
				}

				for(int i = 0; i < zodValues.Count; i++) {
					if(_Script != null) {
						switch(_Script.RemoteScript.DesignValue) {
							case ITGlobalEnums.ScriptLanguage.VBScript:
							case ITGlobalEnums.ScriptLanguage.JavaScript:
								objVal = _ActiveScriptEngine.Eval("ResponseList(\"" + zodValues.GetKeyAt(i).ToString() + "\")");
								zodValues.SetAt(i, H.SafeString(objVal));
								break;
							case ITGlobalEnums.ScriptLanguage.CSharp:
							case ITGlobalEnums.ScriptLanguage.VBDotNet:
								// For a missing key, TryGetValue sets strTemp to null, and
								// H.SafeString(null) is stored. With no dictionary, zodValues
								// keeps its values.
								if(dictValues != null) {
									string strTemp = "";
									dictValues.TryGetValue(zodValues.GetKeyAt(i).ToString(), out strTemp);
									zodValues.SetAt(i, H.SafeString(strTemp));
								}
								break;
						}
					}
				}
			}

			return bRetVal;
		}

		/// <summary>
		/// Follows the same pattern as SetResponseList for the MatchFields global, but
		/// ProcessRecord is left alone.
		/// </summary>
		public void SetMatchFields(ZOrderedDictionary zodValues) {
			for(int i = 0; i < zodValues.Count; i++) {
				if(_Script != null) {
					switch(_Script.RemoteScript.DesignValue) {
						case ITGlobalEnums.ScriptLanguage.VBScript:
							if(_ActiveScriptEngine != null) {
								if(i == 0) {
									_ActiveScriptEngine.Parse("MatchFields.RemoveAll");
								}
								_ActiveScriptEngine.Parse("MatchFields(\"" + zodValues.GetKeyAt(i).ToString() + "\") = \"" + zodValues.GetAt(i).ToString().Replace("\"", "\" & chr(34) & \"") + "\"");
							}
							break;
						case ITGlobalEnums.ScriptLanguage.JavaScript:
							if(_ActiveScriptEngine != null) {
								if(i == 0) {
									_ActiveScriptEngine.Parse("MatchFields.RemoveAll();");
								}
								_ActiveScriptEngine.Parse("MatchFields(\"" + zodValues.GetKeyAt(i).ToString() + "\") = \"" + zodValues.GetAt(i).ToString().Replace("\\", "\\\\").Replace("\"", "\\\"") + "\";");
							}
							break;
						case ITGlobalEnums.ScriptLanguage.CSharp:
							if(_CSharpScript != null) {
								// Unlike the VB.NET branch, this branch writes the dictionary back
								// with SetObjectValue after every entry.
								System.Collections.Generic.Dictionary<string, string> dictValues = null;
								object objValues = _CSharpScript.GetObject("MatchFields");
								if(objValues != null) {
									dictValues = objValues as System.Collections.Generic.Dictionary<string, string>;
								}

								if(i == 0) {
									if(dictValues != null) {
										dictValues.Clear();
									}
								}
								if(dictValues != null) {
									dictValues[zodValues.GetKeyAt(i).ToString()] = zodValues.GetAt(i).ToString();
									_CSharpScript.SetObjectValue("MatchFields", dictValues);
								}
							}
							break;
						case ITGlobalEnums.ScriptLanguage.VBDotNet:
							if(_VBDotNetScript != null) {
								System.Collections.Generic.Dictionary<string, string> dictValues = null;
								object objValues = _VBDotNetScript.GetObject("MatchFields");
								if(objValues != null) {
									dictValues = objValues as System.Collections.Generic.Dictionary<string, string>;
								}

								if(i == 0) {
									if(dictValues != null) {
										dictValues.Clear();
									}
								}
								if(dictValues != null) {
									dictValues[zodValues.GetKeyAt(i).ToString()] = zodValues.GetAt(i).ToString();
								}
							}
							break;
					}
				}
			}
		}

		/// <summary>
		/// The path becomes the ITBXFullPath global. JScript needs backslashes doubled, so C:\a
		/// becomes C:\\a, while a VBScript string keeps backslashes as they are.
		/// </summary>
		public void SetITBXPath(string strITBXPath) {
			if(_Script != null) {
				switch(_Script.RemoteScript.DesignValue) {
					case ITGlobalEnums.ScriptLanguage.VBScript:
						if(_ActiveScriptEngine != null) {
							_ActiveScriptEngine.Parse("ITBXFullPath = \"" + strITBXPath + "\"");
						}
						break;
					case ITGlobalEnums.ScriptLanguage.JavaScript:
						if(_ActiveScriptEngine != null) {
							_ActiveScriptEngine.Parse("ITBXFullPath = \"" + strITBXPath.Replace("\\", "\\\\") + "\";");
						}
						break;
					case ITGlobalEnums.ScriptLanguage.CSharp:
						if(_CSharpScript != null) {
							_CSharpScript.SetObjectValue("ITBXFullPath", strITBXPath);
						}
						break;
					case ITGlobalEnums.ScriptLanguage.VBDotNet:
						if(_VBDotNetScript != null) {
							_VBDotNetScript.SetObjectValue("ITBXFullPath", strITBXPath);
						}
						break;
				}
			}
		}

		/// <summary>
		/// Runs CachedScriptName without setting ITBXFullPath. The using block disposes the handler
		/// even if the call throws.
		/// </summary>
		public static string RemoteScript(ITRemoteScript Script, string[] saParams) {
			string strRetVal = "";

			using(RemoteScriptHandler rs = new RemoteScriptHandler(Script)) {
				strRetVal = rs.ExecuteScript(Script.CachedScriptName, saParams);
			}

			return strRetVal;
		}

		/// <summary>
		/// A name with no matching remote script returns an empty string without running anything.
		/// </summary>
		public static string RemoteScript(ITProgramCore Program, string strFunctionName, string strITBXFullPath, string[] saParams) {
			string strRetVal = "";

			ITRemoteScript Script = Program.listRemoteScripts.GetRemoteScriptByName(strFunctionName);
			if(Script != null) {
				using(RemoteScriptHandler rs = new RemoteScriptHandler(Script)) {
					rs.SetITBXPath(strITBXFullPath);
					strRetVal = rs.ExecuteScript(Script.CachedScriptName, saParams);
				}
			}

			return strRetVal;
		}

		public static string RemoteScriptFile(string strScriptFile, string strFunctionName, string strITBXFullPath, string[] saParams) {
			string strRetVal = "";

			string strFile = "";
			try {
				// Any read failure is replaced by a generic exception, and the original error is
				// not kept.
				using(System.IO.StreamReader sr = new System.IO.StreamReader(strScriptFile)) {
					strFile = sr.ReadToEnd();
				}
			} catch {
				throw new Exception("Unable to read the script file!");
			}

			ITGlobalEnums.ScriptLanguage ScriptLanguage = ITGlobalEnums.ScriptLanguage.VBScript;
			// The language comes from the extension, compared in lower case: .cs, .vb and .js map
			// to their languages, and anything else runs as VBScript.
			string strExtension = System.IO.Path.GetExtension(strScriptFile).ToLower();
			if(strExtension == ".cs") {
				ScriptLanguage = ITGlobalEnums.ScriptLanguage.CSharp;
			} else if(strExtension == ".vb") {
				ScriptLanguage = ITGlobalEnums.ScriptLanguage.VBDotNet;
			} else if(strExtension == ".js") {
				ScriptLanguage = ITGlobalEnums.ScriptLanguage.JavaScript;
			}

			ITRemoteScript Script = new ITRemoteScript(ScriptLanguage);
			Script.RemoteScript.PropertyScript = strFile;
			Script.CachedScriptName = strFunctionName;

			using(RemoteScriptHandler rs = new RemoteScriptHandler(Script)) {
				rs.SetITBXPath(strITBXFullPath);
				strRetVal = rs.ExecuteScript(Script.CachedScriptName, saParams);
			}

			return strRetVal;
		}

        /// <summary>
        /// Calls a compiled method in a temporary AppDomain and returns its result converted by
        /// H.SafeString.
        /// </summary>
        public static string RemoteAssemblyCall(ITProgramCore Program, string strAssemblyName, string strMethodName, string[] saParams) {
			string strRetVal = "";

			string strPath = "";

            // A name containing a backslash is used as the path. Otherwise the override INI's Path
            // entry for that name is used, and failing that, the file next to the program file.
            if (strAssemblyName.Contains('\\'))
            {
                strPath = strAssemblyName;
            }
            else
            {
                string strOverrideIniPath = OverrideINI.GetOverrideINIParameter(strAssemblyName, "Path", "", Program.sProgramFullPath);
                if (!string.IsNullOrWhiteSpace(strOverrideIniPath))
                {
                    strPath = strOverrideIniPath;
                }
                else
                {
                    strPath = System.IO.Path.GetDirectoryName(Program.sProgramFullPath);
                    strPath = System.IO.Path.Combine(strPath, strAssemblyName);
                }
            }

			string strNamespaceClass = "";
			string strMethodWithoutClass = strMethodName;
			// The name is split at its last dot, so "Ns.Cls.Run" gives class "Ns.Cls" and method
			// "Run". With no dot the class stays empty, and every type is searched.
			int iLastDot = strMethodName.LastIndexOf('.');
			if(iLastDot >= 0) {
				strNamespaceClass = strMethodName.Substring(0, iLastDot);
				strMethodWithoutClass = strMethodName.Substring(iLastDot + 1);
			}

			// The proxy lives in the new domain. Its probe paths cover this assembly's folder, the
			// target's folder and the runtime directory, in that order, for resolving
			// dependencies.
			AppDomain adTemp = RemoteProxy.CreateDomain(System.IO.Path.GetDirectoryName(strPath));
			RemoteProxy rsTemp = (RemoteProxy)adTemp.CreateInstanceAndUnwrap(typeof(RemoteProxy).Assembly.FullName, typeof(RemoteProxy).FullName);
			rsTemp.AddPath(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));
			rsTemp.AddPath(System.IO.Path.GetDirectoryName(strPath));
			rsTemp.AddPath(System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory());

			try {
				strRetVal = H.SafeString(rsTemp.LoadAndInvoke(strPath, strNamespaceClass, strMethodWithoutClass, strMethodName, saParams));
			} finally {
				AppDomain.Unload(adTemp);
			}

			return strRetVal;
		}
	}
}

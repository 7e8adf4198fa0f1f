using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using FenreDor;
using EvneNex;
using EvneNex.RemoteScripts;
using EvneNex.ValidationFiles;


namespace ZalnoLor
{

#if ZALNOLOR_BUNDLED_COPIES // Debug and RemoteProxy: the fuller copies in 009_ValsaRio/src/ZalnoLor are built
	public static class Debug
	{
		#region INTERNAL ENUMS

		public enum LogLevel
		{
			Error = 0,
			Warning = 1,
			Info = 2,
		}

		#endregion INTERNAL ENUMS

		#region PUBLIC FUNCTIONS

		public static void Log(string sMessage)
		{
			Log(sMessage, LogLevel.Info);
		}
		public static void Log(string sMessage, int level)
		{
			Log(sMessage, (LogLevel)level);
		}
		public static void Log(string sMessage, LogLevel level)
		{
		}

		#endregion PUBLIC FUNCTIONS

		#region CUSTOM DEBUG CLASS - GARBAGE

		[Serializable()]
		public class DDebug
		{
			#region PUBLIC VARIABLES

			public string Message;

			public LogLevel Level;

			#endregion PUBLIC VARIABLES

			#region PUBLIC MEMBERS

			public DDebug(string message, LogLevel level)
			{
				Message = message;
				Level = level;
			}

			public void ClientMessage()
			{

			}

			#endregion PUBLIC MEMBERS
		}

		#endregion CUSTOM DEBUG CLASS - GARBAGE
	}



	public class RemoteProxy : MarshalByRefObject
	{
		private List<String> ProbePaths = new List<String>();

		public object LoadAndInvoke(
							string assemblyPath,
							string strNamespaceClass,
							string strMethodWithoutClass,
							string strMethodName,
							object[] oaParams)
		{
			object oReturn = null;

			try
			{
				Assembly objAssembly;
				MethodInfo objMethodInfo = null;
				objAssembly = Assembly.LoadFrom(assemblyPath);

				foreach (Type t in objAssembly.GetTypes())
				{
					// If Namespace Specified
					if (strNamespaceClass.Length > 0)
					{
						if (String.Compare(strNamespaceClass, t.Name) == 0 || String.Compare(strNamespaceClass, t.FullName) == 0)
						{
							objMethodInfo = t.GetMethod(strMethodWithoutClass);
						}
					}
					else
					{
						objMethodInfo = t.GetMethod(strMethodName);
					}
					if (objMethodInfo != null)
					{
						object o = null;
						if (!objMethodInfo.IsStatic)
						{
							o = objAssembly.CreateInstance(t.FullName);
						}

						oReturn = objMethodInfo.Invoke(o, oaParams);
						break;
					}
				}

				return oReturn;
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
#endif



    #region Internal Core: RemoteScriptHandler

    class RemoteScriptHandler : IDisposable
    {
        private ITRemoteScript _Script;
        private ActiveScript _ActiveScriptEngine = null;
        private ParsedScript _ParsedScript = null;
        private CSharpScript _CSharpScript = null;
        private VBDotNetScript _VBDotNetScript = null;

        public void Dispose()
        {
            // Parse Script Objects
            if (_ParsedScript != null)
            {
                _ParsedScript.Dispose();
            }
            if (_ActiveScriptEngine != null)
            {
                _ActiveScriptEngine.Dispose();
            }
            if (_CSharpScript != null)
            {
                _CSharpScript.Dispose();
            }
            if (_VBDotNetScript != null)
            {
                _VBDotNetScript.Dispose();
            }
        }

        private static string VBScriptString(string s)
        {
            return "\"" + (s ?? "").Replace("\"", "\" & chr(34) & \"").Replace("\r", "\" & chr(13) & \"").Replace("\n", "\" & chr(10) & \"") + "\"";
        }

        private static string JScriptString(string s)
        {
            StringBuilder sb = new StringBuilder("\"");
            foreach (char c in (s ?? ""))
            {
                switch (c)
                {
                    case '\\': sb.Append("\\\\"); break;
                    case '"': sb.Append("\\\""); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\n': sb.Append("\\n"); break;
                    default:
                        if (c < 0x20 || c == '\u2028' || c == '\u2029')
                        {
                            sb.Append("\\u").Append(((int)c).ToString("x4"));
                        }
                        else
                        {
                            sb.Append(c);
                        }
                        break;
                }
            }
            sb.Append("\"");
            return sb.ToString();
        }

        public RemoteScriptHandler(ITRemoteScript Script)
        {
            _Script = Script;

            if (Script != null)
            {
                switch (Script.RemoteScript.DesignValue)
                {
                    case ITGlobalEnums.ScriptLanguage.VBScript:
                        _ActiveScriptEngine = new ActiveScript("vbscript");
                        _ParsedScript = _ActiveScriptEngine.Parse(Script.RemoteScript.PropertyScript);
                        break;
                    case ITGlobalEnums.ScriptLanguage.JavaScript:
                        _ActiveScriptEngine = new ActiveScript("jscript");
                        _ParsedScript = _ActiveScriptEngine.Parse(Script.RemoteScript.PropertyScript);
                        break;
                    case ITGlobalEnums.ScriptLanguage.CSharp:
                        _CSharpScript = new CSharpScript(Script.RemoteScript.PropertyScript);
                        break;
                    case ITGlobalEnums.ScriptLanguage.VBDotNet:
                        _VBDotNetScript = new VBDotNetScript(Script.RemoteScript.PropertyScript);
                        break;
                }
            }
        }

        public string ExecuteScript(string strFunctionName, string[] saParams)
        {
            string sReturn = "";

            if (_Script != null)
            {
                switch (_Script.RemoteScript.DesignValue)
                {
                    case ITGlobalEnums.ScriptLanguage.VBScript:
                        sReturn = NorsaTec.GlobalHelpers.SafeString(_ParsedScript.CallMethod(strFunctionName, saParams));
                        break;
                    case ITGlobalEnums.ScriptLanguage.JavaScript:
                        sReturn = NorsaTec.GlobalHelpers.SafeString(_ParsedScript.CallMethod(strFunctionName, saParams));
                        break;
                    case ITGlobalEnums.ScriptLanguage.CSharp:
                        sReturn = _CSharpScript.ExecuteFunction(strFunctionName, saParams);
                        break;
                    case ITGlobalEnums.ScriptLanguage.VBDotNet:
                        sReturn = _VBDotNetScript.ExecuteFunction(strFunctionName, saParams);
                        break;
                }
            }

            return sReturn;
        }

        public void SetResponseList(EvneNex.Elements.ZOrderedDictionary zodValues)
        {
            for (int i = 0; i < zodValues.Count; i++)
            {
                if (_Script != null)
                {
                    switch (_Script.RemoteScript.DesignValue)
                    {
                        case ITGlobalEnums.ScriptLanguage.VBScript:
                            if (_ActiveScriptEngine != null)
                            {
                                if (i == 0)
                                {
                                    _ActiveScriptEngine.Parse("ResponseList.RemoveAll");
                                    _ActiveScriptEngine.Parse("ProcessRecord = 1");
                                }
                                _ActiveScriptEngine.Parse("ResponseList(" + VBScriptString(zodValues.GetKeyAt(i).ToString()) + ") = " + VBScriptString(zodValues.GetAt(i).ToString()));
                            }
                            break;
                        case ITGlobalEnums.ScriptLanguage.JavaScript:
                            if (_ActiveScriptEngine != null)
                            {
                                if (i == 0)
                                {
                                    _ActiveScriptEngine.Parse("ResponseList.RemoveAll();");
                                    _ActiveScriptEngine.Parse("ProcessRecord = 1;");
                                }
                                _ActiveScriptEngine.Parse("ResponseList(" + JScriptString(zodValues.GetKeyAt(i).ToString()) + ") = " + JScriptString(zodValues.GetAt(i).ToString()) + ";");
                            }
                            break;
                        case ITGlobalEnums.ScriptLanguage.CSharp:
                            if (_CSharpScript != null)
                            {
                                Dictionary<string, string> dicResponseList = null;
                                object oResponseList = _CSharpScript.GetObject("ResponseList");
                                if (oResponseList != null)
                                {
                                    dicResponseList = oResponseList as Dictionary<string, string>;
                                }
                                if (i == 0)
                                {
                                    if (dicResponseList != null)
                                    {
                                        dicResponseList.Clear();
                                    }
                                    _CSharpScript.SetObjectValue("ProcessRecord", 1);
                                }
                                if (dicResponseList != null)
                                {
                                    dicResponseList[zodValues.GetKeyAt(i).ToString()] = zodValues.GetAt(i).ToString();
                                }
                            }
                            break;
                        case ITGlobalEnums.ScriptLanguage.VBDotNet:
                            if (_VBDotNetScript != null)
                            {
                                Dictionary<string, string> dicResponseList = null;
                                object oResponseList = _VBDotNetScript.GetObject("ResponseList");
                                if (oResponseList != null)
                                {
                                    dicResponseList = oResponseList as Dictionary<string, string>;
                                }
                                if (i == 0)
                                {
                                    if (dicResponseList != null)
                                    {
                                        dicResponseList.Clear();
                                    }
                                    _VBDotNetScript.SetObjectValue("ProcessRecord", 1);
                                }
                                if (dicResponseList != null)
                                {
                                    dicResponseList[zodValues.GetKeyAt(i).ToString()] = zodValues.GetAt(i).ToString();
                                }
                            }
                            break;
                    }
                }
            }
        }

        public bool GetResponseList(EvneNex.Elements.ZOrderedDictionary zodValues)
        {
            bool bReturn = true;
            object Value;

            switch (_Script.RemoteScript.DesignValue)
            {
                case ITGlobalEnums.ScriptLanguage.VBScript:
                    Value = _ActiveScriptEngine.Eval("ProcessRecord");
                    if (NorsaTec.GlobalHelpers.SafeInt(Value) == 0)
                    {
                        bReturn = false;
                    }
                    break;
                case ITGlobalEnums.ScriptLanguage.JavaScript:
                    Value = _ActiveScriptEngine.Eval("ProcessRecord");
                    if (NorsaTec.GlobalHelpers.SafeInt(Value) == 0)
                    {
                        bReturn = false;
                    }
                    break;
                case ITGlobalEnums.ScriptLanguage.CSharp:
                    Value = _CSharpScript.GetObject("ProcessRecord");
                    if (NorsaTec.GlobalHelpers.SafeInt(Value) == 0)
                    {
                        bReturn = false;
                    }
                    break;
                case ITGlobalEnums.ScriptLanguage.VBDotNet:
                    Value = _VBDotNetScript.GetObject("ProcessRecord");
                    if (NorsaTec.GlobalHelpers.SafeInt(Value) == 0)
                    {
                        bReturn = false;
                    }
                    break;
            }

            // Process Record was set to 1
            if (bReturn)
            {
                Dictionary<string, string> dicResponseList = null;
                if (_Script.RemoteScript.DesignValue == ITGlobalEnums.ScriptLanguage.CSharp)
                {
                    Value = _CSharpScript.GetObject("ResponseList");
                    if (Value != null)
                    {
                        dicResponseList = Value as Dictionary<string, string>;
                    }
                }
                else if (_Script.RemoteScript.DesignValue == ITGlobalEnums.ScriptLanguage.VBDotNet)
                {
                    Value = _VBDotNetScript.GetObject("ResponseList");
                    if (Value != null)
                    {
                        dicResponseList = Value as Dictionary<string, string>;
                    }
                }

                for (int i = 0; i < zodValues.Count; i++)
                {
                    if (_Script != null)
                    {
                        switch (_Script.RemoteScript.DesignValue)
                        {
                            case ITGlobalEnums.ScriptLanguage.VBScript:
                            case ITGlobalEnums.ScriptLanguage.JavaScript:
                                string strKey = zodValues.GetKeyAt(i).ToString();
                                Value = _ActiveScriptEngine.Eval("ResponseList(" + (_Script.RemoteScript.DesignValue == ITGlobalEnums.ScriptLanguage.VBScript ? VBScriptString(strKey) : JScriptString(strKey)) + ")");
                                zodValues.SetAt(i, NorsaTec.GlobalHelpers.SafeString(Value));
                                break;
                            case ITGlobalEnums.ScriptLanguage.CSharp:
                            case ITGlobalEnums.ScriptLanguage.VBDotNet:
                                if (dicResponseList != null)
                                {
                                    string resp = "";
                                    dicResponseList.TryGetValue(zodValues.GetKeyAt(i).ToString(), out resp);
                                    zodValues.SetAt(i, NorsaTec.GlobalHelpers.SafeString(resp));
                                }
                                break;
                        }
                    }
                }
            }

            return bReturn;
        }

        public void SetMatchFields(EvneNex.Elements.ZOrderedDictionary zodValues)
        {
            for (int i = 0; i < zodValues.Count; i++)
            {
                if (_Script != null)
                {
                    switch (_Script.RemoteScript.DesignValue)
                    {
                        case ITGlobalEnums.ScriptLanguage.VBScript:
                            if (_ActiveScriptEngine != null)
                            {
                                if (i == 0)
                                {
                                    _ActiveScriptEngine.Parse("MatchFields.RemoveAll");
                                }
                                _ActiveScriptEngine.Parse("MatchFields(" + VBScriptString(zodValues.GetKeyAt(i).ToString()) + ") = " + VBScriptString(zodValues.GetAt(i).ToString()));
                            }
                            break;
                        case ITGlobalEnums.ScriptLanguage.JavaScript:
                            if (_ActiveScriptEngine != null)
                            {
                                if (i == 0)
                                {
                                    _ActiveScriptEngine.Parse("MatchFields.RemoveAll();");
                                }
                                _ActiveScriptEngine.Parse("MatchFields(" + JScriptString(zodValues.GetKeyAt(i).ToString()) + ") = " + JScriptString(zodValues.GetAt(i).ToString()) + ";");
                            }
                            break;
                        case ITGlobalEnums.ScriptLanguage.CSharp:
                            if (_CSharpScript != null)
                            {
                                Dictionary<string, string> dicMatchFields = null;
                                object oMatchFields = _CSharpScript.GetObject("MatchFields");
                                if (oMatchFields != null)
                                {
                                    dicMatchFields = oMatchFields as Dictionary<string, string>;
                                }
                                if ((i == 0) && (dicMatchFields != null))
                                {
                                    dicMatchFields.Clear();
                                }
                                if (dicMatchFields != null)
                                {
                                    dicMatchFields[zodValues.GetKeyAt(i).ToString()] = zodValues.GetAt(i).ToString();
                                }
                            }
                            break;
                        case ITGlobalEnums.ScriptLanguage.VBDotNet:
                            if (_VBDotNetScript != null)
                            {
                                Dictionary<string, string> dicMatchFields = null;
                                object oMatchFields = _VBDotNetScript.GetObject("MatchFields");
                                if (oMatchFields != null)
                                {
                                    dicMatchFields = oMatchFields as Dictionary<string, string>;
                                }
                                if ((i == 0) && (dicMatchFields != null))
                                {
                                    dicMatchFields.Clear();
                                }
                                if (dicMatchFields != null)
                                {
                                    dicMatchFields[zodValues.GetKeyAt(i).ToString()] = zodValues.GetAt(i).ToString();
                                }
                            }
                            break;
                    }
                }
            }
        }

        public void SetITBXPath(string strITBXPath)
        {
            if (_Script != null)
            {
                switch (_Script.RemoteScript.DesignValue)
                {
                    case ITGlobalEnums.ScriptLanguage.VBScript:
                        if (_ActiveScriptEngine != null)
                        {
                            _ActiveScriptEngine.Parse("ITBXFullPath = " + VBScriptString(strITBXPath));
                        }
                        break;
                    case ITGlobalEnums.ScriptLanguage.JavaScript:
                        if (_ActiveScriptEngine != null)
                        {
                            _ActiveScriptEngine.Parse("ITBXFullPath = " + JScriptString(strITBXPath) + ";");
                        }
                        break;
                    case ITGlobalEnums.ScriptLanguage.CSharp:
                        if (_CSharpScript != null)
                        {
                            _CSharpScript.SetObjectValue("ITBXFullPath", strITBXPath);
                        }
                        break;
                    case ITGlobalEnums.ScriptLanguage.VBDotNet:
                        if (_VBDotNetScript != null)
                        {
                            _VBDotNetScript.SetObjectValue("ITBXFullPath", strITBXPath);
                        }
                        break;
                }
            }
        }

        public static string RemoteScript(ITRemoteScript Script, string[] saParams)
        {
            string strReturn = "";

            using (RemoteScriptHandler RSH = new RemoteScriptHandler(Script))
            {
                strReturn = RSH.ExecuteScript(Script.CachedScriptName, saParams);
            }

            return strReturn;
        }

        public static string RemoteScript(ITProgramCore Program, string strFunctionName, string strITBXFullPath, string[] saParams)
        {
            string strReturn = "";

            ITRemoteScript RemScript = Program.listRemoteScripts.GetRemoteScriptByName(strFunctionName);
            if (RemScript != null)
            {
                using (RemoteScriptHandler RSH = new RemoteScriptHandler(RemScript))
                {
                    RSH.SetITBXPath(strITBXFullPath);
                    strReturn = RSH.ExecuteScript(RemScript.CachedScriptName, saParams);
                }
            }

            return strReturn;
        }

        public static string RemoteScriptFile(string strScriptFile, string strFunctionName, string strITBXFullPath, string[] saParams)
        {
            string strReturn = "";
            string strScriptText = "";
            try
            {
                using (StreamReader sr = new StreamReader(strScriptFile))
                {
                    strScriptText = sr.ReadToEnd();
                }
            }
            catch
            {
                throw new Exception("Unable to read the script file!");
            }

            // Main Script Object for 'cached' uses
            ITGlobalEnums.ScriptLanguage lang = ITGlobalEnums.ScriptLanguage.VBScript;
            string strExt = Path.GetExtension(strScriptFile).ToLower();
            if (strExt == ".cs")
            {
                lang = ITGlobalEnums.ScriptLanguage.CSharp;
            }
            else if (strExt == ".vb")
            {
                lang = ITGlobalEnums.ScriptLanguage.VBDotNet;
            }
            else if (strExt == ".js")
            {
                lang = ITGlobalEnums.ScriptLanguage.JavaScript;
            }

            ITRemoteScript remScript = new ITRemoteScript(lang);
            remScript.RemoteScript.PropertyScript = strScriptText;
            remScript.CachedScriptName = strFunctionName;

            using (RemoteScriptHandler RSH = new RemoteScriptHandler(remScript))
            {
                RSH.SetITBXPath(strITBXFullPath);
                strReturn = RSH.ExecuteScript(remScript.CachedScriptName, saParams);
            }

            return strReturn;
        }

        /// <summary>
        /// /Assembly Runs a Remote Append DLL Call
        /// </summary>
        /// <param name="Program"></param>
        /// <param name="strAssemblyName"></param>
        /// <param name="strMethodName"></param>
        /// <param name="saParams"></param>
        /// <returns></returns>
        public static string RemoteAssemblyCall(ITProgramCore Program, string strAssemblyName, string strMethodName, string[] saParams)
        {
            string strReturn = "";

            string AssemblyPath;
            if (strAssemblyName.Contains('\\'))
            {
                AssemblyPath = strAssemblyName;
            }
            else
            {
                string OverrideAssemblyPath = OverrideINI.GetOverrideINIParameter(strAssemblyName, "Path", "", Program.sProgramFullPath);
                if (!string.IsNullOrWhiteSpace(OverrideAssemblyPath))
                {
                    AssemblyPath = OverrideAssemblyPath;
                }
                else
                {
                    AssemblyPath = Path.GetDirectoryName(Program.sProgramFullPath);
                    AssemblyPath = Path.Combine(AssemblyPath, strAssemblyName);
                }
            }

            string strClassPart = "";
            string strMethodPart = strMethodName;
            int i = strMethodName.LastIndexOf('.');
            if (i >= 0)
            {
                strClassPart = strMethodName.Substring(0, i);
                strMethodPart = strMethodName.Substring(i + 1);
            }

            RemoteProxy oRP = new RemoteProxy();
            strReturn = NorsaTec.GlobalHelpers.SafeString(oRP.LoadAndInvoke(AssemblyPath, strClassPart, strMethodPart, strMethodName, saParams));

            return strReturn;
        }
    }
    #endregion Internal Core: RemoteScriptHandler




    /// <summary>
	/// Validation File Server Class
	/// </summary>
	public class ValidationFiles
	{



		/// <summary>
		/// Create a remote validation file 
		/// </summary>
		/// <param name="Program">Program to create validation file with</param>
		/// <param name="strFileName">Desired validation file name</param>
		/// <param name="saValues">Array of values for matching</param>
		/// <param name="strGenerateFolder">New Validation File Folder to Generate</param>
		/// <returns>Path of the new Validation File</returns>
		public static string CreateValidationRemote(ITProgramCore Program, string strFileName, string[] saFields, string[] saValues, string strGenerateFolder, bool bCalledFromCreateValidationRemote, out int iNumRecords)
		{
			string strReturn = "";
			iNumRecords = 0;
			ITValidationMatchList valMatchList = null;

			// Add match fields.
			if (saFields != null && saValues != null)
			{
				int numberOfPairs = Math.Min(saFields.GetLength(0), saValues.GetLength(0));
				if (numberOfPairs > 0)
				{
					valMatchList = new ITValidationMatchList();
					for (int i = 0; i < numberOfPairs; i++)
						valMatchList.Add(new ITValidationMatchParam(saFields[i], saValues[i]));
				}
			}
			
			// Derive the file name from the file path.
			string strValueConnection = "";
			string strValueFilename = "";
			int i2 = strFileName.LastIndexOf('/');
			if (i2 >= 0)
			{
				strValueConnection = strFileName.Substring(0, i2);
				strValueFilename = strFileName.Substring(i2 + 1);
			}
			else
			{
				strValueFilename = strFileName;
			}

			// Derive the validation file from the file name.
			ITValidationFile valFile = Program.listValFiles.GetValidationFileByName(Path.GetFileName(strValueFilename));

			// Check for validation file.
			if (valFile != null)
			{
				if (valFile.ManualGeneration.DesignValue && bCalledFromCreateValidationRemote)
				{
					string strNameExt = Path.GetFileName(valFile.FileName.DesignValue) + ".dbval";
					string strSourceFolder = Path.Combine(Path.GetDirectoryName(Program.sProgramFullPath), strNameExt);
					strReturn = Path.Combine(strGenerateFolder, strNameExt);
					File.Copy(strSourceFolder, strReturn, true);
				}
				else
				{
					ITValidationFile.ValFileTypes FileType = valFile.FileType.DesignValue;
					string strFileType = OverrideINI.GetOverrideINIParameter(Path.GetFileName(valFile.FileName.DesignValue), "FileType", ((int)valFile.FileType.DesignValue).ToString(), Program.sProgramFullPath);
					try
					{
						FileType = (ITValidationFile.ValFileTypes)NorsaTec.GlobalHelpers.SafeInt(strFileType);
					}
					catch { }

					// Generation
					switch (FileType)
					{
						case ITValidationFile.ValFileTypes.FixedWidth:
						case ITValidationFile.ValFileTypes.Delimited:
							// File Validation Handler
							NorsaTec.SQLiteImport.SQLiteImportFlat esef = new NorsaTec.SQLiteImport.SQLiteImportFlat();
							string strFullPath = OverrideINI.GetOverrideINIParameter(Path.GetFileName(valFile.FileName.DesignValue), "FilePath", "", Program.sProgramFullPath);
							strReturn = esef.ImportFromCSV(Program, valFile, strGenerateFolder, valMatchList, strFullPath, out iNumRecords);
							break;
						case ITValidationFile.ValFileTypes.DataSource:

							// Database Validation Handler
							NorsaTec.SQLiteImport.SQLiteImportOleDB esedb = new NorsaTec.SQLiteImport.SQLiteImportOleDB();
							if (strValueConnection == "")
								strValueConnection = valFile.ConnectionString.DesignValue;
							string strOverrideDSN = OverrideINI.GetOverrideINIParameter("Program", "MasterConnection", strValueConnection, Program.sProgramFullPath);
							strOverrideDSN = OverrideINI.GetOverrideINIParameter(valFile.FileName.DesignValue, "DataSource", strOverrideDSN, Program.sProgramFullPath);
							strOverrideDSN = ValidationFiles.DecryptDecodeConnectionString(Program, strOverrideDSN);
							strOverrideDSN = OverrideINI.TranslateOverrideINIVariable(strOverrideDSN);

							strReturn = esedb.ImportFromOleDB(Program, valFile, strGenerateFolder, strOverrideDSN, valMatchList, false, out iNumRecords);
							break;
						case ITValidationFile.ValFileTypes.AssemblyCall:
							NorsaTec.SQLiteImport.SQLiteImportAssembly esea = new NorsaTec.SQLiteImport.SQLiteImportAssembly();

							string strAssemblyValue = OverrideINI.GetOverrideINIParameter(valFile.FileName.DesignValue, "AssemblyFile", "", Program.sProgramFullPath);
							if (strAssemblyValue == "")
								strAssemblyValue = OverrideINI.GetOverrideINIParameter(Path.GetFileName(valFile.AssemblyFile.DesignValue), "Path", "", Program.sProgramFullPath);
							if (strAssemblyValue == "")
								strAssemblyValue = valFile.AssemblyFile.DesignValue;

							string strMethod = OverrideINI.GetOverrideINIParameter(valFile.FileName.DesignValue, "AssemblyMethod", valFile.AssemblyMethod.DesignValue, Program.sProgramFullPath);

							if (!string.IsNullOrWhiteSpace(strValueConnection))
							{
								if (valMatchList == null)
									valMatchList = new ITValidationMatchList();
								valMatchList.Add(new ITValidationMatchParam("DSN$", strValueConnection));
							}

							strReturn = esea.ImportFromAssembly(Program, valFile, strGenerateFolder, strAssemblyValue, strMethod, valMatchList, true, out iNumRecords);
							break;
					}
				}
				if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware != null)
				{
					NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFileUpdated(valFile.FileName.DesignValue);
				}
			}
			return strReturn;
		}


		public const string EncryptionSignalPrefix = "[!]";
        const string PassPrefix = "INI#";

        /// <summary>
        /// Decrypt or decode a str
        /// </summary>
        /// <param name="Program">Omni Server Program on Disk</param>
        /// <param name="strConnection">String to Decrypt/Decode</param>
        /// <returns>Decrypted/Decoded String</returns>
        public static string DecryptDecodeConnectionString(ITProgramCore Program, string strConnection)
		{
			// Fail safe pass through
			
			try
			{
				if (!string.IsNullOrWhiteSpace(strConnection))
				{
					// Encryption Signal Prefix
					if (strConnection.StartsWith(EncryptionSignalPrefix))
					{
						strConnection = StringCipher.Decrypt(strConnection.Substring(3), PassPrefix + Program.OverrideINIPassword.DesignValue);
					}
					else if (strConnection.IndexOfAny(new char[] { ' ', '\\', ';', '.' }) == -1)
					{
						// Just base64 encoded
						var base64EncodedBytes = System.Convert.FromBase64String(strConnection);
						strConnection = System.Text.Encoding.ASCII.GetString(base64EncodedBytes);
					}
				}
			}
			catch { }

			return strConnection;

		}

        /// <summary>
        /// Decrypt or decode a str
        /// </summary>
        /// <param name="strITBXFullPath">Omni Server Program Location on Disk</param>
        /// <param name="strConnection">String to Decrypt/Decode</param>
        /// <returns>Decrypted/Decoded String</returns>
        public static string DecryptDecodeConnectionString(string strITBXFullPath, string strConnection)
        {
            ITProgramCore Program = null;
            try
            {
                if (!string.IsNullOrWhiteSpace(strConnection))
                {
                    // Encrypted password encountered, need to load the program.
                    if (strConnection.StartsWith(EncryptionSignalPrefix))
                    {
                        if (File.Exists(strITBXFullPath))
                        {
                            Program = JalvoVan.ServerProgramCache.Instance.LoadProgramFromCache(strITBXFullPath);
                        }
                    }
                    
                    strConnection = DecryptDecodeConnectionString(Program, strConnection);
                }
            }
            catch { }

            return strConnection;

        }

        /// <summary>
        /// Encrypt a PW
        /// </summary>
        /// <param name="Program">Omni Server Program</param>
        /// <param name="strConnection">String to Encrypt</param>
        /// <returns>String or Encrypted String</returns>
        public static string EncryptConnectionString(ITProgramCore Program, string strConnection)
		{
			if (!string.IsNullOrWhiteSpace(Program.OverrideINIPassword.DesignValue))
			{
				string strCrypted = StringCipher.Encrypt(strConnection, PassPrefix + Program.OverrideINIPassword.DesignValue);
				strConnection = EncryptionSignalPrefix + strCrypted;
			}
			return strConnection;
		}
	}



    #region Internal Core: VBDotNetScript

    class VBDotNetScript : IDisposable
    {
        Microsoft.VisualBasic.VBCodeProvider _Compiler;
        object _ScriptClass;

        public VBDotNetScript(string strScript)
            : this(new string[] { strScript })
        {
        }

        public VBDotNetScript(string[] saScript)
        {
            _Compiler = new Microsoft.VisualBasic.VBCodeProvider();

            System.CodeDom.Compiler.CompilerParameters parameters = new System.CodeDom.Compiler.CompilerParameters();
            parameters.GenerateExecutable = false;
            parameters.GenerateInMemory = true;

            // Add DLLs Required for Compilation
            string rtdir = System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory();
            string[] Lines = saScript[0].Split(new char[] { '\r', '\n' });
            for (int i = 0; i < Lines.Length; i++)
            {
                if (Lines[i].StartsWith("Imports ", StringComparison.CurrentCultureIgnoreCase))
                {
                    string dll = Lines[i].Substring("Imports ".Length).Trim() + ".dll";

                    // Check for DLL in Script
                    string scriptdll = System.IO.Path.Combine(rtdir, dll);
                    if (System.IO.File.Exists(scriptdll))
                    {
                        parameters.ReferencedAssemblies.Add(scriptdll);
                    }
                }
            }

            System.CodeDom.Compiler.CompilerResults results = _Compiler.CompileAssemblyFromSource(parameters, saScript);
            if (results != null)
            {
                // Check for errors
                if (results.Errors.Count == 0)
                {
                    _ScriptClass = results.CompiledAssembly.CreateInstance("OmniServerScript");
                    if (_ScriptClass == null)
                    {
                        throw new Exception("Class OmniServerScript not found!");
                    }
                }
                else
                {
                    // Show Compile Errors
                    StringBuilder sb = new StringBuilder();
                    foreach (System.CodeDom.Compiler.CompilerError err in results.Errors)
                    {
                        sb.Append("Error " + err.ErrorNumber + ", Line " + err.Line + ", Column " + err.Column + ": ");
                        sb.Append(err.ErrorText);
                        sb.Append("\r\n");
                    }
                    throw new Exception(sb.ToString());
                }
            }
        }

        public void Dispose()
        {
            // Compiler Code
            if (_Compiler != null)
            {
                _Compiler.Dispose();
            }
        }

        public string ExecuteFunction(string strFunctionName, string[] saParams)
        {
            string strReturn = "";
            
            MethodInfo mi = _ScriptClass.GetType().GetMethod(strFunctionName);
            if (mi != null)
            {
                string[] oParams = new string[mi.GetParameters().Length];
                for (int i = 0; i < oParams.Length; i++)
                {
                    oParams[i] = saParams[i];
                }
                strReturn = NorsaTec.GlobalHelpers.SafeString(mi.Invoke(_ScriptClass, oParams));
            }
            else
            {
                throw new Exception("Method " + strFunctionName + " not found!");
            }

            return strReturn;
        }

        public object GetObject(string strObjectName)
        {
            object oReturn = null;

            try
            {
                FieldInfo fi = _ScriptClass.GetType().GetField(strObjectName);
                if (fi != null)
                {
                    oReturn = fi.GetValue(_ScriptClass);
                }
            }
            catch { }

            return oReturn;
        }

        public void SetObjectValue(string strObjectName, object oValue)
        {
            try
            {
                FieldInfo fi = _ScriptClass.GetType().GetField(strObjectName);
                if (fi != null)
                {
                    fi.SetValue(_ScriptClass, oValue);
                }
            }
            catch { }
        }

        public static string RunScript(string strFunctionName, string strScript, string[] saParams, bool bCompileOnly)
        {
            string strReturn = "";

            using (VBDotNetScript VBSDN = new VBDotNetScript(strScript))
            {
                if (!bCompileOnly)
                {
                    strReturn = VBSDN.ExecuteFunction(strFunctionName, saParams);
                }
            }
            
            return strReturn;
        }
    }
    #endregion Internal Core: VBDotNetScript

}

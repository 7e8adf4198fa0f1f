/*
 * Compiles C# source text in memory with the CodeDom C# provider, creates an instance of its
 * `OmniServerScript` class, and then reaches that instance by reflection. Callers can invoke its
 * public methods with string arguments and read or write its public fields, including a
 * `ResponseList` dictionary. `SetScript`, or a constructor given source, must run first, because
 * every other member uses `_ScriptClass` and `Proxy`, which it sets. `ExecuteFunction` attaches
 * `Proxy`'s assembly resolver only for the length of each call. `RunScript` wraps compile,
 * optional run and dispose in one step. As a `MarshalByRefObject`, an instance is reached from
 * other application domains through a proxy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Security.Policy;
using System.Runtime.InteropServices;
using NorsaTec;
using System.Reflection;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using System.Security;
using System.Security.Permissions;

namespace ZalnoLor
{
	internal class CSharpScript : MarshalByRefObject, IDisposable
	{
		private RemoteProxy Proxy;
		private Microsoft.CSharp.CSharpCodeProvider _Compiler;
		private object _ScriptClass;

        public CSharpScript(){}
        public CSharpScript(string strScript)
        {
            SetScript(new string[] { strScript });
        }

        public CSharpScript(string[] saScript)
        {
            SetScript(saScript);
        }

        public void SetScript(string strScript)
        {
            SetScript(new string[] { strScript });
        }

		public void SetScript(string[] saScript)
		{
			Proxy = new RemoteProxy();
			// Registers the host assembly's folder and the runtime folder with the proxy whose
			// resolver `ExecuteFunction` attaches while script code runs.
			Proxy.AddPath(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
			Proxy.AddPath(RuntimeEnvironment.GetRuntimeDirectory());

			_Compiler = new Microsoft.CSharp.CSharpCodeProvider();
			System.CodeDom.Compiler.CompilerParameters parameters = new System.CodeDom.Compiler.CompilerParameters();
			parameters.GenerateExecutable = false;
			parameters.GenerateInMemory = true;

            string dotNetPath = RuntimeEnvironment.GetRuntimeDirectory();
            // This prefix lets scripts use ZalnoLor types such as Debug without declaring them. It
            // changes the caller's array element and shifts compiler line numbers in that source
            // down by one.
            saScript[0] = "using ZalnoLor;\r\n" + saScript[0];
            // Only the first source string is scanned, and only lines that begin with "using "
            // with no leading whitespace count.
            foreach (string line in saScript[0].Split(new[] { '\r', '\n' }))
            {
                if (line.StartsWith("using "))
                {
                    // Maps a namespace to a framework file, for example "using System.Xml;" gives
                    // "System.Xml.dll" in the runtime folder, which is referenced only if that
                    // file exists there.
                    string assemblyFileName = (line.Substring(6)).Trim().TrimEnd(';') + ".dll";
                    string assemblyFullPath = Path.Combine(dotNetPath, assemblyFileName);
                        if (File.Exists(assemblyFullPath))
                        {
                            parameters.ReferencedAssemblies.Add(assemblyFullPath);
                        }
                }
            }

            // The host assembly is always referenced, so script code can compile against ZalnoLor
            // types.
            parameters.ReferencedAssemblies.Add(System.Reflection.Assembly.GetExecutingAssembly().Location);

            // Every string in `saScript` is compiled as a separate source file into one in-memory
            // assembly.
            System.CodeDom.Compiler.CompilerResults results = _Compiler.CompileAssemblyFromSource(parameters, saScript);

			if (results != null)
			{
				if (results.Errors.Count == 0)
				{
					// `CreateInstance` needs a class named exactly `OmniServerScript` outside any
					// namespace, with a public parameterless constructor, and returns null if
					// there is no such type.
					_ScriptClass = results.CompiledAssembly.CreateInstance("OmniServerScript");

					if (_ScriptClass == null)
					{
						throw new Exception("Class OmniServerScript not found!");
					}
				}
				else
				{
					StringBuilder sbErrors = new StringBuilder();
					foreach (CompilerError ce in results.Errors)
					{
						// Reported line numbers count the added "using ZalnoLor;" line in the
						// first source.
						sbErrors.Append("Error " + ce.ErrorNumber + ", Line " + ce.Line.ToString() + ", Column " + ce.Column.ToString() + ": ");
						sbErrors.Append(ce.ErrorText);
						sbErrors.Append("\r\n");
					}
					throw new Exception(sbErrors.ToString());
				}
			}
		}

		public void Dispose()
		{
			if (_Compiler != null)
			{
				_Compiler.Dispose();
			}
		}

		public string ExecuteFunction(string strFunctionName, string[] saParams)
		{
			string strResult = "";
			// The resolver is attached only while the script method runs, and the finally block
			// detaches it even when the invoke throws.
			AppDomain.CurrentDomain.AssemblyResolve += Proxy.RemoteAssemblyResolver;
			try
			{
            // Only public methods are found, and an overloaded name makes `GetMethod` throw
            // `AmbiguousMatchException`.
            MethodInfo mi = _ScriptClass.GetType().GetMethod(strFunctionName);
			
			if (mi != null)
			{
                // Arguments are trimmed to the method's parameter count: with two parameters and
                // three entries in `saParams`, only the first two are passed. Fewer entries than
                // parameters make the loop throw.
                string[] saAdjustedParams = new string[mi.GetParameters().Length];
                for (int x = 0; x < saAdjustedParams.Length; x++)
                {
                    saAdjustedParams[x] = saParams[x];
                }
                // Array covariance lets the string array be passed as the `object[]` that `Invoke`
                // takes, so every parameter must accept a string.
                object[] saInvokeParams = saAdjustedParams;

				strResult = GlobalHelpers.SafeString(mi.Invoke(_ScriptClass, saInvokeParams));
			}
			else
			{
				throw new Exception("Method " + strFunctionName + " not found!");
			}
			}
			finally
			{
				AppDomain.CurrentDomain.AssemblyResolve -= Proxy.RemoteAssemblyResolver;
			}
			return strResult;
		}

		public object GetObject(string strObjectName)
		{
			object oResult = null;
			try
			{
				// Only public fields are found; a missing name or any failure gives null, so a
				// null result doesn't tell an unset field from a missing one.
				FieldInfo fi = _ScriptClass.GetType().GetField(strObjectName);
				if (fi != null)
				{
					oResult = fi.GetValue(_ScriptClass);
				}
			}
			catch{}
			return oResult;
		}

		public void SetObjectValue(string strObjectName, object oValue)
		{
			try
			{
				// Failures such as a value of the wrong type are swallowed, so a set that did not
				// happen goes unreported.
				FieldInfo fi = _ScriptClass.GetType().GetField(strObjectName);
				if (fi != null)
				{
					fi.SetValue(_ScriptClass, oValue);
				}
			}
			catch { }
		}

        public void ClearResponseList()
        {
			try
			{
				FieldInfo fi = _ScriptClass.GetType().GetField("ResponseList");
				if (fi != null)
				{
                    // A `ResponseList` that is not a `Dictionary<string, string>` makes `Clear`
                    // throw, and the catch turns that into no effect.
                    Dictionary<string, string> dResponseList = (fi.GetValue(_ScriptClass) as Dictionary<string, string>);
                    dResponseList.Clear();
				}
			}
			catch{}
        }

        public void ResponseListAdd(string key, string value)
        {
            try
            {
                FieldInfo fi = _ScriptClass.GetType().GetField("ResponseList");
                if (fi != null)
                {
                    Dictionary<string, string> dResponseList = (fi.GetValue(_ScriptClass) as Dictionary<string, string>);
                    if (dResponseList != null)
                    {
                        // The indexer overwrites an existing key where `Add` would throw on a
                        // duplicate.
                        dResponseList[key] = value;
                    }
                }
            }
            catch { }
        }

        public static string RunScript(string strFunctionName, string strScript, string[] saParams, bool bCompileOnly)
        {
            string strResult = "";

			// Compile errors throw from the constructor; with `bCompileOnly` true, a successful
			// compile returns an empty string.
			using (CSharpScript objCSharpScript = new CSharpScript(strScript))
			{
				if (!bCompileOnly)
				{
					strResult = objCSharpScript.ExecuteFunction(strFunctionName, saParams);
				}
			}
			return strResult;
		}
	}
}

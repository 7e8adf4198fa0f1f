/*
 * Loads an assembly from a path and runs a method found in it by reflection, or lists the methods
 * in it that return DataTable. It derives from MarshalByRefObject, so an instance created in a
 * domain from CreateDomain is reached through a proxy, and all loading happens in that domain.
 * Directories given to AddPath collect in ProbePaths. LoadAndInvoke adds the assembly's folder and
 * attaches RemoteAssemblyResolver to AssemblyResolve only for the length of the call. The resolver
 * tries Name.dll and then Name.exe in each probe path, in the order the paths were added.
 */
using System;
using System.Data;
using System.Reflection;
using NorsaTec;
using System.Collections.Generic;

namespace ZalnoLor {
	public class RemoteProxy:MarshalByRefObject {
		public object LoadAndInvoke(string assemblyPath, string strNamespaceClass, string strMethodWithoutClass, string strMethodName, object[] oaParams) {
			try {
				Assembly assembly;
				MethodInfo methodInfo = null;

				AddPath(System.IO.Path.GetDirectoryName(assemblyPath));
				AppDomain.CurrentDomain.AssemblyResolve += RemoteAssemblyResolver;
				assembly = Assembly.LoadFrom(assemblyPath);

				Type[] t = assembly.GetTypes();

				foreach(Type type in t) {
					// With a class name, only a type whose short or full name equals it is
					// searched for strMethodWithoutClass. With an empty class name, every type is
					// tried for strMethodName.
					if(strNamespaceClass.Length > 0) {
						if(string.Compare(strNamespaceClass, type.Name) == 0 || string.Compare(strNamespaceClass, type.FullName) == 0) {
							methodInfo = type.GetMethod(strMethodWithoutClass);
						}
					} else {
						methodInfo = type.GetMethod(strMethodName);
					}

					// The first type that yields the method wins. An instance method gets a new
					// object made through CreateInstance. The method returns null when no type has
					// the method.
					if(methodInfo != null) {
						object objClass = null;
						if(!methodInfo.IsStatic) {
							objClass = assembly.CreateInstance(type.FullName);
						}

						return methodInfo.Invoke(objClass, oaParams);
					}
				}

				return null;
			} finally {
				AppDomain.CurrentDomain.AssemblyResolve -= RemoteAssemblyResolver;
			}
		}

		public List<string> LoadGetMethods(string strAssemblyFile) {
			List<string> mis = new List<string>();

			if(AssemblyName.GetAssemblyName(strAssemblyFile) != null) {
				Assembly assembly = Assembly.LoadFrom(strAssemblyFile);

				if(assembly != null) {
					Type[] t = assembly.GetTypes();

					for(int i = 0; i < t.Length; i++) {
						foreach(MethodInfo item in t[i].GetMethods()) {
							// Entries are listed as "ShortTypeName.MethodName".
							if(item.ReturnType == typeof(System.Data.DataTable)) {
								mis.Add(t[i].Name + "." + item.Name);
							}
						}
					}

				}
			}
			return mis;
		}

		/// <summary>
		/// The new domain is rooted at this assembly's folder, probes PrivateBinPath, reuses the
		/// current evidence, and uses DomainManager, so its EntryAssembly reports this assembly.
		/// </summary>
		public static AppDomain CreateDomain(string PrivateBinPath) {
			AppDomainSetup ads = AppDomain.CurrentDomain.SetupInformation;
			ads.ApplicationBase = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			ads.PrivateBinPath = PrivateBinPath;
			ads.AppDomainManagerAssembly = typeof(DomainManager).Assembly.FullName;
			ads.AppDomainManagerType = typeof(DomainManager).FullName;

			System.Security.Policy.Evidence ev = AppDomain.CurrentDomain.Evidence;

			return AppDomain.CreateDomain("temp", ev, ads);
		}

		private class DomainManager:AppDomainManager {
			public override System.Reflection.Assembly EntryAssembly {
				get {
					return Assembly.GetExecutingAssembly();
				}
			}
		}

		List<string> ProbePaths = new List<string>();

		public Assembly RemoteAssemblyResolver(object sender, ResolveEventArgs args) {
			System.Reflection.AssemblyName asmName = new AssemblyName(args.Name);

			foreach(string pPath in ProbePaths) {
				string asmPath = System.IO.Path.Combine(pPath, string.Format("{0}.dll", asmName.Name));

				if(System.IO.File.Exists(asmPath)) {
					Assembly asm = Assembly.LoadFile(asmPath);
					System.Configuration.ConfigurationManager.OpenExeConfiguration(asmPath);
					return asm;
				} else {
					asmPath = System.IO.Path.ChangeExtension(asmPath, "exe");
					if(System.IO.File.Exists(asmPath)) {
						Assembly asm = Assembly.LoadFile(asmPath);
						System.Configuration.ConfigurationManager.OpenExeConfiguration(asmPath);
						return asm;
					}
				}
			}
			return null;
		}

		public void AddPath(string Path) {
			ProbePaths.Add(Path);
		}
	}
}

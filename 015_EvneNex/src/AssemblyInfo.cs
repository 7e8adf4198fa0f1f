#region Using Directives
using System.Reflection;
#endregion

#region Assembly Attributes
[assembly: AssemblyVersion("4.20.2.0")]
#endregion

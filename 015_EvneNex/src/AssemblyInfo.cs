#region Using Directives
using System.Reflection;
#endregion

#region Assembly Attributes
[assembly: AssemblyVersion("4.20.2.0")]
// The programs built beside the core use its internal members (the hardware facade, the UI library).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("SolriNex")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("RENMETEC")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("WCE50Client")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("NorviVo")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("MelleLix")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("SolviLin")]
#endregion

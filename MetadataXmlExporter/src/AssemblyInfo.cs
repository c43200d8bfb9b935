using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("CW_DataFlow")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyCompany("Sample Software")]
[assembly: AssemblyProduct("CW_DataFlow")]
[assembly: AssemblyCopyright("Copyright © Sample Software 2009")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyFileVersion("2.1.2.540")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("2.1.2.540")]

using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("PC Cleaning Utility Pro")]
[assembly: AssemblyProduct("PC Cleaning Utility Pro")]
[assembly: AssemblyCompany("Brivoto")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("PCCleaningUtilityPro.Tests")]

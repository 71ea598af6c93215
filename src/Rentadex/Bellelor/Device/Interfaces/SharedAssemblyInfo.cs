using System.Reflection;
using System.Runtime.InteropServices;

// Common Attributes.
[assembly: AssemblyProduct("Bellelor Device Interfaces")]
[assembly: AssemblyCopyright("Copyright © 2017 Bellelor")]
[assembly: AssemblyTrademark("Data monitoring and collection and analysis software.")]
[assembly: ComVisible(false)]
[assembly: AssemblyCompany("Bellelor")]
// This indicates the version number for cross-solution strong-name integration and identification.
[assembly: AssemblyVersion("1.4.4.2")]

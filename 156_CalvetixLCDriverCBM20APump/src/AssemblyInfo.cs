using System.Reflection;
using System.Security.Permissions;

[assembly : AssemblyTitle("")]
[assembly : AssemblyDescription("")]
[assembly : AssemblyCompany("")]
[assembly : AssemblyProduct("")]
[assembly : AssemblyCopyright("Copyright © Calvetix 2009-2012")]
[assembly : AssemblyTrademark("")]

#if RELEASE
[assembly: AssemblyVersion("1.6.2.0")]
#endif

[assembly : AssemblyDelaySign(false)]
[assembly : AssemblyCulture("")]

#if DEBUG
[assembly : AssemblyConfiguration("DEBUG")]
#else
[assembly : AssemblyConfiguration("")]
#endif

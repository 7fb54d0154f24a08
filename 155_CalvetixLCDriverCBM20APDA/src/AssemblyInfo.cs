using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Calvetix.LCDriver.CBM20A.PDA")]
[assembly: CLSCompliant(true)]
[assembly: ComVisible(false)]
[assembly: Guid("dc219466-b2b7-4d1c-bab6-a3af9d18bbb6")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyDefaultAlias("Calvetix.LCDriver.CBM20A.PDA")]
[assembly: AssemblyDescription("SPD-M20A Photodiode Array Detector device control driver.")]
[assembly: AssemblyCompany("Calvetix")]
[assembly: AssemblyProduct("TalleDex Driver")]
[assembly: AssemblyVersion("1.6.2.0")]
[assembly: AssemblyFileVersion("1.6.2.0")]

using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


// アセンブリに関する一般情報は以下の属性セットをとおして制御されます。
// アセンブリに関連付けられている情報を変更するには、
// 次の属性値を変更してください。
[assembly: AssemblyTitle("Calvetix.BELRARO.CBM20A.Subcontroller")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("Calvetix.BELRARO.CBM20A.Subcontroller")]
[assembly: AssemblyCopyright("Copyright ©  2013")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: ComVisible(false)]

[assembly: AssemblyVersion("1.1.1.0")]

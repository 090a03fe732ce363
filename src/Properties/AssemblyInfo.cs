using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Connections")]
[assembly: AssemblyDescription("Ярлыки устройств, подключённых к LPT порту")]
[assembly: AssemblyCompany("Connections")]
[assembly: AssemblyProduct("Connections")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("Connections.Tests")]

using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("ListOpener")]
[assembly: AssemblyProduct("ListOpener")]
[assembly: AssemblyCompany("ListOpener")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("Tests")]
[assembly: InternalsVisibleTo("Example")]

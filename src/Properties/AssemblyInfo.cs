using System.Reflection;
using CommonHelper;

[assembly: AssemblyCompany(VersionController.AssemblyCompany)]
[assembly: AssemblyCopyright(VersionController.AssemblyCopyright)]
[assembly: AssemblyVersion(VersionController.AssemblyVersion)]
[assembly: AssemblyFileVersion(VersionController.AssemblyFileVersion)]

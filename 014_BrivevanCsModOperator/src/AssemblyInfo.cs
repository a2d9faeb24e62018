using System.Reflection;

[assembly: AssemblyTitle("Brivevan.Cs.Mod.Operator")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyCompany("Brivevan")]
[assembly: AssemblyProduct("Brivevan.Cs.Mod.Operator")]
[assembly: AssemblyVersion("7.1.80.0")]
[assembly: AssemblyFileVersion("7.1.80.0")]

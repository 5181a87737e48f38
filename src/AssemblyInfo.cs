using System.Reflection;

[module: System.Security.UnverifiableCodeAttribute]
[assembly: System.Security.SecurityTransparent]
[assembly: System.Security.SecurityRules(System.Security.SecurityRuleSet.Level2)]
[assembly: AssemblyTitle("CyleNix")]
[assembly: AssemblyDescription(".NET PDF Viewer")]
[assembly: AssemblyCompany("Selravio Software")]
[assembly: AssemblyProduct("CyleNix")]
[assembly: AssemblyCopyright("Copyright © Selravio Software. All rights reserved.")]
[assembly: AssemblyTrademark("")]
[assembly: System.Resources.NeutralResourcesLanguage("en")]
[assembly: AssemblyVersion("11.0.0.*")]

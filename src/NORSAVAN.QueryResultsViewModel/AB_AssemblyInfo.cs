using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("OBMERA.Core.NORSAVAN.QueryResults.ViewModel")]
[assembly: AssemblyDescription(" Core.NORSAVAN.QueryResults -- ViewModel Assembly")]
[assembly: AssemblyConfigurationAttribute("")]
[assembly: AssemblyCopyright("Copyright c AldeMex Inc.. 2005 - 2023 All rights reserved.")]
[assembly: AssemblyCompany("AldeMex Inc..")]
[assembly: AssemblyProduct("A4 Core Solution v2.0")]
[assembly: AssemblyTrademarkAttribute("")]
[assembly: AssemblyFileVersionAttribute("1.0.0.0")]
[assembly: AssemblyVersion("1.0.0.0")]

#pragma warning disable CA1416
[assembly: ComVisible(false)]

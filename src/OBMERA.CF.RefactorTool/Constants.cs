/*
 * Shared format strings and namespace URIs for building XAML namespace declarations, prefixed
 * control names and MSBuild project references.
 */
namespace OBMERA.CF.RefactorTool
{
    internal static class Constants
    {
        public const string XamlNamespaceFormat = @"clr-namespace:{0};assembly={1}";
        public const string XamlNamespaceAndPrefixFormat = @"xmlns:{0}=""{1}""";
        public const string XamlNamespaceAndControlFormat = @"{0}:{1}";
        public const string XamlDefaultNamespace = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        /// <summary>
        /// MSBuild project-file namespace; the Reference, SpecificVersion and HintPath elements
        /// built in ReferenceEntity are created in it.
        /// </summary>
        public const string MsBuildXamlNamespace = "http://schemas.microsoft.com/developer/msbuild/2003";
        public const string ProjectFileExtension = ".csproj";
    }
}

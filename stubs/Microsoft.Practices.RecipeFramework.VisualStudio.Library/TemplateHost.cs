// Stand-in for Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.TemplateHost (GAX): the T4 engine host
// of a template run. It resolves includes, assemblies and the "PropertyProcessor" directive processor, and holds the
// run's arguments that <#@ property processor="PropertyProcessor" name="X" #> turns into template properties.
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.VisualStudio.TextTemplating;

namespace Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates
{
    public class TemplateHost : MarshalByRefObject, ITextTemplatingEngineHost
    {
        [ThreadStatic]
        private static TemplateHost _CurrentHost;

        private readonly string _BinPath;

        public TemplateHost(string binPath, IDictionary<string, PropertyData> arguments)
        {
            _BinPath = binPath;
            Arguments = arguments ?? new Dictionary<string, PropertyData>();
            Errors = new CompilerErrorCollection();
            _CurrentHost = this;
        }

        /// <summary>The host of the template run on this thread; the generated properties read their values from it.</summary>
        public static TemplateHost CurrentHost
        {
            get { return _CurrentHost; }
        }

        public IDictionary<string, PropertyData> Arguments { get; private set; }

        public CompilerErrorCollection Errors { get; private set; }

        public string TemplateFile { get; set; }

        public string FileExtension { get; private set; }

        public Encoding OutputEncoding { get; private set; }

        public IList<string> StandardAssemblyReferences
        {
            get
            {
                return new[]
                {
                    typeof(Uri).Assembly.Location,
                    typeof(System.Linq.Enumerable).Assembly.Location,
                    typeof(TextTransformation).Assembly.Location,
                    typeof(TemplateHost).Assembly.Location
                };
            }
        }

        public IList<string> StandardImports
        {
            get { return new[] { "System", "System.Linq", "System.Collections.Generic", typeof(TemplateHost).Namespace }; }
        }

        public object GetHostOption(string optionName)
        {
            return null;
        }

        public bool LoadIncludeText(string requestFileName, out string content, out string location)
        {
            location = ResolvePath(requestFileName);
            if (File.Exists(location))
            {
                content = File.ReadAllText(location);
                return true;
            }
            content = string.Empty;
            return false;
        }

        public void LogErrors(CompilerErrorCollection errors)
        {
            Errors.AddRange(errors);
        }

        /// <summary>No separate domain: templates run in the generator's own domain.</summary>
        public AppDomain ProvideTemplatingAppDomain(string content)
        {
            return null;
        }

        public string ResolveAssemblyReference(string assemblyReference)
        {
            if (File.Exists(assemblyReference))
                return assemblyReference;

            foreach (var directory in new[] { _BinPath, Path.GetDirectoryName(typeof(TemplateHost).Assembly.Location), AppDomain.CurrentDomain.BaseDirectory,
                System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory() })
            {
                if (string.IsNullOrEmpty(directory))
                    continue;
                var candidate = Path.Combine(directory, assemblyReference);
                if (File.Exists(candidate))
                    return candidate;
                if (File.Exists(candidate + ".dll"))
                    return candidate + ".dll";
            }
            return assemblyReference;
        }

        public Type ResolveDirectiveProcessor(string processorName)
        {
            if (string.Equals(processorName, "PropertyProcessor", StringComparison.OrdinalIgnoreCase))
                return typeof(PropertyProcessor);
            throw new FileNotFoundException("No directive processor registered as " + processorName);
        }

        public string ResolveParameterValue(string directiveId, string processorName, string parameterName)
        {
            PropertyData data;
            return Arguments.TryGetValue(parameterName, out data) && data.Value != null ? data.Value.ToString() : string.Empty;
        }

        public string ResolvePath(string path)
        {
            if (Path.IsPathRooted(path))
                return path;
            var templateDirectory = string.IsNullOrEmpty(TemplateFile) ? _BinPath : Path.GetDirectoryName(TemplateFile);
            return Path.Combine(templateDirectory ?? string.Empty, path);
        }

        public void SetFileExtension(string extension)
        {
            FileExtension = extension;
        }

        public void SetOutputEncoding(Encoding encoding, bool fromOutputDirective)
        {
            OutputEncoding = encoding;
        }
    }
}

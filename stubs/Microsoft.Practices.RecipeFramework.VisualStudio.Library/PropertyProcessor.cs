// Stand-in for the GAX "PropertyProcessor" T4 directive processor: <#@ property processor="PropertyProcessor" name="X" #>
// (optional type="...") gives the template a read-only property X whose value is the argument X of the current TemplateHost.
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using Microsoft.VisualStudio.TextTemplating;

namespace Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates
{
    public class PropertyProcessor : DirectiveProcessor
    {
        private CodeDomProvider _LanguageProvider;
        private CodeTypeMemberCollection _Members;
        private List<string> _References;

        public override void StartProcessingRun(CodeDomProvider languageProvider, string templateContents, CompilerErrorCollection errors)
        {
            base.StartProcessingRun(languageProvider, templateContents, errors);
            _LanguageProvider = languageProvider;
            _Members = new CodeTypeMemberCollection();
            _References = new List<string>();
        }

        public override bool IsDirectiveSupported(string directiveName)
        {
            return string.Equals(directiveName, "property", StringComparison.OrdinalIgnoreCase);
        }

        public override void ProcessDirective(string directiveName, IDictionary<string, string> arguments)
        {
            string name;
            if (!arguments.TryGetValue("name", out name) || string.IsNullOrWhiteSpace(name))
                throw new DirectiveProcessorException("The property directive has no name argument");

            string typeName;
            arguments.TryGetValue("type", out typeName);
            CodeTypeReference typeReference = null;
            PropertyData data = null;
            if (TemplateHost.CurrentHost != null)
                TemplateHost.CurrentHost.Arguments.TryGetValue(name, out data);
            if (string.IsNullOrWhiteSpace(typeName))
            {
                if (data == null)
                    throw new DirectiveProcessorException("No argument was passed for the property " + name);
                var type = data.Type ?? (data.Value != null ? data.Value.GetType() : typeof(object));
                typeReference = new CodeTypeReference(type);
                _AddReference(type);
            }
            else if (data != null && data.Type != null)
            {
                _AddReference(data.Type);
            }

            // public T name { get { return (T)TemplateHost.CurrentHost.Arguments["name"].Value; } }
            typeReference = typeReference ?? new CodeTypeReference(typeName);
            var property = new CodeMemberProperty
            {
                Name = name,
                Type = typeReference,
                Attributes = MemberAttributes.Public | MemberAttributes.Final,
                HasGet = true,
                HasSet = false
            };
            var host = new CodePropertyReferenceExpression(new CodeTypeReferenceExpression(typeof(TemplateHost)), "CurrentHost");
            var argument = new CodeIndexerExpression(new CodePropertyReferenceExpression(host, "Arguments"), new CodePrimitiveExpression(name));
            property.GetStatements.Add(new CodeMethodReturnStatement(
                new CodeCastExpression(typeReference, new CodePropertyReferenceExpression(argument, "Value"))));
            _Members.Add(property);
        }

        public override string GetClassCodeForProcessingRun()
        {
            var writer = new StringWriter();
            var options = new CodeGeneratorOptions();
            foreach (CodeTypeMember member in _Members)
                _LanguageProvider.GenerateCodeFromMember(member, writer, options);
            return writer.ToString();
        }

        public override string[] GetImportsForProcessingRun()
        {
            return new[] { typeof(TemplateHost).Namespace };
        }

        public override string[] GetReferencesForProcessingRun()
        {
            var references = new List<string>(_References);
            references.Add(typeof(TemplateHost).Assembly.Location);
            return references.ToArray();
        }

        public override string GetPreInitializationCodeForProcessingRun()
        {
            return null;
        }

        public override string GetPostInitializationCodeForProcessingRun()
        {
            return null;
        }

        public override void FinishProcessingRun()
        {
        }

        private void _AddReference(Type type)
        {
            foreach (var assembly in _AssembliesOf(type))
            {
                if (!assembly.IsDynamic && !string.IsNullOrEmpty(assembly.Location) && !_References.Contains(assembly.Location))
                    _References.Add(assembly.Location);
            }
        }

        private static IEnumerable<System.Reflection.Assembly> _AssembliesOf(Type type)
        {
            yield return type.Assembly;
            if (type.IsGenericType)
                foreach (var argument in type.GetGenericArguments())
                    foreach (var assembly in _AssembliesOf(argument))
                        yield return assembly;
            if (type.HasElementType)
                foreach (var assembly in _AssembliesOf(type.GetElementType()))
                    yield return assembly;
        }
    }
}

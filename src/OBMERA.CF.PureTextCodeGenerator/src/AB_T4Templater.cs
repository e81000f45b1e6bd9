/*
 * Runs text templates. A template name is resolved against the configured template folder, and its
 * text is read once per instance and cached. It is then processed by one shared T4 engine through
 * a host carrying the arguments, and any host errors are appended to the trimmed output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates;
using Microsoft.VisualStudio.TextTemplating;

namespace OBMERA.CF.PureTextCodeGenerator
{
    public class AB_T4Templater
    {
        readonly Dictionary<String, String> _templatesCache = new Dictionary<String, String>();
        readonly Engine _engine = new Engine();

        public String am_T4Transform(String templateName, Dictionary<String, PropertyData> arguments = null)
        {
            var templatePath = Path.Combine(
                AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.AcceleratorTemplatePath, templateName);
            if (!_templatesCache.ContainsKey(templatePath))
            {
                // The file is read only on first use, so this instance does not see later edits to
                // it.
                _templatesCache.Add(templatePath, File.ReadAllText(templatePath));
            }

            if (arguments == null)
            {
                arguments = new Dictionary<String, PropertyData>();
            }

            var templateHost = new TemplateHost(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.AcceleratorMSPracticesPath, arguments)
            {
                TemplateFile = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.AcceleratorMSPracticesPath, templatePath)
            };

            // A null engine result becomes a fixed marker string.
            var result = _engine.ProcessTemplate(_templatesCache[templatePath], templateHost) ?? "ErrorGeneratingOutput";
            result = result.Trim();
            if (templateHost.Errors.HasErrors)
            {
                result += Environment.NewLine;
                result = templateHost.Errors.Cast<System.CodeDom.Compiler.CompilerError>().Aggregate(result, (current, error) => string.Format("{0}{1}{2} {3}", current, Environment.NewLine, error.ErrorText, error.Line));
            }

            // This matters when the output was empty, because it strips the leading newlines added
            // before the errors.
            return result.TrimStart();
        }
    }
}

/*
 * Loads each Snippet element of Snippets.xml from the accelerator template path once, in the
 * static constructor, and serves its Value element by its Name attribute. Default generation data
 * is created first if none is set. am_GetSnippet returns null for an unknown name.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using System;

namespace OBMERA.CF.PureTextCodeGenerator
{
    public class AB_SnippetsHandler
    {
        static AB_SnippetsHandler()
        {
            _snippets = new Dictionary<string, XElement>();

            if (AB_GenerationDataHolder.ap_GenerationData == null)
                AB_GenerationDataHolder.ap_GenerationData = new Generator.Core.AB_GenerationData();

            var snippetsTemplatePath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.AcceleratorTemplatePath, "Snippets.xml");
            var source = File.ReadAllText(snippetsTemplatePath);

            // Process the snippets file
            foreach (var snippet in XDocument.Parse(source).Root.Elements("Snippet"))
            {
                var snippetName = snippet.Attribute("Name").Value;
                // A repeated Name makes Dictionary.Add throw inside the static constructor, which
                // makes the type unusable.
                _snippets.Add(snippetName, snippet.Element("Value"));
            }
        }

        private static Dictionary<string, XElement> _snippets;

        public static XElement am_GetSnippet(string key)
        {
            if (!_snippets.ContainsKey(key))
                return null;
            return _snippets[key];
        }
    }
}

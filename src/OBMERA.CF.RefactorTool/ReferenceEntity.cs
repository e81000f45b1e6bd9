/*
 * Models one assembly reference from an MSBuild project file and turns it back into XML.
 * ToIncludeString builds the assembly identity text for the Include attribute. CreateXElement
 * wraps that text in a namespaced Reference element with optional child elements.
 */
using System.Xml.Linq;

namespace OBMERA.CF.RefactorTool
{
    public class ReferenceEntity
    {
        public string Name { get; set; }
        public string PublicKey { get; set; }
        public string Version { get; set; }
        public string HintPath { get; set; }
        public bool? IsSpecificVersion { get; set; }
        public string Culture { get; set; }
        public string ProcessorArchitecture { get; set; }

        public string ToIncludeString()
        {
            var result = Name;
            if (!string.IsNullOrWhiteSpace(Version))
            {
                result += string.Format(", Version={0}", Version);
            }
            if (!string.IsNullOrWhiteSpace(Culture))
            {
                result += string.Format(", Culture={0}", Culture);
            }
            if (!string.IsNullOrWhiteSpace(PublicKey))
            {
                result += string.Format(", PublicKey={0}", PublicKey);
            }
            if (!string.IsNullOrWhiteSpace(ProcessorArchitecture))
            {
                result += string.Format(", ProcessorArchitecture={0}", ProcessorArchitecture);
            }
            return result;
        }

        /// <summary>
        /// All elements use the MSBuild namespace so they match the project file's existing
        /// elements rather than landing in the empty namespace.
        /// </summary>
        public XElement CreateXElement()
        {
            const string xmlns = Constants.MsBuildXamlNamespace;
            var referenceElement = new XElement(XName.Get("Reference", xmlns));
            referenceElement.SetAttributeValue("Include", ToIncludeString());
            
            // A null IsSpecificVersion means the child element is left out entirely, not written
            // as false.
            if (IsSpecificVersion.HasValue)
            {
                // bool.ToString yields "True" or "False".
                referenceElement.Add(new XElement(XName.Get("SpecificVersion", xmlns), IsSpecificVersion.Value.ToString()));
            }
            if (!string.IsNullOrWhiteSpace(HintPath))
            {
                referenceElement.Add(new XElement(XName.Get("HintPath", xmlns), HintPath));
            }
            return referenceElement;
        }
    }
}

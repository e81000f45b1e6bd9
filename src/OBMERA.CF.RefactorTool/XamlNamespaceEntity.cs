/*
 * Describes a XAML namespace mapping, given either as a URI or as a CLR namespace plus assembly,
 * along with its prefix. It renders the mapping's value, the full xmlns declaration and prefixed
 * control names.
 */
namespace OBMERA.CF.RefactorTool
{
    public class XamlNamespaceEntity
    {
        public string Prefix { get; set; }
        public string Assembly { get; set; }
        public string Namespace { get; set; }
        public string Uri { get; set; }

        public XamlNamespaceEntity()
        {
            
        }

        public XamlNamespaceEntity(string prefix, string assembly, string nameSpace): this()
        {
            Prefix = prefix;
            Assembly = assembly;
            Namespace = nameSpace;
        }

        public XamlNamespaceEntity(string prefix, string uri)
        {
            Uri = uri;
            Prefix = prefix;
        }

        /// <summary>
        /// A non-blank Uri wins over Namespace/Assembly. Otherwise, e.g. "My.Ns" and "MyLib" give
        /// "clr-namespace:My.Ns;assembly=MyLib".
        /// </summary>
        public string ToNamespaceString()
        {
            if (!string.IsNullOrWhiteSpace(Uri))
            {
                return Uri;
            }
            return string.Format(Constants.XamlNamespaceFormat, Namespace, Assembly);
        }

        /// <summary>
        /// For prefix "c", this gives xmlns:c="clr-namespace:My.Ns;assembly=MyLib".
        /// </summary>
        public string ToUsingString()
        {
            return string.Format(Constants.XamlNamespaceAndPrefixFormat, Prefix, ToNamespaceString());
        }

        /// <summary>
        /// A blank prefix means the default namespace, so the control name is returned unqualified.
        /// </summary>
        public string QualifyControlName(string controlName)
        {
            if (string.IsNullOrWhiteSpace(Prefix))
            {
                return controlName;
            }
            return string.Format(Constants.XamlNamespaceAndControlFormat, Prefix, controlName);
        }
    }
}

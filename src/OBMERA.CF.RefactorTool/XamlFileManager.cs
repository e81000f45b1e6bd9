/*
 * Edits XAML as plain text with regular expressions rather than parsing it as XML. Callers load a
 * file into a string, pass it by ref through ReplaceControls, RemoveAttributeOnClass or
 * AddNamespaceToXaml, then write it back with SaveFile. The replace helpers report through their
 * bool result whether anything matched. AddNamespaceToXaml either adds a namespace declaration or
 * renames an existing prefix for that namespace, together with every use of it.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace OBMERA.CF.RefactorTool
{
    public static class XamlFileManager
    {
        /// <summary>
        /// Matches just the prefix word of an xmlns declaration whose value is exactly {0}. For
        /// example, it matches "custom" in xmlns:custom="clr-namespace:System;assembly=mscorlib".
        /// </summary>
        public const string WPF_SPECIFIC_NAMESPACE_REGEX = "(?<=xmlns:)\\w+(?==\"{0}\")";
        public const string WPF_NAMESPACE_FORMAT = "clr-namespace:{0};assembly={1}";
        public const string WPF_NAMESPACE_USING_FORMAT = "\n    {0}";
        /// <summary>
        /// Matches prefix {0} when it sits before a colon and follows whitespace, "&lt;" or
        /// "&lt;/". This catches both tag names and prefixed attributes.
        /// </summary>
        public const string WPF_NAMESPACE_NAME_REGEX = "(?<=(\\s+|</?\\s*)){0}(?=:)";
        /// <summary>
        /// Matches one whole xmlns:name="value" declaration ending before whitespace or "&gt;". It
        /// is used right-to-left to find the last declaration.
        /// </summary>
        public const string LAST_WPF_NAMESPACE = @"xmlns:(.*?)""(.*?)""(?=(\s|>))";
        /// <summary>
        /// $0 puts the whole match back, so the text is inserted after the match instead of
        /// replacing it.
        /// </summary>
        public const string REGEX_REPLACE_AFTER_STRINGFORMAT = @"$0{0}";
        /// <summary>
        /// Requires a non-word character after the name, so "a:Button" does not also match inside
        /// "a:ButtonEx".
        /// </summary>
        public const string WPF_CLASS_NAME_REGEX = @"(?<=[<|</]){0}(?=\W)";
        /// <summary>
        /// "." does not cross line breaks here. The attribute is therefore only removed when it
        /// sits on the same line as the element name and a following "&gt;".
        /// </summary>
        public const string WPF_ATTRIBUTE_NAME_REGEX = "(?<=<{0}.*){1}=\"[^\"]*\"(?=.*>)";

        public static string LoadFile(string fileName)
        {
            if (!File.Exists(fileName))
            {
                throw new ArgumentException(string.Format("{0} does not exist.", fileName));
            }
            return File.ReadAllText(fileName);
        }

        public static void SaveFile(string contents, string fileName)
        {
            File.WriteAllText(fileName, contents);
        }

        /// <summary>
        /// Builds a qualified name for both sides, e.g. "old:Button" and "new:Grid", and replaces
        /// every occurrence. It returns true only if at least one tag changed. A blank prefix
        /// leaves the bare control name.
        /// </summary>
        public static bool ReplaceControls(string previousControlType, XamlNamespaceEntity previousNamespaceEntity, string newControlType, XamlNamespaceEntity namespaceEntity, ref string fileContents)
        {
            //Get in form <XamlNS:ControlType Attribute="Value">
            var qualifiedControlPrevious = previousNamespaceEntity.QualifyControlName(previousControlType);
            var previousClassQualifiedRegex = string.Format(WPF_CLASS_NAME_REGEX, qualifiedControlPrevious);

            var garbageControlName = namespaceEntity.QualifyControlName(newControlType);
            return RegexReplace(ref fileContents, previousClassQualifiedRegex, garbageControlName);
        }

        public static bool RemoveAttributeOnClass(string qualifiedClassName, string attributeToRemove, ref string fileContents)
        {
            var regexString = string.Format(WPF_ATTRIBUTE_NAME_REGEX, qualifiedClassName, attributeToRemove);
            return RegexReplace(ref fileContents, regexString, string.Empty);
        }

        public static string AddNamespaceToXaml(ref string xamlText, XamlNamespaceEntity referenceToAdd)
        {
            // We search first to see if the namespace is already defined in a differently-named prefix
            // We will put the old prefix into this string variable and do a regex replace
            string outReplacedNamespace = null;

            // We want to check if there's an existing namespace/assembly combination with any other name
            // e.g. <Window x:Class="CashRegisterTestApplication.Views.TransactionActionSelector"
            //     xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation"
            //     xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml" 
            //     xmlns:custom="clr-namespace:System;assembly=mscorlib"
            //     xmlns:csysnet="clr-namespace:System;assembly=System.Runtime"

            var outMatch = Regex.Match(xamlText, string.Format(WPF_SPECIFIC_NAMESPACE_REGEX, referenceToAdd.ToNamespaceString()));
           
            //If it does exist, replace with a different prefix
            if (outMatch.Success)
            {
                // If the namespace is already declared under the wanted prefix, nothing changes.
                if (outMatch.Value != referenceToAdd.Prefix)
                {
                    outReplacedNamespace = outMatch.Value;
                    // Renames only the declaration here; uses of the old prefix are rewritten
                    // below.
                    xamlText = Regex.Replace(xamlText, string.Format(WPF_SPECIFIC_NAMESPACE_REGEX, referenceToAdd.ToNamespaceString()), referenceToAdd.Prefix);
                }
            }
            else
            {
                // Puts the declaration on a new line indented by four spaces.
                var toAdd = string.Format(WPF_NAMESPACE_USING_FORMAT, referenceToAdd.ToUsingString());
                xamlText = AddAfterLastOccurrence(xamlText, LAST_WPF_NAMESPACE, toAdd);
            }
            // outReplacedNamespace is set only in the rename branch, so adding a new declaration
            // never rewrites any prefixes.
            if (!string.IsNullOrEmpty(outReplacedNamespace))
            {
                xamlText = Regex.Replace(xamlText, string.Format(WPF_NAMESPACE_NAME_REGEX, outReplacedNamespace), referenceToAdd.Prefix);
            }
            // The result is both assigned through the ref parameter and returned.
            return xamlText;
        }

        public static string AddAfterLastOccurrence(string text, string regexPattern, string textToAdd)
        {
            var regexReplace = string.Format(REGEX_REPLACE_AFTER_STRINGFORMAT, textToAdd);
            // With RightToLeft, a count of 1 replaces only the last match. If nothing matches, the
            // text comes back unchanged.
            var regex = new Regex(regexPattern, RegexOptions.RightToLeft);
            text = regex.Replace(text, regexReplace, 1);
            return text;
        }

        public static bool RegexReplace(ref string stringToReplaceIn, string regexString, string replacement)
        {
            var matchFound = false;
            stringToReplaceIn = Regex.Replace(stringToReplaceIn,
                regexString, 
                r =>
                {
                    // The evaluator runs once per match, so the flag shows whether anything was
                    // replaced.
                    matchFound = true;
                    return replacement;
                }
                );
            return matchFound;
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace OBMERA.CF.PureTextCodeGenerator
{
    /// <summary>
    /// Class encapsulates methods to help with generation of sample code.
    /// </summary>
    public static class AB_GenerationHelperMethods
    {
        /// <summary>
        /// Gets a reference to the DescriptionResource.RESX file.
        /// </summary>
        /// <returns>A reference to the DescriptionResource.RESX file.</returns>
        public static XElement LoadResxFile()
        {
            string filePath = AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemRootPath + "\\" + AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName + "\\Properties\\DescriptionResource.resx";

            return XElement.Load(filePath);
        }

        /// <summary>
        /// Gets the DescriptionResource.Designer.cs contents.
        /// </summary>
        /// <returns>The DescriptionResource.Designer.cs contents.</returns>
        public static string LoadResxDesigner()
        {
            string filePath = AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemRootPath + "\\" + AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName + "\\Properties\\DescriptionResource.Designer.cs";

            return File.ReadAllText(filePath);
        }

        /// <summary>
        /// Sets the specified localized RESOURCE entry in both the RESX and the RESX.Designer.CS files
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="fieldValue"></param>
        /// <param name="fileContents"></param>
        /// <param name="root"></param>
        /// <returns></returns>
        public static string AddLanguageResourceToResx(string fieldName, string fieldValue, string fileContents, XElement root)
        {
            _addLanguageResourceToResx(fieldName, fieldValue, root);
            return _addLanguageResourceToResxDesigner(fieldName, fieldValue, fileContents);
        }

        /// <summary>
        /// Modifies the RESX file to add the appropriate localization resource.
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="fieldValue"></param>
        /// <param name="root"></param>
        private static void _addLanguageResourceToResx(string fieldName, string fieldValue, XElement root)
        {
            fieldName = _checkForBadName(fieldName);
            fieldName = fieldName.ToUpper();

            var filteredElements = from data in root.Descendants("data")
                                   from curAttribute in data.Attributes()
                                   where curAttribute.Value.ToUpper() == fieldName
                                   select curAttribute;

            // If the filtered Elemnents is greater that 0, then the element already exists, and so we return
            if (filteredElements.Any())
            { return; }

            XElement xdata = new XElement("data");

            // Adds the Name attribute to the data element.
            XAttribute nameAttribute = new XAttribute("name", fieldName);
            xdata.Add(nameAttribute);

            // Adds the Value attribute to the data element.
            XElement valueElement = new XElement("value") { Value = fieldValue };
            xdata.Add(valueElement);

            // Adds the element to the EMBEDDED RESOURCE FILE.
            root.Add(xdata);
        }

        /// <summary>
        /// Modifies the RESX.CS file to add the appropriate localization resource.
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="fieldValue"></param>
        /// <param name="fileContents"></param>
        /// <returns></returns>
        private static string _addLanguageResourceToResxDesigner(string fieldName, string fieldValue, string fileContents)
        {
            fieldName = _checkForBadName(fieldName).ToUpper();

            if (fileContents.Contains(string.Format("\"{0}\"", fieldName)))
            { return fileContents; }

            string snippet = AB_SnippetsHandler.am_GetSnippet("RESXCSharpElement").Value;

            snippet = snippet.Replace("{0}", fieldValue).Replace("{1}", fieldName);
            var indexOfStart = fileContents.IndexOf("private static global::System.Resources.ResourceManager resourceMan;") + "private static global::System.Resources.ResourceManager resourceMan;".Length;
            fileContents = fileContents.Insert(indexOfStart, Environment.NewLine + snippet);

            return fileContents;
        }

        /// <summary>
        /// Checks the string for bad characters on the front of the string.  Just changes it to the letter 'z' if so.
        /// </summary>
        /// <param name="fieldName">The field name string to change.</param>
        /// <returns>Returns the changed string.</returns>
        private static string _checkForBadName(string fieldName)
        {
            if (string.IsNullOrWhiteSpace(fieldName))
            { fieldName = "NoName"; }

            if (char.IsLetter(fieldName[0]) == false && fieldName[0] != '_')
            { fieldName = "z" + fieldName; }

            return fieldName;
        }

        /// <summary>
        /// This method removes all the illegal characters on a string.
        /// </summary>
        /// <param name="s">The string in question.</param>
        /// <returns>Returns a string with all illegal characters removed.</returns>
        public static string RemoveIllegalCharacters(this string s)
        {
            List<string> illegalChars = new List<string>() { " ", "/", "\\", "(", ")", "*", ".", ",", "+", "-", "\"", "'", ":", "@", "|", "=", "?", "<", ">", ";", "^", "!", "[", "]", "{", "}", "`", "~" };

            foreach (string curIllegalChar in illegalChars)
            {
                if (s.IndexOf(curIllegalChar) > -1)
                { s = s.Replace(curIllegalChar.ToString(), ""); }
            }
            return s;
        }
    }
}

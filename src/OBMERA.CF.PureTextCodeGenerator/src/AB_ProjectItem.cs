using System;
using System.Xml.Linq;

namespace OBMERA.CF.PureTextCodeGenerator
{
    /// <summary>
    /// Represents a file that was added to a project
    /// </summary>
    public class AB_ProjectItem : AB_File
    {
        /// <summary>
        /// The BuildAction.
        /// </summary>
        public AB_BuildAction ap_BuildAction { get; set; }

        /// <summary>
        /// The CopyToOutputDirectory.
        /// </summary>
        public AB_CopyToOutputDirectory ap_CopyToOutputDirectory { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="fullFilePath">Specifies the full path and file name of the AB_ProjectItem</param>
        public AB_ProjectItem(string fullFilePath)
            : base(fullFilePath)
        {
            this.ae_FileContentsChanging += new EventHandler(OnFileContentsChanging);
        }

        /// <summary>
        /// Event handler that is called whenever project item is about to change. Formats various types of project items.
        /// </summary>
        private void OnFileContentsChanging(object sender, EventArgs eventArgs)
        {
            // Format if the file is XML or an XML derived file like *.wsdl.
            if (this.ap_FileContents.StartsWith("<") && !this.ap_FileContents.StartsWith("<%") && !this.ap_FileInfo.Extension.Equals(".xaml", StringComparison.CurrentCultureIgnoreCase) && !ap_FileInfo.Extension.Equals(".resx", StringComparison.CurrentCultureIgnoreCase))
            {
                try
                {
                    XDocument doc = XDocument.Parse(this.ap_FileContents);
                    this.ap_FileContents = doc.ToString();
                }
                catch
                { }
            }
        }
    }
}

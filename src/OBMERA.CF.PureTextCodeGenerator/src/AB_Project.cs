/*
 * Wraps an MSBuild project file as an in-memory XDocument and edits it through LINQ to XML. The
 * constructor parses the file text once and subscribes to the document's Changed event. From then
 * on, every edit made by the add and delete methods is serialized and written back to disk at once
 * through the inherited ap_FileContents setter. Added items go into an ItemGroup labeled
 * OBMERAItems and references into one labeled OBMERAReferences, each created on first use. The
 * read-only properties query the same tree, and am_Build and am_Rebuild pass the on-disk path to
 * MSBuildManager, so a build sees every edit already saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using OBMERA.AcceleratorReference.BP;
using OBMERA.CF.BuildTool;

namespace OBMERA.CF.PureTextCodeGenerator
{
    /// <summary>
    /// Represents a .NET project file (.csproj / .vbproj).
    /// </summary>
    public class AB_Project : AB_File
    {
        /// <summary>
        /// Uses the expanded-name form "{namespace}local" that XName converts from a string.
        /// Project files of this format declare the MSBuild namespace as their default, so a lookup
        /// of "PropertyGroup" without this prefix would match nothing.
        /// </summary>
        private const string _csProjNamespace = "{http://schemas.microsoft.com/developer/msbuild/2003}";
        /// <summary>
        /// Create a C# Project Object to more easily modify it.
        /// </summary>
        private readonly XDocument _projectXML;

        /// <summary>
        /// Gets the GUID of the project.
        /// </summary>
        public string ap_ProjectGUID
        {
            get
            {
                // Searches the ProjectGuid children of every top-level PropertyGroup and keeps the
                // first in document order, ignoring any Condition attributes.
                var projectGUIDElement = (from xItems in _projectXML.Root.Elements(_getElementNameWithNamespace("PropertyGroup"))
                                          from xItem in xItems.Elements(this._getElementNameWithNamespace("ProjectGuid"))
                                          select xItem).FirstOrDefault();

                // A project with no ProjectGuid element leaves projectGUIDElement null, and
                // reading Value then throws NullReferenceException. Upper-casing makes GUIDs from
                // different files compare as equal text.
                return projectGUIDElement.Value.ToUpper();
            }
        }

        /// <summary>
        /// Gets the Platform for the project
        /// </summary>
        public string ap_Platform
        {
            get
            {
                // Only the first Platform element found is used, even when several PropertyGroups
                // set it under different conditions.
                var _Platform = (from xItems in _projectXML.Root.Elements(_getElementNameWithNamespace("PropertyGroup"))
                                 from xItem in xItems.Elements(this._getElementNameWithNamespace("Platform"))
                                 select xItem).FirstOrDefault();

                // Falls back to "AnyCPU" when no Platform element exists at all.
                return _Platform == null ? "AnyCPU" : _Platform.Value;
            }
        }

        /// <summary>
        /// Gets the Reference Assemblies that are part of this project
        /// </summary>
        public List<string> ap_ReferenceAssemblyNames
        {
            get
            {
                // Collects the Include value of every direct child of each top-level ItemGroup,
                // not only Reference elements. Compile, Content and Folder entries are returned
                // too, for example "Models\" or "Program.cs", in document order and with
                // duplicates kept.
                var referenceAssemblyNames = (from xItems in _projectXML.Root.Elements(this._getElementNameWithNamespace("ItemGroup"))
                                              from xItem in xItems.Elements().ToList()
                                              where xItem.Attribute("Include") != null
                                              select xItem.Attribute("Include").Value).ToList();

                return referenceAssemblyNames;
            }
        }

        /// <summary>
        /// Gets the port (if any) that the webproject is running on. (Returns an empty string if none can be found)
        /// </summary>
        public string ap_Port
        {
            get
            {
                try
                {
                    // Walks ProjectExtensions, VisualStudio, FlavorProperties,
                    // WebProjectProperties and DevelopmentServerPort in turn; each step must match
                    // for a value to be found.
                    var port = (from xProjectExtensions in _projectXML.Root.Elements(this._getElementNameWithNamespace("ProjectExtensions"))
                                from xVisualStudio in xProjectExtensions.Elements(this._getElementNameWithNamespace("VisualStudio"))
                                from xFlavorProps in xVisualStudio.Elements(this._getElementNameWithNamespace("FlavorProperties"))
                                from xWebProj in xFlavorProps.Elements(this._getElementNameWithNamespace("WebProjectProperties"))
                                from xPort in xWebProj.Elements(this._getElementNameWithNamespace("DevelopmentServerPort"))
                                select xPort).SingleOrDefault();

                    // If the path is missing, port is null and Value throws
                    // NullReferenceException. If it occurs more than once, SingleOrDefault throws
                    // InvalidOperationException. The catch turns both cases into an empty string.
                    return port.Value;
                }
                catch
                { return string.Empty; }
            }
        }

        /// <summary>
        /// Returns an XML item within the csproj file that holds all the items that were added to the project, creates one if none can be found
        /// </summary>
        /// <returns></returns>
        private XElement _getOBMERAItemsXElement()
        {
            // SingleOrDefault throws if two ItemGroups carry the OBMERAItems label, so the file
            // must hold at most one.
            XElement attachDataFileXElement = _projectXML.Root.Elements(_getElementNameWithNamespace("ItemGroup")).Where(xE => xE.Attribute("Label") != null && xE.Attribute("Label").Value == "OBMERAItems").SingleOrDefault();

            if (attachDataFileXElement == null)
            {
                attachDataFileXElement = new XElement(_getElementNameWithNamespace("ItemGroup"));
                // The Label attribute is set before the group is attached, so the single Changed
                // event raised by Root.Add already saves the labeled group.
                attachDataFileXElement.Add(new XAttribute("Label", "OBMERAItems"));

                _projectXML.Root.Add(attachDataFileXElement);
            }

            return attachDataFileXElement;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="fullProjectPath">The full path of the project.</param>
        public AB_Project(string fullProjectPath)
        {
            // For performance, we are using XDocuments etc to edit the csproj file without writing directly to it.
            this.ap_FileInfo = new FileInfo(fullProjectPath);
            // Reading ap_FileContents loads the file lazily through the base class. TrimStart
            // removes leading whitespace because XML allows nothing before the XML declaration.
            this._projectXML = XDocument.Parse(this.ap_FileContents.TrimStart());
            // XObject Changed events bubble up to the document, so any change anywhere in the tree
            // reserializes the whole file and assigns it. The setter writes to disk and raises the
            // base events only when the text differs from the cached contents.
            this._projectXML.Changed += delegate (object sender, XObjectChangeEventArgs args)
            {
                this.ap_FileContents = this._projectXML.ToString();
            };
        }

        /// <summary>
        /// Returns the Element's name with the namespace in place
        /// </summary>
        /// <param name="elementName"></param>
        /// <returns></returns>
        private string _getElementNameWithNamespace(string elementName)
        {
            return _csProjNamespace + elementName;
        }

        /// <summary>
        /// Adds a specified file to a .NET project.
        /// </summary>
        /// <param name="projectItemName"></param>
        /// <param name="projectItemPath"></param>
        /// <param name="projectItemFolder"></param>
        /// <param name="buildAction"></param>
        /// <param name="projectItemDependentUpon"></param>
        /// <param name="copyToOutputDirectory"></param>
        /// <param name="link"></param>
        public void am_AddProjectItem(string projectItemName, string projectItemPath = null, string projectItemFolder = null, AB_BuildAction buildAction = AB_BuildAction.None, string projectItemDependentUpon = null, AB_CopyToOutputDirectory copyToOutputDirectory = AB_CopyToOutputDirectory.DoNotCopy, bool link = false)
        {
            // Nothing checks for an existing entry with the same Include, so calling this twice
            // for one file adds two entries.
            XElement attachDataFileXElement = _getOBMERAItemsXElement();

            // The item element is fully built while detached and attached once, which causes a
            // single file write per added item.
            var fileItemNode = _getIncludeElement(buildAction, projectItemName, projectItemFolder, projectItemPath, projectItemDependentUpon, copyToOutputDirectory, link);
            attachDataFileXElement.Add(fileItemNode);
        }

        private XElement _getIncludeElement(AB_BuildAction buildAction, string projectItemName, string projectItemFolder = null, string projectItemPath = null, string projectItemDependentUpon = null, AB_CopyToOutputDirectory copyToOutputDirectory = AB_CopyToOutputDirectory.DoNotCopy, bool link = false)
        {
            string projectItemNameWithFolder = String.Empty;

            // With folder "Views" and name "Home.xaml" the project-relative name becomes
            // "Views\Home.xaml"; with no folder it stays "Home.xaml".
            if (String.IsNullOrWhiteSpace(projectItemFolder) == false)
            { projectItemNameWithFolder = string.Format(@"{0}\{1}", projectItemFolder, projectItemName); }
            else
            { projectItemNameWithFolder = projectItemName; }

            XElement buildtypeitem = default(XElement);

            // Chooses the MSBuild item type and the metadata Visual Studio expects for it. Several
            // actions share an item type and differ only in metadata, for example Compile alone
            // versus Compile with SubType Code.
            switch (buildAction)
            {
                case AB_BuildAction.ApplicationDefinition:
                    buildtypeitem = new XElement(_getElementNameWithNamespace("ApplicationDefinition"));

                    buildtypeitem.Add(new XElement(_getElementNameWithNamespace("Generator"), "MSBuild:Compile"));
                    buildtypeitem.Add(new XElement(_getElementNameWithNamespace("SubType"), "Designer"));
                    break;
                case AB_BuildAction.Content:
                    buildtypeitem = new XElement(_getElementNameWithNamespace("Content"));
                    break;
                case AB_BuildAction.Page:
                    buildtypeitem = new XElement(_getElementNameWithNamespace("Page"));

                    buildtypeitem.Add(new XElement(_getElementNameWithNamespace("Generator"), "MSBuild:Compile"));
                    buildtypeitem.Add(new XElement(_getElementNameWithNamespace("SubType"), "Designer"));
                    break;
                case AB_BuildAction.Compile:
                    buildtypeitem = new XElement(_getElementNameWithNamespace("Compile"));
                    break;
                case AB_BuildAction.CodeBehind:
                    buildtypeitem = new XElement(_getElementNameWithNamespace("Compile"));
                    buildtypeitem.Add(new XElement(_getElementNameWithNamespace("SubType"), "Code"));
                    break;
                case AB_BuildAction.None:
                    buildtypeitem = new XElement(_getElementNameWithNamespace("None"));
                    break;
                case AB_BuildAction.Resource:
                    buildtypeitem = new XElement(_getElementNameWithNamespace("Resource"));
                    break;
                case AB_BuildAction.EmbeddedResource:
                    buildtypeitem = new XElement(_getElementNameWithNamespace("EmbeddedResource"));
                    break;
                case AB_BuildAction.RESX:
                    buildtypeitem = new XElement(_getElementNameWithNamespace("EmbeddedResource"));
                    buildtypeitem.Add(new XElement(_getElementNameWithNamespace("Generator"), "PublicResXFileCodeGenerator"));
                    // Every occurrence of "resx" in the name is replaced, so "Strings.resx" gives
                    // the LastGenOutput value "Strings.Designer.cs".
                    buildtypeitem.Add(new XElement(_getElementNameWithNamespace("LastGenOutput"), projectItemName.Replace("resx", "Designer.cs")));
                    break;
                case AB_BuildAction.RESXCodeBehind:
                    buildtypeitem = new XElement(_getElementNameWithNamespace("Compile"));
                    buildtypeitem.Add(new XElement(_getElementNameWithNamespace("AutoGen"), "True"));
                    buildtypeitem.Add(new XElement(_getElementNameWithNamespace("DesignTime"), "True"));
                    // Derives the parent from the item's own name, so "Strings.Designer.cs"
                    // depends upon "Strings.resx". If projectItemDependentUpon is also given, a
                    // second DependentUpon element is added below.
                    buildtypeitem.Add(new XElement(_getElementNameWithNamespace("DependentUpon"), projectItemName.Replace("Designer.cs", "resx")));
                    break;
                case AB_BuildAction.SVCMap:
                    buildtypeitem = new XElement(_getElementNameWithNamespace("None"));
                    buildtypeitem.Add(new XElement(_getElementNameWithNamespace("Generator"), "WCF Proxy Generator"));
                    buildtypeitem.Add(new XElement(_getElementNameWithNamespace("LastGenOutput"), "Reference.cs"));
                    break;
                case AB_BuildAction.ServiceProxy:
                    buildtypeitem = new XElement(_getElementNameWithNamespace("Compile"));
                    buildtypeitem.Add(new XElement(_getElementNameWithNamespace("AutoGen"), "True"));
                    buildtypeitem.Add(new XElement(_getElementNameWithNamespace("DesignTime"), "True"));
                    break;
                default:
                    break;
            }

            // If there is a dependent upon parameter, add it.
            if (String.IsNullOrWhiteSpace(projectItemDependentUpon) == false)
            {
                XElement dependentItem = new XElement(_getElementNameWithNamespace("DependentUpon"), projectItemDependentUpon);
                buildtypeitem.Add(dependentItem);
            }

            switch (copyToOutputDirectory)
            {
                case AB_CopyToOutputDirectory.CopyIfNewer:
                    // The option named CopyIfNewer maps to the MSBuild value "PreserveNewest".
                    buildtypeitem.Add(new XElement(_getElementNameWithNamespace("CopyToOutputDirectory"), "PreserveNewest"));
                    break;
                case AB_CopyToOutputDirectory.CopyAlways:
                    buildtypeitem.Add(new XElement(_getElementNameWithNamespace("CopyToOutputDirectory"), "Always"));
                    break;
                case AB_CopyToOutputDirectory.DoNotCopy:
                    break;
                default:
                    break;
            }

            if (link == true)
            {
                // For a linked file, Include holds the real path relative to the project
                // directory, passed with a trailing backslash. The Link element below holds the
                // folder-qualified name that the project displays.
                projectItemPath = AB_PureTextCodeGenerator.am_GetRelativePath(this.ap_FileInfo.Directory.FullName + @"\", projectItemPath);

                buildtypeitem.Add(new XElement(_getElementNameWithNamespace("Link"), projectItemNameWithFolder));
                buildtypeitem.Add(new XAttribute("Include", projectItemPath));
            }
            else
            {
                // A non-linked item's Include is the folder-qualified name, which MSBuild resolves
                // against the project directory.
                buildtypeitem.Add(new XAttribute("Include", projectItemNameWithFolder));
            }

            return buildtypeitem;
        }


        /// <summary>
        /// Adds a project folder to a project.
        /// </summary>
        /// <param name="folderName">The name of the folder.</param>
        public void am_AddProjectFolder(string folderName)
        {
            XElement attachDataFileXElement = _getOBMERAItemsXElement();

            XElement folderXElement = default(XElement);
            // The two Service References paths map to the WCF metadata item types; every other
            // name becomes an ordinary Folder item.
            if (folderName == "Service References")
            {
                folderXElement = new XElement(_getElementNameWithNamespace("WCFMetadata"));
            }
            else if (folderName == @"Service References\ServiceProxy")
            {
                folderXElement = new XElement(_getElementNameWithNamespace("WCFMetadataStorage"));
            }
            else
            {
                folderXElement = new XElement(_getElementNameWithNamespace("Folder"));
            }

            // Folder includes end with a backslash, so "Models" is stored as "Models\".
            folderXElement.Add(new XAttribute("Include", folderName + @"\"));

            attachDataFileXElement.Add(folderXElement);
        }

        /// <summary>
        /// Adds a project reference to this project.
        /// </summary>
        /// <param name="dll">The name of the reference.</param>
        /// <param name="referenceKind">The kind of reference this is.</param>
        /// <param name="lcoType">The type of DLL.</param>
        /// <exception cref="System.NotImplementedException">If the referenceKind parameter equals a currently unsupported type ReferenceKind a NotImplementedException is thrown.</exception>
        public void am_AddReference(string dll, AB_ReferenceKind referenceKind = AB_ReferenceKind.DLL, AB_CoreDllType lcoType = AB_CoreDllType.None)
        {
            // Get the root.
            XElement attachDataFileXElement = _projectXML.Root.Elements(_getElementNameWithNamespace("ItemGroup")).Where(xE => xE.Attribute("Label") != null && xE.Attribute("Label").Value == "OBMERAReferences").SingleOrDefault();

            // If the "OBMERA Refrences" item group is missing, meaning this is the first time, then make it.
            if (attachDataFileXElement == null)
            {
                // As with OBMERAItems, the group is created once and labeled before it is
                // attached, so it is saved with its label.
                attachDataFileXElement = new XElement(_getElementNameWithNamespace("ItemGroup"));
                attachDataFileXElement.Add(new XAttribute("Label", "OBMERAReferences"));

                _projectXML.Root.Add(attachDataFileXElement);
            }

            XElement backendElement = new XElement(_getElementNameWithNamespace("Reference"));
            switch (referenceKind)
            {
                case AB_ReferenceKind.DLL:
                    // The HintPath is made relative to the project directory, so the reference
                    // still resolves when the solution moves as a whole.
                    var dllPath = AB_PureTextCodeGenerator.am_GetRelativePath(this.ap_FileInfo.DirectoryName + @"\", dll);

                    backendElement.Add(new XElement(_getElementNameWithNamespace("SpecificVersion"), "False"));
                    backendElement.Add(new XElement(_getElementNameWithNamespace("HintPath"), dllPath));

                    var dllWithNameOnly = Path.GetFileName(dll);
                    // For dll "C:\libs\Foo.Bar.dll", the file name "Foo.Bar.dll" with its
                    // extension removed gives the Include "Foo.Bar".
                    dllWithNameOnly = dllWithNameOnly.Replace(Path.GetExtension(dll), string.Empty);

                    backendElement.Add(new XAttribute("Include", dllWithNameOnly));
                    break;
                case AB_ReferenceKind.ExtensionDLL:
                    string fileName = Path.GetFileName(dll);

                    backendElement.Add(new XElement(_getElementNameWithNamespace("SpecificVersion"), "False"));
                    backendElement.Add(new XElement(_getElementNameWithNamespace("HintPath"), AB_RefenceFile.ap_MaintenanceHintPathKey + fileName));
                    // Extension DLLs get a HintPath built from a fixed prefix plus the file name,
                    // and an Include carrying a fixed version, culture and null public key token.
                    backendElement.Add(new XAttribute("Include", fileName.Replace(Path.GetExtension(dll), string.Empty) + ", Version=1.0.0.0, Culture=Neutral, PublicKeyToken=null"));
                    break;
                case AB_ReferenceKind.StrongDLL:
                    if (lcoType != AB_CoreDllType.None)
                    {
                        // Here dll is expected to be an assembly name whose first comma-separated
                        // part is the simple name. For example, "System.Web.Mvc, Version=..."
                        // yields the HintPath prefix plus "System.Web.Mvc.dll".
                        var dllParts = dll.Split(',');
                        // SpecificVersion is False for MVC and External DLLs and True for every
                        // other core type. Silverlight DLLs use their own HintPath prefix.
                        var shouldSpecificVersion = !(lcoType == AB_CoreDllType.MVC || lcoType == AB_CoreDllType.External);
                        backendElement.Add(new XElement(_getElementNameWithNamespace("SpecificVersion"), shouldSpecificVersion ? "True" : "False"));
                        var partialPath = lcoType == AB_CoreDllType.Silverlight ? AB_RefenceFile.ap_SilverlightHintPathKey : AB_RefenceFile.ap_CoreHintPathKey;
                        backendElement.Add(new XElement(_getElementNameWithNamespace("HintPath"), partialPath + dllParts[0] + ".dll"));
                    }

                    // The attribute include is a little different for the Strong DLL.  Because it doesn't need to have the extension.
                    backendElement.Add(new XAttribute("Include", dll));
                    // When lcoType is None, only the Include attribute is written, with no
                    // HintPath or SpecificVersion.
                    break;
                case AB_ReferenceKind.COM:
                    // The throw comes after the OBMERAReferences group may already have been
                    // created and saved, so that empty group stays in the file.
                    throw new NotImplementedException();
                case AB_ReferenceKind.Project:
                    throw new NotImplementedException();
                default:
                    break;
            }

            // Attaching the finished element raises one Changed event, which writes the updated
            // project file.
            attachDataFileXElement.Add(backendElement);
        }

        /// <summary>
        /// Builds the project and provides any warnings.
        /// </summary>
        /// <returns>Warnings if building the project fails. Returns an empty string otherwise.</returns>
        public string am_Build()
        {
            // Settings are assigned to whatever instance GetInstance returns on every call, so
            // each build uses this project's path and the current tools version.
            MSBuildManager msBuildManager = MSBuildManager.GetInstance();

            // Needs AB_GenerationDataHolder.ap_GenerationData to be set beforehand; otherwise this
            // line throws NullReferenceException.
            msBuildManager.ToolsVersion = AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ToolsVersion;
            msBuildManager.Configuration = BuildConfiguration.Debug;
            msBuildManager.FileNameAndDir = this.ap_FileInfo.FullName;


            // A failed build with a blank Error also returns an empty string, the same result as a
            // success.
            if (msBuildManager.Build() == false && String.IsNullOrWhiteSpace(msBuildManager.Error) == false)
            { return msBuildManager.Error + Environment.NewLine; }

            return string.Empty;
        }

        /// <summary>
        /// Rebuilds the project and provides any warnings.
        /// </summary>
        /// <returns>Warnings if rebuilding the project fails. Returns an empty string otherwise.</returns>
        public string am_Rebuild()
        {
            MSBuildManager msBuildManager = MSBuildManager.GetInstance();

            msBuildManager.ToolsVersion = AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ToolsVersion;
            msBuildManager.Configuration = BuildConfiguration.Debug;
            msBuildManager.FileNameAndDir = this.ap_FileInfo.FullName;


            // Behaves like am_Build but calls Rebuild, returning the error text plus a newline
            // only when the rebuild fails and reports an error.
            if (msBuildManager.Rebuild() == false && String.IsNullOrWhiteSpace(msBuildManager.Error) == false)
            { return msBuildManager.Error + Environment.NewLine; }

            return string.Empty;

        }

        /// <summary>
        /// Deletes a project item from the project folder.
        /// </summary>
        /// <param name="itemName"></param>
        public void am_DeleteProjectItem(string itemName)
        {
            // Matches the Include value exactly and case-sensitively across all top-level
            // ItemGroups, so references and folders with that Include are removed too.
            var elementToRemove = (from xItems in _projectXML.Root.Elements(this._getElementNameWithNamespace("ItemGroup"))
                                   from xItem in xItems.Elements().ToList()
                                   where xItem.Attribute("Include") != null && xItem.Attribute("Include").Value == itemName
                                   select xItem).ToList();

            // The matches are copied into a list before removal so that detaching elements does
            // not disturb the query being enumerated. Each Remove raises Changed, so the file is
            // rewritten once per removed element, and no match leaves the file untouched.
            elementToRemove.ForEach(element => element.Remove());
        }
    }
}

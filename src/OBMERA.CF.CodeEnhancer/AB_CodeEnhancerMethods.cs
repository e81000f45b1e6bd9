namespace OBMERA.CF.CodeEnhancer
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using System.Reflection;
    using System.IO;
    using OBMERA.CF.Generator.Core;
    using OBMERA.Core.NORSAVAN.DataController;
    using OBMERA.CF.Generator.Controller;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.CF.Generator.NORSAVAN;

    #endregion

    public static class AB_CodeEnhancerMethods
    {
        #region Class Constants
        /// <summary>
        /// The output path element name
        /// </summary>
        private const string OutputpathElementName = "OutputPath";
        /// <summary>
        /// The MSBUILD namespace
        /// </summary>
        private const string MsbuildNamespace = "http://schemas.microsoft.com/developer/msbuild/2003";
        /// <summary>
        /// The project file extension
        /// </summary>
        private const string ProjectFileExtension = ".csproj";
        /// <summary>
        /// The csharp code file extension
        /// </summary>
        private const string CsharpCodeFileExtension = ".cs";
        /// <summary>
        /// The XAML code file extension
        /// </summary>
        private const string XAMLCodeFileExtension = ".xaml";
        /// <summary>
        /// The MVC code file extension
        /// </summary>
        private const string MVCCodeFileExtension = ".cshtml";
        #endregion
        /// <summary>
        /// Load the connection parameters from a given file path.
        /// </summary>
        /// <param name="pathToConnectionParms">The path to connection parms file.</param>
        /// <param name="defaultConnectionParms">The default connection parms key.</param>
        /// <returns>
        /// The connection parameters, organized by key (if there are several).
        /// </returns>
        /// <exception cref="System.ArgumentNullException">pathToConnectionParms</exception>
        public static Dictionary<string, List<AB_ConnectionParam>> am_LoadConnectionParms(string pathToConnectionParms, out string defaultConnectionParms)
        {
            if (pathToConnectionParms == null)
            {
                throw new ArgumentNullException("pathToConnectionParms");
            }
            IEnumerable<XElement> sqlSettings = XDocument.Load(pathToConnectionParms).Descendants("sqlSettings");
            Dictionary<string, List<AB_ConnectionParam>> connectionSettings = new Dictionary<string, List<AB_ConnectionParam>>();
            IList<XElement> smallsqlSettings = sqlSettings as IList<XElement> ?? sqlSettings.ToList();
            XElement serverSelect = smallsqlSettings.Descendants("serverSelect").SingleOrDefault();
            if (serverSelect == null)
            {
                List<AB_ConnectionParam> connParams = smallsqlSettings.Descendants("add")
                    .Select(add => new AB_ConnectionParam(add.Attribute("key").Value, add.Attribute("value").Value))
                    .ToList();
                connectionSettings.Add("Default", connParams);
                defaultConnectionParms = "Default";
            }
            else
            {
                defaultConnectionParms = serverSelect.Attribute("idref").Value;
                foreach (var server in smallsqlSettings.Descendants("server"))
                {
                    var id = server.Attribute("id").Value;
                    var connParams = server.Descendants("add")
                            .Select(add => new AB_ConnectionParam(add.Attribute("key").Value, add.Attribute("value").Value))
                            .ToList();
                    connectionSettings.Add(id, connParams);
                }
            }
            return connectionSettings;
        }

        /// <summary>
        /// Gets the name of the table name for data maps project.
        /// </summary>
        /// <param name="pathToDataMaps">The path to data maps.</param>
        /// <returns>The table for the DataMaps in the project or null if we are unable to find it.</returns>
        public static string am_GetTableNameForDataMapsProject(string pathToDataMaps)
        {
            string dalProjectDll = am_GetDllPathForProject(pathToDataMaps);
            if (string.IsNullOrEmpty(dalProjectDll))
            {
                return null;
            }
            Assembly assembly;
            try
            {
                assembly = Assembly.LoadFrom(dalProjectDll);
            }
            catch (Exception e)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog("AB_CodeEnhancerMethods.am_GetTableNameForDataMapsProject", AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, e.Message.ToString());
                return null;
            }

            Type dataMapsType =
                assembly.GetTypes()
                    .FirstOrDefault(x => x.IsSubclassOf(typeof(AB_DataMaps)));
            if (dataMapsType == null)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog("AB_CodeEnhancerMethods.am_GetTableNameForDataMapsProject", AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, "Unable to determine DataMaps Class for: " + pathToDataMaps);
            }

            AB_DataMaps dataMaps = null;
            try
            {
                if (dataMapsType != null)
                {
                    dataMaps = Activator.CreateInstance(dataMapsType) as AB_DataMaps;
                }
            }
            catch (Exception e)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog("AB_CodeEnhancerMethods.am_GetTableNameForDataMapsProject", AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, e.Message.ToString());
            }
            if (ReferenceEquals(dataMaps, null))
            {
                return null;
            }
            return string.IsNullOrEmpty(dataMaps.ap_AliasedTable) ? dataMaps.ap_PrimaryTable : dataMaps.ap_AliasedTable;
        }

        /// <summary>
        /// Gets the folder where the DAL Assembly dll should live by reading the projects .csproj.
        /// </summary>
        /// <param name="projectPath">The project path of the DAL project.</param>
        /// <returns>
        /// The DAL assembly dll containing path or null if not found.
        /// </returns>
        public static string am_GetDllPathForProject(string projectPath)
        {
            XNamespace msbuild = MsbuildNamespace;

            XElement outputPathElement = XDocument.Load(projectPath).Descendants(msbuild + OutputpathElementName).FirstOrDefault();
            if (outputPathElement == null)
            {
                return null;
            }

            string outputPath = outputPathElement.Value;
            string assemblyName = Path.ChangeExtension(Path.GetFileName(projectPath), "dll");
            return Path.Combine(Path.GetFullPath(Path.Combine(Path.GetDirectoryName(projectPath), outputPath)), assemblyName);
        }

        /// <summary>
        /// Gets the DAL project for module.
        /// </summary>
        /// <param name="moduleFolderPath">The module folder path.</param>
        /// <param name="starAllModuleEntity">The star all module entity.</param>
        /// <returns>The path to the DAL project or null if not found</returns>
        public static string am_GetDALProjectForModule(string moduleFolderPath, AB_GenerationDataEntity starAllModuleEntity)
        {
            return Directory.GetFiles(moduleFolderPath, starAllModuleEntity.DALProjectName + ProjectFileExtension, SearchOption.AllDirectories).FirstOrDefault();
        }

        /// <summary>
        /// Gets the entity project for module.
        /// </summary>
        /// <param name="moduleFolderPath">The module folder path.</param>
        /// <param name="starAllModuleEntity">The star all module entity.</param>
        /// <returns>The path to the entity project or null if not found</returns>
        public static string am_GetEntityProjectForModule(string moduleFolderPath, AB_GenerationDataEntity starAllModuleEntity)
        {
            return Directory.GetFiles(moduleFolderPath, starAllModuleEntity.EntityProjectName + ProjectFileExtension, SearchOption.AllDirectories).FirstOrDefault();
        }

        /// <summary>
        /// Gets the entity file for module.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="generationStandards">The generation standards.</param>
        /// <returns>The path to file or null if not found</returns>
        public static string am_GetEntityFileForModule(AB_GeneratedModuleEntity module, AB_GenerationStandards generationStandards)
        {
            if (string.IsNullOrEmpty(module.ModuleFolderPath))
            {
                return null;
            }

            AB_GenerationDataEntity tEntityGEN = new AB_GenerationDataEntity(module.ModuleName, generationStandards);
            return
                Directory.GetFiles(module.ModuleFolderPath + "/" + tEntityGEN.EntityProjectName, tEntityGEN.EntityItemClassName + CsharpCodeFileExtension, SearchOption.TopDirectoryOnly)
                    .FirstOrDefault();
        }

        /// <summary>
        /// Gets the data maps file for module.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="generationStandards">The generation standards.</param>
        /// <returns>The path to file or null if not found</returns>
        public static string am_GetDataMapsFileForModule(AB_GeneratedModuleEntity module, AB_GenerationStandards generationStandards)
        {
            if (string.IsNullOrEmpty(module.ModuleFolderPath))
            {
                return null;
            }

            AB_GenerationDataEntity dmGEN = new AB_GenerationDataEntity(module.ModuleName, generationStandards);
            return
                Directory.GetFiles(module.ModuleFolderPath + "/" + dmGEN.DataMapsProjectName, dmGEN.DataMapsItemClassName + CsharpCodeFileExtension, SearchOption.TopDirectoryOnly)
                    .FirstOrDefault();
        }

        /// <summary>
        /// Gets the detail xaml file for module.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="generationStandards">The generation standards.</param>
        /// <returns>
        /// The path to file or null if not found
        /// </returns>
        public static string am_GetDetailXAMLFileForModule(AB_GeneratedModuleEntity module, AB_GenerationStandards generationStandards)
        {
            if (string.IsNullOrEmpty(module.ModuleFolderPath))
            {
                return null;
            }

            AB_GenerationDataEntity fbGEN = new AB_GenerationDataEntity(module.ModuleName, generationStandards);
            return
                Directory.GetFiles(module.ModuleFolderPath + "/" + fbGEN.WPFModuleProjectName, fbGEN.WPFDetailItemName + XAMLCodeFileExtension, SearchOption.TopDirectoryOnly)
                    .FirstOrDefault();
        }

        /// <summary>
        /// Gets the exp bar xaml file for module.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="generationStandards">The generation standards.</param>
        /// <returns>
        /// The path to file or null if not found
        /// </returns>
        public static string am_GetExpBarXAMLFileForModule(AB_GeneratedModuleEntity module, AB_GenerationStandards generationStandards)
        {
            if (string.IsNullOrEmpty(module.ModuleFolderPath))
            {
                return null;
            }

            AB_GenerationDataEntity fbGEN = new AB_GenerationDataEntity(module.ModuleName, generationStandards);
            return
                Directory.GetFiles(module.ModuleFolderPath + "/" + fbGEN.WPFModuleProjectName, fbGEN.WPFExplorerBarItemName + XAMLCodeFileExtension, SearchOption.TopDirectoryOnly)
                    .FirstOrDefault();
        }

        /// <summary>
        /// Gets the drop down file for module.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="generationStandards">The generation standards.</param>
        /// <returns>The path to file or null if not found</returns>
        public static string am_GetDropDownFileForModule(AB_GeneratedModuleEntity module, AB_GenerationStandards generationStandards)
        {
            if (string.IsNullOrEmpty(module.ModuleFolderPath))
            {
                return null;
            }

            AB_GenerationDataEntity fbGEN = new AB_GenerationDataEntity(module.ModuleName, generationStandards);
            return
                Directory.GetFiles(module.ModuleFolderPath + "/" + fbGEN.WPFModuleProjectName, fbGEN.WPFDropDownItemName + ".xaml.cs", SearchOption.TopDirectoryOnly)
                    .FirstOrDefault();
        }

        /// <summary>
        /// Gets the MVC directory.
        /// </summary>
        /// <param name="solutionRootFolder">The solution root folder.</param>
        /// <param name="systemName">Name of the system.</param>
        /// <param name="generationStandards">The generation standards.</param>
        /// <returns></returns>
        public static string am_GetMVCDirectory(string solutionRootFolder, string systemName, AB_GenerationStandards generationStandards)
        {
            AB_GenerationData tMVCGEN = new AB_GenerationData(generationStandards) { SolutionSystemName = systemName };
            return string.Format("{0}\\{1}\\{2}", solutionRootFolder, tMVCGEN.SystemRootFolder, tMVCGEN.MVCProjectSystemName);
        }

        /// <summary>
        /// Gets the MVC drop down file for module.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="solutionRootFolder">The solution root folder.</param>
        /// <param name="systemName">Name of the system.</param>
        /// <param name="generationStandards">The generation standards.</param>
        /// <returns>The path to file or null if not found</returns>
        public static string am_GetMVCDropDownFileForModule(AB_GeneratedModuleEntity module, string solutionRootFolder, string systemName, AB_GenerationStandards generationStandards)
        {
            string mvcProjectDirectory = am_GetMVCDirectory(solutionRootFolder, systemName, generationStandards);
            AB_GenerationDataEntity moduleGenData = new AB_GenerationDataEntity(module.ModuleName.Replace(" ", string.Empty), generationStandards);
            return string.Format("{0}\\{1}\\{2}{3}", mvcProjectDirectory, string.Format("Views\\{0}", moduleGenData.AssemblyName),
                            moduleGenData.MVCDropDownItemName, MVCCodeFileExtension);
        }

        /// <summary>
        /// Gets the MVC detailer file for module.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="solutionRootFolder">The solution root folder.</param>
        /// <param name="systemName">Name of the system.</param>
        /// <param name="generationStandards">The generation standards.</param>
        /// <returns>The path to file or null if not found</returns>
        public static string am_GetMVCDetailerFileForModule(AB_GeneratedModuleEntity module, string solutionRootFolder, string systemName, AB_GenerationStandards generationStandards)
        {
            string mvcProjectDirectory = am_GetMVCDirectory(solutionRootFolder, systemName, generationStandards);
            AB_GenerationDataEntity moduleGenData = new AB_GenerationDataEntity(module.ModuleName.Replace(" ", string.Empty), generationStandards);
            return string.Format("{0}\\{1}\\{2}{3}", mvcProjectDirectory, string.Format("Views\\{0}", moduleGenData.AssemblyName),
                            moduleGenData.MVCDetailItemName, MVCCodeFileExtension);
        }

        /// <summary>
        /// Gets the MVC exp bar file for module.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="solutionRootFolder">The solution root folder.</param>
        /// <param name="systemName">Name of the system.</param>
        /// <param name="generationStandards">The generation standards.</param>
        /// <returns>The path to file or null if not found</returns>
        public static string am_GetMVCExpBarFileForModule(AB_GeneratedModuleEntity module, string solutionRootFolder, string systemName, AB_GenerationStandards generationStandards)
        {
            string mvcProjectDirectory = am_GetMVCDirectory(solutionRootFolder, systemName, generationStandards);
            AB_GenerationDataEntity moduleGenData = new AB_GenerationDataEntity(module.ModuleName.Replace(" ", string.Empty), generationStandards);
            return string.Format("{0}\\{1}\\{2}{3}", mvcProjectDirectory, string.Format("Views\\{0}", moduleGenData.AssemblyName),
                            moduleGenData.MVCExplorerBarItemName, MVCCodeFileExtension);
        }

        /// <summary>
        /// Gets the data map projects for modules directory.
        /// </summary>
        /// <param name="moduleDirectory">The module directory.</param>
        /// <param name="starAllModuleEntity">The star all module entity.</param>
        /// <returns>A List of paths to Data Maps project csprojs</returns>
        public static List<string> am_GetDataMapProjectsForModulesDirectory(string moduleDirectory, AB_GenerationDataEntity starAllModuleEntity)
        {
            return
                Directory.GetFiles(moduleDirectory,
                    starAllModuleEntity.DataMapsProjectName + ProjectFileExtension,
                    SearchOption.AllDirectories).ToList();
        }

        /// <summary>
        /// Determines whether is entity field found in database.
        /// </summary>
        /// <param name="entityField">The entity field.</param>
        /// <param name="databaseFields">The database fields.</param>
        /// <returns>
        /// True if the view field in the entityField is found in the databaseFields
        /// </returns>
        public static bool am_IsEntityFieldFoundInDb(AB_GenerationViewColumnEntity entityField, IEnumerable<AB_GenerationViewColumnEntity> databaseFields)
        {
            return databaseFields.Any(x => x.ViewField == entityField.ViewField);
        }

        /// <summary>
        /// Gets the dot net property type from property type.
        /// </summary>
        /// <param name="propertyType">Type of the property.</param>
        /// <returns>The C# type of the given property type</returns>
        public static string am_GetDotNetPropertyTypeFromPropertyType(AB_PropertyTypes propertyType)
        {
            switch (propertyType)
            {
                case AB_PropertyTypes.ptBoolean:
                    return "bool?";
                case AB_PropertyTypes.ptDate:
                    return "DateTime?";
                case AB_PropertyTypes.ptTime:
                    return "TimeSpan?";
                case AB_PropertyTypes.ptDecimal:
                    return "decimal?";
                case AB_PropertyTypes.ptInteger:
                    return "int?";
                default:
                    return "string";
            }
        }
    }
}

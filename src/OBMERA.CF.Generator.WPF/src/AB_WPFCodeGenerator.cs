/*
 * Generates one WPF module project per checked module, adds it to that module's application
 * solution, and can later patch the generated views so they embed the drop-downs of related
 * modules. am_EnrollSteps lists the progress steps. am_ProcessSolutions then opens or creates each
 * application solution and makes sure the two system WPF projects are in it. It generates each
 * module's project from T4 templates and finally rebuilds the system projects.
 * am_AutoLinkDropDowns is a separate pass that reopens solutions and rewrites detail and
 * explorer-bar XAML as text. Build output from both passes is appended to one shared progress-info
 * object, while the system-project fields set per solution are read by am_ProcessModule and the
 * final rebuild.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using OBMERA.CF.Generator.Core;
using OBMERA.CF.PureTextCodeGenerator;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;
using System.Xml.Linq;
using Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates;
using System.Collections.ObjectModel;

namespace OBMERA.CF.Generator.WPF {
   public class AB_WPFCodeGenerator {
      /// <summary>
      /// Value passed as the progress argument to ReportProgress. It goes up once per module in the
      /// solution pass and once at the end of am_AutoLinkDropDowns, and this class never resets it,
      /// so a reused instance carries on counting from its previous value.
      /// </summary>
      public int ap_ProgressBarCount { get; set; }
      #region public methods

      /// <summary>
      /// Adds a "WPF" step with value 1 for each checked module whose WPF project does not yet
      /// exist. Modules are grouped by distinct application solution name, using the same filter
      /// that am_ProcessSolution later iterates. It only fills the collection and touches no files.
      /// </summary>
      public void am_EnrollSteps(AB_GenerationData generationData, ObservableCollection<AB_GenerationStepsEntity> generationStepsCollection) {
         // Create steps collection for root and module
         foreach (var solutioName in generationData.GenerationDataCollection.Where(solnm => solnm.Type == "Module" && solnm.IsChecked == true).Select(solnm => solnm.ApplicationSolutionName).Distinct().ToList()) {
            // The inner query matches modules on SolutionName against this outer name.
            string name = solutioName;
            // Reading WPFProjectExists.Value requires the nullable flag to hold a value for every
            // checked module, otherwise the query throws.
            foreach (var entity in generationData.GenerationDataCollection.Where(entity => entity.SolutionName == name && entity.Type == "Module" && entity.IsChecked == true && !entity.WPFProjectExists.Value)) {
               generationStepsCollection.Add(new AB_GenerationStepsEntity("WPF", "Generating WPF Project for " + entity.Name, 1));
            }
         }
      }
      // clean and build the .sln solution
      public void am_ProcessSolutions(AB_GenerationData generationData, BackgroundWorker backgroundWorker) {
         // The worker is kept in a field so am_ProcessSolution can report progress and check
         // cancellation without it being passed down.
         _backgroundWorker = backgroundWorker;
         // Later methods read the generation data through this static holder rather than the
         // parameter, so it must be published before any solution is processed.
         AB_GenerationDataHolder.ap_GenerationData = generationData;
         _generator = new AB_PureTextCodeGenerator();
         // Distinct application solution names of checked modules. For example, checked modules in
         // solutions A, A and B give [A, B], so A is opened and processed only once.
         var solutions = AB_GenerationDataHolder.ap_GenerationData.GenerationDataCollection.Where(solnm => solnm.Type == "Module" && solnm.IsChecked == true).Select(solnm => solnm.ApplicationSolutionName).Distinct().ToList();
         foreach (var solutioName in solutions) {
            am_ProcessSolution(solutioName);
            // Returning here on cancellation also skips the rebuild of the system projects below.
            if (_backgroundWorker.CancellationPending)
               return;
         }

         //Build
         if (solutions.Any()) {
            // Runs only if at least one solution was processed. The two project fields then hold
            // the objects created for the last solution, and the WPF system project has gathered a
            // reference to each generated module DLL. Rebuild output text is appended to the error
            // description.
            _stepProgressInfo.ap_ErrorDescription += _systemWPFProject.am_Rebuild();
            _stepProgressInfo.ap_ErrorDescription += _systemWPFCoreProject.am_Rebuild();
         }
      }
      #endregion

      #region private methods
      // load/create the solution first; then process all the modules inside it 
      private void am_ProcessSolution(string solutionName) {
         // Application solutions live in an "Applications" folder under SystemGenerationPath.
         string solutionPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath, "Applications");
         string slnFileName = solutionName + ".sln";
         // An existing .sln file is opened; otherwise a new solution file is created at the same
         // path.
         AB_Solution newSolution = !File.Exists(Path.Combine(solutionPath, slnFileName)) ? _generator.am_CreateSolution(solutionPath, slnFileName) : _generator.am_OpenSolution(solutionPath, slnFileName);

         // add the System project carrier into solution
         _systemWPFProject = new AB_Project(Path.Combine(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemRootPath, AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemName), AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemName + ".csproj"));
         _systemWPFCoreProject = new AB_Project(Path.Combine(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemRootPath, AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemCoreName), AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemCoreName + ".csproj"));
         // Projects are looked up by name, so each system project is added to a solution with
         // "System" as the second argument only when it is not already there.
         if (!newSolution.ap_Projects.ContainsKey(AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemName))
            newSolution.am_AddProject(_systemWPFProject, "System");

         if (!newSolution.ap_Projects.ContainsKey(AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemCoreName))
            newSolution.am_AddProject(_systemWPFCoreProject, "System");

         // process all the application modules
         foreach (var entity in AB_GenerationDataHolder.ap_GenerationData.GenerationDataCollection.Where(entity => entity.SolutionName == solutionName && entity.Type == "Module" && entity.IsChecked == true && !entity.WPFProjectExists.Value)) {
            // Progress is reported after every module, including modules that am_ProcessModule
            // skips because their project is already in the solution.
            am_ProcessModule(newSolution, entity);
            _backgroundWorker.ReportProgress(++ap_ProgressBarCount, _stepProgressInfo);
            // Returning here ends only this solution; am_ProcessSolutions checks the same flag
            // right after and stops as well.
            if (_backgroundWorker.CancellationPending)
               return;
         }
      }

      // process the individual module type (wpf/viewmodel)
      private void am_ProcessModule(AB_Solution solution, AB_GenerationDataEntity generationDataEntity) {
         // if the project is present, we can avoid recreating it
         if (solution.ap_Projects.ContainsKey(generationDataEntity.WPFModuleProjectName))
            return;
         // create the project first
         string projectFullPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ModulesSolutionFolderNameStd, generationDataEntity.AssemblyName, generationDataEntity.WPFModuleProjectName) + "\\";
         // The project folder is SystemGenerationPath\<modules
         // folder>\<AssemblyName>\<WPFModuleProjectName>\. OutputPath is the relative path, worked
         // out by am_GetRelativePath, from that folder to SystemBuildPath, where the DLL
         // references below point.
         string outputFolderRelativePath = AB_PureTextCodeGenerator.am_GetRelativePath(projectFullPath, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath);
         // A fresh upper-case GUID is created on each call, so every generated project gets its
         // own ProjectGuid.
         Dictionary<string, PropertyData> projectParameters = new Dictionary<string, PropertyData>{
            {"ProjectGuid", new PropertyData(Guid.NewGuid().ToString().ToUpper(), typeof(string)) },
            {"Namespace", new PropertyData(generationDataEntity.WPFModuleProjectName, typeof(string))},
            {"OutputPath", new PropertyData(outputFolderRelativePath, typeof(string))},
         };
         // The returned project receives all the items, references and folders below, and is built
         // at the end of this method.
         var moduleProject = _generator.am_CreateProject(solution, AB_ProjectType.CSharpNet, projectParameters, null, projectFullPath, generationDataEntity.WPFModuleProjectName, generationDataEntity.AssemblyName);

         // Add the resource file
         _generator.am_CreateProjectItem(moduleProject, "Resources.resx", "VS.RESXResources.t4", projectParameters, "Properties", AB_BuildAction.Embedded);

         // The Resources.resx item above used the project parameters; the designer file gets its
         // own set naming a Resources class in the module's namespace.
         projectParameters = new Dictionary<string, PropertyData> {
            {"TargetNamespace", new PropertyData(generationDataEntity.WPFModuleProjectName, typeof(string))},
            {"TargetClassName", new PropertyData("Resources", typeof(string))},
         };
         _generator.am_CreateProjectItem(moduleProject, "Resources.Designer.cs", "VS.RESXResourcesDesigner.t4", projectParameters, "Properties", AB_BuildAction.CompiledDesigner);

         // Determine framework assemblies
         moduleProject.am_AddReference("OBMERA.Core.NORSAVAN.Base, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, AB_CoreDllType.Core);
         // Framework assemblies are referenced by strong name with the $(OBMERAVersion) MSBuild
         // property in the version, which MSBuild expands at build time.
         moduleProject.am_AddReference("OBMERA.Core.NORSAVAN.DataController, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, AB_CoreDllType.Core);
         moduleProject.am_AddReference("OBMERA.Core.NORSAVAN.ViewModel, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, AB_CoreDllType.Core);
         moduleProject.am_AddReference("OBMERA.Core.WPF.Base, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, AB_CoreDllType.Core);
         moduleProject.am_AddReference("OBMERA.Core.NORSAVAN.FrameworkEntity, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, AB_CoreDllType.Core);

         // Add references to Shared Assembly declared and exposed to MVVM , and the wpf core 
         moduleProject.am_AddReference(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName + ".dll"));
         // File references to DLLs in SystemBuildPath for the shared resources, the WPF core, and
         // this module's entity and view model projects. These DLLs must already exist there when
         // the module project is built at the end of this method.
         moduleProject.am_AddReference(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemCoreName + ".dll"));
         moduleProject.am_AddReference(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, generationDataEntity.EntityProjectName + ".dll"));
         moduleProject.am_AddReference(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, generationDataEntity.ViewModelProjectName + ".dll"));
         if (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateForReNew) {
            // When GenerateForReNew is set, an extra core assembly and the Windows Forms interop
            // assemblies are referenced.
            moduleProject.am_AddReference("OBMERA.Core.WPF.Drabevik, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, AB_CoreDllType.Core);
            moduleProject.am_AddReference("WindowsFormsIntegration", AB_ReferenceKind.Assembly);
            moduleProject.am_AddReference("System.Windows.Forms", AB_ReferenceKind.Assembly);
         }
         if (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.TabControlType == AB_TabControlTypes.Dragablz) {
            // The Dragablz assembly is referenced only when the tab control type selects it.
            moduleProject.am_AddReference("Dragablz", AB_ReferenceKind.Assembly, AB_CoreDllType.Dragablz);
         }

         // Add module resources
         moduleProject.am_AddProjectFolder("Resources");

         // parse the field information for the views
         string detailFields = string.Empty;
         // Each FieldInformation element overwrites the last one, so only the XML of the final one
         // is used. The value stays empty when the module XML has no such element.
         foreach (var fieldInformation in generationDataEntity.XMLElement.Descendants("FieldInformation")) {
            detailFields = fieldInformation.ToString();
         }

         //Create the ResourceDictionary
         projectParameters = new Dictionary<string, PropertyData>{
            {"TargetNamespace", new PropertyData(generationDataEntity.WPFModuleProjectName, typeof(string))},
            {"DetailFields", new PropertyData(detailFields, typeof(string))},
         };
         // For example, AssemblyName "Order" gives OrderResourceDictionary.xaml in the Resources
         // folder. The later views receive this name as ModuleSharedResourceItemName.
         string moduleDictionaryName = generationDataEntity.AssemblyName + "ResourceDictionary";
         _generator.am_CreateProjectItem(moduleProject, moduleDictionaryName + ".xaml", "WPF.Module.ResourceDictionary.xaml.t4", projectParameters, "Resources", AB_BuildAction.Page);

         // Tab control for the details view only
         string TabControlTypeString = AB_TabControlTypeHelper.am_GetClassType(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.TabControlType);
         // The tab control and tab item type strings are resolved once here and passed only to the
         // detail XAML template.
         string TabItemTypeString = AB_TabControlTypeHelper.am_GetTabItemType(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.TabControlType);

         // Create the Detail View XAML and Code Behind
         projectParameters.Clear();
         projectParameters.Add("TargetNamespace", new PropertyData(generationDataEntity.WPFModuleProjectName, typeof(string)));
         projectParameters.Add("TargetClassName", new PropertyData(generationDataEntity.WPFDetailItemName, typeof(string)));
         projectParameters.Add("DetailFields", new PropertyData(detailFields, typeof(string)));
         projectParameters.Add("EntityNamespace", new PropertyData(generationDataEntity.EntityProjectName, typeof(string)));
         projectParameters.Add("EntityClassName", new PropertyData(generationDataEntity.EntityItemClassName, typeof(string)));
         projectParameters.Add("SystemSharedResourceNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName, typeof(string)));
         projectParameters.Add("BPNamespace", new PropertyData(generationDataEntity.BPProjectName, typeof(string)));
         projectParameters.Add("VisualStateManagerClassName", new PropertyData(generationDataEntity.VSMItemClassName, typeof(string)));
         projectParameters.Add("ModuleSharedResourceItemName", new PropertyData(moduleDictionaryName, typeof(string)));

         // The module's own GenerateForReNew flag, not the standards flag used for references, is
         // passed as the text "True" or "False".
         projectParameters.Add("GenerateForReNew", new PropertyData(generationDataEntity.GenerateForReNew.ToString(), typeof(string)));
         projectParameters.Add("ViewModelNamespace", new PropertyData(generationDataEntity.ViewModelProjectName, typeof(string)));
         projectParameters.Add("ViewModelClassName", new PropertyData(generationDataEntity.ViewModelItemName, typeof(string)));
         projectParameters.Add("TabControlType", new PropertyData(TabControlTypeString, typeof(string)));
         projectParameters.Add("TabItemType", new PropertyData(TabItemTypeString, typeof(string)));

         // The view is added as a Page. The code-behind below passes this XAML name as its last
         // argument so the two files are paired.
         _generator.am_CreateProjectItem(moduleProject, generationDataEntity.AssemblyName + "Detail.xaml",
            "WPF.Module.Detail.xaml.t4", projectParameters, "", AB_BuildAction.Page);

         // Detail View
         projectParameters.Clear();
         // Each AdditionalModuleInformation element is scanned in turn. The break leaves only the
         // attribute loop, so across several such elements the last one carrying DetailName wins,
         // and the name stays empty if none has it.
         string detailName = string.Empty;
         foreach (var addModuleInfo in generationDataEntity.XMLElement.Descendants("AdditionalModuleInformation")) {
            foreach (var attribute in addModuleInfo.Attributes()) {
               if (attribute.Name == "DetailName") {
                  detailName = attribute.Value;
                  break;
               }
            }
         }
         projectParameters.Add("TargetNamespace", new PropertyData(generationDataEntity.WPFModuleProjectName, typeof(string)));
         projectParameters.Add("TargetClassName", new PropertyData(generationDataEntity.WPFDetailItemName, typeof(string)));
         projectParameters.Add("EntityNamespace", new PropertyData(generationDataEntity.EntityProjectName, typeof(string)));
         projectParameters.Add("EntityClassName", new PropertyData(generationDataEntity.EntityItemClassName, typeof(string)));
         projectParameters.Add("ViewModelNamespace", new PropertyData(generationDataEntity.ViewModelProjectName, typeof(string)));
         projectParameters.Add("ViewModelClassName", new PropertyData(generationDataEntity.ViewModelItemName, typeof(string)));
         projectParameters.Add("BPNamespace", new PropertyData(generationDataEntity.BPProjectName, typeof(string)));
         projectParameters.Add("BPClassName", new PropertyData(generationDataEntity.BPItemClassName, typeof(string)));
         projectParameters.Add("DetailName", new PropertyData(detailName, typeof(string)));
         projectParameters.Add("VisualStateManagerClassName", new PropertyData(generationDataEntity.VSMItemClassName, typeof(string)));
         projectParameters.Add("GenerateForReNew", new PropertyData(generationDataEntity.GenerateForReNew.ToString(), typeof(string)));
         _generator.am_CreateProjectItem(moduleProject, generationDataEntity.AssemblyName + "Detail.xaml.cs",
            "WPF.Module.Detail.t4", projectParameters, "", AB_BuildAction.Compiled, AB_CopyToOutputDirectory.DoNotCopy, generationDataEntity.AssemblyName + "Detail.xaml");

         // DropDown View
         if (generationDataEntity.GenerateDropDown.Value) {
            string dropDownDisplayMemberUC = string.Empty;

            // With no label, the display member is upper-cased, for example "Name" becomes "NAME".
            if (string.IsNullOrEmpty(generationDataEntity.DropDownLabel)) {
               dropDownDisplayMemberUC = generationDataEntity.DropDownDisplayMember.ToUpper();
            }
            else {
               // With a label, its cleaned upper-cased form becomes the key of a new description
               // resource. That resource is written into the shared resources project, which is
               // then rebuilt so the key exists before the generated drop-down refers to it.
               dropDownDisplayMemberUC =
                  AB_GenerationHelperMethods.RemoveIllegalCharacters(generationDataEntity.DropDownLabel).ToUpper();

               // Both paths point into the Properties folder of the shared resources project under
               // SystemRootPath.
               string filepath1 = AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemRootPath + "\\" +
                        AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName + "\\Properties\\DescriptionResource.resx";
               string filepath2 = AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemRootPath + "\\" +
                        AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName + "\\Properties\\DescriptionResource.Designer.cs";

               // The designer text is read and the resx is loaded first. The helper returns the
               // updated designer text and works on the loaded XML, and both files are then
               // written back.
               string myString = File.ReadAllText(filepath2);
               XElement root = XElement.Load(filepath1);
               myString = AB_GenerationHelperMethods.AddLanguageResourceToResx(dropDownDisplayMemberUC, generationDataEntity.DropDownLabel, myString, root);
               File.WriteAllText(filepath2, myString);
               root.Save(filepath1);

               // The shared resources project must be part of this solution for this lookup to
               // find it.
               var projectSharedBase = solution.ap_Projects[AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName];
               _stepProgressInfo.ap_ErrorDescription += projectSharedBase.am_Build();
            }

            projectParameters.Clear();
            projectParameters.Add("ViewModelNamespace", new PropertyData(generationDataEntity.ViewModelProjectName, typeof(string)));
            projectParameters.Add("ViewModelClassName", new PropertyData(generationDataEntity.ViewModelItemName, typeof(string)));
            projectParameters.Add("TargetNamespace", new PropertyData(generationDataEntity.WPFModuleProjectName, typeof(string)));
            projectParameters.Add("TargetClassName", new PropertyData(generationDataEntity.WPFDropDownItemName, typeof(string)));
            projectParameters.Add("SystemSharedResourceNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName, typeof(string)));
            projectParameters.Add("ModuleSharedResourceItemName", new PropertyData(moduleDictionaryName, typeof(string)));
            projectParameters.Add("EntityNamespace", new PropertyData(generationDataEntity.EntityProjectName, typeof(string)));
            projectParameters.Add("EntityClassName", new PropertyData(generationDataEntity.EntityItemClassName, typeof(string)));
            // The XAML template receives the upper-cased key computed above; the code-behind
            // template gets the raw display member instead.
            projectParameters.Add("DropDownDisplayMemberUC", new PropertyData(dropDownDisplayMemberUC, typeof(string)));

            _generator.am_CreateProjectItem(moduleProject, generationDataEntity.WPFDropDownItemName + ".xaml", "WPF.Module.DropDown.xaml.t4",
               projectParameters, "", AB_BuildAction.Page);
            
            projectParameters.Clear();
            projectParameters.Add("TargetNamespace", new PropertyData(generationDataEntity.WPFModuleProjectName, typeof(string)));
            projectParameters.Add("TargetClassName", new PropertyData(generationDataEntity.WPFDropDownItemName, typeof(string)));
            projectParameters.Add("EntityNamespace", new PropertyData(generationDataEntity.EntityProjectName, typeof(string)));
            projectParameters.Add("EntityClassName", new PropertyData(generationDataEntity.EntityItemClassName, typeof(string)));
            projectParameters.Add("DataMapsNamespace", new PropertyData(generationDataEntity.DataMapsProjectName, typeof(string)));
            projectParameters.Add("DataMapsClassName", new PropertyData(generationDataEntity.DataMapsItemClassName, typeof(string)));
            projectParameters.Add("BPNamespace", new PropertyData(generationDataEntity.BPProjectName, typeof(string)));
            projectParameters.Add("BPClassName", new PropertyData(generationDataEntity.BPItemClassName, typeof(string)));
            projectParameters.Add("DetailClassName", new PropertyData(generationDataEntity.WPFDetailItemName, typeof(string)));
            projectParameters.Add("DropDownViewName", new PropertyData(generationDataEntity.DropDownViewName, typeof(string)));
            projectParameters.Add("DropDownDisplayMember", new PropertyData(generationDataEntity.DropDownDisplayMember, typeof(string)));
            projectParameters.Add("DetailFields", new PropertyData(detailFields, typeof(string)));
            projectParameters.Add("DropDownSBREFID", new PropertyData(generationDataEntity.DropDownSBREFID, typeof(string)));
            projectParameters.Add("ViewModelNamespace", new PropertyData(generationDataEntity.ViewModelProjectName, typeof(string)));
            projectParameters.Add("ViewModelClassName", new PropertyData(generationDataEntity.ViewModelItemName, typeof(string)));

            // The code-behind is paired with the drop-down XAML, just as the detail view is paired
            // with its code-behind.
            _generator.am_CreateProjectItem(moduleProject, generationDataEntity.WPFDropDownItemName + ".xaml.cs",
               "WPF.Module.DropDown.t4", projectParameters, "", AB_BuildAction.Compiled, AB_CopyToOutputDirectory.DoNotCopy, generationDataEntity.WPFDropDownItemName + ".xaml");
         }

         // Explorer Bar and Content View(s)
         foreach (var explorerBarRecord in generationDataEntity.XMLElement.Descendants("ModuleExplorerRecord")) {
            // Each attribute stays empty when the record does not carry it.
            string FWMECMID = string.Empty, FWMEBCM = string.Empty, FWMECWCM = string.Empty,
               FWMECM = string.Empty, FWMEDS = string.Empty;
            foreach (var attribute in explorerBarRecord.Attributes()) {
               if (attribute.Name == "FWMECMID") FWMECMID = attribute.Value;
               else if (attribute.Name == "FWMEBCM") FWMEBCM = attribute.Value;
               else if (attribute.Name == "FWMECWCM") FWMECWCM = attribute.Value;
               else if (attribute.Name == "FWMECM") FWMECM = attribute.Value;
               else if (attribute.Name == "FWMEDS") FWMEDS = attribute.Value;
            }

            // In DALTAVO mode the names take the record's values as suffixes. For example,
            // AssemblyName "Order", FWMEDS "Main List" and FWMEBCM "1" give
            // "OrderExpBarMainList_1"; otherwise the name is "OrderExpBarMainList".
            if (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GeneratedFromDALTAVO) {
               FWMEBCM = generationDataEntity.AssemblyName + "ExpBar" + FWMEDS.Replace(" ", "") + "_" + FWMEBCM;
               FWMECWCM = generationDataEntity.AssemblyName + "ExpContent_" + FWMECWCM;
               FWMECM = generationDataEntity.AssemblyName + "Explorer_" + FWMECM;
            }
            else {
               FWMEBCM = generationDataEntity.AssemblyName + "ExpBar" + FWMEDS.Replace(" ", "");
               FWMECWCM = generationDataEntity.AssemblyName + "ExpContent";
               FWMECM = generationDataEntity.AssemblyName + "Explorer";
            }

            // Only records whose FWMECMID is "SEARCH" produce items; any other record is read and
            // skipped. Field information is gathered again the same way as above.
            if (FWMECMID == "SEARCH") {
               detailFields = "";
               foreach (var fieldInformation in generationDataEntity.XMLElement.Descendants("FieldInformation")) {
                  detailFields = fieldInformation.ToString();
               }

               projectParameters.Clear();
               projectParameters.Add("TargetNamespace", new PropertyData(generationDataEntity.WPFModuleProjectName, typeof(string)));
               projectParameters.Add("TargetClassName", new PropertyData(FWMEBCM, typeof(string)));
               projectParameters.Add("ViewFields", new PropertyData(detailFields, typeof(string)));
               projectParameters.Add("EntityNamespace", new PropertyData(generationDataEntity.EntityProjectName, typeof(string)));
               projectParameters.Add("EntityClassName", new PropertyData(generationDataEntity.EntityItemClassName, typeof(string)));
               projectParameters.Add("SystemSharedResourceNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName, typeof(string)));
               projectParameters.Add("ModuleSharedResourceItemName", new PropertyData(moduleDictionaryName, typeof(string)));
               // DataDALType is "DALTAVO" in DALTAVO mode. Otherwise it is "ISeries" when
               // SQLServerType equals "ISeries" ignoring case, and "MSSQL" for any other value.
               if (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GeneratedFromDALTAVO)
                  projectParameters.Add("DataDALType", new PropertyData("DALTAVO", typeof(string)));
               else
                  projectParameters.Add("DataDALType", AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SQLServerType.Equals("ISeries", StringComparison.CurrentCultureIgnoreCase) ? new PropertyData("ISeries", typeof(string)) : new PropertyData("MSSQL", typeof(string)));

               _generator.am_CreateProjectItem(moduleProject, FWMEBCM + ".xaml", "WPF.Module.ExplorerBar.Search.xaml.t4", projectParameters, "", AB_BuildAction.Page);

               // As with FieldInformation, only the XML of the last ViewReferences element is
               // kept, or an empty string when there is none.
               string X_ViewReferences = string.Empty;
               foreach (var viewReferences in generationDataEntity.XMLElement.Descendants("ViewReferences")) {
                  X_ViewReferences = viewReferences.ToString();
               }

               projectParameters.Clear();
               projectParameters.Add("TargetNamespace", new PropertyData(generationDataEntity.WPFModuleProjectName, typeof(string)));
               projectParameters.Add("TargetClassName", new PropertyData(FWMEBCM, typeof(string)));
               projectParameters.Add("EntityNamespace", new PropertyData(generationDataEntity.EntityProjectName, typeof(string)));
               projectParameters.Add("EntityClassName", new PropertyData(generationDataEntity.EntityItemClassName, typeof(string)));
               projectParameters.Add("ViewReferences", new PropertyData(X_ViewReferences, typeof(string)));
               projectParameters.Add("ViewFields", new PropertyData(detailFields, typeof(string)));
               if (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GeneratedFromDALTAVO)
                  projectParameters.Add("DataDALType", new PropertyData("DALTAVO", typeof(string)));
               else
                  projectParameters.Add("DataDALType", AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SQLServerType.Equals("ISeries", StringComparison.CurrentCultureIgnoreCase) ? new PropertyData("ISeries", typeof(string)) : new PropertyData("MSSQL", typeof(string)));

               // The explorer-bar code-behind is paired with the explorer-bar XAML named by
               // FWMEBCM.
               _generator.am_CreateProjectItem(moduleProject, FWMEBCM + ".xaml.cs",
                  "WPF.Module.ExplorerBar.Search.t4", projectParameters, "", AB_BuildAction.Compiled, AB_CopyToOutputDirectory.DoNotCopy,
                  FWMEBCM + ".xaml");

               projectParameters.Clear();
               projectParameters.Add("ViewModelNamespace", new PropertyData(generationDataEntity.ViewModelProjectName, typeof(string)));
               projectParameters.Add("ViewModelClassName", new PropertyData(generationDataEntity.ViewModelItemName, typeof(string)));
               projectParameters.Add("TargetNamespace", new PropertyData(generationDataEntity.WPFModuleProjectName, typeof(string)));
               projectParameters.Add("TargetClassName", new PropertyData(FWMECWCM, typeof(string)));
               projectParameters.Add("BPNamespace", new PropertyData(generationDataEntity.BPProjectName, typeof(string)));
               projectParameters.Add("VisualStateManagerClassName", new PropertyData(generationDataEntity.VSMItemClassName, typeof(string)));

               projectParameters.Add("SystemSharedResourceNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName, typeof(string)));
               projectParameters.Add("ModuleSharedResourceItemName", new PropertyData(moduleDictionaryName, typeof(string)));
               // Each SEARCH record also yields a content window, named by FWMECWCM, as XAML plus
               // code-behind.
               _generator.am_CreateProjectItem(moduleProject, FWMECWCM + ".xaml", "WPF.Module.ContentWindow.xaml.t4", projectParameters, "", AB_BuildAction.Page);

               projectParameters.Clear();
               projectParameters.Add("ViewModelNamespace", new PropertyData(generationDataEntity.ViewModelProjectName, typeof(string)));
               projectParameters.Add("ViewModelClassName", new PropertyData(generationDataEntity.ViewModelItemName, typeof(string)));
               projectParameters.Add("DetailClassName", new PropertyData(generationDataEntity.WPFDetailItemName, typeof(string)));
               projectParameters.Add("DataMapsClassName", new PropertyData(generationDataEntity.DataMapsItemClassName, typeof(string)));
               projectParameters.Add("DataMapsNamespace", new PropertyData(generationDataEntity.DataMapsProjectName, typeof(string)));
               projectParameters.Add("TargetNamespace", new PropertyData(generationDataEntity.WPFModuleProjectName, typeof(string)));
               projectParameters.Add("TargetClassName", new PropertyData(FWMECWCM, typeof(string)));
               projectParameters.Add("EntityNamespace", new PropertyData(generationDataEntity.EntityProjectName, typeof(string)));
               projectParameters.Add("EntityClassName", new PropertyData(generationDataEntity.EntityItemClassName, typeof(string)));
               projectParameters.Add("BPNamespace", new PropertyData(generationDataEntity.BPProjectName, typeof(string)));
               projectParameters.Add("BPClassName", new PropertyData(generationDataEntity.BPItemClassName, typeof(string)));
               projectParameters.Add("VisualStateManagerClassName", new PropertyData(generationDataEntity.VSMItemClassName, typeof(string)));
               _generator.am_CreateProjectItem(moduleProject, FWMECWCM + ".xaml.cs",
                  "WPF.Module.ContentWindow.t4", projectParameters, "", AB_BuildAction.Compiled, AB_CopyToOutputDirectory.DoNotCopy,
                  FWMECWCM + ".xaml");
            }
         }

         // add data map to datamaps dll project
         string dataMapPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath,
            AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ModulesSolutionFolderNameStd,
            generationDataEntity.AssemblyName, generationDataEntity.DataMapsProjectName,
            generationDataEntity.DataMapsItemClassName + ".cs");
         // The data map class already sits in the DataMaps project folder and is added to this
         // project by its path rather than generated from a template.
         moduleProject.am_AddProjectItem(generationDataEntity.DataMapsItemClassName + ".cs", dataMapPath, null, AB_BuildAction.CSharpcode, null, AB_CopyToOutputDirectory.DoNotCopy, true);
         
         // add the reference module .dll to the system wpf project
         _systemWPFProject.am_AddReference(generationDataEntity.WPFModuleDLLFullName);

         //build it
         _stepProgressInfo.ap_ErrorDescription += (moduleProject.am_Build());
      }

      /// <summary>
      /// Runs separately from the solution pass and takes every checked module, whether or not its
      /// WPF project was just generated. Each module's drop-down relationships are parsed, and a
      /// null result means it has none.
      /// </summary>
      public void am_AutoLinkDropDowns(AB_GenerationData generationData, BackgroundWorker backgroundWorker) {
         generatedModules = (from x in generationData.GenerationDataCollection where x.Type == "Module" && x.IsChecked == true select x).ToList();

         foreach (var FKModule in generatedModules) {
            List<AB_DropDownRelationship> relationShipList = AB_GenerationData.am_ParseDDRelationship(FKModule);
            if (relationShipList != null) {
               foreach (var relationship in relationShipList) {
                  // The primary-key module is looked up only among checked modules, so it may be
                  // null. Any exception from linking, including one caused by that null, is logged
                  // and only that relationship is skipped.
                  AB_GenerationDataEntity PKModule = (from x in generatedModules where x.ModuleNumber == relationship.PKModuleNumber select x).FirstOrDefault();
                  try {
                     _linkDropDown(FKModule, PKModule, relationship, backgroundWorker);
                  }
                  catch (Exception e) {
                     AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Error, System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message.ToString());
                  }
               }
            }
         }

         // The whole linking pass counts as one progress step, reported after all relationships
         // are done.
         backgroundWorker.ReportProgress(++ap_ProgressBarCount, _stepProgressInfo);
      }

      private void _linkDropDown(AB_GenerationDataEntity FKModule, AB_GenerationDataEntity PKModule, AB_DropDownRelationship dropdownRelationship, BackgroundWorker backgroundWorker) {
         // Each relationship uses a new generator and reopens the foreign-key module's solution
         // from SolutionApplicationPath, so it works on the current files on disk.
         AB_PureTextCodeGenerator generator = new AB_PureTextCodeGenerator();
         AB_Solution solution = generator.am_OpenSolution(AB_GenerationDataHolder.ap_GenerationData.SolutionApplicationPath,
                                                               FKModule.ApplicationSolutionName + ".sln");
         AB_Project projectModuleWPF = solution.ap_Projects[FKModule.WPFModuleProjectName];
         // The foreign-key module's project gets a reference to the primary-key module's DLL so
         // its views can use that module's drop-down control.
         projectModuleWPF.am_AddReference(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, PKModule.WPFModuleDLLFullName));

         string DetailViewPath = string.Empty;
         string ExplorerBarViewPath = string.Empty;
         // Both patched views are expected in the project's directory, named by the detail and
         // explorer-bar item names.
         DetailViewPath = Path.Combine(projectModuleWPF.ap_FileInfo.Directory.FullName, FKModule.WPFDetailItemName + ".xaml");
         ExplorerBarViewPath = Path.Combine(projectModuleWPF.ap_FileInfo.Directory.FullName, FKModule.WPFExplorerBarItemName + ".xaml");

         // Extra attributes for the detail view: label on the left, docked top, width 550. The
         // explorer bar below gets collapsed buttons and a label on top instead.
         string        addDDInfo  = "ap_LabelPosition=\"Left\" DockPanel.Dock=\"Top\" HorizontalAlignment=\"Left\" Width=\"550\" ";
         // Only the first key in KeyMaps is used as the field name for naming and placing the
         // drop-down.
         string DetailViewString  = dropDownFindAndReplace(DetailViewPath,  PKModule, dropdownRelationship, dropdownRelationship.KeyMaps.Keys.First(), addDDInfo);

         addDDInfo = "ap_BtnNewDetailVisibility=\"Collapsed\" ap_BtnOpenDetailVisibility=\"Collapsed\" ap_LabelWidth=\"{x:Static sys:Double.NaN}\" ap_LabelPosition=\"Top\" ";
         string EBarViewString = dropDownFindAndReplace(ExplorerBarViewPath, PKModule, dropdownRelationship, dropdownRelationship.KeyMaps.Keys.First(), addDDInfo);

         // Both files are rewritten even when nothing was inserted, which also turns their line
         // endings into Environment.NewLine.
         File.WriteAllText(DetailViewPath,        DetailViewString);
         File.WriteAllText(ExplorerBarViewPath,   EBarViewString);

         _stepProgressInfo.ap_ErrorDescription += (projectModuleWPF.am_Build());
      }

      string dropDownFindAndReplace(string           itemPath, 
                                    AB_GenerationDataEntity       PKModule, 
                                    AB_DropDownRelationship       relationship, 
                                    string           fieldName,
                                    string           additionalDDInfo) {
                               
         // Splitting on Environment.NewLine and on a bare \n handles files with either kind of
         // line ending.
         var lines =  File.ReadAllText(itemPath).Split(new string[] { Environment.NewLine, "\n" },StringSplitOptions.None).ToList();
         
         // A case-insensitive match of the drop-down name anywhere in the file means it is already
         // linked. The file is then returned unchanged apart from line endings, so running the
         // pass again adds nothing twice.
         bool detailViewHasDD = lines.Any(x => x.ToUpper().Contains(PKModule.WPFDropDownItemName.ToUpper()));
         
         if ( ! detailViewHasDD) {
            try {
               // Add dropdown field
               string _DDfieldName = string.Format("Field_{0}", _getDDFieldName(fieldName, lines));

               // The anchor is the first line naming the first key's field. Without it, no
               // namespace or drop-down is added, but the foreign-key fields below are still
               // commented out.
               var matchInsert = lines.FirstOrDefault(x => x.Contains(string.Format("x:Name=\"Field_{0}\"",
                                                           relationship.KeyMaps.First().Key)));

               if (matchInsert != null) {
                  // add assembly reference
                  lines.Insert(1, _getDDNameSpace(PKModule.WPFModuleProjectName));

                  // For example, field "CustId" gives a pattern matching ` ap_PropertyMetaData=`
                  // through "CustIdProperty" up to the next quote. The matched text is copied onto
                  // the new drop-down, and it stays empty when the anchor has no such attribute.
                  string regexCheck = string.Format(PropertyMetadataRegex, fieldName);
                  string apPropertyMetaData = string.Empty;

                  Match match = Regex.Match(matchInsert, regexCheck);
                  if (match.Success) {
                     apPropertyMetaData = match.Groups[0].Value;
                  }

                  // The drop-down line goes directly above the anchor line, found again by IndexOf
                  // because the namespace insert shifted the indexes.
                  lines.Insert(lines.IndexOf(matchInsert),
                                   _getDDField(PKModule.WPFModuleProjectName, PKModule.WPFDropDownItemName, relationship,
                                                 _DDfieldName, additionalDDInfo, apPropertyMetaData));
               }

               // hide FK field- hardcode its withlabel preceding line
               foreach (var KeyMap in relationship.KeyMaps.Keys) {
                  // For each key, the first uncommented line naming its field with WITHLABEL is
                  // replaced by the same line wrapped in an XML comment with fixed indentation.
                  // This hides the raw key input behind the drop-down.
                  var match = lines.FirstOrDefault(x => x.Contains(string.Format("x:Name=\"Field_{0}\"", KeyMap)) && x.ToUpper().Contains("WITHLABEL") && ! x.Contains("<!--"));
                  if (match != null) {
                     int index = lines.IndexOf(match);
                     lines[index] = "                  <!--" + match.Trim() + "-->";
                  }
               }
            }
            catch (Exception e) {
               // A failure is logged and the lines as modified so far are still returned and
               // written.
               AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name,AB_LogLevel.Error,System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message.ToString());
            }
         }
         return string.Join(Environment.NewLine, lines);
      }

      /// <summary>
      /// Appends "1" until no uncommented, non-WITHLABEL line contains "Field_" plus the name. For
      /// example, CustId becomes CustId1, then CustId11 if that is also taken. Because the test
      /// uses Contains, a longer name such as Field_CustIdOld also counts as taken.
      /// </summary>
      string _getDDFieldName(string fieldName, List<string> lines) {
         // ensure no dup control name
         if (lines.Any(x => x.Contains("Field_" + fieldName) && !x.ToUpper().Contains("WITHLABEL") && !x.Contains("<!--"))) {
            fieldName += "1";
            fieldName = _getDDFieldName(fieldName, lines);
         }

         return fieldName;
      }

      string _getDDNameSpace(string assemblyName) {
         // For example, "Mod.WPF" gives xmlns:Mod.WPF="clr-namespace:Mod.WPF;assembly=Mod.WPF", so
         // the XAML prefix equals the project name.
         return "    xmlns:{ASSEMBLY}=\"clr-namespace:{ASSEMBLY};assembly={ASSEMBLY}\"".Replace("{ASSEMBLY}",
                                                               assemblyName);
      }

      string _getDDField(string assembly, string dropdownName,
                                          AB_DropDownRelationship relationship,
                                          string fieldName,
                                          string additionalInfo,
                                          string propertyMetadata) {

         // Each key-map entry becomes an attribute named by the map value, bound two-way to the
         // key as path. For example, {CustId: Id} gives Id="{Binding Path=CustId, Mode=TwoWay}".
         // The doubled braces keep string.Format from treating the binding braces as placeholders.
         string dropDownBindings = string.Join(" ", relationship.KeyMaps.Keys.Select(x => string.Format(" {0}=\"{{Binding Path={1}, Mode=TwoWay}}\" ", relationship.KeyMaps[x], x)));
         string fieldNameProp = string.Format(" x:Name=\"{0}\"", fieldName);

         // Builds one self-closing element with the project-name prefix, carrying name, copied
         // metadata, bindings and the extra attributes, with a bottom margin of 5.
         return string.Format("                  <{0}:{1} Margin=\"0,0,0,5\" {2}{3}{4}{5} />", assembly, dropdownName,
                              fieldNameProp, propertyMetadata, dropDownBindings, additionalInfo);
      }

      #endregion

      #region private fields
      /// <summary>
      /// Set by am_ProcessSolutions and used by the solution and module steps; am_AutoLinkDropDowns
      /// uses its own worker parameter instead.
      /// </summary>
      BackgroundWorker _backgroundWorker;
      AB_PureTextCodeGenerator _generator;
      AB_Project _systemWPFProject;
      AB_Project _systemWPFCoreProject;
      List<AB_GenerationDataEntity> generatedModules;
      /// <summary>
      /// Format pattern with {0} replaced by the field name; lazy .*? keeps the match within the
      /// first matching attribute value.
      /// </summary>
      const string PropertyMetadataRegex = "(\\sap_PropertyMetaData=.*?{0}Property.*?\")";
      /// <summary>
      /// Created once per instance, and every build and rebuild result from both passes is appended
      /// to its error description.
      /// </summary>
      AB_GenerationStepProgressInfo _stepProgressInfo = new AB_GenerationStepProgressInfo();      
      #endregion
   }

}

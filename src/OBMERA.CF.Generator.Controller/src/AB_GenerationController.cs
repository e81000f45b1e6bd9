using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using OBMERA.CF.Generator.NORSAVAN;
using OBMERA.CF.Generator.Core;
using OBMERA.CF.Generator.MVC;
using OBMERA.CF.Generator.Silverlight;
using OBMERA.CF.Generator.WPF;
using OBMERA.CF.ServiceReferenceUpdater;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.CF.ShortcutGenerator;
using OBMERA.CF.PureTextCodeGenerator;
using OBMERA.CF.Generator.Deployment;

namespace OBMERA.CF.Generator.Controller
{
    /// <summary>
    /// Routines for Code Generation
    /// </summary>
    public class AB_GenerationController
    {
        //  Background Worker Object
        private BackgroundWorker _BackgroundWorker;

        //  Update Service References
        public Boolean ap_GenerateVMReferences { get; set; }

        public Boolean ap_GenerateBPReferences { get; set; }

        //  Create our tree of options for WPF, NORSAVAN, etc.
        public AB_GenerationData GenerationData = new AB_GenerationData();

        //  Template Types ItemSource
        public ObservableCollection<String> TemplateTypesCollection = new ObservableCollection<String>();

        //  Tools Versions ItemSource
        public ObservableCollection<String> ToolsVersionCollection = new ObservableCollection<String>();

        //  Collection of Generation Steps
        public AB_GenerationSteps GenerationSteps = new AB_GenerationSteps();

        #region Constructors

        //  Default
        public AB_GenerationController()
        {
            //  Initialize our Template Types
            TemplateTypesCollection.Add("CSharp");
            TemplateTypesCollection.Add("VisualBasic");

            //  Initialize our Tools Versions
            ToolsVersionCollection.Add("11.0");
            ToolsVersionCollection.Add("12.0");
            ToolsVersionCollection.Add("14.0");

            ap_GenerateBPReferences = true;
            ap_GenerateVMReferences = true;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Loads our XML data to be parsed
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<AB_GenerationDataEntity> am_LoadXMLData()
        {
            //  
            //  Reset our variables.
            //
            Boolean ll_DefaultCheckBoxValue = false;
            //  Reset our collection of Generation Data.
            GenerationData.EnableRun = false;
            GenerationData.EnableCancel = false;
            GenerationData.GenerationDataCollection.Clear();
            try
            {
                //  System Elements
                foreach (XElement lx_System_Element in XDocument.Load(GenerationData.GenerationStandards.AcceleratorExportPath).Descendants("SystemRecord"))
                {
                    //  System Attributes
                    Int32 ll_SystemNumber = 0;
                    String ls_SystemName = "";
                    String ls_SystemDescription = "";
                    String ls_SystemIcon = "";
                    foreach (XAttribute att1 in lx_System_Element.Attributes())
                    {
                        //  Get the System Number.
                        if (att1.Name == "FWSYNO") ll_SystemNumber = Int32.Parse(att1.Value);
                        //  Get the System Name.
                        if (att1.Name == "FWSYNM") ls_SystemName = att1.Value;
                        //  Get the System Description.
                        if (att1.Name == "FWSYDS") ls_SystemDescription = att1.Value;
                        //  Get the System Icon.
                        if (att1.Name == "FWSWSMIC") ls_SystemIcon = att1.Value;
                    }

                    // Value Add Assemblies

                    if (lx_System_Element.Element("SystemRecord.ValueAddAssemblies") != null)
                    {
                        GenerationData.ValueAddAssemblyReferences = new List<AB_ValueAddAssemblyReference>();
                        foreach (XElement value_add_element in lx_System_Element.Element("SystemRecord.ValueAddAssemblies").Elements("ValueAddAssembly"))
                        {
                            AB_ValueAddAssemblyReference valueaddassemblyref = new AB_ValueAddAssemblyReference() { AssemblyName = value_add_element.Attribute("ValueAddAssemblyName").Value };
                            GenerationData.ValueAddAssemblyReferences.Add(valueaddassemblyref);
                        }
                    }

                    //  Set our System Info
                    GenerationData.SystemNumber = ll_SystemNumber;
                    GenerationData.SystemName = ls_SystemName;
                    GenerationData.SystemDescription = ls_SystemDescription;
                    GenerationData.SystemIcon = Path.GetFileName(ls_SystemIcon);
                    GenerationData.SolutionSystemName = ls_SystemName.Replace(" ", "");

                    //  Add System to Collection.
                    GenerationData.GenerationDataCollection.Add(
                        new AB_GenerationDataEntity("System", ls_SystemName, ls_SystemDescription, ll_SystemNumber, "", "", 
                            ll_DefaultCheckBoxValue, true, ll_SystemNumber, 0, 0, lx_System_Element, GenerationData.GenerationStandards));

                    //  Application Elements
                    foreach (XElement lx_Application_Element in lx_System_Element.Descendants("ApplicationRecord"))
                    {
                        //  Application Attributes
                        Int32 ll_ApplicationNumber = 0;
                        String ls_ApplicationName = "";
                        String ls_ApplicationDescription = "";
                        foreach (XAttribute att1 in lx_Application_Element.Attributes())
                        {
                            //  Get the Application Number.
                            if (att1.Name == "FWSAAPNO") ll_ApplicationNumber = Int32.Parse(att1.Value);
                            //  Get the Application Name.
                            if (att1.Name == "FWSAAPNMJ") ls_ApplicationName = att1.Value;
                            //  Get the Application Description.
                            if (att1.Name == "FWSAAPDSJ") ls_ApplicationDescription = att1.Value;
                        }
                        //
                        //  Build the Generation Data Objects.
                        //
                        bool ll_firstModuleInApplication = true;
                        foreach (XElement lx_Module_Element in lx_Application_Element.Descendants("ModuleRecord"))
                        {
                            //  Module Attributes
                            String ls_ModuleName = "";
                            String ls_ModuleDescription = "";
                            Int32 ll_ModuleNumber = 0;
                            String ls_DBTableName = "";
                            Boolean? generateforrenew = false;
                            String generateforRenewStr = "FALSE";
                            Boolean? hasautokey = false;
                            String hasAutoKeyStr = "FALSE";
                            foreach (XAttribute att1 in lx_Module_Element.Attributes())
                            {
                                //  Get the Module Number.
                                if (att1.Name == "FWSMMDNO") ll_ModuleNumber = Int32.Parse(att1.Value);
                                //  Get the Module Name.
                                if (att1.Name == "FWSMMDNMJ") ls_ModuleName = att1.Value;
                                //  Get the Module Description.
                                if (att1.Name == "FWSMMDDSJ") ls_ModuleDescription = att1.Value;
                                //  Get the Module DB Table Name.
                                if (att1.Name == "FWASNM") ls_DBTableName = att1.Value;
                                if (att1.Name == "GenerateForReNew") generateforRenewStr = att1.Value.ToUpper();
                                if (att1.Name == "FileHasAutoGeneratedKey") hasAutoKeyStr = att1.Value.ToUpper();
                            }

                            if (ll_firstModuleInApplication == true)
                            {
                                GenerationData.GenerationDataCollection.Add(
                                    new AB_GenerationDataEntity("Application", ls_ApplicationName, ls_ApplicationDescription, ll_ApplicationNumber, "", "",
                                        ll_DefaultCheckBoxValue, true, ll_SystemNumber, ll_ApplicationNumber, 0, lx_Application_Element, GenerationData.GenerationStandards));
                                ll_firstModuleInApplication = false;
                            }

                            if (generateforRenewStr == "TRUE") generateforrenew = true;
                            if (hasAutoKeyStr == "TRUE") hasautokey = true;

                            //
                            //  Build our Solution Application Name.
                            //
                            String ls_SolutionApplicationName = "";
                            //  Determine if we are going to group solutions by application or have one solution for all system modules.
                            if (GenerationData.GenerationStandards.GroupSolutionsByApplication)
                            {
                                ls_SolutionApplicationName = ls_ApplicationName;
                            }
                            else
                            {
                                ls_SolutionApplicationName = ls_SystemName;
                            }
                            //  Remove invalid characters from our Solution Application Name.
                            ls_SolutionApplicationName = ls_SolutionApplicationName.Replace("/", "");
                            ls_SolutionApplicationName = ls_SolutionApplicationName.Replace("\\", "");
                            ls_SolutionApplicationName = ls_SolutionApplicationName.Replace(":", "");
                            ls_SolutionApplicationName = ls_SolutionApplicationName.Replace("*", "");
                            ls_SolutionApplicationName = ls_SolutionApplicationName.Replace("?", "");
                            ls_SolutionApplicationName = ls_SolutionApplicationName.Replace(">", "");
                            ls_SolutionApplicationName = ls_SolutionApplicationName.Replace("<", "");
                            ls_SolutionApplicationName = ls_SolutionApplicationName.Replace("|", "");
                            ls_SolutionApplicationName = ls_SolutionApplicationName.Replace(" ", "");

                            //
                            //  Gather the information for the WPF Drop Down
                            //

                            //  Drop Down information
                            string wpfDropDownName = "";
                            string wpfDropDownViewName = "";
                            string wpfDropDownViewDesc = "";
                            string wpfDropDownExists = "";
                            //  Temporary variable for holding field name.
                            string l_FieldName = "";
                            //  Drop Down Already Exists flag.
                            bool WPFDropDownExistsValue = false;
                            //  Temporary variable for holding the WPF Drop Down List Source.
                            string l_WPFDropDownListSource = "";
                            String wpfDropDownListLabel = "";
                            //  Read the first Drop Down of the Module.
                            foreach (XElement lx_DropDown_Element in lx_Module_Element.Descendants("DropDown"))
                            {
                                foreach (XAttribute dataSourceAtt in lx_DropDown_Element.Attributes())
                                {
                                    if (dataSourceAtt.Name == "DropDownName")
                                    {
                                        wpfDropDownName = dataSourceAtt.Value;
                                    }
                                    else if (dataSourceAtt.Name == "DropDownViewName")
                                    {
                                        wpfDropDownViewName = dataSourceAtt.Value;
                                    }
                                    else if (dataSourceAtt.Name == "DropDownViewDesc")
                                    {
                                        wpfDropDownViewDesc = dataSourceAtt.Value;
                                    }
                                    else if (dataSourceAtt.Name == "DropDownExists")
                                    {
                                        wpfDropDownExists = dataSourceAtt.Value;
                                    }
                                    else if (dataSourceAtt.Name == "DropDownLabel")
                                    {
                                        wpfDropDownListLabel = dataSourceAtt.Value;
                                    }
                                }

                                foreach (XElement lx_ViewField_Element in lx_DropDown_Element.Descendants("ViewFieldRecord"))
                                {
                                    foreach (XAttribute att1 in lx_ViewField_Element.Attributes())
                                    {
                                        //  Get the Field Name.
                                        if (att1.Name == "FieldName") l_FieldName = att1.Value;
                                    }
                                    //  Eliminate duplicate View Field Records.
                                    //  We will eliminate iterating through Field Records because we have confirmed 
                                    //  V1.2.1, V1.3.0, and V2.0.0 exports contain only one ViewField for each DropDown.
                                    break;
                                }
                                //  Only one Drop Down is read per Module.
                                break;
                            }

                            //  Check if Drop Down Already Exists.
                            if (wpfDropDownExists == "TRUE") WPFDropDownExistsValue = true;

                            //  Find the Field for the View Field.
                            foreach (XElement lx_Field_Element in lx_Module_Element.Descendants("Field"))
                            {
                                //  Temporary variable for holding name of the Field Element.
                                string l_FieldNameFieldElement = "";
                                //  Temporary variable for holding the value of the Field Element.
                                string l_FieldNameElementValue = "";
                                //
                                //  Get the Name of the Field Element and it's value.
                                //
                                foreach (XAttribute att1 in lx_Field_Element.Attributes())
                                {
                                    if (att1.Name == "FieldName")
                                    {
                                        l_FieldNameFieldElement = att1.Value;
                                        continue;
                                    }
                                    else if (att1.Name == "FieldElementName")
                                    {
                                        l_FieldNameElementValue = att1.Value;
                                        continue;
                                    }
                                }
                                //  
                                //  See if we have a match,
                                //  update our list label
                                //
                                if (l_FieldNameFieldElement == l_FieldName)
                                {
                                    l_WPFDropDownListSource = l_FieldNameElementValue;
                                    break;
                                }
                            }
                            //
                            //  Enroll the Module.
                            //
                            GenerationData.GenerationDataCollection.Add(
                                new AB_GenerationDataEntity(
                                    "Module",
                                    ls_ModuleName,
                                    ls_ModuleDescription,
                                    ll_ModuleNumber,
                                    ls_DBTableName,
                                    ls_SolutionApplicationName,
                                    ll_DefaultCheckBoxValue,
                                    true,
                                    ll_SystemNumber, ll_ApplicationNumber, ll_ModuleNumber,
                                    lx_Module_Element,
                                    GenerationData.GenerationStandards,
                                    WPFDropDownExistsValue,
                                    wpfDropDownName,
                                    wpfDropDownViewName,
                                    wpfDropDownViewDesc,
                                    l_WPFDropDownListSource,
                                    generateforrenew,
                                    hasautokey,
                                    wpfDropDownListLabel)
                            );
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            //  Refresh our CheckBox Values to manage duplicate records and also refresh our various projects exist options.
            am_CheckForDuplicateModules(null);
            am_CheckForProjects();
            return GenerationData.GenerationDataCollection;
        }

        /// <summary>
        /// Validates our data
        /// </summary>
        public ObservableCollection<string> am_ValidateData()
        {
            ObservableCollection<string> invalidDataWarnings = new ObservableCollection<string>();
            //  Check the Images Path to Copy.
            if (GenerationData.GenerationStandards.GenerateWPF)
            {
                if (!Directory.Exists(GenerationData.GenerationStandards.ImagesPathToCopy))
                {
                    invalidDataWarnings.Add("Images Path to Copy Directory does not exist.");
                }
            }

            return invalidDataWarnings;
        }

        /// <summary>
        /// Load accelerator configuration and XML for data for code generation
        /// </summary>
        /// <param name="standardConfiguration"></param>
        /// <param name="systemConfiguration"></param>
        public void am_LoadConfigurationAndXmlData(String standardConfiguration, String systemConfiguration)
        {
            //
            //  Load our Standard Configuration file.
            //
            if (!am_LoadConfiguration(standardConfiguration))
            {
                return;
            }
            //
            //  Load our System Configuration File.
            //
            if (!am_LoadConfiguration(systemConfiguration))
            {
                return;
            }
            //
            //  Load our System XML Export for Accelerator.
            //
            am_LoadXMLData();
        }

        /// <summary>
        /// Load accelerator configuration
        /// </summary>
        /// <param name="configurationFile"></param>
        /// <returns>True if we successfully loaded the configuration.</returns>
        public Boolean am_LoadConfiguration(String configurationFile)
        {
            //  Check if the file exists.
            if (!File.Exists(configurationFile))
            {
                MessageBox.Show("The Configuration file does not exist: \r\r" + configurationFile, "Accelerator Generation");
                return false;
            }

            try
            {
                //  Attempt to load our XML Configuration.
                XDocument lx_XMLConfig = XDocument.Load(configurationFile);

                //  Set our Generation Standards Configuration.
                GenerationData.GenerationStandards.am_LoadValues(lx_XMLConfig);

                //
                //  Success.
                //
                return true;
            }
            catch (Exception en_Exp)
            {
                MessageBox.Show(en_Exp.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Loads the generation steps for single update of service references.
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<AB_GenerationStepsEntity> am_LoadGenerationStepsForServiceReferenceUpdate()
        {
            //  Reset our collection        
            GenerationSteps.GenerationStepsCollection.Clear();
            AB_ServiceReferenceUpdater abServiceReferenceUpdater = new AB_ServiceReferenceUpdater(GenerationData);
            abServiceReferenceUpdater.am_EnrollSteps(GenerationSteps.GenerationStepsCollection); 
            return GenerationSteps.GenerationStepsCollection;
        }

        /// <summary>
        /// Method to load generation steps
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<AB_GenerationStepsEntity> am_LoadGenerationSteps()
        {
            //  Reset our collection        
            GenerationSteps.GenerationStepsCollection.Clear();
            //
            //  Read our collection of data and set each Generator to do its job.
            //
            //  Generate our NORSAVAN System Projects.
            if (GenerationData.GenerationStandards.GenerateNORSAVAN && !GenerationData.NORSAVANSystemProjectsExists)
            {
                AB_NORSAVANSystemCodeGenerator wbscodeNORSAVANSystemCodeGenerator = new AB_NORSAVANSystemCodeGenerator();
                wbscodeNORSAVANSystemCodeGenerator.am_EnrollSteps(GenerationData, GenerationSteps.GenerationStepsCollection);
            }
            //  Generate our WPF System Projects.
            if (GenerationData.GenerationStandards.GenerateWPF && !GenerationData.WPFSystemProjectsExists)
            {
                AB_WPFSystemCodeGenerator wpfcodeWpfSystemCodeGenerator = new AB_WPFSystemCodeGenerator();
                wpfcodeWpfSystemCodeGenerator.am_EnrollSteps(GenerationData, GenerationSteps.GenerationStepsCollection);
            }
            // Generate our Silverlight System Projects.
            if (GenerationData.GenerationStandards.GenerateSilverlight && !GenerationData.SLSystemProjectsExists)
            {
                new AB_SilverlightSystemCodeGenerator().am_EnrollSteps(GenerationData, GenerationSteps.GenerationStepsCollection);
            }

            // Generate our MVC System project
            if(GenerationData.GenerationStandards.GenerateMVC)
            {
                if(!GenerationData.MVCSystemProjectsExists || GenerationData.GenerationDataCollection.Where (item => item.Type == "Module" && item.IsChecked == true && item.MVCProjectExists != true).Select(item => true).FirstOrDefault())
                {
                    AB_MVCSystemCodeGenerator mvcsysGenerator = new AB_MVCSystemCodeGenerator();
                    mvcsysGenerator.am_EnrollSteps(GenerationData, GenerationSteps.GenerationStepsCollection);
                }
            }

            //  Generate our NORSAVAN Code
            if (GenerationData.GenerationStandards.GenerateNORSAVAN)
            {
                AB_NORSAVANCodeGenerator norsavanCode = new AB_NORSAVANCodeGenerator();
                norsavanCode.am_EnrollSteps(GenerationData, GenerationSteps.GenerationStepsCollection);
            }
            //  Generate our code.
            if (GenerationData.GenerationStandards.GenerateWPF)
            {
                AB_WPFCodeGenerator wpfcodeWpfCodeGenerator2 = new AB_WPFCodeGenerator();
                wpfcodeWpfCodeGenerator2.am_EnrollSteps(GenerationData, GenerationSteps.GenerationStepsCollection);
            }
            // Generate Silverlight Code
            if (GenerationData.GenerationStandards.GenerateSilverlight)
            {
                new AB_SilverlightCodeGenerator().am_EnrollSteps(GenerationData, GenerationSteps.GenerationStepsCollection);
            }

            foreach (
                    AB_GenerationDataEntity item in
                        GenerationData.GenerationDataCollection.Where(
                            mod => mod.Type == "Module" && mod.WPFDropDownExists != true && mod.WPFProjectExists == true && mod.IsDropDownEnabled == true && mod.GenerateDropDown == true
                        ))
            {
                GenerationSteps.GenerationStepsCollection.Add(
                    new AB_GenerationStepsEntity("WPF", "Generate WPF Drop Down \"" + item.WPFDropDownItemName + "\"",
                        item.ApplicationSolutionName, item.WPFModuleProjectName, "PROJECTITEM"));
            }
            //  Auto-Link for WPF only
            if (GenerationData.GenerationStandards.GenerateWPF)
            {
                GenerationSteps.GenerationStepsCollection.Add(new AB_GenerationStepsEntity("WPF", "Auto Linking WPF Drop Downs"));
            }
            //  Finalize System.
            if (GenerationData.GenerationStandards.GenerateWPF || GenerationData.GenerationStandards.GenerateNORSAVAN || GenerationData.GenerationStandards.GenerateSilverlight)
            {
                GenerationSteps.GenerationStepsCollection.Add(new AB_GenerationStepsEntity("System", "Creating Solution Shortcuts"));
            }
            // Run Dependency Tool.
            if (GenerationData.GenerationStandards.RunDependencyTool)
            {
                GenerationSteps.GenerationStepsCollection.Add(new AB_GenerationStepsEntity("System", "Running Dependency Tool, Generating Build and Deployment Scripts"));
            }
            //  Finalize System.
            if (GenerationData.GenerationStandards.GenerateWPF || GenerationData.GenerationStandards.GenerateMVC || GenerationData.GenerationStandards.GenerateSilverlight)
            {
                GenerationSteps.GenerationStepsCollection.Add(new AB_GenerationStepsEntity("System", "Finalizing Generation "));

                if (GenerationData.GenerationStandards.ExecuteApplication)
                {
                    GenerationSteps.GenerationStepsCollection.Add(new AB_GenerationStepsEntity("System", "Starting System "));
                }
            }

            return GenerationSteps.GenerationStepsCollection;
        }

        /// <summary>
        /// Update the Service References
        /// </summary>
        /// <param name="backgroundWorker">Our Backgroung Worker</param>
        public void am_UpdateServiceReferences(BackgroundWorker backgroundWorker)
        {
            //  Reset our client side progress counter
            Int32 ll_ProgressCounter = 0;
            //  Our background worker
            _BackgroundWorker = backgroundWorker;
            AB_ServiceReferenceUpdater abServiceReferenceUpdater = new AB_ServiceReferenceUpdater(GenerationData) { ap_ProgressBarCount = ll_ProgressCounter };
            abServiceReferenceUpdater.am_UpdateReferences(_BackgroundWorker, ap_GenerateVMReferences, ap_GenerateBPReferences);
            ll_ProgressCounter = abServiceReferenceUpdater.ap_ProgressBarCount;
        }

        /// <summary>
        /// Method for code generation
        /// </summary>
        /// <param name="backgroundWorker">Background worker to run the progress bar while code is generating</param>
        public void am_Generate(BackgroundWorker backgroundWorker)
        {
            //  Our background worker
            _BackgroundWorker = backgroundWorker;

            // Check for NORSAVAN generation exceptions.
            if (!GenerationData.GenerationReferences.am_EnrollReferences(GenerationData))
            {
                System.Windows.Forms.MessageBox.Show(
                    string.Format("{0}", GenerationData.GenerationReferences.MessageString),
                    "Accelerator Objects Not Found");
                return;
            }

            //  Set our client side progress counter
            Int32 ll_ProgressCounter = 0;
            //  Update our system progress bar.
            _BackgroundWorker.ReportProgress(ll_ProgressCounter = ll_ProgressCounter + 1);
            //
            //  Read our collection of data and set each Generator to do its job.
            //
            //  Generate our NORSAVAN System Projects.
            AB_WPFSystemCodeGenerator wbscodeWpfSystemCodeGenerator2 = null;
            AB_MVCSystemCodeGenerator mvcsysGenerator = null;
            AB_SilverlightSystemCodeGenerator wpfSLCodeGenerator = null;

            if (GenerationData.GenerationStandards.GenerateNORSAVAN && !GenerationData.NORSAVANSystemProjectsExists)
            {
                AB_NORSAVANSystemCodeGenerator wbscodeNORSAVANSystemCodeGenerator = new AB_NORSAVANSystemCodeGenerator
                                                                              {
                                                                                  ap_ProgressBarCount =
                                                                                      ll_ProgressCounter
                                                                              };
                wbscodeNORSAVANSystemCodeGenerator.am_ProcessSolution(GenerationData, _BackgroundWorker);
                ll_ProgressCounter = wbscodeNORSAVANSystemCodeGenerator.ap_ProgressBarCount;
                if (_BackgroundWorker.CancellationPending) return;
            }
            //  Generate our WPF System Projects.
            if (GenerationData.GenerationStandards.GenerateWPF && !GenerationData.WPFSystemProjectsExists)
            {
                if (wbscodeWpfSystemCodeGenerator2 == null)
                    wbscodeWpfSystemCodeGenerator2 = new AB_WPFSystemCodeGenerator();
                wbscodeWpfSystemCodeGenerator2.ap_ProgressBarCount = ll_ProgressCounter;
                wbscodeWpfSystemCodeGenerator2.am_ProcessSolution(GenerationData, _BackgroundWorker);
                if (_BackgroundWorker.CancellationPending) return;
                ll_ProgressCounter = wbscodeWpfSystemCodeGenerator2.ap_ProgressBarCount;
            }
            // Generate our Silverlight System Projects.
            if (GenerationData.GenerationStandards.GenerateSilverlight && !GenerationData.SLSystemProjectsExists)
            {
                if (wpfSLCodeGenerator == null)
                    wpfSLCodeGenerator = new AB_SilverlightSystemCodeGenerator();
                wpfSLCodeGenerator.ap_ProgressBarCount = ll_ProgressCounter;
                wpfSLCodeGenerator.am_ProcessSolution(GenerationData, _BackgroundWorker);
                if (_BackgroundWorker.CancellationPending) return;
                ll_ProgressCounter = wpfSLCodeGenerator.ap_ProgressBarCount;
            }

            // Generate our MVC System project
            if(GenerationData.GenerationStandards.GenerateMVC)
            {
                if(!GenerationData.MVCSystemProjectsExists || GenerationData.GenerationDataCollection.Where (item => item.Type == "Module" && item.IsChecked == true && item.MVCProjectExists != true).Select (item => true).FirstOrDefault())
                {
                    if (mvcsysGenerator == null)
                        mvcsysGenerator = new AB_MVCSystemCodeGenerator();
                    mvcsysGenerator.ap_ProgressBarCount = ll_ProgressCounter;
                    mvcsysGenerator.am_ProcessSolution(GenerationData, _BackgroundWorker);
                    if (_BackgroundWorker.CancellationPending) return;
                    ll_ProgressCounter = mvcsysGenerator.ap_ProgressBarCount;
                }
            }

            //  Generate our NORSAVAN Code.
            if (GenerationData.GenerationStandards.GenerateNORSAVAN)
            {
                AB_NORSAVANCodeGenerator norsavanCode =
                    new AB_NORSAVANCodeGenerator {ap_ProgressBarCount = ll_ProgressCounter};
                norsavanCode.am_ProcessSolutions(GenerationData, _BackgroundWorker);
                ll_ProgressCounter = norsavanCode.ap_ProgressBarCount;
                if (_BackgroundWorker.CancellationPending) return;
            }
            //  Generate our Code.
            if (GenerationData.GenerationStandards.GenerateWPF)
            {
                AB_WPFCodeGenerator wpfCode = new AB_WPFCodeGenerator {ap_ProgressBarCount = ll_ProgressCounter};
                wpfCode.am_ProcessSolutions(GenerationData, _BackgroundWorker);
                ll_ProgressCounter = wpfCode.ap_ProgressBarCount;
            }
            // Generate Silverlight Code
            if (GenerationData.GenerationStandards.GenerateSilverlight)
            {
                AB_SilverlightCodeGenerator slCode = new AB_SilverlightCodeGenerator { ap_ProgressBarCount = ll_ProgressCounter };
                slCode.am_ProcessSolutions(GenerationData, _BackgroundWorker);
                ll_ProgressCounter = slCode.ap_ProgressBarCount;
            }

            //  Generate and Link our WPF drop downs
            if (GenerationData.GenerationStandards.GenerateWPF)
            {
                AB_WPFCodeGenerator wpfCode = new AB_WPFCodeGenerator {ap_ProgressBarCount = ll_ProgressCounter};
                wpfCode.am_AutoLinkDropDowns(GenerationData, _BackgroundWorker);
                ll_ProgressCounter = wpfCode.ap_ProgressBarCount;
            }

            //  Finalize System.
            if (GenerationData.GenerationStandards.GenerateWPF
                || GenerationData.GenerationStandards.GenerateNORSAVAN
                || GenerationData.GenerationStandards.GenerateSilverlight)
            {
                //  Build our shortcuts.
                AB_ShortcutScrubber abShortcutScrubber = new AB_ShortcutScrubber();
                abShortcutScrubber.am_Scrub(GenerationData.GenerationStandards.SystemGenerationPath);
                _BackgroundWorker.ReportProgress(ll_ProgressCounter = ll_ProgressCounter + 1);
            }

            // Run Dependency Tool.
            if (GenerationData.GenerationStandards.RunDependencyTool)
            {
                if (!File.Exists(GenerationData.GenerationStandards.DependencyToolPath))
                {
                    // Add error message
                    AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Error,
                        MethodBase.GetCurrentMethod().Name,
                        "Unable to find Dependency Tool exe at: " + GenerationData.GenerationStandards.DependencyToolPath);

                    // Update system progress bar with the error.
                    _BackgroundWorker.ReportProgress(ll_ProgressCounter = ll_ProgressCounter + 1,
                        new AB_GenerationStepProgressInfo
                        {
                            ap_ErrorDescription = "Unable to find Dependency Tool at:" +
                                                  GenerationData.GenerationStandards.DependencyToolPath
                        });
                }
                else
                {
                    // Execute Dependency Tool
                    string error = am_RunDependencyTool(GenerationData.GenerationStandards.DependencyToolPath,
                        GenerationData.GenerationStandards.SystemGenerationPath,
                        GenerationData.SolutionSystemName);

                    if (String.IsNullOrWhiteSpace(error))
                    {
                        // Generate Deployment Scripts
                        string DeployScripts = "DeploymentScripts";
                        if (!Directory.Exists(Path.Combine(GenerationData.GenerationStandards.SystemGenerationPath, DeployScripts)))
                        {
                            Exception deploymentException = am_CreateDeploymentScripts(GenerationData);
                            if (deploymentException != null) error = deploymentException.Message;
                        }
                    }

                    _BackgroundWorker.ReportProgress(ll_ProgressCounter = ll_ProgressCounter + 1,
                        new AB_GenerationStepProgressInfo { ap_ErrorDescription = error });
                }
            }

            //  Run our application if indicated.
            if (GenerationData.GenerationStandards.ExecuteApplication)
            {
                //
                // Stop any services currently running.
                //
                AB_ServiceReferenceHandler serviceReferenceHandler = new AB_ServiceReferenceHandler();
                serviceReferenceHandler.am_StopAllServiceHosts();

                //  Start System by System
                if (GenerationData.GenerationStandards.GenerateWPF)
                {
                    _BackgroundWorker.ReportProgress(ll_ProgressCounter = ll_ProgressCounter + 1);
                    am_RunWPF();
                }
                if (GenerationData.GenerationStandards.GenerateSilverlight)
                {
                    _BackgroundWorker.ReportProgress(ll_ProgressCounter = ll_ProgressCounter + 1);
                    am_RunSilverlight();
                }
                if (GenerationData.GenerationStandards.GenerateMVC)
                {
                    _BackgroundWorker.ReportProgress(ll_ProgressCounter = ll_ProgressCounter + 1);
                    am_RunMVC();
                }
            }
        }

        /// <summary>
        /// Methods for Determining Checkbox Behavior
        /// </summary>
        public void am_SystemCheckBoxClick(AB_GenerationDataEntity selectedItem)
        {
            //  Disables run of application is nothing is checked.
            var x = from item in GenerationData.GenerationDataCollection where item.SystemNumber == selectedItem.SystemNumber && item.DuplicateModule != true select item;
            if (selectedItem.IsChecked == true)
            {
                GenerationData.EnableRun = true;
            }
            else
            {
                GenerationData.EnableRun = false;
            }
            //  Now process our list of items.  Note we do not check for NULL because we want those to remain disables if the 
            //  parent System (or subsystem) is checked.
            foreach (AB_GenerationDataEntity item in x)
            {
                if (item.IsEnabled == true)
                {
                    item.IsChecked = selectedItem.IsChecked;
                }
            }
            //  Check for duplicate Modules.
            am_CheckForDuplicateModules(null);
        }

        /// <summary>
        /// Checkbox behavior for applications
        /// </summary>
        /// <param name="selectedItem"></param>
        public void am_ApplicationCheckBoxClick(AB_GenerationDataEntity selectedItem)
        {
            //  Select all rows for the same application whether they are Application or Module elements
            var x = from item in GenerationData.GenerationDataCollection where item.ApplicationNumber == selectedItem.ApplicationNumber && item.DuplicateModule != true select item;
            //  Now process our list of items.  Note we do not check for NULL because we want those to remain disables if the 
            //  parent System (or subsystem) is checked.
            foreach (AB_GenerationDataEntity item in x)
            {
                if (item.IsEnabled == true)
                {
                    item.IsChecked = selectedItem.IsChecked;
                }
            }
            //  Check the System above.
            am_VerifyApplicationCheckBoxes(selectedItem);
            //  Check for duplicate Modules.
            am_CheckForDuplicateModules(null);
        }

        /// <summary>
        /// Updates the System check box from the state of its Modules
        /// </summary>
        /// <param name="selectedItem"></param>
        private void am_VerifyApplicationCheckBoxes(AB_GenerationDataEntity selectedItem)
        {
            //  All Modules are checked?
            Boolean ll_AreAllModulesChecked = true;
            //  Is at least one Module Checked/True
            Boolean ll_AreAnyModulesChecked = false;
            //  Modules of the System.
            foreach (AB_GenerationDataEntity item in GenerationData.GenerationDataCollection.Where(item => (item.SystemNumber == selectedItem.SystemNumber && item.Type == "Module" && item.DuplicateModule != true)))
            {
                //  And of All Are Checked?
                if (item.IsChecked == true)
                {
                    //  Ok so far.
                    ll_AreAnyModulesChecked = true;
                }
                else
                {
                    //  Then our checkbox will be NULL or False, which is ok.
                    ll_AreAllModulesChecked = false;
                }
            }
            //  Update the System.
            foreach (AB_GenerationDataEntity item in GenerationData.GenerationDataCollection.Where(item => (item.SystemNumber == selectedItem.SystemNumber && item.Type == "System" && item.DuplicateModule != true)))
            {
                //  All Checked
                if (ll_AreAllModulesChecked)
                {
                    item.IsChecked = true;
                    GenerationData.EnableRun = true;
                }
                    //  At least one checked.
                else if (ll_AreAnyModulesChecked)
                {
                    item.IsChecked = null;
                    GenerationData.EnableRun = true;
                }
                    //  All Unchecked
                else
                {
                    item.IsChecked = false;
                    GenerationData.EnableRun = false;
                }
            }
        }

        /// <summary>
        /// Checkbox behavior for modules
        /// </summary>
        /// <param name="selectedItem"></param>
        public void am_ModuleCheckBoxClick(AB_GenerationDataEntity selectedItem)
        {
            //
            //  Check our checkboxes.
            //
            //  Determine if we Check our System Parent Check Box
            Boolean ll_Are_All_Checked = true;
            Boolean ll_Are_Any_Checked = false;

            //
            //  Determine if we Check our Application Parent Check Box
            //
            Boolean ll_Are_All_Mods_Checked = true;
            Boolean ll_Are_Any_Mods_Checked = false;

            //  
            //  Determine if our module is checked to enable running the code.
            //
            foreach (AB_GenerationDataEntity mod in GenerationData.GenerationDataCollection)
            {
                //  
                //  Process the applications
                //
                if (mod.ApplicationNumber == selectedItem.ApplicationNumber && mod.Type == "Module")
                {
                    //  Are any checked?
                    if (mod.IsChecked == true)
                    {
                        ll_Are_Any_Mods_Checked = true;
                    }
                    else
                    {
                        //  Are any enabled?
                        if (mod.DuplicateModule != true)
                        {
                            ll_Are_All_Mods_Checked = false;
                        }
                    }
                }
                //  
                //  Process the system
                //
                if (mod.Type == "Module")
                {
                    //  Are any checked?
                    if (mod.IsChecked == true)
                    {
                        ll_Are_Any_Checked = true;
                    }
                    else
                    {
                        //  Are any enabled?
                        if (mod.DuplicateModule != true)
                        {
                            ll_Are_All_Checked = false;
                        }
                    }
                }
            }
            //  
            //  Update the parents.
            //
            foreach (AB_GenerationDataEntity item in GenerationData.GenerationDataCollection)
            {
                //  
                //  Process the system
                //
                if ((item.SystemNumber == selectedItem.SystemNumber && item.Type == "System"))
                {
                    //  All Checked
                    if (ll_Are_All_Checked)
                    {
                        item.IsChecked = true;
                        GenerationData.EnableRun = true;
                    }
                        //  At least one checked.
                    else if (ll_Are_Any_Checked)
                    {
                        item.IsChecked = null;
                        GenerationData.EnableRun = true;
                    }
                        //  All Unchecked
                    else
                    {
                        item.IsChecked = false;
                        GenerationData.EnableRun = false;
                    }
                }
                //  
                //  Process the application that contains our module.
                //
                if (item.ApplicationNumber == selectedItem.ApplicationNumber && item.Type == "Application")
                {
                    //  All Checked
                    if (ll_Are_All_Mods_Checked)
                    {
                        item.IsChecked = true;
                    }
                        //  At least one checked.
                    else if (ll_Are_Any_Mods_Checked)
                    {
                        item.IsChecked = null;
                    }
                        //  All Unchecked
                    else
                    {
                        item.IsChecked = false;
                    }
                }
            }
            //  Check for duplicate modules.
            am_CheckForDuplicateModules(selectedItem);
        }

        /// <summary>
        /// Disables modules that duplicate a checked module
        /// </summary>
        /// <param name="selectedItem"></param>
        private void am_CheckForDuplicateModules(AB_GenerationDataEntity selectedItem)
        {
            //  Process all modules.
            foreach (AB_GenerationDataEntity item in GenerationData.GenerationDataCollection.Where(mod => (mod.Type == "Module")))
            {
                item.IsDropDownEnabled = false;
                //  Add site wide ZZ Drop down, enable check box
                if (item.WPFDropDownExists != true && item.WPFProjectExists == true)
                {
                    //Enable The Check box for SS
                    item.IsDropDownEnabled = true;
                }

                //  Make sure Site Check Box is always updated when switching systems and the project is checked
                if (item.WPFDropDownExists != true && item.WPFProjectExists == false && GenerationData.GenerationStandards.GenerateWPF && item.IsChecked == true)
                {
                    item.IsDropDownEnabled = true;
                    GenerationData.EnableRun = true;
                }

                if (item.WPFDropDownExists != true && item.WPFProjectExists == true && item.IsDropDownEnabled == true && item.GenerateDropDown == true)
                {
                    GenerationData.EnableRun = true;
                }
                var x = from mod in GenerationData.GenerationDataCollection where (mod.ModuleNumber == item.ModuleNumber || mod.Name == item.Name) && (mod.Index != item.Index) && mod.IsChecked == true && mod.Type == "Module" select mod;
                //  See if we have any matching modules other than this module.
                if (x.Any())
                {
                    //  Case 1, we just made this module unselectable.  So we need to disable the duplicate modules.
                    if (selectedItem != null)
                    {
                        //  Determine if our selected item matches the items in our Module List
                        if (item.Index == selectedItem.Index)
                        {
                            item.DuplicateModule = false;
                            //  Disable all of the duplicate modules.
                            foreach (AB_GenerationDataEntity mod in x)
                            {
                                mod.DuplicateModule = true;
                                mod.IsChecked = false;
                            }
                        }
                    }
                    else
                    {
                        //  Case 2, we have already made this module selectable, need to make sure all of the duplicates 
                        //  after the FIRST module are unchecked and disabled.
                        foreach (AB_GenerationDataEntity mod in x)
                        {
                            //  Determine if our selected item matches the items in our Module List
                            if (item.Index > mod.Index)
                            {
                                item.DuplicateModule = true;
                                item.IsChecked = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the Solution
        /// </summary>
        public void am_OpenSystemSolution()
        {
            //  Start Source
            String ls_FilePath = GenerationData.GenerationStandards.SystemGenerationPath + @"\" + GenerationData.SystemSolutionName + ".sln";
            if (File.Exists(ls_FilePath))
            {
                Process.Start(new ProcessStartInfo(ls_FilePath) { UseShellExecute = true });
            }
        }

        /// <summary>
        /// Method to start the WPF system
        /// </summary>
        public void am_RunWPF()
        {
            //  Start System
            AB_WPFSystemCodeGenerator.am_StartSystem();
        }

        /// <summary>
        /// Method to start the Silverlight system
        /// </summary>
        public void am_RunSilverlight()
        {
            AB_SilverlightSystemCodeGenerator.am_StartSystem();
        }

        /// <summary>
        /// Method to start the MVC System
        /// </summary>
        public void am_RunMVC()
        {
            AB_MVCSystemCodeGenerator.am_StartSystem();
        }

        /// <summary>
        /// Checks for projects in the solutions
        /// </summary>
        public void am_CheckForProjects()
        {
            //
            //  Generate Our Application Level File Paths for our Application File Generation and ensure our Solutions exist.
            //
            //  Check for the standard solution file being built.
            GenerationData.SystemSolutionExists = File.Exists(GenerationData.GenerationStandards.SystemGenerationPath + @"\" + GenerationData.GenerationStandards.SystemRootFolderNameStd + @"\" + GenerationData.SystemSolutionName + @".sln");
            //  Check for the Shared Project being built.
            GenerationData.NORSAVANSystemProjectsExists = File.Exists(GenerationData.GenerationStandards.SystemGenerationPath + @"\" + GenerationData.GenerationStandards.SystemRootFolderNameStd + @"\" + GenerationData.ProjectSystemSharedResourcesName + @"\" + GenerationData.ProjectSystemSharedResourcesName + GenerationData.GenerationStandards.TemplateTypeProjectExt);
            //  Check for the Application Project WPF being built.
            GenerationData.WPFSystemProjectsExists = File.Exists(GenerationData.GenerationStandards.SystemGenerationPath + @"\" + GenerationData.GenerationStandards.SystemRootFolderNameStd + @"\" + GenerationData.WPFProjectSystemCoreName + @"\" + GenerationData.WPFProjectSystemCoreName + GenerationData.GenerationStandards.TemplateTypeProjectExt);
            //  Check for the Application Project SL being built.
            GenerationData.SLSystemProjectsExists = File.Exists(GenerationData.GenerationStandards.SystemGenerationPath + @"\" + GenerationData.GenerationStandards.SystemRootFolderNameStd + @"\" + GenerationData.SLProjectSystemCoreName + @"\" + GenerationData.SLProjectSystemCoreName + GenerationData.GenerationStandards.TemplateTypeProjectExt);
            //  Check for the Application Project MVC being built.
            GenerationData.MVCSystemProjectsExists = File.Exists(GenerationData.GenerationStandards.SystemGenerationPath + @"\" + GenerationData.GenerationStandards.SystemRootFolderNameStd + @"\" + GenerationData.MVCProjectSystemName + @"\" + GenerationData.MVCProjectSystemName + GenerationData.GenerationStandards.TemplateTypeProjectExt);

            //  Check for the module projects.
            //
            // Generate Our Checkboxes for Viewing and Generation.
            //
            //  Process the Applications (Parents).
            foreach (AB_GenerationDataEntity appitem in
                            GenerationData.GenerationDataCollection.Where(item => item.Type == "Application"))
            {
                //  Get all Modules for the current Application
                var modulesByApp =
                    from mod in GenerationData.GenerationDataCollection
                    where mod.Type == "Module" &&
                          mod.ApplicationNumber == appitem.ApplicationNumber
                    select mod;
                //  Our control flags for the Application check boxes.
                bool ll_SolutionExists = false;
                bool ll_Is_All_Modules_checked = true;
                bool ll_Is_At_Least_One_Module_checked = false;
                //  Process the modules for the current parent Application.
                foreach (AB_GenerationDataEntity item in modulesByApp)
                {
                    //  Turn on our Application Box until we determine otherwise.
                    item.IsEnabled = true;
                    //
                    // Note that we are using the Project name as our configured Solution and Project name are the same
                    //
                    item.SolutionExists =
                        File.Exists(GenerationData.SolutionApplicationPath + @"\" + item.ApplicationSolutionName + @".sln");
                    item.NORSAVANProjectExists = File.Exists(GenerationData.ModulesProjectPath + @"\" + item.ModuleAssembliesSolutionFolderName + @"\" + item.EntityProjectName + @"\" + item.EntityProjectName + GenerationData.GenerationStandards.TemplateTypeProjectExt);
                    item.WPFProjectExists = File.Exists(GenerationData.ModulesProjectPath + @"\" + item.ModuleAssembliesSolutionFolderName + @"\" + item.WPFModuleProjectName + @"\" + item.WPFModuleProjectName + GenerationData.GenerationStandards.TemplateTypeProjectExt);
                    item.WPFDropDownExists = File.Exists(GenerationData.ModulesProjectPath + @"\" + item.ModuleAssembliesSolutionFolderName + @"\" + item.WPFModuleProjectName + @"\" + item.WPFDropDownItemName + ".xaml" + GenerationData.GenerationStandards.TemplateTypeItemExt);
                    item.MVCProjectExists = File.Exists(Path.Combine(GenerationData.GenerationStandards.SystemRootPath, GenerationData.MVCProjectSystemName, "Controllers", item.MVCControllerItemName + GenerationData.GenerationStandards.TemplateTypeItemExt));
                    item.SLProjectExists = File.Exists(GenerationData.ModulesProjectPath + @"\" + item.ModuleAssembliesSolutionFolderName + @"\" + item.SLModuleProjectName + @"\" + item.SLModuleProjectName + GenerationData.GenerationStandards.TemplateTypeProjectExt);

                    //  Enable/Disable Check boxes for the child Module.
                    //  
                    //  No generation allowed.
                    //
                    if (!GenerationData.GenerationStandards.GenerateNORSAVAN
                        & !GenerationData.GenerationStandards.GenerateWPF
                        & !GenerationData.GenerationStandards.GenerateSilverlight)
                    {
                        item.IsEnabled = false;
                    }
                    //  
                    //  NORSAVAN only
                    //
                    if (GenerationData.GenerationStandards.GenerateNORSAVAN
                        & !GenerationData.GenerationStandards.GenerateWPF
                        & !GenerationData.GenerationStandards.GenerateSilverlight)
                    {
                        item.IsEnabled = !item.NORSAVANProjectExists;
                    }
                    //  
                    //  WPF only
                    //
                    if (!GenerationData.GenerationStandards.GenerateNORSAVAN
                        & GenerationData.GenerationStandards.GenerateWPF
                        & !GenerationData.GenerationStandards.GenerateSilverlight)
                    {
                        if (item.NORSAVANProjectExists == true)
                        {
                            item.IsEnabled = !item.WPFProjectExists;
                        }
                        else
                        {
                            item.IsEnabled = false;
                        }
                    }
                    //  
                    //  Silverlight only
                    //
                    if (!GenerationData.GenerationStandards.GenerateNORSAVAN
                        & !GenerationData.GenerationStandards.GenerateWPF
                        & GenerationData.GenerationStandards.GenerateSilverlight)
                    {
                        if (item.NORSAVANProjectExists == true)
                        {
                            item.IsEnabled = !item.SLProjectExists;
                        }
                        else
                        {
                            item.IsEnabled = false;
                        }
                    }
                    //  
                    //  NORSAVAN / WPF
                    //
                    if (GenerationData.GenerationStandards.GenerateNORSAVAN
                        & GenerationData.GenerationStandards.GenerateWPF
                        & !GenerationData.GenerationStandards.GenerateSilverlight)
                    {
                        if (item.NORSAVANProjectExists == true && item.WPFProjectExists == true)
                        {
                            item.IsEnabled = false;
                        }
                    }
                    //  
                    //  NORSAVAN / Silverlight
                    //
                    if (GenerationData.GenerationStandards.GenerateNORSAVAN
                        & !GenerationData.GenerationStandards.GenerateWPF
                        & GenerationData.GenerationStandards.GenerateSilverlight)
                    {
                        if (item.NORSAVANProjectExists == true && item.SLProjectExists == true)
                        {
                            item.IsEnabled = false;
                        }
                    }
                    //  
                    //  WPF / Silverlight
                    //
                    if (!GenerationData.GenerationStandards.GenerateNORSAVAN
                        & GenerationData.GenerationStandards.GenerateWPF
                        & GenerationData.GenerationStandards.GenerateSilverlight)
                    {
                        if (item.NORSAVANProjectExists == true && item.WPFProjectExists == true && item.SLProjectExists == true)
                        {
                            item.IsEnabled = false;
                        }
                        else if (item.NORSAVANProjectExists != true)
                        {
                            item.IsEnabled = false;
                        }
                    }
                    //  
                    //  MVC only
                    //
                    if(GenerationData.GenerationStandards.GenerateMVC)
                    {
                        if(item.MVCProjectExists != true)
                        {
                            if((GenerationData.NORSAVANSystemProjectsExists && item.NORSAVANProjectExists == true) || 
                               (GenerationData.GenerationStandards.GenerateNORSAVAN && item.NORSAVANProjectExists != true) ||
                               (GenerationData.GenerationStandards.GenerateWPF && item.WPFProjectExists != true) ||
                               (GenerationData.GenerationStandards.GenerateSilverlight && item.SLProjectExists != true))
                            {
                                item.IsEnabled = true;
                            }
                            else
                            {
                                item.IsEnabled = false;
                            }
                        }
                    }
                    //
                    // Turn Off Modules already generated.
                    //
                    if (GenerationData.GenerationStandards.GenerateNORSAVAN && GenerationData.GenerationStandards.GenerateWPF
                        && GenerationData.GenerationStandards.GenerateSilverlight)
                    {
                        if (item.NORSAVANProjectExists == true)
                        {
                            if (item.WPFProjectExists == true && item.SLProjectExists == true)
                            {
                                item.IsEnabled = false;
                            }
                        }
                        else
                        {
                            item.IsEnabled = true;
                        }
                    }

                    //  
                    //  Control Prviously Generated Modules
                    //
                    if (item.IsEnabled == true && item.DuplicateModule != true)
                    {
                        ll_SolutionExists = true;
                    }
                    if (item.IsChecked == true)
                    {
                        ll_Is_At_Least_One_Module_checked = true;
                    }
                    else
                    {
                        if (item.DuplicateModule != true)
                        {
                            ll_Is_All_Modules_checked = false;
                        }
                    }
                    // 
                    // Update the WPF Dropdown 
                    //
                    item.IsDropDownEnabled = false;
                    //  Add site wide ZZ Drop down, enable check box
                    if (item.WPFDropDownExists != true && item.WPFProjectExists == true)
                    {
                        //Enable The Check box for SS
                        item.IsDropDownEnabled = true;
                    }

                    //  Enable the check box when the WPF project is generated with a checked module.
                    if (item.WPFDropDownExists != true && item.WPFProjectExists == false && GenerationData.GenerationStandards.GenerateWPF && item.IsChecked == true)
                    {
                        item.IsDropDownEnabled = true;
                    }

                    if (item.WPFDropDownExists != true && item.WPFProjectExists == true && item.IsDropDownEnabled == true && item.GenerateDropDown == true)
                    {
                        GenerationData.EnableRun = true;
                    }
                }

                //  Enable the parent app when any of its modules can be generated.
                appitem.IsEnabled = ll_SolutionExists;
                //  
                //  Update the parent app to either checked/partially checked/unchecked.
                //
                if (ll_Is_All_Modules_checked)
                {
                    appitem.IsChecked = true;
                }
                else if (ll_Is_At_Least_One_Module_checked)
                {
                    appitem.IsChecked = null;
                }
                else
                {
                    appitem.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// Save UI configuration
        /// </summary>
        /// <param name="filePath"></param>
        public void am_SaveConfiguration(String filePath)
        {
            //  Transfer GUI File to XML Document.
            XDocument lx_XDocumentConfig = new XDocument();
            //  Build our Generation Standards
            XElement lx_GenerationStandardsElement = new XElement("GenerationStandards");
            
            //  Process our Properties by name and value.
            foreach (PropertyInfo pi in GenerationData.GenerationStandards.GetType().GetProperties())
            {
                //  Do not save if the property is read-only.
                if (pi.CanWrite)
                {
                    lx_GenerationStandardsElement.Add(new XElement(pi.Name, pi.GetValue(GenerationData.GenerationStandards, null)));
                }
            }
            lx_XDocumentConfig.Add(lx_GenerationStandardsElement);
            //  Save our file.
            lx_XDocumentConfig.Save(filePath);
        }

        /// <summary>
        /// Run Dependency Tool
        /// </summary>
        public static string am_RunDependencyTool(string pathToDependencyTool, string systemGenerationPath, string solutionName)
        {
            // Initialize Process with Dependency Tool app.
            Process process = new Process
            {
                StartInfo =
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true,
                    FileName = pathToDependencyTool
                }
            };

            // Set in Arguments console.
            var rootPath = systemGenerationPath;
            var outputPath = rootPath + @"\BuildScripts";

            process.StartInfo.Arguments = String.Format("rp=\"{0}\" op=\"{1}\" pr=\"{2}\" us=Y md=4 bat=Y", am_EscapeArgument(rootPath), am_EscapeArgument(outputPath), am_EscapeArgument(solutionName));

            // Start exe
            process.Start();

            // Get output
            string output = process.StandardOutput.ReadToEnd();
            Console.WriteLine(output);

            // Log output.
            AB_LoggerFactory.am_GetLogger().am_WriteLog("am_RunDependencyTool", AB_LogLevel.Info, "Run Dependency Tool", output);

            // Wait till exe is complete.
            process.WaitForExit();
            process.Dispose();
            return output;
        }

        /// <summary>
        /// Escapes a value placed inside a quoted command line argument
        /// </summary>
        private static string am_EscapeArgument(string value)
        {
            if (value == null) return null;
            string escaped = value.Replace("\"", "\\\"");
            return escaped.EndsWith("\\") ? escaped + "\\" : escaped;
        }

        public static Exception am_CreateDeploymentScripts(AB_GenerationData generationData)
        {
            AB_GenerationDeployment generationDeployment = new AB_GenerationDeployment();
            return generationDeployment.am_GenerateDeploymentScripts(generationData.SystemName,
                generationData.GenerationStandards.SystemGenerationPath,
                generationData.SolutionSystemName,
                generationData.SystemDeploymentFolder,
                generationData.GenerationStandards.BPServiceHostPublisherProfile,
                generationData.GenerationStandards.ToolsVersion,
                generationData.GenerationStandards.CompanyName,
                generationData.GenerationStandards.EnvIDsForDeploymentScripts,
                generationData.SystemIcon,
                Path.Combine(generationData.GenerationStandards.SystemRootPath,generationData.WPFProjectSystemName, generationData.SystemIcon));
        }

        #endregion
    }
}

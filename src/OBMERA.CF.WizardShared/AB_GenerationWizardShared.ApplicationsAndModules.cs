using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base.WizardBase;
using OBMERA.CF.SchemaReaderBusinessProcess;
using OBMERA.CF.FrameworkDataComposer;


namespace OBMERA.CF.WizardShared
{
    #region AB_GenerationWizardShared class

    public partial class AB_GenerationWizardShared : AB_WizardSharedObjectBase, INotifyPropertyChanged
    {
        #region Public Methods

        /// <summary>
        /// Updates the naming standards and dependent names of a module after its name changes
        /// </summary>
        private void _UpdateModuleName(AB_GenerationModuleEntity moduleEntity)
        {
            moduleEntity.NamingStandards = _namingStdsBP.am_LoadModuleNamingStandards(am_RemoveIllegalCharacters(moduleEntity.ModuleName));

            am_SetModuleImage(moduleEntity);

            //This method makes sure that dependent properties are cleared 
            //reset to proper values when the module name changes
            moduleEntity.Namespace = moduleEntity.NamingStandards.AssemblyName;
            moduleEntity.AssemblyName = moduleEntity.NamingStandards.AssemblyName;
            moduleEntity.DetailComponentName = moduleEntity.NamingStandards.WPFDetailItemNameStd;

            if (moduleEntity.DropDowns != null)
            {
                foreach (AB_DropDownEntity dd in moduleEntity.DropDowns)
                {
                    dd.DropDownName = moduleEntity.NamingStandards.WPFDropDownItemNameStd;
                }
            }


            if (moduleEntity.GenerationModuleExplorers != null)
            {
                foreach (AB_GenerationModuleExplorerEntity me in moduleEntity.GenerationModuleExplorers)
                {
                    me.ExplorerBarComponent = moduleEntity.NamingStandards.WPFExplorerBarNameStd;
                    me.ContentWindowComponent = moduleEntity.NamingStandards.WPFContentWindowNameStd;
                    foreach (AB_GenerationModuleExplorerViewEntity explorerView in me.GenerationModuleExplorerViews)
                    {
                        explorerView.ReferenceID = me.ExplorerBarComponent;
                    }
                }
            }
            if (moduleEntity.GenerationRelationships != null && moduleEntity.GenerationRelationships.Count > 0)
            {

                foreach(AB_GenerationRelationship genRltnshp in moduleEntity.GenerationRelationships)
                {
                    if (genRltnshp.ChildTableName == moduleEntity.TableName)  //this is the child module
                    {
                        genRltnshp.ChildModuleName = moduleEntity.ModuleName;
                    }
                    else if (genRltnshp.ParentTableName == moduleEntity.TableName)
                    {
                        genRltnshp.ParentModuleName = moduleEntity.ModuleName;
                    }
                }

                
            }
        }

        /// <summary>
        /// This sets the path for the module image.  
        /// </summary>
        /// <param name="moduleEntity"></param>
        public void am_SetModuleImage(AB_GenerationModuleEntity moduleEntity)
        {
            string imagesPath = this.ap_GenerationData.ap_SystemEntity.SystemConfiguration.ImagesPathToCopy;
            if (!string.IsNullOrEmpty(imagesPath))
            {
                string wpfNamespace = moduleEntity.ModuleName.Replace(" ", string.Empty);

                try
                {
                    string temPath = Path.Combine(imagesPath, wpfNamespace + ".png");
                    if (File.Exists(temPath))
                    {
                        moduleEntity.Image = temPath;
                    }
                    else
                    {
                        if (!File.Exists(moduleEntity.Image))
                        {
                            moduleEntity.Image = moduleEntity.ModuleName;
                        }
                    }
                }
                catch (Exception ex)
                {

                    MessageBox.Show("Error trying to set module image: " + wpfNamespace + ".png in " + imagesPath + System.Environment.NewLine + ex.Message);
                    ap_Logger.am_WriteLog("AB_GenerationWizardShared", AB_LogLevel.ERR, "AB_GenerationWizardShared.am_SetModuleImage", ex.Message);
                }
            }
            else
            {
                if (!File.Exists(moduleEntity.Image))
                {
                    moduleEntity.Image = moduleEntity.ModuleName;
                }
            }
        }

        /// <summary>
        /// This sets the path for the application image.  
        /// </summary>
        /// <param name="applicationEntity"></param>
        public void am_SetApplicationImage(AB_GenerationApplicationEntity applicationEntity)
        {
            if (applicationEntity == null)
                return;

            if (string.IsNullOrEmpty(applicationEntity.ApplicationName))            
                return;

            string imagesPath = this.ap_GenerationData.ap_SystemEntity.SystemConfiguration.ImagesPathToCopy;
            if (!string.IsNullOrEmpty(imagesPath))
            {
                string wpfNamespace = applicationEntity.ApplicationName.Replace(" ", string.Empty);
                
                string temPath = Path.Combine(imagesPath, wpfNamespace + ".png");

                if (File.Exists(temPath))
                {
                    applicationEntity.OpenImage = temPath;
                    applicationEntity.ClosedImage = temPath;
                }
            }
        }

        /// <summary>
        /// This has the system wizard remove a specific module from the generation model
        /// </summary>
        /// <param name="moduleToRemove">The module to remove</param>
        public  void am_RemoveModule(AB_GenerationModuleEntity moduleToRemove)
        {
            // Remove name change event handler.
            moduleToRemove.PropertyChanged -= new PropertyChangedEventHandler(moduleEntity_PropertyChanged);

            //Remove Generation Relationships where this module maintain a relationship 
            this.am_RemoveGenerationRelationshipsForModule(moduleToRemove);

            //Remove Dropdown Relationships where this module maintain a relationship 
            this.am_RemoveDropdownRelationshipsForModule(moduleToRemove);

            if (this.ap_GenerationData.ap_SystemEntity == null)
                return;

            this.ap_GenerationData.ap_SystemEntity.GenerationModuleCollection.Remove(moduleToRemove);

            if (this.ap_GenerationData.ap_SystemEntity.GenerationApplications != null)
            {
                foreach (AB_GenerationApplicationEntity genAppEntity in this.ap_GenerationData.ap_SystemEntity.GenerationApplications)
                {
                    if (genAppEntity.GenerationModules != null && genAppEntity.GenerationModules.Contains(moduleToRemove))
                        genAppEntity.GenerationModules.Remove(moduleToRemove);
                }
            }
            this._FirePropertyChanged("ap_ModuleCount");
        }

        /// <summary>
        /// This has the system wizard remove all modules from the generation model
        /// </summary>
        public void am_RemoveAllModules()
        {
            if (this.ap_GenerationData.ap_SystemEntity == null)
                return;

            this.ap_GenerationData.ap_SystemEntity.GenerationModuleCollection.Clear();
            if (this.ap_GenerationData.ap_SystemEntity.GenerationApplications != null)
            {
                foreach (AB_GenerationApplicationEntity genAppEntity in this.ap_GenerationData.ap_SystemEntity.GenerationApplications)
                {
                    if (genAppEntity.GenerationModules != null)
                        genAppEntity.GenerationModules.Clear();
                }
            }

            this._FirePropertyChanged("ap_ModuleCount");
        }

        /// <summary>
        /// Adds the specific module to the specified application
        /// </summary>
        /// <param name="moduleToAdd"></param>
        /// <param name="app"></param>
        public  void am_AddModuleToApplication(AB_GenerationModuleEntity moduleToAdd, AB_GenerationApplicationEntity app)
        {
            if (app.GenerationModules == null)
                app.GenerationModules = new ObservableCollection<AB_GenerationModuleEntity>();

            if (app.GenerationModules.Contains(moduleToAdd))
                return;

            moduleToAdd.ApplicationName = app.ApplicationName;
            moduleToAdd.ApplicationNumber = app.ApplicationNumber;
            moduleToAdd.IsSelected = false;

            app.GenerationModules.Add(moduleToAdd);
        }

        /// <summary>
        /// Sets the naming scheme to use when the Schema Reader Business Process generates the system model
        /// </summary>
        /// <param name="scheme"></param>
        public void am_SetSQLServerNamingScheme(AB_MSSQLNamingScheme scheme)
        {
            ap_SchemaReaderBP.ap_MSSQLNamingScheme = scheme;
        }

        /// <summary>
        /// Gets or sets the wizard type that is running.
        /// </summary>
        public AB_WizardType ap_WizardType
        {
            get;
            set;
        }


        /// <summary>
        /// This sets the current system being worked on in this wizard.  
        /// It allows us to set the base system (GenStudio default) to combine with a previous entity or XML config file
        /// </summary>
        /// <param name="systemOrConfigFile">This is either a  system entity to combine with the base system OR a path to an XML config file</param>
        /// <param name="copyCommandBars">Only used if an existing system entity is passed through otherwise is ignored</param>
        /// <param name="copyAppAndModuleRefs">Only used if an existing system entity is passed through otherwise is ignored</param>
        /// <returns></returns>
        public bool am_SetSystem(object systemOrConfigFile, bool? copyCommandBars, bool? copyAppAndModuleRefs)
        {
            //generator
            if (systemOrConfigFile == null)
            {

                this._genData = new AB_GenerationData(this.ap_WizardType);
                this.ap_GenerationData.ap_SystemEntity = new AB_GenerationSystemEntity(true);
            }
            //copy
            else
            {
                AB_SystemEntity sys = systemOrConfigFile as AB_SystemEntity;
                if (sys != null)
                {

                    this._genData = new AB_GenerationData(this.ap_WizardType);
                    this.ap_GenerationData.ap_SystemEntity = new AB_GenerationSystemEntity(true)
                    {
                        SystemNumberToCopy = sys.SystemNumber,
                    };

                    if (copyCommandBars != null)
                    {
                        this.ap_GenerationData.ap_SystemEntity.CopyCommandBars = copyCommandBars.Value;
                    }
                    if (copyAppAndModuleRefs != null)
                    {
                        this.ap_GenerationData.ap_SystemEntity.CopyAppAndModuleRefs = copyAppAndModuleRefs.Value;
                    }

                }
                else if (systemOrConfigFile is String)
                {
                    //load in the progress file
                    var fileName = systemOrConfigFile as String;
                    if (File.Exists(fileName))
                    {
                        if (!_DeserializeGenerationData(fileName, out this._genData, false))
                        {
                            return false;
                        }


                        //attach handlers
                        foreach (AB_GenerationModuleEntity modEntity in this._genData.ap_SystemEntity.GenerationModuleCollection)
                        {

                            this.SetModuleEventHandlers(modEntity);
                        }
                        this.am_UpdateProgressLastSaved();

                        /*This is to prevent the System Wizard from loading another wizard's XML*/
                        if (this._genData.ap_WizardType != AB_WizardType.System)
                        {
                            MessageBox.Show("The wizard progress file must be for a System Wizard." + "  " + "The specified file is for a " + this._genData.ap_WizardType.ToString() + " wizard");
                            return false;
                        }

                    }
                }
                else
                {
                    throw new Exception("Inputs to method did not meet requirements");
                }
            }

            ap_GenerationData.ap_SystemEntity.ap_RecordMode = AB_RecordMode.Setup;
            ap_GenerationData.ap_WizardType = AB_WizardType.System;
            return true;
        }

        /// <summary>
        /// Takes the applications from the application page and applies any value add
        /// applications to the key entities.  Also makes sure there are 
        /// the required assemblies to support the value add applications and modules    
        /// </summary>
        /// <param name="apps"></param>
        public void am_SetValueAdds(ObservableCollection<AB_GenerationApplicationEntity> apps)
        {
            ap_GenerationData.ap_SystemEntity.ValueAddApplicationsandModules = new System.Collections.ObjectModel.ObservableCollection<AB_GenerationApplicationEntity>();

            //go through each selected value add app 
            foreach (AB_GenerationApplicationEntity app in apps.Where(app => app.IsValueAddSelected))
            {
                //add value add apps to the system entity so they are available to the generator when
                //generating base apps and modules
                ap_GenerationData.ap_SystemEntity.ValueAddApplicationsandModules.Add(app);

                switch (app.ApplicationNumber)
                {
                    //
                    //For each value add, see if there are any that require a pre-existing assembly and 
                    //if so, make sure its in thie entity (dependent this is the ApplicationVM and ModuleVM sets this entity based on the user choices) 
                    //otherwise add it
                    //
                    case 90000032:
                        //make sure Security is included
                        var securityInAppModList = new AB_ValueAddAssemblyReference { AssemblyName = "OBMERA.Extensions.WPF.Security.dll" };
                        if (!ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Contains(securityInAppModList))
                            ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Add(securityInAppModList);
                        break;

                    case 90000033:
                        //make sure Record Locking is included
                        var recordLockingInAppModList = new AB_ValueAddAssemblyReference { AssemblyName = "OBMERA.Extensions.WPF.RecordLocking.dll" };
                        if (!ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Contains(recordLockingInAppModList))
                            ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Add(recordLockingInAppModList);
                        break;

                    case 90000040:
                        //make sure remarks is included
                        var remarksInAppModList = new AB_ValueAddAssemblyReference { AssemblyName = "OBMERA.Extensions.WPF.Remarks.dll" };
                        if (!ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Contains(remarksInAppModList))
                            ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Add(remarksInAppModList);
                        break;

                    case 90000075:
                        //make sure property codes is included
                        var propertyCodesInAppModList = new AB_ValueAddAssemblyReference { AssemblyName = "OBMERA.Extensions.WPF.PropertyCodes.dll" };
                        if (!ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Contains(propertyCodesInAppModList))
                            ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Add(propertyCodesInAppModList);
                        break;

                    case 90000084:
                        //make sure options is included
                        var optionsInAppModList = new AB_ValueAddAssemblyReference { AssemblyName = "OBMERA.Extensions.WPF.Options.dll" };
                        if (!ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Contains(optionsInAppModList))
                            ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Add(optionsInAppModList);
                        break;

                    case 90000091:
                        //make sure spool files is included
                        var spoolFilesInAppModList = new AB_ValueAddAssemblyReference { AssemblyName = "OBMERA.Extensions.WPF.SpoolFiles.dll" };
                        if (!ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Contains(spoolFilesInAppModList))
                            ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Add(spoolFilesInAppModList);
                        break;

                    case 90000092:
                        //make sure attachments is included
                        var attachmentsInAppModList = new AB_ValueAddAssemblyReference { AssemblyName = "OBMERA.Extensions.WPF.Attachments.dll" };
                        if (!ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Contains(attachmentsInAppModList))
                            ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Add(attachmentsInAppModList);
                        break;

                    case 90000093:
                        //make sure queries is included
                        var queriesInAppModList = new AB_ValueAddAssemblyReference { AssemblyName = "OBMERA.Extensions.WPF.Queries.dll" };
                        if (!ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Contains(queriesInAppModList))
                            ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Add(queriesInAppModList);
                        break;

                    case 90000094:
                        //make sure jobMonitor is included
                        var jobManagementInAppModList = new AB_ValueAddAssemblyReference { AssemblyName = "OBMERA.Extensions.WPF.JobMonitor.dll" };
                        if (!ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Contains(jobManagementInAppModList))
                            ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Add(jobManagementInAppModList);
                        break;

                    case 90000095:
                        //make sure job managment is included
                        var jobManagementInAppModList2 = new AB_ValueAddAssemblyReference { AssemblyName = "OBMERA.Extensions.WPF.JobManagement.dll" };
                        if (!ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Contains(jobManagementInAppModList2))
                            ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Add(jobManagementInAppModList2);
                        break;

                    case 90000096:
                        //make sure workflow is included
                        var workflowInAppModList2 = new AB_ValueAddAssemblyReference { AssemblyName = "OBMERA.Extensions.WPF.Workflow.dll" };
                        if (!ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Contains(workflowInAppModList2))
                            ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Add(workflowInAppModList2);
                        break;

                    case 90000097:
                        //make sure custom fields is included
                        var customFieldInAppModList2 = new AB_ValueAddAssemblyReference { AssemblyName = "OBMERA.Extensions.WPF.CustomField.dll" };
                        if (!ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Contains(customFieldInAppModList2))
                            ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Add(customFieldInAppModList2);
                        break;

                    case 90000098:
                        //make sure message is included
                        var messageAppModList = new AB_ValueAddAssemblyReference { AssemblyName = "OBMERA.Extensions.WPF.Message.dll" };
                        if (!ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Contains(messageAppModList))
                            ap_GenerationData.ap_SystemEntity.ValueAddAssemblyReferences.Add(messageAppModList);
                        break;
                }
            }
        }

        /// <summary>
        /// Used to initialize a value for the Appserver environment
        /// </summary>
        /// <param name="SysEntity"></param>
        /// <param name="ConfigEntity"></param>
        /// <param name="PathToSavedProgressFile"></param>
        /// <param name="PathToSaveNewProgressFile"></param>
        /// <returns></returns>
        public bool am_SetSystemForApplicationWizard(AB_SystemEntity SysEntity, AB_SystemConfigurationEntity ConfigEntity, string PathToSavedProgressFile, string PathToSaveNewProgressFile)
        {
            if (SysEntity != null && ConfigEntity != null)
            {
                this.ap_GenerationData = new AB_GenerationData(this.ap_WizardType);
                this.ap_GenerationData.ap_SystemEntity = SysEntity.am_CreateDeepCopy<AB_GenerationSystemEntity>();
                this.ap_GenerationData.ap_SystemEntity.SystemConfiguration = ConfigEntity;
                this.ap_GenerationData.ap_PathToSavedConfigFile = PathToSaveNewProgressFile;
                return true;
            }
            else if (!string.IsNullOrEmpty(PathToSavedProgressFile) && File.Exists(PathToSavedProgressFile))
            {
                if (!_DeserializeGenerationData(PathToSavedProgressFile, out this._genData, false))
                {
                    return false;
                }

                this.am_UpdateProgressLastSaved();

                /*This is to prevent Application Wizard to Load System XML*/
                if (this._genData.ap_WizardType != AB_WizardType.Application)
                {
                    MessageBox.Show("The wizard progress file must be for a Application Wizard." + "  " + "The specified file is for a " + this._genData.ap_WizardType.ToString() + " wizard");
                    return false;
                }
            }
            else
            {
                throw new Exception("Inputs to method did not meet requirements");
            }
            return true;
        }

        /// <summary>
        /// Used to initialize a value for the Appserver environment
        /// </summary>
        /// <param name="SysEntity"></param>
        /// <param name="AppEntity"></param>
        /// <param name="ConfigEntity"></param>
        /// <param name="PathToSavedProgressFile"></param>
        /// <param name="PathToSaveNewProgressFile"></param>
        /// <returns></returns>
        public bool am_SetSystemAndApplicationForModuleWizard(AB_SystemEntity SysEntity, AB_ApplicationEntity AppEntity, AB_SystemConfigurationEntity ConfigEntity, string PathToSavedProgressFile, string PathToSaveNewProgressFile)
        {
            if (SysEntity != null && AppEntity != null)
            {
                this.ap_GenerationData = new AB_GenerationData(this.ap_WizardType);
                this.ap_GenerationData.ap_SystemEntity = SysEntity.am_CreateDeepCopy<AB_GenerationSystemEntity>();
                this.ap_GenerationData.ap_SystemEntity.GenerationApplications = new ObservableCollection<AB_GenerationApplicationEntity>();
                this.ap_GenerationData.ap_SystemEntity.GenerationApplications.Add(AppEntity.am_CreateDeepCopy<AB_GenerationApplicationEntity>());
                this.ap_GenerationData.ap_PathToSavedConfigFile = PathToSaveNewProgressFile;
                this.ap_GenerationData.ap_SystemEntity.SystemConfiguration = ConfigEntity;
            }
            else if (!string.IsNullOrEmpty(PathToSavedProgressFile) && File.Exists(PathToSavedProgressFile))
            {
                //Load in the system data
                if (!_DeserializeGenerationData(PathToSavedProgressFile, out this._genData, false))
                {
                    return false;
                }

                /*This is to prevent Module Wizard to Load System XML*/
                if (this._genData.ap_WizardType != AB_WizardType.Module)
                {
                    MessageBox.Show("The wizard progress file must be for a Module Wizard." + "  " + "The specified file is for a " + this._genData.ap_WizardType.ToString() + " wizard");
                    return false;
                }

                if (this.ap_GenerationData.ap_SystemEntity.GenerationApplications == null ||
                    this.ap_GenerationData.ap_SystemEntity.GenerationApplications.Count < 1)
                {
                    MessageBox.Show("The wizard progress file did not contain all the needed information and it cannot be used");
                    return false;
                }
            }
            else
            {
                throw new Exception("Inputs to method did not meet requirements");
            }

            this._currentApplication = this.ap_GenerationData.ap_SystemEntity.GenerationApplications[0];

            return true;
        }

        /// <summary>
        /// Gets the current System 
        /// </summary>
        /// <returns></returns>
        public AB_GenerationSystemEntity am_GetCurrentSystemEntity()
        {
            return this.ap_GenerationData.ap_SystemEntity;
        }

        [Obsolete]
        public ObservableCollection<AB_GenerationApplicationEntity> am_GetCurrentApplications()
        {

            if (this.ap_GenerationData.ap_SystemEntity.GenerationApplications == null)
            {
                this.ap_GenerationData.ap_SystemEntity.GenerationApplications = new ObservableCollection<AB_GenerationApplicationEntity>();
            }
            return this.ap_GenerationData.ap_SystemEntity.GenerationApplications;
        }

        public void am_AddApplication(string appName, string AppDescription, string Image)
        {
            AB_GenerationApplicationEntity genApplication = new AB_GenerationApplicationEntity(true);
            if (this.ap_GenerationData.ap_SystemEntity.GenerationApplications == null)
                this.ap_GenerationData.ap_SystemEntity.GenerationApplications = new ObservableCollection<AB_GenerationApplicationEntity>();

            // If there is no image, default the image to the application name.
            if (string.IsNullOrEmpty(Image))
                Image = appName;


            genApplication.NamingStandards = _namingStdsBP.am_LoadApplicationNamingStandards(am_RemoveIllegalCharacters(appName));

            genApplication.ApplicationName = appName;
            genApplication.ApplicationDescription = AppDescription;
            genApplication.OpenImage = Image;
            genApplication.ClosedImage = Image;
            genApplication.SystemName = this.ap_GenerationData.ap_SystemEntity.SystemName;
            genApplication.SystemNumber = this.ap_GenerationData.ap_SystemEntity.SystemNumber;
            genApplication.ap_RecordMode = AB_RecordMode.Setup;
            genApplication.GenerationModules = new ObservableCollection<AB_GenerationModuleEntity>();

            this.ap_GenerationData.ap_SystemEntity.GenerationApplications.Add(genApplication);
            this._FirePropertyChanged("ap_ApplicationCount");
        }

        public void am_RemoveApplication(AB_GenerationApplicationEntity appToRemove)
        {
            if (this.ap_GenerationData.ap_SystemEntity == null)
                return;

            this.ap_GenerationData.ap_SystemEntity.GenerationApplications.Remove(appToRemove);
            this._FirePropertyChanged("ap_ApplicationCount");
        }

        /// <summary>
        /// Sets the current generation application
        /// </summary>
        /// <param name="NavType">How the user selected the application from the My System page</param>
        /// <param name="AppEntity">The properties for the generation application</param>
        /// <param name="CopyCmdBars">The setting to optionally copy command bars from the original to the new one</param>
        /// <param name="CopyModRefs">The setting to optionally copy module references from the original to the new one</param>
        [Obsolete]
        public void am_SetApplication(AB_NavType NavType, AB_GenerationApplicationEntity AppEntity, bool? CopyCmdBars, bool? CopyModRefs)
        {
            if (this.ap_GenerationData.ap_SystemEntity.GenerationApplications == null)
            {
                this.ap_GenerationData.ap_SystemEntity.GenerationApplications = new ObservableCollection<AB_GenerationApplicationEntity>();
            }
            switch (NavType)
            {
                case AB_NavType.Create:
                    AppEntity = new AB_GenerationApplicationEntity(true);
                    AppEntity.OpenImage = "Default.png";
                    AppEntity.ClosedImage = "Default.png";
                    break;
                //
                //Use Copy since this implies an Application Number and is not a user driven option
                //
                case AB_NavType.Copy:
                    int nToCopy = AppEntity.ApplicationNumberToCopy;
                    AppEntity = new AB_GenerationApplicationEntity(true);
                    if (CopyCmdBars != null)
                    {
                        AppEntity.CopyCommandBars = CopyCmdBars.Value;
                    }
                    if (CopyModRefs != null)
                    {
                        AppEntity.CopyModuleRefs = CopyModRefs.Value;
                    }
                    AppEntity.ApplicationNumberToCopy = nToCopy;
                    AppEntity.OpenImage = "Default.png";
                    AppEntity.ClosedImage = "Default.png";
                    break;
                case AB_NavType.ModifyExisting:
                    //
                    //Simply assume that the parameter is the entity 
                    //already in the system that is desired
                    //
                    break;
            }


            AppEntity.SystemNumber = this.ap_GenerationData.ap_SystemEntity.SystemNumber;
            AppEntity.ap_RecordMode = AB_RecordMode.Setup;
            this._currentApplication = AppEntity;
        }

        /// <summary>
        /// Gets the current application that is being worked on in the wizard
        /// </summary>
        /// <returns></returns>
        [Obsolete]
        public AB_GenerationApplicationEntity am_GetCurrentApplication()
        {
            return this._currentApplication;
        }
        #endregion
    }


    #endregion

}

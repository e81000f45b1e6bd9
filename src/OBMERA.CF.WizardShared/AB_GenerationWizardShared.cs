/*
 * Holds the shared state of a table-to-module generation wizard. It owns the generation data and
 * derives module, application and relationship counts from it. It turns schema tables into module
 * entities with unique names of at most 60 characters and a default SEARCH explorer, then starts
 * background loads of each module's columns and of the database relationships. It creates the
 * schema reader and the wizard defaults component lazily on first access. It hooks each module's
 * events so that name changes and validation run back through this object.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using System.Windows;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.CF.SchemaReaderBusinessProcess;
using OBMERA.CF.SchemaReaderBusinessProcess;
using OBMERA.CF.SchemaDataController;
using OBMERA.CF.SchemaEntities;
using OBMERA.CF.FrameworkDataComposer;
using OBMERA.CF.WizardShared.Properties;
using OBMERA.CF.Generator.XmlMetaDataHelper;

namespace OBMERA.CF.WizardShared
{
   #region Generation Wizard Shared Object Class

   public partial class AB_GenerationWizardShared : OBMERA.Core.WPF.Base.WizardBase.AB_WizardSharedObjectBase, INotifyPropertyChanged
   {
      /// <summary>
      /// Exposes the logger the defaults component getter uses to record creation failures.
      /// </summary>
      public AB_ILogger ap_Logger
      {
         get { return _Logger; }
      }

      private OBMERA.CF.SchemaReaderBusinessProcess.AB_SchemaReaderBP _schemaReaderBP = null;
      /// <summary>
      /// Creates the schema reader on first get and subscribes the view and column completion
      /// handlers only at that point. An instance assigned through the setter is stored as given,
      /// without those subscriptions.
      /// </summary>
      public OBMERA.CF.SchemaReaderBusinessProcess.AB_SchemaReaderBP ap_SchemaReaderBP
      {
         get
         {
            if (_schemaReaderBP == null)
            {
               _schemaReaderBP = new OBMERA.CF.SchemaReaderBusinessProcess.AB_SchemaReaderBP();
               _schemaReaderBP.ae_GetViewsOperationCompleted += new EventHandler<OBMERA.CF.SchemaReaderBusinessProcess.AB_GetViewsOperationCompletedEventArgs>(_SchemaBP_ae_GetViewsOperationCompleted);
               _schemaReaderBP.ae_GetColumnsOperationCompleted += new EventHandler<OBMERA.CF.SchemaReaderBusinessProcess.AB_GetColumnsOperationCompletedEventArgs>(_SchemaBP_ae_GetColumnsOperationCompleted);
            }
            return _schemaReaderBP;
         }
         set
         {
            _schemaReaderBP = value;
         }
      }

      /// <summary>
      /// Read from the static data controller setting; am_AddModule uses it to choose how table
      /// names are formatted.
      /// </summary>
      public OBMERA.Core.NORSAVAN.Base.AB_ServerTypes ap_ServerType
      {
         get
         {
            return AB_SchemaDataController.ServerType;
         }
      }

      private const string DefaultModuleImage = "Default.png";
      private const string DefaultAppImage = "Default.png";

      private AB_GenerationData _genData = null;
      /// <summary>
      /// Every count and module property below is computed from this value, so a change raises
      /// notifications for all of them as well as for itself.
      /// </summary>
      public AB_GenerationData ap_GenerationData
      {
         get { return _genData; }
         set
         {
            if (value != _genData)
            {
               _genData = value;
               _FirePropertyChanged("ap_GenerationData");
               _FirePropertyChanged("ap_Modules");
               _FirePropertyChanged("ap_ModuleCount");
               _FirePropertyChanged("ap_ApplicationCount");
               _FirePropertyChanged("ap_ModuleRelationshipCount");
            }
         }
      }

      /// <summary>
      /// Set before the first creation attempt, so the type lookup runs at most once. A null type
      /// or a failure is not retried on later gets.
      /// </summary>
      Boolean _firstTimeLoadingComponent = false;
      private AB_IGenerationWizardDefault _generationWizardDefaultsComponent;
      public AB_IGenerationWizardDefault ap_GenerationWizardDefaultsComponent
      {
         get
         {
            if (_generationWizardDefaultsComponent == null && !_firstTimeLoadingComponent)
            {
               _firstTimeLoadingComponent = true;
               // Call Naming Standards BP Method that retrieves Wizard Defaults Component Name.
               try
               {
                  // The naming standards business process supplies the concrete component type; a
                  // null type means the wizard runs without a defaults component.
                  Type generationWizardDefaultComponentType = _namingStdsBP.am_GetWizardDefaultSettingsComponentType();
                  if (generationWizardDefaultComponentType == null)
                  {
                     _generationWizardDefaultsComponent = null;
                  }
                  else
                  {
                     // Built through its parameterless constructor, then given this shared object
                     // through am_Initialize.
                     _generationWizardDefaultsComponent = (AB_IGenerationWizardDefault)Activator.CreateInstance(generationWizardDefaultComponentType);
                     _generationWizardDefaultsComponent.am_Initialize(this);
                  }
               }
               catch (Exception ex)
               {
                  // The error is shown and logged rather than rethrown. If am_Initialize threw,
                  // the field already holds the created instance, so later gets return it.
                  MessageBox.Show("Error creating Generation Wizard Defaults Component. " + Environment.NewLine + ex.Message);
                  ap_Logger.am_WriteLog("AB_GenerationWizardShared", AB_LogLevel.Error, "AB_GenerationWizardShared.ap_GenerationWizardDefaultsComponent", ex.Message);
               }
            }
            return _generationWizardDefaultsComponent;
         }
         // Assigning here bypasses the once-only creation guard.
         set
         {
            _generationWizardDefaultsComponent = value;
         }
      }

      /// <summary>
      /// Adds up Relationships.Count over modules whose list is non-null. For example, modules with
      /// 2, null and 3 relationships give 5. A total of zero is returned as null, so "no
      /// relationships" and "no data" look the same.
      /// </summary>
      public int? ap_ModuleRelationshipCount
      {
         get
         {
            int modRelCount = 0;
            if (ap_GenerationData != null && ap_GenerationData.ap_SystemEntity != null && ap_GenerationData.ap_SystemEntity.GenerationModuleCollection != null)
            {
               modRelCount += ap_GenerationData.ap_SystemEntity.GenerationModuleCollection.Where(mod => mod.Relationships != null).Sum(mod => mod.Relationships.Count);
            }
            if (modRelCount == 0) { return null; }
            return modRelCount;
         }
      }

      /// <summary>
      /// Returns null when the data, the system entity or the application list is missing. An empty
      /// list gives 0, unlike the relationship count.
      /// </summary>
      public int? ap_ApplicationCount
      {
         get
         {
            if (ap_GenerationData == null) { return null; }
            if (ap_GenerationData.ap_SystemEntity == null) { return null; }
            if (ap_GenerationData.ap_SystemEntity.GenerationApplications != null)
            {
               return ap_GenerationData.ap_SystemEntity.GenerationApplications.Count;
            }
            return null;
         }
      }

      /// <summary>
      /// Same null rules as the application count; an empty module collection gives 0.
      /// </summary>
      public int? ap_ModuleCount
      {
         get
         {
            if (ap_GenerationData == null) { return null; }
            if (ap_GenerationData.ap_SystemEntity == null) { return null; }
            if (ap_GenerationData.ap_SystemEntity.GenerationModuleCollection != null)
            {
               return ap_GenerationData.ap_SystemEntity.GenerationModuleCollection.Count;
            }
            return null;
         }
      }

      private DateTime? _progressLastSaved = null;
      /// <summary>
      /// Normally set by am_UpdateProgressLastSaved; notification fires only when the timestamp
      /// actually changes.
      /// </summary>
      public DateTime? ap_ProgressLastSaved
      {
         get { return _progressLastSaved; }
         set
         {
            if (_progressLastSaved != value)
            {
               _progressLastSaved = value;
               _FirePropertyChanged("ap_ProgressLastSaved");
            }
         }
      }

      /// <summary>
      /// Both flags are read and written under dbRetrievalLockObj, so the relationship load starts
      /// once and finishes once per shared object.
      /// </summary>
      Boolean _relationshipsRetrievalStarted = false;
      Boolean _relationshipsRetrieved = false;

      private AB_GenerationApplicationEntity _currentApplication;
      private AB_GenerationModuleEntity _currentModule;
      private AB_GenerationModuleEntity _currentParentModule;
      private Boolean _IgnoreChangesToIsDefaultRelationshipViewProperty;
      private AB_FrameworkDataComposer _composer;
      private Boolean _insertFrameworkData;
      private Boolean _generateObjects;
      private Boolean _executeSystem;
      private BackgroundWorker _setUpGenerationBackgroundWorker;
      private Boolean _isGenerateOnlyStep;
      private int _currentProgressAmount;

      /// <summary>
      /// Change-notifying wrapper around _enableDatabaseSearching; setting the same value raises
      /// nothing.
      /// </summary>
      public Boolean EnableDatabaseSearching
      {
         get { return _enableDatabaseSearching; }
         set
         {
            if (value != _enableDatabaseSearching)
            {
               _enableDatabaseSearching = value;
               _FirePropertyChanged("EnableDatabaseSearching");
            }
         }
      }

      private ObservableCollection<OBMERA.CF.SchemaEntities.AB_SchemaRelationshipEntity> _databaseRelationships;
      /// <summary>
      /// If the background load has not filled the field yet, the first get loads relationships
      /// synchronously. Setting null causes a reload on the next get.
      /// </summary>
      public ObservableCollection<OBMERA.CF.SchemaEntities.AB_SchemaRelationshipEntity> ap_DatabaseRelationships
      {
         get
         {
            if (_databaseRelationships == null)
            {
               _databaseRelationships = ap_SchemaReaderBP.am_GetDatabaseRelationships();
            }
            return _databaseRelationships;
         }
         set
         {
            _databaseRelationships = value;
         }
      }

      /// <summary>
      /// Checking and setting the started flag inside the lock means concurrent module additions
      /// start only one worker. Every later call returns immediately.
      /// </summary>
      private void _GetRelationshipsAsync(AB_GenerationModuleEntity CurrentModBeingLoaded)
      {
         lock (dbRetrievalLockObj)
         {
            if (_relationshipsRetrieved || _relationshipsRetrievalStarted) { return; }
            if (!_relationshipsRetrievalStarted && !_relationshipsRetrieved)
            {
               _relationshipsRetrievalStarted = true;
               BackgroundWorker loadRelatinoshipsWorker = new BackgroundWorker();
               loadRelatinoshipsWorker.DoWork += (s, e) =>
               {
                  // Runs on a worker thread and writes the shared field directly.
                  _databaseRelationships = this.ap_SchemaReaderBP.am_GetDatabaseRelationships();
               };
               // The completion handler marks the retrieval finished under the lock. It then
               // replays each queued column-completion event with its original sender and
               // arguments, now that relationships are available.
               loadRelatinoshipsWorker.RunWorkerCompleted += (s, e) =>
               {
                  lock (dbRetrievalLockObj)
                  {
                     _relationshipsRetrieved = true;
                  }
                  foreach (var tuple in GetColsCompletedQueue)
                  {
                     _SchemaBP_ae_GetColumnsOperationCompleted(tuple.Item1, tuple.Item2);
                  }
               };
               loadRelatinoshipsWorker.RunWorkerAsync();
            }
         }
      }

      /// <summary>
      /// Uses the saved configuration file's last write time as the save timestamp, or null when
      /// there is no data, no path or no file. Refreshes the counts afterwards because they are
      /// computed, not stored.
      /// </summary>
      public void am_UpdateProgressLastSaved()
      {
         String path = null;
         if (this.ap_GenerationData != null)
         {
            path = this.ap_GenerationData.ap_PathToSavedConfigFile;
         }
         if (!String.IsNullOrEmpty(path) && File.Exists(path))
         {
            this.ap_ProgressLastSaved = System.IO.File.GetLastWriteTime(path);
         }
         else
         {
            this.ap_ProgressLastSaved = null;
         }
         _FirePropertyChanged("ap_ModuleCount");
         _FirePropertyChanged("ap_ApplicationCount");
         _FirePropertyChanged("ap_ModuleRelationshipCount");
      }

      /// <summary>
      /// When a system entity exists but has no module collection, the getter creates and stores an
      /// empty one, so callers get a collection rather than null.
      /// </summary>
      public ObservableCollection<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GenerationModuleEntity> ap_Modules
      {
         get
         {
            if (this.ap_GenerationData == null)
            {
               return null;
            }
            if (this.ap_GenerationData.ap_SystemEntity == null)
            {
               return null;
            }
            return this.ap_GenerationData.ap_SystemEntity.GenerationModuleCollection ?? (this.ap_GenerationData.ap_SystemEntity.GenerationModuleCollection = new ObservableCollection<AB_GenerationModuleEntity>());
         }
         // Ignored when there is no data or system entity, or when the same collection instance is
         // assigned again.
         set
         {
            if (this.ap_GenerationData == null)
            {
               return;
            }
            if (this.ap_GenerationData.ap_SystemEntity == null)
            {
               return;
            }
            if (value == this.ap_GenerationData.ap_SystemEntity.GenerationModuleCollection)
            {
               return;
            }
            this.ap_GenerationData.ap_SystemEntity.GenerationModuleCollection = value;
            _FirePropertyChanged("ap_Modules");
         }
      }

      /// <summary>
      /// Truncates the table text to 60 characters. If that name matches a reserved name or an
      /// existing module name, ignoring case with current-culture rules, a numbered variant is
      /// built. It expects the module collection to exist, which am_AddModule ensures beforehand.
      /// </summary>
      public String GetNewModuleName(string tableName)
      {
         string moduleName = tableName.Length > 60 ? tableName.Substring(0, 60) : tableName;
         if (ReserverdNames.Any(m => m.Equals(moduleName, StringComparison.CurrentCultureIgnoreCase))
            || ap_GenerationData.ap_SystemEntity.GenerationModuleCollection.Any(x => x.ModuleName.Equals(moduleName, StringComparison.CurrentCultureIgnoreCase)))
         {
            moduleName = GetModuleNameAppended(moduleName);
         }
         return moduleName;
      }

      /// <summary>
      /// The suffix comes from how many module and reserved names begin with the base name. With
      /// "Orders" already present, the total is 1, so the result is "Orders2". With "Orders" and
      /// "Orders2" present, the total is 2, so the result is "Orders3".
      /// </summary>
      private string GetModuleNameAppended(string moduleName)
      {
         // Names of 58 or more characters lose their last three characters before the prefix
         // match, so earlier numbered variants of a long name are counted too.
         var plainModuleName = moduleName.Length >= 58 ? moduleName.Substring(0, moduleName.Length - 3) : moduleName;
         var upperModName = plainModuleName.ToUpper();
         int ubc = ap_GenerationData.ap_SystemEntity.GenerationModuleCollection.Count(x => x.ModuleName.ToUpper().StartsWith(upperModName));
         int rc = ReserverdNames.Count(x => x.ToUpper().StartsWith(upperModName));
         int totalCount = ubc + rc;
         string returnName;
         string counterVal = totalCount <= 1 ? "2" : (totalCount + 1).ToString();
         // Keeps the result within 60 characters. A 60-character name with suffix "2" becomes its
         // first 59 characters plus "2".
         if ((moduleName.Length + counterVal.Length) > 60)
         {
            returnName = moduleName.Substring(0, 60 - counterVal.Length) + counterVal;
         }
         else
         {
            returnName = moduleName + counterVal;
         }
         return returnName;
      }

      public bool IsModuleNameValid(AB_GenerationModuleEntity module)
      {
         // Names are compared after upper-casing and stripping invalid file-name characters and
         // spaces. A module already in the collection matches itself once, so only a count above
         // one marks a clash.
         bool isValid = module.ModuleName.Length <= 60;
         // can't have duplicate module names
         int count = 0;
         // check reserved names
         count += ReserverdNames.Count(m => m.ToUpper().am_StripInvalidFileNameCharsAndSpaces() == module.ModuleName.ToUpper().am_StripInvalidFileNameCharsAndSpaces());
         // check existing
         count += ap_GenerationData.ap_SystemEntity.GenerationModuleCollection.Count(x => x.ModuleName.ToUpper().am_StripInvalidFileNameCharsAndSpaces() == module.ModuleName.ToUpper().am_StripInvalidFileNameCharsAndSpaces());
         if (count > 1)
         {
            isValid = false;
         }
         return isValid;
      }

      /// <summary>
      /// Returns null when a module for the same composed table name and schema already exists.
      /// Otherwise it returns the new module after adding it to the collection and starting its
      /// column and relationship loads.
      /// </summary>
      public AB_GenerationModuleEntity am_AddModule(AB_SchemaTableEntity tableEntity)
      {
         if (ap_GenerationData.ap_SystemEntity.GenerationModuleCollection == null)
         {
            ap_GenerationData.ap_SystemEntity.GenerationModuleCollection = new ObservableCollection<AB_GenerationModuleEntity>();
         }
         string tableName = null;
         // SQL Server names become "[schema].[table]", while Oracle, PostgreSQL and ODBC use the
         // bare table name. Any other server type leaves tableName null.
         if (this.ap_ServerType == AB_ServerTypes.MSSQL)
         {
            tableName = "[" + tableEntity.TableSchema + "].[" + tableEntity.TableName + "]";
         }
         else if (this.ap_ServerType == AB_ServerTypes.Oracle || this.ap_ServerType == AB_ServerTypes.PostgreSQL || this.ap_ServerType == AB_ServerTypes.ODBC)
         {
            tableName = tableEntity.TableName;
         }

         // TableText must not be null, because the description, the module name and the length
         // checks below all read it.
         if (tableEntity.TableText == null)
         {
            tableEntity.TableText = tableEntity.TableName;
         }
         // don't add if already added
         if (ap_GenerationData.ap_SystemEntity.GenerationModuleCollection.Any(mod => mod.TableName == tableName && mod.TableLibrary == tableEntity.TableSchema))
         {
            return null;
         }
         var newMod = new AB_GenerationModuleEntity(true)
         {
            SchemaTableObject = tableEntity,
            TableName = tableName,
            TableLibrary = tableEntity.TableSchema,
            TableDescription = tableEntity.TableText,
            FileName = tableEntity.TableName,
            FileDescription = tableEntity.TableText,
            FileType = tableEntity.TableType,
            ap_IsLoaded = false
         };
         newMod.ShowInNavigator = true;
         newMod.ap_RecordMode = AB_RecordMode.New;
         newMod.GenerationModuleExplorers = null;
         var m = newMod;

         if(ap_ServerType == AB_ServerTypes.MSSQL)
         {
            m.GeneratingForMSSQL = true;
         }
         // Copies the ReNew generation setting from the current system configuration onto each new
         // module.
         m.GenerateForReNew = am_GetCurrentSystemEntity().SystemConfiguration.GenerateForReNew;
         // The description is capped at 60 characters, the same limit used for module names.
         m.ModuleDescription = tableEntity.TableText.Length <= 60 ? tableEntity.TableText : tableEntity.TableText.Substring(0, 60);
         m.ModuleName = GetNewModuleName(tableEntity.TableText);
         // Falls back to the table name when the generated name is blank, for example when
         // TableText is only whitespace.
         if (String.IsNullOrWhiteSpace(m.ModuleName))
         {
            m.ModuleName = tableEntity.TableName;
         }
         // Naming standards are loaded from the cleaned module name. They must be in place before
         // the assembly, namespace and component names are copied from them below.
         m.NamingStandards = this._namingStdsBP.am_LoadModuleNamingStandards(am_RemoveIllegalCharacters(m.ModuleName));

         m.DetailLabelPosition = AB_GenerationModuleEntity.AB_LabelPosition.NotSpecified;
         m.GenerationModuleExplorers = new ObservableCollection<AB_GenerationModuleExplorerEntity>();
         // Each new module starts with one SEARCH explorer, which is checked and default, and the
         // module's default command fields mirror it.
         var defaultExplorer = new OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GenerationModuleExplorerEntity();
         defaultExplorer.ModuleNumber = m.ModuleNumber;
         defaultExplorer.ap_RecordMode = AB_RecordMode.New;
         defaultExplorer.ModuleExplorerCommandID = "SEARCH";
         defaultExplorer.ModuleExplorerName = "SEARCH";
         defaultExplorer.ModuleExplorerDescription = "Search";
         var defaultExp = defaultExplorer;
         m.DefaultCommandID = defaultExp.ModuleExplorerCommandID;
         m.ModuleExplorerCommandID = defaultExp.ModuleExplorerCommandID;
         m.ModuleExplorerName = defaultExp.ModuleExplorerName;
         m.ModuleExplorerDescription = defaultExp.ModuleExplorerDescription;
         defaultExp.IsChecked = true;
         defaultExp.IsDefault = true;

         // set default image
         am_SetModuleImage(m);

         m.GenerationModuleExplorers.Add(defaultExp);

         m.AssemblyName = m.NamingStandards.AssemblyName;
         m.Namespace = m.NamingStandards.AssemblyName;

         // Index 0 is the SEARCH explorer added just above.
         m.GenerationModuleExplorers[0].ExplorerBarComponent = m.NamingStandards.WPFExplorerBarNameStd;
         m.GenerationModuleExplorers[0].ContentWindowComponent = m.NamingStandards.WPFContentWindowNameStd;
         m.DetailComponentName = m.NamingStandards.WPFDetailItemNameStd;

         // Starts with empty relationship containers, which the validation handler and later
         // relationship work fill.
         m.GenerationRelationshipMaps = new Dictionary<string, OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GenerationRelationshipMap>();
         m.GenerationRelationships = new ObservableCollection<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GenerationRelationship>();

         // Handlers are attached before the module joins the collection, so its validation and
         // name changes are seen from the start.
         SetModuleEventHandlers(m);

         if(!ap_GenerationData.ap_SystemEntity.GenerationModuleCollection.Contains(m))
         {
            ap_GenerationData.ap_SystemEntity.GenerationModuleCollection.Add(m);
         }
         _FirePropertyChanged("ap_ModuleCount");

         // The column load runs for each module. The relationship load starts only on the first
         // addition.
         this.am_GetColumnsAsync(m);
         _GetRelationshipsAsync(m);
         return m;
      }

      public void SetModuleEventHandlers(AB_GenerationModuleEntity moduleEntity)
      {
         moduleEntity.PropertyChanged += new PropertyChangedEventHandler(moduleEntity_PropertyChanged);
         moduleEntity.ValidationCompleted += new AB_GenerationModuleEntity.ValidationCompletedHandler(moduleEntity_ValidationCompleted);
      }

      /// <summary>
      /// Adds errors to the module's existing error state for five checks. These are: a name equal
      /// to the system name, a duplicate name, no checked view on the first explorer, repeated
      /// entity property names, and invalid relationships.
      /// </summary>
      void moduleEntity_ValidationCompleted(AB_BusinessObjectEntityBase entity)
      {
         AB_GenerationModuleEntity module = entity as AB_GenerationModuleEntity;
         if (module == null)
         {
            return;
         }

         // check to be sure this modulename is not the same as the systemname
         if (module.ModuleName.am_StripInvalidFileNameCharsAndSpaces() == ap_GenerationData.ap_SystemEntity.SystemName.am_StripInvalidFileNameCharsAndSpaces())
         {
            var propertyModel = module.am_GetPropertyModelObject(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity.ModuleNameProperty.ap_PropertyName);
            propertyModel.ap_ErrorMessage = new AB_Message(DescriptionResource.ModuleNameCannotBeSystemName);
            propertyModel.ap_IsInError = true;
            module.ap_IsInError = true;
            module.ap_ErrorMessages.Add(propertyModel.ap_ErrorMessage);
         }

         if (!IsModuleNameValid(module))
         {
            var propertyModel = module.am_GetPropertyModelObject(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity.ModuleNameProperty.ap_PropertyName);
            propertyModel.ap_ErrorMessage = new AB_Message(DescriptionResource.ModuleNameIsAlreadyUsed);
            propertyModel.ap_IsInError = true;
            module.ap_IsInError = true;
            module.ap_ErrorMessages.Add(propertyModel.ap_ErrorMessage);
         }

         // must have at least 1 selected view (default view)
         if (!module.GenerationModuleExplorers[0].GenerationModuleExplorerViews.Any(x=> x.IsChecked == true))
         {
            module.ap_IsInError = true;
            module.ap_ErrorMessages.Add(new AB_Message(DescriptionResource.NoViewsSelected));
         }

         // entity property names must all be unique
         IEnumerable<AB_GenerationViewColumnEntity> res = module.AllColumns.GroupBy(s => s.EntityPropertyName).SelectMany(grp => grp.Skip(1));
         if (res != null)
         {
            if (res.Count() != 0)
            {
               // set all that match
               foreach (var column in res)
               {
                  var pm = column.am_GetPropertyModelObject(AB_GenerationViewColumnEntity.EntityPropertyNameProperty.ap_PropertyName);
                  pm.ap_ErrorMessage = new AB_Message(DescriptionResource.EntityPropertyNameIsUsedMoreThanOnce);
                  pm.ap_IsInError = true;
               }

               module.ap_IsInError = true;
               module.ap_ErrorMessages.Add(new AB_Message(DescriptionResource.CannotHaveDuplicateEntityPropertyNamesForColumns));
            }
         }


         // Each relationship runs its own validation, and any messages it returns are copied onto
         // the module.
         if (module.GenerationRelationships != null)
         {
            foreach (AB_GenerationRelationship rel in module.GenerationRelationships)
            {
               ObservableCollection<AB_Message> messages;
               if (!rel.am_ValidateEntity(out messages))
               {
                  module.ap_IsInError = true;
                  foreach (AB_Message m in messages)
                  {
                     module.ap_ErrorMessages.Add(m);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Only ModuleName changes are forwarded, to _UpdateModuleName; all other property changes
      /// are ignored here.
      /// </summary>
      void moduleEntity_PropertyChanged(object sender, PropertyChangedEventArgs e)
      {
         if (e.PropertyName == OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity.ModuleNameProperty.ap_PropertyName)
         {
            OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GenerationModuleEntity module = sender as OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GenerationModuleEntity;
            _UpdateModuleName(module);
         }
      }
   }
   #endregion Generation Wizard Shared Object Class
}

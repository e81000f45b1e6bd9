/*
 * Holds the generation wizard's shared settings and the event payloads for its asynchronous
 * lookups. AB_GenerationWizardShared warns the user when any generation module of the current
 * system lacks a key in its physical file and, if the user agrees, sends every module through key
 * prompting. It also carries a list of reserved names and fields for database column retrieval.
 * AB_GenerationData is the serializable state of one wizard run: server-type defaults for view
 * selection, the saved config path, the wizard type and the system entity, whose own change
 * notifications are re-raised as a change of ap_SystemEntity. The three EventArgs classes only
 * carry collections of module explorer or view column entities to event handlers.
 */
using OBMERA.CF.SchemaReaderBusinessProcess;
using OBMERA.CF.SchemaEntities;
using OBMERA.CF.FrameworkDataComposer;
using OBMERA.CF.Generator.Core;
using OBMERA.CF.Generator.GenerationDataManipulator;
using OBMERA.CF.SchemaDataController;
using OBMERA.CF.SchemaReaderBusinessProcess;
using OBMERA.CF.WizardShared.Properties;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base.WizardBase;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;

namespace OBMERA.CF.WizardShared
{
    public partial class AB_GenerationWizardShared : AB_WizardSharedObjectBase, INotifyPropertyChanged
    {
        #region Properties


        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Does nothing unless the generation data, its system entity and that entity's module
        /// collection are all present, so it can be called before a system is loaded.
        /// </summary>
        public void am_PromptForKeysForIfNoneSpecified()
        {
            if (ap_GenerationData != null
                && ap_GenerationData.ap_SystemEntity != null
                && ap_GenerationData.ap_SystemEntity.GenerationModuleCollection != null)
            {
                // One module without a key in its physical file is enough to raise the question;
                // with an empty collection Any returns false and no dialog appears.
                if (ap_GenerationData.ap_SystemEntity.GenerationModuleCollection.Any(m => !m.am_IsThereaKeyInThePhysicalFile()))
                {
                    // The dialog is modal and its default button is Yes, so pressing Enter
                    // accepts; choosing No or closing the box skips all prompting.
                    if (MessageBox.Show(
                        DescriptionResource.NoKeysSpecifiedWarning,
                        DescriptionResource.MissingKeysCaption,
                        MessageBoxButton.YesNo,
                        MessageBoxImage.Exclamation,
                        MessageBoxResult.Yes) == MessageBoxResult.Yes)
                    {
                        // Once the user accepts, every module is passed on in collection order,
                        // including modules that already have keys.
                        foreach (var g in ap_GenerationData.ap_SystemEntity.GenerationModuleCollection)
                        {
                            _PromptForKeysIfNoneSpecified(g);
                        }
                    }
                }
            }
        }

        #endregion Public Methods

        #region Fields

        private bool _enableDatabaseSearching = true;
        private object dbRetrievalLockObj = new object();
        private List<Tuple<object, AB_GetColumnsOperationCompletedEventArgs>> GetColsCompletedQueue = new List<Tuple<object, AB_GetColumnsOperationCompletedEventArgs>>();
        /// <summary>
        /// Obtained from a static accessor when the instance is constructed, before any constructor
        /// body runs.
        /// </summary>
        private AB_NamingStandardsBP _namingStdsBP = AB_NamingStandardsBP.GetInstance();

        /// <summary>
        /// Public and mutable, so callers can add or remove entries at run time; it starts with 42
        /// names. A lookup with List.Contains would be exact and case-sensitive, so "attachment"
        /// would not match "Attachment".
        /// </summary>
        public List<string> ReserverdNames = new List<string>()
        {
            "Attachment",
            "EventLog",
            "UserJobLog",
            "UserRecordLock",
            "ApplicationM",
            "AssignmentRef",
            "CommandBar",
            "CommandBarElements",
            "Command",
            "Component",
            "MExt",
            "ModuleExplorer",
            "ModuleM",
            "NextIDNumber",
            "SBInterface",
            "SystemM",
            "ViewColumns",
            "ViewReferences",
            "Views",
            "GroupOption",
            "Option",
            "OptionRef",
            "OptionTab",
            "OptionUserValue",
            "OptionValue",
            "Object",
            "PropCodeTable",
            "PropCodeValue",
            "PropType",
            "Remark",
            "RemarkNotes",
            "RemarkType",
            "StandardRemark",
            "StandardRemarkNotes",
            "TypeReference",
            "Class",
            "EnvironmentSettings",
            "FrameworkAuth",
            "UserGroups",
            "Users",
            "SpooledFile",
            "SpooledFileList"
        };

        #endregion Fields

        #region Methods

        /// <summary>
        /// Static, so one logger is obtained when the class is first used and then shared by all
        /// instances.
        /// </summary>
        private static OBMERA.Core.NORSAVAN.Base.AB_ILogger _Logger = AB_LoggerFactory.am_GetLogger();

        #endregion Methods

        #region Nested Types

        /// <summary>
        /// Define the navigation type enum.
        /// </summary>
        public enum AB_NavType
        {
            /// <summary>
            /// Indicates the activity enum type is "Create"
            /// </summary>
            Create = 0,

            /// <summary>
            /// Indicates the activity enum type is "Copy"
            /// </summary>
            Copy = 1,

            /// <summary>
            /// Indicates the activity enum type is "Modify Existing"
            /// </summary>
            ModifyExisting = 2,
        }

        #endregion Nested Types
    }

    /// <summary>
    /// The data contract serializer creates instances without running the constructor, so a
    /// deserialized object takes its view-selection flags only from stored values or their false
    /// defaults, not from the server type.
    /// </summary>
    [DataContract]
    public class AB_GenerationData : INotifyPropertyChanged
    {
        #region Constructors

        public AB_GenerationData(AB_WizardType wizardType)
        {
            ap_WizardType = wizardType;
            // The two view-selection modes follow the server type: a Windows NT server selects
            // views during the module manager step, an iSeries server selects them in one batch in
            // the final step, and any other server type leaves both false.
            SelectViewsDuringModuleManagerStep = AB_SchemaDataController.ServerType == AB_ServerTypes.WindowsNT;
            SelectViewsInBatchDuringFinalWizardStep = AB_SchemaDataController.ServerType == AB_ServerTypes.ISeries;
        }

        #endregion Constructors

        #region Fields

        private bool _selectViewsInBatchDuringFinalWizardStep;
        private bool _selectViewsDuringModuleManagerStep;
        private bool _promptForKeysDuringModuleManagerStep;
        private string _pathToSavedConfigFile;
        private AB_GenerationSystemEntity _systemEntity;
        private bool _systemEntityCreated;

        #endregion Fields

        #region Properties

        /// <summary>
        /// With EmitDefaultValue false, a false flag is left out of the serialized output and reads
        /// back as false.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public bool SelectViewsInBatchDuringFinalWizardStep
        {
            get
            {
                return _selectViewsInBatchDuringFinalWizardStep;
            }
            set
            {
                // Returning on an equal value keeps listeners from getting a change notification
                // when nothing changed.
                if (_selectViewsInBatchDuringFinalWizardStep == value) return;
                _selectViewsInBatchDuringFinalWizardStep = value;
                _FirePropertyChanged("SelectViewsInBatchDuringFinalWizardStep");
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool SelectViewsDuringModuleManagerStep
        {
            get
            {
                return _selectViewsDuringModuleManagerStep;
            }
            set
            {
                if (SelectViewsDuringModuleManagerStep == value) return;
                _selectViewsDuringModuleManagerStep = value;
                _FirePropertyChanged("SelectViewsDuringModuleManagerStep");
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool PromptForKeysDuringModuleManagerStep
        {
            get
            {
                return _promptForKeysDuringModuleManagerStep;
            }
            set
            {
                if (PromptForKeysDuringModuleManagerStep == value) return;
                _promptForKeysDuringModuleManagerStep = value;
                _FirePropertyChanged("PromptForKeysDuringModuleManagerStep");
            }
        }

        [DataMember]
        public string ap_PathToSavedConfigFile
        {
            get
            {
                return _pathToSavedConfigFile;
            }
            set
            {
                if (_pathToSavedConfigFile == value) return;
                _pathToSavedConfigFile = value;
                _FirePropertyChanged("ap_PathToSavedConfigFile");
            }
        }

        /// <summary>
        /// A plain auto-property: changing it raises no PropertyChanged, so bound views will not
        /// refresh on their own.
        /// </summary>
        [DataMember]
        public AB_WizardType ap_WizardType { get; set; }

        [DataMember]
        public AB_GenerationSystemEntity ap_SystemEntity
        {
            get
            {
                return _systemEntity;
            }
            set
            {
                // Order matters: the old entity is detached before the field is replaced,
                // otherwise its later changes would still be re-raised through this object.
                if (_systemEntity == value) return;
                if (_systemEntity != null)
                {
                    _systemEntity.PropertyChanged -= _SystemEntity_PropertyChanged;
                }
                _systemEntity = value;
                if (_systemEntity != null)
                {
                    _systemEntity.PropertyChanged += _SystemEntity_PropertyChanged;
                    // Becomes true once a non-null entity is assigned; assigning null afterwards
                    // does not clear it.
                    _systemEntityCreated = true;
                }
                _FirePropertyChanged("ap_SystemEntity");
            }
        }

        /// <summary>
        /// Whatever property changed on the system entity, listeners only see the name
        /// ap_SystemEntity, so they must re-read whatever they need from the entity.
        /// </summary>
        private void _SystemEntity_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _FirePropertyChanged("ap_SystemEntity");
        }

        /// <summary>
        /// Not created here; it stays null until a caller or deserialization assigns it.
        /// </summary>
        [DataMember]
        public ObservableCollection<AB_DropDownRelationship> ap_DropdownRelationships { get; set; }

        #endregion Properties

        #region Fields

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Fields

        #region Methods

        private void _FirePropertyChanged(string propertyName)
        {
            // Without this check, raising the event with no subscribers would throw a
            // NullReferenceException.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Methods
    }

    public class AB_GetModuleExplorersWithViewsCompletedEventArgs : EventArgs
    {
        #region Properties

        /// <summary>
        /// Get or set the collection of Data Source entities.
        /// </summary>
        public ObservableCollection<AB_GenerationModuleExplorerEntity> ap_ModuleExplorers { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Leaves ap_ModuleExplorers null until it is assigned.
        /// </summary>
        public AB_GetModuleExplorersWithViewsCompletedEventArgs()
        {
        }

        public AB_GetModuleExplorersWithViewsCompletedEventArgs(ObservableCollection<AB_GenerationModuleExplorerEntity> entities)
        {
            ap_ModuleExplorers = entities;
        }

        #endregion Constructors
    }

    public class AB_GetColumnsForDetailTabCompletedEventArgs : EventArgs
    {
        #region Properties

        /// <summary>
        /// Gets or sets the ap detail fields.
        /// </summary>
        /// <value>The ap detail fields.</value>
        public ObservableCollection<AB_GenerationViewColumnEntity> ap_DetailFields { get; set; }

        /// <summary>
        /// Gets or sets the ap fields for audit stamps.
        /// </summary>
        /// <value>The ap fields for audit stamps.</value>
        public ObservableCollection<AB_GenerationViewColumnEntity> ap_FieldsForAuditStamps { get; set; }

        /// <summary>
        /// Gets or sets the ap fields for title.
        /// </summary>
        /// <value>The ap fields for title.</value>
        public ObservableCollection<AB_GenerationViewColumnEntity> ap_FieldsForTitle { get; set; }

        /// <summary>
        /// Gets or sets the ap fields not to copy.
        /// </summary>
        /// <value>The ap fields not to copy.</value>
        public ObservableCollection<AB_GenerationViewColumnEntity> ap_FieldsNotToCopy { get; set; }

        /// <summary>
        /// Gets or sets the ap required fields.
        /// </summary>
        /// <value>The ap required fields.</value>
        public ObservableCollection<AB_GenerationViewColumnEntity> ap_RequiredFields { get; set; }

        #endregion Properties

        #region Constructors

        public AB_GetColumnsForDetailTabCompletedEventArgs()
        {
        }

        /// <summary>
        /// Stores the five collection references in the order given; the parameters share one type,
        /// so swapped arguments compile and silently put columns in the wrong list.
        /// </summary>
        public AB_GetColumnsForDetailTabCompletedEventArgs(
            ObservableCollection<AB_GenerationViewColumnEntity> detailFields,
            ObservableCollection<AB_GenerationViewColumnEntity> fieldsForAuditStamps,
            ObservableCollection<AB_GenerationViewColumnEntity> fieldsForTitle,
            ObservableCollection<AB_GenerationViewColumnEntity> fieldsNotToCopy,
            ObservableCollection<AB_GenerationViewColumnEntity> requiredFields)
        {
            ap_DetailFields = detailFields;
            ap_FieldsForAuditStamps = fieldsForAuditStamps;
            ap_FieldsForTitle = fieldsForTitle;
            ap_FieldsNotToCopy = fieldsNotToCopy;
            ap_RequiredFields = requiredFields;
        }

        #endregion Constructors
    }

    public class AB_GetColumnsCompletedEventArgs : EventArgs
    {
        #region Properties

        /// <summary>
        /// Get or set the collection of relationship entities.
        /// </summary>
        public ObservableCollection<AB_GenerationViewColumnEntity> AllColumns { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Leaves AllColumns null until it is assigned.
        /// </summary>
        public AB_GetColumnsCompletedEventArgs()
        {
        }

        public AB_GetColumnsCompletedEventArgs(ObservableCollection<AB_GenerationViewColumnEntity> allCols)
        {
            AllColumns = allCols;
        }

        #endregion Constructors
    }
}

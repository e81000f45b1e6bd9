using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity.Properties;
using OBMERA.Core.NORSAVAN.DataController.Properties;
using NORSAVAN.AcceleratorShared;


namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    /// <summary>
    /// Entity class for AB_GenerationModuleExplorerView
    /// </summary>
    [DataContract]
    public class AB_GenerationModuleExplorerViewEntity : AB_ModuleExplorerViewEntity
    {
        #region Extended Property
        private static AB_EntityInfo _EntityInfo;

        public override AB_EntityInfo ap_EntityInfo
        {
            get
            {
                return _EntityInfo;
            }
        }

        static AB_GenerationModuleExplorerViewEntity()
        {
            // Initializes properties for the entity class
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(AB_GenerationModuleExplorerViewEntity), typeof(MessageResource),
                                                    typeof(AcceleratorMessageFile),
                                                    typeof(AcceleratorDescriptions),
                                                    typeof(DescriptionResource), out _EntityInfo);
        }

        #endregion

        // Added for Scope Wizard
        [DataMember(Name = "abq")]
        public ObservableCollection<AB_GenerationViewColumnEntity> GenerationViewColumns { get; set; }


        /// <summary>
        /// True if dummy view created by scope wizard, else false
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool IsDummyViewGeneratedByScopeWizard { get; set; }

        /// <summary>
        /// True if this class is Ascending order for BuildDirection property.
        /// </summary>
        public bool IsAscending
        {
            get
            {
                if (BuildDirection == "A") return true;
                else return false;
            }
            set
            {
                if (value) BuildDirection = "A";
            }
        }

        /// <summary>
        /// True if this class is Descending order for BuildDirection property.
        /// </summary>
        public bool IsDescending
        {
            get
            {
                if (BuildDirection == "D") return true;
                else return false;
            }
            set
            {
                if (value) BuildDirection = "D";
            }
        }

        /// <summary>
        /// True if this class is RelationshipView, else false.
        /// </summary>
        private bool _IsRelationshipView = false;
        [DataMember(Name = "abr")]
        public bool IsRelationshipView
        {
            get
            {
                return _IsRelationshipView;
            }
            set
            {
                if (_IsRelationshipView != value)
                {
                    _IsRelationshipView = value;
                    am_FirePropertyChanged("IsRelationshipView");
                }
            }
        }
        /// <summary>
        /// True if this class is DefaultRelationshipView, else false.
        /// </summary>
        private bool _IsDefaultRelationshipView = false;
        [DataMember(Name = "abs")]
        public bool IsDefaultRelationshipView
        {
            get
            {
                return _IsDefaultRelationshipView;
            }
            set
            {
                if (_IsDefaultRelationshipView != value)
                {
                    _IsDefaultRelationshipView = value;
                    am_FirePropertyChanged("IsDefaultRelationshipView");
                }
            }
        }
        [DataMember(Name = "abt")]
        public AB_Relationship ParentRelationshipEntity { get; set; }

        private string _ViewType = null;
        [DataMember(Name = "abu")]
        public string Type
        {
            get { return _ViewType; }
            set
            {
                if (_ViewType != value)
                {
                    _ViewType = value;
                    am_FirePropertyChanged("Type");
                }
            }
        }

        /// <summary>
        /// Returns Boolean value to add view node beside properties node in Scope Wizard
        /// </summary>
        public bool IsView
        {
            get { return true; }
        }

        /// <summary>
        /// Returns the view name.
        /// </summary>
        public string Name
        {
            get { return ViewName; }
        }

        /// <summary>
        /// Returns the view description.
        /// </summary>
        public string Description
        {
            get { return ViewDescription; }
        }

        private bool _IsChecked = true;
        /// <summary>
        /// Gets or sets the IsChecked property, a value indicating whether the node is checked.
        /// </summary>
        [DataMember(Name = "abv")]
        public bool IsChecked
        {
            get
            {
                return _IsChecked;
            }
            set
            {
                if (value != _IsChecked)
                {
                    _IsChecked = value;
                    am_FirePropertyChanged("IsChecked");
                }
            }
        }

        #region Constructor

        public AB_GenerationModuleExplorerViewEntity()
        {
        }
        #endregion
    }
}

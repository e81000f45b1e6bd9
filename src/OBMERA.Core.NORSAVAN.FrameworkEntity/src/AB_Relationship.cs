using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    /// <summary>
    /// A relationship between a parent and a child module of a generation: the key maps that join them,
    /// the child's views offered for sorting, and whether it is shown as a sub browser of the parent and
    /// linked in a drop down. The table names are the modules' unless the other side is a plain file.
    /// </summary>
    [DataContract]
    [KnownType(typeof(AB_GenerationRelationship))]
    public class AB_Relationship : AB_BusinessObjectEntityBase
    {
        private AB_GenerationModuleEntity _ParentModule;
        private AB_GenerationModuleEntity _ChildModule;
        private string _ParentTableName;
        private string _ChildTableName;
        private RelationshipType _RelationshipType;
        private ObservableCollection<AB_ParentToChildKeyMap> _KeyMaps;
        private ObservableCollection<AB_GenerationModuleExplorerViewEntity> _ViewsForSorting;
        private ObservableCollection<AB_GenerationViewColumnEntity> _EligibleParentFields;
        private ObservableCollection<AB_GenerationViewColumnEntity> _EligibleChildFields;
        private bool? _LinkInDropdown;
        private bool? _CreateSubbrowserRelationship;

        [DataMember]
        public AB_GenerationModuleEntity ParentModule
        {
            get { return this._ParentModule; }
            set
            {
                this._ParentModule = value;
                am_FirePropertyChanged("ParentModule");
            }
        }

        [DataMember]
        public AB_GenerationModuleEntity ChildModule
        {
            get { return this._ChildModule; }
            set
            {
                this._ChildModule = value;
                am_FirePropertyChanged("ChildModule");
            }
        }

        /// <summary>
        /// The parent module's table, or the file set when the parent is not a module.
        /// </summary>
        [DataMember]
        public string ParentTableName
        {
            get { return this.ParentModule != null ? this.ParentModule.TableName : this._ParentTableName; }
            set
            {
                this._ParentTableName = value;
                am_FirePropertyChanged("ParentTableName");
            }
        }

        /// <summary>
        /// The child module's table, or the file set when the child is not a module.
        /// </summary>
        [DataMember]
        public string ChildTableName
        {
            get { return this.ChildModule != null ? this.ChildModule.TableName : this._ChildTableName; }
            set
            {
                this._ChildTableName = value;
                am_FirePropertyChanged("ChildTableName");
            }
        }

        [DataMember]
        public RelationshipType RelationshipType
        {
            get { return this._RelationshipType; }
            set
            {
                this._RelationshipType = value;
                am_FirePropertyChanged("RelationshipType");
            }
        }

        [DataMember]
        public ObservableCollection<AB_ParentToChildKeyMap> KeyMaps
        {
            get { return this._KeyMaps; }
            set
            {
                this._KeyMaps = value;
                am_FirePropertyChanged("KeyMaps");
            }
        }

        [DataMember]
        public ObservableCollection<AB_GenerationModuleExplorerViewEntity> ViewsForSorting
        {
            get { return this._ViewsForSorting; }
            set
            {
                this._ViewsForSorting = value;
                am_FirePropertyChanged("ViewsForSorting");
            }
        }

        [DataMember]
        public ObservableCollection<AB_GenerationViewColumnEntity> EligibleParentFields
        {
            get { return this._EligibleParentFields; }
            set
            {
                this._EligibleParentFields = value;
                am_FirePropertyChanged("EligibleParentFields");
            }
        }

        [DataMember]
        public ObservableCollection<AB_GenerationViewColumnEntity> EligibleChildFields
        {
            get { return this._EligibleChildFields; }
            set
            {
                this._EligibleChildFields = value;
                am_FirePropertyChanged("EligibleChildFields");
            }
        }

        [DataMember]
        public bool? LinkInDropdown
        {
            get { return this._LinkInDropdown; }
            set
            {
                this._LinkInDropdown = value;
                am_FirePropertyChanged("LinkInDropdown");
            }
        }

        [DataMember]
        public bool? CreateSubbrowserRelationship
        {
            get { return this._CreateSubbrowserRelationship; }
            set
            {
                this._CreateSubbrowserRelationship = value;
                am_FirePropertyChanged("CreateSubbrowserRelationship");
            }
        }

        public AB_Relationship()
        {
        }
    }
}

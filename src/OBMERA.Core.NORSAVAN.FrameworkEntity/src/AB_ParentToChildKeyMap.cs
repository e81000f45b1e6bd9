using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    /// <summary>
    /// One key of a relationship: the parent's key column and the child column that holds it, chosen from
    /// the eligible columns of each side.
    /// </summary>
    [DataContract]
    public class AB_ParentToChildKeyMap : AB_BusinessObjectEntityBase
    {
        private AB_GenerationViewColumnEntity _ParentKeyColumn;
        private AB_GenerationViewColumnEntity _SelectedForeignKeyViewColumn;
        private ObservableCollection<AB_GenerationViewColumnEntity> _EligibleParentFields;
        private ObservableCollection<AB_GenerationViewColumnEntity> _EligibleChildFields;

        [DataMember]
        public AB_GenerationViewColumnEntity ParentKeyColumn
        {
            get { return this._ParentKeyColumn; }
            set
            {
                this._ParentKeyColumn = value;
                am_FirePropertyChanged("ParentKeyColumn");
            }
        }

        [DataMember]
        public AB_GenerationViewColumnEntity SelectedForeignKeyViewColumn
        {
            get { return this._SelectedForeignKeyViewColumn; }
            set
            {
                this._SelectedForeignKeyViewColumn = value;
                am_FirePropertyChanged("SelectedForeignKeyViewColumn");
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

        /// <summary>
        /// The key map as text: the parent key column and the child column.
        /// </summary>
        public string Name
        {
            get
            {
                return string.Format("{0} = {1}",
                    this.ParentKeyColumn != null ? this.ParentKeyColumn.Name : null,
                    this.SelectedForeignKeyViewColumn != null ? this.SelectedForeignKeyViewColumn.Name : null);
            }
        }

        /// <summary>
        /// The parent key column's entity property: the export's ForeignKeyMapRecord MapFromElementName.
        /// </summary>
        public string MapFromElementName
        {
            get { return this.ParentKeyColumn != null ? this.ParentKeyColumn.EntityPropertyName : null; }
        }

        /// <summary>
        /// The child column's entity property that receives the parent key: the export's ForeignKeyMapRecord MapToElementName.
        /// </summary>
        public string MapToElementName
        {
            get { return this.SelectedForeignKeyViewColumn != null ? this.SelectedForeignKeyViewColumn.EntityPropertyName : null; }
        }

        public AB_ParentToChildKeyMap()
        {
        }
    }
}

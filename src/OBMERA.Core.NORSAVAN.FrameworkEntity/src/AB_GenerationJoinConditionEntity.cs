/*
 * Join condition entity that keeps two selected column entities and derives field values from
 * them, raising PropertyChanged for bindings when a column changes. Setting a column parses its
 * Name with AB_QueryField. The qualified form goes into the inherited ap_FirstField or
 * ap_SecondField, and the bare name into the matching field-name property.
 */
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;
using System.ComponentModel;
using System.Runtime.CompilerServices;


namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    [DataContract]
    public class AB_GenerationJoinConditionEntity : AB_JoinCondition, INotifyPropertyChanged
    {
        /// <summary>
        /// Property names kept as string constants for callers that refer to these members by name.
        /// </summary>
        public const string OperatorProperty = @"ap_Operator";
        public const string ConstantValueProperty = @"ap_Value";

        AB_GenerationViewColumnEntity _FirstColumn = null;
        public const string FirstFieldNameProperty = @"ap_FirstFieldName";
        string _FirstFieldName = null;
        AB_GenerationViewColumnEntity _SecondColumn = null;
        public const string SecondFieldNameProperty = @"ap_SecondFieldName";
        string _SecondFieldName = null;

        /// <summary>
        /// Represent the First Column of JoinColumnPair selection
        /// </summary>
        [DataMember]
        public AB_GenerationViewColumnEntity ap_FirstColumn
        {
            get
            {
                return _FirstColumn;
            }
            // Assigning a column also rewrites the derived values: a non-null column's Name is
            // parsed once and its qualified field and field name are stored, while null clears
            // both to empty strings. Only the column's own change is announced; the field-name
            // changes raise no event.
            set
            {
                _FirstColumn = value;
                if (_FirstColumn != null)
                {
                    AB_QueryField @field = new AB_QueryField(_FirstColumn.Name);
                    ap_FirstField = @field.ap_QualifiedField;
                    ap_FirstFieldName = @field.ap_FieldName;
                }
                else
                {
                    ap_FirstField = string.Empty;
                    ap_FirstFieldName = string.Empty;

                }
                NotifyPropertyChanged(nameof(ap_FirstColumn));
            }
        }
        /// <summary>
        /// Represent the Second Column of JoinColumnPair selection
        /// </summary>
        [DataMember]
        public AB_GenerationViewColumnEntity ap_SecondColumn
        {
            get
            {
                return _SecondColumn;
            }
            // Mirrors the first column setter for the second column, writing ap_SecondField and
            // ap_SecondFieldName, or clearing both on null.
            set
            {
                _SecondColumn = value;
                if (_SecondColumn != null)
                {
                    AB_QueryField @field = new AB_QueryField(_SecondColumn.Name);
                    ap_SecondField = @field.ap_QualifiedField;
                    ap_SecondFieldName = @field.ap_FieldName;
                }
                else
                {
                    ap_SecondField = string.Empty;
                    ap_SecondFieldName = string.Empty;
                }
                NotifyPropertyChanged(nameof(ap_SecondColumn));
            }
        }
        /// <summary>
        /// Represent First Field Name (base on the  JoinColumnPair First Column property)
        /// </summary>
        [DataMember]
        public string ap_FirstFieldName
        {
            get
            {
                return _FirstFieldName;
            }
            // Only stores the value, with no event and no change to ap_FirstColumn, so a name set
            // directly can differ from the selected column until the column is assigned again.
            set
            {
                _FirstFieldName = value;
            }
        }
        /// <summary>
        /// Represent Second Field Name (base on the  JoinColumnPair Second Column property)
        /// </summary>
        [DataMember]
        public string ap_SecondFieldName
        {
            get
            {
                return _SecondFieldName;
            }
            set
            {
                _SecondFieldName = value;
            }
        }
        /// <summary>
        /// New conditions start as Field until a caller sets another join field type.
        /// </summary>
        JoinFieldTypes _JoinFieldType = JoinFieldTypes.Field;
        /// <summary>
        /// indicate what type the join filed type belong
        /// </summary>
        [DataMember]
        public JoinFieldTypes ap_JoinFieldType
        {
            get { return _JoinFieldType; }
            set { _JoinFieldType = value; }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        #region Constructor
        /// <summary>
        /// Constructor for AB_GenerationJoinConditionEntity
        /// </summary>
        public AB_GenerationJoinConditionEntity()
        {
        }
        #endregion // Constructor

        /// <summary>
        /// CallerMemberName fills in the name when this is called from a property without an
        /// argument; the column setters here pass it explicitly. With no subscribers, nothing is
        /// raised.
        /// </summary>
        public void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

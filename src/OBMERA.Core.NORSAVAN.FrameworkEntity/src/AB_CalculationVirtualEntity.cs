/*
 * Describes one operand of a serializable calculation, which is either a field taken from a
 * generation view column or a constant value, combined by an operator. Setting the column copies
 * its property name and type into plain fields. Switching the operand kind clears the value held
 * for the other kind.
 */
using System.Runtime.Serialization;

using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    [DataContract]
    public class AB_CalculationVirtualEntity : AB_BusinessObjectEntityBase
    {
        #region Fields

        AB_GenerationViewColumnEntity _VirtualProperty;

        public const string VirtualPropertyFieldTypePropertyName = "VirtualPropertyFieldType";
        AB_PropertyTypes? _VirtualPropertyFieldType;

        public const string VirtualPropertyNamePropertyName = "VirtualPropertyName";
        string _VirtualPropertyName;

        public const string ConstantPropertyName = "Constant";
        string _Constant;

        public const string VirtualPropertyTypePropertyName = "VirtualPropertyType";
        /// <summary>
        /// Starts in Field mode, so a new instance has no constant.
        /// </summary>
        AB_VirtualPropertyType _VirtualPropertyType = AB_VirtualPropertyType.Field;

        public const string OperatorPropertyName = "Operator";
        string _Operator;
        #endregion

        #region Properties

        /// <summary>
        /// The change is announced before the column's EntityPropertyName and PropertyType are
        /// copied, so handlers still see the old name. Setting null clears both.
        /// </summary>
        [DataMember]
        public AB_GenerationViewColumnEntity VirtualProperty { get { return _VirtualProperty; } set { if (_VirtualProperty != value) { _VirtualProperty = value; am_FirePropertyChanged("VirtualProperty"); if (_VirtualProperty != null) { VirtualPropertyName = _VirtualProperty.EntityPropertyName; VirtualPropertyFieldType = _VirtualProperty.PropertyType; } else { VirtualPropertyName = null; VirtualPropertyFieldType = null; } } } }

        /// <summary>
        /// Raises no notification and is normally kept in step by VirtualProperty.
        /// </summary>
        [DataMember]
        public AB_PropertyTypes? VirtualPropertyFieldType { get { return _VirtualPropertyFieldType; } set { _VirtualPropertyFieldType = value; } }

        [DataMember]
        public string VirtualPropertyName { get { return _VirtualPropertyName; } set { _VirtualPropertyName = value; } }

        [DataMember]
        public string Constant { get { return _Constant; } set { if (value != _Constant) { _Constant = value; am_FirePropertyChanged(ConstantPropertyName); } } }

        /// <summary>
        /// Field nulls Constant. Constant nulls VirtualProperty, and through it the name and field
        /// type. Those notifications fire before this one.
        /// </summary>
        [DataMember]
        public AB_VirtualPropertyType VirtualPropertyType { get { return _VirtualPropertyType; } set { if (_VirtualPropertyType != value) { _VirtualPropertyType = value; if (_VirtualPropertyType == AB_VirtualPropertyType.Field) { Constant = null; } else if (_VirtualPropertyType == AB_VirtualPropertyType.Constant) { VirtualProperty = null; } am_FirePropertyChanged(VirtualPropertyTypePropertyName); } } }

        /// <summary>
        /// Notifies on every set, even when the value is unchanged.
        /// </summary>
        [DataMember]
        public string Operator { get { return _Operator; } set { _Operator = value; am_FirePropertyChanged(OperatorPropertyName); } }

        #endregion
    }
}

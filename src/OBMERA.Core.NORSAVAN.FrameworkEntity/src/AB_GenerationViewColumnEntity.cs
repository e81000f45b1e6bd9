/*
 * Holds one column of a generated view as a bindable record: placement flags, type and
 * visualization settings, join and virtual-field options, and a schema comparison. Key, length,
 * decimals and property type each exist three ways: the current value, a Database* value and a
 * pending New* value, and the New* value follows the current one while it has no separate edit.
 * *Changed properties compare current with database, *Modified properties compare New with
 * current, and IsChangeDetected, AllDatabaseChangesApplied and IsFieldModified combine them.
 * Setters feeding a comparison also signal the dependent names through three helper methods.
 */
using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Windows;
using System.ServiceModel;
using System.Collections.ObjectModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity.Properties;
using NORSAVAN.AcceleratorShared;
using System.Linq.Expressions;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    /// <summary>
    /// Builds on AB_KeyRecordColumn, whose ViewField and ColumnDescription are overridden here and
    /// whose Visible is written by the content window flag.
    /// </summary>
    public class AB_GenerationViewColumnEntity : AB_KeyRecordColumn
    {
        /// <summary>
        /// Shared by every instance; the static constructor fills it once through an out argument,
        /// and ap_EntityInfo returns it.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;
        /// <summary>
        /// The string constants are the names passed to am_FirePropertyChanged, so renaming a
        /// property without its constant leaves listeners watching the old name.
        /// </summary>
        public const string IsVirtualProperty = "IsVirtual";
        private bool _IsVirtual = false;
        /// <summary>
        /// Null means not yet decided: the first read of IsDefaultJoinKey copies IsKey into it and
        /// keeps that copy.
        /// </summary>
        private bool? _IsDefaultJoinKey = null;
        public const string IsDetailFieldProperty = "IsDetailField";
        public const string DetailFieldDisplaySequenceProperty = "DetailFieldDisplaySequence";
        public const string DetailFieldDisplaySequenceNullableProperty = "DetailFieldDisplaySequenceNullable";
        public const string IsAuditStampFieldProperty = "IsAuditStampField";
        public const string AuditStampDisplaySequenceProperty = "AuditStampDisplaySequence";
        public const string AuditStampDisplaySequenceNullableProperty = "AuditStampDisplaySequenceNullable";
        /// <summary>
        /// Backing field for AuditStampFieldType; it starts at the enum's zero value.
        /// </summary>
        private AB_AuditStampTypes _AuditStampType;
        public const string AuditStampFieldTypeProperty = "AuditStampFieldType";
        public const string IsDeleteFlagFieldProperty = "IsDeleteFlagField";
        public const string IsAutoIncrementedInCodeProperty = "IsAutoIncrementedInCode";
        public const string AdditionalDataMapParametersProperty = "AdditionalDataMapParameters";
        public const string IsTitleFieldProperty = "IsTitleField";
        public const string TitleFieldDiplaySequenceProperty = "TitleFieldDiplaySequence";
        public const string TitleFieldDisplaySequenceNullableProperty = "TitleFieldDisplaySequenceNullable";
        private bool _IsFieldNotToCopy;
        public const string IsFieldNotToCopyProperty = "IsFieldNotToCopy";
        private bool _IsRequiredField;
        public const string IsRequiredFieldProperty = "IsRequiredField";
        private bool _IsExplorerBarField;
        public const string IsExplorerBarFieldProperty = "IsExplorerBarField";
        public const string IsContentWindowFieldProperty = "IsContentWindowField";
        private bool _IsParentModuleKey;
        private bool _IsBroadcastData;
        private bool _IsKey;
        public const string IsIdentityProperty = "IsIdentity";
        private bool _IsIdentity;
        public const string IsExtendedSearchFieldProperty = "IsExtendedSearchField";
        private bool _IsExtendedSearchField;
        public const string IsComputedColumnProperty = "IsComputedColumn";
        private bool _IsComputedColumn;
        private bool _IsChecked;
        private string _Type;
        public const string DisplayedAsDropdownProperty = "DisplayedAsDropdown";
        private bool _DisplayedAsDropdown;
        public const string DisplayAttributeInfoProperty = "DisplayAttributeInfo";
        private string _DisplayAttributeInfo;
        /// <summary>
        /// PropertyType and FieldVisualization keep their values in base storage through this
        /// metadata rather than in a field; the arguments are a property name, a label and null.
        /// </summary>
        public static AB_PropertyMetadata<AB_PropertyTypes?> PropertyTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<AB_PropertyTypes?>("PropertyType", "Property Type", null);
        public static AB_PropertyMetadata<AB_FieldVisualizations?> FieldVisualizationProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<AB_FieldVisualizations?>("FieldVisualization", "Field Visualization", null);
        public const string FieldTypeDescProperty = "FieldTypeDesc";
        private string _DisplayVisualization;
        private string _Visualization;
        public const string FieldLengthProperty = "FieldLength";
        private int _fieldLength;
        public const string FieldDecimalsProperty = "FieldDecimals";
        private int _fieldDecimals;
        public const string CategoryListProperty = "CategoryList";
        /// <summary>
        /// EntityPropertyName is stored the same way; JoinEntityPropertyName and
        /// SubstringPropertyName copy from it.
        /// </summary>
        public static AB_PropertyMetadata<String> EntityPropertyNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("EntityPropertyName", "EntityPropertyName", null);
        [AB_VirtualMember]
        public string ViewNameAndDescription { get { return string.Format("{0} {1}", ViewField, ColumnDescription); } }
        private bool _possibleJoinField;
        public const string IsJoinedFieldProperty = "IsJoinedField";
        public const string JoinedFileNameProperty = "JoinedFileName";
        private string _joinedFileName;
        private string _joinEntityPropertyName;
        private string _joinFieldDescription;
        public const string VirtualFieldTypePropertyName = "VirtualFieldType";
        public const string SubstringStartPositionPropertyName = "SubstringStartPosition";
        private int? _substringStartPosition;
        public const string SubstringEndPositionPropertyName = "SubstringEndPosition";
        private int? _substringEndPosition;
        /// <summary>
        /// The column a substring virtual field reads from; its setter keeps SubstringPropertyName
        /// in step.
        /// </summary>
        private AB_GenerationViewColumnEntity _substringProperty;
        public const string SubstringPropertyNamePropertyName = "SubstringPropertyName";
        private string _virtualStringFormat;
        public const string VirtualStringFormatPropertyName = "VirtualStringFormat";
        public const string VirtualConcatenationSeperatorPropertyName = "VirtualConcatenationSeperator";
        private string _virtualConcatenationSeperator;
        public const string VirtualCalculationFieldsPropertyName = "VirtualCalculationFields";
        private string _StringFormat = null;
        public const string StringFormatPropertyName = "StringFormat";
        private string _BroadcastMemberOnPreloadTags;
        public const string BroadcastMemberOnPreloadTagsPropertyName = "BroadcastMemberOnPreloadTags";
        private string _BroadcastMemberAlwaysTags;
        public const string BroadcastMemberAlwaysTagsPropertyName = "BroadcastMemberAlwaysTags";
        private string _BroadcastMemberOnSearchTags;
        public const string BroadcastMemberOnSearchTagsPropertyName = "BroadcastMemberOnSearchTags";
        private bool _isLoaded;
        /// <summary>
        /// New* metadata hold the pending values; their setters and the current-value setters
        /// cooperate so a New value equals the current one until it is edited on its own.
        /// </summary>
        public static AB_PropertyMetadata<String> NewEntityPropertyNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("NewEntityPropertyName", "New Entity Property Name", null);
        public static AB_PropertyMetadata<String> NewColumnDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("NewColumnDescription", "New Column Description", null);
        public static AB_PropertyMetadata<String> NewDatabaseFieldNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("NewDatabaseFieldName", "New Database Field Name", null);
        /// <summary>
        /// Database* values are plain fields, and their setters signal through
        /// _FireDatabasePropertyChanged.
        /// </summary>
        private AB_PropertyTypes? _databasePropertyType;
        public static AB_PropertyMetadata<AB_PropertyTypes?> NewPropertyTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<AB_PropertyTypes?>("NewPropertyType", "New Property Type", null);
        private int? _databaseFieldLength;
        /// <summary>
        /// NewFieldLength and NewFieldDecimals pass 0 as the last metadata argument, unlike the
        /// other New members, and their properties carry AB_DefaultValueUse(true).
        /// </summary>
        public static AB_PropertyMetadata<int?> NewFieldLengthProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("NewFieldLength", "New Field Length", 0);
        private int? _databaseFieldDecimals;
        public static AB_PropertyMetadata<int?> NewFieldDecimalsProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("NewFieldDecimals", "New Field Decimals", 0);
        private bool _databaseIsKey;
        public static AB_PropertyMetadata<bool> NewIsKeyProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool>("NewIsKey", "New Is Key", false);
        /// <summary>
        /// AllDatabaseChangesApplied counts DeleteField only while IsFieldInDatabase is false, and
        /// AddField only while IsFieldInEntity is false.
        /// </summary>
        public static AB_PropertyMetadata<bool> DeleteFieldProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool>("DeleteField", "Delete Field", false);
        public static AB_PropertyMetadata<bool> AddFieldProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool>("AddField", "Add Field", false);
        /// <summary>
        /// IgnoreChanges is only stored and read back; nothing here consults it and its setter
        /// signals nothing itself.
        /// </summary>
        public static AB_PropertyMetadata<bool> IgnoreChangesProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool>("IgnoreChanges", "Ignore Changes", false);
        /// <summary>
        /// Names of the aggregate properties, signalled whenever one of their inputs changes; the
        /// two below are static fields rather than constants but serve the same purpose.
        /// </summary>
        public const string IsChangeDetectedPropertyName = "IsChangeDetected";
        public static string AllDatabaseChangesAppliedPropertyName = "AllDatabaseChangesApplied";
        public static string IsFieldModifiedPropertyName = "IsFieldModified";
        
        public override AB_EntityInfo ap_EntityInfo
        {
            // Returns the shared static info, so every instance reports the same object.
            get { return _EntityInfo; }
        }
        static AB_GenerationViewColumnEntity()
        {
            // Runs once before the type is first used, filling _EntityInfo from this type and the
            // message and description resource types of this assembly and of
            // NORSAVAN.AcceleratorShared.
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(AB_GenerationViewColumnEntity), typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource), typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.DescriptionResource), out _EntityInfo);
        }
        #region properties
        /// <summary>
        /// The short Name values are the serialized member names; changing one means data written
        /// under the old name no longer fills this member.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "abo")]
        public bool IsIncludedInCustomView
        {
            get
            {
                return _IsIncludedInCustomView;
            }
            set
            {
                if (!(_IsIncludedInCustomView == value))
                {
                    _IsIncludedInCustomView = value;
                    am_FirePropertyChanged("IsIncludedInCustomView");
                    // Turning inclusion on clears IsAuditStampField; turning it off leaves that
                    // flag as it is.
                    if (value)
                        IsAuditStampField = false;
                }
            }
        }
        /// <summary>
        /// Like most flag setters here, the guard signals only on a real change; a true IsVirtual
        /// also forces every *Changed property and IsChangeDetected to false.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "abp")]
        public bool IsVirtual
        {
            get { return _IsVirtual; }
            set
            {
                if (!(_IsVirtual == value))
                {
                    _IsVirtual = value;
                    am_FirePropertyChanged(IsVirtualProperty);
                }
            }
        }
        [System.Runtime.Serialization.DataMember]
        public bool? IsDefaultJoinKey
        {
            // Example: IsKey true at the first read gives true and stores it; setting IsKey false
            // afterwards still returns true. Assigning null through the setter makes the next read
            // copy IsKey again.
            get { return _IsDefaultJoinKey ?? (_IsDefaultJoinKey = IsKey); }
            // The setter signals even when the value is unchanged.
            set { _IsDefaultJoinKey = value; am_FirePropertyChanged("IsDefaultJoinKey"); }
        }
        [System.Runtime.Serialization.DataMember(Name = "abq")]
        public bool IsDetailField
        {
            get
            {
                return _IsDetailField;
            }
            set
            {
                if (!(_IsDetailField == value))
                {
                    _IsDetailField = value;
                    am_FirePropertyChanged(IsDetailFieldProperty);
                    // Detail and audit stamp are exclusive: setting either true clears the other.
                    // The calls end because the other setter's guard returns when its flag is
                    // already false, and when it does clear it passes false, which triggers
                    // nothing further.
                    if (value)
                    {
                        IsAuditStampField = false;
                    }

                }
            }
        }
        /// <summary>
        /// int.MaxValue is the no-sequence marker read by DetailFieldDisplaySequenceNullable; this
        /// auto-property sends no notification.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "abr")]
        public int DetailFieldDisplaySequence { get; set; }
        public int? DetailFieldDisplaySequenceNullable
        {
            get
            {
                // Example: 3 returns 3, and int.MaxValue returns null; the null exists only in
                // this view, not in storage.
                if (DetailFieldDisplaySequence == int.MaxValue)
                    return null;
                else
                    return DetailFieldDisplaySequence;
            }
        }
        [System.Runtime.Serialization.DataMember(Name = "abs")]
        public bool IsAuditStampField
        {
            get
            {
                return _IsAuditStampField;
            }
            set
            {
                if (!(_IsAuditStampField == value))
                {
                    _IsAuditStampField = value;

                    am_FirePropertyChanged(IsAuditStampFieldProperty);
                    // Mirror of IsDetailField: entering audit stamp mode clears the detail flag.
                    if (value)
                    {
                        IsDetailField = false;

                    }

                }
            }
        }
        /// <summary>
        /// Same int.MaxValue marker as DetailFieldDisplaySequence, read by
        /// AuditStampDisplaySequenceNullable.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "abt")]
        public int AuditStampDisplaySequence { get; set; }
        public int? AuditStampDisplaySequenceNullable
        {
            get
            {
                if (AuditStampDisplaySequence == int.MaxValue)
                    return null;
                else
                    return AuditStampDisplaySequence;
            }
        }

        [System.Runtime.Serialization.DataMember(Name = "dj1")]
        public AB_AuditStampTypes AuditStampFieldType
        {
            get
            {
                return _AuditStampType;
            }
            set
            {
                if (!(_AuditStampType == value))
                {
                    _AuditStampType = value;

                    am_FirePropertyChanged(AuditStampFieldTypeProperty);

                }
            }
        }

        [System.Runtime.Serialization.DataMember(Name = "dj2")]
        public bool IsDeleteFlagField
        {
            get
            {
                return _IsDeleteFlagField;
            }
            set
            {
                if (!(_IsDeleteFlagField == value))
                {
                    _IsDeleteFlagField = value;
                    am_FirePropertyChanged(IsDeleteFlagFieldProperty);

                }
            }
        }
        [System.Runtime.Serialization.DataMember(Name = "dj3")]
        public bool IsAutoIncrementedInCode
        {
            get
            {
                return _IsAutoIncrementedInCode;
            }
            set
            {
                if (!(_IsAutoIncrementedInCode == value))
                {
                    _IsAutoIncrementedInCode = value;
                    am_FirePropertyChanged(IsAutoIncrementedInCodeProperty);

                }
            }
        }

        [System.Runtime.Serialization.DataMember(Name = "dj4")]
        public string AdditionalDataMapParameters
        {
            get
            {
                return _AdditionalDataMapParameters;
            }
            set
            {
                if (_AdditionalDataMapParameters != value)
                {
                    _AdditionalDataMapParameters = value;
                    am_FirePropertyChanged(AdditionalDataMapParametersProperty);

                }
            }
        }

        /// <summary>
        /// Title membership has no exclusion rule with the detail or audit stamp flags.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "abu")]
        public bool IsTitleField
        {
            get
            {
                return _IsTitleField;
            }
            set
            {
                if (!(_IsTitleField == value))
                {
                    _IsTitleField = value;
                    am_FirePropertyChanged(IsTitleFieldProperty);
                }
            }
        }
        /// <summary>
        /// Same int.MaxValue marker as the other display sequences, read by
        /// TitleFieldDisplaySequenceNullable.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "abv")]
        public int TitleFieldDiplaySequence { get; set; }
        public int? TitleFieldDisplaySequenceNullable
        {
            get
            {
                if (TitleFieldDiplaySequence == int.MaxValue)
                    return null;
                else
                    return TitleFieldDiplaySequence;
            }
        }
        [System.Runtime.Serialization.DataMember(Name = "abw")]
        public bool IsFieldNotToCopy
        {
            get
            {
                return _IsFieldNotToCopy;
            }
            set
            {
                if (!(_IsFieldNotToCopy == value))
                {
                    _IsFieldNotToCopy = value;
                    am_FirePropertyChanged(IsFieldNotToCopyProperty);
                }
            }
        }
        [System.Runtime.Serialization.DataMember(Name = "abx")]
        public bool IsRequiredField
        {
            get
            {
                return _IsRequiredField;
            }
            set
            {
                if (!(_IsRequiredField == value))
                {
                    _IsRequiredField = value;
                    am_FirePropertyChanged(IsRequiredFieldProperty);

                }
            }
        }
        [System.Runtime.Serialization.DataMember(Name = "aby")]
        public bool IsExplorerBarField
        {
            get
            {
                return _IsExplorerBarField;
            }
            set
            {
                if (!(_IsExplorerBarField == value))
                {
                    _IsExplorerBarField = value;
                    am_FirePropertyChanged(IsExplorerBarFieldProperty);
                    // Switching the explorer bar off also clears IsExtendedSearchField; switching
                    // it on leaves extended search as it was.
                    if (!value)
                        IsExtendedSearchField = false;
                }
            }
        }

        [System.Runtime.Serialization.DataMember(Name = "abz")]
        public bool IsSearchColumnEntryEnabled
        {
            get
            {
                return _IsSearchColumnEntryEnabled;
            }
            set
            {
                if (!(_IsSearchColumnEntryEnabled == value))
                {
                    _IsSearchColumnEntryEnabled = value;
                    am_FirePropertyChanged("IsSearchColumnEntryEnabled");
                }
            }
        }
        /// <summary>
        /// Content window membership also adds CONTENTWINDOW to CategoryList.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "aca")]
        public bool IsContentWindowField
        {
            get
            {
                return _IsContentWindowField;
            }
            set
            {
                if (!(_IsContentWindowField == value))
                {
                    _IsContentWindowField = value;
                    am_FirePropertyChanged(IsContentWindowFieldProperty);
                    // Content window membership drives the base Visible value, true showing and
                    // false hiding the column, and "Visible" is signalled explicitly after the
                    // assignment.
                    Visible = _IsContentWindowField;
                    am_FirePropertyChanged("Visible");
                }
            }
        }
        /// <summary>
        /// Unlike the detail, audit stamp and title sequences, this one has no Nullable
        /// counterpart.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "acb")]
        public int ContentWindowDiplaySequence { get; set; }
        [System.Runtime.Serialization.DataMember(Name = "acc")]
        public bool IsParentModuleKey
        {
            get
            {
                return _IsParentModuleKey;
            }
            set
            {
                if (!(_IsParentModuleKey == value))
                {
                    _IsParentModuleKey = value;
                    am_FirePropertyChanged("IsParentModuleKey");
                }
            }
        }
        [System.Runtime.Serialization.DataMember(Name = "acd")]
        public bool IsBroadcastData
        {
            get
            {
                return _IsBroadcastData;
            }
            set
            {
                if (!(_IsBroadcastData == value))
                {
                    _IsBroadcastData = value;
                    am_FirePropertyChanged("IsBroadcastData");
                }
            }
        }
        /// <summary>
        /// The constructor does not create this collection, so it stays null until assigned or
        /// deserialized.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "ace")]
        public ObservableCollection<string> ReceivedBroadcastTags { get; set; }
        /// <summary>
        /// Read-only aliases of ViewField and ColumnDescription; neither carries DataMember.
        /// </summary>
        public String Name { get { return ViewField; } }
        public string Description { get { return ColumnDescription; } }
        [System.Runtime.Serialization.DataMember(Name = "acf")]
        public bool IsKey
        {
            get
            {
                return _IsKey;
            }
            set
            {
                if (!(value == _IsKey))
                {
                    // Compared before _IsKey is overwritten, so this tests the old flag. Example:
                    // both false, then setting IsKey true makes NewIsKey true and IsKeyModified
                    // stays false; with NewIsKey already true and IsKey false, setting IsKey true
                    // leaves NewIsKey alone.
                    if (NewIsKey == IsKey)
                    {
                        NewIsKey = value;
                    }

                    _IsKey = value;
                    am_FirePropertyChanged("IsKey");
                    // The current key feeds both comparisons, so IsKeyChanged against
                    // DatabaseIsKey and IsKeyModified against NewIsKey are both signalled, along
                    // with the aggregates.
                    _FireEntityPropertyChanged("IsKeyChanged", "IsKeyModified");


                }
            }
        }
        /// <summary>
        /// Starts at 1 through its field initializer.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "acg")]
        public int KeySequenceNumber
        {
            get
            {
                return _KeySequenceNumber;
            }
            set
            {
                if (!(value == _KeySequenceNumber))
                {
                    _KeySequenceNumber = value;
                    am_FirePropertyChanged("KeySequenceNumber");
                }
            }
        }

        [System.Runtime.Serialization.DataMember(Name = "ach")]
        public bool UseKeyInDDRelationship
        {
            get
            {
                return _UseKeyInDDRelationship;
            }
            set
            {
                if (!(value == _UseKeyInDDRelationship))
                {
                    _UseKeyInDDRelationship = value;
                    am_FirePropertyChanged("UseKeyInDDRelationship");
                }
            }
        }
        [System.Runtime.Serialization.DataMember(Name = "aci")]
        public bool IsDDAlreadyAdded
        {
            get
            {
                return _IsDDAlreadyAdded;
            }
            set
            {
                if (!(value == _IsDDAlreadyAdded))
                {
                    _IsDDAlreadyAdded = value;
                    am_FirePropertyChanged("IsDDAlreadyAdded");
                }
            }
        }
        [System.Runtime.Serialization.DataMember(Name = "acj")]
        public bool IsIdentity
        {
            get
            {
                return _IsIdentity;
            }
            set
            {
                if (!(value == _IsIdentity))
                {
                    _IsIdentity = value;
                    am_FirePropertyChanged(IsIdentityProperty);
                }
            }
        }
        /// <summary>
        /// Extended search can be switched on while IsExplorerBarField is false; only switching the
        /// explorer bar off clears it.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "ack")]
        public bool IsExtendedSearchField
        {
            get
            {
                return _IsExtendedSearchField;
            }
            set
            {
                if (!(value == _IsExtendedSearchField))
                {
                    _IsExtendedSearchField = value;
                    am_FirePropertyChanged(IsExtendedSearchFieldProperty);
                }
            }
        }
        [System.Runtime.Serialization.DataMember(Name = "acl")]
        public bool IsComputedColumn
        {
            get
            {
                return _IsComputedColumn;
            }
            set
            {
                if (!(value == _IsComputedColumn))
                {
                    _IsComputedColumn = value;
                    am_FirePropertyChanged(IsComputedColumnProperty);

                }
            }
        }
        [System.Runtime.Serialization.DataMember(Name = "acm")]
        public bool IsChecked
        {
            get
            {
                return _IsChecked;
            }
            set
            {
                if (!(value == _IsChecked))
                {
                    _IsChecked = value;
                    am_FirePropertyChanged("IsChecked");

                }
            }
        }
        [System.Runtime.Serialization.DataMember(Name = "acn")]
        public string Type
        {
            get
            {
                return _Type;
            }
            set
            {
                // An equal value returns early, so repeating the same Type neither signals nor
                // re-derives.
                if (value == _Type)
                    return;
                _Type = value;
                am_FirePropertyChanged("Type");
                // Type fills PropertyType only when none is set, so an existing type is kept; the
                // current FieldDecimals picks Integer or Decimal for NUMERIC types.
                if (PropertyType == null)
                {
                    PropertyType = GetDotNetPropertyTypeFromDatabaseValues(_Type, FieldDecimals);
                }
            }
        }
        [System.Runtime.Serialization.DataMember]
        public bool DisplayedAsDropdown
        {
            get
            {
                return _DisplayedAsDropdown;
            }
            set
            {
                // This setter and the one for DisplayAttributeInfo assign and signal without an
                // equality check.
                _DisplayedAsDropdown = value;
                am_FirePropertyChanged(DisplayedAsDropdownProperty);
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string DisplayAttributeInfo
        {
            get
            {
                return _DisplayAttributeInfo;
            }
            set
            {
                _DisplayAttributeInfo = value;
                am_FirePropertyChanged(DisplayAttributeInfoProperty);
            }
        }
        /// <summary>
        /// Maps a database type name to a property type by case-insensitive substring tests taken
        /// in order, the first match winning; type must not be null, since ToUpper is called on it.
        /// </summary>
        public static AB_PropertyTypes GetDotNetPropertyTypeFromDatabaseValues(string type, int fieldDecimals = 0)
        {
            AB_PropertyTypes propertyType;

            // Order matters: DATETIME and DATE are tested before TIME, so "smalldatetime" lands on
            // DateTime, while "time" reaches TimeSpan.
            if (type.ToUpper().Contains(@"BIT"))
            {
                propertyType = AB_PropertyTypes.Boolean;
            }
            else if (type.ToUpper().Contains(@"DATETIME"))
            {

                propertyType = AB_PropertyTypes.DateTime;

            }

            else if (type.ToUpper().Contains(@"DATE"))
            {

                propertyType = AB_PropertyTypes.DateTime;

            }
            else if (type.ToUpper().Contains(@"TIME"))
            {

                propertyType = AB_PropertyTypes.TimeSpan;

            }
            else if (type.ToUpper().Contains(@"NUMERIC"))
            {
                // Example: "numeric" with 0 decimals gives Integer, and with 2 decimals gives
                // Decimal.
                if (fieldDecimals == 0)
                    propertyType = AB_PropertyTypes.Integer;
                else
                    propertyType = AB_PropertyTypes.Decimal;
            }
            else if (type.ToUpper().Contains(@"INT"))
            {
                // Matches any name containing INT, such as "int", "bigint", "smallint" and
                // "tinyint".
                propertyType = AB_PropertyTypes.Integer;

            }
            else if (type.ToUpper().Contains(@"MONEY"))
            {
                // Covers both "money" and "smallmoney".
                propertyType = AB_PropertyTypes.Decimal;
            }

            else if (type.ToUpper().Contains(@"DECIMAL"))
            {
                propertyType = AB_PropertyTypes.Decimal;
            }
            else if (type.ToUpper().Contains(@"UNIQUEIDENTIFIER"))
            {
                propertyType = AB_PropertyTypes.GUID;
            }
            else
            {
                // A type matching no test, such as "varchar" or "nvarchar", maps to String.
                propertyType = AB_PropertyTypes.String;
            }
            return propertyType;
        }
        /// <summary>
        /// Maps FieldTypeDesc descriptors back to a property type with case-sensitive matches,
        /// "Alpha" and unknown text falling to String; it also accepts "Packed" and
        /// "uniqueidentifier", which FieldTypeDesc never returns.
        /// </summary>
        public AB_PropertyTypes GetPropertyTypeFromFieldTypeDesc(string fieldTypeDesc, int propertyDecimals)
        {

            AB_PropertyTypes propertyType = AB_PropertyTypes.String;

            switch (fieldTypeDesc)
            {
                case @"Integer":
                    propertyType = AB_PropertyTypes.Integer;
                    break;
                case @"Packed":
                case @"Float":
                    propertyType = AB_PropertyTypes.Decimal;
                    break;
                case @"Signed":
                    // Example: "Signed" with 0 decimals gives Integer, and with 2 decimals gives
                    // Decimal.
                    if (propertyDecimals == 0)
                        propertyType = AB_PropertyTypes.Integer;
                    else
                        propertyType = AB_PropertyTypes.Decimal;
                    break;
                case @"DateTime":
                case @"Date":
                    propertyType = AB_PropertyTypes.DateTime;
                    break;
                case @"Time":
                    propertyType = AB_PropertyTypes.TimeSpan;
                    break;
                case @"bool":
                    propertyType = AB_PropertyTypes.Boolean;
                    break;
                case @"uniqueidentifier":
                    propertyType = AB_PropertyTypes.GUID;
                    break;
                default:
                    break;
            }

            return propertyType;
        }
        /// <summary>
        /// Only bool, Date, DateTime and Time get dedicated controls; all other descriptors,
        /// including "Integer" and "Alpha", become Textbox.
        /// </summary>
        public AB_FieldVisualizations GetFieldVisualizationsFromFieldTypeDesc(
            string fieldTypeDesc)
        {
            AB_FieldVisualizations fieldVisualization;

            switch (fieldTypeDesc)
            {
                case @"bool":
                    fieldVisualization = AB_FieldVisualizations.Checkbox;
                    break;
                case @"Date":
                    fieldVisualization = AB_FieldVisualizations.Date;
                    break;
                case @"DateTime":
                    fieldVisualization = AB_FieldVisualizations.DateTime;
                    break;
                case @"Time":
                    fieldVisualization = AB_FieldVisualizations.Time;
                    break;
                default:
                    fieldVisualization = AB_FieldVisualizations.Textbox;
                    break;
            }
            return fieldVisualization;
        }
        [System.Runtime.Serialization.DataMember]
        public AB_PropertyTypes? PropertyType
        {
            // Null means no type chosen yet, which the Type setter relies on before deriving one.
            get { return am_GetPropertyValue(PropertyTypeProperty); }
            set
            {
                // The getter is read before storing, so NewPropertyType follows only while it
                // equals the old type.
                if ((PropertyType != value))
                {
                    if (PropertyType == NewPropertyType)
                    {
                        NewPropertyType = value;
                    }

                    am_SetPropertyValue(PropertyTypeProperty, value);
                    _FireEntityPropertyChanged("PropertyTypeChanged", "PropertyTypeModified");
                    // FieldVisualization is derived only while still null and Type is known; a
                    // later PropertyType change leaves an existing visualization untouched.
                    if (FieldVisualization == null && PropertyType != null && Type != null)
                    {
                        FieldVisualization = GetFieldVisualizationFromPropertyType(PropertyType.Value, Type);
                    }
                }
            }
        }

        /// <summary>
        /// For DateTime, dbType gives Date only on an exact case-insensitive "DATE", while
        /// "datetime", null or empty give DateTime; the other types ignore dbType.
        /// </summary>
        public static AB_FieldVisualizations GetFieldVisualizationFromPropertyType(AB_PropertyTypes propertyTypes, string dbType = null)
        {
            switch (propertyTypes)
            {
                case AB_PropertyTypes.Boolean:
                    return AB_FieldVisualizations.Checkbox;
                case AB_PropertyTypes.DateTime:
                    return string.IsNullOrEmpty(dbType) ? AB_FieldVisualizations.DateTime : (dbType.ToUpper().Equals("DATE") ? AB_FieldVisualizations.Date : AB_FieldVisualizations.DateTime);
                case AB_PropertyTypes.TimeSpan:
                    return AB_FieldVisualizations.Time;
                default:
                    return AB_FieldVisualizations.Textbox;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public AB_FieldVisualizations? FieldVisualization
        {
            get { return am_GetPropertyValue(FieldVisualizationProperty); }
            set
            {
                // Stores through metadata with no equality check.
                am_SetPropertyValue(FieldVisualizationProperty, value);
            }
        }
        /// <summary>
        /// Builds a descriptor from Visualization first and Type second; the Visualization matches
        /// are case-sensitive, and the Type branch needs Type to be non-null.
        /// </summary>
        public string FieldTypeDesc
        {
            get
            {
                var typeDesc = string.Empty;
                // Example: with Type "bit" and no stored visualization, Visualization derives
                // "CheckBox", giving "bool".
                if (Visualization == @"CheckBox")
                {
                    typeDesc = @"bool";
                }
                else if (Visualization == @"Date")
                {
                    typeDesc = @"Date";
                }
                else if (Visualization == @"Time")
                {
                    typeDesc = @"Time";
                }
                else if (Visualization == @"DateTime")
                {
                    typeDesc = @"DateTime";
                }
                else
                {

                    // Example: "decimal(10,2)" gives "Float", "bigint" gives "Integer" and
                    // "varchar" gives "Alpha".
                    if (Type.ToUpper().Contains(@"NUMERIC"))
                    {
                        typeDesc = @"Signed";
                    }
                    else if (Type.ToUpper().Contains(@"INT"))
                    {
                        typeDesc = @"Integer";
                    }
                    else if (Type.ToUpper().Contains(@"MONEY"))
                    {
                        typeDesc = @"Float";
                    }

                    else if (Type.ToUpper().Contains(@"DECIMAL"))
                    {
                        typeDesc = @"Float";
                    }
                    else
                    {
                        typeDesc = @"Alpha";
                    }
                }

                return typeDesc;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string DisplayVisualization
        {
            get
            {
                // A dropdown overrides the shown visualization only; Visualization itself is not
                // changed.
                if (DisplayedAsDropdown)
                {
                    return "Dropdown";
                }
                return Visualization;
            }
            set
            {
                // Writes Visualization directly, ignoring DisplayedAsDropdown, so assigning
                // "Dropdown" stores that text in Visualization.
                Visualization = value;
                am_FirePropertyChanged("DisplayVisualization");
            }
        }

        [System.Runtime.Serialization.DataMember(Name = "aco")]
        private bool _VisualizationSet { get; set; }
        [System.Runtime.Serialization.DataMember(Name = "acp")]
        public string Visualization
        {
            get
            {

                if (!_VisualizationSet)
                {
                    // A null Type gives "TextBox". The NUMERIC test is case-sensitive, yet a
                    // lower-case "numeric" still reaches "TextBox" through the final branch.
                    if (Type == null || Type.Contains(@"NUMERIC"))
                    {
                        return "TextBox";
                    }
                    else if (Type.ToUpper().Contains(@"INT"))
                    {
                        return "TextBox";

                    }
                    else if (Type.ToUpper().Contains(@"BIT"))
                    {

                        // Same order as GetDotNetPropertyTypeFromDatabaseValues: DATETIME comes
                        // before DATE and TIME, so "datetime" gives "DateTime" and "time" gives
                        // "Time".
                        return "CheckBox";

                    }
                    else if (Type.ToUpper().Contains(@"DATETIME"))
                    {

                        return "DateTime";

                    }
                    else if (Type.ToUpper().Contains(@"DATE"))
                    {

                        return "Date";
                    }
                    else if (Type.ToUpper().Contains(@"TIME"))
                    {

                        return "Time";

                    }

                    else if (Type.ToUpper().Contains(@"MONEY"))
                    {

                        return "TextBox";

                    }

                    else
                    {
                        return "TextBox";
                    }
                }
                else
                {
                    return _Visualization;
                }
            }
            set
            {
                // Once a differing value is stored, _VisualizationSet stays true and the derived
                // default is no longer used; since _Visualization starts null, assigning null
                // first does not switch derivation off.
                if (value != _Visualization)
                {
                    _Visualization = value;
                    _VisualizationSet = true;
                    // DisplayVisualization reads Visualization, so both names are signalled.
                    am_FirePropertyChanged("Visualization");
                    am_FirePropertyChanged("DisplayVisualization");
                }
            }
        }
        [System.Runtime.Serialization.DataMember(Name = "acq")]
        public int FieldLength
        {
            get
            {
                return _fieldLength;
            }
            set
            {
                if (!(_fieldLength == value))
                {
                    // Same pending-edit rule as IsKey. Example: length 10 and NewFieldLength 10,
                    // then setting 20 makes both 20; with NewFieldLength 30, setting 20 keeps it
                    // at 30.
                    if (NewFieldLength == FieldLength)
                    {
                        NewFieldLength = value;
                    }
                    _fieldLength = value;
                    am_FirePropertyChanged(FieldLengthProperty);
                    _FireEntityPropertyChanged("FieldLengthChanged", "FieldLengthModified");
                }
            }
        }
        [System.Runtime.Serialization.DataMember(Name = "acr")]
        public int FieldDecimals
        {
            get
            {
                return _fieldDecimals;
            }
            set
            {
                if (!(value == _fieldDecimals))
                {
                    // NewFieldDecimals follows only if it matched the old decimals, compared
                    // before the field is overwritten.
                    if (NewFieldDecimals == FieldDecimals)
                    {
                        NewFieldDecimals = value;
                    }
                    _fieldDecimals = value;
                    am_FirePropertyChanged(FieldDecimalsProperty);
                    _FireEntityPropertyChanged("FieldDecimalsChanged", "FieldDecimalsModified");
                    // Unlike the Type setter, this recomputes PropertyType whenever Type is set,
                    // replacing an existing choice. Example: Type "numeric" going from 0 to 2
                    // decimals turns Integer into Decimal, and NewPropertyType follows through the
                    // PropertyType setter if it matched.
                    if (!String.IsNullOrEmpty(Type))
                    {
                        PropertyType = GetDotNetPropertyTypeFromDatabaseValues(Type, FieldDecimals);
                    }
                }
            }
        }
        /// <summary>
        /// Always starts with "*ALL" and appends in a fixed order of KEY, DETAIL, CONTENTWINDOW,
        /// AUDITSTAMP; a key column that is also a detail field gives "*ALL,KEY,DETAIL".
        /// </summary>
        public string CategoryList
        {
            get
            {
                var categoryList = @"*ALL";
                if (IsKey) categoryList += @",KEY";
                if (IsDetailField) categoryList += @",DETAIL";
                if (IsContentWindowField) categoryList += @",CONTENTWINDOW";
                if (IsAuditStampField) categoryList += @",AUDITSTAMP";
                return categoryList;
            }
        }
        [System.Runtime.Serialization.DataMember(Name = "acs")]
        public string EntityPropertyName
        {
            get { return am_GetPropertyValue(EntityPropertyNameProperty); }
            set
            {
                // There is no equality guard, so assigning the same name still signals; the
                // pending name is compared with the old name before storing and follows only if it
                // matched.
                if (NewEntityPropertyName == EntityPropertyName)
                {
                    NewEntityPropertyName = value;
                }
                am_SetPropertyValue(EntityPropertyNameProperty, value);
                // The entity name has no database counterpart, so only the Modified side and its
                // aggregates are signalled.
                _FireNewPropertyChanged("EntityPropertyNameModified");
            }
        }
        #endregion

        #region Extension

        #region Join

        [AB_VirtualMember]
        public bool AddAsJoinField { get { return _addAsJoinField; } set { _addAsJoinField = value; am_FirePropertyChanged("AddAsJoinField"); } }
        /// <summary>
        /// Not serialized; the guard signals only on a real change.
        /// </summary>
        public bool PossibleJoinField
        {
            get { return _possibleJoinField; }
            set
            {
                if (_possibleJoinField != value)
                {
                    _possibleJoinField = value;
                    am_FirePropertyChanged("PossibleJoinField");
                }
            }
        }

        /// <summary>
        /// Set as true if current field is getting populated from join
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool IsJoinedField { get { return _isJoinedField; } set { _isJoinedField = value; am_FirePropertyChanged(IsJoinedFieldProperty); } }

        /// <summary>
        /// File name from the field is getting joined
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string JoinedFileName { get { return _joinedFileName; } set { _joinedFileName = value; am_FirePropertyChanged(JoinedFileNameProperty); } }

        /// <summary>
        /// Entity property name of current property who is joinok g to another entity
        /// </summary>
        [AB_VirtualMember]
        public string JoinEntityPropertyName
        {
            get
            {
                // Falls back to EntityPropertyName when empty and keeps the copy, so a later
                // EntityPropertyName change does not reach here unless this is reset to null or
                // empty.
                if (string.IsNullOrEmpty(_joinEntityPropertyName))
                {
                    _joinEntityPropertyName = EntityPropertyName;
                }
                return _joinEntityPropertyName;
            }
            set { _joinEntityPropertyName = value; am_FirePropertyChanged(@"JoinEntityPropertyName"); }
        }

        [AB_VirtualMember]
        public string JoinFieldDescription
        {
            get
            {
                // Same lazy copy as JoinEntityPropertyName, taken from ColumnDescription.
                if (string.IsNullOrEmpty(_joinFieldDescription))
                {
                    _joinFieldDescription = this.ColumnDescription;
                }

                return _joinFieldDescription;
            }
            set { _joinFieldDescription = value; am_FirePropertyChanged("JoinFieldDescription"); }
        }

        [AB_VirtualMember]
        public AB_GenerationRelationship JoinRelationship { get; set; }

        #endregion

        #region Virtual
        /// <summary>
        /// There could be 4 types of virtual fields.
        /// 1. Simple copy of value from another properties.
        /// 2. Concatenation of values
        /// 3. String substring of value
        /// 4. Calculation between other virtual properties
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public AB_VirtualFieldTypes VirtualFieldType { get { return _virtualFieldType; } set { _virtualFieldType = value; am_FirePropertyChanged(VirtualFieldTypePropertyName); } }

        /// <summary>
        /// Use this to mention the start position of substring operation
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? SubstringStartPosition { get { return _substringStartPosition; } set { _substringStartPosition = value; am_FirePropertyChanged(SubstringStartPositionPropertyName); } }

        /// <summary>
        /// Use this to mention the end position of substring operation
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? SubstringEndPosition { get { return _substringEndPosition; } set { _substringEndPosition = value; am_FirePropertyChanged(SubstringEndPositionPropertyName); } }

        [System.Runtime.Serialization.DataMember]
        public AB_GenerationViewColumnEntity SubstringProperty
        {
            get { return _substringProperty; }
            set
            {
                // Also overwrites SubstringPropertyName with the referenced EntityPropertyName, or
                // with null when cleared; assigning SubstringPropertyName directly does not touch
                // this reference.
                _substringProperty = value; am_FirePropertyChanged(@"SubstringProperty");
                if (_substringProperty != null)
                {
                    SubstringPropertyName = _substringProperty.EntityPropertyName;
                }
                else
                {
                    SubstringPropertyName = null;
                }
            }
        }
        /// <summary>
        /// Plain auto-property with no notification.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string SubstringPropertyName { get; set; }
        [System.Runtime.Serialization.DataMember]

        public string VirtualStringFormat { get { return _virtualStringFormat; } set { _virtualStringFormat = value; am_FirePropertyChanged(VirtualStringFormatPropertyName); } }
        [System.Runtime.Serialization.DataMember]
        public string VirtualConcatenationSeperator { get { return _virtualConcatenationSeperator; } set { _virtualConcatenationSeperator = value; am_FirePropertyChanged(VirtualConcatenationSeperatorPropertyName); } }

        /// <summary>
        /// Left unassigned by the constructor, so it is null until set or deserialized.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public ObservableCollection<AB_CalculationVirtualEntity> VirtualCalculationFields { get; set; }
        #endregion
        #endregion

        [System.Runtime.Serialization.DataMember]
        public string StringFormat
        {
            get { return _StringFormat; }
            set
            {
                // Assigns and signals with no equality check, as do the three broadcast tag
                // setters below.
                _StringFormat = value; am_FirePropertyChanged(StringFormatPropertyName);
            }
        }

        [System.Runtime.Serialization.DataMember]
        public string BroadcastMemberOnPreloadTags
        {
            get
            {
                return _BroadcastMemberOnPreloadTags;
            }
            set
            {
                _BroadcastMemberOnPreloadTags = value;
                am_FirePropertyChanged(BroadcastMemberOnPreloadTagsPropertyName);
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string BroadcastMemberAlwaysTags
        {
            get
            {
                return _BroadcastMemberAlwaysTags;
            }
            set
            {
                _BroadcastMemberAlwaysTags = value;
                am_FirePropertyChanged(BroadcastMemberAlwaysTagsPropertyName);
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string BroadcastMemberOnSearchTags
        {
            get
            {
                return _BroadcastMemberOnSearchTags;
            }
            set
            {
                _BroadcastMemberOnSearchTags = value;
                am_FirePropertyChanged(BroadcastMemberOnSearchTagsPropertyName);
            }
        }

        /// <summary>
        /// Starts false, and a column missing from the database counts as a detected change, so
        /// both change aggregates are signalled.
        /// </summary>
        public bool IsFieldInDatabase
        {
            get { return _isFieldInDatabase; }
            set
            {
                if (!(value == _isFieldInDatabase))
                {
                    _isFieldInDatabase = value;
                    am_FirePropertyChanged("IsFieldInDatabase");
                    am_FirePropertyChanged(IsChangeDetectedPropertyName);
                    am_FirePropertyChanged(AllDatabaseChangesAppliedPropertyName);
                }
            }
        }
        /// <summary>
        /// Starts true; a column missing from the entity also counts as a detected change.
        /// </summary>
        public bool IsFieldInEntity
        {
            get { return _isFieldInEntity; }
            set
            {
                if (!(value == _isFieldInEntity))
                {
                    _isFieldInEntity = value;
                    am_FirePropertyChanged("IsFieldInEntity");
                    am_FirePropertyChanged(IsChangeDetectedPropertyName);
                    am_FirePropertyChanged(AllDatabaseChangesAppliedPropertyName);
                }
            }
        }
        /// <summary>
        /// No aggregate here reads IsLoaded, but its setter still signals both change aggregates.
        /// </summary>
        public bool IsLoaded
        {
            get { return _isLoaded; }
            set
            {
                if (!(value == _isLoaded))
                {
                    _isLoaded = value;
                    am_FirePropertyChanged("IsLoaded");
                    am_FirePropertyChanged(IsChangeDetectedPropertyName);
                    am_FirePropertyChanged(AllDatabaseChangesAppliedPropertyName);
                }
            }
        }

        public string NewEntityPropertyName
        {
            get { return am_GetPropertyValue(NewEntityPropertyNameProperty); }
            set
            {
                if (NewEntityPropertyName != value)
                {
                    am_SetPropertyValue(NewEntityPropertyNameProperty, value);
                    _FireNewPropertyChanged("EntityPropertyNameModified");
                }
            }
        }
        /// <summary>
        /// True whenever the two names differ, including when only one is null.
        /// </summary>
        public bool EntityPropertyNameModified { get { return NewEntityPropertyName != EntityPropertyName; } }
        public override string ColumnDescription
        {
            get
            {
                return base.ColumnDescription;
            }
            set
            {
                if (ColumnDescription != value)
                {
                    // The current description is compared with the pending one before base is
                    // overwritten, so a pending description without its own edit moves along.
                    if (ColumnDescription == NewColumnDescription)
                    {
                        NewColumnDescription = value;
                    }
                    base.ColumnDescription = value;
                    _FireNewPropertyChanged("ColumnDescriptionModified");
                }
                else
                {
                    // An equal value is written again to base without any notification.
                    base.ColumnDescription = value;

                }
            }
        }
        public string NewColumnDescription
        {
            get { return am_GetPropertyValue(NewColumnDescriptionProperty); }
            set
            {
                if (NewColumnDescription != value)
                {
                    am_SetPropertyValue(NewColumnDescriptionProperty, value);
                    _FireNewPropertyChanged("ColumnDescriptionModified");
                }
            }
        }
        public bool ColumnDescriptionModified { get { return ColumnDescription != NewColumnDescription; } }

        public override string ViewField
        {
            get
            {
                return base.ViewField;
            }
            set
            {
                if (value != ViewField)
                {
                    // ViewField is paired with NewDatabaseFieldName, so DatabaseFieldNameModified
                    // compares these two.
                    if (ViewField == NewDatabaseFieldName)
                    {
                        NewDatabaseFieldName = value;
                    }
                    base.ViewField = value;
                    _FireNewPropertyChanged("DatabaseFieldNameModified");
                }
                else
                {
                    base.ViewField = value;

                }
            }
        }
        public string NewDatabaseFieldName
        {
            get { return am_GetPropertyValue(NewDatabaseFieldNameProperty); }
            set
            {
                if (NewDatabaseFieldName != value)
                {
                    am_SetPropertyValue(NewDatabaseFieldNameProperty, value);
                    _FireNewPropertyChanged("DatabaseFieldNameModified");
                }
            }
        }
        public bool DatabaseFieldNameModified { get { return ViewField != NewDatabaseFieldName; } }

        public AB_PropertyTypes? DatabasePropertyType
        {
            get { return _databasePropertyType; }
            set
            {
                // An equal value returns early without signalling, as in the other Database*
                // setters.
                if (_databasePropertyType == value)
                    return;

                _databasePropertyType = value;
                _FireDatabasePropertyChanged("DatabasePropertyType", "PropertyTypeChanged");
            }
        }
        public bool PropertyTypeChanged
        {
            get
            {
                // Joined and virtual columns always report false.
                if (IsJoinedField || IsVirtual) return false;
                // A one-character database string mapped to Boolean counts as matching:
                // DatabasePropertyType String, DatabaseFieldLength 1 and PropertyType Boolean give
                // false, while a length of 2 gives true. A null database type against String
                // counts as changed.
                return !(DatabasePropertyType == AB_PropertyTypes.String && DatabaseFieldLength == 1 && PropertyType == AB_PropertyTypes.Boolean)
                    && (DatabasePropertyType != PropertyType);
            }
        }
        public AB_PropertyTypes? NewPropertyType
        {
            get { return am_GetPropertyValue(NewPropertyTypeProperty); }
            set
            {
                if (NewPropertyType != value)
                {
                    am_SetPropertyValue(NewPropertyTypeProperty, value);
                    _FireNewPropertyChanged("PropertyTypeModified");
                }
            }
        }
        public bool PropertyTypeModified { get { return NewPropertyType != PropertyType; } }


        public int? DatabaseFieldLength
        {
            get { return _databaseFieldLength; }
            set
            {
                if (_databaseFieldLength == value)
                    return;

                _databaseFieldLength = value;
                _FireDatabasePropertyChanged("DatabaseFieldLength", "FieldLengthChanged");
            }
        }
        public bool FieldLengthChanged
        {
            get
            {
                if (IsJoinedField || IsVirtual) return false;
                // int is compared with int?, so a null DatabaseFieldLength always differs and the
                // column reads as changed.
                return FieldLength != DatabaseFieldLength;
            }
        }
        [AB_DefaultValueUse(true)]
        public int? NewFieldLength
        {
            get { return am_GetPropertyValue(NewFieldLengthProperty); }
            set
            {
                if (NewFieldLength != value)
                {
                    am_SetPropertyValue(NewFieldLengthProperty, value);
                    _FireNewPropertyChanged("FieldLengthModified");
                }
            }
        }
        /// <summary>
        /// Example: FieldLength 10 and NewFieldLength null give true.
        /// </summary>
        public bool FieldLengthModified { get { return NewFieldLength != FieldLength; } }


        public int? DatabaseFieldDecimals
        {
            get { return _databaseFieldDecimals; }
            set
            {
                if (_databaseFieldDecimals == value)
                    return;

                _databaseFieldDecimals = value;
                _FireDatabasePropertyChanged("DatabaseFieldDecimals", "FieldDecimalsChanged");
            }
        }
        public bool FieldDecimalsChanged
        {
            get
            {
                if (IsJoinedField || IsVirtual) return false;
                // Same nullable comparison as FieldLengthChanged: a null DatabaseFieldDecimals
                // always counts as changed.
                return FieldDecimals != DatabaseFieldDecimals;
            }
        }
        [AB_DefaultValueUse(true)]
        public int? NewFieldDecimals
        {
            get { return am_GetPropertyValue(NewFieldDecimalsProperty); }
            set
            {
                if (NewFieldDecimals != value)
                {
                    am_SetPropertyValue(NewFieldDecimalsProperty, value);
                    _FireNewPropertyChanged("FieldDecimalsModified");
                }
            }
        }
        public bool FieldDecimalsModified { get { return NewFieldDecimals != FieldDecimals; } }

        public bool IsKeyChanged
        {
            get
            {
                if (IsJoinedField || IsVirtual) return false;
                return DatabaseIsKey != IsKey;
            }
        }
        public bool DatabaseIsKey
        {
            get { return _databaseIsKey; }
            set
            {
                if (_databaseIsKey != value)
                {
                    _databaseIsKey = value;
                    _FireDatabasePropertyChanged("DatabaseIsKey", "IsKeyChanged");
                }
            }
        }
        public bool NewIsKey
        {
            get { return am_GetPropertyValue(NewIsKeyProperty); }
            set
            {
                if (NewIsKey != value)
                {
                    am_SetPropertyValue(NewIsKeyProperty, value);
                    _FireNewPropertyChanged("IsKeyModified");
                }
            }
        }
        public bool IsKeyModified { get { return IsKey != NewIsKey; } }

        public bool DeleteField
        {
            get { return am_GetPropertyValue(DeleteFieldProperty); }
            set
            {
                // DeleteField feeds only IsFieldModified and AllDatabaseChangesApplied, so
                // IsChangeDetected is not signalled.
                if (DeleteField != value)
                {
                    am_SetPropertyValue(DeleteFieldProperty, value);
                    am_FirePropertyChanged(IsFieldModifiedPropertyName);
                    am_FirePropertyChanged(AllDatabaseChangesAppliedPropertyName);
                }
            }
        }
        public bool AddField
        {
            get { return am_GetPropertyValue(AddFieldProperty); }
            set
            {
                if (AddField != value)
                {
                    am_SetPropertyValue(AddFieldProperty, value);
                    am_FirePropertyChanged(IsFieldModifiedPropertyName);
                    am_FirePropertyChanged(AllDatabaseChangesAppliedPropertyName);
                }
            }
        }

        public bool IgnoreChanges
        {
            get { return am_GetPropertyValue(IgnoreChangesProperty); }
            set { am_SetPropertyValue(IgnoreChangesProperty, value); }
        }

        public bool IsChangeDetected
        {
            get
            {
                // Joined and virtual columns never count as changed; otherwise any attribute
                // difference, or a column missing on either side, counts.
                if (IsJoinedField || IsVirtual) return false;
                return IsKeyChanged
                    || FieldLengthChanged
                    || FieldDecimalsChanged
                    || PropertyTypeChanged
                    || !IsFieldInDatabase
                    || !IsFieldInEntity;
            }
        }

        public bool AllDatabaseChangesApplied
        {
            get
            {
                // No detected change means nothing is left to apply.
                if (!IsChangeDetected)
                    return true;
                // && binds tighter than ||, giving three alternatives: each of key, length,
                // decimals and type has its New value equal to the database value or is unchanged;
                // or the column is absent from the database with DeleteField set; or it is absent
                // from the entity with AddField set. Example: FieldLength 10, DatabaseFieldLength
                // 20 and NewFieldLength 20, everything else unchanged, gives true; NewFieldLength
                // 10 gives false.
                if ((DatabaseIsKey == NewIsKey || !IsKeyChanged)
                    && (DatabaseFieldLength == NewFieldLength || !FieldLengthChanged)
                    && (DatabaseFieldDecimals == NewFieldDecimals || !FieldDecimalsChanged)
                    && (DatabasePropertyType == NewPropertyType || !PropertyTypeChanged)
                    ||
                    (!IsFieldInDatabase && DeleteField)
                    ||
                    (!IsFieldInEntity && AddField))
                {
                    return true;
                }
                return false;
            }
        }
        public bool IsFieldModified
        {
            get
            {
                // Any pending edit or add or delete choice counts here; differences from the
                // database do not enter.
                return DeleteField
                    || AddField
                    || IsKeyModified
                    || FieldLengthModified
                    || FieldDecimalsModified
                    || DatabaseFieldNameModified
                    || ColumnDescriptionModified
                    || EntityPropertyNameModified
                    || PropertyTypeModified;
            }
        }

        /// <summary>
        /// Used by the Database* setters, which feed only *Changed comparisons, so it signals the
        /// property, its Changed name, IsChangeDetected and AllDatabaseChangesApplied, but not
        /// IsFieldModified.
        /// </summary>
        private void _FireDatabasePropertyChanged(string propertyName, string changePropertyName)
        {
            am_FirePropertyChanged(propertyName);
            am_FirePropertyChanged(changePropertyName);
            am_FirePropertyChanged(IsChangeDetectedPropertyName);
            am_FirePropertyChanged(AllDatabaseChangesAppliedPropertyName);
        }
        /// <summary>
        /// Used by the New* setters and by ViewField, ColumnDescription and EntityPropertyName,
        /// which feed only *Modified comparisons; IsChangeDetected is skipped, and
        /// AllDatabaseChangesApplied is signalled because it reads New values.
        /// </summary>
        private void _FireNewPropertyChanged(string modifiedPropertyName)
        {
            am_FirePropertyChanged(modifiedPropertyName);
            am_FirePropertyChanged(IsFieldModifiedPropertyName);
            am_FirePropertyChanged(AllDatabaseChangesAppliedPropertyName);
        }
        /// <summary>
        /// Used by the current key, length, decimals and type, which appear in both comparisons, so
        /// both names and all three aggregates are signalled. The change name comes first, and
        /// callers pass matching pairs such as IsKeyChanged with IsKeyModified.
        /// </summary>
        private void _FireEntityPropertyChanged(string changePropertyName, string modifiedPropertyName)
        {
            am_FirePropertyChanged(modifiedPropertyName);
            am_FirePropertyChanged(changePropertyName);
            am_FirePropertyChanged(IsFieldModifiedPropertyName);
            am_FirePropertyChanged(IsChangeDetectedPropertyName);
            am_FirePropertyChanged(AllDatabaseChangesAppliedPropertyName);
        }

        /// <summary>
        /// The initializers set the defaults: detail, search entry and content window on, key
        /// sequence 1, other flags off, AdditionalDataMapParameters null and the virtual type
        /// Undefined.
        /// </summary>
        private bool _IsIncludedInCustomView = false;
        private bool _IsDetailField = true;
        private bool _IsAuditStampField = false;
        private bool _IsDeleteFlagField = false;
        private bool _IsAutoIncrementedInCode = false;
        private string _AdditionalDataMapParameters = null;
        private bool _IsTitleField = false;
        private bool _IsSearchColumnEntryEnabled = true;
        private bool _IsContentWindowField = true;
        private int _KeySequenceNumber = 1;
        private bool _UseKeyInDDRelationship = false;
        private bool _IsDDAlreadyAdded = false;
        private bool _addAsJoinField = false;
        private bool _isJoinedField = false;
        private AB_VirtualFieldTypes _virtualFieldType = AB_VirtualFieldTypes.Undefined;

        /// <summary>
        /// Starting not in the database but in the entity makes a new column that is neither joined
        /// nor virtual report IsChangeDetected as true until IsFieldInDatabase is set.
        /// </summary>
        private bool _isFieldInDatabase = false;
        private bool _isFieldInEntity = true;
        public AB_GenerationViewColumnEntity()
        {
            // Clears JoinRelationship explicitly; all other state comes from field initializers
            // and the base constructor.
            JoinRelationship = null;
        }
    }
}

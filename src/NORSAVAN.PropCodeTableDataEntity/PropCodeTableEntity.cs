/*
 * Holds one property code table record as a set of typed properties whose values live in the base
 * entity and are reached through static metadata keys, one key per property. The static
 * constructor builds those keys with their description texts and defaults, then fills the shared
 * entity info that every instance reports. Each instance starts with three empty child lists, and
 * a read-only view merges them into one list of base entities. The title and message text are
 * built from the record's mode and its PropertyCodeTable value unless a caller has stored its own
 * text.
 */
using System;
using System.Text;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.PropCodeValueDataEntity;
using NORSAVAN.ObjectDataEntity;
using NORSAVAN.PropTypeDataEntity;

namespace NORSAVAN.PropCodeTableDataEntity
{
    /// <summary>
    /// Only members marked DataMember take part in data contract serialization. The three child
    /// lists and the merged children view are therefore left out of the serialized form, while
    /// IsSelected and every stored column are included.
    /// </summary>
    [DataContract]
    public class PropCodeTableEntity : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// Creating the three lists here means a new record begins with empty, non-null children.
        /// The merged view below still checks for null, because each list has a public setter that
        /// can replace it.
        /// </summary>
        public PropCodeTableEntity()
            : base()
        {
            // Setup any child relationships here.

            this.PropCodeValueEntities = new ObservableCollection<PropCodeValueEntity>();
            this.PropTypeEntities = new ObservableCollection<PropTypeEntity>();
            this.ObjectEntities = new ObservableCollection<ObjectEntity>();
       }

        //
        // Setup property definitions, initialization and accessors here. 
        //
        #region Property Definitions

        private static AB_EntityInfo _EntityInfo;
        /// <summary>
        /// Each metadata field is the key that the matching property passes to am_GetPropertyValue
        /// and am_SetPropertyValue. The fields are static, so all instances share them, and they
        /// are assigned once in the static constructor, which runs before any instance is created
        /// or any static member is used.
        /// </summary>
        public static AB_PropertyMetadata<bool> IsSelectedProperty;
        public static AB_PropertyMetadata<int> PropertyCodeTableIDProperty;
        public static AB_PropertyMetadata<string> PropertyCodeTableProperty;
        public static AB_PropertyMetadata<string> DescriptionProperty;
        public static AB_PropertyMetadata<Int32?> ObjectIDProperty;
        public static AB_PropertyMetadata<Int32?> PropertyTypeIDProperty;
        public static AB_PropertyMetadata<string> CreateUserProperty;
        public static AB_PropertyMetadata<DateTime?> CreateDateProperty;
        public static AB_PropertyMetadata<TimeSpan?> CreateTimeProperty;
        public static AB_PropertyMetadata<string> CreateJobProperty;
        public static AB_PropertyMetadata<string> CreateJobNumberProperty;
        public static AB_PropertyMetadata<string> CreateSystemUserProperty;
        public static AB_PropertyMetadata<string> LastChangeUserProperty;
        public static AB_PropertyMetadata<DateTime?> LastChangeDateProperty;
        public static AB_PropertyMetadata<TimeSpan?> LastChangeTimeProperty;
        public static AB_PropertyMetadata<string> LastChangeJobProperty;
        public static AB_PropertyMetadata<string> LastChangeJobNumberProperty;
        public static AB_PropertyMetadata<string> LastChangeSystemUserProperty;
        public static AB_PropertyMetadata<string> DeleteFlagProperty;
        public static AB_PropertyMetadata<string> DeleteUserProperty;
        public static AB_PropertyMetadata<DateTime?> DeleteDateProperty;
        public static AB_PropertyMetadata<TimeSpan?> DeleteTimeProperty;
        public static AB_PropertyMetadata<string> DeleteJobProperty;
        public static AB_PropertyMetadata<string> DeleteJobNumberProperty;
        public static AB_PropertyMetadata<string> DeleteSystemUserProperty;
        public static AB_PropertyMetadata<string> ObjectNameProperty;
        public static AB_PropertyMetadata<string> ObjectDescriptionProperty;
        public static AB_PropertyMetadata<string> PropertyTypeProperty;
        public static AB_PropertyMetadata<string> PropertyDescriptionProperty;

        /// <summary>
        /// Holds the fixed name returned by ap_DaltavoBusinessObjectName. It is assigned in the
        /// static constructor, not at declaration.
        /// </summary>
        private static string _DaltavoBxName;

        /// <summary>
        /// The order here matters. Every metadata field and the object name are assigned first, and
        /// RG_DoStaticInit runs last to fill _EntityInfo. Each am_CreatePropertyMetaData call pairs
        /// a property name with a text from the shared description resource and a default value.
        /// </summary>
        static PropCodeTableEntity()
        {
            // IsSelected gets an empty description and defaults to false, so a fresh record reads
            // as unselected.
            IsSelectedProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool>("IsSelected", string.Empty, false);
            // The key defaults to 0, and the nullable ObjectID and PropertyTypeID below default to
            // null, so a new record carries no linked object or property type.
            PropertyCodeTableIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int>("PropertyCodeTableID", AcceleratorShared.Properties.DescriptionResource.PROPERTYCODETABLEID, 0);
            PropertyCodeTableProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("PropertyCodeTable", AcceleratorShared.Properties.DescriptionResource.PROPERTYCODETABLE, null);
            DescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Description", AcceleratorShared.Properties.DescriptionResource.DESCRIPTION, null);
            ObjectIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("ObjectID", AcceleratorShared.Properties.DescriptionResource.OBJECTID, null);
            PropertyTypeIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("PropertyTypeID", AcceleratorShared.Properties.DescriptionResource.PROPERTYTYPEID, null);
            CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateUser", AcceleratorShared.Properties.DescriptionResource.CREATEUSER, null);
            CreateDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<DateTime?>("CreateDate", AcceleratorShared.Properties.DescriptionResource.CREATEDATE, null);
            CreateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<TimeSpan?>("CreateTime", AcceleratorShared.Properties.DescriptionResource.CREATETIME, null);
            CreateJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJob", AcceleratorShared.Properties.DescriptionResource.CREATEJOB, null);
            CreateJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJobNumber", AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER, null);
            CreateSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateSystemUser", AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER, null);
            LastChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeUser", AcceleratorShared.Properties.DescriptionResource.LASTCHANGEUSER, null);
            LastChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<DateTime?>("LastChangeDate", AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDATE, null);
            LastChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<TimeSpan?>("LastChangeTime", AcceleratorShared.Properties.DescriptionResource.LASTCHANGETIME, null);
            LastChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeJob", AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOB, null);
            LastChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeJobNumber", AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOBNUMBER, null);
            LastChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeSystemUser", AcceleratorShared.Properties.DescriptionResource.LASTCHANGESYSTEMUSER, null);
            // DeleteFlag is the only text column with a non-null default, "A". Every other string,
            // date and time on this entity defaults to null.
            DeleteFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DeleteFlag", AcceleratorShared.Properties.DescriptionResource.DELETEFLAG, "A");
            DeleteUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DeleteUser", AcceleratorShared.Properties.DescriptionResource.DELETEUSER, null);
            DeleteDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<DateTime?>("DeleteDate", AcceleratorShared.Properties.DescriptionResource.DELETEDATE, null);
            DeleteTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<TimeSpan?>("DeleteTime", AcceleratorShared.Properties.DescriptionResource.DELETETIME, null);
            DeleteJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DeleteJob", AcceleratorShared.Properties.DescriptionResource.DELETEJOB, null);
            DeleteJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DeleteJobNumber", AcceleratorShared.Properties.DescriptionResource.DELETEJOBNUMBER, null);
            DeleteSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DeleteSystemUser", AcceleratorShared.Properties.DescriptionResource.DELETESYSTEMUSER, null);
            ObjectNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ObjectName", AcceleratorShared.Properties.DescriptionResource.OBJECTNAME, null);
            ObjectDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ObjectDescription", AcceleratorShared.Properties.DescriptionResource.OBJECTDESCRIPTION, null);
            PropertyTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("PropertyType", AcceleratorShared.Properties.DescriptionResource.PROPERTYTYPE, null);
            PropertyDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("PropertyDescription", AcceleratorShared.Properties.DescriptionResource.PROPERTYDESCRIPTION, null);
            _DaltavoBxName = "RFWPBBX1";

            // Called last so that _EntityInfo is filled only after all metadata fields above have
            // been assigned.
            RG_DoStaticInit();
        }

        /// <summary>
        /// Passes this entity type, its own message and description resources, and the shared
        /// accelerator ones to am_GetPropertyInfo. The result comes back through the out parameter
        /// into the static _EntityInfo field.
        /// </summary>
        private static void RG_DoStaticInit()
        {
            // RapidGen Header : Property information -- DO NOT WORRY ABOUT ANYTHING BETWEEN HERE
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(
            typeof(PropCodeTableEntity),
            typeof(Properties.MessageResource),
            typeof(AcceleratorShared.Properties.MessageResource),
            typeof(Properties.DescriptionResource),
            typeof(AcceleratorShared.Properties.DescriptionResource),
            out PropCodeTableEntity._EntityInfo);
                        // RapidGen End
        }

        /// <summary>
        /// Every instance returns the same object, which RG_DoStaticInit builds once during static
        /// initialization.
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo
        {
            get { return PropCodeTableEntity._EntityInfo; }
        }

        // Begin property declarations.
        [AB_VirtualMember]
        [DataMember]
        public bool IsSelected
        {
            // Like every column property here, IsSelected keeps nothing in a field of its own: the
            // value lives in the base entity under its metadata key, and the getter returns the
            // metadata default until a value is set. Unlike the child lists, it carries DataMember
            // as well as AB_VirtualMember, so it is serialized.
            get { return this.am_GetPropertyValue<bool>(PropCodeTableEntity.IsSelectedProperty); }
            set { this.am_SetPropertyValue<bool>(PropCodeTableEntity.IsSelectedProperty, value); }
        }

        /// <summary>
        /// The three child lists have no DataMember, so they are never serialized. Data contract
        /// deserialization does not run constructors, so on a deserialized record these lists are
        /// null rather than empty.
        /// </summary>
        [AB_VirtualMember]
        public ObservableCollection<PropCodeValueEntity> PropCodeValueEntities { get; set; }

        [AB_VirtualMember]
        public ObservableCollection<ObjectEntity> ObjectEntities { get; set; }

        [AB_VirtualMember]
        public ObservableCollection<PropTypeEntity> PropTypeEntities { get; set; }

        /// <summary>
        /// Builds a new flat list on every read, in a fixed order: property types first, then code
        /// values, then objects. With 2 property types, 3 code values and 1 object, the result
        /// holds 6 items, and the code values sit at positions 2 to 4. Adding to or removing from
        /// the returned list leaves the entity's own lists unchanged, but the items are the same
        /// instances, so editing an item edits the child.
        /// </summary>
        [AB_VirtualMember]
        public ObservableCollection<AB_BusinessObjectEntityBase> PropertyCodeTableChildren
        {
            get
            {
                ObservableCollection<AB_BusinessObjectEntityBase> _result = new ObservableCollection<AB_BusinessObjectEntityBase>();

                // A list is skipped when it is null, as after a setter assigns null or after
                // deserialization. The result may be empty but is never null.
                if (this.PropTypeEntities != null)
                    foreach (PropTypeEntity _PropTypeEntity in this.PropTypeEntities)
                        _result.Add(_PropTypeEntity);

                if (this.PropCodeValueEntities != null)
                    foreach (PropCodeValueEntity _PropCodeValueEntity in this.PropCodeValueEntities)
                        _result.Add(_PropCodeValueEntity);

                if (this.ObjectEntities != null)
                    foreach (ObjectEntity _ObjectEntity in this.ObjectEntities)
                        _result.Add(_ObjectEntity);

                return _result;
            }
        }

        /// <summary>
        /// PropertyCodeTableID is the record key. Being an int, it can never be null and reads 0
        /// until assigned.
        /// </summary>
        [AB_Key]
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        [AB_DefaultValueUse(AB_RecordMode.AB_RM_New)]
        public int PropertyCodeTableID
        {
            get { return this.am_GetPropertyValue<int>(PropCodeTableEntity.PropertyCodeTableIDProperty); }
            set { this.am_SetPropertyValue<int>(PropCodeTableEntity.PropertyCodeTableIDProperty, value); }
        }

        /// <summary>
        /// PropertyCodeTable is the text both ap_Title and ap_MessageField build on. Its length
        /// limit is int.MaxValue, so in practice it has no cap. The attribute names the message key
        /// PropertyCodeTableNamecannotbeBlank for this field.
        /// </summary>
        [AB_FieldInErrorForMessage("PropertyCodeTableNamecannotbeBlank")]
        [AB_Length(int.MaxValue, "BasicLengthError")]
        [DataMember]
        public string PropertyCodeTable
        {
            get { return this.am_GetPropertyValue<string>(PropCodeTableEntity.PropertyCodeTableProperty); }
            set { this.am_SetPropertyValue<string>(PropCodeTableEntity.PropertyCodeTableProperty, value); }
        }

        [AB_Length(int.MaxValue, "BasicLengthError")]
        [DataMember]
        public string Description
        {
            get { return this.am_GetPropertyValue<string>(PropCodeTableEntity.DescriptionProperty); }
            set { this.am_SetPropertyValue<string>(PropCodeTableEntity.DescriptionProperty, value); }
        }

        /// <summary>
        /// ObjectID and PropertyTypeID are nullable and default to null. Each names its own message
        /// key in AB_FieldInErrorForMessage and, like the record key, is limited to 8.
        /// </summary>
        [AB_FieldInErrorForMessage("FWPBOJIDfailsvalidationtestsimple")]
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public Int32? ObjectID
        {
            get { return this.am_GetPropertyValue<Int32?>(PropCodeTableEntity.ObjectIDProperty); }
            set { this.am_SetPropertyValue<Int32?>(PropCodeTableEntity.ObjectIDProperty, value); }
        }

        [AB_FieldInErrorForMessage("FWPBPTIDfailsvalidationtestsimple")]
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public Int32? PropertyTypeID
        {
            get { return this.am_GetPropertyValue<Int32?>(PropCodeTableEntity.PropertyTypeIDProperty); }
            set { this.am_SetPropertyValue<Int32?>(PropCodeTableEntity.PropertyTypeIDProperty, value); }
        }

        /// <summary>
        /// The three audit groups follow one pattern: user, date and time each carry a marker
        /// attribute for create, last change or delete, while the job, job number and system user
        /// columns carry none. Users, jobs and dates are limited to 10, job numbers to 6 and times
        /// to 8.
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        [AB_CreateUser]
        public string CreateUser
        {
            get { return this.am_GetPropertyValue<string>(PropCodeTableEntity.CreateUserProperty); }
            set { this.am_SetPropertyValue<string>(PropCodeTableEntity.CreateUserProperty, value); }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        [AB_CreateDate]
        public DateTime? CreateDate
        {
            get { return this.am_GetPropertyValue<DateTime?>(PropCodeTableEntity.CreateDateProperty); }
            set { this.am_SetPropertyValue<DateTime?>(PropCodeTableEntity.CreateDateProperty, value); }
        }

        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        [AB_CreateTime]
        public TimeSpan? CreateTime
        {
            get { return this.am_GetPropertyValue<TimeSpan?>(PropCodeTableEntity.CreateTimeProperty); }
            set { this.am_SetPropertyValue<TimeSpan?>(PropCodeTableEntity.CreateTimeProperty, value); }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string CreateJob
        {
            get { return this.am_GetPropertyValue<string>(PropCodeTableEntity.CreateJobProperty); }
            set { this.am_SetPropertyValue<string>(PropCodeTableEntity.CreateJobProperty, value); }
        }

        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public string CreateJobNumber
        {
            get { return this.am_GetPropertyValue<string>(PropCodeTableEntity.CreateJobNumberProperty); }
            set { this.am_SetPropertyValue<string>(PropCodeTableEntity.CreateJobNumberProperty, value); }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string CreateSystemUser
        {
            get { return this.am_GetPropertyValue<string>(PropCodeTableEntity.CreateSystemUserProperty); }
            set { this.am_SetPropertyValue<string>(PropCodeTableEntity.CreateSystemUserProperty, value); }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        [AB_LastChangeUser]
        public string LastChangeUser
        {
            get { return this.am_GetPropertyValue<string>(PropCodeTableEntity.LastChangeUserProperty); }
            set { this.am_SetPropertyValue<string>(PropCodeTableEntity.LastChangeUserProperty, value); }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        [AB_LastChangeDate]
        public DateTime? LastChangeDate
        {
            get { return this.am_GetPropertyValue<DateTime?>(PropCodeTableEntity.LastChangeDateProperty); }
            set { this.am_SetPropertyValue<DateTime?>(PropCodeTableEntity.LastChangeDateProperty, value); }
        }

        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        [AB_LastChangeTime]
        public TimeSpan? LastChangeTime
        {
            get { return this.am_GetPropertyValue<TimeSpan?>(PropCodeTableEntity.LastChangeTimeProperty); }
            set { this.am_SetPropertyValue<TimeSpan?>(PropCodeTableEntity.LastChangeTimeProperty, value); }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string LastChangeJob
        {
            get { return this.am_GetPropertyValue<string>(PropCodeTableEntity.LastChangeJobProperty); }
            set { this.am_SetPropertyValue<string>(PropCodeTableEntity.LastChangeJobProperty, value); }
        }

        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public string LastChangeJobNumber
        {
            get { return this.am_GetPropertyValue<string>(PropCodeTableEntity.LastChangeJobNumberProperty); }
            set { this.am_SetPropertyValue<string>(PropCodeTableEntity.LastChangeJobNumberProperty, value); }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string LastChangeSystemUser
        {
            get { return this.am_GetPropertyValue<string>(PropCodeTableEntity.LastChangeSystemUserProperty); }
            set { this.am_SetPropertyValue<string>(PropCodeTableEntity.LastChangeSystemUserProperty, value); }
        }

        /// <summary>
        /// DeleteFlag is limited to a single character. It starts as "A" from its metadata default
        /// and is the one column marked AB_DefaultValueUse(true).
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        [AB_DefaultValueUse(true)]
        public string DeleteFlag
        {
            get { return this.am_GetPropertyValue<string>(PropCodeTableEntity.DeleteFlagProperty); }
            set { this.am_SetPropertyValue<string>(PropCodeTableEntity.DeleteFlagProperty, value); }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        [AB_DeletedUser]
        public string DeleteUser
        {
            get { return this.am_GetPropertyValue<string>(PropCodeTableEntity.DeleteUserProperty); }
            set { this.am_SetPropertyValue<string>(PropCodeTableEntity.DeleteUserProperty, value); }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        [AB_DeletedDate]
        public DateTime? DeleteDate
        {
            get { return this.am_GetPropertyValue<DateTime?>(PropCodeTableEntity.DeleteDateProperty); }
            set { this.am_SetPropertyValue<DateTime?>(PropCodeTableEntity.DeleteDateProperty, value); }
        }

        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        [AB_DeletedTime]
        public TimeSpan? DeleteTime
        {
            get { return this.am_GetPropertyValue<TimeSpan?>(PropCodeTableEntity.DeleteTimeProperty); }
            set { this.am_SetPropertyValue<TimeSpan?>(PropCodeTableEntity.DeleteTimeProperty, value); }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string DeleteJob
        {
            get { return this.am_GetPropertyValue<string>(PropCodeTableEntity.DeleteJobProperty); }
            set { this.am_SetPropertyValue<string>(PropCodeTableEntity.DeleteJobProperty, value); }
        }

        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public string DeleteJobNumber
        {
            get { return this.am_GetPropertyValue<string>(PropCodeTableEntity.DeleteJobNumberProperty); }
            set { this.am_SetPropertyValue<string>(PropCodeTableEntity.DeleteJobNumberProperty, value); }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string DeleteSystemUser
        {
            get { return this.am_GetPropertyValue<string>(PropCodeTableEntity.DeleteSystemUserProperty); }
            set { this.am_SetPropertyValue<string>(PropCodeTableEntity.DeleteSystemUserProperty, value); }
        }

        /// <summary>
        /// These four texts describe the linked object and property type and have no practical
        /// length limit. Nothing on this entity ties them to ObjectID or PropertyTypeID, so they
        /// hold whatever was last set.
        /// </summary>
        [AB_Length(int.MaxValue, "BasicLengthError")]
        [DataMember]
        public string ObjectName
        {
            get { return this.am_GetPropertyValue<string>(PropCodeTableEntity.ObjectNameProperty); }
            set { this.am_SetPropertyValue<string>(PropCodeTableEntity.ObjectNameProperty, value); }
        }

        [AB_Length(int.MaxValue, "BasicLengthError")]
        [DataMember]
        public string ObjectDescription
        {
            get { return this.am_GetPropertyValue<string>(PropCodeTableEntity.ObjectDescriptionProperty); }
            set { this.am_SetPropertyValue<string>(PropCodeTableEntity.ObjectDescriptionProperty, value); }
        }

        [AB_Length(int.MaxValue, "BasicLengthError")]
        [DataMember]
        public string PropertyType
        {
            get { return this.am_GetPropertyValue<string>(PropCodeTableEntity.PropertyTypeProperty); }
            set { this.am_SetPropertyValue<string>(PropCodeTableEntity.PropertyTypeProperty, value); }
        }

        [AB_Length(int.MaxValue, "BasicLengthError")]
        [DataMember]
        public string PropertyDescription
        {
            get { return this.am_GetPropertyValue<string>(PropCodeTableEntity.PropertyDescriptionProperty); }
            set { this.am_SetPropertyValue<string>(PropCodeTableEntity.PropertyDescriptionProperty, value); }
        }
        // End property declaration.

        // Specify name used to retrieve the associated BX
        // Edit if needed by specialist teams (example: different entity stores data in different ways. )
        public static string ap_DaltavoBusinessObjectName
        {
            // Returns the literal assigned in the static constructor. There is no setter, so the
            // value is the same for every instance and every read.
            get { return PropCodeTableEntity._DaltavoBxName; }
        }

        /// <summary>
        /// When no title has been stored, builds one from a mode prefix and the PropertyCodeTable
        /// text. For example, in AB_TM_Open_Display mode with PropertyCodeTable set to COLORS, the
        /// result is the TitleDisplay resource text, a space, then COLORS.
        /// </summary>
        public override string ap_Title
        {
            get
            {
                // Is Title overridden by setter?
                if (String.IsNullOrEmpty(base.ap_Title))
                {
                    // No.
                    StringBuilder _title = new StringBuilder();

                    // All three new modes share the TitleNew prefix. Any mode not listed matches
                    // no case and adds no prefix, so the title is just the PropertyCodeTable text.
                    switch (base.ap_TitleMode)
                    {
                        case AB_TitleMode.AB_TM_New:
                        case AB_TitleMode.AB_TM_New_FromCopy:
                        case AB_TitleMode.AB_TM_New_PreviousSample:
                            _title.AppendFormat("{0} ", AcceleratorShared.Properties.MessageResource.TitleNew);
                            break;

                        case AB_TitleMode.AB_TM_Open_Display:
                            _title.AppendFormat("{0} ", AcceleratorShared.Properties.MessageResource.TitleDisplay);
                            break;

                        case AB_TitleMode.AB_TM_Open_Maintain:
                            _title.AppendFormat("{0} ", AcceleratorShared.Properties.MessageResource.TitleOpen);
                            break;

                        case AB_TitleMode.AB_TM_Subbrowser:
                            _title.AppendFormat("{0} ", AcceleratorShared.Properties.MessageResource.TitleSubbrowser);
                            break;
                    }
                    // StringBuilder adds nothing for a null string. With an unlisted mode and no
                    // code table name, the built title is therefore an empty string.
                    _title.Append(this.PropertyCodeTable);

                    // In a listed mode the prefix already ends in a space, so a record without a
                    // code table name yields the prefix followed by a trailing space.
                    return _title.ToString();
                }
                else
                    // Yes.
                    return base.ap_Title;
            }
            // The value is kept in the base property, which the getter checks first; only a null
            // or empty stored value lets the built title through.
            set { base.ap_Title = value; }
        }

        /// <summary>
        /// Falls back to the literal {ModuleName} token followed by the PropertyCodeTable text in
        /// double quotes, and the token is not replaced here. For PropertyCodeTable COLORS this
        /// yields {ModuleName} "COLORS". A null name gives {ModuleName} "" because concatenating
        /// null adds nothing.
        /// </summary>
        public override string ap_MessageField
        {
            get
            {
                if (String.IsNullOrEmpty(base.ap_MessageField))
                    return "{ModuleName} \"" + PropertyCodeTable + "\"";
                else
                    return base.ap_MessageField;
            }
            // Any non-empty value stored here is returned instead of the fallback text.
            set { base.ap_MessageField = value; }

        }

        /// <summary>
        /// The getter returns one fixed text for every instance, whatever the record's values.
        /// </summary>
        public override string ap_UniqueName
        {
            get { return "Property Code Table 2 - FWPB"; }
            set { base.ap_UniqueName = value; }
        }

        #endregion
    }
}

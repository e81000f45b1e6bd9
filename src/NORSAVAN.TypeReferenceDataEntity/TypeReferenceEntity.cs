/*
 * Defines a serializable entity for reference-type remark rows: a key, reference numbers,
 * one-character flags, creation and last-change audit fields, and remark text. Each property has
 * no backing field. It reads and writes its value through the base class helpers, keyed by a
 * static metadata object declared for it. A static constructor runs once, before first use. It
 * asks the base class to build the entity info from this entity's resources and the shared
 * resources, and ap_EntityInfo later returns that info. Attributes on each property mark the key,
 * maximum lengths and audit roles.
 */
using OBMERA.Core.NORSAVAN.Base;
using System.Runtime.Serialization;
using NORSAVAN.TypeReferenceDataEntity.Properties;
using NORSAVAN.AcceleratorShared.Properties;

// Generated code, do not modify
#pragma warning disable
namespace NORSAVAN.TypeReferenceDataEntity
{
/// <summary>
/// DataContract serialization is opt-in, so only properties marked DataMember are included. Every
/// public property below carries that mark. The static metadata fields and _EntityInfo are never
/// part of the contract.
/// </summary>
[DataContract]
public class TypeReferenceEntity: AB_BusinessObjectEntityBase
{
    /// <summary>
    /// Shared by all instances. It is filled through the out argument in RG_DoStaticInit and
    /// afterwards only read, by ap_EntityInfo.
    /// </summary>
    private static AB_EntityInfo _EntityInfo;
    /// <summary>
    /// Each metadata field pairs a name string, which matches the property it serves, with a
    /// description resource entry and a null third argument. C# runs static field initializers
    /// before the static constructor body, so every field here exists by the time RG_DoStaticInit
    /// runs.
    /// </summary>
    public static AB_PropertyMetadata<string> ReferenceTypeProperty = am_CreatePropertyMetaData<string>("ReferenceType", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REFERENCETYPE, null);
    public static AB_PropertyMetadata<string> ReferenceTypeExtensionProperty = am_CreatePropertyMetaData<string>("ReferenceTypeExtension", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REFERENCETYPEEXTENSION, null);
    /// <summary>
    /// Declared as nullable int, so a row may lack a ReferenceNumber and its getter then returns
    /// null. RemarkTypeID and SequenceNumber follow the same rule.
    /// </summary>
    public static AB_PropertyMetadata<int?> ReferenceNumberProperty = am_CreatePropertyMetaData<int?>("ReferenceNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REFERENCENUMBER, null);
    public static AB_PropertyMetadata<int?> RemarkTypeIDProperty = am_CreatePropertyMetaData<int?>("RemarkTypeID", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REMARKTYPEID, null);
    public static AB_PropertyMetadata<int?> SequenceNumberProperty = am_CreatePropertyMetaData<int?>("SequenceNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SEQUENCENUMBER, null);
    public static AB_PropertyMetadata<string> ReplaceFlagProperty = am_CreatePropertyMetaData<string>("ReplaceFlag", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REPLACEFLAG, null);
    public static AB_PropertyMetadata<string> SystemFlagProperty = am_CreatePropertyMetaData<string>("SystemFlag", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMFLAG, null);
    /// <summary>
    /// Creation and last-change dates and times are held as nullable ints, not DateTime values, so
    /// any conversion is up to the caller.
    /// </summary>
    public static AB_PropertyMetadata<int?> CreateDateProperty = am_CreatePropertyMetaData<int?>("CreateDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE, null);
    public static AB_PropertyMetadata<int?> CreateTimeProperty = am_CreatePropertyMetaData<int?>("CreateTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATETIME, null);
    public static AB_PropertyMetadata<string> CreateUserProperty = am_CreatePropertyMetaData<string>("CreateUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER, null);
    public static AB_PropertyMetadata<string> CreateSystemUserProperty = am_CreatePropertyMetaData<string>("CreateSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER, null);
    public static AB_PropertyMetadata<string> CreateJobProperty = am_CreatePropertyMetaData<string>("CreateJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOB, null);
    public static AB_PropertyMetadata<string> CreateJobNumberProperty = am_CreatePropertyMetaData<string>("CreateJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER, null);
    public static AB_PropertyMetadata<int?> LastChangeDateProperty = am_CreatePropertyMetaData<int?>("LastChangeDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDATE, null);
    public static AB_PropertyMetadata<int?> LastChangeTimeProperty = am_CreatePropertyMetaData<int?>("LastChangeTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGETIME, null);
    public static AB_PropertyMetadata<string> LastChangeUserProperty = am_CreatePropertyMetaData<string>("LastChangeUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEUSER, null);
    public static AB_PropertyMetadata<string> LastChangeSystemUserProperty = am_CreatePropertyMetaData<string>("LastChangeSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGESYSTEMUSER, null);
    public static AB_PropertyMetadata<string> LastChangeJobProperty = am_CreatePropertyMetaData<string>("LastChangeJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOB, null);
    public static AB_PropertyMetadata<string> LastChangeJobNumberProperty = am_CreatePropertyMetaData<string>("LastChangeJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOBNUMBER, null);
    /// <summary>
    /// RemarkType is a separate string property and does not alias RemarkTypeID above, which is an
    /// int?. Setting one leaves the other unchanged.
    /// </summary>
    public static AB_PropertyMetadata<string> RemarkTypeProperty = am_CreatePropertyMetaData<string>("RemarkType", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REMARKTYPE, null);
    public static AB_PropertyMetadata<string> RemarkDescriptionProperty = am_CreatePropertyMetaData<string>("RemarkDescription", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REMARKDESCRIPTION, null);
    /// <summary>
    /// Returns the business property information, i.e. display name and description for the entity business
    /// properties and custom business entity.
    /// </summary>
    public override AB_EntityInfo ap_EntityInfo { get { return _EntityInfo; } }
    /// <summary>
    /// The runtime calls this at most once per type, before any instance is created or any static
    /// member is used. That guarantees _EntityInfo is set before ap_EntityInfo can be read.
    /// </summary>
    static TypeReferenceEntity()
    {
        RG_DoStaticInit();
    }
    private static void RG_DoStaticInit()
    {
        // Resource types are passed in pairs: message resources, then description resources.
        // Within each pair this entity's own resource comes before the shared AcceleratorShared
        // one.
        AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(TypeReferenceEntity), 
            typeof(NORSAVAN.TypeReferenceDataEntity.Properties.MessageResource), typeof(NORSAVAN.AcceleratorShared.Properties.MessageResource), 
            typeof(NORSAVAN.TypeReferenceDataEntity.Properties.DescriptionResource), typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource),
                out _EntityInfo);
    }
    /// <summary>
    /// ReferenceType is the only property marked AB_Key. It is limited to 20 characters, the same
    /// limit as ReferenceTypeExtension.
    /// </summary>
    [AB_Key]
    [AB_Length(20, "BasicLengthError")]
    [DataMember]
    public string ReferenceType
    {
        // The value lives in the base class store under ReferenceTypeProperty. Renaming or
        // retyping a property therefore means changing its metadata field too, or get and set will
        // address a different entry.
        get { return am_GetPropertyValue(ReferenceTypeProperty); }
        set {am_SetPropertyValue(ReferenceTypeProperty, value); }
    }
    [AB_Length(20, "BasicLengthError")]
    [DataMember]
    public string ReferenceTypeExtension
    {
        get { return am_GetPropertyValue(ReferenceTypeExtensionProperty); }
        set {am_SetPropertyValue(ReferenceTypeExtensionProperty, value); }
    }
    [AB_Length(8, "BasicLengthError")]
    [DataMember]
    public int? ReferenceNumber
    {
        get { return am_GetPropertyValue(ReferenceNumberProperty); }
        set {am_SetPropertyValue(ReferenceNumberProperty, value); }
    }
    [AB_Length(8, "BasicLengthError")]
    [DataMember]
    public int? RemarkTypeID
    {
        get { return am_GetPropertyValue(RemarkTypeIDProperty); }
        set {am_SetPropertyValue(RemarkTypeIDProperty, value); }
    }
    [AB_Length(3, "BasicLengthError")]
    [DataMember]
    public int? SequenceNumber
    {
        get { return am_GetPropertyValue(SequenceNumberProperty); }
        set {am_SetPropertyValue(SequenceNumberProperty, value); }
    }
    /// <summary>
    /// ReplaceFlag and SystemFlag are both limited to a single character.
    /// </summary>
    [AB_Length(1, "BasicLengthError")]
    [DataMember]
    public string ReplaceFlag
    {
        get { return am_GetPropertyValue(ReplaceFlagProperty); }
        set {am_SetPropertyValue(ReplaceFlagProperty, value); }
    }
    [AB_Length(1, "BasicLengthError")]
    [DataMember]
    public string SystemFlag
    {
        get { return am_GetPropertyValue(SystemFlagProperty); }
        set {am_SetPropertyValue(SystemFlagProperty, value); }
    }
    /// <summary>
    /// CreateDate, CreateTime and CreateUser carry creation-audit attributes. CreateSystemUser,
    /// CreateJob and CreateJobNumber carry only length limits.
    /// </summary>
    [AB_CreateDate]
    [AB_Length(8, "BasicLengthError")]
    [DataMember]
    public int? CreateDate
    {
        get { return am_GetPropertyValue(CreateDateProperty); }
        set {am_SetPropertyValue(CreateDateProperty, value); }
    }
    [AB_CreateTime]
    [AB_Length(6, "BasicLengthError")]
    [DataMember]
    public int? CreateTime
    {
        get { return am_GetPropertyValue(CreateTimeProperty); }
        set {am_SetPropertyValue(CreateTimeProperty, value); }
    }
    [AB_CreateUser]
    [AB_Length(10, "BasicLengthError")]
    [DataMember]
    public string CreateUser
    {
        get { return am_GetPropertyValue(CreateUserProperty); }
        set {am_SetPropertyValue(CreateUserProperty, value); }
    }
    /// <summary>
    /// This is not tagged as an audit field, unlike CreateUser, although both share the
    /// 10-character limit.
    /// </summary>
    [AB_Length(10, "BasicLengthError")]
    [DataMember]
    public string CreateSystemUser
    {
        get { return am_GetPropertyValue(CreateSystemUserProperty); }
        set {am_SetPropertyValue(CreateSystemUserProperty, value); }
    }
    [AB_Length(10, "BasicLengthError")]
    [DataMember]
    public string CreateJob
    {
        get { return am_GetPropertyValue(CreateJobProperty); }
        set {am_SetPropertyValue(CreateJobProperty, value); }
    }
    [AB_Length(6, "BasicLengthError")]
    [DataMember]
    public string CreateJobNumber
    {
        get { return am_GetPropertyValue(CreateJobNumberProperty); }
        set {am_SetPropertyValue(CreateJobNumberProperty, value); }
    }
    /// <summary>
    /// These mirror the creation group. LastChangeDate, LastChangeTime and LastChangeUser carry
    /// last-change attributes, with the same 8, 6 and 10 limits as their creation counterparts.
    /// </summary>
    [AB_LastChangeDate]
    [AB_Length(8, "BasicLengthError")]
    [DataMember]
    public int? LastChangeDate
    {
        get { return am_GetPropertyValue(LastChangeDateProperty); }
        set {am_SetPropertyValue(LastChangeDateProperty, value); }
    }
    [AB_LastChangeTime]
    [AB_Length(6, "BasicLengthError")]
    [DataMember]
    public int? LastChangeTime
    {
        get { return am_GetPropertyValue(LastChangeTimeProperty); }
        set {am_SetPropertyValue(LastChangeTimeProperty, value); }
    }
    [AB_LastChangeUser]
    [AB_Length(10, "BasicLengthError")]
    [DataMember]
    public string LastChangeUser
    {
        get { return am_GetPropertyValue(LastChangeUserProperty); }
        set {am_SetPropertyValue(LastChangeUserProperty, value); }
    }
    /// <summary>
    /// LastChangeSystemUser, LastChangeJob and LastChangeJobNumber, like their creation
    /// counterparts, carry no audit attribute.
    /// </summary>
    [AB_Length(10, "BasicLengthError")]
    [DataMember]
    public string LastChangeSystemUser
    {
        get { return am_GetPropertyValue(LastChangeSystemUserProperty); }
        set {am_SetPropertyValue(LastChangeSystemUserProperty, value); }
    }
    [AB_Length(10, "BasicLengthError")]
    [DataMember]
    public string LastChangeJob
    {
        get { return am_GetPropertyValue(LastChangeJobProperty); }
        set {am_SetPropertyValue(LastChangeJobProperty, value); }
    }
    [AB_Length(6, "BasicLengthError")]
    [DataMember]
    public string LastChangeJobNumber
    {
        get { return am_GetPropertyValue(LastChangeJobNumberProperty); }
        set {am_SetPropertyValue(LastChangeJobNumberProperty, value); }
    }
    /// <summary>
    /// RemarkType and RemarkDescription allow 60 characters, the longest limit on this entity.
    /// </summary>
    [AB_Length(60, "BasicLengthError")]
    [DataMember]
    public string RemarkType
    {
        get { return am_GetPropertyValue(RemarkTypeProperty); }
        set {am_SetPropertyValue(RemarkTypeProperty, value); }
    }
    [AB_Length(60, "BasicLengthError")]
    [DataMember]
    public string RemarkDescription
    {
        get { return am_GetPropertyValue(RemarkDescriptionProperty); }
        set {am_SetPropertyValue(RemarkDescriptionProperty, value); }
    }
    /// <summary>
    /// A fixed name string shared by every instance. No code shown ever assigns it after
    /// initialization.
    /// </summary>
    private static string _OBMERA_DaltavoBxName = "RFWTRBX1";
    /// <summary>
    /// Returns the stored name unchanged. It is static, so callers can read it without creating an
    /// entity.
    /// </summary>
    public static string OBMERA_DaltavoBusinessObjectName { get {return _OBMERA_DaltavoBxName; } }
}
}

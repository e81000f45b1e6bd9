/*
 * Defines a data-contract entity whose values are not held in fields of its own but read and
 * written through the AB_BusinessObjectEntityBase base class. Each metadata-based property has a
 * public static AB_PropertyMetadata object, built by am_CreatePropertyMetaData from a name, a
 * description resource entry and a default value. Its getter and setter pass that object to
 * am_GetPropertyValue and am_SetPropertyValue. Attributes on each property mark key membership,
 * length limits, default-use rules, broadcast links and create, change and delete stamps. C# runs
 * the static field initialisers before the static constructor body, so every metadata object
 * exists when RG_DoStaticInit builds the entity information that ap_EntityInfo returns to every
 * instance.
 */
using System;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.AcceleratorShared.Properties;

namespace NORSAVAN.AssignmentRefDataEntity
{
    // ====( Entity Class Body )== !!ECB!! ===============================================================================

   [DataContract()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
  public class AssignmentRefEntity: AB_BusinessObjectEntityBase   // <<CUSTOMISABLE>>
  {

      // RG Generated Code (Do not modify before this line) !!ANCHOR!! =====================================================

    // =====( "public static" member declarations and initialisation. )== //

 	private static AB_EntityInfo _EntityInfo;

        // RG Generated Code (Do not modify after this line)   =====================================================

        // =====( "public static" member initialisations. )== //

    public override AB_EntityInfo ap_EntityInfo   // 
    {
      // Every instance returns the same static _EntityInfo object. The static constructor always
      // runs before the first instance exists, so the value has already been set by then. It is
      // assigned through an out argument, which C# requires am_GetPropertyInfo to set before it
      // returns normally.
      get
      {
        return _EntityInfo;
      }
    }

    /// <summary>
    /// Passes this entity type to am_GetPropertyInfo, together with two pairs of resource types,
    /// and gets the entity information back through the out parameter. Each pair has the entity's
    /// own resource type first and the shared AcceleratorShared type second: MessageResource for
    /// messages, then DescriptionResource for descriptions. In the shown code only the static
    /// constructor calls this method, so it runs once for the type.
    /// </summary>
    private static void RG_DoStaticInit()
    {
      AB_BusinessObjectEntityBase.am_GetPropertyInfo( typeof(AssignmentRefEntity),
                                                      typeof(NORSAVAN.AssignmentRefDataEntity.Properties.MessageResource),
                                                      typeof(NORSAVAN.AcceleratorShared.Properties.MessageResource),
                                                      typeof(NORSAVAN.AssignmentRefDataEntity.Properties.DescriptionResource),
                                                      typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource),
                                                      out _EntityInfo );
    }


    #region AB_Property Definitions

    // =====( Property declarations, AB_PropertyMetadata and Business Rule metadata, and constructor. )== !!ADB!! ============
    // ReferenceType property :
    public static AB_PropertyMetadata<String> ReferenceTypeProperty = am_CreatePropertyMetaData<String>("ReferenceType", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REFERENCETYPE, null);
  /// <summary>
  /// First of the four AB_Key properties, the others being ReferenceTypeExtension, ReferenceNumber
  /// and CommandBarNumber. The metadata default is null and AB_Length allows 20.
  /// AB_ReceivedBroadcastDataMember names a single incoming value, CommandBarReferenceType.
  /// </summary>
  [AB_Key]
    [AB_Length(20, "BasicLengthError")]
    [AB_ReceivedBroadcastDataMember("CommandBarReferenceType")]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public String ReferenceType
    {
      // The static metadata object is the lookup key, and no field in this class stores the value.
      // Every metadata-based property below follows the same getter and setter pattern.
      get { return am_GetPropertyValue<String>(ReferenceTypeProperty); }
      // Both accessors must pass the same metadata object. If they passed different objects, the
      // getter and setter would address different values.
      set { am_SetPropertyValue(ReferenceTypeProperty, value); }
    }
    // ReferenceTypeExtension property :
    public static AB_PropertyMetadata<String> ReferenceTypeExtensionProperty = am_CreatePropertyMetaData<String>("ReferenceTypeExtension", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REFERENCETYPEEXTENSION, "SYSTEM");
  /// <summary>
  /// Key property whose metadata default is the string SYSTEM, so it is the only key with a
  /// non-null default. AB_DefaultValueUse ties that default to AB_RecordMode.Create. Its length
  /// limit is 20, the same as ReferenceType.
  /// </summary>
  [AB_Key]
    [AB_Length(20, "BasicLengthError")]
    [AB_DefaultValueUse(AB_RecordMode.Create)]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public String ReferenceTypeExtension
    {
      get { return am_GetPropertyValue<String>(ReferenceTypeExtensionProperty); }
      set { am_SetPropertyValue(ReferenceTypeExtensionProperty, value); }
    }
    // ReferenceNumber property :
    public static AB_PropertyMetadata<Int32?> ReferenceNumberProperty = am_CreatePropertyMetaData<Int32?>("ReferenceNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REFERENCENUMBER, null);
  /// <summary>
  /// Nullable Int32 key with length 8 and no default. Unlike ReferenceType, it lists three incoming
  /// broadcast names: SystemNumber, ApplicationNumber and ModuleNumber.
  /// </summary>
  [AB_Key]
    [AB_Length( 8, "BasicLengthError" )]
    [AB_ReceivedBroadcastDataMember( "SystemNumber", "ApplicationNumber", "ModuleNumber" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public Int32? ReferenceNumber
    {
      get { return am_GetPropertyValue<Int32?>(ReferenceNumberProperty); }
      set { am_SetPropertyValue(ReferenceNumberProperty, value); }
    }
    // CommandBarNumber property :
    public static AB_PropertyMetadata<Int32?> CommandBarNumberProperty = am_CreatePropertyMetaData<Int32?>("CommandBarNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.COMMANDBARNUMBER, null);
  /// <summary>
  /// Last key property and the only property in the class marked AB_BroadcastMember. Through
  /// AB_FieldInErrorForMessage it names the same message key that ActiveFlag uses. It is a nullable
  /// Int32 limited to length 8 with no default.
  /// </summary>
  [AB_Key]
    [AB_FieldInErrorForMessage("Validationerrorsdetectedinoneormorefieldspleasecorrect")]
    [AB_Length( 8, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    [AB_BroadcastMember]
    public Int32? CommandBarNumber
    {
      get { return am_GetPropertyValue<Int32?>(CommandBarNumberProperty); }
      set { am_SetPropertyValue(CommandBarNumberProperty, value); }
    }
    // ReferenceName property :
    public static AB_PropertyMetadata<String> ReferenceNameProperty = am_CreatePropertyMetaData<String>("ReferenceName", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REFERENCENAME, null);
  /// <summary>
  /// Has only DataMember: no key, length or default-use attribute, and a null metadata default.
  /// ReferenceDescription below is declared the same way.
  /// </summary>
  [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public String ReferenceName
    {
      get { return am_GetPropertyValue<String>(ReferenceNameProperty); }
      set { am_SetPropertyValue(ReferenceNameProperty, value); }
    }
    // ReferenceDescription property :
    public static AB_PropertyMetadata<String> ReferenceDescriptionProperty = am_CreatePropertyMetaData<String>("ReferenceDescription", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REFERENCEDESCRIPTION, null);
  [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public String ReferenceDescription
    {
      get { return am_GetPropertyValue<String>(ReferenceDescriptionProperty); }
      set { am_SetPropertyValue(ReferenceDescriptionProperty, value); }
    }
    // SequenceNumber property :
    public static AB_PropertyMetadata<Int32?> SequenceNumberProperty = am_CreatePropertyMetaData<Int32?>("SequenceNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SEQUENCENUMBER, null);
  /// <summary>
  /// Nullable Int32 with length 3 and no default, the shortest numeric limit in the class.
  /// </summary>
  [AB_Length( 3, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public Int32? SequenceNumber
    {
      get { return am_GetPropertyValue<Int32?>(SequenceNumberProperty); }
      set { am_SetPropertyValue(SequenceNumberProperty, value); }
    }
    // CommandBarReplaceFlag property :
    public static AB_PropertyMetadata<Boolean?> CommandBarReplaceFlagProperty = am_CreatePropertyMetaData<Boolean?>("CommandBarReplaceFlag", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.COMMANDBARREPLACEFLAG, false);
  /// <summary>
  /// Boolean? whose metadata default is false, tied to Create mode like the other Create-mode
  /// defaults. The nullable type still lets it hold null, so readers cannot assume only true or
  /// false. It carries AB_Length(1) like the one-character string flags.
  /// </summary>
  [AB_Length( 1, "BasicLengthError" )]
    [AB_DefaultValueUse(AB_RecordMode.Create)]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public Boolean? CommandBarReplaceFlag
    {
      get { return am_GetPropertyValue<Boolean?>(CommandBarReplaceFlagProperty); }
      set { am_SetPropertyValue(CommandBarReplaceFlagProperty, value); }
    }
    // SystemFlag property :
    public static AB_PropertyMetadata<String> SystemFlagProperty = am_CreatePropertyMetaData<String>("SystemFlag", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMFLAG, null);
  /// <summary>
  /// One-character string with a null default and no default-use attribute, so nothing here gives
  /// it a value on create.
  /// </summary>
  [AB_Length( 1, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public String SystemFlag
    {
      get { return am_GetPropertyValue<String>(SystemFlagProperty); }
      set { am_SetPropertyValue(SystemFlagProperty, value); }
    }
    // ActiveFlag property :
    public static AB_PropertyMetadata<String> ActiveFlagProperty = am_CreatePropertyMetaData<String>("ActiveFlag", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVEFLAG, "A");
  /// <summary>
  /// Its metadata default is the string A. AB_DefaultValueUse is given true here rather than a
  /// record mode as on the Create-mode properties. It shares its AB_FieldInErrorForMessage key with
  /// CommandBarNumber.
  /// </summary>
  [AB_FieldInErrorForMessage("Validationerrorsdetectedinoneormorefieldspleasecorrect")]
    [AB_Length( 1, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    [AB_DefaultValueUse( true )]
    public String ActiveFlag
    {
      get { return am_GetPropertyValue<String>(ActiveFlagProperty); }
      set { am_SetPropertyValue(ActiveFlagProperty, value); }
    }
    // ActiveChangeDate property :
    public static AB_PropertyMetadata<Int32?> ActiveChangeDateProperty = am_CreatePropertyMetaData<Int32?>("ActiveChangeDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEDATE, null);
  /// <summary>
  /// The ActiveChange group stores date and time as nullable Int32 rather than DateTime, with
  /// length 8 for the date and 6 for the time. Only the date, time and user fields carry a marker,
  /// here AB_DeletedDate, AB_DeletedTime and AB_DeletedUser.
  /// </summary>
  [AB_Length( 8, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    [AB_DeletedDate]
    public Int32? ActiveChangeDate
    {
      get { return am_GetPropertyValue<Int32?>(ActiveChangeDateProperty); }
      set { am_SetPropertyValue(ActiveChangeDateProperty, value); }
    }
    // ActiveChangeTime property :
    public static AB_PropertyMetadata<Int32?> ActiveChangeTimeProperty = am_CreatePropertyMetaData<Int32?>("ActiveChangeTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGETIME, null);
  /// <summary>
  /// Marked AB_DeletedTime and limited to length 6, two fewer than its date partner.
  /// </summary>
  [AB_Length( 6, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    [AB_DeletedTime]
    public Int32? ActiveChangeTime
    {
      get { return am_GetPropertyValue<Int32?>(ActiveChangeTimeProperty); }
      set { am_SetPropertyValue(ActiveChangeTimeProperty, value); }
    }
    // ActiveChangeUser property :
    public static AB_PropertyMetadata<String> ActiveChangeUserProperty = am_CreatePropertyMetaData<String>("ActiveChangeUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEUSER, null);
  /// <summary>
  /// Ten-character user field marked AB_DeletedUser, completing the three delete-stamp markers.
  /// </summary>
  [AB_Length( 10, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    [AB_DeletedUser]
    public String ActiveChangeUser
    {
      get { return am_GetPropertyValue<String>(ActiveChangeUserProperty); }
      set { am_SetPropertyValue(ActiveChangeUserProperty, value); }
    }
    // ActiveChangeSystemUser property :
    public static AB_PropertyMetadata<String> ActiveChangeSystemUserProperty = am_CreatePropertyMetaData<String>("ActiveChangeSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGESYSTEMUSER, null);
  /// <summary>
  /// No stamp attribute, like ActiveChangeJob (length 10) and ActiveChangeJobNumber (length 6).
  /// Nothing shown here fills these three fields, so any value comes from callers.
  /// </summary>
  [AB_Length( 10, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public String ActiveChangeSystemUser
    {
      get { return am_GetPropertyValue<String>(ActiveChangeSystemUserProperty); }
      set { am_SetPropertyValue(ActiveChangeSystemUserProperty, value); }
    }
    // ActiveChangeJob property :
    public static AB_PropertyMetadata<String> ActiveChangeJobProperty = am_CreatePropertyMetaData<String>("ActiveChangeJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEJOB, null);
  [AB_Length( 10, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public String ActiveChangeJob
    {
      get { return am_GetPropertyValue<String>(ActiveChangeJobProperty); }
      set { am_SetPropertyValue(ActiveChangeJobProperty, value); }
    }
    // ActiveChangeJobNumber property :
    public static AB_PropertyMetadata<String> ActiveChangeJobNumberProperty = am_CreatePropertyMetaData<String>("ActiveChangeJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEJOBNUMBER, null);
  [AB_Length( 6, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public String ActiveChangeJobNumber
    {
      get { return am_GetPropertyValue<String>(ActiveChangeJobNumberProperty); }
      set { am_SetPropertyValue(ActiveChangeJobNumberProperty, value); }
    }
    // CreateDate property :
    public static AB_PropertyMetadata<Int32?> CreateDateProperty = am_CreatePropertyMetaData<Int32?>("CreateDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE, null);
  /// <summary>
  /// The Create group mirrors the ActiveChange group's types and lengths: date 8, time 6, user 10.
  /// It uses AB_CreateDate, AB_CreateTime and AB_CreateUser instead of the delete markers.
  /// </summary>
  [AB_Length( 8, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    [AB_CreateDate]
    public Int32? CreateDate
    {
      get { return am_GetPropertyValue<Int32?>(CreateDateProperty); }
      set { am_SetPropertyValue(CreateDateProperty, value); }
    }
    // CreateTime property :
    public static AB_PropertyMetadata<Int32?> CreateTimeProperty = am_CreatePropertyMetaData<Int32?>("CreateTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATETIME, null);
  [AB_Length( 6, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    [AB_CreateTime]
    public Int32? CreateTime
    {
      get { return am_GetPropertyValue<Int32?>(CreateTimeProperty); }
      set { am_SetPropertyValue(CreateTimeProperty, value); }
    }
    // CreateUser property :
    public static AB_PropertyMetadata<String> CreateUserProperty = am_CreatePropertyMetaData<String>("CreateUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER, null);
  [AB_Length( 10, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    [AB_CreateUser]
    public String CreateUser
    {
      get { return am_GetPropertyValue<String>(CreateUserProperty); }
      set { am_SetPropertyValue(CreateUserProperty, value); }
    }
    // CreateSystemUser property :
    public static AB_PropertyMetadata<String> CreateSystemUserProperty = am_CreatePropertyMetaData<String>("CreateSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER, null);
  /// <summary>
  /// Like the ActiveChange system user, job and job number, the Create system user, job and job
  /// number carry no stamp attribute. They have lengths 10, 10 and 6.
  /// </summary>
  [AB_Length( 10, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public String CreateSystemUser
    {
      get { return am_GetPropertyValue<String>(CreateSystemUserProperty); }
      set { am_SetPropertyValue(CreateSystemUserProperty, value); }
    }
    // CreateJob property :
    public static AB_PropertyMetadata<String> CreateJobProperty = am_CreatePropertyMetaData<String>("CreateJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOB, null);
  [AB_Length( 10, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public String CreateJob
    {
      get { return am_GetPropertyValue<String>(CreateJobProperty); }
      set { am_SetPropertyValue(CreateJobProperty, value); }
    }
    // CreateJobNumber property :
    public static AB_PropertyMetadata<String> CreateJobNumberProperty = am_CreatePropertyMetaData<String>("CreateJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER, null);
  [AB_Length( 6, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public String CreateJobNumber
    {
      get { return am_GetPropertyValue<String>(CreateJobNumberProperty); }
      set { am_SetPropertyValue(CreateJobNumberProperty, value); }
    }
    // LastChangeDate property :
    public static AB_PropertyMetadata<Int32?> LastChangeDateProperty = am_CreatePropertyMetaData<Int32?>("LastChangeDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDATE, null);
  /// <summary>
  /// Third stamp group, marked AB_LastChangeDate, AB_LastChangeTime and AB_LastChangeUser, with the
  /// same lengths as the other two groups. All three groups keep their date and time as separate
  /// integers, so they are compared as two values rather than one.
  /// </summary>
  [AB_Length( 8, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    [AB_LastChangeDate]
    public Int32? LastChangeDate
    {
      get { return am_GetPropertyValue<Int32?>(LastChangeDateProperty); }
      set { am_SetPropertyValue(LastChangeDateProperty, value); }
    }
    // LastChangeTime property :
    public static AB_PropertyMetadata<Int32?> LastChangeTimeProperty = am_CreatePropertyMetaData<Int32?>("LastChangeTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGETIME, null);
  [AB_Length( 6, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    [AB_LastChangeTime]
    public Int32? LastChangeTime
    {
      get { return am_GetPropertyValue<Int32?>(LastChangeTimeProperty); }
      set { am_SetPropertyValue(LastChangeTimeProperty, value); }
    }
    // LastChangeUser property :
    public static AB_PropertyMetadata<String> LastChangeUserProperty = am_CreatePropertyMetaData<String>("LastChangeUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEUSER, null);
  [AB_Length( 10, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    [AB_LastChangeUser]
    public String LastChangeUser
    {
      get { return am_GetPropertyValue<String>(LastChangeUserProperty); }
      set { am_SetPropertyValue(LastChangeUserProperty, value); }
    }
    // LastChangeSystemUser property :
    public static AB_PropertyMetadata<String> LastChangeSystemUserProperty = am_CreatePropertyMetaData<String>("LastChangeSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGESYSTEMUSER, null);
  /// <summary>
  /// No stamp attribute here either, nor on LastChangeJob (10) or LastChangeJobNumber (6).
  /// </summary>
  [AB_Length( 10, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public String LastChangeSystemUser
    {
      get { return am_GetPropertyValue<String>(LastChangeSystemUserProperty); }
      set { am_SetPropertyValue(LastChangeSystemUserProperty, value); }
    }
    // LastChangeJob property :
    public static AB_PropertyMetadata<String> LastChangeJobProperty = am_CreatePropertyMetaData<String>("LastChangeJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOB, null);
  [AB_Length( 10, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public String LastChangeJob
    {
      get { return am_GetPropertyValue<String>(LastChangeJobProperty); }
      set { am_SetPropertyValue(LastChangeJobProperty, value); }
    }
    // LastChangeJobNumber property :
    public static AB_PropertyMetadata<String> LastChangeJobNumberProperty = am_CreatePropertyMetaData<String>("LastChangeJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOBNUMBER, null);
  [AB_Length( 6, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public String LastChangeJobNumber
    {
      get { return am_GetPropertyValue<String>(LastChangeJobNumberProperty); }
      set { am_SetPropertyValue(LastChangeJobNumberProperty, value); }
    }
    // RunTriggerFlagYN property :
    public static AB_PropertyMetadata<String> RunTriggerFlagYNProperty = am_CreatePropertyMetaData<String>("RunTriggerFlagYN", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.RUNTRIGGERFLAGYN, null);
  /// <summary>
  /// One-character string with no default, so a new entity holds null until a caller sets it.
  /// </summary>
  [AB_Length( 1, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public String RunTriggerFlagYN
    {
      get { return am_GetPropertyValue<String>(RunTriggerFlagYNProperty); }
      set { am_SetPropertyValue(RunTriggerFlagYNProperty, value); }
    }
    // CommandBarType property :
    public static AB_PropertyMetadata<String> CommandBarTypeProperty = am_CreatePropertyMetaData<String>("CommandBarType", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.COMMANDBARTYPE, null);
  /// <summary>
  /// Limited to 20 like ReferenceType, but it is not a key and receives no broadcast.
  /// </summary>
  [AB_Length(20, "BasicLengthError")]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public String CommandBarType
    {
      get { return am_GetPropertyValue<String>(CommandBarTypeProperty); }
      set { am_SetPropertyValue(CommandBarTypeProperty, value); }
    }
    // CommandBarName property :
    public static AB_PropertyMetadata<String> CommandBarNameProperty = am_CreatePropertyMetaData<String>("CommandBarName", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.COMMANDBARNAME, null);
  /// <summary>
  /// Limited to 60 characters; CommandBarDescription below has the same limit.
  /// </summary>
  [AB_Length(60, "BasicLengthError")]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public String CommandBarName
    {
      get { return am_GetPropertyValue<String>(CommandBarNameProperty); }
      set { am_SetPropertyValue(CommandBarNameProperty, value); }
    }
    // CommandBarDescription property :
    public static AB_PropertyMetadata<String> CommandBarDescriptionProperty = am_CreatePropertyMetaData<String>("CommandBarDescription", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.COMMANDBARDESCRIPTION, null);
  [AB_Length(60, "BasicLengthError")]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public String CommandBarDescription
    {
      get { return am_GetPropertyValue<String>(CommandBarDescriptionProperty); }
      set { am_SetPropertyValue(CommandBarDescriptionProperty, value); }
    }
    // EnableForDaltavoWindows property :
    public static AB_PropertyMetadata<Boolean?> EnableForDaltavoWindowsProperty = am_CreatePropertyMetaData<Boolean?>("EnableForDaltavoWindows", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ENABLEFORLANSAWINDOWS, true);
    /// <summary>
    /// The four Enable properties are Boolean? with a metadata default of true, tied to Create mode
    /// and limited to length 1. A new entity therefore has all four enabled unless a caller changes
    /// them.
    /// </summary>
    [AB_Length(1, "BasicLengthError")]
    [AB_DefaultValueUse(AB_RecordMode.Create)]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public Boolean? EnableForDaltavoWindows
    {
      get { return am_GetPropertyValue<Boolean?>(EnableForDaltavoWindowsProperty); }
      set { am_SetPropertyValue(EnableForDaltavoWindowsProperty, value); }
    }
    // EnableForDaltavoWeb property :
    public static AB_PropertyMetadata<Boolean?> EnableForDaltavoWebProperty = am_CreatePropertyMetaData<Boolean?>("EnableForDaltavoWeb", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ENABLEFORLANSAWEB, true);
    /// <summary>
    /// Same metadata default and attributes as EnableForDaltavoWindows, only listed in a different
    /// order.
    /// </summary>
    [AB_DefaultValueUse(AB_RecordMode.Create)]
    [AB_Length(1, "BasicLengthError")]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public Boolean? EnableForDaltavoWeb
    {
      get { return am_GetPropertyValue<Boolean?>(EnableForDaltavoWebProperty); }
      set { am_SetPropertyValue(EnableForDaltavoWebProperty, value); }
    }
    // EnableForWPF property :
    public static AB_PropertyMetadata<Boolean?> EnableForWPFProperty = am_CreatePropertyMetaData<Boolean?>("EnableForWPF", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ENABLEFORWPF, true);
    [AB_Length(1, "BasicLengthError")]
    [AB_DefaultValueUse(AB_RecordMode.Create)]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public Boolean? EnableForWPF
    {
      get { return am_GetPropertyValue<Boolean?>(EnableForWPFProperty); }
      set { am_SetPropertyValue(EnableForWPFProperty, value); }
    }
    // EnableForSilverlight property :
    public static AB_PropertyMetadata<Boolean?> EnableForSilverlightProperty = am_CreatePropertyMetaData<Boolean?>("EnableForSilverlight", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ENABLEFORWEBREF, true);
    /// <summary>
    /// Its description comes from the ENABLEFORWEBREF resource entry, not an entry named after the
    /// property. Searching resources by the property name will not find it.
    /// </summary>
    [AB_Length(1, "BasicLengthError")]
    [AB_DefaultValueUse(AB_RecordMode.Create)]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public Boolean? EnableForSilverlight
    {
      get { return am_GetPropertyValue<Boolean?>(EnableForSilverlightProperty); }
      set { am_SetPropertyValue(EnableForSilverlightProperty, value); }
    }
    
    // Daltavo Business Object PartNumbers may not correspond with the named resource hence we use this
    private static string _DaltavoBxName = "RFWBRBX1";

    /// <summary>
    /// Read-only static accessor for _DaltavoBxName. The value is the same for every instance and
    /// sits outside the metadata system, so am_GetPropertyInfo receives no metadata object for it.
    /// </summary>
    public static string ap_DaltavoBusinessObjectName { get { return _DaltavoBxName; } }

    // CommandBarLocation local property
    private String _CommandBarLocation;     // MEx: !!TSPNTL!!

    /// <summary>
    /// The only instance property backed by a private field instead of AB_PropertyMetadata. Its get
    /// and set bypass am_GetPropertyValue and am_SetPropertyValue, and it has no length limit or
    /// default. DataMember still includes it in data-contract serialisation.
    /// </summary>
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public String CommandBarLocation
    {
        get { return _CommandBarLocation; }
        set { _CommandBarLocation = value; }
    }
    // MExtCulture property :
    public static AB_PropertyMetadata<String> MExtCultureProperty = am_CreatePropertyMetaData<String>("MExtCulture", "Culture", null);
  /// <summary>
  /// Its description is the literal text Culture rather than a DescriptionResource entry, so
  /// changing resources does not affect it. Length 128.
  /// </summary>
  [AB_Length( 128, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public String MExtCulture
    {
      get { return am_GetPropertyValue<String>(MExtCultureProperty); }
      set { am_SetPropertyValue(MExtCultureProperty, value); }
    }
    // MExtName property :
    public static AB_PropertyMetadata<String> MExtNameProperty = am_CreatePropertyMetaData<String>("MExtName", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.NAME, null);
  /// <summary>
  /// Its description comes from the shared NAME entry, not a property-specific one. Length 128, the
  /// same as MExtCulture.
  /// </summary>
  [AB_Length( 128, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public String MExtName
    {
      get { return am_GetPropertyValue<String>(MExtNameProperty); }
      set { am_SetPropertyValue(MExtNameProperty, value); }
    }
    // MExtDescription property :
    public static AB_PropertyMetadata<String> MExtDescriptionProperty = am_CreatePropertyMetaData<String>("MExtDescription", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DESCRIPTION, null);
  /// <summary>
  /// Length 1024, the largest limit in the class. Its description comes from the shared DESCRIPTION
  /// entry.
  /// </summary>
  [AB_Length( 1024, "BasicLengthError" )]
    [DataMember()]  // AppBuilder property set includes: [_DataContract_Attribute_, True], , , 
    public String MExtDescription
    {
      get { return am_GetPropertyValue<String>(MExtDescriptionProperty); }
      set { am_SetPropertyValue(MExtDescriptionProperty, value); }
    }

    #endregion

    /// <summary>
    /// C# runs this once, before the first instance is created or any static member is used. It
    /// runs after all static field initialisers above, in their textual order, so every metadata
    /// object exists before RG_DoStaticInit. If am_GetPropertyInfo throws, the type fails to
    /// initialise, and each later use of it raises TypeInitializationException.
    /// </summary>
    static AssignmentRefEntity()
    {
      RG_DoStaticInit();
    }

    // ==== AB_BusinessObjectEntityBase constructors ======

    public AssignmentRefEntity()
    {
    }

   }  // AssignmentRefEntity : AB_BusinessObjectEntityBase   // <<CUSTOMISABLE>>

    // ===================================================================================================================

} // NORSAVAN.AssignmentRefDataEntity

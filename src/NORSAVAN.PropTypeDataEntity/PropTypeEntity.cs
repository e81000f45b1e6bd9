/*
 * Describes one property-type record as a data-contract entity. Each column's value is read and
 * written through the base class's am_GetPropertyValue and am_SetPropertyValue, using a static
 * AB_PropertyMetadata object per column. The static constructor builds those metadata objects
 * once, each with a column name, a caption from the shared description resource and a default. It
 * then calls RG_DoStaticInit to build the AB_EntityInfo that every instance reports. Attributes on
 * the instance properties carry the key, length, audit and message rules. Window title and message
 * text are assembled from PropertyType when the base class holds none.
 */
namespace NORSAVAN.PropTypeDataEntity
{
 using System;
 using OBMERA.Core.NORSAVAN.Base;
 using System.Runtime.Serialization;
 using System.Text;

 using SharedResources = NORSAVAN.AcceleratorShared.Properties;
 using PropTypeResources = NORSAVAN.PropTypeDataEntity.Properties;

 /// <summary>
 /// Only members marked DataMember join the serialized contract, so the computed Image, Name and ID
 /// stay out of it while IsSelected and every stored column travel with the data.
 /// </summary>
 [DataContract]
 public class PropTypeEntity : AB_BusinessObjectEntityBase
 {
  /// <summary>
  /// Shared by all instances; it is assigned only through the out parameter in RG_DoStaticInit and
  /// stays null until the static constructor reaches that call.
  /// </summary>
  private static AB_EntityInfo _EntityInfo;

  /// <summary>
  /// Returns the single static entity info, so every record of this type reports the same metadata
  /// object.
  /// </summary>
  public override AB_EntityInfo ap_EntityInfo
  {
   get
   {
    return _EntityInfo;
   }
  }

  /// <summary>
  /// Each metadata field is assigned exactly once in the static constructor and serves as the key
  /// that the matching property hands to the base get and set calls; a field left unassigned would
  /// reach those calls as null.
  /// </summary>
  public static AB_PropertyMetadata<bool> IsSelectedProperty;

  public static AB_PropertyMetadata<int> PropertyTypeIDProperty;

  public static AB_PropertyMetadata<string> PropertyTypeProperty;

  public static AB_PropertyMetadata<string> DescriptionProperty;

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

  /// <summary>
  /// Set to a fixed string in the static constructor and read only through
  /// ap_DaltavoBusinessObjectName.
  /// </summary>
  private static string _DaltavoBxName;

  /// <summary>
  /// Passes this entity type and this project's message and description resource types to
  /// am_GetPropertyInfo, each paired with its NORSAVAN.AcceleratorShared counterpart, and receives the
  /// built entity info in _EntityInfo.
  /// </summary>
  private static void RG_DoStaticInit()
  {
   AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(PropTypeEntity), typeof(PropTypeResources.MessageResource),

   // get message text from accelerator shared
   typeof(SharedResources.MessageResource), typeof(PropTypeResources.DescriptionResource),

   // get description text from accelerator shared
   typeof(SharedResources.DescriptionResource), out _EntityInfo);
  }

  /// <summary>
  /// Runs once, before the first instance is created or any static member is read. Every caption
  /// comes from SharedResources.DescriptionResource except IsSelected's, which is empty; the key defaults
  /// to 0, IsSelected to false, DeleteFlag to "A" and every other column to null.
  /// </summary>
  static PropTypeEntity()
  {
   IsSelectedProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool>
   ("IsSelected", string.Empty, false);

   PropertyTypeIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int>
   ("PropertyTypeID", SharedResources.DescriptionResource.PROPERTYTYPEID, 0);

   PropertyTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>
   ("PropertyType", SharedResources.DescriptionResource.PROPERTYTYPE, null);

   DescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>
   ("Description", SharedResources.DescriptionResource.DESCRIPTION, null);

   CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>
   ("CreateUser", SharedResources.DescriptionResource.CREATEUSER, null);

   CreateDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<DateTime>>
   ("CreateDate", SharedResources.DescriptionResource.CREATEDATE, null);

   CreateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<TimeSpan?>
   ("CreateTime", SharedResources.DescriptionResource.CREATETIME, null);

   CreateJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>
   ("CreateJob", SharedResources.DescriptionResource.CREATEJOB, null);

   CreateJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>
   ("CreateJobNumber", SharedResources.DescriptionResource.CREATEJOBNUMBER, null);

   CreateSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>
   ("CreateSystemUser", SharedResources.DescriptionResource.CREATESYSTEMUSER, null);

   LastChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>
   ("LastChangeUser", SharedResources.DescriptionResource.LASTCHANGEUSER, null);

   LastChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<DateTime>>
   ("LastChangeDate", SharedResources.DescriptionResource.LASTCHANGEDATE, null);

   LastChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<TimeSpan?>
   ("LastChangeTime", SharedResources.DescriptionResource.LASTCHANGETIME, null);

   LastChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>
   ("LastChangeJob", SharedResources.DescriptionResource.LASTCHANGEJOB, null);

   LastChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>
   ("LastChangeJobNumber", SharedResources.DescriptionResource.LASTCHANGEJOBNUMBER, null);

   LastChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>
   ("LastChangeSystemUser", SharedResources.DescriptionResource.LASTCHANGESYSTEMUSER, null);

   DeleteFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>
   ("DeleteFlag", SharedResources.DescriptionResource.DELETEFLAG, "A");

   DeleteUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>
   ("DeleteUser", SharedResources.DescriptionResource.DELETEUSER, null);

   DeleteDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<DateTime>>
   ("DeleteDate", SharedResources.DescriptionResource.DELETEDATE, null);

   DeleteTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<TimeSpan?>
   ("DeleteTime", SharedResources.DescriptionResource.DELETETIME, null);

   DeleteJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>
   ("DeleteJob", SharedResources.DescriptionResource.DELETEJOB, null);

   DeleteJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>
   ("DeleteJobNumber", SharedResources.DescriptionResource.DELETEJOBNUMBER, null);

   DeleteSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>
   ("DeleteSystemUser", SharedResources.DescriptionResource.DELETESYSTEMUSER, null);

   _DaltavoBxName = "RFWPTBX1";

   // Called last, so every metadata field and the business object name are already assigned when
   // the entity info is built.
   RG_DoStaticInit();
  }

  // supports constructors

  public PropTypeEntity()
  {
  }

  /// <summary>
  /// Image, Name and ID are computed on each read and carry no DataMember, so they are never
  /// serialized; Image is the same relative path whatever the record holds.
  /// </summary>
  [AB_VirtualMember]
  public string Image
  {
   get
   {
    return (@"Images/PropertyType.png");
   }
  }

  /// <summary>
  /// Mirrors PropertyType, so it is null whenever PropertyType is unset.
  /// </summary>
  [AB_VirtualMember]
  public string Name
  {
   get
   {
    return (PropertyType);
   }
  }

  /// <summary>
  /// Mirrors the key; a record whose key was never set reads 0, the default given to
  /// PropertyTypeIDProperty.
  /// </summary>
  [AB_VirtualMember]
  public int ID
  {
   get
   {
    return (PropertyTypeID);
   }
  }

  /// <summary>
  /// Static, so it can be read without an instance; reading it runs the static constructor first if
  /// that has not happened yet.
  /// </summary>
  public static string ap_DaltavoBusinessObjectName
  {
   get
   {
    return (_DaltavoBxName);
   }
  }

  /// <summary>
  /// Carries the same marker as the computed members, yet it is backed by stored metadata and
  /// serialized, so a selection made on one side of the contract arrives on the other.
  /// </summary>
  [AB_VirtualMember]
  [DataMember]
  public bool IsSelected
  {
   get
   {
    return this.am_GetPropertyValue<bool>(IsSelectedProperty);
   }

   set
   {
    this.am_SetPropertyValue<bool>(IsSelectedProperty, value);
   }
  }

  /// <summary>
  /// The message name here matches the MessageResource key
  /// CANNOTDELETEPROPERTYTYPEISREFERENCEDBYPROPERTYCODETABLE apart from letter case. This is the
  /// record key, limited to length 8, and its default value is tied to insert mode.
  /// </summary>
  [AB_FieldInErrorForMessage("CannotdeletePropertyTypeisreferencedbyPropertyCodeTable")]
  [AB_Key]
  [AB_Length(8, "BasicLengthError")]
  [DataMember]
  [AB_DefaultValueUse(AB_RecordMode.Insert)]
  public int PropertyTypeID
  {
   get
   {
    return this.am_GetPropertyValue<int>(PropertyTypeIDProperty);
   }

   set
   {
    this.am_SetPropertyValue<int>(PropertyTypeIDProperty, value);
   }
  }

  /// <summary>
  /// Its message name likewise matches PROPERTYTYPECANNOTBEBLANK apart from case. The limit
  /// 2147483647 is int.MaxValue, and no .NET string can be longer, so the length rule never rejects
  /// a value.
  /// </summary>
  [AB_FieldInErrorForMessage("PropertyTypecannotbeBlank")]
  [AB_Length(2147483647, "BasicLengthError")]
  [DataMember]
  public string PropertyType
  {
   get
   {
    return this.am_GetPropertyValue<string>(PropertyTypeProperty);
   }

   set
   {
    this.am_SetPropertyValue<string>(PropertyTypeProperty, value);
   }
  }

  /// <summary>
  /// Has the same unbounded length rule as PropertyType but no message attribute.
  /// </summary>
  [AB_Length(2147483647, "BasicLengthError")]
  [DataMember]
  public string Description
  {
   get
   {
    return this.am_GetPropertyValue<string>(DescriptionProperty);
   }

   set
   {
    this.am_SetPropertyValue<string>(DescriptionProperty, value);
   }
  }

  /// <summary>
  /// Within each audit group, the user, date and time members carry a marker attribute naming their
  /// role, while Job, JobNumber and SystemUser carry only a length rule.
  /// </summary>
  [AB_Length(10, "BasicLengthError")]
  [DataMember]
  [AB_CreateUser]
  public string CreateUser
  {
   get
   {
    return this.am_GetPropertyValue<string>(CreateUserProperty);
   }

   set
   {
    this.am_SetPropertyValue<string>(CreateUserProperty, value);
   }
  }

  /// <summary>
  /// The length 10 is declared on a DateTime? value; the setter stores the value itself, and this
  /// class never converts it to text.
  /// </summary>
  [AB_Length(10, "BasicLengthError")]
  [DataMember]
  [AB_CreateDate]
  public DateTime? CreateDate
  {
   get
   {
    return this.am_GetPropertyValue<DateTime?>(CreateDateProperty);
   }

   set
   {
    this.am_SetPropertyValue<DateTime?>(CreateDateProperty, value);
   }
  }

  [AB_Length(8, "BasicLengthError")]
  [DataMember]
  [AB_CreateTime]
  public TimeSpan? CreateTime
  {
   get
   {
    return this.am_GetPropertyValue<TimeSpan?>(CreateTimeProperty);
   }

   set
   {
    this.am_SetPropertyValue<TimeSpan?>(CreateTimeProperty, value);
   }
  }

  [AB_Length(10, "BasicLengthError")]
  [DataMember]
  public string CreateJob
  {
   get
   {
    return this.am_GetPropertyValue<string>(CreateJobProperty);
   }

   set
   {
    this.am_SetPropertyValue<string>(CreateJobProperty, value);
   }
  }

  /// <summary>
  /// Job-number columns are limited to 6 characters, shorter than the 10 allowed for the user and
  /// job columns.
  /// </summary>
  [AB_Length(6, "BasicLengthError")]
  [DataMember]
  public string CreateJobNumber
  {
   get
   {
    return this.am_GetPropertyValue<string>(CreateJobNumberProperty);
   }

   set
   {
    this.am_SetPropertyValue<string>(CreateJobNumberProperty, value);
   }
  }

  [AB_Length(10, "BasicLengthError")]
  [DataMember]
  public string CreateSystemUser
  {
   get
   {
    return this.am_GetPropertyValue<string>(CreateSystemUserProperty);
   }

   set
   {
    this.am_SetPropertyValue<string>(CreateSystemUserProperty, value);
   }
  }

  /// <summary>
  /// The last-change group repeats the create group's layout and lengths, with LastChange markers
  /// on its user, date and time members.
  /// </summary>
  [AB_Length(10, "BasicLengthError")]
  [DataMember]
  [AB_LastChangeUser]
  public string LastChangeUser
  {
   get
   {
    return this.am_GetPropertyValue<string>(LastChangeUserProperty);
   }

   set
   {
    this.am_SetPropertyValue<string>(LastChangeUserProperty, value);
   }
  }

  [AB_Length(10, "BasicLengthError")]
  [DataMember]
  [AB_LastChangeDate]
  public DateTime? LastChangeDate
  {
   get
   {
    return this.am_GetPropertyValue<DateTime?>(LastChangeDateProperty);
   }

   set
   {
    this.am_SetPropertyValue<DateTime?>(LastChangeDateProperty, value);
   }
  }

  [AB_Length(8, "BasicLengthError")]
  [DataMember]
  [AB_LastChangeTime]
  public TimeSpan? LastChangeTime
  {
   get
   {
    return this.am_GetPropertyValue<TimeSpan?>(LastChangeTimeProperty);
   }

   set
   {
    this.am_SetPropertyValue<TimeSpan?>(LastChangeTimeProperty, value);
   }
  }

  [AB_Length(10, "BasicLengthError")]
  [DataMember]
  public string LastChangeJob
  {
   get
   {
    return this.am_GetPropertyValue<string>(LastChangeJobProperty);
   }

   set
   {
    this.am_SetPropertyValue<string>(LastChangeJobProperty, value);
   }
  }

  [AB_Length(6, "BasicLengthError")]
  [DataMember]
  public string LastChangeJobNumber
  {
   get
   {
    return this.am_GetPropertyValue<string>(LastChangeJobNumberProperty);
   }

   set
   {
    this.am_SetPropertyValue<string>(LastChangeJobNumberProperty, value);
   }
  }

  [AB_Length(10, "BasicLengthError")]
  [DataMember]
  public string LastChangeSystemUser
  {
   get
   {
    return this.am_GetPropertyValue<string>(LastChangeSystemUserProperty);
   }

   set
   {
    this.am_SetPropertyValue<string>(LastChangeSystemUserProperty, value);
   }
  }

  /// <summary>
  /// A one-character flag whose default "A" comes from the static constructor; its default use is
  /// given as true rather than tied to insert mode like the key's.
  /// </summary>
  [AB_Length(1, "BasicLengthError")]
  [DataMember]
  [AB_DefaultValueUse(true)]
  public string DeleteFlag
  {
   get
   {
    return this.am_GetPropertyValue<string>(DeleteFlagProperty);
   }

   set
   {
    this.am_SetPropertyValue<string>(DeleteFlagProperty, value);
   }
  }

  /// <summary>
  /// The delete group is marked with AB_DeletedUser, AB_DeletedDate and AB_DeletedTime, named
  /// differently from the other groups' markers.
  /// </summary>
  [AB_Length(10, "BasicLengthError")]
  [DataMember]
  [AB_DeletedUser]
  public string DeleteUser
  {
   get
   {
    return this.am_GetPropertyValue<string>(DeleteUserProperty);
   }

   set
   {
    this.am_SetPropertyValue<string>(DeleteUserProperty, value);
   }
  }

  [AB_Length(10, "BasicLengthError")]
  [DataMember]
  [AB_DeletedDate]
  public DateTime? DeleteDate
  {
   get
   {
    return this.am_GetPropertyValue<DateTime?>(DeleteDateProperty);
   }

   set
   {
    this.am_SetPropertyValue<DateTime?>(DeleteDateProperty, value);
   }
  }

  [AB_Length(8, "BasicLengthError")]
  [DataMember]
  [AB_DeletedTime]
  public TimeSpan? DeleteTime
  {
   get
   {
    return this.am_GetPropertyValue<TimeSpan?>(DeleteTimeProperty);
   }

   set
   {
    this.am_SetPropertyValue<TimeSpan?>(DeleteTimeProperty, value);
   }
  }

  [AB_Length(10, "BasicLengthError")]
  [DataMember]
  public string DeleteJob
  {
   get
   {
    return this.am_GetPropertyValue<string>(DeleteJobProperty);
   }

   set
   {
    this.am_SetPropertyValue<string>(DeleteJobProperty, value);
   }
  }

  [AB_Length(6, "BasicLengthError")]
  [DataMember]
  public string DeleteJobNumber
  {
   get
   {
    return this.am_GetPropertyValue<string>(DeleteJobNumberProperty);
   }

   set
   {
    this.am_SetPropertyValue<string>(DeleteJobNumberProperty, value);
   }
  }

  [AB_Length(10, "BasicLengthError")]
  [DataMember]
  public string DeleteSystemUser
  {
   get
   {
    return this.am_GetPropertyValue<string>(DeleteSystemUserProperty);
   }

   set
   {
    this.am_SetPropertyValue<string>(DeleteSystemUserProperty, value);
   }
  }

  /// <summary>
  /// Builds a title only when the base holds none: a mode prefix and a space, then PropertyType.
  /// For example, in Display mode with TitleDisplay reading "Display" and PropertyType "Lease", the
  /// result is "Display Lease". Modes not listed add no prefix, and a null PropertyType appends
  /// nothing, so Insert mode on a blank record yields only the new-title text and a trailing space.
  /// </summary>
  public override string ap_Title
  {
   get
   {
    if (string.IsNullOrEmpty(base.ap_Title))
    {
     StringBuilder titleBuilder = new StringBuilder();

     switch (base.ap_TitleMode)
     {
      // Insert, Copy and CopyInsert all share the new-record prefix.
      case AB_TitleMode.Insert:
      case AB_TitleMode.Copy:
      case AB_TitleMode.CopyInsert:
       titleBuilder.AppendFormat("{0} ", SharedResources.MessageResource.TitleNew);
       break;
      case AB_TitleMode.Display:
       titleBuilder.AppendFormat("{0} ", SharedResources.MessageResource.TitleDisplay);
       break;
      case AB_TitleMode.Open:
       titleBuilder.AppendFormat("{0} ", SharedResources.MessageResource.TitleOpen);
       break;
      case AB_TitleMode.Subbrowser:
       titleBuilder.AppendFormat("{0} ", SharedResources.MessageResource.TitleSubbrowser);
       break;
     }

     // Appended after the switch, so every mode, including unlisted ones, ends with the record's
     // PropertyType.
     titleBuilder.Append(PropertyType);
     return titleBuilder.ToString();
    }

    return base.ap_Title;
   }

   // A non-empty value set here takes precedence over the built title from then on; setting null
   // or empty makes the getter build it again.
   set
   {
    base.ap_Title = value;
   }
  }

  /// <summary>
  /// The default is the literal placeholder {ModuleName} followed by the quoted PropertyType, and
  /// the placeholder is not replaced here. For PropertyType Lease it returns {ModuleName} "Lease";
  /// for null it returns {ModuleName} "".
  /// </summary>
  public override string ap_MessageField
  {
   get
   {
    if (string.IsNullOrEmpty(base.ap_MessageField))
    {
     return "{ModuleName} \"" + this.PropertyType + "\"";
    }

    return base.ap_MessageField;
   }

   set
   {
    base.ap_MessageField = value;
   }
  }

  /// <summary>
  /// The getter always returns this fixed string; a value given to the setter goes to the base
  /// property and is not read back by this getter.
  /// </summary>
  public override string ap_UniqueName
  {
   get
   {
    return "Property Type - FWPT";
   }

   set
   {
    base.ap_UniqueName = value;
   }
  }
 }
}

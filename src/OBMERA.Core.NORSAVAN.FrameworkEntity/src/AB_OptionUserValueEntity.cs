/*
 * Describes one stored option value for a user as a serializable business entity with identifiers,
 * option and module text, the value itself and create and last-change audit fields. Every property
 * reads and writes through a shared static metadata object, so values live in storage managed by
 * AB_BusinessObjectEntityBase rather than in fields here. The static constructor builds all
 * metadata objects first and then runs RG_DoStaticInit, which fills the shared entity info
 * returned by ap_EntityInfo. The explicit AB_IResolveAssemblies members build related type names
 * from one module string, and the title and message overrides fall back to text built from Value
 * when the base holds nothing.
 */
namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.Text;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

#region Comment NameSpaceUsings
#endregion Comment NameSpaceUsings

#region Comment Documentation
#endregion Comment Documentation



#pragma warning disable CS0108, CS0162

  #region Entity Properties


  [System.Runtime.Serialization.DataContractAttribute()]
  public class AB_OptionUserValueEntity : AB_BusinessObjectEntityBase, AB_IResolveAssemblies
  {

#region Static Properties
/// <summary>
/// Shared by every instance and assigned only through the out parameter in RG_DoStaticInit;
/// ap_EntityInfo hands back this same object.
/// </summary>
static AB_EntityInfo _EntityInfo;
/// <summary>
/// Each metadata field is assigned once in the static constructor and then passed to
/// am_GetPropertyValue and am_SetPropertyValue, so a property's stored value is looked up by this
/// object rather than by a backing field.
/// </summary>
public static AB_PropertyMetadata<int?> UserOptionIDProperty;
public static AB_PropertyMetadata<int?> UserIDProperty;
public static AB_PropertyMetadata<int?> SystemIDProperty;
public static AB_PropertyMetadata<int?> ModuleIDProperty;
public static AB_PropertyMetadata<int?> OptionIDProperty;
public static AB_PropertyMetadata<string> OptionTagProperty;
public static AB_PropertyMetadata<int?> OptionValueIDProperty;
public static AB_PropertyMetadata<string> ValueProperty;
public static AB_PropertyMetadata<string> OptionNameTagProperty;
public static AB_PropertyMetadata<string> OptionNameTagUCProperty;
public static AB_PropertyMetadata<DateTime?> CreateDateProperty;
public static AB_PropertyMetadata<string> CreateJobProperty;
public static AB_PropertyMetadata<string> CreateJobNumberProperty;
public static AB_PropertyMetadata<string> CreateSystemUserProperty;
public static AB_PropertyMetadata<TimeSpan?> CreateTimeProperty;
public static AB_PropertyMetadata<string> CreateUserProperty;
public static AB_PropertyMetadata<DateTime?> LastChangedDateProperty;
public static AB_PropertyMetadata<string> LastChangedJobProperty;
/// <summary>
/// The field name, the string passed to am_CreatePropertyMetaData and the public property name are
/// all spelled the same way, and that spelling has to stay matched across all three when any of
/// them is renamed.
/// </summary>
public static AB_PropertyMetadata<string> LastChnagedJobNumberProperty;
public static AB_PropertyMetadata<string> LastChangedSystemUserProperty;
public static AB_PropertyMetadata<TimeSpan?> LastChangedTimeProperty;
public static AB_PropertyMetadata<string> LastChangedUserProperty;
public static AB_PropertyMetadata<string> ModuleNameProperty;
public static AB_PropertyMetadata<string> OptionDescriptionProperty;
public static AB_PropertyMetadata<string> OptionNameProperty;
public static AB_PropertyMetadata<string> OptionValueProperty;
public static AB_PropertyMetadata<string> OptionValueDescriptionProperty;
public static AB_PropertyMetadata<string> SystemNameProperty;
public static AB_PropertyMetadata<string> UserNameProperty;
/// <summary>
/// Set in the static constructor and only read back through OBMERA_DaltavoBusinessObjectName.
/// </summary>
private static string _OBMERA_DaltavoBxName;
#endregion Static Properties




#region Class Properties



/// <summary>
/// Returns the static info, so every instance of this type reports the same object.
/// </summary>
public override AB_EntityInfo ap_EntityInfo { get { return _EntityInfo; } }





#region Entity Attributes

/// <summary>
/// The only property marked AB_Key, and its metadata default is 0 where every other property's
/// default is null.
/// </summary>
[AB_Key()]
[AB_Length(8, "BasicLengthError")]
[AB_DefaultValueUse(AB_RecordMode.ModeNew)]
[DataMember()]
public int? UserOptionID
{
	// Getter and setter only route to the base class with the matching metadata object, and every
	// property below follows the same pattern.
	get { return am_GetPropertyValue<int?>(UserOptionIDProperty);}
	set { am_SetPropertyValue(UserOptionIDProperty, value); }
}




/// <summary>
/// Unlike the other id properties this one has a declared length of 128 and also carries
/// AB_ReceivedBroadcastDataMember with the argument "UserIDID".
/// </summary>
[AB_Length(128, "BasicLengthError")]
[DataMember()]
[AB_ReceivedBroadcastDataMember("UserIDID")]
public int? UserID
{
	get { return am_GetPropertyValue<int?>(UserIDProperty);}
	set { am_SetPropertyValue(UserIDProperty, value); }
}




[AB_Length(8, "BasicLengthError")]
[DataMember()]
public int? SystemID
{
	get { return am_GetPropertyValue<int?>(SystemIDProperty);}
	set { am_SetPropertyValue(SystemIDProperty, value); }
}




[AB_Length(8, "BasicLengthError")]
[DataMember()]
public int? ModuleID
{
	get { return am_GetPropertyValue<int?>(ModuleIDProperty);}
	set { am_SetPropertyValue(ModuleIDProperty, value); }
}




[AB_Length(8, "BasicLengthError")]
[DataMember()]
public int? OptionID
{
	get { return am_GetPropertyValue<int?>(OptionIDProperty);}
	set { am_SetPropertyValue(OptionIDProperty, value); }
}




[AB_Length(60, "BasicLengthError")]
[DataMember()]
public string OptionTag
{
	get { return am_GetPropertyValue<string>(OptionTagProperty);}
	set { am_SetPropertyValue(OptionTagProperty, value); }
}




[AB_Length(8, "BasicLengthError")]
[DataMember()]
public int? OptionValueID
{
	get { return am_GetPropertyValue<int?>(OptionValueIDProperty);}
	set { am_SetPropertyValue(OptionValueIDProperty, value); }
}




/// <summary>
/// Value is the text that ap_Title and ap_MessageField build on when their base values are empty.
/// </summary>
[AB_Length(1024, "BasicLengthError")]
[DataMember()]
public string Value
{
	get { return am_GetPropertyValue<string>(ValueProperty);}
	set { am_SetPropertyValue(ValueProperty, value); }
}




[AB_Length(128, "BasicLengthError")]
[DataMember()]
public string OptionNameTag
{
	get { return am_GetPropertyValue<string>(OptionNameTagProperty);}
	set { am_SetPropertyValue(OptionNameTagProperty, value); }
}




/// <summary>
/// Carries the same 128 length as OptionNameTag; nothing in this type copies or derives one from
/// the other.
/// </summary>
[AB_Length(128, "BasicLengthError")]
[DataMember()]
public string OptionNameTagUC
{
	get { return am_GetPropertyValue<string>(OptionNameTagUCProperty);}
	set { am_SetPropertyValue(OptionNameTagUCProperty, value); }
}




/// <summary>
/// CreateDate, CreateTime and CreateUser carry create marker attributes, while CreateJob,
/// CreateJobNumber and CreateSystemUser carry only a length and a DataMember.
/// </summary>
[AB_CreateDate()]
[AB_Length(10, "BasicLengthError")]
[DataMember()]
public DateTime? CreateDate
{
	get { return am_GetPropertyValue<DateTime?>(CreateDateProperty);}
	set { am_SetPropertyValue(CreateDateProperty, value); }
}




/// <summary>
/// No marker attribute here, so this field is handled only through its length rule and
/// serialization.
/// </summary>
[AB_Length(10, "BasicLengthError")]
[DataMember()]
public string CreateJob
{
	get { return am_GetPropertyValue<string>(CreateJobProperty);}
	set { am_SetPropertyValue(CreateJobProperty, value); }
}




[AB_Length(6, "BasicLengthError")]
[DataMember()]
public string CreateJobNumber
{
	get { return am_GetPropertyValue<string>(CreateJobNumberProperty);}
	set { am_SetPropertyValue(CreateJobNumberProperty, value); }
}




[AB_Length(10, "BasicLengthError")]
[DataMember()]
public string CreateSystemUser
{
	get { return am_GetPropertyValue<string>(CreateSystemUserProperty);}
	set { am_SetPropertyValue(CreateSystemUserProperty, value); }
}




[AB_CreateTime()]
[AB_Length(8, "BasicLengthError")]
[DataMember()]
public TimeSpan? CreateTime
{
	get { return am_GetPropertyValue<TimeSpan?>(CreateTimeProperty);}
	set { am_SetPropertyValue(CreateTimeProperty, value); }
}




[AB_CreateUser()]
[AB_Length(10, "BasicLengthError")]
[DataMember()]
public string CreateUser
{
	get { return am_GetPropertyValue<string>(CreateUserProperty);}
	set { am_SetPropertyValue(CreateUserProperty, value); }
}




/// <summary>
/// LastChangedDate, LastChangedTime and LastChangedUser carry last-change marker attributes; the
/// job, job number and system user fields beside them do not.
/// </summary>
[AB_LastChangeDate()]
[AB_Length(10, "BasicLengthError")]
[DataMember()]
public DateTime? LastChangedDate
{
	get { return am_GetPropertyValue<DateTime?>(LastChangedDateProperty);}
	set { am_SetPropertyValue(LastChangedDateProperty, value); }
}




[AB_Length(10, "BasicLengthError")]
[DataMember()]
public string LastChangedJob
{
	get { return am_GetPropertyValue<string>(LastChangedJobProperty);}
	set { am_SetPropertyValue(LastChangedJobProperty, value); }
}




[AB_Length(6, "BasicLengthError")]
[DataMember()]
public string LastChnagedJobNumber
{
	get { return am_GetPropertyValue<string>(LastChnagedJobNumberProperty);}
	set { am_SetPropertyValue(LastChnagedJobNumberProperty, value); }
}




[AB_Length(10, "BasicLengthError")]
[DataMember()]
public string LastChangedSystemUser
{
	get { return am_GetPropertyValue<string>(LastChangedSystemUserProperty);}
	set { am_SetPropertyValue(LastChangedSystemUserProperty, value); }
}




[AB_LastChangeTime()]
[AB_Length(8, "BasicLengthError")]
[DataMember()]
public TimeSpan? LastChangedTime
{
	get { return am_GetPropertyValue<TimeSpan?>(LastChangedTimeProperty);}
	set { am_SetPropertyValue(LastChangedTimeProperty, value); }
}




[AB_LastChangeUser()]
[AB_Length(10, "BasicLengthError")]
[DataMember()]
public string LastChangedUser
{
	get { return am_GetPropertyValue<string>(LastChangedUserProperty);}
	set { am_SetPropertyValue(LastChangedUserProperty, value); }
}




[AB_Length(60, "BasicLengthError")]
[DataMember()]
public string ModuleName
{
	get { return am_GetPropertyValue<string>(ModuleNameProperty);}
	set { am_SetPropertyValue(ModuleNameProperty, value); }
}




/// <summary>
/// The description and value text fields share the 1024 length also used by Value.
/// </summary>
[AB_Length(1024, "BasicLengthError")]
[DataMember()]
public string OptionDescription
{
	get { return am_GetPropertyValue<string>(OptionDescriptionProperty);}
	set { am_SetPropertyValue(OptionDescriptionProperty, value); }
}




[AB_Length(128, "BasicLengthError")]
[DataMember()]
public string OptionName
{
	get { return am_GetPropertyValue<string>(OptionNameProperty);}
	set { am_SetPropertyValue(OptionNameProperty, value); }
}




[AB_Length(1024, "BasicLengthError")]
[DataMember()]
public string OptionValue
{
	get { return am_GetPropertyValue<string>(OptionValueProperty);}
	set { am_SetPropertyValue(OptionValueProperty, value); }
}




[AB_Length(1024, "BasicLengthError")]
[DataMember()]
public string OptionValueDescription
{
	get { return am_GetPropertyValue<string>(OptionValueDescriptionProperty);}
	set { am_SetPropertyValue(OptionValueDescriptionProperty, value); }
}




[AB_Length(60, "BasicLengthError")]
[DataMember()]
public string SystemName
{
	get { return am_GetPropertyValue<string>(SystemNameProperty);}
	set { am_SetPropertyValue(SystemNameProperty, value); }
}




[AB_Length(128, "BasicLengthError")]
[DataMember()]
public string UserName
{
	get { return am_GetPropertyValue<string>(UserNameProperty);}
	set { am_SetPropertyValue(UserNameProperty, value); }
}
#endregion Entity Attributes

#region Object DaltavoUserAttributesForOBMERA
#endregion Object DaltavoUserAttributesForOBMERA

#endregion Class Properties

#region Custom Entity Methods
#endregion Custom Entity Methods

#region initialisation
/// <summary>
/// Passes this entity type plus two message resource types and two description resource types, one
/// from this assembly's Properties and one from the shared accelerator library, and receives the
/// built entity info into _EntityInfo.
/// </summary>
private static void RG_DoStaticInit()
{
  AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(AB_OptionUserValueEntity), typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource), typeof(Properties.DescriptionResource), out _EntityInfo);
}

/// <summary>
/// Runs once, before the first instance is created or any static member is used, so every metadata
/// field is in place before a property accessor can pass it to the base class.
/// </summary>
static AB_OptionUserValueEntity()
{
  // Each call pairs a property name string with a description resource entry and a default, and
  // only UserOptionID gets 0 as its default.
  UserOptionIDProperty = am_CreatePropertyMetaData<int?>("UserOptionID", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.USEROPTIONID, 0);
  UserIDProperty = am_CreatePropertyMetaData<int?>("UserID", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.USERID, null);
  SystemIDProperty = am_CreatePropertyMetaData<int?>("SystemID", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMID, null);
  ModuleIDProperty = am_CreatePropertyMetaData<int?>("ModuleID", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.MODULEID, null);
  OptionIDProperty = am_CreatePropertyMetaData<int?>("OptionID", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.OPTIONID, null);
  OptionTagProperty = am_CreatePropertyMetaData<string>("OptionTag", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.OPTIONTAG, null);
  OptionValueIDProperty = am_CreatePropertyMetaData<int?>("OptionValueID", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.OPTIONVALUEID, null);
  ValueProperty = am_CreatePropertyMetaData<string>("Value", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.VALUE, null);
  OptionNameTagProperty = am_CreatePropertyMetaData<string>("OptionNameTag", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.OPTIONNAMETAG, null);
  OptionNameTagUCProperty = am_CreatePropertyMetaData<string>("OptionNameTagUC", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.OPTIONNAMETAGUC, null);
  CreateDateProperty = am_CreatePropertyMetaData<DateTime?>("CreateDate", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE, null);
  CreateJobProperty = am_CreatePropertyMetaData<string>("CreateJob", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOB, null);
  CreateJobNumberProperty = am_CreatePropertyMetaData<string>("CreateJobNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER, null);
  CreateSystemUserProperty = am_CreatePropertyMetaData<string>("CreateSystemUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER, null);
  CreateTimeProperty = am_CreatePropertyMetaData<TimeSpan?>("CreateTime", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATETIME, null);
  CreateUserProperty = am_CreatePropertyMetaData<string>("CreateUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER, null);
  LastChangedDateProperty = am_CreatePropertyMetaData<DateTime?>("LastChangedDate", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDDATE, null);
  LastChangedJobProperty = am_CreatePropertyMetaData<string>("LastChangedJob", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDJOB, null);
  LastChnagedJobNumberProperty = am_CreatePropertyMetaData<string>("LastChnagedJobNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHNAGEDJOBNUMBER, null);
  LastChangedSystemUserProperty = am_CreatePropertyMetaData<string>("LastChangedSystemUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDSYSTEMUSER, null);
  LastChangedTimeProperty = am_CreatePropertyMetaData<TimeSpan?>("LastChangedTime", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDTIME, null);
  LastChangedUserProperty = am_CreatePropertyMetaData<string>("LastChangedUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDUSER, null);
  ModuleNameProperty = am_CreatePropertyMetaData<string>("ModuleName", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.MODULENAME, null);
  OptionDescriptionProperty = am_CreatePropertyMetaData<string>("OptionDescription", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.OPTIONDESCRIPTION, null);
  OptionNameProperty = am_CreatePropertyMetaData<string>("OptionName", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.OPTIONNAME, null);
  OptionValueProperty = am_CreatePropertyMetaData<string>("OptionValue", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.OPTIONVALUE, null);
  OptionValueDescriptionProperty = am_CreatePropertyMetaData<string>("OptionValueDescription", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.OPTIONVALUEDESCRIPTION, null);
  SystemNameProperty = am_CreatePropertyMetaData<string>("SystemName", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMNAME, null);
  UserNameProperty = am_CreatePropertyMetaData<string>("UserName", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.USERNAME, null);
      // The business object name is assigned before RG_DoStaticInit, and RG_DoStaticInit runs
      // last, after every metadata field above it has been assigned.
      _OBMERA_DaltavoBxName = "FWOURBX1"; RG_DoStaticInit();
}
#endregion initialisation

#region Extra bits


#region override properties or methods
#endregion override properties or methods

 /// <summary>
 /// The one module string shared by all four AB_IResolveAssemblies members, which differ only in
 /// the role and suffix they pass.
 /// </summary>
 private const string ModuleUniquePart = "OptionUserValue";

        #region IResolveAssemblies Members

        /// <summary>
        /// Explicit interface implementations, so these names can be read only through an
        /// AB_IResolveAssemblies reference and not through the entity type itself; each is rebuilt
        /// by AsmResolveHelper.GetAsmName on every read.
        /// </summary>
        string AB_IResolveAssemblies.ap_BusinessProcessTypeName { get { return AsmResolveHelper.GetAsmName(ModuleUniquePart, "BusinessProcess", "BP"); } }
        string AB_IResolveAssemblies.ap_DalTypeName { get { return AsmResolveHelper.GetAsmName(ModuleUniquePart, "DataAccessLayer", "DALForSQL"); } }
        string AB_IResolveAssemblies.ap_ViewModelTypeName { get { return AsmResolveHelper.GetAsmName(ModuleUniquePart, "ViewModel", "ViewModel"); } }
        string AB_IResolveAssemblies.ap_DataMapsTypeName { get { return AsmResolveHelper.GetAsmName(ModuleUniquePart, "DataMaps", "Maps"); } }
        #endregion IResolveAssemblies Members
 #region BODescriptionValueProperties
  #endregion BODescriptionValueProperties
 #region BODescriptionCodeProperties
  #endregion BODescriptionCodeProperties
  /// <summary>
  /// Static read-only access to the name set in the static constructor.
  /// </summary>
  public static string OBMERA_DaltavoBusinessObjectName { get { return _OBMERA_DaltavoBxName; } }
#endregion Extra bits

#region Title and MessageField
/// <summary>
/// A non-empty title held by the base wins; otherwise a title is built on each read from a mode
/// prefix followed by Value.
/// </summary>
public override string ap_Title
{
  get
  {
    if (string.IsNullOrEmpty(base.ap_Title))
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      // BrowseSub and ModeClone share the TitleSubbrowser prefix, while ModeUpdate, ModeMaint and
      // ModeLoad share TitleOpen; every prefix is followed by one space. For example, in
      // ModeDisplay with Value "ABC" the result is the TitleDisplay text, a space, then "ABC".
      switch (this.ap_TitleMode)
      {
        case AB_TitleMode.BrowseSub:
          sb.AppendFormat("{0} ", global::NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleSubbrowser);
          break;
        case AB_TitleMode.ModeUpdate:
        case AB_TitleMode.ModeMaint:
          sb.AppendFormat("{0} ", global::NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleOpen);
          break;
        case AB_TitleMode.ModeDisplay:
          sb.AppendFormat("{0} ", global::NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleDisplay);
          break;
        case AB_TitleMode.ModeLoad:
          sb.AppendFormat("{0} ", global::NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleOpen);
          break;
        case AB_TitleMode.ModeClone:
          sb.AppendFormat("{0} ", global::NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleSubbrowser);
          break;
        // Any other mode adds no prefix, so the title is just Value, and with a null Value it
        // comes out as an empty string because StringBuilder.Append ignores a null string.
        default:
          break;
      }
      sb.Append(this.Value);
      return sb.ToString();
    }
    else
      return base.ap_Title;
  }

  // Setting a non-empty title makes the getter return it unchanged, and setting null or empty
  // brings back the built title.
  set
  {
    base.ap_Title = value;
  }
}

/// <summary>
/// As with the title, a non-empty base value is returned as it is, and only an empty one is
/// replaced by built text.
/// </summary>
public override string ap_MessageField
{
  get
  {
    if (string.IsNullOrEmpty(base.ap_MessageField))
    {
      // Plain concatenation, so "{ModuleName}" is kept as literal text with its braces and is not
      // filled in here. For example, Value "abc" gives {ModuleName} "abc", and a null Value gives
      // {ModuleName} "".
      return "{ModuleName} \"" + this.Value + "\"";
    }
    else
      return base.ap_MessageField;
  }

  set
  {
    base.ap_MessageField = value;
  }
}

/// <summary>
/// The getter returns the same fixed text on every read, whatever the setter has stored in the
/// base.
/// </summary>
public override string ap_UniqueName
{
  get
  {
    return "OptionUserValue - FWOU";
  }

  // Stores the value in the base, but the getter above never reads it back.
  set
  {
    base.ap_UniqueName = value;
  }
}

#endregion Title and MessageField

  }

  #endregion Entity Properties
}
#pragma warning restore

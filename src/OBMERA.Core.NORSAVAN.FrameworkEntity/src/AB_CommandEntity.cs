/*
 * Defines the command business entity, whose persisted fields are held by the base class and read
 * or written through static property metadata descriptors. The static constructor hands the entity
 * type and its resource types to the base class, which returns the shared entity info served by
 * ap_EntityInfo. Persisted properties carry attributes for key, length, required-field and audit
 * roles, which the base class reads. Extra UI-facing state such as image, enabled, visible,
 * checked and key fields lives in private backing fields and raises change notifications by name.
 * Equality and hashing depend only on CommandID, and the AB_IResolveAssemblies members build type
 * names for related layers from one fixed module part.
 */
using System;
using System.Linq;
using System.Text;
using OBMERA.Core.NORSAVAN.Base;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using NORSAVAN.AcceleratorShared;
using System.Windows;
using System.Dynamic;
using System.Windows.Controls;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
  /// <summary>
  /// Persisted values are stored and read through the base class's am_GetPropertyValue and
  /// am_SetPropertyValue, keyed by the static metadata fields below. UI-only values are kept in
  /// private fields on the instance.
  /// </summary>
  public class AB_CommandEntity : AB_BusinessObjectEntityBase, AB_IResolveAssemblies
  {
    /// <summary>
    /// Shared by all instances and filled only by the static constructor through its out argument;
    /// ap_EntityInfo returns this reference.
    /// </summary>
    private static AB_EntityInfo _EntityInfo;
    /// <summary>
    /// Each descriptor pairs a property name string with a description resource and a default
    /// value. The name string has to match the matching CLR property name, because that name is
    /// also what the base class sees.
    /// </summary>
    public static AB_PropertyMetadata<System.String> CommandIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("CommandID", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.COMMANDID, null);
    public static AB_PropertyMetadata<System.String> CommandNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("CommandName", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.COMMANDNAME, null);
    public static AB_PropertyMetadata<System.String> CommandDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("CommandDescription", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.COMMANDDESCRIPTION, null);
    public static AB_PropertyMetadata<System.String> BitmapProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("Bitmap", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.BITMAP, null);
    public static AB_PropertyMetadata<System.String> SystemFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("SystemFlag", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMFLAG, null);
    /// <summary>
    /// The only non-nullable Boolean descriptor, so its default is false rather than null.
    /// </summary>
    public static AB_PropertyMetadata<System.Boolean> AutoResizeImageProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Boolean>("AutoResizeImage", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.AUTORESIZEIMAGE, false);
    public static AB_PropertyMetadata<System.String> IconProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("Icon", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ICON, null);
    /// <summary>
    /// CommandPath and ExtensionCommand pass an empty description instead of a resource entry.
    /// </summary>
    public static AB_PropertyMetadata<System.String> CommandPathProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("CommandPath", "", null);
    public static AB_PropertyMetadata<System.String> ExtensionCommandProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("ExtensionCommand", "", null);
    public static AB_PropertyMetadata<System.String> ImageTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("ImageType", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.IMAGETYPE, null);
    public static AB_PropertyMetadata<System.String> CommandShortcutProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("CommandShortcut", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.COMMANDSHORTCUT, null);
    public static AB_PropertyMetadata<System.Boolean?> CommandExtensionFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Boolean?>("CommandExtensionFlag", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.COMMANDEXTENSIONFLAG, null);
    /// <summary>
    /// ActiveFlag is the only string descriptor here with a non-null default, the single character
    /// "A", which fits the length limit of 1 set on the property.
    /// </summary>
    public static AB_PropertyMetadata<System.String> ActiveFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("ActiveFlag", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVEFLAG, "A");
    public static AB_PropertyMetadata<System.Int32?> ActiveChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Int32?>("ActiveChangeDate", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEDATE, null);
    public static AB_PropertyMetadata<System.Int32?> ActiveChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Int32?>("ActiveChangeTime", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGETIME, null);
    public static AB_PropertyMetadata<System.String> ActiveChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("ActiveChangeUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEUSER, null);
    public static AB_PropertyMetadata<System.String> ActiveChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("ActiveChangeSystemUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGESYSTEMUSER, null);
    public static AB_PropertyMetadata<System.String> ActiveChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("ActiveChangeJob", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEJOB, null);
    public static AB_PropertyMetadata<System.String> ActiveChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("ActiveChangeJobNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEJOBNUMBER, null);
    public static AB_PropertyMetadata<System.Int32?> CreateDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Int32?>("CreateDate", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE, null);
    public static AB_PropertyMetadata<System.Int32?> CreateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Int32?>("CreateTime", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATETIME, null);
    public static AB_PropertyMetadata<System.String> CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("CreateUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER, null);
    public static AB_PropertyMetadata<System.String> CreateSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("CreateSystemUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER, null);
    public static AB_PropertyMetadata<System.String> CreateJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("CreateJob", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOB, null);
    public static AB_PropertyMetadata<System.String> CreateJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("CreateJobNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER, null);
    public static AB_PropertyMetadata<System.Int32?> LastChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Int32?>("LastChangeDate", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDATE, null);
    public static AB_PropertyMetadata<System.Int32?> LastChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Int32?>("LastChangeTime", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGETIME, null);
    public static AB_PropertyMetadata<System.String> LastChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("LastChangeUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEUSER, null);
    public static AB_PropertyMetadata<System.String> LastChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("LastChangeSystemUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGESYSTEMUSER, null);
    public static AB_PropertyMetadata<System.String> LastChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("LastChangeJob", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOB, null);
    public static AB_PropertyMetadata<System.String> LastChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("LastChangeJobNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOBNUMBER, null);
    public static AB_PropertyMetadata<System.String> RunTriggerFlagYNProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("RunTriggerFlagYN", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.RUNTRIGGERFLAGYN, null);
    /// <summary>
    /// The name is held in a private static field and exposed through a read-only static property,
    /// so outside code can read it but cannot replace it.
    /// </summary>
    private static string _DaltavoBxName = "RFWCMBX1"; public static string ap_DaltavoBusinessObjectName { get { return _DaltavoBxName; } }
    /// <summary>
    /// Declared after the audit fields and given a literal description instead of a resource entry.
    /// Its property, ShortcutKey, has no DataMember attribute.
    /// </summary>
    public static AB_PropertyMetadata<System.String> ShortcutKeyProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("ShortcutKey", "Shortcut Key", null);
    /// <summary>
    /// C# runs every static field initializer before the static constructor body, so all
    /// descriptors above already exist when the base class examines this type. The four resource
    /// types supply messages and descriptions, and the out argument sets _EntityInfo.
    /// </summary>
    static AB_CommandEntity() { AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity), typeof(global::OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource), typeof(global::OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.DescriptionResource), out _EntityInfo); }
    /// <summary>
    /// The primary key, at most 20 characters and required. Equals and GetHashCode below rely on
    /// this value alone.
    /// </summary>
    [AB_FieldInErrorForMessage("Validationerrorsdetectedinoneormorefieldspleasecorrect")]
    [AB_Key]
    [AB_Length(20, "BasicLengthError")]
    [AB_RequiredField("BasicRequiredFieldError")]
    [DataMember]
    public System.String CommandID
    {
      get { return this.am_GetPropertyValue<System.String>(CommandIDProperty); }
      set { this.am_SetPropertyValue<System.String>(CommandIDProperty, value); }
    }
    [AB_Length(60, "BasicLengthError")]
    [DataMember]
    public System.String CommandName
    {
      get { return this.am_GetPropertyValue<System.String>(CommandNameProperty); }
      set
      {
        // In Create mode the description follows the name while it is empty or still equal to the
        // old name. For example, name "Save" with description "Save", then setting name "Save
        // All", also sets the description to "Save All". A description such as "Store data" is
        // left unchanged. The check has to run before the name is stored, because afterwards
        // CommandName would already equal value and the comparison would test the wrong thing.
        if (this.ap_RecordMode == AB_RecordMode.Create && (string.IsNullOrEmpty(CommandDescription) || CommandDescription == CommandName))
          CommandDescription = value;
        this.am_SetPropertyValue<System.String>(CommandNameProperty, value);
      }
    }
    [AB_Length(60, "BasicLengthError")]
    [DataMember]
    public System.String CommandDescription
    {
      get { return this.am_GetPropertyValue<System.String>(CommandDescriptionProperty); }
      set { this.am_SetPropertyValue<System.String>(CommandDescriptionProperty, value); }
    }
    [AB_Length(60, "BasicLengthError")]
    [DataMember]
    public System.String Bitmap
    {
      get { return this.am_GetPropertyValue<System.String>(BitmapProperty); }
      set { this.am_SetPropertyValue<System.String>(BitmapProperty, value); }
    }
    [DataMember]
    public System.String SystemFlag
    {
      get { return this.am_GetPropertyValue<System.String>(SystemFlagProperty); }
      set { this.am_SetPropertyValue<System.String>(SystemFlagProperty, value); }
    }
    /// <summary>
    /// A Boolean limited to length 1 and tagged for default-value use in Create mode. Its metadata
    /// default is false.
    /// </summary>
    [AB_Length(1, "BasicLengthError")]
    [AB_DefaultValueUse(AB_RecordMode.Create)]
    [DataMember]
    public System.Boolean AutoResizeImage
    {
      get { return this.am_GetPropertyValue<System.Boolean>(AutoResizeImageProperty); }
      set { this.am_SetPropertyValue<System.Boolean>(AutoResizeImageProperty, value); }
    }
    [AB_Length(60, "BasicLengthError")]
    [DataMember]
    public System.String Icon
    {
      get { return this.am_GetPropertyValue<System.String>(IconProperty); }
      set { this.am_SetPropertyValue<System.String>(IconProperty, value); }
    }
    [AB_Length(250, "BasicLengthError")]
    [DataMember]
    public System.String CommandPath
    {
      get { return this.am_GetPropertyValue<System.String>(CommandPathProperty); }
      set { this.am_SetPropertyValue<System.String>(CommandPathProperty, value); }
    }
    [AB_Length(250, "BasicLengthError")]
    [DataMember]
    public System.String ExtensionCommand
    {
      get { return this.am_GetPropertyValue<System.String>(ExtensionCommandProperty); }
      set { this.am_SetPropertyValue<System.String>(ExtensionCommandProperty, value); }
    }
    [AB_Length(1, "BasicLengthError")]
    [DataMember]
    public System.String ImageType
    {
      get { return this.am_GetPropertyValue<System.String>(ImageTypeProperty); }
      set { this.am_SetPropertyValue<System.String>(ImageTypeProperty, value); }
    }
    [AB_Length(20, "BasicLengthError")]
    [DataMember]
    public System.String CommandShortcut
    {
      get { return this.am_GetPropertyValue<System.String>(CommandShortcutProperty); }
      set { this.am_SetPropertyValue<System.String>(CommandShortcutProperty, value); }
    }
    [AB_Length(1, "BasicLengthError")]
    [DataMember]
    public System.Boolean? CommandExtensionFlag
    {
      get { return this.am_GetPropertyValue<System.Boolean?>(CommandExtensionFlagProperty); }
      set { this.am_SetPropertyValue<System.Boolean?>(CommandExtensionFlagProperty, value); }
    }
    /// <summary>
    /// Tagged for default-value use and for the shared validation message. Its default "A" comes
    /// from the descriptor.
    /// </summary>
    [AB_FieldInErrorForMessage("Validationerrorsdetectedinoneormorefieldspleasecorrect")]
    [AB_DefaultValueUse(true)]
    [AB_Length(1, "BasicLengthError")]
    [DataMember]
    public System.String ActiveFlag
    {
      get { return this.am_GetPropertyValue<System.String>(ActiveFlagProperty); }
      set { this.am_SetPropertyValue<System.String>(ActiveFlagProperty, value); }
    }
    /// <summary>
    /// ActiveChangeDate, ActiveChangeTime and ActiveChangeUser carry the deleted-date, deleted-time
    /// and deleted-user markers. The date and time are Int32 values limited to 8 and 6 in length.
    /// </summary>
    [AB_DeletedDate]
    [AB_Length(8, "BasicLengthError")]
    [DataMember]
    public System.Int32? ActiveChangeDate
    {
      get { return this.am_GetPropertyValue<System.Int32?>(ActiveChangeDateProperty); }
      set { this.am_SetPropertyValue<System.Int32?>(ActiveChangeDateProperty, value); }
    }
    [AB_DeletedTime]
    [AB_Length(6, "BasicLengthError")]
    [DataMember]
    public System.Int32? ActiveChangeTime
    {
      get { return this.am_GetPropertyValue<System.Int32?>(ActiveChangeTimeProperty); }
      set { this.am_SetPropertyValue<System.Int32?>(ActiveChangeTimeProperty, value); }
    }
    [AB_DeletedUser]
    [AB_Length(10, "BasicLengthError")]
    [DataMember]
    public System.String ActiveChangeUser
    {
      get { return this.am_GetPropertyValue<System.String>(ActiveChangeUserProperty); }
      set { this.am_SetPropertyValue<System.String>(ActiveChangeUserProperty, value); }
    }
    [AB_Length(10, "BasicLengthError")]
    [DataMember]
    public System.String ActiveChangeSystemUser
    {
      get { return this.am_GetPropertyValue<System.String>(ActiveChangeSystemUserProperty); }
      set { this.am_SetPropertyValue<System.String>(ActiveChangeSystemUserProperty, value); }
    }
    [AB_Length(10, "BasicLengthError")]
    [DataMember]
    public System.String ActiveChangeJob
    {
      get { return this.am_GetPropertyValue<System.String>(ActiveChangeJobProperty); }
      set { this.am_SetPropertyValue<System.String>(ActiveChangeJobProperty, value); }
    }
    [AB_Length(6, "BasicLengthError")]
    [DataMember]
    public System.String ActiveChangeJobNumber
    {
      get { return this.am_GetPropertyValue<System.String>(ActiveChangeJobNumberProperty); }
      set { this.am_SetPropertyValue<System.String>(ActiveChangeJobNumberProperty, value); }
    }
    /// <summary>
    /// Creation audit fields. Date and time are Int32 values with length limits of 8 and 6, and
    /// user and job fields are capped at 10 characters.
    /// </summary>
    [AB_CreateDate]
    [AB_Length(8, "BasicLengthError")]
    [DataMember]
    public System.Int32? CreateDate
    {
      get { return this.am_GetPropertyValue<System.Int32?>(CreateDateProperty); }
      set { this.am_SetPropertyValue<System.Int32?>(CreateDateProperty, value); }
    }
    [AB_CreateTime]
    [AB_Length(6, "BasicLengthError")]
    [DataMember]
    public System.Int32? CreateTime
    {
      get { return this.am_GetPropertyValue<System.Int32?>(CreateTimeProperty); }
      set { this.am_SetPropertyValue<System.Int32?>(CreateTimeProperty, value); }
    }
    [AB_CreateUser]
    [AB_Length(10, "BasicLengthError")]
    [DataMember]
    public System.String CreateUser
    {
      get { return this.am_GetPropertyValue<System.String>(CreateUserProperty); }
      set { this.am_SetPropertyValue<System.String>(CreateUserProperty, value); }
    }
    [AB_Length(10, "BasicLengthError")]
    [DataMember]
    public System.String CreateSystemUser
    {
      get { return this.am_GetPropertyValue<System.String>(CreateSystemUserProperty); }
      set { this.am_SetPropertyValue<System.String>(CreateSystemUserProperty, value); }
    }
    [AB_Length(10, "BasicLengthError")]
    [DataMember]
    public System.String CreateJob
    {
      get { return this.am_GetPropertyValue<System.String>(CreateJobProperty); }
      set { this.am_SetPropertyValue<System.String>(CreateJobProperty, value); }
    }
    [AB_Length(6, "BasicLengthError")]
    [DataMember]
    public System.String CreateJobNumber
    {
      get { return this.am_GetPropertyValue<System.String>(CreateJobNumberProperty); }
      set { this.am_SetPropertyValue<System.String>(CreateJobNumberProperty, value); }
    }
    /// <summary>
    /// Last-change audit fields with the same layout as the creation fields, marked with the
    /// last-change attributes.
    /// </summary>
    [AB_LastChangeDate]
    [AB_Length(8, "BasicLengthError")]
    [DataMember]
    public System.Int32? LastChangeDate
    {
      get { return this.am_GetPropertyValue<System.Int32?>(LastChangeDateProperty); }
      set { this.am_SetPropertyValue<System.Int32?>(LastChangeDateProperty, value); }
    }
    [AB_LastChangeTime]
    [AB_Length(6, "BasicLengthError")]
    [DataMember]
    public System.Int32? LastChangeTime
    {
      get { return this.am_GetPropertyValue<System.Int32?>(LastChangeTimeProperty); }
      set { this.am_SetPropertyValue<System.Int32?>(LastChangeTimeProperty, value); }
    }
    [AB_LastChangeUser]
    [AB_Length(10, "BasicLengthError")]
    [DataMember]
    public System.String LastChangeUser
    {
      get { return this.am_GetPropertyValue<System.String>(LastChangeUserProperty); }
      set { this.am_SetPropertyValue<System.String>(LastChangeUserProperty, value); }
    }
    [AB_Length(10, "BasicLengthError")]
    [DataMember]
    public System.String LastChangeSystemUser
    {
      get { return this.am_GetPropertyValue<System.String>(LastChangeSystemUserProperty); }
      set { this.am_SetPropertyValue<System.String>(LastChangeSystemUserProperty, value); }
    }
    [AB_Length(10, "BasicLengthError")]
    [DataMember]
    public System.String LastChangeJob
    {
      get { return this.am_GetPropertyValue<System.String>(LastChangeJobProperty); }
      set { this.am_SetPropertyValue<System.String>(LastChangeJobProperty, value); }
    }
    [AB_Length(6, "BasicLengthError")]
    [DataMember]
    public System.String LastChangeJobNumber
    {
      get { return this.am_GetPropertyValue<System.String>(LastChangeJobNumberProperty); }
      set { this.am_SetPropertyValue<System.String>(LastChangeJobNumberProperty, value); }
    }
    /// <summary>
    /// Single-character flag with no default in its descriptor, so it reads null until it is set.
    /// </summary>
    [AB_Length(1, "BasicLengthError")]
    [DataMember]
    public System.String RunTriggerFlagYN
    {
      get { return this.am_GetPropertyValue<System.String>(RunTriggerFlagYNProperty); }
      set { this.am_SetPropertyValue<System.String>(RunTriggerFlagYNProperty, value); }
    }

    /// <summary>
    /// Produces a partial copy containing only description, ID, image, name and both shortcut
    /// fields. Audit fields, flags, paths and UI state keep the defaults of a new instance.
    /// Description is assigned before name, so if the copy is in Create mode and the copied
    /// description is empty, the CommandName setter fills it with the copied name.
    /// </summary>
    public AB_CommandEntity am_CreateCopy()
    {
      var cmdCopy = new AB_CommandEntity();

      cmdCopy.CommandDescription = this.CommandDescription;
      cmdCopy.CommandID = this.CommandID;
      cmdCopy.CommandImage = this.CommandImage;
      cmdCopy.CommandName = this.CommandName;
      cmdCopy.ShortcutKey = this.ShortcutKey;
      cmdCopy.CommandShortcut = this.CommandShortcut;

      return cmdCopy;
    }

    /// <summary>
    /// Two entities are equal only when both are AB_CommandEntity and share a non-null CommandID,
    /// compared as strings. An entity with a null ID is not equal to anything, itself included. Two
    /// separate instances with ID "CMD01" compare as equal.
    /// </summary>
    public override bool Equals(object obj)
    {
      AB_CommandEntity comEntity = obj as AB_CommandEntity;
      return comEntity != null && this.CommandID != null && comEntity.CommandID == this.CommandID;
    }

    /// <summary>
    /// This matches Equals, because equal instances share a non-null ID and so the same string
    /// hash. Null IDs fall back to the base hash. Changing CommandID while the entity sits in a
    /// hashed collection changes its hash, so it should not be changed there.
    /// </summary>
    public override int GetHashCode()
    {
      return this.CommandID != null ? this.CommandID.GetHashCode() : base.GetHashCode();
    }

    /// <summary>
    /// Returns the instance info built once by the static constructor, identical for every command
    /// entity.
    /// </summary>
    public override AB_EntityInfo ap_EntityInfo
    {
      get { return _EntityInfo; }
    }

    /// <summary>
    /// An explicitly set base title always takes precedence. Otherwise the title is built from the
    /// mode prefix and CommandName. For example, Display mode with name "Print" gives the
    /// TitleDisplay resource text, a space, then "Print". Modes without a case add no prefix, so
    /// the title is just the name, or an empty string if the name is null.
    /// </summary>
    public override string ap_Title
    {
      get
      {
        if (string.IsNullOrEmpty(base.ap_Title))
        {
          StringBuilder title = new StringBuilder();

          // New, OpenAsNew and SubBrowseNew share the TitleNew prefix. Every prefix is followed by
          // one space.
          switch (base.ap_TitleMode)
          {
            case AB_TitleMode.New:
            case AB_TitleMode.OpenAsNew:
            case AB_TitleMode.SubBrowseNew:
              title.AppendFormat("{0} ", OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource.TitleNew);
              break;
            case AB_TitleMode.Display:
              title.AppendFormat("{0} ", OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource.TitleDisplay);
              break;
            case AB_TitleMode.Open:
              title.AppendFormat("{0} ", OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource.TitleOpen);
              break;
            case AB_TitleMode.SubBrowser:
              title.AppendFormat("{0} ", OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource.TitleSubbrowser);
              break;
          }

          title.Append(this.CommandName);

          return title.ToString();
        }
        else
          return base.ap_Title;
      }
      // Storing a non-empty title here stops the computed title from being used until the base
      // value is empty again.
      set
      {
        base.ap_Title = value;
      }
    }

    /// <summary>
    /// When no message field is set, returns the literal token {ModuleName}, a space, and the
    /// command name in double quotes. For example, name Save gives {ModuleName} "Save". This getter
    /// does not replace the token.
    /// </summary>
    public override string ap_MessageField
    {
      get
      {
        if (string.IsNullOrEmpty(base.ap_MessageField))
        {
          return "{ModuleName}" + " " + "\"" + this.CommandName + "\"";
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
    /// The getter always returns the fixed text "Command - FWCM". The setter writes to the base
    /// value, but this getter never reads it back.
    /// </summary>
    public override string ap_UniqueName
    {
      get
      {
        return "Command" + " - " + "FWCM";
      }
      set
      {
        base.ap_UniqueName = value;
      }
    }

    /// <summary>
    /// A plain field kept outside the metadata store, so the base property accessors never see it.
    /// Its DataMember attribute still marks it for serialization.
    /// </summary>
    private string _CommandImage;
    [DataMember]
    public string CommandImage
    {
      get
      {
        // A null value reads as an empty string, so callers never see null. Assigning null stores
        // null, but it reads back as "".
        return _CommandImage == null ? "" : _CommandImage;
      }
      // Raises the change notification on every assignment, even when the value is unchanged.
      set
      {
        _CommandImage = value;
        am_FirePropertyChanged("CommandImage");
      }
    }

    /// <summary>
    /// Backed by the metadata store like the persisted fields, but it has no DataMember or
    /// validation attributes.
    /// </summary>
    public string ShortcutKey
    {
      get { return this.am_GetPropertyValue<string>(ShortcutKeyProperty); }
      set { this.am_SetPropertyValue<string>(ShortcutKeyProperty, value); }
    }
    /// <summary>
    /// The first read of IsEnabled turns an unset value into true and stores it. Assigning null
    /// makes the next read return true again, so callers never read null.
    /// </summary>
    private bool? _IsEnabled;
    public bool? IsEnabled
    {
      get
      {
        if (!_IsEnabled.HasValue) _IsEnabled = true;
        return _IsEnabled;
      }
      // Unlike the key properties below, this setter raises a notification even when the value is
      // unchanged.
      set
      {
        _IsEnabled = value;
        am_FirePropertyChanged("IsEnabled");
      }
    }
    /// <summary>
    /// OutputKey, SendKey and KeyStroke raise notifications only when the new string differs from
    /// the stored one, using ordinal string equality.
    /// </summary>
    private string _OutputKey;
    public string OutputKey
    {
      get
      {
        return _OutputKey;
      }
      set
      {
        if (_OutputKey != value)
        {
          _OutputKey = value;
          am_FirePropertyChanged("OutputKey");
        }
      }
    }
    private string _SendKey;
    public string SendKey
    {
      get
      {
        return _SendKey;
      }
      set
      {
        if (_SendKey != value)
        {
          _SendKey = value;
          am_FirePropertyChanged("SendKey");
        }
      }
    }

    private string _KeyStroke;
    public string KeyStroke
    {
      get
      {
        return _KeyStroke;
      }
      set
      {
        if (_KeyStroke != value)
        {
          _KeyStroke = value;
          am_FirePropertyChanged("KeyStroke");
        }
      }
    }
    /// <summary>
    /// Kept as a nullable field so that an unset value can read as Visible. The public property
    /// itself is non-nullable.
    /// </summary>
    private Visibility? _Visiblity;
    public Visibility Visiblity
    {
      get
      {
        if (!_Visiblity.HasValue) _Visiblity = Visibility.Visible;
        return _Visiblity.Value;
      }
      set
      {
        // Before the first read the field is null, so assigning Visible still counts as a change
        // and raises the notification.
        if (_Visiblity != value)
        {
          _Visiblity = value;
          am_FirePropertyChanged("Visiblity");
        }
      }
    }
    /// <summary>
    /// Maps true to Visible and false to Collapsed. A Hidden value reads as false. Setting this
    /// property raises the "Visiblity" notification, not one named IsVisible.
    /// </summary>
    public bool IsVisible
    {
      get { return Visiblity == Visibility.Visible; }
      set { Visiblity = value ? Visibility.Visible : Visibility.Collapsed; }
    }
    /// <summary>
    /// The first read turns an unset value into false. The setter raises a notification on every
    /// assignment, and assigning null makes the next read return false.
    /// </summary>
    private bool? _IsChecked;
    public bool? IsChecked
    {
      get { if (!_IsChecked.HasValue) _IsChecked = false; return _IsChecked; }
      set { _IsChecked = value; am_FirePropertyChanged("IsChecked"); }
    }

    /// <summary>
    /// Auto-property with no change notification and no serialization attribute.
    /// </summary>
    public bool IsOverridden { get; set; }

    #region Implementation AB_IResolveAssemblies members
    /// <summary>
    /// The module part passed as the first argument to every AsmResolveHelper.GetAsmName call
    /// below. The other two arguments name the layer and its suffix.
    /// </summary>
    const string ModuleUniquePart = "Command";
    /// <summary>
    /// Explicit interface implementations, reachable only through an AB_IResolveAssemblies
    /// reference. Each asks AsmResolveHelper for a type name for one layer: business process, data
    /// access, view model or data maps.
    /// </summary>
    string AB_IResolveAssemblies.ap_BusinessProcessTypeName
    {
      get { return AsmResolveHelper.GetAsmName(ModuleUniquePart, "BusinessProcess", "BP"); }
    }

    string AB_IResolveAssemblies.ap_DalTypeName
    {
      get { return AsmResolveHelper.GetAsmName(ModuleUniquePart, "DataAccessLayer", "DALForSQL"); }
    }

    string AB_IResolveAssemblies.ap_ViewModelTypeName
    {
      get { return AsmResolveHelper.GetAsmName(ModuleUniquePart, "ViewModel", "ViewModel"); ; }
    }

    string AB_IResolveAssemblies.ap_DataMapsTypeName
    {
      get { return AsmResolveHelper.GetAsmName(ModuleUniquePart, "DataMaps", "Maps"); }
    }

    #endregion

  }
}

/*
 * Defines a serializable entity for one message-recipient row. Every persisted value lives in the
 * accelerator base class's property store, addressed through one static metadata object per
 * property instead of a backing field. The static constructor gathers these metadata objects,
 * together with the local and shared message and description resource types, into one entity-info
 * object that every instance shares. Attributes on each property carry the rules that validators
 * and the framework read: the two-part key, required fields, length caps, and the audit and
 * delete-flag roles. Computed members then build a display name from the recipient's name fields,
 * and a title, message text and unique name from the current title mode and RecipientId.
 */
using System;
using System.Text; // Required for StringBuilder in ap_Title
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.MSG_AcceleratorMessagesShared.Properties; // Using NORSAVAN Messages shared Message Resource

namespace NORSAVAN.MSG_MessageRecipientDataEntity
{
  [DataContract]
  public class MSG_MessageRecipientEntity : AB_BusinessObjectEntityBase
  {
    #region Entity Info
    /// <summary>
    /// Shared by every instance of the entity. It stays null until the static constructor has run
    /// RG_DoStaticInit.
    /// </summary>
    private static AB_EntityInfo _EntityInfo;

    /// <summary>
    /// Returns the one static entity-info object, so all instances report the same metadata and
    /// nothing is built per instance.
    /// </summary>
    public override AB_EntityInfo ap_EntityInfo => _EntityInfo;

    /// <summary>
    /// C# runs all static field initializers before this body. By the time RG_DoStaticInit runs,
    /// every *Property metadata field below has already been created by am_CreatePropertyMetaData,
    /// and am_GetPropertyInfo can see all of them.
    /// </summary>
    static MSG_MessageRecipientEntity()
    {
      RG_DoStaticInit();
    }

    private static void RG_DoStaticInit()
    {
      // Passes the entity type, then this entity's own message and description resource types next
      // to the shared messages ones, and receives the built entity info through the out parameter
      // into _EntityInfo.
      am_GetPropertyInfo(typeof(MSG_MessageRecipientEntity),
        typeof(NORSAVAN.MSG_MessageRecipientDataEntity.Properties.MessageResource),
        typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.MessageResource),
        typeof(NORSAVAN.MSG_MessageRecipientDataEntity.Properties.DescriptionResource),
        typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource),
        out _EntityInfo);
    }
    #endregion

    #region Property Definitions

    /// <summary>
    /// Defines the property metadata for MessageId.
    /// </summary>
    public static AB_PropertyMetadata<Guid?> MessageIdProperty = 
      am_CreatePropertyMetaData<Guid?>(nameof(MessageId), DescriptionResource.MESSAGEID);
    /// <summary>
    /// Gets or sets the MessageId.
    /// </summary>
    [AB_ReceivedBroadcastDataMember(nameof(MessageId))]
    [AB_Key]
    [AB_DoNotCopy]
    [AB_RequiredField("BasicRequiredFieldError")]
    [DataMember]
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.Display(Name = "MESSAGEID", ResourceType = typeof(DescriptionResource))]
    public Guid? MessageId
    {
      // No field backs this property. Reads and writes go through the base-class store, keyed by
      // MessageIdProperty. It is one of the two AB_Key members, it is excluded from copying by
      // AB_DoNotCopy, and it must be non-null to pass the Required check.
      get => am_GetPropertyValue<Guid?>(MessageIdProperty); 
      set => am_SetPropertyValue(MessageIdProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for RecipientId.
    /// </summary>
    public static AB_PropertyMetadata<int?> RecipientIdProperty = 
      am_CreatePropertyMetaData<int?>(nameof(RecipientId), DescriptionResource.RECIPIENTID);
    /// <summary>
    /// Gets or sets the RecipientId.
    /// </summary>
    [AB_Key]
    [AB_DoNotCopy]
    [AB_RequiredField("BasicRequiredFieldError")]
    [DataMember]
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.Display(Name = "RECIPIENTID", ResourceType = typeof(DescriptionResource))]
    public int? RecipientId
    {
      // Second half of the composite key with MessageId, so one message can have many rows, one
      // per recipient id. ap_Title also appends this value when it is set.
      get => am_GetPropertyValue<int?>(RecipientIdProperty); 
      set => am_SetPropertyValue(RecipientIdProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for HasRead.
    /// </summary>
    public static AB_PropertyMetadata<bool?> HasReadProperty = 
      am_CreatePropertyMetaData<bool?>(nameof(HasRead), DescriptionResource.HASREAD);

    /// <summary>
    /// Gets or sets the HasRead flag.
    /// </summary>
    [AB_RequiredField("BasicRequiredFieldError")]
    [DataMember]
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.Display(Name = "HASREAD", ResourceType = typeof(DescriptionResource))]
    [AB_Length(1, "BasicLengthError")]
    public bool? HasRead
    {
      // The type is nullable, but the value is marked Required, so a null HasRead fails
      // DataAnnotations validation even though the property can hold it.
      get => am_GetPropertyValue<bool?>(HasReadProperty); 
      set => am_SetPropertyValue(HasReadProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for CreateUser.
    /// </summary>
    public static AB_PropertyMetadata<string> CreateUserProperty = 
      am_CreatePropertyMetaData<string>(nameof(CreateUser), DescriptionResource.CREATEUSER);
    /// <summary>
    /// Gets or sets the CreateUser.
    /// </summary>
    [DataMember]
    [System.ComponentModel.DataAnnotations.Display(Name = "CREATEUSER", ResourceType = typeof(DescriptionResource))]
    [System.ComponentModel.DataAnnotations.StringLength(128)]
    [AB_Length(128, "BasicLengthError")]
    [AB_CreateUser]
    public string CreateUser
    {
      // Tagged AB_CreateUser for the audit role. The 128-character cap is declared twice, through
      // StringLength for DataAnnotations and through AB_Length with the BasicLengthError message
      // key.
      get => am_GetPropertyValue<string>(CreateUserProperty); 
      set => am_SetPropertyValue(CreateUserProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for CreateDateTime.
    /// </summary>
    public static AB_PropertyMetadata<DateTime?> CreateDateTimeProperty = 
      am_CreatePropertyMetaData<DateTime?>(nameof(CreateDateTime), DescriptionResource.RECEIVEDDATE);

    /// <summary>
    /// Gets or sets the CreateDateTime.
    /// </summary>
    [DataMember]
    [System.ComponentModel.DataAnnotations.Display(Name = "CREATEDATETIME", ResourceType = typeof(DescriptionResource))]
    [AB_CreateDate]
    public DateTime? CreateDateTime
    {
      // Tagged AB_CreateDate as the creation timestamp. It has no length or required rule, so null
      // is accepted.
      get => am_GetPropertyValue<DateTime?>(CreateDateTimeProperty); 
      set => am_SetPropertyValue(CreateDateTimeProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for LastChangeUser.
    /// </summary>
    public static AB_PropertyMetadata<string> LastChangeUserProperty = 
      am_CreatePropertyMetaData<string>(nameof(LastChangeUser), DescriptionResource.LASTCHANGEUSER);
    /// <summary>
    /// Gets or sets the LastChangeUser.
    /// </summary>
    [DataMember]
    [System.ComponentModel.DataAnnotations.Display(Name = "LASTCHANGEUSER", ResourceType = typeof(DescriptionResource))]
    [System.ComponentModel.DataAnnotations.StringLength(128)]
    [AB_Length(128, "BasicLengthError")]
    [AB_LastChangeUser]
    public string LastChangeUser
    {
      // Tagged AB_LastChangeUser. It carries the same 128-character cap as CreateUser, declared
      // through both attribute kinds.
      get => am_GetPropertyValue<string>(LastChangeUserProperty); 
      set => am_SetPropertyValue(LastChangeUserProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for LastChangeDateTime.
    /// </summary>
    public static AB_PropertyMetadata<DateTime?> LastChangeDateTimeProperty = 
      am_CreatePropertyMetaData<DateTime?>(nameof(LastChangeDateTime), DescriptionResource.LASTCHANGEDATETIME);
    /// <summary>
    /// Gets or sets the LastChangeDateTime.
    /// </summary>
    [DataMember]
    [System.ComponentModel.DataAnnotations.Display(Name = "LASTCHANGEDATETIME", ResourceType = typeof(DescriptionResource))]
    [AB_LastChangeDate]
    public DateTime? LastChangeDateTime
    {
      // Tagged AB_LastChangeDate as the last-change timestamp. It has no required rule, so it may
      // stay null.
      get => am_GetPropertyValue<DateTime?>(LastChangeDateTimeProperty); 
      set => am_SetPropertyValue(LastChangeDateTimeProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for IsDeleted.
    /// </summary>
    public static AB_PropertyMetadata<bool?> IsDeletedProperty = 
      am_CreatePropertyMetaData<bool?>(nameof(IsDeleted), DescriptionResource.ISDELETED, false);
    /// <summary>
    /// Gets or sets the IsDeleted flag.
    /// </summary>
    [DataMember]
    [System.ComponentModel.DataAnnotations.Display(Name = "ISDELETED", ResourceType = typeof(DescriptionResource))]
    [AB_DeleteFlag("Y", "N")]
    [AB_DefaultValueUse(true)]
    [AB_Length(1, "BasicLengthError")]
    public bool? IsDeleted
    {
      // This metadata is the only one created with an extra false argument. The property is also
      // marked AB_DefaultValueUse(true), and AB_DeleteFlag is given the values "Y" and "N".
      get => am_GetPropertyValue<bool?>(IsDeletedProperty); 
      set => am_SetPropertyValue(IsDeletedProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for DeletedUser.
    /// </summary>
    public static AB_PropertyMetadata<string> DeletedUserProperty = 
      am_CreatePropertyMetaData<string>(nameof(DeletedUser), DescriptionResource.DELETEUSER);
    /// <summary>
    /// Gets or sets the DeletedUser.
    /// </summary>
    [DataMember]
    [System.ComponentModel.DataAnnotations.Display(Name = "DELETEUSER", ResourceType = typeof(DescriptionResource))]
    [System.ComponentModel.DataAnnotations.StringLength(128)]
    [AB_Length(128, "BasicLengthError")]
    [AB_DeletedUser]
    public string DeletedUser
    {
      // Tagged AB_DeletedUser, capped at 128 characters like the other audit user names.
      get => am_GetPropertyValue<string>(DeletedUserProperty); 
      set => am_SetPropertyValue(DeletedUserProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for DeletedDateTime.
    /// </summary>
    public static AB_PropertyMetadata<DateTime?> DeletedDateTimeProperty = 
      am_CreatePropertyMetaData<DateTime?>(nameof(DeletedDateTime), DescriptionResource.DELETEDATETIME);
    /// <summary>
    /// Gets or sets the DeletedDateTime.
    /// </summary>
    [DataMember]
    [System.ComponentModel.DataAnnotations.Display(Name = "DELETEDATETIME", ResourceType = typeof(DescriptionResource))]
    [AB_DeletedDate]
    public DateTime? DeletedDateTime
    {
      // Tagged AB_DeletedDate. It pairs with DeletedUser and the IsDeleted flag.
      get => am_GetPropertyValue<DateTime?>(DeletedDateTimeProperty); 
      set => am_SetPropertyValue(DeletedDateTimeProperty, value);
    }

    #region Virtual Properties
    /// <summary>
    /// Defines the property metadata for RecipientUsername.
    /// </summary>
    public static AB_PropertyMetadata<string> RecipientUsernameProperty = 
      am_CreatePropertyMetaData<string>(nameof(RecipientUsername), DescriptionResource.RECIPIENTUSERNAME);
    /// <summary>
    /// Gets or sets the RecipientUsername.
    /// </summary>
    [DataMember]
    [System.ComponentModel.DataAnnotations.Display(Name = "RECIPIENTUSERNAME", ResourceType = typeof(DescriptionResource))]
    [System.ComponentModel.DataAnnotations.StringLength(128)]
    [AB_Length(128, "BasicLengthError")]
    public string RecipientUsername
    {
      // Also the fallback that RecipientFullName returns when both name parts are missing or
      // blank.
      get => am_GetPropertyValue<string>(RecipientUsernameProperty); 
      set => am_SetPropertyValue(RecipientUsernameProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for RecipientFirstName.
    /// </summary>
    public static AB_PropertyMetadata<string> RecipientFirstNameProperty = 
      am_CreatePropertyMetaData<string>(nameof(RecipientFirstName), DescriptionResource.RECIPIENTFIRSTNAME);
    /// <summary>
    /// Gets or sets the RecipientFirstName.
    /// </summary>
    [DataMember]
    [System.ComponentModel.DataAnnotations.Display(Name = "RECIPIENTFIRSTNAME", ResourceType = typeof(DescriptionResource))]
    [System.ComponentModel.DataAnnotations.StringLength(128)]
    [AB_Length(128, "BasicLengthError")]
    public string RecipientFirstName
    {
      // First half of the text that RecipientFullName builds.
      get => am_GetPropertyValue<string>(RecipientFirstNameProperty); 
      set => am_SetPropertyValue(RecipientFirstNameProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for RecipientLastName.
    /// </summary>
    public static AB_PropertyMetadata<string> RecipientLastNameProperty = 
      am_CreatePropertyMetaData<string>(nameof(RecipientLastName), DescriptionResource.RECIPIENTLASTNAME);
    /// <summary>
    /// Gets or sets the RecipientLastName.
    /// </summary>
    [DataMember]
    [System.ComponentModel.DataAnnotations.Display(Name = "RECIPIENTLASTNAME", ResourceType = typeof(DescriptionResource))]
    [System.ComponentModel.DataAnnotations.StringLength(128)]
    [AB_Length(128, "BasicLengthError")]
    public string RecipientLastName
    {
      // Second half of the text that RecipientFullName builds, after a single space.
      get => am_GetPropertyValue<string>(RecipientLastNameProperty); 
      set => am_SetPropertyValue(RecipientLastNameProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for RecipientEmail.
    /// </summary>
    public static AB_PropertyMetadata<string> RecipientEmailProperty = 
      am_CreatePropertyMetaData<string>(nameof(RecipientEmail), DescriptionResource.RECIPIENTEMAIL);
    /// <summary>
    /// Gets or sets the RecipientEmail.
    /// </summary>
    [DataMember]
    [System.ComponentModel.DataAnnotations.Display(Name = "RECIPIENTEMAIL", ResourceType = typeof(DescriptionResource))]
    [System.ComponentModel.DataAnnotations.StringLength(1024)]
    [AB_Length(1024, "BasicLengthError")]
    public string RecipientEmail
    {
      // Capped at 1024 characters, a longer limit than the 128 used for the recipient's name
      // fields.
      get => am_GetPropertyValue<string>(RecipientEmailProperty); 
      set => am_SetPropertyValue(RecipientEmailProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for MessageType.
    /// </summary>
    public static AB_PropertyMetadata<string> MessageTypeProperty = 
      am_CreatePropertyMetaData<string>(nameof(MessageType), DescriptionResource.MESSAGETYPE);
    /// <summary>
    /// Gets or sets the MessageType.
    /// </summary>
    [DataMember]
    [System.ComponentModel.DataAnnotations.Display(Name = "MESSAGETYPE", ResourceType = typeof(DescriptionResource))]
    [System.ComponentModel.DataAnnotations.StringLength(20)]
    [AB_Length(20, "BasicLengthError")]
    public string MessageType
    {
      // Has the tightest string cap in the entity: 20 characters.
      get => am_GetPropertyValue<string>(MessageTypeProperty); 
      set => am_SetPropertyValue(MessageTypeProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for SenderUserId.
    /// </summary>
    public static AB_PropertyMetadata<int?> SenderUserIdProperty = 
      am_CreatePropertyMetaData<int?>(nameof(SenderUserId), DescriptionResource.SENDERUSERID);
    /// <summary>
    /// Gets or sets the SenderUserId.
    /// </summary>
    [DataMember]
    [System.ComponentModel.DataAnnotations.Display(Name = "SENDERUSERID", ResourceType = typeof(DescriptionResource))]
    public int? SenderUserId
    {
      // Optional sender id with no required rule, unlike the two key ids.
      get => am_GetPropertyValue<int?>(SenderUserIdProperty); 
      set => am_SetPropertyValue(SenderUserIdProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for SenderUsername.
    /// </summary>
    public static AB_PropertyMetadata<string> SenderUsernameProperty = 
      am_CreatePropertyMetaData<string>(nameof(SenderUsername), DescriptionResource.SENDERUSERNAME);
    /// <summary>
    /// Gets or sets the SenderUsername.
    /// </summary>
    [DataMember]
    [System.ComponentModel.DataAnnotations.Display(Name = "SENDERUSERNAME", ResourceType = typeof(DescriptionResource))]
    public string SenderUsername
    {
      // Unlike RecipientUsername, it has no length attribute, so no cap is checked here.
      get => am_GetPropertyValue<string>(SenderUsernameProperty); 
      set => am_SetPropertyValue(SenderUsernameProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for Subject.
    /// </summary>
    public static AB_PropertyMetadata<string> SubjectProperty = 
      am_CreatePropertyMetaData<string>(nameof(Subject), DescriptionResource.SUBJECT);
    /// <summary>
    /// Gets or sets the Subject.
    /// </summary>
    [DataMember]
    [System.ComponentModel.DataAnnotations.Display(Name = "SUBJECT", ResourceType = typeof(DescriptionResource))]
    [System.ComponentModel.DataAnnotations.StringLength(1024)]
    [AB_Length(1024, "BasicLengthError")]
    public string Subject
    {
      // Capped at 1024 characters through both StringLength and AB_Length.
      get => am_GetPropertyValue<string>(SubjectProperty); 
      set => am_SetPropertyValue(SubjectProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for Body.
    /// </summary>
    public static AB_PropertyMetadata<string> BodyProperty = 
      am_CreatePropertyMetaData<string>(nameof(Body), DescriptionResource.BODY);
    /// <summary>
    /// Gets or sets the Body.
    /// </summary>
    [DataMember]
    [System.ComponentModel.DataAnnotations.Display(Name = "BODY", ResourceType = typeof(DescriptionResource))]
    public string Body
    {
      // Has no length attribute at all, so the body text has no cap at this level.
      get => am_GetPropertyValue<string>(BodyProperty); 
      set => am_SetPropertyValue(BodyProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for InReferenceToName.
    /// </summary>
    public static AB_PropertyMetadata<string> InReferenceToNameProperty = 
      am_CreatePropertyMetaData<string>(nameof(InReferenceToName), DescriptionResource.INREFERENCETONAME);
    /// <summary>
    /// Gets or sets the InReferenceToName.
    /// </summary>
    [DataMember]
    [System.ComponentModel.DataAnnotations.Display(Name = "INREFERENCETONAME", ResourceType = typeof(DescriptionResource))]
    [System.ComponentModel.DataAnnotations.StringLength(1024)]
    [AB_Length(1024, "BasicLengthError")]
    public string InReferenceToName
    {
      // This and the next two InReferenceTo* members are each capped at 1024 characters with the
      // same pair of attributes.
      get => am_GetPropertyValue<string>(InReferenceToNameProperty); 
      set => am_SetPropertyValue(InReferenceToNameProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for InReferenceToKey.
    /// </summary>
    public static AB_PropertyMetadata<string> InReferenceToKeyProperty = 
      am_CreatePropertyMetaData<string>(nameof(InReferenceToKey), DescriptionResource.INREFERENCETOKEY);
    /// <summary>
    /// Gets or sets the InReferenceToKey.
    /// </summary>
    [DataMember]
    [System.ComponentModel.DataAnnotations.Display(Name = "INREFERENCETOKEY", ResourceType = typeof(DescriptionResource))]
    [System.ComponentModel.DataAnnotations.StringLength(1024)]
    [AB_Length(1024, "BasicLengthError")]
    public string InReferenceToKey
    {
      // Stored as a string capped at 1024 characters, so any key held here must fit that length as
      // text.
      get => am_GetPropertyValue<string>(InReferenceToKeyProperty); 
      set => am_SetPropertyValue(InReferenceToKeyProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for InReferenceToTitle.
    /// </summary>
    public static AB_PropertyMetadata<string> InReferenceToTitleProperty = 
      am_CreatePropertyMetaData<string>(nameof(InReferenceToTitle), DescriptionResource.INREFERENCETOTITLE);
    /// <summary>
    /// Gets or sets the InReferenceToTitle.
    /// </summary>
    [DataMember]
    [System.ComponentModel.DataAnnotations.Display(Name = "INREFERENCETOTITLE", ResourceType = typeof(DescriptionResource))]
    [System.ComponentModel.DataAnnotations.StringLength(1024)]
    [AB_Length(1024, "BasicLengthError")]
    public string InReferenceToTitle
    {
      // Capped at 1024 characters like the other reference fields.
      get => am_GetPropertyValue<string>(InReferenceToTitleProperty); 
      set => am_SetPropertyValue(InReferenceToTitleProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for ReferenceName.
    /// </summary>
    public static AB_PropertyMetadata<string> ReferenceNameProperty = 
      am_CreatePropertyMetaData<string>(nameof(ReferenceName), DescriptionResource.REFERENCENAME);
    /// <summary>
    /// Gets or sets the ReferenceName.
    /// </summary>
    [DataMember]
    [System.ComponentModel.DataAnnotations.Display(Name = "REFERENCENAME", ResourceType = typeof(DescriptionResource))]
    [System.ComponentModel.DataAnnotations.StringLength(1024)]
    [AB_Length(1024, "BasicLengthError")]
    public string ReferenceName
    {
      // This and the next two Reference* members follow the same 1024-character pattern as the
      // InReferenceTo* group.
      get => am_GetPropertyValue<string>(ReferenceNameProperty); 
      set => am_SetPropertyValue(ReferenceNameProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for ReferenceKey.
    /// </summary>
    public static AB_PropertyMetadata<string> ReferenceKeyProperty = 
      am_CreatePropertyMetaData<string>(nameof(ReferenceKey), DescriptionResource.REFERENCEKEY);
    /// <summary>
    /// Gets or sets the ReferenceKey.
    /// </summary>
    [DataMember]
    [System.ComponentModel.DataAnnotations.Display(Name = "REFERENCEKEY", ResourceType = typeof(DescriptionResource))]
    [System.ComponentModel.DataAnnotations.StringLength(1024)]
    [AB_Length(1024, "BasicLengthError")]
    public string ReferenceKey
    {
      // Stored as text capped at 1024 characters, like InReferenceToKey.
      get => am_GetPropertyValue<string>(ReferenceKeyProperty); 
      set => am_SetPropertyValue(ReferenceKeyProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for ReferenceTitle.
    /// </summary>
    public static AB_PropertyMetadata<string> ReferenceTitleProperty = 
      am_CreatePropertyMetaData<string>(nameof(ReferenceTitle), DescriptionResource.REFERENCETITLE);
    /// <summary>
    /// Gets or sets the ReferenceTitle.
    /// </summary>
    [DataMember]
    [System.ComponentModel.DataAnnotations.Display(Name = "REFERENCETITLE", ResourceType = typeof(DescriptionResource))]
    [System.ComponentModel.DataAnnotations.StringLength(1024)]
    [AB_Length(1024, "BasicLengthError")]
    public string ReferenceTitle
    {
      // Last of the reference fields, capped at 1024 characters.
      get => am_GetPropertyValue<string>(ReferenceTitleProperty); 
      set => am_SetPropertyValue(ReferenceTitleProperty, value);
    }

    /// <summary>
    /// Defines the property metadata for RecipientFullName.
    /// </summary>
    public static AB_PropertyMetadata<string> RecipientFullNameProperty = 
      am_CreatePropertyMetaData<string>(nameof(RecipientFullName), DescriptionResource.RECIPIENTFULLNAME);
    /// <summary>
    /// Gets the full name of the recipient.
    /// </summary>
    [AB_VirtualMember]
    public string RecipientFullName
    {
      // Get-only and marked AB_VirtualMember. It is recomputed on every read and never stored
      // through RecipientFullNameProperty.
      get
      {
        // Null parts interpolate as empty strings. With first name "Ann" and no last name the
        // result is "Ann " with the trailing space kept, because nothing trims it.
        var fullName = $"{RecipientFirstName} {RecipientLastName}";
        // Only when both parts are null, empty or blank is the whole string whitespace, for
        // example " ". Then the username is returned instead, and that can itself be null.
        if (string.IsNullOrWhiteSpace(fullName)) fullName = RecipientUsername;
        return fullName;
      }
    }

    /// <summary>
    /// Gets or sets whether the user can modify this message.
    /// </summary>
    public bool UserCanModify { get; set; }

    /// <summary>
    /// The title can be set explicitly or computed. A computed title is built on every read from
    /// ap_TitleMode and RecipientId, and it is never stored.
    /// </summary>
    public override string ap_Title
    {
      get
      {
        // A value assigned through the setter always wins. The text is built only while the base
        // title is null or empty.
        if (string.IsNullOrEmpty(base.ap_Title))
        {
          StringBuilder tempTitle = new StringBuilder();
          // The mode picks which resource string starts the title. A mode that no case lists
          // leaves the builder empty.
          switch (ap_TitleMode)
          {
            // New, SubBrowserNew and Edit all fall through to the same TITLENEW text.
            case AB_TitleMode.New:
            case AB_TitleMode.SubBrowserNew:
            case AB_TitleMode.Edit:
              tempTitle.AppendFormat("{0}", MessageResource.TITLENEW);
              break;
            case AB_TitleMode.Display:
              tempTitle.AppendFormat("{0}", MessageResource.TITLEDISPLAY);
              break;
            case AB_TitleMode.View:
              tempTitle.AppendFormat("{0}", MessageResource.TITLEOPEN);
              break;
            case AB_TitleMode.Browse:
              tempTitle.AppendFormat("{0}", MessageResource.TITLESUBBROWSER);
              break;
            // For None the format string adds a space after TITLEOPEN, so the id suffix below
            // follows that space.
            case AB_TitleMode.None:
              tempTitle.AppendFormat("{0} ", MessageResource.TITLEOPEN);
              break;
          }

          // Example: in Display mode with RecipientId 42 the title becomes the TITLEDISPLAY text
          // followed by " - 42". With no id and an unlisted mode the result is an empty string.
          if (RecipientId.HasValue)
          {
            tempTitle.AppendFormat(" - {0}", RecipientId);
          }
          // Because this value is returned without being stored, later reads still take the
          // computed branch and pick up any change of mode or id.
          return tempTitle.ToString();
        }
        return base.ap_Title;
      }
      // Storing a non-empty value here makes the getter return it from then on, instead of
      // building a title.
      set => base.ap_Title = value;
    }

    public override string ap_MessageField
    {
      // When no message field has been set, the getter returns the current title wrapped in double
      // quotes. A title T becomes "T" with the quote characters included, and an empty computed
      // title gives just the two quotes.
      get => string.IsNullOrEmpty(base.ap_MessageField) ? "\"" + ap_Title + "\"" : base.ap_MessageField;
      set => base.ap_MessageField = value;
    }

    public override string ap_UniqueName
    {
      // When no unique name has been set, the getter returns the fixed text "Message Recipient -
      // ", trailing separator included, with nothing appended after it.
      get => string.IsNullOrEmpty(base.ap_UniqueName) ? "Message Recipient - " : base.ap_UniqueName;
      set => base.ap_UniqueName = value;
    }
    #endregion
    #endregion
  }
}

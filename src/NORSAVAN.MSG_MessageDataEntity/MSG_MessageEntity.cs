using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.MSG_MessageRecipientDataEntity;

namespace NORSAVAN.MSG_MessageDataEntity
{
	[DataContract]
	public class MSG_MessageEntity : AB_BusinessObjectEntityBase
	{
		static MSG_MessageEntity ()
		{
			RG_DoStaticInit();
		}
		public MSG_MessageEntity()
		{
			RecipientUsernames = new List<string>();
			MessageParents = new ObservableCollection<MSG_MessageEntity>();
		}
		#region Metadata

		private static AB_EntityInfo _EntityInfo;

		private static void RG_DoStaticInit()
		{
			am_GetPropertyInfo(typeof(MSG_MessageEntity), typeof(NORSAVAN.MSG_MessageDataEntity.Properties.MessageResource), typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.MessageResource), typeof(NORSAVAN.MSG_MessageDataEntity.Properties.DescriptionResource), typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource), out _EntityInfo);
		}

		public static AB_PropertyMetadata<Guid?> MessageIdProperty = am_CreatePropertyMetaData<Guid?>("MessageId", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.MESSAGEID, null);
		public static AB_PropertyMetadata<string> MessageTypeProperty = am_CreatePropertyMetaData<string>("MessageType", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.MESSAGETYPE, null);
		public static AB_PropertyMetadata<int?> SenderUserIdProperty = am_CreatePropertyMetaData<int?>("SenderUserId", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.SENDERUSERID, null);
		public static AB_PropertyMetadata<string> SubjectProperty = am_CreatePropertyMetaData<string>("Subject", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.SUBJECT, null);
		public static AB_PropertyMetadata<string> BodyProperty = am_CreatePropertyMetaData<string>("Body", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.BODY, null);
		public static AB_PropertyMetadata<bool?> HasAttachmentsProperty = am_CreatePropertyMetaData<bool?>("HasAttachments", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.HASATTACHMENTS, false);
		public static AB_PropertyMetadata<Guid?> InReplyToMessageIdProperty = am_CreatePropertyMetaData<Guid?>("InReplyToMessageId", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.INREPLYTO, null);
		public static AB_PropertyMetadata<string> InReferenceToNameProperty = am_CreatePropertyMetaData<string>("InReferenceToName", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.INREFERENCETONAME, null);
		public static AB_PropertyMetadata<string> InReferenceToKeyProperty = am_CreatePropertyMetaData<string>("InReferenceToKey", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.INREFERENCETOKEY, null);
		public static AB_PropertyMetadata<string> InReferenceToTitleProperty = am_CreatePropertyMetaData<string>("InReferenceToTitle", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.INREFERENCETOTITLE, null);
		public static AB_PropertyMetadata<string> ReferenceNameProperty = am_CreatePropertyMetaData<string>("ReferenceName", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.REFERENCENAME, null);
		public static AB_PropertyMetadata<string> ReferenceKeyProperty = am_CreatePropertyMetaData<string>("ReferenceKey", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.REFERENCEKEY, null);
		public static AB_PropertyMetadata<string> ReferenceTitleProperty = am_CreatePropertyMetaData<string>("ReferenceTitle", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.REFERENCETITLE, null);

		public static AB_PropertyMetadata<string> CreateUserProperty = am_CreatePropertyMetaData<string>("CreateUser", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.CREATEUSER, null);
		public static AB_PropertyMetadata<DateTime?> CreateDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("CreateDateTime", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.CREATEDATE, null);
		public static AB_PropertyMetadata<string> LastChangeUserProperty = am_CreatePropertyMetaData<string>("LastChangeUser", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.LASTCHANGEUSER, null);
		public static AB_PropertyMetadata<DateTime?> LastChangeDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("LastChangeDateTime", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.LASTCHANGEDATETIME, null);

		public static AB_PropertyMetadata<bool?> IsDeletedProperty = am_CreatePropertyMetaData<bool?>("IsDeleted", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.ISDELETED, false);
		public static AB_PropertyMetadata<string> DeletedUserProperty = am_CreatePropertyMetaData<string>("DeletedUser", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.DELETEUSER, null);
		public static AB_PropertyMetadata<DateTime?> DeletedDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("DeletedDateTime", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.DELETEDATETIME, null);

		public static AB_PropertyMetadata<string> SenderUserNameProperty = am_CreatePropertyMetaData<string>("SenderUserName", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.SENDERUSERNAME, null);
		public static AB_PropertyMetadata<string> SenderFirstNameProperty = am_CreatePropertyMetaData<string>("SenderFirstName", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.SENDERFIRSTNAME, null);
		public static AB_PropertyMetadata<string> SenderLastNameProperty = am_CreatePropertyMetaData<string>("SenderLastName", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.SENDERLASTNAME, null);
		public static AB_PropertyMetadata<string> SenderEmailProperty = am_CreatePropertyMetaData<string>("SenderEmail", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.SENDEREMAIL, null);

		public static AB_PropertyMetadata<int?> MessageDepthProperty = am_CreatePropertyMetaData<int?>("MessageDepth", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.MESSAGEDEPTH, null);
		public static AB_PropertyMetadata<bool?> HasReadProperty = am_CreatePropertyMetaData<bool?>("HasRead", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.HASREAD, null);
		public static AB_PropertyMetadata<int?> RecipientIdProperty = am_CreatePropertyMetaData<int?>("RecipientId", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.RECIPIENTID, null);

		#region Private members

		/// <summary>
		/// Collection of parent messages
		/// </summary>
		[DataMember]
		ObservableCollection<MSG_MessageEntity> _MessageParents;
		/// <summary>
		/// Collection of recipients
		/// </summary>
		[DataMember]
		ObservableCollection<MSG_MessageRecipientEntity> _Recipients;
		/// <summary>
		/// In Reference To Message
		/// </summary>
		AB_BusinessObjectEntityBase _InReferenceToEntity;
		/// <summary>
		/// Collection of attachments
		/// </summary>
		ObservableCollection<AB_AttachmentEntity> _Attachments;
		#endregion

		#endregion

		#region Entity Info Property

		/// <summary>
		///     Entity information for this entity.
		/// </summary>
		public override AB_EntityInfo ap_EntityInfo { get { return _EntityInfo; } }

		#endregion

		#region Properties

		/// <summary>
		/// Identifying field for this entity.
		/// </summary>
		[AB_Key]
		[AB_DoNotCopy]
		[Display(Name = "MESSAGEID", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[DataMember]
		public Guid? MessageId
		{
			get { return am_GetPropertyValue(MessageIdProperty); }
			set { am_SetPropertyValue(MessageIdProperty, value); }
		}
		/// <summary>
		/// MESSAGETYPE
		/// </summary>
		[Display(Name = "MESSAGETYPE", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[StringLength(20)]
		[AB_Length(20, "BasicLengthError")]
		[DataMember]
		public string MessageType
		{
			get { return am_GetPropertyValue(MessageTypeProperty); }
			set { am_SetPropertyValue(MessageTypeProperty, value); }
		}
		/// <summary>
		/// SenderUserId
		/// </summary>
		[Display(Name = "SENDERUSERID", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[DataMember]
		public int? SenderUserId
		{
			get { return am_GetPropertyValue(SenderUserIdProperty); }
			set { am_SetPropertyValue(SenderUserIdProperty, value); }
		}
		/// <summary>
		/// Subject of the message
		/// </summary>
		[Display(Name = "SUBJECT", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[StringLength(1024)]
		[AB_Length(1024, "BasicLengthError")]
		[Required(AllowEmptyStrings = false)]
		[DataMember]
		public string Subject
		{
			get { return am_GetPropertyValue(SubjectProperty); }
			set { am_SetPropertyValue(SubjectProperty, value); }
		}
		/// <summary>
		/// Body of the message
		/// </summary>
		[Display(Name = "BODY", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[Required(AllowEmptyStrings = false)]
		[DataMember]
		public string Body
		{
			get { return am_GetPropertyValue(BodyProperty); }
			set
			{
				am_SetPropertyValue(BodyProperty, value);
				am_FirePropertyChanged("BodySummary");
			}
		}
		/// <summary>
		/// Determines if this message is known to have attachments
		/// </summary>
		[Display(Name = "HasAttachments", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[DataMember]
		public Boolean? HasAttachments
		{
			get { return am_GetPropertyValue(HasAttachmentsProperty); }
			set { am_SetPropertyValue(HasAttachmentsProperty, value); }
		}
		/// <summary>
		/// InReplyToMessageId
		/// </summary>
		[Display(Name = "INREPLYTO", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[DataMember]
		public Guid? InReplyToMessageId
		{
			get { return am_GetPropertyValue(InReplyToMessageIdProperty); }
			set { am_SetPropertyValue(InReplyToMessageIdProperty, value); }
		}
		/// <summary>
		/// The name of the entity to which this message is a reference
		/// </summary>
		[AB_ReceivedBroadcastDataMember("ap_EntityName")]
		[Display(Name = "INREFERENCETONAME", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[StringLength(1024)]
		[AB_Length(1024, "BasicLengthError")]
		[DataMember]
		public string InReferenceToName
		{
			get { return am_GetPropertyValue(InReferenceToNameProperty); }
			set { am_SetPropertyValue(InReferenceToNameProperty, value); }
		}
		/// <summary>
		/// The key of the entity to which this message is a reference
		/// </summary>
		[AB_ReceivedBroadcastDataMember("ap_UniqueKey")]
		[Display(Name = "INREFERENCETOKEY", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[StringLength(1024)]
		[AB_Length(1024, "BasicLengthError")]
		[DataMember]
		public string InReferenceToKey
		{
			get { return am_GetPropertyValue(InReferenceToKeyProperty); }
			set { am_SetPropertyValue(InReferenceToKeyProperty, value); }
		}
		/// <summary>
		/// The title of the entity to which this message is a reference
		/// </summary>
		[Display(Name = "INREFERENCETOTITLE", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[StringLength(1024)]
		[AB_Length(1024, "BasicLengthError")]
		[DataMember]
		public string InReferenceToTitle
		{
			get { return am_GetPropertyValue(InReferenceToTitleProperty); }
			set
			{
				am_SetPropertyValue(InReferenceToTitleProperty, value);
				am_FirePropertyChanged("ShowInReferenceTo");
			}
		}
		/// <summary>
		/// The name of the entity to which this message is regarding
		/// </summary>
		[Display(Name = "REFERENCENAME", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[StringLength(1024)]
		[AB_Length(1024, "BasicLengthError")]
		[DataMember]
		public string ReferenceName
		{
			get { return am_GetPropertyValue(ReferenceNameProperty); }
			set { am_SetPropertyValue(ReferenceNameProperty, value); }
		}
		/// <summary>
		/// The key of the entity to which this message is regarding
		/// </summary>
		[Display(Name = "REFERENCEKEY", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[StringLength(1024)]
		[AB_Length(1024, "BasicLengthError")]
		[DataMember]
		public string ReferenceKey
		{
			get { return am_GetPropertyValue(ReferenceKeyProperty); }
			set { am_SetPropertyValue(ReferenceKeyProperty, value); }
		}
		/// <summary>
		/// The title of the entity to which this message is regarding
		/// </summary>
		[Display(Name = "REFERENCETITLE", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[StringLength(1024)]
		[AB_Length(1024, "BasicLengthError")]
		[DataMember]
		public string ReferenceTitle
		{
			get { return am_GetPropertyValue(ReferenceTitleProperty); }
			set { am_SetPropertyValue(ReferenceTitleProperty, value); }
		}
		/// <summary>
		/// CreateUser
		/// </summary>
		[Display(Name = "CREATEUSER", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[StringLength(128)]
		[AB_Length(128, "BasicLengthError")]
		[AB_CreateUser]
		[DataMember]
		public string CreateUser
		{
			get { return am_GetPropertyValue(CreateUserProperty); }
			set { am_SetPropertyValue(CreateUserProperty, value); }
		}
		/// <summary>
		/// CreateDateTime
		/// </summary>
		[Display(Name = "CREATEDATETIME", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[AB_CreateDate]
		[DataMember]
		public DateTime? CreateDateTime
		{
			get { return am_GetPropertyValue(CreateDateTimeProperty); }
			set { am_SetPropertyValue(CreateDateTimeProperty, value); }
		}
		/// <summary>
		/// LastChangeUser
		/// </summary>
		[Display(Name = "LASTCHANGEUSER", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[StringLength(128)]
		[AB_Length(128, "BasicLengthError")]
		[AB_LastChangeUser]
		[DataMember]
		public string LastChangeUser
		{
			get { return am_GetPropertyValue(LastChangeUserProperty); }
			set { am_SetPropertyValue(LastChangeUserProperty, value); }
		}
		/// <summary>
		/// LastChangeDateTime
		/// </summary>
		[Display(Name = "LASTCHANGEDATETIME", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[AB_LastChangeDate]
		[DataMember]
		public DateTime? LastChangeDateTime
		{
			get { return am_GetPropertyValue(LastChangeDateTimeProperty); }
			set { am_SetPropertyValue(LastChangeDateTimeProperty, value); }
		}
		/// <summary>
		/// IsDeleted
		/// </summary>
		[Display(Name = "ISDELETED", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[AB_DefaultValueUse(true)]
		[DataMember]
		public bool? IsDeleted
		{
			get { return am_GetPropertyValue(IsDeletedProperty); }
			set { am_SetPropertyValue(IsDeletedProperty, value); }
		}
		/// <summary>
		/// DeletedUser
		/// </summary>
		[Display(Name = "DELETEUSER", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[StringLength(128)]
		[AB_Length(128, "BasicLengthError")]
		[AB_DeletedUser]
		[DataMember]
		public string DeletedUser
		{
			get { return am_GetPropertyValue(DeletedUserProperty); }
			set { am_SetPropertyValue(DeletedUserProperty, value); }
		}
		/// <summary>
		/// DeletedDateTime
		/// </summary>
		[Display(Name = "DELETEDATETIME", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[AB_DeletedDate]
		[DataMember]
		public DateTime? DeletedDateTime
		{
			get { return am_GetPropertyValue(DeletedDateTimeProperty); }
			set { am_SetPropertyValue(DeletedDateTimeProperty, value); }
		}
		/// <summary>
		/// The username of the user
		/// </summary>
		[Display(Name = "SENDERUSERNAME", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[StringLength(128)]
		[AB_Length(128, "BasicLengthError")]
		[DataMember]
		public string SenderUserName
		{
			get { return am_GetPropertyValue(SenderUserNameProperty); }
			set { am_SetPropertyValue(SenderUserNameProperty, value); }
		}
		/// <summary>
		/// The first name of the user
		/// </summary>
		[Display(Name = "SENDERFIRSTNAME", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[StringLength(128)]
		[AB_Length(128, "BasicLengthError")]
		[DataMember]
		public string SenderFirstName
		{
			get { return am_GetPropertyValue(SenderFirstNameProperty); }
			set { am_SetPropertyValue(SenderFirstNameProperty, value); }
		}
		/// <summary>
		/// The last name of the user
		/// </summary>
		[Display(Name = "SENDERLASTNAME", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[StringLength(128)]
		[AB_Length(128, "BasicLengthError")]
		[DataMember]
		public string SenderLastName
		{
			get { return am_GetPropertyValue(SenderLastNameProperty); }
			set { am_SetPropertyValue(SenderLastNameProperty, value); }
		}
		/// <summary>
		/// Email address of the user
		/// </summary>
		[Display(Name = "SENDEREMAIL", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[StringLength(1024)]
		[AB_Length(1024, "BasicLengthError")]
		[DataMember]
		public string SenderEmail
		{
			get { return am_GetPropertyValue(SenderEmailProperty); }
			set { am_SetPropertyValue(SenderEmailProperty, value); }
		}

		/// <summary>
		/// If this message is a reply, this will display how deep in the hierarchy this message is
		/// </summary>
		[Display(Name = "MESSAGEDEPTH", ResourceType = typeof(NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource))]
		[DataMember]
		public int? MessageDepth
		{
			get { return am_GetPropertyValue(MessageDepthProperty); }
			set { am_SetPropertyValue(MessageDepthProperty, value); }
		}
		/// <summary>
		/// If a user has read this message
		/// </summary>
		[DataMember]
		public bool? HasRead
		{
			get { return am_GetPropertyValue(HasReadProperty); }
			set { am_SetPropertyValue(HasReadProperty, value); }
		}
		/// <summary>
		/// Recipient ID of the target recipient
		/// </summary>
		[DataMember]
		public int? RecipientId
		{
			get { return am_GetPropertyValue(RecipientIdProperty); }
			set { am_SetPropertyValue(RecipientIdProperty, value); }
		}

		/// <summary>
		/// Collection of parent messages
		/// </summary>
		public ObservableCollection<MSG_MessageEntity> MessageParents
		{
			get { return _MessageParents; }
			protected set
			{
				if (_MessageParents != null) _MessageParents.CollectionChanged -= _MessageParents_CollectionChanged;
				_MessageParents = value;
				if (value != null) _MessageParents.CollectionChanged += _MessageParents_CollectionChanged;
				am_FirePropertyChanged("ShowMessageParents");
			}
		}
		/// <summary>
		/// Event fired when the collection of parent messages is updated
		/// </summary>
		void _MessageParents_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			am_FirePropertyChanged("ShowMessageParents");
		}

		/// <summary>
		/// Collection of recipient usernames
		/// </summary>
		[DataMember]
		public List<string> RecipientUsernames { get; protected set; }

		/// <summary>
		/// Collection of recipients
		/// </summary>
		public ObservableCollection<MSG_MessageRecipientEntity> Recipients
		{
			get
			{
				if (_Recipients == null)
				{
					_SetRecipientsCollection(new ObservableCollection<MSG_MessageRecipientEntity>());
				}
				return _Recipients;
			}
			set
			{
				_SetRecipientsCollection(value);
			}
		}
		/// <summary>
		/// Event fired when the collection of recipients is updated
		/// </summary>
		void _RecipientsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (sender == null) return;
			am_FirePropertyChanged("ShowRecipients");
			am_FirePropertyChanged("RecipientCount");
		}
		void _SetRecipientsCollection(ObservableCollection<MSG_MessageRecipientEntity> recipients)
		{
			if (_Recipients != null) _Recipients.CollectionChanged -= _RecipientsCollectionChanged;
			_Recipients = recipients;
			if (recipients != null) _Recipients.CollectionChanged += _RecipientsCollectionChanged;
			am_FirePropertyChanged("RecipientCount");
		}
		/// <summary>
		/// The entity this message is in reference to
		/// </summary>
		public AB_BusinessObjectEntityBase InReferenceToEntity
		{
			get { return _InReferenceToEntity; }
			set
			{
				_InReferenceToEntity = value;
				am_FirePropertyChanged("InReferenceToEntity");
			}
		}

		/// <summary>
		/// Collection of attachments
		/// </summary>
		public ObservableCollection<AB_AttachmentEntity> Attachments
		{
			get
			{
				if (_Attachments == null)
				{
					Attachments = new ObservableCollection<AB_AttachmentEntity>();
				}
				return _Attachments;
			}
			set
			{
				if (_Attachments != null) _Attachments.CollectionChanged -= Attachments_CollectionChanged;
				_Attachments = value;
				if (value != null) value.CollectionChanged += Attachments_CollectionChanged;
				am_FirePropertyChanged("Attachments");
				am_FirePropertyChanged("ShowAttachments");
			}
		}
		/// <summary>
		/// Event fired when the collection of attachments is updated
		/// </summary>
		void Attachments_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			am_FirePropertyChanged("ShowAttachments");
		}
		#endregion


		#region Title
		public bool ShowInReferenceTo
		{
			get { return !string.IsNullOrWhiteSpace(InReferenceToTitle); }
		}
		public int RecipientCount
		{
			get { return Recipients.Count; }
		}
		public bool ShowRecipients
		{
			get { return Recipients.Count > 0; }
		}
		public bool ShowAttachments
		{
			get { return Attachments.Count > 0; }
		}
		public bool ShowMessageParents
		{
			get { return MessageParents.Count > 0; }
		}

		public static AB_PropertyMetadata<string> SenderFullNameProperty = am_CreatePropertyMetaData<string>("SenderFullName", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.SENDERFULLNAME, null);
		/// <summary>
		/// Shows the full name of the sender if populated, otherwise we revert to the sender's username
		/// </summary>
		[AB_VirtualMember]
		public string SenderFullName
		{
			get
			{
				var senderFullName = SenderFirstName + " " + SenderLastName;
				if (string.IsNullOrWhiteSpace(senderFullName))
				{
					senderFullName = SenderUserName;
				}
				return senderFullName;
			}
		}

		public static int BODY_SUMMARY_LENGTH = 20;
		public static AB_PropertyMetadata<string> BodySummaryProperty = am_CreatePropertyMetaData<string>("BodySummary", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.BODY, null);
		/// <summary>
		/// Shows the first several characters of the message
		/// </summary>
		[AB_VirtualMember]
		public string BodySummary
		{
			get
			{
				if (string.IsNullOrWhiteSpace(Body))
				{
					return string.Empty;
				}
				var returnValue = Body.Replace(Environment.NewLine, " ").Trim();
				if (returnValue.Length > BODY_SUMMARY_LENGTH)
				{
					returnValue = returnValue.Substring(0, BODY_SUMMARY_LENGTH) + "...";
				}
				return returnValue;
			}
		}

		public static int SUBJECT_SUMMARY_LENGTH = 20;
		public static AB_PropertyMetadata<string> SubjectSummaryProperty = am_CreatePropertyMetaData<string>("SubjectSummary", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.DescriptionResource.SUBJECT, null);
		/// <summary>
		/// Shows the first several characters of the message subject
		/// </summary>
		[AB_VirtualMember]
		public string SubjectSummary
		{
			get
			{
				if (string.IsNullOrWhiteSpace(Subject))
				{
					return string.Empty;
				}
				var returnValue = Subject.Replace(Environment.NewLine, " ").Trim();
				if (returnValue.Length > SUBJECT_SUMMARY_LENGTH)
				{
					returnValue = returnValue.Substring(0, SUBJECT_SUMMARY_LENGTH) + "...";
				}
				return returnValue;
			}
		}
		/// <summary>
		///     Title for this entity.
		/// </summary>
		/// <remarks>
		///     This title is meant to be the singular title for this item (example: "Work Order 12345" or "New Work Order") and should be useful
		///     not only on an entity page, but also in the browser.
		/// </remarks>
		public override string ap_Title
		{
			get
			{
				if (string.IsNullOrEmpty(base.ap_Title))
				{
					var sb = new System.Text.StringBuilder();
					switch (this.ap_TitleMode)
					{
						case AB_TitleMode.Add:
						case AB_TitleMode.Copy:
						case AB_TitleMode.CopyNew:
							sb.AppendFormat("{0}", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.MessageResource.TITLENEW);
							break;
						case AB_TitleMode.Display:
							sb.AppendFormat("{0}", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.MessageResource.TITLEDISPLAY);
							break;
						case AB_TitleMode.Edit:
							sb.AppendFormat("{0}", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.MessageResource.TITLEOPEN);
							break;
						case AB_TitleMode.Subs:
							sb.AppendFormat("{0}", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.MessageResource.TITLESUBBROWSER);
							break;
						default:
							{
								sb.AppendFormat("{0} ", NORSAVAN.MSG_AcceleratorMessagesShared.Properties.MessageResource.TITLEOPEN);
							}
							break;
					}
					if (!string.IsNullOrWhiteSpace(InReferenceToTitle))
					{
						sb.AppendFormat(" - {0}", InReferenceToTitle);
					}
					if (!string.IsNullOrWhiteSpace(Subject))
					{
						sb.AppendFormat(" - {0}", Subject);
					}
					return sb.ToString();
				}
				return base.ap_Title;
			}
			set { base.ap_Title = value; }
		}
		/// <summary>
		/// Returns a field that is likely to help identify an item that uses this type on a validation message.
		/// </summary>
		public override string ap_MessageField
		{
			get
			{
				if (string.IsNullOrEmpty(base.ap_MessageField))
				{
					return string.Concat("\"", ap_Title, "\"");
				}
				return base.ap_MessageField;
			}
			set { base.ap_MessageField = value; }
		}
		/// <summary>
		/// Returns a field that is likely to help identify an item that uses this type on a validation message.
		/// </summary>
		public override string ap_UniqueName
		{
			get
			{
				if (string.IsNullOrEmpty(base.ap_UniqueName))
				{
					return string.Concat("Message - ");
				}
				return base.ap_UniqueName;
			}
			set { base.ap_UniqueName = value; }
		}
		#endregion

		#region Message Functions

		/// <summary>
		/// Copies the reference information from the specified entity to this message
		/// </summary>
		/// <param name="messageTarget">OBMERA entity to get the information from</param>
		public void CopyReferenceInformation(AB_BusinessObjectEntityBase messageTarget)
		{
			if (messageTarget == null) return;
			var inReferenceToKey = messageTarget.ap_UniqueKey;
			var inReferenceToName = messageTarget.ap_EntityName;
			var inReferenceToTitle = messageTarget.ap_Title;
			InReferenceToKey = inReferenceToKey;
			InReferenceToName = inReferenceToName;
			InReferenceToTitle = inReferenceToTitle;
		}

		public void CopyMessageInformation(MSG_MessageEntity messageToCopyFrom)
		{
			var subject = messageToCopyFrom.Subject;
			var messageType = messageToCopyFrom.MessageType;
			var inReplyToMessageId = messageToCopyFrom.InReplyToMessageId;
			var referenceName = messageToCopyFrom.ReferenceName;
			var referenceKey = messageToCopyFrom.ReferenceKey;
			var referenceTitle = messageToCopyFrom.ReferenceTitle;
			var inReferenceToKey = messageToCopyFrom.InReferenceToKey;
			var inReferenceToName = messageToCopyFrom.InReferenceToName;
			var inReferenceToTitle = messageToCopyFrom.InReferenceToTitle;

			MessageType = messageType;
			InReplyToMessageId = inReplyToMessageId;
			ReferenceName = referenceName;
			ReferenceKey = referenceKey;
			ReferenceTitle = referenceTitle;
			InReferenceToKey = inReferenceToKey;
			InReferenceToName = inReferenceToName;
			InReferenceToTitle = inReferenceToTitle;
			Subject = subject;

			//Copy the collection of recipients
			messageToCopyFrom.Recipients.ForEach(r =>
			{
				Recipients.Add(r);
			});
			RecipientUsernames.AddRange(messageToCopyFrom.Recipients.Select(r => r.RecipientUsername));

			//Copy the collection of parent messages
			foreach (var parent in messageToCopyFrom.MessageParents)
			{
				MessageParents.Add(parent);
			}
		}

		/// <summary>
		/// Returns a new reply message based off this message
		/// </summary>
		/// <param name="replyingUser">User who is doing the replying</param>
		/// <returns>MSG_MessageEntity instance</returns>
		public MSG_MessageEntity CreateReplyMessage(string replyingUser)
		{
			var replyMessage = new MSG_MessageEntity();
			replyMessage.SetAsReplyTo(this, replyingUser);
			return replyMessage;
		}

		/// <summary>
		/// Copies the attributes of the specified parent message
		/// </summary>
		/// <param name="parentMessage">Parent message to get the information from</param>
		/// <param name="replyingUser">User who is doing the replying</param>
		public void SetAsReplyTo(MSG_MessageEntity parentMessage, string replyingUser)
		{
			if (parentMessage == null) return;
			//Get the string values from the thread
			var subject = parentMessage.Subject;
			var messageType = parentMessage.MessageType;
			var inReplyToMessageId = parentMessage.MessageId;
			var referenceName = parentMessage.ReferenceName;
			var referenceKey = parentMessage.ReferenceKey;
			var referenceTitle = parentMessage.ReferenceTitle;
			var inReferenceToKey = parentMessage.InReferenceToKey;
			var inReferenceToName = parentMessage.InReferenceToName;
			var inReferenceToTitle = parentMessage.InReferenceToTitle;

			if (string.IsNullOrWhiteSpace(subject))
			{
				subject = "RE: ";
			}
			else if (!subject.StartsWith("RE: "))
			{
				subject = "RE: " + subject;
			}
			MessageType = messageType;
			InReplyToMessageId = inReplyToMessageId;
			ReferenceName = referenceName;
			ReferenceKey = referenceKey;
			ReferenceTitle = referenceTitle;
			InReferenceToKey = inReferenceToKey;
			InReferenceToName = inReferenceToName;
			InReferenceToTitle = inReferenceToTitle;
			Subject = subject;

			//Build a collection of all recipients except for the one scheduled to reply
			var sender = new MSG_MessageRecipientEntity
			{
				RecipientUsername = parentMessage.SenderUserName,
				RecipientLastName = parentMessage.SenderLastName,
				RecipientFirstName = parentMessage.SenderFirstName
			};
			Recipients.Add(sender);

			var recipientsCollection = new List<MSG_MessageRecipientEntity>();
			recipientsCollection.AddRange(parentMessage.Recipients.Where(r => !string.Equals(r.RecipientUsername, replyingUser, StringComparison.InvariantCultureIgnoreCase)));
			foreach (var recipient in recipientsCollection)
			{
				if (Recipients.Any(r => string.Equals(r.RecipientUsername, recipient.RecipientUsername, StringComparison.InvariantCultureIgnoreCase)) == false)
				{
					Recipients.Add(recipient);
				}
			}
			if (Recipients.Count > 1 && string.Equals(sender.RecipientUsername, replyingUser, StringComparison.InvariantCultureIgnoreCase))
			{
				Recipients.Remove(sender);
			}
			RecipientUsernames.AddRange(Recipients.Select(r => r.RecipientUsername));

			//Copy the direct parent message and the parent messages of that parent message
			MessageParents.Add(parentMessage);

			foreach (var parent in parentMessage.MessageParents)
			{
				if (MessageParents.All(m => m.MessageId != parent.MessageId))
				{
					MessageParents.Add(parent);
				}
			}
		}

		/// <summary>
		/// Sets the referenced entity information for this message
		/// </summary>
		/// <param name="entity">Message entity of the entity to set as the reference</param>
		public void SetMessageReference(AB_BusinessObjectEntityBase entity)
		{
			if (entity == null) return;
			InReferenceToEntity = entity;
			InReferenceToKey = entity.ap_UniqueKey;
			InReferenceToName = entity.ap_EntityName;
			InReferenceToTitle = entity.ap_Title;
		}

		/// <summary>
		/// Populates the message by copying off parent messages based on a collection of loaded messages
		/// </summary>
		/// <param name="collectionWithParents">Collection of messages to search for parent messages</param>
		public void PopulateMessageWithParents(IEnumerable<MSG_MessageEntity> collectionWithParents)
		{
			if (collectionWithParents == null) return;
			var nextParentMessageId = InReplyToMessageId;
			// ReSharper disable PossibleInvalidOperationException
			while (nextParentMessageId.HasValue)
			{
				var parentMessage = collectionWithParents.FirstOrDefault(m => m.MessageId == nextParentMessageId);
				if (parentMessage != null)
				{
					MessageParents.Add(parentMessage);
					nextParentMessageId = parentMessage.InReplyToMessageId;
				}
				else
				{
					nextParentMessageId = null;
				}
			}
			// ReSharper restore PossibleInvalidOperationException
		}

		/// <summary>
		/// Populates the message by copying off all related recipients that point to this message
		/// </summary>
		/// <param name="collectionWithRecipients">Collection of recipients to search for targeting recipients</param>
		public void PopulateMessageWithRecipients(IEnumerable<MSG_MessageRecipientEntity> collectionWithRecipients)
		{
			if (MessageId == null || collectionWithRecipients == null) return;
			var recipients = collectionWithRecipients.Where(r => r.MessageId == MessageId);
			foreach (var recipient in recipients)
			{
				Recipients.Add(recipient);
			}
		}


		public override AB_Query am_BuildDefaultQuery()
		{
			var query = base.am_BuildDefaultQuery();
			query = _RemoveExtraneousWheres(query);
			return query;
		}
		public override AB_Query am_BuildDefaultQuery(AB_BuildQueryOptions options)
		{
			var query = base.am_BuildDefaultQuery(options);
			query = _RemoveExtraneousWheres(query);
			return query;
		}
		/// <summary>
		/// Removes the SubjectSummary and BodySummary wheres, and the Body where if the search is %%.
		/// </summary>
		/// <param name="query">Query to process</param>
		/// <returns>Resulting query</returns>
		AB_Query _RemoveExtraneousWheres(AB_Query query)
		{
			if (query == null)
				return null;

			//No sense in searching for these fields if we are replacing them with the body field
			var whereClausesToRemove = new List<string> { SubjectSummaryProperty.ap_PropertyName, BodySummaryProperty.ap_PropertyName };
			//See if we are doing a %% body search
			var bodyClause = query.ap_WhereClauses.FirstOrDefault(wc => wc.ap_Field == BodyProperty.ap_PropertyName);
			if (bodyClause != null && object.Equals(bodyClause.ap_Value, "%%"))
			{
				whereClausesToRemove.Add(BodyProperty.ap_PropertyName);
			}
			//Remove all of the unnecessary wheres from the query
			foreach (var clause in whereClausesToRemove)
			{
				if(query.ap_WhereClauses.FirstOrDefault(wc => wc.ap_Field == clause) != null)
					query.am_RemoveWhereClause(clause);
			}
			return query;
		}
		#endregion
	}
}

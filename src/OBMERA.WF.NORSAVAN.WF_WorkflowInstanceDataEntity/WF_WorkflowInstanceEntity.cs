/*
 * Defines a data-contract entity for one workflow instance whose persisted values live in the base
 * class's property store, each addressed by its own static AB_PropertyMetadata field. Static
 * initialization first creates every metadata field through its initializer. The static
 * constructor then asks the base class for the type's AB_EntityInfo, built from the type and its
 * message and description resource types, and ap_EntityInfo hands that one object to every
 * instance. Each public property forwards to am_GetPropertyValue or am_SetPropertyValue with its
 * own metadata field, while attributes carry key, required, length, range, audit and broadcast
 * rules for framework code to read. A few members are computed instead of stored: the custom field
 * reference namespace and key derive from WorkflowNamespace and WorkflowInstanceId, and the title,
 * message field and unique name fall back to generated text whenever the base class holds none.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;
using System.Resources;
using System.ComponentModel.DataAnnotations;
using static OBMERA.Core.NORSAVAN.Base.AB_EntityInfo;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity;

namespace OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity
{
    /// <summary>
    /// Serialization is opt-in under DataContract: only members marked DataMember are written. The
    /// computed reference members and the virtual members ResponsibleUserGroupId, DefaultPriority
    /// and DefaultStatus therefore stay out of the serialized form.
    /// </summary>
    [DataContract()]
    public class WF_WorkflowInstanceEntity : AB_BusinessObjectEntityBase, AB_IEntityWithCustomFields
    {
        #region Constructors

        /// <summary>
        /// Runs once per type, before the first instance is built or a static member is used. In C#
        /// every static field initializer runs before this body, including the metadata fields and
        /// the null assignment to _EntityInfo. So the metadata already exists when the entity info
        /// is gathered, and that null initializer cannot overwrite the result.
        /// </summary>
        static WF_WorkflowInstanceEntity()
        {
            // Fills _EntityInfo through the out argument; ap_EntityInfo later returns whatever
            // this call left there.
            RG_DoStaticInit();
        }

        /// <summary>
        /// Adds no state of its own beyond what base() sets up.
        /// </summary>
        public WF_WorkflowInstanceEntity()
            : base()
        {
            // This CT is public and must remain so!
            // Some classes require an instance of this class to be 
            // created using the default constructor!
        }

        //------------------------------------------------------------------------------
        private static void RG_DoStaticInit()
        {
            //// MessageResource = type, which has messages
            ////            {-- BEGIN OF SECTION, controlled by BCI - DONOT MODIFY BY HAND- BCI SHOULD CREATE IT!-- BEGIN OF SECTION, controlled BCI  -- }
            ////                BCI: Start

            OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(WF_WorkflowInstanceEntity),
                typeof(WF_WorkflowInstanceDataEntity.Properties.MessageResource),
            typeof(AcceleratorWorkflowShared.Properties.MessageResource), typeof(WF_WorkflowInstanceDataEntity.Properties.DescriptionResource),
            typeof(AcceleratorWorkflowShared.Properties.DescriptionResource), out _EntityInfo);
            ////           {-- END OF SECTION controlled BCI -- }
        }
        #endregion Constructors ----------------------------------------------------

        //Outside the region; to initilaize the variable, especially when there is only getter
        #region Entity classes
        public static AB_PropertyMetadata<Guid?> WorkflowInstanceIdProperty = am_CreatePropertyMetaData<Guid?>(
            nameof(WorkflowInstanceId), AcceleratorWorkflowShared.Properties.DescriptionResource.WORKFLOWINSTANCEID);

        /// <summary>
        /// Each metadata field pairs a property name, taken with nameof so a rename keeps them
        /// matched, with a description resource text. The getter and setter pass this same object
        /// to the base store, so each property must use its own field and no other.
        /// </summary>
        public static AB_PropertyMetadata<Guid?> WorkflowIdProperty = am_CreatePropertyMetaData<Guid?>(
            nameof(WorkflowId), AcceleratorWorkflowShared.Properties.DescriptionResource.WORKFLOWID);

        public static AB_PropertyMetadata<string> InstanceNameProperty = am_CreatePropertyMetaData<string>(
            nameof(InstanceName), AcceleratorWorkflowShared.Properties.DescriptionResource.INSTANCENAME);

        public static AB_PropertyMetadata<string> InitiatorProperty = am_CreatePropertyMetaData<string>(
            nameof(Initiator), AcceleratorWorkflowShared.Properties.DescriptionResource.INITIATOR);

        public static AB_PropertyMetadata<DateTime?> InitiatedDateTimeProperty = am_CreatePropertyMetaData<DateTime?>(
            nameof(InitiatedDateTime), AcceleratorWorkflowShared.Properties.DescriptionResource.INITIATEDDATETIME);

        public static AB_PropertyMetadata<string> StatusProperty = am_CreatePropertyMetaData<string>(
            nameof(Status), AcceleratorWorkflowShared.Properties.DescriptionResource.STATUS);

        /// <summary>
        /// Priority is the only metadata here given a value beyond name and description, the 0
        /// passed last; the property itself also carries AB_DefaultValueUse(AB_RecordMode.New).
        /// </summary>
        public static AB_PropertyMetadata<int?> PriorityProperty = am_CreatePropertyMetaData<int?>(
            nameof(Priority), AcceleratorWorkflowShared.Properties.DescriptionResource.PRIORITY, 0);

        public static AB_PropertyMetadata<string> AssignedByProperty = am_CreatePropertyMetaData<string>(
            nameof(AssignedBy), AcceleratorWorkflowShared.Properties.DescriptionResource.ASSIGNEDBY);

        public static AB_PropertyMetadata<string> AssignedToProperty = am_CreatePropertyMetaData<string>(
            nameof(AssignedTo), AcceleratorWorkflowShared.Properties.DescriptionResource.ASSIGNEDTO);

        /// <summary>
        /// StartDateTime, CompletedDateTime and DeadlineDateTime carry no validation attributes, so
        /// nothing in this type checks their order against each other.
        /// </summary>
        public static AB_PropertyMetadata<DateTime?> StartDateTimeProperty = am_CreatePropertyMetaData<DateTime?>(
            nameof(StartDateTime), AcceleratorWorkflowShared.Properties.DescriptionResource.STARTDATETIME);

        public static AB_PropertyMetadata<DateTime?> CompletedDateTimeProperty = am_CreatePropertyMetaData<DateTime?>(
            nameof(CompletedDateTime), AcceleratorWorkflowShared.Properties.DescriptionResource.COMPLETEDDATETIME);

        public static AB_PropertyMetadata<DateTime?> DeadlineDateTimeProperty = am_CreatePropertyMetaData<DateTime?>(
            nameof(DeadlineDateTime), AcceleratorWorkflowShared.Properties.DescriptionResource.DEADLINEDATETIME);

        public static AB_PropertyMetadata<string> WorkflowProperty = am_CreatePropertyMetaData<string>(
            nameof(Workflow), AcceleratorWorkflowShared.Properties.DescriptionResource.WORKFLOW);

        public static AB_PropertyMetadata<DateTime?> CreateDateTimeProperty = am_CreatePropertyMetaData<DateTime?>(
            nameof(CreateDateTime), AcceleratorWorkflowShared.Properties.DescriptionResource.CREATEDATETIME);

        public static AB_PropertyMetadata<string> CreateUserProperty = am_CreatePropertyMetaData<string>(
            nameof(CreateUser), AcceleratorWorkflowShared.Properties.DescriptionResource.CREATEUSER);

        public static AB_PropertyMetadata<DateTime?> LastChangeDateTimeProperty = am_CreatePropertyMetaData<DateTime?>(
            nameof(LastChangeDateTime), AcceleratorWorkflowShared.Properties.DescriptionResource.LASTCHANGEDATETIME);

        public static AB_PropertyMetadata<string> LastChangeUserProperty = am_CreatePropertyMetaData<string>(
            nameof(LastChangeUser), AcceleratorWorkflowShared.Properties.DescriptionResource.LASTCHANGEUSER);

        /// <summary>
        /// IsDeleted is a string, not a bool; the property limits it to one character through both
        /// StringLength(1) and AB_Length(1).
        /// </summary>
        public static AB_PropertyMetadata<string> IsDeletedProperty = am_CreatePropertyMetaData<string>(
            nameof(IsDeleted), AcceleratorWorkflowShared.Properties.DescriptionResource.ISDELETED);

        public static AB_PropertyMetadata<DateTime?> DeletedDateTimeProperty = am_CreatePropertyMetaData<DateTime?>(
            nameof(DeletedDateTime), AcceleratorWorkflowShared.Properties.DescriptionResource.DELETEDDATETIME);

        public static AB_PropertyMetadata<string> DeletedUserProperty = am_CreatePropertyMetaData<string>(
            nameof(DeletedUser), AcceleratorWorkflowShared.Properties.DescriptionResource.DELETEDUSER);

        /// <summary>
        /// This field and the custom field reference namespace field both take the NAMESPACE
        /// description text, so both show the same label wherever that text is used.
        /// </summary>
        public static AB_PropertyMetadata<string> WorkflowNamespaceProperty = am_CreatePropertyMetaData<string>(
            nameof(WorkflowNamespace), AcceleratorWorkflowShared.Properties.DescriptionResource.NAMESPACE);

        public static AB_PropertyMetadata<string> CustomFieldsReferenceNamespaceProperty = am_CreatePropertyMetaData<string>(
            nameof(CustomFieldReferenceNamespace), AcceleratorWorkflowShared.Properties.DescriptionResource.NAMESPACE);

        public static AB_PropertyMetadata<string> CustomFieldsReferenceKeyProperty = am_CreatePropertyMetaData<string>(
            nameof(CustomFieldReferenceKey), AcceleratorWorkflowShared.Properties.DescriptionResource.REFERENCEKEY);

        public static AB_PropertyMetadata<string> WorkflowAreaProperty = am_CreatePropertyMetaData<string>(
            nameof(WorkflowArea), AcceleratorWorkflowShared.Properties.DescriptionResource.WORKFLOWAREA);

        public static AB_PropertyMetadata<string> ResponsibleUserGroupIdProperty = am_CreatePropertyMetaData<string>(
            nameof(ResponsibleUserGroupId), AcceleratorWorkflowShared.Properties.DescriptionResource.RESPONSIBLEUSERGROUPID);

        /// <summary>
        /// Unlike PriorityProperty, this metadata gets no extra value after the description.
        /// </summary>
        public static AB_PropertyMetadata<int?> DefaultPriorityProperty = am_CreatePropertyMetaData<int?>(
            nameof(DefaultPriority), AcceleratorWorkflowShared.Properties.DescriptionResource.DEFAULTPRIORITY);

        public static AB_PropertyMetadata<string> DefaultStatusProperty = am_CreatePropertyMetaData<string>(
            nameof(DefaultStatus), AcceleratorWorkflowShared.Properties.DescriptionResource.DEFAULTSTATUS);


        /// <summary>
        /// Backing field for CustomFieldSearchEntities, which alone bypasses the base store, so
        /// assigning it never goes through am_SetPropertyValue.
        /// </summary>
        private IEnumerable<CustomFieldSearchEntity> _CustomFieldSearchEntities;

        /// <summary>
        /// The description is a literal string rather than a resource entry, so it does not come
        /// from the resource files.
        /// </summary>
        public static AB_PropertyMetadata<IEnumerable<CF_CustomFieldValuesEntity>> CustomFieldValueEntitiesProperty = am_CreatePropertyMetaData<IEnumerable<CF_CustomFieldValuesEntity>>(
           nameof(CustomFieldValueEntities), "Custom Field Value Entities");
        #endregion EntityClass

        #region Methods-Override

        //{-- BEGIN OF SECTION, Structural Changes controlled by BCI -- }
        //Should generated only once for every entity!You can modify thee method 
        //after the generation at any time if required.
        //BCI: Start
        private static AB_EntityInfo _EntityInfo = null;
        /// <summary>
        /// Returns the static _EntityInfo filled by RG_DoStaticInit, one object shared by every
        /// instance of the type.
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo
        {
            get { return _EntityInfo; }
        }
        //{-- END OF SECTION, Controlled by BCI  -- }

        #endregion Methods-Override

        #region Properties
        [AB_Key(ap_AutoGenerateNewGuid = true)]
        [AB_DoNotCopy()]
        [DataMember()]
        [Display(Name = nameof(AcceleratorWorkflowShared.Properties.DescriptionResource.WORKFLOWINSTANCEID), ResourceType = typeof(AcceleratorWorkflowShared.Properties.DescriptionResource))]
        public Guid? WorkflowInstanceId
        {
            // Marked as the key with ap_AutoGenerateNewGuid set and as AB_DoNotCopy;
            // CustomFieldReferenceKey is derived from this value, so changing it changes that key
            // too.
            get { return am_GetPropertyValue(WorkflowInstanceIdProperty); }
            // Unlike the WorkflowNamespace setter, this one raises no extra change notice for the
            // derived CustomFieldReferenceKey.
            set { am_SetPropertyValue(WorkflowInstanceIdProperty, value); }
        }
        //  {-- PD, keep MetaAttributes in Sync !! -- }


        [AB_ReceivedBroadcastDataMember(nameof(WorkflowId))]
        [AB_RequiredField("BasicRequiredFieldError")]
        [Required()]
        [Display(Name = nameof(AcceleratorWorkflowShared.Properties.DescriptionResource.WORKFLOWID), ResourceType = typeof(AcceleratorWorkflowShared.Properties.DescriptionResource))]
        [DataMember()]
        public Guid? WorkflowId
        {
            // Required twice over: once by AB_RequiredField with the BasicRequiredFieldError
            // message name, and once by the DataAnnotations Required attribute, so it is checked
            // by both kinds of validation. It also receives a broadcast value under its own name.
            get { return am_GetPropertyValue(WorkflowIdProperty); }
            set { am_SetPropertyValue(WorkflowIdProperty, value); }
        }
        //  {-- PD, keep MetaAttributes in Sync !! -- }


        [AB_RequiredField("BasicRequiredFieldError")]
        [Required()]
        [Display(Name = nameof(AcceleratorWorkflowShared.Properties.DescriptionResource.INSTANCENAME), ResourceType = typeof(AcceleratorWorkflowShared.Properties.DescriptionResource))]
        [DataMember()]
        public string InstanceName
        {
            // Also required by both attributes; its text is appended to the generated title, so a
            // blank name leaves the title without its " - name" part.
            get { return am_GetPropertyValue(InstanceNameProperty); }
            set { am_SetPropertyValue(InstanceNameProperty, value); }
        }

        [Display(Name = nameof(AcceleratorWorkflowShared.Properties.DescriptionResource.INITIATOR), ResourceType = typeof(AcceleratorWorkflowShared.Properties.DescriptionResource))]
        [DataMember()]
        public string Initiator
        {
            // Initiator and InitiatedDateTime have display names and are serialized, but carry no
            // validation attributes.
            get { return am_GetPropertyValue(InitiatorProperty); }
            set { am_SetPropertyValue(InitiatorProperty, value); }
        }

        [Display(Name = nameof(AcceleratorWorkflowShared.Properties.DescriptionResource.INITIATEDDATETIME), ResourceType = typeof(AcceleratorWorkflowShared.Properties.DescriptionResource))]
        [DataMember()]
        public DateTime? InitiatedDateTime
        {
            get { return am_GetPropertyValue(InitiatedDateTimeProperty); }
            set { am_SetPropertyValue(InitiatedDateTimeProperty, value); }
        }

        [Display(Name = nameof(AcceleratorWorkflowShared.Properties.DescriptionResource.STATUS), ResourceType = typeof(AcceleratorWorkflowShared.Properties.DescriptionResource))]
        [DataMember()]
        public string Status
        {
            // A free string with no length or value check here; DefaultStatus is a separate,
            // unserialized member.
            get { return am_GetPropertyValue(StatusProperty); }
            set { am_SetPropertyValue(StatusProperty, value); }
        }

        [AB_DefaultValueUse(AB_RecordMode.New)]
        [AB_ValidateRange(0, int.MaxValue, AB_RangeInErrorWhen.InRange)]
        [Display(Name = nameof(AcceleratorWorkflowShared.Properties.DescriptionResource.PRIORITY), ResourceType = typeof(AcceleratorWorkflowShared.Properties.DescriptionResource))]
        [AB_Length(10, nameof(Properties.MessageResource.BasicLengthError))]
        [DataMember()]
        public int? Priority
        {
            // AB_ValidateRange spans 0 to int.MaxValue with AB_RangeInErrorWhen.InRange. AB_Length
            // caps the value at 10, matching the ten digits of int.MaxValue, 2147483647.
            get { return am_GetPropertyValue(PriorityProperty); }
            set { am_SetPropertyValue(PriorityProperty, value); }
        }

        [AB_ReadOnlyAttribute()]
        [AB_Length(128, nameof(Properties.MessageResource.BasicLengthError))]
        [Display(Name = nameof(AcceleratorWorkflowShared.Properties.DescriptionResource.ASSIGNEDBY), ResourceType = typeof(AcceleratorWorkflowShared.Properties.DescriptionResource))]
        [DataMember()]
        public string AssignedBy
        {
            // Marked AB_ReadOnlyAttribute and limited to 128 characters; the setter itself still
            // accepts any value, so the read-only rule rests on code that reads the attribute.
            get { return am_GetPropertyValue(AssignedByProperty); }
            set { am_SetPropertyValue(AssignedByProperty, value); }
        }

        [AB_Length(128, nameof(Properties.MessageResource.BasicLengthError))]
        [Display(Name = nameof(AcceleratorWorkflowShared.Properties.DescriptionResource.ASSIGNEDTO), ResourceType = typeof(AcceleratorWorkflowShared.Properties.DescriptionResource))]
        [DataMember()]
        public string AssignedTo
        {
            // Same 128-character limit as AssignedBy but without the read-only mark.
            get { return am_GetPropertyValue(AssignedToProperty); }
            set { am_SetPropertyValue(AssignedToProperty, value); }
        }

        [Display(Name = nameof(AcceleratorWorkflowShared.Properties.DescriptionResource.STARTDATETIME), ResourceType = typeof(AcceleratorWorkflowShared.Properties.DescriptionResource))]
        [DataMember()]
        public DateTime? StartDateTime
        {
            get { return am_GetPropertyValue(StartDateTimeProperty); }
            set { am_SetPropertyValue(StartDateTimeProperty, value); }
        }


        [Display(Name = nameof(AcceleratorWorkflowShared.Properties.DescriptionResource.COMPLETEDDATETIME), ResourceType = typeof(AcceleratorWorkflowShared.Properties.DescriptionResource))]
        [DataMember()]
        public DateTime? CompletedDateTime
        {
            get { return am_GetPropertyValue(CompletedDateTimeProperty); }
            set { am_SetPropertyValue(CompletedDateTimeProperty, value); }
        }


        [Display(Name = nameof(AcceleratorWorkflowShared.Properties.DescriptionResource.DEADLINEDATETIME), ResourceType = typeof(AcceleratorWorkflowShared.Properties.DescriptionResource))]
        [DataMember()]
        public DateTime? DeadlineDateTime
        {
            get { return am_GetPropertyValue(DeadlineDateTimeProperty); }
            set { am_SetPropertyValue(DeadlineDateTimeProperty, value); }
        }

        [Display(Name = nameof(AcceleratorWorkflowShared.Properties.DescriptionResource.WORKFLOW), ResourceType = typeof(AcceleratorWorkflowShared.Properties.DescriptionResource))]
        [DataMember()]
        public string Workflow
        {
            // A string held apart from the Guid WorkflowId; nothing in this type keeps the two
            // consistent.
            get { return am_GetPropertyValue(WorkflowProperty); }
            set { am_SetPropertyValue(WorkflowProperty, value); }
        }
        //  {-- KeepCreateModifyDeleteInSyncWithAttributes --}
        [Display(Name = nameof(AcceleratorWorkflowShared.Properties.DescriptionResource.CREATEDATETIME), ResourceType = typeof(AcceleratorWorkflowShared.Properties.DescriptionResource))]
        [AB_CreateDate()]
        [DataMember()]
        public DateTime? CreateDateTime
        {
            // AB_CreateDate tags this as the creation date. Like the other audit fields, its
            // setter only stores the value, so any stamping comes from code that reads the tag.
            get { return am_GetPropertyValue(CreateDateTimeProperty); }
            set { am_SetPropertyValue(CreateDateTimeProperty, value); }
        }


        [Display(Name = nameof(AcceleratorWorkflowShared.Properties.DescriptionResource.CREATEUSER), ResourceType = typeof(AcceleratorWorkflowShared.Properties.DescriptionResource))]
        [StringLength(128)]
        [AB_Length(128, nameof(Properties.MessageResource.BasicLengthError))]
        [AB_CreateUser()]
        [DataMember()]
        public string CreateUser
        {
            // The 128-character limit appears twice, in StringLength and AB_Length; change both
            // together or the two kinds of validation disagree.
            get { return am_GetPropertyValue(CreateUserProperty); }
            set { am_SetPropertyValue(CreateUserProperty, value); }
        }
        //  {-- KeepCreateModifyDeleteInSyncWithAttributes --}
        [Display(Name = nameof(AcceleratorWorkflowShared.Properties.DescriptionResource.LASTCHANGEDATETIME), ResourceType = typeof(AcceleratorWorkflowShared.Properties.DescriptionResource))]
        [AB_LastChangeDate()]
        [DataMember()]
        public DateTime? LastChangeDateTime
        {
            // Tagged AB_LastChangeDate and otherwise a plain stored value.
            get { return am_GetPropertyValue(LastChangeDateTimeProperty); }
            set { am_SetPropertyValue(LastChangeDateTimeProperty, value); }
        }

        [Display(Name = nameof(AcceleratorWorkflowShared.Properties.DescriptionResource.LASTCHANGEUSER), ResourceType = typeof(AcceleratorWorkflowShared.Properties.DescriptionResource))]
        [StringLength(128)]
        [AB_Length(128, nameof(Properties.MessageResource.BasicLengthError))]
        [AB_LastChangeUser()]
        [DataMember()]
        public string LastChangeUser
        {
            // Same paired 128-character limits as CreateUser, tagged AB_LastChangeUser.
            get { return am_GetPropertyValue(LastChangeUserProperty); }
            set { am_SetPropertyValue(LastChangeUserProperty, value); }
        }
        //  {-- KeepCreateModifyDeleteInSyncWithAttributes --}

        [Display(Name = nameof(AcceleratorWorkflowShared.Properties.DescriptionResource.ISDELETED), ResourceType = typeof(AcceleratorWorkflowShared.Properties.DescriptionResource))]
        [StringLength(1)]
        [AB_Length(1, nameof(Properties.MessageResource.BasicLengthError))]
        [DataMember()]
        public string IsDeleted
        {
            // Carries no audit tag, unlike DeletedDateTime and DeletedUser beside it.
            get { return am_GetPropertyValue(IsDeletedProperty); }
            set { am_SetPropertyValue(IsDeletedProperty, value); }
        }

        [Display(Name = nameof(AcceleratorWorkflowShared.Properties.DescriptionResource.DELETEDDATETIME), ResourceType = typeof(AcceleratorWorkflowShared.Properties.DescriptionResource))]
        [AB_DeletedDate()]
        [DataMember()]
        public DateTime? DeletedDateTime
        {
            // Tagged AB_DeletedDate; this type never sets it together with IsDeleted.
            get { return am_GetPropertyValue(DeletedDateTimeProperty); }
            set { am_SetPropertyValue(DeletedDateTimeProperty, value); }
        }

        [Display(Name = nameof(AcceleratorWorkflowShared.Properties.DescriptionResource.DELETEDUSER), ResourceType = typeof(AcceleratorWorkflowShared.Properties.DescriptionResource))]
        [StringLength(128)]
        [AB_Length(128, nameof(Properties.MessageResource.BasicLengthError))]
        [AB_DeletedUser()]
        [DataMember()]
        public string DeletedUser
        {
            // Same paired 128-character limits as the other user fields, tagged AB_DeletedUser.
            get { return am_GetPropertyValue(DeletedUserProperty); }
            set { am_SetPropertyValue(DeletedUserProperty, value); }
        }
        //  {-- KeepCreateModifyDeleteInSyncWithAttributes --}


        [AB_ReadOnly()]
        [AB_ReceivedBroadcastDataMember("Namespace")]
        [Display(Name = nameof(AcceleratorWorkflowShared.Properties.DescriptionResource.NAMESPACE), ResourceType = typeof(AcceleratorWorkflowShared.Properties.DescriptionResource))]
        [DataMember()]
        public string WorkflowNamespace
        {
            // Marked AB_ReadOnly yet has a setter, and receives a broadcast value named Namespace
            // rather than WorkflowNamespace.
            get { return am_GetPropertyValue(WorkflowNamespaceProperty); }
            set
            {
                am_SetPropertyValue(WorkflowNamespaceProperty, value);
                // CustomFieldReferenceNamespace has no setter and is computed from this value, so
                // this call is the only change notice it gets. It comes after the store so
                // listeners that read the derived value see the new namespace; without it, bound
                // views keep the old one.
                am_FirePropertyChanged(nameof(CustomFieldReferenceNamespace));
            }
        }

        /// <summary>
        /// Computed, read-only and virtual; it broadcasts as ReferenceNamespace with
        /// AB_DataShouldBePassed.Before and, having no DataMember, is never serialized.
        /// </summary>
        [AB_ReadOnly()]
        [AB_BroadcastMember("ReferenceNamespace", AB_DataShouldBePassed.Before)]
        [AB_VirtualMember()]
        public string CustomFieldReferenceNamespace
        {
            // Example: WorkflowNamespace "Orders" yields "WF_WorkflowInstance.Orders". A null,
            // empty or whitespace-only namespace yields null rather than a bare prefix.
            get
            {
                // CustomField_ReferenceNamespace Format 
                if (!string.IsNullOrWhiteSpace(WorkflowNamespace))
                    return string.Format("WF_WorkflowInstance.{0}", this.WorkflowNamespace);

                return null;
            }
        }

        [AB_ReadOnly()]
        [AB_BroadcastMember("ReferenceKey", AB_DataShouldBePassed.Before)]
        [AB_VirtualMember()]
        public string CustomFieldReferenceKey
        {
            get
            {
                // Uses the Guid's default string form, 36 characters of hex digits and hyphens in
                // groups of 8-4-4-4-12. A null key gives null, so the custom field reference has
                // no key until the instance has an id.
                return WorkflowInstanceId == null ? null : WorkflowInstanceId.ToString();
            }
        }

        [Display(Name = nameof(AcceleratorWorkflowShared.Properties.DescriptionResource.WORKFLOWAREA), ResourceType = typeof(AcceleratorWorkflowShared.Properties.DescriptionResource))]
        [DataMember()]
        public string WorkflowArea
        {
            // A plain stored and serialized string with no validation attributes.
            get { return am_GetPropertyValue(WorkflowAreaProperty); }
            set { am_SetPropertyValue(WorkflowAreaProperty, value); }
        }

        [Display(Name = nameof(AcceleratorWorkflowShared.Properties.DescriptionResource.RESPONSIBLEUSERGROUPID), ResourceType = typeof(AcceleratorWorkflowShared.Properties.DescriptionResource))]
        [AB_VirtualMember()]
        public string ResponsibleUserGroupId
        {
            // ResponsibleUserGroupId, DefaultPriority and DefaultStatus are held in the base store
            // like the others, but are marked AB_VirtualMember and lack DataMember, so they are
            // not serialized.
            get { return am_GetPropertyValue(ResponsibleUserGroupIdProperty); }
            set { am_SetPropertyValue(ResponsibleUserGroupIdProperty, value); }
        }


        [AB_VirtualMember()]
        public int? DefaultPriority
        {
            // Has no range, length or default attributes and no display name, unlike Priority.
            get { return am_GetPropertyValue(DefaultPriorityProperty); }
            set { am_SetPropertyValue(DefaultPriorityProperty, value); }
        }

        [AB_VirtualMember]
        public string DefaultStatus
        {
            // A stored string that is never copied into Status by anything in this type.
            get { return am_GetPropertyValue(DefaultStatusProperty); }
            set { am_SetPropertyValue(DefaultStatusProperty, value); }
        }

        [AB_VirtualMember()]
        [DataMember()]
        public IEnumerable<CustomFieldSearchEntity> CustomFieldSearchEntities
        {
            // Returns exactly what was last assigned; it is serialized because of DataMember
            // despite the AB_VirtualMember mark.
            get { return _CustomFieldSearchEntities; }
            set { _CustomFieldSearchEntities = value; }
        }

        [DataMember()]
        public IEnumerable<CF_CustomFieldValuesEntity> CustomFieldValueEntities
        {
            // Goes through the base store like the scalar properties, unlike
            // CustomFieldSearchEntities beside it.
            get { return am_GetPropertyValue(CustomFieldValueEntitiesProperty); }
            set { am_SetPropertyValue(CustomFieldValueEntitiesProperty, value); }
        }
        #endregion Properties
        //{-- BEGIN OF SECTION, controlled by BCI - DONOT MODIFY BY HAND- BCI SHOULD CREATE IT!!-- }
        public override string ap_Title
        {
            get
            {
                // An explicit title held by the base wins; the generated text below is rebuilt on
                // every read and never stored.
                if (string.IsNullOrEmpty(base.ap_Title))
                {
                    System.Text.StringBuilder RL_sb = new System.Text.StringBuilder();

                    // Default, New and NewModal give TITLENEW; Delete gives TITLEDISPLAY; Modify
                    // gives TITLEOPEN; SubBrowser gives TITLESUBBROWSER; Copy gives TITLEOPEN. Any
                    // other mode adds nothing.
                    switch (ap_TitleMode)
                    {
                        case AB_TitleMode.Default:
                        case AB_TitleMode.New:
                        case AB_TitleMode.NewModal:
                            RL_sb.AppendFormat("{0}", AcceleratorWorkflowShared.Properties.MessageResource.TITLENEW);
                            break;
                        case AB_TitleMode.Delete:
                            RL_sb.AppendFormat("{0}", AcceleratorWorkflowShared.Properties.MessageResource.TITLEDISPLAY);
                            break;
                        case AB_TitleMode.Modify:
                            RL_sb.AppendFormat("{0}", AcceleratorWorkflowShared.Properties.MessageResource.TITLEOPEN);
                            break;
                        case AB_TitleMode.SubBrowser:
                            RL_sb.AppendFormat("{0}", AcceleratorWorkflowShared.Properties.MessageResource.TITLESUBBROWSER);
                            break;
                        case AB_TitleMode.Copy:
                            // The format here ends in a space, so a Copy title with a name has two
                            // spaces before the dash: the TITLEOPEN text, then "  - Review".
                            RL_sb.AppendFormat("{0} ", AcceleratorWorkflowShared.Properties.MessageResource.TITLEOPEN);
                            break;
                    }

                    // Example: mode Modify with InstanceName "Review" gives the TITLEOPEN text
                    // followed by " - Review". An unlisted mode with the same name gives just " -
                    // Review", and with no name an empty string.
                    if (!string.IsNullOrWhiteSpace(InstanceName))
                        RL_sb.AppendFormat(" - {0}", InstanceName);

                    return RL_sb.ToString();
                }
                else
                    return base.ap_Title;
            }
            // Assigning a non-empty title makes the getter return it from then on; assigning null
            // or empty brings the generated title back.
            set { base.ap_Title = value; }
        }

        public override string ap_MessageField
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_MessageField))
                {
                    // Wraps the title, generated or set, in double quotes. For a title Open -
                    // Review the message field is "Open - Review", quotes included.
                    return "\"" + ap_Title + "\"";
                }
                else
                    return base.ap_MessageField;
            }
            // A non-empty value set here replaces the quoted title on later reads.
            set { base.ap_MessageField = value; }
        }

        public override String ap_UniqueName
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_UniqueName))
                {
                    // The fallback is the fixed text "WF_Workflow Instance - " with no property
                    // value appended, so every instance without a stored unique name returns the
                    // same string.
                    return "WF_Workflow Instance" + " - ";
                }
                else
                    return base.ap_UniqueName;
            }
            set { base.ap_UniqueName = value; }
        }
        //{-- END OF SECTION controlled BCI  -- }

    }
}

/*
 * Defines a serializable option-value entity that keeps none of its own backing fields: each
 * public property reads and writes through base-class helpers keyed by a static metadata object.
 * The static constructor builds one metadata object per property, giving a name, a
 * description-resource string and a default value. It then calls RG_DoStaticInit, which passes the
 * type and its resource types to the base class and receives the shared entity info exposed
 * through ap_EntityInfo. The title and message-field overrides build display text from Value
 * whenever the base class holds nothing for them.
 */
namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
	#region using statements
    using System;
    using System.Linq;
    using System.Text;
    using System.Runtime.Serialization;
    using System.Windows;
    using System.ComponentModel.DataAnnotations;

    using OBMERA.Core.NORSAVAN.Base;

	using global::NORSAVAN.AcceleratorShared;
	using OBMERA.Core.NORSAVAN.FrameworkEntity.Properties;

	#endregion

    #region Option value Business Entity Class Defination
    /// <summary>
    /// Represents an instance of an Option Value in the Framework
    /// </summary>
    [DataContract]
    public class AB_OptionValueEntity : AB_BusinessObjectEntityBase
    {
		#region Static fields

		/// <summary>
		/// Shared by every instance of this entity; it stays null until RG_DoStaticInit fills it
		/// through an out parameter, and the runtime runs the static constructor before any
		/// instance is created or any static member is read.
		/// </summary>
		private static AB_EntityInfo _EntityInfo = null;

		#endregion

		#region Member fields

		/// <summary>
		/// One metadata object per mapped property, all assigned in the static constructor. Each
		/// property's getter and setter pass only its own field to the base helpers, so a field and
		/// its property must stay paired by name and type. The fields are public, static and
		/// writable, so assigning one elsewhere would change where every instance reads and writes
		/// that property.
		/// </summary>
		public static AB_PropertyMetadata<Nullable<int>       > OptionValueIDProperty                                    ;	
		public static AB_PropertyMetadata<Nullable<int>       > OptionIDProperty                                         ;	
		public static AB_PropertyMetadata<string              > ValueProperty                                            ;	
		public static AB_PropertyMetadata<string              > ValueUCProperty                                          ;	
		public static AB_PropertyMetadata<string              > DescriptionProperty                                      ;	
		public static AB_PropertyMetadata<Nullable<int>       > DisplaySequenceProperty                                  ;	
		public static AB_PropertyMetadata<Nullable<bool>      > DefaultProperty                                          ;	
		public static AB_PropertyMetadata<string              > StatusProperty                                           ;	
		public static AB_PropertyMetadata<Nullable<System.DateTime> > CreateDateProperty                                       ;	
		public static AB_PropertyMetadata<string              > CreateJobProperty                                        ;	
		public static AB_PropertyMetadata<string              > CreateJobNumberProperty                                  ;	
		public static AB_PropertyMetadata<string              > CreateSystemUserProperty                                 ;	
		public static AB_PropertyMetadata<Nullable<TimeSpan>  > CreateTimeProperty                                       ;	
		public static AB_PropertyMetadata<string              > CreateUserProperty                                       ;	
		public static AB_PropertyMetadata<Nullable<System.DateTime> > LastChangedDateProperty                                  ;	
		public static AB_PropertyMetadata<string              > LastChangedJobProperty                                   ;	
		public static AB_PropertyMetadata<string              > LastChnagedJobNumberProperty                             ;	
		public static AB_PropertyMetadata<string              > LastChangedSystemUserProperty                            ;	
		public static AB_PropertyMetadata<Nullable<TimeSpan>  > LastChangedTimeProperty                                  ;	
		public static AB_PropertyMetadata<string              > LastChangedUserProperty                                  ;	
		public static AB_PropertyMetadata<Nullable<System.DateTime> > DeleteDateProperty                                       ;	
		public static AB_PropertyMetadata<string              > DeletedFlagProperty                                      ;	
		public static AB_PropertyMetadata<string              > DeletedJobProperty                                       ;	
		public static AB_PropertyMetadata<string              > DeletedJobNumberProperty                                 ;	
		public static AB_PropertyMetadata<string              > DeletedSystemUserProperty                                ;	
		public static AB_PropertyMetadata<Nullable<TimeSpan>  > DeletedTimeProperty                                      ;	
		public static AB_PropertyMetadata<string              > DeletedUserProperty                                      ;	
		public static AB_PropertyMetadata<string              > OptionNameTagProperty                                    ;	
		public static AB_PropertyMetadata<string              > OptionDescriptionProperty                                ;	

		#endregion
		#region Public properties

        /// <summary>
        /// Gets the information regarding the business entity instance.
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo 
        { 
            // Returns the static field, so all instances hand back the same object; it is set
            // once, during static initialisation.
            get { return _EntityInfo; } 
        }

        #endregion

		#region Static EntityInfo

		/// <summary>
		/// Assigns every metadata field first and calls RG_DoStaticInit last, so by the time the
		/// base class builds the entity info, every field in this class already holds its metadata.
		/// </summary>
		static AB_OptionValueEntity()
		{
			// In each call the first argument is the same text as the name of the property the
			// field backs, and the last argument is the default. OptionValueID gets 0 and Default
			// gets false; every other property gets null.
			OptionValueIDProperty         = am_CreatePropertyMetaData<Nullable<int>       >("OptionValueID",         global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.OPTIONVALUEID,         new Nullable<int>(0));
			OptionIDProperty              = am_CreatePropertyMetaData<Nullable<int>       >("OptionID",              global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.OPTIONID,              null);
			ValueProperty                 = am_CreatePropertyMetaData<string              >("Value",                 global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.VALUE,                 null);
			ValueUCProperty               = am_CreatePropertyMetaData<string              >("ValueUC",               global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.VALUEUC,               null);
			DescriptionProperty           = am_CreatePropertyMetaData<string              >("Description",           global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DESCRIPTION,           null);
			DisplaySequenceProperty       = am_CreatePropertyMetaData<Nullable<int>       >("DisplaySequence",       global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DISPLAYSEQUENCE,       null);
			// The false default pairs with the AB_DefaultValueUse(AB_RecordMode.Create) attribute
			// on the Default property.
			DefaultProperty               = am_CreatePropertyMetaData<Nullable<bool>      >("Default",               global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DEFAULT,               new Nullable<bool>(false));
			StatusProperty                = am_CreatePropertyMetaData<string              >("Status",                global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.STATUS,                null);
			CreateDateProperty            = am_CreatePropertyMetaData<Nullable<System.DateTime> >("CreateDate",      global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE,            null);
			CreateJobProperty             = am_CreatePropertyMetaData<string              >("CreateJob",             global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOB,             null);
			CreateJobNumberProperty       = am_CreatePropertyMetaData<string              >("CreateJobNumber",       global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER,       null);
			CreateSystemUserProperty      = am_CreatePropertyMetaData<string              >("CreateSystemUser",      global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER,      null);
			CreateTimeProperty            = am_CreatePropertyMetaData<Nullable<TimeSpan>  >("CreateTime",            global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATETIME,            null);
			CreateUserProperty            = am_CreatePropertyMetaData<string              >("CreateUser",            global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER,            null);
			LastChangedDateProperty       = am_CreatePropertyMetaData<Nullable<System.DateTime> >("LastChangedDate", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDDATE,       null);
			LastChangedJobProperty        = am_CreatePropertyMetaData<string              >("LastChangedJob",        global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDJOB,        null);
			// Like every other call, the name string here is written exactly as the property below
			// is spelled, LastChnagedJobNumber, and the description key follows the same spelling.
			LastChnagedJobNumberProperty  = am_CreatePropertyMetaData<string              >("LastChnagedJobNumber",  global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHNAGEDJOBNUMBER,  null);
			LastChangedSystemUserProperty = am_CreatePropertyMetaData<string              >("LastChangedSystemUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDSYSTEMUSER, null);
			LastChangedTimeProperty       = am_CreatePropertyMetaData<Nullable<TimeSpan>  >("LastChangedTime",       global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDTIME,       null);
			LastChangedUserProperty       = am_CreatePropertyMetaData<string              >("LastChangedUser",       global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDUSER,       null);
			DeleteDateProperty            = am_CreatePropertyMetaData<Nullable<System.DateTime> >("DeleteDate",      global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDATE,            null);
			DeletedFlagProperty           = am_CreatePropertyMetaData<string              >("DeletedFlag",           global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDFLAG,           null);
			DeletedJobProperty            = am_CreatePropertyMetaData<string              >("DeletedJob",            global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDJOB,            null);
			DeletedJobNumberProperty      = am_CreatePropertyMetaData<string              >("DeletedJobNumber",      global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDJOBNUMBER,      null);
			DeletedSystemUserProperty     = am_CreatePropertyMetaData<string              >("DeletedSystemUser",     global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDSYSTEMUSER,     null);
			DeletedTimeProperty           = am_CreatePropertyMetaData<Nullable<TimeSpan>  >("DeletedTime",           global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDTIME,           null);
			DeletedUserProperty           = am_CreatePropertyMetaData<string              >("DeletedUser",           global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDUSER,           null);
			OptionNameTagProperty         = am_CreatePropertyMetaData<string              >("OptionNameTag",         global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.OPTIONNAMETAG,         null);
			OptionDescriptionProperty     = am_CreatePropertyMetaData<string              >("OptionDescription",     global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.OPTIONDESCRIPTION,     null);

			// Kept as the last statement so that no metadata field is still null when the base
			// class gathers the entity info.
			RG_DoStaticInit();
		}

		/// <summary>
		/// Passes five types in a fixed order: the entity type, then this assembly's
		/// MessageResource and the shared MessageResource, then the shared DescriptionResource and
		/// this assembly's DescriptionResource. The message pair lists the local type first, while
		/// the description pair lists the shared type first. The resulting entity info lands
		/// directly in the static field through the out parameter.
		/// </summary>
		static private void RG_DoStaticInit()
		{
			// Initialize the static meta-data, just once.
			AB_BusinessObjectEntityBase.am_GetPropertyInfo
				(typeof(AB_OptionValueEntity), typeof(FrameworkEntity.Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource)
				, typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource), typeof(FrameworkEntity.Properties.DescriptionResource)
				, out _EntityInfo);
		}

		#endregion

		#region Public properties for mapped table FWOVTB01

		#region Mapped System fields

		/// <summary>
		/// The only property marked AB_Key. It also carries AB_DoNotCopy, and
		/// AB_DefaultValueUse(AB_RecordMode.Create) ties it to the 0 default given in the static
		/// constructor. The AB_FieldInErrorForMessage attribute names the message key used when
		/// this value is blank.
		/// </summary>
		[AB_DoNotCopy]
		[AB_FieldInErrorForMessage("OptionValuevaluecannotbeblank")]
		[AB_Key]
		[AB_Length(8, "BasicLengthError")]
		[AB_DefaultValueUse(AB_RecordMode.Create)]
		[DataMember]
		public Nullable<int       > OptionValueID 
		{
			// The value lives in base-class storage under OptionValueIDProperty; every property
			// below follows the same get/set pattern with its own metadata field.
			get { return am_GetPropertyValue(OptionValueIDProperty); }
			set { am_SetPropertyValue(OptionValueIDProperty, value); }
		}

		/// <summary>
		/// Carries only a length of 8 and no key or default attribute, although it has the same
		/// nullable int type as OptionValueID.
		/// </summary>
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
		public Nullable<int       > OptionID 
		{
			get { return am_GetPropertyValue(OptionIDProperty); }
			set { am_SetPropertyValue(OptionIDProperty, value); }
		}

		/// <summary>
		/// Value is the text that ap_Title and ap_MessageField append to their built strings, so
		/// changing it also changes those default display strings.
		/// </summary>
		[AB_Length(1024, "BasicLengthError")]
		[DataMember]
		public string               Value 
		{
			get { return am_GetPropertyValue(ValueProperty); }
			set { am_SetPropertyValue(ValueProperty, value); }
		}

		/// <summary>
		/// Has the same 1024 length limit as Value. Nothing in this class derives it from Value; it
		/// is set independently like any other property.
		/// </summary>
		[AB_Length(1024, "BasicLengthError")]
		[DataMember]
		public string               ValueUC 
		{
			get { return am_GetPropertyValue(ValueUCProperty); }
			set { am_SetPropertyValue(ValueUCProperty, value); }
		}

		[AB_Length(1024, "BasicLengthError")]
		[DataMember]
		public string               Description 
		{
			get { return am_GetPropertyValue(DescriptionProperty); }
			set { am_SetPropertyValue(DescriptionProperty, value); }
		}

		/// <summary>
		/// The length limit of 2 applies to a nullable int, unlike the wider limits on the other
		/// int properties.
		/// </summary>
		[AB_Length(2, "BasicLengthError")]
		[DataMember]
		public Nullable<int       > DisplaySequence 
		{
			get { return am_GetPropertyValue(DisplaySequenceProperty); }
			set { am_SetPropertyValue(DisplaySequenceProperty, value); }
		}

		/// <summary>
		/// One of only two properties carrying AB_DefaultValueUse(AB_RecordMode.Create); the other
		/// is OptionValueID. Both have non-null defaults in the static constructor.
		/// </summary>
		[AB_DefaultValueUse(AB_RecordMode.Create)]
		[AB_Length(1, "BasicLengthError")]
		[DataMember]
		public Nullable<bool      > Default 
		{
			get { return am_GetPropertyValue(DefaultProperty); }
			set { am_SetPropertyValue(DefaultProperty, value); }
		}

		/// <summary>
		/// Status is plain text with a length of 128 and no role attribute, so nothing in this
		/// class gives it special handling.
		/// </summary>
		[AB_Length(128, "BasicLengthError")]
		[DataMember]
		public string               Status 
		{
			get { return am_GetPropertyValue(StatusProperty); }
			set { am_SetPropertyValue(StatusProperty, value); }
		}

		/// <summary>
		/// The Create group marks only date, time and user with role attributes (AB_CreateDate,
		/// AB_CreateTime, AB_CreateUser). Job, job number and system user carry a length limit
		/// alone.
		/// </summary>
		[AB_CreateDate]
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public Nullable<System.DateTime> CreateDate 
		{
			get { return am_GetPropertyValue(CreateDateProperty); }
			set { am_SetPropertyValue(CreateDateProperty, value); }
		}

		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public string               CreateJob 
		{
			get { return am_GetPropertyValue(CreateJobProperty); }
			set { am_SetPropertyValue(CreateJobProperty, value); }
		}

		/// <summary>
		/// Job-number properties are limited to 6 characters in all three groups: Create,
		/// LastChanged and Deleted.
		/// </summary>
		[AB_Length(6, "BasicLengthError")]
		[DataMember]
		public string               CreateJobNumber 
		{
			get { return am_GetPropertyValue(CreateJobNumberProperty); }
			set { am_SetPropertyValue(CreateJobNumberProperty, value); }
		}

		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public string               CreateSystemUser 
		{
			get { return am_GetPropertyValue(CreateSystemUserProperty); }
			set { am_SetPropertyValue(CreateSystemUserProperty, value); }
		}

		/// <summary>
		/// Each time-of-day property in the three groups is a nullable TimeSpan with a length of 8,
		/// the width of an hh:mm:ss string.
		/// </summary>
		[AB_CreateTime]
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
		public Nullable<TimeSpan  > CreateTime 
		{
			get { return am_GetPropertyValue(CreateTimeProperty); }
			set { am_SetPropertyValue(CreateTimeProperty, value); }
		}

		[AB_CreateUser]
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public string               CreateUser 
		{
			get { return am_GetPropertyValue(CreateUserProperty); }
			set { am_SetPropertyValue(CreateUserProperty, value); }
		}

		/// <summary>
		/// Mirrors the Create group, with AB_LastChangeDate, AB_LastChangeTime and
		/// AB_LastChangeUser marking the date, time and user properties.
		/// </summary>
		[AB_LastChangeDate]
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public Nullable<System.DateTime> LastChangedDate 
		{
			get { return am_GetPropertyValue(LastChangedDateProperty); }
			set { am_SetPropertyValue(LastChangedDateProperty, value); }
		}

		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public string               LastChangedJob 
		{
			get { return am_GetPropertyValue(LastChangedJobProperty); }
			set { am_SetPropertyValue(LastChangedJobProperty, value); }
		}

		[AB_Length(6, "BasicLengthError")]
		[DataMember]
		public string               LastChnagedJobNumber 
		{
			get { return am_GetPropertyValue(LastChnagedJobNumberProperty); }
			set { am_SetPropertyValue(LastChnagedJobNumberProperty, value); }
		}

		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public string               LastChangedSystemUser 
		{
			get { return am_GetPropertyValue(LastChangedSystemUserProperty); }
			set { am_SetPropertyValue(LastChangedSystemUserProperty, value); }
		}

		[AB_LastChangeTime]
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
		public Nullable<TimeSpan  > LastChangedTime 
		{
			get { return am_GetPropertyValue(LastChangedTimeProperty); }
			set { am_SetPropertyValue(LastChangedTimeProperty, value); }
		}

		[AB_LastChangeUser]
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public string               LastChangedUser 
		{
			get { return am_GetPropertyValue(LastChangedUserProperty); }
			set { am_SetPropertyValue(LastChangedUserProperty, value); }
		}

		/// <summary>
		/// Mirrors the other two audit groups with AB_DeletedDate, AB_DeletedTime and
		/// AB_DeletedUser. The property itself is named DeleteDate, not DeletedDate.
		/// </summary>
		[AB_DeletedDate]
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public Nullable<System.DateTime> DeleteDate 
		{
			get { return am_GetPropertyValue(DeleteDateProperty); }
			set { am_SetPropertyValue(DeleteDateProperty, value); }
		}

		/// <summary>
		/// A one-character string with no role attribute, separate from the attributed date, time
		/// and user properties in this group.
		/// </summary>
		[AB_Length(1, "BasicLengthError")]
		[DataMember]
		public string               DeletedFlag 
		{
			get { return am_GetPropertyValue(DeletedFlagProperty); }
			set { am_SetPropertyValue(DeletedFlagProperty, value); }
		}

		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public string               DeletedJob 
		{
			get { return am_GetPropertyValue(DeletedJobProperty); }
			set { am_SetPropertyValue(DeletedJobProperty, value); }
		}

		[AB_Length(6, "BasicLengthError")]
		[DataMember]
		public string               DeletedJobNumber 
		{
			get { return am_GetPropertyValue(DeletedJobNumberProperty); }
			set { am_SetPropertyValue(DeletedJobNumberProperty, value); }
		}

		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public string               DeletedSystemUser 
		{
			get { return am_GetPropertyValue(DeletedSystemUserProperty); }
			set { am_SetPropertyValue(DeletedSystemUserProperty, value); }
		}

		[AB_DeletedTime]
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
		public Nullable<TimeSpan  > DeletedTime 
		{
			get { return am_GetPropertyValue(DeletedTimeProperty); }
			set { am_SetPropertyValue(DeletedTimeProperty, value); }
		}

		[AB_DeletedUser]
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public string               DeletedUser 
		{
			get { return am_GetPropertyValue(DeletedUserProperty); }
			set { am_SetPropertyValue(DeletedUserProperty, value); }
		}

		/// <summary>
		/// OptionNameTag and OptionDescription are ordinary data members with length limits; no
		/// attribute here links them to OptionID.
		/// </summary>
		[AB_Length(128, "BasicLengthError")]
		[DataMember]
		public string               OptionNameTag 
		{
			get { return am_GetPropertyValue(OptionNameTagProperty); }
			set { am_SetPropertyValue(OptionNameTagProperty, value); }
		}

		[AB_Length(1024, "BasicLengthError")]
		[DataMember]
		public string               OptionDescription 
		{
			get { return am_GetPropertyValue(OptionDescriptionProperty); }
			set { am_SetPropertyValue(OptionDescriptionProperty, value); }
		}

		#endregion
		#endregion

		#region Entity syntactic sugar

		/// <summary>
		/// A fixed business-object name exposed read-only through the static property below;
		/// nothing in this class changes it.
		/// </summary>
		static private string _OBMERA_DaltavoBxName = "FWOVRBX1";
		public static string OBMERA_DaltavoBusinessObjectName
		{ 
		  get { return _OBMERA_DaltavoBxName; }
		}

        /// <summary>
        /// When the base title is null or empty, builds a title from a mode prefix plus Value;
        /// otherwise it returns the stored base title unchanged. For example, in Edit mode with
        /// Value "Red", the result is TitleOpen, a space, then "Red". A mode not listed in the
        /// switch adds no prefix, so the title is just Value. Once a non-empty title has been set,
        /// it takes precedence over the built one.
        /// </summary>
        public override string ap_Title
        {
            get
            {
                if (String.IsNullOrEmpty(base.ap_Title))
                {
                    StringBuilder  sb = new StringBuilder();

                    // Add, New and Copy fall through to one branch, so all three share the
                    // TitleNew prefix.
                    switch (ap_TitleMode)
                    {
                        case AB_TitleMode.Add:
                        case AB_TitleMode.New:
                        case AB_TitleMode.Copy:
                        {
                            sb.AppendFormat("{0} ", global::NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleNew);
                            break;
                        }

                        case AB_TitleMode.Display:
                        {
                            sb.AppendFormat("{0} ", global::NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleDisplay);
                            break;
                        }

                        case AB_TitleMode.Edit:
                        {
                            sb.AppendFormat("{0} ", global::NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleOpen);
                            break;
                        }

                        case AB_TitleMode.SubBrowse:
                        {
                            sb.AppendFormat("{0} ", global::NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleSubbrowser);
                            break;
                        }
                    }

                    // StringBuilder.Append with a null string appends nothing, so a null Value
                    // leaves only the prefix and its trailing space, or an empty string if the
                    // mode added no prefix.
                    sb.Append(Value);

                    return sb.ToString();
                }
                else
                    return base.ap_Title;
            }

            set
            {
                // Stores the title in the base class; the getter above returns that stored value
                // whenever it is non-empty.
                base.ap_Title = value;
            }
        }

        /// <summary>
        /// When no message field is stored, returns the literal placeholder {ModuleName} followed
        /// by Value in double quotes. For Value "Red", the result is {ModuleName} "Red". A null
        /// Value concatenates as empty, giving {ModuleName} "". The placeholder is left unreplaced
        /// in this class.
        /// </summary>
        public override string ap_MessageField
        {
            get
            {
                if (String.IsNullOrEmpty(base.ap_MessageField))
                {
                    return
                     "{ModuleName} \"" +
                    Value +
                     "\"";
                }
                else
                    return base.ap_MessageField;
            }

            set
            {
                // Once a non-empty value is stored here, the getter returns it in place of the
                // built default.
                base.ap_MessageField = value;
            }
        }

        /// <summary>
        /// The getter always returns this fixed text and never reads base.ap_UniqueName, so a value
        /// given to the setter is stored in the base class but is not returned by this property.
        /// </summary>
        public override string ap_UniqueName
        {
            get
            {
                return "OptionValue - FWOV";
            }

            set
            {
                base.ap_UniqueName = value;
            }
        }

		#endregion
		#region Public constructors

		/// <summary>
		/// The parameterless constructor does no work of its own; initial property values come from
		/// the base class and the metadata defaults. DataContractSerializer does not run instance
		/// constructors when it deserializes, but the static constructor still runs before the type
		/// is first used.
		/// </summary>
		public AB_OptionValueEntity()
		{
		}

		#endregion
    }
    #endregion
}

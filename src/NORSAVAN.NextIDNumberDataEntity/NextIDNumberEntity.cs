/*
 * Holds one numbering-counter record on top of the accelerator's business-object base class, where
 * every value sits behind a static metadata object instead of an instance field. Static field
 * initializers build those metadata objects first. The static constructor then passes the entity
 * type and four resource classes to the base class, which fills the shared entity info that
 * ap_EntityInfo returns. Each public property reads and writes through the base class with its own
 * metadata object, while attributes mark the composite key, the length limits and which fields
 * hold the creation, change and deactivation stamps. The screen title and message text use
 * whatever has been set, or fall back to text built from NumberFieldDescription.
 */
using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;

namespace NORSAVAN.NextIDNumberDataEntity
{
    /// <summary>
    /// Business object entity generated from BXFWNO.
    /// </summary>
    [DataContract]
    public class NextIDNumberEntity : OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase
    {
        #region Meta data

        /// <summary>
        /// Shared by every instance and written only through the out argument in RG_DoStaticInit.
        /// C# requires an out argument to be assigned before the callee returns normally, so this
        /// holds the base class's result once the static constructor completes.
        /// </summary>
        private static OBMERA.Core.NORSAVAN.Base.AB_EntityInfo _EntityInfo;
        /// <summary>
        /// Gets Entity Info meta data for this entity.
        /// </summary>
        public override OBMERA.Core.NORSAVAN.Base.AB_EntityInfo ap_EntityInfo
        {
            // Returns the shared static value, so every instance of this entity reports the same
            // metadata object.
            get { return _EntityInfo; }
        }


        /// <summary>
        /// Each metadata object pairs a name string, a description text from the shared description
        /// resource and a default value. The name string repeats the C# property it backs, so
        /// renaming a property means changing both. Key and text fields default to null.
        /// </summary>
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<string> NumberFieldNameProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string> ("NumberFieldName",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.NUMBERFIELDNAME, null);
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<string> NumberSubFieldNameProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string> ("NumberSubFieldName",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.NUMBERSUBFIELDNAME, null);
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<string> NumberFieldDescriptionProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string> ("NumberFieldDescription",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.NUMBERFIELDDESCRIPTION, null);
        /// <summary>
        /// Numeric values default to an empty nullable. A new record therefore reads null for the
        /// last value, not zero, until one is set.
        /// </summary>
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<int?> NumberLastUnitValueProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?> ("NumberLastUnitValue",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.NUMBERLASTUNITVALUE, default(int?));
        /// <summary>
        /// A new record has no step either: the value is null until set, not zero or one.
        /// </summary>
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<int?> NumberIncrementUnitValueProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?> ("NumberIncrementUnitValue",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.NUMBERINCREMENTUNITVALUE, default(int?));
        /// <summary>
        /// The only metadata default here that is not null. It pairs with AB_DefaultValueUse on the
        /// ActiveFlag property and fits that property's length limit of 1.
        /// </summary>
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<string> ActiveFlagProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string> ("ActiveFlag",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVEFLAG, "A");
        /// <summary>
        /// The deactivation stamps hold date and time as nullable integers, with length limits of 8
        /// and 6 on their properties, in the same shape as the creation and change stamps below.
        /// </summary>
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<int?> ActiveChangeDateProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?> ("ActiveChangeDate",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEDATE, default(int?));
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<int?> ActiveChangeTimeProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?> ("ActiveChangeTime",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGETIME, default(int?));
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<string> ActiveChangeUserProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string> ("ActiveChangeUser",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEUSER, null);
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<string> ActiveChangeSystemUserProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string> ("ActiveChangeSystemUser",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGESYSTEMUSER, null);
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<string> ActiveChangeJobProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string> ("ActiveChangeJob",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEJOB, null);
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<string> ActiveChangeJobNumberProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string> ("ActiveChangeJobNumber",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEJOBNUMBER, null);
        /// <summary>
        /// The creation stamp group repeats the deactivation layout: date and time as nullable
        /// integers, then four text fields.
        /// </summary>
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<int?> CreateDateProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?> ("CreateDate",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE, default(int?));
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<int?> CreateTimeProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?> ("CreateTime",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATETIME, default(int?));
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<string> CreateUserProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string> ("CreateUser",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER, null);
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<string> CreateSystemUserProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string> ("CreateSystemUser",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER, null);
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<string> CreateJobProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string> ("CreateJob",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOB, null);
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<string> CreateJobNumberProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string> ("CreateJobNumber",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER, null);
        /// <summary>
        /// The last-change stamp group has the same layout and the same null defaults as the
        /// creation group.
        /// </summary>
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<int?> LastChangeDateProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?> ("LastChangeDate",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDATE, default(int?));
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<int?> LastChangeTimeProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?> ("LastChangeTime",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGETIME, default(int?));
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<string> LastChangeUserProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string> ("LastChangeUser",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEUSER, null);
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<string> LastChangeSystemUserProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string> ("LastChangeSystemUser",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGESYSTEMUSER, null);
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<string> LastChangeJobProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string> ("LastChangeJob",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOB, null);
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<string> LastChangeJobNumberProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string> ("LastChangeJobNumber",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOBNUMBER, null);
        /// <summary>
        /// Defaults to null and, unlike ActiveFlag, its property has no AB_DefaultValueUse, so a
        /// new record leaves it unset.
        /// </summary>
        public static OBMERA.Core.NORSAVAN.Base.AB_PropertyMetadata<string> RunTriggerFlagYNProperty
        = OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string> ("RunTriggerFlagYN",  NORSAVAN.AcceleratorShared.Properties.DescriptionResource.RUNTRIGGERFLAGYN, null);
        //
        //static constructor
        //
        static NextIDNumberEntity()
        {
            // Static field initializers run in text order before this body. Every metadata object
            // above therefore already exists when RG_DoStaticInit hands the type to the base
            // class.
            RG_DoStaticInit();
        }

        /// <summary>
        /// Runs once per application domain, because the private method is called only from the
        /// static constructor.
        /// </summary>
        static void RG_DoStaticInit()
        {
            // Passes the entity type, then the message resources and then the description
            // resources, each pair with this entity's own class before the shared class. The
            // entity's own resource classes shown here expose only ResourceManager and Culture,
            // with no named strings. If this call throws, the static constructor fails and the
            // type stays unusable with a TypeInitializationException.
            OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(NextIDNumberEntity), typeof(NORSAVAN.NextIDNumberDataEntity.Properties.MessageResource), typeof(NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(NORSAVAN.NextIDNumberDataEntity.Properties.DescriptionResource), typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource), out _EntityInfo);
        }

        #endregion

        #region Business Properties

        /// <summary>
        /// Gets or sets the value of the BXFWNO NumberFieldName
        /// isKey=true
        /// dataLength=10
        /// </summary>
        [AB_Key]
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string NumberFieldName
        {
            // NumberFieldName and NumberSubFieldName both carry AB_Key, so a counter is identified
            // by the pair. Two records may share a field name when their sub-field names differ.
            // Neither has a default, so both read null until set.
            get { return this.am_GetPropertyValue<string>(NumberFieldNameProperty); }
            // No field in this class stores the value. The setter hands it to the base class
            // together with the static metadata object. The 10-character limit is only declared by
            // AB_Length, and nothing in this setter trims or rejects a longer string.
            set { this.am_SetPropertyValue<string>(NumberFieldNameProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO NumberSubFieldName
        /// isKey=true
        /// dataLength=10
        /// </summary>
        [AB_Key]
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string NumberSubFieldName
        {
            get { return this.am_GetPropertyValue<string>(NumberSubFieldNameProperty); }
            set { this.am_SetPropertyValue<string>(NumberSubFieldNameProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO NumberFieldDescription
        /// dataLength=40
        /// </summary>
        [AB_Length(40, "BasicLengthError")]
        [DataMember]
        public string NumberFieldDescription
        {
            // Feeds both the built ap_Title and the built ap_MessageField, so a change here shows
            // up in both on their next read.
            get { return this.am_GetPropertyValue<string>(NumberFieldDescriptionProperty); }
            set { this.am_SetPropertyValue<string>(NumberFieldDescriptionProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO NumberLastUnitValue
        /// dataLength=8
        /// </summary>
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public System.Nullable<int> NumberLastUnitValue
        {
            // Null means no value has been set. The length of 8 comes from AB_Length; an int can
            // hold more digits, so the type itself does not keep the value within that limit.
            get { return this.am_GetPropertyValue<System.Nullable<int>>(NumberLastUnitValueProperty); }
            set { this.am_SetPropertyValue<System.Nullable<int>>(NumberLastUnitValueProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO NumberIncrementUnitValue
        /// dataLength=8
        /// </summary>
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public System.Nullable<int> NumberIncrementUnitValue
        {
            // Nothing in this class adds this step to NumberLastUnitValue; here both are plain
            // stored values.
            get { return this.am_GetPropertyValue<System.Nullable<int>>(NumberIncrementUnitValueProperty); }
            set { this.am_SetPropertyValue<System.Nullable<int>>(NumberIncrementUnitValueProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO ActiveFlag
        /// dataLength=1
        /// defaultValue=A
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMember()][AB_DefaultValueUse (true)]
        public string ActiveFlag
        {
            // Reads "A" on a new record because of the metadata default. This setter accepts any
            // other value as given.
            get { return this.am_GetPropertyValue<string>(ActiveFlagProperty); }
            set { this.am_SetPropertyValue<string>(ActiveFlagProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO ActiveChangeDate
        /// dataLength=8
        /// </summary>
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        [AB_DeletedDate]
        public System.Nullable<int> ActiveChangeDate
        {
            // ActiveChangeDate, ActiveChangeTime and ActiveChangeUser carry AB_DeletedDate,
            // AB_DeletedTime and AB_DeletedUser. The system user, job and job number deactivation
            // fields below carry no such attribute.
            get { return this.am_GetPropertyValue<System.Nullable<int>>(ActiveChangeDateProperty); }
            set { this.am_SetPropertyValue<System.Nullable<int>>(ActiveChangeDateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO ActiveChangeTime
        /// dataLength=6
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        [AB_DeletedTime]
        public System.Nullable<int> ActiveChangeTime
        {
            // Stored as an integer, so the value keeps no leading zeros. The declared length is 6,
            // against 8 for the date.
            get { return this.am_GetPropertyValue<System.Nullable<int>>(ActiveChangeTimeProperty); }
            set { this.am_SetPropertyValue<System.Nullable<int>>(ActiveChangeTimeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO ActiveChangeUser
        /// dataLength=10
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        [AB_DeletedUser]
        public string ActiveChangeUser
        {
            get { return this.am_GetPropertyValue<string>(ActiveChangeUserProperty); }
            set { this.am_SetPropertyValue<string>(ActiveChangeUserProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO ActiveChangeSystemUser
        /// dataLength=10
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string ActiveChangeSystemUser
        {
            // Has only a length limit and serialization, with no stamp attribute, unlike
            // ActiveChangeUser above.
            get { return this.am_GetPropertyValue<string>(ActiveChangeSystemUserProperty); }
            set { this.am_SetPropertyValue<string>(ActiveChangeSystemUserProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO ActiveChangeJob
        /// dataLength=10
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string ActiveChangeJob
        {
            get { return this.am_GetPropertyValue<string>(ActiveChangeJobProperty); }
            set { this.am_SetPropertyValue<string>(ActiveChangeJobProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO ActiveChangeJobNumber
        /// dataLength=6
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public string ActiveChangeJobNumber
        {
            // Job numbers are strings of up to 6 characters, unlike the numeric date and time
            // stamps.
            get { return this.am_GetPropertyValue<string>(ActiveChangeJobNumberProperty); }
            set { this.am_SetPropertyValue<string>(ActiveChangeJobNumberProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO CreateDate
        /// dataLength=8
        /// </summary>
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        [AB_CreateDate]
        public System.Nullable<int> CreateDate
        {
            // AB_CreateDate, AB_CreateTime and AB_CreateUser mark the creation stamps. The system
            // user, job and job number creation fields carry no marker.
            get { return this.am_GetPropertyValue<System.Nullable<int>>(CreateDateProperty); }
            set { this.am_SetPropertyValue<System.Nullable<int>>(CreateDateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO CreateTime
        /// dataLength=6
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        [AB_CreateTime]
        public System.Nullable<int> CreateTime
        {
            get { return this.am_GetPropertyValue<System.Nullable<int>>(CreateTimeProperty); }
            set { this.am_SetPropertyValue<System.Nullable<int>>(CreateTimeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO CreateUser
        /// dataLength=10
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        [AB_CreateUser]
        public string CreateUser
        {
            get { return this.am_GetPropertyValue<string>(CreateUserProperty); }
            set { this.am_SetPropertyValue<string>(CreateUserProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO CreateSystemUser
        /// dataLength=10
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string CreateSystemUser
        {
            get { return this.am_GetPropertyValue<string>(CreateSystemUserProperty); }
            set { this.am_SetPropertyValue<string>(CreateSystemUserProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO CreateJob
        /// dataLength=10
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string CreateJob
        {
            get { return this.am_GetPropertyValue<string>(CreateJobProperty); }
            set { this.am_SetPropertyValue<string>(CreateJobProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO CreateJobNumber
        /// dataLength=6
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public string CreateJobNumber
        {
            get { return this.am_GetPropertyValue<string>(CreateJobNumberProperty); }
            set { this.am_SetPropertyValue<string>(CreateJobNumberProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO LastChangeDate
        /// dataLength=8
        /// </summary>
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        [AB_LastChangeDate]
        public System.Nullable<int> LastChangeDate
        {
            // AB_LastChangeDate, AB_LastChangeTime and AB_LastChangeUser mark the change stamps.
            // As with creation, the system user, job and job number fields have only length
            // limits.
            get { return this.am_GetPropertyValue<System.Nullable<int>>(LastChangeDateProperty); }
            set { this.am_SetPropertyValue<System.Nullable<int>>(LastChangeDateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO LastChangeTime
        /// dataLength=6
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        [AB_LastChangeTime]
        public System.Nullable<int> LastChangeTime
        {
            get { return this.am_GetPropertyValue<System.Nullable<int>>(LastChangeTimeProperty); }
            set { this.am_SetPropertyValue<System.Nullable<int>>(LastChangeTimeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO LastChangeUser
        /// dataLength=10
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        [AB_LastChangeUser]
        public string LastChangeUser
        {
            get { return this.am_GetPropertyValue<string>(LastChangeUserProperty); }
            set { this.am_SetPropertyValue<string>(LastChangeUserProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO LastChangeSystemUser
        /// dataLength=10
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string LastChangeSystemUser
        {
            get { return this.am_GetPropertyValue<string>(LastChangeSystemUserProperty); }
            set { this.am_SetPropertyValue<string>(LastChangeSystemUserProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO LastChangeJob
        /// dataLength=10
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string LastChangeJob
        {
            get { return this.am_GetPropertyValue<string>(LastChangeJobProperty); }
            set { this.am_SetPropertyValue<string>(LastChangeJobProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO LastChangeJobNumber
        /// dataLength=6
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public string LastChangeJobNumber
        {
            get { return this.am_GetPropertyValue<string>(LastChangeJobNumberProperty); }
            set { this.am_SetPropertyValue<string>(LastChangeJobNumberProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the BXFWNO RunTriggerFlagYN
        /// dataLength=1
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        public string RunTriggerFlagYN
        {
            // Read and written like the other strings; nothing in this class interprets its value.
            get { return this.am_GetPropertyValue<string>(RunTriggerFlagYNProperty); }
            set { this.am_SetPropertyValue<string>(RunTriggerFlagYNProperty, value); }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Creates an empty Next ID Number entity.
        /// </summary>
        public NextIDNumberEntity()
        {
        }
        #endregion


        #region Static methods
        /// <summary>
        /// The fixed name that ap_DaltavoBusinessObjectName exposes read-only; nothing in this class
        /// reassigns it.
        /// </summary>
        private static string _ap_DaltavoBxName = "RFWNOBX1";

        /// <summary>
        /// Gets the name of the DALTAVO generated business object
        /// defined for this data view or database file.
        /// </summary>
        public static string ap_DaltavoBusinessObjectName { get { return _ap_DaltavoBxName; } }

        #endregion

        #region Overrides

        /// <summary>
        /// Gets the business objects title which is used for tool bars and menus.
        /// Handled based on various aspects of the instance state.
        /// </summary>
        public override string ap_Title
        {
            get
            {
                // Builds a title only when the base holds nothing non-empty. The built text is
                // rebuilt on every read and never stored into base.ap_Title.
                if (string.IsNullOrEmpty(base.ap_Title))
                {
                    StringBuilder sb = new StringBuilder();

                    // The listed modes add a localized prefix plus one space; any other mode adds
                    // nothing, so the title is the description alone. For example, Display mode
                    // with description Invoice numbers gives the TitleDisplay text, a space, then
                    // Invoice numbers.
                    switch (ap_TitleMode)
                    {
                        // All three new-record modes share the TitleNew prefix.
                        case AB_TitleMode.New:
                        case AB_TitleMode.TempNew:
                        case AB_TitleMode.UnprotectedNew:
                            sb.AppendFormat("{0} ", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleNew);
                            break;
                        case AB_TitleMode.Display:
                            sb.AppendFormat("{0} ", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleDisplay);
                            break;
                        case AB_TitleMode.Update:
                            // Update mode uses the TitleOpen text; there is no separate update
                            // title.
                            sb.AppendFormat("{0} ", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleOpen);
                            break;
                        case AB_TitleMode.SubBrowser:
                            sb.AppendFormat("{0} ", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleSubbrowser);
                            break;
                    }

                    // Appending a null description adds nothing. A fresh record in New mode with
                    // no description therefore yields the prefix followed by a trailing space.
                    sb.Append(this.NumberFieldDescription);
                    return sb.ToString();
                }
                // In every mode, a non-empty title set earlier wins over the built one.
                return base.ap_Title;
            }
            set
            {
                // Assigning null or an empty string makes the getter's IsNullOrEmpty check choose
                // the built title again, as long as the base reads back what was stored.
                base.ap_Title = value;
            }
        }

        /// <summary>
        /// Gets the business objects message field pre-defined message fields which will be resolved later by an action.
        /// Handled based on various aspects of the instance state.
        /// </summary>
        public override string ap_MessageField
        {
            get
            {
                // Applies the same fallback rule as ap_Title: a non-empty base value always wins.
                if (string.IsNullOrEmpty(base.ap_MessageField))
                {
                    // Leaves the {ModuleName} token in braces and wraps the description in double
                    // quotes. With description Invoice numbers the result is {ModuleName} "Invoice
                    // numbers". A null description concatenates as empty, giving a pair of empty
                    // quotes.
                    return "{ModuleName} \"" + this.NumberFieldDescription + "\"";
                }

                return base.ap_MessageField;
            }
            set
            {
                base.ap_MessageField = value;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Gets the business objects unique name generated from the entity to aid with developer debug.
        /// </summary>
        public override string ap_UniqueName
        {
            get
            {
                // Returns the same fixed text for every instance, whatever the key values are and
                // whatever was assigned through the setter.
                return "Next ID Number - FWNO";
            }
            set
            {
                base.ap_UniqueName = value;
            }
        }
        #endregion
    }
}

/*
 * Defines a serializable option record. Most of its values sit in the base entity's property
 * store, keyed by static AB_PropertyMetadata objects that also hold a name, a description resource
 * and a default. The static constructor builds type-wide entity info from the type and its message
 * and description resources, and ap_EntityInfo returns that info. Several setters keep related
 * fields in step: NameLabel seeds DescriptionHint and OptionTag, the typed Date, Numeric and Bool
 * user values write through to the string OptionUserValue for their matching visualization, and
 * the date bounds and default write into the string MinValue, MaxValue and DefaultValue. The
 * display overrides build text from NameLabel, and validation of DefaultValue adds an integer
 * range check for SpinButton options whose value type is Range.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.AcceleratorShared.Properties;
using OBMERA.Core.NORSAVAN.DataController;



namespace OBMERA.Core.NORSAVAN.FrameworkEntity {
	[DataContract]
	public partial class AB_OptionEntity : AB_BusinessObjectEntityBase
	{
        #region AB_PropertyMetadata Objects
        /// <summary>
        /// Static field initializers run in textual order before the static constructor, so this
        /// key, and every key below, exists before RG_DoStaticInit reads the type. The default is
        /// null, which is why the other partial checks OptionValues for null before looping.
        /// </summary>
        public static AB_PropertyMetadata<ObservableCollection<AB_OptionValueEntity>> OptionValuesProperty = am_CreatePropertyMetaData<ObservableCollection<AB_OptionValueEntity>>("OptionValues", "OptionValues", default(ObservableCollection<AB_OptionValueEntity>));
        #endregion
        #region Private Static Variables
        /// <summary>
        /// Filled once by RG_DoStaticInit through its out parameter. It is shared by every instance
        /// of the type.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;
        #endregion
        #region Public Properties
		/// <summary>
		/// The selectable entries for list-style options. ap_IsDefault and am_SetDefaultValue look
		/// up OptionValueID and the Default flag in this collection.
		/// </summary>
		[DataMember]
		public ObservableCollection<AB_OptionValueEntity> OptionValues
		{
			get
			{
				  return this.am_GetPropertyValue<ObservableCollection<AB_OptionValueEntity>>(OptionValuesProperty);
			}

			set
			{
				  this.am_SetPropertyValue<ObservableCollection<AB_OptionValueEntity>>(OptionValuesProperty,value);
			}
		}

		/// <summary>
		/// Every instance returns the same type-wide object. The validation override below takes
		/// its primary and secondary message resource managers from it.
		/// </summary>
		public override AB_EntityInfo ap_EntityInfo
		{
			get
			{
				return _EntityInfo;
			}
		}
        #endregion
        #region AB_PropertyMetadata Objects
        /// <summary>
        /// Each key pairs the property name with a description resource and a default. OptionID's
        /// default is 0 even though the property type is a nullable int.
        /// </summary>
        public static AB_PropertyMetadata<int?> OptionIDProperty = am_CreatePropertyMetaData<int?>("OptionID", DescriptionResource.OPTIONID, 0);
        public static AB_PropertyMetadata<string> OptionTagProperty = am_CreatePropertyMetaData<string>("OptionTag", DescriptionResource.OPTIONTAG, default(string));
        public static AB_PropertyMetadata<string> NameLabelProperty = am_CreatePropertyMetaData<string>("NameLabel", DescriptionResource.LABEL, default(string));
        public static AB_PropertyMetadata<string> DescriptionHintProperty = am_CreatePropertyMetaData<string>("DescriptionHint", DescriptionResource.TOOLTIP, default(string));
        /// <summary>
        /// These non-null defaults ("User", "Server", "&lt;All&gt;", "DropDown", "String") belong
        /// to properties that carry AB_DefaultValueUse(AB_RecordMode.Insert). OptionVisualization
        /// therefore starts as "DropDown", so until it is changed the default logic takes the list
        /// path.
        /// </summary>
        public static AB_PropertyMetadata<string> OptionScopeProperty = am_CreatePropertyMetaData<string>("OptionScope", DescriptionResource.OPTIONSCOPE, "User");
        public static AB_PropertyMetadata<string> ValueSaveLocationProperty = am_CreatePropertyMetaData<string>("ValueSaveLocation", DescriptionResource.VALUESAVELOCATION, "Server");
        public static AB_PropertyMetadata<string> OptionLocationProperty = am_CreatePropertyMetaData<string>("OptionLocation", DescriptionResource.OPTIONLOCATION, "<All>");
        public static AB_PropertyMetadata<string> OptionVisualizationProperty = am_CreatePropertyMetaData<string>("OptionVisualization", DescriptionResource.OPTIONVISUALIZATION, "DropDown");
        public static AB_PropertyMetadata<string> OptionDataTypeProperty = am_CreatePropertyMetaData<string>("OptionDataType", DescriptionResource.OPTIONDATATYPE, "String");
        public static AB_PropertyMetadata<string> OptionValueTypeProperty = am_CreatePropertyMetaData<string>("OptionValueType", DescriptionResource.OPTIONVALUETYPE, default(string));
        public static AB_PropertyMetadata<string> MinValueProperty = am_CreatePropertyMetaData<string>("MinValue", DescriptionResource.MINVALUE, default(string));
        public static AB_PropertyMetadata<string> MaxValueProperty = am_CreatePropertyMetaData<string>("MaxValue", DescriptionResource.MAXVALUE, default(string));
        public static AB_PropertyMetadata<string> DefaultValueProperty = am_CreatePropertyMetaData<string>("DefaultValue", DescriptionResource.DEFAULTVALUE, default(string));
        public static AB_PropertyMetadata<string> ComponentNameProperty = am_CreatePropertyMetaData<string>("ComponentName", DescriptionResource.COMPONENTNAME, default(string));
        public static AB_PropertyMetadata<int?> ComponentIDProperty = am_CreatePropertyMetaData<int?>("ComponentID", DescriptionResource.COMPONENTID, default(int?));
        public static AB_PropertyMetadata<DateTime?> CreateDateProperty = am_CreatePropertyMetaData<DateTime?>("CreateDate", DescriptionResource.CREATEDATE, default(System.DateTime?));
        public static AB_PropertyMetadata<string> CreateJobProperty = am_CreatePropertyMetaData<string>("CreateJob", DescriptionResource.CREATEJOB, default(string));
        public static AB_PropertyMetadata<string> CreateJobNumberProperty = am_CreatePropertyMetaData<string>("CreateJobNumber", DescriptionResource.CREATEJOBNUMBER, default(string));
        public static AB_PropertyMetadata<string> CreateSystemUserProperty = am_CreatePropertyMetaData<string>("CreateSystemUser", DescriptionResource.CREATESYSTEMUSER, default(string));
        public static AB_PropertyMetadata<TimeSpan?> CreateTimeProperty = am_CreatePropertyMetaData<TimeSpan?>("CreateTime", DescriptionResource.CREATETIME, default(System.TimeSpan?));
        public static AB_PropertyMetadata<string> CreateUserProperty = am_CreatePropertyMetaData<string>("CreateUser", DescriptionResource.CREATEUSER, default(string));
        public static AB_PropertyMetadata<DateTime?> LastChangedDateProperty = am_CreatePropertyMetaData<DateTime?>("LastChangedDate", DescriptionResource.LASTCHANGEDDATE, default(System.DateTime?));
        public static AB_PropertyMetadata<string> LastChangedJobProperty = am_CreatePropertyMetaData<string>("LastChangedJob", DescriptionResource.LASTCHANGEDJOB, default(string));
        public static AB_PropertyMetadata<string> LastChangedJobNumberProperty = am_CreatePropertyMetaData<string>("LastChangedJobNumber", DescriptionResource.LASTCHANGEDJOBNUMBER, default(string));
        public static AB_PropertyMetadata<string> LastChangedSystemUserProperty = am_CreatePropertyMetaData<string>("LastChangedSystemUser", DescriptionResource.LASTCHANGEDSYSTEMUSER, default(string));
        public static AB_PropertyMetadata<TimeSpan?> LastChangedTimeProperty = am_CreatePropertyMetaData<TimeSpan?>("LastChangedTime", DescriptionResource.LASTCHANGEDTIME, default(System.TimeSpan?));
        public static AB_PropertyMetadata<string> LastChangedUserProperty = am_CreatePropertyMetaData<string>("LastChangedUser", DescriptionResource.LASTCHANGEDUSER, default(string));
        public static AB_PropertyMetadata<DateTime?> DeleteDateProperty = am_CreatePropertyMetaData<DateTime?>("DeleteDate", DescriptionResource.DELETEDATE, default(System.DateTime?));
        public static AB_PropertyMetadata<string> DeletedFlagProperty = am_CreatePropertyMetaData<string>("DeletedFlag", DescriptionResource.DELETEDFLAG, default(string));
        public static AB_PropertyMetadata<string> DeletedJobProperty = am_CreatePropertyMetaData<string>("DeletedJob", DescriptionResource.DELETEDJOB, default(string));
        public static AB_PropertyMetadata<string> DeletedJobNumberProperty = am_CreatePropertyMetaData<string>("DeletedJobNumber", DescriptionResource.DELETEDJOBNUMBER, default(string));
        public static AB_PropertyMetadata<string> DeletedSystemUserProperty = am_CreatePropertyMetaData<string>("DeletedSystemUser", DescriptionResource.DELETEDSYSTEMUSER, default(string));
        public static AB_PropertyMetadata<TimeSpan?> DeletedTimeProperty = am_CreatePropertyMetaData<TimeSpan?>("DeletedTime", DescriptionResource.DELETEDTIME, default(System.TimeSpan?));
        public static AB_PropertyMetadata<string> DeletedUserProperty = am_CreatePropertyMetaData<string>("DeletedUser", DescriptionResource.DELETEDUSER, default(string));
        /// <summary>
        /// The three date mirrors reuse the MINVALUE, MAXVALUE and DEFAULTVALUE descriptions of the
        /// string fields they write into.
        /// </summary>
        public static AB_PropertyMetadata<DateTime?> MinDateValueProperty = am_CreatePropertyMetaData<DateTime?>("MinDateValue", DescriptionResource.MINVALUE, default(System.DateTime?));
        public static AB_PropertyMetadata<DateTime?> MaxDateValueProperty = am_CreatePropertyMetaData<DateTime?>("MaxDateValue", DescriptionResource.MAXVALUE, default(System.DateTime?));
        public static AB_PropertyMetadata<DateTime?> DefaultDateValueProperty = am_CreatePropertyMetaData<DateTime?>("DefaultDateValue", DescriptionResource.DEFAULTVALUE, default(System.DateTime?));
        /// <summary>
        /// All of the user-value variants and OptionValueID share the DEFAULTVALUE description, so
        /// any text built from ap_Description reads the same for each of them.
        /// </summary>
        public static AB_PropertyMetadata<string> OptionUserValueProperty = am_CreatePropertyMetaData<string>("OptionUserValue", DescriptionResource.DEFAULTVALUE, default(string));
        public static AB_PropertyMetadata<int?> OptionValueIDProperty = am_CreatePropertyMetaData<int?>("OptionValueID", DescriptionResource.DEFAULTVALUE, default(int?));
        public static AB_PropertyMetadata<DateTime?> OptionUserValueDateProperty = am_CreatePropertyMetaData<DateTime?>("OptionUserValueDate", DescriptionResource.DEFAULTVALUE, default(System.DateTime?));
        public static AB_PropertyMetadata<int?> DisplaySequenceProperty = am_CreatePropertyMetaData<int?>("DisplaySequence", DescriptionResource.DISPLAYSEQUENCE, default(int?));
        public static AB_PropertyMetadata<int?> OptionUserValueNumericProperty = am_CreatePropertyMetaData<int?>("OptionUserValueNumeric", DescriptionResource.DEFAULTVALUE, default(int?));
        public static AB_PropertyMetadata<bool?> OptionUserValueBoolProperty = am_CreatePropertyMetaData<bool?>("OptionUserValueBool", DescriptionResource.DEFAULTVALUE, default(bool?));
        /// <summary>
        /// These three use literal strings as their descriptions instead of resource entries.
        /// </summary>
        public static AB_PropertyMetadata<int?> SystemNumberProperty = am_CreatePropertyMetaData<int?>("SystemNumber", "SystemNumber", default(int?));
        public static AB_PropertyMetadata<int?> ModuleNumberProperty = am_CreatePropertyMetaData<int?>("ModuleNumber", "ModuleNumber", default(int?));
        public static AB_PropertyMetadata<int?> UserIDProperty = am_CreatePropertyMetaData<int?>("UserID", "UserID", default(int?));
        #endregion
        #region Private Static Variables
        /// <summary>
        /// Exposed unchanged through OBMERA_DaltavoBusinessObjectName.
        /// </summary>
        private static String _OBMERA_DaltavoBxName = "FWOPRBX1";
        #endregion
        #region Public Properties
	/// <summary>
	/// This is the only property marked AB_Key. It is limited to length 8 and has the insert-mode
	/// default attribute, which pairs with its metadata default of 0.
	/// </summary>
	[AB_FieldInErrorForMessage("UnabletofindmessageNinfile"), AB_Key, AB_Length(8,"BasicLengthError"), DataMember, AB_DefaultValueUse(AB_RecordMode.Insert)]
	public int? OptionID 
	{
		get
		{
			  return this.am_GetPropertyValue<Nullable<Int32>>(OptionIDProperty);
		}

		set
		{
			  this.am_SetPropertyValue<Nullable<Int32>>(OptionIDProperty,value);
		}
	}
		/// <summary>
		/// The tag is normally derived from NameLabel by the NameLabel setter. A tag set by hand
		/// survives later label changes.
		/// </summary>
		[AB_FieldInErrorForMessage("Tagcannotbeblank"), AB_Length(60,"BasicLengthError"), DataMember]
		public string OptionTag 
		{
			get
			{
				  return this.am_GetPropertyValue<string>(OptionTagProperty);
			}

			set
			{
				  this.am_SetPropertyValue<string>(OptionTagProperty,value);
			}
		}
		/// <summary>
		/// The label is the only AB_RequiredField here. It also feeds ap_Title and ap_MessageField.
		/// </summary>
		[AB_RequiredField("BasicRequiredFieldError"), AB_FieldInErrorForMessage("OptionNamecannotbeblank"), AB_Length(128,"BasicLengthError"), DataMember]
        public string NameLabel 
        {
            get
            {
                return this.am_GetPropertyValue<string>(NameLabelProperty);
            }

            set
            {
                // This check runs before the new label is stored, so NameLabel still holds the old
                // label. The hint follows the label only while it is null or still equal to the
                // old label. This also happens when the new value is null or empty, in which case
                // the hint is cleared or emptied along with the label.
                if ((DescriptionHint == NameLabel) || (DescriptionHint == null))
                {
                    DescriptionHint = value;
                }

                // The tag is only re-derived for a non-empty label, so clearing the label leaves
                // the tag as it was.
                if (!string.IsNullOrEmpty(value))
                {
                    // The tag that the old label would have produced is rebuilt to decide whether
                    // the current tag is untouched. For example, if the old label is "Page Size"
                    // and the tag is "PAGE_SIZE", setting "Row Count" makes the tag "ROW_COUNT".
                    // If the tag had been edited to "PGSZ", it stays. ToUpper here uses the
                    // current culture.
                    string newTag = (NameLabel ?? string.Empty).Replace(" ", "_").ToUpper();
                    if ((OptionTag == newTag) || (OptionTag == null))
                    {
                        OptionTag = value.Replace(" ", "_").ToUpper();
                    }

                }
                // The store write comes last on purpose. Both comparisons above must see the old
                // label, so moving this line earlier would make them compare against the new one
                // and stop the hint and tag from following.
                this.am_SetPropertyValue<string>(NameLabelProperty, value);
            }
        }
        [AB_Length(1024, "BasicLengthError"), DataMember]
        public string DescriptionHint 
        {
            get
            {
                return this.am_GetPropertyValue<string>(DescriptionHintProperty);
            }

            set
            {
                this.am_SetPropertyValue<string>(DescriptionHintProperty, value);
            }
        }
        /// <summary>
        /// Like OptionVisualization and OptionDataType below, this property carries the insert-mode
        /// default attribute, and its metadata supplies the non-null default.
        /// </summary>
        [AB_DefaultValueUse(AB_RecordMode.Insert), AB_Length(128, "BasicLengthError"), DataMember]
        public string OptionScope 
        {
            get
            {
                return this.am_GetPropertyValue<string>(OptionScopeProperty);
            }

            set
            {
                this.am_SetPropertyValue<string>(OptionScopeProperty, value);
            }
        }
        [AB_DefaultValueUse(AB_RecordMode.Insert), AB_Length(128, "BasicLengthError"), DataMember]
        public string ValueSaveLocation 
        {
            get
            {
                return this.am_GetPropertyValue<string>(ValueSaveLocationProperty);
            }

            set
            {
                this.am_SetPropertyValue<string>(ValueSaveLocationProperty, value);
            }
        }
        [AB_DefaultValueUse(AB_RecordMode.Insert), AB_Length(128, "BasicLengthError"), DataMember]
        public string OptionLocation 
        {
            get
            {
                return this.am_GetPropertyValue<string>(OptionLocationProperty);
            }

            set
            {
                this.am_SetPropertyValue<string>(OptionLocationProperty, value);
            }
        }
        [AB_DefaultValueUse(AB_RecordMode.Insert), AB_Length(128, "BasicLengthError"), DataMember]
        public string OptionVisualization 
        {
            get
            {
                return this.am_GetPropertyValue<string>(OptionVisualizationProperty);
            }

            set
            {
                this.am_SetPropertyValue<string>(OptionVisualizationProperty, value);
            }
        }
        [AB_DefaultValueUse(AB_RecordMode.Insert), AB_Length(128, "BasicLengthError"), DataMember]
        public string OptionDataType 
        {
            get
            {
                return this.am_GetPropertyValue<string>(OptionDataTypeProperty);
            }

            set
            {
                this.am_SetPropertyValue<string>(OptionDataTypeProperty, value);
            }
        }
        /// <summary>
        /// Has no metadata default. The validation override checks it for the value "Range" before
        /// the SpinButton bounds are applied.
        /// </summary>
        [AB_Length(128, "BasicLengthError"), DataMember]
        public string OptionValueType 
        {
            get
            {
                return this.am_GetPropertyValue<string>(OptionValueTypeProperty);
            }

            set
            {
                this.am_SetPropertyValue<string>(OptionValueTypeProperty, value);
            }
        }
        /// <summary>
        /// Stored as a string. The range check in am_ValidateProperty applies it only when it
        /// parses as an int, and MinDateValue may overwrite it with date text.
        /// </summary>
        [AB_Length(1024, "BasicLengthError"), DataMember]
        public string MinValue 
        {
            get
            {
                return this.am_GetPropertyValue<string>(MinValueProperty);
            }

            set
            {
                this.am_SetPropertyValue<string>(MinValueProperty, value);
            }
        }
        [AB_Length(1024, "BasicLengthError"), DataMember]
        public string MaxValue 
        {
            get
            {
                return this.am_GetPropertyValue<string>(MaxValueProperty);
            }

            set
            {
                this.am_SetPropertyValue<string>(MaxValueProperty, value);
            }
        }
        /// <summary>
        /// The single string default that is compared or copied for non-list visualizations. For
        /// SpinButton options of type Range it is validated against MinValue and MaxValue.
        /// </summary>
        [AB_Length(1024, "BasicLengthError"), DataMember]
        public string DefaultValue 
        {
            get
            {
                return this.am_GetPropertyValue<string>(DefaultValueProperty);
            }

            set
            {
                this.am_SetPropertyValue<string>(DefaultValueProperty, value);
            }
        }
        [AB_Length(128, "BasicLengthError"), DataMember]
        public string ComponentName 
        {
            get
            {
                return this.am_GetPropertyValue<string>(ComponentNameProperty);
            }

            set
            {
                this.am_SetPropertyValue<string>(ComponentNameProperty, value);
            }
        }
        [DataMember]
        public int? ComponentID 
        {
            get
            {
                return this.am_GetPropertyValue<int?>(ComponentIDProperty);
            }

            set
            {
                this.am_SetPropertyValue<int?>(ComponentIDProperty, value);
            }
        }
        /// <summary>
        /// The Create, LastChanged and Deleted groups below all use the same store-backed pattern.
        /// Only the Date, Time and User members of each group carry the audit marker attributes
        /// (AB_CreateDate and so on). The Job, JobNumber and SystemUser members carry only length
        /// limits.
        /// </summary>
        [AB_CreateDate, AB_Length(10, "BasicLengthError"), DataMember]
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
        [AB_Length(10, "BasicLengthError"), DataMember]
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
        [AB_Length(6, "BasicLengthError"), DataMember]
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
        [AB_Length(10, "BasicLengthError"), DataMember]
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
        [AB_CreateTime, AB_Length(8, "BasicLengthError"), DataMember]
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
        [AB_CreateUser, AB_Length(10, "BasicLengthError"), DataMember]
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
        [AB_LastChangeDate, AB_Length(10, "BasicLengthError"), DataMember]
        public DateTime? LastChangedDate 
        {
            get
            {
                return this.am_GetPropertyValue<DateTime?>(LastChangedDateProperty);
            }

            set
            {
                this.am_SetPropertyValue<DateTime?>(LastChangedDateProperty, value);
            }
        }
        [AB_Length(10, "BasicLengthError"), DataMember]
        public string LastChangedJob 
        {
            get
            {
                return this.am_GetPropertyValue<string>(LastChangedJobProperty);
            }

            set
            {
                this.am_SetPropertyValue<string>(LastChangedJobProperty, value);
            }
        }
        [AB_Length(6, "BasicLengthError"), DataMember]
        public string LastChangedJobNumber 
        {
            get
            {
                return this.am_GetPropertyValue<string>(LastChangedJobNumberProperty);
            }

            set
            {
                this.am_SetPropertyValue<string>(LastChangedJobNumberProperty, value);
            }
        }
        [AB_Length(10, "BasicLengthError"), DataMember]
        public string LastChangedSystemUser 
        {
            get
            {
                return this.am_GetPropertyValue<string>(LastChangedSystemUserProperty);
            }

            set
            {
                this.am_SetPropertyValue<string>(LastChangedSystemUserProperty, value);
            }
        }
        [AB_LastChangeTime, AB_Length(8, "BasicLengthError"), DataMember]
        public TimeSpan? LastChangedTime 
        {
            get
            {
                return this.am_GetPropertyValue<TimeSpan?>(LastChangedTimeProperty);
            }

            set
            {
                this.am_SetPropertyValue<TimeSpan?>(LastChangedTimeProperty, value);
            }
        }
        [AB_LastChangeUser, AB_Length(10, "BasicLengthError"), DataMember]
        public string LastChangedUser 
        {
            get
            {
                return this.am_GetPropertyValue<string>(LastChangedUserProperty);
            }

            set
            {
                this.am_SetPropertyValue<string>(LastChangedUserProperty, value);
            }
        }
        /// <summary>
        /// Marked with AB_DeletedDate. DeletedFlag is limited to a single character.
        /// </summary>
        [AB_DeletedDate, AB_Length(10, "BasicLengthError"), DataMember]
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
        [AB_Length(1, "BasicLengthError"), DataMember]
        public string DeletedFlag 
        {
            get
            {
                return this.am_GetPropertyValue<string>(DeletedFlagProperty);
            }

            set
            {
                this.am_SetPropertyValue<string>(DeletedFlagProperty, value);
            }
        }
        [AB_Length(10, "BasicLengthError"), DataMember]
        public string DeletedJob 
        {
            get
            {
                return this.am_GetPropertyValue<string>(DeletedJobProperty);
            }

            set
            {
                this.am_SetPropertyValue<string>(DeletedJobProperty, value);
            }
        }
        [AB_Length(6, "BasicLengthError"), DataMember]
        public string DeletedJobNumber 
        {
            get
            {
                return this.am_GetPropertyValue<string>(DeletedJobNumberProperty);
            }

            set
            {
                this.am_SetPropertyValue<string>(DeletedJobNumberProperty, value);
            }
        }
        [AB_Length(10, "BasicLengthError"), DataMember]
        public string DeletedSystemUser 
        {
            get
            {
                return this.am_GetPropertyValue<string>(DeletedSystemUserProperty);
            }

            set
            {
                this.am_SetPropertyValue<string>(DeletedSystemUserProperty, value);
            }
        }
        [AB_DeletedTime, AB_Length(8, "BasicLengthError"), DataMember]
        public TimeSpan? DeletedTime 
        {
            get
            {
                return this.am_GetPropertyValue<TimeSpan?>(DeletedTimeProperty);
            }

            set
            {
                this.am_SetPropertyValue<TimeSpan?>(DeletedTimeProperty, value);
            }
        }
        [AB_DeletedUser, AB_Length(10, "BasicLengthError"), DataMember]
        public string DeletedUser 
        {
            get
            {
                return this.am_GetPropertyValue<string>(DeletedUserProperty);
            }

            set
            {
                this.am_SetPropertyValue<string>(DeletedUserProperty, value);
            }
        }
        /// <summary>
        /// AB_VirtualMember, with no DataMember. It is a typed view whose setter writes its text
        /// into MinValue.
        /// </summary>
        [AB_VirtualMember]
        public DateTime? MinDateValue 
        {
            get
            {
                return this.am_GetPropertyValue<DateTime?>(MinDateValueProperty);
            }

            set
            {
                this.am_SetPropertyValue<DateTime?>(MinDateValueProperty,value);
                // Nullable DateTime.ToString gives the current-culture date text, or an empty
                // string when there is no value. Clearing the date therefore sets MinValue to ""
                // rather than null.
                MinValue = MinDateValue.ToString();
            }
        }
        [AB_VirtualMember]
        public DateTime? MaxDateValue 
        {
            get
            {
                return this.am_GetPropertyValue<DateTime?>(MaxDateValueProperty);
            }

            set
            {
                this.am_SetPropertyValue<DateTime?>(MaxDateValueProperty,value);
                // Same write-through as MinDateValue, including the empty string when the date is
                // cleared.
                MaxValue = MaxDateValue.ToString();
            }
        }
        [AB_VirtualMember]
        public DateTime? DefaultDateValue 
        {
            get
            {
                return this.am_GetPropertyValue<DateTime?>(DefaultDateValueProperty);
            }

            set
            {
                this.am_SetPropertyValue<DateTime?>(DefaultDateValueProperty,value);
                // Unlike the min and max mirrors, a null date leaves DefaultValue unchanged.
                // Clearing DefaultDateValue therefore keeps the last default text.
                if (DefaultDateValue.HasValue)
                  DefaultValue = DefaultDateValue.ToString();
            }
        }
        /// <summary>
        /// The canonical current value as a string. The Date, Numeric and Bool variants write into
        /// it, and the default logic compares it with DefaultValue.
        /// </summary>
        [DataMember]
        public string OptionUserValue 
        {
            get
            {
                return this.am_GetPropertyValue<string>(OptionUserValueProperty);
            }

            set
            {
                this.am_SetPropertyValue<string>(OptionUserValueProperty, value);
            }
        }
        /// <summary>
        /// The chosen OptionValues entry for list-style options. am_SetDefaultValue sets it and
        /// ap_IsDefault matches it against the entries.
        /// </summary>
        [DataMember]
        public int? OptionValueID 
        {
            get
            {
                return this.am_GetPropertyValue<int?>(OptionValueIDProperty);
            }

            set
            {
                this.am_SetPropertyValue<int?>(OptionValueIDProperty, value);
            }
        }
        [DataMember]
        public DateTime? OptionUserValueDate 
        {
            get
            {
                return this.am_GetPropertyValue<DateTime?>(OptionUserValueDateProperty);
            }

            set
            {
                this.am_SetPropertyValue<DateTime?>(OptionUserValueDateProperty, value);
                // The string is only mirrored for Date options. For other visualizations the date
                // is kept in its own slot alone.
                if (OptionVisualization == "Date")
                {
                    // Skips the store write when the text already matches. A null date produces an
                    // empty string.
                    if (OptionUserValue != value.ToString())
                    {
                        OptionUserValue = value.ToString();
                    }
                }
            }
        }
        [DataMember]
        public int? DisplaySequence 
        {
            get
            {
                return this.am_GetPropertyValue<int?>(DisplaySequenceProperty);
            }

            set
            {
                this.am_SetPropertyValue<int?>(DisplaySequenceProperty, value);
            }
        }
        [DataMember]
        public int? OptionUserValueNumeric 
        {
            get
            {
                int numValue;
                // The getter ignores its own stored slot and parses OptionUserValue. For example,
                // "12" gives 12, while "abc", "1.5" or null give null. The result can therefore
                // differ from the last value set when the visualization is not SpinButton.
                if (int.TryParse(OptionUserValue, out numValue))
                  return (int?)numValue;
                else
                  return default(int?);
            }

            set
            {
                this.am_SetPropertyValue<int?>(OptionUserValueNumericProperty, value);
                // Only SpinButton options copy the number into OptionUserValue. A null number
                // produces an empty string there.
                if (OptionVisualization == "SpinButton")
                {
                    if (OptionUserValue != value.ToString())
                    {
                        OptionUserValue = value.ToString();
                    }
                }
            }
        }
        [DataMember]
        public bool? OptionUserValueBool 
        {
            get
            {
                bool numValue;
                // Also reads only OptionUserValue. bool.TryParse ignores case and surrounding
                // whitespace, so "True" and " false " both parse, while "1" gives null.
                if (bool.TryParse(OptionUserValue, out numValue))
                  return (bool?)numValue;
                else
                  return default(bool?);
            }

            set
            {
                this.am_SetPropertyValue<bool?>(OptionUserValueBoolProperty, value);
                if(OptionVisualization== "CheckBox")
                {                    
                    // For CheckBox options, true writes "True" and false writes "False". A null
                    // value writes nothing and leaves OptionUserValue as it was.
                    if (value == true)
                    {
                       OptionUserValue = value.ToString();
                    }
                    else if (value == false)
                    {
                        OptionUserValue = value.ToString();
                    }
                }
            }
        }
        [DataMember]
        public int? SystemNumber 
        {
            get
            {
                return this.am_GetPropertyValue<int?>(SystemNumberProperty);
            }

            set
            {
                this.am_SetPropertyValue<int?>(SystemNumberProperty, value);
            }
        }
        [DataMember]
        public int? ModuleNumber 
        {
            get
            {
                return this.am_GetPropertyValue<int?>(ModuleNumberProperty);
            }

            set
            {
                this.am_SetPropertyValue<int?>(ModuleNumberProperty, value);
            }
        }
        [DataMember]
        public int? UserID 
        {
            get
            {
                return this.am_GetPropertyValue<int?>(UserIDProperty);
            }

            set
            {
                this.am_SetPropertyValue<int?>(UserIDProperty, value);
            }
        }
        /// <summary>
        /// Returns the fixed static name held in _OBMERA_DaltavoBxName.
        /// </summary>
        public static string OBMERA_DaltavoBusinessObjectName
        {
            get
            {
                  return _OBMERA_DaltavoBxName;
            }
        }

        #endregion

        /// <summary>
        /// Passes the entity type together with this assembly's and the shared assembly's message
        /// and description resource types. The resulting entity info is returned through the out
        /// parameter.
        /// </summary>
        private static void RG_DoStaticInit()
        {
            am_GetPropertyInfo(typeof(AB_OptionEntity), typeof(Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource), typeof(Properties.DescriptionResource), out _EntityInfo);
        }

        /// <summary>
        /// C# runs all the static field initializers above before this body, so every metadata key
        /// is in place when the entity info is built.
        /// </summary>
        static AB_OptionEntity()
        {

            RG_DoStaticInit();
        }

#region ap_Title Overrides


        public override string ap_Title
        {
            get
            {
                // A title set through the setter wins. Only when the stored title is null or empty
                // is one built from the mode and the label.
                if (string.IsNullOrEmpty(base.ap_Title))
                {
                    var title = new System.Text.StringBuilder();

                    // New, display, open and subbrowser modes add a resource prefix and a space.
                    // Any other mode adds no prefix. For example, Display with the label "Page
                    // Size" gives the TitleDisplay text, then a space, then "Page Size".
                    switch (ap_TitleMode)
                    {
                        case AB_TitleMode.NewDrill:
                        case AB_TitleMode.NewRetain:
                        case AB_TitleMode.NewToo:
                            title.AppendFormat("{0} ", global::NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleNew);
                            break;
                        case AB_TitleMode.Display:
                            title.AppendFormat("{0} ", global::NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleDisplay);
                            break;
                        case AB_TitleMode.Open:
                            title.AppendFormat("{0} ", global::NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleOpen);
                            break;
                        case AB_TitleMode.Subbrowser:
                            title.AppendFormat("{0} ", global::NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleSubbrowser);
                            break;
                    }
    
                    // A null label appends nothing, so the result can be just the prefix and a
                    // trailing space.
                    title.Append(NameLabel);
    
                    return title.ToString();
                }
                else
                    return base.ap_Title;
            }
            set
            {
                base.ap_Title = value;
            }
        }
#endregion

#region MessageField Overrides

        public override string ap_MessageField
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_MessageField))
                {
                    // The "{ModuleName}" token is returned literally and is not substituted here.
                    // With the label "Page Size" the result is {ModuleName} "Page Size".
                    return "{ModuleName} \"" + NameLabel + "\"";
                }
                else
                    return base.ap_MessageField;
            }
            set
            {
                base.ap_MessageField = value;
            }
        }
#endregion

#region UniqeName Overrides

        public override string ap_UniqueName
        {
            get
            {
                // The getter always returns this fixed text. A value passed to the setter is
                // stored on the base but never returned by this override.
                return "Options - FWOP";
            }
            set
            {
                base.ap_UniqueName = value;
            }
        }
#endregion

protected override void am_ValidateProperty(string propertyName, AB_ValidationLocations locationOfValidation, AB_BusinessObjectEntityBase defaultBoeb, AB_ValidationTrigger validationTrigger, out ObservableCollection<AB_Message> errorMessages)
    {
            // The extra check runs only when DefaultValue itself is validated. Changing MinValue
            // or MaxValue does not re-check it through this path.
            if (propertyName == DefaultValueProperty.ap_PropertyName)
            {
              // Both conditions must hold. For any other visualization or value type, validation
              // goes straight to the base.
              if(OptionVisualization == "SpinButton" && OptionValueType == "Range")
              {
                string resourceItem = "ValueOutsideRange";
                errorMessages = new ObservableCollection<AB_Message>();
                // A bound that does not parse as an int, or a DefaultValue that does not, skips
                // that bound. The bounds are inclusive. For example, with MinValue "1", MaxValue
                // "10" and DefaultValue "0", 1 > 0 fails. A DefaultValue of "10" passes both
                // bounds.
                if (MinValue != null)
                {
                  int minParsed, defaultParsed;
                  if (int.TryParse(MinValue, out minParsed) && int.TryParse(DefaultValue, out defaultParsed) && minParsed > defaultParsed)
                  {
                    var msg = AB_ResourceHelper.am_GetMessage(ap_EntityInfo.ap_PrimaryMessageResourceManager, ap_EntityInfo.ap_SecondaryMessageResourceManager, resourceItem, DefaultValueProperty.ap_Description);
                    errorMessages.Add(msg);
                    am_SetPropertyModelErrorFlag(DefaultValueProperty.ap_PropertyName, msg, true);
                    // On failure the method returns without calling the base. The caller then
                    // receives only this range message, and base validation of DefaultValue is
                    // skipped.
                    return;
                  }
                }
                if (MaxValue != null)
                {
                  int maxParsed, defaultParsed;
                  // This branch is reached only when the minimum check passed or was skipped, so
                  // at most one range message is produced.
                  if (int.TryParse(MaxValue, out maxParsed) && int.TryParse(DefaultValue, out defaultParsed) && maxParsed < defaultParsed)
                  {
                    var msg = AB_ResourceHelper.am_GetMessage(ap_EntityInfo.ap_PrimaryMessageResourceManager, ap_EntityInfo.ap_SecondaryMessageResourceManager, resourceItem, DefaultValueProperty.ap_Description);
                    errorMessages.Add(msg);
                    am_SetPropertyModelErrorFlag(DefaultValueProperty.ap_PropertyName, msg, true);
                    return;
                  }
                }
              }
            }
        // Reached when no range error was found. The base call assigns errorMessages through its
        // out parameter, replacing any collection created at the start of the range check.
        base.am_ValidateProperty(propertyName, locationOfValidation, defaultBoeb, validationTrigger, out errorMessages);
    }

    }


}

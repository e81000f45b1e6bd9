/*
 * Describes a serializable entity linking an option group to an option: a two-part key, a display
 * sequence, create and last-changed audit values, and the text, location and value-range settings
 * of the group and option. The static constructor builds one typed metadata descriptor per
 * property, with a name, a description resource entry and a default. It then hands the type and
 * its resource classes to the base class, which fills the shared entity info. Each public property
 * reads and writes through base-class accessors keyed by its descriptor. Title, message field and
 * unique name fall back to computed or fixed text when unset.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Principal;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity.Properties;
using MessageResource = NORSAVAN.AcceleratorShared.Properties.MessageResource;
using DescriptionResource = NORSAVAN.AcceleratorShared.Properties.DescriptionResource;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    /// <summary>
    /// Marked DataContract, so only members tagged DataMember take part in data-contract
    /// serialization; every public data property below carries that tag, while the static fields
    /// and the ap_ overrides declared here do not.
    /// </summary>
    [DataContract]
    public class AB_GroupOptionEntity : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// Shared by all instances; it stays null until RG_DoStaticInit receives it through the out
        /// argument, and ap_EntityInfo hands it back as is.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;
        /// <summary>
        /// Each of these 33 descriptors is assigned once in the static constructor and then serves
        /// as the lookup key for its property's getter and setter. The generic argument fixes the
        /// value type, so the integer keys, dates, times and the decimal field are nullable, while
        /// text fields are plain strings.
        /// </summary>
        public static AB_PropertyMetadata<Nullable<int>> OptionGroupIDProperty;
        public static AB_PropertyMetadata<Nullable<int>> OptionIDProperty;
        public static AB_PropertyMetadata<Nullable<int>> DisplaySequenceProperty;
        public static AB_PropertyMetadata<Nullable<DateTime>> CreateDateProperty;
        public static AB_PropertyMetadata<string> CreateJobProperty;
        public static AB_PropertyMetadata<string> CreateJobNumberProperty;
        public static AB_PropertyMetadata<string> CreateSystemUserProperty;
        public static AB_PropertyMetadata<Nullable<TimeSpan>> CreateTimeProperty;
        public static AB_PropertyMetadata<string> CreateUserProperty;
        public static AB_PropertyMetadata<Nullable<DateTime>> LastChangedDateProperty;
        public static AB_PropertyMetadata<string> LastChangedJobProperty;
        public static AB_PropertyMetadata<string> LastChnagedJobNumberProperty;
        public static AB_PropertyMetadata<string> LastChangedSystemUserProperty;
        public static AB_PropertyMetadata<Nullable<TimeSpan>> LastChangedTimeProperty;
        public static AB_PropertyMetadata<string> LastChangedUserProperty;
        public static AB_PropertyMetadata<Nullable<decimal>> FieldupdateaccessidentifierProperty;
        public static AB_PropertyMetadata<string> OptionGroupNameProperty;
        public static AB_PropertyMetadata<string> OptionGroupDescriptionProperty;
        public static AB_PropertyMetadata<string> NameLabelProperty;
        public static AB_PropertyMetadata<string> DescriptionHintProperty;
        public static AB_PropertyMetadata<string> OptionScopeProperty;
        public static AB_PropertyMetadata<string> ValueSaveLocationProperty;
        public static AB_PropertyMetadata<string> OptionLocationProperty;
        public static AB_PropertyMetadata<string> OptionVisualizationProperty;
        public static AB_PropertyMetadata<string> OptionDataTypeProperty;
        public static AB_PropertyMetadata<string> OptionValueTypeProperty;
        public static AB_PropertyMetadata<string> MinValueProperty;
        public static AB_PropertyMetadata<string> MaxValueProperty;
        public static AB_PropertyMetadata<string> DefaultValueProperty;
        public static AB_PropertyMetadata<string> OptionTypeProperty;
        public static AB_PropertyMetadata<string> ComponentNameProperty;
        public static AB_PropertyMetadata<Nullable<int>> ComponentIDProperty;
        public static AB_PropertyMetadata<string> OptionTagProperty;

        /// <summary>
        /// Returns the static entity info, so every instance of this class reports the same object;
        /// the static constructor has already run before any instance exists.
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo
        {
            get
            {
                return _EntityInfo;
            }
        }

        /// <summary>
        /// Runs once, before the type is first used; all descriptor fields are assigned first and
        /// the entity info is built last.
        /// </summary>
        static AB_GroupOptionEntity()
        {
            // Each call passes the property name as text, spelled exactly like the public property
            // that later uses the descriptor, then a DescriptionResource entry and a default
            // value. The nullable value types get default(Nullable<T>), which is null, matching
            // the null passed for most string fields.
            OptionGroupIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<int>>("OptionGroupID", DescriptionResource.OPTIONGROUPID, default(Nullable<int>));
            OptionIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<int>>("OptionID", DescriptionResource.OPTIONID, default(Nullable<int>));
            DisplaySequenceProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<int>>("DisplaySequence", DescriptionResource.DISPLAYSEQUENCE, default(Nullable<int>));
            CreateDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<DateTime>>("CreateDate", DescriptionResource.CREATEDATE, default(Nullable<DateTime>));
            CreateJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJob", DescriptionResource.CREATEJOB, null);
            CreateJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJobNumber", DescriptionResource.CREATEJOBNUMBER, null);
            CreateSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateSystemUser", DescriptionResource.CREATESYSTEMUSER, null);
            CreateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<TimeSpan>>("CreateTime", DescriptionResource.CREATETIME, default(Nullable<TimeSpan>));
            CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateUser", DescriptionResource.CREATEUSER, null);
            LastChangedDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<DateTime>>("LastChangedDate", DescriptionResource.LASTCHANGEDDATE, default(Nullable<DateTime>));
            LastChangedJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangedJob", DescriptionResource.LASTCHANGEDJOB, null);
            LastChnagedJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChnagedJobNumber", DescriptionResource.LASTCHNAGEDJOBNUMBER, null);
            LastChangedSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangedSystemUser", DescriptionResource.LASTCHANGEDSYSTEMUSER, null);
            LastChangedTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<TimeSpan>>("LastChangedTime", DescriptionResource.LASTCHANGEDTIME, default(Nullable<TimeSpan>));
            LastChangedUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangedUser", DescriptionResource.LASTCHANGEDUSER, null);
            FieldupdateaccessidentifierProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<decimal>>("Fieldupdateaccessidentifier", DescriptionResource.FIELDUPDATEACCESSIDENTIFIER, default(Nullable<decimal>));
            // These four reuse the general NAME, DESCRIPTION, LABEL and TOOLTIP resource entries
            // rather than entries named after the property.
            OptionGroupNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("OptionGroupName", DescriptionResource.NAME, null);
            OptionGroupDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("OptionGroupDescription", DescriptionResource.DESCRIPTION, null);
            NameLabelProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("NameLabel", DescriptionResource.LABEL, null);
            DescriptionHintProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DescriptionHint", DescriptionResource.TOOLTIP, null);
            // The five descriptors from here through OptionDataType are the only ones with
            // non-null defaults, and they are also the only properties marked
            // AB_DefaultValueUse(AB_RecordMode.New), so a default added or removed here should be
            // matched by that attribute on the property.
            OptionScopeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("OptionScope", DescriptionResource.OPTIONSCOPE, "User");
            ValueSaveLocationProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ValueSaveLocation", DescriptionResource.VALUESAVELOCATION, "Server");
            OptionLocationProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("OptionLocation", DescriptionResource.OPTIONLOCATION, "<All>");
            OptionVisualizationProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("OptionVisualization", DescriptionResource.OPTIONVISUALIZATION, "DropDown");
            OptionDataTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("OptionDataType", DescriptionResource.OPTIONDATATYPE, "String");
            OptionValueTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("OptionValueType", DescriptionResource.OPTIONVALUETYPE, null);
            MinValueProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("MinValue", DescriptionResource.MINVALUE, null);
            MaxValueProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("MaxValue", DescriptionResource.MAXVALUE, null);
            DefaultValueProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DefaultValue", DescriptionResource.DEFAULTVALUE, null);
            OptionTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("OptionType", DescriptionResource.OPTIONTYPE, null);
            ComponentNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ComponentName", DescriptionResource.COMPONENTNAME, null);
            ComponentIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<int>>("ComponentID", DescriptionResource.COMPONENTID, default(Nullable<int>));
            OptionTagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("OptionTag", DescriptionResource.OPTIONTAG, null);
            // Called last, after all descriptor fields hold their values; moving this call earlier
            // would leave every field assigned after it still null while the entity info is being
            // built.
            RG_DoStaticInit();
        }

        /// <summary>
        /// Wraps the single base-class call that builds the entity info; it is private and only the
        /// static constructor calls it.
        /// </summary>
        private static void RG_DoStaticInit()
        {
            // Two classes named MessageResource and two named DescriptionResource are in scope,
            // one pair from this project's Properties namespace and one from the shared
            // accelerator namespace, so the global:: names pick each one explicitly. The
            // unqualified MessageResource used elsewhere in this class resolves through the alias
            // to the shared one. The result goes straight into _EntityInfo through out.
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(AB_GroupOptionEntity), typeof(global::OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource), typeof(global::OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.DescriptionResource), out _EntityInfo);
        }

        /// <summary>
        /// OptionGroupID and OptionID are the only two properties marked AB_Key, so together they
        /// form the entity's key; both are also marked required with the BasicRequiredFieldError
        /// message key, carry AB_DoNotCopy, and have a length limit of 10.
        /// </summary>
        [AB_Key]
        [AB_DoNotCopy]
        [AB_RequiredField("BasicRequiredFieldError")]
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public Nullable<int> OptionGroupID
        {
            get
            {
                // Every getter and setter in this class follows this shape: the value is kept by
                // the base class under the static descriptor, not in a backing field declared
                // here.
                return am_GetPropertyValue(OptionGroupIDProperty);
            }    
            set
            {
                am_SetPropertyValue(OptionGroupIDProperty, value);
            }
        }

        /// <summary>
        /// Second half of the two-part key, with the same attribute set as OptionGroupID, so both
        /// key fields are marked required.
        /// </summary>
        [AB_Key]
        [AB_DoNotCopy]
        [AB_RequiredField("BasicRequiredFieldError")]
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public Nullable<int> OptionID
        {
            get
            {
                return am_GetPropertyValue(OptionIDProperty);
            }    
            set
            {
                am_SetPropertyValue(OptionIDProperty, value);
            }
        }

        /// <summary>
        /// Not required and without a default-use mark; only the length rule with limit 10 applies,
        /// and its descriptor default is null.
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public Nullable<int> DisplaySequence
        {
            get
            {
                return am_GetPropertyValue(DisplaySequenceProperty);
            }    
            set
            {
                am_SetPropertyValue(DisplaySequenceProperty, value);
            }
        }

        /// <summary>
        /// The audit properties from here through LastChangedUser all carry a length limit of 10,
        /// except the two job-number fields, which are limited to 6; none of them has a key,
        /// required or default-use mark.
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public Nullable<DateTime> CreateDate
        {
            get
            {
                return am_GetPropertyValue(CreateDateProperty);
            }    
            set
            {
                am_SetPropertyValue(CreateDateProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string CreateJob
        {
            get
            {
                return am_GetPropertyValue(CreateJobProperty);
            }    
            set
            {
                am_SetPropertyValue(CreateJobProperty, value);
            }
        }

        /// <summary>
        /// One of the two fields limited to 6, matched by LastChnagedJobNumber on the last-changed
        /// side.
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public string CreateJobNumber
        {
            get
            {
                return am_GetPropertyValue(CreateJobNumberProperty);
            }    
            set
            {
                am_SetPropertyValue(CreateJobNumberProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string CreateSystemUser
        {
            get
            {
                return am_GetPropertyValue(CreateSystemUserProperty);
            }    
            set
            {
                am_SetPropertyValue(CreateSystemUserProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public Nullable<TimeSpan> CreateTime
        {
            get
            {
                return am_GetPropertyValue(CreateTimeProperty);
            }    
            set
            {
                am_SetPropertyValue(CreateTimeProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string CreateUser
        {
            get
            {
                return am_GetPropertyValue(CreateUserProperty);
            }    
            set
            {
                am_SetPropertyValue(CreateUserProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public Nullable<DateTime> LastChangedDate
        {
            get
            {
                return am_GetPropertyValue(LastChangedDateProperty);
            }    
            set
            {
                am_SetPropertyValue(LastChangedDateProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string LastChangedJob
        {
            get
            {
                return am_GetPropertyValue(LastChangedJobProperty);
            }    
            set
            {
                am_SetPropertyValue(LastChangedJobProperty, value);
            }
        }

        /// <summary>
        /// The property name, its descriptor field and the name string in the static constructor
        /// all share this spelling, so a rename has to keep all three in step.
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public string LastChnagedJobNumber
        {
            get
            {
                return am_GetPropertyValue(LastChnagedJobNumberProperty);
            }    
            set
            {
                am_SetPropertyValue(LastChnagedJobNumberProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string LastChangedSystemUser
        {
            get
            {
                return am_GetPropertyValue(LastChangedSystemUserProperty);
            }    
            set
            {
                am_SetPropertyValue(LastChangedSystemUserProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public Nullable<TimeSpan> LastChangedTime
        {
            get
            {
                return am_GetPropertyValue(LastChangedTimeProperty);
            }    
            set
            {
                am_SetPropertyValue(LastChangedTimeProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string LastChangedUser
        {
            get
            {
                return am_GetPropertyValue(LastChangedUserProperty);
            }    
            set
            {
                am_SetPropertyValue(LastChangedUserProperty, value);
            }
        }

        /// <summary>
        /// A nullable decimal with the same length limit of 10 as the audit fields, and with no
        /// key, required or default-use mark.
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public Nullable<decimal> Fieldupdateaccessidentifier
        {
            get
            {
                return am_GetPropertyValue(FieldupdateaccessidentifierProperty);
            }    
            set
            {
                am_SetPropertyValue(FieldupdateaccessidentifierProperty, value);
            }
        }

        /// <summary>
        /// OptionGroupName is the only property marked AB_FieldInErrorForMessage, here with the
        /// argument "N"; its limit of 128 matches NameLabel, while the description and hint texts
        /// allow 1024.
        /// </summary>
        [AB_Length(128, "BasicLengthError")]
        [AB_FieldInErrorForMessage("N")]
        [DataMember]
        public string OptionGroupName
        {
            get
            {
                return am_GetPropertyValue(OptionGroupNameProperty);
            }    
            set
            {
                am_SetPropertyValue(OptionGroupNameProperty, value);
            }
        }

        [AB_Length(1024, "BasicLengthError")]
        [DataMember]
        public string OptionGroupDescription
        {
            get
            {
                return am_GetPropertyValue(OptionGroupDescriptionProperty);
            }    
            set
            {
                am_SetPropertyValue(OptionGroupDescriptionProperty, value);
            }
        }

        [AB_Length(128, "BasicLengthError")]
        [DataMember]
        public string NameLabel
        {
            get
            {
                return am_GetPropertyValue(NameLabelProperty);
            }    
            set
            {
                am_SetPropertyValue(NameLabelProperty, value);
            }
        }

        [AB_Length(1024, "BasicLengthError")]
        [DataMember]
        public string DescriptionHint
        {
            get
            {
                return am_GetPropertyValue(DescriptionHintProperty);
            }    
            set
            {
                am_SetPropertyValue(DescriptionHintProperty, value);
            }
        }

        /// <summary>
        /// These five default-use properties pair with the non-null defaults set in the static
        /// constructor: OptionScope "User", ValueSaveLocation "Server", OptionLocation
        /// "&lt;All&gt;", OptionVisualization "DropDown" and OptionDataType "String".
        /// </summary>
        [AB_DefaultValueUse(AB_RecordMode.New)]
        [AB_Length(128, "BasicLengthError")]
        [DataMember]
        public string OptionScope
        {
            get
            {
                return am_GetPropertyValue(OptionScopeProperty);
            }    
            set
            {
                am_SetPropertyValue(OptionScopeProperty, value);
            }
        }

        [AB_DefaultValueUse(AB_RecordMode.New)]
        [AB_Length(128, "BasicLengthError")]
        [DataMember]
        public string ValueSaveLocation
        {
            get
            {
                return am_GetPropertyValue(ValueSaveLocationProperty);
            }    
            set
            {
                am_SetPropertyValue(ValueSaveLocationProperty, value);
            }
        }

        [AB_DefaultValueUse(AB_RecordMode.New)]
        [AB_Length(128, "BasicLengthError")]
        [DataMember]
        public string OptionLocation
        {
            get
            {
                return am_GetPropertyValue(OptionLocationProperty);
            }    
            set
            {
                am_SetPropertyValue(OptionLocationProperty, value);
            }
        }

        [AB_DefaultValueUse(AB_RecordMode.New)]
        [AB_Length(128, "BasicLengthError")]
        [DataMember]
        public string OptionVisualization
        {
            get
            {
                return am_GetPropertyValue(OptionVisualizationProperty);
            }    
            set
            {
                am_SetPropertyValue(OptionVisualizationProperty, value);
            }
        }

        [AB_DefaultValueUse(AB_RecordMode.New)]
        [AB_Length(128, "BasicLengthError")]
        [DataMember]
        public string OptionDataType
        {
            get
            {
                return am_GetPropertyValue(OptionDataTypeProperty);
            }    
            set
            {
                am_SetPropertyValue(OptionDataTypeProperty, value);
            }
        }

        /// <summary>
        /// No default-use mark here, and its descriptor default is null, unlike the five properties
        /// just above.
        /// </summary>
        [AB_Length(128, "BasicLengthError")]
        [DataMember]
        public string OptionValueType
        {
            get
            {
                return am_GetPropertyValue(OptionValueTypeProperty);
            }    
            set
            {
                am_SetPropertyValue(OptionValueTypeProperty, value);
            }
        }

        /// <summary>
        /// MinValue, MaxValue and DefaultValue are strings limited to 1024, so any numeric or date
        /// range they express stays as text in this class; nothing here parses or compares them.
        /// </summary>
        [AB_Length(1024, "BasicLengthError")]
        [DataMember]
        public string MinValue
        {
            get
            {
                return am_GetPropertyValue(MinValueProperty);
            }    
            set
            {
                am_SetPropertyValue(MinValueProperty, value);
            }
        }

        [AB_Length(1024, "BasicLengthError")]
        [DataMember]
        public string MaxValue
        {
            get
            {
                return am_GetPropertyValue(MaxValueProperty);
            }    
            set
            {
                am_SetPropertyValue(MaxValueProperty, value);
            }
        }

        [AB_Length(1024, "BasicLengthError")]
        [DataMember]
        public string DefaultValue
        {
            get
            {
                return am_GetPropertyValue(DefaultValueProperty);
            }    
            set
            {
                am_SetPropertyValue(DefaultValueProperty, value);
            }
        }

        /// <summary>
        /// OptionType has the smallest limit among the option settings, 20 characters.
        /// </summary>
        [AB_Length(20, "BasicLengthError")]
        [DataMember]
        public string OptionType
        {
            get
            {
                return am_GetPropertyValue(OptionTypeProperty);
            }    
            set
            {
                am_SetPropertyValue(OptionTypeProperty, value);
            }
        }

        [AB_Length(128, "BasicLengthError")]
        [DataMember]
        public string ComponentName
        {
            get
            {
                return am_GetPropertyValue(ComponentNameProperty);
            }    
            set
            {
                am_SetPropertyValue(ComponentNameProperty, value);
            }
        }

        /// <summary>
        /// ComponentID and OptionTag carry only DataMember, so unlike every other data property
        /// they have no length limit attached.
        /// </summary>
        [DataMember]
        public Nullable<int> ComponentID
        {
            get
            {
                return am_GetPropertyValue(ComponentIDProperty);
            }    
            set
            {
                am_SetPropertyValue(ComponentIDProperty, value);
            }
        }

        [DataMember]
        public string OptionTag
        {
            get
            {
                return am_GetPropertyValue(OptionTagProperty);
            }    
            set
            {
                am_SetPropertyValue(OptionTagProperty, value);
            }
        }

        /// <summary>
        /// When the base holds no title, builds one from ap_TitleMode; once the base holds a
        /// non-empty title, that text is returned for every mode.
        /// </summary>
        public override string ap_Title
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_Title))
                {
                    // The builder only ever receives one entry. A mode not listed in the switch
                    // leaves it empty, so the getter then returns an empty string.
                    System.Text.StringBuilder r = new System.Text.StringBuilder();
                    switch (ap_TitleMode)
                    {
                        // All three new-record modes share the TitleNew text; for example, an
                        // entity in SubbrowserNew mode with no stored title gets the same title as
                        // one in NormalNew.
                        case AB_TitleMode.NormalNew:
                        case AB_TitleMode.OpenNew:
                        case AB_TitleMode.SubbrowserNew:
                            r.AppendFormat("{0}", MessageResource.TitleNew);
                            break;
                        case AB_TitleMode.Display:
                            r.AppendFormat("{0}", MessageResource.TitleDisplay);
                            break;
                        case AB_TitleMode.Edit:
                            // Edit uses TitleOpen, the same resource entry that None uses below.
                            r.AppendFormat("{0}", MessageResource.TitleOpen);
                            break;
                        case AB_TitleMode.Subbrowser:
                            r.AppendFormat("{0}", MessageResource.TitleSubbrowser);
                            break;
                        case AB_TitleMode.None:
                            // Unlike Edit, None appends a trailing space after TitleOpen, so the
                            // two titles differ by that one character.
                            r.AppendFormat("{0} ", MessageResource.TitleOpen);
                            break;
                    }

                    return r.ToString();
                }
                else
                    return base.ap_Title;
            }
            set
            {
                // Stored in the base, so a non-empty value here makes the getter skip the
                // mode-based title.
                base.ap_Title = value;
            }
        }

        /// <summary>
        /// Falls back to the title wrapped in double quotes, using the computed or stored title
        /// from ap_Title.
        /// </summary>
        public override string ap_MessageField
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_MessageField))
                {
                    // For example, a title of Display gives "Display" including the quote marks;
                    // an empty computed title yields just two quote characters.
                    return "\"" + ap_Title + "\"";
                }
                return base.ap_MessageField;
            }
            set
            {
                base.ap_MessageField = value;
            }
        }

        /// <summary>
        /// Falls back to a fixed literal when the base holds no unique name; a non-empty value held
        /// by the base takes priority.
        /// </summary>
        public override string ap_UniqueName
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_UniqueName))
                {
                    return "Group Option - [dbo].[FWGR]";
                }
                return base.ap_UniqueName;
            }
            set
            {
                // Assigning null or an empty string here brings back the fixed literal from the
                // getter.
                base.ap_UniqueName = value;
            }
        }
    }
}

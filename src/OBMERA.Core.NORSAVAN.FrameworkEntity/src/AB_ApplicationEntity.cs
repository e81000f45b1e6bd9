/*
 * Defines a data-contract entity for an application record: system and application numbers, names,
 * platform flags, display order, images, active/create/last-change audit columns, and a collection
 * of module entities. Almost every value property reads and writes through
 * am_GetPropertyValue/am_SetPropertyValue, keyed by a static AB_PropertyMetadata field. The static
 * constructor registers those fields into one AB_EntityInfo that ap_EntityInfo hands to every
 * instance. When auto-increment is on, reading ApplicationNumber while it is still zero takes the
 * next value from a lock-guarded static counter and stores it back. Title and message text fall
 * back to strings built from ApplicationName, and the explicit AB_IResolveAssemblies members build
 * type names from one fixed module part.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    /// <summary>
    /// Serialized as a data contract, so only members marked DataMember travel, most of them under
    /// short aliases such as "aab" instead of their property names.
    /// </summary>
    [DataContract]
    public class AB_ApplicationEntity : AB_CachedFrameworkEntity, AB_IResolveAssemblies
    {
        #region Define Metadata
        /// <summary>
        /// Filled exactly once by the static constructor through its out parameter, so every
        /// instance returns this same object from ap_EntityInfo.
        /// </summary>
        private static AB_EntityInfo _EntityInfo; 

        /// <summary>
        /// Each metadata field passes three things to am_CreatePropertyMetaData: the stored name, a
        /// description (here empty), and an initial value (here false). The fields below follow the
        /// same pattern.
        /// </summary>
        public static AB_PropertyMetadata<bool> IsSelectedProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool>("IsSelected", string.Empty, false);
        /// <summary>
        /// Lock target for _NextKey, so concurrent increments of the shared counter run one at a
        /// time.
        /// </summary>
        private static object _lockObj = "";
        /// <summary>
        /// Per-instance switch. When true, the ApplicationNumber getter assigns a key on a read
        /// that finds zero. It is set by the bool constructor overload or by ap_AutoIncrementKey.
        /// </summary>
        private bool _AutoIncrementKey = false;
        /// <summary>
        /// Static, so it is shared by all instances; it holds the last key handed out. It starts at
        /// 0, so the first key issued is 1. Because it is protected, derived classes can also read
        /// or change it.
        /// </summary>
        protected static int _CurrentKeyNum = 0;

        /// <summary>
        /// The description comes from the shared DescriptionResource rather than a literal, unlike
        /// OverrideUser, ClosedImage, OpenImage and CommandBarReferenceNumber.
        /// </summary>
        public static AB_PropertyMetadata<string> SystemNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("SystemName", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMNAME, null);
        public static AB_PropertyMetadata<int> SystemNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int>("SystemNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMNUMBER, 0);
        public static AB_PropertyMetadata<int> ApplicationNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int>("ApplicationNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.APPLICATIONNUMBER, 0);
        public static AB_PropertyMetadata<string> OverrideUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("OverrideUser", "Override User", null);
        /// <summary>
        /// Nullable with a null initial value, so an unset sequence number stays distinguishable
        /// from zero.
        /// </summary>
        public static AB_PropertyMetadata<int?> SequenceNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("SequenceNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SEQUENCENUMBER, null);
        public static AB_PropertyMetadata<string> ApplicationNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ApplicationName", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.APPLICATIONNAME, null);
        public static AB_PropertyMetadata<string> ApplicationDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ApplicationDescription", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.APPLICATIONDESCRIPTION, null);
        /// <summary>
        /// The three Enable flags are nullable and start as true. AB_DefaultValueUse(NewRecord) on
        /// their properties ties that default to new records.
        /// </summary>
        public static AB_PropertyMetadata<bool?> EnableForUniversalInterfaceProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool?>("EnableForUniversalInterface", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ENABLEFORUNIVERSALINTERFACE, true);
        public static AB_PropertyMetadata<bool?> EnableForWindowsProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool?>("EnableForWindows", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ENABLEFORWINDOWS, true);
        public static AB_PropertyMetadata<bool?> EnableForWebProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool?>("EnableForWeb", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ENABLEFORWEB, true);
        public static AB_PropertyMetadata<int> DisplaySequenceProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int>("DisplaySequence", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DISPLAYSEQUENCE, 0);
        public static AB_PropertyMetadata<string> ClosedImageProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ClosedImage", "ClosedImage", null);
        public static AB_PropertyMetadata<string> OpenImageProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("OpenImage", "OpenImage", null);
        public static AB_PropertyMetadata<string> SystemFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("SystemFlag", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMFLAG, null);
        /// <summary>
        /// Only a name constant, not metadata. Modules is backed by _ModuleCollection directly
        /// rather than by the property store.
        /// </summary>
        public const string ModulesProperty = "Modules";
        /// <summary>
        /// Created empty by the parameterless constructor and replaced wholesale by the Modules
        /// setter.
        /// </summary>
        private ObservableCollection<AB_ModuleEntity> _ModuleCollection;
        /// <summary>
        /// ActiveFlag starts as "A"; its property carries AB_DefaultValueUse(true).
        /// </summary>
        public static AB_PropertyMetadata<string> ActiveFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveFlag", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVEFLAG, "A");
        /// <summary>
        /// Dates and times are nullable integers. The length attributes on their properties allow
        /// up to 8 digits for dates and 6 for times.
        /// </summary>
        public static AB_PropertyMetadata<int?> ActiveChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("ActiveChangeDate", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEDATE, null);
        public static AB_PropertyMetadata<int?> ActiveChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("ActiveChangeTime", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGETIME, null);
        public static AB_PropertyMetadata<string> ActiveChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEUSER, null);
        public static AB_PropertyMetadata<string> ActiveChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeSystemUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGESYSTEMUSER, null);
        public static AB_PropertyMetadata<string> ActiveChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeJob", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEJOB, null);
        public static AB_PropertyMetadata<string> ActiveChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeJobNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEJOBNUMBER, null);
        public static AB_PropertyMetadata<int?> CreateDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("CreateDate", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE, null);
        public static AB_PropertyMetadata<int?> CreateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("CreateTime", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATETIME, null);
        public static AB_PropertyMetadata<string> CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER, null);
        public static AB_PropertyMetadata<string> CreateSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateSystemUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER, null);
        public static AB_PropertyMetadata<string> CreateJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJob", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOB, null);
        public static AB_PropertyMetadata<string> CreateJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJobNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER, null);
        public static AB_PropertyMetadata<int?> LastChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("LastChangeDate", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDATE, null);
        public static AB_PropertyMetadata<int?> LastChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("LastChangeTime", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGETIME, null);
        public static AB_PropertyMetadata<string> LastChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEUSER, null);
        public static AB_PropertyMetadata<string> LastChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeSystemUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGESYSTEMUSER, null);
        public static AB_PropertyMetadata<string> LastChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeJob", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOB, null);
        public static AB_PropertyMetadata<string> LastChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeJobNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOBNUMBER, null);
        public static AB_PropertyMetadata<string> RunTriggerFlagYNProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("RunTriggerFlagYN", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.RUNTRIGGERFLAGYN, null);

        /// <summary>
        /// Static value exposed read-only through ap_DaltavoBusinessObjectName. No instance member
        /// reads or changes it.
        /// </summary>
        private static string _DaltavoBxName = "RFWAPBX1";

        public static AB_PropertyMetadata<string> UserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("User", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.USER, null);
        /// <summary>
        /// The description is a literal string rather than a resource entry.
        /// </summary>
        public static AB_PropertyMetadata<int?> CommandBarReferenceNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("CommandBarReferenceNumber", "Command Bar Reference Number", null);
        
        /// <summary>
        /// Runs once before the type is first used. C# runs the static field initializers above
        /// before this body, so every metadata field already exists when am_GetPropertyInfo
        /// inspects the type together with the four resource types.
        /// </summary>
        static AB_ApplicationEntity()
        {
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(AB_ApplicationEntity), typeof(Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource), typeof(Properties.DescriptionResource), out _EntityInfo);
        }
                        
        /// <summary>
        /// Returns the shared static info, so all instances report identical entity metadata.
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo { get { return _EntityInfo; } } 
                        
        #endregion
        /// <summary>
        /// Ensures Modules starts as an empty collection after normal construction. DataContract
        /// deserialization does not run constructors, so deserialized objects get the collection
        /// and the auto-increment flag only from their data members.
        /// </summary>
        public AB_ApplicationEntity() : base() {
            _ModuleCollection = new ObservableCollection<AB_ModuleEntity>();
        }

        /// <summary>
        /// Chains to this() so the module collection is still created before the flag is set.
        /// </summary>
        public AB_ApplicationEntity(bool AutoIncrementKey) : this()            
        {
            _AutoIncrementKey = AutoIncrementKey;
        }
   
        /// <summary>
        /// The DataMember has no Name, so this member serializes under "IsSelected" rather than a
        /// short alias.
        /// </summary>
        [DataMember]
        public bool IsSelected
        {
            get
            {
                return am_GetPropertyValue<bool>(IsSelectedProperty);
            }
            set
            {
                am_SetPropertyValue<bool>(IsSelectedProperty, value);
            }
        }

        /// <summary>
        /// Serialized so the auto-increment choice survives a round trip. It reads and writes the
        /// plain field, not the property store.
        /// </summary>
        [DataMember(Name = "aaa")]
        public  bool ap_AutoIncrementKey
        {
            get { return _AutoIncrementKey; }
            set { _AutoIncrementKey = value; }
        }


    /// <summary>
    /// Each read has a side effect: it increments the shared counter inside the lock and returns
    /// the new value. Two reads in a row give 1 and then 2, and two threads never receive the same
    /// number in one process. The counter is not persisted, so it restarts from 0 whenever the type
    /// is loaded afresh.
    /// </summary>
    private static int _NextKey
        {
            get
            {
                lock (_lockObj)
                {
                    _CurrentKeyNum = _CurrentKeyNum + 1;
                    return _CurrentKeyNum;
                }
            }
        }

        /// <summary>
        /// Marked as a virtual member and limited to 60 characters by the length attribute.
        /// </summary>
        [AB_Length(60, "BasicLengthError")]
        [DataMember(Name = "aab")]
        [AB_VirtualMember]
        public string SystemName
        {
            get
            {
                return am_GetPropertyValue<string>(SystemNameProperty);
            }
            set
            {
                am_SetPropertyValue<string>(SystemNameProperty, value);
            }
        }

        [AB_Length(8, "BasicLengthError")]
        [DataMember(Name = "aac")]
        public int SystemNumber
        {
            get
            {
                return am_GetPropertyValue<int>(SystemNumberProperty);
            }
            set
            {
                am_SetPropertyValue<int>(SystemNumberProperty, value);
            }
        }

        [AB_Length(8, "BasicLengthError")]
        [AB_FieldInErrorForMessage("Validationerrorsdetectedinoneormorefieldspleasecorrect")]
        [AB_Key(ap_IsAutoGenerated = true)]
        [DataMember(Name = "aad")]
        [AB_DoNotCopy]
        public int ApplicationNumber
        {
            get
            {
                var tempNum = am_GetPropertyValue<int>(ApplicationNumberProperty);

                // Only zero triggers assignment. Any other stored value, including a negative one,
                // is returned unchanged, and nothing happens when the flag is false.
                if (_AutoIncrementKey && tempNum == 0)
                {
                    tempNum = _NextKey;
                    // Stores the drawn key through the setter so later reads return the same
                    // number instead of drawing again. Example: with the flag on and the counter
                    // at 4, the first read returns 5 and stores it; a second read returns 5 again
                    // and the counter stays at 5.
                    ApplicationNumber = tempNum;
                }

                return tempNum;
            }
            set
            {
                am_SetPropertyValue<int>(ApplicationNumberProperty, value);
            }
        }

        

        [DataMember(Name = "aae")]
        public string OverrideUser
        {
            get
            {
                return am_GetPropertyValue<string>(OverrideUserProperty);
            }
            set
            {
                am_SetPropertyValue<string>(OverrideUserProperty, value);
            }
        }

        [AB_Length(3, "BasicLengthError")]     
        [DataMember(Name = "aaf")]     
        public int? SequenceNumber
        {
            get
            {
                return am_GetPropertyValue<int?>(SequenceNumberProperty);
            }
            set
            {
                am_SetPropertyValue<int?>(SequenceNumberProperty, value);
            }
        }
        /// <summary>
        /// Required and limited to 60 characters. Its setter also keeps ApplicationDescription in
        /// step while a record is new.
        /// </summary>
        [AB_RequiredField("BasicRequiredFieldError")]
        [AB_Length(60, "BasicLengthError")]
        [DataMember(Name = "aag")]
        public string ApplicationName
        {
            get
            {
                return am_GetPropertyValue<string>(ApplicationNameProperty);
            }
            set
            {
                // For a new record, the description follows the name while the description is
                // empty or still equals the current name. The check runs before the new name is
                // stored, so ApplicationName here is still the old value. Example: name "Sales",
                // description "Sales"; setting the name to "Sales Ops" also sets the description
                // to "Sales Ops". If the description had been edited to "Orders", it stays
                // "Orders". In other record modes this setter never touches the description.
                if (base.ap_RecordMode == AB_RecordMode.NewRecord &&
                    (string.IsNullOrEmpty(ApplicationDescription) ||
                    ApplicationDescription == ApplicationName))
                {
                    ApplicationDescription = value;
                }
                am_SetPropertyValue<string>(ApplicationNameProperty, value);
            }
        }
        [AB_RequiredField("BasicRequiredFieldError")]
        [AB_Length(60, "BasicLengthError")]
        [DataMember(Name = "aah")]
        public string ApplicationDescription
        {
            get
            {
                return am_GetPropertyValue<string>(ApplicationDescriptionProperty);
            }
            set
            {
                am_SetPropertyValue<string>(ApplicationDescriptionProperty, value);
            }
        }

        /// <summary>
        /// Always returns "APPLICATION", and the setter discards any value. It carries no
        /// DataMember, so it is not serialized; it is marked as broadcast and virtual instead.
        /// </summary>
        [AB_BroadcastMember]
        [AB_VirtualMember]
        public string CommandBarReferenceType
        {
            get
            {
                return "APPLICATION";
            }
            set
            {
            }
        }

        /// <summary>
        /// Nullable flag with a one-character length limit and a default applied for new records.
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [AB_DefaultValueUse(AB_RecordMode.NewRecord)]
        [DataMember(Name = "aai")]
        public bool? EnableForUniversalInterface
        {
            get
            {
                return am_GetPropertyValue<bool?>(EnableForUniversalInterfaceProperty);
            }
            set
            {
                am_SetPropertyValue<bool?>(EnableForUniversalInterfaceProperty, value);
            }
        }

        [AB_Length(1, "BasicLengthError")]
        [AB_DefaultValueUse(AB_RecordMode.NewRecord)]
        [DataMember(Name = "aaj")]
        public bool? EnableForWindows
        {
            get
            {
                return am_GetPropertyValue<bool?>(EnableForWindowsProperty);
            }
            set
            {
                am_SetPropertyValue<bool?>(EnableForWindowsProperty, value);
            }
        }
        [AB_Length(1, "BasicLengthError")]
        [AB_DefaultValueUse(AB_RecordMode.NewRecord)]
        [DataMember(Name = "aak")]
        public bool? EnableForWeb
        {
            get
            {
                return am_GetPropertyValue<bool?>(EnableForWebProperty);
            }
            set
            {
                am_SetPropertyValue<bool?>(EnableForWebProperty, value);
            }

        }
        /// <summary>
        /// ValidateSystemApplication reports a message when this is 0.
        /// </summary>
        [DataMember(Name = "aal")]
        public int DisplaySequence
        {
            get
            {
                return am_GetPropertyValue<int>(DisplaySequenceProperty);
            }
            set
            {
                am_SetPropertyValue<int>(DisplaySequenceProperty, value);
            }
        }

        /// <summary>
        /// A non-empty title stored in the base class wins. Otherwise a title is built on each read
        /// and never stored, so it tracks later changes to ApplicationName and ap_TitleMode.
        /// </summary>
        public override string ap_Title
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_Title))
                {
                    StringBuilder title = new StringBuilder();

                    // The three "new" modes share one prefix. Any mode not listed adds no prefix,
                    // leaving just the name. Example: DisplayApplication with name "Sales" yields
                    // the TitleDisplay resource text, a space, then "Sales".
                    switch (this.ap_TitleMode)
                    {
                        case AB_TitleMode.NewApplication:
                        case AB_TitleMode.NewDisplayTask:
                        case AB_TitleMode.NewRecordApplication:
                            title.AppendFormat("{0} ", Properties.MessageResource.TitleNew);
                            break;

                        case AB_TitleMode.DisplayApplication:
                            title.AppendFormat("{0} ", Properties.MessageResource.TitleDisplay);
                            break;

                        case AB_TitleMode.OpenApplication:
                            title.AppendFormat("{0} ", Properties.MessageResource.TitleOpen);
                            break;

                        case AB_TitleMode.OpenApplicationViewSubbrowserTask:
                            title.AppendFormat("{0} ", Properties.MessageResource.TitleSubbrowser);
                            break;

                    }

                    // When ApplicationName is null, StringBuilder.Append adds nothing, so the
                    // title can be just the prefix and its trailing space, or an empty string.
                    title.Append(this.ApplicationName);


                    return title.ToString();
                }

                return base.ap_Title;
            }
            set
            {
                base.ap_Title = value;
            }
        }

        /// <summary>
        /// Falls back to the literal placeholder {ModuleName} followed by the quoted name, for
        /// example {ModuleName} "Sales". The placeholder is left as is here and is not replaced by
        /// this class.
        /// </summary>
        public override string ap_MessageField
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_MessageField))
                {
                    return "{ModuleName} \"" + ApplicationName + "\"";
                }


                return base.ap_MessageField;
            }
            set
            {
                base.ap_MessageField = value;
            }
        }

        /// <summary>
        /// The getter always returns the same constant, so a value passed to the setter is stored
        /// in the base class but never returned through this property.
        /// </summary>
        public override string ap_UniqueName
        {
            get
            {
                return "Application - FWAP";
            }
            set
            {
                base.ap_UniqueName = value;
            }
        }

        /// <summary>
        /// Plain pass-through to the property store, with no length limit declared.
        /// </summary>
        [DataMember(Name = "aap")]
        public string ClosedImage
        {
            get
            {
                string x = am_GetPropertyValue<string>(ClosedImageProperty);
                return x;
            }
            set
            {
                am_SetPropertyValue<string>(ClosedImageProperty, value);
            }

        }

        [DataMember(Name = "aaq")]
        public string OpenImage
        {
            get
            {
                return am_GetPropertyValue<string>(OpenImageProperty);
            }
            set
            {
                am_SetPropertyValue<string>(OpenImageProperty, value);
            }
        }



        /// <summary>
        /// One-character flag, limited by the length attribute.
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMember(Name = "aar")]
        public string SystemFlag
        {
            get
            {
                return am_GetPropertyValue<string>(SystemFlagProperty);
            }
            set
            {
                am_SetPropertyValue<string>(SystemFlagProperty, value);
            }
        }

        /// <summary>
        /// Not backed by the property store, so changes here go through this field alone. The
        /// setter swaps the whole collection reference and accepts null.
        /// </summary>
        [DataMember(Name = "aas")]
        public ObservableCollection<AB_ModuleEntity> Modules
        {
            get
            {
                return _ModuleCollection;
            }
            set
            {
                _ModuleCollection = value;

                // Reading ApplicationNumber here can itself assign an auto-increment key when the
                // flag is on and the number is zero. The CollectionChanged subscription happens
                // only when the number equals 90000000 and the new collection is not null.
                if (value != null && this.ApplicationNumber == 90000000)
                {
                    value.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(value_CollectionChanged);
                }
            }
        }

        private void value_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Participates in the field-in-error message like ApplicationNumber, and its default of
        /// "A" applies through AB_DefaultValueUse(true).
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMember(Name = "aat")]
        [AB_FieldInErrorForMessage("Validationerrorsdetectedinoneormorefieldspleasecorrect")]
        [AB_DefaultValueUse(true)]
        public string ActiveFlag
        {
            get
            {
                return am_GetPropertyValue<string>(ActiveFlagProperty);
            }
            set
            {
                am_SetPropertyValue<string>(ActiveFlagProperty, value);
            }
        }


        /// <summary>
        /// ActiveChangeDate, ActiveChangeTime and ActiveChangeUser carry the deleted-date,
        /// deleted-time and deleted-user markers, so they are the columns tagged for deactivation
        /// stamps.
        /// </summary>
        [AB_DeletedDate]
        [AB_Length(8, "BasicLengthError")]
        [DataMember(Name = "aau")]
        public int? ActiveChangeDate
        {
            get
            {
                return am_GetPropertyValue<int?>(ActiveChangeDateProperty);
            }
            set
            {
                am_SetPropertyValue<int?>(ActiveChangeDateProperty, value);
            }
        }


        [AB_DeletedTime]
        [AB_Length(6, "BasicLengthError")]
        [DataMember(Name = "aav")]
        public int? ActiveChangeTime
        {
            get
            {
                return am_GetPropertyValue<int?>(ActiveChangeTimeProperty);
            }
            set
            {
                am_SetPropertyValue<int?>(ActiveChangeTimeProperty, value);
            }
        }


        [AB_DeletedUser]
        [AB_Length(10, "BasicLengthError")]
        [DataMember(Name = "aaw")]
        public string ActiveChangeUser
        {
            get
            {
                return am_GetPropertyValue<string>(ActiveChangeUserProperty);
            }
            set
            {
                am_SetPropertyValue<string>(ActiveChangeUserProperty, value);
            }
        }


        /// <summary>
        /// Unlike ActiveChangeUser, this one and the job fields below carry no marker attribute,
        /// only length limits of 10 or 6.
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember(Name = "aax")]
        public string ActiveChangeSystemUser
        {
            get
            {
                return am_GetPropertyValue<string>(ActiveChangeSystemUserProperty);
            }
            set
            {
                am_SetPropertyValue<string>(ActiveChangeSystemUserProperty, value);
            }
        }


        [AB_Length(10, "BasicLengthError")]
        [DataMember(Name = "aay")]
        public string ActiveChangeJob
        {
            get
            {
                return am_GetPropertyValue<string>(ActiveChangeJobProperty);
            }
            set
            {
                am_SetPropertyValue<string>(ActiveChangeJobProperty, value);
            }
        }


        [AB_Length(6, "BasicLengthError")]
        [DataMember(Name = "aaz")]
        public string ActiveChangeJobNumber
        {
            get
            {
                return am_GetPropertyValue<string>(ActiveChangeJobNumberProperty);
            }
            set
            {
                am_SetPropertyValue<string>(ActiveChangeJobNumberProperty, value);
            }
        }


        /// <summary>
        /// CreateDate, CreateTime and CreateUser are tagged with the create markers. The
        /// system-user and job fields that follow are plain length-limited values.
        /// </summary>
        [AB_Length(8, "BasicLengthError")]
        [DataMember(Name = "aba")]
        [AB_CreateDate]
        public int? CreateDate
        {
            get
            {
                return am_GetPropertyValue<int?>(CreateDateProperty);

            }
            set
            {
                am_SetPropertyValue<int?>(CreateDateProperty, value);
            }
        }

        [AB_Length(6, "BasicLengthError")]
        [DataMember(Name = "abb")]

        [AB_CreateTime]
        public int? CreateTime
        {
            get
            {
                return am_GetPropertyValue<int?>(CreateTimeProperty);
            }
            set
            {
                am_SetPropertyValue<int?>(CreateTimeProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember(Name = "abc")]

        [AB_CreateUser]
        public string CreateUser
        {
            get
            {
                return am_GetPropertyValue<string>(CreateUserProperty);
            }
            set
            {
                am_SetPropertyValue<string>(CreateUserProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember(Name = "abd")]
        public string CreateSystemUser
        {
            get
            {
                return am_GetPropertyValue<string>(CreateSystemUserProperty);
            }
            set
            {
                am_SetPropertyValue<string>(CreateSystemUserProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember(Name = "abe")]


        public string CreateJob
        {
            get
            {
                return am_GetPropertyValue<string>(CreateJobProperty);
            }
            set
            {
                am_SetPropertyValue<string>(CreateJobProperty, value);
            }
        }

        [AB_Length(6, "BasicLengthError")]
        [DataMember(Name = "abf")]

        public string CreateJobNumber
        {
            get
            {
                return am_GetPropertyValue<string>(CreateJobNumberProperty);
            }
            set
            {
                am_SetPropertyValue<string>(CreateJobNumberProperty, value);
            }
        }

        /// <summary>
        /// LastChangeDate, LastChangeTime and LastChangeUser carry the last-change markers,
        /// mirroring the create group.
        /// </summary>
        [AB_Length(8, "BasicLengthError")]
        [DataMember(Name = "abg")]
        [AB_LastChangeDate]
        public int? LastChangeDate
        {
            get
            {
                return am_GetPropertyValue<int?>(LastChangeDateProperty);

            }
            set
            {
                am_SetPropertyValue<int?>(LastChangeDateProperty, value);
            }
        }

        [AB_Length(6, "BasicLengthError")]
        [DataMember(Name = "abh")]

        [AB_LastChangeTime]
        public int? LastChangeTime
        {
            get
            {
                return am_GetPropertyValue<int?>(LastChangeTimeProperty);
            }
            set
            {
                am_SetPropertyValue<int?>(LastChangeTimeProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember(Name = "abi")]

        [AB_LastChangeUser]
        public string LastChangeUser
        {
            get
            {
                return am_GetPropertyValue<string>(LastChangeUserProperty);
            }
            set
            {
                am_SetPropertyValue<string>(LastChangeUserProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember(Name = "abj")]
        public string LastChangeSystemUser
        {
            get
            {
                return am_GetPropertyValue<string>(LastChangeSystemUserProperty);
            }
            set
            {
                am_SetPropertyValue<string>(LastChangeSystemUserProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember(Name = "abk")]


        public string LastChangeJob
        {
            get
            {
                return am_GetPropertyValue<string>(LastChangeJobProperty);
            }
            set
            {
                am_SetPropertyValue<string>(LastChangeJobProperty, value);
            }
        }

        [AB_Length(6, "BasicLengthError")]
        [DataMember(Name = "abl")]

        public string LastChangeJobNumber
        {
            get
            {
                return am_GetPropertyValue<string>(LastChangeJobNumberProperty);
            }
            set
            {
                am_SetPropertyValue<string>(LastChangeJobNumberProperty, value);
            }
        }

        /// <summary>
        /// One-character flag with no initial value, stored like the other strings.
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMember(Name = "abm")]

        public string RunTriggerFlagYN
        {
            get
            {
                return am_GetPropertyValue<string>(RunTriggerFlagYNProperty);
            }
            set
            {
                am_SetPropertyValue<string>(RunTriggerFlagYNProperty, value);
            }
        }

        /// <summary>
        /// Static, so it can be read without an instance, and it has no setter.
        /// </summary>
        public static string ap_DaltavoBusinessObjectName
        {
            get { return _DaltavoBxName; }
        }

        /// <summary>
        /// Allows 128 characters, far more than the 10 allowed for the audit user fields.
        /// </summary>
        [AB_Length(128, "BasicLengthError")]
        [DataMember(Name = "abn")]
        public string User
        {
            get
            {
                return am_GetPropertyValue<string>(UserProperty);
            }
            set
            {
                am_SetPropertyValue<string>(UserProperty, value);
            }
        }


        /// <summary>
        /// Nullable, with no length limit declared, so it can stay unset.
        /// </summary>
        [DataMember(Name = "abo")]
        public int? CommandBarReferenceNumber
        {
            get
            {
                return am_GetPropertyValue<int?>(CommandBarReferenceNumberProperty);

            }
            set
            {
                am_SetPropertyValue<int?>(CommandBarReferenceNumberProperty, value);
            }
        }


        /// <summary>
        /// Checks all three conditions and collects every failure instead of stopping at the first.
        /// It always returns a new collection, never null, and returns true only when that
        /// collection is empty. Reading ApplicationNumber can assign an auto-increment key, so with
        /// the flag on the application check passes. Example: DisplaySequence 0, SystemNumber 3,
        /// ApplicationNumber 0 and the flag off gives two messages and false.
        /// </summary>
        public bool ValidateSystemApplication(out ObservableCollection<AB_Message> messages)
        {
            messages = new ObservableCollection<AB_Message>();

            if (DisplaySequence == 0)
            {
                AB_Message AddDispSeqNotZero = new AB_Message("Dispay Sequence can not be 0");
                messages.Add(AddDispSeqNotZero);
            }
            if (SystemNumber == 0)
            {
                AB_Message AddSysNotZero = new AB_Message("A system must be selected");
                messages.Add(AddSysNotZero);
            }
            if (ApplicationNumber == 0)
            {
                AB_Message AddAppNotZero = new AB_Message("An application must be selected");
                messages.Add(AddAppNotZero);
            }

            // The result is derived solely from whether any message was added above.
            if (messages.Count > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// These four are explicit interface implementations, so they are reachable only through an
        /// AB_IResolveAssemblies reference. Each passes ModuleUniquePart, a layer name and a suffix
        /// to AsmResolveHelper.GetAsmName.
        /// </summary>
        string AB_IResolveAssemblies.ap_BusinessProcessTypeName
        {
            get
            {
                return AsmResolveHelper.GetAsmName(ModuleUniquePart, "BusinessProcess", "BP");
            }
        }

        /// <summary>
        /// Uses the "DataAccessLayer" layer with the "DALForSQL" suffix.
        /// </summary>
        string AB_IResolveAssemblies.ap_DalTypeName
        {
            get
            {
                return AsmResolveHelper.GetAsmName(ModuleUniquePart, "DataAccessLayer", "DALForSQL");
            }
        }

        /// <summary>
        /// Uses "ViewModel" as both the layer name and the suffix.
        /// </summary>
        string AB_IResolveAssemblies.ap_ViewModelTypeName
        {
            get
            {
                return AsmResolveHelper.GetAsmName(ModuleUniquePart, "ViewModel", "ViewModel");
            }
        }

        /// <summary>
        /// Uses the "DataMaps" layer with the "Maps" suffix.
        /// </summary>
        string AB_IResolveAssemblies.ap_DataMapsTypeName
        {
            get
            {
                return AsmResolveHelper.GetAsmName(ModuleUniquePart, "DataMaps", "Maps");
            }
        }

        /// <summary>
        /// One constant shared by all four resolver members. Changing it changes every type name
        /// they produce together.
        /// </summary>
        private const string ModuleUniquePart = "ApplicationM";
    }
}

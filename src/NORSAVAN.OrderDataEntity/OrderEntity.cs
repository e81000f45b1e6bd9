/*
 * Defines an order record whose data fields are stored and read through static per-field metadata
 * objects instead of backing fields. The static constructor creates one metadata object per field,
 * giving its name, a description resource and a default, and then fills _EntityInfo, which every
 * instance returns from ap_EntityInfo. Each data property's getter and setter pass their metadata
 * object to the base class's am_GetPropertyValue and am_SetPropertyValue. ParentName decides
 * whether ParentKey maps to CustomerInternalID. The overridden title, message field and unique
 * name fall back to computed text when the base value is null or empty.
 */
namespace NORSAVAN.OrderDataEntity
{
    using System;
    using System.Text;
    using System.Runtime.Serialization;
    using System.ComponentModel.DataAnnotations;
    using OBMERA.Core.NORSAVAN.Base;

    /// <summary>
    /// Because of DataContract, only members marked DataMember are serialized by a
    /// DataContractSerializer, so ParentKey and the static metadata fields are left out, while
    /// every data property plus ParentTitle and ParentName are included.
    /// </summary>
    [DataContract]
    public class OrderEntity : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// Shared by every order instance and assigned only through the out argument in
        /// RG_DoStaticInit, which the static constructor calls after all metadata fields exist.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;

        /// <summary>
        /// Returns the type-wide info object, so every order instance reports the same reference.
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo
        {
            get { return _EntityInfo; }
        }

        /// <summary>
        /// The BP that inserts and updates an order as a child of its customer (ap_ProcessChildren).
        /// </summary>
        public static string ap_BPAssemblyFullName { get { return "NORSAVAN.OrderBusinessProcess"; } }

        /// <summary>
        /// Paired with ap_BPAssemblyFullName; both are plain strings, so the compiler does not
        /// catch a rename of the target assembly or type, and they must be kept in step with it by
        /// hand.
        /// </summary>
        public static string ap_BPTypeFullName { get { return "NORSAVAN.OrderBusinessProcess.OrderBP"; } }

        /// <summary>
        /// Each metadata field below is a key for the matching property's getter and setter, so the
        /// field must keep pointing at the object created in the static constructor; replacing one
        /// would change what every instance reads and writes for that field.
        /// </summary>
        public static AB_PropertyMetadata<int?> InternalIDProperty;

        public static AB_PropertyMetadata<int?> CustomerInternalIDProperty;

        public static AB_PropertyMetadata<DateTime?> OrderDateProperty;

        public static AB_PropertyMetadata<TimeSpan?> OrderTimeProperty;

        public static AB_PropertyMetadata<String> PurchaseOrderNumberIDProperty;

        public static AB_PropertyMetadata<int?> WarehouseInternalIDProperty;

        public static AB_PropertyMetadata<String> WarehouseNameProperty;

        public static AB_PropertyMetadata<String> DeliveryMemoProperty;

        public static AB_PropertyMetadata<int?> ShippingAddressInternalIDProperty;

        public static AB_PropertyMetadata<String> OrderMemoProperty;

        public static AB_PropertyMetadata<String> StatusProperty;

        public static AB_PropertyMetadata<int?> SalesPersonInternalIDProperty;

        public static AB_PropertyMetadata<String> SalesPersonNameProperty;

        public static AB_PropertyMetadata<int?> PurchasePointsProperty;

        /// <summary>
        /// The create and last-change date and time fields are held as int? rather than DateTime or
        /// TimeSpan, and this class does no conversion between the two forms.
        /// </summary>
        public static AB_PropertyMetadata<int?> CreateDateProperty;

        public static AB_PropertyMetadata<int?> CreateTimeProperty;

        public static AB_PropertyMetadata<String> CreateUserProperty;

        public static AB_PropertyMetadata<String> CreateJobProperty;

        public static AB_PropertyMetadata<String> CreateJobNumberProperty;

        public static AB_PropertyMetadata<int?> LastChangeDateProperty;

        public static AB_PropertyMetadata<int?> LastChangeTimeProperty;

        public static AB_PropertyMetadata<String> LastChangeUserProperty;

        public static AB_PropertyMetadata<String> LastChangeJobProperty;

        public static AB_PropertyMetadata<String> LastChangeJobNumberProperty;

        /// <summary>
        /// Runs once, before the first instance is created or any static member is accessed, so
        /// every metadata field and _EntityInfo are set before a property can be used.
        /// </summary>
        static OrderEntity()
        {

            // Created with a null default, so InternalID stays null on a new order until something
            // assigns it.
            InternalIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("InternalID", IBMBootstrapDemoShared.Properties.DescriptionResource.INTERNALID, null);

            CustomerInternalIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("CustomerInternalID", IBMBootstrapDemoShared.Properties.DescriptionResource.CUSTOMERINTERNALID, null);

            // The instance constructor sets this default, and the time's below, anew to the moment
            // each record is created.
            OrderDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<DateTime?>("OrderDate", IBMBootstrapDemoShared.Properties.DescriptionResource.ORDERDATE, DateTime.Now);

            // DateTime.Now is read twice here, once for the date and once for this time. The date
            // default also keeps its time portion, because it is DateTime.Now and not
            // DateTime.Today.
            OrderTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<TimeSpan?>("OrderTime", IBMBootstrapDemoShared.Properties.DescriptionResource.ORDERTIME, DateTime.Now.TimeOfDay);

            PurchaseOrderNumberIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("PurchaseOrderNumberID", IBMBootstrapDemoShared.Properties.DescriptionResource.PURCHASEORDERNUMBERID, null);

            WarehouseInternalIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("WarehouseInternalID", IBMBootstrapDemoShared.Properties.DescriptionResource.WAREHOUSEINTERNALID, null);

            WarehouseNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("WarehouseName", IBMBootstrapDemoShared.Properties.DescriptionResource.WAREHOUSENAME, null);

            DeliveryMemoProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("DeliveryMemo", IBMBootstrapDemoShared.Properties.DescriptionResource.DELIVERYMEMO, null);

            ShippingAddressInternalIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("ShippingAddressInternalID", IBMBootstrapDemoShared.Properties.DescriptionResource.SHIPPINGADDRESSINTERNALID, null);

            OrderMemoProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("OrderMemo", IBMBootstrapDemoShared.Properties.DescriptionResource.ORDERMEMO, null);

            StatusProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("Status", IBMBootstrapDemoShared.Properties.DescriptionResource.STATUS, null);

            SalesPersonInternalIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("SalesPersonInternalID", IBMBootstrapDemoShared.Properties.DescriptionResource.SALESPERSONINTERNALID, null);

            SalesPersonNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("SalesPersonName", IBMBootstrapDemoShared.Properties.DescriptionResource.SALESPERSONNAME, null);

            PurchasePointsProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("PurchasePoints", IBMBootstrapDemoShared.Properties.DescriptionResource.PURCHASEPOINTS, null);

            CreateDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("CreateDate", IBMBootstrapDemoShared.Properties.DescriptionResource.CREATEDATE, null);

            CreateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("CreateTime", IBMBootstrapDemoShared.Properties.DescriptionResource.CREATETIME, null);

            CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateUser", IBMBootstrapDemoShared.Properties.DescriptionResource.CREATEUSER, null);

            CreateJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateJob", IBMBootstrapDemoShared.Properties.DescriptionResource.CREATEJOB, null);

            CreateJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateJobNumber", IBMBootstrapDemoShared.Properties.DescriptionResource.CREATEJOBNUMBER, null);

            LastChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("LastChangeDate", IBMBootstrapDemoShared.Properties.DescriptionResource.LASTCHANGEDATE, null);

            LastChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("LastChangeTime", IBMBootstrapDemoShared.Properties.DescriptionResource.LASTCHANGETIME, null);

            LastChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeUser", IBMBootstrapDemoShared.Properties.DescriptionResource.LASTCHANGEUSER, null);

            LastChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeJob", IBMBootstrapDemoShared.Properties.DescriptionResource.LASTCHANGEJOB, null);

            LastChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeJobNumber", IBMBootstrapDemoShared.Properties.DescriptionResource.LASTCHANGEJOBNUMBER, null);

            // Called last, after every metadata field has been assigned.
            RG_DoStaticInit();
        }

        private static void RG_DoStaticInit()
        {
            // Passes the entity type together with the message and description resource types from
            // both this assembly's Properties and the shared one; the resulting info comes back
            // only through the out argument.
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(OrderEntity), typeof(NORSAVAN.OrderDataEntity.Properties.MessageResource), typeof(IBMBootstrapDemoShared.Properties.MessageResource), typeof(NORSAVAN.OrderDataEntity.Properties.DescriptionResource), typeof(IBMBootstrapDemoShared.Properties.DescriptionResource), out _EntityInfo);
        }

        /// <summary>
        /// A new order defaults to the date and time it is created at, both from one reading of the clock.
        /// </summary>
        public OrderEntity()
        {
            // A single clock reading feeds both defaults. For example, if now is 14:30:05 on some
            // day, OrderDate defaults to that day at 14:30:05 and OrderTime defaults to 14:30:05.
            DateTime now = DateTime.Now;
            // The metadata object is static, so this changes the default for the whole type, not
            // only for this instance. The most recently constructed order decides the default that
            // any later default lookup sees.
            OrderDateProperty.ap_DefaultValue = now;
            OrderTimeProperty.ap_DefaultValue = now.TimeOfDay;
        }

        #region Supported Properties
        /// <summary>
        /// Key marks this as the entity's key for DataAnnotations consumers. ScaffoldColumn(false)
        /// keeps it out of scaffolded views, and the same holds for every property below that
        /// carries it.
        /// </summary>
        [ScaffoldColumn(false)]
        [Key]
        [AB_Key]
        [AB_AutoIncrement]
        [AB_DoNotCopy]
        [Display(Name = "INTERNALID", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [AB_Length(8)]
        [DataMember]
        public int? InternalID
        {
            // Like every data property below, the value lives behind the metadata object in the
            // base class, not in a field of this class.
            get { return am_GetPropertyValue<int?>(InternalIDProperty); }
            set { am_SetPropertyValue<int?>(InternalIDProperty, value); }
        }

        /// <summary>
        /// ParentKey reads and writes this property when ParentName is "FOR CUSTOMER" in any letter
        /// case.
        /// </summary>
        [ScaffoldColumn(false)]
        [AB_ReceivedBroadcastDataMember("InternalID")]
        [Display(Name = "CUSTOMERINTERNALID", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [AB_Length(8)]
        [DataMember]
        public int? CustomerInternalID
        {
            get { return am_GetPropertyValue<int?>(CustomerInternalIDProperty); }
            set { am_SetPropertyValue<int?>(CustomerInternalIDProperty, value); }
        }

        /// <summary>
        /// Required makes validation fail when OrderDate is null. DisplayFormat "{0:d}" shows the
        /// current culture's short date pattern, in edit mode as well, so the time portion carried
        /// by the default is not displayed.
        /// </summary>
        [Display(Name = "ORDERDATE", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [AB_Length(10)]
        [AB_ApplyDateFormat]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:d}", ApplyFormatInEditMode = true)]
        [AB_DefaultValueUse(AB_RecordMode.NEW)]
        [AB_RequiredField]
        [Required]
        [DataMember]
        public DateTime? OrderDate
        {
            get { return am_GetPropertyValue<DateTime?>(OrderDateProperty); }
            set { am_SetPropertyValue<DateTime?>(OrderDateProperty, value); }
        }

        /// <summary>
        /// The TimeSpan format needs the colons escaped as literals; for example, a value of
        /// 14:30:05 displays as "14:30:05". Unlike OrderDate, this field has no Required attribute,
        /// so validation accepts null.
        /// </summary>
        [Display(Name = "ORDERTIME", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [AB_Length(6)]
        [DataType(DataType.Time)]
        [DisplayFormat(DataFormatString = @"{0:hh\:mm\:ss}", ApplyFormatInEditMode = true)]
        [AB_DefaultValueUse(AB_RecordMode.NEW)]
        [DataMember]
        public TimeSpan? OrderTime
        {
            get { return am_GetPropertyValue<TimeSpan?>(OrderTimeProperty); }
            set { am_SetPropertyValue<TimeSpan?>(OrderTimeProperty, value); }
        }

        /// <summary>
        /// StringLength(50) makes DataAnnotations validation reject values longer than 50
        /// characters; the other StringLength limits below work the same way with their own
        /// numbers.
        /// </summary>
        [Display(Name = "PURCHASEORDERNUMBERID", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(50)]
        [AB_Length(50)]
        [DataMember]
        public String PurchaseOrderNumberID
        {
            get { return am_GetPropertyValue<String>(PurchaseOrderNumberIDProperty); }
            set { am_SetPropertyValue<String>(PurchaseOrderNumberIDProperty, value); }
        }

        /// <summary>
        /// Only the warehouse name is Required; this id may stay null and still pass
        /// DataAnnotations validation.
        /// </summary>
        [ScaffoldColumn(false)]
        [Display(Name = "WAREHOUSEINTERNALID", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [AB_Length(8)]
        [DataMember]
        public int? WarehouseInternalID
        {
            get { return am_GetPropertyValue<int?>(WarehouseInternalIDProperty); }
            set { am_SetPropertyValue<int?>(WarehouseInternalIDProperty, value); }
        }

        /// <summary>
        /// Required, with its default AllowEmptyStrings of false, rejects both null and an empty
        /// string. The same applies to Status and SalesPersonName.
        /// </summary>
        [Display(Name = "WAREHOUSENAME", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(50)]
        [AB_Length(50)]
        [AB_RequiredField]
        [Required]
        [DataMember]
        public String WarehouseName
        {
            get { return am_GetPropertyValue<String>(WarehouseNameProperty); }
            set { am_SetPropertyValue<String>(WarehouseNameProperty, value); }
        }

        /// <summary>
        /// Optional free text limited to 100 characters by StringLength, which is the same limit
        /// OrderMemo uses.
        /// </summary>
        [Display(Name = "DELIVERYMEMO", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(100)]
        [AB_Length(100)]
        [DataMember]
        public String DeliveryMemo
        {
            get { return am_GetPropertyValue<String>(DeliveryMemoProperty); }
            set { am_SetPropertyValue<String>(DeliveryMemoProperty, value); }
        }

        /// <summary>
        /// A hidden, optional id; no name counterpart for it is kept in this class.
        /// </summary>
        [ScaffoldColumn(false)]
        [Display(Name = "SHIPPINGADDRESSINTERNALID", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [AB_Length(8)]
        [DataMember]
        public int? ShippingAddressInternalID
        {
            get { return am_GetPropertyValue<int?>(ShippingAddressInternalIDProperty); }
            set { am_SetPropertyValue<int?>(ShippingAddressInternalIDProperty, value); }
        }

        /// <summary>
        /// Optional free text limited to 100 characters by StringLength, like DeliveryMemo.
        /// </summary>
        [Display(Name = "ORDERMEMO", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(100)]
        [AB_Length(100)]
        [DataMember]
        public String OrderMemo
        {
            get { return am_GetPropertyValue<String>(OrderMemoProperty); }
            set { am_SetPropertyValue<String>(OrderMemoProperty, value); }
        }

        /// <summary>
        /// Status must be non-empty text of at most 10 characters to pass DataAnnotations
        /// validation.
        /// </summary>
        [Display(Name = "STATUS", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(10)]
        [AB_Length(10)]
        [AB_RequiredField]
        [Required]
        [DataMember]
        public String Status
        {
            get { return am_GetPropertyValue<String>(StatusProperty); }
            set { am_SetPropertyValue<String>(StatusProperty, value); }
        }

        /// <summary>
        /// A hidden id paired with the required SalesPersonName below; only the name is checked by
        /// Required.
        /// </summary>
        [ScaffoldColumn(false)]
        [Display(Name = "SALESPERSONINTERNALID", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [AB_Length(8)]
        [DataMember]
        public int? SalesPersonInternalID
        {
            get { return am_GetPropertyValue<int?>(SalesPersonInternalIDProperty); }
            set { am_SetPropertyValue<int?>(SalesPersonInternalIDProperty, value); }
        }

        [Display(Name = "SALESPERSONNAME", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(50)]
        [AB_Length(50)]
        [AB_RequiredField]
        [Required]
        [DataMember]
        public String SalesPersonName
        {
            get { return am_GetPropertyValue<String>(SalesPersonNameProperty); }
            set { am_SetPropertyValue<String>(SalesPersonNameProperty, value); }
        }

        /// <summary>
        /// Visible and optional; null is allowed and no range check is declared.
        /// </summary>
        [Display(Name = "PURCHASEPOINTS", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [AB_Length(8)]
        [DataMember]
        public int? PurchasePoints
        {
            get { return am_GetPropertyValue<int?>(PurchasePointsProperty); }
            set { am_SetPropertyValue<int?>(PurchasePointsProperty, value); }
        }

        /// <summary>
        /// The create and last-change fields are hidden from scaffolded views and carry no Required
        /// attribute, so validation leaves them free to be null.
        /// </summary>
        [ScaffoldColumn(false)]
        [Display(Name = "CREATEDATE", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [AB_Length(8)]
        [DataMember]
        public int? CreateDate
        {
            get { return am_GetPropertyValue<int?>(CreateDateProperty); }
            set { am_SetPropertyValue<int?>(CreateDateProperty, value); }
        }

        [ScaffoldColumn(false)]
        [Display(Name = "CREATETIME", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [AB_Length(6)]
        [DataMember]
        public int? CreateTime
        {
            get { return am_GetPropertyValue<int?>(CreateTimeProperty); }
            set { am_SetPropertyValue<int?>(CreateTimeProperty, value); }
        }

        [ScaffoldColumn(false)]
        [Display(Name = "CREATEUSER", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(10)]
        [AB_Length(10)]
        [DataMember]
        public String CreateUser
        {
            get { return am_GetPropertyValue<String>(CreateUserProperty); }
            set { am_SetPropertyValue<String>(CreateUserProperty, value); }
        }

        [ScaffoldColumn(false)]
        [Display(Name = "CREATEJOB", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(10)]
        [AB_Length(10)]
        [DataMember]
        public String CreateJob
        {
            get { return am_GetPropertyValue<String>(CreateJobProperty); }
            set { am_SetPropertyValue<String>(CreateJobProperty, value); }
        }

        [ScaffoldColumn(false)]
        [Display(Name = "CREATEJOBNUMBER", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(6)]
        [AB_Length(6)]
        [DataMember]
        public String CreateJobNumber
        {
            get { return am_GetPropertyValue<String>(CreateJobNumberProperty); }
            set { am_SetPropertyValue<String>(CreateJobNumberProperty, value); }
        }

        [ScaffoldColumn(false)]
        [Display(Name = "LASTCHANGEDATE", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [AB_Length(8)]
        [DataMember]
        public int? LastChangeDate
        {
            get { return am_GetPropertyValue<int?>(LastChangeDateProperty); }
            set { am_SetPropertyValue<int?>(LastChangeDateProperty, value); }
        }

        [ScaffoldColumn(false)]
        [Display(Name = "LASTCHANGETIME", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [AB_Length(6)]
        [DataMember]
        public int? LastChangeTime
        {
            get { return am_GetPropertyValue<int?>(LastChangeTimeProperty); }
            set { am_SetPropertyValue<int?>(LastChangeTimeProperty, value); }
        }

        [ScaffoldColumn(false)]
        [Display(Name = "LASTCHANGEUSER", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(10)]
        [AB_Length(10)]
        [DataMember]
        public String LastChangeUser
        {
            get { return am_GetPropertyValue<String>(LastChangeUserProperty); }
            set { am_SetPropertyValue<String>(LastChangeUserProperty, value); }
        }

        [ScaffoldColumn(false)]
        [Display(Name = "LASTCHANGEJOB", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(10)]
        [AB_Length(10)]
        [DataMember]
        public String LastChangeJob
        {
            get { return am_GetPropertyValue<String>(LastChangeJobProperty); }
            set { am_SetPropertyValue<String>(LastChangeJobProperty, value); }
        }

        [ScaffoldColumn(false)]
        [Display(Name = "LASTCHANGEJOBNUMBER", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(6)]
        [AB_Length(6)]
        [DataMember]
        public String LastChangeJobNumber
        {
            get { return am_GetPropertyValue<String>(LastChangeJobNumberProperty); }
            set { am_SetPropertyValue<String>(LastChangeJobNumberProperty, value); }
        }

        #region Complex Properties

        /// <summary>
        /// Unlike the data properties, ParentTitle and ParentName are ordinary auto-properties
        /// stored on the instance and not through metadata, yet both are still serialized.
        /// </summary>
        [ScaffoldColumn(false)]
        [DataMember]
        public string ParentTitle { get; set; }

        [ScaffoldColumn(false)]
        [DataMember]
        public string ParentName { get; set; }

        /// <summary>
        /// Not serialized, because it has no DataMember. Its value is derived from ParentName and
        /// CustomerInternalID on each access.
        /// </summary>
        [ScaffoldColumn(false)]
        public int? ParentKey
        {
            get
            {
                // The null check comes first so that ToUpper is never called on null. The
                // comparison ignores letter case, so "For Customer" matches but "ForCustomer" does
                // not.
                if (ParentName != null && ParentName.ToUpper() == "FOR CUSTOMER")
                {
                    return CustomerInternalID;
                }
                else
                {
                    // Any other ParentName, including null, yields null even when
                    // CustomerInternalID holds a value.
                    return null;
                }
            }
            set
            {
                // When ParentName does not match, the assigned value is dropped and
                // CustomerInternalID is left unchanged.
                if (ParentName != null && ParentName.ToUpper() == "FOR CUSTOMER")
                {
                    CustomerInternalID = value;
                }

            }
        }
        #endregion
        #endregion

        #region Custome code
        /// <summary>
        /// An explicitly set title always wins; only a null or empty base title is replaced by text
        /// chosen from ap_TitleMode.
        /// </summary>
        public override string ap_Title
        {
            get
            {
                if (String.IsNullOrEmpty(base.ap_Title))
                {
                    StringBuilder strTitle = new StringBuilder();
                    // A mode not listed in the switch appends nothing, so the result is an empty
                    // string.
                    switch (ap_TitleMode)
                    {
                        case AB_TitleMode.NEW:
                        case AB_TitleMode.ADHOCNEW:
                        case AB_TitleMode.WIZARD:
                            strTitle.AppendFormat("{0}", IBMBootstrapDemoShared.Properties.MessageResource.TITLENEW);
                            break;
                        case AB_TitleMode.DISPLAY:
                            strTitle.AppendFormat("{0}", IBMBootstrapDemoShared.Properties.MessageResource.TITLEDISPLAY);
                            break;
                        case AB_TitleMode.OPEN:
                            strTitle.AppendFormat("{0}", IBMBootstrapDemoShared.Properties.MessageResource.TITLEOPEN);
                            break;
                        case AB_TitleMode.SUBTITLE:
                            strTitle.AppendFormat("{0}", IBMBootstrapDemoShared.Properties.MessageResource.TITLESUBBROWSER);
                            break;
                        case AB_TitleMode.PROCESS:
                            // PROCESS uses the same resource text as OPEN, followed by one
                            // trailing space.
                            strTitle.AppendFormat("{0} ", IBMBootstrapDemoShared.Properties.MessageResource.TITLEOPEN);
                            break;
                    }
                    // Nothing is cached, so the base title stays empty and the text is built again
                    // on every read, following any later change to ap_TitleMode.
                    return strTitle.ToString();
                }
                return base.ap_Title;
            }
            set
            {
                base.ap_Title = value;
            }
        }

        /// <summary>
        /// With no explicit message field set, this returns the current title wrapped in double
        /// quotes; if the computed title is empty, the result is two quote characters.
        /// </summary>
        public override string ap_MessageField
        {
            get
            {
                if (String.IsNullOrEmpty(base.ap_MessageField))
                {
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
        /// Every order without an explicit unique name reports the same fixed text, so this
        /// fallback does not tell one order from another.
        /// </summary>
        public override string ap_UniqueName
        {
            get
            {
                if (String.IsNullOrEmpty(base.ap_UniqueName))
                {
                    return "Order - ";
                }
                return base.ap_UniqueName;
            }
            set
            {
                // Assigning null or an empty string makes the getter return the fixed fallback
                // again.
                base.ap_UniqueName = value;
            }
        }
        #endregion
    }
}

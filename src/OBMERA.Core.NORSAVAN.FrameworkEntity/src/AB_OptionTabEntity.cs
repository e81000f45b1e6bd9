using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity.Properties;
using System.Collections.ObjectModel;

// START : Auto Generated Entity
// *************************************************************
// This is an auto generated class. Please do not make any changes 
// to this file
// *************************************************************
// Entity Name : OPTGRP
// *************************************************************
// Label Name : Option Group
// *************************************************************
namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    [DataContract]
    public class AB_OptionTabEntity : AB_BusinessObjectEntityBase
    {
        #region Static CTOR
        /// <summary>
        /// Static Constructor
        /// </summary>
        static AB_OptionTabEntity()
		{
			// Define AB_PropertyMetadata for each property
			
			// OPTIONCOLLECTION : Option Collection
			ap_OptionCollectionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<ObservableCollection<AB_OptionEntity>>(
			    "ap_OptionCollection", //  Property Name
			    "ap_OptionCollection", // Display Name
			    null // Default Value
				);
				
			// OPTIONGROUPCOLLECTION : Option Group Collection
			OptionGroupCollectionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<ObservableCollection<AB_OptionTabEntity>>(
			    "OptionGroupCollection", //  Property Name
			    "OptionGroupCollection", // Display Name
			    null // Default Value
				);

			// CHILDTABS : ChildEntities
			ChildEntitiesProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<ObservableCollection<AB_BusinessObjectEntityBase>>(
				"ChildEntities", //  Property Name
				"ChildEntities", // Display Name
				null // Default Value
				);

				
			// OGRPKY : Option Group ID
			OptionGroupIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>(
			    "OptionGroupID", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.OPTIONGROUPID, // Display Name
			    0 // Default Value
				);
				
			// OGRPTY : Option Type
			OptionTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>(
			    "OptionType", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.OPTIONTYPE, // Display Name
			    null // Default Value
				);
				
			// OGRPNM : Name
			NameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>(
			    "Name", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.NAME, // Display Name
			    null // Default Value
				);
				
			// OGRPDC : Description
			DescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>(
			    "Description", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DESCRIPTION, // Display Name
			    null // Default Value
				);
				
			// OGRPPK : Option Group Parent ID
			OptionGroupParentIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>(
			    "OptionGroupParentID", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.OPTIONGROUPPARENTID, // Display Name
			    default // Default Value
				);
				
			// OGRPBM : Image Name
			ImageNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>(
			    "ImageName", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.IMAGENAME, // Display Name
			    null // Default Value
				);
				
			// OGRPMF : Show on Option Dialog
			ShowonOptionDialogProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool?>(
			    "ShowonOptionDialog", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SHOWONOPTIONDIALOG, // Display Name
			    true // Default Value
				);
				
			// OGRPCD : Create Date
			CreateDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<DateTime?>(
			    "CreateDate", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE, // Display Name
			    default // Default Value
				);
				
			// OGRPJB : Create Job
			CreateJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>(
			    "CreateJob", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOB, // Display Name
			    null // Default Value
				);
				
			// OGRPJN : Create Job Number
			CreateJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>(
			    "CreateJobNumber", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER, // Display Name
			    null // Default Value
				);
				
			// OGRPUR : Create System User
			CreateSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>(
			    "CreateSystemUser", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER, // Display Name
			    null // Default Value
				);
				
			// OGRPCT : Create Time
			CreateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<TimeSpan?>(
			    "CreateTime", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATETIME, // Display Name
			    default // Default Value
				);
				
			// OGRPPU : Create User
			CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>(
			    "CreateUser", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER, // Display Name
			    null // Default Value
				);
				
			// OGRPLD : Last Changed Date
			LastChangedDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<DateTime?>(
			    "LastChangedDate", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDDATE, // Display Name
			    default // Default Value
				);
				
			// OGRPLJ : Last Changed Job
			LastChangedJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>(
			    "LastChangedJob", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDJOB, // Display Name
			    null // Default Value
				);
				
			// OGRPLN : Last Chnaged Job Number
			LastChnagedJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>(
			    "LastChnagedJobNumber", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHNAGEDJOBNUMBER, // Display Name
			    null // Default Value
				);
				
			// OGRPLR : Last Changed System User
			LastChangedSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>(
			    "LastChangedSystemUser", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDSYSTEMUSER, // Display Name
			    null // Default Value
				);
				
			// OGRPLT : Last Changed Time
			LastChangedTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<TimeSpan?>(
			    "LastChangedTime", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDTIME, // Display Name
			    default // Default Value
				);
				
			// OGRPLU : Last Changed User
			LastChangedUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>(
			    "LastChangedUser", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDUSER, // Display Name
			    null // Default Value
				);
				
			// OGRPDD : Delete Date
			DeleteDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<DateTime?>(
			    "DeleteDate", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDATE, // Display Name
			    default // Default Value
				);
				
			// OGRPDF : System Flag Delete
			DeletedFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>(
			    "DeletedFlag", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDFLAG, // Display Name
			    "N" // Default Value
				);
				
			// OGRPJD : Delete Job
			DeletedJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>(
			    "DeletedJob", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDJOB, // Display Name
			    null // Default Value
				);
				
			// OGRPJM : Delete Job Number
			DeletedJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>(
			    "DeletedJobNumber", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDJOBNUMBER, // Display Name
			    null // Default Value
				);
				
			// OGRPDR : Delete System User
			DeletedSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>(
			    "DeletedSystemUser", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDSYSTEMUSER, // Display Name
			    null // Default Value
				);
				
			// OGRPDT : Delete Time
			DeletedTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<TimeSpan?>(
			    "DeletedTime", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDTIME, // Display Name
			    default // Default Value
				);
				
			// OGRPDU : Delete User
			DeletedUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>(
			    "DeletedUser", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDUSER, // Display Name
			    null // Default Value
				);
				
			// OGRPDN : Display Sequence
			DisplaySequenceProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>(
			    "DisplaySequence", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DISPLAYSEQUENCE, // Display Name
			    0 // Default Value
				);
				
				
			_OBMERA_DaltavoBxName = "FWOGRBX1";
			// OGRPRE : Reference Type
			ReferenceTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>(
			    "ReferenceType", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REFERENCETYPE, // Display Name
			    "*ALL Systems" // Default Value
				);
				
			// OGRPRG : Reference Extension
			ReferenceExtensionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>(
			    "ReferenceExtension", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REFERENCEEXTENSION, // Display Name
			    null // Default Value
				);
				
			// OGRPRK : Reference Key
			ReferenceKeyProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>(
			    "ReferenceKey", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REFERENCEKEY, // Display Name
			    default // Default Value
				);
				
			// USER : User
			UserNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>(
			    "UserName", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.USER, // Display Name
			    null // Default Value
				);
				
			// USER : User
			UserIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>(
			    "UserID", //  Property Name
			    global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.USER, // Display Name
			    default // Default Value
				);

            RG_DoStaticInit();
        }
		
        #endregion

        #region Constructor
        #region Default Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public AB_OptionTabEntity()
        {
        }

        #endregion
        #endregion

        #region Public Methods

        #endregion Public Methods
        
        #region Properties

        /// <summary>
        /// Metadata for ap_OptionCollection property
        /// </summary>
        public static AB_PropertyMetadata<ObservableCollection<AB_OptionEntity>> ap_OptionCollectionProperty;

        /// <summary>
        /// Metadata for OptionGroupCollection property
        /// </summary>
        public static AB_PropertyMetadata<ObservableCollection<AB_OptionTabEntity>> OptionGroupCollectionProperty;

        /// <summary>
        /// Metadata for ChildEntities property
        /// </summary>
        public static AB_PropertyMetadata<ObservableCollection<AB_BusinessObjectEntityBase>> ChildEntitiesProperty;

        private static AB_EntityInfo _EntityInfo;

		[DataMember]
	    public ObservableCollection<AB_OptionEntity> ap_OptionCollection
		{
			get { return am_GetPropertyValue<ObservableCollection<AB_OptionEntity>>(ap_OptionCollectionProperty); }
			set { am_SetPropertyValue<ObservableCollection<AB_OptionEntity>>(ap_OptionCollectionProperty, value); }
		}

		[DataMember]
		public ObservableCollection<AB_OptionTabEntity> OptionGroupCollection
		{
			get { return am_GetPropertyValue<ObservableCollection<AB_OptionTabEntity>>(OptionGroupCollectionProperty); }
			set { am_SetPropertyValue<ObservableCollection<AB_OptionTabEntity>>(OptionGroupCollectionProperty, value); }
		}

		private ObservableCollection<AB_BusinessObjectEntityBase> _ChildEntities { get; set; }
		[AB_VirtualMember]
		public ObservableCollection<AB_BusinessObjectEntityBase> ChildEntities
		{
			get
			{
				if (_ChildEntities == null)
					_ChildEntities = _MergeGroupsAndOptions();
				return _ChildEntities;
			}
			set
			{
				_ChildEntities = value;
			}
		}

		public ObservableCollection<AB_BusinessObjectEntityBase> _MergeGroupsAndOptions()
		{
			ObservableCollection<AB_BusinessObjectEntityBase> Children = new ObservableCollection<AB_BusinessObjectEntityBase>();

			int iCurrentIndexForOptionGroup = 0;
			int iCurrentIndexForOption = 0;

			//loop through both until both are exhausted
			while (true)
			{
				AB_OptionTabEntity nextOptionGroup;
				AB_OptionEntity nextOption;

				if ((OptionGroupCollection != null) && (OptionGroupCollection.Count > iCurrentIndexForOptionGroup))
				{//retrieve next group
					nextOptionGroup = OptionGroupCollection[iCurrentIndexForOptionGroup];
				}
				else
				{//exhausted
					nextOptionGroup = null;
				}

				if ((ap_OptionCollection != null) && (ap_OptionCollection.Count > iCurrentIndexForOption))
				{//otpion
					nextOption = ap_OptionCollection[iCurrentIndexForOption];
				}
				else
				{//exhausted
					nextOption = null;
				}

				if (nextOptionGroup ==null&&  nextOption==null)
				{//both are exhausted
					break;
				}
				else
				{//there is more to process...

					if (nextOptionGroup == null)
					{//we have no more groups
						Children.Add(nextOption);
						iCurrentIndexForOption++;
					}
					else if (nextOption == null)
					{//we have no more options
						Children.Add(nextOptionGroup);
						iCurrentIndexForOptionGroup++;
					}
					else
					{//we have more of both...

						if ((nextOptionGroup.DisplaySequence < nextOption.DisplaySequence)
							&& (nextOptionGroup.DisplaySequence.HasValue && nextOption.DisplaySequence.HasValue))
						{//nextoptin group comes first
							iCurrentIndexForOptionGroup++;
							Children.Add(nextOptionGroup);
						}
						else
						{//nextoption comes first
							iCurrentIndexForOption++;
							Children.Add(nextOption);
						}
					}
				}

			}

			return Children;
		}
        
        /// <summary>
        /// Entity Info
        /// </summary>
        public override OBMERA.Core.NORSAVAN.Base.AB_EntityInfo ap_EntityInfo
        {
            get
            {
                return _EntityInfo;
            }
        }
        #region OptionGroupID : Option Group ID

        /// <summary>
        /// Metadata for OptionGroupID property
        /// </summary>
        public new static AB_PropertyMetadata<int?> OptionGroupIDProperty;

		/// <summary>
		/// OPTIONGROUPID : Option Group ID
        /// </summary>
		[DataMember]
        [AB_Length(8, "BasicLengthError")]
        [AB_Key]
        [AB_FieldInErrorForMessage("UnabletofindmessageNinfile")]
        [AB_DefaultValueUse(AB_RecordMode.Insert)]
		public int? OptionGroupID
		{
			get {return am_GetPropertyValue<int?>(OptionGroupIDProperty); }
			set{ am_SetPropertyValue<int?>(OptionGroupIDProperty, value);}
		}
        #endregion

        #region OptionType : Option Type

        /// <summary>
        /// Metadata for OptionType property
        /// </summary>
        public new static AB_PropertyMetadata<string> OptionTypeProperty;

		/// <summary>
		/// OPTIONTYPE : Option Type
        /// </summary>
		[DataMember]
        [AB_Length(20, "BasicLengthError")]
		public string OptionType
		{
			get {return am_GetPropertyValue<string>(OptionTypeProperty); }
			set{ am_SetPropertyValue<string>(OptionTypeProperty, value);}
		}
        #endregion

        #region Name : Name

        /// <summary>
        /// Metadata for Name property
        /// </summary>
        public new static AB_PropertyMetadata<string> NameProperty;

		/// <summary>
		/// NAME : Name
        /// </summary>
		[DataMember]
		[AB_FieldInErrorForMessage("N")]
        [AB_Length(128, "BasicLengthError")]
		public string Name
		{
			get {return am_GetPropertyValue<string>(NameProperty); }
			set
			{ 
                if (ap_RecordMode == AB_RecordMode.Insert && (string.IsNullOrEmpty(Description) || Description == Name))
                {
                    this.Description = value;
                }

                am_SetPropertyValue<string>(NameProperty, value);
			}
		}
        #endregion

        #region Description : Description

        /// <summary>
        /// Metadata for Description property
        /// </summary>
        public new static AB_PropertyMetadata<string> DescriptionProperty;

		/// <summary>
		/// DESCRIPTION : Description
        /// </summary>
		[DataMember]
        [AB_Length(1024, "BasicLengthError")]
		public string Description
		{
			get {return am_GetPropertyValue<string>(DescriptionProperty); }
			set{ am_SetPropertyValue<string>(DescriptionProperty, value);}
		}
        #endregion

        #region OptionGroupParentID : Option Group Parent ID

        /// <summary>
        /// Metadata for OptionGroupParentID property
        /// </summary>
        public new static AB_PropertyMetadata<int?> OptionGroupParentIDProperty;

		/// <summary>
		/// OPTIONGROUPPARENTID : Option Group Parent ID
        /// </summary>
		[DataMember]
        [AB_Length(8, "BasicLengthError")]
        [AB_ReceivedBroadcastDataMember("OptionGroupID")]
		[AB_FieldInErrorForMessage("FWOGOGIDfailsvalidationtestsimple")]
		public int? OptionGroupParentID
		{
			get {return am_GetPropertyValue<int?>(OptionGroupParentIDProperty); }
			set{ am_SetPropertyValue<int?>(OptionGroupParentIDProperty, value);}
		}
        #endregion

        #region ImageName : Image Name

        /// <summary>
        /// Metadata for ImageName property
        /// </summary>
        public new static AB_PropertyMetadata<string> ImageNameProperty;

		/// <summary>
		/// OGRPBM : Image Name
        /// </summary>
		[DataMember]
        [AB_DefaultValueUse(AB_RecordMode.Insert)]
        [AB_Length(128, "BasicLengthError")]
		public string ImageName
		{
			get {return am_GetPropertyValue<string>(ImageNameProperty); }
			set{ am_SetPropertyValue<string>(ImageNameProperty, value);}
		}
        #endregion

        #region ShowonOptionDialog : Show on Option Dialog

        /// <summary>
        /// Metadata for ShowonOptionDialog property
        /// </summary>
        public new static AB_PropertyMetadata<bool?> ShowonOptionDialogProperty;

		/// <summary>
		/// OGRPMF : Show on Option Dialog
        /// </summary>
		[DataMember]
        [AB_Length(1, "BasicLengthError")]
        [AB_DefaultValueUse(AB_RecordMode.Insert)]
		public bool? ShowonOptionDialog
		{
			get {return am_GetPropertyValue<bool?>(ShowonOptionDialogProperty); }
			set{ am_SetPropertyValue<bool?>(ShowonOptionDialogProperty, value);}
		}
        #endregion

        #region CreateDate : Create Date

        /// <summary>
        /// Metadata for CreateDate property
        /// </summary>
        public new static AB_PropertyMetadata<DateTime?> CreateDateProperty;

		/// <summary>
		/// OGRPCD : Create Date
        /// </summary>
		[DataMember]
        [AB_Length(10, "BasicLengthError")]
		[AB_CreateDate]
		public DateTime? CreateDate
		{
			get {return am_GetPropertyValue<DateTime?>(CreateDateProperty); }
			set{ am_SetPropertyValue<DateTime?>(CreateDateProperty, value);}
		}
        #endregion

        #region CreateJob : Create Job

        /// <summary>
        /// Metadata for CreateJob property
        /// </summary>
        public new static AB_PropertyMetadata<string> CreateJobProperty;

		/// <summary>
		/// OGRPJB : Create Job
        /// </summary>
		[DataMember]
        [AB_Length(10, "BasicLengthError")]
		public string CreateJob
		{
			get {return am_GetPropertyValue<string>(CreateJobProperty); }
			set{ am_SetPropertyValue<string>(CreateJobProperty, value);}
		}
        #endregion

        #region CreateJobNumber : Create Job Number

        /// <summary>
        /// Metadata for CreateJobNumber property
        /// </summary>
        public new static AB_PropertyMetadata<string> CreateJobNumberProperty;

		/// <summary>
		/// OGRPJN : Create Job Number
        /// </summary>
		[DataMember]
        [AB_Length(6, "BasicLengthError")]
		public string CreateJobNumber
		{
			get {return am_GetPropertyValue<string>(CreateJobNumberProperty); }
			set{ am_SetPropertyValue<string>(CreateJobNumberProperty, value);}
		}
        #endregion

        #region CreateSystemUser : Create System User

        /// <summary>
        /// Metadata for CreateSystemUser property
        /// </summary>
        public new static AB_PropertyMetadata<string> CreateSystemUserProperty;

		/// <summary>
		/// OGRPUR : Create System User
        /// </summary>
		[DataMember]
        [AB_Length(10, "BasicLengthError")]
		public string CreateSystemUser
		{
			get {return am_GetPropertyValue<string>(CreateSystemUserProperty); }
			set{ am_SetPropertyValue<string>(CreateSystemUserProperty, value);}
		}
        #endregion

        #region CreateTime : Create Time

        /// <summary>
        /// Metadata for CreateTime property
        /// </summary>
        public new static AB_PropertyMetadata<TimeSpan?> CreateTimeProperty;

		/// <summary>
		/// OGRPCT : Create Time
        /// </summary>
		[DataMember]
        [AB_Length(8, "BasicLengthError")]
		[AB_CreateTime]
		public TimeSpan? CreateTime
		{
			get {return am_GetPropertyValue<TimeSpan?>(CreateTimeProperty); }
			set{ am_SetPropertyValue<TimeSpan?>(CreateTimeProperty, value);}
		}
        #endregion

        #region CreateUser : Create User

        /// <summary>
        /// Metadata for CreateUser property
        /// </summary>
        public new static AB_PropertyMetadata<string> CreateUserProperty;

		/// <summary>
		/// OGRPPU : Create User
        /// </summary>
		[DataMember]
        [AB_Length(10, "BasicLengthError")]
		[AB_CreateUser]
		public string CreateUser
		{
			get {return am_GetPropertyValue<string>(CreateUserProperty); }
			set{ am_SetPropertyValue<string>(CreateUserProperty, value);}
		}
        #endregion

        #region LastChangedDate : Last Changed Date

        /// <summary>
        /// Metadata for LastChangedDate property
        /// </summary>
        public new static AB_PropertyMetadata<DateTime?> LastChangedDateProperty;

		/// <summary>
		/// OGRPLD : Last Changed Date
        /// </summary>
		[DataMember]
        [AB_Length(10, "BasicLengthError")]
		[AB_LastChangeDate]
		public DateTime? LastChangedDate
		{
			get {return am_GetPropertyValue<DateTime?>(LastChangedDateProperty); }
			set{ am_SetPropertyValue<DateTime?>(LastChangedDateProperty, value);}
		}
        #endregion

        #region LastChangedJob : Last Changed Job

        /// <summary>
        /// Metadata for LastChangedJob property
        /// </summary>
        public new static AB_PropertyMetadata<string> LastChangedJobProperty;

		/// <summary>
		/// OGRPLJ : Last Changed Job
        /// </summary>
		[DataMember]
        [AB_Length(10, "BasicLengthError")]
		public string LastChangedJob
		{
			get {return am_GetPropertyValue<string>(LastChangedJobProperty); }
			set{ am_SetPropertyValue<string>(LastChangedJobProperty, value);}
		}
        #endregion

        #region LastChnagedJobNumber : Last Chnaged Job Number

        /// <summary>
        /// Metadata for LastChnagedJobNumber property
        /// </summary>
        public new static AB_PropertyMetadata<string> LastChnagedJobNumberProperty;

		/// <summary>
		/// OGRPLN : Last Chnaged Job Number
        /// </summary>
		[DataMember]
        [AB_Length(6, "BasicLengthError")]
		public string LastChnagedJobNumber
		{
			get {return am_GetPropertyValue<string>(LastChnagedJobNumberProperty); }
			set{ am_SetPropertyValue<string>(LastChnagedJobNumberProperty, value);}
		}
        #endregion

        #region LastChangedSystemUser : Last Changed System User

        /// <summary>
        /// Metadata for LastChangedSystemUser property
        /// </summary>
        public new static AB_PropertyMetadata<string> LastChangedSystemUserProperty;

		/// <summary>
		/// OGRPLR : Last Changed System User
        /// </summary>
		[DataMember]
        [AB_Length(10, "BasicLengthError")]
		public string LastChangedSystemUser
		{
			get {return am_GetPropertyValue<string>(LastChangedSystemUserProperty); }
			set{ am_SetPropertyValue<string>(LastChangedSystemUserProperty, value);}
		}
        #endregion

        #region LastChangedTime : Last Changed Time

        /// <summary>
        /// Metadata for LastChangedTime property
        /// </summary>
        public new static AB_PropertyMetadata<TimeSpan?> LastChangedTimeProperty;

		/// <summary>
		/// OGRPLT : Last Changed Time
        /// </summary>
		[DataMember]
        [AB_Length(8, "BasicLengthError")]
		[AB_LastChangeTime]
		public TimeSpan? LastChangedTime
		{
			get {return am_GetPropertyValue<TimeSpan?>(LastChangedTimeProperty); }
			set{ am_SetPropertyValue<TimeSpan?>(LastChangedTimeProperty, value);}
		}
        #endregion

        #region LastChangedUser : Last Changed User

        /// <summary>
        /// Metadata for LastChangedUser property
        /// </summary>
        public new static AB_PropertyMetadata<string> LastChangedUserProperty;

		/// <summary>
		/// OGRPLU : Last Changed User
        /// </summary>
		[DataMember]
        [AB_Length(10, "BasicLengthError")]
		[AB_LastChangeUser]
		public string LastChangedUser
		{
			get {return am_GetPropertyValue<string>(LastChangedUserProperty); }
			set{ am_SetPropertyValue<string>(LastChangedUserProperty, value);}
		}
        #endregion

        #region DeleteDate : Delete Date

        /// <summary>
        /// Metadata for DeleteDate property
        /// </summary>
        public new static AB_PropertyMetadata<DateTime?> DeleteDateProperty;

		/// <summary>
		/// OGRPDD : Delete Date
        /// </summary>
		[DataMember]
        [AB_Length(10, "BasicLengthError")]
		[AB_DeletedDate]
		public DateTime? DeleteDate
		{
			get {return am_GetPropertyValue<DateTime?>(DeleteDateProperty); }
			set{ am_SetPropertyValue<DateTime?>(DeleteDateProperty, value);}
		}
        #endregion

        #region DeletedFlag : System Flag Delete

        /// <summary>
        /// Metadata for DeletedFlag property
        /// </summary>
        public new static AB_PropertyMetadata<string> DeletedFlagProperty;

		/// <summary>
		/// OGRPDF : System Flag Delete
        /// </summary>
		[DataMember]
		[AB_DefaultValueUse(AB_RecordMode.Insert)]
        [AB_Length(1, "BasicLengthError")]
		public string DeletedFlag
		{
			get {return am_GetPropertyValue<string>(DeletedFlagProperty); }
			set{ am_SetPropertyValue<string>(DeletedFlagProperty, value);}
		}
        #endregion

        #region DeletedJob : Delete Job

        /// <summary>
        /// Metadata for DeletedJob property
        /// </summary>
        public new static AB_PropertyMetadata<string> DeletedJobProperty;

		/// <summary>
		/// OGRPJD : Delete Job
        /// </summary>
		[DataMember]
        [AB_Length(10, "BasicLengthError")]
		public string DeletedJob
		{
			get {return am_GetPropertyValue<string>(DeletedJobProperty); }
			set{ am_SetPropertyValue<string>(DeletedJobProperty, value);}
		}
        #endregion

        #region DeletedJobNumber : Delete Job Number

        /// <summary>
        /// Metadata for DeletedJobNumber property
        /// </summary>
        public new static AB_PropertyMetadata<string> DeletedJobNumberProperty;

		/// <summary>
		/// OGRPJM : Delete Job Number
        /// </summary>
		[DataMember]
        [AB_Length(6, "BasicLengthError")]
		public string DeletedJobNumber
		{
			get {return am_GetPropertyValue<string>(DeletedJobNumberProperty); }
			set{ am_SetPropertyValue<string>(DeletedJobNumberProperty, value);}
		}
        #endregion

        #region DeletedSystemUser : Delete System User

        /// <summary>
        /// Metadata for DeletedSystemUser property
        /// </summary>
        public new static AB_PropertyMetadata<string> DeletedSystemUserProperty;

		/// <summary>
		/// OGRPDR : Delete System User
        /// </summary>
		[DataMember]
        [AB_Length(10, "BasicLengthError")]
		public string DeletedSystemUser
		{
			get {return am_GetPropertyValue<string>(DeletedSystemUserProperty); }
			set{ am_SetPropertyValue<string>(DeletedSystemUserProperty, value);}
		}
        #endregion

        #region DeletedTime : Delete Time

        /// <summary>
        /// Metadata for DeletedTime property
        /// </summary>
        public new static AB_PropertyMetadata<TimeSpan?> DeletedTimeProperty;

		/// <summary>
		/// OGRPDT : Delete Time
        /// </summary>
		[DataMember]
        [AB_Length(8, "BasicLengthError")]
		[AB_DeletedTime]
		public TimeSpan? DeletedTime
		{
			get {return am_GetPropertyValue<TimeSpan?>(DeletedTimeProperty); }
			set{ am_SetPropertyValue<TimeSpan?>(DeletedTimeProperty, value);}
		}
        #endregion

        #region DeletedUser : Delete User

        /// <summary>
        /// Metadata for DeletedUser property
        /// </summary>
        public new static AB_PropertyMetadata<string> DeletedUserProperty;

		/// <summary>
		/// OGRPDU : Delete User
        /// </summary>
		[DataMember]
        [AB_Length(10, "BasicLengthError")]
		[AB_DeletedUser]
		public string DeletedUser
		{
			get {return am_GetPropertyValue<string>(DeletedUserProperty); }
			set{ am_SetPropertyValue<string>(DeletedUserProperty, value);}
		}
        #endregion

        #region DisplaySequence : Display Sequence

        /// <summary>
        /// Metadata for DisplaySequence property
        /// </summary>
        public new static AB_PropertyMetadata<int?> DisplaySequenceProperty;

		/// <summary>
		/// OGRPDN : Display Sequence
        /// </summary>
		[DataMember]
		public int? DisplaySequence
		{
			get {return am_GetPropertyValue<int?>(DisplaySequenceProperty); }
			set{ am_SetPropertyValue<int?>(DisplaySequenceProperty, value);}
		}
        #endregion
        
        #region RG_DoStaticInit
        private static void RG_DoStaticInit()
        {
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(AB_OptionTabEntity), typeof(Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource), typeof(Properties.DescriptionResource), out _EntityInfo);

        }
        #endregion RG_DoStaticInit

        #region OBMERA_DaltavoBusinessObjectName: DALTAVO Business Object Name
        private static string _OBMERA_DaltavoBxName;
        public static string OBMERA_DaltavoBusinessObjectName
        {
            get
            {
                return _OBMERA_DaltavoBxName;
            }
        }
        #endregion

        #endregion // Properties

        #region Extended Attributes

        #region ReferenceType
        /// <summary>
        /// Metadata for ReferenceType property
        /// </summary>
        public new static AB_PropertyMetadata<string> ReferenceTypeProperty;

        /// <summary>
        /// OGRPRE  :  Reference Type
        /// </summary>
		[DataMember]
        [AB_VirtualMember]
        public string ReferenceType
        {
            get { return am_GetPropertyValue<string>(ReferenceTypeProperty); }
            set { am_SetPropertyValue<string>(ReferenceTypeProperty, value); }
        }
        #endregion ReferenceType        

        #region ReferenceExtension
        /// <summary>
        /// Metadata for ReferenceExtension property
        /// </summary>
        public new static AB_PropertyMetadata<string> ReferenceExtensionProperty;

        /// <summary>
        /// OGRPRG  :  Reference Extension
        /// </summary>
		[DataMember]
        [AB_VirtualMember]
        public string ReferenceExtension
        {
            get { return am_GetPropertyValue<string>(ReferenceExtensionProperty); }
            set { am_SetPropertyValue<string>(ReferenceExtensionProperty, value); }
        }
        #endregion ReferenceExtension

        #region ReferenceKey
        /// <summary>
        /// Metadata for ReferenceKey property
        /// </summary>
        public new static AB_PropertyMetadata<int?> ReferenceKeyProperty;

        /// <summary>
        /// OGRPRK  :  Reference Key
        /// </summary>
		[DataMember]
        [AB_VirtualMember]
        public int? ReferenceKey
        {
            get { return am_GetPropertyValue<int?>(ReferenceKeyProperty); }
            set { am_SetPropertyValue<int?>(ReferenceKeyProperty, value); }
        }
        #endregion ReferenceKey        

        #region UserName
        /// <summary>
        /// Metadata for UserName property
        /// </summary>
        public new static AB_PropertyMetadata<string> UserNameProperty;

        /// <summary>
        /// USER  :  User
        /// </summary>
		[DataMember]
        [AB_VirtualMember]
        public string UserName
        {
            get { return am_GetPropertyValue<string>(UserNameProperty); }
            set { am_SetPropertyValue<string>(UserNameProperty, value); }
        }
        #endregion UserName        

        #region UserID
        /// <summary>
        /// Metadata for UserID property
        /// </summary>
        public new static AB_PropertyMetadata<int?> UserIDProperty;

        /// <summary>
        /// USER  :  User
        /// </summary>
		[DataMember]
        public int? UserID
        {
            get { return am_GetPropertyValue<int?>(UserIDProperty); }
            set { am_SetPropertyValue<int?>(UserIDProperty, value); }
        }
        #endregion UserID        
        #endregion

        #region Entity Modifications

        #region Title

        public override string ap_Title
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_Title))
                {
                    StringBuilder Title = new StringBuilder();
                    switch (this.ap_TitleMode)
                    {
                        case AB_TitleMode.Display:
                            {
                                Title.AppendFormat("{0} ", global::NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleDisplay);
                                break;
                            }
                        case AB_TitleMode.Insert:
                        case AB_TitleMode.ViewMaintOld:
                        case AB_TitleMode.TabMaintenance:
                            {
                                Title.AppendFormat("{0} ", global::NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleNew);
                                break;
                            }
                        case AB_TitleMode.Update:
                            {
                                Title.AppendFormat("{0} ", global::NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleOpen);
                                break;
                            }
                        case AB_TitleMode.SubBrowserMaintenance:
                            {
                                Title.AppendFormat("{0} ", global::NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleSubbrowser);
                                break;
                            }
                        default: break;
                    }
                    // *** set rest of title with key fields

                    Title.Append(Description);

                    return Title.ToString();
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

        #region Message
        public override string ap_MessageField
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_MessageField))
                {
                    return "{ModuleName} " + "\"" + Description + "\"";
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
        
        #region Property override
        


        #region UniqueName : UniqueName

		public override string ap_UniqueName
		{
			get 
			{
                return "Option Groups - FWOG";
			}
			set {base.ap_UniqueName = value;}
		}
	    #endregion
        #endregion

        #endregion

    }
}
// END : Auto Generated Entity
